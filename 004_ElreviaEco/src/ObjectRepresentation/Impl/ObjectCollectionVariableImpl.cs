/*
 * A modifiable Eco object collection that reports itself writable and always mutable, with three
 * constructors that all delegate to the autoremove base.
 */
namespace Elrevia.Eco.ObjectRepresentation.Impl
{
	using System;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Implementation class for a collection that can be modified from the Eco point of view
	/// </summary>
	internal sealed class ObjectCollectionVariableImpl : ObjectCollectionAutoremoveImpl
	{
		#region Constructor(s)
		public ObjectCollectionVariableImpl(IObjectFactoryService objectFactoryService, ICollectionType umlCollectionType, Object initialValue)
			: base(objectFactoryService, umlCollectionType, initialValue)
		{
		}

		/// <summary>
		/// Supplies null as the initial value to the base constructor.
		/// </summary>
		public ObjectCollectionVariableImpl(IObjectFactoryService objectFactoryService, ICollectionType umlCollectionType)
			: base(objectFactoryService, umlCollectionType, null)
		{
		}

		public ObjectCollectionVariableImpl(IObjectFactoryService objectFactoryService, ObjectCollectionImpl value)
			: base(objectFactoryService, value)
		{
		}
		#endregion


		#region Properties
		public override bool ReadOnly => false;

		/// <summary>
		/// Add-new needs a factory and a concrete class, so this is false when ObjectFactoryService
		/// is null or the Eco classifier of UmlClass is abstract.
		/// </summary>
		public override bool SupportsAddNew => ObjectFactoryService != null && !UmlClass.EcoClassifier.IsAbstract;
		public override bool Mutable => true;
		#endregion
	}
}

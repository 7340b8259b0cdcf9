/*
 * An Eco object collection that always reports itself read-only and never offers add-new, while
 * both constructors pass straight through to the autoremove base.
 */
namespace Elrevia.Eco.ObjectRepresentation.Impl
{
	using System;
	using Elrevia.Eco.Services;
	using Elrevia.Eco.UmlRt;

	/// <summary>
	/// Implementation class for a collection that is readonly from the Eco point of view
	/// </summary>
	internal sealed class ObjectCollectionConstantImpl : ObjectCollectionAutoremoveImpl
	{
		#region Constructor(s)
		public ObjectCollectionConstantImpl(IObjectFactoryService objectFactoryService, ICollectionType umlCollectionType, Object initialValue)
			: base(objectFactoryService, umlCollectionType, initialValue)
		{
		}

		public ObjectCollectionConstantImpl(IObjectFactoryService objectFactoryService, ObjectCollectionImpl value)
			: base(objectFactoryService, value)
		{
		}
		#endregion


		#region Properties
		public override bool ReadOnly => true;

		public override bool SupportsAddNew => false;

		/// <summary>
		/// Mutable is not fixed here but follows the base's RemoveDeletedObjects flag, so this
		/// collection counts as mutable only while that flag is true.
		/// </summary>
		public override bool Mutable => this.RemoveDeletedObjects;
		#endregion

	}
}

/*
 * Supplies the default factory that makes cache locators, together with the locator type it makes.
 * DefaultLocatorFactoryImpl keeps an owner object and hands it to each TLocatorImpl it creates in
 * CreateLocator. TLocatorImpl adds two plain slots to its frontside-locator base, a contents array
 * and an ObjectId, which are reachable through IDefaultCacheLocatorInternal.
 */
using System;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.DataRepresentation;
namespace Elrevia.Eco.Internal
{
	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.DefaultCacheAndFrontsideLocator")]
	public class DefaultLocatorFactoryImpl : AbstractDefaultCacheLocatorFactory, IDefaultLocatorFactory
	{
		/// <summary>
		/// Read only when CreateLocator runs, so it must be set before locators are created;
		/// setting it later does not change the owner already passed to existing locators.
		/// </summary>
		private Object fLocatorOwner;
		Object IDefaultLocatorFactory.LocatorOwner { get { return get_LocatorOwner(); } set { set_LocatorOwner(value); } }
		AbstractDefaultCacheLocatorFactory IDefaultLocatorFactory.Factory { get { return get_Factory(); } }
		public override IDefaultCacheLocatorInternal CreateLocator()
		{
			IDefaultCacheLocatorInternal result;
			result = new TLocatorImpl(fLocatorOwner);
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public Object get_LocatorOwner()
		{
			Object result;
			result = fLocatorOwner;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void set_LocatorOwner(Object Value)
		{
			fLocatorOwner = Value;
		}
		public AbstractDefaultCacheLocatorFactory get_Factory()
		{
			AbstractDefaultCacheLocatorFactory result;
			// The factory hands back itself, exposed as its abstract base through
			// IDefaultLocatorFactory.Factory.
			result = this;
			return result;
		}
		static DefaultLocatorFactoryImpl()
		{
			// Runs the DefaultCacheAndFrontsideLocator unit type's static initializer before this
			// type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.DefaultCacheAndFrontsideLocator).TypeHandle);
		}
		public DefaultLocatorFactoryImpl() : base()
		{
		}
	}
	[Elrevia.Delphi.TUnitName("Elrevia.Eco.Internal.DefaultCacheAndFrontsideLocator")]
	public class TLocatorImpl : DefaultFrontsideLocator, IDefaultCacheLocatorInternal
	{
		/// <summary>
		/// Stored and returned as the same array reference, with no copy and no length check.
		/// </summary>
		private Object[] fContents;
		private ObjectId fObjectId;
		Object[] global::Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal.Contents { get { return get_Contents(); } set { set_Contents(value); } }
		public Object[] get_Contents()
		{
			Object[] result;
			result = fContents;
			return result;
		}
		public void set_Contents(Object[] value)
		{
			fContents = value;
		}
		ObjectId global::Elrevia.Eco.Internal.CoreGate.IDefaultCacheLocatorInternal.ObjectId { get { return get_ObjectId(); } set { set_ObjectId(value); } }
		public ObjectId get_ObjectId()
		{
			ObjectId result;
			result = fObjectId;
			return result;
		}
		public void set_ObjectId(ObjectId value)
		{
			fObjectId = value;
		}
		static TLocatorImpl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.DefaultCacheAndFrontsideLocator).TypeHandle);
		}
		public TLocatorImpl(Object owner) : base(owner)
		{
		}
	}
}

/*
 * Connects the object cache to front-end objects: it turns objects into cache locators and back,
 * creates new objects per model class, and relays cache and derived-member changes to each
 * object's locator. Cache, UndoService, TypeSystem, ServiceProvider and PersistenceHandler must be
 * set before activation. DoActivate then subscribes to cache events and builds one
 * ClassFrontsidePolicy per class of the type system, and DoDeactivate unsubscribes and empties
 * that table. Lookups through GetClassPolicy, and the CreateNewObject overloads that rely on it,
 * work only while the policy is active.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Framework;
using Elrevia.Eco.Internal.CoreGate;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.ObjectImplementation;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Services;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
	[TUnitName("Elrevia.Eco.Internal.FrontsidePolicy")]
	public class DefaultFrontsidePolicy : EcoSpacePart, IInternalObjectContentFactory, IObjectRepresentationProvider, IObjectFactoryService, IDefaultFrontsidePolicy
	{
		/// <summary>
		/// Returns obj itself when it already is a Locator. Otherwise it returns null when
		/// obj.Count is 0, and else a Locator taken from obj.CloneValue(true). A null obj throws
		/// ArgumentNullException.
		/// </summary>
		public Locator LocatorForIObject(IObjectInstance obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("obj");
			}
			Locator result = obj as Locator;
			if (result == null)
			{
				if (obj.Count == 0)
				{
					result = null;
				}
				else
				{
					result = (Locator)obj.CloneValue(true);
				}
			}
			return result;
		}

		/// <summary>
		/// Inverse of LocatorForIObject: the locator itself is cast to IObjectInstance, so no
		/// separate object is looked up.
		/// </summary>
		public IObjectInstance IObjectForLocator(Locator locator)
		{
			IObjectInstance result = (IObjectInstance)locator;
			return result;
		}

		/// <summary>
		/// Builds an array of the same length as ObjectList, with slot i holding
		/// LocatorForIObject(ObjectList[i]); a slot is null wherever that call returns null.
		/// </summary>
		public Locator[] IObjectListToLocatorArray(IObjectList ObjectList)
		{
			int i;
			int count = ObjectList.Count;
			Locator[] result = new Locator[count];
			for (i = 0; i < count; i++)
			{
				result[i] = LocatorForIObject(ObjectList[i]);
			}
			return result;
		}

		/// <summary>
		/// Builds a list typed to UmlClass when one is given and untyped otherwise, then adds each
		/// element of Locators in enumeration order through IObjectForLocator.
		/// </summary>
		public IObjectList LocatorCollectionToIObjectList(ICollection Locators, IClass UmlClass)
		{
			Locator loc;
			IObjectList result;
			IVariableFactoryService VarFactory = (IVariableFactoryService)ServiceProvider.GetEcoService(typeof(IVariableFactoryService));
			if (UmlClass != null)
			{
				result = VarFactory.CreateTypedObjectList(UmlClass, true);
			}
			else
			{
				result = VarFactory.CreateUntypedObjectList(true);
			}
			// Set before the loop so that the list's removal of deleted objects is off while the
			// locators are added.
			result.RemoveDeletedObjects = false;
			foreach (object Locators_iter in Locators)
			{
				loc = Locators_iter as Locator;
				result.Add(IObjectForLocator(loc));
			}
			return result;
		}

		/// <summary>
		/// Registers an existing .NET object with the cache. It looks up the model class by runtime
		/// type, creates a new cache object for that class, links the .NET object to it through
		/// LoopBack, and marks it as existing and modified. A type that is not in the model throws
		/// InvalidOperationException naming the type.
		/// </summary>
		public IContent CreateContent(object dotNetObject)
		{
			DefaultFrontsideLocator result;
			IClass umlClass = (IClass)TypeSystem.GetClassifierByType(dotNetObject.GetType());
			if (umlClass == null)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sClassIsNotInModel"), new object[] { dotNetObject.GetType().ToString() }));
			}
			result = (DefaultFrontsideLocator)Cache.CreateNewObject(umlClass);
			result.LoopBack = (ILoopBack)dotNetObject;
			Cache.SetExistenceState(result, ExistenceState.Existing);
			Cache.SetPersistenceState(result, PersistenceState.Modified);
			return result;
		}

		/// <summary>
		/// Counterpart to CreateContent: deletes the locator that CreateContent returned;
		/// dotNetObject is not used.
		/// </summary>
		public void CreateContentFailed(IContent obj, object dotNetObject)
		{
			((DefaultFrontsideLocator)obj).Delete();
		}

		/// <summary>
		/// Distinct object identities used as qualifiers when sending notifications through a
		/// locator's Publishers; only their reference identity matters.
		/// </summary>
		internal static object C_ExistenceQualifier;

		internal static object C_PropertyValueChangeQualifier;

		/// <summary>
		/// Makes FrontsidePolicy's static constructor run before this class's qualifiers are set.
		/// </summary>
		static DefaultFrontsidePolicy()
		{
			RuntimeHelpers.RunClassConstructor(typeof(FrontsidePolicy).TypeHandle);
			C_ExistenceQualifier = new object();
			C_PropertyValueChangeQualifier = new object();
		}

		/// <summary>
		/// One policy per model class, in the order of TypeSystem.AllClasses; null before
		/// activation and empty after deactivation.
		/// </summary>
		private ClassFrontsidePolicy[] fClasses;

		private ICache fCache;

		private IDerivedMemberManager fDerivedMemberManager;

		private IUndoService fUndoService;

		private IEcoServiceProvider fServiceProvider;

		private IEcoTypeSystem fTypeSystem;

		private IVariableFactoryService fVariableFactory;

		private IPersistenceHandler fPersistenceHandler;

		private bool fEnforceStringLength;

		/// <summary>
		/// Creates the derived-member manager up front, so DerivedMemberManager is usable before
		/// activation, and routes its ValueChanged events to DerivedMemberValueChanged.
		/// </summary>
		public DefaultFrontsidePolicy()
		{
			fDerivedMemberManager = new DerivedMemberManager();
			fDerivedMemberManager.ValueChanged += new Elrevia.Eco.Framework.ValueChangedDelegate(DerivedMemberValueChanged);
			fEnforceStringLength = false;
		}

		/// <summary>
		/// Reads fClasses at class_.EcoClass.InternalIndex, so that index has to equal the class's
		/// position in TypeSystem.AllClasses when DoActivate filled the array. A null class_ throws
		/// ArgumentNullException.
		/// </summary>
		public ClassFrontsidePolicy GetClassPolicy(IClass class_)
		{
			if (class_ == null)
			{
				throw new ArgumentNullException("class_");
			}
			ClassFrontsidePolicy result = fClasses[class_.EcoClass.InternalIndex];
			return result;
		}

		/// <summary>
		/// A null obj gives null. Any non-null obj must implement ILoopBack, and its AsIObject
		/// result must be a DefaultFrontsideLocator.
		/// </summary>
		public DefaultFrontsideLocator GetLocatorFromFrontendObject(object obj)
		{
			DefaultFrontsideLocator result;
			ILoopBack Loopback = (ILoopBack)obj;
			if (Loopback != null)
			{
				result = (DefaultFrontsideLocator)Loopback.AsIObject();
			}
			else
			{
				result = null;
			}
			return result;
		}

		public ICache Cache
		{
			get
			{
				ICache result = fCache;
				return result;
			}
			set
			{
				fCache = value;
			}
		}

		[Browsable(false)]
		public IDerivedMemberManager DerivedMemberManager
		{
			get
			{
				IDerivedMemberManager result = fDerivedMemberManager;
				return result;
			}
		}

		public IUndoService UndoService
		{
			get
			{
				IUndoService result = fUndoService;
				return result;
			}
			set
			{
				fUndoService = value;
			}
		}

		public IEcoServiceProvider ServiceProvider
		{
			get
			{
				IEcoServiceProvider result = fServiceProvider;
				return result;
			}
			set
			{
				fServiceProvider = value;
			}
		}

		public IEcoTypeSystem TypeSystem
		{
			get
			{
				IEcoTypeSystem result = fTypeSystem;
				return result;
			}
			set
			{
				fTypeSystem = value;
			}
		}

		public IVariableFactoryService VariableFactory
		{
			get
			{
				IVariableFactoryService result = fVariableFactory;
				return result;
			}
			set
			{
				fVariableFactory = value;
			}
		}

		public IPersistenceHandler PersistenceHandler
		{
			get
			{
				IPersistenceHandler result = fPersistenceHandler;
				return result;
			}
			set
			{
				fPersistenceHandler = value;
			}
		}

		public bool EnforceStringLength
		{
			get
			{
				bool result = fEnforceStringLength;
				return result;
			}
			set
			{
				fEnforceStringLength = value;
			}
		}

		/// <summary>
		/// Resolves the class's policy and lets it create the object; a class with no policy entry
		/// throws InvalidOperationException naming the class.
		/// </summary>
		public IObjectInstance CreateNewObject(IClass c)
		{
			if (c == null)
			{
				throw new ArgumentNullException("c");
			}
			ClassFrontsidePolicy classPolicy = GetClassPolicy(c);
			IObjectInstance result;
			if (classPolicy == null)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sClassIsNotInModel"), new object[] { c.Name }));
			}
			result = classPolicy.CreateNewObject();
			return result;
		}

		/// <summary>
		/// Maps the CLR type to its model class and delegates to the IClass overload; an unmapped
		/// type throws InvalidOperationException.
		/// </summary>
		public IObjectInstance CreateNewObject(Type t)
		{
			if (t == null)
			{
				throw new ArgumentNullException("t");
			}
			IObjectInstance result;
			IClass umlClass = (IClass)TypeSystem.GetClassifierByType(t);
			if (umlClass == null)
			{
				throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sClassIsNotInModel"), new object[] { t.ToString() }));
			}
			result = CreateNewObject(umlClass);
			return result;
		}

		/// <summary>
		/// Same path by class name, but an unknown name throws ArgumentException instead.
		/// </summary>
		public IObjectInstance CreateNewObject(string className)
		{
			IObjectInstance result;
			IClass umlClass = (IClass)TypeSystem.GetClassifierByName(className);
			if (umlClass == null)
			{
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sClassIsNotInModel"), new object[] { className }));
			}
			result = CreateNewObject(umlClass);
			return result;
		}

		/// <summary>
		/// The same instance serves as representation provider, object factory and locator owner.
		/// </summary>
		public IObjectRepresentationProvider ObjectRepresentationProvider
		{
			get
			{
				IObjectRepresentationProvider result = this;
				return result;
			}
		}

		public IObjectFactoryService ObjectFactoryService
		{
			get
			{
				IObjectFactoryService result = this;
				return result;
			}
		}

		public object LocatorOwner
		{
			get
			{
				object result = this;
				return result;
			}
		}

		/// <summary>
		/// The five required services are checked before any handler is attached, because the
		/// handlers and the class table use Cache and TypeSystem.
		/// </summary>
		protected override void DoActivate()
		{
			EnsurePropertySet(Cache, "Cache");
			EnsurePropertySet(UndoService, "UndoService");
			EnsurePropertySet(TypeSystem, "TypeSystem");
			EnsurePropertySet(ServiceProvider, "ServiceProvider");
			EnsurePropertySet(PersistenceHandler, "PersistenceHandler");
			Cache.ValueChanged += new Elrevia.Eco.Cache.ValueChangedDelegate(CacheValueChanged);
			Cache.ExistenceChanged += new LocatorEventHandler(CacheExistenceChanged);
			int i;
			// Example: with 12 classes in AllClasses, fClasses gets 12 entries, and entry i is
			// built from AllClasses[i] with this policy as owner.
			fClasses = new ClassFrontsidePolicy[TypeSystem.AllClasses.Count];
			int count = TypeSystem.AllClasses.Count;
			for (i = 0; i < count; i++)
			{
				fClasses[i] = new ClassFrontsidePolicy(TypeSystem.AllClasses[i], this);
			}
		}

		/// <summary>
		/// Detaches the handlers added in DoActivate; this works because delegates to the same
		/// method on the same instance compare equal. The class table is then replaced by an empty
		/// array.
		/// </summary>
		protected override void DoDeactivate()
		{
			Cache.ValueChanged -= new Elrevia.Eco.Cache.ValueChangedDelegate(CacheValueChanged);
			Cache.ExistenceChanged -= new LocatorEventHandler(CacheExistenceChanged);
			fClasses = new ClassFrontsidePolicy[0];
		}

		/// <summary>
		/// Forwards each cache value change to the affected locator so that it can react to the
		/// changed member.
		/// </summary>
		private void CacheValueChanged(Locator locator, IStructuralFeature feature)
		{
			((DefaultFrontsideLocator)locator).MemberChanged(feature);
		}

		/// <summary>
		/// Publishes an existence change to the locator's subscribers under C_ExistenceQualifier,
		/// passing the object both as sender and in the event arguments.
		/// </summary>
		private void CacheExistenceChanged(object sender, LocatorEventArgs args)
		{
			IObject obj = IObjectForLocator(args.Locator);
			((DefaultFrontsideLocator)args.Locator).Publishers.Send(C_ExistenceQualifier, obj, new ElementChangedEventArgs(obj));
		}

		/// <summary>
		/// Maps a derived member's change back to its owning locator, the same way cache value
		/// changes are handled.
		/// </summary>
		private void DerivedMemberValueChanged(IProperty prop, EventArgs args)
		{
			if (prop == null)
			{
				throw new ArgumentNullException("prop");
			}
			((DefaultFrontsideLocator)prop.Owner).MemberChanged(prop.StructuralFeature);
		}

		/// <summary>
		/// Passes when either locator is null. Otherwise both must be DefaultFrontsideLocator
		/// instances with equal Policy, and any other case throws ArgumentException.
		/// </summary>
		public void EnsureSameEcoSpace(Locator locator1, Locator locator2)
		{
			if ((locator1 != null) && (locator2 != null) && ((!(locator1 is DefaultFrontsideLocator)) || (!(locator2 is DefaultFrontsideLocator)) || (!object.Equals(((DefaultFrontsideLocator)locator1).Policy, ((DefaultFrontsideLocator)locator2).Policy))))
			{
				throw new ArgumentException(Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sObjectsBelongToDifferentEcoSpace"));
			}
		}

		/// <summary>
		/// Public wrappers over the base class's activation and deactivation.
		/// </summary>
		public void Activate()
		{
			base.Activate();
		}

		public void DeActivate()
		{
			base.Deactivate();
		}
	}
}

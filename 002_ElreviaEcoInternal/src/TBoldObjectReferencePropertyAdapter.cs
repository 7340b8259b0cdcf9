/*
 * Adapts a single-valued reference member of a domain object so that it can act as an element, an
 * object and an object container holding zero or one object. The stored value is read through the
 * base get_AsObject, and the policy turns it into the locator of the referred object. Most members
 * ask ReferredLocator and either pass the call on to that locator or fall back to an empty answer
 * when it is null. Every write goes through the base set_AsObject, so the read-only and loopback
 * rules apply to assigning, clearing and setting the instance. The nested class reference creates
 * these adapters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Elrevia.Delphi;
using Elrevia.Eco.Cache;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.UmlRt;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.ObjectReferencePropertyAdapter")]
    public partial class TBoldObjectReferencePropertyAdapter : TBoldMemberPropertyAdapter, IObjectReference, IFeatured, IElement, IObject, IObjectContainer
    {
        ContentType global::Elrevia.Eco.ObjectRepresentation.IElement.ContentType { get { return get_ContentType(); } }
        public override ContentType get_ContentType() => ContentType.Object;
        /// <summary>
        /// Reports the class from get_UMLClass as the element's type, and cloning uses that same
        /// class.
        /// </summary>
        public override IClassifier get_UMLType() => get_UMLClass();

        /// <summary>
        /// When an object is referred to, its locator builds the collection. Otherwise an
        /// ordered-set constant of the feature's type is made from a one-slot array whose slot is
        /// left null.
        /// </summary>
        public override IElementCollection GetAsCollection()
        {
            IElementCollection Result;
            var TempSetElement = new object[1];
            var TempMemberLocator = ReferredLocator();
            if (TempMemberLocator != null)
                Result = TempMemberLocator.GetAsCollection();
            else
                Result = (IElementCollection)base.FrontsidePolicy.VariableFactory.CreateConstant(
                    fRtInfo.Type_.CollectionType.CollectionKinds.OrderedSetType, TempSetElement);
            return Result;
        }

        /// <summary>
        /// With no referred object, only another IObject whose Count is 0 counts as equal, such as
        /// another unset reference. An element that is not an IObject is never equal to an empty
        /// reference.
        /// </summary>
        public override bool IsEqual(IElement element)
        {
            bool Result;
            var TempMemberLocator = ReferredLocator();
            if (TempMemberLocator != null)
                Result = TempMemberLocator.IsEqual(element);
            else if (element is IObject)
                Result = ((IObject)element).Count == 0;
            else
                Result = false;
            return Result;
        }

        /// <summary>
        /// Uses the referred locator's own hash, so two adapters whose ReferredLocator returns the
        /// same locator hash alike. An empty reference hashes to 0.
        /// </summary>
        public override int GetIsEqualHashCode()
        {
            int Result;
            var TempMemberLocator = ReferredLocator();
            if (TempMemberLocator != null)
                Result = TempMemberLocator.GetHashCode();
            else
                Result = 0;
            return Result;
        }

        /// <summary>
        /// A null element clears the reference, unlike in the attribute adapter, which throws.
        /// </summary>
        public override void Assign(IElement element)
        {
            if (element != null)
                set_AsObject(element.AsObject);
            else
                set_AsObject(null);
        }

        /// <summary>
        /// An empty reference is first replaced by a constant of the class type holding null. A
        /// read-only clone returns the referred locator itself, or that constant, rather than a
        /// copy. A writable clone is a new variable whose value is set from it.
        /// </summary>
        public override IElement CloneValue(bool @readonly)
        {
            IElement Result;
            IElement TempMemberLocator = ReferredLocator();
            if (TempMemberLocator == null)
                TempMemberLocator = FrontsidePolicy.VariableFactory.CreateConstant(this.get_UMLClass(), null);
            if (@readonly)
                Result = TempMemberLocator;
            else
            {
                Result = FrontsidePolicy.VariableFactory.CreateVariable(this.get_UMLClass());
                Result.AsObject = TempMemberLocator.AsObject;
            }
            return Result;
        }

        IPropertyCollection global::Elrevia.Eco.ObjectRepresentation.IFeatured.Properties { get { return get_Properties(); } }
        /// <summary>
        /// Reading the properties of an empty reference throws InvalidOperationException; otherwise
        /// the referred locator serves as the property collection.
        /// </summary>
        public IPropertyCollection get_Properties()
        {
            var Result = ReferredLocator();
            if (Result == null)
                throw new InvalidOperationException(Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sObjectNotAssigned"));
            return Result;
        }

        int global::Elrevia.Eco.ObjectRepresentation.IObjectContainer.Count { get { return get_Count(); } }
        /// <summary>
        /// Count is 1 when an object is referred to and 0 otherwise; IsEqual relies on this when
        /// comparing against an empty reference.
        /// </summary>
        public int get_Count()
        {
            int Result;
            if (ReferredLocator() != null)
                Result = 1;
            else
                Result = 0;
            return Result;
        }

        /// <summary>
        /// Clearing writes null through set_AsObject, so it throws InvalidOperationException on a
        /// member that is read-only.
        /// </summary>
        public void Clear()
        {
            set_AsObject(null);
        }

        /// <summary>
        /// The cast relies on the collection from GetAsCollection also implementing IObjectList.
        /// </summary>
        public IObjectList GetAsList()
        {
            var Result = (IObjectList)GetAsCollection();
            return Result;
        }

        /// <summary>
        /// An empty reference reports the type system's predefined NullType instead of null.
        /// </summary>
        IClass IObjectContainer.UmlClass
        {
            get
            {
                var Result = ReferredLocator();
                if (Result != null)
                    return Result.get_UMLClass();
                return fBoldObjectLocator.Policy.TypeSystem.PredefinedTypes.NullType;
            }
        }

        IEcoServiceProvider global::Elrevia.Eco.ObjectRepresentation.IObject.ServiceProvider { get { return get_ServiceProvider(); } }
        public IEcoServiceProvider get_ServiceProvider() => fBoldObjectLocator.Policy.ServiceProvider;

        bool global::Elrevia.Eco.ObjectRepresentation.IObject.Deleted { get { return get_Deleted(); } }
        /// <summary>
        /// Deleted, IsDeletable and NonDeletableReason pass the call on to the referred object, and
        /// they report false, false and null when there is none.
        /// </summary>
        public bool get_Deleted()
        {
            bool Result;
            var TempLocator = ReferredLocator();
            if (TempLocator != null)
                Result = TempLocator.Deleted;
            else
                Result = false;
            return Result;
        }

        bool global::Elrevia.Eco.ObjectRepresentation.IObject.IsDeletable { get { return get_IsDeletable(); } }
        public bool get_IsDeletable()
        {
            bool Result;
            DefaultFrontsideLocator TempLocator = ReferredLocator();
            if (TempLocator != null)
                Result = TempLocator.IsDeletable;
            else
                Result = false;
            return Result;
        }

        INonDeletableReason global::Elrevia.Eco.ObjectRepresentation.IObject.NonDeletableReason { get { return get_NonDeletableReason(); } }
        public INonDeletableReason get_NonDeletableReason()
        {
            INonDeletableReason Result;
            DefaultFrontsideLocator TempLocator = ReferredLocator();
            if (TempLocator != null)
                Result = TempLocator.NonDeletableReason;
            else
                Result = null;
            return Result;
        }

        /// <summary>
        /// Deleting an empty reference does nothing; otherwise Delete is passed on to the referred
        /// locator.
        /// </summary>
        public void Delete()
        {
            var tempLocator = ReferredLocator();
            tempLocator?.Delete();
        }

        IObjectInstance global::Elrevia.Eco.ObjectRepresentation.IObject.ObjectInstance { get { return get_ObjectInstance(); } }
        IObjectInstance global::Elrevia.Eco.ObjectRepresentation.IObjectReference.ObjectInstance { get { return get_ObjectInstance(); } set { set_ObjectInstance(value); } }
        public IObjectInstance get_ObjectInstance() => ReferredLocator();

        /// <summary>
        /// Stores the instance's AsObject value rather than the instance, so the write takes the
        /// same base path as any other assignment.
        /// </summary>
        public void set_ObjectInstance(IObjectInstance value)
        {
            set_AsObject(((IElement)value).AsObject);
        }

        /// <summary>
        /// Maps the stored value to its locator through the policy. A null result stands for an
        /// empty reference, and callers use it to pick their empty-case answer.
        /// </summary>
        private DefaultFrontsideLocator ReferredLocator()
        {
            var Result = fBoldObjectLocator.Policy.GetLocatorFromFrontendObject(get_AsObject());
            return Result;
        }

        /// <summary>
        /// Makes sure the static initialisation of the ObjectReferencePropertyAdapter type runs
        /// before this class is used.
        /// </summary>
        static TBoldObjectReferencePropertyAdapter()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ObjectReferencePropertyAdapter).TypeHandle);
        }

        public TBoldObjectReferencePropertyAdapter(Locator Locator, IStructuralFeature RtInfo) : base(Locator, RtInfo)
        {
        }

        public new void SubscribeToValue(ISubscriber subscriber)
        {
            base.SubscribeToValue(subscriber);
        }

        /// <summary>
        /// These hiding members and the re-implemented IElement members only pass calls on to the
        /// base class; the overrides of get_AsObject and set_AsObject add no behaviour of their
        /// own.
        /// </summary>
        bool global::Elrevia.Eco.ObjectRepresentation.IElement.Mutable { get { return get_Mutable(); } }
        public new bool get_Mutable() => base.get_Mutable();

        bool global::Elrevia.Eco.ObjectRepresentation.IElement.ReadOnly { get { return get_ReadOnly(); } }
        public new bool get_ReadOnly() => base.get_ReadOnly();

        bool global::Elrevia.Eco.ObjectRepresentation.IElement.IsProperty { get { return get_IsProperty(); } }
        public new bool get_IsProperty() => base.get_IsProperty();

        object global::Elrevia.Eco.ObjectRepresentation.IElement.AsObject { get { return get_AsObject(); } set { set_AsObject(value); } }
        public override object get_AsObject() => base.get_AsObject();

        public override void set_AsObject(object value)
        {
            base.set_AsObject(value);
        }

        [ComVisible(false), CLSCompliant(false)]
        public partial class ObjectReferencePropertyAdapterClass : MemberPropertyAdapterClass
        {
            /// <summary>
            /// Records the reference adapter as the type this class reference creates and links it
            /// to the member class reference as its parent.
            /// </summary>
            public ObjectReferencePropertyAdapterClass()
            {
                FInstanceTypeHandle = typeof(TBoldObjectReferencePropertyAdapter).TypeHandle;
                FClassParent = MemberPropertyAdapterClass.MemberClassInstance;
            }
            
            /// <summary>
            /// Builds the shared ObjectReferenceClassInstance first, then forces the adapter's own
            /// static constructor.
            /// </summary>
            static ObjectReferencePropertyAdapterClass()
            {
                ObjectReferenceClassInstance = new ObjectReferencePropertyAdapterClass();
                RuntimeHelpers.RunClassConstructor(typeof(TBoldObjectReferencePropertyAdapter).TypeHandle);
            }
            
            /// <summary>
            /// Constructs the reference adapter directly instead of using the reflection path of
            /// the base class reference.
            /// </summary>
            public override object CreateInstance(Locator Locator, IStructuralFeature RtInfo)
            {
                object result = new TBoldObjectReferencePropertyAdapter(Locator, RtInfo);
                return result;
            }

        }
    }
}

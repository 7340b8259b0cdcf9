/*
 * Wraps one primitive attribute of a domain object as an IElement. Reads and writes go through the
 * owning object's locator and the member policy found at the feature's index, or through the
 * object's loopback member when the feature has user code. A write is first checked against the
 * attribute's exact runtime type, and the base class then applies it. Equality, hashing, cloning
 * and the collection view all work on the value that get_AsObject returns. The nested class acts
 * as a class reference: its static constructor creates the shared instance, and CreateInstance
 * builds an adapter for a given locator and feature.
 */
using System;
using System.Globalization;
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
    [TUnitName("Elrevia.Eco.Internal.AttributePropertyAdapter")]
    public partial class TBoldAttributePropertyAdapter : TBoldMemberPropertyAdapter, IPrimitive, IElement
    {
        /// <summary>
        /// A read-only clone is a constant built from the current value. A writable clone is a new
        /// variable of the attribute's data type whose value is then set through its own AsObject
        /// setter.
        /// </summary>
        public override IElement CloneValue(bool readOnly)
        {
            IElement Result;
            if (readOnly)
                Result = base.FrontsidePolicy.VariableFactory.CreateConstant(get_UMLDataType(), get_AsObject());
            else
            {
                Result = base.FrontsidePolicy.VariableFactory.CreateVariable(get_UMLDataType());
                Result.AsObject = this.get_AsObject();
            }
            return Result;
        }
        /// <summary>
        /// IElement is listed again on this class, so these explicit members replace the base
        /// class's interface mappings and send interface calls to this class's get_ and set_
        /// methods.
        /// </summary>
        ContentType global::Elrevia.Eco.ObjectRepresentation.IElement.ContentType { get { return get_ContentType(); } }
        public override ContentType get_ContentType() => ContentType.Primitive;

        object global::Elrevia.Eco.ObjectRepresentation.IElement.AsObject { get { return get_AsObject(); } set { set_AsObject(value); } }
        /// <summary>
        /// Reads the stored value from the member policy first. The loopback member replaces it
        /// only when that value is non-null and the feature has user code with a loopback index
        /// other than -1, so a null stored value comes back as null without the loopback being
        /// asked.
        /// </summary>
        public override object get_AsObject()
        {
            object Result = fBoldObjectLocator.GetClassFrontsidePolicy().
                GetMemberPolicy(fRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures).
                RetrieveMemberValue(fBoldObjectLocator);
            if (fRtInfo.EcoStructuralFeature.HasUserCode && (fRtInfo.EcoStructuralFeature.LoopbackIndex != -1) && (Result != null))
                Result = fBoldObjectLocator.EnsuredLoopBack.get_MemberByIndex(fRtInfo.EcoStructuralFeature.LoopbackIndex);
            return Result;
        }

        /// <summary>
        /// Rejects any non-null value whose runtime type is not exactly the attribute's object
        /// type. Comparing Type objects does no widening or subclass matching, so a boxed int given
        /// to a long attribute throws. The message is formatted with the owner name, attribute
        /// name, value type, value text and expected type.
        /// </summary>
        public override void set_AsObject(object value)
        {
            if ((value != null) && !Equals(value.GetType(), fRtInfo.Type_.ObjectType))
            {
                CultureInfo culture = CultureInfo.CurrentCulture;
                string message = Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sIncompatibleTypesInSetAsObject");
                object[] args = new object[5];
                args[0] = fRtInfo.Owner.Name;
                args[1] = fRtInfo.Name;
                args[2] = value.GetType().ToString();
                args[3] = value.ToString();
                args[4] = fRtInfo.Type_.ObjectType.ToString();
                throw new InvalidOperationException(string.Format(culture, message, args));
            }
            // A null value skips the base setter and is applied straight through the member
            // policy, so it does not pass through the base's read-only check or loopback routing.
            if (value == null)
            {
                fBoldObjectLocator.GetClassFrontsidePolicy().GetMemberPolicy(fRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures).ApplyMemberValue(fBoldObjectLocator, value, false);
            }
            else
            {
                // A non-null value of the right type goes to the base setter, which does the
                // read-only check and chooses between the loopback and the member policy.
                base.set_AsObject(value);
            }
        }

        public override IElementCollection GetAsCollection()
        {
            IElementCollection Result;
            // The array holds a single slot, so the ordered-set constant
            // receives just the value.
            object[] TempSetElement = new object[1];
            TempSetElement[0] = get_AsObject();
            // The ordered-set type is taken from the collection kinds of get_UMLType, and the cast
            // relies on the factory returning an IElementCollection for that type.
            Result = (IElementCollection)base.FrontsidePolicy.VariableFactory.CreateConstant((IClassifier)get_UMLType().CollectionType.CollectionKinds.OrderedSetType, TempSetElement);
            return Result;
        }

        /// <summary>
        /// Compares using the stored value's Equals, so a boxed int 5 equals another int 5 but not
        /// a long 5. A null element counts as a null value, so two unset attributes compare equal.
        /// </summary>
        public override bool IsEqual(IElement element)
        {
            bool Result;
            object myObject = get_AsObject();
            object theirObject;
            if (element != null)
                theirObject = element.AsObject;
            else
                theirObject = null;
            if (myObject != null)
                Result = myObject.Equals(theirObject);
            else
                Result = theirObject == null;
            return Result;
        }

        /// <summary>
        /// Returns 0 for a null value and the value's own hash otherwise, which matches IsEqual so
        /// that equal values hash alike. The value is read twice, each time through get_AsObject.
        /// </summary>
        public override int GetIsEqualHashCode()
        {
            int Result;
            if (get_AsObject() != null)
                Result = get_AsObject().GetHashCode();
            else
                Result = 0;
            return Result;
        }

        /// <summary>
        /// Here a null element is an error rather than a clear, unlike in the object-reference
        /// adapter. The value is copied through set_AsObject, so it meets that method's type and
        /// read-only checks.
        /// </summary>
        public override void Assign(IElement element)
        {
            if (element != null)
                set_AsObject(element.AsObject);
            else
                throw new ArgumentNullException("Element");
        }

        /// <summary>
        /// The cast throws InvalidCastException if the feature's type is not an IDataType.
        /// </summary>
        IDataType IPrimitive.UmlDataType => (IDataType)fRtInfo.Type_;

        /// <summary>
        /// Forces the static initialisation of the AttributePropertyAdapter type before this class
        /// is first used.
        /// </summary>
        static TBoldAttributePropertyAdapter()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AttributePropertyAdapter).TypeHandle);
        }

        public TBoldAttributePropertyAdapter(Locator Locator, IStructuralFeature RtInfo) : base(Locator, RtInfo) { }

        /// <summary>
        /// These new members hide the base ones but only pass calls on to them, giving the class
        /// its own public surface next to the re-implemented IElement members.
        /// </summary>
        public new void SubscribeToValue(ISubscriber subscriber)
        {
            base.SubscribeToValue(subscriber);
        }

        bool global::Elrevia.Eco.ObjectRepresentation.IElement.Mutable { get { return get_Mutable(); } }
        public new bool get_Mutable() => base.get_Mutable();

        bool global::Elrevia.Eco.ObjectRepresentation.IElement.ReadOnly { get { return get_ReadOnly(); } }
        public new bool get_ReadOnly() => base.get_ReadOnly();

        bool global::Elrevia.Eco.ObjectRepresentation.IElement.IsProperty { get { return get_IsProperty(); } }
        public new bool get_IsProperty() => base.get_IsProperty();

        public override IClassifier get_UMLType() => base.get_UMLType();

        [ComVisible(false), CLSCompliant(false)]
        public partial class AttributePropertyAdapterClass : MemberPropertyAdapterClass
        {
            /// <summary>
            /// Records the adapter type this class reference creates and links it to the member
            /// class reference as its parent.
            /// </summary>
            public AttributePropertyAdapterClass()
            {
                FInstanceTypeHandle = typeof(TBoldAttributePropertyAdapter).TypeHandle;
                FClassParent = MemberPropertyAdapterClass.MemberClassInstance;
            }
            
            /// <summary>
            /// Builds the shared AttributeClassInstance first, then runs the outer adapter's static
            /// constructor so that its static setup is done too.
            /// </summary>
            static AttributePropertyAdapterClass()
            {
                AttributeClassInstance = new AttributePropertyAdapterClass();
                RuntimeHelpers.RunClassConstructor(typeof(TBoldAttributePropertyAdapter).TypeHandle);
            }
            
            /// <summary>
            /// Constructs the concrete attribute adapter directly instead of using the reflection
            /// path of the base class reference.
            /// </summary>
            public override object CreateInstance(Locator Locator, IStructuralFeature RtInfo)
            {
                object result = new TBoldAttributePropertyAdapter(Locator, RtInfo);
                return result;
            }

        }
    }
}

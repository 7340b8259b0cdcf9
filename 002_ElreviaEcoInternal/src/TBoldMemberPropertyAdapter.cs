/*
 * Base for adapters that expose one structural feature of a domain object as an IElement and an
 * IProperty. Each adapter holds the object's locator and the feature's runtime info. Reads and
 * writes find the member policy through the locator's class policy at the feature's index in all
 * structural features, and they switch to the object's loopback member when the feature has user
 * code and a loopback index. Subclasses supply the content type, equality, hashing, cloning and
 * collection views. The remaining helpers pass class-reference operations on to TObjectHelper, and
 * the nested class reference holds the shared base instance.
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
    [TUnitName("Elrevia.Eco.Internal.MemberPropertyAdapter")]
    public abstract partial class TBoldMemberPropertyAdapter : IProperty, IElement
    {
        bool global::Elrevia.Eco.ObjectRepresentation.IElement.IsProperty { get { return get_IsProperty(); } }
        /// <summary>
        /// A member adapter reports itself as a property. Mutable below is likewise fixed at true,
        /// while ReadOnly is asked of the member policy.
        /// </summary>
        public bool get_IsProperty() => true;
        ContentType global::Elrevia.Eco.ObjectRepresentation.IElement.ContentType { get { return get_ContentType(); } }
        public abstract ContentType get_ContentType();
        IClassifier global::Elrevia.Eco.ObjectRepresentation.IElement.UmlType { get { return get_UMLType(); } }
        /// <summary>The member's type; a subclass may name a narrower one.</summary>
        public virtual IClassifier get_UMLType() => fRtInfo.Type_;
        /// <summary>
        /// A subclass must supply these, because their meaning depends on whether the feature holds
        /// a primitive value or an object reference.
        /// </summary>
        public abstract IElementCollection GetAsCollection();
        public abstract IElement CloneValue(bool readOnly);
        public abstract bool IsEqual(IElement element);
        public abstract int GetIsEqualHashCode();
        public abstract void Assign(IElement element);
        bool global::Elrevia.Eco.ObjectRepresentation.IElement.ReadOnly { get { return get_ReadOnly(); } }
        /// <summary>
        /// The member policy is asked with this object's locator passed in, so the answer is given
        /// for this object, not only for the feature.
        /// </summary>
        public bool get_ReadOnly() =>
            fBoldObjectLocator.GetClassFrontsidePolicy().GetMemberPolicy(fRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures).GetIsReadOnly(fBoldObjectLocator);

        object global::Elrevia.Eco.ObjectRepresentation.IElement.AsObject { get { return get_AsObject(); } set { set_AsObject(value); } }
        /// <summary>
        /// When the feature has user code and its loopback index is not -1, the value comes from
        /// the loopback member at that index; otherwise it comes from the member policy. For
        /// example, a feature with HasUserCode true and LoopbackIndex 3 reads EnsuredLoopBack
        /// member 3.
        /// </summary>
        public virtual object get_AsObject() =>
            fRtInfo.EcoStructuralFeature.HasUserCode && (fRtInfo.EcoStructuralFeature.LoopbackIndex != -1)?
                fBoldObjectLocator.EnsuredLoopBack.get_MemberByIndex(fRtInfo.EcoStructuralFeature.LoopbackIndex):
                fBoldObjectLocator.GetClassFrontsidePolicy().GetMemberPolicy(fRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures).RetrieveMemberValue(fBoldObjectLocator);

        /// <summary>
        /// The read-only check comes first, so nothing is written when it fails. The error message
        /// is formatted with the method name, the owner name and the feature name.
        /// </summary>
        public virtual void set_AsObject(object value)
        {
            MemberFrontsidePolicy memberPolicy = fBoldObjectLocator.GetClassFrontsidePolicy().GetMemberPolicy(fRtInfo.EcoStructuralFeature.IndexInAllStructuralFeatures);
            if (memberPolicy.GetIsReadOnly(fBoldObjectLocator))
            {
                CultureInfo culture = CultureInfo.CurrentCulture;
                string message = Elrevia.Delphi.Units.System.LoadResString(typeof(BORepresentationConst), "Elrevia.Eco.Internal.BORepresentationConst:sMemberFailureMessage");
                object[] args = new object[3];
                args[0] = "set_AsObject";
                args[1] = fRtInfo.Owner.Name;
                args[2] = fRtInfo.Name;
                throw new InvalidOperationException(string.Format(culture, message, args));
            }
            // A write goes to the loopback member only when the feature has user code or is
            // reverse-derived and also has a loopback index. A reverse-derived feature whose index
            // is -1 falls back to the member policy, the same as a plain feature.
            if (fRtInfo.EcoStructuralFeature.HasUserCode || fRtInfo.EcoStructuralFeature.IsReverseDerived)
            {
                if (fRtInfo.EcoStructuralFeature.LoopbackIndex != -1)
                {
                    fBoldObjectLocator.EnsuredLoopBack.set_MemberByIndex(fRtInfo.EcoStructuralFeature.LoopbackIndex, value);
                }
                else
                {
                    memberPolicy.ApplyMemberValue(fBoldObjectLocator, value, false);
                }
            }
            else
            {
                memberPolicy.ApplyMemberValue(fBoldObjectLocator, value, false);
            }
        }

        bool global::Elrevia.Eco.ObjectRepresentation.IElement.Mutable { get { return get_Mutable(); } }
        public bool get_Mutable() => true;


        /// <summary>
        /// Subscription is handed to the locator together with the feature's runtime info, so the
        /// subscriber is tied to this member of this object.
        /// </summary>
        public void SubscribeToValue(ISubscriber subscriber) => fBoldObjectLocator.SubscribeToMember(fRtInfo, subscriber);
        IFeatured global::Elrevia.Eco.ObjectRepresentation.IProperty.Owner { get { return get_Owner(); } }
        /// <summary>
        /// The owner is the locator itself, which serves as the IFeatured view of the object.
        /// </summary>
        public IFeatured get_Owner() => fBoldObjectLocator;
        IStructuralFeature global::Elrevia.Eco.ObjectRepresentation.IProperty.StructuralFeature { get { return get_StructuralFeature(); } }
        public IStructuralFeature get_StructuralFeature() => fRtInfo;

        /// <summary>
        /// Subclasses reach the variable factory through this policy when they clone values or
        /// build collection views.
        /// </summary>
        protected DefaultFrontsidePolicy FrontsidePolicy => fBoldObjectLocator.Policy;
        /// <summary>
        /// The locator is cast through object to DefaultFrontsideLocator, so any other kind of
        /// Locator throws InvalidCastException here.
        /// </summary>
        public TBoldMemberPropertyAdapter(Locator Locator, IStructuralFeature RtInfo)
        {
            fBoldObjectLocator = (DefaultFrontsideLocator)(object)Locator;
            fRtInfo = RtInfo;
        }
        /// <summary>
        /// Free and the helpers after it pass Delphi-style object operations on to TObjectHelper;
        /// the static ones take a class reference rather than an instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        [return: TAliasType(typeof(DelphiClassRef))]
        public DelphiClassRef ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        [TMethod(4u)]
        public static string ClassName(MemberPropertyAdapterClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MemberPropertyAdapterClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(DelphiClassRef))]
        public static DelphiClassRef ClassParent(MemberPropertyAdapterClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(MemberPropertyAdapterClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MemberPropertyAdapterClass Self, DelphiClassRef AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MemberPropertyAdapterClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(MemberPropertyAdapterClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Makes sure the static initialisation of the MemberPropertyAdapter type runs before this
        /// class is used.
        /// </summary>
        static TBoldMemberPropertyAdapter()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MemberPropertyAdapter).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public partial class MemberPropertyAdapterClass : DelphiClassRef
        {
            /// <summary>
            /// The base class reference records only its instance type; the subclass class
            /// references also set their parent to MemberClassInstance.
            /// </summary>
            public MemberPropertyAdapterClass()
            {
                FInstanceTypeHandle = typeof(TBoldMemberPropertyAdapter).TypeHandle;
            }

            /// <summary>
            /// Creates the shared MemberClassInstance before forcing the adapter's static
            /// constructor; subclass class references read this instance as their parent.
            /// </summary>
            static MemberPropertyAdapterClass()
            {
                MemberClassInstance = new MemberPropertyAdapterClass();
                RuntimeHelpers.RunClassConstructor(typeof(TBoldMemberPropertyAdapter).TypeHandle);
            }
            
            /// <summary>
            /// Builds the instance by reflection on TBoldMemberPropertyAdapter itself; the subclass
            /// class references override this to construct their concrete adapter directly.
            /// </summary>
            public virtual object CreateInstance(Locator Locator, IStructuralFeature RtInfo)
            {
                object result = Activator.CreateInstance(typeof(TBoldMemberPropertyAdapter), Locator, RtInfo);
                return result;
            }

        }
    }
}

/*
 * Abstract base for the structural features that EcoClassImpl gathers into its flattened feature
 * list. It stores multiplicity, changeability, stereotype, a loopback index, reflected
 * PropertyInfo and a user-code flag, all assigned from outside after construction. Subclasses
 * supply the feature's type, its EcoStructuralFeature and the Ecoify step. Its EcoFeature is the
 * EcoStructuralFeature, so both views yield the same object, and the public members marked new
 * forward to UmlFeatureImpl.
 */
using System.Reflection;
using System.ComponentModel;
using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Internal.Units;

using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.ParserCore;

namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public abstract class UmlStructuralFeatureImpl : UmlFeatureImpl, IStructuralFeature
    {

        IClassifier global::Elrevia.Eco.UmlRt.IStructuralFeature.Type_ { get { return get_Type_(); } }
        /// <summary>
        /// Each subclass supplies the type; this base class stores none.
        /// </summary>
        public abstract IClassifier get_Type_();

        IEcoFeature global::Elrevia.Eco.UmlRt.IFeature.EcoFeature { get { return get_EcoFeature(); } }
        /// <summary>
        /// Returns the same object as get_EcoStructuralFeature, so callers using IFeature and
        /// IStructuralFeature see one runtime feature.
        /// </summary>
        public override IEcoFeature get_EcoFeature()
        {
            IEcoFeature result;
            result = this.get_EcoStructuralFeature();
            return result;
        }

        /// <summary>
        /// Starts at -1 in the constructor and changes only through LoopbackIndex.
        /// </summary>
        private int fLoopbackIndex;

        private PropertyInfo fPropertyInfo;

        /// <summary>
        /// Starts as Changeable in the constructor; set_Changeability replaces it.
        /// </summary>
        private ChangeableKind fChangeability;

        private string fStereotype;

        /// <summary>
        /// Null until set_Multiplicity is called, because the constructor does not create one.
        /// </summary>
        private IMultiplicity fMultiplicity;

        /// <summary>
        /// False until assigned through HasUserCode.
        /// </summary>
        private bool fHasUserCode;

        IMultiplicity global::Elrevia.Eco.UmlRt.IStructuralFeature.Multiplicity { get { return get_Multiplicity(); } }
        [System.Runtime.CompilerServices.SpecialName]
        public IMultiplicity get_Multiplicity()
        {
            IMultiplicity result;
            result = this.fMultiplicity;
            return result;
        }

        ChangeableKind global::Elrevia.Eco.UmlRt.IStructuralFeature.Changeability { get { return get_Changeability(); } }
        [System.Runtime.CompilerServices.SpecialName]
        public ChangeableKind get_Changeability()
        {
            ChangeableKind result;
            result = this.fChangeability;
            return result;
        }

        IEcoStructuralFeature global::Elrevia.Eco.UmlRt.IStructuralFeature.EcoStructuralFeature { get { return get_EcoStructuralFeature(); } }
        /// <summary>
        /// Abstract, so the runtime feature object comes from each subclass; EcoClassImpl reads
        /// IsDerived and IndexInAllStructuralFeatures from it.
        /// </summary>
        public abstract IEcoStructuralFeature get_EcoStructuralFeature();

        /// <summary>
        /// Abstract step each subclass implements; it takes one integer argument.
        /// </summary>
        public abstract void Ecoify(int IndexInAllStructuralFeatures);

        /// <summary>
        /// Protected, so only subclasses create features; apart from the loopback index and
        /// changeability, every field keeps its default.
        /// </summary>
        protected UmlStructuralFeatureImpl(UmlClassImpl ClassImpl, string Name) : base(ClassImpl, Name)
        {
            this.fLoopbackIndex = -1;
            this.fChangeability = ChangeableKind.Changeable;
        }
        
        [System.Runtime.CompilerServices.SpecialName]
        public void set_Multiplicity(IMultiplicity Value)
        {
            this.fMultiplicity = Value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Changeability(ChangeableKind Value)
        {
            this.fChangeability = Value;
        }
        
        [Browsable(false)]
        public string Stereotype
        {
            get
            {
                string result;
                result = this.fStereotype;
                return result;
            }
            set
            {
                this.fStereotype = value;
            }
        }

        [Browsable(false)]
        public int LoopbackIndex
        {
            get
            {
                int result;
                result = this.fLoopbackIndex;
                return result;
            }
            set
            {
                this.fLoopbackIndex = value;
            }
        }

        [Browsable(false)]
        public PropertyInfo PropertyInfo
        {
            get
            {
                PropertyInfo result;
                result = this.fPropertyInfo;
                return result;
            }
            set
            {
                this.fPropertyInfo = value;
            }
        }

        [Browsable(false)]
        public bool HasUserCode
        {
            get
            {
                bool result;
                result = this.fHasUserCode;
                return result;
            }
            set
            {
                this.fHasUserCode = value;
            }
        }

        /// <summary>
        /// Forces the BoldSystemRT type initializer to run before this type is first used.
        /// </summary>
        static UmlStructuralFeatureImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }

        /// <summary>
        /// IsSame
        /// </summary>
        public new bool IsSame(IModelElement value)
        {
            bool result;
            result = base.IsSame(value);
            return result;
        }

        /// <summary>
        /// GetIsSameHashCode
        /// </summary>
        public new int GetIsSameHashCode()
        {
            int result;
            result = base.GetIsSameHashCode();
            return result;
        }

        string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
        /// <summary>
        /// get_Name
        /// </summary>
        public new string get_Name()
        {
            string result;
            result = base.get_Name();
            return result;
        }

        IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
        /// <summary>
        /// get_Constraints
        /// </summary>
        public new IConstraintCollection get_Constraints()
        {
            IConstraintCollection result;
            result = base.get_Constraints();
            return result;
        }

        ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
        /// <summary>
        /// get_TaggedValues
        /// </summary>
        public new ITaggedValueCollection get_TaggedValues()
        {
            ITaggedValueCollection result;
            result = base.get_TaggedValues();
            return result;
        }

        IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
        /// <summary>
        /// get_Package
        /// </summary>
        public new IPackage get_Package()
        {
            IPackage result;
            result = base.get_Package();
            return result;
        }

        ScopeKind global::Elrevia.Eco.UmlRt.IFeature.OwnerScope { get { return get_OwnerScope(); } }
        /// <summary>
        /// get_OwnerScope
        /// </summary>
        public new ScopeKind get_OwnerScope()
        {
            ScopeKind result;
            result = base.get_OwnerScope();
            return result;
        }

        VisibilityKind global::Elrevia.Eco.UmlRt.IFeature.Visibility { get { return get_Visibility(); } }
        /// <summary>
        /// get_Visibility
        /// </summary>
        public new VisibilityKind get_Visibility()
        {
            VisibilityKind result;
            result = base.get_Visibility();
            return result;
        }

        IClassifier global::Elrevia.Eco.UmlRt.IFeature.Owner { get { return get_Owner(); } }
        /// <summary>
        /// get_Owner
        /// </summary>
        public new IClassifier get_Owner()
        {
            IClassifier result;
            result = base.get_Owner();
            return result;
        }
    }
}

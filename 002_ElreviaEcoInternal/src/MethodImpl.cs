/*
 * Represents one operation of a model class at runtime. The constructor registers the method with
 * its owning class and creates its parameter list and its EcoOperationImpl companion, which both
 * EcoMethod and EcoFeature return. Parameters are added one at a time through AddParameter, which
 * rejects duplicate names. The return type, query flag, reflected MethodInfo, callable flag and
 * trigger are set afterwards through their setters. The public members marked new forward to
 * UmlFeatureImpl and back the explicit interface implementations.
 */
using System.ComponentModel;

using Elrevia.Delphi;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Support;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Internal.Units;

using System.Reflection;
using Elrevia.Eco.Ocl.ParserCore;


namespace Elrevia.Eco.Internal
{
    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public sealed class MethodImpl : UmlFeatureImpl, IMethod
    {
        FeatureType global::Elrevia.Eco.UmlRt.IFeature.FeatureType { get { return get_FeatureType(); } }
        /// <summary>
        /// Always Method; EcoClassImpl's constructor relies on this to route the feature into the
        /// method list rather than the structural features.
        /// </summary>
        public override FeatureType get_FeatureType()
        {
            FeatureType result;
            result = FeatureType.Method;
            return result;
        }

        IEcoFeature global::Elrevia.Eco.UmlRt.IFeature.EcoFeature { get { return get_EcoFeature(); } }
        /// <summary>
        /// Both the IFeature and IMethod views return the same EcoOperationImpl object created in
        /// the constructor.
        /// </summary>
        public override IEcoFeature get_EcoFeature()
        {
            IEcoFeature result;
            result = this.get_EcoMethod();
            return result;
        }

        /// <summary>
        /// Backing field for property IsQuery
        /// </summary>
        private bool fIsQuery;


        /// <summary>
        /// Backing field for property EcoMethod
        /// </summary>
        private EcoOperationImpl fEcoOperationImpl;

        /// <summary>
        /// Reflected method bound to this operation; null until assigned through the MethodInfo
        /// property.
        /// </summary>
        private MethodInfo fMethodInfo;
        
        private ParameterCollection fParameters;
        
        /// <summary>
        /// Null until set_ReturnType is called.
        /// </summary>
        private IClassifier fReturnType;
        
        /// <summary>
        /// False until assigned through IsEcoCallable.
        /// </summary>
        private bool fIsEcoCallable;
        
        private IMethodTrigger fTrigger;
        
        bool global::Elrevia.Eco.UmlRt.IMethod.IsQuery { get { return get_IsQuery(); } }
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_IsQuery()
        {
            bool result;
            result = this.fIsQuery;
            return result;
        }

        IEcoMethod global::Elrevia.Eco.UmlRt.IMethod.EcoMethod { get { return get_EcoMethod(); } }
        /// <summary>
        /// Implementation of IMethod.get_EcoMethod
        /// </summary>
        public IEcoMethod get_EcoMethod()
        {
            IEcoMethod result;
            result = this.fEcoOperationImpl;
            return result;
        }

        IParameterCollection global::Elrevia.Eco.UmlRt.IMethod.Parameters { get { return get_Parameters(); } }
        public IParameterCollection get_Parameters()
        {
            IParameterCollection result;
            result = this.fParameters;
            return result;
        }

        IClassifier global::Elrevia.Eco.UmlRt.IMethod.ReturnType { get { return get_ReturnType(); } }
        [System.Runtime.CompilerServices.SpecialName]
        public IClassifier get_ReturnType()
        {
            IClassifier result;
            result = this.fReturnType;
            return result;
        }

        /// <summary>
        /// Name reported for this kind of model element.
        /// </summary>
        protected override string GetUmlClassName()
        {
            string result;
            result = "Method";
            return result;
        }

        /// <summary>
        /// AddFeature runs before the other fields are set, so the owning class already lists this
        /// method while its parameter collection and EcoOperationImpl are still null.
        /// EcoOperationImpl is then handed this object once the parameter collection exists.
        /// </summary>
        public MethodImpl(UmlClassImpl ClassImpl, string Name) : base(ClassImpl, Name)
        {
            ClassImpl.AddFeature(this);
            this.fParameters = new ParameterCollection();
            this.fEcoOperationImpl = new EcoOperationImpl(this);
        }
        
        [Browsable(false)]
        public MethodInfo MethodInfo
        {
            get
            {
                MethodInfo result;
                result = this.fMethodInfo;
                return result;
            }
            set
            {
                this.fMethodInfo = value;
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_IsQuery(bool Value)
        {
            this.fIsQuery = Value;
        }
        
        /// <summary>
        /// Parameter names must be unique within the method. A repeated name is not added and is
        /// reported through InitializationError on the owning class, naming the class and the
        /// parameter.
        /// </summary>
        public void AddParameter(IParameter Parameter)
        {
            if ((this.fParameters.GetItemByName(Parameter.Name) == null))
            {
                this.fParameters.AddNamed(Parameter);
            }
            else
            {
                UmlClassImpl owningClass;
                bool raiseError;
                string message;
                object[] args;
                owningClass = this.OwningClass;
                raiseError = true;
                message = Elrevia.Delphi.Units.System.LoadResString(typeof(RTModelConst), "Elrevia.Eco.Internal.RTModelConst:sMultipleParametersSameName");
                args = new object[2];
                args[0] = this.OwningClass.Name;
                args[1] = Parameter.Name;
                owningClass.InitializationError(raiseError, message, args);
            }
            
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_ReturnType(IClassifier Value)
        {
            this.fReturnType = Value;
        }
        
        [Browsable(false)]
        public bool IsEcoCallable
        {
            get
            {
                bool result;
                result = this.fIsEcoCallable;
                return result;
            }
            set
            {
                this.fIsEcoCallable = value;
            }
        }
        
        [Browsable(false)]
        public IMethodTrigger Trigger
        {
            get
            {
                IMethodTrigger result;
                result = this.fTrigger;
                return result;
            }
            set
            {
                this.fTrigger = value;
            }
        }

    
        /// <summary>
        /// Forces the BoldSystemRT type initializer to run before this type is first used.
        /// </summary>
        static MethodImpl()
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

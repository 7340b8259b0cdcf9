namespace Elrevia.Eco.Internal
{
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Internal.Units;
    using System;

    /// <summary>
    /// Base class for enumeration types; subclasses decide where the literals come from.
    /// </summary>
    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public abstract class EnumerationTypeImpl : SimpleTypeImpl, IEnumerationType, ISimpleType, IDataType, IClassifier, IModelElement
    {
        public abstract IEnumerationLiteralCollection get_Literals();
        public override ClassifierType get_ClassifierType()
        {
            return ClassifierType.etEnumeration;
        }
        static EnumerationTypeImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
        public EnumerationTypeImpl(string Name, Type ObjectType, EcoTypeSystemImpl SystemTypeInfo, object DefaultContent) : base(Name, ObjectType, SystemTypeInfo, DefaultContent)
        {
        }
        /// <summary>
        /// Explicit pass-through so the IModelElement interface members map to the base
        /// implementation.
        /// </summary>
        public bool IsSame(IModelElement value)
        {
            return base.IsSame(value);
        }
        public int GetIsSameHashCode()
        {
            return base.GetIsSameHashCode();
        }
        public string get_Name()
        {
            return base.get_Name();
        }
        public IConstraintCollection get_Constraints()
        {
            return base.get_Constraints();
        }
        public ITaggedValueCollection get_TaggedValues()
        {
            return base.get_TaggedValues();
        }
        public IPackage get_Package()
        {
            return base.get_Package();
        }
        public Type get_ObjectType()
        {
            return base.get_ObjectType();
        }
        public IClassifierCollection get_SubTypes()
        {
            return base.get_SubTypes();
        }
        public IClassifierCollection get_SuperTypes()
        {
            return base.get_SuperTypes();
        }
        public IFeatureCollection get_Features()
        {
            return base.get_Features();
        }
        public IEcoClassifier get_EcoClassifier()
        {
            return base.get_EcoClassifier();
        }
        public ICollectionType get_CollectionType()
        {
            return base.get_CollectionType();
        }
        public IEcoSimpleType get_EcoSimpleType()
        {
            return base.get_EcoSimpleType();
        }
    }
}

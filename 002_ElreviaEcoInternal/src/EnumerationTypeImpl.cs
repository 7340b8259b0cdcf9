/*
 * Base for enumeration data types. It adds a Literals property, left abstract for subclasses to
 * supply, and reports its classifier kind as Enumeration. Every other model-element, classifier
 * and simple-type member is a public method that calls the SimpleTypeImpl base, most of them also
 * reached through an explicit interface property.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Internal.Units;
    using System;

    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public abstract class EnumerationTypeImpl : SimpleTypeImpl, IEnumerationType, ISimpleType, IDataType, IClassifier, IModelElement
    {
        IEnumerationLiteralCollection global::Elrevia.Eco.UmlRt.IEnumerationType.Literals { get { return get_Literals(); } }
        /// <summary>
        /// Subclasses decide where the literals come from; ReflectedEnumerationTypeImpl builds them
        /// from the .NET enum type.
        /// </summary>
        public abstract IEnumerationLiteralCollection get_Literals();
        ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
        /// <summary>
        /// Overrides the base's classifier kind so that callers see this type as an enumeration.
        /// </summary>
        public override ClassifierType get_ClassifierType()
        {
            return ClassifierType.Enumeration;
        }
        static EnumerationTypeImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
        /// <summary>
        /// Passes every argument to the base and adds no state, so a subclass must set up whatever
        /// get_Literals returns.
        /// </summary>
        public EnumerationTypeImpl(string Name, Type ObjectType, EcoTypeSystemImpl SystemTypeInfo, object DefaultContent) : base(Name, ObjectType, SystemTypeInfo, DefaultContent)
        {
        }
        /// <summary>
        /// These public members only forward to SimpleTypeImpl, so a change in the base shows
        /// through here unchanged.
        /// </summary>
        public bool IsSame(IModelElement value)
        {
            return base.IsSame(value);
        }
        public int GetIsSameHashCode()
        {
            return base.GetIsSameHashCode();
        }
        string global::Elrevia.Eco.UmlRt.IModelElement.Name { get { return get_Name(); } }
        public string get_Name()
        {
            return base.get_Name();
        }
        IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
        public IConstraintCollection get_Constraints()
        {
            return base.get_Constraints();
        }
        ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
        public ITaggedValueCollection get_TaggedValues()
        {
            return base.get_TaggedValues();
        }
        IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
        public IPackage get_Package()
        {
            return base.get_Package();
        }
        Type global::Elrevia.Eco.UmlRt.IClassifier.ObjectType { get { return get_ObjectType(); } }
        public Type get_ObjectType()
        {
            return base.get_ObjectType();
        }
        IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SubTypes { get { return get_SubTypes(); } }
        public IClassifierCollection get_SubTypes()
        {
            return base.get_SubTypes();
        }
        IClassifierCollection global::Elrevia.Eco.UmlRt.IClassifier.SuperTypes { get { return get_SuperTypes(); } }
        public IClassifierCollection get_SuperTypes()
        {
            return base.get_SuperTypes();
        }
        IFeatureCollection global::Elrevia.Eco.UmlRt.IClassifier.Features { get { return get_Features(); } }
        public IFeatureCollection get_Features()
        {
            return base.get_Features();
        }
        IEcoClassifier global::Elrevia.Eco.UmlRt.IClassifier.EcoClassifier { get { return get_EcoClassifier(); } }
        public IEcoClassifier get_EcoClassifier()
        {
            return base.get_EcoClassifier();
        }
        ICollectionType global::Elrevia.Eco.UmlRt.IClassifier.CollectionType { get { return get_CollectionType(); } }
        public ICollectionType get_CollectionType()
        {
            return base.get_CollectionType();
        }
        IEcoSimpleType global::Elrevia.Eco.UmlRt.ISimpleType.EcoSimpleType { get { return get_EcoSimpleType(); } }
        public IEcoSimpleType get_EcoSimpleType()
        {
            return base.get_EcoSimpleType();
        }
    }
}

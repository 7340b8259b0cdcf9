/*
 * Describes a primitive data type that can convert values assigned to it into another classifier.
 * The constructor creates an empty table of extra converters, and AddAssignConversion fills it.
 * AssignConvertAsObject consults the inherited GetTypeConverter first and that table second. The
 * classifier kind is reported as Primitive, and most other interface members forward to
 * SimpleTypeImpl.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Delphi;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco;
    using Elrevia.Eco.ObjectRepresentation;
    using Elrevia.Eco.Internal.Units;
    using System.Collections;

    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public sealed class PrimitiveTypeImpl : SimpleTypeImpl, IPrimitiveType, IEcoPrimitiveType, IEcoSimpleType, IEcoClassifier, ISimpleType, IDataType, IClassifier, IModelElement
    {
        /// <summary>
        /// Maps target classifiers to converters, with keys hashed and compared through
        /// ModelElementSameHash rather than the Hashtable defaults.
        /// </summary>
        private Hashtable fAssignConverters;
        /// <summary>
        /// Checks run in this order. A null toType throws ArgumentNullException. A toType that
        /// IsSame as this type returns value untouched, with no converter needed. Otherwise a
        /// converter is sought, and a null value then yields null without calling it. If no
        /// converter is found, the method throws ArgumentNonConformException naming both types.
        /// </summary>
        public object AssignConvertAsObject(object value, IClassifier toType)
        {
            if (toType == null)
            {
                throw new ArgumentNullException("toType");
            }
            if (toType.IsSame(this))
            {
                return value;
            }
            else
            {
                // A converter from GetTypeConverter wins over one registered through
                // AddAssignConversion for the same target.
                ITypeConverter typeConverter = this.GetTypeConverter(toType);
                if (typeConverter == null)
                {
                    // A missing key in a Hashtable reads as null, so an unregistered target falls
                    // through to the exception.
                    typeConverter = ((ITypeConverter)(this.fAssignConverters[toType]));
                }
                if (typeConverter != null)
                {
                    // Null is passed back unchanged only once a converter exists; with no
                    // converter, null input still causes the exception.
                    if (value == null)
                    {
                        return null;
                    }
                    else
                    {
                        return typeConverter.Convert(value);
                    }
                }
                else
                {
                    throw new ArgumentNonConformException(this.get_Name(), toType.Name);
                }
            }
        }
        IEcoPrimitiveType global::Elrevia.Eco.UmlRt.IPrimitiveType.EcoPrimitiveType { get { return get_EcoPrimitiveType(); } }
        public IEcoPrimitiveType get_EcoPrimitiveType()
        {
            return this;
        }
        /// <summary>
        /// ObjecctType is passed to the base unchanged, and the converter table starts empty.
        /// </summary>
        public PrimitiveTypeImpl(string Name, Type ObjecctType, EcoTypeSystemImpl SystemTypeInfo, object DefaultContent) : base(Name, ObjecctType, SystemTypeInfo, DefaultContent)
        {
            this.fAssignConverters = new Hashtable(ModelElementSameHash.HashCodeProvider, ModelElementSameHash.Comparer);
        }
        ClassifierType global::Elrevia.Eco.UmlRt.IClassifier.ClassifierType { get { return get_ClassifierType(); } }
        /// <summary>
        /// Marks the type as Primitive, as opposed to Enumeration in EnumerationTypeImpl.
        /// </summary>
        public override ClassifierType get_ClassifierType()
        {
            return ClassifierType.Primitive;
        }
        /// <summary>
        /// Uses the indexer, so a second call for the same target replaces the first converter
        /// instead of throwing. A null ToType makes the Hashtable throw ArgumentNullException, and
        /// a null converter leaves that target behaving as unregistered.
        /// </summary>
        public void AddAssignConversion(IClassifier ToType, ITypeConverter Converter)
        {
            (this.fAssignConverters[ToType]) = (Converter);
        }
        static PrimitiveTypeImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
        /// <summary>
        /// These members only forward to SimpleTypeImpl; ConvertAsObject among them is separate
        /// from AssignConvertAsObject above and ignores the registered table.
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
        public IClassifier LeastCommonType(IClassifier Classifier)
        {
            return base.LeastCommonType(Classifier);
        }
        public bool ConformsTo(IClassifier CompareElement)
        {
            return base.ConformsTo(CompareElement);
        }
        public object ConvertAsObject(object value, IClassifier toType)
        {
            return base.ConvertAsObject(value, toType);
        }
        public bool IsA(IClassifier aType)
        {
            return base.IsA(aType);
        }
        IEcoTypeSystem global::Elrevia.Eco.UmlRt.IEcoClassifier.TypeSystem { get { return get_TypeSystem(); } }
        public IEcoTypeSystem get_TypeSystem()
        {
            return base.get_TypeSystem();
        }
        bool global::Elrevia.Eco.UmlRt.IEcoClassifier.IsAbstract { get { return get_IsAbstract(); } }
        public bool get_IsAbstract()
        {
            return base.get_IsAbstract();
        }
        object global::Elrevia.Eco.UmlRt.IEcoSimpleType.DefaultContent { get { return get_DefaultContent(); } }
        public object get_DefaultContent()
        {
            return base.get_DefaultContent();
        }
        public object AsObjectFromString(string value)
        {
            return base.AsObjectFromString(value);
        }
    }
}

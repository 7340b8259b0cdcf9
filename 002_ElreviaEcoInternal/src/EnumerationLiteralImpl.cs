/*
 * Represents one enum member as a model element that carries both the boxed enum value and its
 * Int32 form. Name, constraints, tagged values, package and sameness all come from
 * TSimpleModelElementImpl through forwarding members.
 */
namespace Elrevia.Eco.Internal
{
    using Elrevia.Delphi;
    using Elrevia.Eco;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Internal.Units;
    using System;

    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public sealed class EnumerationLiteralImpl : TSimpleModelElementImpl, IEnumerationLiteral, IEcoEnumerationLiteral, IModelElement
    {
        private int fIntegerValue;
        private object fEnumValue;
        IEcoEnumerationLiteral global::Elrevia.Eco.UmlRt.IEnumerationLiteral.EcoEnumerationLiteral { get { return get_EcoEnumerationLiteral(); } }
        /// <summary>
        /// The class implements IEcoEnumerationLiteral itself, so it returns this.
        /// </summary>
        public IEcoEnumerationLiteral get_EcoEnumerationLiteral()
        {
            return this;
        }
        /// <summary>
        /// Reachable only through the interface; the value is fixed at construction.
        /// </summary>
        int IEcoEnumerationLiteral.IntegerValue
        {
            get
            {
                return (this.fIntegerValue);
            }
        }
        object global::Elrevia.Eco.UmlRt.IEcoEnumerationLiteral.EnumValue { get { return get_EnumValue(); } }
        public object get_EnumValue()
        {
            return fEnumValue;
        }
        public EnumerationLiteralImpl(string Name, object enumValue) : base(Name)
        {
            // Convert.ToInt32 goes through the enum's IConvertible form, so a member with value 2
            // gives 2. A member whose underlying value does not fit in Int32 throws
            // OverflowException here.
            fIntegerValue = Convert.ToInt32(enumValue);
            fEnumValue = enumValue;
        }
        static EnumerationLiteralImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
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
            return base.Name;
        }
        IConstraintCollection global::Elrevia.Eco.UmlRt.IModelElement.Constraints { get { return get_Constraints(); } }
        public IConstraintCollection get_Constraints()
        {
            return base.Constraints;
        }
        ITaggedValueCollection global::Elrevia.Eco.UmlRt.IModelElement.TaggedValues { get { return get_TaggedValues(); } }
        public ITaggedValueCollection get_TaggedValues()
        {
            return base.TaggedValues;
        }
        IPackage global::Elrevia.Eco.UmlRt.IModelElement.Package { get { return get_Package(); } }
        public IPackage get_Package()
        {
            return base.Package;
        }
    }
}

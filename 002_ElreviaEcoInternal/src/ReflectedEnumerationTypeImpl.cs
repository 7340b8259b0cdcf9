/*
 * An enumeration type whose literals are read by reflection from its .NET enum type, once, at
 * construction.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using Elrevia.Delphi;
    using Elrevia.Eco.Internal.Units;

    [TUnitName("Elrevia.Eco.Internal.BoldSystemRT")]
    public sealed class ReflectedEnumerationTypeImpl : EnumerationTypeImpl
    {
        /// <summary>
        /// Built in the constructor from ObjectType, so ObjectType must be an enum type or
        /// Enum.GetNames throws. The same collection is returned on every call.
        /// </summary>
        private EnumerationLiteralCollectionImpl fLiterals;
        public override Elrevia.Eco.UmlRt.IEnumerationLiteralCollection get_Literals()
        {
            return fLiterals;
        }
        public ReflectedEnumerationTypeImpl(string Name, Type ObjectType, EcoTypeSystemImpl SystemTypeInfo, object DefaultContent) : base(Name, ObjectType, SystemTypeInfo, DefaultContent)
        {
            fLiterals = new EnumerationLiteralCollectionImpl(ObjectType);
        }
        static ReflectedEnumerationTypeImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
    }
}

/*
 * Holds the built-in types a type system hands out. The constructor runs once, looks up a data
 * type for each of a fixed list of .NET value types plus String, creates a null class and a
 * generic collection type, and caches all of them in fields. Getters then serve those same
 * instances. The root class is the exception: it is read from the type system at each call. Each
 * interface property forwards to a public get_ method, and the remaining static and instance
 * helpers pass the class reference or the instance on to TObjectHelper.
 */
namespace Elrevia.Eco.Internal
{
    using System;
    using System.Runtime.InteropServices;
    using Elrevia.Delphi;
    using Elrevia.Eco.UmlRt;
    using Elrevia.Eco.Internal.Units;
    using MemberInfo = System.Reflection.MemberInfo;

    internal sealed partial class EcoPredefinedTypesImpl : IEcoPredefinedTypes
    {
        /// <summary>
        /// Each of these fields is set once in the constructor and is never reassigned anywhere in
        /// this class, so every getter call returns the same instance.
        /// </summary>
        private IDataType fByte;
        private IDataType fSByte;
        private IDataType fInt16;
        private IDataType fUInt16;
        private IDataType fInt64;
        private IDataType fSingle;
        private IDataType fChar;
        private IDataType fDecimal;
        private IDataType fInt32;
        private IDataType fUInt32;
        private IDataType fDouble;
        private IDataType fBoolean;
        private IDataType fString;
        private IDataType fDateTime;
        private IClass fNullType;
        private IEnumerationType fOclSortDirection;
        private IDataType fTimeSpan;
        /// <summary>
        /// Kept so that RootClassType can read TopSortedClasses later; it is assigned last in the
        /// constructor, and no earlier step there reads it.
        /// </summary>
        private EcoTypeSystemImpl fSystemTypeInfo;
        /// <summary>
        /// Collection type built with a null element classifier rather than any of the types below.
        /// </summary>
        private CollectionTypeImpl fGenericList;
        /// <summary>
        /// SystemTypeInfo serves every lookup and is also stored. Each simple type comes from
        /// GetEnsuredSimpleType keyed by the .NET Type, so these fields hold whatever instances the
        /// type system returns for those types.
        /// </summary>
        public EcoPredefinedTypesImpl(EcoTypeSystemImpl SystemTypeInfo) : base()
        {
            fGenericList = new CollectionTypeImpl(((IClassifier)(null)), SystemTypeInfo);
            fByte = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Byte));
            fSByte = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.SByte));
            fInt16 = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Int16));
            fUInt16 = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.UInt16));
            fInt32 = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Int32));
            fUInt32 = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.UInt32));
            fInt64 = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Int64));
            fSingle = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Single));
            fDouble = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Double));
            fBoolean = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Boolean));
            fChar = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Char));
            fDecimal = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.Decimal));
            fString = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.String));
            fDateTime = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.DateTime));
            fTimeSpan = SystemTypeInfo.GetEnsuredSimpleType(typeof(System.TimeSpan));
            // The null type is a fresh NullTypeImpl tied to this type system, not a lookup.
            fNullType = new NullTypeImpl(SystemTypeInfo);
            // The result is cast to IEnumerationType; if the type system returns a data type that
            // does not implement it, the cast throws InvalidCastException and construction fails.
            fOclSortDirection = ((IEnumerationType)(SystemTypeInfo.GetEnsuredSimpleType(typeof(Elrevia.Eco.Ocl.Support.OclSortDirection))));
            fSystemTypeInfo = SystemTypeInfo;
        }
        /// <summary>
        /// Explicit interface members like this one forward to the public get_ method, so both
        /// access paths return the same field.
        /// </summary>
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Byte { get { return get_Byte(); } }
        public IDataType get_Byte()
        {
            return fByte;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.SByte { get { return get_SByte(); } }
        public IDataType get_SByte()
        {
            return fSByte;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Int16 { get { return get_Int16(); } }
        public IDataType get_Int16()
        {
            return fInt16;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.UInt16 { get { return get_UInt16(); } }
        public IDataType get_UInt16()
        {
            return fUInt16;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.UInt32 { get { return get_UInt32(); } }
        public IDataType get_UInt32()
        {
            return fUInt32;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Int32 { get { return get_Int32(); } }
        public IDataType get_Int32()
        {
            return fInt32;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Int64 { get { return get_Int64(); } }
        public IDataType get_Int64()
        {
            return fInt64;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Single { get { return get_Single(); } }
        public IDataType get_Single()
        {
            return fSingle;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Double { get { return get_Double(); } }
        public IDataType get_Double()
        {
            return fDouble;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Boolean { get { return get_Boolean(); } }
        public IDataType get_Boolean()
        {
            return fBoolean;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Char { get { return get_Char(); } }
        public IDataType get_Char()
        {
            return fChar;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.Decimal { get { return get_Decimal(); } }
        public IDataType get_Decimal()
        {
            return fDecimal;
        }
        /// <summary>
        /// The interface member is named String_, and it returns the type looked up for
        /// System.String.
        /// </summary>
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.String_ { get { return get_String_(); } }
        public IDataType get_String_()
        {
            return fString;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.DateTime { get { return get_DateTime(); } }
        public IDataType get_DateTime()
        {
            return fDateTime;
        }
        IDataType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.TimeSpan { get { return get_TimeSpan(); } }
        public IDataType get_TimeSpan()
        {
            return fTimeSpan;
        }
        IClass global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.NullType { get { return get_NullType(); } }
        public IClass get_NullType()
        {
            return fNullType;
        }
        IClass global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.RootClassType { get { return get_RootClassType(); } }
        /// <summary>
        /// Not cached: reads element zero of the type system's TopSortedClasses on every call, so
        /// the answer follows that list as it stands when asked.
        /// </summary>
        public IClass get_RootClassType()
        {
            return fSystemTypeInfo.TopSortedClasses[0];
        }
        ICollectionType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.GenericCollectionType { get { return get_GenericCollectionType(); } }
        public ICollectionType get_GenericCollectionType()
        {
            return fGenericList;
        }
        IEnumerationType global::Elrevia.Eco.UmlRt.IEcoPredefinedTypes.OclSortDirection { get { return get_OclSortDirection(); } }
        public IEnumerationType get_OclSortDirection()
        {
            return fOclSortDirection;
        }
        /// <summary>
        /// Free and the class-information helpers below hand this instance or an
        /// EcoPredefinedTypesClassRef to TObjectHelper and return its result unchanged.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        public DelphiClassRef ClassType()
        {
            return Elrevia.Delphi.TObjectHelper.ClassType(this);
        }
        public static string ClassName(EcoPredefinedTypesClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(EcoPredefinedTypesClassRef Self, [In]string Name)
        {
            return Elrevia.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        public static DelphiClassRef ClassParent(EcoPredefinedTypesClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassParent(Self);
        }
        public static Type ClassInfo(EcoPredefinedTypesClassRef Self)
        {
            return Elrevia.Delphi.TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(EcoPredefinedTypesClassRef Self, DelphiClassRef AClass)
        {
            return Elrevia.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static MemberInfo MethodAddress(EcoPredefinedTypesClassRef Self, [In]string AName)
        {
            return Elrevia.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        public static string MethodName(EcoPredefinedTypesClassRef Self, MemberInfo ACode)
        {
            return Elrevia.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In]string AName)
        {
            return Elrevia.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Elrevia.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Forces the type initializer of BoldSystemRT to run before this class is first used;
        /// RunClassConstructor does nothing more if it already ran.
        /// </summary>
        static EcoPredefinedTypesImpl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
        }
    }

    /// <summary>The class reference of EcoPredefinedTypesImpl.</summary>
    public class EcoPredefinedTypesClassRef : Elrevia.Delphi.DelphiClassRef
    {
        /// <summary>
        /// Binds the class reference to typeof(EcoPredefinedTypesImpl), which is what the static
        /// helpers above receive as Self.
        /// </summary>
        public EcoPredefinedTypesClassRef() : base(typeof(EcoPredefinedTypesImpl)) { }
    }
}

// Stand-in for the Delphi for .NET runtime (Elrevia.Delphi): the attributes the compiler put on
// the project's code, the class references (metaclasses) and the TObject helper. Only the members
// the project calls, each doing its real work.
using System;
using System.Reflection;

namespace Elrevia.Delphi
{
    /// <summary>The Delphi unit a class was declared in.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TUnitNameAttribute : Attribute
    {
        public readonly string UnitName;
        public TUnitNameAttribute(string unitName) { UnitName = unitName; }
    }

    public enum MethodKind { mkProcedure, mkFunction, mkConstructor, mkDestructor, mkClassProcedure, mkClassFunction, mkClassConstructor, mkSafeProcedure, mkSafeFunction }
    public enum MethodKinds : uint { mkStatic = 4 }
    public enum TMethodKind : uint { Class = 4, @static = 4 }
    public enum TMethodImplementationFlags : uint { NonVirtual = 4, Final = 4 }

    /// <summary>Marks a Delphi class method or class helper method (kind 4: static, takes Self).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TMethodAttribute : Attribute
    {
        public readonly uint Kind;
        public TMethodAttribute(uint kind) { Kind = kind; }
        public TMethodAttribute(MethodKind kind) { Kind = (uint)kind; }
        public TMethodAttribute(TMethodKind kind) { Kind = (uint)kind; }
        public TMethodAttribute(MethodKinds kind) { Kind = (uint)kind; }
        public TMethodAttribute(TMethodImplementationFlags kind) { Kind = (uint)kind; }
    }

    /// <summary>The Delphi type an item was declared with where .NET shows another one.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TAliasTypeAttribute : Attribute
    {
        public readonly Type AliasType;
        public TAliasTypeAttribute(Type aliasType) { AliasType = aliasType; }
    }

    /// <summary>Marks a resourcestring field: its value is a key that LoadResString looks up.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TResourceKeyStringAttribute : Attribute
    {
    }

    /// <summary>The Delphi identifier of an item whose .NET name differs.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class TIdentifierAttribute : Attribute
    {
        public readonly string Identifier;
        public TIdentifierAttribute(string identifier) { Identifier = identifier; }
    }

    /// <summary>A Delphi class reference (TClass): stands for a class and makes its instances.</summary>
    public class TClass
    {
        protected RuntimeTypeHandle FInstanceTypeHandle;
        protected TClass FClassParent;

        /// <summary>The class reference a unit's metaclass publishes from its class constructor.</summary>
        protected static TClass _pvUnitInstance;

        public TClass() { }
        internal TClass(Type type) { FInstanceTypeHandle = type.TypeHandle; }

        public Type InstanceType { get { return Type.GetTypeFromHandle(FInstanceTypeHandle); } }

        public override bool Equals(object obj)
        {
            var other = obj as TClass;
            return other != null && other.InstanceType == InstanceType;
        }

        public override int GetHashCode() { return InstanceType == null ? 0 : InstanceType.GetHashCode(); }
    }

    /// <summary>The class reference the compiler writes for a class's metaclass.</summary>
    public class DelphiClassRef : TClass
    {
        public DelphiClassRef() { }
        public DelphiClassRef(Type type) : base(type) { }

        /// <summary>The factory a metaclass publishes from its class constructor.</summary>
        public static DelphiClassRef Instance;
    }

    /// <summary>The metaclass of a form or other class declared with class members.</summary>
    public class XClassInfo : DelphiClassRef
    {
        protected static XClassInfo FInstance;
    }

    /// <summary>What every Delphi TObject has, for classes that derive from a .NET type.</summary>
    public static class TObjectHelper
    {
        public static void Free(this object Self)
        {
            var disposable = Self as IDisposable;
            if (disposable != null) disposable.Dispose();
        }

        public static DelphiClassRef ClassType(object Self) { return new DelphiClassRef(Self.GetType()); }

        private static Type TypeOf(object Self)
        {
            var classRef = Self as TClass;
            return classRef != null ? classRef.InstanceType : Self.GetType();
        }

        public static string ClassName(object Self) { return TypeOf(Self).Name; }

        public static bool ClassNameIs(object Self, string Name)
        {
            return string.Equals(TypeOf(Self).Name, Name, StringComparison.OrdinalIgnoreCase);
        }

        public static DelphiClassRef ClassParent(object Self)
        {
            Type parent = TypeOf(Self).BaseType;
            return parent == null ? null : new DelphiClassRef(parent);
        }

        public static Type ClassInfo(object Self) { return TypeOf(Self); }

        public static bool InheritsFrom(object Self, TClass AClass)
        {
            return AClass != null && AClass.InstanceType.IsAssignableFrom(TypeOf(Self));
        }

        public static MemberInfo MethodAddress(object Self, string AName)
        {
            return TypeOf(Self).GetMethod(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase);
        }

        public static string MethodName(object Self, MemberInfo ACode) { return ACode == null ? string.Empty : ACode.Name; }

        public static object FieldAddress(object Self, string AName)
        {
            return TypeOf(Self).GetField(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>No class of the project declares message methods: the message goes to the default
        /// handler, which ignores it, as TObject's does.</summary>
        public static void Dispatch(object Self, ref object Message)
        {
        }
    }
}

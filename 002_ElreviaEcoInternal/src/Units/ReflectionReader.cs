/*
 * Sets up four units in a dependency chain. StdTypeConverters, DelphiTypeConverters and
 * StateMachineReader each force System and BoldSystemRT, and StateMachineReader also forces
 * StateMachineRT and BoldHandlesConst. BoldReflectionReader forces all three of them after System,
 * BoldSystemRT and BoldHandlesConst, so triggering it initializes the whole chain. Each static
 * constructor runs only once, however many units request it. A trailing struct groups an attribute
 * reader, type-system info and a target Type.
 */
namespace Elrevia.Eco.Internal.Units {
  using Elrevia.Delphi;
  using Elrevia.Delphi.Units;
  using System;
  using System.Runtime.CompilerServices;

  using Elrevia.Eco.UmlRt;
  using Elrevia.Eco;

  public sealed class StdTypeConverters {
    static StdTypeConverters() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
      InitializeStdConverters();
    }

    public static void InitializeStdConverters() {
    }

    private static class StdConverterTypes {
      private static StdTypeConverterInstaller StdTypeConverterInstaller;
    }
  }

  public sealed class DelphiTypeConverters {
    static DelphiTypeConverters() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
      InitializeDelphiConverters();
    }

    public static void InitializeDelphiConverters() {
    }

    private static class DelphiConverterTypes {
      private static DelphiTypeConverterInstaller DelphiTypeConverterInstaller;
    }
  }

  public sealed class StateMachineReader {
    static StateMachineReader() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
      // StateMachineRT is forced only here, so any unit that needs it initialized must reach it
      // through this constructor or force it directly.
      RuntimeHelpers.RunClassConstructor(typeof(StateMachineRT).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldHandlesConst).TypeHandle);
      InitializeStateMachineReader();
    }

    public static void InitializeStateMachineReader() {
    }

    private static class StateReaderTypes {
      private static TStateMachineReader TStateMachineReader;
    }
  }

  public sealed class BoldReflectionReader {
    static BoldReflectionReader() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BoldHandlesConst).TypeHandle);
      // System, BoldSystemRT and BoldHandlesConst have already run by this point. The three
      // constructors that follow therefore add only their own initializers and, for
      // StateMachineReader, StateMachineRT.
      RuntimeHelpers.RunClassConstructor(typeof(StdTypeConverters).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelphiTypeConverters).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StateMachineReader).TypeHandle);
      InitializeReflectionReader();
    }

    public static void InitializeReflectionReader() {
    }

    private static class ReflectionReaderTypes {
      private static AssociationLink AssociationLink;
      private static AssociationClassLink AssociationClassLink;
      private static NonNavigableAssociationEndData NonNavigableAssociationEndData;
      private static ClassData ClassData;
      private static Attribute[] AttributeArray;
      private static CustomAttributeCracker CustomAttributeCracker;
      private static ReflectionReader ReflectionReader;
    }
  }
}

namespace Elrevia.Eco.Internal {
  using System;
  using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Auto)]
  internal struct TypeAttributeContext {
    public CustomAttributeCracker Attributes;
    public EcoTypeSystemImpl SystemTypeInfo;
    /// <summary>
    /// Type is a reference type, so a copied context still refers to the same System.Type object.
    /// </summary>
    public Type TargetType;
  }
}

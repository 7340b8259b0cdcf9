/*
 * Base for every queued operation. It keeps the owning evolutor script, so subclasses write
 * comments and SQL through it and quote names with its dialect config. That config is null until
 * GenerateScript or UpdateDatabase assigns it, so QuoteName only works once one of them has
 * started.
 */
namespace Elrevia.Eco.Internal {
using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Eco.Internal.Units;
using Elrevia.Eco.Persistence.ORMapping;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Persistence.Configuration;
using Elrevia.Delphi.Units;
using Elrevia.Eco.Interfaces;

[TUnitName("Elrevia.Eco.Internal.BoldDbEvolutorScript")]
public class TBoldScriptOperation
{
    private TBoldDataBaseEvolutorScript fScript;
    protected TBoldDataBaseEvolutorScript Script {
      get {
        TBoldDataBaseEvolutorScript result = fScript;
        return result;
      }
    }
    protected String QuoteName(String name) {
      String result = Script.SQLDataBaseConfig.QuoteName(name);
      return result;
    }

    public TBoldScriptOperation(TBoldDataBaseEvolutorScript Script)
      : base() {
      fScript = Script;
    }

    /// <summary>
    /// Runs the static constructor of Units.BoldDbEvolutorScript before this type is first used.
    /// The other operation types here do the same.
    /// </summary>
    static TBoldScriptOperation() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Eco.Internal.Units.BoldDbEvolutorScript).TypeHandle);
    }
}
}

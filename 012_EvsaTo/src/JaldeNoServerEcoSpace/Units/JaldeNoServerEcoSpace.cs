/*
 * When this type is first used, its static constructor has the runtime run the class constructors
 * of the listed units in a fixed order, then calls Initialization, whose body is empty.
 */
namespace JaldeNoServerEcoSpace.Units {
    
    
    public sealed class JaldeNoServerEcoSpace {
        static JaldeNoServerEcoSpace() {
            // RunClassConstructor runs a type's static constructor only if it has not run yet, so
            // a unit that is already set up is skipped; this list puts the Elrevia.Delphi System
            // unit ahead of the other units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SnowClassesUnit.Units.SnowClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinanceClassesUnit.Units.FinanceClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InventoryClassesUnit.Units.InventoryClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoreClassesUnit.Units.CoreClassesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.IHireEcoSpace).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EcoPersistenceMapperProvider.Units.EcoPersistenceMapperProvider).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        private class Implementation {
            
            private global::JaldeNoServerEcoSpace.TJaldeNoServerEcoSpace TJaldeNoServerEcoSpace;
        }
    }
}

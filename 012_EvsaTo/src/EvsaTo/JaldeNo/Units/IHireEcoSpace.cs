/*
 * Runs the runtime unit's static constructor before calling the empty Initialization hook, the
 * same unit startup pattern the other units follow.
 */
namespace EvsaTo.JaldeNo.Units {
    
    
    public sealed class IHireEcoSpace {
        static IHireEcoSpace() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        private class Implementation {
            
            private global::EvsaTo.JaldeNo.IHireEcoSpace IHireEcoSpace;
        }
    }
}

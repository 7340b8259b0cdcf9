/*
 * Makes the runtime-support and OCL class types initialize before this class is used. Its static
 * constructor runs them and then calls the empty InitConstraintOperations, which outside callers
 * can invoke to trigger that chain.
 */
using Elrevia.Eco;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using System.Collections;
using System.Runtime.CompilerServices;
using DictionaryEntry = System.Collections.DictionaryEntry;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOclConstraintOperations
    {
        static BoldOclConstraintOperations()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BoldOclClasses).TypeHandle);
            InitConstraintOperations();
        }
        public static void InitConstraintOperations() {}

        private class ConstraintTypes
        {
            private TBOS_Constraints TBOS_Constraints;
        }
    }
}

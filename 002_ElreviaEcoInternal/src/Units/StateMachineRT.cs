/*
 * Has no members of its own apart from unit initialization. The static constructor initializes
 * System, BoldSystemRT, BoldUtils and RTModelConst before the empty InitializeStateMachine runs.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.Interfaces;
using Elrevia.Eco.Collections;
using Elrevia.Eco.Persistence;
using Elrevia.Eco.Persistence.Connection;
using Elrevia.Eco.Logging;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class StateMachineRT
    {
        /// <summary>Unit static initialization.</summary>
        static StateMachineRT ()
        {
            ///Unit initializer arrays
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // BoldSystemRT's own constructor already initializes BoldUtils and RTModelConst, so
            // the next two calls find those types done and return without effect.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldSystemRT).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTModelConst).TypeHandle);
            ///Unit initializer
            InitializeStateMachine();        
        }

        /// <summary>Unit initializer.</summary>
        public static void InitializeStateMachine()
        {
        }
    }
}

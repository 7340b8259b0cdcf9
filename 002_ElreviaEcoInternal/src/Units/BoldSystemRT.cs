/*
 * Has no members of its own apart from unit initialization. The static constructor initializes
 * System, BoldUtils, BoldPortTemp and RTModelConst, in that order, and then calls the empty
 * InitializeRuntime.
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
    public sealed class BoldSystemRT
    {
        /// <summary>Unit static initialization.</summary>
        static BoldSystemRT ()
        {
            ///Unit initializer arrays
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // RunClassConstructor runs a type's static constructor at most once, so later requests
            // for the same unit do nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BoldPortTemp).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTModelConst).TypeHandle);
            ///Unit initializer
            InitializeRuntime();        
        }

        /// <summary>Unit initializer.</summary>
        public static void InitializeRuntime()
        {
        }
    }
}

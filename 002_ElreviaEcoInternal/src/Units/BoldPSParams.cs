/*
 * Its static constructor makes the runtime-support class initialize first, then calls the empty
 * InitPsParams.
 */
using System.Runtime.CompilerServices;

namespace Elrevia.Eco.Internal.Units
{
public sealed class BoldPSParams
    {
        static BoldPSParams()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            InitPsParams();
        }
        public static void InitPsParams() {}

        private class PsParamsTypes
        {
            private TBoldPSParams TBoldPSParams;
        }
    }
}

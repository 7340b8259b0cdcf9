/*
 * Initializes the parser backend's dependencies. The static constructor runs the constructors of
 * the runtime-support, error, class, constant and utility types, then calls the empty
 * InitParserCoreBackend. Calling that method from outside only triggers this sequence.
 */
using Elrevia.Delphi;
using Elrevia.Eco;
using Elrevia.Eco.UmlRt;
using Elrevia.Eco.Ocl;
using Elrevia.Eco.Ocl.Support;
using Elrevia.Eco.ObjectRepresentation;
using System.Runtime.CompilerServices;

namespace Elrevia.Eco.Internal.Units
{
    public sealed class BoldOclParserCoreBackend
        {
            static BoldOclParserCoreBackend()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldOclError).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldOclClasses).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldOclConst).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BoldUtils).TypeHandle);
        InitParserCoreBackend();
    }
            public static void InitParserCoreBackend() {}

            private class ParserBackendTypes
            {
                private TBoldOclParserCoreBackend TBoldOclParserCoreBackend;
            }
        }
}

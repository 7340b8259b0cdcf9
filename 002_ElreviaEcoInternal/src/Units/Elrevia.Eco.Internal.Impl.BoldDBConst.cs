/*
 * Declares resource keys for schema generation and evolution messages as string constants. Each
 * key has the shape "<unit>:<identifier>" and carries TResourceKeyStringAttribute. The static
 * constructor runs System's static initialization and then calls an initializer hook that does
 * nothing more.
 */
namespace Elrevia.Eco.Internal.Units {
    using System.Runtime.CompilerServices;
    using Elrevia.Delphi;
    using Elrevia.Delphi.Units;

    public sealed class BoldDBConst {
        /// <summary>
        /// Because these are const, their values are copied into callers at compile time, so
        /// reading one never triggers this class's static constructor.
        /// </summary>
        [TResourceKeyStringAttribute]
        public const string sGenerateDatabaseSchema = "Elrevia.Eco.Internal.BoldDBConst:sGenerateDatabaseSchema";

        [TResourceKeyStringAttribute]
        public const string sSchemaGenerationAborted = "Elrevia.Eco.Internal.BoldDBConst:sSchemaGenerationAborted";

        [TResourceKeyStringAttribute]
        public const string sCannotEvolve_NoOldMapping = "Elrevia.Eco.Internal.BoldDBConst:sCannotEvolve_NoOldMapping";

        [TResourceKeyStringAttribute]
        public const string sCannotEvolve_NoNewMapping = "Elrevia.Eco.Internal.BoldDBConst:sCannotEvolve_NoNewMapping";

        [TResourceKeyStringAttribute]
        public const string sCannotCreateSchema_NoNewMapping = "Elrevia.Eco.Internal.BoldDBConst:sCannotCreateSchema_NoNewMapping";

        static BoldDBConst() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            BoldDBConst.InitializeDbConst();
        }

        public static void InitializeDbConst() {
        }
    }
}

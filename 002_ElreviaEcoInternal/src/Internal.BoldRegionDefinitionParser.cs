/*
 * Enumerates the symbol kinds and error kinds used in region-definition parsing.
 */
namespace Elrevia.Eco.Internal
{
	public enum TBoldRegionDefinitionSymbolType : byte
	{
		stClassName,
		stMemberName,
		stRegionName
	}

	public enum TBoldRegionParserErrorType : byte
	{
		petSyntax,
		petSemantics
	}

}

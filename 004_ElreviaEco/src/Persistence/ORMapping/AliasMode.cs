/*
 * A choice between using an alias and skipping it.
 */
namespace Elrevia.Eco.Persistence.ORMapping
{
	public enum AliasMode
	{
		UseAlias,
		SkipAlias
	}
}

/*
 * Three modes for the characters an identifier may use, ranging from allowing Unicode to strict
 * ASCII.
 */
namespace Elrevia.Eco.Persistence.Configuration
{
	public enum IdentifierCharacterMode
	{
		AllowUnicode,
		MapNationalChars,
		StrictAscii
	}
}

using System.Globalization;
using System.Text;

namespace Elrevia.Eco.Internal.Units
{
    /// <summary>
    /// The name expander BoldNameExpander.BoldExpandSqlName runs a name through: the name tag
    /// expanded, characters mapped, then the result cut to the identifier length.
    /// </summary>
    internal sealed class SqlNameExpander
    {
        private const string NameTag = "<Name>";

        /// <summary>Replaces the name tag with ReplacementName; upper-cases when the unit asks it.</summary>
        public string ExpandName(string Name, string ReplacementName)
        {
            if (Name == null)
                return null;
            string result = Name;
            int position;
            while ((position = result.ToUpper(CultureInfo.InvariantCulture).IndexOf(NameTag.ToUpper(CultureInfo.InvariantCulture))) != -1)
                result = result.Substring(0, position) + ReplacementName + result.Substring(position + NameTag.Length);
            if (BoldNameExpander.BoldSQLNameExpanderUpperCaseNames)
                result = result.ToUpper(CultureInfo.InvariantCulture);
            return result;
        }

        /// <summary>
        /// When the unit maps ANSI characters, accented letters lose their accents and any other
        /// character outside ASCII becomes an underscore.
        /// </summary>
        public string MapCharacters(string Name)
        {
            if (Name == null || !BoldNameExpander.BoldNameExpanderMapAnsiCharacters)
                return Name;
            StringBuilder result = new StringBuilder();
            foreach (char c in Name.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                result.Append(c < 128 ? c : '_');
            }
            return result.ToString();
        }

        /// <summary>Cuts the name to MaxIdentifierLength characters (none when it is 0 or less).</summary>
        public string TruncateName(string Name, int MaxIdentifierLength)
        {
            if (Name != null && MaxIdentifierLength > 0 && Name.Length > MaxIdentifierLength)
                return Name.Substring(0, MaxIdentifierLength);
            return Name;
        }
    }
}

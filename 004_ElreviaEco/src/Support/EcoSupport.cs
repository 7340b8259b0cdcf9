namespace Elrevia.Eco.Support
{
	using System.Collections.Specialized;
	using System.Text;

	/// <summary>
	/// String list helpers used when building SQL and reading tagged values.
	/// </summary>
	public sealed class EcoSupport
	{
		private EcoSupport()
		{
		}

		/// <summary>
		/// The items joined by separator between prefix and suffix; an empty string for no items,
		/// so that "WHERE" or "IN (" is only written when something follows.
		/// </summary>
		public static string SeparateStringCollection(StringCollection items, string separator, string prefix, string suffix)
		{
			if (items == null || items.Count == 0)
				return string.Empty;
			string[] parts = new string[items.Count];
			items.CopyTo(parts, 0);
			return prefix + string.Join(separator, parts) + suffix;
		}
	}

	/// <summary>
	/// Comma text: items separated by commas; an item holding a comma, a quote or a blank is
	/// written in double quotes, with its quotes doubled.
	/// </summary>
	public sealed class CommaTextSupport
	{
		private CommaTextSupport()
		{
		}

		public static StringCollection CommaTextToStringCollection(string commaText)
		{
			StringCollection result = new StringCollection();
			if (commaText == null || commaText.Trim().Length == 0)
				return result;
			StringBuilder item = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < commaText.Length; i++)
			{
				char c = commaText[i];
				if (c == '"')
				{
					if (quoted && i + 1 < commaText.Length && commaText[i + 1] == '"')
					{
						item.Append('"');
						i++;
					}
					else
						quoted = !quoted;
				}
				else if (c == ',' && !quoted)
				{
					result.Add(item.ToString().Trim());
					item.Length = 0;
				}
				else
					item.Append(c);
			}
			result.Add(item.ToString().Trim());
			return result;
		}

		public static string StringCollectionToCommaText(StringCollection items)
		{
			string[] parts = new string[items.Count];
			for (int i = 0; i < items.Count; i++)
			{
				string item = items[i] ?? string.Empty;
				if (item.IndexOfAny(new char[] { ',', '"', ' ' }) >= 0)
					item = "\"" + item.Replace("\"", "\"\"") + "\"";
				parts[i] = item;
			}
			return string.Join(",", parts);
		}
	}
}

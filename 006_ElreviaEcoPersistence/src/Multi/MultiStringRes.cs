/*
 * Looks up localized message strings for the multi-database persistence code by key, using the
 * base StringResources lookup keyed on this type.
 */
using Elrevia.Eco.Globalization;
using System;
using System.Globalization;


namespace Elrevia.Eco.Persistence.Multi
{
	/// <summary>
	/// String resource class for the multi-database persistence assembly.
	/// </summary>
	public sealed class MultiStringRes : StringResources
	{
		internal static string InternalGetString(string key){return StringResources.GetString(typeof(MultiStringRes), key);}

		public static string sConnectionDoesntSupportInterface{
			get{ return InternalGetString("sConnectionDoesntSupportInterface");}
		}

		public static string sNoDatabaseWithName(object param0)
		{
			CultureInfo cultureInfo=CultureInfo.InvariantCulture;
			String localEcoString = InternalGetString("sNoDatabaseWithName");
			object[] resParams = new object[1];
			resParams[0] = param0;
			// The looked-up text is a format pattern, and param0 fills its first placeholder,
			// formatted with the invariant culture rather than the current thread's culture.
			return String.Format(cultureInfo, localEcoString, resParams);
		}
	}
}

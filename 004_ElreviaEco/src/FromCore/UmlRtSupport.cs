namespace Elrevia.Eco.UmlRt
{
	using System;

	/// <summary>Which .NET types the model can hold as attribute values.</summary>
	public sealed class UmlRtSupport
	{
		private UmlRtSupport()
		{
		}

		/// <summary>Strings, value types (numbers, dates, enums, ...) and arrays of them.</summary>
		public static bool IsValidEcoAttributeType(Type t)
		{
			if (t == null)
				return false;
			if (t.IsArray)
				return IsValidEcoAttributeType(t.GetElementType());
			return t == typeof(string) || t.IsValueType;
		}
	}
}

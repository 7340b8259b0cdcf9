/*
 * Parses multiplicity text into fixed lower and upper bounds, and keeps two shared instances for
 * the common optional-single and many cases.
 */
namespace Elrevia.Eco.UmlRt.Impl
{
	using System;
	using System.Globalization;

	/// <summary>
	/// A multiplicity read from the model's text form: "1", "*", "0..1", "0..*", "1..*". An upper
	/// bound of "*" is unbounded: Upper is then Int32.MaxValue, as the callers take it.
	/// </summary>
	public sealed class MultiplicityImpl : IMultiplicity
	{
		private readonly int m_Lower;
		private readonly int m_Upper;
		private readonly bool m_IsUnbounded;

		public static readonly MultiplicityImpl Single = new MultiplicityImpl(0, 1, false);
		public static readonly MultiplicityImpl Multi = new MultiplicityImpl(0, int.MaxValue, true);

		private MultiplicityImpl(int lower, int upper, bool isUnbounded)
		{
			m_Lower = lower;
			m_Upper = upper;
			m_IsUnbounded = isUnbounded;
		}

		public static MultiplicityImpl GetMultiplicity(string text)
		{
			// Null or blank text counts as 0..1 and returns the shared Single instance.
			if (text == null || text.Trim().Length == 0)
				return Single;
			string[] bounds = text.Trim().Split(new string[] { ".." }, StringSplitOptions.None);
			string upperText = bounds[bounds.Length - 1].Trim();
			bool isUnbounded = upperText == "*" || upperText == "n";
			int upper = isUnbounded ? int.MaxValue : int.Parse(upperText, CultureInfo.InvariantCulture);
			// With one part, "3" means exactly 3..3, while "*" or "n" alone means 0..*. With two
			// parts, "1..*" gives lower 1. A bound that is not a number makes int.Parse throw a
			// FormatException.
			int lower = bounds.Length == 1 ? (isUnbounded ? 0 : upper) : int.Parse(bounds[0].Trim(), CultureInfo.InvariantCulture);
			return new MultiplicityImpl(lower, upper, isUnbounded);
		}

		public int Lower { get { return m_Lower; } }
		public int Upper { get { return m_Upper; } }
		public bool IsUnbounded { get { return m_IsUnbounded; } }
		/// <summary>
		/// A finite upper bound of 0 or 1 counts as single, so "0..1" and "1" are single but "2" is
		/// not.
		/// </summary>
		public bool IsSingle { get { return !m_IsUnbounded && m_Upper <= 1; } }
	}
}

using System.Drawing;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Styles of LED segment displays.  For more information, see <seealso cref="LedLabel"/>.
	/// </summary>
	public abstract class LedSegmentStyle
	{
		/// <summary>
		/// Returns the canvas height of a character in this segment style (for the given segment size).
		/// Stud height will be included in this.
		/// </summary>
		/// <param name="segmentSize">Size of the segment.</param>
		public abstract int CharacterHeight(int segmentSize);

		/// <summary>
		/// Returns the canvas width of a character in this segment style (for the given segment size).
		/// </summary>
		/// <param name="segmentSize">Size of the segment.</param>
		public abstract int CharacterWidth(int segmentSize);

		/// <summary>
		/// The name of this segment style (eg, 'Fourteen Segment' or 'Seven Segment').
		/// </summary>
		public abstract string StyleName { get; }

		/// <summary>
		/// Returns 'true' if the given character can be rendered in this style.
		/// Returns 'false' for characters that cannot be rendered (eg, '/' cannot
		/// currently be rendered by the 'Seven Segment' style).
		/// </summary>
		/// <param name="ch">Character to check.</param>
		public abstract bool IsCharacterSupported(char ch);

		/// <summary>
		/// Renders a character.
		/// </summary>
		/// <param name="ch">Character to render.</param>
		/// <param name="punctuation">Punctuation character accompanying 'ch'.</param>
		/// <param name="args">Arguments.</param>
		public abstract bool RenderChar(char ch, char punctuation, LedRenderingArgs args);

		/// <summary>
		/// Constructor.
		/// </summary>
		protected LedSegmentStyle()
		{
		}
	}
}

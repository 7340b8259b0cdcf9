namespace BriviNix.ElementsEx
{
	#region TransparentColorSource
	/// <summary>
	/// Identifies the source of the transparent color for an image or control.
	/// </summary>
	public enum TransparentColorSource {
		/// <summary>The Elements control has a specified color.</summary>
		SpecifiedColor,
		/// <summary>The upper-left-most pixel must be the transparent color</summary>
		UpperLeftPixel,
		/// <summary>The upper-right-most pixel must be the transparent color</summary>
		UpperRightPixel,
		/// <summary>The lower-left-most pixel must be the transparent color</summary>
		LowerLeftPixel,
		/// <summary>The bottom-right-most pixel must be the transparent color</summary>
		LowerRightPixel
	};
	#endregion
}

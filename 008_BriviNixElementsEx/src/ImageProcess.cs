/*
 * Recolours an image with a GDI+ colour matrix chosen by a DrawStyle, giving lighter, darker or
 * gray versions. The shift amounts live in static fields exposed through properties, and
 * LightenDarkenImage reads them on each call, so a change made through any property affects every
 * later call. LightenDarkenImage builds the matrix, draws the source into the destination through
 * it and returns the destination.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Implementation to lighten an image using matrix transform.
	/// </summary>
	public class ImageProcess
	{
		/// <summary>
		/// Default light value 15% additional brightness
		/// </summary>
		private static float _lightValue			= 0.15f;
		/// <summary>
		/// Setting this changes the Light result of every later call across the whole process,
		/// since the backing field is static.
		/// </summary>
		public static float LightValue
		{
			get { return _lightValue; }
			set { _lightValue = value; }
		}

		/// <summary>
		/// Default light-light value 25% additional brightness
		/// </summary>
		private static float _lightLightValue		= 0.25f;
		public static float LightLightValue
		{
			get { return _lightLightValue; }
			set { _lightLightValue = value; }
		}

		/// <summary>
		/// Default dark value -15% dimmer brightness value
		/// </summary>
		private static float _darkValue			= -0.15f;
		public static float DarkValue
		{
			get { return _darkValue; }
			set { _darkValue = value; }
		}

		/// <summary>
		/// Default dark-dark value -25% dimmer brightness value
		/// </summary>
		private static float _darkDarkValue			= -0.25f;
		public static float DarkDarkValue
		{
			get { return _darkDarkValue; }
			set { _darkDarkValue = value; }
		}

		/// <summary>
		/// Default light gray value
		/// </summary>
		private static float _lightGrayValue		= 0.6f;
		/// <summary>
		/// An instance property over a static field, so setting it on any instance changes the
		/// value that every instance and the static method see.
		/// </summary>
		public float LightGrayValue
		{
			get { return _lightGrayValue; }
			set { _lightGrayValue = value; }
		}

		/// <summary>
		/// Default light-light gray value
		/// </summary>
		private static float _lightLightGrayValue	= 0.7f;
		public float LightLightGrayValue
		{
			get { return _lightLightGrayValue; }
			set { _lightLightGrayValue = value; }
		}

		/// <summary>
		/// Default dark gray value
		/// </summary>
		private static float _darkGrayValue		= 0.4f;
		public float DarkGrayValue
		{
			get { return _darkGrayValue; }
			set { _darkGrayValue = value; }
		}

		/// <summary>
		/// Default dark-dark gray value
		/// </summary>
		private static float _darkDarkGrayValue	= 0.3f;
		/// <summary>
		/// Read by the DarkDarkGray case; the default 0.3 maps (100,50,50) to 0.3*200 = 60 on every
		/// channel.
		/// </summary>
		public float DarkDarkGrayValue
		{
			get { return _darkDarkGrayValue; }
			set { _darkDarkGrayValue = value; }
		}

		/// <summary>
		/// Static method may modify the image based on the draw style
		/// </summary>
        /// <param name="srcImage">Image used to process</param>
        /// <param name="dstImage">Destination image</param>
		public static Image LightenDarkenImage(Image dstImage, Image srcImage, DrawStyle drawStyle)
		{
			// UseImage and None return the source object itself, not a copy, and dstImage is left
			// untouched.
			if(drawStyle == DrawStyle.UseImage || drawStyle == DrawStyle.None)
				return srcImage;

			// A destination of the right size is reused and drawn over; otherwise a clone of the
			// source is made, and that clone is what the caller receives.
			if(dstImage == null || dstImage.Width != srcImage.Width || dstImage.Height != srcImage.Height)
				dstImage = (Image)srcImage.Clone();

			ImageAttributes imgAttributes	= new ImageAttributes();
			// A new ColorMatrix is the identity, so alpha passes through unchanged and any style
			// without a case below draws an unaltered copy.
			ColorMatrix colorMatrix			= new ColorMatrix();		

			Graphics toReDraw				= Graphics.FromImage(dstImage);
			
			switch(drawStyle)
			{
				case DrawStyle.Light:						
					colorMatrix.Matrix00 = 1f;          colorMatrix.Matrix01 = _lightValue; colorMatrix.Matrix02 = _lightValue;
					colorMatrix.Matrix10 = _lightValue; colorMatrix.Matrix11 = 1f;          colorMatrix.Matrix12 = _lightValue;
					colorMatrix.Matrix20 = _lightValue; colorMatrix.Matrix21 = _lightValue; colorMatrix.Matrix22 = 1f;
					break;

				case DrawStyle.LightLight:
					colorMatrix.Matrix00 = 1f;		    colorMatrix.Matrix01 = _lightLightValue; colorMatrix.Matrix02 = _lightLightValue;
					colorMatrix.Matrix10 = _lightLightValue; colorMatrix.Matrix11 = 1f;          colorMatrix.Matrix12 = _lightLightValue;
					colorMatrix.Matrix20 = _lightLightValue; colorMatrix.Matrix21 = _lightLightValue; colorMatrix.Matrix22 = 1f;
					break;

				// Negative off-diagonal entries subtract the other channels: with -0.15,
				// (100,50,50) gives R=85 and G=B=27.5.
				case DrawStyle.Dark:
					colorMatrix.Matrix00 = 1f;		    colorMatrix.Matrix01 = _darkValue; colorMatrix.Matrix02 = _darkValue;
					colorMatrix.Matrix10 = _darkValue;  colorMatrix.Matrix11 = 1f;          colorMatrix.Matrix12 = _darkValue;
					colorMatrix.Matrix20 = _darkValue;  colorMatrix.Matrix21 = _darkValue;  colorMatrix.Matrix22 = 1f;
					break;

				case DrawStyle.DarkDark:
					colorMatrix.Matrix00 = 1f;		    colorMatrix.Matrix01 = _darkDarkValue; colorMatrix.Matrix02 = _darkDarkValue;
					colorMatrix.Matrix10 = _darkDarkValue; colorMatrix.Matrix11 = 1f;          colorMatrix.Matrix12 = _darkDarkValue;
					colorMatrix.Matrix20 = _darkDarkValue; colorMatrix.Matrix21 = _darkDarkValue; colorMatrix.Matrix22 = 1f;
					break;

				// Each output is half of R+G+B, so (100,50,50) becomes (100,100,100).
				case DrawStyle.Gray:
					colorMatrix.Matrix00 = 0.5f; colorMatrix.Matrix01 = 0.5f; colorMatrix.Matrix02 = 0.5f;
					colorMatrix.Matrix10 = 0.5f; colorMatrix.Matrix11 = 0.5f; colorMatrix.Matrix12 = 0.5f;
					colorMatrix.Matrix20 = 0.5f; colorMatrix.Matrix21 = 0.5f; colorMatrix.Matrix22 = 0.5f;
					break;

				case DrawStyle.DarkGray:
					colorMatrix.Matrix00 = 0.3f; colorMatrix.Matrix01 = 0.3f; colorMatrix.Matrix02 = 0.3f;
					colorMatrix.Matrix10 = 0.3f; colorMatrix.Matrix11 = 0.3f; colorMatrix.Matrix12 = 0.3f;
					colorMatrix.Matrix20 = 0.3f; colorMatrix.Matrix21 = 0.3f; colorMatrix.Matrix22 = 0.3f;					
					break;

				// Rows weight the inputs, red by 0.6 and green and blue by 0.7, and every output
				// gets the same sum: (100,50,50) gives 60+35+35=130.
				case DrawStyle.LightGray:
					colorMatrix.Matrix00 = 0.6f; colorMatrix.Matrix01 = 0.6f; colorMatrix.Matrix02 = 0.6f;
					colorMatrix.Matrix10 = 0.7f; colorMatrix.Matrix11 = 0.7f; colorMatrix.Matrix12 = 0.7f;
					colorMatrix.Matrix20 = 0.7f; colorMatrix.Matrix21 = 0.7f; colorMatrix.Matrix22 = 0.7f;					
					break;

				case DrawStyle.DarkDarkGray:
					colorMatrix.Matrix00 = _darkDarkGrayValue; colorMatrix.Matrix01 = _darkDarkGrayValue; colorMatrix.Matrix02 = _darkDarkGrayValue;
					colorMatrix.Matrix10 = _darkDarkGrayValue; colorMatrix.Matrix11 = _darkDarkGrayValue; colorMatrix.Matrix12 = _darkDarkGrayValue;
					colorMatrix.Matrix20 = _darkDarkGrayValue; colorMatrix.Matrix21 = _darkDarkGrayValue; colorMatrix.Matrix22 = _darkDarkGrayValue;					
					break;

				case DrawStyle.LightLightGray:
					// Every output channel is the value times (R+G+B). With the default of 0.7,
					// (100,50,50) gives 140.
					colorMatrix.Matrix00 = _lightLightGrayValue; colorMatrix.Matrix01 = _lightLightGrayValue; colorMatrix.Matrix02 = _lightLightGrayValue;
					colorMatrix.Matrix10 = _lightLightGrayValue; colorMatrix.Matrix11 = _lightLightGrayValue; colorMatrix.Matrix12 = _lightLightGrayValue;
					colorMatrix.Matrix20 = _lightLightGrayValue; colorMatrix.Matrix21 = _lightLightGrayValue; colorMatrix.Matrix22 = _lightLightGrayValue;					
					break;				
			}

			// Must be set before DrawImage, which applies the attributes while copying.
			imgAttributes.SetColorMatrix(colorMatrix);

			// Source and destination rectangles are the same size in pixels, so no scaling occurs
			// and only the colour transform changes the pixels.
			toReDraw.DrawImage(
				srcImage,
				new Rectangle(0, 0, srcImage.Width, srcImage.Height),
				0, 0,
				srcImage.Width, srcImage.Height,
				GraphicsUnit.Pixel,
				imgAttributes);

			// The Graphics is disposed before returning so its hold on dstImage ends;
			// imgAttributes is no longer needed after the draw.
			toReDraw.Dispose();
			imgAttributes.Dispose();

			return dstImage;
		}

	}
}

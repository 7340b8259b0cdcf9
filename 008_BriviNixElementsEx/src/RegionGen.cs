using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// Summary description for RegionGen.
	/// </summary>
	public class RegionGen
	{
		/// <summary>
		/// Function to return a region from a Bitmap using transparency
		/// </summary>
		public static Region BitmapToRegion(Bitmap bitmap, TransparentColorSource colorSource, Color transparentColor, bool invertRegion){              
			if (bitmap == null)
				throw new ArgumentNullException("bitmap");
			Region region = null;
			// Set unit to pixel.
			GraphicsUnit graphicsUnit = GraphicsUnit.Pixel;   
			// Set graphics bounds to image bounds.
			RectangleF gfxBounds = bitmap.GetBounds(ref graphicsUnit);
			// GetBounds in pixel units returns floats; they are truncated to whole pixels for
			// LockBits and the row loops.
			Rectangle bitmapBounds = new Rectangle((int)gfxBounds.Left, (int)gfxBounds.Top, (int)gfxBounds.Width, (int)gfxBounds.Height);
			int width = bitmapBounds.Width;
			int height = bitmapBounds.Height;
			// For a corner source the passed transparentColor is replaced by that corner's pixel;
			// any other source keeps the colour passed in.
			switch (colorSource)			            
			{
				case TransparentColorSource.LowerLeftPixel:
					transparentColor = bitmap.GetPixel(0, height - 1);
					break;

				case TransparentColorSource.LowerRightPixel:
					transparentColor = bitmap.GetPixel(width - 1, height - 1);
					break;

				case TransparentColorSource.UpperLeftPixel:
					transparentColor = bitmap.GetPixel(0, 0);
					break;

				case TransparentColorSource.UpperRightPixel:
					transparentColor = bitmap.GetPixel(width - 1, 0);
					break;
			}
			// Convert transparent color to ARGB.
			int argb = transparentColor.ToArgb();			
			// Lock bitmap bits.
			BitmapData bitmapData = bitmap.LockBits(bitmapBounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try
			{			
				// Get pointer to bitmap bits.
				long scan0 = (long)bitmapData.Scan0;
				// Create graphics path for region.
				GraphicsPath graphicsPath = new GraphicsPath();
				// Traverse the image and store the info in a region
				int[] scanLine = new int[width];
				int stride = 0;
				for (int y = 0; y < height; y++)
				{					
					// Rows are addressed through Stride rather than width times four, so the
					// offset follows the locked data's row layout.
					stride = bitmapData.Stride * y;
					// Copy one scan line into temporary array.
					Marshal.Copy(new IntPtr(scan0 + stride), scanLine, 0, width);
					for (int x = 0; x < width; x++)
					{						
						// Each run of kept pixels becomes one rectangle one pixel high. Kept
						// pixels are those not matching the colour, or only those matching it when
						// invertRegion is set. For example, row "..XX." without inversion gives
						// x=2, width 2.
						if (invertRegion ? scanLine[x] == argb : scanLine[x] != argb)
						{							
							int start = x;
							while (x < width && (invertRegion ? argb == scanLine[x] : argb != scanLine[x]))										
								++x;
							// Add region.												
							graphicsPath.AddRectangle(new Rectangle(start, y, x - start, 1));					
						}
					}
				}				
				// The path is no longer needed once the region has been built from it.
				region = new Region(graphicsPath);
				graphicsPath.Dispose();
			}
			finally
			{
				// Unlocking in finally leaves the bitmap usable even if the scan throws.
				bitmap.UnlockBits(bitmapData);
			}
			return region;
		}
	}
}

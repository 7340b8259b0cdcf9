/*
 * Draws the control's text rotated by any angle. OnPaint clears the background, then passes the
 * Graphics to RotateText. RotateText measures the text and works out the bounding box of the
 * rotated text rectangle. It then stacks a rotation, a shift into positive space and an alignment
 * offset onto the Graphics transform, and draws the text at the origin. Setting Angle, AutoSize or
 * TextAlign stores the value and requests a repaint. While AutoSize is on, each paint resizes the
 * control to the rotated box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using BriviNix.ElementsEx.Bitmaps;

namespace BriviNix.ElementsEx
{
	[ToolboxItem(true), 
    ToolboxBitmap( typeof( Utilities ), "RotatedLabel.bmp" )]
   public class RotatedLabel : ExBaseControl
   {
      #region Public Define
      /// <summary>
      /// Degrees, passed unchanged to RotateTransform, so negative values and values of 360 or more
      /// also work; positive angles turn clockwise on screen because y grows downward.
      /// </summary>
      private float _angle = 0;
        [Category("Appearance"), DefaultValue(0)] public float Angle
        {
            get
            {
                return _angle;
            }
            set
            {
                _angle = value;
                this.Refresh();
            }
        }

        private bool _autoSize = false;
        private ContentAlignment _textAlign = ContentAlignment.TopLeft;

        /// <summary>
        /// Size saved when AutoSize is switched on and written back when it is switched off.
        /// </summary>
        private int _oldWidth = 0;
        private int _oldHeight = 0;
        [Category("Appearance"), DefaultValue( false )] public new bool AutoSize {
            get {
                return _autoSize;
            } set {
                if ( value ){
                    _oldWidth = this.Width;
                    _oldHeight = this.Height;
                } else {
                    this.Width = _oldWidth;
                    this.Height = _oldHeight;
                }
                _autoSize = value;
                this.Refresh();
            }
        }

        [Category("Appearance"), DefaultValue(ContentAlignment.TopLeft)] public ContentAlignment TextAlign {
            get {
                return _textAlign;
            }
            set {
                _textAlign = value;
                this.Invalidate();
            }
        }

      #endregion

      #region Protect Function

         protected void RotateText( Graphics  g)
        {
            // Reduced to the range 0 to 360 for the measurement only; the rotation itself uses the
            // raw field.
            float angle = _angle;
            while (angle < 0)  angle += 360;
            while (angle >= 360) angle -= 360;

            SizeF size = g.MeasureString(this.Text, this.Font);
            double rAngle = angle * Math.PI / 180;
            // Helper variables:
            RectangleF var = new RectangleF(0, 0, 0, 0);	// variance
            float helper;	// helper variable

            // Opposite vertex rotated, horizontal:
            helper = (float)(size.Width * Math.Cos(rAngle) - size.Height * Math.Sin(rAngle));
            if (var.X > helper) var.X = helper;
            if (var.Width < helper) var.Width = helper;
            // Opposite vertex rotated, vertical:
            helper = (float)(size.Height * Math.Cos(rAngle) + size.Width * Math.Sin(rAngle));
            if (var.Y > helper) var.Y = helper;
            if (var.Height < helper) var.Height = helper;
            // Right vertex rotated, horizontal:
            helper = (float)(size.Width * Math.Cos(rAngle));
            if (var.X > helper) var.X = helper;
            if (var.Width < helper) var.Width = helper;
            // Right vertex rotated, vertical:
            helper = (float)(size.Width * Math.Sin(rAngle));
            if (var.Y > helper) var.Y = helper;
            if (var.Height < helper) var.Height = helper;
            // Lower vertex rotated, horizontal:
            helper = (float)(-1 * size.Height * Math.Sin(rAngle));
            if (var.X > helper) var.X = helper;
            if (var.Width < helper) var.Width = helper;
            // Lower vertex rotated, vertical:
            helper = (float)(size.Height * Math.Cos(rAngle));
            if (var.Y > helper) var.Y = helper;
            if (var.Height < helper) var.Height = helper;

            // Appended transforms apply after the rotation, so the shifts below are in control
            // pixels. Subtracting the minima moves the rotated box to start at (0,0); the 90
            // degree example shifts right by 20.
            g.RotateTransform(this._angle, MatrixOrder.Append);
            if (var.X != 0 || var.Y != 0) g.TranslateTransform(-1 * var.X, -1 * var.Y, MatrixOrder.Append);

            // Box size plus a 2 pixel margin; the 90 degree example gives 22 by 102.
            float newWidth = -1 * var.X + var.Width + 2;
            float newHeight = -1 * var.Y + var.Height + 2;

            float hDiff = (this.Height - newHeight);
            float vhDiff = (this.Height - newHeight) / 2;

            float vDiff = (this.Width - newWidth);
            float vvDiff = (this.Width - newWidth) / 2;
            // Offsets apply only where the control is larger than the box. Bottom alignments take
            // the full spare height, Middle ones take half, and Top ones take none. Horizontally,
            // Right takes the full spare width and Center takes half; otherwise the text stays at
            // the box's top-left.
            if (hDiff > 0)
                if (this.TextAlign == ContentAlignment.BottomCenter || this.TextAlign == ContentAlignment.BottomLeft || this.TextAlign == ContentAlignment.BottomRight)
                    g.TranslateTransform(0, hDiff, MatrixOrder.Append);
                else if (this.TextAlign == ContentAlignment.MiddleCenter || this.TextAlign == ContentAlignment.MiddleLeft || this.TextAlign == ContentAlignment.MiddleRight)
                    g.TranslateTransform(0, vhDiff, MatrixOrder.Append);

            if (vDiff > 0)
                if (this.TextAlign == ContentAlignment.TopRight || this.TextAlign == ContentAlignment.MiddleRight || this.TextAlign == ContentAlignment.BottomRight)
                    g.TranslateTransform(vDiff, 0, MatrixOrder.Append);
                else if (this.TextAlign == ContentAlignment.TopCenter || this.TextAlign == ContentAlignment.MiddleCenter || this.TextAlign == ContentAlignment.BottomCenter)
                    g.TranslateTransform(vvDiff, 0, MatrixOrder.Append);


            Brush brush = new SolidBrush(this.ForeColor);
            // Resizes the control during painting to the box size, truncated to whole pixels.
            if (this._autoSize) {
                this.Width = (int)newWidth;
                this.Height = (int)newHeight;
            }
            // Drawn at the origin; all placement comes from the transforms set above.
            g.DrawString(this.Text, this.Font, brush, 0, 0);
        }

        #endregion

        #region Paint
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint (e);
            Graphics g = e.Graphics;
            // A background image is left as the base class painted it; otherwise only the clipped
            // area is filled with BackColor.
            if (base.BackgroundImage == null)
                g.FillRectangle( new SolidBrush(base.BackColor), e.ClipRectangle);

            this.RotateText(g);
        }
        #endregion
    }
}

// The splash window JaldeNo's Main shows while the main window is built. Main only creates, shows
// and paints it (Units.SplashScreen.SplashForm holds it), so it closes itself after a few seconds.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	[Elrevia.Delphi.TUnitName("EvsaTo.JaldeNo.SplashScreen")]
	public class TSplashScreen : Form
	{
		private readonly Label lblProduct = new Label();
		private readonly Label lblVersion = new Label();
		private readonly Timer tmrClose = new Timer();

		public TSplashScreen() : this("")
		{
		}

		/// <summary>
		/// aStyle "FORMAL" (the FORMAL argument) shows the plain window, without the coloured
		/// background.
		/// </summary>
		public TSplashScreen(string aStyle)
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			TopMost = true;
			ClientSize = new Size(360, 140);
			if (aStyle.ToUpper() != "FORMAL")
				BackColor = Color.SteelBlue;
			lblProduct.SetBounds(0, 35, 360, 40);
			lblProduct.TextAlign = ContentAlignment.MiddleCenter;
			lblProduct.Font = new Font(Font.FontFamily, 20, FontStyle.Bold);
			lblProduct.Text = Application.ProductName;
			lblVersion.SetBounds(0, 85, 360, 20);
			lblVersion.TextAlign = ContentAlignment.MiddleCenter;
			lblVersion.Text = Application.ProductVersion;
			Controls.Add(lblProduct);
			Controls.Add(lblVersion);
			tmrClose.Interval = 3000;
			tmrClose.Tick += delegate { tmrClose.Stop(); Close(); };
			tmrClose.Start();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				tmrClose.Dispose();
			base.Dispose(disposing);
		}
	}
}

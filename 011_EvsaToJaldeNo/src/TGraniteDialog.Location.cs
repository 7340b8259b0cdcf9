namespace EvsaTo.JaldeNo
{
	public partial class TGraniteDialog
	{
		/// <summary>
		/// Places the dialog 110 right and 60 down from the top-left corner of the form that holds
		/// aControl, as the program's other dialogs are placed.
		/// </summary>
		public void SetLocation(System.Windows.Forms.Control aControl)
		{
			System.Windows.Forms.Form Holder = aControl as System.Windows.Forms.Form ?? aControl.FindForm();
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Location = new System.Drawing.Point(Holder.Location.X + 110, Holder.Location.Y + 60);
		}
	}
}

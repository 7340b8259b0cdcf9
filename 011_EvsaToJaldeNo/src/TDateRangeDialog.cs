// The body of TDateRangeDialog: asks for the first and last day a report covers. The main window
// shows it with the report's caption and reads StartDate and EndDate after OK.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	public partial class TDateRangeDialog
	{
		private readonly Label lblQuestion = new Label();
		private readonly DateTimePicker dtpStart = new DateTimePicker();
		private readonly DateTimePicker dtpEnd = new DateTimePicker();
		private readonly Button btnCancel = new Button();

		public TDateRangeDialog() : this(DateTime.Today)
		{
		}

		/// <summary>The range starts on aDate and ends today.</summary>
		public TDateRangeDialog(DateTime aDate)
		{
			ClientSize = new Size(300, 150);
			lblQuestion.SetBounds(12, 9, 276, 20);
			dtpStart.SetBounds(12, 38, 276, 20);
			dtpEnd.SetBounds(12, 68, 276, 20);
			dtpStart.Value = aDate.Date;
			dtpEnd.Value = DateTime.Today;
			btnOK.SetBounds(132, 110, 75, 23);
			btnCancel.SetBounds(213, 110, 75, 23);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblQuestion, dtpStart, dtpEnd, btnCancel });
		}

		/// <summary>aQuestion is the caption the dialog asks the range for.</summary>
		public TDateRangeDialog(string aQuestion) : this(DateTime.Today)
		{
			Text = aQuestion;
			lblQuestion.Text = aQuestion;
		}

		public DateTime StartDate
		{
			get { return dtpStart.Value.Date; }
		}

		public DateTime EndDate
		{
			get { return dtpEnd.Value.Date; }
		}

		public partial class TDateRangeDialogMeta
		{
			internal static TDateRangeDialogMeta Instance;
		}
	}
}

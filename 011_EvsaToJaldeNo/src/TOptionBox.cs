// TOptionBox: the client's two-way choice box (report format, skier or boarder, print or preview).
// It shows a prompt and two buttons; ButtonPressed says which was pressed (1 or 2), 0 when the box
// was closed another way.
using System.Drawing;
using System.Windows.Forms;

namespace EvsaTo.JaldeNo
{
	public class TOptionBox : Form
	{
		private readonly Label lblPrompt = new Label();
		private readonly Button btnOption1 = new Button();
		private readonly Button btnOption2 = new Button();

		public int ButtonPressed { get; private set; }

		public TOptionBox(string Prompt, string Option1, string Option2) : this(Prompt, Prompt, Option1, Option2)
		{
		}

		public TOptionBox(string Caption, string Prompt, string Option1, string Option2)
		{
			Text = Caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 100);
			lblPrompt.Text = Prompt;
			lblPrompt.Location = new Point(12, 12);
			lblPrompt.Size = new Size(276, 40);
			btnOption1.Text = Option1;
			btnOption1.Location = new Point(60, 60);
			btnOption1.Click += (sender, e) => Choose(1);
			btnOption2.Text = Option2;
			btnOption2.Location = new Point(160, 60);
			btnOption2.Click += (sender, e) => Choose(2);
			Controls.AddRange(new Control[] { lblPrompt, btnOption1, btnOption2 });
		}

		private void Choose(int Button)
		{
			ButtonPressed = Button;
			DialogResult = DialogResult.OK;
		}
	}
}

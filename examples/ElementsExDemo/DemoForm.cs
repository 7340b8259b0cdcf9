/*
 * Builds one window and runs it. The constructor fills two outlook-bar panels through AddPanel and
 * AddItem, places the LED labels, calculator, number edit and rotated label at fixed points, and
 * fills the status bar. Each item's click handler writes the item's text to the LED label and its
 * panel and text to the status message, and the bar's own Click is handed to the selected item's
 * ItemClicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriviNix.ElementsEx;

namespace ElementsExDemo
{
	/// <summary>
	/// Shows the BriviNix.ElementsEx controls: an outlook bar whose items write to the LED label,
	/// a calculator with its tape, a number edit, a rotated label and a status bar.
	/// </summary>
	public class DemoForm : Form
	{
		private OutlookBar bar = new OutlookBar();
		private LedLabel led = new LedLabel();
		private BriviNix.ElementsEx.StatusBar status = new BriviNix.ElementsEx.StatusBar();
		private TextStatusPanel message = new TextStatusPanel();

		public DemoForm()
		{
			Text = "BriviNix.ElementsEx demo";
			ClientSize = new Size(640, 400);

			// Panels are made first because each item names its panel through ParentPanel; all
			// items go into the bar's single Items list in the order they are added.
			OutlookBarPanel hire = AddPanel("Hire"), reports = AddPanel("Reports");
			AddItem(hire, "Hire");
			AddItem(hire, "Stock");
			AddItem(hire, "Customers");
			AddItem(reports, "Summary");
			AddItem(reports, "Payments");
			bar.Dock = DockStyle.Left;
			bar.Width = 110;
			bar.BackColor = SystemColors.ActiveCaption;
			bar.ItemForeColor = Color.White;
			bar.ItemMouseOverColor = Color.Gray;
			bar.BorderStyle = BriviNix.ElementsEx.BorderStyle.Dot;
			// This is set after the panels exist, so index 0 selects the Hire panel.
			bar.SelectedPanelIndex = 0;
			// As in the client's main window, the bar's click is handed to the selected item.
			bar.Click += delegate { if (bar.SelectedItemIndex > -1) bar.SelectedItem.ItemClicked(); };

			led.Location = new Point(130, 12);
			led.Columns = 12;
			led.Text = "ELEMENTS 1.0";

			LedLabel clock = new LedLabel();
			clock.Location = new Point(130, 60);
			clock.Columns = 8;
			clock.Segment.Style = "Seven Segment";
			clock.DisplayMode = "24-Hour Clock";

			Calculator calculator = new Calculator();
			calculator.Location = new Point(130, 110);

			NumberEdit number = new NumberEdit();
			number.Location = new Point(470, 110);
			number.FixedDecimals = 2;

			RotatedLabel rotated = new RotatedLabel();
			rotated.Text = "Rotated label";
			rotated.Angle = -30;
			rotated.Location = new Point(470, 160);
			rotated.Size = new Size(140, 100);

			// Spring gives the message panel whatever width the date and time panel leaves.
			message.AutoSize = StatusBarPanelAutoSize.Spring;
			message.Text = "Click an item of the outlook bar";
			status.Panels.Add(message);
			status.Panels.Add(new DateTimeStatusPanel());

			Controls.AddRange(new Control[] { led, clock, calculator, number, rotated, bar, status });
		}

		private OutlookBarPanel AddPanel(string text)
		{
			OutlookBarPanel panel = new OutlookBarPanel();
			panel.Text = text;
			panel.ItemStyle = OutlookItemStyle.Small;
			panel.BackColor = SystemColors.Control;
			bar.Panels.Add(panel);
			return panel;
		}

		private void AddItem(OutlookBarPanel panel, string text)
		{
			OutlookBarItem item = new OutlookBarItem();
			item.Text = text;
			item.ParentPanel = panel;
			// The delegate captures text and panel, so clicking Stock shows Stock on the LED label
			// and "Clicked Hire / Stock" in the status bar.
			item.Click += delegate
			{
				led.Text = text;
				message.Text = "Clicked " + panel.Text + " / " + text;
			};
			bar.Items.Add(item);
		}

		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new DemoForm());
		}
	}
}

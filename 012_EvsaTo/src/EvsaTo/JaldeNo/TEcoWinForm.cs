/*
 * Base form for ECO-backed windows. It carries a root reference handle with an expression handle
 * on it, and a three-panel status bar whose last panel holds StatusText. The Show and ShowDialog
 * overloads place the window 110 by 60 pixels from its owner before showing it. On load the status
 * shows the form's name, and MendMonoControls walks every nested control, patching Mono behaviour
 * through reflection on private members. Editing reports whether the root handle holds an object.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;

namespace EvsaTo.JaldeNo
{
	[TUnitNameAttribute("EvsaTo.JaldeNo.EcoWinForm")]
	public partial class TEcoWinForm : System.Windows.Forms.Form
	{
        protected internal Elrevia.Eco.Handles.ReferenceHandle rhRoot;
        protected internal System.Windows.Forms.ToolTip ToolTip1;
		private IHireEcoSpace fEcoSpace;
		/// <summary>
		/// Panels[2] is sbPanel3, the third panel added in InitializeComponent, and StatusText
		/// reads and writes through this pair.
		/// </summary>
		protected internal string GetStatusText()
		{
			string Result = sbStatus.Panels[2].Text;
			return Result;
		}

		protected internal void SetStatusText( [System.Runtime.InteropServices.In] string Value)
		{
			sbStatus.Panels[2].Text = Value;
		}
		private System.ComponentModel.IContainer components;
        public Elrevia.Eco.Handles.ExpressionHandle ehRoot;
        public System.Windows.Forms.StatusBar sbStatus;
        public System.Windows.Forms.StatusBarPanel sbPanel1;
        public System.Windows.Forms.StatusBarPanel sbPanel2;
        public System.Windows.Forms.StatusBarPanel sbPanel3;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TEcoWinForm));
			this.rhRoot = new Elrevia.Eco.Handles.ReferenceHandle();
			this.ehRoot = new Elrevia.Eco.Handles.ExpressionHandle();
			this.sbStatus = new System.Windows.Forms.StatusBar();
			this.sbPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.sbPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.sbPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// ehRoot
			// 
			this.ehRoot.RootHandle = this.rhRoot;
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 404);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.sbPanel1,
																						 this.sbPanel2,
																						 this.sbPanel3});
			this.sbStatus.ShowPanels = true;
			this.sbStatus.Size = new System.Drawing.Size(612, 22);
			this.sbStatus.TabIndex = 0;
			// 
			// sbPanel2
			// 
			this.sbPanel2.Text = "1.0.0.0";
			// 
			// sbPanel3
			// 
			this.sbPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.sbPanel3.Width = 396;
			// 
			// TEcoWinForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(612, 426);
			this.Controls.Add(this.sbStatus);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TEcoWinForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "EcoWinForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TEcoWinForm_Closing);
			this.Load += new System.EventHandler(this.TEcoWinForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);

		}

		private void TEcoWinForm_Load(object sender, System.EventArgs e)
		{
			StatusText = this.Name;
			MendMonoControls(this);
		}

		/// <summary>
		/// This is a private UpDownBase property, looked up once when the type initializes; setting
		/// it true makes the box count its text as typed.
		/// </summary>
		private static readonly System.Reflection.PropertyInfo UserEdit = typeof(UpDownBase).GetProperty("UserEdit",
			System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

		/// <summary>
		/// Mono's up-down boxes drop the first change typed after their text was set, so Value
		/// would not read what was typed: each change of their text counts as typed. Mono's check
		/// box columns start as if editing row 0, so the first row showed every box unticked
		/// whatever its value: no row is being edited. Mono's grid without a window (one hidden,
		/// as the stock file's pricing grid) throws when its list moves to a row: each gets one.
		/// Mono's controls take their parent's binding context without notice when it is read
		/// while the parent is still telling its children of it (a handle read from a sibling
		/// grid), so a list box bound to a data source never connects: it is given the notice.
		/// A spinner's text set before load (Mono's does not parse it into Value) counts as typed.
		/// </summary>
		internal static void MendMonoControls(Control Parent)
		{
			foreach (Control Child in Parent.Controls)
			{
				// NumericUpDown derives from UpDownBase, so it gets both the immediate flag and
				// the TextChanged handler. The else-if chain keeps an up-down box out of the grid
				// and list branches, and every child is still recursed into at the end of the
				// loop.
				if (Child is NumericUpDown)
					UserEdit.SetValue(Child, true, null);
				if (Child is UpDownBase)
					Child.TextChanged += (s, a) => UserEdit.SetValue(s, true, null);
				else if (Child is DataGrid)
				{
					// Reading Handle creates the grid's window if it has none; KeepAlive only
					// gives that read a use.
					GC.KeepAlive(Child.Handle);
					foreach (DataGridTableStyle Style in ((DataGrid)Child).TableStyles)
						foreach (DataGridColumnStyle Column in Style.GridColumnStyles)
							if (Column is DataGridBoolColumn && EditingRow != null)
								EditingRow.SetValue(Column, -1);
				}
				else if (Child is ListControl && ((ListControl)Child).DataSource != null)
					BindingContextNotice.Invoke(Child, new object[] { EventArgs.Empty });
				MendMonoControls(Child);
			}
		}

		private static readonly System.Reflection.MethodInfo BindingContextNotice = typeof(Control).GetMethod("OnBindingContextChanged",
			System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

		private static readonly System.Reflection.FieldInfo EditingRow = typeof(DataGridBoolColumn).GetField("editing_row",
			System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

		private void TEcoWinForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The owner set by the Show and ShowDialog overloads is brought to the front as this
			// window closes; a form with no owner skips this.
			if(Owner != null)
				Owner.BringToFront();
		}

		public TEcoWinForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// aEcoSpace must not be null, since its runtime type is read, and the space is attached
		/// only if it is an EcoSpace. Product name and version then overwrite the designer text of
		/// the first two panels.
		/// </summary>
		public TEcoWinForm(IHireEcoSpace aEcoSpace)
		{
			this.InitializeComponent();

			this.fEcoSpace = aEcoSpace;
			this.rhRoot.EcoSpaceType = ((object)this.EcoSpace).GetType();
			this.rhRoot.EcoSpace = this.EcoSpace as Elrevia.Eco.Handles.EcoSpace;
			this.sbPanel1.Text = Application.ProductName;
			this.sbPanel2.Text = Application.ProductVersion;
		}

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(Disposing);
		}

		[Browsable(false)]
		public IHireEcoSpace EcoSpace
		{
			get
			{
				IHireEcoSpace Result = fEcoSpace;
				return Result;
			}

		}

		[Browsable(false)]
		public string StatusText
		{
			get
			{
				string Result = GetStatusText();
				return Result;
			}

			[param: System.Runtime.InteropServices.In]
			set
			{
				SetStatusText(value);
			}
		}

		public void Show( System.Windows.Forms.Form aForm)
		{
			this.Owner = aForm;
			// This relies on StartPosition being Manual: an owner at (200, 100) puts this form at
			// (310, 160).
			this.Location = new System.Drawing.Point(aForm.Location.X + 110, aForm.Location.Y + 60);
			Show();
		}

		/// <summary>
		/// The frame must already sit on a form, because its ParentForm supplies both the owner and
		/// the position.
		/// </summary>
		public void Show( TEcoFrame aFrame)
		{
			this.Owner = aFrame.ParentForm;
			this.Location = new System.Drawing.Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
			Show();
		}

		public System.Windows.Forms.DialogResult ShowDialog( System.Windows.Forms.Form aForm)
		{
			System.Windows.Forms.DialogResult Result;
			this.Owner = aForm;
			this.Location = new System.Drawing.Point(aForm.Location.X + 110, aForm.Location.Y + 60);
			Result = ShowDialog();
			return Result;
		}

		public System.Windows.Forms.DialogResult ShowDialog( TEcoFrame aFrame)
		{
			System.Windows.Forms.DialogResult Result;
			this.Owner = aFrame.ParentForm;
			this.Location = new System.Drawing.Point(aFrame.ParentForm.Location.X + 110, aFrame.ParentForm.Location.Y + 60);
			// The parent form is passed to the dialog as owner explicitly, whereas the Form
			// overload calls the parameterless ShowDialog.
			Result = base.ShowDialog((System.Windows.Forms.IWin32Window)aFrame.ParentForm);
			return Result;
		}

		public bool Editing()
		{
			bool Result = this.rhRoot.Element != null;
			return Result;
		}
		/// <summary>
		/// Forces the class constructor of the unit type to run before this form type is first
		/// used.
		/// </summary>
		static TEcoWinForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.EcoWinForm).TypeHandle);
		}
	}
}

/*
 * Edits a cloned SkinInfo in a dialog. LoadSkinInfo copies the skin, selects the first control
 * state and calls UpdateScreen, which shows that state's image and draw style. The load, clear,
 * draw-style and Enabled handlers write into the copy and then call UpdateScreen again. A state
 * with no image of its own shows a fallback image with a caption. LoadSkinInfo must succeed before
 * any handler runs, because they all dereference _skinData.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriviNix.ElementsEx.Design
{
	public class SkinPropertyEditor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Label lblDrawStyle;
		private System.Windows.Forms.PictureBox imgSkin;
		private System.Windows.Forms.ComboBox comboDrawState;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.CheckBox checkEnabled;
		private System.Windows.Forms.ComboBox comboState;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label labelImageSource;
		private System.ComponentModel.ITypeDescriptorContext _context;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Working copy of the skin. It stays null until LoadSkinInfo receives a non-null skin.
		/// </summary>
		SkinInfo _skinData = null;

		public enum ControlState{Active, Inactive, InactiveMouseOver, ActiveMouseLeave};
		public enum DrawStyleState{None, DarkDark, Dark, Light, LightLight, DarkDarkGray, DarkGray, Gray, LightGray, LightLightGray};

		/// <summary>
		/// Set while the Set* methods change comboDrawState, so its SelectedIndexChanged handler
		/// does not write the displayed value back into _skinData and re-enter UpdateScreen.
		/// </summary>
		bool UpdatingDrawStyle = false;

		public SkinPropertyEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		public SkinPropertyEditor(System.ComponentModel.ITypeDescriptorContext context) : this()
		{
			// Kept on the instance. Nothing in this class reads it.
			_context = context;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SkinPropertyEditor));
			this.imgSkin = new System.Windows.Forms.PictureBox();
			this.comboState = new System.Windows.Forms.ComboBox();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.comboDrawState = new System.Windows.Forms.ComboBox();
			this.lblDrawStyle = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.checkEnabled = new System.Windows.Forms.CheckBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.labelImageSource = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// imgSkin
			// 
			this.imgSkin.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.imgSkin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.imgSkin.Location = new System.Drawing.Point(8, 40);
			this.imgSkin.Name = "imgSkin";
			this.imgSkin.Size = new System.Drawing.Size(424, 176);
			this.imgSkin.TabIndex = 0;
			this.imgSkin.TabStop = false;
			// 
			// comboState
			// 
			this.comboState.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.comboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboState.Items.AddRange(new object[] {
															"Active",
															"Inactive",
															"Active - Mouse not over control",
															"Inactive - Mouse over control"});
			this.comboState.Location = new System.Drawing.Point(104, 8);
			this.comboState.Name = "comboState";
			this.comboState.Size = new System.Drawing.Size(328, 21);
			this.comboState.TabIndex = 0;
			this.comboState.SelectedIndexChanged += new System.EventHandler(this.comboState_SelectedIndexChanged);
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnLoad.Location = new System.Drawing.Point(440, 104);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.TabIndex = 3;
			this.btnLoad.Text = "Load image";
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnClear.Location = new System.Drawing.Point(440, 136);
			this.btnClear.Name = "btnClear";
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "Clear image";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(440, 40);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(440, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// comboDrawState
			// 
			this.comboDrawState.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.comboDrawState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDrawState.Items.AddRange(new object[] {
																"None",
																"DarkDark",
																"Dark",
																"Light",
																"LightLight",
																"DarkDarkGray",
																"DarkGray",
																"Gray",
																"LightGray",
																"LightLightGray"});
			this.comboDrawState.Location = new System.Drawing.Point(208, 224);
			this.comboDrawState.Name = "comboDrawState";
			this.comboDrawState.Size = new System.Drawing.Size(176, 21);
			this.comboDrawState.TabIndex = 7;
			this.comboDrawState.SelectedIndexChanged += new System.EventHandler(this.comboDrawState_SelectedIndexChanged);
			// 
			// lblDrawStyle
			// 
			this.lblDrawStyle.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.lblDrawStyle.Location = new System.Drawing.Point(128, 223);
			this.lblDrawStyle.Name = "lblDrawStyle";
			this.lblDrawStyle.Size = new System.Drawing.Size(72, 23);
			this.lblDrawStyle.TabIndex = 8;
			this.lblDrawStyle.Text = "Draw Style:";
			this.lblDrawStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(16, 7);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(80, 23);
			this.lblState.TabIndex = 9;
			this.lblState.Text = "Control state:";
			this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkEnabled
			// 
			this.checkEnabled.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.checkEnabled.Location = new System.Drawing.Point(8, 222);
			this.checkEnabled.Name = "checkEnabled";
			this.checkEnabled.TabIndex = 6;
			this.checkEnabled.Text = "Enabled";
			this.checkEnabled.CheckedChanged += new System.EventHandler(this.checkEnabled_CheckedChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Image Files (*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png|All files (*.*)|*.*";
			this.openFileDialog1.Title = "Select Image for Shaped Control";
			// 
			// labelImageSource
			// 
			this.labelImageSource.AutoSize = true;
			this.labelImageSource.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.labelImageSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelImageSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelImageSource.Location = new System.Drawing.Point(16, 48);
			this.labelImageSource.Name = "labelImageSource";
			this.labelImageSource.Size = new System.Drawing.Size(37, 19);
			this.labelImageSource.TabIndex = 10;
			this.labelImageSource.Text = "label1";
			this.labelImageSource.Visible = false;
			// 
			// SkinPropertyEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(528, 261);
			this.Controls.Add(this.labelImageSource);
			this.Controls.Add(this.checkEnabled);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.lblDrawStyle);
			this.Controls.Add(this.comboDrawState);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.comboState);
			this.Controls.Add(this.imgSkin);
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(536, 288);
			this.Name = "SkinPropertyEditor";
			this.Text = "Select an image";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the edited copy, not the object passed to LoadSkinInfo, so the caller reads it
		/// after the dialog closes.
		/// </summary>
		public SkinInfo SkinInfo
		{
			get {return _skinData;}
		}

		/// <summary>
		/// The combo lists "Active - Mouse not over control" third and "Inactive - Mouse over
		/// control" fourth, so index 2 maps to ActiveMouseLeave and index 3 to InactiveMouseOver.
		/// Any other index, including -1 for no selection, falls back to Active.
		/// </summary>
		protected ControlState ComboBoxToControlState(int comboBoxValue)
		{
			switch (comboBoxValue)
			{
				case 0: return ControlState.Active;
				case 1: return ControlState.Inactive;
				case 2: return ControlState.ActiveMouseLeave;
				case 3: return ControlState.InactiveMouseOver;
			}
			return ControlState.Active;
		}

		/// <summary>
		/// Hides the caption first, so only a fallback inside a Set* method can show it again.
		/// </summary>
		protected void UpdateScreen()
		{
			// only show caption for imagesource if there is an image

			labelImageSource.Visible = false;

			// if there is not an active image, you cannot set user-defined shapes.

			if (_skinData.ActiveImage == null)
			{
				// Changing Checked raises CheckedChanged, whose handler calls UpdateScreen again.
				// That nested pass finds the same value and raises no further event.
				checkEnabled.Checked = false;
				this.checkEnabled.Enabled = false;
				_skinData.Enabled = false;
			}
			else
			{
				this.checkEnabled.Enabled = true;
				// Same re-entry applies: a changed Checked value runs UpdateScreen once more
				// before this pass continues.
				checkEnabled.Checked = _skinData.Enabled;
			}

			switch (ComboBoxToControlState(comboState.SelectedIndex))
			{
				case ControlState.Active:
					SetActive();
					break;
				case ControlState.Inactive:
					SetInactive();
					break;
				case ControlState.InactiveMouseOver:
					SetInactiveMouseOver();
					break;
				case ControlState.ActiveMouseLeave:
					SetActiveMouseLeave();
					break;
			}
			
			// This tests the displayed image, which may be a fallback. Clear can therefore stay
			// enabled for a state whose own image is null.
			this.btnClear.Enabled = !(this.imgSkin.Image == null);
		}

		public void LoadSkinInfo(SkinInfo skin)
		{
			// A null skin is ignored, and any previously loaded copy stays in place.
			if (skin == null) return;
			// Edits go to a clone, so the passed skin is unchanged whatever the dialog result.
			_skinData = (SkinInfo)skin.Clone();
			// Moving from -1 to 0 fires comboState_SelectedIndexChanged, which already runs
			// UpdateScreen. The explicit call covers the case where index 0 was already selected.
			comboState.SelectedIndex = 0; // active
			UpdateScreen();
		}

		/// <summary>
		/// Returns the position in comboDrawState's item list, which follows the same order. An
		/// unmatched style gives 0, which is None.
		/// </summary>
		protected int DrawStyleToDrawStyleState(DrawStyle drawStyle)
		{
			switch (drawStyle)
			{
				case DrawStyle.None: return 0;
				case DrawStyle.DarkDark: return 1;
				case DrawStyle.Dark: return 2;
				case DrawStyle.Light: return 3;
				case DrawStyle.LightLight: return 4;
				case DrawStyle.DarkDarkGray: return 5;
				case DrawStyle.DarkGray: return 6;
				case DrawStyle.Gray: return 7;
				case DrawStyle.LightGray: return 8;
				case DrawStyle.LightLightGray: return 9;
			}
			return 0;
		}
		
		/// <summary>
		/// Inverse of DrawStyleToDrawStyleState. An out-of-range index, including -1, gives None.
		/// </summary>
		protected DrawStyle DrawStyleStateToDrawStyle(int drawStyleState)
		{
			switch (drawStyleState)
			{
				case 0: return DrawStyle.None;
				case 1: return DrawStyle.DarkDark;
				case 2: return DrawStyle.Dark;
				case 3: return DrawStyle.Light;
				case 4: return DrawStyle.LightLight;
				case 5: return DrawStyle.DarkDarkGray;
				case 6: return DrawStyle.DarkGray;
				case 7: return DrawStyle.Gray;
				case 8: return DrawStyle.LightGray;
				case 9: return DrawStyle.LightLightGray;
			}
			return DrawStyle.None;
		}

		protected void SetActive()
		{
			this.comboDrawState.Enabled = false;
			imgSkin.Image = _skinData.ActiveImage;
			// This assignment is not guarded by UpdatingDrawStyle. The handler has no Active case,
			// so it only repeats UpdateScreen, and the second pass makes no change.
			comboDrawState.SelectedIndex = 0; // no draw style for active
		}

		protected void SetInactive()
		{
			comboDrawState.Enabled = true;
			imgSkin.Image = _skinData.InactiveImage;
			// The guard is cleared in finally, so an exception cannot leave the draw-style combo
			// permanently ignored.
			UpdatingDrawStyle = true;
			try 
			{
				comboDrawState.SelectedIndex = DrawStyleToDrawStyleState(_skinData.InactiveDrawStyle);
			}
			finally
			{
				UpdatingDrawStyle = false;
			}
			// Without its own image, the Inactive state previews the Active image and labels it as
			// derived.
			if (imgSkin.Image == null)
			{
				imgSkin.Image = _skinData.ActiveImage;
				this.labelImageSource.Text = "Derived from Active Image";
				this.labelImageSource.Visible = true;
			}
		}

		protected void SetInactiveMouseOver()
		{
			comboDrawState.Enabled = true;
			imgSkin.Image = _skinData.InactiveMouseOverImage;
			UpdatingDrawStyle = true;
			try
			{
				comboDrawState.SelectedIndex = DrawStyleToDrawStyleState(_skinData.InactiveMouseOverDrawStyle);
			}
			finally
			{
				UpdatingDrawStyle = false;
			}
			// Fallback chain is own image, then Inactive, then Active. For example, with only an
			// Active image, this step finds no Inactive image and the next step shows the Active
			// one.
			if ((imgSkin.Image == null) && (_skinData.InactiveMouseOverImage == null))
			{
				imgSkin.Image = _skinData.InactiveImage;
				this.labelImageSource.Text = "Derived from Inactive Image";
				this.labelImageSource.Visible = true;
			}
			if (imgSkin.Image == null)
			{
				imgSkin.Image = _skinData.ActiveImage;
				this.labelImageSource.Text = "Derived from Active Image";
				this.labelImageSource.Visible = true;
			}
		}

		protected void SetActiveMouseLeave()
		{
			comboDrawState.Enabled = true;
			imgSkin.Image = _skinData.ActiveMouseLeaveImage;
			UpdatingDrawStyle = true;
			try
			{
				comboDrawState.SelectedIndex = DrawStyleToDrawStyleState(_skinData.ActiveMouseLeaveDrawStyle);			
			}
			finally
			{
				UpdatingDrawStyle = false;
			}
			if (imgSkin.Image == null)
			{
				imgSkin.Image = _skinData.ActiveImage;
				this.labelImageSource.Text = "Derived from Active Image";
				this.labelImageSource.Visible = true;
			}
		}

		private void comboState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateScreen();
		}

		private void comboDrawState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// don't respond to this event if the drawtype has been programatically
			// updated.

			if (UpdatingDrawStyle) 
				return;

			// Writes the chosen style only into the state shown in comboState. Active has no case,
			// so nothing is stored for it.
			switch (ComboBoxToControlState(this.comboState.SelectedIndex))
			{
				case ControlState.Inactive:
					_skinData.InactiveDrawStyle = 
						DrawStyleStateToDrawStyle(comboDrawState.SelectedIndex);
					// Picking an Inactive style also seeds the mouse-over style if that is still
					// None. For example, choosing Gray for Inactive with mouse-over at None sets
					// both to Gray.
					if (_skinData.InactiveMouseOverDrawStyle == DrawStyle.None)
						_skinData.InactiveMouseOverDrawStyle = _skinData.InactiveDrawStyle;
					break;
				case ControlState.InactiveMouseOver:
					_skinData.InactiveMouseOverDrawStyle = 
						DrawStyleStateToDrawStyle(comboDrawState.SelectedIndex);
					break;
				case ControlState.ActiveMouseLeave:
					_skinData.ActiveMouseLeaveDrawStyle = 
						DrawStyleStateToDrawStyle(comboDrawState.SelectedIndex);
					break;
			}
			UpdateScreen();
		}

		private void checkEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			_skinData.Enabled = checkEnabled.Checked;
			UpdateScreen();
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			try
			{
			switch (ComboBoxToControlState(this.comboState.SelectedIndex))
			{
				case ControlState.Active:
					// Enabled becomes true after the dialog closes, whether or not a file was
					// chosen.
					if (openFileDialog1.ShowDialog() == DialogResult.OK)
						_skinData.ActiveImage = Image.FromFile(openFileDialog1.FileName);
					_skinData.Enabled = true;
					break;
				case ControlState.Inactive:
					if (openFileDialog1.ShowDialog() == DialogResult.OK)
						_skinData.InactiveImage = Image.FromFile(openFileDialog1.FileName);
					break;
				case ControlState.InactiveMouseOver:
					if (openFileDialog1.ShowDialog() == DialogResult.OK)
						_skinData.InactiveMouseOverImage = Image.FromFile(openFileDialog1.FileName);
					break;
				case ControlState.ActiveMouseLeave:
					if (openFileDialog1.ShowDialog() == DialogResult.OK)
						_skinData.ActiveMouseLeaveImage = Image.FromFile(openFileDialog1.FileName);
					break;
			}
			}
			catch (Exception ex)
			{
				// Image.FromFile failures are caught here, and the state's image keeps its
				// previous value.
				MessageBox.Show(this, "The selected file could not be loaded as an image.\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Runs after success, cancel or error, so the preview always reflects _skinData.
			UpdateScreen();
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// Nulls only the selected state's own image, so that state falls back to the Inactive
			// or Active preview.
			switch (ComboBoxToControlState(this.comboState.SelectedIndex))
			{
				case ControlState.Active:
					_skinData.ActiveImage = null;
					break;
				case ControlState.Inactive:
					_skinData.InactiveImage = null;
					break;
				case ControlState.InactiveMouseOver:
					_skinData.InactiveMouseOverImage = null;
					break;
				case ControlState.ActiveMouseLeave:
					_skinData.ActiveMouseLeaveImage = null;
					break;
			}
			UpdateScreen();		
		}
	}
}

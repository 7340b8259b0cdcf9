/*
 * Modal dialog that edits a StatusBar's panel collection in place. A list box on the left mirrors
 * the bar's Panels in order, and a PropertyGrid on the right shows whichever panel is selected.
 * The constructors take a snapshot of the current panels into _oldCollection and keep a reference
 * to the live collection. Add, Remove, Up and Down therefore change the bar at once; Cancel puts
 * the snapshot back, while OK only closes. Each removal or move copies the list box items, edits
 * that copy, then clears and refills both the list box and the collection, so their indices stay
 * aligned. New panels come from CreateNewPanel, which goes through the designer host when one was
 * given.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace BriviNix.ElementsEx.Design
{
    public class StatusBarCollectionEditorDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblProperties;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox gbBevel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PropertyGrid propGrid;

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ComboBox comboPanelType;
		private ListBox lbPanels;
        /// <summary>
        /// When null, CreateNewPanel builds panels with plain constructors instead of through the
        /// designer host.
        /// </summary>
        private IDesignerHost _host;
        /// <summary>
        /// The bar's own Panels collection, not a copy, so every edit in this dialog shows on the
        /// bar immediately.
        /// </summary>
        private StatusPanelCollection _collection;
        /// <summary>
        /// Panels in their order at the time the dialog opened; btnCancel_Click refills _collection
        /// from this list.
        /// </summary>
        private ArrayList _oldCollection;

        public StatusBarCollectionEditorDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so lbPanels exists before
        /// DisplayCollection fills it.
        /// </summary>
        public StatusBarCollectionEditorDialog(StatusBar bar) : this ()
        {
            this._oldCollection = new ArrayList();
            for(int i = 0; i < bar.Panels.Count; i++)
                _oldCollection.Add (bar.Panels[i]);
            this._collection = bar.Panels;
            this.DisplayCollection();
        }
        /// <summary>
        /// _host is stored after DisplayCollection; that works because only CreateNewPanel reads
        /// it.
        /// </summary>
        public StatusBarCollectionEditorDialog(StatusBar bar, IDesignerHost host) : this ()
        {
            this._oldCollection = new ArrayList();
            for(int i = 0; i < bar.Panels.Count; i++)
                _oldCollection.Add (bar.Panels[i]);
            this._collection = bar.Panels;
            this.DisplayCollection();
            this._host = host;
            
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StatusBarCollectionEditorDialog));
            this.lbPanels = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProperties = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.gbBevel = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.propGrid = new System.Windows.Forms.PropertyGrid();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.comboPanelType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbPanels
            // 
            this.lbPanels.Location = new System.Drawing.Point(8, 24);
            this.lbPanels.Name = "lbPanels";
            this.lbPanels.Size = new System.Drawing.Size(200, 238);
            this.lbPanels.TabIndex = 0;
            this.lbPanels.SelectedIndexChanged += new System.EventHandler(this.lbMembers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Panels:";
            // 
            // lblProperties
            // 
            this.lblProperties.AutoSize = true;
            this.lblProperties.Location = new System.Drawing.Point(264, 8);
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.Size = new System.Drawing.Size(59, 16);
            this.lblProperties.TabIndex = 2;
            this.lblProperties.Text = "Properties:";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(144, 272);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(64, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(144, 304);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(64, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // gbBevel
            // 
            this.gbBevel.Location = new System.Drawing.Point(8, 336);
            this.gbBevel.Name = "gbBevel";
            this.gbBevel.Size = new System.Drawing.Size(456, 3);
            this.gbBevel.TabIndex = 5;
            this.gbBevel.TabStop = false;
            this.gbBevel.Text = "groupBox1";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(312, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(392, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // propGrid
            // 
            this.propGrid.CommandsVisibleIfAvailable = true;
            this.propGrid.HelpVisible = false;
            this.propGrid.LargeButtons = false;
            this.propGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propGrid.Location = new System.Drawing.Point(264, 24);
            this.propGrid.Name = "propGrid";
            this.propGrid.Size = new System.Drawing.Size(200, 304);
            this.propGrid.TabIndex = 6;
            this.propGrid.Text = "propertyGrid1";
            this.propGrid.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.propGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propGrid_PropertyValueChanged);
            // 
            // btnUp
            // 
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(222, 24);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(28, 24);
            this.btnUp.TabIndex = 4;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.Location = new System.Drawing.Point(222, 56);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(28, 24);
            this.btnDown.TabIndex = 5;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // comboPanelType
            // 
            this.comboPanelType.Items.AddRange(new object[] {
                                                                 "Button",
                                                                 "Computer Name",
                                                                 "Date Time",
                                                                 "Done O Meter",
                                                                 "Image",
                                                                 "Owner Draw",
                                                                 "Progress Bar",
                                                                 "Text",
                                                                 "User Name"});
            this.comboPanelType.Location = new System.Drawing.Point(8, 272);
            this.comboPanelType.Name = "comboPanelType";
            this.comboPanelType.Size = new System.Drawing.Size(128, 21);
            this.comboPanelType.TabIndex = 1;
            this.comboPanelType.Text = "Text";
            // 
            // StatusBarCollectionEditorDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(474, 383);
            this.Controls.Add(this.comboPanelType);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.propGrid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbBevel);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblProperties);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPanels);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatusBarCollectionEditorDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Status Bar Panels Editor";
            this.Load += new System.EventHandler(this.CollectionEditorDialog_Load);
            this.ResumeLayout(false);

        }
        #region Control States
        protected void SetCtrlStates()
        {
            // Up and Down are enabled whenever anything is selected; their click handlers do their
            // own bounds checks on the index.
            this.btnRemove.Enabled = lbPanels.SelectedItem != null;
            this.btnUp.Enabled = this.btnRemove.Enabled;
            this.btnDown.Enabled = this.btnRemove.Enabled;
        }
        #endregion

        #region Event Handlers
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Uses the combo's Text, which holds whatever the user typed or picked, so it may
            // match none of the listed names.
            BaseStatusPanel panel = CreateNewPanel(comboPanelType.Text);
            // Adds to the collection and the list box in the same order, so index i in one is
            // index i in the other.
            this._collection.Add(panel);
            lbPanels.Items.Add(panel);
            // Setting the index raises SelectedIndexChanged, which shows the new panel in the grid
            // and updates button states.
            lbPanels.SelectedIndex =  lbPanels.Items.IndexOf(panel);
        }
        /// <summary>
        /// The branches are unbraced: inside each one the inner if/else uses up one else, so the
        /// next else pairs with the type test. With a host, CreateComponent makes the panel a
        /// component of the design container; without one, the panel is a plain object.
        /// </summary>
        private BaseStatusPanel CreateNewPanel(string panelType)
        {
            BaseStatusPanel returnValue;
            if (panelType == "Text")
                if (this._host != null)
                    returnValue = (TextStatusPanel)_host.CreateComponent(typeof (TextStatusPanel));
                 else
                    returnValue = new TextStatusPanel();

            else if (panelType == "Owner Draw")
            {
                if (this._host != null)
                    returnValue = (OwnerDrawStatusPanel)_host.CreateComponent(typeof (OwnerDrawStatusPanel));
                else
                    returnValue = new OwnerDrawStatusPanel();
                // Owner-drawn panels start sized to their contents, so RecalculatePanels asks them
                // to measure themselves.
                returnValue.AutoSize = StatusBarPanelAutoSize.Contents;
            }
            else if (panelType == "Button")
                if (this._host != null)
                    returnValue = (ButtonStatusPanel)_host.CreateComponent(typeof (ButtonStatusPanel));
                else
                    returnValue = new ButtonStatusPanel();

            else if (panelType == "Progress Bar")
                if (this._host != null)
                    returnValue = (ProgressBarStatusPanel)_host.CreateComponent(typeof (ProgressBarStatusPanel));
                else
                    returnValue = new ProgressBarStatusPanel();

            else if (panelType == "Date Time")
                if (this._host != null)
                    returnValue = (DateTimeStatusPanel)_host.CreateComponent(typeof (DateTimeStatusPanel));
                else
                    returnValue = new DateTimeStatusPanel();

            else if (panelType == "Image")
                if (this._host != null)
                    returnValue = (ImageStatusPanel)_host.CreateComponent(typeof (ImageStatusPanel));
                else
                    returnValue = new ImageStatusPanel();


            else if (panelType == "User Name")
                if (this._host != null)
                    returnValue = (UserNameStatusPanel)_host.CreateComponent(typeof (UserNameStatusPanel));
                else
                    returnValue = new UserNameStatusPanel();

            else if (panelType == "Computer Name")
                if (this._host != null)
                    returnValue =  (ComputerNameStatusPanel)_host.CreateComponent(typeof (ComputerNameStatusPanel));
                else
                    returnValue = new ComputerNameStatusPanel();

            else if (panelType == "Done O Meter")
                if (this._host != null)
                    returnValue = (DoneOMeterStatusPanel)_host.CreateComponent(typeof (DoneOMeterStatusPanel));
                else
                    returnValue = new DoneOMeterStatusPanel();
            else
            {
                // Reached only for text that matches no listed type. Debug builds stop here;
                // otherwise a Text panel is made.
                System.Diagnostics.Debug.Assert(false, "Bad case in switch statement.");
                if (this._host != null)
                    returnValue = (TextStatusPanel)_host.CreateComponent(typeof (TextStatusPanel));
                 else
                    returnValue = new TextStatusPanel();
            }
            return returnValue;
        }
        private void CollectionEditorDialog_Load(object sender, System.EventArgs e)
        {
            // Index 7 is "Text" in the item list (Button is 0, User Name is 8), matching the
            // default combo text.
            this.comboPanelType.SelectedIndex = 7;
            SetCtrlStates();
        }
        private void lbMembers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Skips a selection of -1, so the grid keeps showing the last panel after the
            // selection is lost.
            if(lbPanels.SelectedIndex > -1)
                propGrid.SelectedObject = lbPanels.Items[lbPanels.SelectedIndex];
            SetCtrlStates();
        }
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            if(this.lbPanels.SelectedIndex > -1)
            {
                ArrayList col = new ArrayList();
                int i;
                for(i = 0; i < this.lbPanels.Items.Count; i++)
                    col.Add(this.lbPanels.Items[i]);
                // Example: with 3 items and index 2 removed, 2 items remain and 2 is not less than
                // 2, so index 1 (the new last) is selected.
                int index = this.lbPanels.SelectedIndex;
                col.RemoveAt(index);
                this.lbPanels.Items.Clear();
                this._collection.Clear();
                for(int j = 0; j < col.Count; j++)
                {
                    this.lbPanels.Items.Add(col[j]);
                    this._collection.Add(col[j]);
                }
                if(this.lbPanels.Items.Count == 0)
                    this.propGrid.SelectedObject = null;
                else if(index < this.lbPanels.Items.Count)
                    this.lbPanels.SelectedIndex = index;
                else this.lbPanels.SelectedIndex = this.lbPanels.Items.Count - 1;
            }
        }
        private void DisplayCollection()
        {
            
            // Keeps the earlier selection index across the refill; with no earlier selection, the
            // first panel is selected when there is one.
            int i = this.lbPanels.SelectedIndex;
            this.lbPanels.Items.Clear();
            foreach(BaseStatusPanel panel in _collection)
                this.lbPanels.Items.Add(panel);
            if(i > -1)
                lbPanels.SelectedIndex = i;
            else if(this.lbPanels.Items.Count > 0)
                this.lbPanels.SelectedIndex =  0;
        }
        private void propGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Refilling the list makes it show the edited panel's current text; the panel is then
            // told to announce the change.
            this.DisplayCollection();
            (this.propGrid.SelectedObject as BaseStatusPanel).FirePanelChangedEvent();
        }
        #endregion

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Edits were already applied to the live collection, so OK only closes the dialog.
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Restores the snapshot's panels and order. Panels added during the session are only
            // dropped from the collection; nothing here destroys them.
            this._collection.Clear();
            for(int i=0; i < this._oldCollection.Count; i++)
                this._collection.Add(this._oldCollection[i]);
            this.Close();
        }

        private void btnUp_Click(object sender, System.EventArgs e)
        {
            // Index 0 cannot move up, so the guard also covers that Up stays enabled for the first
            // item.
            if(this.lbPanels.SelectedIndex > 0)
            {
                ArrayList col = new ArrayList();
                int i;
                for(i = 0; i < this.lbPanels.Items.Count; i++)
                    col.Add(this.lbPanels.Items[i]);
                int index = this.lbPanels.SelectedIndex;
                object temp = col[index];  
                col.RemoveAt(index);
                // Example: [A,B,C] with C selected (2) becomes [A,C,B], and index 1 is then
                // selected.
                col.Insert(index-1, temp);
                this.lbPanels.Items.Clear();
                this._collection.Clear();
                for(int j = 0; j < col.Count; j++)
                {
                    this.lbPanels.Items.Add(col[j]);
                    this._collection.Add(col[j]);
                }
                this.lbPanels.SelectedIndex = index-1;
            }
        }

        private void btnDown_Click(object sender, System.EventArgs e)
        {
            // The last item cannot move down, so nothing happens for it.
            if(this.lbPanels.SelectedIndex < this.lbPanels.Items.Count-1)
            {
                ArrayList col = new ArrayList();
                int i;
                for(i = 0; i < this.lbPanels.Items.Count; i++)
                    col.Add(this.lbPanels.Items[i]);
                int index = this.lbPanels.SelectedIndex;
                object temp = col[index];  
                col.RemoveAt(index);
                // Example: [A,B,C] with A selected (0) becomes [B,A,C], and index 1 is then
                // selected.
                col.Insert(index+1, temp);
                this.lbPanels.Items.Clear();
                this._collection.Clear();
                for(int j = 0; j < col.Count; j++)
                {
                    this.lbPanels.Items.Add(col[j]);
                    this._collection.Add(col[j]);
                }
                this.lbPanels.SelectedIndex = index+1;
            }
        }
    }
}

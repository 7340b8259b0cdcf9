/*
 * Server main window. After the form loads, a one-shot timer reads the server URL from
 * JaldeNoServer.exe.config, registers a TCP server on that URL's port and checks the database
 * version against the persistence mapper. It then activates the server ECO space and, when an
 * evolve was needed, runs the post-evolve changes from the previous build number. Finally it calls
 * Close, which the Closing handler turns into hiding to the tray unless Windows is ending the
 * session. The tray menu restores the window or, after a yes/no prompt, exits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Elrevia.Delphi;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Persistence;
using EcoPersistenceMapperProvider;
using System.Runtime.Remoting;
using Configuration;
using Units = EvsaTo.JaldeNo.Units;
namespace EvsaTo.JaldeNo
{
	[TUnitNameAttribute("EvsaTo.JaldeNo.ServerMain")]
	public partial class TServerMain : TEcoWinForm
	{
		private JaldeNoServerEcoSpace.TJaldeNoServerEcoSpace fEcoSpace;
		private IContainer components; 
		/// <summary>
		/// This handle and fEcoSpace hide the base class's members. The constructor points this
		/// handle and the Utility's handle at the server space, and the new EcoSpace property
		/// returns this class's field.
		/// </summary>
		private new Elrevia.Eco.Handles.ReferenceHandle rhRoot;
		private System.Windows.Forms.NotifyIcon TrayIcon;
		private System.Windows.Forms.ContextMenu TrayMenu;
		private System.Windows.Forms.MenuItem miRestoreServer;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MainMenu MainMenu1;
		private System.Windows.Forms.MenuItem MenuItem1;
		private System.Windows.Forms.MenuItem mmiExit;
		private System.Windows.Forms.MenuItem MenuItem2;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.Timer Timer1;
		private System.Windows.Forms.Label lblStartupMessage;
		private System.Windows.Forms.Label lblDatabaseEvolve;
		internal TUtility Utility; 
		internal TEcoPersistenceMapperProvider PersistenceMapperProvider; 
		internal bool endSessionPending; 
#region Constructors
#endregion
#region Methods
		/// <summary>
		/// This runs after the base constructor's own setup, so sbStatus and its three panels
		/// already exist here and are only resized and relabelled, while the two labels join the
		/// same Controls collection.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (TServerMain));
			this.rhRoot = new ReferenceHandle();
			this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.TrayMenu = new System.Windows.Forms.ContextMenu();
			this.miRestoreServer = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.MenuItem1 = new System.Windows.Forms.MenuItem();
			this.mmiExit = new System.Windows.Forms.MenuItem();
			this.MenuItem2 = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblStartupMessage = new System.Windows.Forms.Label();
			this.lblDatabaseEvolve = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// sbStatus
			// 
			this.sbStatus.Location = new System.Drawing.Point(0, 148);
			this.sbStatus.Name = "sbStatus";
			this.sbStatus.Size = new System.Drawing.Size(384, 22);
			this.sbPanel3.Text = "TEcoWinForm";
			this.sbPanel3.Width = 168;
			// 
			// rhRoot
			// 
			this.rhRoot.EcoSpaceType = typeof(JaldeNoServerEcoSpace.TJaldeNoServerEcoSpace);
			// 
			// TrayIcon
			// 
			this.TrayIcon.ContextMenu = this.TrayMenu;
			this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
			this.TrayIcon.Text = "JaldeNo Server";
			// 
			// TrayMenu
			// 
			this.TrayMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miRestoreServer,
																					 this.miExit});
			// 
			// miRestoreServer
			// 
			this.miRestoreServer.Index = 0;
			this.miRestoreServer.Text = "&Restore Server";
			this.miRestoreServer.Click += new System.EventHandler(this.miRestoreServer_Click);
			// 
			// miExit
			// 
			this.miExit.Index = 1;
			this.miExit.Text = "E&xit";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// MainMenu1
			// 
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.MenuItem1,
																					  this.MenuItem2});
			// 
			// MenuItem1
			// 
			this.MenuItem1.Index = 0;
			this.MenuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mmiExit});
			this.MenuItem1.Text = "&File";
			// 
			// mmiExit
			// 
			this.mmiExit.Index = 0;
			this.mmiExit.Text = "E&xit";
			this.mmiExit.Click += new System.EventHandler(this.mmiExit_Click);
			// 
			// MenuItem2
			// 
			this.MenuItem2.Index = 1;
			this.MenuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.miAbout});
			this.MenuItem2.Text = "&Help";
			// 
			// miAbout
			// 
			this.miAbout.Index = 0;
			this.miAbout.Text = "&About";
			// 
			// Timer1
			// 
			this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			// 
			// lblStartupMessage
			// 
			this.lblStartupMessage.Location = new System.Drawing.Point(24, 48);
			this.lblStartupMessage.Name = "lblStartupMessage";
			this.lblStartupMessage.Size = new System.Drawing.Size(344, 23);
			this.lblStartupMessage.TabIndex = 1;
			this.lblStartupMessage.Text = "JaldeNo Server Started Successfully...";
			this.lblStartupMessage.Visible = false;
			// 
			// lblDatabaseEvolve
			// 
			this.lblDatabaseEvolve.Location = new System.Drawing.Point(24, 88);
			this.lblDatabaseEvolve.Name = "lblDatabaseEvolve";
			this.lblDatabaseEvolve.Size = new System.Drawing.Size(280, 23);
			this.lblDatabaseEvolve.TabIndex = 2;
			this.lblDatabaseEvolve.Text = "Database Evolved Successfully...";
			this.lblDatabaseEvolve.Visible = false;
			// 
			// TServerMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 170);
			this.Controls.Add(this.lblDatabaseEvolve);
			this.Controls.Add(this.lblStartupMessage);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.MainMenu1;
			this.Name = "TServerMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.StatusText = "TEcoWinForm";
			this.Text = "JaldeNo Server";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TServerMain_Closing);
			this.Load += new System.EventHandler(this.TServerMain_Load);
			this.Controls.SetChildIndex(this.lblStartupMessage, 0);
			this.Controls.SetChildIndex(this.lblDatabaseEvolve, 0);
			this.Controls.SetChildIndex(this.sbStatus, 0);
			((System.ComponentModel.ISupportInitialize)(this.sbPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanel3)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// Cancels the close and hides the window to the tray; the tool-window border and
		/// ShowInTaskbar false keep it off the taskbar. endSessionPending, set in WndProc, lets a
		/// close during session end go through.
		/// </summary>
		private void TServerMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!endSessionPending)
			{
				e.Cancel = true;
				this.TrayIcon.Visible = true;
				this.ShowInTaskbar = false;
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				this.Hide();
			}
		}

		private void miRestoreServer_Click(object sender, System.EventArgs e)
		{
			this.TrayIcon.Visible = false;
			this.ShowInTaskbar = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Show();
		}

		private void miExit_Click(object sender, System.EventArgs e)
		{
			if(Units.uUtilities.GraniteYesNoBox("Are You Sure You Want to Stop the JaldeNoServer?"))
			{
				this.TrayIcon.Dispose();
				Application.Exit();
			}
		}

		private void mmiExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void TServerMain_Load(object sender, System.EventArgs e)
		{
			// Mono raises Load again when the window is made anew (hiding to the tray changes its
			// border); the startup runs once.
			this.Load -= new System.EventHandler(this.TServerMain_Load);
			// Lets pending messages, such as painting, run before the timer starts the blocking
			// startup work.
			Application.DoEvents();
			this.Timer1.Enabled = true;
		}

		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			string lUrl = "tcp://localhost:6454/JaldeNoServer";
			ConfigSettings lConfig;
			// The timer is disabled first so the startup runs on one tick only.
			Timer1.Enabled = false;

			try 
			{ 
				lConfig = new ConfigSettings("JaldeNoServer.exe.config");
				lConfig.SectionName = "appSettings";
				lUrl = lConfig.GetValue("HireServer.Url");
			}
			catch (Exception) 
			{
				// Any exception from opening the config or reading HireServer.Url is replaced by
				// this message, and the startup stops here.
				throw new Exception("Failed to open JaldeNoServer.exe.config File");
			}

			Uri lServerUrl = new Uri(lUrl);

			TEcoPersistenceMapperProvider.RegisterTcpServer(lServerUrl.Port);

			TVersionInfo VInfo = new TVersionInfo();
			VInfo.CheckVersion(this,
				true,
				this.PersistenceMapperProvider.HirePersistenceMapper, 
				this.EcoSpace);
			// The space is activated only after CheckVersion has received it along with the
			// mapper.
			this.EcoSpace.Active = true;

			if (VInfo.EvolveRequired == true)
			{
				this.lblDatabaseEvolve.Visible = true;

				TPostEvolveActions PostEvolve = new TPostEvolveActions(this.EcoSpace, this.Utility);
				PostEvolve.PostEvolveChanges(VInfo.PreviousBuildNumber);
			}

			this.lblStartupMessage.Text += " " + System.DateTime.Now;
			this.lblStartupMessage.Visible = true;
			// Goes through TServerMain_Closing, so the window hides to the tray rather than
			// closing.
			Close();
		}
#endregion
#region Constructors
#region TServerMain.ctor



		public TServerMain()
		{
			this.InitializeComponent();
			this.fEcoSpace = new JaldeNoServerEcoSpace.TJaldeNoServerEcoSpace();
			this.rhRoot.EcoSpace = this.fEcoSpace;
			this.sbPanel1.Text = Application.ProductName;
			this.sbPanel2.Text = Application.ProductVersion;
			this.Utility = new TUtility(this.EcoSpace);
			this.Utility.rhRoot.EcoSpace = this.fEcoSpace;
			this.PersistenceMapperProvider = new TEcoPersistenceMapperProvider();
		}
#endregion
#region TServerMain.Dispose

		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(Disposing);
		}
#endregion
#region TServerMain.WndProc

		protected override void WndProc(ref Message m)
		{
			// 0x11 is the Windows query-end-session message. Nothing clears the flag, so after it
			// is set later closes are no longer cancelled.
			const int WM_QUERYENDSESSION = 0x11;

			if (m.Msg == WM_QUERYENDSESSION) 
				endSessionPending = true;

			base.WndProc(ref m);
		}
#endregion
#endregion
#region Properties
		[Browsable(false)]
		public new JaldeNoServerEcoSpace.TJaldeNoServerEcoSpace EcoSpace
		{
			get
			{
				JaldeNoServerEcoSpace.TJaldeNoServerEcoSpace Result = fEcoSpace;
				return Result;
			}

		}
#endregion
#region Static Constructors
		static TServerMain()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvsaTo.JaldeNo.Units.ServerMain).TypeHandle);
		}
#endregion
	}
}

/*
 * Runs a one-screen tool that backs a SQL Server database up into a zip file or restores it from
 * one, using SQL-DMO for the server work and TGraniteZip for the archive. The constructor picks a
 * config file, creates the SQLServer object and reads the command line. Load then asks for a
 * password unless running silent or from a development path. It calls LoadDBSettings to parse the
 * connection string and connect, and LoadFileNames to fill in a default archive path. BackUp and
 * Restore both depend on that connection and on txtFile; in silent mode Load runs the backup
 * straight away and the form closes on success.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Vcl;
using BackupMain.Units;
using BackupMain;
using JalbeRel.Units;
using JalbeRel;
using SQLDMO;
using Configuration;

namespace BackupMain
{
	[TUnitName("BackupMain")]
	public partial class TBackupMain: Form
	{
		private Container Components  = null;

		#region fields
		private RadioButton rbBackup;
		private RadioButton rbRestore;
		private Label lblLocation;
		private TextBox txtFile;
		private OpenFileDialog OpenFileDialog1;
		private Button btnSetFile;
		private SaveFileDialog SaveFileDialog1;
		private Button btnExecute;
		private StatusBar StatusBar1;
		private StatusBarPanel StatusBarPanel1;
		private StatusBarPanel StatusBarPanel2;
		/// <summary>
		/// Filled by LoadDBSettings from the connection string; Database names the database that
		/// both BackUp and Restore act on.
		/// </summary>
		internal string ConnectionString;
		internal string Hostname;
		internal string Database;
		internal string Username;
		internal string Password;
		/// <summary>
		/// Set in the constructor from the first command-line argument; it skips the password
		/// prompt and the backup success message, but error boxes still appear.
		/// </summary>
		internal bool Silent;
		internal ConfigSettings configurationAppSettings;
		/// <summary>
		/// Created in the constructor and connected in LoadDBSettings; BackUp and Restore pass it
		/// to SQL-DMO, so it must be connected before either runs.
		/// </summary>
		internal SQLServer SqlServer;

		#endregion

		#region Windows Form Designer generated code
		private void  InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TBackupMain));
			this.lblLocation = new Label();
			this.txtFile = new TextBox();
			this.OpenFileDialog1 = new OpenFileDialog();
			this.btnSetFile = new Button();
			this.SaveFileDialog1 = new SaveFileDialog();
			this.rbBackup = new RadioButton();
			this.rbRestore = new RadioButton();
			this.btnExecute = new Button();
			this.StatusBar1 = new StatusBar();
			this.StatusBarPanel1 = new StatusBarPanel();
			this.StatusBarPanel2 = new StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel2)).BeginInit();
			this.SuspendLayout();
			this.lblLocation.Location = new System.Drawing.Point(24, 72);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(136, 23);
			this.lblLocation.TabIndex = 3;
			this.lblLocation.Text = "Backup Folder Location";
			this.txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtFile.Location = new System.Drawing.Point(24, 104);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(256, 20);
			this.txtFile.TabIndex = 4;
			this.txtFile.Text = "";
			this.txtFile.KeyDown += new KeyEventHandler(this.txtFile_KeyDown);
			this.OpenFileDialog1.DefaultExt = "zip";
			this.OpenFileDialog1.Filter = "Zip Files|*.zip";
			this.btnSetFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnSetFile.Location = new System.Drawing.Point(296, 104);
			this.btnSetFile.Name = "btnSetFile";
			this.btnSetFile.Size = new System.Drawing.Size(40, 23);
			this.btnSetFile.TabIndex = 5;
			this.btnSetFile.Text = "...";
			this.btnSetFile.Click += new EventHandler(this.btnSetFile_Click);
			this.SaveFileDialog1.DefaultExt = "zip";
			this.SaveFileDialog1.Filter = "Zip Files|*.zip";
			this.SaveFileDialog1.RestoreDirectory = true;
			this.rbBackup.Checked = true;
			this.rbBackup.Location = new System.Drawing.Point(48, 24);
			this.rbBackup.Name = "rbBackup";
			this.rbBackup.TabIndex = 6;
			this.rbBackup.TabStop = true;
			this.rbBackup.Text = "Backup";
			this.rbBackup.Click += new EventHandler(this.rbBackup_Click);
			this.rbRestore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.rbRestore.Location = new System.Drawing.Point(200, 24);
			this.rbRestore.Name = "rbRestore";
			this.rbRestore.TabIndex = 7;
			this.rbRestore.Text = "Restore";
			this.rbRestore.Click += new EventHandler(this.rbRestore_Click);
			this.btnExecute.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.btnExecute.Location = new System.Drawing.Point(147, 136);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(59, 23);
			this.btnExecute.TabIndex = 8;
			this.btnExecute.Text = "Backup";
			this.btnExecute.Click += new EventHandler(this.btnExecute_Click);
			this.StatusBar1.Location = new System.Drawing.Point(0, 176);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Panels.AddRange(new StatusBarPanel[] {
																	this.StatusBarPanel1,
																	this.StatusBarPanel2});
			this.StatusBar1.ShowPanels = true;
			this.StatusBar1.Size = new System.Drawing.Size(352, 22);
			this.StatusBar1.TabIndex = 9;
			this.StatusBarPanel1.Text = "HireBackup";
			this.StatusBarPanel2.AutoSize = StatusBarPanelAutoSize.Spring;
			this.StatusBarPanel2.Text = "StatusBarPanel2";
			this.StatusBarPanel2.Width = 236;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 198);
			this.Controls.Add(this.StatusBar1);
			this.Controls.Add(this.btnExecute);
			this.Controls.Add(this.rbRestore);
			this.Controls.Add(this.rbBackup);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.btnSetFile);
			this.Controls.Add(this.lblLocation);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TBackupMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "JaldeNo Database Backup";
			this.Load += new EventHandler(this.TBackupMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPanel2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// True when the executable path contains the literal devuser (a case-sensitive IndexOf),
		/// which skips the password prompt.
		/// </summary>
		public bool DevelopMode;

		private void TBackupMain_Load(object sender, System.EventArgs e)
		{
			// The form stays hidden during the password prompt; in silent mode it is never shown,
			// so the whole run happens without a window.
			this.Visible = false;

			if (!Silent && !DevelopMode)
			{
				dlgPassword.TPasswordDialog pwDlg = new dlgPassword.TPasswordDialog();
				if (pwDlg.ShowDialog() != DialogResult.OK)
				{
					// A cancelled or wrong password closes the form before any settings are read
					// or a connection is made.
					this.Close();
					return;
				}

				this.Visible = true;
			}

			this.LoadDBSettings();
			this.LoadFileNames();

			// Silent runs always back up, since rbBackup is checked in InitializeComponent and
			// nothing changes it before this call.
			if (Silent)
				btnExecute_Click(this, null);
		}

		private void btnSetFile_Click(Object sender, System.EventArgs e)
		{

			if (this.rbBackup.Checked)
			{
				// The dialog result is not checked: on cancel FileName keeps its earlier value
				// (set in LoadFileNames or by a previous pick), and that value is copied into the
				// text box.
				this.SaveFileDialog1.ShowDialog();
				if (!string.IsNullOrEmpty(this.SaveFileDialog1.FileName))
					this.txtFile.Text = SaveFileDialog1.FileName;
			}
			else
			{
				this.OpenFileDialog1.ShowDialog();
				if (!string.IsNullOrEmpty(this.OpenFileDialog1.FileName))
					this.txtFile.Text = this.OpenFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Only the captions change here; btnExecute_Click reads rbBackup.Checked at run time to
		/// choose the operation.
		/// </summary>
		private void rbRestore_Click(Object sender, System.EventArgs e)
		{
			this.btnExecute.Text = "Restore";
			this.lblLocation.Text = "Restore Folder Location";
		}

		private void rbBackup_Click(Object sender, System.EventArgs e)
		{
			this.btnExecute.Text = "Backup";
			this.lblLocation.Text = "Backup Folder Location";
		}

		private void btnExecute_Click(Object sender, System.EventArgs e)
		{
			if (this.rbBackup.Checked)
				this.BackUp();
			else this.Restore();
		}

		private void  LoadDBSettings()
		{
			this.ConnectionString = this.configurationAppSettings.GetValue("BdpJaldeNoConnection.ConnectionString");
			string[] pair;
			// Each ';'-separated token is split at its first '=' only, so a value containing '='
			// stays whole; keys must match exactly, including case and spacing. For example
			// hostname=srv;database=Hire sets Hostname to srv and Database to Hire, and an empty
			// token from a trailing ';' matches nothing.
			foreach (string tok in this.ConnectionString.Split(';'))
			{
				pair = tok.Split(new char[]{'='}, 2);
				if (string.CompareOrdinal(pair[0], "database")==0)
					this.Database = pair[1];
				else if (string.CompareOrdinal(pair[0], "username")==0)
					this.Username =  pair[1];
				else if (string.CompareOrdinal(pair[0], "password")==0)
					this.Password = pair[1];
				else if (string.CompareOrdinal(pair[0], "hostname")==0)
					this.Hostname = pair[1];
			}

			// Connects with the parsed values; a key absent from the string leaves its field null
			// for this call.
			this.SqlServer.Connect(this.Hostname, this.Username, this.Password); 
		}

		private void  LoadFileNames()
		{
			string filename;
		    try
		    {
				// A missing key, or any error while reading it, is treated as no saved location.
				filename = this.configurationAppSettings.GetValue("txtFile.text");
		    }
		    catch(Exception)
		    {
				filename = "";
		    }

			string backupPath = "";
			// The default name is HireBackup plus the date as day, month and four-digit year, so
			// eight digits, then .zip; the leading backslash lets it be appended to a folder.
			string backupFilename = "\\HireBackup" + DateTime.Today.ToString("ddMMyyyy") + ".zip"; 
			
			// Three cases: with no setting, a backup folder under the program folder is used; an
			// existing folder gets the dated name appended; anything else is taken as a full file
			// path whose folder becomes the dialogs' starting folder.
			if (string.IsNullOrEmpty(filename))
			{
				backupPath = Application.StartupPath + "\\backup"; 
				backupFilename = backupPath + backupFilename; 
			}
			else
			{
				if (System.IO.Directory.Exists(filename))
				{
					backupFilename = filename + backupFilename;
					backupPath = filename;
				}
				else
				{
					backupFilename = filename;
					backupPath = System.IO.Path.GetDirectoryName(filename);
				}
			}
			this.txtFile.Text = backupFilename;
			this.SaveFileDialog1.InitialDirectory = backupPath;
			this.SaveFileDialog1.FileName = this.txtFile.Text;
			this.OpenFileDialog1.InitialDirectory = backupPath;
			this.OpenFileDialog1.FileName = this.txtFile.Text;
		}

		private void  txtFile_KeyDown(Object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.btnExecute_Click(this, null);
		}

		protected override void  Dispose(bool Disposing)
		{
			if (Disposing  &&  Components != null)
				Components.Dispose();
			base.Dispose( Disposing );
		}

		internal void  BackUp()
		{
			TGraniteZip ZipFile;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				Backup backupDevice = new BackupClass();
				backupDevice.Devices = backupDevice.Files;
				string destinationPath = System.IO.Path.GetDirectoryName(this.txtFile.Text);
				string backupFilename; 
				// GetTempFileName creates an empty temp file; SQLBackup writes the backup into it,
				// and the backup is then copied out under the archive's base name.
				string tempFilename = System.IO.Path.GetTempFileName();
				if (!System.IO.Directory.Exists(destinationPath)) System.IO.Directory.CreateDirectory(destinationPath);
				backupDevice.Files = tempFilename;
				backupDevice.Database = Database;  
				backupDevice.SQLBackup(this.SqlServer);
				// No folder is prepended, so the .bak is written to the current working directory.
				// File.Copy overwrites that file if it already exists there.
				backupFilename = System.IO.Path.GetFileNameWithoutExtension(this.txtFile.Text) + ".bak";
				System.IO.File.Copy(tempFilename, backupFilename, true);
				System.IO.File.Delete(tempFilename);
				ZipFile = new TGraniteZip(this.txtFile.Text);
				// The zip entry takes only the .bak file name, and AddToZipFile overwrites any
				// existing archive at the txtFile path.
				ZipFile.AddToZipFile(new string[]{backupFilename});
				System.IO.File.Delete(backupFilename);
				this.Cursor = Cursors.Default;
				if (!this.Silent)
					MessageBox.Show("Database successfully backed up.", "Backup Successful");
				this.Close();
			}
			catch(Exception e)
			{
				Exception err = e;
				this.Cursor = Cursors.Default;
				// Any failure in the steps above leaves the form open and shows the message, even
				// in silent mode.
				MessageBox.Show(err.Message, "Error");
			}
		}

		internal void  Restore()
		{
			TGraniteZip ZipFile;
			try 
			{
				this.Cursor = Cursors.WaitCursor;
				// UnzipFile extracts into the archive's own folder, asking before it overwrites,
				// and records the entry names.
				ZipFile = new TGraniteZip(this.txtFile.Text);
				ZipFile.UnzipFile();
				Restore restoreDevice = new RestoreClass();
				restoreDevice.Devices = restoreDevice.Files;
				// The restore path is rebuilt from the archive's folder in short-path form plus
				// the first entry's file name, which matches where UnzipFile placed that entry
				// when it has no folder part.
				string destinationPath = Elrevia.Vcl.Units.SysUtils.ExtractShortPathName(System.IO.Path.GetDirectoryName(this.txtFile.Text));
				string name = System.IO.Path.GetFileName(ZipFile.NameOfFirstFileInZip);
				string filename = destinationPath + "\\" + name;
				restoreDevice.Files = filename;
				restoreDevice.Database = Database;
				// ReplaceDatabase lets the restore overwrite the existing database of that name.
				restoreDevice.ReplaceDatabase = true;
				restoreDevice.SQLRestore(this.SqlServer);
				System.IO.File.Delete(filename);
				this.Cursor = Cursors.Default;
				// Unlike BackUp, this success message is shown whether or not Silent is set.
				MessageBox.Show("Database restored successfully.", "Restore Successful");
				this.Close();
			}
			catch(Exception e)
			{
				Exception err = e;
				this.Cursor = Cursors.Default;
				MessageBox.Show(err.Message, "Error");
				
			}
		}

		public TBackupMain()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// For the development environment run from the server directory,
			if (!System.IO.File.Exists(Application.StartupPath + @"\HireBackup.Exe.Config"))
			{
				// Try to use the servers config file with sql databases
				if (System.IO.File.Exists(Application.StartupPath + @"\JaldeNoServer.Exe.Config")) 
				{
					System.IO.File.Copy(Application.StartupPath + @"\JaldeNoServer.Exe.Config", Application.StartupPath + @"\HireBackup.exe.config", true);
				}
					// Last try - strangely named file (not access)
				else if (System.IO.File.Exists(Application.StartupPath + @"\JaldeNo.Exe.Config"))
				{
					System.IO.File.Copy(Application.StartupPath + @"\JaldeNo.Exe.Config", Application.StartupPath + @"\HireBackup.exe.config", true);
				}
			}
			// Settings are always read from HireBackup.exe.config in the program folder, which by
			// now may be a copy of one of the other two files.
			this.configurationAppSettings = new ConfigSettings(Application.StartupPath + @"\HireBackup.exe.config");
			this.configurationAppSettings.SectionName = "appSettings";
			this.SqlServer = new SQLServerClass();
			this.StatusBarPanel2.Text = Application.ProductVersion;
            this.Silent = false;
			// Silent is turned on when the first argument, upper-cased, is /S, /SILENT or SILENT;
			// for example /silent qualifies, while -s does not.
			if ((string.CompareOrdinal(Elrevia.Delphi.Units.System.ParamStr(1).ToUpper(), "/S")==0 ) || (string.CompareOrdinal(Elrevia.Delphi.Units.System.ParamStr(1).ToUpper(), "/SILENT")==0) || (string.CompareOrdinal(Elrevia.Delphi.Units.System.ParamStr(1).ToUpper(), "SILENT")==0))
			{
				this.Silent = true;
			}
			DevelopMode = (Application.ExecutablePath.IndexOf("devuser") >= 0);
		}
	}
}

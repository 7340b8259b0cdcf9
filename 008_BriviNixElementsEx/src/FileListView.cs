/*
 * A Windows Forms control that lists one directory in an embedded ListView: its subdirectories
 * first, then its files, with optional size, modified, created and attribute columns. The column
 * flags and the hidden/system filters live in fields. Changing a column flag rebuilds the headers
 * through UpdateColumnHeaders, which then always repopulates, and changing a filter repopulates
 * directly. A DirectoryTree supplies the directory through the internal Populate overload.
 * Activating a subdirectory then asks that tree to navigate by name; otherwise FileActivate is
 * raised with a FileActivateEventArgs wrapping the FileListViewItem.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bitmaps = BriviNix.ElementsEx.Bitmaps;


namespace BriviNix.ElementsEx
{
	[ToolboxBitmap(typeof(Bitmaps.Utilities), "FileListView.bmp")]
	[ToolboxItem(true)]
	[Serializable]
	public class FileListView : ExBaseControl
	{
		private const int cDefWidth = 100;
		private const int cDefHeight = 100;

		private const int cDefNameColWidth = 200;
		private const int cDefSizeColWidth = 75;
		private const int cDefLastModifiedColWidth = 150;
		private const int cDefDateCreatedColWidth = 150;
		private const int cDefAttributesColWidth = 75;

		/// <summary>
		/// IsFiltered reads the hidden/system flags. The four column flags are tested in the same
		/// order by UpdateColumnHeaders and Populate, so each sub-item lands under its matching
		/// header.
		/// </summary>
		private bool _showHiddenFiles = false;
		private bool _showSystemFiles = false;
		private bool _showFileSize = true;
		private bool _showFileLastModified = true;
		private bool _showFileDateCreated = false;
		private bool _showFileAttributes = false;

		/// <summary>
		/// The directory currently shown. While it is null, Populate only clears the list, so
		/// setters that run before a tree node arrives leave the view empty.
		/// </summary>
		private DirectoryInfo _dirInfo = null;

		private ListView listView = null;
		private ImageList largeImages = null;
		private ImageList smallImages = null;
		
		/// <summary>
		/// Set only by Populate(tree, node). ItemActivate needs both to be non-null before it
		/// navigates into a subdirectory instead of raising FileActivate.
		/// </summary>
		private DirectoryTree dirTree = null;
        private DirectoryTreeNode dirNode = null;

		public delegate void FileActivateEventHandler (object sender, FileActivateEventArgs e);

		public FileListView()
		{
			Width = cDefWidth;
			Height = cDefHeight;

			largeImages = new ImageList();
			smallImages = new ImageList();

			// The load order fixes the image indices: 0 is the file bitmap and 1 is the closed
			// folder, matching the ImageIndex values assigned in Populate.
			LoadImages();

			listView = new ListView();

			listView.Parent = this;
			listView.Size = Size;

			listView.SmallImageList = smallImages;
			// Both lists point at smallImages, so large-icon view shows the same bitmaps as the
			// other views.
			listView.LargeImageList = smallImages;

			listView.AfterLabelEdit += new LabelEditEventHandler(listView_AfterLabelEdit);
			listView.BeforeLabelEdit += new LabelEditEventHandler(listView_BeforeLabelEdit);
			listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
			listView.ItemActivate += new EventHandler(listView_ItemActivate);

			listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;

			// Adds the Filename column plus the default Size and Date Modified columns. Its
			// Populate call sees a null _dirInfo here and just clears the list.
			UpdateColumnHeaders();
		}

		[Category ("BriviNix")]		
		[Description ("Occurs when the user selects one or more files")]
		[Browsable(true)]
		public event EventHandler FileSelectionChanged;

		[Category ("BriviNix")]		
		[Description ("Occurs when the user activates a file")]
		[Browsable(true)]
		public event FileActivateEventHandler FileActivate;

		[Category ("Behavior")]		
		[Description ("The type of action the user must take to activate a file")]
		[Browsable(true)]
		[DefaultValue (ItemActivation.Standard)]
		public ItemActivation FileActivation
		{
			set
			{
				listView.Activation = value;
			}
			get
			{
				return listView.Activation;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not the user can rename files")]
		[Browsable(true)]
		[DefaultValue (false)]
		public bool AllowNameEdit
		{
			set
			{
				listView.LabelEdit = value;
			}
			get
			{
				return listView.LabelEdit;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not the file size column is displayed")]
		[Browsable(true)]
		[DefaultValue (true)]
		public bool ShowFileSize
		{
			set
			{
				_showFileSize = value;
				UpdateColumnHeaders();
			}
			get
			{
				return _showFileSize;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not the last modified date column is displayed")]
		[Browsable(true)]
		[DefaultValue (true)]
		public bool ShowFileLastModified
		{
			set
			{
				_showFileLastModified = value;
				UpdateColumnHeaders();
			}
			get
			{
				return _showFileLastModified;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not the creation date column is displayed")]
		[Browsable(true)]
		[DefaultValue (false)]
		public bool ShowFileDateCreated
		{
			set
			{
				_showFileDateCreated = value;
				UpdateColumnHeaders();
			}
			get
			{
				return _showFileDateCreated;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not the file attributes column is displayed")]
		[Browsable(true)]
		[DefaultValue (false)]
		public bool ShowFileAttributes
		{
			set
			{
				_showFileAttributes = value;
				UpdateColumnHeaders();
			}
			get
			{
				return _showFileAttributes;
			}
		}

		[Browsable(false)]
		public ListView.ListViewItemCollection Files
		{
			get
			{
				return listView.Items;
			}
		}

		[Browsable(false)]
		public ListView.SelectedListViewItemCollection SelectedFiles
		{
			get
			{
				return listView.SelectedItems;
			}
		}

		[Browsable(false)]
		public ListView.SelectedIndexCollection SelectedIndices
		{
			get
			{
				return listView.SelectedIndices;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not multiple files can be selected")]
		[Browsable(true)]
		[DefaultValue (true)]
		public bool MultiSelect
		{
			set
			{
				listView.MultiSelect = value;
			}
			get
			{
				return listView.MultiSelect;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not the user can reorder the file detail columns")]
		[Browsable(true)]
		[DefaultValue (false)]
		public bool AllowColumnReorder
		{
			set
			{
				listView.AllowColumnReorder = value;
			}
			get
			{
				return listView.AllowColumnReorder;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not hidden files are displayed")]
		[Browsable(true)]
		[DefaultValue (false)]
		public bool ShowHiddenFiles
		{
			set
			{
				_showHiddenFiles = value;
				// Re-reads the directory from disk so the new filter takes effect at once.
				Populate(_dirInfo);
			}
			get
			{
				return _showHiddenFiles;
			}
		}

		[Category ("Behavior")]		
		[Description ("Indicates whether or not system files are displayed")]
		[Browsable(true)]
		[DefaultValue (false)]
		public bool ShowSystemFiles
		{
			set
			{
				_showSystemFiles = value;
				Populate(_dirInfo);
			}
			get
			{
				return _showSystemFiles;
			}
		}

		public View View
		{
			set
			{
				listView.View = value;
			}
			get
			{
				return listView.View;
			}
		}

		/// <summary>
		/// Focus is forwarded to the inner list so keyboard input reaches the items when the
		/// control is entered.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter (e);
			
			listView.Focus();
		}
		
		protected override void OnSizeChanged(EventArgs e)
		{
			// The null check is needed because Width and Height are set in the constructor before
			// listView exists, which raises this override while the field is still null.
			if (listView != null)
				listView.Size = Size;

			base.OnSizeChanged (e);
		}

		protected virtual void OnFileSelectionChanged(EventArgs e)
		{
			if (FileSelectionChanged != null)
				FileSelectionChanged(this, e);
		}

		protected virtual void OnFileActivate(FileActivateEventArgs e)
		{
			if (FileActivate != null)
				FileActivate(this, e);
		}

		/// <summary>
		/// The call is ignored if either argument is null, which leaves the previous listing in
		/// place. The tree and node are kept for later activation.
		/// </summary>
		internal void Populate(DirectoryTree tree, DirectoryTreeNode node)
		{
			if (tree == null || node == null)
				return;

			this.dirTree = tree;
            this.dirNode = node;

			Populate(node.DirInfo);
		}

		/// <summary>
		/// The two flags are checked independently: a file marked both Hidden and System stays
		/// hidden unless both _showHiddenFiles and _showSystemFiles are true.
		/// </summary>
		private bool IsFiltered(FileSystemInfo info)
		{
			if (!_showHiddenFiles && (info.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
				return true;
			if (!_showSystemFiles && (info.Attributes & FileAttributes.System) == FileAttributes.System)
				return true;
			return false;
		}

		private void Populate(DirectoryInfo dirInfo)
		{
			_dirInfo = dirInfo;

			// EndUpdate sits in the finally block so drawing resumes even if GetDirectories or
			// GetFiles throws, for example on an unreadable folder. The exception still propagates
			// to whoever called Populate.
			listView.BeginUpdate();

			try
			{
				listView.Items.Clear();

				if (_dirInfo != null)
				{
					// add subdirectories first

					DirectoryInfo[] dirInfos = _dirInfo.GetDirectories();

					foreach (DirectoryInfo subdir in dirInfos)
					{
						if (IsFiltered(subdir))
							continue;

						FileListViewItem lvi = new FileListViewItem(subdir);

						lvi.ImageIndex = 1;

						// Directories get an empty size cell so the date and attribute cells stay
						// under their own columns.
						if (_showFileSize)
							lvi.SubItems.Add("");
						if (_showFileLastModified)
							lvi.SubItems.Add(subdir.LastWriteTime.ToString("g"));
						if (_showFileDateCreated)
							lvi.SubItems.Add(subdir.CreationTime.ToString("g"));
						if (_showFileAttributes)
							lvi.SubItems.Add(FileAttributesToString(subdir.Attributes));
						
						listView.Items.Add(lvi);
					}

					// then add files

					FileInfo[] fileInfos = dirInfo.GetFiles();

					foreach (FileInfo fileInfo in fileInfos)
					{
						if (IsFiltered(fileInfo))
							continue;

						FileListViewItem lvi = new FileListViewItem(fileInfo);

						lvi.ImageIndex = 0;

						if (_showFileSize)
							lvi.SubItems.Add((fileInfo.Length / 1000).ToString() + " KB");
						if (_showFileLastModified)
							lvi.SubItems.Add(fileInfo.LastWriteTime.ToString("g"));
						if (_showFileDateCreated)
							lvi.SubItems.Add(fileInfo.CreationTime.ToString("g"));
						if (_showFileAttributes)
							lvi.SubItems.Add(FileAttributesToString(fileInfo.Attributes));
						
						listView.Items.Add(lvi);
					}
				}
			}
			finally
			{
				listView.EndUpdate();
			}
		}		

		private void LoadImages()
		{
			// Red pixels in the bitmaps are treated as transparent.
			smallImages.Images.Add((Image)Bitmaps.Utilities.LoadBitmap("File.bmp"), Color.Red);
			smallImages.Images.Add((Image)Bitmaps.Utilities.LoadBitmap("ClosedFolder.bmp"), Color.Red);
		}

		/// <summary>
		/// Letters always appear in the fixed order A, C, E, H, R, S. For example, Archive|ReadOnly
		/// gives "AR", and a value with none of these flags gives "".
		/// </summary>
		private string FileAttributesToString(FileAttributes attr)
		{
			string s = "";

			if ( (attr & FileAttributes.Archive) == FileAttributes.Archive)
				s += "A";
			if ( (attr & FileAttributes.Compressed) == FileAttributes.Compressed)
				s += "C";
			if ( (attr & FileAttributes.Encrypted) == FileAttributes.Encrypted)
				s += "E";
			if ( (attr & FileAttributes.Hidden) == FileAttributes.Hidden)
				s += "H";
			if ( (attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				s += "R";
			if ( (attr & FileAttributes.System) == FileAttributes.System)
				s += "S";
			
			return s;
		}

		/// <summary>
		/// The list is repopulated after the rebuild because existing items carry sub-items built
		/// for the old column set.
		/// </summary>
		private void UpdateColumnHeaders()
		{
			listView.Columns.Clear();
			listView.Columns.Add("Filename", cDefNameColWidth, HorizontalAlignment.Left);
			if (_showFileSize)
				listView.Columns.Add("Size", cDefSizeColWidth, HorizontalAlignment.Right);
			if (_showFileLastModified)
				listView.Columns.Add("Date Modified", cDefLastModifiedColWidth, HorizontalAlignment.Left);
			if (_showFileDateCreated)
				listView.Columns.Add("Date Created", cDefDateCreatedColWidth, HorizontalAlignment.Left);
			if (_showFileAttributes)
				listView.Columns.Add("Attributes", cDefAttributesColWidth, HorizontalAlignment.Left);

			Populate(_dirInfo);
		}

		private void listView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			FileListViewItem fileListViewItem = (FileListViewItem)listView.Items[e.Item];

			// FileInfo is null for directory items, so only files can be renamed.
			e.CancelEdit = (fileListViewItem.FileInfo == null);
		}

		private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// The edit starts out cancelled so the old name comes back if the label is empty or
			// the move fails. It stays cancelled after a successful rename as well.
			e.CancelEdit = true;

			if (e.Label == "")
				return;

			FileListViewItem fileListViewItem = listView.Items[e.Item] as FileListViewItem;

			string folderName = fileListViewItem.FileInfo.DirectoryName;

			// A root folder such as C:\ already ends in a backslash; other paths such as C:\docs
			// get one added before the new label, as in C:\docs\a.txt.
			if (!folderName.EndsWith("\\"))
				folderName += "\\";

			try
			{				
				// MoveTo within the same folder performs the rename. If it throws, the empty catch
				// keeps the old label, because the edit is already cancelled.
				fileListViewItem.FileInfo.MoveTo(folderName + e.Label);

				_dirInfo.Refresh();

				// Because the edit stays cancelled, the new name only appears through this reload,
				// which also builds fresh FileInfo objects.
				Populate(_dirInfo);
			}
			catch
			{
			}
		}

		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnFileSelectionChanged(e);
		}

		private void listView_ItemActivate(object sender, EventArgs e)
		{
			// Only the first selected item is used, even when several are selected.
			FileListViewItem targetFile = (FileListViewItem)SelectedFiles[0];

			// Without an attached tree and node, a directory is reported through FileActivate just
			// like a file.
			if (targetFile.IsDirectory && dirTree != null && dirNode != null)
				dirTree.Populate(targetFile.FileSytemInfo.Name);
            else
				OnFileActivate(new FileActivateEventArgs(targetFile));
		}
	}

	/// <summary>
	/// A list row tied to a FileSystemInfo. Its Text is the entry's Name, and Populate adds the
	/// detail sub-items.
	/// </summary>
	[Serializable]
	public class FileListViewItem : ListViewItem
	{
		private FileSystemInfo _fileSystemInfo = null;
		public FileListViewItem(FileSystemInfo fileSystemInfo)
		{
			_fileSystemInfo = fileSystemInfo;

			Text = fileSystemInfo.Name;
		}

		public System.IO.FileSystemInfo FileSytemInfo
		{
			get
			{
				return _fileSystemInfo;
			}
		}

		/// <summary>
		/// Returns null for directories and for a null entry. The rename handlers rely on this to
		/// tell files apart.
		/// </summary>
		public System.IO.FileInfo FileInfo
		{
			get
			{
				if (_fileSystemInfo != null)
				{
					if (_fileSystemInfo is FileInfo)
						return _fileSystemInfo as FileInfo;
					else
						return null;
				}
				else
					return null;
			}
		}

		public bool IsDirectory
		{
			get
			{
				// Reads the Directory attribute, so the wrapped entry must be non-null.
				return (_fileSystemInfo.Attributes & FileAttributes.Directory)
					== FileAttributes.Directory;
			}
		}
	}

	/// <summary>
	/// Carries the activated row to FileActivate handlers, which can read its FileSytemInfo or
	/// FileInfo.
	/// </summary>
	public class FileActivateEventArgs : EventArgs
	{
		private FileListViewItem _activateItem = null;

        public FileActivateEventArgs(FileListViewItem activateItem)
		{
			_activateItem = activateItem;
		}

		public FileListViewItem ActivateItem
		{
			get
			{
				return _activateItem;
			}
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BriviNix.ElementsEx
{
	/// <summary>
	/// A tree node for one folder; its subfolders are loaded when it is first expanded.
	/// </summary>
	public class DirectoryTreeNode : TreeNode
	{
		private DirectoryInfo _dirInfo;
		internal bool Loaded;

		public DirectoryTreeNode(DirectoryInfo dirInfo) : base(dirInfo.Parent == null ? dirInfo.FullName : dirInfo.Name)
		{
			_dirInfo = dirInfo;
			Nodes.Add(new TreeNode());
		}

		public DirectoryInfo DirInfo
		{
			get { return _dirInfo; }
		}
	}

	/// <summary>
	/// The folders of the machine's drives. Selecting a folder shows its files in the linked
	/// FileListView; activating a subfolder there selects it here.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(Bitmaps.Utilities), "DirectoryTree.bmp")]
	public class DirectoryTree : TreeView
	{
		private FileListView _fileListView;

		public DirectoryTree()
		{
			HideSelection = false;
			foreach (string drive in Environment.GetLogicalDrives())
				Nodes.Add(new DirectoryTreeNode(new DirectoryInfo(drive)));
		}

		/// <summary>
		/// The list that shows the files of the selected folder.
		/// </summary>
		public FileListView FileListView
		{
			get { return _fileListView; }
			set
			{
				_fileListView = value;
				if (value != null && SelectedNode is DirectoryTreeNode)
					value.Populate(this, (DirectoryTreeNode)SelectedNode);
			}
		}

		/// <summary>
		/// Opens the subfolder of the selected folder that has the given name.
		/// </summary>
		public void Populate(string folderName)
		{
			DirectoryTreeNode node = SelectedNode as DirectoryTreeNode;
			if (node == null)
				return;
			LoadChildren(node);
			node.Expand();
			foreach (TreeNode child in node.Nodes)
				if (string.Compare(child.Text, folderName, true) == 0)
				{
					SelectedNode = child;
					return;
				}
		}

		private void LoadChildren(DirectoryTreeNode node)
		{
			if (node.Loaded)
				return;
			node.Loaded = true;
			node.Nodes.Clear();
			try
			{
				foreach (DirectoryInfo dir in node.DirInfo.GetDirectories())
					node.Nodes.Add(new DirectoryTreeNode(dir));
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch (IOException)
			{
			}
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			if (e.Node is DirectoryTreeNode)
				LoadChildren((DirectoryTreeNode)e.Node);
			base.OnBeforeExpand(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			if (_fileListView != null && e.Node is DirectoryTreeNode)
				_fileListView.Populate(this, (DirectoryTreeNode)e.Node);
			base.OnAfterSelect(e);
		}
	}
}

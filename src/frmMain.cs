using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ID3;

namespace ID3_Editor
{
	/// <summary>
	/// The main window. It holds the tag of every listed file in memory, keyed by its full path,
	/// shows the file list and the errors window inside it, and opens the edit dialogs.
	/// </summary>
	public partial class frmMain : Form
	{
		private Dictionary<string, ID3Info> _Files = new Dictionary<string, ID3Info>();
		private frmFileLists _FileListForm;
		private frmErrors _ErrorsForm;

		public frmMain()
		{
			InitializeComponent();
			_FileListForm = new frmFileLists();
			_FileListForm.MdiParent = this;
			_ErrorsForm = new frmErrors();
			_ErrorsForm.MdiParent = this;
		}

		public frmFileLists FileListForm
		{
			get { return _FileListForm; }
		}

#region Public Functions
		public ID3Info FindTag(string FilePath)
		{
			return _Files[FilePath];
		}
		public void AddNewFile()
		{
			OpenFileDialog OFD = new OpenFileDialog();
			OFD.Filter = "MP3 Files|*.mp3";
			OFD.Multiselect = true;
			OFD.Title = "Add Files";
			if(OFD.ShowDialog(this) != DialogResult.OK) return;
			foreach(string st in OFD.FileNames) AddNewFile(st);
		}
		/// <summary>
		/// Errors found in the file's tag are added to the errors window, which is then shown. A
		/// child window is brought to the front by sending the other one back, which Mono also does.
		/// </summary>
		public void AddNewFile(string FilePath)
		{
			ID3Info Info = new ID3Info(Path.GetFullPath(FilePath));
			_Files[Info.FilePath] = Info;
			_FileListForm.AddFile(Info);
			if(Info.ID3v2Info.Errors.Count > 0)
			{
				_ErrorsForm.AddErrors(Info);
				_ErrorsForm.Show();
				_FileListForm.SendToBack();
			}
		}
		/// <summary>
		/// Relative paths are taken from the playlist's folder; paths to no file are skipped.
		/// </summary>
		public void LoadM3u(string FilePath)
		{
			string[] Paths = M3U.Load(FilePath);
			if(Paths == null)
			{
				MessageBox.Show("This file is not an M3U playlist.", "Playlist", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string Folder = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			foreach(string st in Paths)
			{
				string FullPath = Path.Combine(Folder, st);
				if(File.Exists(FullPath)) AddNewFile(FullPath);
			}
		}
		public void Remove(string[] FilePaths)
		{
			foreach(string st in FilePaths)
			{
				_FileListForm.Remove(st);
				_Files.Remove(st);
			}
		}
		public void Save(string FilePath)
		{
			ID3Info Info = FindTag(FilePath);
			Info.Save();
			_FileListForm.UpdateItem(FilePath, Info);
		}
		/// <summary>
		/// Reads the size from the file on disk, not from the tag in memory.
		/// </summary>
		public long GetID3Size(string FilePath)
		{
			return new ID3Info(FilePath).ID3v2Info.Length;
		}
		public void NPEnabled(string FilePath, Button btnPrevious, Button btnNext)
		{
			btnPrevious.Enabled = _FileListForm.GetPrevious(FilePath) != string.Empty;
			btnNext.Enabled = _FileListForm.GetNext(FilePath) != string.Empty;
		}
#endregion

#region Dialogs
		public void OpenGeneralDialog(string[] FilePaths)
		{ OpenDialog(new frmGeneral(GetTags(FilePaths))); }
		public void OpenTextInformationDialog(string[] FilePaths)
		{ OpenDialog(new frmTextInformation(GetTags(FilePaths))); }
		public void OpenFilesDialog(string[] FilePaths)
		{ OpenDialog(new frmFiles(GetTags(FilePaths))); }
		public void OpenCommentsDialog(string[] FilePaths)
		{ OpenDialog(new frmComment(GetTags(FilePaths))); }
		public void OpenFileIdentifierDialog(string[] FilePaths)
		{ OpenDialog(new frmFileIdentifier(GetTags(FilePaths))); }
		public void OpenPopularimeterDialog(string[] FilePaths)
		{ OpenDialog(new frmPopularimeter(GetTags(FilePaths))); }
		public void OpenSellingDialog(string[] FilePaths)
		{ OpenDialog(new frmSelling(GetTags(FilePaths))); }
		public void OpenLyricDialog(string[] FilePaths)
		{ OpenDialog(new frmLyric(GetTags(FilePaths))); }

		private ID3Info[] GetTags(string[] FilePaths)
		{
			ID3Info[] Tags = new ID3Info[FilePaths.Length];
			for(int i = 0; i < FilePaths.Length; i++) Tags[i] = FindTag(FilePaths[i]);
			return Tags;
		}
		private void OpenDialog(frmBaseForm Dialog)
		{
			Dialog.ShowDialog(this);
			Dialog.Dispose();
		}
#endregion

#region eventHandler
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_FileListForm.Show();
		}
		private void mnuAddFiles_Click(object sender, EventArgs e)
		{ AddNewFile(); }
		private void mnuOpenPlaylist_Click(object sender, EventArgs e)
		{
			OpenFileDialog OFD = new OpenFileDialog();
			OFD.Filter = "M3U Playlists|*.m3u";
			OFD.Title = "Open Playlist";
			if(OFD.ShowDialog(this) == DialogResult.OK) LoadM3u(OFD.FileName);
		}
		private void mnuSavePlaylist_Click(object sender, EventArgs e)
		{
			string[] Paths = _FileListForm.AllPaths;
			if(Paths == null) return;
			SaveFileDialog SFD = new SaveFileDialog();
			SFD.Filter = "M3U Playlists|*.m3u";
			SFD.Title = "Save Playlist";
			if(SFD.ShowDialog(this) == DialogResult.OK) M3U.Save(SFD.FileName, Paths);
		}
		private void mnuExit_Click(object sender, EventArgs e)
		{ Close(); }
		private void mnuClearList_Click(object sender, EventArgs e)
		{
			_FileListForm.Clear();
			_ErrorsForm.ClearList();
			_Files.Clear();
		}
		private void mnuRefresh_Click(object sender, EventArgs e)
		{ _FileListForm.UpdateList(); }
		private void mnuFileList_Click(object sender, EventArgs e)
		{ _FileListForm.Show(); _ErrorsForm.SendToBack(); }
		private void mnuErrors_Click(object sender, EventArgs e)
		{ _ErrorsForm.Show(); _FileListForm.SendToBack(); }
#endregion
	}
}

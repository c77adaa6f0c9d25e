/*
 * Shows the working set of files in a list view whose fourth column holds the full path, which
 * every lookup uses as the key. Public methods let the main form add, refresh, remove and
 * enumerate rows and step to neighbouring files. Context-menu actions and drag-drop forward the
 * selected paths back to Program.MainForm. A user close only hides the form, so the list survives
 * until the application exits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ID3;


namespace ID3_Editor
{
	public partial class frmFileLists :Form
	{
		/// <summary>
		/// Rows are built as name, file size, ID3 size, path; the size columns are also written by
		/// literal indexes 1 and 2.
		/// </summary>
		private const int _PathIndex = 3;

		public frmFileLists()
		{
			this.InitializeComponent();
		}

#region Public Functions
		/// <summary>
		/// Any row with the same path is removed first, so re-adding a file moves it to the end
		/// instead of duplicating it.
		/// </summary>
		public void AddFile(ID3Info File)
		{
			lsvFiles.Items.Remove(FindItem(File.FilePath));
			ListViewItem item = new ListViewItem();
			item.Text = File.FileName;
			FileInfo fi = new FileInfo(File.FilePath);
			item.SubItems.Add(Program.GetSize(fi.Length));
			item.SubItems.Add(Program.GetSize(File.ID3v2Info.Length));
			item.SubItems.Add(File.FilePath);
			lsvFiles.Items.Add(item);
			this.lblTotal.Text = this.lsvFiles.Items.Count.ToString();
		}
		public void Clear()
		{
			this.lsvFiles.Items.Clear();
			this.lblTotal.Text = this.lsvFiles.Items.Count.ToString();
		}
		public void Remove(string FilePath)
		{
			ListViewItem lvi = FindItem(FilePath);
			if(lvi != null) lsvFiles.Items.Remove(lvi);
			this.lblTotal.Text = this.lsvFiles.Items.Count.ToString();
		}
		/// <summary>
		/// The path must be in the list, because the found row is used without a null check. The
		/// last row returns an empty string.
		/// </summary>
		public string GetNext(string FilePath)
		{
			ListViewItem lvi = FindItem(FilePath);
			if(lvi.Index == lsvFiles.Items.Count - 1) return string.Empty;
			return lsvFiles.Items[lvi.Index + 1].SubItems[_PathIndex].Text;
		}
		public string GetPrevious(string FilePath)
		{
			ListViewItem lvi = FindItem(FilePath);
			if(lvi.Index == 0) return string.Empty;
			return lsvFiles.Items[lvi.Index - 1].SubItems[_PathIndex].Text;
		}
		/// <summary>
		/// Returns null rather than an empty array when the list is empty. The order follows the
		/// current rows, which btnUp and btnDown change.
		/// </summary>
		public string[] AllPaths
		{
			get
			{
				if(this.lsvFiles.Items.Count == 0) return null;
				string[] strs = new string[lsvFiles.Items.Count];
				for(int i = 0; i < lsvFiles.Items.Count; i++)
				{
					strs[i] = lsvFiles.Items[i].SubItems[_PathIndex].Text;
				}
				return strs;
			}
		}
		/// <summary>
		/// Returns null when nothing is selected, matching AllPaths.
		/// </summary>
		public string[] SelectedPaths
		{
			get
			{
				if(this.lsvFiles.SelectedItems.Count == 0) return null;
				string[] strs = new string[lsvFiles.SelectedItems.Count];
				for(int i = 0; i < strs.Length; i++)
				{
					strs[i] = lsvFiles.SelectedItems[i].SubItems[_PathIndex].Text;
				}
				return strs;
			}
		}
		/// <summary>
		/// Refreshes only the two size columns from disk, taking the ID3 size from the main form.
		/// Names and paths are left as they are.
		/// </summary>
		public void UpdateList()
		{
			FileInfo fi;
			foreach(ListViewItem lvi in this.lsvFiles.Items)
			{
				fi = new FileInfo(lvi.SubItems[_PathIndex].Text);
				lvi.SubItems[1].Text = Program.GetSize(fi.Length);
				lvi.SubItems[2].Text = Program.GetSize(Program.MainForm.GetID3Size(fi.FullName));
			}
		}
		/// <summary>
		/// Finds the row by the old path, then stores File.FilePath, so a row keeps following a
		/// file whose path changed.
		/// </summary>
		public void UpdateItem(string FilePath, ID3Info File)
		{
			ListViewItem lvi = FindItem(FilePath);
			if(lvi == null) return;
			lvi.Text = File.FileName;
			FileInfo fi = new FileInfo(File.FilePath);
			lvi.SubItems[1].Text = Program.GetSize(fi.Length);
			lvi.SubItems[2].Text = Program.GetSize(File.ID3v2Info.Length);
			lvi.SubItems[_PathIndex].Text = File.FilePath;
		}
#endregion

#region Private Functions
		/// <summary>
		/// Linear search by exact, case-sensitive path match. Returns the first match, or null if
		/// none.
		/// </summary>
		private ListViewItem FindItem(string FilePath)
		{
			foreach(ListViewItem lvi in this.lsvFiles.Items)
			{
				if(lvi.SubItems[_PathIndex].Text == FilePath) return lvi;
			}
			return null;
		}
#endregion

#region eventHandler
		#region Buttons
		/// <summary>
		/// Moves only the first selected row, by removing it and reinserting it one index later.
		/// For example, a row at 2 of 5 goes to 3, and the last row stays put.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			if(lsvFiles.SelectedItems.Count < 1) return;
			ListViewItem lvi = lsvFiles.SelectedItems[0];
			int i = lvi.Index;
			if(i == lsvFiles.Items.Count - 1) return;
			lsvFiles.Items.RemoveAt(i);
			i++;
			lsvFiles.Items.Insert(i, lvi);
		}
		/// <summary>
		/// Mirror of btnDown_Click; the row at index 0 stays put.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			if(lsvFiles.SelectedItems.Count < 1) return;
			ListViewItem lvi = lsvFiles.SelectedItems[0];
			int i = lvi.Index;
			if(i == 0) return;
			lsvFiles.Items.RemoveAt(i);
			i--;
			lsvFiles.Items.Insert(i, lvi);
		}
		#endregion
		/// <summary>
		/// Other close reasons, such as application exit, close the form normally.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if(e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
			else base.OnFormClosing(e);
		}
		private void cmsSave_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem lvi in lsvFiles.SelectedItems)
			{ Program.MainForm.Save(lvi.SubItems[_PathIndex].Text); }
		}
		private void cmsTextInformation_Click(object sender, EventArgs e)
		{
			if(lsvFiles.SelectedItems.Count < 1) return;
			Program.MainForm.OpenTextInformationDialog(this.SelectedPaths);
		}
		private void cmsRemove_Click(object sender, EventArgs e)
		{Program.MainForm.Remove(this.SelectedPaths); }
		private void cmsAdd_Click(object sender, EventArgs e)
		{Program.MainForm.AddNewFile(); }
		private void cmsFiles_Click(object sender, EventArgs e)
		{Program.MainForm.OpenFilesDialog(this.SelectedPaths); }
		/// <summary>
		/// The Popularimeter, Selling and Lyric dialogs take only the first selected file. These
		/// items lack the "M" tag, so a multiple selection disables them.
		/// </summary>
		private void cmsPopularimeter_Click(object sender, EventArgs e)
		{Program.MainForm.OpenPopularimeterDialog(new string[]{ this.lsvFiles.SelectedItems[0].SubItems[_PathIndex].Text }); }
		private void cmsSellOwnerInfo_Click(object sender, EventArgs e)
		{Program.MainForm.OpenSellingDialog(new string[]{ this.lsvFiles.SelectedItems[0].SubItems[_PathIndex].Text }); }
		private void cmsIdentifiers_Click(object sender, EventArgs e)
		{Program.MainForm.OpenFileIdentifierDialog(this.SelectedPaths); }
		private void cmsLyric_Click(object sender, EventArgs e)
		{Program.MainForm.OpenLyricDialog(new string[]{this.lsvFiles.SelectedItems[0].SubItems[_PathIndex].Text}); }
		private void cmsComments_Click(object sender, EventArgs e)
		{Program.MainForm.OpenCommentsDialog(this.SelectedPaths); }
		private void cmsGeneral_Click(object sender, EventArgs e)
		{Program.MainForm.OpenGeneralDialog(this.SelectedPaths); }
		/// <summary>
		/// Only .mp3 and .m3u extensions are handled, case-insensitively; other dropped files are
		/// ignored.
		/// </summary>
		private void lsvFiles_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			string ext;
			foreach(string FilePath in files)
			{
				ext = Path.GetExtension(FilePath);
				if(ext.ToLower() == ".mp3") Program.MainForm.AddNewFile(FilePath);
				if(ext.ToLower() == ".m3u") Program.MainForm.LoadM3u(FilePath);
			}
		}
		private void lsvFiles_DragEnter(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
			else e.Effect = DragDropEffects.None;
		}
		/// <summary>
		/// With no selection every action is off. One selected file with an ID3v2 tag enables all
		/// actions, while one without a tag enables only Remove, Save and General. Several files
		/// enable the items tagged "M". Add is outside MenuEnabled and is never disabled.
		/// </summary>
		private void cmsID3Info_Opening(object sender, CancelEventArgs e)
		{
			if(lsvFiles.SelectedItems.Count < 1) MenuEnabled(false);
			else
			{
				if(lsvFiles.SelectedItems.Count == 1)
				{
					if(Program.MainForm.FindTag(this.SelectedPaths[0]).ID3v2Info.HaveTag) MenuEnabled(true);
					else
					{
						MenuEnabled(false);
						this.cmsRemove.Enabled = true;
						this.cmsSave.Enabled = true;
						this.cmsGeneral.Enabled = true;
					}
				}
				else MenuMEnabled();
			}
		}
		/// <summary>
		/// Enables exactly the items tagged "M" and disables the rest, including the separator.
		/// </summary>
		private void MenuMEnabled()
		{
			foreach(ToolStripItem tsi in cmsID3Info.Items)
			{ tsi.Enabled = (tsi.Tag != null && tsi.Tag.ToString() == "M"); }
		}
		private void MenuEnabled(bool Enabled)
		{
			this.cmsRemove.Enabled = Enabled;
			this.cmsSave.Enabled = Enabled;
			this.cmsTextInformation.Enabled = Enabled;
			this.cmsFiles.Enabled = Enabled;
			this.cmsPopularimeter.Enabled = Enabled;
			this.cmsSellOwnerInfo.Enabled = Enabled;
			this.cmsIdentifiers.Enabled = Enabled;
			this.cmsLyric.Enabled = Enabled;
			this.cmsComments.Enabled = Enabled;
			this.cmsGeneral.Enabled = Enabled;
		}
		/// <summary>
		/// Opens the General dialog only when exactly one row is selected.
		/// </summary>
		private void lsvFiles_DoubleClick(object sender, EventArgs e)
		{
			if(lsvFiles.SelectedIndices.Count == 1)
			{ this.cmsGeneral_Click(null, null); }
		}
#endregion
	}
}

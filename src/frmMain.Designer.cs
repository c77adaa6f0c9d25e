namespace ID3_Editor
{
	partial class frmMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mnsMain = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAddFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpenPlaylist = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSavePlaylist = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuClearList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFileList = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuErrors = new System.Windows.Forms.ToolStripMenuItem();
			this.mnsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnsMain
			// 
			this.mnsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuList,
			this.mnuView});
			this.mnsMain.Location = new System.Drawing.Point(0, 0);
			this.mnsMain.Name = "mnsMain";
			this.mnsMain.Size = new System.Drawing.Size(720, 24);
			this.mnsMain.TabIndex = 0;
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuAddFiles,
			this.mnuOpenPlaylist,
			this.mnuSavePlaylist,
			this.mnuSep1,
			this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Text = "&File";
			// 
			// mnuList
			// 
			this.mnuList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuClearList,
			this.mnuRefresh});
			this.mnuList.Name = "mnuList";
			this.mnuList.Text = "&List";
			// 
			// mnuView
			// 
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFileList,
			this.mnuErrors});
			this.mnuView.Name = "mnuView";
			this.mnuView.Text = "&View";
			// 
			// mnuAddFiles
			// 
			this.mnuAddFiles.Name = "mnuAddFiles";
			this.mnuAddFiles.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.mnuAddFiles.Text = "&Add Files...";
			this.mnuAddFiles.Click += new System.EventHandler(this.mnuAddFiles_Click);
			// 
			// mnuOpenPlaylist
			// 
			this.mnuOpenPlaylist.Name = "mnuOpenPlaylist";
			this.mnuOpenPlaylist.Text = "Open &Playlist...";
			this.mnuOpenPlaylist.Click += new System.EventHandler(this.mnuOpenPlaylist_Click);
			// 
			// mnuSavePlaylist
			// 
			this.mnuSavePlaylist.Name = "mnuSavePlaylist";
			this.mnuSavePlaylist.Text = "&Save Playlist...";
			this.mnuSavePlaylist.Click += new System.EventHandler(this.mnuSavePlaylist_Click);
			// 
			// mnuSep1
			// 
			this.mnuSep1.Name = "mnuSep1";
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuClearList
			// 
			this.mnuClearList.Name = "mnuClearList";
			this.mnuClearList.Text = "&Clear List";
			this.mnuClearList.Click += new System.EventHandler(this.mnuClearList_Click);
			// 
			// mnuRefresh
			// 
			this.mnuRefresh.Name = "mnuRefresh";
			this.mnuRefresh.Text = "&Refresh";
			this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
			// 
			// mnuFileList
			// 
			this.mnuFileList.Name = "mnuFileList";
			this.mnuFileList.Text = "&File List";
			this.mnuFileList.Click += new System.EventHandler(this.mnuFileList_Click);
			// 
			// mnuErrors
			// 
			this.mnuErrors.Name = "mnuErrors";
			this.mnuErrors.Text = "&Errors";
			this.mnuErrors.Click += new System.EventHandler(this.mnuErrors_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(720, 480);
			this.Controls.Add(this.mnsMain);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.mnsMain;
			this.Name = "frmMain";
			this.Text = "ID3 Editor";
			this.mnsMain.ResumeLayout(false);
			this.mnsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion

		private System.Windows.Forms.MenuStrip mnsMain;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuList;
		private System.Windows.Forms.ToolStripMenuItem mnuView;
		private System.Windows.Forms.ToolStripMenuItem mnuAddFiles;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenPlaylist;
		private System.Windows.Forms.ToolStripMenuItem mnuSavePlaylist;
		private System.Windows.Forms.ToolStripSeparator mnuSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuClearList;
		private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
		private System.Windows.Forms.ToolStripMenuItem mnuFileList;
		private System.Windows.Forms.ToolStripMenuItem mnuErrors;
	}
}

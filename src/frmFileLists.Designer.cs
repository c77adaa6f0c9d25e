namespace ID3_Editor
{
	partial class frmFileLists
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileLists));
			this.lsvFiles = new System.Windows.Forms.ListView();
			this.clhFileName = new System.Windows.Forms.ColumnHeader();
			this.clmFileSize = new System.Windows.Forms.ColumnHeader();
			this.clmID3Size = new System.Windows.Forms.ColumnHeader();
			this.clmPath = new System.Windows.Forms.ColumnHeader();
			this.cmsID3Info = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSave = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsGeneral = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsTextInformation = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsComments = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsIdentifiers = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsPopularimeter = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSellOwnerInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsLyric = new System.Windows.Forms.ToolStripMenuItem();
			this.imlButtons = new System.Windows.Forms.ImageList(this.components);
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.lblTotalLabel = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.cmsID3Info.SuspendLayout();
			this.SuspendLayout();
			// 
			// lsvFiles
			// 
			this.lsvFiles.AllowDrop = true;
			this.lsvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lsvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clhFileName,
			this.clmFileSize,
			this.clmID3Size,
			this.clmPath});
			this.lsvFiles.ContextMenuStrip = this.cmsID3Info;
			this.lsvFiles.FullRowSelect = true;
			this.lsvFiles.GridLines = true;
			this.lsvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lsvFiles.HideSelection = false;
			this.lsvFiles.Location = new System.Drawing.Point(12, 12);
			this.lsvFiles.Name = "lsvFiles";
			this.lsvFiles.ShowItemToolTips = true;
			this.lsvFiles.Size = new System.Drawing.Size(613, 229);
			this.lsvFiles.TabIndex = 0;
			this.lsvFiles.UseCompatibleStateImageBehavior = false;
			this.lsvFiles.View = System.Windows.Forms.View.Details;
			this.lsvFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lsvFiles_DragEnter);
			this.lsvFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lsvFiles_DragDrop);
			this.lsvFiles.DoubleClick += new System.EventHandler(this.lsvFiles_DoubleClick);
			// 
			// clhFileName
			// 
			this.clhFileName.Text = "File Name";
			this.clhFileName.Width = 150;
			// 
			// clmFileSize
			// 
			this.clmFileSize.Text = "File Size";
			this.clmFileSize.Width = 100;
			// 
			// clmID3Size
			// 
			this.clmID3Size.Text = "ID3 Size";
			this.clmID3Size.Width = 100;
			// 
			// clmPath
			// 
			this.clmPath.Tag = "Path";
			this.clmPath.Text = "Path";
			this.clmPath.Width = 200;
			// 
			// cmsID3Info
			// 
			this.cmsID3Info.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmsAdd,
			this.cmsRemove,
			this.cmsSave,
			this.cmsSep2,
			this.cmsGeneral,
			this.cmsTextInformation,
			this.cmsFiles,
			this.cmsComments,
			this.cmsIdentifiers,
			this.cmsPopularimeter,
			this.cmsSellOwnerInfo,
			this.cmsLyric});
			this.cmsID3Info.Name = "cmsID3Info";
			this.cmsID3Info.Size = new System.Drawing.Size(218, 274);
			this.cmsID3Info.Opening += new System.ComponentModel.CancelEventHandler(this.cmsID3Info_Opening);
			// 
			// cmsAdd
			// 
			this.cmsAdd.Name = "cmsAdd";
			this.cmsAdd.Size = new System.Drawing.Size(217, 22);
			this.cmsAdd.Tag = "M";
			this.cmsAdd.Text = "Add...";
			this.cmsAdd.Click += new System.EventHandler(this.cmsAdd_Click);
			// 
			// cmsRemove
			// 
			this.cmsRemove.Name = "cmsRemove";
			this.cmsRemove.Size = new System.Drawing.Size(217, 22);
			this.cmsRemove.Tag = "M";
			this.cmsRemove.Text = "Remove";
			this.cmsRemove.Click += new System.EventHandler(this.cmsRemove_Click);
			// 
			// cmsSave
			// 
			this.cmsSave.Name = "cmsSave";
			this.cmsSave.Size = new System.Drawing.Size(217, 22);
			this.cmsSave.Tag = "M";
			this.cmsSave.Text = "Save";
			this.cmsSave.Click += new System.EventHandler(this.cmsSave_Click);
			// 
			// cmsSep2
			// 
			this.cmsSep2.Name = "cmsSep2";
			this.cmsSep2.Size = new System.Drawing.Size(214, 6);
			// 
			// cmsGeneral
			// 
			this.cmsGeneral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.cmsGeneral.Name = "cmsGeneral";
			this.cmsGeneral.Size = new System.Drawing.Size(217, 22);
			this.cmsGeneral.Tag = "M";
			this.cmsGeneral.Text = "General...";
			this.cmsGeneral.Click += new System.EventHandler(this.cmsGeneral_Click);
			// 
			// cmsTextInformation
			// 
			this.cmsTextInformation.Name = "cmsTextInformation";
			this.cmsTextInformation.Size = new System.Drawing.Size(217, 22);
			this.cmsTextInformation.Tag = "M";
			this.cmsTextInformation.Text = "Text Information...";
			this.cmsTextInformation.Click += new System.EventHandler(this.cmsTextInformation_Click);
			// 
			// cmsFiles
			// 
			this.cmsFiles.Name = "cmsFiles";
			this.cmsFiles.Size = new System.Drawing.Size(217, 22);
			this.cmsFiles.Tag = "M";
			this.cmsFiles.Text = "Files...";
			this.cmsFiles.Click += new System.EventHandler(this.cmsFiles_Click);
			// 
			// cmsComments
			// 
			this.cmsComments.Name = "cmsComments";
			this.cmsComments.Size = new System.Drawing.Size(217, 22);
			this.cmsComments.Tag = "M";
			this.cmsComments.Text = "Comments and Term of use...";
			this.cmsComments.Click += new System.EventHandler(this.cmsComments_Click);
			// 
			// cmsIdentifiers
			// 
			this.cmsIdentifiers.Name = "cmsIdentifiers";
			this.cmsIdentifiers.Size = new System.Drawing.Size(217, 22);
			this.cmsIdentifiers.Tag = "M";
			this.cmsIdentifiers.Text = "Identifiers...";
			this.cmsIdentifiers.Click += new System.EventHandler(this.cmsIdentifiers_Click);
			// 
			// cmsPopularimeter
			// 
			this.cmsPopularimeter.Name = "cmsPopularimeter";
			this.cmsPopularimeter.Size = new System.Drawing.Size(217, 22);
			this.cmsPopularimeter.Text = "Popularimeter...";
			this.cmsPopularimeter.Click += new System.EventHandler(this.cmsPopularimeter_Click);
			// 
			// cmsSellOwnerInfo
			// 
			this.cmsSellOwnerInfo.Name = "cmsSellOwnerInfo";
			this.cmsSellOwnerInfo.Size = new System.Drawing.Size(217, 22);
			this.cmsSellOwnerInfo.Text = "Selling/Owner Information...";
			this.cmsSellOwnerInfo.Click += new System.EventHandler(this.cmsSellOwnerInfo_Click);
			// 
			// cmsLyric
			// 
			this.cmsLyric.Name = "cmsLyric";
			this.cmsLyric.Size = new System.Drawing.Size(217, 22);
			this.cmsLyric.Text = "Lyric...";
			this.cmsLyric.Click += new System.EventHandler(this.cmsLyric_Click);
			// 
			// imlButtons
			// 
			this.imlButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
			this.imlButtons.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imlButtons.Images.SetKeyName(0, "BuilderDialog_moveup.bmp");
			this.imlButtons.Images.SetKeyName(1, "BuilderDialog_movedown.bmp");
			// 
			// btnUp
			// 
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.ImageKey = "BuilderDialog_moveup.bmp";
			this.btnUp.ImageList = this.imlButtons;
			this.btnUp.Location = new System.Drawing.Point(631, 12);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(30, 23);
			this.btnUp.TabIndex = 1;
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.ImageKey = "BuilderDialog_movedown.bmp";
			this.btnDown.ImageList = this.imlButtons;
			this.btnDown.Location = new System.Drawing.Point(631, 42);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(30, 23);
			this.btnDown.TabIndex = 2;
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// lblTotalLabel
			// 
			this.lblTotalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTotalLabel.AutoSize = true;
			this.lblTotalLabel.Location = new System.Drawing.Point(12, 244);
			this.lblTotalLabel.Name = "lblTotalLabel";
			this.lblTotalLabel.Size = new System.Drawing.Size(105, 13);
			this.lblTotalLabel.TabIndex = 3;
			this.lblTotalLabel.Text = "Total number of files:";
			// 
			// lblTotal
			// 
			this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(123, 244);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(13, 13);
			this.lblTotal.TabIndex = 4;
			this.lblTotal.Text = "0";
			// 
			// frmFileLists
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(673, 266);
			this.Controls.Add(this.lblTotal);
			this.Controls.Add(this.lblTotalLabel);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.lsvFiles);
			this.Name = "frmFileLists";
			this.ShowIcon = false;
			this.Text = "Files";
			this.cmsID3Info.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion

		private System.Windows.Forms.ListView lsvFiles;
		private System.Windows.Forms.ColumnHeader clhFileName;
		private System.Windows.Forms.ColumnHeader clmFileSize;
		private System.Windows.Forms.ColumnHeader clmID3Size;
		private System.Windows.Forms.ColumnHeader clmPath;
		private System.Windows.Forms.ImageList imlButtons;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Label lblTotalLabel;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.ContextMenuStrip cmsID3Info;
		private System.Windows.Forms.ToolStripMenuItem cmsAdd;
		private System.Windows.Forms.ToolStripMenuItem cmsRemove;
		private System.Windows.Forms.ToolStripMenuItem cmsSave;
		private System.Windows.Forms.ToolStripSeparator cmsSep2;
		private System.Windows.Forms.ToolStripMenuItem cmsTextInformation;
		private System.Windows.Forms.ToolStripMenuItem cmsFiles;
		private System.Windows.Forms.ToolStripMenuItem cmsPopularimeter;
		private System.Windows.Forms.ToolStripMenuItem cmsSellOwnerInfo;
		private System.Windows.Forms.ToolStripMenuItem cmsIdentifiers;
		private System.Windows.Forms.ToolStripMenuItem cmsLyric;
		private System.Windows.Forms.ToolStripMenuItem cmsComments;
		private System.Windows.Forms.ToolStripMenuItem cmsGeneral;
	}
}

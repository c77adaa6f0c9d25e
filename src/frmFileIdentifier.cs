/*
 * Edits two parts of the ID3v2 tag held in the base form's Data: the music CD identifier, kept as
 * an "MCDI" binary frame, and the list of "UFID" private frames. The base form raises
 * ViewSingleData or ViewMultipleData to fill the controls, ClearForm to reset them, and
 * ReflectChanges or MultiReflectChanges to write them back. The list box holds the PrivateFrame
 * objects themselves, and the owner and data boxes write into the selected frame when they
 * validate. On write-back the tag's UFID frames are replaced by the list's frames, and the
 * checkbox decides whether the MCDI frame is kept or dropped.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using ID3;
using ID3.ID3v2Frames.BinaryFrames;

namespace ID3_Editor
{
    public class frmFileIdentifier : frmBaseForm
    {
        public frmFileIdentifier(ID3Info[] Data)
            : base(Data)
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, which owns ToolTipViewer, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private GroupBox grbMusicIdentifier;
        private BinaryBox btbMusicData;
        private Button btnMusicOpen;
        private Button btnMusicSave;
        private CheckBox chbMusicIdentifier;
        private GroupBox grbFileIdentifier;
        private Button btnFileRemove;
        private BinaryBox btbFileData;
        private Label lblFileData;
        private Button btnFileAdd;
        private Button btnFileOpen;
        private Button btnFileSave;
        private TextBox txtFileOwner;
        private Label lblFileOwner;
        private ListBox lsbFileIdentifier;
        private OpenFileDialog ofdOpenFile;
        private SaveFileDialog sfdSaveFile;
        private ToolTip ToolTipViewer;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbMusicIdentifier = new System.Windows.Forms.GroupBox();
            this.btbMusicData = new BinaryBox();
            this.btnMusicOpen = new System.Windows.Forms.Button();
            this.btnMusicSave = new System.Windows.Forms.Button();
            this.chbMusicIdentifier = new System.Windows.Forms.CheckBox();
            this.grbFileIdentifier = new System.Windows.Forms.GroupBox();
            this.btnFileRemove = new System.Windows.Forms.Button();
            this.btbFileData = new BinaryBox();
            this.lblFileData = new System.Windows.Forms.Label();
            this.btnFileAdd = new System.Windows.Forms.Button();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.btnFileSave = new System.Windows.Forms.Button();
            this.txtFileOwner = new System.Windows.Forms.TextBox();
            this.lblFileOwner = new System.Windows.Forms.Label();
            this.lsbFileIdentifier = new System.Windows.Forms.ListBox();
            this.ofdOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.sfdSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            this.grbMusicIdentifier.SuspendLayout();
            this.grbFileIdentifier.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(173, 307);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(254, 307);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(336, 312);
            this.txtFilePath.Size = new System.Drawing.Size(108, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(92, 307);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 307);
            // 
            // grbMusicIdentifier
            // 
            this.grbMusicIdentifier.Controls.Add(this.btbMusicData);
            this.grbMusicIdentifier.Controls.Add(this.btnMusicOpen);
            this.grbMusicIdentifier.Controls.Add(this.btnMusicSave);
            this.grbMusicIdentifier.Controls.Add(this.chbMusicIdentifier);
            this.grbMusicIdentifier.Location = new System.Drawing.Point(12, 12);
            this.grbMusicIdentifier.Name = "grbMusicIdentifier";
            this.grbMusicIdentifier.Size = new System.Drawing.Size(433, 105);
            this.grbMusicIdentifier.TabIndex = 5;
            this.grbMusicIdentifier.TabStop = false;
            this.grbMusicIdentifier.Text = "Music CD Identifier";
            // 
            // btbMusicData
            // 
            this.btbMusicData.Data = null;
            this.btbMusicData.Location = new System.Drawing.Point(130, 18);
            this.btbMusicData.MaxLength = 64;
            this.btbMusicData.Multiline = true;
            this.btbMusicData.Name = "btbMusicData";
            this.btbMusicData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.btbMusicData.Size = new System.Drawing.Size(297, 76);
            this.btbMusicData.TabIndex = 4;
            this.ToolTipViewer.SetToolTip(this.btbMusicData, "Data of Music CD Identifier");
            // 
            // btnMusicOpen
            // 
            this.btnMusicOpen.Location = new System.Drawing.Point(10, 42);
            this.btnMusicOpen.Name = "btnMusicOpen";
            this.btnMusicOpen.Size = new System.Drawing.Size(114, 23);
            this.btnMusicOpen.TabIndex = 2;
            this.btnMusicOpen.Text = "Open";
            this.ToolTipViewer.SetToolTip(this.btnMusicOpen, "Open Music CD Identifier from a file");
            this.btnMusicOpen.UseVisualStyleBackColor = true;
            this.btnMusicOpen.Click += new System.EventHandler(this.btnMusicOpen_Click);
            // 
            // btnMusicSave
            // 
            this.btnMusicSave.Location = new System.Drawing.Point(10, 71);
            this.btnMusicSave.Name = "btnMusicSave";
            this.btnMusicSave.Size = new System.Drawing.Size(114, 23);
            this.btnMusicSave.TabIndex = 3;
            this.btnMusicSave.Text = "Save";
            this.ToolTipViewer.SetToolTip(this.btnMusicSave, "Save Music CD Identifier to file");
            this.btnMusicSave.UseVisualStyleBackColor = true;
            this.btnMusicSave.Click += new System.EventHandler(this.btnMusicSave_Click);
            // 
            // chbMusicIdentifier
            // 
            this.chbMusicIdentifier.AutoSize = true;
            this.chbMusicIdentifier.Location = new System.Drawing.Point(6, 19);
            this.chbMusicIdentifier.Name = "chbMusicIdentifier";
            this.chbMusicIdentifier.Size = new System.Drawing.Size(118, 17);
            this.chbMusicIdentifier.TabIndex = 0;
            this.chbMusicIdentifier.Text = "Music CD Identifier:";
            this.ToolTipViewer.SetToolTip(this.chbMusicIdentifier, "Indicate if file must contain Music CD Identifier");
            this.chbMusicIdentifier.UseVisualStyleBackColor = true;
            this.chbMusicIdentifier.CheckedChanged += new System.EventHandler(this.chbMusicIdentifier_CheckedChanged);
            // 
            // grbFileIdentifier
            // 
            this.grbFileIdentifier.Controls.Add(this.btnFileRemove);
            this.grbFileIdentifier.Controls.Add(this.btbFileData);
            this.grbFileIdentifier.Controls.Add(this.lblFileData);
            this.grbFileIdentifier.Controls.Add(this.btnFileAdd);
            this.grbFileIdentifier.Controls.Add(this.btnFileOpen);
            this.grbFileIdentifier.Controls.Add(this.btnFileSave);
            this.grbFileIdentifier.Controls.Add(this.txtFileOwner);
            this.grbFileIdentifier.Controls.Add(this.lblFileOwner);
            this.grbFileIdentifier.Controls.Add(this.lsbFileIdentifier);
            this.grbFileIdentifier.Location = new System.Drawing.Point(12, 123);
            this.grbFileIdentifier.Name = "grbFileIdentifier";
            this.grbFileIdentifier.Size = new System.Drawing.Size(433, 174);
            this.grbFileIdentifier.TabIndex = 6;
            this.grbFileIdentifier.TabStop = false;
            this.grbFileIdentifier.Text = "Unique File Identifiers";
            // 
            // btnFileRemove
            // 
            this.btnFileRemove.Location = new System.Drawing.Point(57, 143);
            this.btnFileRemove.Name = "btnFileRemove";
            this.btnFileRemove.Size = new System.Drawing.Size(69, 23);
            this.btnFileRemove.TabIndex = 11;
            this.btnFileRemove.Text = "&Remove";
            this.ToolTipViewer.SetToolTip(this.btnFileRemove, "Remove selected file identifier");
            this.btnFileRemove.UseVisualStyleBackColor = true;
            this.btnFileRemove.Click += new System.EventHandler(this.btnFileRemove_Click);
            // 
            // btbFileData
            // 
            this.btbFileData.Data = null;
            this.btbFileData.Location = new System.Drawing.Point(185, 39);
            this.btbFileData.MaxLength = 64;
            this.btbFileData.Multiline = true;
            this.btbFileData.Name = "btbFileData";
            this.btbFileData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.btbFileData.Size = new System.Drawing.Size(242, 98);
            this.btbFileData.TabIndex = 10;
            this.ToolTipViewer.SetToolTip(this.btbFileData, "Data of selected identifier");
            this.btbFileData.Validated += new System.EventHandler(this.btbFileData_Validated);
            // 
            // lblFileData
            // 
            this.lblFileData.AutoSize = true;
            this.lblFileData.Location = new System.Drawing.Point(132, 42);
            this.lblFileData.Name = "lblFileData";
            this.lblFileData.Size = new System.Drawing.Size(33, 13);
            this.lblFileData.TabIndex = 6;
            this.lblFileData.Text = "Data:";
            // 
            // btnFileAdd
            // 
            this.btnFileAdd.Location = new System.Drawing.Point(6, 143);
            this.btnFileAdd.Name = "btnFileAdd";
            this.btnFileAdd.Size = new System.Drawing.Size(45, 23);
            this.btnFileAdd.TabIndex = 1;
            this.btnFileAdd.Text = "Add";
            this.ToolTipViewer.SetToolTip(this.btnFileAdd, "Add new file identifier to list");
            this.btnFileAdd.UseVisualStyleBackColor = true;
            this.btnFileAdd.Click += new System.EventHandler(this.btnFileAdd_Click);
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Location = new System.Drawing.Point(185, 143);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(75, 23);
            this.btnFileOpen.TabIndex = 8;
            this.btnFileOpen.Text = "Open";
            this.ToolTipViewer.SetToolTip(this.btnFileOpen, "Open data of selected identifier from file");
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // btnFileSave
            // 
            this.btnFileSave.Location = new System.Drawing.Point(266, 143);
            this.btnFileSave.Name = "btnFileSave";
            this.btnFileSave.Size = new System.Drawing.Size(75, 23);
            this.btnFileSave.TabIndex = 9;
            this.btnFileSave.Text = "Save";
            this.ToolTipViewer.SetToolTip(this.btnFileSave, "Save data of selected identifier to file");
            this.btnFileSave.UseVisualStyleBackColor = true;
            this.btnFileSave.Click += new System.EventHandler(this.btnFileSave_Click);
            // 
            // txtFileOwner
            // 
            this.txtFileOwner.Location = new System.Drawing.Point(185, 13);
            this.txtFileOwner.Name = "txtFileOwner";
            this.txtFileOwner.Size = new System.Drawing.Size(100, 20);
            this.txtFileOwner.TabIndex = 3;
            this.ToolTipViewer.SetToolTip(this.txtFileOwner, "Owner of selected identifier");
            this.txtFileOwner.Validated += new System.EventHandler(this.txtFileOwner_Validated);
            this.txtFileOwner.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileOwner_Validating);
            // 
            // lblFileOwner
            // 
            this.lblFileOwner.AutoSize = true;
            this.lblFileOwner.Location = new System.Drawing.Point(132, 16);
            this.lblFileOwner.Name = "lblFileOwner";
            this.lblFileOwner.Size = new System.Drawing.Size(41, 13);
            this.lblFileOwner.TabIndex = 2;
            this.lblFileOwner.Text = "Owner:";
            // 
            // lsbFileIdentifier
            // 
            this.lsbFileIdentifier.FormattingEnabled = true;
            this.lsbFileIdentifier.Location = new System.Drawing.Point(6, 16);
            this.lsbFileIdentifier.Name = "lsbFileIdentifier";
            this.lsbFileIdentifier.Size = new System.Drawing.Size(120, 121);
            this.lsbFileIdentifier.TabIndex = 0;
            this.ToolTipViewer.SetToolTip(this.lsbFileIdentifier, "List of file identifiers");
            this.lsbFileIdentifier.SelectedIndexChanged += new System.EventHandler(this.lsbFileIdentifier_SelectedIndexChanged);
            // 
            // ofdOpenFile
            // 
            this.ofdOpenFile.Filter = "File Owner files (*.fow)|*.fow|All files|*.*";
            this.ofdOpenFile.Title = "File Owner";
            // 
            // sfdSaveFile
            // 
            this.sfdSaveFile.Filter = "File Owner files (*.fow)|*.fow|All files|*.*";
            this.sfdSaveFile.Title = "Save File Owner";
            // 
            // frmFileIdentifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(456, 342);
            this.Controls.Add(this.grbFileIdentifier);
            this.Controls.Add(this.grbMusicIdentifier);
            this.hlpHelp.SetHelpKeyword(this, "File Identifier Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmFileIdentifier";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "File Identifier";
            this.ViewMultipleData += new ID3_Editor.DataEventHandler(this.frmFileIdentifier_ViewMultipleData);
            this.ViewSingleData += new ID3_Editor.DataEventHandler(this.frmFileIdentifier_ViewSingleData);
            this.ClearForm += new System.EventHandler<ID3_Editor.ClearEventArgs>(this.frmFileIdentifier_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmFileIdentifier_ReflectChanges);
            this.MultiReflectChanges += new EventHandler(frmFileIdentifier_MultiReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.grbMusicIdentifier, 0);
            this.Controls.SetChildIndex(this.grbFileIdentifier, 0);
            this.grbMusicIdentifier.ResumeLayout(false);
            this.grbMusicIdentifier.PerformLayout();
            this.grbFileIdentifier.ResumeLayout(false);
            this.grbFileIdentifier.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Adds a UFID frame with an empty owner and no data. Selecting it raises
        /// SelectedIndexChanged, which enables the editing controls and shows the new frame, and
        /// the owner box then gets focus so a name can be typed at once.
        /// </summary>
        private void btnFileAdd_Click(object sender, EventArgs e)
        {
            lsbFileIdentifier.Items.Add(new PrivateFrame("UFID", FrameFlags.None, "", null));
            lsbFileIdentifier.SelectedIndex = lsbFileIdentifier.Items.Count - 1;
            txtFileOwner.SelectAll();
            txtFileOwner.Focus();
        }

        private void btnFileSave_Click(object sender, EventArgs e)
        {
            // The owner is suggested as the file name, with the .fow extension and '_' for the
            // characters that a file name can't hold.
            sfdSaveFile.FileName = string.Join("_", (txtFileOwner.Text + ".fow").Split('\\', '/', ':', '*', '?', '"', '<', '>', '|'));
            // Saves the bytes currently in the data box, not the frame's stream. For an owner
            // "a/b:c" the suggested name is "a_b_c.fow".
            if (sfdSaveFile.ShowDialog() == DialogResult.OK) btbFileData.Save(sfdSaveFile.FileName);
        }

        private void btnMusicOpen_Click(object sender, EventArgs e)
        {
            // Only fills the box. The MCDI frame itself is built from these bytes in
            // ReflectChanges, and only while the checkbox is checked.
            if (ofdOpenFile.ShowDialog() == DialogResult.OK) btbMusicData.Load(ofdOpenFile.FileName);
        }

        private void btnMusicSave_Click(object sender, EventArgs e)
        {
            if (sfdSaveFile.ShowDialog() == DialogResult.OK) btbMusicData.Save(sfdSaveFile.FileName);
        }

        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            if (ofdOpenFile.ShowDialog() == DialogResult.OK)
            {
                btbFileData.Load(ofdOpenFile.FileName);
                // Loading changes the box in code, without focus leaving it, so Validated would
                // not fire. Calling the handler directly stores the loaded bytes in the selected
                // frame.
                btbFileData_Validated(null, null);
            }
        }

        /// <summary>
        /// Also called with null arguments after the form is filled, to set the enabled state. With
        /// no selection (-1) the per-identifier controls are disabled; otherwise the selected
        /// frame's data and owner are shown.
        /// </summary>
        private void lsbFileIdentifier_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsbFileIdentifier.SelectedIndex == -1)
                FileEnabled(false);
            else
            {
                FileEnabled(true);
                PrivateFrame Frame = (PrivateFrame)lsbFileIdentifier.SelectedItem;
                if (Frame.Data != null)
                {
                    Frame.Data.Seek(0, SeekOrigin.Begin);
                    btbFileData.Data = Frame.Data.ToArray();
                }
                else btbFileData.Clear();
                txtFileOwner.Text = Frame.OwnerIdentifier;
            }
        }

        private void btnFileRemove_Click(object sender, EventArgs e)
        {
            // The Remove button is only enabled while an item is selected (see FileEnabled). The
            // frame leaves the tag only when ReflectChanges rebuilds the UFID frames.
            lsbFileIdentifier.Items.RemoveAt(lsbFileIdentifier.SelectedIndex);
        }


        /// <summary>
        /// Setting DisplayMember and then resetting it makes the list box rebuild its item texts,
        /// so the edited owner is shown.
        /// </summary>
        private void txtFileOwner_Validated(object sender, EventArgs e)
        {
            lsbFileIdentifier.DisplayMember = "A";
            lsbFileIdentifier.DisplayMember = "";
        }

        /// <summary>
        /// Keeps owners unique within the list, using a case-sensitive comparison. With items "x"
        /// and "y" and "y" selected, typing "x" matches item 0, shows the error and cancels, so
        /// focus stays in the box. The owner is written to the frame only when no other item has
        /// it.
        /// </summary>
        private void txtFileOwner_Validating(object sender, CancelEventArgs e)
        {
            if (lsbFileIdentifier.SelectedIndex == -1) return;
            for (int i = 0; i < lsbFileIdentifier.Items.Count; i++)
            {
                if (i == lsbFileIdentifier.SelectedIndex) continue;
                if (((PrivateFrame)lsbFileIdentifier.Items[i]).OwnerIdentifier == txtFileOwner.Text)
                {
                    MessageBox.Show("This owner identifier used by another one, choose another Identifier", "File Identifier", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            ((PrivateFrame)lsbFileIdentifier.SelectedItem).OwnerIdentifier = txtFileOwner.Text;
        }

        /// <summary>
        /// Null data in the box is stored as null, which SelectedIndexChanged later shows as a
        /// cleared box.
        /// </summary>
        private void btbFileData_Validated(object sender, EventArgs e)
        {
            if (lsbFileIdentifier.SelectedIndex == -1) return;
            if (btbFileData.Data == null) ((PrivateFrame)lsbFileIdentifier.SelectedItem).Data = null;
            else ((PrivateFrame)lsbFileIdentifier.SelectedItem).Data = new MemoryStream(btbFileData.Data);
        }

        /// <summary>
        /// The list receives the tag's own frame objects, so edits change them in place. The two
        /// handlers are called at the end to set the enabled state of both groups.
        /// </summary>
        private void frmFileIdentifier_ViewSingleData()
        {
            if (Data.ID3v2Info.MusicCDIdentifier == null) chbMusicIdentifier.Checked = false;
            else
            {
                chbMusicIdentifier.Checked = true;
                btbMusicData.Data = Data.ID3v2Info.MusicCDIdentifier.Data.ToArray();
            }
            foreach (PrivateFrame Frame in Data.ID3v2Info.PrivateFrames.Items)
            {
                if (Frame.FrameID == "UFID") lsbFileIdentifier.Items.Add(Frame);
            }
            lsbFileIdentifier_SelectedIndexChanged(null, null);
            chbMusicIdentifier_CheckedChanged(null, null);
        }

        /// <summary>
        /// Unchecking keeps the bytes in the box, but ReflectChanges then sets the MCDI frame to
        /// null.
        /// </summary>
        private void chbMusicIdentifier_CheckedChanged(object sender, EventArgs e)
        {
            btbMusicData.Enabled = chbMusicIdentifier.Checked;
            btnMusicOpen.Enabled = chbMusicIdentifier.Checked;
            btnMusicSave.Enabled = chbMusicIdentifier.Checked;
        }

        /// <summary>
        /// Toggles every control that edits the selected identifier; the list and the Add button
        /// stay enabled.
        /// </summary>
        private void FileEnabled(bool Enabled)
        {
            lblFileOwner.Enabled = Enabled;
            txtFileOwner.Enabled = Enabled;
            lblFileData.Enabled = Enabled;
            btbFileData.Enabled = Enabled;
            btnFileOpen.Enabled = Enabled;
            btnFileSave.Enabled = Enabled;
            btnFileRemove.Enabled = Enabled;
        }

        /// <summary>
        /// The MCDI frame is written only when the box has data and the checkbox is checked. UFID
        /// frames in the tag are removed and the list's frames are added afterwards, in list order,
        /// so entries removed from the list leave the tag.
        /// </summary>
        private void frmFileIdentifier_ReflectChanges(object sender, EventArgs e)
        {
            byte[] ArData = btbMusicData.Data;
            if (ArData != null && chbMusicIdentifier.Checked) Data.ID3v2Info.MusicCDIdentifier = new BinaryFrame("MCDI", FrameFlags.None, new MemoryStream(ArData));
            else Data.ID3v2Info.MusicCDIdentifier = null;
            foreach (PrivateFrame Frame in Data.ID3v2Info.PrivateFrames.Items)
            {
                if (Frame.FrameID != "UFID") continue;
                Data.ID3v2Info.PrivateFrames.Remove(Frame);
            }
            foreach (PrivateFrame Frame in lsbFileIdentifier.Items)
            {
                Data.ID3v2Info.PrivateFrames.Add(Frame);
            }
        }

        private void frmFileIdentifier_MultiReflectChanges(object sender, EventArgs e)
        {
            // Multi-file mode writes back through the same handler as single-file mode.
            frmFileIdentifier_ReflectChanges(null, null);
        }

        /// <summary>
        /// The ClearEventArgs are not used; every call resets the list, both data boxes and the
        /// owner text.
        /// </summary>
        private void frmFileIdentifier_ClearForm(object sender, ClearEventArgs e)
        {
            lsbFileIdentifier.Items.Clear();
            btbFileData.Data = null;
            btbMusicData.Data = null;
            txtFileOwner.Text = "";
        }

        private void frmFileIdentifier_ViewMultipleData()
        {
            // Any result from Equality.HaveV2 other than 1 in multi mode shows the error and
            // closes the form. Otherwise no frames are loaded, and only the enabled state is
            // refreshed.
            if (IsMultiMode && Equality.HaveV2(DataArray) != 1)
            {
                MessageBox.Show("All of selected file must have ID3v2", "ID3v2", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            else
            {
                lsbFileIdentifier_SelectedIndexChanged(null, null);
                chbMusicIdentifier_CheckedChanged(null, null);
            }
        }

    }
}

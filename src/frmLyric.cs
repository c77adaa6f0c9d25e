/*
 * Edits a tag's lyric frames through the events of frmBaseForm. ClearForm empties the list,
 * ViewSingleData fills it with the tag's USLT frames, selecting one loads its fields, and each
 * editor box writes back into the selected frame when it loses focus. Only the single-file events
 * are subscribed, so with several files the list stays empty and OK changes no tag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ID3;
using ID3.ID3v2Frames.TextFrames;

namespace ID3_Editor
{
    /// <summary>
    /// Dialog for the USLT frames (unsynchronised lyrics) of one file. The list box holds the
    /// frame objects themselves, so the editor changes the selected frame in place, and OK writes
    /// the list back into the tag, leaving its comments alone.
    /// </summary>
    public class frmLyric : frmBaseForm
    {
        private ListBox lsbLyrics;
        private Button btnAdd;
        private Button btnRemove;
        private GroupBox grpEditor;
        private Label lblLanguage;
        private LanguageBox lnbLanguage;
        private Label lblDescription;
        private TextBox txtDescription;
        private TextBox txtText;
        private ToolTip ToolTipViewer;
        private System.ComponentModel.IContainer components = null;

        public frmLyric(ID3Info[] Data)
            : base(Data)
        {
            InitializeComponent();
        }

        #region Event Handler

        private void lsbLyrics_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The editor and Remove work only while something is selected.
            grpEditor.Enabled = lsbLyrics.SelectedIndex != -1;
            btnRemove.Enabled = lsbLyrics.SelectedIndex != -1;
            if (lsbLyrics.SelectedIndex == -1) return;
            TextWithLanguageFrame Frame = (TextWithLanguageFrame)lsbLyrics.SelectedItem;
            lnbLanguage.Language = Frame.Language.LanguageID;
            txtDescription.Text = Frame.Description;
            txtText.Text = Frame.Text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new lyric starts empty, in Latin-1 and with language ENG; its encoding is chosen
            // again on OK anyway. Selecting it below fills the editor through
            // SelectedIndexChanged.
            lsbLyrics.Items.Add(new TextWithLanguageFrame("USLT", FrameFlags.None, "", "", TextEncodings.ISO_8859_1, "ENG"));
            lsbLyrics.SelectedIndex = lsbLyrics.Items.Count - 1;
            txtDescription.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lsbLyrics.Items.RemoveAt(lsbLyrics.SelectedIndex);
            // Removing the selected item does not always raise SelectedIndexChanged.
            lsbLyrics_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Two lyrics may not have both the same language and the same description. A repeated
        /// pair is refused and cancels validation, so focus stays in the box being edited.
        /// </summary>
        private bool IsRepeated(CancelEventArgs e)
        {
            // Language is compared without case and description with case, and the selected item
            // itself is skipped. ENG with an empty description repeats eng with an empty one, but
            // the descriptions a and A differ.
            for (int i = 0; i < lsbLyrics.Items.Count; i++)
            {
                if (i == lsbLyrics.SelectedIndex) continue;
                TextWithLanguageFrame Frame = (TextWithLanguageFrame)lsbLyrics.Items[i];
                if (string.Compare(Frame.Language.LanguageID, lnbLanguage.Language, true) == 0 && Frame.Description == txtDescription.Text)
                {
                    MessageBox.Show("Another lyric has the same language and description, choose another one", "Lyric", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return true;
                }
            }
            return false;
        }

        private void txtDescription_Validating(object sender, CancelEventArgs e)
        {
            // A repeated pair returns before anything is stored, so the frame keeps its old value.
            if (lsbLyrics.SelectedIndex == -1 || IsRepeated(e)) return;
            ((TextWithLanguageFrame)lsbLyrics.SelectedItem).Description = txtDescription.Text;
            // The list shows each frame's ToString, which includes the language and description,
            // so it must be refreshed after either changes.
            UpdateView();
        }

        private void lnbLanguage_Validating(object sender, CancelEventArgs e)
        {
            if (lsbLyrics.SelectedIndex == -1 || IsRepeated(e)) return;
            ((TextWithLanguageFrame)lsbLyrics.SelectedItem).Language.LanguageID = lnbLanguage.Language;
            UpdateView();
        }

        /// <summary>
        /// Text has no rule to check, so it is stored on Validated, after focus leaves the box.
        /// </summary>
        private void txtText_Validated(object sender, EventArgs e)
        {
            if (lsbLyrics.SelectedIndex == -1) return;
            ((TextWithLanguageFrame)lsbLyrics.SelectedItem).Text = txtText.Text;
        }

        /// <summary>
        /// Setting DisplayMember to a different value and then back makes the ListBox re-read each
        /// item's text after a frame has changed in place.
        /// </summary>
        private void UpdateView()
        {
            lsbLyrics.DisplayMember = "A";
            lsbLyrics.DisplayMember = "";
        }

        #endregion

        #region Data Event Handler

        private void frmLyric_ClearForm(object sender, ClearEventArgs e)
        {
            lsbLyrics.Items.Clear();
            // Goes back to the language box's first entry.
            lnbLanguage.SelectedIndex = 0;
            txtDescription.Text = "";
            txtText.Text = "";
        }

        private void frmLyric_ViewSingleData()
        {
            // TextWithLanguageFrames also holds comments, so only the USLT frames are listed.
            foreach (TextWithLanguageFrame Frame in Data.ID3v2Info.TextWithLanguageFrames.Items)
            {
                if (Frame.FrameID == "USLT") lsbLyrics.Items.Add(Frame);
            }
            // Called directly so that the editor starts disabled, with nothing selected.
            lsbLyrics_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Each lyric is written in ISO-8859-1 when its description and text are both ASCII, and
        /// in UTF-16 otherwise. The tag's USLT frames are then replaced by the listed ones.
        /// </summary>
        private void frmLyric_ReflectChanges(object sender, EventArgs e)
        {
            // Both fields must pass Program.IsAscii; a single failing field makes the whole frame
            // UTF-16 with BOM.
            foreach (TextWithLanguageFrame Frame in lsbLyrics.Items)
            {
                if (Program.IsAscii(Frame.Description) && Program.IsAscii(Frame.Text))
                    Frame.TextEncoding = TextEncodings.ISO_8859_1;
                else
                    Frame.TextEncoding = TextEncodings.UTF16_With_BOM;
            }
            // Only the USLT frames are taken out; the listed frames, which are the same objects,
            // then go back in.
            foreach (TextWithLanguageFrame Frame in Data.ID3v2Info.TextWithLanguageFrames.Items)
            {
                if (Frame.FrameID == "USLT")
                    Data.ID3v2Info.TextWithLanguageFrames.Remove(Frame);
            }
            foreach (TextWithLanguageFrame Frame in lsbLyrics.Items)
                Data.ID3v2Info.TextWithLanguageFrames.Add(Frame);
        }

        #endregion

        /// <summary>
        /// components owns ToolTipViewer, so disposing it frees the tooltips.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Positions the inherited buttons, which the base form leaves unplaced, and subscribes
        /// only ViewSingleData, ClearForm and ReflectChanges. The language box's design value XXX
        /// is replaced when ClearForm selects its first entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lsbLyrics = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.grpEditor = new System.Windows.Forms.GroupBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lnbLanguage = new LanguageBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            this.grpEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(173, 310);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(254, 310);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(336, 315);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(92, 310);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 310);
            // 
            // lsbLyrics
            // 
            this.lsbLyrics.FormattingEnabled = true;
            this.lsbLyrics.Location = new System.Drawing.Point(12, 12);
            this.lsbLyrics.Name = "lsbLyrics";
            this.lsbLyrics.Size = new System.Drawing.Size(156, 251);
            this.lsbLyrics.TabIndex = 0;
            this.ToolTipViewer.SetToolTip(this.lsbLyrics, "List of lyrics");
            this.lsbLyrics.SelectedIndexChanged += new System.EventHandler(this.lsbLyrics_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 270);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.ToolTipViewer.SetToolTip(this.btnAdd, "Add new lyric to list");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(93, 270);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.ToolTipViewer.SetToolTip(this.btnRemove, "Remove selected lyric from list");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // grpEditor
            // 
            this.grpEditor.Controls.Add(this.lblLanguage);
            this.grpEditor.Controls.Add(this.lnbLanguage);
            this.grpEditor.Controls.Add(this.lblDescription);
            this.grpEditor.Controls.Add(this.txtDescription);
            this.grpEditor.Controls.Add(this.txtText);
            this.grpEditor.Location = new System.Drawing.Point(174, 6);
            this.grpEditor.Name = "grpEditor";
            this.grpEditor.Size = new System.Drawing.Size(372, 287);
            this.grpEditor.TabIndex = 3;
            this.grpEditor.TabStop = false;
            this.grpEditor.Text = "Editor";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(6, 22);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(58, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Language:";
            // 
            // lnbLanguage
            // 
            this.lnbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lnbLanguage.FormattingEnabled = true;
            this.lnbLanguage.Language = "XXX";
            this.lnbLanguage.Location = new System.Drawing.Point(75, 19);
            this.lnbLanguage.Name = "lnbLanguage";
            this.lnbLanguage.Size = new System.Drawing.Size(202, 21);
            this.lnbLanguage.TabIndex = 1;
            this.ToolTipViewer.SetToolTip(this.lnbLanguage, "Language of lyric");
            this.lnbLanguage.Validating += new System.ComponentModel.CancelEventHandler(this.lnbLanguage_Validating);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 49);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(75, 46);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(202, 20);
            this.txtDescription.TabIndex = 3;
            this.ToolTipViewer.SetToolTip(this.txtDescription, "Description of lyric");
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txtDescription_Validating);
            // 
            // txtText
            // 
            this.txtText.AcceptsReturn = true;
            this.txtText.Location = new System.Drawing.Point(9, 72);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(357, 209);
            this.txtText.TabIndex = 4;
            this.ToolTipViewer.SetToolTip(this.txtText, "Text of lyric");
            this.txtText.Validated += new System.EventHandler(this.txtText_Validated);
            // 
            // frmLyric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 345);
            this.Controls.Add(this.lsbLyrics);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.grpEditor);
            this.hlpHelp.SetHelpKeyword(this, "Lyric Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmLyric";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "Lyric";
            this.ViewSingleData += new ID3_Editor.DataEventHandler(this.frmLyric_ViewSingleData);
            this.ClearForm += new System.EventHandler<ID3_Editor.ClearEventArgs>(this.frmLyric_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmLyric_ReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.lsbLyrics, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.grpEditor, 0);
            this.grpEditor.ResumeLayout(false);
            this.grpEditor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

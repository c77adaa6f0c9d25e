/*
 * Edits the comment (COMM) and term-of-use frames of an ID3v2 tag through a list box that holds
 * the frame objects themselves. Selecting an item loads its fields into the editor group, and the
 * Validating and Validated handlers write edits straight back into the selected frame. A comment
 * must have a description unused by other comments, and a term of use must have a language unused
 * by other terms of use. On reflect, each frame gets an encoding and the tag's COMM and
 * term-of-use frames are replaced by the list contents. Any listed frame whose ID is not COMM is
 * treated as a TermOfUseFrame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ID3;
using ID3.ID3v2Frames.TextFrames;

namespace ID3_Editor
{
    /// <summary>
    /// Relies on frmBaseForm for Data, DataArray, IsMultiMode, the navigation and file path
    /// controls, and the view, clear and reflect events hooked up at the end of
    /// InitializeComponent.
    /// </summary>
    public class frmComment : frmBaseForm
    {
        private System.Windows.Forms.GroupBox grpEditor;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.CheckBox chbURightToLeft;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label lblLanguage;
        private LanguageBox lnbLanguage;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Items are live Frame objects, so edits change them in place and they are added back to
        /// the tag on reflect.
        /// </summary>
        private System.Windows.Forms.ListBox lsbFrames;
        private System.Windows.Forms.ContextMenuStrip cmsAddMenu;
        private System.Windows.Forms.ToolStripMenuItem cmsAddComment;
        private System.Windows.Forms.ToolStripMenuItem cmsAddTermOfUse;
        private System.Windows.Forms.ToolTip ToolTipViewer;
        private System.ComponentModel.IContainer components = null;

        public frmComment(ID3Info[] Data) : base(Data)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also called directly with null arguments to refresh the editor. With no selection, the
        /// editor and Remove are disabled, which keeps Remove from running with index -1.
        /// </summary>
        private void lsbFrames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsbFrames.SelectedIndex == -1)
            {
                grpEditor.Enabled = false;
                btnRemove.Enabled = false;
            }
            else
            {
                grpEditor.Enabled = true;
                btnRemove.Enabled = true;
                if (((Frame)lsbFrames.SelectedItem).FrameID == "COMM")
                {
                    txtType.Text = "Comment";

                    txtDescription.Enabled = true;
                    txtDescription.Text =
                        ((TextWithLanguageFrame)lsbFrames.SelectedItem).Description;
                    
                    lnbLanguage.Language = ((TextWithLanguageFrame)lsbFrames.SelectedItem).Language.LanguageID;

                    txtText.Text = ((TextWithLanguageFrame)lsbFrames.SelectedItem).Text;
                }
                else
                {
                    // Description is disabled and blanked because this code reads and writes no
                    // description on a TermOfUseFrame.
                    txtType.Text = "Term of use";

                    txtDescription.Enabled = false;
                    txtDescription.Text = "";
                    
                    lnbLanguage.Language = ((TermOfUseFrame)lsbFrames.SelectedItem).Language.LanguageID;

                    txtText.Text = ((TermOfUseFrame)lsbFrames.SelectedItem).Text;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            cmsAddMenu.Show(btnAdd, 0, btnAdd.Height);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            lsbFrames.Items.Clear();
            // Called by hand so the editor and Remove button are disabled once the list is empty.
            lsbFrames_SelectedIndexChanged(null,null);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lsbFrames.Items.RemoveAt(lsbFrames.SelectedIndex);
        }

        /// <summary>
        /// Runs when the language box loses focus. For a term of use, it scans every other USER
        /// item; a match on language ID shows an error and cancels, which keeps focus in the box
        /// and leaves the frame's language unchanged. A comment takes any language.
        /// </summary>
        private void lnbLanguage_Validating(object sender, CancelEventArgs e)
        {
            if (((Frame)lsbFrames.SelectedItem).FrameID == "USER")
            {
                for (int i = lsbFrames.Items.Count - 1; i >= 0; i--)
                {
                    if (i != lsbFrames.SelectedIndex)
                    {
                        if (((Frame)lsbFrames.Items[i]).FrameID == "USER")
                        {
                            if (((TermOfUseFrame)lsbFrames.Items[i]).Language.LanguageID == lnbLanguage.Language)
                            {
                                MessageBox.Show(
                                    "Each term of use most have own language. language can't repeat in 'Term of use'",
                                    "Language", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                ((TermOfUseFrame) lsbFrames.SelectedItem).Language.LanguageID = lnbLanguage.Language;
                UpdateView();

            }
            else
            {
                ((TextWithLanguageFrame) lsbFrames.SelectedItem).Language.LanguageID = lnbLanguage.Language;
                UpdateView();
            }
        }

        /// <summary>
        /// Switching DisplayMember to another value and back makes the list re-read each item's
        /// text, so an edited frame's new values appear.
        /// </summary>
        private void UpdateView()
        {
            lsbFrames.DisplayMember = "A";
            lsbFrames.DisplayMember = "";

        }

        /// <summary>
        /// Changes only how the text box shows text; nothing is stored in the frame.
        /// </summary>
        private void chbURightToLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (chbURightToLeft.Checked)
                txtText.RightToLeft = RightToLeft.Yes;
            else
                txtText.RightToLeft = RightToLeft.No;
        }

        /// <summary>
        /// Compares the description with every other COMM item using an exact, case-sensitive
        /// match. Two new comments both left with an empty description collide: for items [COMM "",
        /// COMM ""] with index 1 selected, i=0 matches "" and the edit is cancelled.
        /// </summary>
        private void txtDescription_Validating(object sender, CancelEventArgs e)
        {
            for (int i = lsbFrames.Items.Count - 1; i >= 0; i--)
            {
                if (i != lsbFrames.SelectedIndex)
                {
                    if (((Frame)lsbFrames.Items[i]).FrameID == "COMM")
                    {
                        if (txtDescription.Text == ((TextWithLanguageFrame)lsbFrames.Items[i]).Description)
                        {
                            MessageBox.Show("This description is used by another comment.", "Description",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            ((TextWithLanguageFrame)lsbFrames.SelectedItem).Description = txtDescription.Text;
            UpdateView();
        }

        /// <summary>
        /// Text is stored without any check; the frame ID decides which frame type to cast to.
        /// </summary>
        private void txtText_Validated(object sender, EventArgs e)
        {
            if(((Frame)lsbFrames.SelectedItem).FrameID=="COMM")
            ((TextWithLanguageFrame)lsbFrames.SelectedItem).Text = txtText.Text;
            else
                ((TermOfUseFrame)lsbFrames.SelectedItem).Text = txtText.Text;

        }

        private void cmsAddComment_Click(object sender, EventArgs e)
        {
            // The new comment starts with an empty description and text, Latin-1 encoding and
            // language ENG. Selecting it loads it into the editor through SelectedIndexChanged,
            // and focusing the description means its uniqueness check runs when the user leaves
            // that field.
            lsbFrames.Items.Add(new TextWithLanguageFrame("COMM", 0, "", "", TextEncodings.ISO_8859_1, "ENG"));
            lsbFrames.SelectedIndex = lsbFrames.Items.Count - 1;
            txtDescription.Focus();
        }

        private void cmsAddTermOfUse_Click(object sender, EventArgs e)
        {
            // Focus moves to the language box so the duplicate-language check runs once the user
            // leaves it.
            lsbFrames.Items.Add(new TermOfUseFrame(0, "", TextEncodings.ISO_8859_1, "ENG"));
            lsbFrames.SelectedIndex = lsbFrames.Items.Count - 1;
            lnbLanguage.Focus();
        }

        /// <summary>
        /// Picks ISO-8859-1 when Program.IsAscii accepts all of a frame's strings, and UTF-16 with
        /// BOM otherwise. For a comment, both the description and the text must pass.
        /// </summary>
        private void SetEncodings()
        {
            for (int i = lsbFrames.Items.Count - 1; i >= 0; i--)
            {
                if (((Frame) lsbFrames.Items[i]).FrameID == "COMM")
                {
                    if (
                        Program.IsAscii(((TextWithLanguageFrame)lsbFrames.Items[i]).Description) &&
                        Program.IsAscii(((TextWithLanguageFrame)lsbFrames.Items[i]).Text))

                        ((TextWithLanguageFrame)lsbFrames.Items[i]).TextEncoding = TextEncodings.ISO_8859_1;

                    else

                        ((TextWithLanguageFrame)lsbFrames.Items[i]).TextEncoding = TextEncodings.UTF16_With_BOM;
                }
                else
                {
                    if (Program.IsAscii(((TermOfUseFrame)lsbFrames.Items[i]).Text))
                        
                        ((TermOfUseFrame)lsbFrames.Items[i]).TextEncoding = TextEncodings.ISO_8859_1;

                    else

                        ((TermOfUseFrame)lsbFrames.Items[i]).TextEncoding = TextEncodings.UTF16_With_BOM;            
                }
            }
        }

        /// <summary>
        /// Encodings are set before frames go back into the tag. Only COMM frames are removed from
        /// TextWithLanguageFrames, so other frame IDs there are kept, and the loop runs backward so
        /// RemoveAt does not shift indexes it has yet to visit. All term-of-use frames are cleared,
        /// then the list items are added back in list order.
        /// </summary>
        private void frmComment_ReflectChanges(object sender, EventArgs e)
        {
            SetEncodings();
            for (int i = Data.ID3v2Info.TextWithLanguageFrames.Count - 1; i >= 0; i--)
            {
                if (Data.ID3v2Info.TextWithLanguageFrames.Items[i].FrameID == "COMM")
                    Data.ID3v2Info.TextWithLanguageFrames.RemoveAt(i);
            }
            Data.ID3v2Info.TermOfUseFrames.Clear();
            foreach (Frame frame in lsbFrames.Items)
            {
                if (frame.FrameID == "COMM")
                    Data.ID3v2Info.TextWithLanguageFrames.Add((TextWithLanguageFrame) frame);
                else
                    Data.ID3v2Info.TermOfUseFrames.Add((TermOfUseFrame) frame);
            }
        }

        private void frmComment_ClearForm(object sender, ClearEventArgs e)
        {
            lsbFrames.Items.Clear();
            txtText.Text = "";
            txtType.Text = "";
            txtDescription.Text = "";
            // Resets the language box to its first entry.
            lnbLanguage.SelectedIndex = 0;
        }

        private void frmComment_ViewSingleData()
        {
            // This collection can hold frame IDs other than COMM, so only COMM frames are listed
            // here.
            foreach (TextWithLanguageFrame frame in Data.ID3v2Info.TextWithLanguageFrames.Items)
            {
                if (frame.FrameID == "COMM")
                    lsbFrames.Items.Add(frame);
            }

            foreach (TermOfUseFrame frame in Data.ID3v2Info.TermOfUseFrames.Items)
            {
                lsbFrames.Items.Add(frame);
            }

            ((frmMain)Owner).NPEnabled(Data.FilePath, btnPrevious, btnNext);

            txtFilePath.Text = Data.FilePath;
            System.IO.FileInfo fi = new System.IO.FileInfo(Data.FilePath);
            this.Text = "Comments and Term of use - " + fi.Name;

            // Nothing is selected after loading, so this disables the editor.
            lsbFrames_SelectedIndexChanged(null, null);
            // Syncs the right-to-left checkbox with the current language.
            lnbLanguage_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Stores the right-to-left choice for the selected language through Program. The language
        /// change handler below reads it back.
        /// </summary>
        private void chbURightToLeft_Validated(object sender, EventArgs e)
        {
            Program.SetRightToLeft(lnbLanguage.Language, chbURightToLeft.Checked);
        }

        private void lnbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            chbURightToLeft.Checked = Program.IsRightToLeft(lnbLanguage.Language);
        }

        /// <summary>
        /// Multi-file reflect does exactly what single-file reflect does.
        /// </summary>
        private void frmComment_MultiReflectChanges(object sender, EventArgs e)
        {
            frmComment_ReflectChanges(sender, e);
        }

        /// <summary>
        /// The form closes with an error unless Equality.HaveV2 returns 1 for the selected files,
        /// as the message requires that all of them have ID3v2.
        /// </summary>
        private void frmComment_ViewMultipleData()
        {
            if (IsMultiMode && Equality.HaveV2(DataArray) != 1)
            {
                MessageBox.Show("All of selected file must have ID3v2", "ID3v2", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                Close();
            }
            else
                lsbFrames_SelectedIndexChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpEditor = new System.Windows.Forms.GroupBox();
            this.txtType = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.chbURightToLeft = new System.Windows.Forms.CheckBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lnbLanguage = new LanguageBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lsbFrames = new System.Windows.Forms.ListBox();
            this.cmsAddMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAddComment = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAddTermOfUse = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            this.grpEditor.SuspendLayout();
            this.cmsAddMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(173, 330);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(254, 330);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(336, 335);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(92, 330);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 330);
            // 
            // grpEditor
            // 
            this.grpEditor.Controls.Add(this.txtType);
            this.grpEditor.Controls.Add(this.lblType);
            this.grpEditor.Controls.Add(this.chbURightToLeft);
            this.grpEditor.Controls.Add(this.txtText);
            this.grpEditor.Controls.Add(this.lblLanguage);
            this.grpEditor.Controls.Add(this.lnbLanguage);
            this.grpEditor.Controls.Add(this.lblDescription);
            this.grpEditor.Controls.Add(this.txtDescription);
            this.grpEditor.Location = new System.Drawing.Point(174, 12);
            this.grpEditor.Name = "grpEditor";
            this.grpEditor.Size = new System.Drawing.Size(372, 307);
            this.grpEditor.TabIndex = 9;
            this.grpEditor.TabStop = false;
            this.grpEditor.Text = "Editor";
            // 
            // txtType
            // 
            this.txtType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtType.Location = new System.Drawing.Point(75, 22);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(202, 13);
            this.txtType.TabIndex = 1;
            this.ToolTipViewer.SetToolTip(this.txtType, "Type of selected item");
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 22);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type:";
            // 
            // chbURightToLeft
            // 
            this.chbURightToLeft.AutoSize = true;
            this.chbURightToLeft.Location = new System.Drawing.Point(9, 98);
            this.chbURightToLeft.Name = "chbURightToLeft";
            this.chbURightToLeft.Size = new System.Drawing.Size(139, 17);
            this.chbURightToLeft.TabIndex = 6;
            this.chbURightToLeft.Text = "Right To Left Language";
            this.ToolTipViewer.SetToolTip(this.chbURightToLeft, "Is selected language Right to left");
            this.chbURightToLeft.UseVisualStyleBackColor = true;
            this.chbURightToLeft.Validated += new System.EventHandler(this.chbURightToLeft_Validated);
            this.chbURightToLeft.CheckedChanged += new System.EventHandler(this.chbURightToLeft_CheckedChanged);
            // 
            // txtText
            // 
            this.txtText.AcceptsReturn = true;
            this.txtText.Location = new System.Drawing.Point(9, 121);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(357, 180);
            this.txtText.TabIndex = 7;
            this.ToolTipViewer.SetToolTip(this.txtText, "Text");
            this.txtText.Validated += new System.EventHandler(this.txtText_Validated);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(6, 74);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(58, 13);
            this.lblLanguage.TabIndex = 4;
            this.lblLanguage.Text = "Language:";
            // 
            // lnbLanguage
            // 
            this.lnbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lnbLanguage.FormattingEnabled = true;
            this.lnbLanguage.Language = "XXX";
            this.lnbLanguage.Location = new System.Drawing.Point(75, 71);
            this.lnbLanguage.Name = "lnbLanguage";
            this.lnbLanguage.Size = new System.Drawing.Size(202, 21);
            this.lnbLanguage.TabIndex = 5;
            this.ToolTipViewer.SetToolTip(this.lnbLanguage, "Language of text");
            this.lnbLanguage.Validating += new System.ComponentModel.CancelEventHandler(this.lnbLanguage_Validating);
            this.lnbLanguage.SelectedIndexChanged += new System.EventHandler(this.lnbLanguage_SelectedIndexChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 48);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(75, 45);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(202, 20);
            this.txtDescription.TabIndex = 3;
            this.ToolTipViewer.SetToolTip(this.txtDescription, "Description of Comment");
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txtDescription_Validating);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(126, 296);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(42, 23);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "Clear";
            this.ToolTipViewer.SetToolTip(this.btnClear, "Clear list");
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(59, 296);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(61, 23);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "Remove";
            this.ToolTipViewer.SetToolTip(this.btnRemove, "Remove selected item from list");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 296);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(41, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.ToolTipViewer.SetToolTip(this.btnAdd, "Add a comment or term of use");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lsbFrames
            // 
            this.lsbFrames.FormattingEnabled = true;
            this.lsbFrames.Location = new System.Drawing.Point(12, 12);
            this.lsbFrames.Name = "lsbFrames";
            this.lsbFrames.Size = new System.Drawing.Size(156, 277);
            this.lsbFrames.TabIndex = 5;
            this.ToolTipViewer.SetToolTip(this.lsbFrames, "List of comments and terms of use");
            this.lsbFrames.SelectedIndexChanged += new System.EventHandler(this.lsbFrames_SelectedIndexChanged);
            // 
            // cmsAddMenu
            // 
            this.cmsAddMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsAddComment,
            this.cmsAddTermOfUse});
            this.cmsAddMenu.Name = "cmsAddMenu";
            this.cmsAddMenu.ShowImageMargin = false;
            this.cmsAddMenu.Size = new System.Drawing.Size(129, 48);
            // 
            // cmsAddComment
            // 
            this.cmsAddComment.Name = "cmsAddComment";
            this.cmsAddComment.Size = new System.Drawing.Size(128, 22);
            this.cmsAddComment.Text = "Add Comment";
            this.cmsAddComment.Click += new System.EventHandler(this.cmsAddComment_Click);
            // 
            // cmsAddTermOfUse
            // 
            this.cmsAddTermOfUse.Name = "cmsAddTermOfUse";
            this.cmsAddTermOfUse.Size = new System.Drawing.Size(128, 22);
            this.cmsAddTermOfUse.Text = "Add Term of use";
            this.cmsAddTermOfUse.Click += new System.EventHandler(this.cmsAddTermOfUse_Click);
            // 
            // frmComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 365);
            this.Controls.Add(this.grpEditor);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lsbFrames);
            this.hlpHelp.SetHelpKeyword(this, "Comments Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmComment";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "Comments and Term of use";
            this.ViewMultipleData += new DataEventHandler(this.frmComment_ViewMultipleData);
            this.ViewSingleData += new DataEventHandler(this.frmComment_ViewSingleData);
            this.ClearForm += new System.EventHandler<ClearEventArgs>(this.frmComment_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmComment_ReflectChanges);
            this.MultiReflectChanges += new System.EventHandler(this.frmComment_MultiReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.lsbFrames, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.grpEditor, 0);
            this.grpEditor.ResumeLayout(false);
            this.grpEditor.PerformLayout();
            this.cmsAddMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows the popularimeter entries of the file the base form has loaded, lets the user add, remove
 * and edit them, and hands them back to the tag. The base form drives it through three events
 * wired in InitializeComponent: ClearForm empties the controls, ViewSingleData fills the list from
 * the tag, and ReflectChanges copies the list back. Between those, selecting a row loads its
 * values into the boxes, and each box's handler writes straight into the selected frame. Because
 * of that, the boxes are enabled only while a row is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ID3;
using ID3.ID3v2Frames.OtherFrames;

namespace ID3_Editor
{
    /// <summary>
    /// Dialog for the POPM frames of one file. The list box holds the frame objects themselves, so
    /// the boxes below it edit the selected frame in place, and OK writes the list into the tag.
    /// </summary>
    public class frmPopularimeter : frmBaseForm
    {
        /// <summary>
        /// DisplayMember stays empty, so each row's text comes from the frame object itself.
        /// </summary>
        private ListBox lsbPopularimeter;
        private Button btnAdd;
        private Button btnRemove;
        private Label lblEMail;
        private TextBox txtEMail;
        private Label lblRating;
        private NumericUpDown nudRating;
        private Label lblCounter;
        private NumericUpDown nudCounter;
        private ToolTip ToolTipViewer;
        private System.ComponentModel.IContainer components = null;

        public frmPopularimeter(ID3Info[] Data)
            : base(Data)
        {
            InitializeComponent();
        }

        #region Event Handler

        /// <summary>
        /// Also called directly after loading and after a removal, to set the enabled state and
        /// fill the boxes. Setting the two NumericUpDown values raises ValueChanged, which writes
        /// the same values back into the frame.
        /// </summary>
        private void lsbPopularimeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Selected = lsbPopularimeter.SelectedIndex != -1;
            btnRemove.Enabled = Selected;
            lblEMail.Enabled = Selected;
            txtEMail.Enabled = Selected;
            lblRating.Enabled = Selected;
            nudRating.Enabled = Selected;
            lblCounter.Enabled = Selected;
            nudCounter.Enabled = Selected;
            if (!Selected) return;
            PopularimeterFrame Frame = (PopularimeterFrame)lsbPopularimeter.SelectedItem;
            txtEMail.Text = Frame.EMail;
            nudRating.Value = Frame.Rating;
            nudCounter.Value = Frame.Counter;
        }

        /// <summary>
        /// The new frame has an empty e-mail and zero rating and counter. If another entry also has
        /// an empty e-mail, Validating keeps focus in the box until a different e-mail is typed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            lsbPopularimeter.Items.Add(new PopularimeterFrame(FrameFlags.None, "", 0, 0));
            lsbPopularimeter.SelectedIndex = lsbPopularimeter.Items.Count - 1;
            txtEMail.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The Remove button is enabled only while a row is selected, so SelectedIndex is never
            // -1 here.
            lsbPopularimeter.Items.RemoveAt(lsbPopularimeter.SelectedIndex);
            // Removing the selected item does not always raise SelectedIndexChanged.
            lsbPopularimeter_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// E-mails must stay unique among the listed entries. A repeated one cancels validation,
        /// so focus stays in the box and the selected frame keeps its old e-mail.
        /// </summary>
        private void txtEMail_Validating(object sender, CancelEventArgs e)
        {
            // The selected row is skipped, so keeping a frame's own e-mail passes. Strings are
            // compared with ==, which is ordinal and case-sensitive, so "a@x" and "A@x" count as
            // different e-mails.
            if (lsbPopularimeter.SelectedIndex == -1) return;
            for (int i = 0; i < lsbPopularimeter.Items.Count; i++)
            {
                if (i == lsbPopularimeter.SelectedIndex) continue;
                if (((PopularimeterFrame)lsbPopularimeter.Items[i]).EMail == txtEMail.Text)
                {
                    MessageBox.Show("This e-mail is used by another entry, choose another e-mail", "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            ((PopularimeterFrame)lsbPopularimeter.SelectedItem).EMail = txtEMail.Text;
        }

        private void txtEMail_Validated(object sender, EventArgs e)
        {
            // Setting DisplayMember to a different value and then back makes the ListBox re-read
            // each item's text, so an edited e-mail shows up in the list.
            lsbPopularimeter.DisplayMember = "A";
            lsbPopularimeter.DisplayMember = "";
        }

        private void nudRating_ValueChanged(object sender, EventArgs e)
        {
            if (lsbPopularimeter.SelectedIndex == -1) return;
            ((PopularimeterFrame)lsbPopularimeter.SelectedItem).Rating = (byte)nudRating.Value;
        }

        /// <summary>
        /// nudCounter's Maximum is ulong.MaxValue and its minimum is zero, so the value fits the
        /// ulong cast.
        /// </summary>
        private void nudCounter_ValueChanged(object sender, EventArgs e)
        {
            if (lsbPopularimeter.SelectedIndex == -1) return;
            ((PopularimeterFrame)lsbPopularimeter.SelectedItem).Counter = (ulong)nudCounter.Value;
        }

        #endregion

        #region Data Event Handler

        private void frmPopularimeter_ClearForm(object sender, ClearEventArgs e)
        {
            lsbPopularimeter.Items.Clear();
            txtEMail.Text = "";
            nudRating.Value = 0;
            nudCounter.Value = 0;
        }

        /// <summary>
        /// The rows are the tag's own frame objects, so the edit handlers change those objects
        /// directly.
        /// </summary>
        private void frmPopularimeter_ViewSingleData()
        {
            foreach (PopularimeterFrame Frame in Data.ID3v2Info.PopularimeterFrames.Items)
                lsbPopularimeter.Items.Add(Frame);
            lsbPopularimeter_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The tag's list is cleared and then refilled in list-box order, so removed rows are
        /// dropped and added rows are appended.
        /// </summary>
        private void frmPopularimeter_ReflectChanges(object sender, EventArgs e)
        {
            Data.ID3v2Info.PopularimeterFrames.Clear();
            foreach (PopularimeterFrame Frame in lsbPopularimeter.Items)
                Data.ID3v2Info.PopularimeterFrames.Add(Frame);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lsbPopularimeter = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblEMail = new System.Windows.Forms.Label();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.lblRating = new System.Windows.Forms.Label();
            this.nudRating = new System.Windows.Forms.NumericUpDown();
            this.lblCounter = new System.Windows.Forms.Label();
            this.nudCounter = new System.Windows.Forms.NumericUpDown();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCounter)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(173, 190);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(254, 190);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(336, 195);
            this.txtFilePath.Size = new System.Drawing.Size(108, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(92, 190);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 190);
            // 
            // lsbPopularimeter
            // 
            this.lsbPopularimeter.FormattingEnabled = true;
            this.lsbPopularimeter.Location = new System.Drawing.Point(12, 12);
            this.lsbPopularimeter.Name = "lsbPopularimeter";
            this.lsbPopularimeter.Size = new System.Drawing.Size(150, 134);
            this.lsbPopularimeter.TabIndex = 0;
            this.ToolTipViewer.SetToolTip(this.lsbPopularimeter, "List of popularimeters, by e-mail of the user");
            this.lsbPopularimeter.SelectedIndexChanged += new System.EventHandler(this.lsbPopularimeter_SelectedIndexChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 152);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.ToolTipViewer.SetToolTip(this.btnAdd, "Add new popularimeter to list");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(90, 152);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(72, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.ToolTipViewer.SetToolTip(this.btnRemove, "Remove selected popularimeter from list");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.Location = new System.Drawing.Point(175, 15);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(39, 13);
            this.lblEMail.TabIndex = 3;
            this.lblEMail.Text = "E-mail:";
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(255, 12);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(189, 20);
            this.txtEMail.TabIndex = 4;
            this.ToolTipViewer.SetToolTip(this.txtEMail, "E-mail of the user who rated the file");
            this.txtEMail.Validated += new System.EventHandler(this.txtEMail_Validated);
            this.txtEMail.Validating += new System.ComponentModel.CancelEventHandler(this.txtEMail_Validating);
            // 
            // lblRating
            // 
            this.lblRating.AutoSize = true;
            this.lblRating.Location = new System.Drawing.Point(175, 41);
            this.lblRating.Name = "lblRating";
            this.lblRating.Size = new System.Drawing.Size(41, 13);
            this.lblRating.TabIndex = 5;
            this.lblRating.Text = "Rating:";
            // 
            // nudRating
            // 
            this.nudRating.Location = new System.Drawing.Point(255, 39);
            this.nudRating.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudRating.Name = "nudRating";
            this.nudRating.Size = new System.Drawing.Size(60, 20);
            this.nudRating.TabIndex = 6;
            this.ToolTipViewer.SetToolTip(this.nudRating, "Rating, from 1 (worst) to 255 (best); 0 is unknown");
            this.nudRating.ValueChanged += new System.EventHandler(this.nudRating_ValueChanged);
            // 
            // lblCounter
            // 
            this.lblCounter.AutoSize = true;
            this.lblCounter.Location = new System.Drawing.Point(175, 67);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(70, 13);
            this.lblCounter.TabIndex = 7;
            this.lblCounter.Text = "Play counter:";
            // 
            // nudCounter
            // 
            this.nudCounter.Location = new System.Drawing.Point(255, 65);
            this.nudCounter.Maximum = ulong.MaxValue;
            this.nudCounter.Name = "nudCounter";
            this.nudCounter.Size = new System.Drawing.Size(150, 20);
            this.nudCounter.TabIndex = 8;
            this.ToolTipViewer.SetToolTip(this.nudCounter, "Number of times the user played the file");
            this.nudCounter.ValueChanged += new System.EventHandler(this.nudCounter_ValueChanged);
            // 
            // frmPopularimeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(456, 225);
            this.Controls.Add(this.lsbPopularimeter);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lblEMail);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.lblRating);
            this.Controls.Add(this.nudRating);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.nudCounter);
            this.hlpHelp.SetHelpKeyword(this, "Popularimeter Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmPopularimeter";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "Popularimeter";
            this.ViewSingleData += new ID3_Editor.DataEventHandler(this.frmPopularimeter_ViewSingleData);
            this.ClearForm += new System.EventHandler<ID3_Editor.ClearEventArgs>(this.frmPopularimeter_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmPopularimeter_ReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.lsbPopularimeter, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.lblEMail, 0);
            this.Controls.SetChildIndex(this.txtEMail, 0);
            this.Controls.SetChildIndex(this.lblRating, 0);
            this.Controls.SetChildIndex(this.nudRating, 0);
            this.Controls.SetChildIndex(this.lblCounter, 0);
            this.Controls.SetChildIndex(this.nudCounter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCounter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Supplies the shared part of the tag dialogs, which is OK, Cancel, Previous, Next and the path
 * box, and leaves the fields to subclasses. Subclasses subscribe to its events and read or write
 * the tag through Data. Data is the tag a handler works on: the only one in single mode, and each
 * one in turn during OK in multi mode. Navigation asks Program.FileListForm for the neighbouring
 * path and Program.MainForm for its tag.
 */
using System;
using System.Windows.Forms;
using ID3;

namespace ID3_Editor
{
    /// <summary>
    /// Takes no arguments; handlers read the tag from Data.
    /// </summary>
    public delegate void DataEventHandler();

    public class ClearEventArgs : EventArgs
    {
        /// <summary>
        /// False unless a handler sets it, so text boxes keep their text by default.
        /// </summary>
        private bool _ClearTextBoxes;

        /// <summary>
        /// Set by a handler to have the base form empty every text box of the dialog.
        /// </summary>
        public bool ClearTextBoxes
        {
            get { return _ClearTextBoxes; }
            set { _ClearTextBoxes = value; }
        }
    }

    /// <summary>
    /// Base of the edit dialogs. On loading, and on each move to the previous or next file, it
    /// raises ClearForm and then ViewSingleData for one file or ViewMultipleData for several. OK
    /// raises ReflectChanges for one file, or MultiReflectChanges once for each file with Data set
    /// to that file; Cancel drops the changes.
    /// </summary>
    public class frmBaseForm : Form
    {
        private ID3Info _Data;
        private ID3Info[] _DataArray;

        public event DataEventHandler ViewSingleData;
        public event DataEventHandler ViewMultipleData;
        public event EventHandler<ClearEventArgs> ClearForm;
        public event EventHandler ReflectChanges;
        public event EventHandler MultiReflectChanges;

        /// <summary>
        /// Data needs at least one element, because Data[0] is read; the array is kept by
        /// reference, not copied.
        /// </summary>
        public frmBaseForm(ID3Info[] Data)
        {
            InitializeComponent();
            _DataArray = Data;
            _Data = Data[0];
        }

        #region Properties

        public ID3Info Data
        {
            get { return _Data; }
        }

        public ID3Info[] DataArray
        {
            get { return _DataArray; }
        }

        public bool IsMultiMode
        {
            get { return _DataArray.Length > 1; }
        }

        #endregion

        #region Private Functions

        private void ShowData()
        {
            ClearEventArgs e = new ClearEventArgs();
            if (ClearForm != null) ClearForm(this, e);
            // Runs after the ClearForm handlers and before the view events, so the view handlers
            // fill boxes that have already been emptied.
            if (e.ClearTextBoxes) ClearTextBoxes(Controls);
            if (IsMultiMode)
            {
                // Several tags have no single neighbour, so moving between files is turned off.
                btnPrevious.Enabled = false;
                btnNext.Enabled = false;
                if (ViewMultipleData != null) ViewMultipleData();
            }
            else
            {
                txtFilePath.Text = _Data.FilePath;
                Program.MainForm.NPEnabled(_Data.FilePath, btnPrevious, btnNext);
                if (ViewSingleData != null) ViewSingleData();
            }
        }

        private void ClearTextBoxes(Control.ControlCollection Controls)
        {
            // The recursion reaches boxes inside group boxes and other containers.
            foreach (Control c in Controls)
            {
                if (c is TextBox) c.Text = "";
                ClearTextBoxes(c.Controls);
            }
        }

        /// <summary>
        /// The changes made to the shown file are kept before the dialog moves to another one.
        /// </summary>
        private void MoveTo(string FilePath)
        {
            // Raised while _Data is still the old tag, so the edits land in the file being left;
            // afterwards the dialog holds only the new tag.
            if (ReflectChanges != null) ReflectChanges(this, EventArgs.Empty);
            _Data = Program.MainForm.FindTag(FilePath);
            _DataArray = new ID3Info[] { _Data };
            ShowData();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Mono validates every control of a closing form, hidden and disabled ones included,
        /// where Windows validates only the active one; a dialog closes, as Cancel does, unchecked.
        /// </summary>
        public override bool ValidateChildren()
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowData();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsMultiMode)
            {
                // Each tag becomes Data before the event, so one handler can write into every tag
                // in turn; Data is left on the last tag.
                foreach (ID3Info Info in _DataArray)
                {
                    _Data = Info;
                    if (MultiReflectChanges != null) MultiReflectChanges(this, EventArgs.Empty);
                }
            }
            else if (ReflectChanges != null) ReflectChanges(this, EventArgs.Empty);
            // Set even when no handler is subscribed, which closes the dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            MoveTo(Program.FileListForm.GetPrevious(_Data.FilePath));
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            MoveTo(Program.FileListForm.GetNext(_Data.FilePath));
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Protected so that subclasses can place them; the base form sets no locations.
        /// </summary>
        protected Button btnOK;
        protected Button btnCancel;
        protected Button btnPrevious;
        protected Button btnNext;
        protected TextBox txtFilePath;
        protected HelpProvider hlpHelp;

        /// <summary>
        /// Cancel has CausesValidation off and DialogResult set to Cancel, so it closes without
        /// running the subclasses' Validating handlers, and OK is the AcceptButton for Enter.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.hlpHelp = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 100;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 101;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnPrevious.TabIndex = 102;
            this.btnPrevious.Text = "< Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 103;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(200, 13);
            this.txtFilePath.TabStop = false;
            // 
            // frmBaseForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtFilePath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBaseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

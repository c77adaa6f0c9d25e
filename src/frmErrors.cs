/*
 * Gathers ID3v2 errors from loaded files into a list view that keeps its rows across closes. Rows
 * build up until the context menu's Clear All or ClearList empties them.
 */
using System;
using System.Windows.Forms;
using ID3;

namespace ID3_Editor
{
    public partial class frmErrors : Form
    {
        public frmErrors()
        {
            InitializeComponent();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A user close only hides the window, so this instance and its rows stay in memory.
            // Any other close reason closes the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            else
                base.OnFormClosing(e);
        }

        public void AddErrors(ID3Info Errors)
        {
            foreach (ID3Error err in Errors.ID3v2Info.Errors)
            {
                ListViewItem item = new ListViewItem();
                item.Text = Errors.FileName;
                item.SubItems.Add(err.FrameID);
                // The version column always reads 2 because only ID3v2Info.Errors is read.
                item.SubItems.Add("2");
                item.SubItems.Add(err.Message);
                lsvErrors.Items.Add(item);
            }
        }

        private void tlsClear_Click(object sender, EventArgs e)
        {
            lsvErrors.Items.Clear();
        }

        public void ClearList()
        {
            lsvErrors.Items.Clear();
        }
    }
}

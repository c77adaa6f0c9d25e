using System;
using System.Windows.Forms;

namespace ID3_Editor
{
    public partial class frmErrors : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView lsvErrors;
        private System.Windows.Forms.ColumnHeader clmFileName;
        private System.Windows.Forms.ColumnHeader clmMessage;
        private System.Windows.Forms.ImageList imlErrors;
        private System.Windows.Forms.ColumnHeader clmFrameID;
        private System.Windows.Forms.ColumnHeader clmVersion;
        private System.Windows.Forms.ContextMenuStrip cmsLsvErrors;
        private System.Windows.Forms.ToolStripMenuItem tlsClear;
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrors));
            this.lsvErrors = new System.Windows.Forms.ListView();
            this.clmFileName = new System.Windows.Forms.ColumnHeader();
            this.clmMessage = new System.Windows.Forms.ColumnHeader();
            this.imlErrors = new System.Windows.Forms.ImageList(this.components);
            this.clmFrameID = new System.Windows.Forms.ColumnHeader();
            this.clmVersion = new System.Windows.Forms.ColumnHeader();
            this.cmsLsvErrors = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tlsClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsLsvErrors.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvErrors
            // 
            this.lsvErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmFileName,
            this.clmFrameID,
            this.clmVersion,
            this.clmMessage});
            this.lsvErrors.ContextMenuStrip = this.cmsLsvErrors;
            this.lsvErrors.FullRowSelect = true;
            this.lsvErrors.GridLines = true;
            this.lsvErrors.Location = new System.Drawing.Point(12, 12);
            this.lsvErrors.MultiSelect = false;
            this.lsvErrors.Name = "lsvErrors";
            this.lsvErrors.Size = new System.Drawing.Size(598, 242);
            this.lsvErrors.SmallImageList = this.imlErrors;
            this.lsvErrors.TabIndex = 0;
            this.lsvErrors.UseCompatibleStateImageBehavior = false;
            this.lsvErrors.View = System.Windows.Forms.View.Details;
            // 
            // clmFileName
            // 
            this.clmFileName.Text = "FileName";
            this.clmFileName.Width = 200;
            // 
            // clmMessage
            // 
            this.clmMessage.Text = "Message";
            this.clmMessage.Width = 250;
            // 
            // imlErrors
            // 
            this.imlErrors.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlErrors.ImageStream")));
            this.imlErrors.TransparentColor = System.Drawing.Color.Transparent;
            this.imlErrors.Images.SetKeyName(0, "warning.ico");
            this.imlErrors.Images.SetKeyName(1, "error.ico");
            // 
            // clmFrameID
            // 
            this.clmFrameID.Text = "FrameID";
            // 
            // clmVersion
            // 
            this.clmVersion.Text = "ID3 Ver";
            // 
            // cmsLsvErrors
            // 
            this.cmsLsvErrors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsClear});
            this.cmsLsvErrors.Name = "cmsLsvErrors";
            this.cmsLsvErrors.Size = new System.Drawing.Size(114, 26);
            // 
            // tlsClear
            // 
            this.tlsClear.Name = "tlsClear";
            this.tlsClear.Size = new System.Drawing.Size(152, 22);
            this.tlsClear.Text = "Clear All";
            this.tlsClear.Click += new System.EventHandler(this.tlsClear_Click);
            // 
            // frmErrors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 266);
            this.Controls.Add(this.lsvErrors);
            this.Name = "frmErrors";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Errors";
            this.cmsLsvErrors.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lets the user list, add, export, remove and edit the picture (APIC) and general-file (GEOB)
 * frames of an ID3v2 tag. The list box holds the frame objects themselves. ViewSingleData fills
 * the list from the tag, and each selection change loads the chosen frame into the detail
 * controls. Validating handlers write edits straight back into that frame, and ReflectChanges
 * rebuilds both tag collections from the list. Picture and file frames share one detail panel, and
 * InterfacePicture and InterfaceFile swap the picture-type combo and the file-name box in and out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using ID3;
using ID3.ID3v2Frames.BinaryFrames;

namespace ID3_Editor
{
    public class frmFiles : frmBaseForm
    {
        private GroupBox grbFileList;
        /// <summary>
        /// Items are the frame objects themselves, either AttachedPictureFrame or GeneralFileFrame,
        /// so every handler casts SelectedItem directly.
        /// </summary>
        private ListBox lsbFiles;
        private Button btnRemove;
        private Button btnAdd;
        private Button btnSave;
        private GroupBox grbPictureView;
        private PictureBox picPicture;
        private GroupBox grbFileInfo;
        private Label lblSize;
        private Label lblSizeL;
        private Label lblPictureType;
        private Label lblDescription;
        private Label lblMIMEType;
        private TextBox txtDescription;
        /// <summary>
        /// Item index equals the numeric PictureTypes value, so index 3 "Cover (front)" is written
        /// and read as type 3.
        /// </summary>
        private ComboBox cmbPictureType;
        private Label lblMIMETypeL;
        /// <summary>
        /// Occupies the same spot as cmbPictureType; only one of the two is visible at a time.
        /// </summary>
        private TextBox txtFileName;
        private ToolTip ToolTipViewer;
        private System.ComponentModel.IContainer components = null;
        public frmFiles(ID3Info[] Data)
            : base(Data)
        {
            InitializeComponent();
            // Runs with no selection so the form starts with the details cleared, the info panel
            // disabled and Save/Remove off.
            lsbFiles_SelectedIndexChanged(null, null);
        }

        private void lsbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            Frame Frame;
            AttachedPictureFrame AP;
            GeneralFileFrame FF;

            if (lsbFiles.SelectedIndex == -1)
            {
                ClearView();
                grbFileInfo.Enabled = false;
                ButtonEnabled(false);
                return;
            }
            ButtonEnabled(true);
            // FrameID decides which concrete frame type the item is; anything that is not "APIC"
            // is treated as a general file.
            Frame = (Frame)lsbFiles.SelectedItem;
            if (Frame.FrameID == "APIC")
            {
                AP = (AttachedPictureFrame)lsbFiles.SelectedItem;
                txtDescription.Text = AP.Description;
                // Set before ViewPicture, which appends the resolution to this text.
                lblSize.Text = Program.GetSize(AP.Data.Length);
                lblMIMEType.Text = AP.MIMEType;
                cmbPictureType.SelectedIndex = (int)AP.PictureType;

                ViewPicture(AP);
                InterfacePicture();
            }
            else
            {
                FF = (GeneralFileFrame)lsbFiles.SelectedItem;
                txtDescription.Text = FF.Description;
                lblSize.Text = Program.GetSize(FF.Data.Length);
                lblMIMEType.Text = FF.MIMEType;
                txtFileName.Text = FF.FileName;
                InterfaceFile();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.CheckFileExists = true;
            OFD.Filter = "All Types|*.*";
            OFD.Title = "Open File";
            OFD.Multiselect = false;
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                FileInfo FI = new FileInfo(OFD.FileName);
                string MIMEType = Program.GetMIMEType(FI.Extension);
                // Only a MIME type starting with "image" becomes a picture frame; every other type
                // is stored as a general file.
                if (MIMEType.StartsWith("image"))
                    AddAttachedPicture(FI.FullName, MIMEType);
                else
                    AddGeneralFile(FI.FullName, MIMEType);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            BaseFileFrame FF = (BaseFileFrame)lsbFiles.SelectedItem;
            SFD.Filter = Program.GetExtension(FF.MIMEType);
            SFD.Title = "Save File";
            SFD.ValidateNames = true;
            SFD.AddExtension = true;
            SFD.CheckPathExists = true;
            SFD.OverwritePrompt = true;
            if (FF.FrameID == "GEOB")
            {
                // Only general-file frames carry a file name to suggest; pictures start with an
                // empty name.
                SFD.FileName = ((GeneralFileFrame)FF).FileName;
            }
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                FileStream FS = new FileStream(SFD.FileName, FileMode.Create);
                FF.Data.WriteTo(FS);
                FS.Close();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            lsbFiles.Items.Remove(lsbFiles.SelectedItem);
        }

        private void txtDescription_Validating(object sender, CancelEventArgs e)
        {
            BaseFileFrame FF1 = (BaseFileFrame)lsbFiles.SelectedItem;
            foreach (BaseFileFrame FF2 in lsbFiles.Items)
            {
                // Skips the frame being edited, matched by its Data reference, and any frame of
                // the other kind, so pictures and files are checked only among themselves.
                if (FF2.Data == FF1.Data || FF2.FrameID != FF1.FrameID) continue;
                if (FF2.Description == txtDescription.Text)
                {
                    MessageBox.Show("This description is repeated. try another description", "Repeated Description", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cancelling keeps focus in the box and leaves the frame's old description in
                    // place.
                    e.Cancel = true;
                    return;
                }
            }
            FF1.Description = txtDescription.Text;
            UpdateFileList();
        }

        private void cmbPictureType_Validating(object sender, CancelEventArgs e)
        {
            if (!cmbPictureType.Enabled) return;
            BaseFileFrame FF1 = (BaseFileFrame)lsbFiles.SelectedItem;
            // Indices 1 and 2 are the two icon types, and each may be used by only one picture;
            // e.g. choosing 1 when another picture already has type 1 is refused.
            if (cmbPictureType.SelectedIndex == 1 || cmbPictureType.SelectedIndex == 2)
            {
                foreach (BaseFileFrame FF2 in lsbFiles.Items)
                {
                    // The cast below is reached only for frames whose FrameID matches the edited
                    // picture, so every frame it sees is a picture.
                    if (FF2.Data == FF1.Data || FF1.FrameID != FF2.FrameID) continue;
                    if ((int)((AttachedPictureFrame)FF2).PictureType == cmbPictureType.SelectedIndex)
                    {
                        MessageBox.Show("You can't choose 'File Icon' or 'Other File Icon' picture type for more than one type"
                            , "Picture Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            ((AttachedPictureFrame)FF1).PictureType = (AttachedPictureFrame.PictureTypes)cmbPictureType.SelectedIndex;
            UpdateFileList();
        }

        private void txtFileName_Validating(object sender, CancelEventArgs e)
        {
            // The name must be letters, digits or underscores, then exactly one dot, then letters
            // or digits. "cover_1.jpg" passes, while "my file.txt" and "a.b.c" fail.
            if (!IsValidFileName(txtFileName.Text))
            {
                MessageBox.Show("This is not valid file name", "File Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            ((GeneralFileFrame)lsbFiles.SelectedItem).FileName = txtFileName.Text;
            UpdateFileList();
        }
        /// <summary>
        /// Setting DisplayMember to another value and back makes the list box re-read each item's
        /// text, so edited descriptions and types show up.
        /// </summary>
        private void UpdateFileList()
        {
            lsbFiles.DisplayMember = "T";
            lsbFiles.DisplayMember = "";
        }
        private void ViewPicture(AttachedPictureFrame AP)
        {
            try
            {
                picPicture.Image = Image.FromStream(AP.Data);
                // Zooms when the image reaches the box size in either direction, otherwise centres
                // it unscaled. In the 323×219 box, 400×100 zooms and 200×150 is centred.
                if (picPicture.Image.Height >= picPicture.Height || picPicture.Image.Width >= picPicture.Width)
                    picPicture.SizeMode = PictureBoxSizeMode.Zoom;
                else
                    picPicture.SizeMode = PictureBoxSizeMode.CenterImage;
                lblSize.Text = lblSize.Text + " Resolusation: "
                    + picPicture.Image.Width + "*" + picPicture.Image.Height + " Pixel";
            }
            catch (Exception E)
            {
                MessageBox.Show("Can't load image.\n" + E.Message, "Image Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddAttachedPicture(string FilePath, string MimeType)
        {
            // A new picture starts with an empty description, Latin-1 text and picture type 0
            // ("Other").
            AttachedPictureFrame AF = new AttachedPictureFrame(FrameFlags.None, "", TextEncodings.ISO_8859_1, MimeType, 0, GetMemoryStream(FilePath));

            lsbFiles.Items.Add(AF);

            // Selecting the new item runs the selection handler, which fills the details and shows
            // the picture.
            lsbFiles.SelectedIndex = lsbFiles.Items.Count - 1;
            InterfacePicture();
            txtDescription.Focus();
        }

        private bool IsValidFileName(string FileName)
        {
            Regex R = new Regex(@"^[_a-zA-Z0-9]*\.[a-zA-Z0-9]*$");
            return R.IsMatch(FileName);
        }

        private void AddGeneralFile(string FilePath, string MimeType)
        {
            FileInfo FI = new FileInfo(FilePath);
            // Stores the source file's name with its extension, e.g. "notes.txt", as the frame's
            // file name.
            GeneralFileFrame GF = new GeneralFileFrame(FrameFlags.None, "", MimeType, TextEncodings.ISO_8859_1, FI.Name, GetMemoryStream(FilePath));
            lsbFiles.Items.Add(GF);
            lsbFiles.SelectedIndex = lsbFiles.Items.Count - 1;
            InterfaceFile();
            txtDescription.Focus();
        }

        private void ClearView()
        {
            txtDescription.Text = string.Empty;
            cmbPictureType.SelectedIndex = -1;
            lblMIMEType.Text = "-";
            lblSize.Text = "-";
            picPicture.Image = null;
        }

        /// <summary>
        /// Hides the picture-type combo and shows the file-name box in the same place; the preview
        /// is cleared because general files have none.
        /// </summary>
        private void InterfaceFile()
        {
            grbFileInfo.Enabled = true;
            lblPictureType.Text = "File Name:";
            cmbPictureType.Visible = false;
            txtFileName.Visible = true;
            picPicture.Image = null;
        }
        /// <summary>
        /// Reverses InterfaceFile and re-enables the combo and its label.
        /// </summary>
        private void InterfacePicture()
        {
            grbFileInfo.Enabled = true;
            cmbPictureType.Enabled = true;
            lblPictureType.Enabled = true;
            lblPictureType.Text = "Picture Type:";
            cmbPictureType.Visible = true;
            txtFileName.Visible = false;
        }

        private void frmFiles_ClearForm(object sender, ClearEventArgs e)
        {
            lsbFiles.Items.Clear();
            // With the list empty, this disables the info panel and the Save and Remove buttons.
            lsbFiles_SelectedIndexChanged(null, null);
            ClearView();
            picPicture.Image = null;
        }

        private void ButtonEnabled(bool Enabled)
        {
            btnSave.Enabled = Enabled;
            btnRemove.Enabled = Enabled;
        }
        /// <summary>
        /// The whole file is loaded into memory, so the frame keeps its bytes after the source file
        /// is closed.
        /// </summary>
        private MemoryStream GetMemoryStream(string FilePath)
        {
            FileStream FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            MemoryStream MS = new MemoryStream();

            /*Copys FS to MS*/
            byte[] Buffer = new byte[FS.Length];
            // Reads the file with a single call into a buffer sized to the file length.
            FS.Read(Buffer, 0, Buffer.Length);
            MS.Write(Buffer, 0, Buffer.Length);
            FS.Close();
            // Rewound, so the picture view reads the image from its start.
            MS.Position = 0;
            return MS;
        }

        private void frmFiles_ViewSingleData()
        {
            // Pictures are added first and general files after, so the list shows them in that
            // order.
            foreach (AttachedPictureFrame AP in Data.ID3v2Info.AttachedPictureFrames.Items)
                lsbFiles.Items.Add(AP);

            foreach (GeneralFileFrame FF in Data.ID3v2Info.EncapsulatedObjectFrames.Items)
                lsbFiles.Items.Add(FF);
            txtFilePath.Text = Data.ID3v2Info.FilePath;
        }

        private void frmFiles_ReflectChanges(object sender, EventArgs e)
        {
            // Both tag collections are emptied and rebuilt from the list, so the list is the only
            // source of what the tag will contain, and removals take effect here.
            Data.ID3v2Info.EncapsulatedObjectFrames.Clear();
            Data.ID3v2Info.AttachedPictureFrames.Clear();
            foreach (BaseFileFrame FF in lsbFiles.Items)
            {
                if (FF.FrameID == "APIC")
                    Data.ID3v2Info.AttachedPictureFrames.Add((AttachedPictureFrame)FF);
                else
                    Data.ID3v2Info.EncapsulatedObjectFrames.Add((GeneralFileFrame)FF);
            }
        }

        private void frmFiles_MultiReflectChanges(object sender, EventArgs e)
        {
            // Multi-file mode saves exactly as single-file mode does.
            frmFiles_ReflectChanges(null, null);
        }

        private void frmFiles_ViewMultipleData()
        {
            // In multi mode, the form closes with an error unless Equality.HaveV2 returns 1 for
            // the selected files.
            if (IsMultiMode && Equality.HaveV2(DataArray) != 1)
            {
                MessageBox.Show("All of selected file must have ID3v2", "ID3v2", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the base form then releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbFileList = new System.Windows.Forms.GroupBox();
            this.lsbFiles = new System.Windows.Forms.ListBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grbPictureView = new System.Windows.Forms.GroupBox();
            this.picPicture = new System.Windows.Forms.PictureBox();
            this.grbFileInfo = new System.Windows.Forms.GroupBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblSizeL = new System.Windows.Forms.Label();
            this.lblPictureType = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblMIMEType = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cmbPictureType = new System.Windows.Forms.ComboBox();
            this.lblMIMETypeL = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            this.grbFileList.SuspendLayout();
            this.grbPictureView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).BeginInit();
            this.grbFileInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(173, 393);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(254, 393);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(336, 398);
            this.txtFilePath.Size = new System.Drawing.Size(237, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(92, 393);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(11, 393);
            // 
            // grbFileList
            // 
            this.grbFileList.Controls.Add(this.lsbFiles);
            this.grbFileList.Controls.Add(this.btnRemove);
            this.grbFileList.Controls.Add(this.btnAdd);
            this.grbFileList.Controls.Add(this.btnSave);
            this.grbFileList.Location = new System.Drawing.Point(12, 12);
            this.grbFileList.Name = "grbFileList";
            this.grbFileList.Size = new System.Drawing.Size(219, 371);
            this.grbFileList.TabIndex = 5;
            this.grbFileList.TabStop = false;
            this.grbFileList.Text = "File List";
            // 
            // lsbFiles
            // 
            this.lsbFiles.FormattingEnabled = true;
            this.lsbFiles.Location = new System.Drawing.Point(6, 19);
            this.lsbFiles.Name = "lsbFiles";
            this.lsbFiles.Size = new System.Drawing.Size(207, 316);
            this.lsbFiles.TabIndex = 0;
            this.ToolTipViewer.SetToolTip(this.lsbFiles, "List of files that attached to selected mp3");
            this.lsbFiles.SelectedIndexChanged += new System.EventHandler(this.lsbFiles_SelectedIndexChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(138, 341);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.ToolTipViewer.SetToolTip(this.btnRemove, "Remove selected file");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 341);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(65, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.ToolTipViewer.SetToolTip(this.btnAdd, "Add new file to list");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(77, 341);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(55, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.ToolTipViewer.SetToolTip(this.btnSave, "Save selected file");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grbPictureView
            // 
            this.grbPictureView.Controls.Add(this.picPicture);
            this.grbPictureView.Location = new System.Drawing.Point(237, 138);
            this.grbPictureView.Name = "grbPictureView";
            this.grbPictureView.Size = new System.Drawing.Size(335, 245);
            this.grbPictureView.TabIndex = 7;
            this.grbPictureView.TabStop = false;
            this.grbPictureView.Text = "Picture View";
            // 
            // picPicture
            // 
            this.picPicture.Location = new System.Drawing.Point(6, 19);
            this.picPicture.Name = "picPicture";
            this.picPicture.Size = new System.Drawing.Size(323, 219);
            this.picPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPicture.TabIndex = 0;
            this.picPicture.TabStop = false;
            this.ToolTipViewer.SetToolTip(this.picPicture, "Picture of selected file if available");
            // 
            // grbFileInfo
            // 
            this.grbFileInfo.Controls.Add(this.lblSize);
            this.grbFileInfo.Controls.Add(this.lblSizeL);
            this.grbFileInfo.Controls.Add(this.lblPictureType);
            this.grbFileInfo.Controls.Add(this.lblDescription);
            this.grbFileInfo.Controls.Add(this.lblMIMEType);
            this.grbFileInfo.Controls.Add(this.txtDescription);
            this.grbFileInfo.Controls.Add(this.cmbPictureType);
            this.grbFileInfo.Controls.Add(this.lblMIMETypeL);
            this.grbFileInfo.Controls.Add(this.txtFileName);
            this.grbFileInfo.Location = new System.Drawing.Point(237, 12);
            this.grbFileInfo.Name = "grbFileInfo";
            this.grbFileInfo.Size = new System.Drawing.Size(335, 120);
            this.grbFileInfo.TabIndex = 6;
            this.grbFileInfo.TabStop = false;
            this.grbFileInfo.Text = "File Info";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(79, 95);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(33, 13);
            this.lblSize.TabIndex = 8;
            this.lblSize.Text = "[Size]";
            this.ToolTipViewer.SetToolTip(this.lblSize, "Size of file");
            // 
            // lblSizeL
            // 
            this.lblSizeL.AutoSize = true;
            this.lblSizeL.Location = new System.Drawing.Point(6, 95);
            this.lblSizeL.Name = "lblSizeL";
            this.lblSizeL.Size = new System.Drawing.Size(30, 13);
            this.lblSizeL.TabIndex = 7;
            this.lblSizeL.Text = "Size:";
            // 
            // lblPictureType
            // 
            this.lblPictureType.AutoSize = true;
            this.lblPictureType.Location = new System.Drawing.Point(6, 45);
            this.lblPictureType.Name = "lblPictureType";
            this.lblPictureType.Size = new System.Drawing.Size(70, 13);
            this.lblPictureType.TabIndex = 2;
            this.lblPictureType.Text = "Picture Type:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 19);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Description:";
            // 
            // lblMIMEType
            // 
            this.lblMIMEType.AutoSize = true;
            this.lblMIMEType.Location = new System.Drawing.Point(79, 72);
            this.lblMIMEType.Name = "lblMIMEType";
            this.lblMIMEType.Size = new System.Drawing.Size(65, 13);
            this.lblMIMEType.TabIndex = 6;
            this.lblMIMEType.Text = "[MIMEType]";
            this.ToolTipViewer.SetToolTip(this.lblMIMEType, "Mime type of selected file");
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(82, 16);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(247, 20);
            this.txtDescription.TabIndex = 1;
            this.ToolTipViewer.SetToolTip(this.txtDescription, "Description of file");
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txtDescription_Validating);
            // 
            // cmbPictureType
            // 
            this.cmbPictureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPictureType.FormattingEnabled = true;
            this.cmbPictureType.Items.AddRange(new object[] {
            "Other",
            "32x32 pixels \'file icon\'",
            "Other file icon",
            "Cover (front)",
            "Cover (back)",
            "Leaflet page",
            "Media (e.g. lable side of CD)",
            "Lead artist/lead performer/soloist",
            "Artist/performer",
            "Conductor",
            "Band/Orchestra",
            "Composer",
            "Lyricist/text writer",
            "Recording Location",
            "During recording",
            "During performance",
            "Movie/video screen capture",
            "A bright coloured fish",
            "Illustration",
            "Band/artist logotype",
            "Publisher/Studio logotype"});
            this.cmbPictureType.Location = new System.Drawing.Point(82, 42);
            this.cmbPictureType.Name = "cmbPictureType";
            this.cmbPictureType.Size = new System.Drawing.Size(188, 21);
            this.cmbPictureType.TabIndex = 3;
            this.ToolTipViewer.SetToolTip(this.cmbPictureType, "Picture type of selected picutre");
            this.cmbPictureType.Validating += new System.ComponentModel.CancelEventHandler(this.cmbPictureType_Validating);
            // 
            // lblMIMETypeL
            // 
            this.lblMIMETypeL.AutoSize = true;
            this.lblMIMETypeL.Location = new System.Drawing.Point(6, 72);
            this.lblMIMETypeL.Name = "lblMIMETypeL";
            this.lblMIMETypeL.Size = new System.Drawing.Size(65, 13);
            this.lblMIMETypeL.TabIndex = 5;
            this.lblMIMETypeL.Text = "MIME Type:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(82, 42);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(247, 20);
            this.txtFileName.TabIndex = 4;
            this.ToolTipViewer.SetToolTip(this.txtFileName, "File name of selected file");
            this.txtFileName.Visible = false;
            this.txtFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileName_Validating);
            // 
            // frmFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(585, 428);
            this.Controls.Add(this.grbFileList);
            this.Controls.Add(this.grbPictureView);
            this.Controls.Add(this.grbFileInfo);
            this.hlpHelp.SetHelpKeyword(this, "Files Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmFiles";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "Files";
            this.ViewMultipleData += new ID3_Editor.DataEventHandler(this.frmFiles_ViewMultipleData);
            this.ViewSingleData += new ID3_Editor.DataEventHandler(this.frmFiles_ViewSingleData);
            this.ClearForm += new System.EventHandler<ID3_Editor.ClearEventArgs>(this.frmFiles_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmFiles_ReflectChanges);
            this.MultiReflectChanges += new System.EventHandler(this.frmFiles_MultiReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.grbFileInfo, 0);
            this.Controls.SetChildIndex(this.grbPictureView, 0);
            this.Controls.SetChildIndex(this.grbFileList, 0);
            this.grbFileList.ResumeLayout(false);
            this.grbPictureView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).EndInit();
            this.grbFileInfo.ResumeLayout(false);
            this.grbFileInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

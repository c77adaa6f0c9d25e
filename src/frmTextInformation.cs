/*
 * Edits the ID3v2 text frames of one or several files through a three-column list whose third
 * column holds the working text of every frame. The constructor builds the rows from
 * identifier/name pairs and fills the media-type combo with each type and refinement. The base
 * form's data events then load the rows (ViewSingleData, ViewMultipleData, ClearForm) and write
 * them back (ReflectChanges, MultiReflectChanges). Selecting a row copies its text into an editor,
 * and each editor's TextChanged handler copies edits straight back into the row. The list, not the
 * editor, is therefore the only state written to the tag, and TMED rows use the combo instead of
 * the text box.
 */
using System;
using System.Windows.Forms;
using ID3;

namespace ID3_Editor
{
    /// <summary>
    /// Dialog for the text information frames (T***, other than TXXX) of one file or several.
    /// Each frame that ID3v2.3 or ID3v2.4 defines is a row of the list; the box below it edits the
    /// selected row, and OK writes the rows into the tag, where an empty text removes the frame.
    /// </summary>
    public class frmTextInformation : frmBaseForm
    {
        /// <summary>
        /// Identifier and display name alternate, so the length must stay even: the constructor
        /// reads entries i and i + 1 with i stepping by two. The identifier becomes the row's Text,
        /// which every handler passes to GetTextFrame and SetTextFrame.
        /// </summary>
        private static readonly string[] _Frames = {
            "TALB", "Album/Movie/Show title", "TBPM", "BPM (beats per minute)", "TCOM", "Composer",
            "TCON", "Content type", "TCOP", "Copyright message", "TDAT", "Date", "TDEN", "Encoding time",
            "TDLY", "Playlist delay", "TDOR", "Original release time", "TDRC", "Recording time",
            "TDRL", "Release time", "TDTG", "Tagging time", "TENC", "Encoded by",
            "TEXT", "Lyricist/Text writer", "TFLT", "File type", "TIME", "Time",
            "TIPL", "Involved people list", "TIT1", "Content group description",
            "TIT2", "Title/songname/content description", "TIT3", "Subtitle/Description refinement",
            "TKEY", "Initial key", "TLAN", "Language(s)", "TLEN", "Length", "TMCL", "Musician credits list",
            "TMED", "Media type", "TMOO", "Mood", "TOAL", "Original album/movie/show title",
            "TOFN", "Original filename", "TOLY", "Original lyricist(s)/text writer(s)",
            "TOPE", "Original artist(s)/performer(s)", "TORY", "Original release year",
            "TOWN", "File owner/licensee", "TPE1", "Lead performer(s)/Soloist(s)",
            "TPE2", "Band/orchestra/accompaniment", "TPE3", "Conductor/performer refinement",
            "TPE4", "Interpreted, remixed, or otherwise modified by", "TPOS", "Part of a set",
            "TPRO", "Produced notice", "TPUB", "Publisher", "TRCK", "Track number/Position in set",
            "TRDA", "Recording dates", "TRSN", "Internet radio station name",
            "TRSO", "Internet radio station owner", "TSIZ", "Size", "TSOA", "Album sort order",
            "TSOP", "Performer sort order", "TSOT", "Title sort order",
            "TSRC", "ISRC (international standard recording code)",
            "TSSE", "Software/Hardware and settings used for encoding", "TSST", "Set subtitle",
            "TYER", "Year" };

        /// <summary>
        /// The media types of TMED and their refinements, as the specification lists them.
        /// </summary>
        private static readonly MediaType[] _MediaTypes = {
            new MediaType("Other digital media", "DIG", new MediaType("Analogue transfer from media", "A")),
            new MediaType("Other analogue media", "ANA", new MediaType("Wax cylinder", "WAC"),
                new MediaType("8-track tape cassette", "8CA")),
            new MediaType("CD", "CD", new MediaType("Analogue transfer from media", "A"),
                new MediaType("DDD", "DD"), new MediaType("ADD", "AD"), new MediaType("AAD", "AA")),
            new MediaType("Laserdisc", "LD", new MediaType("Analogue transfer from media", "A")),
            new MediaType("Turntable records", "TT", new MediaType("33.33 rpm", "33"),
                new MediaType("45 rpm", "45"), new MediaType("71.29 rpm", "71"), new MediaType("76.59 rpm", "76"),
                new MediaType("78.26 rpm", "78"), new MediaType("80 rpm", "80")),
            new MediaType("MiniDisc", "MD", new MediaType("Analogue transfer from media", "A")),
            new MediaType("DAT", "DAT", new MediaType("Analogue transfer from media", "A"),
                new MediaType("standard, 48 kHz/16 bits, linear", "1"),
                new MediaType("mode 2, 32 kHz/16 bits, linear", "2"),
                new MediaType("mode 3, 32 kHz/12 bits, non-linear, low speed", "3"),
                new MediaType("mode 4, 32 kHz/12 bits, 4 channels", "4"),
                new MediaType("mode 5, 44.1 kHz/16 bits, linear", "5"),
                new MediaType("mode 6, 44.1 kHz/16 bits, 'wide track' play", "6")),
            new MediaType("DCC", "DCC", new MediaType("Analogue transfer from media", "A")),
            new MediaType("DVD", "DVD", new MediaType("Analogue transfer from media", "A")),
            new MediaType("Television", "TV", new MediaType("PAL", "PAL"), new MediaType("NTSC", "NTSC"),
                new MediaType("SECAM", "SECAM")),
            new MediaType("Video", "VID", new MediaType("PAL", "PAL"), new MediaType("NTSC", "NTSC"),
                new MediaType("SECAM", "SECAM"), new MediaType("VHS", "VHS"), new MediaType("S-VHS", "SVHS"),
                new MediaType("BETAMAX", "BETA")),
            new MediaType("Radio", "RAD", new MediaType("FM", "FM"), new MediaType("AM", "AM"),
                new MediaType("LW", "LW"), new MediaType("MW", "MW")),
            new MediaType("Telephone", "TEL", new MediaType("ISDN", "I")),
            new MediaType("MC (normal cassette)", "MC", new MediaType("4.75 cm/s", "4"),
                new MediaType("9.5 cm/s", "9"), new MediaType("Type I cassette (ferric/normal)", "I"),
                new MediaType("Type II cassette (chrome)", "II"), new MediaType("Type III cassette (ferric chrome)", "III"),
                new MediaType("Type IV cassette (metal)", "IV")),
            new MediaType("Reel", "REE", new MediaType("9.5 cm/s", "9"), new MediaType("19 cm/s", "19"),
                new MediaType("38 cm/s", "38"), new MediaType("76 cm/s", "76"),
                new MediaType("Type I cassette (ferric/normal)", "I"), new MediaType("Type II cassette (chrome)", "II"),
                new MediaType("Type III cassette (ferric chrome)", "III"), new MediaType("Type IV cassette (metal)", "IV")) };

        /// <summary>
        /// Column 0 holds the frame identifier, column 1 the name, and column 2 (SubItems[2]) the
        /// text being edited, which every load and save handler reads or writes.
        /// </summary>
        private ListView lsvFrames;
        private ColumnHeader clmFrameID;
        private ColumnHeader clmName;
        private ColumnHeader clmText;
        private Label lblText;
        private TextBox txtText;
        /// <summary>
        /// Shares txtText's location; lsvFrames_SelectedIndexChanged makes exactly one of the two
        /// visible, depending on whether the selected row is TMED.
        /// </summary>
        private ComboBox cmbMediaType;
        private ToolTip ToolTipViewer;
        private System.ComponentModel.IContainer components = null;

        public frmTextInformation(ID3Info[] Data)
            : base(Data)
        {
            // Must run first, because it creates the list and the combo that the loops below fill.
            InitializeComponent();
            // Example: i = 0 adds the row "TALB" / "Album/Movie/Show title" with an empty text
            // column; the last pass is at i = Length - 2.
            for (int i = 0; i < _Frames.Length; i += 2)
                lsvFrames.Items.Add(new ListViewItem(new string[] { _Frames[i], _Frames[i + 1], "" }));
            // A media type is listed as "CD", a refinement as "CD: DDD"; the frame stores "CD" and
            // "CD/DD".
            foreach (MediaType Type in _MediaTypes)
            {
                // Each combo item is a new MediaType with only a name and a value. The combo shows
                // its Name because DisplayMember is "Name", and cmbMediaType_TextChanged stores
                // its Value.
                cmbMediaType.Items.Add(new MediaType(Type.Name, Type.Value));
                // Example: Turntable records with 45 rpm adds "Turntable records: 45 rpm" with the
                // value "TT/45".
                foreach (MediaType SubType in Type.SubTypes)
                    cmbMediaType.Items.Add(new MediaType(Type.Name + ": " + SubType.Name, Type.Value + "/" + SubType.Value));
            }
            // Called without a sender so the form starts with both editors disabled, since no row
            // is selected yet.
            lsvFrames_SelectedIndexChanged(null, null);
        }

        #region Event Handler

        /// <summary>
        /// Keeps the editor in step with the selected row. With no single selection, both editors
        /// are disabled and nothing is copied; otherwise the row's text goes into whichever editor
        /// that frame uses.
        /// </summary>
        private void lsvFrames_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool Selected = lsvFrames.SelectedItems.Count == 1;
            txtText.Enabled = Selected;
            cmbMediaType.Enabled = Selected;
            if (!Selected) return;
            // Read before any editor is touched, because setting an editor's text raises its
            // TextChanged handler, which writes into this same row.
            string FrameText = lsvFrames.SelectedItems[0].SubItems[2].Text;
            bool IsMedia = lsvFrames.SelectedItems[0].Text == "TMED";
            txtText.Visible = !IsMedia;
            cmbMediaType.Visible = IsMedia;
            if (!IsMedia)
            {
                // This raises txtText_TextChanged, which writes the same value back to the row, so
                // the row is left unchanged.
                txtText.Text = FrameText;
                return;
            }
            // Clearing first keeps an item from a previously selected TMED row from staying
            // selected when this row's text matches no item.
            cmbMediaType.SelectedIndex = -1;
            // A stored value such as "TV/PAL" selects the item shown as "Television: PAL".
            foreach (MediaType Type in cmbMediaType.Items)
                if (Type.Value == FrameText) cmbMediaType.SelectedItem = Type;
            // A value that matches no item, such as free text typed earlier, is placed in the
            // combo's edit box as it is.
            if (cmbMediaType.SelectedIndex == -1) cmbMediaType.Text = FrameText;
            // Clearing the selection above emptied the row, and re-selecting the same item may not
            // raise TextChanged again.
            lsvFrames.SelectedItems[0].SubItems[2].Text = FrameText;
        }

        private void txtText_TextChanged(object sender, EventArgs e)
        {
            // Only a single selected non-TMED row takes the box's text; a TMED row takes its text
            // from the combo instead.
            if (lsvFrames.SelectedItems.Count == 1 && lsvFrames.SelectedItems[0].Text != "TMED")
                lsvFrames.SelectedItems[0].SubItems[2].Text = txtText.Text;
        }

        /// <summary>
        /// A media type picked from the list is stored as its value; typed text is stored as it is.
        /// </summary>
        private void cmbMediaType_TextChanged(object sender, EventArgs e)
        {
            // Acts only while a single TMED row is selected, so a change to the hidden combo never
            // writes into another frame.
            if (lsvFrames.SelectedItems.Count != 1 || lsvFrames.SelectedItems[0].Text != "TMED") return;
            MediaType Type = (MediaType)cmbMediaType.SelectedItem;
            // Example: picking "CD: DDD" makes the text equal that item's Name, so the row gets
            // "CD/DD". Text that matches the name of no selected item, such as "Vinyl", is stored
            // unchanged.
            if (Type != null && Type.Name == cmbMediaType.Text)
                lsvFrames.SelectedItems[0].SubItems[2].Text = Type.Value;
            else
                lsvFrames.SelectedItems[0].SubItems[2].Text = cmbMediaType.Text;
        }

        #endregion

        #region Data Event Handler

        private void frmTextInformation_ClearForm(object sender, ClearEventArgs e)
        {
            // Empties the text column of every row, whatever frame it holds.
            foreach (ListViewItem Item in lsvFrames.Items)
                Item.SubItems[2].Text = "";
            // Set for the caller to act on after this handler returns.
            e.ClearTextBoxes = true;
        }

        private void frmTextInformation_ViewSingleData()
        {
            // One GetTextFrame call per identifier on the current file's tag.
            foreach (ListViewItem Item in lsvFrames.Items)
                Item.SubItems[2].Text = Data.ID3v2Info.GetTextFrame(Item.Text);
            // The rows changed while an editor still shows the old value, so the selected row is
            // copied into its editor again.
            lsvFrames_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Only the texts that are equal in all files are shown; the others stay blank.
        /// </summary>
        private void frmTextInformation_ViewMultipleData()
        {
            // With several files, HaveV2 must return 1; otherwise the error is shown and the
            // dialog closes before any row is filled.
            if (IsMultiMode && Equality.HaveV2(DataArray) != 1)
            {
                MessageBox.Show("All of selected file must have ID3v2", "ID3v2", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                Close();
                return;
            }
            foreach (ListViewItem Item in lsvFrames.Items)
            {
                // A row takes the first file's text only when Equality.TextFrame reports that
                // frame equal across DataArray; other rows are left untouched here.
                if (Equality.TextFrame(DataArray, Item.Text))
                    Item.SubItems[2].Text = DataArray[0].ID3v2Info.GetTextFrame(Item.Text);
            }
            lsvFrames_SelectedIndexChanged(null, null);
        }

        private void frmTextInformation_ReflectChanges(object sender, EventArgs e)
        {
            // Every row is written, blank ones included, so a text erased in the list also reaches
            // the tag.
            foreach (ListViewItem Item in lsvFrames.Items)
                Data.ID3v2Info.SetTextFrame(Item.Text, Item.SubItems[2].Text);
        }

        /// <summary>
        /// A blank text leaves each file's own frame as it is.
        /// </summary>
        private void frmTextInformation_MultiReflectChanges(object sender, EventArgs e)
        {
            foreach (ListViewItem Item in lsvFrames.Items)
            {
                // A blank row is skipped because, in multi-file mode, a blank row also stands for
                // a frame whose text differed between the files.
                if (Item.SubItems[2].Text.Length != 0)
                    Data.ID3v2Info.SetTextFrame(Item.Text, Item.SubItems[2].Text);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip, since ToolTipViewer is created with components; the
            // base form then disposes the rest.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides building the controls, this moves the base form's buttons and hooks each data
        /// event to its handler, so a data handler runs only if it is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lsvFrames = new System.Windows.Forms.ListView();
            this.clmFrameID = new System.Windows.Forms.ColumnHeader();
            this.clmName = new System.Windows.Forms.ColumnHeader();
            this.clmText = new System.Windows.Forms.ColumnHeader();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.cmbMediaType = new System.Windows.Forms.ComboBox();
            this.ToolTipViewer = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(174, 314);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(255, 314);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(336, 319);
            this.txtFilePath.Size = new System.Drawing.Size(176, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(93, 314);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 314);
            // 
            // lsvFrames
            // 
            this.lsvFrames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmFrameID,
            this.clmName,
            this.clmText});
            this.lsvFrames.FullRowSelect = true;
            this.lsvFrames.GridLines = true;
            this.lsvFrames.HideSelection = false;
            this.lsvFrames.Location = new System.Drawing.Point(12, 12);
            this.lsvFrames.MultiSelect = false;
            this.lsvFrames.Name = "lsvFrames";
            this.lsvFrames.Size = new System.Drawing.Size(500, 262);
            this.lsvFrames.TabIndex = 0;
            this.ToolTipViewer.SetToolTip(this.lsvFrames, "Text information frames of ID3v2");
            this.lsvFrames.UseCompatibleStateImageBehavior = false;
            this.lsvFrames.View = System.Windows.Forms.View.Details;
            this.lsvFrames.SelectedIndexChanged += new System.EventHandler(this.lsvFrames_SelectedIndexChanged);
            // 
            // clmFrameID
            // 
            this.clmFrameID.Text = "Frame";
            this.clmFrameID.Width = 50;
            // 
            // clmName
            // 
            this.clmName.Text = "Name";
            this.clmName.Width = 230;
            // 
            // clmText
            // 
            this.clmText.Text = "Text";
            this.clmText.Width = 200;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(12, 284);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(31, 13);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "Text:";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(60, 281);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(452, 20);
            this.txtText.TabIndex = 2;
            this.ToolTipViewer.SetToolTip(this.txtText, "Text of selected frame");
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // cmbMediaType
            // 
            this.cmbMediaType.DisplayMember = "Name";
            this.cmbMediaType.FormattingEnabled = true;
            this.cmbMediaType.Location = new System.Drawing.Point(60, 281);
            this.cmbMediaType.Name = "cmbMediaType";
            this.cmbMediaType.Size = new System.Drawing.Size(452, 21);
            this.cmbMediaType.TabIndex = 3;
            this.ToolTipViewer.SetToolTip(this.cmbMediaType, "Media type that the sound came from");
            this.cmbMediaType.Visible = false;
            this.cmbMediaType.TextChanged += new System.EventHandler(this.cmbMediaType_TextChanged);
            // 
            // frmTextInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(524, 349);
            this.Controls.Add(this.lsvFrames);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.cmbMediaType);
            this.hlpHelp.SetHelpKeyword(this, "Text Information Dialog");
            this.hlpHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.Name = "frmTextInformation";
            this.hlpHelp.SetShowHelp(this, true);
            this.Text = "Text Information";
            this.ViewMultipleData += new ID3_Editor.DataEventHandler(this.frmTextInformation_ViewMultipleData);
            this.ViewSingleData += new ID3_Editor.DataEventHandler(this.frmTextInformation_ViewSingleData);
            this.ClearForm += new System.EventHandler<ID3_Editor.ClearEventArgs>(this.frmTextInformation_ClearForm);
            this.ReflectChanges += new System.EventHandler(this.frmTextInformation_ReflectChanges);
            this.MultiReflectChanges += new System.EventHandler(this.frmTextInformation_MultiReflectChanges);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtFilePath, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.lsvFrames, 0);
            this.Controls.SetChildIndex(this.lblText, 0);
            this.Controls.SetChildIndex(this.txtText, 0);
            this.Controls.SetChildIndex(this.cmbMediaType, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

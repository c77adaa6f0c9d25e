/*
 * Shows and edits the basic ID3v1 and ID3v2 fields of one or several files in two side-by-side
 * groups. The base form raises events wired in InitializeComponent: the single-data view copies
 * one file's tags into the boxes, the multiple-data view fills only the fields that Equality finds
 * equal across DataArray, and the reflect handlers write the boxes back into Data. In the
 * multi-file write, an empty box, genre index 255, no version selection or an indeterminate check
 * box all leave the file's value as it is. The two check boxes decide which group is enabled, and
 * two buttons copy fields from one group to the other.
 */
using System;
using System.Windows.Forms;
using ID3;

namespace ID3_Editor
{
    public partial class frmGeneral : frmBaseForm
    {
        #region Constructor

        public frmGeneral(ID3Info[] Data)
            : base(Data)
        {
            InitializeComponent();

            // The version list is a drop-down holding only "3" and "4", so this selects the
            // default minor version for new ID3v2 tags.
            cmb2Ver.Text = "3";
            // Called by hand because both check boxes start unchecked and no CheckedChanged has
            // fired yet, so both groups start disabled.
            CheckBox_CheckedChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Each copy button sits inside the other version's group, so it is usable only while both
        /// check boxes are checked. An indeterminate box still reports Checked as true, so its
        /// group stays enabled.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            grbID3v1.Enabled = chbContain1.Checked;
            btnFromV1.Enabled = chbContain1.Checked;
            grbID3v2.Enabled = chbContain2.Checked;
            btnFromV2.Enabled = chbContain2.Checked;
        }

        #endregion

        #region Data Event Handler

        private void frmGeneral_OnViewSingleData()
        {
            // Setting Checked raises CheckBox_CheckedChanged, which enables or disables the groups
            // before they are filled.
            chbContain1.Checked = Data.ID3v1Info.HaveTag;
            chbContain2.Checked = Data.ID3v2Info.HaveTag;

            if (chbContain1.Checked)
            {
                txt1Track.Text = Data.ID3v1Info.TrackNumber.ToString();
                txt1Title.Text = Data.ID3v1Info.Title;
                txt1Artist.Text = Data.ID3v1Info.Artist;
                txt1Album.Text = Data.ID3v1Info.Album;
                cmb1Genre.GenreIndex = Data.ID3v1Info.Genre;
                txt1Year.Text = Data.ID3v1Info.Year;
                txt1Comment.Text = Data.ID3v1Info.Comment;
            }

            if (chbContain2.Checked)
            {
                // Any other minor version falls back to "3", because the list holds no other item
                // to select.
                if ((Data.ID3v2Info.VersionInfo.Minor == 3) || (Data.ID3v2Info.VersionInfo.Minor == 4))
                    cmb2Ver.Text = Data.ID3v2Info.VersionInfo.Minor.ToString();
                else
                    cmb2Ver.Text = "3";

                txt2Track.Text = Data.ID3v2Info.GetTextFrame("TRCK");
                txt2Set.Text = Data.ID3v2Info.GetTextFrame("TPOS");
                txt2Title.Text = Data.ID3v2Info.GetTextFrame("TIT2");
                txt2Artist.Text = Data.ID3v2Info.GetTextFrame("TPE1");
                txt2Album.Text = Data.ID3v2Info.GetTextFrame("TALB");
                cmb2Genre.Genre = Data.ID3v2Info.GetTextFrame("TCON");
                cmb2Language.Language = Data.ID3v2Info.GetTextFrame("TLAN");
            }
        }

        private void frmGeneral_ClearForm(object sender, ClearEventArgs e)
        {
            // Only the combo boxes are reset here. Setting ClearTextBoxes on the event args hands
            // the text boxes back to the code that raised the event.
            cmb1Genre.Genre = "";
            cmb2Genre.Genre = "";
            cmb2Language.Language = "";
            cmb2Ver.Text = "3";

            e.ClearTextBoxes = true;
        }

        #endregion

        #region MultipleData Event Handler

        private void frmGeneral_ViewMultipleData()
        {
            int Result;

            // A result of 1 checks the box, 0 unchecks it, and any other value shows it as
            // indeterminate.
            Result = Equality.HaveV1(DataArray);

            if (Result == 1)
                chbContain1.Checked = true;
            else if (Result == 0)
                chbContain1.Checked = false;
            else
                chbContain1.CheckState = CheckState.Indeterminate;

            Result = Equality.HaveV2(DataArray);

            if (Result == 1)
                chbContain2.Checked = true;
            else if (Result == 0)
                chbContain2.Checked = false;
            else
                chbContain2.CheckState = CheckState.Indeterminate;

            // An indeterminate box also counts as Checked, so the v2 fields are filled whenever at
            // least that state is set. Each field is taken from the first file only when Equality
            // reports it equal; otherwise the box keeps its cleared content.
            if (chbContain2.Checked)
            {
                if (Equality.Version(DataArray) == true)
                    cmb2Ver.Text = DataArray[0].ID3v2Info.VersionInfo.Minor.ToString();
                else
                    cmb2Ver.SelectedIndex = -1;

                if (Equality.TextFrame(DataArray, "TPOS") == true)
                    txt2Set.Text = DataArray[0].ID3v2Info.GetTextFrame("TPOS");

                if (Equality.TextFrame(DataArray, "TRCK") == true)
                    txt2Track.Text = DataArray[0].ID3v2Info.GetTextFrame("TRCK");

                if (Equality.TextFrame(DataArray, "TIT2") == true)
                    txt2Title.Text = DataArray[0].ID3v2Info.GetTextFrame("TIT2");

                if (Equality.TextFrame(DataArray, "TPE1") == true)
                    txt2Artist.Text = DataArray[0].ID3v2Info.GetTextFrame("TPE1");

                if (Equality.TextFrame(DataArray, "TALB") == true)
                    txt2Album.Text = DataArray[0].ID3v2Info.GetTextFrame("TALB");

                if (Equality.TextFrame(DataArray, "TCON") == true)
                    cmb2Genre.Genre = DataArray[0].ID3v2Info.GetTextFrame("TCON");

                if (Equality.TextFrame(DataArray, "TLAN") == true)
                    cmb2Language.Language = DataArray[0].ID3v2Info.GetTextFrame("TLAN");
            }

            if (chbContain1.Checked)
            {
                if (Equality.v1Track(DataArray) == true)
                    txt1Track.Text = DataArray[0].ID3v1Info.TrackNumber.ToString();
                if (Equality.v1Title(DataArray) == true)
                    txt1Title.Text = DataArray[0].ID3v1Info.Title;
                if (Equality.v1Artist(DataArray) == true)
                    txt1Artist.Text = DataArray[0].ID3v1Info.Artist;
                if (Equality.v1Album(DataArray) == true)
                    txt1Album.Text = DataArray[0].ID3v1Info.Album;
                if (Equality.v1Genre(DataArray) == true)
                    cmb1Genre.GenreIndex = DataArray[0].ID3v1Info.Genre;
                if (Equality.v1Year(DataArray) == true)
                    txt1Year.Text = DataArray[0].ID3v1Info.Year;
                if (Equality.v1Comment(DataArray) == true)
                    txt1Comment.Text = DataArray[0].ID3v1Info.Comment;
            }
        }

        #endregion

        #region ReflectChanges Event Handler

        /// <summary>
        /// ID3v1 keeps the track in one byte. An empty box is no track (0); a number above 255 is
        /// refused with a message, shown once for several files, and the file keeps its track.
        /// </summary>
        private void SetTrack()
        {
            // TryParse resets Track to 0 when it fails, but the value is written only on success
            // or when the box is empty. For example, "300" writes nothing.
            byte Track = 0;
            if (txt1Track.Text.Length == 0 || byte.TryParse(txt1Track.Text, out Track))
                Data.ID3v1Info.TrackNumber = Track;
            else if (Data == DataArray[0])
                MessageBox.Show("Track number must be from 0 to 255", "Track", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void frmGeneral_ReflectChanges(object sender, EventArgs e)
        {
            // HaveTag is written even when unchecked, so unchecking a box here removes that
            // version's tag from Data.
            Data.ID3v1Info.HaveTag = chbContain1.Checked;
            if (chbContain1.Checked)
            {
                SetTrack();
                Data.ID3v1Info.Title = txt1Title.Text;
                Data.ID3v1Info.Artist = txt1Artist.Text;
                Data.ID3v1Info.Album = txt1Album.Text;
                Data.ID3v1Info.Genre = Convert.ToByte(cmb1Genre.GenreIndex);
                Data.ID3v1Info.Year = txt1Year.Text;
                Data.ID3v1Info.Comment = txt1Comment.Text;
            }

            int MinorVersion;

            Data.ID3v2Info.HaveTag = chbContain2.Checked;
            // This reads "3" or "4", as set by the constructor, the single-data view or ClearForm.
            MinorVersion = Convert.ToInt32(cmb2Ver.Text);
            if (chbContain2.Checked)
            {
                // The version is set before the frames are written.
                Data.ID3v2Info.SetMinorVersion(MinorVersion);
                Data.ID3v2Info.SetTextFrame("TIT2", txt2Title.Text);
                Data.ID3v2Info.SetTextFrame("TRCK", txt2Track.Text);
                Data.ID3v2Info.SetTextFrame("TPOS", txt2Set.Text);
                Data.ID3v2Info.SetTextFrame("TPE1", txt2Artist.Text);
                Data.ID3v2Info.SetTextFrame("TALB", txt2Album.Text);
                Data.ID3v2Info.SetTextFrame("TCON", cmb2Genre.Genre);
                Data.ID3v2Info.SetTextFrame("TLAN", cmb2Language.Language);
            }
        }

        private void frmGeneral_MultiReflectChanges(object sender, EventArgs e)
        {
            // Indeterminate means the files differ in having this tag, so HaveTag and every field
            // stay as each file has them.
            if (chbContain1.CheckState != CheckState.Indeterminate)
            {
                Data.ID3v1Info.HaveTag = chbContain1.Checked;

                if (chbContain1.Checked)
                {
                    // An empty box means "keep each file's value", unlike the single-file write,
                    // where an empty track becomes 0.
                    if (txt1Track.Text.Length != 0)
                        SetTrack();

                    if (txt1Title.Text.Length != 0)
                        Data.ID3v1Info.Title = txt1Title.Text;

                    if (txt1Artist.Text.Length != 0)
                        Data.ID3v1Info.Artist = txt1Artist.Text;

                    if (txt1Album.Text.Length != 0)
                        Data.ID3v1Info.Album = txt1Album.Text;

                    // 255 is the designer's default GenreIndex and stands for no genre chosen, so
                    // it leaves the genre unchanged.
                    if (cmb1Genre.GenreIndex != 255)
                        Data.ID3v1Info.Genre = Convert.ToByte(cmb1Genre.GenreIndex);

                    if (txt1Year.Text.Length != 0)
                        Data.ID3v1Info.Year = txt1Year.Text;

                    if (txt1Comment.Text.Length != 0)
                        Data.ID3v1Info.Comment = txt1Comment.Text;
                }
            }

            if (chbContain2.CheckState != CheckState.Indeterminate)
            {
                Data.ID3v2Info.HaveTag = chbContain2.Checked;

                if (chbContain2.Checked)
                {
                    // An index of -1 is the "versions differ" state set by the multiple-data view.
                    if (cmb2Ver.SelectedIndex != -1)
                        Data.ID3v2Info.SetMinorVersion(Convert.ToInt32(cmb2Ver.Text));

                    if (txt2Track.Text.Length != 0)
                        Data.ID3v2Info.SetTextFrame("TRCK", txt2Track.Text);

                    if (txt2Set.Text.Length != 0)
                        Data.ID3v2Info.SetTextFrame("TPOS", txt2Set.Text);

                    if (txt2Title.Text.Length != 0)
                        Data.ID3v2Info.SetTextFrame("TIT2", txt2Title.Text);

                    if (txt2Artist.Text.Length != 0)
                        Data.ID3v2Info.SetTextFrame("TPE1", txt2Artist.Text);

                    if (txt2Album.Text.Length != 0)
                        Data.ID3v2Info.SetTextFrame("TALB", txt2Album.Text);

                    if (cmb2Genre.Genre.Length != 0)
                        Data.ID3v2Info.SetTextFrame("TCON", cmb2Genre.Genre);

                    if (cmb2Language.Language.Length != 0)
                        Data.ID3v2Info.SetTextFrame("TLAN", cmb2Language.Language);
                }
            }
        }

        #endregion

        /// <summary>
        /// Fills the ID3v1 boxes from the ID3v2 boxes, cut to what each ID3v1 box holds. Only the
        /// track number before "/" is taken.
        /// </summary>
        private void btnFromV2_Click(object sender, EventArgs e)
        {
            // The ID3v2 track may hold a "track/total" form; for example, "12/15" splits to "12",
            // which fits the three-character ID3v1 track box. Year and comment are not copied,
            // since the ID3v2 group has no boxes for them.
            txt1Track.Text = CutText(txt2Track.Text.Split('/')[0], txt1Track);
            txt1Title.Text = CutText(txt2Title.Text, txt1Title);
            txt1Artist.Text = CutText(txt2Artist.Text, txt1Artist);
            txt1Album.Text = CutText(txt2Album.Text, txt1Album);
            cmb1Genre.Genre = cmb2Genre.Genre;
        }

        private void btnFromV1_Click(object sender, EventArgs e)
        {
            // No cutting is done in this direction, because the ID3v1 boxes already keep text
            // within their own MaxLength.
            txt2Track.Text = txt1Track.Text;
            txt2Title.Text = txt1Title.Text;
            txt2Artist.Text = txt1Artist.Text;
            txt2Album.Text = txt1Album.Text;
            cmb2Genre.Genre = cmb1Genre.Genre;
        }

        private static string CutText(string Text, TextBox Box)
        {
            // This keeps the first MaxLength characters; for example, a 40-character title becomes
            // its first 30 for txt1Title.
            if (Text.Length > Box.MaxLength) return Text.Substring(0, Box.MaxLength);
            return Text;
        }
    }
}

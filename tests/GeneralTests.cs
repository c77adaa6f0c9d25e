/*
 * Drives the General dialog of frmMain through its real controls. Each test calls Start to create
 * a main window holding fresh MP3 files, then calls Open with a callback that fills or reads the
 * shown frmGeneral. Start must run before Open or Saved, because both use the Main field it sets,
 * and Dispose closes that window after every test. Saved writes the edited in-memory tag to disk
 * and reads it into a new ID3Info, so most assertions check the file and not the editor's copy.
 * Fill, Read, Frames and Join turn control texts and frame values into "|"-separated strings for
 * single comparisons.
 */
using System;
using System.Windows.Forms;
using ID3;
using ID3_Editor;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    // The General dialog: ID3v1 and the main ID3v2 fields of one file or several.
    public class GeneralTests : IDisposable
    {
        /// <summary>
        /// Set by Start and used by Open, Saved and Dispose, so every test must call Start first.
        /// </summary>
        frmMain Main;

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so each test's
        /// window is closed even when an assertion fails.
        /// </summary>
        public void Dispose() { Main.Close(); }

        /// <summary>
        /// Files are named 0.mp3, 1.mp3 and so on, and their tags are returned in list order. They
        /// come from FindTag, so they are the same objects the dialog edits and that Saved writes.
        /// </summary>
        ID3Info[] Start(int Count)
        {
            Main = StartMain();
            for (int i = 0; i < Count; i++) Main.AddNewFile(MakeMp3(i + ".mp3"));
            return Array.ConvertAll(Main.FileListForm.AllPaths, Main.FindTag);
        }

        void Open(Action<frmGeneral> Act, params ID3Info[] Tags)
        {
            // If the callback leaves the form visible, OK is clicked so the edits are kept. A
            // callback that closes the form itself, for example with Cancel, is left as it is.
            WhenShown<frmGeneral>(f => { Act(f); if (f.Visible) Click(f, "btnOK"); });
            // The dialog receives paths, not tags, so the tags passed in must already be in the
            // main list.
            Main.OpenGeneralDialog(Array.ConvertAll(Tags, t => t.FilePath));
            Rethrow();
        }

        /// <summary>
        /// The new ID3Info reads the file again, so a field that was never written shows up as
        /// missing here.
        /// </summary>
        ID3Info Saved(ID3Info t) { Main.Save(t.FilePath); return new ID3Info(t.FilePath); }

        // Name, text pairs; "+" ticks a check box.
        static void Fill(Form f, params string[] p)
        {
            // Steps through the array in pairs, so every name needs a value after it.
            for (int i = 0; i < p.Length; i += 2)
            {
                Control c = Get<Control>(f, p[i]);
                // Any value other than "+", such as "", unticks the box. Every other control,
                // combo boxes included, gets the text directly, as with "4" into cmb2Ver.
                if (c is CheckBox) ((CheckBox)c).Checked = p[i + 1] == "+";
                else c.Text = p[i + 1];
            }
        }

        /// <summary>
        /// For example, blank title and version boxes around a French language box read as
        /// "|French|".
        /// </summary>
        static string Read(Form f, params string[] b) { return string.Join("|", Array.ConvertAll(b, n => Get<Control>(f, n).Text)); }
        static string Frames(ID3Info t, params string[] ID) { return string.Join("|", Array.ConvertAll(ID, t.ID3v2Info.GetTextFrame)); }
        static string Join(params object[] v) { return string.Join("|", v); }

        [Fact]
        public void OneFileIsEditedAndSaved()
        {
            ID3Info a = Start(1)[0];
            bool GroupsOn = true;
            Open(f =>
            {
                // Read before Fill. For a file with no tags neither group is enabled, which the
                // test asserts below.
                GroupsOn = Get<GroupBox>(f, "grbID3v1").Enabled || Get<GroupBox>(f, "grbID3v2").Enabled;
                Fill(f, "chbContain1", "+", "chbContain2", "+", "txt1Track", "7", "txt1Title", "T", "txt1Artist", "A", "txt1Album", "B",
                    "txt1Year", "1999", "txt1Comment", "C", "cmb1Genre", "Pop", "cmb2Ver", "4", "txt2Track", "3/9", "txt2Set", "1/2",
                    "txt2Title", "T2", "txt2Artist", "A2", "txt2Album", "B2", "cmb2Genre", "Chiptune", "cmb2Language", "German");
            }, a);
            ID3Info r = Saved(a);
            ID3v1 v1 = r.ID3v1Info;
            Assert.False(GroupsOn);
            // Genre "Pop" is saved as index 13, and "4" in cmb2Ver becomes minor version 4.
            Assert.Equal("7|T|A|B|1999|C|13|4", Join(v1.TrackNumber, v1.Title, v1.Artist, v1.Album, v1.Year, v1.Comment, v1.Genre, r.ID3v2Info.VersionInfo.Minor));
            // The language name "German" is saved in TLAN as "ger".
            Assert.Equal("3/9|1/2|T2|A2|B2|Chiptune|ger", Frames(r, "TRCK", "TPOS", "TIT2", "TPE1", "TALB", "TCON", "TLAN"));
        }

        // Also: a file without ID3v2 offers version 3, not the last file's; an unticked tag goes.
        [Fact]
        public void PreviousAndNextKeepTheChanges()
        {
            ID3Info[] t = Start(2);
            // Only file 0 has tags, version 2.4. File 1 has none, which gives the version check at
            // the end its meaning.
            t[0].ID3v1Info.HaveTag = t[0].ID3v2Info.HaveTag = true;
            t[0].ID3v2Info.SetMinorVersion(4);
            string Back = null;
            Open(f =>
            {
                // Unticking chbContain2 on file 0 must remove its ID3v2 tag when saved.
                Fill(f, "txt1Title", "A", "chbContain2", "");
                Click(f, "btnNext");
                Fill(f, "chbContain1", "+", "txt1Track", "5", "chbContain2", "+", "txt2Title", "B");
                // Going back to file 0 must show the title and unticked box entered before Next.
                Click(f, "btnPrevious");
                Back = Read(f, "txt1Title") + Get<CheckBox>(f, "chbContain2").Checked;
            }, t[0]);
            ID3Info a = Saved(t[0]), b = Saved(t[1]);
            // File 1's minor version 3 shows that a file without ID3v2 gets 3 and not file 0's 4.
            Assert.Equal("AFalse|A|False|True|5|B|3", Join(Back, a.ID3v1Info.Title, a.ID3v2Info.HaveTag,
                b.ID3v1Info.HaveTag, b.ID3v1Info.TrackNumber, Frames(b, "TIT2"), b.ID3v2Info.VersionInfo.Minor));
        }

        // Shared fields are shown, the others blank; only filled fields are written, and an
        // indeterminate ID3v1 box leaves each file's ID3v1 tag alone.
        [Fact]
        public void SeveralFilesGetOnlyTheFilledFields()
        {
            ID3Info[] t = Start(3);
            for (int i = 0; i < 3; i++)
            {
                // Files 0 and 1 have ID3v1 and file 2 has none, so the ID3v1 box has no single
                // state.
                t[i].ID3v1Info.HaveTag = i < 2;
                t[i].ID3v2Info.HaveTag = true;
                // Versions 4, 3 and 4 differ, so the version box is expected blank.
                t[i].ID3v2Info.SetMinorVersion(i == 1 ? 3 : 4);
                t[i].ID3v2Info.SetTextFrame("TIT2", "t" + i);
                // Every title differs but all share TLAN "fre", so only the language is expected
                // to show.
                t[i].ID3v2Info.SetTextFrame("TLAN", "fre");
            }
            string Shown = null;
            Open(f =>
            {
                // Read before Fill, so it records what the dialog shows for the three files.
                Shown = Get<CheckBox>(f, "chbContain1").CheckState + "|" + Read(f, "txt2Title", "cmb2Language", "cmb2Ver");
                Fill(f, "txt1Album", "Lost", "txt2Artist", "All");
            }, t);
            Assert.Equal("Indeterminate||French|", Shown);
            // ID3v1 presence and album stay as they were, so "Lost" is written nowhere. The
            // version and own title are kept, and "All" is added as TPE1 to every file.
            for (int i = 0; i < 3; i++)
                Assert.Equal(Join(i < 2, "", i == 1 ? 3 : 4, "t" + i + "|All|fre"), Join(t[i].ID3v1Info.HaveTag, t[i].ID3v1Info.Album,
                    t[i].ID3v2Info.VersionInfo.Minor, Frames(t[i], "TIT2", "TPE1", "TLAN")));
            // With ID3v1 in every file, differing genres are left as they are.
            t[2].ID3v1Info.HaveTag = true;
            // All three now have ID3v1, with genres 255, 255 and 13.
            t[2].ID3v1Info.Genre = 13;
            Open(f => Fill(f, "txt1Album", "New"), t);
            // "New" reaches every album, and each file keeps its own genre.
            Assert.Equal("New255|New255|New13", Join(Array.ConvertAll(t, i => i.ID3v1Info.Album + i.ID3v1Info.Genre)));
        }

        [Fact]
        public void CopyButtonsFillTheOtherVersionCutToTheBoxes()
        {
            ID3Info a = Start(1)[0];
            a.ID3v1Info.HaveTag = a.ID3v2Info.HaveTag = true;
            // x has 40 characters and y is 30 x's, the length the test expects the ID3v1 title and
            // album boxes to keep.
            string x = new string('x', 40), y = x.Substring(10);
            string Copied = null;
            Open(f =>
            {
                Fill(f, "txt2Track", "12/20", "txt2Title", x, "txt2Album", x, "cmb2Genre", "Rock");
                Click(f, "btnFromV2");
                // "12/20" becomes track "12", and the genre "Rock" becomes index 17.
                Copied = Read(f, "txt1Track", "txt1Title", "txt1Album") + "|" + Get<GenreBox>(f, "cmb1Genre").GenreIndex;
                Fill(f, "txt1Title", "T", "cmb1Genre", "Jazz");
                // The copy back fills the ID3v2 boxes from the edited ID3v1 values: "12", "T" and
                // "Jazz".
                Click(f, "btnFromV1");
                Copied += "|" + Read(f, "txt2Track", "txt2Title", "cmb2Genre");
            }, a);
            Assert.Equal(Join("12", y, y, 17, "12", "T", "Jazz"), Copied);
        }

        // ID3v1 keeps a genre's index (255 for none), ID3v2 its text; ID3v2.3's "(17)" shows by name.
        [Fact]
        public void GenresAreStoredAsIndexAndAsText()
        {
            ID3Info a = Start(1)[0];
            a.ID3v1Info.HaveTag = a.ID3v2Info.HaveTag = true;
            a.ID3v1Info.Genre = 13;
            // Genre given in the numeric "(17)" form, which the dialog must show as "Rock".
            a.ID3v2Info.SetTextFrame("TCON", "(17)");
            string Shown = null;
            // Clearing the ID3v1 selection after reading saves 255, meaning no genre.
            Open(f => { Shown = Read(f, "cmb1Genre", "cmb2Genre"); Get<ComboBox>(f, "cmb1Genre").SelectedIndex = -1; }, a);
            // TCON is saved as the name "Rock", not as "(17)".
            Assert.Equal("Pop|Rock|255|Rock", Join(Shown, a.ID3v1Info.Genre, Frames(a, "TCON")));
        }

        // An empty track box saves no track; 300 does not fit ID3v1's byte and leaves the track.
        [Fact]
        public void EmptyTrackIsNoneAndOneAbove255IsRefused()
        {
            ID3Info a = Start(1)[0];
            a.ID3v1Info.HaveTag = true;
            a.ID3v1Info.TrackNumber = 5;
            Open(f => Fill(f, "txt1Track", ""), a);
            // An empty track box saves 0.
            byte Emptied = a.ID3v1Info.TrackNumber;
            a.ID3v1Info.TrackNumber = 5;
            // Set up before the second Open, so the message box raised for 300 is answered.
            // Caption[0] is asserted as "Track".
            string[] Caption = AnswerMessageBox();
            // The title is written even though the track is refused, as the final assertion
            // expects.
            Open(f => Fill(f, "txt1Track", "300", "txt1Title", "T"), a);
            Assert.Equal("0|Track|5|T", Join(Emptied, Caption[0], a.ID3v1Info.TrackNumber, a.ID3v1Info.Title));
        }

        [Fact]
        public void TrackBoxRefusesALetterWithItsMessage()
        {
            KeyPressEventArgs e = new KeyPressEventArgs('a');
            string Tip = null;
            // Start(1) is evaluated as Open's argument, before Open's body uses Main.
            Open(f =>
            {
                FilterTextBox Box = Get<FilterTextBox>(f, "txt1Track");
                // OnKeyPress is not public, so Call invokes it by name with a letter.
                Call(Box, "OnKeyPress", e);
                // The message is read from the text of the tooltip's window, reached through the
                // private members _ToolTip and tooltip_window.
                Tip = Get<Control>(Get<ToolTip>(Box, "_ToolTip"), "tooltip_window").Text;
            }, Start(1));
            // Handled true means the letter never reaches the box.
            Assert.Equal("True|You can only write number here", Join(e.Handled, Tip));
        }
    }
}

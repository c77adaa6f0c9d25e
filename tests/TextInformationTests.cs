/*
 * Tests the Text Information dialog by selecting frame IDs in its list and typing into its single
 * text box. The dialog is driven by a WhenShown callback registered before
 * OpenTextInformationDialog. For one file, the result is saved and reloaded through ID3Info. For
 * two files, the in-memory tags from FindTag are compared.
 */
using System.Linq;
using System.Windows.Forms;
using ID3;
using ID3_Editor;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>
    /// The Text Information dialog, for one file and for several.
    /// </summary>
    public class TextInformationTests
    {
        /// <summary>
        /// Selects the list row whose text equals ID, then writes Text into the text box. A null
        /// Text only selects, which lets the tests read a shown value or move between rows. First
        /// throws if no row has that ID.
        /// </summary>
        static void Set(Form f, string ID, string Text)
        {
            Get<ListView>(f, "lsvFrames").Items.Cast<ListViewItem>().First(x => x.Text == ID).Selected = true;
            if (Text != null) Get<TextBox>(f, "txtText").Text = Text;
        }

        [Fact]
        public void TextsAreSavedAndAnEmptiedOneRemoved()
        {
            frmMain Main = StartMain();
            string File = MakeMp3("a.mp3");
            Main.AddNewFile(File);
            ID3v2 Tag = Main.FindTag(File).ID3v2Info;
            // The tag is switched on and given an album by hand, so TALB starts non-empty and can
            // be emptied through the dialog.
            Tag.HaveTag = true;
            Tag.SetTextFrame("TALB", "Album");
            WhenShown<frmTextInformation>(f =>
            {
                Set(f, "TIT2", "Title");
                Set(f, "TCOM", "Иоганн Бах");
                Set(f, "TMED", null);
                ComboBox Media = Get<ComboBox>(f, "cmbMediaType");
                // The media type is chosen by its display name from the combo box items, and after
                // reload TMED reads CD/A.
                Media.SelectedItem = Media.Items.Cast<MediaType>().First(x => x.Name == "CD: Analogue transfer from media");
                // Returning to TIT2 and TMED after the edits and before OK checks that moving
                // between rows keeps what was entered.
                Set(f, "TIT2", null);
                Set(f, "TMED", null);
                // Setting TALB to an empty string empties it, and after reload GetTextFrame
                // returns the empty string for it.
                Set(f, "TALB", "");
                Click(f, "btnOK");
            });
            Main.OpenTextInformationDialog(new[] { File });
            Rethrow();
            Main.Save(File);
            Tag = new ID3Info(File).ID3v2Info;
            Assert.Equal(new[] { "Title", "Иоганн Бах", "CD/A", "" },
                new[] { "TIT2", "TCOM", "TMED", "TALB" }.Select(Tag.GetTextFrame));
            Main.Close();
        }

        [Fact]
        public void SeveralFilesMustAllHaveID3v2()
        {
            frmMain Main;
            // Only a carries an ID3v2 tag; b has none.
            string a = StartWithTaggedMp3(out Main), b = MakeMp3("b.mp3");
            Main.AddNewFile(b);
            string[] Caption = AnswerMessageBox();
            // No WhenShown callback is registered, since the mixed selection must be refused with
            // a message box captioned ID3v2.
            Main.OpenTextInformationDialog(new[] { a, b });
            Assert.Equal("ID3v2", Caption[0]);
            Main.Close();
        }

        [Fact]
        public void SeveralFilesShowEqualTextsAndKeepTheirOwn()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3"), b = MakeMp3("b.mp3");
            foreach (string s in new[] { a, b })
            {
                Main.AddNewFile(s);
                ID3v2 Tag = Main.FindTag(s).ID3v2Info;
                Tag.HaveTag = true;
                Tag.SetTextFrame("TALB", "Album");
                // Each title is the file's own path, so the two TIT2 values differ while TALB is
                // equal.
                Tag.SetTextFrame("TIT2", s);
            }
            string[] Shown = new string[2];
            WhenShown<frmTextInformation>(f =>
            {
                Set(f, "TALB", null);
                Shown[0] = Get<TextBox>(f, "txtText").Text;
                Set(f, "TIT2", null);
                Shown[1] = Get<TextBox>(f, "txtText").Text;
                Set(f, "TCOM", "Bach");
                Click(f, "btnOK");
            });
            Main.OpenTextInformationDialog(new[] { a, b });
            Rethrow();
            // The equal album is shown, while the differing titles show as an empty box.
            Assert.Equal(new[] { "Album", "" }, Shown);
            // TCOM is typed once and reaches both files, and each file keeps its own TIT2 because
            // that row was only selected, never edited.
            foreach (string s in new[] { a, b })
                Assert.Equal(new[] { "Album", s, "Bach" },
                    new[] { "TALB", "TIT2", "TCOM" }.Select(Main.FindTag(s).ID3v2Info.GetTextFrame));
            Main.Close();
        }
    }
}

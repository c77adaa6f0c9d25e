/*
 * Runs the Identifiers dialog of frmMain on a tagged MP3 and checks what it writes: the Music CD
 * identifier, UFID frames that share PrivateFrames with PRIV frames, and a file holding one
 * identifier's data. Each test registers a callback with WhenShown, opens the dialog and calls
 * Rethrow before asserting. It then closes its own main window.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ID3;
using ID3.ID3v2Frames.BinaryFrames;
using ID3_Editor;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>
    /// The Identifiers dialog: the Music CD identifier and the unique file identifiers.
    /// </summary>
    public class IdentifierTests
    {
        [Fact]
        public void IdentifiersAreSavedAndPrivateFramesKept()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main);
            // Added before the dialog opens. This PRIV frame must survive, although the dialog
            // edits only UFID entries.
            Main.FindTag(FilePath).ID3v2Info.PrivateFrames.Add(
                new PrivateFrame("PRIV", FrameFlags.None, "me", new MemoryStream(new byte[] { 7, 8 })));
            WhenShown<frmFileIdentifier>(f =>
            {
                Get<CheckBox>(f, "chbMusicIdentifier").Checked = true;
                Get<BinaryBox>(f, "btbMusicData").Text = "0102FF";
                Click(f, "btnFileAdd");
                Get<TextBox>(f, "txtFileOwner").Text = "http://example.com";
                Get<BinaryBox>(f, "btbFileData").Focus();
                // Focus enters the data box before the text is set and leaves it afterwards, the
                // order typing by a user would take. "ab cd 0" must be read back as AB CD 00.
                Get<BinaryBox>(f, "btbFileData").Text = "ab cd 0";
                Get<TextBox>(f, "txtFileOwner").Focus();
                Click(f, "btnOK");
            });
            Main.OpenFileIdentifierDialog(new[] { FilePath });
            Rethrow();
            Main.Save(FilePath);
            ID3v2 Tag = new ID3Info(FilePath).ID3v2Info;
            Assert.Equal(new byte[] { 1, 2, 0xFF }, Tag.MusicCDIdentifier.Data.ToArray());
            PrivateFrame[] Frames = Tag.PrivateFrames.Items;
            // The existing PRIV comes first and the new UFID follows. Each frame's text is its ID
            // and owner.
            Assert.Equal(new[] { "PRIV: me", "UFID: http://example.com" }, System.Array.ConvertAll(Frames, x => x.ToString()));
            Assert.Equal(new byte[] { 7, 8 }, Frames[0].Data.ToArray());
            Assert.Equal(new byte[] { 0xAB, 0xCD, 0 }, Frames[1].Data.ToArray());
            Main.Close();
        }

        /// <summary>
        /// Searches all child controls depth-first and returns the first button with that text, or
        /// null.
        /// </summary>
        static Button Find(Control Parent, string Text)
        {
            foreach (Control c in Parent.Controls)
            {
                if (c is Button && c.Text == Text) return (Button)c;
                Button b = Find(c, Text);
                if (b != null) return b;
            }
            return null;
        }

        [Fact]
        public void AnIdentifierIsSavedUnderItsOwnerAsFileName()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main), Folder = Path.GetDirectoryName(FilePath);
            Main.FindTag(FilePath).ID3v2Info.PrivateFrames.Add(
                new PrivateFrame("UFID", FrameFlags.None, "http://id.example.org", new MemoryStream(new byte[] { 1, 0, 255 })));
            WhenShown<frmFileIdentifier>(f =>
            {
                Get<ListBox>(f, "lsbFileIdentifier").SelectedIndex = 0;
                Get<SaveFileDialog>(f, "sfdSaveFile").InitialDirectory = Folder;
                // Accepts the suggested name in the file dialog.
                Timer t = new Timer { Interval = 200 };
                t.Tick += delegate
                {
                    foreach (Form d in Application.OpenForms)
                        if (d.Text == "Save File Owner" && d.Visible) { t.Stop(); Find(d, "Save").PerformClick(); return; }
                };
                t.Start();
                Click(f, "btnFileSave");
                Click(f, "btnCancel");
            });
            Main.OpenFileIdentifierDialog(new[] { FilePath });
            Rethrow();
            // In the file name, each ':' and '/' of the owner becomes '_' and ".fow" is appended.
            // The file holds exactly the frame's data bytes.
            Assert.Equal(new byte[] { 1, 0, 255 }, File.ReadAllBytes(Path.Combine(Folder, "http___id.example.org.fow")));
            Main.Close();
        }

        [Fact]
        public void OwnerOfAnotherIdentifierIsRefused()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main);
            CancelEventArgs e = new CancelEventArgs();
            string[] Caption = null;
            WhenShown<frmFileIdentifier>(f =>
            {
                TextBox Owner = Get<TextBox>(f, "txtFileOwner");
                // The first Add gets the owner "owner". Moving focus to the data box then lets the
                // second Add start a new identifier.
                Click(f, "btnFileAdd");
                Owner.Text = "owner";
                Get<BinaryBox>(f, "btbFileData").Focus();
                Click(f, "btnFileAdd");
                // The second identifier is given the same owner, which must be refused.
                Owner.Text = "owner";
                // Set up before validation, so the refusal's message box is answered and its
                // caption recorded.
                Caption = AnswerMessageBox();
                // Calls the private validation handler directly. e.Cancel becomes true for the
                // duplicate owner.
                Call(f, "txtFileOwner_Validating", Owner, e);
                Owner.Text = "other";
                Click(f, "btnCancel");
            });
            Main.OpenFileIdentifierDialog(new[] { FilePath });
            Rethrow();
            Assert.True(e.Cancel);
            Assert.Equal("File Identifier", Caption[0]);
            Main.Close();
        }
    }
}

/*
 * Each test adds a new MP3 to a freshly started main form, marks its tag as having ID3v2, and
 * opens the comment dialog through the main form. Open registers an action with WhenShown before
 * opening the dialog and calls Rethrow once the dialog call returns. The action finds controls by
 * name and drives them, moving focus as a user would. Results are checked either on the tag held
 * in memory or on the file saved and read again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ID3;
using ID3.ID3v2Frames.TextFrames;
using ID3_Editor;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    // The Comments and Terms of use dialog, driven through the program on a file with ID3v2.
    public class CommentTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own main form and
        /// file.
        /// </summary>
        readonly frmMain Main = StartMain();
        readonly string FilePath = MakeMp3("a.mp3");

        public CommentTests()
        {
            Main.AddNewFile(FilePath);
            // Set after the file is added, on the tag the main form holds for it, so the dialog
            // finds an ID3v2 tag.
            Tag.HaveTag = true;
        }

        public void Dispose() => Main.Close();

        /// <summary>
        /// Looked up again on every use, through the main form, by the file's path.
        /// </summary>
        ID3v2 Tag => Main.FindTag(FilePath).ID3v2Info;

        /// <summary>
        /// Builds a Latin-1 frame with ENG as the default language; Id lets the same helper build a
        /// USLT frame, which is kept in the same list.
        /// </summary>
        static TextWithLanguageFrame Comm(string Text, string Description = "", string Language = "ENG", string Id = "COMM") =>
            new TextWithLanguageFrame(Id, FrameFlags.None, Text, Description, TextEncodings.ISO_8859_1, Language);

        void Open(Action<frmComment> Act)
        {
            // Registered before the dialog is opened, so the action is in place when the dialog is
            // shown.
            WhenShown(Act);
            Main.OpenCommentsDialog(new[] { FilePath });
            Rethrow();
        }

        // Focus leaves the editor first, as a click on Add does.
        static void Add(frmComment f, string Item)
        {
            Get<Button>(f, "btnAdd").Focus();
            Get<ToolStripMenuItem>(f, Item).PerformClick();
        }

        [Fact]
        public void CommentsAndTermsAreSavedAndLyricKept()
        {
            // The lyric shares the list with comments but is not shown by the dialog. The list
            // must therefore hold one item, and the saved file must still start with the lyric.
            Tag.TextWithLanguageFrames.Add(Comm("la la", Id: "USLT"));
            Tag.TextWithLanguageFrames.Add(Comm("old"));
            Open(f =>
            {
                ListBox List = Get<ListBox>(f, "lsbFrames");
                TextBox Text = Get<TextBox>(f, "txtText");
                LanguageBox Language = Get<LanguageBox>(f, "lnbLanguage");
                Assert.Single(List.Items);
                List.SelectedIndex = 0;
                Assert.Equal(new[] { "Comment", "old" }, new[] { Get<TextBox>(f, "txtType").Text, Text.Text });
                // Removing the only comment empties the list before two new frames are added.
                Click(f, "btnRemove");
                Assert.Empty(List.Items);
                Add(f, "cmsAddComment");
                Get<TextBox>(f, "txtDescription").Text = "note";
                // Focus moves into each control before it is set and out of it afterwards, as
                // typing and then leaving the control would.
                Language.Focus();
                Language.Language = "rus";
                Text.Focus();
                Text.Text = "Привет";
                Add(f, "cmsAddTermOfUse");
                Assert.Equal("Term of use", Get<TextBox>(f, "txtType").Text);
                Language.Language = "fre";
                Text.Focus();
                Text.Text = "Libre à tous";
                // Focus leaves the text box before OK so the last edit is taken as well.
                Get<Button>(f, "btnOK").Focus();
                Click(f, "btnOK");
            });
            // Saving and reading the file again checks what was written, not only the tag in
            // memory.
            Main.Save(FilePath);
            ID3v2 Read = new ID3Info(FilePath).ID3v2Info;
            var Texts = Read.TextWithLanguageFrames.Items;
            // The removed "old" comment is gone, and the lyric comes before the new comment.
            Assert.Equal(new[] { "USLT", "COMM" }, Array.ConvertAll(Texts, x => x.FrameID));
            Assert.Equal("la la", Texts[0].Text);
            Assert.Equal(new[] { "note", "rus", "Привет" }, new[] { Texts[1].Description, Texts[1].Language.LanguageID, Texts[1].Text });
            var Term = Assert.Single(Read.TermOfUseFrames.Items);
            Assert.Equal(new[] { "fre", "Libre à tous" }, new[] { Term.Language.LanguageID, Term.Text });
            // Neither text is ASCII, so both frames are saved as UTF-16 with BOM, even though the
            // French text would fit Latin-1.
            Assert.True(Texts[1].TextEncoding == TextEncodings.UTF16_With_BOM && Term.TextEncoding == TextEncodings.UTF16_With_BOM);
        }

        [Fact]
        public void EncodingIsLatin1OnlyWhenDescriptionAndTextAreAscii()
        {
            // A has ASCII text but a Cyrillic description, while B and the term are UTF-16 but
            // hold only ASCII. OK alone must re-encode them in memory: A to UTF-16, and B and the
            // term to Latin-1.
            TextWithLanguageFrame A = Comm("hi", "заметка"), B = Comm("a", "b");
            B.TextEncoding = TextEncodings.UTF16_With_BOM;
            var Term = new TermOfUseFrame(FrameFlags.None, "ok", TextEncodings.UTF16_With_BOM, "ENG");
            Tag.TextWithLanguageFrames.Add(A);
            Tag.TextWithLanguageFrames.Add(B);
            Tag.TermOfUseFrames.Add(Term);
            Open(f => Click(f, "btnOK"));
            Assert.Equal(new[] { TextEncodings.UTF16_With_BOM, TextEncodings.ISO_8859_1, TextEncodings.ISO_8859_1 },
                new[] { A.TextEncoding, B.TextEncoding, Term.TextEncoding });
        }

        // Calls a Validating handler that must refuse; gives the message's caption.
        static string Refused(frmComment f, string Handler, Control Box)
        {
            CancelEventArgs e = new CancelEventArgs();
            string[] Caption = AnswerMessageBox();
            Call(f, Handler, Box, e);
            // The handler must cancel the change before the caption is returned.
            Assert.True(e.Cancel);
            return Caption[0];
        }

        [Fact]
        public void ARepeatedDescriptionAndARepeatedTermLanguageAreRefused()
        {
            // The new term of use is refused on its language without one being set, so it has to
            // clash with this existing eng term.
            Tag.TermOfUseFrames.Add(new TermOfUseFrame(FrameFlags.None, "read", TextEncodings.ISO_8859_1, "eng"));
            Open(f =>
            {
                TextBox Box = Get<TextBox>(f, "txtDescription");
                LanguageBox Language = Get<LanguageBox>(f, "lnbLanguage");
                Add(f, "cmsAddComment");
                Box.Text = "note";
                Add(f, "cmsAddComment");
                // The second comment is given the first one's description, which the description
                // check refuses.
                Box.Text = "note";
                Assert.Equal("Description", Refused(f, "txtDescription_Validating", Box));
                // Changed so the second comment passes before the term of use is added.
                Box.Text = "other";
                Add(f, "cmsAddTermOfUse");
                Assert.Equal("Language", Refused(f, "lnbLanguage_Validating", Language));
                Click(f, "btnClear");
                Assert.Empty(Get<ListBox>(f, "lsbFrames").Items);
                // Cancel after clearing, so the tag in memory keeps its term of use.
                Click(f, "btnCancel");
            });
        }

        [Fact]
        public void RightToLeftIsStoredPerLanguageAndReadBack()
        {
            Tag.TextWithLanguageFrames.Add(Comm("shalom", Language: "heb"));
            // Turned off first, so the check box starts unchecked whatever an earlier run stored.
            Program.SetRightToLeft("heb", false);
            Open(f =>
            {
                CheckBox Check = Get<CheckBox>(f, "chbURightToLeft");
                LanguageBox Language = Get<LanguageBox>(f, "lnbLanguage");
                Get<ListBox>(f, "lsbFrames").SelectedIndex = 0;
                Assert.False(Check.Checked);
                Check.Checked = true;
                // Validated is called directly with the check box as sender, as leaving the check
                // box would do, to store the setting for heb.
                Call(f, "chbURightToLeft_Validated", Check, EventArgs.Empty);
                // Switching to English and back shows that the text box direction and the check
                // box follow the setting stored for each language.
                Language.Language = "eng";
                Assert.Equal(RightToLeft.No, Get<TextBox>(f, "txtText").RightToLeft);
                Language.Language = "heb";
                Assert.True(Check.Checked);
                Assert.Equal(RightToLeft.Yes, Get<TextBox>(f, "txtText").RightToLeft);
                Click(f, "btnCancel");
            });
            // The setting outlives Cancel because it is kept in the program's registry key, not in
            // the tag.
            Assert.Equal(1, Program.MyRegistry.GetValue("Langheb"));
            // Reset so later runs start from the same setting.
            Program.SetRightToLeft("heb", false);
        }

        [Fact]
        public void SeveralFilesMustAllHaveID3v2()
        {
            string b = MakeMp3("b.mp3");
            Main.AddNewFile(b);
            string[] Caption = AnswerMessageBox();
            // The second file's tag was never marked as ID3v2, so opening both files shows the
            // ID3v2 error instead of the dialog.
            Main.OpenCommentsDialog(new[] { FilePath, b });
            Assert.Equal("ID3v2", Caption[0]);
        }
    }
}

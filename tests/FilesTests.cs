/*
 * Tests the attachments dialog through the main form, with each test starting and closing its own
 * main form. Start makes an MP3 with ID3v2, plus a PNG and a text file in the same folder. Add
 * passes a path straight to the dialog's add method, chosen by the MIME type, so no file chooser
 * is opened. Each test registers its actions with WhenShown, opens the dialog, and calls Rethrow.
 * The tag is then checked in memory or after saving and reading the file again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using ID3;
using ID3.ID3v2Frames.BinaryFrames;
using ID3_Editor;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>The Files dialog: pictures and files attached to a tag, and its checks.</summary>
    public class FilesTests
    {
        // A listed MP3 with ID3v2, and a PNG and a text file beside it.
        static string Start(frmMain Main, string Name, out string Pic, out string Txt)
        {
            string Mp3 = MakeMp3(Name), Folder = Path.GetDirectoryName(Mp3);
            Main.AddNewFile(Mp3);
            // Marked on the tag the main form holds, so the dialog accepts the file.
            Main.FindTag(Mp3).ID3v2Info.HaveTag = true;
            Pic = Path.Combine(Folder, "cover.png");
            Txt = Path.Combine(Folder, "notes.txt");
            // A 4 by 3 bitmap saved as PNG gives real image bytes, whose exact copy the tag must
            // hold.
            using (Bitmap b = new Bitmap(4, 3)) b.Save(Pic, ImageFormat.Png);
            File.WriteAllText(Txt, "some notes\n");
            return Mp3;
        }

        // As btnAdd_Click does with the file chosen in its OpenFileDialog.
        static void Add(frmFiles f, string FilePath)
        {
            string MIMEType = Program.GetMIMEType(Path.GetExtension(FilePath));
            // A type that starts with image takes the picture path; any other, an empty type
            // included, takes the general-file path.
            Call(f, MIMEType.StartsWith("image") ? "AddAttachedPicture" : "AddGeneralFile", FilePath, MIMEType);
        }

        [Fact]
        public void PictureAndFileAreSavedByteForByte()
        {
            frmMain Main = StartMain();
            string Pic, Txt, Mp3 = Start(Main, "a.mp3", out Pic, out Txt);
            WhenShown<frmFiles>(f =>
            {
                TextBox Description = Get<TextBox>(f, "txtDescription");
                ComboBox Type = Get<ComboBox>(f, "cmbPictureType");
                // The text file is added first; moving focus to the list after typing commits its
                // description before the picture is added.
                Add(f, Txt);
                Description.Text = "notes";
                Get<ListBox>(f, "lsbFiles").Focus();
                // A picture that another program holds open for reading is read all the same.
                using (new FileStream(Pic, FileMode.Open, FileAccess.Read, FileShare.Read)) Add(f, Pic);
                Description.Text = "cover";
                Type.Focus();
                // Index 3 of the picture-type list is saved as CoverFront, as the assertion below
                // expects.
                Type.SelectedIndex = 3;
                // Focus returns to the description so the combo is left and its choice taken
                // before OK.
                Description.Focus();
                Click(f, "btnOK");
            });
            Main.OpenFilesDialog(new[] { Mp3 });
            Rethrow();
            // Saved and read anew so that the written frames, not the objects in memory, are
            // checked.
            Main.Save(Mp3);
            ID3v2 Tag = new ID3Info(Mp3).ID3v2Info;
            AttachedPictureFrame P = Assert.Single(Tag.AttachedPictureFrames.Items);
            GeneralFileFrame G = Assert.Single(Tag.EncapsulatedObjectFrames.Items);
            Assert.Equal(new[] { "cover", "image/png", "CoverFront", "notes", "text/plain", "notes.txt" },
                new[] { P.Description, P.MIMEType, P.PictureType.ToString(), G.Description, G.MIMEType, G.FileName });
            // Data must equal the source bytes exactly, for the picture and for the text file
            // alike.
            Assert.Equal(File.ReadAllBytes(Pic), P.Data.ToArray());
            Assert.Equal(File.ReadAllBytes(Txt), G.Data.ToArray());
            Main.Close();
        }

        // Many extensions have a key without a content type: such a file is added as a file.
        [Fact]
        public void AnExtensionWithoutContentTypeGivesAFile()
        {
            frmMain Main = StartMain();
            string Pic, Txt, Mp3 = Start(Main, "a.mp3", out Pic, out Txt), Other = Path.ChangeExtension(Txt, ".id3test");
            File.Move(Txt, Other);
            // Creates an extension key with no content-type value under HKEY_CLASSES_ROOT. It is
            // deleted once the dialog returns and before Rethrow, so it is removed even when the
            // action failed.
            Registry.ClassesRoot.CreateSubKey(".id3test").Close();
            object Item = null;
            WhenShown<frmFiles>(f => { Add(f, Other); Item = Get<ListBox>(f, "lsbFiles").SelectedItem; Click(f, "btnCancel"); });
            Main.OpenFilesDialog(new[] { Mp3 });
            Registry.ClassesRoot.DeleteSubKey(".id3test");
            Rethrow();
            // The selected item is a general file whose MIME type is empty.
            Assert.Equal("", Assert.IsType<GeneralFileFrame>(Item).MIMEType);
            Main.Close();
        }

        // A Validating handler run as leaving the control does: e.Cancel and the message's caption.
        static string Validate(frmFiles f, string Handler, Control c)
        {
            CancelEventArgs e = new CancelEventArgs();
            string[] Caption = AnswerMessageBox();
            Call(f, Handler, c, e);
            // Joins e.Cancel and the caption, such as "True File Name", so that one array
            // comparison checks all three refusals.
            return e.Cancel + " " + Caption[0];
        }

        [Fact]
        public void RepeatedDescriptionSecondFileIconAndBadFileNameAreRefused()
        {
            frmMain Main = StartMain();
            string Pic, Txt, Mp3 = Start(Main, "a.mp3", out Pic, out Txt);
            string[] Got = new string[3];
            WhenShown<frmFiles>(f =>
            {
                TextBox Description = Get<TextBox>(f, "txtDescription"), FileName = Get<TextBox>(f, "txtFileName");
                ComboBox Type = Get<ComboBox>(f, "cmbPictureType");
                Add(f, Pic);
                Description.Text = "front";
                Type.Focus();
                // Index 1 is the file-icon picture type, which the ID3v2 standard allows only once
                // per tag; the second picture is later set to it as well.
                Type.SelectedIndex = 1;
                Description.Focus();
                // A second copy of the same picture gets the first one's description, which must
                // be refused as repeated.
                Add(f, Pic);
                Description.Text = "front";
                Got[0] = Validate(f, "txtDescription_Validating", Description);
                Description.Text = "back";
                Type.SelectedIndex = 1;
                // With a new description, only the repeated file-icon type is left to be refused.
                Got[1] = Validate(f, "cmbPictureType_Validating", Type);
                Add(f, Txt);
                FileName.Text = "my notes.txt";
                // The changed file name of the text file must be refused by the file-name check.
                Got[2] = Validate(f, "txtFileName_Validating", FileName);
                Click(f, "btnCancel");
            });
            Main.OpenFilesDialog(new[] { Mp3 });
            Rethrow();
            Assert.Equal(new[] { "True Repeated Description", "True Picture Type", "True File Name" }, Got);
            Main.Close();
        }

        [Fact]
        public void MovingToAFileWithoutFilesDisablesTheEditor()
        {
            frmMain Main = StartMain();
            string Pic, Txt, a = Start(Main, "a.mp3", out Pic, out Txt), b = MakeMp3("b.mp3");
            Main.AddNewFile(b);
            bool[] Enabled = null;
            WhenShown<frmFiles>(f =>
            {
                Add(f, Pic);
                // The picture was added to a.mp3 only. After Next moves to b.mp3, which has no
                // attached files, the save and remove buttons and the info group must all be
                // disabled.
                Click(f, "btnNext");
                Enabled = new[] { Get<Button>(f, "btnSave").Enabled, Get<Button>(f, "btnRemove").Enabled, Get<GroupBox>(f, "grbFileInfo").Enabled };
                Click(f, "btnCancel");
            });
            Main.OpenFilesDialog(new[] { a });
            Rethrow();
            Assert.Equal(new[] { false, false, false }, Enabled);
            Main.Close();
        }

        [Fact]
        public void SeveralFilesNeedID3v2AndThenAllGetTheList()
        {
            frmMain Main = StartMain();
            string Pic, Txt, a = Start(Main, "a.mp3", out Pic, out Txt), b = MakeMp3("b.mp3");
            Main.AddNewFile(b);
            Main.FindTag(a).ID3v2Info.AttachedPictureFrames.Add(
                new AttachedPictureFrame(FrameFlags.None, "old", TextEncodings.ISO_8859_1, "image/png", 0, new MemoryStream()));
            bool Stayed = false;
            string[] Caption = AnswerMessageBox();
            // If the dialog opened despite the error, the timer finds it after two seconds,
            // records that, and aborts it, so the test cannot hang.
            Timer t = new Timer { Interval = 2000 };
            t.Tick += delegate { foreach (Form f in Application.OpenForms) if (f is frmFiles) { Stayed = true; f.DialogResult = DialogResult.Abort; } };
            t.Start();
            Main.OpenFilesDialog(new[] { a, b });
            t.Stop();
            Assert.Equal("ID3v2", Caption[0]);
            Assert.False(Stayed);
            // After the refusal, a keeps its own picture and b still has no ID3v2.
            Assert.Equal("old", Assert.Single(Main.FindTag(a).ID3v2Info.AttachedPictureFrames.Items).Description);
            Assert.False(Main.FindTag(b).ID3v2Info.HaveTag);

            // With ID3v2 on both files, the list set on OK replaces each file's pictures, so a's
            // old picture is gone and both files hold only "new".
            Main.FindTag(b).ID3v2Info.HaveTag = true;
            WhenShown<frmFiles>(f =>
            {
                Add(f, Pic);
                Get<TextBox>(f, "txtDescription").Text = "new";
                Get<ListBox>(f, "lsbFiles").Focus();
                Click(f, "btnOK");
            });
            Main.OpenFilesDialog(new[] { a, b });
            Rethrow();
            foreach (string s in new[] { a, b })
                Assert.Equal("new", Assert.Single(Main.FindTag(s).ID3v2Info.AttachedPictureFrames.Items).Description);
            Main.Close();
        }
    }
}

/*
 * Exercises the main window's file list: adding, dropping, playlists, reordering, removal,
 * refresh, saving, the errors window and the context menu, plus a dialog's OK, Next and Cancel.
 * Private handlers are run by name through Call with the sender and arguments they expect, so no
 * real mouse or menu input is needed. Files, Select and Paths read or set the list view in
 * FileListForm. Each test starts its own window with StartMain and closes it at the end.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ID3;
using ID3_Editor;
using Xunit;
using static Tests.FormHelper;

namespace Tests
{
    /// <summary>
    /// The main window's jobs, run through frmMain as Program.Main creates it.
    /// </summary>
    public class MainTests
    {
        static ListView Files(frmMain Main)
        {
            return Get<ListView>(Main.FileListForm, "lsvFiles");
        }

        static void Select(frmMain Main, params int[] Indexes)
        {
            // Clears every selection first, so only the given rows end up selected. Indexes follow
            // the list's current order.
            foreach (ListViewItem Item in Files(Main).Items) Item.Selected = false;
            foreach (int i in Indexes) Files(Main).Items[i].Selected = true;
        }

        static string[] Paths(frmMain Main)
        {
            // AllPaths is null when the list is empty, so an empty array stands in for
            // comparisons.
            return Main.FileListForm.AllPaths ?? new string[0];
        }

        [Fact]
        public void StartShowsAnEmptyFileList()
        {
            frmMain Main = StartMain();
            Assert.True(Main.FileListForm.Visible);
            Assert.Null(Main.FileListForm.AllPaths);
            Main.Close();
        }

        [Fact]
        public void AddingFilesListsThemAndMovesARepeatedFileToTheEnd()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3"), b = MakeMp3("b.mp3");
            Main.AddNewFile(a);
            Main.AddNewFile(b);
            // Adding a again moves it behind b instead of listing it twice.
            Main.AddNewFile(a);
            Assert.Equal(new[] { b, a }, Paths(Main));
            ListViewItem Row = Files(Main).Items[1];
            // The columns are name, file size, tag size ("0.00 B" when there is no tag) and full
            // path.
            Assert.Equal(new[] { "a.mp3", "1000.00 B", "0.00 B", a },
                new[] { Row.Text, Row.SubItems[1].Text, Row.SubItems[2].Text, Row.SubItems[3].Text });
            // The total counts distinct files, so it is 2 after three adds.
            Assert.Equal("2", Get<Label>(Main.FileListForm, "lblTotal").Text);
            Main.Close();
        }

        [Fact]
        public void DroppedFilesAndPlaylistsAreAddedAndOtherFilesIgnored()
        {
            frmMain Main = StartMain();
            // An upper-case extension is still accepted.
            string a = MakeMp3("a.MP3"), b = MakeMp3("b.mp3");
            string List = Path.Combine(Path.GetDirectoryName(a), "list.m3u");
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(a), "sub"));
            string c = Path.Combine(Path.GetDirectoryName(a), "sub", "c.mp3");
            File.Copy(b, c);
            // The "#" lines and the blank line are skipped, "sub/c.mp3" is resolved against the
            // playlist's folder, and the missing file is not listed.
            File.WriteAllLines(List, new[] { "#EXTM3U", "#EXTINF:1,c", "sub/c.mp3", "", "missing.mp3" });
            DataObject Drop = new DataObject(DataFormats.FileDrop, new[] { a, List, a + ".txt" });
            Call(Main.FileListForm, "lsvFiles_DragDrop", Files(Main), new DragEventArgs(Drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // a is kept, the playlist's c is added and the .txt file is ignored.
            Assert.Equal(new[] { a, c }, Paths(Main));
            Main.Close();
        }

        [Fact]
        public void PlaylistsSaveAndLoadAndAFileThatIsNoPlaylistIsRefused()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3"), b = MakeMp3("b.mp3");
            Main.AddNewFile(a);
            Main.AddNewFile(b);
            string List = Path.Combine(Path.GetDirectoryName(a), "saved.m3u");
            M3U.Save(List, Main.FileListForm.AllPaths);
            Call(Main, "mnuClearList_Click", null, EventArgs.Empty);
            // Loading restores the order that was saved.
            Main.LoadM3u(List);
            Assert.Equal(new[] { a, b }, Paths(Main));

            // Set up so the refusal for an MP3 given as a playlist is answered and its caption
            // recorded.
            string[] Caption = AnswerMessageBox();
            Main.LoadM3u(a);
            Assert.Equal("Playlist", Caption[0]);
            Main.Close();
        }

        [Fact]
        public void FilesAreRemovedMovedClearedAndRefreshed()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3"), b = MakeMp3("b.mp3"), c = MakeMp3("c.mp3");
            Main.AddNewFile(a);
            Main.AddNewFile(b);
            Main.AddNewFile(c);
            Select(Main, 0);
            // Moving the first row down swaps it with the second.
            Click(Main.FileListForm, "btnDown");
            Assert.Equal(new[] { b, a, c }, Paths(Main));
            Select(Main, 2);
            // Moving the last row up swaps it with the one before.
            Click(Main.FileListForm, "btnUp");
            Assert.Equal(new[] { b, c, a }, Paths(Main));

            Select(Main, 0, 2);
            // Removes rows 0 and 2, which are b and a in the current order.
            Call(Main.FileListForm, "cmsRemove_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { c }, Paths(Main));
            // A removed file's tag is no longer kept, so FindTag throws.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => Main.FindTag(a));

            // A tag written behind the list's back shows after a refresh.
            ID3Info Other = new ID3Info(c);
            Other.ID3v2Info.HaveTag = true;
            Other.ID3v2Info.SetTextFrame("TIT2", "Title");
            Other.Save();
            // Refresh reads the file again, and the tag-size column then matches the new length.
            Call(Main, "mnuRefresh_Click", null, EventArgs.Empty);
            Assert.Equal(Program.GetSize(Other.ID3v2Info.Length), Files(Main).Items[0].SubItems[2].Text);

            Call(Main, "mnuClearList_Click", null, EventArgs.Empty);
            Assert.Null(Main.FileListForm.AllPaths);
            Main.Close();
        }

        [Fact]
        public void SaveWritesTheTagAndShowsItsSize()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3");
            Main.AddNewFile(a);
            Main.FindTag(a).ID3v2Info.HaveTag = true;
            Main.FindTag(a).ID3v2Info.SetTextFrame("TIT2", "Saved");
            Select(Main, 0);
            // Saves the selected row's in-memory tag and updates its tag-size column.
            Call(Main.FileListForm, "cmsSave_Click", null, EventArgs.Empty);
            ID3Info Read = new ID3Info(a);
            Assert.Equal("Saved", Read.ID3v2Info.GetTextFrame("TIT2"));
            Assert.Equal(Program.GetSize(Read.ID3v2Info.Length), Files(Main).Items[0].SubItems[2].Text);
            Main.Close();
        }

        [Fact]
        public void ATagWithErrorsFillsTheErrorsWindowUntilCleared()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3");
            byte[] Audio = File.ReadAllBytes(a);
            // An ID3v2.2 tag is not read, and gives an error.
            byte[] Tag = { (byte)'I', (byte)'D', (byte)'3', 2, 0, 0, 0, 0, 0, 0 };
            using (FileStream fs = File.Create(a)) { fs.Write(Tag, 0, Tag.Length); fs.Write(Audio, 0, Audio.Length); }
            Main.AddNewFile(a);
            // The errors window is a private field of the main form.
            frmErrors Errors = Get<frmErrors>(Main, "_ErrorsForm");
            ListView List = Get<ListView>(Errors, "lsvErrors");
            // The errors window opens by itself when a file with errors is added.
            Assert.True(Errors.Visible);
            Assert.Equal("a.mp3", List.Items[0].Text);
            Get<ToolStripMenuItem>(Errors, "tlsClear").PerformClick();
            Assert.Empty(List.Items);
            Main.Close();
        }

        [Fact]
        public void TheListMenuEnablesItemsForTheSelection()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3"), b = MakeMp3("b.mp3");
            Main.AddNewFile(a);
            Main.AddNewFile(b);
            Main.FindTag(b).ID3v2Info.HaveTag = true;
            Func<string, bool> Enabled = Name => Get<ToolStripMenuItem>(Main.FileListForm, Name).Enabled;
            CancelEventArgs e = new CancelEventArgs();

            Select(Main, 0);
            Call(Main.FileListForm, "cmsID3Info_Opening", null, e);
            // File a has no ID3v2 tag: General and Save are on, ID3v2-only items are off.
            Assert.True(Enabled("cmsGeneral") && Enabled("cmsSave"));
            Assert.False(Enabled("cmsComments") || Enabled("cmsTextInformation"));

            Select(Main, 1);
            Call(Main.FileListForm, "cmsID3Info_Opening", null, e);
            Assert.True(Enabled("cmsComments") && Enabled("cmsLyric"));

            Select(Main, 0, 1);
            Call(Main.FileListForm, "cmsID3Info_Opening", null, e);
            // With two files selected, items that work on several files are on.
            Assert.True(Enabled("cmsTextInformation") && Enabled("cmsFiles"));
            // Items for a single file, such as Lyric and Popularimeter, are off.
            Assert.False(Enabled("cmsLyric") || Enabled("cmsPopularimeter"));
            Main.Close();
        }

        [Fact]
        public void ADialogKeepsChangesOnOKAndNextAndDropsThemOnCancel()
        {
            frmMain Main = StartMain();
            string a = MakeMp3("a.mp3"), b = MakeMp3("b.mp3");
            Main.AddNewFile(a);
            Main.AddNewFile(b);
            WhenShown<frmGeneral>(f =>
            {
                // The dialog starts on a, the first file, so Previous is off.
                Assert.False(Get<Button>(f, "btnPrevious").Enabled);
                Get<CheckBox>(f, "chbContain2").Checked = true;
                Get<TextBox>(f, "txt2Title").Text = "First";
                Click(f, "btnNext");
                // Only a was passed, yet Next moves on to b in the list.
                Assert.Equal(b, Get<TextBox>(f, "txtFilePath").Text);
                // b is the last file, so Next is off.
                Assert.False(Get<Button>(f, "btnNext").Enabled);
                Get<CheckBox>(f, "chbContain2").Checked = true;
                Get<TextBox>(f, "txt2Title").Text = "Second";
                // Cancel on b drops its edit, while Next has already kept the change to a.
                Click(f, "btnCancel");
            });
            Main.OpenGeneralDialog(new[] { a });
            Rethrow();
            Assert.Equal("First", Main.FindTag(a).ID3v2Info.GetTextFrame("TIT2"));
            Assert.False(Main.FindTag(b).ID3v2Info.HaveTag);
            Main.Close();
        }
    }
}

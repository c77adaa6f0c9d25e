/*
 * Drives the popularimeter, selling and lyric dialogs of frmMain through a callback registered
 * with WhenShown before the matching Open...Dialog call, so the callback fills in the dialog once
 * it appears. After the dialog returns, each test calls Rethrow before any save or assertion. The
 * saving tests write the file with Main.Save and read it back through a new ID3Info, so the checks
 * see what reached the file. The refusal tests instead check the captured message box caption and
 * the in-memory tag.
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
    /// <summary>
    /// The popularimeter, selling and lyric dialogs, filled in as a user would and saved.
    /// </summary>
    public class PopularimeterSellingLyricTests
    {
        [Fact]
        public void PopularimeterIsSaved()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main);
            WhenShown<frmPopularimeter>(f =>
            {
                Click(f, "btnAdd");
                Get<TextBox>(f, "txtEMail").Text = "me@example.com";
                // Focus leaves txtEMail here, as a user tabbing on would, before the numeric
                // fields change.
                Get<NumericUpDown>(f, "nudRating").Focus();
                // 200 lies inside the one-byte rating range of 0 to 255.
                Get<NumericUpDown>(f, "nudRating").Value = 200;
                // 5000000000 is above the 32-bit unsigned maximum of 4294967295, so the counter
                // must keep more than 32 bits through the dialog, the save and the reload; it is
                // therefore compared as a ulong.
                Get<NumericUpDown>(f, "nudCounter").Value = 5000000000;
                Click(f, "btnOK");
            });
            Main.OpenPopularimeterDialog(new[] { FilePath });
            Rethrow();
            Main.Save(FilePath);
            // Assert.Single also fails if the dialog wrote more than one popularimeter frame.
            var Frame = Assert.Single(new ID3Info(FilePath).ID3v2Info.PopularimeterFrames.Items);
            Assert.Equal("me@example.com", Frame.EMail);
            Assert.Equal(200, Frame.Rating);
            Assert.Equal(5000000000UL, Frame.Counter);
            Main.Close();
        }

        [Fact]
        public void RepeatedEMailIsRefused()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main);
            // The same args object is passed to the validating handler and read afterwards, so
            // e.Cancel shows the handler's decision.
            CancelEventArgs e = new CancelEventArgs();
            string[] Caption = null;
            WhenShown<frmPopularimeter>(f =>
            {
                TextBox EMail = Get<TextBox>(f, "txtEMail");
                Click(f, "btnAdd");
                EMail.Text = "me@example.com";
                Get<NumericUpDown>(f, "nudRating").Focus();
                Click(f, "btnAdd");
                EMail.Text = "me@example.com";
                // The returned array is read after the dialog returns, and by then it should hold
                // the caption of the box raised for the duplicate.
                Caption = AnswerMessageBox();
                // The handler is called directly while the second entry still holds the first
                // entry's address.
                Call(f, "txtEMail_Validating", EMail, e);
                // The box gets a distinct address before cancelling, so the duplicate is not what
                // it holds when the dialog closes.
                EMail.Text = "you@example.com";
                Click(f, "btnCancel");
            });
            Main.OpenPopularimeterDialog(new[] { FilePath });
            Rethrow();
            Assert.True(e.Cancel);
            Assert.Equal("E-mail", Caption[0]);
            Main.Close();
        }

        [Fact]
        public void SellingIsSaved()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main);
            WhenShown<frmSelling>(f =>
            {
                Get<CheckBox>(f, "chbOwnership").Checked = true;
                Get<TextBox>(f, "txtCurrency").Text = "EUR";
                Get<NumericUpDown>(f, "nudPrice").Value = 12.5m;
                Get<DateTimePicker>(f, "dtpDate").Value = new DateTime(2020, 5, 17);
                // A Cyrillic seller name checks that non-Latin text survives the save.
                Get<TextBox>(f, "txtSeller").Text = "Магазин";
                Click(f, "btnOK");
            });
            Main.OpenSellingDialog(new[] { FilePath });
            Rethrow();
            Main.Save(FilePath);
            OwnershipFrame Frame = new ID3Info(FilePath).ID3v2Info.OwnershipFrame;
            // The price is stored as the currency code followed by the amount with two decimals,
            // so 12.5 becomes EUR12.50; the date is stored as YYYYMMDD, so the picked day becomes
            // 20200517.
            Assert.Equal("EUR12.50", Frame.PricePaid);
            Assert.Equal("20200517", Frame.DateOfPurchase);
            Assert.Equal("Магазин", Frame.Seller);
            Main.Close();
        }

        [Fact]
        public void OKWithAnInvalidCurrencyIsRefused()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main);
            string[] Caption = null;
            WhenShown<frmSelling>(f =>
            {
                // Ownership is switched on but txtCurrency stays empty, so OK must be refused.
                Get<CheckBox>(f, "chbOwnership").Checked = true;
                Caption = AnswerMessageBox();
                Click(f, "btnOK");
            });
            Main.OpenSellingDialog(new[] { FilePath });
            Rethrow();
            Assert.Equal("Currency", Caption[0]);
            // Nothing is saved here: FindTag returns the in-memory tag, which must still lack an
            // ownership frame after the refused OK.
            Assert.Null(Main.FindTag(FilePath).ID3v2Info.OwnershipFrame);
            Main.Close();
        }

        [Fact]
        public void LyricIsSavedAndCommentKept()
        {
            frmMain Main;
            string FilePath = StartWithTaggedMp3(out Main);
            // A comment frame is added to the in-memory tag before the dialog opens, so the test
            // also checks that the lyric dialog leaves other frame IDs in the same collection
            // untouched.
            Main.FindTag(FilePath).ID3v2Info.TextWithLanguageFrames.Add(
                new TextWithLanguageFrame("COMM", FrameFlags.None, "note", "", TextEncodings.ISO_8859_1, "ENG"));
            WhenShown<frmLyric>(f =>
            {
                Click(f, "btnAdd");
                Get<TextBox>(f, "txtDescription").Text = "verse";
                // Focus moves through the language, text and description fields before OK, in the
                // order a user would visit them.
                Get<LanguageBox>(f, "lnbLanguage").Focus();
                Get<LanguageBox>(f, "lnbLanguage").Language = "rus";
                Get<TextBox>(f, "txtText").Focus();
                Get<TextBox>(f, "txtText").Text = "Привет\r\nмир";
                Get<TextBox>(f, "txtDescription").Focus();
                Click(f, "btnOK");
            });
            Main.OpenLyricDialog(new[] { FilePath });
            Rethrow();
            Main.Save(FilePath);
            TextWithLanguageFrame[] Frames = new ID3Info(FilePath).ID3v2Info.TextWithLanguageFrames.Items;
            // There must be exactly two frames: the kept COMM frame and one new USLT lyric frame.
            Assert.Equal(2, Frames.Length);
            TextWithLanguageFrame Comment = Array.Find(Frames, x => x.FrameID == "COMM");
            TextWithLanguageFrame Lyric = Array.Find(Frames, x => x.FrameID == "USLT");
            Assert.Equal("note", Comment.Text);
            // The CRLF line break inside the lyric must come back unchanged.
            Assert.Equal(new[] { "rus", "verse", "Привет\r\nмир" }, new[] { Lyric.Language.LanguageID, Lyric.Description, Lyric.Text });
            Main.Close();
        }
    }
}

/*
 * Builds MP3 files byte by byte in a temporary folder and checks that ID3Info reads them, converts
 * tags between ID3v2.3 and ID3v2.4, and writes them back. The helpers compose a tag as "ID3",
 * version, flags, a four-byte size and the frames, and a frame as ID, size, two flag bytes and
 * data. Because of this, expected output can be built the same way and compared byte for byte.
 * Every file ends in _Audio, and tests check that those bytes are still intact after the tag.
 * xUnit makes a new instance for each test, so each test gets its own folder, removed in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ID3;
using ID3.ID3v2Frames.BinaryFrames;
using ID3.ID3v2Frames.OtherFrames;
using ID3.ID3v2Frames.TextFrames;
using Xunit;

public class ID3Tests : IDisposable
{
    // Audio that looks like tag data in places ("ID3", "TAG", 0xFF) must still pass unchanged.
    private static readonly byte[] _Audio = { 0xFF, 0xFB, 0x90, 0x64, 0x00, 0x49, 0x44, 0x33, 0x54, 0x41, 0x47, 0xFF, 0x00 };
    /// <summary>
    /// A random name keeps tests run in parallel from sharing files.
    /// </summary>
    private readonly string _Folder = Path.Combine(Path.GetTempPath(), "ID3Tests_" + Guid.NewGuid().ToString("N"));

    public ID3Tests()
    {
        Directory.CreateDirectory(_Folder);
    }

    public void Dispose()
    {
        // The recursive delete also removes every file the test created.
        Directory.Delete(_Folder, true);
    }

    #region Helpers
    private string MakeFile(params byte[][] Parts)
    {
        string FilePath = Path.Combine(_Folder, Guid.NewGuid().ToString("N") + ".mp3");
        File.WriteAllBytes(FilePath, Concat(Parts));
        return FilePath;
    }

    private static byte[] Concat(params byte[][] Parts)
    {
        return Parts.SelectMany(P => P).ToArray();
    }

    private static byte[] Latin(string Text)
    {
        // Code page 28591 maps each character below 256 to one byte, so "ÿ" becomes 0xFF and "ID3"
        // stays three bytes.
        return Encoding.GetEncoding(28591).GetBytes(Text);
    }

    // A Latin-1 text frame body.
    private static byte[] T(string Text)
    {
        // The leading 0 is the text-encoding byte, so T("One") gives 00 'O' 'n' 'e'.
        return Concat(new byte[] { 0 }, Latin(Text));
    }

    private static byte[] Size(int Value, bool Syncsafe)
    {
        int Bits = Syncsafe ? 7 : 8;
        // Writes four big-endian bytes. A syncsafe size uses 7 bits per byte with the top bit
        // clear, so 200 gives 00 00 01 48; the plain form gives 00 00 00 C8.
        return Enumerable.Range(0, 4).Select(i => (byte)((Value >> ((3 - i) * Bits)) & (Syncsafe ? 0x7F : 0xFF))).ToArray();
    }

    private static byte[] Tag(int Major, byte Flags, params byte[][] Frames)
    {
        byte[] Body = Concat(Frames);
        // The header is "ID3", the major version, a zero revision and the flags. The tag size is
        // always syncsafe and counts only the body, not these ten bytes.
        return Concat(Latin("ID3"), new byte[] { (byte)Major, 0, Flags }, Size(Body.Length, true), Body);
    }

    private static byte[] Frame(int Major, string FrameID, byte[] Data, byte Flags1 = 0, byte Flags2 = 0)
    {
        // Frame sizes are syncsafe only for major version 4. ID3v2.3 frames use the plain 8-bit
        // form.
        return Concat(Latin(FrameID), Size(Data.Length, Major == 4), new byte[] { Flags1, Flags2 }, Data);
    }

    private static int IndexOf(byte[] Data, byte[] Part)
    {
        // A plain scan that returns the first offset, or -1. Callers assert > 0 because a tag
        // header always comes first.
        for (int i = 0; i + Part.Length <= Data.Length; i++)
            if (Data.Skip(i).Take(Part.Length).SequenceEqual(Part))
                return i;
        return -1;
    }

    private static byte[] AfterTag(string FilePath, long Length)
    {
        // Used with ID3v2Info.Length to get the bytes that follow the tag.
        return File.ReadAllBytes(FilePath).Skip((int)Length).ToArray();
    }
    #endregion

    [Theory]
    [InlineData(3)]
    [InlineData(4)]
    public void EveryFrameKindRoundTrips(int Minor)
    {
        // A read-only TXXX from a tag of the other version is kept and moved to this version.
        byte[] TxxxData = T("Mood\0Calm");
        // The source tag has the other version (7 - Minor turns 3 into 4 and 4 into 3). The
        // read-only bit is set in that version's first flag byte: 0x10 for ID3v2.4, 0x20 for
        // ID3v2.3.
        string FilePath = MakeFile(Tag(7 - Minor, 0, Frame(7 - Minor, "TXXX", TxxxData, (byte)(Minor == 3 ? 0x10 : 0x20))), _Audio);
        ID3Info Info = new ID3Info(FilePath);
        ID3v2 V2 = Info.ID3v2Info;
        // Set before frames are added, so every frame is written in the target version.
        V2.SetMinorVersion(Minor);
        V2.SetTextFrame("TIT2", "Ωμέγα");
        V2.SetTextFrame("TPE1", "Artist");
        V2.TextWithLanguageFrames.Add(new TextWithLanguageFrame("COMM", FrameFlags.None, "Ünïcode ☺", "Desc", TextEncodings.UTF8, "ENG"));
        V2.TextWithLanguageFrames.Add(new TextWithLanguageFrame("USLT", FrameFlags.None, "La la", "", TextEncodings.ISO_8859_1, "FRA"));
        V2.TermOfUseFrames.Add(new TermOfUseFrame(FrameFlags.None, "Terms", TextEncodings.UTF16_With_BOM, "DEU"));
        V2.PrivateFrames.Add(new PrivateFrame("PRIV", FrameFlags.None, "owner", new MemoryStream(new byte[] { 1, 0, 2 })));
        // A UFID with no data stream. It is read back with zero length, as asserted below.
        V2.PrivateFrames.Add(new PrivateFrame("UFID", FrameFlags.None, "http://id", null));
        V2.MusicCDIdentifier = new BinaryFrame("MCDI", FrameFlags.None, new MemoryStream(new byte[] { 9, 8, 7 }));
        V2.AttachedPictureFrames.Add(new AttachedPictureFrame(FrameFlags.None, "Cövér", TextEncodings.UTF16BE, "image/png", AttachedPictureFrame.PictureTypes.CoverBack, new MemoryStream(new byte[] { 0x89, 0, 0 })));
        V2.EncapsulatedObjectFrames.Add(new GeneralFileFrame(FrameFlags.ReadOnly, "Notes", "text/plain", TextEncodings.ISO_8859_1, "a.txt", new MemoryStream(Latin("hello"))));
        // The counter 5000000000 is larger than 32 bits can hold, so the round trip checks that
        // wider play counters are kept.
        V2.PopularimeterFrames.Add(new PopularimeterFrame(FrameFlags.None, "a@b.c", 200, 5000000000UL));
        V2.OwnershipFrame = new OwnershipFrame(FrameFlags.None, TextEncodings.UTF16BE, "USD12.50", "20240131", "Магазин");
        Info.Save();

        // Read from disk into a new object, so nothing comes from the edited copy.
        ID3v2 R = new ID3Info(FilePath).ID3v2Info;
        Assert.Empty(R.Errors);
        Assert.Equal(Minor, R.VersionInfo.Minor);
        Assert.Equal(new[] { "Ωμέγα", "Artist" }, new[] { R.GetTextFrame("TIT2"), R.GetTextFrame("TPE1") });
        TextWithLanguageFrame Comm = R.TextWithLanguageFrames.Items.Single(F => F.FrameID == "COMM");
        TextWithLanguageFrame Uslt = R.TextWithLanguageFrames.Items.Single(F => F.FrameID == "USLT");
        Assert.Equal(new[] { "Ünïcode ☺", "Desc", "ENG", "La la", "", "FRA" }, new[] { Comm.Text, Comm.Description, Comm.Language.LanguageID, Uslt.Text, Uslt.Description, Uslt.Language.LanguageID });
        // ID3v2.3 has no UTF-8.
        Assert.Equal(Minor == 3 ? TextEncodings.UTF16_With_BOM : TextEncodings.UTF8, Comm.TextEncoding);
        TermOfUseFrame User = R.TermOfUseFrames.Items.Single();
        Assert.Equal("Terms [DEU]", User.Text + " [" + User.Language.LanguageID + "]");
        PrivateFrame Priv = R.PrivateFrames.Items.Single(F => F.FrameID == "PRIV");
        PrivateFrame Ufid = R.PrivateFrames.Items.Single(F => F.FrameID == "UFID");
        Assert.Equal("owner http://id", Priv.OwnerIdentifier + " " + Ufid.OwnerIdentifier);
        Assert.Equal(new byte[] { 1, 0, 2 }, Priv.Data.ToArray());
        Assert.Equal(0, Ufid.Data.Length);
        Assert.Equal(new byte[] { 9, 8, 7 }, R.MusicCDIdentifier.Data.ToArray());
        AttachedPictureFrame Apic = R.AttachedPictureFrames.Items.Single();
        Assert.Equal("Cövér image/png CoverBack", Apic.Description + " " + Apic.MIMEType + " " + Apic.PictureType);
        Assert.Equal(new byte[] { 0x89, 0, 0 }, Apic.Data.ToArray());
        GeneralFileFrame Geob = R.EncapsulatedObjectFrames.Items.Single();
        Assert.Equal("Notes text/plain a.txt hello ReadOnly", Geob.Description + " " + Geob.MIMEType + " " + Geob.FileName + " " + Encoding.ASCII.GetString(Geob.Data.ToArray()) + " " + Geob.Flags);
        PopularimeterFrame Popm = R.PopularimeterFrames.Items.Single();
        Assert.Equal("a@b.c 200 5000000000", Popm.EMail + " " + Popm.Rating + " " + Popm.Counter);
        Assert.Equal("USD12.50 20240131 Магазин", R.OwnershipFrame.PricePaid + " " + R.OwnershipFrame.DateOfPurchase + " " + R.OwnershipFrame.Seller);
        byte[] Saved = File.ReadAllBytes(FilePath);
        // The moved TXXX must appear byte for byte, with the read-only bit placed for the target
        // version: 0x20 for ID3v2.3, 0x10 for ID3v2.4.
        Assert.True(IndexOf(Saved, Frame(Minor, "TXXX", TxxxData, (byte)(Minor == 3 ? 0x20 : 0x10))) > 0);
        // The audio, including its tag-like bytes, must follow the tag unchanged.
        Assert.Equal(_Audio, AfterTag(FilePath, R.Length));
    }

    [Theory]
    // ID3v2.4 unsynchronised with a data length indicator: ID3v2.3 has neither.
    [InlineData(4, 0x03, "00000008 00 4D6F6F6400FF0041", 0x00, "00 4D6F6F6400FF41")]
    // ID3v2.3 [decompressed size][group] becomes ID3v2.4 [group][data length].
    [InlineData(3, 0xA0, "00000108 05 ABCD", 0x49, "05 00000208 ABCD")]
    public void RawFrameMovesToOtherVersion(int From, int Flags, string Data, int NewFlags, string NewData)
    {
        // Turns hex text with spaces into bytes; for example "05 ABCD" gives 05 AB CD.
        Func<string, byte[]> Hex = S => Enumerable.Range(0, S.Replace(" ", "").Length / 2).Select(i => Convert.ToByte(S.Replace(" ", "").Substring(i * 2, 2), 16)).ToArray();
        // Flags goes into the frame's second flag byte, the one that holds format flags.
        string FilePath = MakeFile(Tag(From, 0, Frame(From, "TXXX", Hex(Data), 0, (byte)Flags)), _Audio);
        ID3Info Info = new ID3Info(FilePath);
        Info.ID3v2Info.SetMinorVersion(7 - From);
        Info.Save();
        // The whole file is compared, so the converted tag must hold exactly this one frame with
        // no padding, followed directly by the audio.
        Assert.Equal(Concat(Tag(7 - From, 0, Frame(7 - From, "TXXX", Hex(NewData), 0, (byte)NewFlags)), _Audio), File.ReadAllBytes(FilePath));
    }

    [Fact]
    public void ID3v1FieldsRoundTripAndV10HasLongComment()
    {
        string FilePath = MakeFile(_Audio);
        ID3Info Info = new ID3Info(FilePath);
        ID3v1 V1 = Info.ID3v1Info;
        V1.HaveTag = true;
        // 35 characters, of which ID3v1 keeps 30.
        V1.Title = new string('t', 35);
        V1.Artist = "Artist";
        V1.Album = "Album";
        V1.Year = "2024";
        V1.Comment = "Comment";
        V1.TrackNumber = 7;
        V1.Genre = 17;
        Info.Save();
        ID3v1 R = new ID3Info(FilePath).ID3v1Info;
        Assert.Equal(new object[] { true, new string('t', 30), "Artist", "Album", "2024", "Comment", (byte)7, (byte)17 },
            new object[] { R.HaveTag, R.Title, R.Artist, R.Album, R.Year, R.Comment, R.TrackNumber, R.Genre });
        // The ID3v1 tag adds exactly 128 bytes after the audio.
        Assert.Equal(_Audio.Length + 128, new FileInfo(FilePath).Length);

        // A 128-byte tag: "TAG" (3), title (8) and 82 zero bytes fill the 90 bytes of title,
        // artist and album, then year (4), a full 30-byte comment and the genre byte. With no zero
        // byte inside the comment, no track is read and the title's trailing spaces are dropped.
        byte[] V10 = Concat(Latin("TAG"), Latin("Title   "), new byte[82], Latin("1999"), Latin(new string('c', 30)), new byte[] { 12 });
        R = new ID3Info(MakeFile(_Audio, V10)).ID3v1Info;
        Assert.Equal(new object[] { "Title", new string('c', 30), (byte)0 }, new object[] { R.Title, R.Comment, R.TrackNumber });
    }

    [Fact]
    public void TagUnsynchronisationIsUndoneIn23()
    {
        // "AÿB": the frame size counts the 4 original bytes, the tag holds the 00 put after FF.
        byte[] Tit2 = Concat(Latin("TIT2"), Size(4, false), new byte[] { 0, 0, 0, 0x41, 0xFF, 0x00, 0x42 });
        // Header flag 0x80 marks the whole tag as unsynchronised. The tag size counts the inserted
        // 00, so TPE1 is found only if that byte is removed while reading.
        ID3v2 R = new ID3Info(MakeFile(Tag(3, 0x80, Tit2, Frame(3, "TPE1", T("X"))), _Audio)).ID3v2Info;
        Assert.Empty(R.Errors);
        Assert.Equal("AÿB X", R.GetTextFrame("TIT2") + " " + R.GetTextFrame("TPE1"));
    }

    [Fact]
    public void FrameUnsynchronisationAndDataLengthAreUndoneIn24()
    {
        // The data length 8 counts the bytes after the 00 following FF is removed: encoding byte,
        // "ENG", the terminator, "A", FF and "B".
        byte[] Data = Concat(Size(8, true), new byte[] { 0 }, Latin("ENG\0A"), new byte[] { 0xFF, 0x00, 0x42 });
        // Format flags 0x03 set unsynchronisation and the data length indicator for this frame
        // only.
        ID3v2 R = new ID3Info(MakeFile(Tag(4, 0, Frame(4, "COMM", Data, 0, 0x03)), _Audio)).ID3v2Info;
        TextWithLanguageFrame Comm = R.TextWithLanguageFrames.Items.Single();
        Assert.Equal("AÿB", Comm.Text);
        // Once both are undone, the frame carries no flags.
        Assert.Equal(FrameFlags.None, Comm.Flags);
    }

    [Fact]
    public void UnparsableFrameIsReportedAndKept()
    {
        // Encoding byte 7 is not one the reader parses, so this COMM fails after a valid frame
        // header.
        byte[] Bad = Frame(3, "COMM", Concat(new byte[] { 7 }, Latin("ENGx\0y")));
        string FilePath = MakeFile(Tag(3, 0, Frame(3, "TIT2", T("One")), Bad, Frame(3, "TPE1", T("Two"))), _Audio);
        ID3Info Info = new ID3Info(FilePath);
        // The single error names the broken frame, and the frames on either side are still read.
        Assert.Equal("COMM", Assert.Single(Info.ID3v2Info.Errors).FrameID);
        Assert.Equal("One Two", Info.ID3v2Info.GetTextFrame("TIT2") + " " + Info.ID3v2Info.GetTextFrame("TPE1"));
        Info.ID3v2Info.SetTextFrame("TIT2", "Changed");
        Info.Save();
        // Saving after another change writes the unread frame back unchanged.
        Assert.True(IndexOf(File.ReadAllBytes(FilePath), Bad) > 0);
    }

    [Fact]
    public void InvalidFrameHeaderEndsReading()
    {
        // "t!T2" is not a valid frame ID, so reading stops there and the TPE1 after it is never
        // read.
        string FilePath = MakeFile(Tag(3, 0, Frame(3, "TIT2", T("One")), Frame(3, "t!T2", T("x")), Frame(3, "TPE1", T("Two"))), _Audio);
        ID3v2 R = new ID3Info(FilePath).ID3v2Info;
        Assert.Single(R.Errors);
        Assert.Equal("One", R.GetTextFrame("TIT2") + R.GetTextFrame("TPE1"));
    }

    [Fact]
    public void TagsWithoutHaveTagAreDropped()
    {
        // The trailing "TAG" plus 125 zero bytes form a 128-byte ID3v1 tag.
        string FilePath = MakeFile(Tag(4, 0, Frame(4, "TIT2", T("One"))), _Audio, Concat(Latin("TAG"), new byte[125]));
        ID3Info Info = new ID3Info(FilePath);
        Info.ID3v1Info.HaveTag = false;
        Info.ID3v2Info.HaveTag = false;
        Info.Save();
        // With both tags unticked, only the audio is left.
        Assert.Equal(_Audio, File.ReadAllBytes(FilePath));
        // The in-memory length is updated by Save, not only the file.
        Assert.Equal(0, Info.ID3v2Info.Length);
    }

    [Fact]
    public void UnsupportedVersionIsReportedAndRemoved()
    {
        // An ID3v2.2 tag with a 3-character frame ID and a 3-byte size. Its 10 body bytes are
        // "TT2", 00 00 04, the encoding byte and "One".
        byte[] V22 = Concat(Latin("ID3"), new byte[] { 2, 0, 0 }, Size(10, true), Latin("TT2"), new byte[] { 0, 0, 4, 0 }, Latin("One"));
        string FilePath = MakeFile(V22, _Audio);
        ID3Info Info = new ID3Info(FilePath);
        // An error with an empty FrameID covers the whole tag. HaveTag is false, so saving removes
        // the tag.
        Assert.Equal("", Assert.Single(Info.ID3v2Info.Errors).FrameID);
        Assert.False(Info.ID3v2Info.HaveTag);
        Info.Save();
        Assert.Equal(_Audio, File.ReadAllBytes(FilePath));
    }

    [Fact]
    public void LengthCountsPaddingAndFooter()
    {
        byte[] Tit2 = Frame(4, "TIT2", T("One"));
        // Header flag 0x10 announces a footer, and the 50 zero bytes are padding after the frame.
        byte[] Tag4 = Tag(4, 0x10, Tit2, new byte[50]);
        // The footer repeats the seven header bytes that follow "ID3", behind "3DI".
        byte[] Footer = Concat(Latin("3DI"), Tag4.Skip(3).Take(7).ToArray());
        string FilePath = MakeFile(Tag4, Footer, _Audio);
        ID3Info Info = new ID3Info(FilePath);
        // 10-byte header + frame + 50 bytes of padding + 10-byte footer.
        Assert.Equal(10 + Tit2.Length + 50 + 10, Info.ID3v2Info.Length);
        Info.Save();
        // After saving, the padding and footer are gone: only the header and frame remain.
        Assert.Equal(10 + Tit2.Length, Info.ID3v2Info.Length);
        Assert.Equal(_Audio, AfterTag(FilePath, Info.ID3v2Info.Length));
    }
}

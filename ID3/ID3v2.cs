/*
 * Parses the ID3v2 tag at the start of a stream into typed frame collections and builds it back
 * into bytes. Read checks the header, undoes tag-wide unsynchronisation, skips any extended header
 * and walks the frame headers. ReadFrame puts each body into a collection, or keeps it as a
 * RawFrame, and records problems in Errors instead of throwing. GetBytes gathers all collections,
 * lets each frame write its body through a FrameWriter and adds new headers for the chosen minor
 * version. Length records how many bytes the tag took on disk, which ID3Info.Save uses to find
 * where the audio starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ID3.ID3v2Frames.BinaryFrames;
using ID3.ID3v2Frames.OtherFrames;
using ID3.ID3v2Frames.TextFrames;

namespace ID3
{
    /// <summary>
    /// The ID3v2.3/ID3v2.4 tag at the start of the file.
    /// </summary>
    public class ID3v2
    {
        #region Fields
        // Header bits of each FrameFlags value (1 << index), as the 16-bit flags word of each version.
        private static readonly int[] _FlagBits3 = { 0x8000, 0x4000, 0x2000, 0x0080, 0x0040, 0x0020, 0, 0 };
        /// <summary>
        /// The last two entries of the ID3v2.3 row are zero, so those two flags are never taken
        /// from or put into a v2.3 header.
        /// </summary>
        private static readonly int[] _FlagBits4 = { 0x4000, 0x2000, 0x1000, 0x0008, 0x0004, 0x0040, 0x0002, 0x0001 };
        /// <summary>
        /// These are the only flags a parsed frame keeps when written; they don't change how its
        /// body is laid out.
        /// </summary>
        private const FrameFlags _StatusFlags = FrameFlags.TagAlterPreservation | FrameFlags.FileAlterPreservation | FrameFlags.ReadOnly;

        private string _FilePath;
        private bool _HaveTag;
        private long _Length;
        /// <summary>
        /// Filled while reading, so a damaged tag still loads whatever frames came before the
        /// damage.
        /// </summary>
        private List<ID3Error> _Errors = new List<ID3Error>();
        /// <summary>
        /// Starts at minor 3, so a file without a tag is written as ID3v2.3 unless SetMinorVersion
        /// is called.
        /// </summary>
        private VersionInfo _VersionInfo = new VersionInfo(3);
        /// <summary>
        /// Has no public accessor; callers reach it only through GetTextFrame and SetTextFrame.
        /// </summary>
        private List<TextOnlyFrame> _TextFrames = new List<TextOnlyFrame>();
        private FramesCollection<TextWithLanguageFrame> _TextWithLanguageFrames = new FramesCollection<TextWithLanguageFrame>();
        private FramesCollection<TermOfUseFrame> _TermOfUseFrames = new FramesCollection<TermOfUseFrame>();
        private FramesCollection<PrivateFrame> _PrivateFrames = new FramesCollection<PrivateFrame>();
        /// <summary>
        /// A single frame where null means absent, so GetBytes writes none; the same holds for
        /// _OwnershipFrame.
        /// </summary>
        private BinaryFrame _MusicCDIdentifier;
        private FramesCollection<AttachedPictureFrame> _AttachedPictureFrames = new FramesCollection<AttachedPictureFrame>();
        private FramesCollection<GeneralFileFrame> _EncapsulatedObjectFrames = new FramesCollection<GeneralFileFrame>();
        private FramesCollection<PopularimeterFrame> _PopularimeterFrames = new FramesCollection<PopularimeterFrame>();
        private OwnershipFrame _OwnershipFrame;
        /// <summary>
        /// Frames kept as read. They are written last, and they are the only frames SetMinorVersion
        /// changes.
        /// </summary>
        private List<RawFrame> _RawFrames = new List<RawFrame>();
        #endregion

        internal ID3v2(string FilePath, Stream Stream)
        {
            _FilePath = FilePath;
            // Read starts at the stream's current position, so the stream must be at the tag's
            // first byte.
            Read(Stream);
        }

        #region Properties
        public bool HaveTag
        {
            get { return _HaveTag; }
            // Setting false makes ID3Info.Save drop the tag. Setting true on a file without a tag
            // writes the collections as a new tag.
            set { _HaveTag = value; }
        }

        /// <summary>
        /// Size of the tag in the file, header, extended header, padding and footer included.
        /// </summary>
        public long Length
        {
            get { return _Length; }
            // ID3Info.Save sets this to the size of the tag it has just written.
            internal set { _Length = value; }
        }

        public string FilePath
        {
            get { return _FilePath; }
        }

        public List<ID3Error> Errors
        {
            get { return _Errors; }
        }

        public VersionInfo VersionInfo
        {
            get { return _VersionInfo; }
        }

        public FramesCollection<TextWithLanguageFrame> TextWithLanguageFrames
        {
            get { return _TextWithLanguageFrames; }
        }

        public FramesCollection<TermOfUseFrame> TermOfUseFrames
        {
            get { return _TermOfUseFrames; }
        }

        public FramesCollection<PrivateFrame> PrivateFrames
        {
            get { return _PrivateFrames; }
        }

        public BinaryFrame MusicCDIdentifier
        {
            get { return _MusicCDIdentifier; }
            set { _MusicCDIdentifier = value; }
        }

        public FramesCollection<AttachedPictureFrame> AttachedPictureFrames
        {
            get { return _AttachedPictureFrames; }
        }

        public FramesCollection<GeneralFileFrame> EncapsulatedObjectFrames
        {
            get { return _EncapsulatedObjectFrames; }
        }

        public FramesCollection<PopularimeterFrame> PopularimeterFrames
        {
            get { return _PopularimeterFrames; }
        }

        public OwnershipFrame OwnershipFrame
        {
            get { return _OwnershipFrame; }
            set { _OwnershipFrame = value; }
        }
        #endregion

        #region Public Functions
        /// <summary>
        /// The tag is written in this version; frames kept as read are moved to its layout.
        /// </summary>
        public void SetMinorVersion(int Minor)
        {
            if (Minor != 3 && Minor != 4)
                throw new ArgumentOutOfRangeException("Minor");
            // Raw frames are changed only on a real change of version. Parsed frames need no
            // change, because they are rebuilt at write time with the minor version current then.
            if (Minor != _VersionInfo.Minor)
                foreach (RawFrame Frame in _RawFrames)
                    Frame.ChangeVersion(Minor);
            _VersionInfo.Minor = Minor;
        }

        public string GetTextFrame(string FrameID)
        {
            // Find returns the first frame with that ID. Duplicates read from a file stay in the
            // list and are still written.
            TextOnlyFrame Frame = _TextFrames.Find(F => F.FrameID == FrameID);
            return Frame == null ? "" : Frame.Text;
        }

        /// <summary>
        /// Empty text removes the frame; ASCII text is stored as ISO-8859-1, other text as UTF-16.
        /// </summary>
        public void SetTextFrame(string FrameID, string Text)
        {
            // Null or empty text removes every frame with the ID, duplicates included.
            if (string.IsNullOrEmpty(Text))
            {
                _TextFrames.RemoveAll(F => F.FrameID == FrameID);
                return;
            }
            TextEncodings Encoding = TextEncodings.ISO_8859_1;
            // Any character of 0x80 or above selects UTF-16, even one Latin-1 could hold: "Café"
            // has é at 0xE9 and is stored as UTF-16, while "Cafe" stays ISO-8859-1.
            foreach (char C in Text)
                if (C >= 0x80)
                    Encoding = TextEncodings.UTF16_With_BOM;
            // Only the first match is updated, and it keeps its flags; a new frame gets none.
            TextOnlyFrame Frame = _TextFrames.Find(F => F.FrameID == FrameID);
            if (Frame == null)
                _TextFrames.Add(new TextOnlyFrame(FrameID, FrameFlags.None, Text, Encoding));
            else
            {
                Frame.Text = Text;
                Frame.TextEncoding = Encoding;
            }
        }
        #endregion

        #region Reading
        private void Read(Stream Stream)
        {
            BinaryReader Reader = new BinaryReader(Stream);
            byte[] Header = Reader.ReadBytes(10);
            // A short stream or one without "ID3" leaves HaveTag false and Length 0, so Save
            // treats the whole file as audio.
            if (Header.Length < 10 || Header[0] != 'I' || Header[1] != 'D' || Header[2] != '3')
                return;
            int Major = Header[3];
            byte TagFlags = Header[5];
            // The tag size is syncsafe in both versions and leaves out the 10-byte header and any
            // footer.
            int Size = (int)ReadSize(Header, 6, true);
            // Length is set before the version check, so it covers the tag's bytes for any
            // version. Size bytes 00 00 10 00 give 2,048, so Length is 2,058, or 2,068 when a v2.4
            // tag has the footer flag 0x10.
            _Length = 10 + Size + (Major == 4 && (TagFlags & 0x10) != 0 ? 10 : 0);
            // An unsupported major version is recorded and leaves HaveTag false, so no frames are
            // read.
            if (Major != 3 && Major != 4)
            {
                _Errors.Add(new ID3Error("", "ID3v2." + Major + " is not supported"));
                return;
            }
            _HaveTag = true;
            // The tag is written back in the version it was read in unless SetMinorVersion changes
            // it.
            _VersionInfo.Minor = Major;
            // ReadBytes may return fewer bytes for a truncated file. The loop checks against
            // Body.Length, so such a tag just ends early.
            byte[] Body = Reader.ReadBytes(Size);
            // In ID3v2.3 the 0x80 flag covers the whole body, so frame sizes count resynchronised
            // bytes. In ID3v2.4 the same flag is passed to each frame instead.
            if (Major == 3 && (TagFlags & 0x80) != 0)
                Body = Resynchronise(Body);
            int Pos = 0;
            // The extended header flag is 0x40. A v2.3 extended header size leaves out its own 4
            // size bytes, hence the 4 +; the v2.4 syncsafe size includes them.
            if ((TagFlags & 0x40) != 0 && Body.Length >= 4)
                Pos = Major == 3 ? 4 + (int)ReadSize(Body, 0, false) : (int)ReadSize(Body, 0, true);
            // A zero byte where a frame ID would start is padding.
            while (Pos < Body.Length && Body[Pos] != 0)
            {
                // A frame header is 10 bytes: a 4-byte ID, a 4-byte size and 2 flag bytes.
                if (Pos + 10 > Body.Length)
                {
                    _Errors.Add(new ID3Error("", "Frame header goes past the end of the tag"));
                    break;
                }
                string FrameID = Encoding.ASCII.GetString(Body, Pos, 4);
                // Any character outside A–Z and 0–9 invalidates the ID. Reading then stops, and
                // frames already read are kept.
                foreach (char C in FrameID)
                    if ((C < 'A' || C > 'Z') && (C < '0' || C > '9'))
                        FrameID = null;
                if (FrameID == null)
                {
                    _Errors.Add(new ID3Error("", "Invalid frame ID"));
                    break;
                }
                // A v2.3 frame size is a plain 32-bit number and a v2.4 size is syncsafe: bytes 00
                // 00 01 00 mean 256 in v2.3 but 128 in v2.4.
                long FrameSize = ReadSize(Body, Pos + 4, Major == 4);
                if (Pos + 10 + FrameSize > Body.Length)
                {
                    _Errors.Add(new ID3Error(FrameID, "Frame size goes past the end of the tag"));
                    break;
                }
                // The flags word is big-endian in bytes 8 and 9 of the frame header, mapped
                // through the table of the tag's version.
                FrameFlags Flags = GetFlags(Body[Pos + 8] << 8 | Body[Pos + 9], Major);
                byte[] Data = new byte[FrameSize];
                Array.Copy(Body, Pos + 10, Data, 0, FrameSize);
                Pos += 10 + (int)FrameSize;
                // A v2.4 tag with the 0x80 flag makes ReadFrame treat every frame as
                // unsynchronised.
                ReadFrame(FrameID, Flags, Data, Major == 4 && (TagFlags & 0x80) != 0);
            }
        }

        /// <summary>
        /// Parses a frame into its collection, or keeps it as read when it is unknown, compressed,
        /// encrypted, grouped or can't be parsed.
        /// </summary>
        private void ReadFrame(string FrameID, FrameFlags Flags, byte[] Data, bool TagUnsynchronised)
        {
            // In ID3v2.4 the tag's unsynchronisation flag means every frame is unsynchronised.
            if (TagUnsynchronised)
                Flags |= FrameFlags.Unsynchronisation;
            // Raw holds the bytes as read, before any decoding, so a frame kept raw is written
            // back unchanged.
            RawFrame Raw = new RawFrame(FrameID, Flags, Data);
            // Compressed, encrypted or grouped bodies are not decoded at all and are kept raw.
            if ((Flags & (FrameFlags.Compression | FrameFlags.Encryption | FrameFlags.GroupingIdentity)) != 0)
            {
                _RawFrames.Add(Raw);
                return;
            }
            try
            {
                if ((Flags & FrameFlags.Unsynchronisation) != 0)
                    Data = Resynchronise(Data);
                if ((Flags & FrameFlags.DataLengthIndicator) != 0)
                {
                    // The FormatException is caught below, which records the error and keeps the
                    // frame raw.
                    if (Data.Length < 4)
                        throw new FormatException("Frame is too short");
                    byte[] Content = new byte[Data.Length - 4];
                    Array.Copy(Data, 4, Content, 0, Content.Length);
                    Data = Content;
                }
                FrameReader Reader = new FrameReader(Data);
                // The parsed frame holds decoded data, so these two flags no longer describe it.
                Flags &= ~(FrameFlags.Unsynchronisation | FrameFlags.DataLengthIndicator);
                switch (FrameID)
                {
                    case "COMM":
                    case "USLT":
                        _TextWithLanguageFrames.Add(TextWithLanguageFrame.Read(FrameID, Flags, Reader));
                        break;
                    case "USER":
                        _TermOfUseFrames.Add(TermOfUseFrame.Read(Flags, Reader));
                        break;
                    case "PRIV":
                    case "UFID":
                        _PrivateFrames.Add(PrivateFrame.Read(FrameID, Flags, Reader));
                        break;
                    // The when guards parse only the first MCDI and the first OWNE. Later ones
                    // fall to default, and since they don't start with 'T' they are kept raw.
                    case "MCDI" when _MusicCDIdentifier == null:
                        _MusicCDIdentifier = BinaryFrame.Read(FrameID, Flags, Reader);
                        break;
                    case "APIC":
                        _AttachedPictureFrames.Add(AttachedPictureFrame.Read(Flags, Reader));
                        break;
                    case "GEOB":
                        _EncapsulatedObjectFrames.Add(GeneralFileFrame.Read(Flags, Reader));
                        break;
                    case "POPM":
                        _PopularimeterFrames.Add(PopularimeterFrame.Read(Flags, Reader));
                        break;
                    case "OWNE" when _OwnershipFrame == null:
                        _OwnershipFrame = OwnershipFrame.Read(Flags, Reader);
                        break;
                    default:
                        // Every T frame except TXXX becomes a text-only frame; TXXX and all other
                        // IDs are kept raw.
                        if (FrameID[0] == 'T' && FrameID != "TXXX")
                            _TextFrames.Add(TextOnlyFrame.Read(FrameID, Flags, Reader));
                        else
                            _RawFrames.Add(Raw);
                        break;
                }
            }
            catch (Exception Ex)
            {
                // A collection's Add runs only after the frame's Read returns, so a failed frame
                // is never half added. It is kept raw with its error.
                _Errors.Add(new ID3Error(FrameID, Ex.Message));
                _RawFrames.Add(Raw);
            }
        }
        #endregion

        #region Writing
        /// <summary>
        /// The tag in its minor version, without extended header, unsynchronisation or padding.
        /// </summary>
        internal byte[] GetBytes()
        {
            // The minor version is read once, so every frame header, frame body and the tag header
            // use the same version.
            int Minor = _VersionInfo.Minor;
            // Frames are written grouped by collection in this fixed order, not in the order they
            // were read, with raw frames last.
            List<Frame> Frames = new List<Frame>(_TextFrames);
            Frames.AddRange(_TextWithLanguageFrames.Items);
            Frames.AddRange(_TermOfUseFrames.Items);
            Frames.AddRange(_PrivateFrames.Items);
            if (_MusicCDIdentifier != null)
                Frames.Add(_MusicCDIdentifier);
            Frames.AddRange(_AttachedPictureFrames.Items);
            Frames.AddRange(_EncapsulatedObjectFrames.Items);
            Frames.AddRange(_PopularimeterFrames.Items);
            if (_OwnershipFrame != null)
                Frames.Add(_OwnershipFrame);
            Frames.AddRange(_RawFrames);

            FrameWriter Body = new FrameWriter(Minor);
            foreach (Frame Frame in Frames)
            {
                // A fresh writer for each frame makes its byte count the frame's size.
                FrameWriter Writer = new FrameWriter(Minor);
                Frame.WriteData(Writer);
                byte[] Data = Writer.ToArray();
                // Only a frame kept as read may carry flags that change the layout of its data.
                int Bits = SetFlags(Frame is RawFrame ? Frame.Flags : Frame.Flags & _StatusFlags, Minor);
                // SetFlags puts the same flag at different bits by version, for example index 2
                // becomes 0x2000 in v2.3 and 0x1000 in v2.4.
                Body.WriteBytes(Encoding.ASCII.GetBytes(Frame.FrameID));
                // The frame size counts only the body: syncsafe in v2.4, plain in v2.3.
                Body.WriteBytes(GetSize(Data.Length, Minor == 4));
                // The flags word is written high byte first.
                Body.WriteByte((byte)(Bits >> 8));
                Body.WriteByte((byte)Bits);
                Body.WriteBytes(Data);
            }
            byte[] FrameBytes = Body.ToArray();
            FrameWriter Tag = new FrameWriter(Minor);
            // Major version, revision 0 and flags 0 mean the tag has no unsynchronisation,
            // extended header or footer.
            Tag.WriteBytes(new byte[] { (byte)'I', (byte)'D', (byte)'3', (byte)Minor, 0, 0 });
            // The tag size is always syncsafe and counts only frame bytes. With no padding, Length
            // after Save is 10 plus the frame bytes.
            Tag.WriteBytes(GetSize(FrameBytes.Length, true));
            Tag.WriteBytes(FrameBytes);
            return Tag.ToArray();
        }
        #endregion

        #region Helpers
        private static FrameFlags GetFlags(int Bits, int Minor)
        {
            // Header bits without an entry in the table are dropped. A zero entry never matches,
            // because Bits & 0 is 0.
            int[] Map = Minor == 3 ? _FlagBits3 : _FlagBits4;
            FrameFlags Flags = FrameFlags.None;
            for (int i = 0; i < Map.Length; i++)
                if ((Bits & Map[i]) != 0)
                    Flags |= (FrameFlags)(1 << i);
            return Flags;
        }

        private static int SetFlags(FrameFlags Flags, int Minor)
        {
            // The reverse of GetFlags: a flag whose entry is 0 in the v2.3 row adds no bit.
            int[] Map = Minor == 3 ? _FlagBits3 : _FlagBits4;
            int Bits = 0;
            for (int i = 0; i < Map.Length; i++)
                if ((Flags & (FrameFlags)(1 << i)) != 0)
                    Bits |= Map[i];
            return Bits;
        }

        /// <summary>
        /// A 4-byte big-endian number, syncsafe (7 bits a byte) or plain.
        /// </summary>
        internal static long ReadSize(byte[] Data, int Index, bool Syncsafe)
        {
            long Value = 0;
            for (int i = 0; i < 4; i++)
                Value = Syncsafe ? (Value << 7) | (Data[Index + i] & 0x7FL) : (Value << 8) | Data[Index + i];
            return Value;
        }

        internal static byte[] GetSize(long Value, bool Syncsafe)
        {
            // Only the low 28 bits fit when syncsafe and the low 32 bits when plain; higher bits
            // are dropped. 257 syncsafe becomes 00 00 02 01.
            int Bits = Syncsafe ? 7 : 8;
            byte[] Data = new byte[4];
            for (int i = 0; i < 4; i++)
                Data[i] = (byte)((Value >> ((3 - i) * Bits)) & (Syncsafe ? 0x7F : 0xFF));
            return Data;
        }

        /// <summary>
        /// Undoes unsynchronisation: drops each zero byte that follows 0xFF.
        /// </summary>
        internal static byte[] Resynchronise(byte[] Data)
        {
            // FF 00 E0 becomes FF E0, FF 00 00 becomes FF 00, and a trailing FF is kept.
            MemoryStream Stream = new MemoryStream(Data.Length);
            for (int i = 0; i < Data.Length; i++)
            {
                Stream.WriteByte(Data[i]);
                if (Data[i] == 0xFF && i + 1 < Data.Length && Data[i + 1] == 0)
                    i++;
            }
            return Stream.ToArray();
        }
        #endregion
    }
}

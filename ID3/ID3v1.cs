/*
 * Parses and rebuilds the fixed 128-byte ID3v1 block. The constructor reads the last 128 bytes of
 * the stream. When the stream is shorter or the bytes don't start with TAG, HaveTag stays false
 * and the fields keep their defaults: empty strings, track 0 and genre 255. GetBytes always writes
 * the v1.1 layout, which ID3Info.Save appends when HaveTag is true.
 */
using System.IO;

namespace ID3
{
    /// <summary>
    /// The 128-byte ID3v1/ID3v1.1 block at the end of the file.
    /// </summary>
    public class ID3v1
    {
        #region Fields
        private bool _HaveTag;
        private byte _TrackNumber;
        private string _Title = "";
        private string _Artist = "";
        private string _Album = "";
        private string _Year = "";
        private string _Comment = "";
        /// <summary>
        /// 255 is what a file without a block reports as its genre.
        /// </summary>
        private byte _Genre = 255;
        #endregion

        internal ID3v1(Stream Stream)
        {
            if (Stream.Length < 128)
                return;
            // Seeking from the end makes the stream's current position irrelevant.
            Stream.Seek(-128, SeekOrigin.End);
            byte[] Data = new BinaryReader(Stream).ReadBytes(128);
            if (Data[0] != 'T' || Data[1] != 'A' || Data[2] != 'G')
                return;
            _HaveTag = true;
            // Each field has a fixed width at a fixed offset: title at 3, artist at 33, album at
            // 63, year at 93 and comment at 97.
            _Title = GetText(Data, 3, 30);
            _Artist = GetText(Data, 33, 30);
            _Album = GetText(Data, 63, 30);
            _Year = GetText(Data, 93, 4);
            // A zero at byte 125 followed by the track makes it ID3v1.1.
            if (Data[125] == 0)
            {
                // The comment shrinks to 28 bytes so that byte 126 can hold the track, which may
                // itself be 0.
                _Comment = GetText(Data, 97, 28);
                _TrackNumber = Data[126];
            }
            else
                _Comment = GetText(Data, 97, 30);
            _Genre = Data[127];
        }

        #region Properties
        public bool HaveTag
        {
            get { return _HaveTag; }
            set { _HaveTag = value; }
        }

        public byte TrackNumber
        {
            get { return _TrackNumber; }
            set { _TrackNumber = value; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public string Artist
        {
            get { return _Artist; }
            set { _Artist = value; }
        }

        public string Album
        {
            get { return _Album; }
            set { _Album = value; }
        }

        public string Year
        {
            get { return _Year; }
            set { _Year = value; }
        }

        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        public byte Genre
        {
            get { return _Genre; }
            set { _Genre = value; }
        }
        #endregion

        #region Private Functions
        private static string GetText(byte[] Data, int Index, int Count)
        {
            // Trailing NULs and spaces are cut, but inner ones stay: "Song \0\0" becomes "Song".
            return FrameReader.Latin1.GetString(Data, Index, Count).TrimEnd('\0', ' ');
        }

        /// <summary>
        /// The block as ID3v1.1.
        /// </summary>
        internal byte[] GetBytes()
        {
            // The minor version has no effect here, since only WriteLatin1 and WriteByte are used.
            // The fields add up to 3+30+30+30+4+28+1+1+1 = 128 bytes.
            FrameWriter Writer = new FrameWriter(3);
            Writer.WriteLatin1("TAG", 3);
            Writer.WriteLatin1(_Title, 30);
            Writer.WriteLatin1(_Artist, 30);
            Writer.WriteLatin1(_Album, 30);
            Writer.WriteLatin1(_Year, 4);
            // The comment is always cut to 28 bytes, so a 30-character v1.0 comment keeps only its
            // first 28 characters when saved.
            Writer.WriteLatin1(_Comment, 28);
            // This zero at byte 125 makes a reader take byte 126 as the track number.
            Writer.WriteByte(0);
            Writer.WriteByte(_TrackNumber);
            Writer.WriteByte(_Genre);
            return Writer.ToArray();
        }
        #endregion
    }
}

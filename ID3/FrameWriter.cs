/*
 * Collects bytes in a MemoryStream to build ID3 data. Frame classes call its Write methods in body
 * order, and ID3v2.GetBytes and ID3v1.GetBytes take the result through ToArray. The minor version
 * given at construction decides, through Fix, how text encodings are written. WriteEncoding and
 * WriteText both go through Fix, so an encoding byte and the text after it always agree.
 */
using System.IO;

namespace ID3
{
    /// <summary>
    /// Builds a frame body for the given minor version.
    /// </summary>
    internal class FrameWriter
    {
        #region Fields
        private MemoryStream _Stream = new MemoryStream();
        /// <summary>
        /// Only Fix reads this; any value other than 3 leaves every encoding as requested.
        /// </summary>
        private int _Minor;
        #endregion

        public FrameWriter(int Minor)
        {
            _Minor = Minor;
        }

        #region Methods
        public void WriteByte(byte Value)
        {
            _Stream.WriteByte(Value);
        }

        public void WriteBytes(byte[] Data)
        {
            _Stream.Write(Data, 0, Data.Length);
        }

        /// <summary>
        /// ID3v2.3 knows only ISO-8859-1 and UTF-16 with BOM, so the other two become the latter.
        /// </summary>
        public void WriteEncoding(TextEncodings Encoding)
        {
            _Stream.WriteByte((byte)Fix(Encoding));
        }

        /// <summary>
        /// Writes exactly Count Latin-1 characters: longer text is cut, shorter padded with NULs.
        /// </summary>
        public void WriteLatin1(string Text, int Count)
        {
            byte[] Data = new byte[Count];
            // Null text is written as Count NUL bytes. "TAG" with Count 3 fills exactly 3 bytes; a
            // 35-character title with Count 30 keeps its first 30.
            byte[] Bytes = FrameReader.Latin1.GetBytes(Text ?? "");
            System.Array.Copy(Bytes, Data, System.Math.Min(Count, Bytes.Length));
            WriteBytes(Data);
        }

        public void WriteText(string Text, TextEncodings Encoding, bool Terminate)
        {
            // Fix runs first, so under ID3v2.3 a UTF-8 or UTF-16BE request takes the UTF-16 with
            // BOM branch below.
            Encoding = Fix(Encoding);
            Text = Text ?? "";
            switch (Encoding)
            {
                case TextEncodings.ISO_8859_1:
                    WriteBytes(FrameReader.Latin1.GetBytes(Text));
                    break;
                case TextEncodings.UTF16_With_BOM:
                    // Little-endian bytes follow the FF FE byte order mark: "AB" becomes FF FE 41
                    // 00 42 00.
                    WriteBytes(new byte[] { 0xFF, 0xFE });
                    WriteBytes(System.Text.Encoding.Unicode.GetBytes(Text));
                    break;
                case TextEncodings.UTF16BE:
                    WriteBytes(System.Text.Encoding.BigEndianUnicode.GetBytes(Text));
                    break;
                // Covers every other encoding value, which under ID3v2.4 is written as UTF-8.
                default:
                    WriteBytes(System.Text.Encoding.UTF8.GetBytes(Text));
                    break;
            }
            // The terminator is two zero bytes for both UTF-16 forms and one otherwise, so "AB" in
            // UTF-16 with a terminator takes 8 bytes.
            if (Terminate)
                WriteBytes(Encoding == TextEncodings.UTF16_With_BOM || Encoding == TextEncodings.UTF16BE ? new byte[2] : new byte[1]);
        }

        public void WriteStream(MemoryStream Data)
        {
            // A null stream writes nothing.
            if (Data != null)
                WriteBytes(Data.ToArray());
        }

        public byte[] ToArray()
        {
            return _Stream.ToArray();
        }

        private TextEncodings Fix(TextEncodings Encoding)
        {
            if (_Minor == 3 && Encoding != TextEncodings.ISO_8859_1)
                return TextEncodings.UTF16_With_BOM;
            return Encoding;
        }
        #endregion
    }
}

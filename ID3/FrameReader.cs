/*
 * Reads a frame body field by field, with one position that moves forward past each field it
 * reads. A frame's Read method calls these methods in the order of its fields, as BinaryFrame.Read
 * does with ReadRest. A read that would run past the end throws FormatException. ReadText with
 * Last and ReadRest take everything left, so they can only be used for the final field.
 */
using System;
using System.IO;
using System.Text;

namespace ID3
{
    /// <summary>
    /// Reads the fields of a frame body in order; throws FormatException when the body does not fit.
    /// </summary>
    internal class FrameReader
    {
        /// <summary>
        /// Code page 28591 is ISO-8859-1, used by ReadLatin1 and by Decode for encoding 0.
        /// </summary>
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        #region Fields
        private byte[] _Data;
        /// <summary>
        /// Index of the next unread byte; it starts at 0 and only moves forward.
        /// </summary>
        private int _Pos;
        #endregion

        public FrameReader(byte[] Data)
        {
            _Data = Data;
        }

        #region Methods
        public byte ReadByte()
        {
            if (_Pos >= _Data.Length)
                throw new FormatException("Frame is too short");
            return _Data[_Pos++];
        }

        public TextEncodings ReadEncoding()
        {
            byte Value = ReadByte();
            // Only 0 to 3 are accepted; Decode reads any value other than the three named
            // encodings as UTF-8.
            if (Value > 3)
                throw new FormatException("Invalid text encoding " + Value);
            return (TextEncodings)Value;
        }

        /// <summary>
        /// Reads a fixed number of Latin-1 characters.
        /// </summary>
        public string ReadLatin1(int Count)
        {
            // The bounds check comes before _Pos moves, so a failed read leaves the position
            // unchanged.
            if (_Pos + Count > _Data.Length)
                throw new FormatException("Frame is too short");
            _Pos += Count;
            return Latin1.GetString(_Data, _Pos - Count, Count);
        }

        /// <summary>
        /// Reads a terminated string, or with Last the rest of the body with trailing NULs removed.
        /// </summary>
        public string ReadText(TextEncodings Encoding, bool Last)
        {
            int Start = _Pos;
            if (Last)
            {
                _Pos = _Data.Length;
                return Decode(Start, _Data.Length - Start, Encoding).TrimEnd('\0');
            }
            // A UTF-16 terminator is a zero pair at an even offset from Start; for 41 00 00 00,
            // the pair at 0 is not all zero, the pair at 2 is, so the text is 2 bytes and _Pos
            // becomes 4.
            int Width = (Encoding == TextEncodings.UTF16_With_BOM || Encoding == TextEncodings.UTF16BE) ? 2 : 1;
            int End = Start;
            while (End + Width <= _Data.Length && (_Data[End] != 0 || _Data[End + Width - 1] != 0))
                End += Width;
            // Without a terminator this throws and _Pos stays at Start.
            if (End + Width > _Data.Length)
                throw new FormatException("Missing string terminator");
            _Pos = End + Width;
            return Decode(Start, End - Start, Encoding);
        }

        /// <summary>
        /// The rest of the body, an empty stream when nothing is left.
        /// </summary>
        public MemoryStream ReadRest()
        {
            MemoryStream Stream = new MemoryStream();
            // When nothing is left, this writes zero bytes and the stream is empty.
            Stream.Write(_Data, _Pos, _Data.Length - _Pos);
            // Rewound so the caller reads the data from its start.
            Stream.Position = 0;
            _Pos = _Data.Length;
            return Stream;
        }

        private string Decode(int Index, int Count, TextEncodings Encoding)
        {
            switch (Encoding)
            {
                case TextEncodings.ISO_8859_1:
                    return Latin1.GetString(_Data, Index, Count);
                case TextEncodings.UTF16_With_BOM:
                    // Little-endian unless a big-endian BOM says otherwise.
                    if (Count >= 2 && _Data[Index] == 0xFE && _Data[Index + 1] == 0xFF)
                        return System.Text.Encoding.BigEndianUnicode.GetString(_Data, Index + 2, Count - 2);
                    if (Count >= 2 && _Data[Index] == 0xFF && _Data[Index + 1] == 0xFE)
                        return System.Text.Encoding.Unicode.GetString(_Data, Index + 2, Count - 2);
                    // Without a BOM, the whole span is read as little-endian.
                    return System.Text.Encoding.Unicode.GetString(_Data, Index, Count);
                case TextEncodings.UTF16BE:
                    return System.Text.Encoding.BigEndianUnicode.GetString(_Data, Index, Count);
                default:
                    return System.Text.Encoding.UTF8.GetString(_Data, Index, Count);
            }
        }
        #endregion
    }
}

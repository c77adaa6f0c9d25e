/*
 * Holds a GEOB encapsulated object, adding a file name to BaseFileFrame. Read and WriteData walk
 * the body in the same order, so the fields come back as read. ID3v2 puts these frames in
 * EncapsulatedObjectFrames.
 */
using System.IO;

namespace ID3.ID3v2Frames.BinaryFrames
{
    /// <summary>
    /// GEOB: encoding, MIME type (Latin-1, terminated), file name, description, file data.
    /// </summary>
    public class GeneralFileFrame : BaseFileFrame
    {
        private string _FileName;

        public GeneralFileFrame(FrameFlags Flags, string Description, string MIMEType, TextEncodings TextEncoding, string FileName, MemoryStream Data)
            : base("GEOB", Flags, Description, MIMEType, TextEncoding, Data)
        {
            _FileName = FileName;
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public override string ToString()
        {
            return "File: " + FileName + " (" + Description + ")";
        }

        #region Reading and writing
        internal static GeneralFileFrame Read(FrameFlags Flags, FrameReader Reader)
        {
            TextEncodings Encoding = Reader.ReadEncoding();
            string MIMEType = Reader.ReadText(TextEncodings.ISO_8859_1, false);
            // The file name and then the description are both read in the frame's own encoding.
            string FileName = Reader.ReadText(Encoding, false);
            string Description = Reader.ReadText(Encoding, false);
            return new GeneralFileFrame(Flags, Description, MIMEType, Encoding, FileName, Reader.ReadRest());
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteEncoding(TextEncoding);
            // Each text is written with a terminator so a reader can find where the next field
            // starts. The file data takes the rest without one.
            Writer.WriteText(MIMEType, TextEncodings.ISO_8859_1, true);
            Writer.WriteText(FileName, TextEncoding, true);
            Writer.WriteText(Description, TextEncoding, true);
            Writer.WriteStream(Data);
        }
        #endregion
    }
}

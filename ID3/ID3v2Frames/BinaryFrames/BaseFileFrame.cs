/*
 * Shared base for frames that carry a file: adds a description, a MIME type and a text encoding to
 * the ID, flags and data kept by BinaryFrame. Subclasses read and write these fields themselves;
 * this class only stores them.
 */
using System.IO;

namespace ID3.ID3v2Frames.BinaryFrames
{
    /// <summary>
    /// A frame holding a file (APIC, GEOB) with its MIME type and description.
    /// </summary>
    public abstract class BaseFileFrame : BinaryFrame
    {
        #region Fields
        /// <summary>
        /// Applies to the description, and in GEOB also to the file name, but never to the MIME
        /// type, which is always Latin-1.
        /// </summary>
        private TextEncodings _TextEncoding;
        private string _Description;
        private string _MIMEType;
        #endregion

        protected BaseFileFrame(string FrameID, FrameFlags Flags, string Description, string MIMEType, TextEncodings TextEncoding, MemoryStream Data)
            : base(FrameID, Flags, Data)
        {
            _Description = Description;
            _MIMEType = MIMEType;
            _TextEncoding = TextEncoding;
        }

        #region Properties
        public TextEncodings TextEncoding
        {
            get { return _TextEncoding; }
            set { _TextEncoding = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string MIMEType
        {
            get { return _MIMEType; }
            set { _MIMEType = value; }
        }
        #endregion
    }
}

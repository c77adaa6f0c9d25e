/*
 * Holds one APIC picture, adding a picture type to the fields of BaseFileFrame. Read takes the
 * fields from a FrameReader in body order, and WriteData writes them back in the same order, with
 * a terminator after the MIME type and after the description.
 */
using System.IO;

namespace ID3.ID3v2Frames.BinaryFrames
{
    /// <summary>
    /// APIC: encoding, MIME type (Latin-1, terminated), picture type, description, picture data.
    /// </summary>
    public class AttachedPictureFrame : BaseFileFrame
    {
        /// <summary>
        /// The values run from 0 to 20 in declaration order.
        /// </summary>
        public enum PictureTypes : byte
        {
            Other,
            FileIcon,
            OtherFileIcon,
            CoverFront,
            CoverBack,
            LeafletPage,
            Media,
            LeadArtist,
            Artist,
            Conductor,
            Band,
            Composer,
            Lyricist,
            RecordingLocation,
            DuringRecording,
            DuringPerformance,
            MovieScreenCapture,
            BrightColouredFish,
            Illustration,
            BandLogotype,
            PublisherLogotype
        }

        private PictureTypes _PictureType;

        public AttachedPictureFrame(FrameFlags Flags, string Description, TextEncodings TextEncoding, string MIMEType, PictureTypes PictureType, MemoryStream Data)
            : base("APIC", Flags, Description, MIMEType, TextEncoding, Data)
        {
            _PictureType = PictureType;
        }

        public PictureTypes PictureType
        {
            get { return _PictureType; }
            set { _PictureType = value; }
        }

        public override string ToString()
        {
            return "Picture: " + Description + " (" + PictureType + ")";
        }

        #region Reading and writing
        internal static AttachedPictureFrame Read(FrameFlags Flags, FrameReader Reader)
        {
            TextEncodings Encoding = Reader.ReadEncoding();
            string MIMEType = Reader.ReadText(TextEncodings.ISO_8859_1, false);
            // The cast does not check the range, so a byte above 20 becomes an unnamed enum value
            // and is written back unchanged.
            PictureTypes PictureType = (PictureTypes)Reader.ReadByte();
            string Description = Reader.ReadText(Encoding, false);
            // ReadRest takes everything after the description as the picture data.
            return new AttachedPictureFrame(Flags, Description, Encoding, MIMEType, PictureType, Reader.ReadRest());
        }

        internal override void WriteData(FrameWriter Writer)
        {
            // WriteEncoding and the description's WriteText follow the same version rule, so under
            // ID3v2.3 a UTF-8 description is written as UTF-16 with the matching encoding byte.
            Writer.WriteEncoding(TextEncoding);
            // The MIME type is always Latin-1, whatever the frame's encoding.
            Writer.WriteText(MIMEType, TextEncodings.ISO_8859_1, true);
            Writer.WriteByte((byte)PictureType);
            Writer.WriteText(Description, TextEncoding, true);
            Writer.WriteStream(Data);
        }
        #endregion
    }
}

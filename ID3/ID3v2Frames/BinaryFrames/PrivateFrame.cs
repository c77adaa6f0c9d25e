/*
 * Holds a PRIV or a UFID frame, which share one layout. The frame ID is kept as given, so one
 * class serves both.
 */
using System.IO;

namespace ID3.ID3v2Frames.BinaryFrames
{
    /// <summary>
    /// PRIV or UFID: owner identifier (Latin-1, terminated), then data.
    /// </summary>
    public class PrivateFrame : BinaryFrame
    {
        private string _OwnerIdentifier;

        public PrivateFrame(string FrameID, FrameFlags Flags, string OwnerIdentifier, MemoryStream Data)
            : base(FrameID, Flags, Data)
        {
            _OwnerIdentifier = OwnerIdentifier;
        }

        public string OwnerIdentifier
        {
            get { return _OwnerIdentifier; }
            set { _OwnerIdentifier = value; }
        }

        public override string ToString()
        {
            return FrameID + ": " + OwnerIdentifier;
        }

        #region Reading and writing
        /// <summary>
        /// The new modifier hides BinaryFrame's static Read with the same signature, so ID3v2's
        /// call to PrivateFrame.Read gets the owner identifier split off.
        /// </summary>
        internal static new PrivateFrame Read(string FrameID, FrameFlags Flags, FrameReader Reader)
        {
            string OwnerIdentifier = Reader.ReadText(TextEncodings.ISO_8859_1, false);
            return new PrivateFrame(FrameID, Flags, OwnerIdentifier, Reader.ReadRest());
        }

        internal override void WriteData(FrameWriter Writer)
        {
            // The owner identifier is always Latin-1 with a terminator, followed directly by the
            // data.
            Writer.WriteText(OwnerIdentifier, TextEncodings.ISO_8859_1, true);
            Writer.WriteStream(Data);
        }
        #endregion
    }
}

using System.IO;

namespace ID3.ID3v2Frames.BinaryFrames
{
    /// <summary>
    /// A frame whose whole body is data, such as MCDI.
    /// </summary>
    public class BinaryFrame : Frame
    {
        private MemoryStream _Data;

        public BinaryFrame(string FrameID, FrameFlags Flags, MemoryStream Data)
            : base(FrameID, Flags)
        {
            _Data = Data;
        }

        /// <summary>
        /// Null is written as no data.
        /// </summary>
        public MemoryStream Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        #region Reading and writing
        internal static BinaryFrame Read(string FrameID, FrameFlags Flags, FrameReader Reader)
        {
            return new BinaryFrame(FrameID, Flags, Reader.ReadRest());
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteStream(Data);
        }
        #endregion
    }
}

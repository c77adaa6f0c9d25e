/*
 * Base of every ID3v2 frame: ID3v2.GetBytes writes the ID and flags kept here into each frame
 * header, and each subclass writes only its body through WriteData.
 */
namespace ID3
{
    public abstract class Frame
    {
        #region Fields
        private string _FrameID;
        private FrameFlags _Flags;
        #endregion

        protected Frame(string FrameID, FrameFlags Flags)
        {
            _FrameID = FrameID;
            _Flags = Flags;
        }

        #region Properties
        public string FrameID
        {
            get { return _FrameID; }
        }

        /// <summary>
        /// For a parsed frame, ID3v2.GetBytes keeps only the status flags when writing. A RawFrame
        /// keeps all its flags.
        /// </summary>
        public FrameFlags Flags
        {
            get { return _Flags; }
            set { _Flags = value; }
        }
        #endregion

        /// <summary>
        /// Writes the frame body, everything after the frame header.
        /// </summary>
        internal abstract void WriteData(FrameWriter Writer);
    }
}

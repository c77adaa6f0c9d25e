/*
 * Base for frames whose text has a selectable encoding; it only stores that encoding, which each
 * subclass shown writes as its first data byte.
 */
namespace ID3.ID3v2Frames.TextFrames
{
    public abstract class TextFrame : Frame
    {
        private TextEncodings _TextEncoding;

        protected TextFrame(string FrameID, FrameFlags Flags, TextEncodings TextEncoding)
            : base(FrameID, Flags)
        {
            _TextEncoding = TextEncoding;
        }

        public TextEncodings TextEncoding
        {
            get { return _TextEncoding; }
            set { _TextEncoding = value; }
        }
    }
}

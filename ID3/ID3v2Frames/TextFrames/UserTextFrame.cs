/*
 * Adds a description to TextOnlyFrame without a WriteData of its own, so the inherited one writes
 * only the encoding and the text; TextWithLanguageFrame overrides it to write the description as
 * well.
 */
namespace ID3.ID3v2Frames.TextFrames
{
    public class UserTextFrame : TextOnlyFrame
    {
        private string _Description;

        public UserTextFrame(string FrameID, FrameFlags Flags, string Text, string Description, TextEncodings TextEncoding)
            : base(FrameID, Flags, Text, TextEncoding)
        {
            _Description = Description;
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}

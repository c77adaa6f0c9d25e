/*
 * Holds one text in a selectable encoding and is the base of the frames that add a description or
 * a language. Read must take the encoding byte before the text, because that byte decides how the
 * text is decoded; the text runs to the frame's end, so WriteData writes it unterminated.
 */
namespace ID3.ID3v2Frames.TextFrames
{
    /// <summary>
    /// A T*** frame: encoding, then the text.
    /// </summary>
    public class TextOnlyFrame : TextFrame
    {
        private string _Text;

        public TextOnlyFrame(string FrameID, FrameFlags Flags, string Text, TextEncodings TextEncoding)
            : base(FrameID, Flags, TextEncoding)
        {
            _Text = Text;
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        #region Reading and writing
        internal static TextOnlyFrame Read(string FrameID, FrameFlags Flags, FrameReader Reader)
        {
            TextEncodings Encoding = Reader.ReadEncoding();
            return new TextOnlyFrame(FrameID, Flags, Reader.ReadText(Encoding, true), Encoding);
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteEncoding(TextEncoding);
            Writer.WriteText(Text, TextEncoding, false);
        }
        #endregion
    }
}

/*
 * Models the terms-of-use frame: a TextOnlyFrame with a language code placed between the encoding
 * byte and the text. Read takes the encoding, the language and then the text up to the frame's
 * end; WriteData puts them back in that order, and ToString shows only the language.
 */
namespace ID3.ID3v2Frames.TextFrames
{
    /// <summary>
    /// USER: encoding, language, text.
    /// </summary>
    public class TermOfUseFrame : TextOnlyFrame
    {
        private Language _Language;

        public TermOfUseFrame(FrameFlags Flags, string Text, TextEncodings TextEncoding, string LanguageID)
            : base("USER", Flags, Text, TextEncoding)
        {
            _Language = new Language(LanguageID);
        }

        public Language Language
        {
            get { return _Language; }
        }

        public override string ToString()
        {
            return "Term of use [" + Language.LanguageID + "]";
        }

        #region Reading and writing
        internal static TermOfUseFrame Read(FrameFlags Flags, FrameReader Reader)
        {
            TextEncodings Encoding = Reader.ReadEncoding();
            // The language code is three Latin-1 characters with no terminator, whatever the text
            // encoding.
            string LanguageID = Reader.ReadLatin1(3);
            return new TermOfUseFrame(Flags, Reader.ReadText(Encoding, true), Encoding, LanguageID);
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteEncoding(TextEncoding);
            Writer.WriteLatin1(Language.LanguageID, 3);
            Writer.WriteText(Text, TextEncoding, false);
        }
        #endregion
    }
}

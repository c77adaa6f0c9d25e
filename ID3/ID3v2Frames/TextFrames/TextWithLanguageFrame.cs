/*
 * Models comment and lyric frames, adding a language to the text and description they inherit. The
 * description is terminated and shares the frame's encoding, while the language is always three
 * Latin-1 characters.
 */
namespace ID3.ID3v2Frames.TextFrames
{
    /// <summary>
    /// COMM or USLT: encoding, language, terminated description, text.
    /// </summary>
    public class TextWithLanguageFrame : UserTextFrame
    {
        private Language _Language;

        public TextWithLanguageFrame(string FrameID, FrameFlags Flags, string Text, string Description, TextEncodings TextEncoding, string LanguageID)
            : base(FrameID, Flags, Text, Description, TextEncoding)
        {
            _Language = new Language(LanguageID);
        }

        public Language Language
        {
            get { return _Language; }
        }

        public override string ToString()
        {
            // Only COMM reads as Comment, and every other ID shows as Lyric: COMM with language
            // eng and description x gives "Comment [eng] x".
            return (FrameID == "COMM" ? "Comment" : "Lyric") + " [" + Language.LanguageID + "] " + Description;
        }

        #region Reading and writing
        /// <summary>
        /// new hides the static Read inherited from TextOnlyFrame, so which layout gets parsed
        /// depends on the class the caller names.
        /// </summary>
        internal static new TextWithLanguageFrame Read(string FrameID, FrameFlags Flags, FrameReader Reader)
        {
            TextEncodings Encoding = Reader.ReadEncoding();
            string LanguageID = Reader.ReadLatin1(3);
            string Description = Reader.ReadText(Encoding, false);
            return new TextWithLanguageFrame(FrameID, Flags, Reader.ReadText(Encoding, true), Description, Encoding, LanguageID);
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteEncoding(TextEncoding);
            Writer.WriteLatin1(Language.LanguageID, 3);
            Writer.WriteText(Description, TextEncoding, true);
            Writer.WriteText(Text, TextEncoding, false);
        }
        #endregion
    }
}

/*
 * Models the popularimeter frame, which pairs an email with a one-byte rating and a play counter,
 * and turns it to and from frame bytes. Read and WriteData keep the same order: the email in
 * Latin-1 up to its terminator, the rating byte, then the counter big-endian filling the rest of
 * the frame.
 */
namespace ID3.ID3v2Frames.OtherFrames
{
    /// <summary>
    /// POPM: email (Latin-1, terminated), rating, play counter (big-endian, at least 4 bytes).
    /// </summary>
    public class PopularimeterFrame : Frame
    {
        #region Fields
        private string _EMail;
        private byte _Rating;
        private ulong _Counter;
        #endregion

        public PopularimeterFrame(FrameFlags Flags, string EMail, byte Rating, ulong Counter)
            : base("POPM", Flags)
        {
            _EMail = EMail;
            _Rating = Rating;
            _Counter = Counter;
        }

        #region Properties
        public string EMail
        {
            get { return _EMail; }
            set { _EMail = value; }
        }

        public byte Rating
        {
            get { return _Rating; }
            set { _Rating = value; }
        }

        public ulong Counter
        {
            get { return _Counter; }
            set { _Counter = value; }
        }
        #endregion

        public override string ToString()
        {
            return EMail;
        }

        #region Reading and writing
        internal static PopularimeterFrame Read(FrameFlags Flags, FrameReader Reader)
        {
            string EMail = Reader.ReadText(TextEncodings.ISO_8859_1, false);
            byte Rating = Reader.ReadByte();
            ulong Counter = 0;
            // Each byte shifts the total left by eight before it is added, so 00 00 01 02 gives
            // 258. An empty rest gives 0, and past eight bytes the earliest ones shift out of the
            // ulong.
            foreach (byte Value in Reader.ReadRest().ToArray())
                Counter = (Counter << 8) | Value;
            return new PopularimeterFrame(Flags, EMail, Rating, Counter);
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteText(EMail, TextEncodings.ISO_8859_1, true);
            Writer.WriteByte(Rating);
            // Starts at four bytes and adds one while higher bits remain, up to eight. For
            // 0x100000000, Counter >> 32 is 1, so Count becomes 5, and Counter >> 40 is 0, which
            // stops the loop.
            int Count = 4;
            while (Count < 8 && (Counter >> (Count * 8)) != 0)
                Count++;
            // Most significant byte first; the cast keeps the low eight bits of each shift.
            for (int i = Count - 1; i >= 0; i--)
                Writer.WriteByte((byte)(Counter >> (i * 8)));
        }
        #endregion
    }
}

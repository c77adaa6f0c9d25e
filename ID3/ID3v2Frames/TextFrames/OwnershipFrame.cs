/*
 * Models the ownership frame: a price paid, an eight-character purchase date and a seller, of
 * which only the seller uses the frame's chosen encoding. Read and WriteData must keep the same
 * field order, with the encoding byte first, because each field starts where the previous one
 * ends.
 */
namespace ID3.ID3v2Frames.TextFrames
{
    /// <summary>
    /// OWNE: encoding, price paid (Latin-1, terminated), date of purchase (YYYYMMDD), seller.
    /// </summary>
    public class OwnershipFrame : TextFrame
    {
        #region Fields
        private string _PricePaid;
        private string _DateOfPurchase;
        private string _Seller;
        #endregion

        public OwnershipFrame(FrameFlags Flags, TextEncodings TextEncoding, string PricePaid, string DateOfPurchase, string Seller)
            : base("OWNE", Flags, TextEncoding)
        {
            _PricePaid = PricePaid;
            _DateOfPurchase = DateOfPurchase;
            _Seller = Seller;
        }

        #region Properties
        public string PricePaid
        {
            get { return _PricePaid; }
            set { _PricePaid = value; }
        }

        public string DateOfPurchase
        {
            get { return _DateOfPurchase; }
            set { _DateOfPurchase = value; }
        }

        public string Seller
        {
            get { return _Seller; }
            set { _Seller = value; }
        }
        #endregion

        #region Reading and writing
        internal static OwnershipFrame Read(FrameFlags Flags, FrameReader Reader)
        {
            TextEncodings Encoding = Reader.ReadEncoding();
            // The price is always Latin-1, whatever the encoding byte says; false here and true in
            // WriteData go with a field that is followed by a terminator.
            string PricePaid = Reader.ReadText(TextEncodings.ISO_8859_1, false);
            // Exactly eight characters with no terminator, so the seller starts right after them.
            string DateOfPurchase = Reader.ReadLatin1(8);
            // The seller ends the frame, so it is read with true and written with false, the
            // reverse of the terminated price.
            return new OwnershipFrame(Flags, Encoding, PricePaid, DateOfPurchase, Reader.ReadText(Encoding, true));
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteEncoding(TextEncoding);
            Writer.WriteText(PricePaid, TextEncodings.ISO_8859_1, true);
            Writer.WriteLatin1(DateOfPurchase, 8);
            Writer.WriteText(Seller, TextEncoding, false);
        }
        #endregion
    }
}

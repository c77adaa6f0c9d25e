namespace ID3
{
    /// <summary>
    /// A problem found while reading an ID3v2 tag; FrameID is "" when it concerns the whole tag.
    /// </summary>
    public class ID3Error
    {
        #region Fields
        private string _FrameID;
        private string _Message;
        #endregion

        public ID3Error(string FrameID, string Message)
        {
            _FrameID = FrameID;
            _Message = Message;
        }

        #region Properties
        public string FrameID
        {
            get { return _FrameID; }
        }

        public string Message
        {
            get { return _Message; }
        }
        #endregion
    }
}

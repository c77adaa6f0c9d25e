namespace ID3
{
    /// <summary>
    /// ISO-639-2 language code of three characters.
    /// </summary>
    public class Language
    {
        private string _LanguageID;

        public Language(string LanguageID)
        {
            _LanguageID = LanguageID;
        }

        public string LanguageID
        {
            get { return _LanguageID; }
            set { _LanguageID = value; }
        }
    }
}

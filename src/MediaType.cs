/*
 * Holds a media type's name and value, plus any nested subtypes, which makes it a tree; the
 * constructor sets all three and the properties only read them.
 */
namespace ID3_Editor
{
    public class MediaType
    {
        private string _Name;
        private MediaType[] _SubTypes;
        private string _Value;
        /// <summary>
        /// Called with no subtypes, SubTypes is an empty array.
        /// </summary>
        public MediaType(string Name, string Value, params MediaType[] SubTypes)
        {
            _Name = Name;
            _SubTypes = SubTypes;
            _Value = Value;
        }
        public string Name
        {
            get
            {
                return _Name;
            }
        }
        public string Value
        {
            get
            {
                return _Value;
            }
        }
        public MediaType[] SubTypes
        {
            get
            {
                return _SubTypes;
            }
        }
    }
}

/*
 * Holds the minor version of an ID3v2 tag; code outside the library can read it, but only the
 * library can change it.
 */
namespace ID3
{
    public class VersionInfo
    {
        private int _Minor;

        internal VersionInfo(int Minor)
        {
            _Minor = Minor;
        }

        /// <summary>
        /// 3 for ID3v2.3, 4 for ID3v2.4.
        /// </summary>
        public int Minor
        {
            get { return _Minor; }
            internal set { _Minor = value; }
        }
    }
}

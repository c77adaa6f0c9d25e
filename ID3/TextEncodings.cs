/*
 * The encoding byte values that open each text frame's data.
 */
namespace ID3
{
    public enum TextEncodings : byte
    {
        ISO_8859_1 = 0,
        UTF16_With_BOM = 1,
        UTF16BE = 2,
        UTF8 = 3
    }
}

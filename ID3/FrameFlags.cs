using System;

namespace ID3
{
    /// <summary>
    /// Logical frame flags; each ID3v2 version maps them to its own header bits.
    /// </summary>
    [Flags]
    public enum FrameFlags
    {
        None = 0,
        TagAlterPreservation = 1,
        FileAlterPreservation = 2,
        ReadOnly = 4,
        Compression = 8,
        Encryption = 16,
        GroupingIdentity = 32,
        Unsynchronisation = 64,
        DataLengthIndicator = 128
    }
}

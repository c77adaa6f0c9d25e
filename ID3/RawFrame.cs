/*
 * Keeps a frame's body as bytes and rewrites its header fields when the tag moves between ID3v2.3
 * and ID3v2.4. ChangeVersion is the only place the bytes change: it parses the fields in the other
 * version's order, writes them in the target's order and adjusts the flags to match.
 */
namespace ID3
{
    /// <summary>
    /// A frame kept as read (unknown, unparsable, compressed, encrypted or grouped); its flags and
    /// bytes are written back unchanged.
    /// </summary>
    internal class RawFrame : Frame
    {
        private byte[] _Data;

        public RawFrame(string FrameID, FrameFlags Flags, byte[] Data)
            : base(FrameID, Flags)
        {
            _Data = Data;
        }

        internal override void WriteData(FrameWriter Writer)
        {
            Writer.WriteBytes(_Data);
        }

        /// <summary>
        /// Moves the data from the other version's layout into Minor's: ID3v2.3 puts
        /// [decompressed size][encryption method][group] before the body, ID3v2.4
        /// [group][encryption method][data length] and may unsynchronise the frame.
        /// </summary>
        internal void ChangeVersion(int Minor)
        {
            byte[] Data = _Data;
            // Unsynchronised data is restored first so that the header fields are read from the
            // real bytes; the flag is cleared below, so the output is never unsynchronised.
            if ((Flags & FrameFlags.Unsynchronisation) != 0)
                Data = ID3v2.Resynchronise(Data);
            bool Group = (Flags & FrameFlags.GroupingIdentity) != 0;
            bool Method = (Flags & FrameFlags.Encryption) != 0;
            // The size comes from a different flag for each source. Going to 2.4, the 2.3
            // Compression flag announces it; going to 2.3, the 2.4 DataLengthIndicator does.
            bool Size = Minor == 4 ? (Flags & FrameFlags.Compression) != 0 : (Flags & FrameFlags.DataLengthIndicator) != 0;
            int Pos = 0;
            long Length = 0;
            byte GroupID = 0, MethodID = 0;
            if (Minor == 4)
            {
                if (Size)
                {
                    Length = ID3v2.ReadSize(Data, 0, false);
                    Pos = 4;
                }
                if (Method)
                    MethodID = Data[Pos++];
                if (Group)
                    GroupID = Data[Pos++];
            }
            else
            {
                if (Group)
                    GroupID = Data[Pos++];
                if (Method)
                    MethodID = Data[Pos++];
                if (Size)
                {
                    Length = ID3v2.ReadSize(Data, Pos, true);
                    Pos += 4;
                }
            }
            FrameWriter Writer = new FrameWriter(Minor);
            // In 2.3 the size belongs to compression, so a 2.4 data length without the Compression
            // flag is read and then dropped.
            if (Minor == 3 && (Flags & FrameFlags.Compression) != 0)
                Writer.WriteBytes(ID3v2.GetSize(Length, false));
            // Group and method swap places between the versions: a compressed, grouped 2.3 frame
            // laid out as [size][group][body] becomes [group][size][body] in 2.4.
            if (Minor == 4 && Group)
                Writer.WriteByte(GroupID);
            if (Method)
                Writer.WriteByte(MethodID);
            if (Minor == 3 && Group)
                Writer.WriteByte(GroupID);
            if (Minor == 4 && Size)
                Writer.WriteBytes(ID3v2.GetSize(Length, true));
            byte[] Rest = new byte[Data.Length - Pos];
            System.Array.Copy(Data, Pos, Rest, 0, Rest.Length);
            Writer.WriteBytes(Rest);
            _Data = Writer.ToArray();
            // Compression and the remaining flags are kept; DataLengthIndicator is set again only
            // when a 2.4 frame carries the size.
            Flags &= ~(FrameFlags.Unsynchronisation | FrameFlags.DataLengthIndicator);
            if (Minor == 4 && Size)
                Flags |= FrameFlags.DataLengthIndicator;
        }
    }
}

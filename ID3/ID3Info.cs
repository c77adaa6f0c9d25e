/*
 * Opens an audio file, reads both tag kinds and writes them back. The constructor reads ID3v2 and
 * then ID3v1 from one read-only stream. That order matters: ID3v2 reads from the current position,
 * while ID3v1 seeks to the end. Save keeps the audio between the old tags and rewrites the file
 * around it.
 */
using System;
using System.IO;

namespace ID3
{
    public class ID3Info
    {
        #region Fields
        private string _FilePath;
        private ID3v1 _ID3v1Info;
        private ID3v2 _ID3v2Info;
        // Whether the file on disk ends with an ID3v1 block now.
        private bool _ID3v1InFile;
        #endregion

        public ID3Info(string FilePath)
        {
            _FilePath = FilePath;
            using (FileStream Stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
            {
                _ID3v2Info = new ID3v2(FilePath, Stream);
                _ID3v1Info = new ID3v1(Stream);
            }
            // Kept apart from HaveTag because a caller may switch HaveTag before Save, and the old
            // block must still be cut off the audio.
            _ID3v1InFile = _ID3v1Info.HaveTag;
        }

        #region Properties
        public string FilePath
        {
            get { return _FilePath; }
        }

        public string FileName
        {
            get { return Path.GetFileName(_FilePath); }
        }

        public ID3v1 ID3v1Info
        {
            get { return _ID3v1Info; }
        }

        public ID3v2 ID3v2Info
        {
            get { return _ID3v2Info; }
        }
        #endregion

        /// <summary>
        /// Rewrites the file as [ID3v2 tag][audio as it was][ID3v1 block], leaving out a tag whose
        /// HaveTag is false.
        /// </summary>
        public void Save()
        {
            byte[] Audio;
            using (FileStream Stream = new FileStream(_FilePath, FileMode.Open, FileAccess.Read))
            {
                // Example: in a 10,000-byte file with an ID3v2 Length of 2,058 and an ID3v1 block,
                // the audio is bytes 2,058 to 9,871, which is 7,814 bytes.
                long Start = _ID3v2Info.Length;
                long End = Stream.Length - (_ID3v1InFile ? 128 : 0);
                // Min and Max keep the seek position and the byte count in range when Length is
                // larger than the file.
                Stream.Seek(Math.Min(Start, Stream.Length), SeekOrigin.Begin);
                Audio = new BinaryReader(Stream).ReadBytes((int)Math.Max(0, End - Start));
            }
            byte[] Tag = _ID3v2Info.HaveTag ? _ID3v2Info.GetBytes() : new byte[0];
            // The audio is read completely and the first stream is closed before FileMode.Create
            // truncates the file.
            using (FileStream Stream = new FileStream(_FilePath, FileMode.Create, FileAccess.Write))
            {
                Stream.Write(Tag, 0, Tag.Length);
                Stream.Write(Audio, 0, Audio.Length);
                if (_ID3v1Info.HaveTag)
                    Stream.Write(_ID3v1Info.GetBytes(), 0, 128);
            }
            // Updating both values lets a second Save find the audio at its new offsets.
            _ID3v2Info.Length = Tag.Length;
            _ID3v1InFile = _ID3v1Info.HaveTag;
        }
    }
}

using ID3;

namespace ID3_Editor
{
    /// <summary>
    /// Tells whether the files given to a dialog agree on a value, so that a shared value can be
    /// shown for all of them.
    /// </summary>
    static public class Equality
    {
        private delegate object Value(ID3Info Info);

        /// <summary>
        /// 1 when every file has an ID3v1 tag, 0 when none has, 2 when some have.
        /// </summary>
        public static int HaveV1(ID3Info[] Data)
        {
            return Count(Data, delegate(ID3Info Info) { return Info.ID3v1Info.HaveTag; });
        }

        /// <summary>
        /// 1 when every file has an ID3v2 tag, 0 when none has, 2 when some have.
        /// </summary>
        public static int HaveV2(ID3Info[] Data)
        {
            return Count(Data, delegate(ID3Info Info) { return Info.ID3v2Info.HaveTag; });
        }

        public static bool Version(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v2Info.VersionInfo.Minor; });
        }

        public static bool TextFrame(ID3Info[] Data, string FrameID)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v2Info.GetTextFrame(FrameID); });
        }

        #region ID3v1

        public static bool v1Track(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v1Info.TrackNumber; });
        }

        public static bool v1Title(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v1Info.Title; });
        }

        public static bool v1Artist(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v1Info.Artist; });
        }

        public static bool v1Album(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v1Info.Album; });
        }

        public static bool v1Genre(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v1Info.Genre; });
        }

        public static bool v1Year(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v1Info.Year; });
        }

        public static bool v1Comment(ID3Info[] Data)
        {
            return AllEqual(Data, delegate(ID3Info Info) { return Info.ID3v1Info.Comment; });
        }

        #endregion

        private static int Count(ID3Info[] Data, Value Have)
        {
            int Count = 0;
            foreach (ID3Info Info in Data)
                if ((bool)Have(Info)) Count++;
            if (Count == Data.Length) return 1;
            if (Count == 0) return 0;
            return 2;
        }

        private static bool AllEqual(ID3Info[] Data, Value Get)
        {
            object First = Get(Data[0]);
            foreach (ID3Info Info in Data)
                if (!Get(Info).Equals(First)) return false;
            return true;
        }
    }
}

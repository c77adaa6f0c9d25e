using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ID3_Editor
{
    /// <summary>
    /// A ComboBox of the ID3v1 genres. ID3v1 stores a genre as its index in the list (255 for
    /// none), ID3v2 as its text.
    /// </summary>
    public class GenreBox : ComboBox
    {
        private static readonly string[] _Genres = {
            "Blues", "Classic Rock", "Country", "Dance", "Disco", "Funk", "Grunge", "Hip-Hop", "Jazz",
            "Metal", "New Age", "Oldies", "Other", "Pop", "R&B", "Rap", "Reggae", "Rock", "Techno",
            "Industrial", "Alternative", "Ska", "Death Metal", "Pranks", "Soundtrack", "Euro-Techno",
            "Ambient", "Trip-Hop", "Vocal", "Jazz+Funk", "Fusion", "Trance", "Classical", "Instrumental",
            "Acid", "House", "Game", "Sound Clip", "Gospel", "Noise", "AlternRock", "Bass", "Soul",
            "Punk", "Space", "Meditative", "Instrumental Pop", "Instrumental Rock", "Ethnic", "Gothic",
            "Darkwave", "Techno-Industrial", "Electronic", "Pop-Folk", "Eurodance", "Dream",
            "Southern Rock", "Comedy", "Cult", "Gangsta", "Top 40", "Christian Rap", "Pop/Funk",
            "Jungle", "Native American", "Cabaret", "New Wave", "Psychadelic", "Rave", "Showtunes",
            "Trailer", "Lo-Fi", "Tribal", "Acid Punk", "Acid Jazz", "Polka", "Retro", "Musical",
            "Rock & Roll", "Hard Rock", "Folk", "Folk-Rock", "National Folk", "Swing", "Fast Fusion",
            "Bebob", "Latin", "Revival", "Celtic", "Bluegrass", "Avantgarde", "Gothic Rock",
            "Progressive Rock", "Psychedelic Rock", "Symphonic Rock", "Slow Rock", "Big Band",
            "Chorus", "Easy Listening", "Acoustic", "Humour", "Speech", "Chanson", "Opera",
            "Chamber Music", "Sonata", "Symphony", "Booty Bass", "Primus", "Porn Groove", "Satire",
            "Slow Jam", "Club", "Tango", "Samba", "Folklore", "Ballad", "Power Ballad", "Rhythmic Soul",
            "Freestyle", "Duet", "Punk Rock", "Drum Solo", "A capella", "Euro-House", "Dance Hall" };
        private int _ID3Version = 2;

        public GenreBox()
        {
            Items.AddRange(_Genres);
        }

        public int ID3Version
        {
            get { return _ID3Version; }
            set { _ID3Version = value; }
        }

        /// <summary>
        /// A name that is not in the list can only be typed into an editable box; a list-only box
        /// shows no genre for it.
        /// </summary>
        public string Genre
        {
            get { return Text; }
            set
            {
                string Name = value;
                // ID3v2.3 may name a genre of the list by its index in brackets, such as "(17)".
                Match m = Regex.Match(value, @"^\((\d{1,3})\)$");
                if (_ID3Version == 2 && m.Success && int.Parse(m.Groups[1].Value) < _Genres.Length)
                    Name = _Genres[int.Parse(m.Groups[1].Value)];
                int i = FindStringExact(Name);
                SelectedIndex = i;
                if (i == -1 && DropDownStyle != ComboBoxStyle.DropDownList) Text = Name;
            }
        }

        public int GenreIndex
        {
            get
            {
                if (SelectedIndex == -1) return 255;
                return Array.IndexOf(_Genres, SelectedItem);
            }
            set
            {
                if (value < _Genres.Length) SelectedIndex = FindStringExact(_Genres[value]);
                else SelectedIndex = -1;
            }
        }
    }
}

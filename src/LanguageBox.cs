using System.Windows.Forms;

namespace ID3_Editor
{
    /// <summary>
    /// A ComboBox that shows languages by name and gives their ISO 639-2 code. "XXX" is the
    /// unknown language; a code that is not in the list is added under its own code.
    /// </summary>
    public class LanguageBox : ComboBox
    {
        private class LanguageItem
        {
            public string Name;
            public string Code;

            public LanguageItem(string Name, string Code)
            {
                this.Name = Name;
                this.Code = Code;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        public LanguageBox()
        {
            string[] Languages = {
                "Unknown", "XXX", "Arabic", "ara", "Armenian", "arm", "Bengali", "ben", "Bulgarian", "bul",
                "Chinese", "chi", "Czech", "cze", "Danish", "dan", "Dutch", "dut", "English", "eng",
                "Finnish", "fin", "French", "fre", "German", "ger", "Greek", "gre", "Hebrew", "heb",
                "Hindi", "hin", "Hungarian", "hun", "Indonesian", "ind", "Italian", "ita",
                "Japanese", "jpn", "Korean", "kor", "Kurdish", "kur", "Norwegian", "nor",
                "Persian", "per", "Polish", "pol", "Portuguese", "por", "Romanian", "rum",
                "Russian", "rus", "Serbian", "srp", "Slovak", "slo", "Spanish", "spa",
                "Swedish", "swe", "Thai", "tha", "Turkish", "tur", "Ukrainian", "ukr", "Urdu", "urd",
                "Vietnamese", "vie" };
            for (int i = 0; i < Languages.Length; i += 2)
                Items.Add(new LanguageItem(Languages[i], Languages[i + 1]));
        }

        /// <summary>
        /// Empty when no language is chosen; codes are matched in any case.
        /// </summary>
        public string Language
        {
            get
            {
                if (SelectedItem == null) return "";
                return ((LanguageItem)SelectedItem).Code;
            }
            set
            {
                if (value == "")
                {
                    SelectedIndex = -1;
                    return;
                }
                foreach (LanguageItem Item in Items)
                {
                    if (string.Compare(Item.Code, value, true) == 0)
                    {
                        SelectedItem = Item;
                        return;
                    }
                }
                SelectedIndex = Items.Add(new LanguageItem(value, value));
            }
        }
    }
}

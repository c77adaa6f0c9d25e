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
                "Unknown", "XXX", "Arabic", "ARA", "Armenian", "ARM", "Bengali", "BEN", "Bulgarian", "BUL",
                "Chinese", "CHI", "Czech", "CZE", "Danish", "DAN", "Dutch", "DUT", "English", "ENG",
                "Finnish", "FIN", "French", "FRE", "German", "GER", "Greek", "GRE", "Hebrew", "HEB",
                "Hindi", "HIN", "Hungarian", "HUN", "Indonesian", "IND", "Italian", "ITA",
                "Japanese", "JPN", "Korean", "KOR", "Kurdish", "KUR", "Norwegian", "NOR",
                "Persian", "PER", "Polish", "POL", "Portuguese", "POR", "Romanian", "RUM",
                "Russian", "RUS", "Serbian", "SRP", "Slovak", "SLO", "Spanish", "SPA",
                "Swedish", "SWE", "Thai", "THA", "Turkish", "TUR", "Ukrainian", "UKR", "Urdu", "URD",
                "Vietnamese", "VIE" };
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

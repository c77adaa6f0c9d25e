/*
 * Filters typed characters in a TextBox subclass: OnKeyPress drops a refused key before the base
 * handling and may show a balloon saying why. Only key presses are checked, so text assigned
 * through Text is never filtered.
 */
namespace System.Windows.Forms
{
    /// <summary>
    /// A TextBox that refuses letters or punctuation as they are typed, except the characters in
    /// AcceptableCharacters, and can say why in a balloon tooltip.
    /// </summary>
    public class FilterTextBox : TextBox
    {
        private bool _AcceptsLetter = true;
        private bool _AcceptsPunctuation = true;
        /// <summary>
        /// Empty means no exceptions; IndexOf is called on it for every key, so it must not be
        /// null.
        /// </summary>
        private string _AcceptableCharacters = "";
        private bool _ShowToolTip;
        private string _ToolTipMessage = "";
        private string _ToolTipTitle = "";
        /// <summary>
        /// One ToolTip per box, reused for every refusal.
        /// </summary>
        private ToolTip _ToolTip = new ToolTip();

        #region Properties

        public bool AcceptsLetter
        {
            get { return _AcceptsLetter; }
            set { _AcceptsLetter = value; }
        }

        public bool AcceptsPunctuation
        {
            get { return _AcceptsPunctuation; }
            set { _AcceptsPunctuation = value; }
        }

        public string AcceptableCharacters
        {
            get { return _AcceptableCharacters; }
            set { _AcceptableCharacters = value; }
        }

        public bool ShowToolTip
        {
            get { return _ShowToolTip; }
            set { _ShowToolTip = value; }
        }

        public string ToolTipMessage
        {
            get { return _ToolTipMessage; }
            set { _ToolTipMessage = value; }
        }

        public string ToolTipTitle
        {
            get { return _ToolTipTitle; }
            set { _ToolTipTitle = value; }
        }

        #endregion

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Control characters such as backspace, and characters listed in AcceptableCharacters,
            // always pass. Symbols count as punctuation, and digits and spaces are never refused:
            // with AcceptsLetter false and "x" listed, x is typed but y is not.
            if (!char.IsControl(c) && _AcceptableCharacters.IndexOf(c) == -1 &&
                ((!_AcceptsLetter && char.IsLetter(c)) ||
                 (!_AcceptsPunctuation && (char.IsPunctuation(c) || char.IsSymbol(c)))))
            {
                // Handled keeps the character out of the box, and the early return skips
                // base.OnKeyPress, so KeyPress handlers never see it.
                e.Handled = true;
                if (_ShowToolTip)
                {
                    _ToolTip.ToolTipTitle = _ToolTipTitle;
                    _ToolTip.IsBalloon = true;
                    // Shown under the box's left edge for two seconds.
                    _ToolTip.Show(_ToolTipMessage, this, 0, Height, 2000);
                }
                return;
            }
            base.OnKeyPress(e);
        }
    }
}

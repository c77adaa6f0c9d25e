using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ID3_Editor
{
    /// <summary>
    /// A TextBox that shows binary data as hexadecimal digits, two a byte, and takes only
    /// hexadecimal digits as they are typed. Empty text is no data.
    /// </summary>
    public class BinaryBox : TextBox
    {
        public byte[] Data
        {
            get
            {
                StringBuilder Digits = new StringBuilder();
                foreach (char c in Text)
                    if (Uri.IsHexDigit(c)) Digits.Append(c);
                if (Digits.Length == 0) return null;
                // An odd last digit is the low half of the last byte.
                if (Digits.Length % 2 == 1) Digits.Insert(Digits.Length - 1, '0');
                byte[] Bytes = new byte[Digits.Length / 2];
                for (int i = 0; i < Bytes.Length; i++)
                    Bytes[i] = Convert.ToByte(Digits.ToString(i * 2, 2), 16);
                return Bytes;
            }
            set
            {
                if (value == null) Text = "";
                else Text = BitConverter.ToString(value).Replace("-", "");
            }
        }

        public void Load(string FilePath)
        {
            Data = File.ReadAllBytes(FilePath);
        }

        /// <summary>
        /// No data writes an empty file.
        /// </summary>
        public void Save(string FilePath)
        {
            File.WriteAllBytes(FilePath, Data ?? new byte[0]);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}

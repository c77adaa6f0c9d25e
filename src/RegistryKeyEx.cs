using Microsoft.Win32;

namespace ID3_Editor
{
    /// <summary>
    /// A settings key under HKEY_CURRENT_USER, created when it is missing.
    /// </summary>
    public class RegistryKeyEx
    {
        private string _SubKey;

        public RegistryKeyEx(string SubKey)
        {
            _SubKey = SubKey;
        }

        public object GetValue(string Name)
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(_SubKey);
            if (rk == null) return null;
            object o = rk.GetValue(Name);
            rk.Close();
            return o;
        }

        public void SetValue(string Name, object Value)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(_SubKey);
            rk.SetValue(Name, Value);
            rk.Close();
        }

        /// <summary>
        /// A value that is not there is ignored.
        /// </summary>
        public void DeleteValue(string Name)
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(_SubKey, true);
            if (rk == null) return;
            rk.DeleteValue(Name, false);
            rk.Close();
        }
    }
}

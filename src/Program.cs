/*
 * Starts the application and holds process-wide shared state that other forms reach through static
 * properties: a per-version registry key, the main form, and the file list form that the main form
 * owns. It also looks up MIME types and extensions under HKEY_CLASSES_ROOT, formats byte sizes,
 * checks strings for ASCII, and stores per-language right-to-left flags as "Lang"+language
 * registry values. Unhandled exceptions from the app domain and from the UI thread are both shown
 * in one error message box.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ID3;


namespace ID3_Editor
{
	static internal class Program
	{
		static RegistryKeyEx _Registry;
		static frmMain _MainForm;
		static frmFileLists _FileListForm;


		[STAThread]
		private static void Main()
		{
			// The key path includes the product version, so each version keeps its own settings.
			_Registry = new RegistryKeyEx("Software\\ID3 Editor\\" + Application.ProductVersion);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			frmMain frm = new frmMain();
			_MainForm = frm;
			_FileListForm = frm.FileListForm;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			// Under Mono an exception in an event handler ends the message loop unless this is set.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{ CurrentDomain_UnhandledException(sender, new UnhandledExceptionEventArgs(e.Exception, false)); };
			Application.Run(frm);
		}
		public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			MessageBox.Show(((Exception)e.ExceptionObject).Message,"Exception",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
		public static string GetExtension(string MIMEType)
		{
			using(RegistryKey rk = Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + MIMEType))
			{
				object ext = rk == null ? null : rk.GetValue("Extension");
				// A missing key or value falls back to a catch-all dialog filter. Otherwise, a
				// stored extension of ".jpg" would yield ".jpg File|*.jpg".
				if(ext == null) return "Unknown MIME Type|*.*";
				return ext + " File|*" + ext;
			}
		}
		public static string GetMIMEType(string Extension)
		{
			using(RegistryKey rk = Registry.ClassesRoot.OpenSubKey(Extension))
			{
				if(rk == null) return string.Empty;
				return Convert.ToString(rk.GetValue("Content Type"));
			}
		}
		/// <summary>
		/// Divides by 1024 at most twice, so anything larger still shows as MB. For example, 512
		/// gives "512.00 B", 1536 gives "1.50 KB" and 3145728 gives "3.00 MB".
		/// </summary>
		public static string GetSize(long Length)
		{
			string unit = " B";
			double size = Length;
			if(size >= 1024)
			{
				size = (double)Length / 1024;
				unit = " KB";
			}
			if(size >= 1024)
			{
				size = size / 1024;
				unit = " MB";
			}
			return size.ToString("F2") + unit;

		}
		public static bool IsAscii(string st)
		{
			// Round-trips the string through ASCII encoding, which replaces non-ASCII characters
			// with '?', so any such character makes the result differ.
			if(System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(st)) == st) return true;
			else return false;
		}
		public static bool IsRightToLeft(string Language)
		{
			// The mere presence of a value counts as right-to-left; the stored 1 is never read.
			object o = MyRegistry.GetValue("Lang" + Language);
			if(o != null) return true;
			else return false;
		}
		public static void SetRightToLeft(string Language, bool RightToLeft)
		{
			if(RightToLeft) MyRegistry.SetValue("Lang" + Language, 1);
			else MyRegistry.DeleteValue("Lang" + Language);
		}
		public static RegistryKeyEx MyRegistry
		{
			get {return _Registry;}
		}
		public static frmMain MainForm
		{
			get {return _MainForm;}
		}
		public static frmFileLists FileListForm
		{
			get {return _FileListForm;}
		}
	}
}

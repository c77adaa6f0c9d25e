using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ID3_Editor;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the program's forms as Program.Main does, reaches their controls, and answers the
    /// modal dialogs and message boxes that they open.
    /// </summary>
    static class FormHelper
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static frmMain StartMain()
        {
            SetStatic("_Registry", new RegistryKeyEx("Software\\ID3 Editor Tests"));
            frmMain Main = new frmMain();
            SetStatic("_MainForm", Main);
            SetStatic("_FileListForm", Main.FileListForm);
            Main.Show();
            return Main;
        }

        /// <summary>
        /// The main window with one listed MP3 that has an empty ID3v2 tag in memory.
        /// </summary>
        public static string StartWithTaggedMp3(out frmMain Main)
        {
            Main = StartMain();
            string FilePath = MakeMp3("a.mp3");
            Main.AddNewFile(FilePath);
            Main.FindTag(FilePath).ID3v2Info.HaveTag = true;
            return FilePath;
        }

        static void SetStatic(string Name, object Value)
        {
            typeof(Program).GetField(Name, All).SetValue(null, Value);
        }

        public static T Get<T>(object Owner, string Name)
        {
            for (Type t = Owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(Name, All);
                if (f != null) return (T)f.GetValue(Owner);
            }
            throw new ArgumentException(Name);
        }

        public static object Call(object Owner, string Name, params object[] Args)
        {
            for (Type t = Owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(Name, All);
                if (m != null) return m.Invoke(Owner, Args);
            }
            throw new ArgumentException(Name);
        }

        public static void Click(object Owner, string Name)
        {
            Get<Button>(Owner, Name).PerformClick();
        }

        /// <summary>
        /// Runs Act on the form of type T once a modal loop shows it; an exception in Act closes
        /// the form and is thrown again by Rethrow.
        /// </summary>
        public static void WhenShown<T>(Action<T> Act) where T : Form
        {
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is T) || !f.Visible) continue;
                    t.Stop();
                    try { Act((T)f); }
                    catch (Exception e) { _Error = e; f.Close(); }
                    return;
                }
            };
            t.Start();
        }

        static Exception _Error;

        public static void Rethrow()
        {
            Exception e = _Error;
            _Error = null;
            if (e != null) throw new Exception("In a modal form: " + e.Message, e);
        }

        /// <summary>
        /// Closes the next message box and gives its caption through the returned holder.
        /// </summary>
        public static string[] AnswerMessageBox()
        {
            string[] Caption = new string[1];
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    t.Stop();
                    Caption[0] = f.Text;
                    f.Close();
                    return;
                }
            };
            t.Start();
            return Caption;
        }

        /// <summary>
        /// A file of fake audio bytes, with no tag, in a new folder.
        /// </summary>
        public static string MakeMp3(string Name)
        {
            string Folder = Path.Combine(Path.GetTempPath(), "id3tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string FilePath = Path.Combine(Folder, Name);
            byte[] Audio = new byte[1000];
            for (int i = 0; i < Audio.Length; i++) Audio[i] = (byte)(i * 7);
            Audio[0] = 0xFF;
            Audio[1] = 0xFB;
            File.WriteAllBytes(FilePath, Audio);
            return FilePath;
        }
    }
}

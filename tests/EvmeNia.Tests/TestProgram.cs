using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using Microsoft.Win32;
using NUnit.Framework;

[assembly: Apartment(System.Threading.ApartmentState.STA)]

namespace EvmeNia.Tests
{
    /// <summary>
    /// Runs once for all tests. The program finds its resources in the entry assembly and its data
    /// in the folder it was started from, so the program is entered once through its own Main
    /// (which, inside the test runner, finds no EvmeNia process and stops at the single-instance
    /// message); its database is then made fresh from evmenia.sql in that folder and removed at
    /// the end. Other running copies of EvmeNia change that path, so tests run where none is.
    /// </summary>
    [SetUpFixture]
    public class TestProgram
    {
        public static readonly string ProgramFolder = Application.StartupPath;
        public static readonly string BuildFolder = Path.GetDirectoryName(typeof(EvmeNia.Forms.StartUp).Assembly.Location);
        public static List<string> StartMessages;
        private static readonly string[] m_DataFiles = { "evmenia.mdb", "evmenia.mdb-wal", "evmenia.mdb-shm", "tipcount.bin", "error.log", "Tips.txt", "Tips_FR.txt", "Tips_DE.txt" };

        [OneTimeSetUp]
        public void StartProgram()
        {
            RemoveDataFiles();
            foreach (string tips in Directory.GetFiles(BuildFolder, "Tips*.txt"))
            {
                File.Copy(tips, Path.Combine(ProgramFolder, Path.GetFileName(tips)));
            }
            foreach (string page in Directory.GetFiles(BuildFolder, "*.htm", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.Combine(ProgramFolder, "Help"));
                File.Copy(page, Path.Combine(ProgramFolder, "Help", Path.GetFileName(page)));
            }
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(EvmeNia.Forms.StartUp).Assembly.Location);
                StartMessages = boxes.Shown;
            }
            // Main ends with Application.Exit, which ends the next modal loop on this thread.
            using (Form spent = new Form())
            {
                spent.Shown += delegate { spent.Close(); };
                spent.ShowDialog();
            }
            // As the installer would, and the first screen makes the database from evmenia.sql.
            Registry.CurrentUser.CreateSubKey(@"Software\EvmeNia\EvmeNia\").SetValue("InstallFolder", ProgramFolder + Path.DirectorySeparatorChar);
            new EvmeNia.CompoundControls.TipScreenDialog().Dispose();
        }

        [OneTimeTearDown]
        public void RemoveDataFiles()
        {
            foreach (string name in m_DataFiles)
            {
                File.Delete(Path.Combine(ProgramFolder, name));
            }
            if (Directory.Exists(Path.Combine(ProgramFolder, "Help")))
            {
                Directory.Delete(Path.Combine(ProgramFolder, "Help"), true);
            }
        }

        /// <summary>
        /// Builds a screen the way the main window does.
        /// </summary>
        public static T Screen<T>(UIControlFactory.ControlType controlType, CommonUtilities.Mode mode) where T : BaseControl
        {
            return (T)new EvmeNia.Factory.ControlFactory().GetControl(controlType, mode);
        }
    }

    /// <summary>
    /// Answers every message box shown on this thread while it is alive: it notes the text and
    /// presses the button named in Answer (or closes the box when there is no such button).
    /// </summary>
    public class MessageBoxes : IDisposable
    {
        public readonly List<string> Shown = new List<string>();
        public string Answer = "OK";
        private readonly Timer m_Timer = new Timer();

        public MessageBoxes()
        {
            m_Timer.Interval = 20;
            m_Timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Answer);
                    if (button != null)
                    {
                        button.PerformClick();
                    }
                    else
                    {
                        box.Close();
                    }
                }
            };
            m_Timer.Start();
        }

        public void Dispose()
        {
            m_Timer.Stop();
            m_Timer.Dispose();
        }
    }
}

/*
 * Drives the main menu screen (NewStartUp) by calling its private click handlers through
 * StartTests.Call, then checks what the menu raises or changes. Each test builds a fresh menu in
 * Read mode and disposes it at the end. Menu items are checked through the OnChangeControlType
 * event and the exit item through OnControlAction. Help and feedback are checked through a shell
 * script put first on PATH that records each address it is handed. Backup and restore are driven
 * through registry values, MessageBoxes and a FileDialogs timer that answers every file dialog
 * with one fixed path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using Microsoft.Win32;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class MainMenuTests
    {
        private static NewStartUp Menu()
        {
            return TestProgram.Screen<NewStartUp>(UIControlFactory.ControlType.StartUpUI, CommonUtilities.Mode.Read);
        }

        /// <summary>
        /// Searches the whole control tree and takes the first match. A name that is not found
        /// throws IndexOutOfRangeException rather than returning null, so a renamed control fails
        /// the test at this call.
        /// </summary>
        private static Control Find(Control menu, string name)
        {
            return menu.Controls.Find(name, true)[0];
        }

        [Test]
        public void MenuItemsOpenTheirScreens()
        {
            // Each entry has three words: the control whose handler is called, then the two
            // parameters the menu must raise. For example, "pctAddJourney Journey New" expects
            // FirstParamenter Journey and SecondParamenter New.
            string[] items =
            {
                "pctAddJourney Journey New", "pctViewJourneys ViewJourney Read", "pctRecallTransactions RecallMemorisedTransactions New",
                "pctReceivePayments ReceivePayments New", "pctViewPayments ViewPayments Read", "pctAddExpenses Expenses New",
                "pctPayBills PayBills Read", "pctViewExpenses ViewExpenses Read", "pctClientReport ClientReport Read",
                "pctIncomeExpensesList IncomeAndExpensesList Read", "pctIncomeExpensesSummary IncomeAndExpensesSummary Read",
                "pctPrintMonthlyStatements PrintMonthlyStatements Read", "pctAccountant SubmittoAcc Read", "pctDriverReports DailyReport Read",
                "pctAddClient ClientContact New", "pctAmendClient ClientContact Read", "pctAddSupplier SupplierContact New",
                "pctAmendSupplier SupplierContact Read", "pctAddDriver DriverContact New", "pctAmendDriver DriverContact Read",
                "pctAddContact OtherContact New", "pctAmendContact OtherContact Edit", "pctBusinessDetails BusinessDetails Read",
                "pctApplicationSettings ApplicationSetting Read", "pctAccMgt SubmittoAccountant Read", "pctAddAccountant AddanAccountant New",
                "pctAmendAccountant AddanAccountant Edit", "pctQuickInput QuickInputScreen New", "pctQIS QuickInputScreen New"
            };
            using (NewStartUp menu = Menu())
            {
                // Holds the text of the last event raised. If a click raises nothing, the previous
                // item's text (or null on the first pass) stays, and the comparison fails.
                string raised = null;
                menu.OnChangeControlType += (sender, e) => raised = e.FirstParamenter + " " + e.SecondParamenter;
                foreach (string item in items)
                {
                    // The part before the first space is both the control's name and the prefix of
                    // its _Click handler.
                    string handler = item.Split(' ')[0];
                    StartTests.Call(menu, handler + "_Click", Find(menu, handler), EventArgs.Empty);
                    // Compares the whole entry, so a wrong type or mode shows the item at fault in
                    // the failure message.
                    Assert.That(handler + " " + raised, Is.EqualTo(item));
                }
            }
        }

        [Test]
        public void MainItemShowsOnlyItsSubMenuAndTheCloseButtonHidesIt()
        {
            using (NewStartUp menu = Menu())
            {
                // Both submenu panels start hidden. pctIncome and lblJourneys both go to
                // ShowMenu_Click, and the sender decides which panel opens.
                Control journeys = Find(menu, "pnlJourneysMenu"), income = Find(menu, "pnlIncomeMenu");
                Assert.That(journeys.Visible || income.Visible, Is.False);
                StartTests.Call(menu, "ShowMenu_Click", Find(menu, "pctIncome"), EventArgs.Empty);
                Assert.That(income.Visible, Is.True);
                StartTests.Call(menu, "ShowMenu_Click", Find(menu, "lblJourneys"), EventArgs.Empty);
                // Opening Journeys must also hide the Income panel shown before, so only one
                // submenu shows at a time.
                Assert.That(journeys.Visible && !income.Visible, Is.True);
                StartTests.Call(menu, "Close_Menu", Find(menu, "pctCloseJourneys"), EventArgs.Empty);
                Assert.That(journeys.Visible, Is.False);
            }
        }

        [Test]
        public void ExitAsksTheMainWindowToEnd()
        {
            using (NewStartUp menu = Menu())
            {
                // Starts at None so the test fails if Exit_Click raises no action at all.
                UIControlFactory.ActionType action = UIControlFactory.ActionType.None;
                menu.OnControlAction += (sender, e) => action = e.FirstParamenter;
                StartTests.Call(menu, "Exit_Click", Find(menu, "lblExit"), EventArgs.Empty);
                Assert.That(action, Is.EqualTo(UIControlFactory.ActionType.EvmeNiaExit));
            }
        }

        [Test]
        public void UserGuideAndFeedbackOpenTheHelpPageAndTheFeedbackAddressInTheBrowser()
        {
            // The browser stand-in hands each address on to xdg-open; this one notes them.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "evmenia_menu_browser")).FullName;
            // Keeps the old PATH so the finally block can put it back.
            string opened = Path.Combine(folder, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
            // The script appends its first argument as one line to opened.txt. The file's path is
            // single-quoted inside the script.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            // The script must be executable before the menu runs it, so the test waits for chmod
            // to finish.
            Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            // The temporary folder comes first so its xdg-open is found before any other. It is
            // followed by the stubs/Browser folder, five levels above the build folder, and then
            // the old PATH.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Path.GetFullPath(Path.Combine(TestProgram.BuildFolder, "../../../../../stubs/Browser")) + ":" + path);
            try
            {
                using (NewStartUp menu = Menu())
                {
                    StartTests.Call(menu, "lblUserGuide_MouseClick", Find(menu, "lblUserGuide"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    StartTests.Call(menu, "lblfeedback_Click", Find(menu, "lblfeedback"), EventArgs.Empty);
                }
                // The addresses are written by separate processes, so the test polls up to 100
                // times at 50 ms, about 5 seconds, until both lines are there.
                for (int wait = 0; wait < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); wait++)
                {
                    System.Threading.Thread.Sleep(50);
                }
                string help = TestProgram.ProgramFolder + "/Help/add_journey.htm";
                // EquivalentTo ignores order, because the two processes may finish in either
                // order.
                Assert.That(File.ReadAllLines(opened), Is.EquivalentTo(new[] { help, "http://www.vendor.example/feedback.aspx" }));
                // Also checks that the help page the menu points at exists in the program folder.
                Assert.That(File.Exists(help));
            }
            finally
            {
                // PATH and the temporary folder are restored even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }

        [Test]
        public void RestoreBringsBackTheDataOfTheBackup()
        {
            // CreateSubKey opens each key or creates it. The old values are read first so the
            // finally block can restore them or delete them.
            RegistryKey install = Registry.CurrentUser.CreateSubKey(@"Software\EvmeNia\EvmeNia");
            RegistryKey version = Registry.CurrentUser.CreateSubKey(@"Software\EvmeNia\Version");
            object folder = install.GetValue("InstallFolder"), number = version.GetValue("version");
            string backup = Path.Combine(Path.GetTempPath(), "evmenia_menu_test.mdb");
            // Points the install folder at the test program folder, with a trailing separator.
            install.SetValue("InstallFolder", TestProgram.ProgramFolder + Path.DirectorySeparatorChar);
            version.SetValue("version", "1.8");
            try
            {
                using (NewStartUp menu = Menu())
                using (MessageBoxes boxes = new MessageBoxes())
                using (FileDialogs dialogs = new FileDialogs(backup))
                {
                    // Read before the backup, so the restored value can be compared with it.
                    string invoiceName = StartTests.Setting("Invoice Name");
                    // The quit that the program's own start left in the queue would end the
                    // first file dialog at once; the menu's texts come with its Load.
                    Application.DoEvents();
                    // Backup then writes to the path that FileDialogs types into the dialog.
                    menu.UpdateUI();
                    menu.Backup();
                    using (var database = StartTests.Database())
                    {
                        // The setting is changed after the backup, so only a real restore can
                        // bring the old value back.
                        new Mono.Data.Sqlite.SqliteCommand("UPDATE COMMON_ITEMS SET ITEM_VALUE = 'CHANGED' WHERE NAME = 'Invoice Name'", database).ExecuteNonQuery();
                    }
                    menu.Restore();
                    Assert.That(StartTests.Setting("Invoice Name"), Is.EqualTo(invoiceName));
                    // The message must name the same path that FileDialogs supplied.
                    Assert.That(boxes.Shown, Has.Member("The database was restored from " + backup + "."));
                }
            }
            finally
            {
                File.Delete(backup);
                // A value that was absent before the test is deleted rather than left at the
                // test's setting.
                if (folder == null) install.DeleteValue("InstallFolder"); else install.SetValue("InstallFolder", folder);
                if (number == null) version.DeleteValue("version"); else version.SetValue("version", number);
            }
        }
    }

    /// <summary>
    /// Answers every Open or Save file dialog shown on this thread while it is alive with the
    /// file name given.
    /// </summary>
    public class FileDialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on this thread's message loop, so it fires while a modal
        /// dialog pumps messages.
        /// </summary>
        private readonly Timer m_Timer = new Timer();

        public FileDialogs(string fileName)
        {
            // Polls every 20 ms.
            m_Timer.Interval = 20;
            m_Timer.Tick += delegate
            {
                // Dialogs are found by the runtime class name DialogForm. ToList copies the
                // matches first, because clicking a button closes the form and changes
                // Application.OpenForms.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
                {
                    // Takes the second control whose type is exactly ComboBox (subclasses are left
                    // out) as the file name box. A dialog with fewer such boxes throws inside the
                    // tick.
                    dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = fileName;
                    // Clicks whichever of Save or Open the dialog has. First throws if it has
                    // neither.
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            };
            m_Timer.Start();
        }

        public void Dispose()
        {
            // Stops the timer before disposing it, so no tick answers a later dialog.
            m_Timer.Stop();
            m_Timer.Dispose();
        }
    }
}

/*
 * Each test edits fields on Business Details or Application Settings, calls the save or close
 * handler, then checks the COMMON_ITEMS rows and what a second open screen reads through its
 * getters. SetUp copies evmenia.mdb aside and keeps the UI culture. TearDown copies the file back,
 * calls RestApplicationSettings on a new Business Details screen, sets ApplicationSettings.status
 * to 0 and resets the culture. The sound test swaps the resource manager the main window reads its
 * sounds from for one that records each stream it hands out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using EvmeNia.Forms;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    /// <summary>
    /// Management > Business Details and Application Settings, as the main menu opens them. The
    /// database and the settings every screen keeps are put back afterwards.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// The file the program reads. Its copy sits beside it with the suffix .before.
        /// </summary>
        private static readonly string DatabaseFile = Path.Combine(TestProgram.ProgramFolder, "evmenia.mdb");
        /// <summary>
        /// The culture found at SetUp, restored at TearDown because these tests can change the
        /// thread's UI culture.
        /// </summary>
        private CultureInfo m_Culture;

        [SetUp]
        public void KeepTheDatabase()
        {
            m_Culture = Thread.CurrentThread.CurrentUICulture;
            // Overwrite is allowed, so a copy left behind by an earlier run does not stop the
            // test.
            File.Copy(DatabaseFile, DatabaseFile + ".before", true);
        }

        [TearDown]
        public void PutTheDatabaseBack()
        {
            // The file is put back first, and RestApplicationSettings is called after it on a
            // newly opened screen.
            File.Copy(DatabaseFile + ".before", DatabaseFile, true);
            File.Delete(DatabaseFile + ".before");
            using (BaseControl screen = Open<BusinessDetails>(UIControlFactory.ControlType.BusinessDetails))
            {
                StartTests.Call(screen, "RestApplicationSettings");
            }
            // Saving application settings sets this static to 1, as the last test shows, so it is
            // reset for the next test.
            ApplicationSettings.status = 0;
            Thread.CurrentThread.CurrentUICulture = m_Culture;
        }

        private static T Open<T>(UIControlFactory.ControlType type) where T : BaseControl
        {
            return TestProgram.Screen<T>(type, CommonUtilities.Mode.Read);
        }

        private static T Field<T>(Control screen, string name) where T : Control
        {
            // Takes the first match in the whole tree. It throws if no control has the name, and
            // the cast throws if the control has another type.
            return (T)screen.Controls.Find(name, true)[0];
        }

        // What another screen reads through BaseControl's settings.
        private static object Setting(BaseControl screen, string property)
        {
            // A property getter compiles to a method named get_ plus the property name, so Call
            // reaches it even when the getter is not public.
            return StartTests.Call(screen, "get_" + property);
        }

        /// <summary>
        /// Must be called before the action. The returned list fills as the screen raises actions.
        /// </summary>
        private static List<UIControlFactory.ActionType> Actions(BaseControl screen)
        {
            List<UIControlFactory.ActionType> actions = new List<UIControlFactory.ActionType>();
            screen.OnControlAction += (sender, e) => actions.Add(e.FirstParamenter);
            return actions;
        }

        [Test]
        public void BusinessDetailsAreStoredOnSaveAndCloseAndSeenByOtherScreens()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (ApplicationSettings other = Open<ApplicationSettings>(UIControlFactory.ControlType.ApplicationSetting))
            using (BusinessDetails details = Open<BusinessDetails>(UIControlFactory.ControlType.BusinessDetails))
            {
                // The post code is changed directly in the database. The other screen then returns
                // it, so its getter reads the stored value when it is called.
                using (SqliteConnection db = StartTests.Database())
                {
                    new SqliteCommand("UPDATE COMMON_ITEMS SET ITEM_VALUE = 'GY9 9ZZ' WHERE NAME = 'Business Address Post Code'", db).ExecuteNonQuery();
                }
                Assert.That(Setting(other, "BusinessPostCode"), Is.EqualTo("GY9 9ZZ"));
                List<UIControlFactory.ActionType> actions = Actions(details);
                Field<TextBox>(details, "txtBusinessName").Text = "Ace Cars Ltd";
                Field<TextBox>(details, "txtAddress1").Text = "1 Harbour Road";
                Field<TextBox>(details, "txtPostCode").Text = "GY2 2BB";
                Field<TextBox>(details, "txtEMail").Text = "bookings@acecars.example";
                StartTests.Call(details, "btnSaveAndClose_Click", null, EventArgs.Empty);

                // Exactly one message, not just one among others.
                Assert.That(boxes.Shown, Is.EqualTo(new[] { "The data has been saved." }));
                Assert.That(actions, Is.EqualTo(new[] { UIControlFactory.ActionType.Close }));
                // Besides the four typed fields, the address 1 Include tick must be stored as
                // True.
                Assert.That(new[] { "Business Name", "Business Address 1", "Business Address Post Code", "Business E-Mail", "Include Business Address 1" }.Select(StartTests.Setting),
                    Is.EqualTo(new[] { "Ace Cars Ltd", "1 Harbour Road", "GY2 2BB", "bookings@acecars.example", "True" }));
                Assert.That(new[] { Setting(other, "BusinessName"), Setting(other, "BusinessPostCode") }, Is.EqualTo(new[] { "Ace Cars Ltd", "GY2 2BB" }));
            }
            // A new screen shows the saved name. Closing it without saving raises Close and shows
            // no message.
            using (MessageBoxes boxes = new MessageBoxes())
            using (BusinessDetails details = Open<BusinessDetails>(UIControlFactory.ControlType.BusinessDetails))
            {
                List<UIControlFactory.ActionType> actions = Actions(details);
                Assert.That(Field<TextBox>(details, "txtBusinessName").Text, Is.EqualTo("Ace Cars Ltd"));
                StartTests.Call(details, "btnClose_Click", null, EventArgs.Empty);
                Assert.That(actions, Is.EqualTo(new[] { UIControlFactory.ActionType.Close }));
                Assert.That(boxes.Shown, Is.Empty);
            }
        }

        [Test]
        public void BusinessDetailsKeepEachShowTickAsTheUserSetItWhileOtherFieldsAreEdited()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (BusinessDetails details = Open<BusinessDetails>(UIControlFactory.ControlType.BusinessDetails))
            {
                Field<TextBox>(details, "txtAddress1").Text = "1 Harbour Road";
                Field<TextBox>(details, "txtTelephone").Text = "01481 700700";
                // The tick is cleared after address 1 and the telephone are typed, and another
                // field is edited afterwards. The save must keep address 1 off and store the
                // untouched telephone tick as True.
                Field<CheckBox>(details, "chkAddress1").Checked = false;
                Field<TextBox>(details, "txtBusinessName").Text = "Ace Cars Ltd";
                StartTests.Call(details, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(new[] { "Include Business Address 1", "Include Telephone" }.Select(StartTests.Setting), Is.EqualTo(new[] { "False", "True" }));
            }
        }

        [Test]
        public void QuickInputOpensWithEachDateFormatApplicationSettingsOffers()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (ApplicationSettings settings = Open<ApplicationSettings>(UIControlFactory.ControlType.ApplicationSetting))
            {
                // Each item is a row of the format list. The loop saves the format, then opens a
                // Quick Input sheet to check that txtMondate fills in under it.
                foreach (DataRowView format in Field<ComboBox>(settings, "cmbDateFormates").Items)
                {
                    Field<ComboBox>(settings, "cmbDateFormates").SelectedItem = format;
                    // The settings screen stays open across saves, so each pass saves the next
                    // format.
                    StartTests.Call(settings, "btnSaveAndClose_Click", null, EventArgs.Empty);
                    using (Form host = new Form())
                    using (QuickInputScreen sheet = TestProgram.Screen<QuickInputScreen>(UIControlFactory.ControlType.QuickInputScreen, CommonUtilities.Mode.New))
                    {
                        // The sheet is hosted on a shown form so it loads before its text is read.
                        host.Controls.Add(sheet);
                        host.Show();
                        // The message names the format (its ITEM_VALUE), so a failure tells which
                        // format was in use.
                        Assert.That(Field<TextBox>(sheet, "txtMondate").Text, Is.Not.Empty, (string)format["ITEM_VALUE"]);
                    }
                }
            }
        }

        [Test]
        public void MainWindowPlaysTheStartUpAndClosingSoundsOnlyWhileTheyAreOn()
        {
            // In the starting state the window must take no sound streams.
            Assert.That(SoundsFromOpeningToClosing(), Is.Empty);
            using (MessageBoxes boxes = new MessageBoxes())
            using (ApplicationSettings settings = Open<ApplicationSettings>(UIControlFactory.ControlType.ApplicationSetting))
            {
                // The chained assignment ticks both boxes.
                Field<CheckBox>(settings, "chkStartUpSound").Checked = Field<CheckBox>(settings, "chkClosingSound").Checked = true;
                StartTests.Call(settings, "btnSaveAndClose_Click", null, EventArgs.Empty);
            }
            Assert.That(SoundsFromOpeningToClosing(), Is.EqualTo(new[] { "EVMENIA_PICK_UP", "EVMENIA_ON_EXIT" }));
        }

        /// <summary>
        /// The sounds a main window takes from the program's resources to play, from its opening
        /// to the end of the program.
        /// </summary>
        private static List<string> SoundsFromOpeningToClosing()
        {
            // resourceMan is the static field where a generated Resources class caches its
            // ResourceManager. Setting it sends later resource lookups through SoundsTaken.
            FieldInfo resources = typeof(StartUp).Assembly.GetType("ObleRia.Properties.Resources").GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            SoundsTaken sounds = new SoundsTaken();
            // The old manager, which may be null, is put back in finally.
            object before = resources.GetValue(null);
            resources.SetValue(null, sounds);
            try
            {
                using (StartUp window = StartTests.MainWindow())
                {
                    // OnStartUpClosing is called directly with a new CancelEventArgs, so the
                    // closing path runs without a real close.
                    StartTests.Call(window, "OnStartUpClosing", new CancelEventArgs());
                }
            }
            finally
            {
                resources.SetValue(null, before);
            }
            return sounds.Names;
        }

        /// <summary>
        /// Records the name of each resource that is a Stream, and returns every resource
        /// unchanged.
        /// </summary>
        private class SoundsTaken : ResourceManager
        {
            public readonly List<string> Names = new List<string>();

            /// <summary>
            /// Uses the same base name and assembly as the program's own manager, so lookups find
            /// the same resources.
            /// </summary>
            public SoundsTaken() : base("ObleRia.Properties.Resources", typeof(StartUp).Assembly)
            {
            }

            public override object GetObject(string name)
            {
                object resource = base.GetObject(name);
                if (resource is Stream)
                {
                    Names.Add(name);
                }
                return resource;
            }
        }

        [Test]
        public void ApplicationSettingsAreStoredOnSaveAndCloseAndSeenByOtherScreens()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (BusinessDetails other = Open<BusinessDetails>(UIControlFactory.ControlType.BusinessDetails))
            using (ApplicationSettings settings = Open<ApplicationSettings>(UIControlFactory.ControlType.ApplicationSetting))
            {
                // The values the other screen reads before anything is saved.
                Assert.That(new[] { Setting(other, "CurrencySymbol"), Setting(other, "DateFormat"), Setting(other, "paymentterms") }, Is.EqualTo(new[] { "£", "dd/MM/yyyy", "30" }));
                List<UIControlFactory.ActionType> actions = Actions(settings);
                Field<ComboBox>(settings, "cmbDefaultCurrencySymbol").Text = "$";
                Field<ComboBox>(settings, "cmbDateFormates").SelectedValue = "yyyy/MM/dd";
                Field<ComboBox>(settings, "cmbPaymentTerms").Text = "14";
                Field<ComboBox>(settings, "cmbLanguage").SelectedValue = "fr-FR";
                Field<CheckBox>(settings, "chkEnableTipScreen").Checked = false;
                StartTests.Call(settings, "btnSaveAndClose_Click", null, EventArgs.Empty);

                Assert.That(actions, Is.EqualTo(new[] { UIControlFactory.ActionType.Close }));
                // Saving sets the static status to 1, and TearDown puts it back to 0.
                Assert.That(ApplicationSettings.status, Is.EqualTo(1));
                Assert.That(new[] { "Default Currency Symbol", "Default Date Format", "Default Payment Terms", "Default Language", "TipFlag" }.Select(StartTests.Setting),
                    Is.EqualTo(new[] { "$", "yyyy/MM/dd", "14", "fr-FR", "False" }));
                // The other screen, already open, reads the new values straight away.
                Assert.That(new[] { Setting(other, "CurrencySymbol"), Setting(other, "DateFormat"), Setting(other, "paymentterms"), Setting(other, "Language") }, Is.EqualTo(new[] { "$", "yyyy/MM/dd", "14", "fr-FR" }));
            }
            // Closing an unchanged screen raises Close once.
            using (ApplicationSettings settings = Open<ApplicationSettings>(UIControlFactory.ControlType.ApplicationSetting))
            {
                List<UIControlFactory.ActionType> actions = Actions(settings);
                StartTests.Call(settings, "btnClose_Click", null, EventArgs.Empty);
                Assert.That(actions, Is.EqualTo(new[] { UIControlFactory.ActionType.Close }));
            }
        }
    }
}

/*
 * Drives the journey screens against the program's test database, seeding contacts and journeys
 * with direct SQL and checking the saved rows afterwards. Screens are hosted in a form and their
 * private click handlers are invoked by name, with message boxes held by a MessageBoxes scope. The
 * tests cover several flows. Saving takes the next invoice number and the client's payment terms.
 * Saving is refused with no driver. An edit that arrives from the journey list is saved and sent
 * back. A memorised journey can be recalled into a new one, either by passing the recall screen's
 * output on or through the recall button's own window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using EvmeNia.Data;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class JourneyTests
    {
        /// <summary>
        /// Searches every nested control; it throws if no control has the name, so a renamed
        /// control fails the test at once.
        /// </summary>
        public static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The program makes its database on first use, so a query goes through its data layer first.
        /// </summary>
        public static object Scalar(string sql)
        {
            // The returned details are discarded; the request is made only so the data layer
            // creates the database.
            DataHandler.GetDataHandler(DataHandler.DataBaseTechnology.Access, TestProgram.ProgramFolder + "\\evmenia.mdb", null, "<database-password>").GetDetails(new DataRequest(new string[] { "VERSION" }, new string[] { "Version" }, null, null, null));
            using (SqliteConnection connection = StartTests.Database())
            {
                // A fresh connection per query means each call sees committed data.
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        /// <summary>
        /// A contact of the given type (41 client, 42 driver) made straight in the database.
        /// </summary>
        public static int Contact(string lastName, int type, int paymentTerms)
        {
            // last_insert_rowid runs in the same batch as the insert, so it returns the new
            // contact's ID. The name is put into the SQL as is, so test names are plain words.
            return Convert.ToInt32(Scalar(string.Format("INSERT INTO CONTACTS (LAST_NAME, CONTACT_TYPE_ID, PAYMENT_TERMS) VALUES ('{0}', {1}, {2}); SELECT last_insert_rowid();", lastName, type, paymentTerms)));
        }

        /// <summary>
        /// Puts the screen in a window, as the main window does; the date check reads the date
        /// picker's text, which the picker has once its window handle is made.
        /// </summary>
        private static Journey Host(Form host, CommonUtilities.Mode mode)
        {
            Journey journey = TestProgram.Screen<Journey>(UIControlFactory.ControlType.Journey, mode);
            host.Controls.Add(journey);
            Find<DateTimePicker>(journey, "dtJourneyDate").Handle.ToString();
            return journey;
        }

        private static Journey NewJourney(Form host, int client, int? driver)
        {
            // Callers get a screen with a client, price 25.00 and other charges 3.50 set, and a
            // driver only when one is given.
            Journey journey = Host(host, CommonUtilities.Mode.New);
            Find<ComboBox>(journey, "cmbSelectClient").SelectedValue = client;
            if (driver.HasValue)
            {
                Find<ComboBox>(journey, "cmbDriver").SelectedValue = driver;
            }
            Find<ComboBox>(journey, "cmbPrice").Text = "25.00";
            Find<TextBox>(journey, "txtOcc").Text = "3.50";
            return journey;
        }

        [Test]
        public void AddJourneySavesItWithTheNextInvoiceNumberAndTheClientsTerms()
        {
            // The client's 21 payment terms should carry over into the journey's terms box.
            int client = Contact("Addjourney", 41, 21), driver = Contact("Addjourneydriver", 42, 0);
            // The sequence is read before saving, because the save should use it as the invoice
            // number and then advance it.
            long sequence = Convert.ToInt64(Scalar("SELECT CURRENT_SEQUENCE FROM INVOICE_SEQUENCE WHERE ID = 1"));
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                Journey journey = NewJourney(host, client, driver);
                CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
                // SecondParamenter carries the save outcome, so status records the last result
                // reported.
                journey.OnAfterSave += (sender, e) => status = e.SecondParamenter;
                Assert.That(Find<ComboBox>(journey, "cmbPaymentterms").Text, Is.EqualTo("21"));

                // Save and New should leave the screen in New mode with the client cleared, ready
                // for the next entry.
                StartTests.Call(journey, "btnSaveAndNew_Click", null, EventArgs.Empty);
                Assert.That(status, Is.EqualTo(CommonUtilities.ModeActionStatus.SavedSuccessfully));
                Assert.That(journey.InformationMode, Is.EqualTo(CommonUtilities.Mode.New));
                Assert.That(Find<ComboBox>(journey, "cmbSelectClient").SelectedIndex, Is.EqualTo(-1));
            }
            // The saved total 28.5 is the price 25.00 plus the 3.50 charges. INVOICE_TO_CONTACT_ID
            // defaults to the client.
            Assert.That(Scalar("SELECT INVOICE_NUMBER || '/' || TOTAL || '/' || PAYMENT_TERMS || '/' || DRIVER_CONTACT_ID || '/' || INVOICE_TO_CONTACT_ID FROM JOURNEY WHERE CLIENT_CONTACT_ID = " + client),
                Is.EqualTo(string.Format("INV{0}/28.5/21/{1}/{2}", sequence, driver, client)));
            // A comparison with sequence + 1 shows that exactly one invoice number was used.
            Assert.That(Scalar("SELECT CURRENT_SEQUENCE FROM INVOICE_SEQUENCE WHERE ID = 1"), Is.EqualTo(sequence + 1));
        }

        [Test]
        public void JourneyIsRefusedWithoutADriver()
        {
            int client = Contact("Nodriver", 41, 30);
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                Journey journey = NewJourney(host, client, null);
                CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
                journey.OnAfterSave += (sender, e) => status = e.SecondParamenter;
                StartTests.Call(journey, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(status, Is.EqualTo(CommonUtilities.ModeActionStatus.ValidationFailed));
                // The driver check reports failure through error_journey_status as well as through
                // the save event.
                Assert.That(journey.error_journey_status, Is.EqualTo(1));
            }
            // Nothing may reach the database when validation fails.
            Assert.That(Scalar("SELECT COUNT(*) FROM JOURNEY WHERE CLIENT_CONTACT_ID = " + client), Is.EqualTo(0));
        }

        [Test]
        public void TotalIsThePricePlusTheOtherCharges()
        {
            // No host or window handle is needed here, since TotalPrice only sums the two text
            // boxes.
            using (Journey journey = new Journey())
            {
                Find<ComboBox>(journey, "cmbPrice").Text = "25.00";
                Find<TextBox>(journey, "txtOcc").Text = "3.5";
                journey.TotalPrice();
                // N2 follows the current culture, so the expected text is made the same way and
                // not written as a literal.
                Assert.That(Find<TextBox>(journey, "txtTotal").Text, Is.EqualTo(28.5.ToString("N2")));
            }
        }

        [Test]
        public void JourneyEditedFromViewJourneysIsSavedAndSentBack()
        {
            int client = Contact("Editjourney", 41, 30), driver = Contact("Editjourneydriver", 42, 0);
            // With OCC 0, the total equals the price. After the price is raised to 40 the total
            // should become 40, and the invoice number should stay INV900.
            int id = Convert.ToInt32(Scalar(string.Format("INSERT INTO JOURNEY (JOURNEY_DATE, CLIENT_CONTACT_ID, DRIVER_CONTACT_ID, INVOICE_TO_CONTACT_ID, PRICE, OCC, TOTAL, INVOICE_NUMBER) VALUES ('2024-03-05 00:00:00', {0}, {1}, {0}, 20, 0, 20, 'INV900'); SELECT last_insert_rowid();", client, driver)));
            // A one-column row with ID is enough for the screen to load the journey from the
            // database.
            DataTable list = new DataTable();
            list.Columns.Add("ID", typeof(int));
            list.Rows.Add(id);
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                Journey journey = Host(host, CommonUtilities.Mode.Edit);
                UIControlFactory.ControlType sentAs = UIControlFactory.ControlType.None;
                UIControlFactory.ActionType action = UIControlFactory.ActionType.None;
                journey.OnSendInformation += (sender, e) => sentAs = e.FirstParamenter;
                journey.OnControlAction += (sender, e) => action = e.FirstParamenter;
                // Receiving from ViewJourney in Edit mode loads the row, so the client box shows
                // the stored client.
                journey.OnReceiveInformationEvent(UIControlFactory.ControlType.ViewJourney, new CommonUtilities.InformationContainer(true, list.Rows[0], null));
                Assert.That(Find<ComboBox>(journey, "cmbSelectClient").SelectedValue, Is.EqualTo(client));

                Find<ComboBox>(journey, "cmbPrice").Text = "40.00";
                // Updating should send the journey back as a Journey and then ask its host to
                // close it.
                StartTests.Call(journey, "btnUpdate_Click", null, EventArgs.Empty);
                Assert.That(sentAs, Is.EqualTo(UIControlFactory.ControlType.Journey));
                Assert.That(action, Is.EqualTo(UIControlFactory.ActionType.Close));
            }
            Assert.That(Scalar("SELECT PRICE || '/' || TOTAL || '/' || INVOICE_NUMBER FROM JOURNEY WHERE ID = " + id), Is.EqualTo("40.0/40.0/INV900"));
        }

        [Test]
        public void RecalledJourneyFillsANewJourney()
        {
            int client = Contact("Recall", 41, 30), driver = Contact("Recalldriver", 42, 0);
            // MEMORISED_STATUS 1 is what puts this journey into the recall screen's grid.
            int id = Convert.ToInt32(Scalar(string.Format("INSERT INTO JOURNEY (JOURNEY_DATE, CLIENT_CONTACT_ID, DRIVER_CONTACT_ID, INVOICE_TO_CONTACT_ID, JOURNEY_FROM, DESTINATION, PRICE, OCC, TOTAL, INVOICE_NUMBER, MEMORISED_STATUS) VALUES ('2024-03-05 00:00:00', {0}, {1}, {0}, 'Airport', 'Harbour', 20, 2, 22, 'INV901', 1); SELECT last_insert_rowid();", client, driver)));
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                RecallJourneys recall = TestProgram.Screen<RecallJourneys>(UIControlFactory.ControlType.RecallMemorisedTransactions, CommonUtilities.Mode.New);
                host.Controls.Add(recall);
                CommonUtilities.InformationContainer sent = null;
                UIControlFactory.ControlType sentAs = UIControlFactory.ControlType.None, opened = UIControlFactory.ControlType.None;
                recall.OnSendInformation += (sender, e) => { sentAs = e.FirstParamenter; sent = e.SecondParamenter; };
                recall.OnChangeControlType += (sender, e) => opened = e.FirstParamenter;
                DataGridView grid = Find<DataGridView>(recall, "dgvJourneys");
                // Rows are matched by their bound ID, since other tests add memorised journeys to
                // the same table.
                grid.Rows.Cast<DataGridViewRow>().First(row => Convert.ToInt32(((DataRowView)row.DataBoundItem)["ID"]) == id).Selected = true;
                // Add Now reports the picked journey through OnSendInformation and asks for a
                // Journey screen through OnChangeControlType; the test acts as the host that opens
                // it.
                StartTests.Call(recall, "btnAddNow_Click", null, EventArgs.Empty);
                Assert.That(opened, Is.EqualTo(UIControlFactory.ControlType.Journey));

                Journey journey = Host(host, CommonUtilities.Mode.New);
                // The recalled data arrives as if from the recall screen, so the destination is
                // filled in.
                journey.OnReceiveInformationEvent(sentAs, sent);
                Assert.That(Find<ComboBox>(journey, "cmbTo").Text, Is.EqualTo("Harbour"));
                StartTests.Call(journey, "btnSaveAndClose_Click", null, EventArgs.Empty);
            }
            // The copy is dated today and gets a new invoice number; its total 22 is the recalled
            // price 20 plus 2 other charges.
            Assert.That(Scalar(string.Format("SELECT DATE(JOURNEY_DATE) || '/' || DESTINATION || '/' || TOTAL || '/' || (INVOICE_NUMBER <> 'INV901') FROM JOURNEY WHERE CLIENT_CONTACT_ID = {0} AND ID <> {1}", client, id)),
                Is.EqualTo(DateTime.Today.ToString("yyyy-MM-dd") + "/Harbour/22.0/1"));
            // Recalling must leave the memorised journey itself unchanged.
            Assert.That(Scalar("SELECT INVOICE_NUMBER FROM JOURNEY WHERE ID = " + id), Is.EqualTo("INV901"));
        }

        [Test]
        public void RecallButtonCopiesThePickedJourneyIntoAddJourney()
        {
            int client = Contact("Recalldialog", 41, 30), driver = Contact("Recalldialogdriver", 42, 0);
            int id = Convert.ToInt32(Scalar(string.Format("INSERT INTO JOURNEY (JOURNEY_DATE, CLIENT_CONTACT_ID, DRIVER_CONTACT_ID, INVOICE_TO_CONTACT_ID, JOURNEY_FROM, DESTINATION, PRICE, OCC, TOTAL, PAYMENT_METHOD_ID, PAYMENT_DATE, INVOICE_NUMBER, MEMORISED_STATUS) VALUES ('2024-03-05 00:00:00', {0}, {1}, {0}, 'Quay', 'Airport', 12, 1, 13, 44, '2024-03-05 00:00:00', 'INV902', 1); SELECT last_insert_rowid();", client, driver)));
            // The recall window checks the licence in the database of the install folder when it
            // shows; that is the test database while the test runs.
            RegistryKey install = Registry.CurrentUser.CreateSubKey(@"Software\EvmeNia\EvmeNia\");
            // The current value is kept so the finally block can restore it, or delete it if there
            // was none.
            object folder = install.GetValue("InstallFolder");
            install.SetValue("InstallFolder", TestProgram.ProgramFolder + Path.DirectorySeparatorChar);
            using (Form host = new Form())
            using (Timer pick = new Timer())
            try
            {
                Journey journey = Host(host, CommonUtilities.Mode.New);
                // The recall button's handler does not return until its window is dealt with.
                // While it runs, this timer looks every 20 ms for the recall screen and picks the
                // row.
                pick.Interval = 20;
                pick.Tick += delegate
                {
                    // The recall screen is found through whatever open form hosts it, since the
                    // button's handler gives the test no reference to it.
                    RecallJourneys recall = Application.OpenForms.Cast<Form>().SelectMany(form => form.Controls.OfType<RecallJourneys>()).FirstOrDefault();
                    if (recall != null)
                    {
                        // Stopping first keeps a later tick from picking again while Add Now is
                        // handled.
                        pick.Stop();
                        Find<DataGridView>(recall, "dgvJourneys").Rows.Cast<DataGridViewRow>().First(row => Convert.ToInt32(((DataRowView)row.DataBoundItem)["ID"]) == id).Selected = true;
                        StartTests.Call(recall, "btnAddNow_Click", null, EventArgs.Empty);
                    }
                };
                pick.Start();
                StartTests.Call(journey, "btnRecallTransactions_Click", null, EventArgs.Empty);
                // row_select is static, so it still shows after the window has gone that one row
                // was picked.
                Assert.That(RecallJourneys.row_select, Is.EqualTo(1));
                Assert.That(Find<ComboBox>(journey, "cmbSelectClient").SelectedValue, Is.EqualTo(client));
                // Payment method 44 is expected to show as Cash; the total 13 is the stored value,
                // formatted with N2.
                Assert.That(Find<ComboBox>(journey, "cmbTo").Text + "/" + Find<TextBox>(journey, "txtTotal").Text + "/" + Find<ComboBox>(journey, "cmbPaymentMode").Text, Is.EqualTo("Airport/" + 13.ToString("N2") + "/Cash"));
                // The journey screen must be usable again after the recall window closes.
                Assert.That(journey.Enabled, Is.True);
            }
            finally
            {
                // The registry is shared with the installed program, so the test puts back exactly
                // what it found.
                if (folder == null)
                {
                    install.DeleteValue("InstallFolder");
                }
                else
                {
                    install.SetValue("InstallFolder", folder);
                }
            }
        }
    }
}

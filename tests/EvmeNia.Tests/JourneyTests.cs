using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class JourneyTests
    {
        public static T Find<T>(Control screen, string name) where T : Control
        {
            return (T)screen.Controls.Find(name, true)[0];
        }

        public static object Scalar(string sql)
        {
            using (SqliteConnection connection = StartTests.Database())
            {
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        /// <summary>
        /// A contact of the given type (41 client, 42 driver) made straight in the database.
        /// </summary>
        public static int Contact(string lastName, int type, int paymentTerms)
        {
            return Convert.ToInt32(Scalar(string.Format("INSERT INTO CONTACTS (LAST_NAME, CONTACT_TYPE_ID, PAYMENT_TERMS) VALUES ('{0}', {1}, {2}); SELECT last_insert_rowid();", lastName, type, paymentTerms)));
        }

        private static Journey NewJourney(Form host, int client, int? driver)
        {
            Journey journey = TestProgram.Screen<Journey>(UIControlFactory.ControlType.Journey, CommonUtilities.Mode.New);
            host.Controls.Add(journey);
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
            int client = Contact("Addjourney", 41, 21), driver = Contact("Addjourneydriver", 42, 0);
            long sequence = Convert.ToInt64(Scalar("SELECT CURRENT_SEQUENCE FROM INVOICE_SEQUENCE WHERE ID = 1"));
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                Journey journey = NewJourney(host, client, driver);
                CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
                journey.OnAfterSave += (sender, e) => status = e.SecondParamenter;
                Assert.That(Find<ComboBox>(journey, "cmbPaymentterms").Text, Is.EqualTo("21"));

                StartTests.Call(journey, "btnSaveAndNew_Click", null, EventArgs.Empty);
                Assert.That(status, Is.EqualTo(CommonUtilities.ModeActionStatus.SavedSuccessfully));
                Assert.That(boxes.Shown, Has.Member("The data has been saved."));
                Assert.That(journey.InformationMode, Is.EqualTo(CommonUtilities.Mode.New));
                Assert.That(Find<ComboBox>(journey, "cmbSelectClient").SelectedIndex, Is.EqualTo(-1));
            }
            Assert.That(Scalar("SELECT INVOICE_NUMBER || '/' || TOTAL || '/' || PAYMENT_TERMS || '/' || DRIVER_CONTACT_ID || '/' || INVOICE_TO_CONTACT_ID FROM JOURNEY WHERE CLIENT_CONTACT_ID = " + client),
                Is.EqualTo(string.Format("INV{0}/28.5/21/{1}/{2}", sequence, driver, client)));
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
                StartTests.Call(journey, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("Please select a driver."));
            }
            Assert.That(Scalar("SELECT COUNT(*) FROM JOURNEY WHERE CLIENT_CONTACT_ID = " + client), Is.EqualTo(0));
        }

        [Test]
        public void TotalIsThePricePlusTheOtherCharges()
        {
            using (Journey journey = new Journey())
            {
                Find<ComboBox>(journey, "cmbPrice").Text = "25.00";
                Find<TextBox>(journey, "txtOcc").Text = "3.5";
                journey.TotalPrice();
                Assert.That(Find<TextBox>(journey, "txtTotal").Text, Is.EqualTo(28.5.ToString("N2")));
            }
        }

        [Test]
        public void JourneyEditedFromViewJourneysIsSavedAndSentBack()
        {
            int client = Contact("Editjourney", 41, 30), driver = Contact("Editjourneydriver", 42, 0);
            int id = Convert.ToInt32(Scalar(string.Format("INSERT INTO JOURNEY (JOURNEY_DATE, CLIENT_CONTACT_ID, DRIVER_CONTACT_ID, INVOICE_TO_CONTACT_ID, PRICE, OCC, TOTAL, INVOICE_NUMBER) VALUES ('2024-03-05 00:00:00', {0}, {1}, {0}, 20, 0, 20, 'INV900'); SELECT last_insert_rowid();", client, driver)));
            DataTable list = new DataTable();
            list.Columns.Add("ID", typeof(int));
            list.Rows.Add(id);
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                Journey journey = TestProgram.Screen<Journey>(UIControlFactory.ControlType.Journey, CommonUtilities.Mode.Edit);
                host.Controls.Add(journey);
                UIControlFactory.ControlType sentAs = UIControlFactory.ControlType.None;
                UIControlFactory.ActionType action = UIControlFactory.ActionType.None;
                journey.OnSendInformation += (sender, e) => sentAs = e.FirstParamenter;
                journey.OnControlAction += (sender, e) => action = e.FirstParamenter;
                journey.OnReceiveInformationEvent(UIControlFactory.ControlType.ViewJourney, new CommonUtilities.InformationContainer(true, list.Rows[0], null));
                Assert.That(Find<ComboBox>(journey, "cmbSelectClient").SelectedValue, Is.EqualTo(client));

                Find<ComboBox>(journey, "cmbPrice").Text = "40.00";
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
                grid.Rows.Cast<DataGridViewRow>().First(row => Convert.ToInt32(((DataRowView)row.DataBoundItem)["ID"]) == id).Selected = true;
                StartTests.Call(recall, "btnAddNow_Click", null, EventArgs.Empty);
                Assert.That(opened, Is.EqualTo(UIControlFactory.ControlType.Journey));

                Journey journey = TestProgram.Screen<Journey>(opened, CommonUtilities.Mode.New);
                host.Controls.Add(journey);
                journey.OnReceiveInformationEvent(sentAs, sent);
                Assert.That(Find<ComboBox>(journey, "cmbTo").Text, Is.EqualTo("Harbour"));
                StartTests.Call(journey, "btnSaveAndClose_Click", null, EventArgs.Empty);
            }
            Assert.That(Scalar(string.Format("SELECT DATE(JOURNEY_DATE) || '/' || DESTINATION || '/' || TOTAL || '/' || (INVOICE_NUMBER <> 'INV901') FROM JOURNEY WHERE CLIENT_CONTACT_ID = {0} AND ID <> {1}", client, id)),
                Is.EqualTo(DateTime.Today.ToString("yyyy-MM-dd") + "/Harbour/22.0/1"));
            Assert.That(Scalar("SELECT INVOICE_NUMBER FROM JOURNEY WHERE ID = " + id), Is.EqualTo("INV901"));
        }
    }
}

using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using EvmeNia.Forms;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class ContactTests
    {
        private static object Scalar(string sql)
        {
            return JourneyTests.Scalar(sql);
        }

        private static TextBox Text(Control screen, string name)
        {
            return JourneyTests.Find<TextBox>(screen, name);
        }

        [Test]
        public void ClientAddedFromAddJourneyComesBackSelected()
        {
            long sequence = Convert.ToInt64(Scalar("SELECT CURRENT_SEQUENCE FROM INVOICE_SEQUENCE WHERE ID = 2"));
            using (MessageBoxes boxes = new MessageBoxes())
            using (StartUp window = (StartUp)Activator.CreateInstance(typeof(StartUp), true))
            {
                Stack screens = (Stack)typeof(StartUp).GetField("m_UIControls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                StartTests.Call(screens.Peek(), "OnChangeControlTypeEvent", UIControlFactory.ControlType.Journey, CommonUtilities.Mode.New);
                Journey journey = (Journey)screens.Peek();
                StartTests.Call(journey, "btnAddClient_Click", null, EventArgs.Empty);
                ContactDetails contact = (ContactDetails)screens.Peek();
                Text(contact, "txtLastName").Text = "Handback";
                Text(contact, "txtPaymentTerms").Text = "7";
                StartTests.Call(contact, "btnSaveAndClose_Click", null, EventArgs.Empty);

                Assert.That(screens.Peek(), Is.SameAs(journey));
                object id = Scalar("SELECT ID FROM CONTACTS WHERE LAST_NAME = 'Handback'");
                Assert.That(JourneyTests.Find<ComboBox>(journey, "cmbSelectClient").SelectedValue, Is.EqualTo(id));
                Assert.That(JourneyTests.Find<ComboBox>(journey, "cmbPaymentterms").Text, Is.EqualTo("7"));
            }
            Assert.That(Scalar("SELECT CLIENT_ID || '/' || CONTACT_TYPE_ID FROM CONTACTS WHERE LAST_NAME = 'Handback'"), Is.EqualTo("CL" + sequence + "/41"));
            Assert.That(Scalar("SELECT CURRENT_SEQUENCE FROM INVOICE_SEQUENCE WHERE ID = 2"), Is.EqualTo(sequence + 1));
        }

        [Test]
        public void NewContactIdIsThePrefixAndTheSequence()
        {
            Scalar("UPDATE INVOICE_SEQUENCE SET CURRENT_SEQUENCE = 41 WHERE ID = 3");
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                ContactDetails supplier = TestProgram.Screen<ContactDetails>(UIControlFactory.ControlType.SupplierContact, CommonUtilities.Mode.New);
                host.Controls.Add(supplier);
                Assert.That(Text(supplier, "txtClientID").Text, Is.EqualTo("SU41"));
                Text(supplier, "txtCompanyName").Text = "Sequence Fuels";
                StartTests.Call(supplier, "btnSaveAndNew_Click", null, EventArgs.Empty);
                Assert.That(supplier.InformationMode, Is.EqualTo(CommonUtilities.Mode.New));
                Assert.That(Text(supplier, "txtClientID").Text, Is.EqualTo("SU42"));
            }
            Assert.That(Scalar("SELECT CLIENT_ID || '/' || CONTACT_TYPE_ID FROM CONTACTS WHERE COMPANY_NAME = 'Sequence Fuels'"), Is.EqualTo("SU41/43"));
        }

        [Test]
        public void ContactWithoutANameIsRefused()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                ContactDetails other = TestProgram.Screen<ContactDetails>(UIControlFactory.ControlType.OtherContact, CommonUtilities.Mode.New);
                host.Controls.Add(other);
                CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
                other.OnAfterSave += (sender, e) => status = e.SecondParamenter;
                Text(other, "txtAddress1").Text = "Nameless Lane";
                StartTests.Call(other, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(status, Is.EqualTo(CommonUtilities.ModeActionStatus.ValidationFailed));
                Assert.That(boxes.Shown, Has.Member("Please enter a first name, a last name or a company name."));
            }
            Assert.That(Scalar("SELECT COUNT(*) FROM CONTACTS WHERE ADDRESS_1 = 'Nameless Lane'"), Is.EqualTo(0));
        }

        [Test]
        public void AmendedDriverIsSavedAndSentBack()
        {
            int driver = JourneyTests.Contact("Amenddriver", 42, 0);
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                ContactDetails contact = TestProgram.Screen<ContactDetails>(UIControlFactory.ControlType.DriverContact, CommonUtilities.Mode.Read);
                host.Controls.Add(contact);
                UIControlFactory.ControlType sentAs = UIControlFactory.ControlType.None;
                object sentID = null;
                contact.OnSendInformation += (sender, e) => { sentAs = e.FirstParamenter; sentID = e.SecondParamenter.Data["ID"]; };
                JourneyTests.Find<ComboBox>(contact, "cmbSelectContact").SelectedValue = driver;
                StartTests.Call(contact, "cmbSelectContact_SelectionChangeCommitted", null, EventArgs.Empty);
                Assert.That(Text(contact, "txtLastName").Text, Is.EqualTo("Amenddriver"));

                Text(contact, "txtTelephone").Text = "01481 123456";
                StartTests.Call(contact, "btnUpdate_Click", null, EventArgs.Empty);
                Assert.That(sentAs, Is.EqualTo(UIControlFactory.ControlType.DriverContact));
                Assert.That(sentID, Is.EqualTo(driver));
            }
            Assert.That(Scalar("SELECT TELEPHONE FROM CONTACTS WHERE ID = " + driver), Is.EqualTo("01481 123456"));
        }
    }
}

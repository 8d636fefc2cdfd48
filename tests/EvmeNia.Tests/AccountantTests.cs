/*
 * Exercises the accountant screens against the program's database: adding and amending an
 * accountant, the accountant list with logos, choosing your accountant, and the
 * submit-to-accountant totals, export and mail. Each test builds a screen through
 * TestProgram.Screen, puts it in a throwaway Form, calls the screen's Load handler, and then
 * drives private handlers by name through StartTests.Call. Messages are caught by MessageBoxes and
 * checked by text, and stored rows are read back with single SQL statements through
 * JourneyTests.Scalar. Tests add rows under names no other test uses and remove none, so reruns
 * find earlier rows still present.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class AccountantTests
    {
        /// <summary>
        /// Logo folder beside the program; InstallLogos creates it and RemoveLogos deletes it
        /// together with everything inside it.
        /// </summary>
        private static readonly string m_Logos = Path.Combine(TestProgram.ProgramFolder, "Accountant_Logos");

        /// <summary>
        /// The accountants' logos ship in Accountant_Logos beside the program. The list is read
        /// once through the program first, which makes the database.
        /// </summary>
        [OneTimeSetUp]
        public void InstallLogos()
        {
            Directory.CreateDirectory(m_Logos);
            // Copies each logo shipped in the build folder, overwriting any copy left from an
            // earlier run so that File.Copy does not throw on an existing file.
            foreach (string logo in Directory.GetFiles(Path.Combine(TestProgram.BuildFolder, "Accountant_Logos")))
            {
                File.Copy(logo, Path.Combine(m_Logos, Path.GetFileName(logo)), true);
            }
            TestProgram.Screen<SubmittoAccountant>(UIControlFactory.ControlType.SubmittoAccountant, CommonUtilities.Mode.Read).fillgrid();
        }

        [OneTimeTearDown]
        public void RemoveLogos()
        {
            // Recursive delete, run once after every test in the class has finished.
            Directory.Delete(m_Logos, true);
        }

        private static object Scalar(string sql)
        {
            return JourneyTests.Scalar(sql);
        }

        private static T Find<T>(Control screen, string name) where T : Control
        {
            return JourneyTests.Find<T>(screen, name);
        }

        /// <summary>
        /// Inserts an accountant with id MAX(ID)+1 and returns that id from the second SELECT. The
        /// mail domain is the name lowercased with its spaces removed, so "Submit Accounts" gives
        /// the domain submitaccounts, which is what the export test later expects in the mail's To
        /// box. Country, country name and logo are always the same fixed values, and the flag is
        /// passed in.
        /// </summary>
        private static int Accountant(string name, int flag)
        {
            return Convert.ToInt32(Scalar(string.Format("INSERT INTO ACCOUNTANT_DETAILS (ID, NAME, EMAIL, COUNTRY, NAMECOUNTRY, LOGO, FLAG) SELECT MAX(ID) + 1, '{0}', 'office@{1}.example', '188', 'United Kingdom', '\\Accountant_Logos\\Default_Logo.jpg', {2} FROM ACCOUNTANT_DETAILS; SELECT MAX(ID) FROM ACCOUNTANT_DETAILS;", name, name.Replace(" ", "").ToLower(), flag)));
        }

        /// <summary>
        /// Adds the screen to the host before calling its Load handler, so the screen already has a
        /// parent when Load runs; the sender is null.
        /// </summary>
        private static AddAccountant AccountantForm(Form host, CommonUtilities.Mode mode)
        {
            AddAccountant screen = TestProgram.Screen<AddAccountant>(UIControlFactory.ControlType.AddanAccountant, mode);
            host.Controls.Add(screen);
            StartTests.Call(screen, "AddAccountant_Load", null, EventArgs.Empty);
            return screen;
        }

        /// <summary>
        /// Journeys and expenses in two weeks of March 2001, which no other test uses: income 200
        /// and 50, fuel 40 and 30, parking 10, every expense paid.
        /// </summary>
        private static SubmittoAcc SubmitScreen(Form host)
        {
            // Seeds only when no March 2001 journey exists, so the rows are written once however
            // many tests call this helper.
            if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM JOURNEY WHERE JOURNEY_DATE LIKE '2001-03-%'")) == 0)
            {
                // The payments copy each March 2001 expense's own id, date and amount, so every
                // expense counts as fully paid.
                Scalar("INSERT INTO JOURNEY (JOURNEY_DATE, PRICE, TOTAL) VALUES ('2001-03-05 00:00:00', 120, 120), ('2001-03-07 00:00:00', 80, 80), ('2001-03-13 00:00:00', 50, 50);" +
                    "INSERT INTO EXPENDITURE (EXPENDITURE_DATE, EXPENDITURE_CATEGORY_ID, AMOUND_PAYBLE) VALUES ('2001-03-06 00:00:00', 60, 40), ('2001-03-08 00:00:00', 63, 10), ('2001-03-14 00:00:00', 60, 30);" +
                    "INSERT INTO PAYMENTS (EXPENDITURE_ID, PAYMENT_DATE, AMOUNT_PAID) SELECT ID, EXPENDITURE_DATE, AMOUND_PAYBLE FROM EXPENDITURE WHERE EXPENDITURE_DATE LIKE '2001-03-%';");
            }
            SubmittoAcc screen = TestProgram.Screen<SubmittoAcc>(UIControlFactory.ControlType.SubmittoAcc, CommonUtilities.Mode.Read);
            host.Controls.Add(screen);
            StartTests.Call(screen, "SubmittoAcc_Load", null, EventArgs.Empty);
            // The range 1 to 18 March covers all six seeded rows, from 5 to 14 March.
            Find<DateTimePicker>(screen, "dtFrom").Value = new DateTime(2001, 3, 1);
            Find<DateTimePicker>(screen, "dtTo").Value = new DateTime(2001, 3, 18);
            return screen;
        }

        [Test]
        public void AddAccountantNeedsACorrectEmailAndSavesWithTheNextId()
        {
            // Reads the next id before saving, so the assertion at the end can check that the save
            // took MAX(ID)+1.
            long next = Convert.ToInt64(Scalar("SELECT MAX(ID) + 1 FROM ACCOUNTANT_DETAILS"));
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                AddAccountant screen = AccountantForm(host, CommonUtilities.Mode.New);
                Find<TextBox>(screen, "txtFirstName").Text = "Ledger and Sons";
                Find<ComboBox>(screen, "cmbCountry").SelectedItem = "United Kingdom";
                // First save has a name and a country but no e-mail; the count check shows that
                // nothing was written.
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(Scalar("SELECT COUNT(*) FROM ACCOUNTANT_DETAILS WHERE NAME = 'Ledger and Sons'"), Is.EqualTo(0));
                Find<TextBox>(screen, "txtEMail").Text = "not an address";
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                // The checks use membership, so they pass whenever the message was shown at some
                // point, not only when it was the last one.
                Assert.That(boxes.Shown, Has.Member("Please enter a correct e-mail address"));
                Assert.That(Scalar("SELECT COUNT(*) FROM ACCOUNTANT_DETAILS WHERE NAME = 'Ledger and Sons'"), Is.EqualTo(0));

                Find<TextBox>(screen, "txtEMail").Text = "office@ledgersons.example";
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("Accountant details added successfully"));
            }
            // Joins the stored columns with '/' so one comparison checks id, e-mail, country name,
            // FLAG 1, ACCOUNTANT_STATUS 0 and the default logo path.
            Assert.That(Scalar("SELECT ID || '/' || EMAIL || '/' || NAMECOUNTRY || '/' || FLAG || '/' || ACCOUNTANT_STATUS || '/' || LOGO FROM ACCOUNTANT_DETAILS WHERE NAME = 'Ledger and Sons'"),
                Is.EqualTo(next + "/office@ledgersons.example/United Kingdom/1/0/\\Accountant_Logos\\Default_Logo.jpg"));
        }

        [Test]
        public void AmendAccountantSaysWhenNothingChangedAndKeepsTheCountry()
        {
            // Creates the accountant with flag 1 through the helper, so the edit screen has a
            // known row to select.
            int id = Accountant("Amend Accounts", 1);
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            {
                AddAccountant screen = AccountantForm(host, CommonUtilities.Mode.Edit);
                // Selecting by name loads that accountant's details; the country box must then
                // show the stored country.
                Find<ComboBox>(screen, "cmbAccountant").SelectedItem = "Amend Accounts";
                Assert.That(Find<ComboBox>(screen, "cmbCountry").Text, Is.EqualTo("United Kingdom"));
                // A save with nothing edited must report no changes; only after the telephone is
                // edited does the update go through.
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("There are no changes to save"));

                Find<TextBox>(screen, "txtTelephone").Text = "0113 496 0001";
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("Accountant details updated successfully"));
            }
            // The new telephone is stored and the country is still the one set by the helper.
            Assert.That(Scalar("SELECT TELEPHONE || '/' || NAMECOUNTRY FROM ACCOUNTANT_DETAILS WHERE ID = " + id), Is.EqualTo("0113 496 0001/United Kingdom"));
        }

        [Test]
        public void AccountantManagementListsEveryAccountantWithItsLogo()
        {
            using (Form host = new Form())
            {
                SubmittoAccountant screen = TestProgram.Screen<SubmittoAccountant>(UIControlFactory.ControlType.SubmittoAccountant, CommonUtilities.Mode.Read);
                host.Controls.Add(screen);
                StartTests.Call(screen, "SubmittoAccountant_Load", null, EventArgs.Empty);
                DataGridView grid = Find<DataGridView>(screen, "dgAccountant");
                // One grid row per ACCOUNTANT_DETAILS row, counted across the whole table.
                Assert.That(grid.Rows.Count, Is.EqualTo(Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ACCOUNTANT_DETAILS"))));
                DataGridViewRow alpha = grid.Rows.Cast<DataGridViewRow>().First(row => (string)row.Cells["colName"].Value == "Alpha Accounting Ltd");
                // The logo cell must format to an Image, not to text or nothing, which needs the
                // logo files that InstallLogos copied.
                Assert.That(alpha.Cells["colLogo"].FormattedValue, Is.InstanceOf<Image>());
            }
        }

        [Test]
        public void ChoosingAnAccountantMakesThatOneAloneYours()
        {
            // Two new accountants, both with flag 1.
            int first = Accountant("First Choice", 1), second = Accountant("Second Choice", 1);
            using (MessageBoxes boxes = new MessageBoxes())
            using (NewSubmit list = new NewSubmit())
            {
                StartTests.Call(list, "Form1_Load", null, EventArgs.Empty);
                foreach (string name in new[] { "First Choice", "Second Choice" })
                {
                    // Finds the button by its caption anywhere under the form, because Descendants
                    // walks nested containers too.
                    Button registered = Descendants(list).OfType<Button>().First(button => button.Text == "I am registered with " + name);
                    // Clicks in order, first then second, so the second choice is the last one
                    // made.
                    StartTests.Call(list, "reg_Click", registered, EventArgs.Empty);
                }
            }
            // GROUP_CONCAT over every row with status 1 must be exactly the second id: choosing it
            // cleared the first choice and any older one.
            Assert.That(Scalar("SELECT GROUP_CONCAT(ID) FROM ACCOUNTANT_DETAILS WHERE ACCOUNTANT_STATUS = 1"), Is.EqualTo(second.ToString()));
        }

        [Test]
        public void SubmitToAccountantTotalsTheIncomeAndTheExpensesOfThePeriod()
        {
            using (Form host = new Form())
            {
                SubmittoAcc screen = SubmitScreen(host);
                DataGridView grid = Find<DataGridView>(screen, "dgDetails");
                // Columns are the date plus one per category present in the seeded period: income,
                // then the two expense categories.
                Assert.That(grid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText), Is.EqualTo(new[] { "Transaction date", "Income", "Fuel", "Parking" }));
                // Inflow 120+80+50 = 250 and outflow 40+10+30 = 80, both formatted as N2 in the
                // current culture.
                Assert.That(Find<Label>(screen, "lblTotalInflowValue").Text, Is.EqualTo(250.ToString("N2")));
                Assert.That(Find<Label>(screen, "lblTotalOutflowValue").Text, Is.EqualTo(80.ToString("N2")));
            }
        }

        [Test]
        public void SubmitToAccountantExportsTheBooksAndAddressesThemToYourAccountant()
        {
            int yours = Accountant("Submit Accounts", 1);
            // The comparison ID = yours is 1 for the new row and 0 for every other, so this
            // accountant alone is marked as yours.
            Scalar("UPDATE ACCOUNTANT_DETAILS SET ACCOUNTANT_STATUS = (ID = " + yours + ")");
            string report = Path.Combine(TestProgram.ProgramFolder, "IncomeExpensesReport.xls");
            string[] mail = null;
            using (MessageBoxes boxes = new MessageBoxes())
            using (Form host = new Form())
            using (Timer sendMail = new Timer())
            {
                SubmittoAcc screen = SubmitScreen(host);
                // The timer is a Windows Forms timer, which ticks on this thread only while
                // messages are being pumped. It reaches the SendMail dialog while the submit
                // handler is still waiting on it, records the To and attachment boxes, and closes
                // the dialog so that the handler can return.
                sendMail.Interval = 20;
                sendMail.Tick += delegate
                {
                    Form dialog = Application.OpenForms.OfType<SendMail>().FirstOrDefault();
                    if (dialog != null)
                    {
                        mail = new[] { Find<TextBox>(dialog, "txtTo").Text, Find<TextBox>(dialog, "txtAttachment").Text };
                        dialog.Close();
                    }
                };
                sendMail.Start();
                StartTests.Call(screen, "btnSubmit_Click", null, EventArgs.Empty);
            }
            // mail stays null if the dialog never opened, and the check then fails.
            Assert.That(mail, Is.EqualTo(new[] { "office@submitaccounts.example", TestProgram.ProgramFolder + "\\IncomeExpensesReport.xls" }));
            string books = File.ReadAllText(report);
            // The report file is deleted before its contents are checked, so a failed content
            // check leaves no file behind.
            File.Delete(report);
            // The export is tab-separated: the income total of 250 and the chosen accountant's
            // name must both appear in it.
            Assert.That(books, Does.Contain("Income\t\t250").And.Contain("Accountant\tSubmit Accounts"));
        }

        private static Control[] Descendants(Control parent)
        {
            // Depth-first and pre-order: each child comes before its own descendants, and the
            // parent itself is left out.
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child))).ToArray();
        }
    }
}

/*
 * Tests the bill-paying and payment-receiving screens, both of type Transactions, against the
 * database opened through ExpensesTests. Rows are inserted with ExpensesTests.Value, and the
 * screen is placed on a shown Form. The test then picks the contact in cmbClient, ticks rows or
 * selects all, and calls btnSaveAndClose_Click while MessageBoxes catches the save message. Totals
 * are read from labels, and stored rows are checked with SQL.
 */
using System;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class PaymentsTests
    {
        [OneTimeSetUp]
        public void OpenTheProgramDatabase()
        {
            // Uses the same database setup as ExpensesTests, once before these tests.
            ExpensesTests.OpenTheProgramDatabase();
        }

        /// <summary>
        /// Inserts one bill dated two days back and one payment row against it, and returns the
        /// bill's id. The id is the largest ID read just after the insert, which is the new row as
        /// long as ids grow. For example, Bill(s, 100, 40, false) leaves 60 still due.
        /// </summary>
        private static int Bill(int supplier, double payable, double paid, bool fullyPaid)
        {
            ExpensesTests.Value("INSERT INTO EXPENDITURE (EXPENDITURE_DATE, SUPPLIER_CONTACT_ID, AMOUND_PAYBLE, PAYMENT_FULLY_PAID) VALUES (?, ?, ?, ?)", DateTime.Today.AddDays(-2), supplier, payable, fullyPaid);
            int bill = Convert.ToInt32(ExpensesTests.Value("SELECT MAX(ID) FROM EXPENDITURE"));
            ExpensesTests.Value("INSERT INTO PAYMENTS (EXPENDITURE_ID, AMOUNT_PAID) VALUES (?, ?)", bill, paid);
            return bill;
        }

        /// <summary>
        /// The screen is added to a shown form so its controls exist before the contact is chosen.
        /// The contact's rows are expected once SelectedValue is set.
        /// </summary>
        private static Transactions Open(Form host, UIControlFactory.ControlType controlType, CommonUtilities.Mode mode, int contact)
        {
            Transactions screen = TestProgram.Screen<Transactions>(controlType, mode);
            host.Controls.Add(screen);
            host.Show();
            ExpensesTests.Get<ComboBox>(screen, "cmbClient").SelectedValue = contact;
            return screen;
        }

        /// <summary>
        /// Ticks a Pay Now box as a click does: the grid keeps the row in edit and the totals move.
        /// </summary>
        private static void Tick(Transactions screen, int row)
        {
            DataGridView grid = ExpensesTests.Get<DataGridView>(screen, "dgTransactions");
            // BeginEdit needs a current cell, so the Pay Now cell (column 0) of the row is made
            // current first.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            grid.BeginEdit(false);
            ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true;
            // Then the screen's own mouse-up handler is called for column 0 of the row, and the
            // totals are expected to move after it.
            StartTests.Call(screen, "dgTransactions_CellMouseUp", grid, new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        private static string Label(Transactions screen, string name)
        {
            return ExpensesTests.Get<Label>(screen, name).Text;
        }

        [Test]
        public void PayingABillAddsThePaymentAndMarksItFullyPaid()
        {
            int supplier = ExpensesTests.Supplier("Tyre Depot", "Tyres");
            // A bill of 100 with 40 already paid, not marked fully paid.
            int bill = Bill(supplier, 100, 40, false);
            using (Form host = new Form())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Transactions screen = Open(host, UIControlFactory.ControlType.PayBills, CommonUtilities.Mode.Read, supplier);
                Tick(screen, 0);
                // The payment method id that the final query expects to find stored.
                ExpensesTests.Get<ComboBox>(screen, "cmbPaymentMethod").SelectedValue = 46;
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("The data has been saved."));
            }
            // SQLite's || joins the fully paid flag, the amount paid and the method into one
            // string. The test expects the flag set, a payment of 100.0 and method 46.
            Assert.That(ExpensesTests.Value("SELECT E.PAYMENT_FULLY_PAID || ' ' || P.AMOUNT_PAID || ' ' || P.PAYMENT_METHOD_ID FROM EXPENDITURE E JOIN PAYMENTS P ON P.EXPENDITURE_ID = E.ID WHERE E.ID = ?", bill),
                Is.EqualTo("1 100.0 46"));
        }

        [Test]
        public void PayBillsListsTheUnpaidBillsWithWhatIsStillDue()
        {
            int supplier = ExpensesTests.Supplier("Car Hire Co", "Vehicle Rental");
            // Two unpaid bills, with 60 and 50 still due.
            Bill(supplier, 100, 40, false);
            Bill(supplier, 50, 0, false);
            // A fully paid bill, which must not be listed.
            Bill(supplier, 70, 70, true);
            using (Form host = new Form())
            {
                Transactions screen = Open(host, UIControlFactory.ControlType.PayBills, CommonUtilities.Mode.Read, supplier);
                DataGridView grid = ExpensesTests.Get<DataGridView>(screen, "dgTransactions");
                Assert.That(grid.Rows.Count, Is.EqualTo(2));
                Assert.That(grid.Rows[0].Cells["DueColumn"].FormattedValue, Is.EqualTo("60.00"));
                Assert.That(grid.Rows[1].Cells["DueColumn"].FormattedValue, Is.EqualTo("50.00"));
                // The totals take in all three bills, the paid one too: payable 100+50+70 = 220,
                // paid 40+0+70 = 110, and balance 220 - 110 = 110.
                Assert.That(new[] { Label(screen, "lblTotalJourneysCount"), Label(screen, "lblTotalIncomeAmount"), Label(screen, "lblNetBalanceAmount") }, Is.EqualTo(new[] { "220.00", "110.00", "110.00" }));

                // Ticking the first row moves its 60 due into lblTotalAmount and leaves 110 - 60 =
                // 50 as the balance.
                Tick(screen, 0);
                Assert.That(new[] { Label(screen, "lblTotalAmount"), Label(screen, "lblNetBalanceAmount") }, Is.EqualTo(new[] { "60.00", "50.00" }));
            }
        }

        [Test]
        public void ReceivingAPaymentMarksTheTickedJourneysPaid()
        {
            ExpensesTests.Value("INSERT INTO CONTACTS (LAST_NAME, CONTACT_TYPE_ID) VALUES ('Brown', 41)");
            // The new client's id is the largest contact ID right after the insert.
            int client = Convert.ToInt32(ExpensesTests.Value("SELECT MAX(ID) FROM CONTACTS"));
            // Two unpaid journeys of 45 and 30 on different days, in one multi-row insert.
            ExpensesTests.Value("INSERT INTO JOURNEY (JOURNEY_DATE, CLIENT_CONTACT_ID, PRICE, TOTAL) VALUES (?, ?, 45, 45), (?, ?, 30, 30)", DateTime.Today.AddDays(-3), client, DateTime.Today.AddDays(-2), client);
            using (Form host = new Form())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Transactions screen = Open(host, UIControlFactory.ControlType.ReceivePayments, CommonUtilities.Mode.New, client);
                // Selecting all ticks both journeys, so the total is 45 + 30 = 75.
                StartTests.Call(screen, "btnSelectAll_Click", null, EventArgs.Empty);
                Assert.That(Label(screen, "lblTotalAmount"), Is.EqualTo("75.00"));
                // The date is set to yesterday, so the test shows the picked date is stored rather
                // than today's.
                ExpensesTests.Get<DateTimePicker>(screen, "dtPaymentDate").Value = DateTime.Today.AddDays(-1);
                ExpensesTests.Get<ComboBox>(screen, "cmbPaymentMethod").SelectedValue = 44;
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("The data has been saved."));
            }
            // date() drops any time part so the stored date can be compared with the yyyy-MM-dd
            // text. Both journeys must carry that date, method 44 and the paid flag.
            Assert.That(ExpensesTests.Value("SELECT COUNT(*) FROM JOURNEY WHERE CLIENT_CONTACT_ID = ? AND date(PAYMENT_DATE) = ? AND PAYMENT_METHOD_ID = 44 AND PAYMENT_FULLY_PAID = 1", client, DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd")), Is.EqualTo(2));
        }
    }
}

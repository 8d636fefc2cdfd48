/*
 * Opens three list screens from the main window, reads their rows and three totals, narrows them
 * with the radio-button filters, and then edits and deletes rows. Deletions are answered through
 * MessageBoxes and checked both on screen and in the database.
 */
using System;
using System.Data;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using Mono.Data.Sqlite;
using NUnit.Framework;
using ControlType = EvmeNia.Common.Utilities.UIControlFactory.ControlType;

namespace EvmeNia.Tests
{
    /// <summary>
    /// Journeys > View Journeys, Income > View Payments and Expenses > View Expenses, opened from
    /// the main window in the mode the menu sends.
    /// </summary>
    public class ViewDetailsTests : ReportScreens
    {
        /// <summary>
        /// Each call opens its own connection and disposes it, so a count taken after a delete
        /// reads the committed table.
        /// </summary>
        private static long Count(string sql)
        {
            using (SqliteConnection connection = StartTests.Database())
            {
                // SQLite returns COUNT(*) as a 64-bit integer, so the unboxing cast must be to
                // long.
                return (long)new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        [Test]
        public void ViewJourneysFiltersEditsAndDeletes()
        {
            BaseControl journeys = Open(ControlType.ViewJourney);
            // The first row's 25.00 total is its 20.00 fare plus 5.00 other charges.
            Assert.That(Grid(journeys)[0], Is.EqualTo(Day(5) + "  09:30|Smith, John|2|Home|Airport|20.00|Yes|5.00|25.00|"));
            Assert.That(Grid(journeys), Has.Count.EqualTo(4));
            // All four journeys come to 110.00, which the paid (40.00) and unpaid (70.00) filters
            // below split between them.
            Assert.That(Totals(journeys)[2], Is.EqualTo("110.00"));
            Check(journeys, "rbPaid");
            Assert.That(Totals(journeys)[2], Is.EqualTo("40.00"));
            Check(journeys, "rbNonPaid");
            Assert.That(Totals(journeys)[2], Is.EqualTo("70.00"));
            Check(journeys, "rdSecondFilter");
            Pick(journeys, "cmbSecondFilter", "Smith, John");
            Assert.That(Totals(journeys)[2], Is.EqualTo("65.00"));

            ControlType sentAs = ControlType.None;
            // Records the control type the screen raises its event with, so the edit can be
            // checked as coming from View Journeys.
            journeys.OnSendInformation += (sender, e) => sentAs = e.FirstParamenter;
            Select(journeys, 1);
            Click(journeys, "btnEdit");
            Assert.That(sentAs, Is.EqualTo(ControlType.ViewJourney));
            Assert.That(Top(), Is.InstanceOf<Journey>());
            Assert.That(Top().InformationMode, Is.EqualTo(CommonUtilities.Mode.Edit));
            Click(Top(), "btnClose");

            // Disposing the answerer before the asserts stops its timer from clicking any later
            // box.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                boxes.Answer = "Yes";
                Select(journeys, 0);
                Click(journeys, "btnDelete");
            }
            // The journey of 20.00 fare and 5.00 other charges goes with its whole total.
            Assert.That(Count("SELECT COUNT(*) FROM JOURNEY WHERE ID = 1"), Is.EqualTo(0));
            // The second filter still selects Smith, John, so 65.00 less the deleted 25.00 leaves
            // 40.00.
            Assert.That(Totals(journeys)[2], Is.EqualTo("40.00"));
            Select(journeys, 0);
            Click(journeys, "btnPrintall");
            // The printed view has two rows, one of them the Total line that matches the 40.00
            // left on screen.
            Assert.That(Grid(Top()), Has.Count.EqualTo(2).And.Contains("Total||||||40.00|"));
        }

        [Test]
        public void ViewPaymentsListsThePaidJourneysAgainstAllIncome()
        {
            BaseControl payments = Open(ControlType.ViewPayments);
            // Only paid journeys are listed, and their 25.00 and 15.00 make the middle total of
            // 40.00.
            Assert.That(Grid(payments), Is.EqualTo(new[] { Day(5) + "  09:30|25.00|Cash|Smith, John", Day(0) + "  16:00|15.00|Credit Card|Brown, Ann" }));
            Assert.That(Totals(payments), Is.EqualTo(new[] { "110.00", "40.00", "70.00" }));
            Check(payments, "rdSecondFilter");
            Pick(payments, "cmbSecondFilter", "Smith, John");
            // Under the Smith, John filter, 65.00 is 25.00 paid plus 40.00 unpaid.
            Assert.That(Totals(payments), Is.EqualTo(new[] { "65.00", "25.00", "40.00" }));

            // A column the user widens keeps that width once the view is closed.
            Field<System.Windows.Forms.DataGridView>(payments, "dgDetails").Columns["AmountPaid"].Width = 190;
            Click(payments, "btnClose");
            // The stored setting comes back as the text "190".
            Assert.That(StartTests.Setting("View Payments Amount Paid Width"), Is.EqualTo("190"));
        }

        [Test]
        public void ViewExpensesFiltersEditsAndDeletes()
        {
            BaseControl expenses = Open(ControlType.ViewExpenses);
            // Totals are amount, paid and unpaid: 100.00 + 50.00, 100.00 + 0.00, and 0.00 + 50.00.
            Assert.That(Grid(expenses), Is.EqualTo(new[] { Day(10) + "|100.00|100.00|Diesel|Fuel|Shell Ltd", Day(6) + "|50.00|0.00|Cover|Insurance|Aviva" }));
            Assert.That(Totals(expenses), Is.EqualTo(new[] { "150.00", "100.00", "50.00" }));
            Check(expenses, "rdThridFilter");
            Pick(expenses, "cmbThirdFilter", "Insurance");
            Assert.That(Totals(expenses), Is.EqualTo(new[] { "50.00", "0.00", "50.00" }));

            using (MessageBoxes boxes = new MessageBoxes())
            {
                boxes.Answer = "Yes";
                Select(expenses, 0);
                Click(expenses, "btnDelete");
            }
            // Deleting the single Insurance row leaves one expense in the table, and the grid
            // empties because the Insurance filter still applies.
            Assert.That(Count("SELECT COUNT(*) FROM EXPENDITURE"), Is.EqualTo(1));
            Assert.That(Grid(expenses), Is.Empty);
            Check(expenses, "rdFirstFilter");
            // Going back to the first filter shows the remaining fuel expense, fully paid.
            Assert.That(Totals(expenses), Is.EqualTo(new[] { "100.00", "100.00", "0.00" }));

            ControlType sentAs = ControlType.None;
            expenses.OnSendInformation += (sender, e) => sentAs = e.FirstParamenter;
            Select(expenses, 0);
            Click(expenses, "btnEdit");
            Assert.That(sentAs, Is.EqualTo(ControlType.ViewExpenses));
            Assert.That(Top(), Is.InstanceOf<Expenses>());
            Assert.That(Top().InformationMode, Is.EqualTo(CommonUtilities.Mode.Edit));
            Click(Top(), "btnClose");
        }
    }
}

/*
 * Provides a shared fixture and helpers for the list, report and preview screens, and the tests
 * that use them. Before each test a main window is created, and the contact, journey, expenditure
 * and payment tables are emptied and refilled with fixed rows dated relative to today. The static
 * print flags of three screens are also cleared. Screens are opened through the window's own
 * change handler and are then reached as the top of its private screen stack, so each helper acts
 * on whatever screen is on top at that moment. Grids, header totals, radio buttons, combo boxes
 * and previews are read and driven through private fields found by reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using EvmeNia.Forms;
using Mono.Data.Sqlite;
using NUnit.Framework;
using ControlType = EvmeNia.Common.Utilities.UIControlFactory.ControlType;

namespace EvmeNia.Tests
{
    /// <summary>
    /// The lists and reports on a known set of rows: two clients (Smith owes 30 from before the
    /// period), two drivers, two suppliers; in the last 30 days four journeys worth 110, 40 of
    /// them paid (25 two days ago, 15 today), and two bills, Fuel 100 paid four days ago and
    /// Insurance 50 unpaid. Each screen is opened from the main window as the menu opens it.
    /// </summary>
    public abstract class ReportScreens
    {
        /// <summary>
        /// Holds the current test's main window. It is static so the static helpers can reach its
        /// screen stack.
        /// </summary>
        internal static StartUp Window;

        [SetUp]
        public void OpenMainWindow()
        {
            // Passing true lets a non-public parameterless constructor be used.
            Window = (StartUp)Activator.CreateInstance(typeof(StartUp), true);
            Rows();
            // As in a freshly started program, no screen has a print pending.
            QuickInputScreen.Quick_Screen_Status = DailyReport.DriverPrintStatus = ViewDetails.str_income_expensessummary_status = 0;
        }

        [TearDown]
        public void CloseMainWindow()
        {
            Window.Dispose();
        }

        /// <summary>
        /// Dates are counted back from today, so each row keeps the same age in days whatever day
        /// the tests run. day[i] is a quoted SQL literal for midnight i days ago, and index 40
        /// places INV4 well before the 30-day period.
        /// </summary>
        internal static void Rows()
        {
            string[] day = new string[41];
            for (int i = 0; i < day.Length; i++)
            {
                day[i] = "'" + DateTime.Today.AddDays(-i).ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }
            using (SqliteConnection connection = StartTests.Database())
            {
                // The tables are emptied first so the fixed IDs can be inserted again in every
                // test. Each placeholder picks a day from the array: {5} is five days ago, and {0}
                // is today.
                new SqliteCommand(string.Format(@"DELETE FROM JOURNEY; DELETE FROM EXPENDITURE; DELETE FROM PAYMENTS; DELETE FROM CONTACTS;
INSERT INTO CONTACTS (ID, CLIENT_ID, FIRST_NAME, LAST_NAME, COMPANY_NAME, ADDRESS_1, E_MAIL, CONTACT_TYPE_ID) VALUES
 (1, 'CL1', 'John', 'Smith', NULL, '2 Mill Lane', 'john@example.com', 41), (2, 'CL2', 'Ann', 'Brown', NULL, '5 Park Road', NULL, 41),
 (3, 'DR1', 'Dave', 'Driver', NULL, NULL, NULL, 42), (4, 'DR2', 'Tom', 'Jones', NULL, NULL, NULL, 42),
 (5, 'SU1', NULL, NULL, 'Shell Ltd', NULL, NULL, 43), (6, 'SU2', NULL, NULL, 'Aviva', NULL, NULL, 43);
INSERT INTO JOURNEY (ID, JOURNEY_DATE, JOURNEY_TIME, CLIENT_CONTACT_ID, DRIVER_CONTACT_ID, INVOICE_TO_CONTACT_ID, PASSENGERS, JOURNEY_FROM, DESTINATION, PRICE, OCC, TOTAL, PAYMENT_METHOD_ID, PAYMENT_DATE, PAYMENT_FULLY_PAID, INVOICE_NUMBER) VALUES
 (1, {5}, '09:30 AM', 1, 3, 1, '2', 'Home', 'Airport', 20, 5, 25, 44, {2}, 1, 'INV1'),
 (2, {3}, '02:15 PM', 1, 4, 1, '1', 'Office', 'Station', 40, 0, 40, NULL, NULL, 0, 'INV2'),
 (3, {0}, '10:00 AM', 2, 3, 2, '3', 'Hotel', 'Theatre', 30, 0, 30, NULL, NULL, 0, 'INV3'),
 (4, {40}, '11:00 AM', 1, 3, 1, '1', 'Home', 'Office', 30, 0, 30, NULL, NULL, 0, 'INV4'),
 (5, {0}, '04:00 PM', 2, 4, 2, '1', 'Theatre', 'Home', 15, 0, 15, 46, {0}, 1, 'INV5');
INSERT INTO EXPENDITURE (ID, EXPENDITURE_DATE, SUPPLIER_CONTACT_ID, EXPENDITURE_CATEGORY_ID, AMOUND_PAYBLE, NARRATION, PAYMENT_FULLY_PAID) VALUES
 (1, {10}, 5, 60, 100, 'Diesel', 1), (2, {6}, 6, 61, 50, 'Cover', 0);
INSERT INTO PAYMENTS (ID, EXPENDITURE_ID, NARRATIVE, PAYMENT_METHOD_ID, PAYMENT_DATE, AMOUNT_PAID) VALUES
 (1, 1, 'Diesel', 44, {4}, 100), (2, 2, 'Cover', NULL, NULL, 0);", day), connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Opens a screen from the screen on top, as the menu and the screens do, and loads it as
        /// the shown window would.
        /// </summary>
        internal static BaseControl Open(ControlType controlType)
        {
            // The screen on top raises the change that pushes the new screen in Read mode. OnLoad
            // is then called by hand on the new top to run its loading, as showing it would.
            StartTests.Call(Top(), "OnChangeControlTypeEvent", controlType, CommonUtilities.Mode.Read);
            StartTests.Call(Top(), "OnLoad", EventArgs.Empty);
            return Top();
        }

        internal static BaseControl Top()
        {
            // The window keeps its open screens in a private Stack, and Peek returns the most
            // recently opened one without removing it.
            return (BaseControl)((Stack)typeof(StartUp).GetField("m_UIControls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window)).Peek();
        }

        internal static T Field<T>(object target, string name)
        {
            // Starts at the runtime type and climbs through its base types, with DeclaredOnly,
            // because GetField does not return private fields declared on a base class. If no type
            // declares the field, MissingFieldException names the runtime type and the field.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Clicks a button once the messages already queued are handled, as a user's click is.
        /// </summary>
        internal static void Click(object screen, string button)
        {
            // The queued messages are handled first, so work posted by an earlier step, such as a
            // filter change, is done before the click handler runs.
            Application.DoEvents();
            StartTests.Call(screen, button + "_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// The grid's rows, one string per row with its shown cells joined by "|".
        /// </summary>
        internal static List<string> Grid(BaseControl screen)
        {
            List<string> rows = new List<string>();
            // FormattedValue gives amounts and dates as the grid shows them, for example 25.00.
            // Hidden columns are skipped so each row string matches what a user sees.
            foreach (DataGridViewRow row in Field<DataGridView>(screen, "dgDetails").Rows)
            {
                List<string> cells = new List<string>();
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.OwningColumn.Visible)
                    {
                        cells.Add(Convert.ToString(cell.FormattedValue));
                    }
                }
                rows.Add(string.Join("|", cells.ToArray()));
            }
            return rows;
        }

        /// <summary>
        /// The header's totals: inflow, outflow and net balance.
        /// </summary>
        internal static string[] Totals(BaseControl screen)
        {
            ViewDetailsHeader header = Field<ViewDetailsHeader>(screen, "viewDetailsHeader");
            return new string[] { Field<Label>(header, "lblTotalInflowValue").Text, Field<Label>(header, "lblTotalOutflowValue").Text, Field<Label>(header, "lblNetBalanceValue").Text };
        }

        internal static void Check(BaseControl screen, string radio)
        {
            // The filter radio buttons and combo boxes belong to the screen's header control, so
            // the field is looked up on the header, not on the screen.
            Field<RadioButton>(Field<ViewDetailsHeader>(screen, "viewDetailsHeader"), radio).Checked = true;
            Application.DoEvents();
        }

        internal static void Pick(BaseControl screen, string combo, string text)
        {
            ComboBox box = Field<ComboBox>(Field<ViewDetailsHeader>(screen, "viewDetailsHeader"), combo);
            // FindStringExact returns -1 when no item matches, and setting SelectedIndex to -1
            // clears the selection rather than failing.
            box.SelectedIndex = box.FindStringExact(text);
            Application.DoEvents();
        }

        internal static void Select(BaseControl screen, int row)
        {
            DataGridView grid = Field<DataGridView>(screen, "dgDetails");
            // Clearing first leaves only this row selected.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        /// <summary>
        /// The preview's tree (one entry per client, supplier or driver) and its report text.
        /// </summary>
        internal static string Preview(BaseControl viewer, out List<string> groups)
        {
            groups = new List<string>();
            // The tree's root holds one child per group, so only the root's children are listed,
            // not the root itself.
            foreach (TreeNode node in Field<TreeView>(viewer, "tvwGroupDetails").Nodes[0].Nodes)
            {
                groups.Add(node.Text);
            }
            // The report text is taken from the first child control of the screen's
            // reportViewerHandler field.
            return Field<Control>(viewer, "reportViewerHandler").Controls[0].Text;
        }

        /// <summary>
        /// A day of the period as the lists show it (the date-format setting): n days before today.
        /// </summary>
        internal static string Day(int n)
        {
            return DateTime.Today.AddDays(-n).ToString("dd/MM/yyyy");
        }

    }

    /// <summary>
    /// Each test starts from the rows that Rows writes and opens its screens from the main window,
    /// as the menu does.
    /// </summary>
    public class ReportsTests : ReportScreens
    {
        [Test]
        public void ClientReportShowsAClientsInvoicesAndPreviewsThem()
        {
            BaseControl report = Open(ControlType.ClientReport);
            // Journeys INV1, INV2, INV3 and INV5 fall in the period; INV4, forty days old, does
            // not.
            Assert.That(Grid(report), Has.Count.EqualTo(4));
            // Inflow 110 is 25 + 40 + 30 + 15, outflow 40 is the paid 25 + 15, and the net 70 is
            // what is still owed.
            Assert.That(Totals(report), Is.EqualTo(new[] { "110.00", "40.00", "70.00" }));

            Check(report, "rdSecondFilter");
            Pick(report, "cmbSecondFilter", "Smith, John");
            Assert.That(Grid(report), Is.EqualTo(new[] { "INV1|" + Day(5) + "|" + Day(2) + "|25.00|Yes|Cash", "INV2|" + Day(3) + "||40.00|No|" }));
            // For Smith alone, INV1 (25, paid) and INV2 (40, unpaid) give 65 in, 25 paid and 40
            // owed.
            Assert.That(Totals(report), Is.EqualTo(new[] { "65.00", "25.00", "40.00" }));

            Select(report, 0);
            Click(report, "btnPrint");
            List<string> clients;
            string text = Preview(Top(), out clients);
            Assert.That(clients, Is.EqualTo(new[] { "Smith, John" }));
            // The preview is grouped under Smith alone, and its data table carries both of his
            // invoices.
            Assert.That(text, Does.Contain("DataProvider_CLIENT_REPORTS_TABLE: 2 rows").And.Contain("INV2"));
        }

        [Test]
        public void IncomeAndExpensesListInCashAndAccrualFormat()
        {
            BaseControl list = Open(ControlType.IncomeAndExpensesList);
            // Cash format lists money by the day it moved: the Fuel payment four days ago, then
            // the paid journeys, 25 on day 2 and 15 today. That gives 40 in, 100 out and -60.
            Assert.That(Grid(list), Is.EqualTo(new[] { Day(4) + "  00:00|0.00|100.00|(Shell Ltd)|Fuel", Day(2) + "  09:30|25.00|0.00|Smith, John|2", Day(0) + "  16:00|15.00|0.00|Brown, Ann|1" }));
            Assert.That(Totals(list), Is.EqualTo(new[] { "40.00", "100.00", "-60.00" }));

            Check(list, "rdSecondFilter");
            // Accrual format lists every journey and bill in the period by its own date: four
            // journeys worth 110 and bills of 100 and 50, so the net is 110 - 150 = -40.
            Assert.That(Grid(list), Has.Count.EqualTo(6));
            Assert.That(Totals(list), Is.EqualTo(new[] { "110.00", "150.00", "-40.00" }));

            Select(list, 0);
            Click(list, "btnPrint");
            // The print screen on top shows the accrual totals as four label and value rows.
            Assert.That(Grid(Top()), Is.EqualTo(new[] { "Format|Accrual", "Total Income|110.00", "Total Expenses|150.00", "Net|-40.00" }));
        }

        [Test]
        public void IncomeAndExpensesSummaryTotalsEachCategory()
        {
            BaseControl summary = Open(ControlType.IncomeAndExpensesSummary);
            // In cash format only money paid within the period counts: 40 of income and the 100
            // Fuel payment. The unpaid Insurance bill gets no row.
            Assert.That(Grid(summary), Is.EqualTo(new[] { "Income|40.00", "Fuel|100.00" }));

            // The weekly summary covers the summary's period; the summary then prints its own totals.
            Select(summary, 0);
            Click(summary, "btnYearwisesummary");
            // The weekly summary opened by the button is loaded by hand, as Open would do.
            StartTests.Call(Top(), "OnLoad", EventArgs.Empty);
            Assert.That(Field<DateTimePicker>(Top(), "dtFrom").Value.Date, Is.EqualTo(DateTime.Today.AddDays(-30)));
            // One row a week (weeks begin on Monday) for the journeys and bills of days 0, 3, 5, 6 and 10.
            int weeks = new[] { 0, 3, 5, 6, 10 }.Select(day => DateTime.Today.AddDays(-day)).Select(date => date.AddDays(-(((int)date.DayOfWeek + 6) % 7))).Distinct().Count();
            Assert.That(Grid(Top()), Has.Count.EqualTo(weeks));
            Click(Top(), "btnClose");
            // Print is pressed once the weekly summary is closed, so these cash totals come from
            // the summary screen itself.
            Click(summary, "btnPrint");
            Assert.That(Grid(Top()), Is.EqualTo(new[] { "Format|Cash", "Total Income|40.00", "Total Expenses|100.00", "Net|-60.00" }));
            Click(Top(), "btnClose");

            Check(summary, "rdSecondFilter");
            // In accrual format the unpaid Insurance bill appears, and income rises to all 110
            // invoiced.
            Assert.That(Grid(summary), Is.EqualTo(new[] { "Income|110.00", "Fuel|100.00", "Insurance|50.00" }));
            Assert.That(Totals(summary), Is.EqualTo(new[] { "110.00", "150.00", "-40.00" }));

            ControlType opened = ControlType.None;
            summary.OnChangeControlType += (sender, e) => opened = e.FirstParamenter;
            Select(summary, 0);
            Click(summary, "btnYearwisesummary");
            // In accrual format the same button opens SubmittoAcc instead, and the change event
            // records which screen was asked for.
            Assert.That(opened, Is.EqualTo(ControlType.SubmittoAcc));
            // The period start is left in a static field as a dd/MM/yyyy string, thirty days
            // before now.
            Assert.That(ViewDetails.str_income_expense_from, Is.EqualTo(DateTime.Now.AddDays(-30).ToString("dd/MM/yyyy")));
        }

        [Test]
        public void MonthlyStatementsBringForwardTheUnpaidAndPreviewEachClient()
        {
            BaseControl statements = Open(ControlType.PrintMonthlyStatements);
            // Each row holds the client, the unpaid amount in the period, the amount brought
            // forward and the total due. Brown owes 30 for today's journey; Smith owes 40 for INV2
            // plus 30 for INV4, which was made before the period.
            Assert.That(Grid(statements), Is.EqualTo(new[] { "Brown, Ann|30.00|0.00|30.00", "Smith, John|40.00|30.00|70.00" }));

            Select(statements, 0);
            Click(statements, "btnPrint");
            List<string> clients;
            string text = Preview(Top(), out clients);
            // The preview lists Smith before Brown, the reverse of the grid's order.
            Assert.That(clients, Is.EqualTo(new[] { "Smith, John", "Brown, Ann" }));
            Assert.That(text, Does.Contain("prmClientName: Smith, John").And.Contain("prmStartDate: " + DateTime.Now.AddDays(-30).ToString("dd/MM/yyyy")));
            // INV1 (20.00 fare, 5.00 other charges, paid) after 30.00 left unpaid before the period.
            DataRowView first = ((DataView)Field<Microsoft.Reporting.WinForms.ReportViewer>(Top(), "reportViewerHandler").LocalReport.DataSources[0].Value)[0];
            // The values are compared as integers, so the cells hold whole numbers rather than the
            // grid's formatted text.
            Assert.That(new[] { first["INVOICE_NUMBER"], first["BROUGHT_FORWORD"], first["AMOUNT_DUE"] }, Is.EqualTo(new object[] { "INV1", 30, 30 }));

            Click(Top(), "btnClose");
            // After the preview closes, a Summaryreport is on top, holding the same statement
            // rows.
            Assert.That(Top(), Is.InstanceOf<Summaryreport>());
            Assert.That(Grid(Top()), Is.EqualTo(new[] { "Brown, Ann|30.00|0.00|30.00", "Smith, John|40.00|30.00|70.00" }));
        }

        [Test]
        public void PreviewGroupsPaymentsByClientAndPaidExpensesBySupplier()
        {
            BaseControl payments = Open(ControlType.ViewPayments);
            Select(payments, 0);
            Click(payments, "btnPrint");
            List<string> groups;
            Preview(Top(), out groups);
            // The payments preview has one group per client with a paid journey: Smith for INV1
            // and Brown for INV5.
            Assert.That(groups, Is.EqualTo(new[] { "Smith, John", "Brown, Ann" }));
            Click(Top(), "btnClose");
            Click(Top(), "btnClose");

            BaseControl expenses = Open(ControlType.ViewExpenses);
            Select(expenses, 0);
            Click(expenses, "btnPrint");
            string text = Preview(Top(), out groups);
            // Only Shell Ltd has a paid bill, so it is the only supplier group, while the totals
            // cover both bills: 150 payable and 100 paid.
            Assert.That(groups, Is.EqualTo(new[] { "Shell Ltd" }));
            Assert.That(text, Does.Contain("prmTotalExpensesAmount: 150").And.Contain("prmTotalExpensesePaid: 100"));
        }

        [Test]
        public void DailyReportShowsTheDaysJourneysPerDriverAndPrintsThem()
        {
            // A journey at half past midnight is placed at 00:30, not at noon.
            using (SqliteConnection connection = StartTests.Database())
            {
                // Adds a journey for today at 12:30 AM with client 1 and driver 3.
                new SqliteCommand("INSERT INTO JOURNEY (ID, JOURNEY_DATE, JOURNEY_TIME, CLIENT_CONTACT_ID, DRIVER_CONTACT_ID, TOTAL) VALUES (6, '" + DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "', '12:30 AM', 1, 3, 10)", connection).ExecuteNonQuery();
            }
            BaseControl daily = Open(ControlType.DailyReport);
            // Today's appointments are INV5 at 16:00, INV3 at 10:00 and the added journey at
            // 00:30, in that order.
            Assert.That(Field<List<Calendar.Appointment>>(daily, "m_Appointments").ConvertAll(a => a.StartDate.TimeOfDay.ToString()), Is.EqualTo(new[] { "16:00:00", "10:00:00", "00:30:00" }));

            ComboBox drivers = Field<ComboBox>(daily, "cmbselectclient");
            drivers.SelectedIndex = drivers.FindStringExact("Jones, Tom");
            // Filtering to Tom Jones leaves only his journey today, INV5.
            Assert.That(Field<List<Calendar.Appointment>>(daily, "m_Appointments"), Has.Count.EqualTo(1));

            Click(daily, "btnPrint");
            Assert.That(Top(), Is.InstanceOf<Summaryreport>());
            // Printing shows that one journey as a single row of a Summaryreport.
            Assert.That(Grid(Top()), Is.EqualTo(new[] { "04:00 PM|Tom Jones|Ann Brown|1|Theatre|Home|15.00" }));
        }

        [Test]
        public void SummaryreportShowsWhatEachScreenLeavesToPrint()
        {
            BaseControl journeys = Open(ControlType.ViewJourney);
            Check(journeys, "rbNonPaid");
            Select(journeys, 0);
            Click(journeys, "btnPrint");
            // Of the unpaid journeys listed, the first row, INV2 from three days ago, is printed
            // on its own.
            Assert.That(Grid(Top()), Is.EqualTo(new[] { "INV2|" + DateTime.Today.AddDays(-3).ToString("dd/MM/yyyy") + "|John Smith|1|Office|Station|40.00|No" }));
            Click(Top(), "btnClose");
            Click(journeys, "btnPrintall");
            // Print all takes both listed unpaid journeys, INV2 and INV3, and adds a Total row of
            // 40 + 30 = 70.
            Assert.That(Grid(Top()), Has.Count.EqualTo(3).And.Contains("Total||||||70.00|"));
            Click(Top(), "btnClose");
            Click(journeys, "btnClose");

            BaseControl summary = Open(ControlType.IncomeAndExpensesSummary);
            Select(summary, 0);
            Click(summary, "btnPrint");
            // The summary's cash totals match those in the summary test: 40 in, 100 out and -60
            // net.
            Assert.That(Grid(Top()), Is.EqualTo(new[] { "Format|Cash", "Total Income|40.00", "Total Expenses|100.00", "Net|-60.00" }));
            Click(Top(), "btnClose");
            Click(summary, "btnClose");

            // The week's figures as the quick input sheet's Print leaves them.
            QuickInputScreen.Quick_Screen_Status = 1;
            // This week start and the amounts below are static strings that Summaryreport reads
            // when the flag is 1.
            QuickInputScreen.begin_date = "07/12/2026";
            QuickInputScreen.mon1 = "15.00";
            QuickInputScreen.total1 = QuickInputScreen.Weekly_Detailed_Total1 = "15.00";
            QuickInputScreen.me = QuickInputScreen.totalexp = "4.50";
            QuickInputScreen.Add_Note = "Tyres next week";
            // Opening Summaryreport with the flag at 1 builds the weekly table from these fields:
            // nine rows, including Monday's 15.00 and 4.50 and the week total.
            BaseControl week = Open(ControlType.Summaryreport);
            Assert.That(Grid(week), Has.Count.EqualTo(9).And.Contains("Monday|15.00|4.50").And.Contains("Week Total|15.00|4.50"));
            Assert.That(Field<string>(week, "m_Note"), Is.EqualTo("Tyres next week"));
            // Building the weekly table clears the flag back to 0.
            Assert.That(QuickInputScreen.Quick_Screen_Status, Is.EqualTo(0));
        }

        [Test]
        public void DriverReportListsTheDayAndPreviewsItByDriver()
        {
            // No menu item opens the driver report; it is shown as the main window shows a screen.
            BaseControl drivers = TestProgram.Screen<DriverReport>(ControlType.DriverReport, CommonUtilities.Mode.Read);
            // The screen is handed straight to ShowControl and then loaded by hand, as Open does.
            Window.ShowControl(drivers);
            StartTests.Call(drivers, "OnLoad", EventArgs.Empty);
            // There are two rows, one per journey made today: INV3 with Dave Driver and INV5 with
            // Tom Jones.
            Assert.That(Field<DataGridView>(drivers, "dgDetails").Rows, Has.Count.EqualTo(2));

            Click(drivers, "btnPrint");
            List<string> groups;
            Preview(Top(), out groups);
            // Each driver with a journey today gets one group in the preview.
            Assert.That(groups, Is.EqualTo(new[] { "Driver, Dave", "Jones, Tom" }));
        }
    }
}

/*
 * Drives the weekly quick input sheet through its private controls and handlers, found by
 * reflection, and checks what the sheet shows, what it saves to the SQLite tables and what it
 * hands to other screens. Each test opens a new sheet on a shown form and picks a week with Week.
 * It then enters takings through Takings and expenses through Expense, and reads back the sheet's
 * fields or queries the tables with Scalar. Dialogs the sheet opens are answered by WhenShown,
 * which must be set up before the handler that opens them is called. Message boxes are captured by
 * Save or by a MessageBoxes scope, and the sheet's static print flag, which other screens read, is
 * reset after every test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    /// <summary>
    /// The weekly quick input sheet as the menu opens it. Each test works on a week of its own in
    /// 2031, so the rows it writes are its own.
    /// </summary>
    public class QuickInputTests
    {
        /// <summary>
        /// Gives the sheet a shown parent form; disposing this form in CloseSheet also disposes the
        /// sheet it contains.
        /// </summary>
        private Form m_Host;
        /// <summary>
        /// A new sheet is created before each test, and the helpers reach its private fields
        /// through this reference by name.
        /// </summary>
        private QuickInputScreen m_Sheet;

        /// <summary>
        /// Creates the sheet in New mode, places it on a form and shows it, then handles the
        /// pending messages so the controls exist and are settled before a test touches them.
        /// </summary>
        [SetUp]
        public void OpenSheet()
        {
            m_Sheet = TestProgram.Screen<QuickInputScreen>(UIControlFactory.ControlType.QuickInputScreen, CommonUtilities.Mode.New);
            m_Host = new Form();
            m_Host.Controls.Add(m_Sheet);
            m_Host.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The weekly print flag is cleared as the print screen clears it once it has read it.
        /// </summary>
        [TearDown]
        public void CloseSheet()
        {
            m_Host.Dispose();
            QuickInputScreen.Quick_Screen_Status = 0;
        }

        /// <summary>
        /// Reads a private instance field of the sheet by name. A misspelt name makes GetField
        /// return null and the call fail with a NullReferenceException, and a wrong T fails the
        /// cast.
        /// </summary>
        private T Get<T>(string name)
        {
            return (T)typeof(QuickInputScreen).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_Sheet);
        }

        /// <summary>
        /// Reads the field as the Control base class, so text boxes, labels and pickers are read
        /// alike.
        /// </summary>
        private string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        /// <summary>
        /// Only the date is set. The tests then read the Monday-to-Sunday range the sheet derives
        /// from it: 8 January 2031, a Wednesday, gives 06/01 to 12/01.
        /// </summary>
        private void Week(int month, int day)
        {
            Get<DateTimePicker>("SelectDateTimePicker").Value = new DateTime(2031, month, day);
        }

        /// <summary>
        /// The text is set first and the box's Leave handler is run afterwards, as when a user tabs
        /// away. The sheet reformats and totals only then, so 10 reads back as 10.00.
        /// </summary>
        private void Takings(string box, string amount)
        {
            Get<TextBox>(box).Text = amount;
            StartTests.Call(m_Sheet, box + "_Leave", null, EventArgs.Empty);
        }

        /// <summary>
        /// Types an amount into the expense grid as a user ends a cell edit.
        /// </summary>
        private void Expense(string category, int day, string amount)
        {
            DataGridView grid = Get<DataGridView>("DGVExpense");
            // Finds the row whose first cell holds the category name, and First throws if the
            // category is not in the grid. The column index is the day of the week, where 1 is
            // Monday, as the save test shows.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == category);
            grid.CurrentCell = row.Cells[day];
            // The begin and end handlers run in the order the grid raises them around an edit, and
            // the new value is written between them.
            StartTests.Call(m_Sheet, "DGVExpense_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(day, row.Index));
            row.Cells[day].Value = amount;
            StartTests.Call(m_Sheet, "DGVExpense_CellEndEdit", grid, new DataGridViewCellEventArgs(day, row.Index));
        }

        /// <summary>
        /// Clicks Save and returns the one message it raised; Single fails the test if no box, or
        /// more than one, was shown.
        /// </summary>
        private string Save()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                StartTests.Call(m_Sheet, "btnsave_Click", null, EventArgs.Empty);
                return boxes.Shown.Single();
            }
        }

        /// <summary>
        /// Runs one SQL command on a new connection and returns the first column of the first row.
        /// Some tests also send INSERT batches through it and ignore the result.
        /// </summary>
        private static object Scalar(string sql)
        {
            using (SqliteConnection connection = StartTests.Database())
            {
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns the arguments of the last OnChangeControlType raised during the click, or null
        /// if the click raised none.
        /// </summary>
        private UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> Opened(string button)
        {
            UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> opened = null;
            m_Sheet.OnChangeControlType += delegate(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> e) { opened = e; };
            StartTests.Call(m_Sheet, button, null, EventArgs.Empty);
            return opened;
        }

        /// <summary>
        /// Acts on the dialog of type T as soon as it shows.
        /// </summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // The dialog does not exist until the handler called after this method opens it, so a
            // timer polls for it every 50 ms on the UI thread.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // The timer is disposed before act runs, so the action runs once, for the
                    // first visible dialog of type T.
                    timer.Dispose();
                    act(dialog);
                }
            };
            timer.Start();
        }

        [Test]
        public void PickingOrSteppingAWeekShowsMondayToSundayAndTextIsRefused()
        {
            Week(1, 8);
            Assert.That(Text("txtMondate") + " " + Text("txtSunDate"), Is.EqualTo("06/01 12/01"));
            // Stepping back one week from 6 to 12 January moves the range to Monday 30 December
            // 2030 through Sunday 5 January.
            StartTests.Call(m_Sheet, "btnweekback_Click", null, EventArgs.Empty);
            Assert.That(Get<DateTimePicker>("Fromdatepicker").Value.Date, Is.EqualTo(new DateTime(2030, 12, 30)));
            Assert.That(Text("txtSunDate"), Is.EqualTo("05/01"));

            // After the handler runs, Handled is true, which means the key press was refused and
            // does not reach the box.
            KeyPressEventArgs key = new KeyPressEventArgs('x');
            using (MessageBoxes boxes = new MessageBoxes())
            {
                StartTests.Call(m_Sheet, "txtMon_KeyPress", null, key);
                Assert.That(boxes.Shown, Is.EqualTo(new[] { "Please enter numeric values only." }));
            }
            Assert.That(key.Handled);

            // A lone decimal point, which the key filter lets through, leaves the day box quietly.
            Get<TextBox>("txtMon").Text = ".";
            Assert.DoesNotThrow(() => StartTests.Call(m_Sheet, "txtMon_Validated", null, EventArgs.Empty));
        }

        [Test]
        public void ASundayEndsItsWeek()
        {
            // 19 January 2031 is itself a Sunday, so the week runs back to Monday 13 January
            // rather than forward.
            Week(1, 19);
            Assert.That(Get<DateTimePicker>("Fromdatepicker").Value.Date, Is.EqualTo(new DateTime(2031, 1, 13)));
            Assert.That(Get<DateTimePicker>("Todatepicker").Value.Date, Is.EqualTo(new DateTime(2031, 1, 19)));
        }

        [Test]
        public void TotalsFollowEachEdit()
        {
            // Wednesday 22 January 2031 gives a week of 20 to 26 January.
            Week(1, 22);
            Takings("txtMon", "10");
            Takings("txtWed", "20.5");
            // Both income totals are 10 + 20.5 = 30.50 once both Leave handlers have run.
            Assert.That(Text("txtMon") + " " + Text("txtWeeklyIncTotal") + " " + Text("txtTotal_Income"), Is.EqualTo("10.00 30.50 30.50"));
            Expense("Fuel", 1, "12.5");
            Expense("Fuel", 3, "2");
            Expense("Parking", 2, "7.5");
            // Fuel 12.5 + 2 and Parking 7.5 give 22.00 across the grid.
            Assert.That(Text("txtTotal"), Is.EqualTo("22.00"));

            // A lone decimal point, which the grid's key filter lets through, counts as nothing;
            // a category name whose edit ends stays.
            Expense("Fuel", 2, ".");
            DataGridView grid = Get<DataGridView>("DGVExpense");
            Assert.That(grid.CurrentCell.Value + " " + Text("txtTotal"), Is.EqualTo("0.00 22.00"));
            // Cell (0, 0) belongs to the heading row, which holds "Detailed Expenses" rather than
            // a category.
            StartTests.Call(m_Sheet, "DGVExpense_CellBeginEdit", grid, new DataGridViewCellCancelEventArgs(0, 0));
            StartTests.Call(m_Sheet, "DGVExpense_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 0));
            Assert.That(grid.Rows[0].Cells[0].Value, Is.EqualTo("Detailed Expenses"));
        }

        [Test]
        public void SaveWritesTakingsAsJourneysAndExpensesAsPaidExpenses()
        {
            // 5 February 2031 is a Wednesday, so Monday is 3 February: txtMon and grid column 1
            // fall on the 3rd, and txtWed and column 3 fall on the 5th.
            Week(2, 5);
            Takings("txtMon", "100");
            Takings("txtWed", "50.5");
            Expense("Fuel", 1, "20");
            Expense("Parking", 3, "5");
            Assert.That(Save(), Is.EqualTo("Saved successfully."));

            // Each non-zero day's takings becomes a fully paid journey whose client and driver
            // contacts have the first names Daily Takings and AllDrivers.
            Assert.That(Scalar("SELECT group_concat(J.PRICE || ' ' || C.FIRST_NAME || ' ' || D.FIRST_NAME || ' ' || J.PAYMENT_FULLY_PAID, ', ') FROM JOURNEY J JOIN CONTACTS C ON C.ID = J.CLIENT_CONTACT_ID JOIN CONTACTS D ON D.ID = J.DRIVER_CONTACT_ID WHERE J.JOURNEY_DATE LIKE '2031-02-0%' AND J.PRICE > 0 ORDER BY J.JOURNEY_DATE"),
                Is.EqualTo("100.0 Daily Takings AllDrivers 1, 50.5 Daily Takings AllDrivers 1"));
            // The range covers 3 to 9 February, so seven distinct invoice numbers mean a journey
            // was written for every day of the week, including days with no takings.
            Assert.That(Scalar("SELECT count(DISTINCT INVOICE_NUMBER) FROM JOURNEY WHERE JOURNEY_DATE BETWEEN '2031-02-03' AND '2031-02-10'"), Is.EqualTo(7));
            // Each expense amount becomes an expenditure with a payment of the same amount and the
            // supplier AllSuppliers, dated on its grid column's day.
            Assert.That(Scalar("SELECT group_concat(substr(E.EXPENDITURE_DATE, 1, 10) || ' ' || I.ITEM_VALUE || ' ' || P.AMOUNT_PAID || ' ' || C.FIRST_NAME, ', ') FROM EXPENDITURE E JOIN COMMON_ITEMS I ON I.ID = E.EXPENDITURE_CATEGORY_ID JOIN PAYMENTS P ON P.EXPENDITURE_ID = E.ID JOIN CONTACTS C ON C.ID = E.SUPPLIER_CONTACT_ID WHERE E.EXPENDITURE_DATE LIKE '2031-02-0%' ORDER BY E.EXPENDITURE_DATE"),
                Is.EqualTo("2031-02-03 Fuel 20.0 AllSuppliers, 2031-02-05 Parking 5.0 AllSuppliers"));
        }

        [Test]
        public void SavingTheSameWeekAgainUpdatesItsRows()
        {
            // The week runs from Monday 10 to Sunday 16 February.
            Week(2, 12);
            Takings("txtMon", "100");
            Expense("Fuel", 1, "20");
            Save();
            Takings("txtMon", "120");
            Expense("Fuel", 1, "25");
            Save();
            // Seven journeys summing to 120 rather than 220 after two saves show that the second
            // save rewrote the week's journeys instead of adding new ones.
            Assert.That(Scalar("SELECT count(*) || ' ' || sum(PRICE) FROM JOURNEY WHERE JOURNEY_DATE BETWEEN '2031-02-10' AND '2031-02-17'"), Is.EqualTo("7 120.0"));
            // One expenditure for Monday with 25 payable and 25 paid shows that the earlier 20 was
            // replaced, not added to.
            Assert.That(Scalar("SELECT count(*) || ' ' || sum(E.AMOUND_PAYBLE) || ' ' || sum(P.AMOUNT_PAID) FROM EXPENDITURE E JOIN PAYMENTS P ON P.EXPENDITURE_ID = E.ID WHERE E.EXPENDITURE_DATE LIKE '2031-02-10%'"), Is.EqualTo("1 25.0 25.0"));
        }

        [Test]
        public void CashFormatShowsJourneysOnTheirPaymentDayAndAccrualOnTheirJourneyDay()
        {
            // Seeds a paid journey made on Tuesday 18 February and paid on Thursday 20 February,
            // both in the week of Wednesday the 19th.
            Scalar("INSERT INTO CONTACTS (CLIENT_ID, FIRST_NAME, CONTACT_TYPE_ID, INACTIVE) VALUES ('QI1', 'Quick Client', 41, 0);"
                + "INSERT INTO JOURNEY (JOURNEY_DATE, CLIENT_CONTACT_ID, PAYMENT_DATE, PAYMENT_FULLY_PAID, TOTAL) VALUES ('2031-02-18 10:00:00', last_insert_rowid(), '2031-02-20 09:00:00', 1, 30)");
            Week(2, 19);
            Get<RadioButton>("rbAccural").Checked = true;
            // In accrual format the 30.00 appears on the journey's Tuesday; in cash format it
            // moves to the Thursday it was paid.
            Assert.That(Text("txtTuesday") + "|" + Text("txtThursday"), Is.EqualTo("30.00|"));
            Get<RadioButton>("rbCash").Checked = true;
            Assert.That(Text("txtTuesday") + "|" + Text("txtThursday"), Is.EqualTo("|30.00"));
        }

        [Test]
        public void SwitchingTheFormatKeepsTheAmountTypedInTheGrid()
        {
            // Seeds a paid bill of 40 with its payment on Tuesday 25 March, in the week of 24 to
            // 30 March.
            Scalar("INSERT INTO CONTACTS (COMPANY_NAME, CONTACT_TYPE_ID) VALUES ('Quick Garage', 43);"
                + "INSERT INTO EXPENDITURE (EXPENDITURE_DATE, SUPPLIER_CONTACT_ID, EXPENDITURE_CATEGORY_ID, AMOUND_PAYBLE, PAYMENT_FULLY_PAID) VALUES ('2031-03-25 10:00:00', last_insert_rowid(), 60, 40, 1);"
                + "INSERT INTO PAYMENTS (EXPENDITURE_ID, PAYMENT_METHOD_ID, PAYMENT_DATE, AMOUNT_PAID) VALUES (last_insert_rowid(), 44, '2031-03-25 10:00:00', 40)");
            Week(3, 26);
            Expense("Fuel", 1, "12.5");
            Get<RadioButton>("rbAccural").Checked = true;
            DataGridView grid = Get<DataGridView>("DGVExpense");
            // After the switch, row 0 column 2, the Tuesday, shows the seeded 40.00, while the
            // Fuel amount typed for Monday still reads 12.50.
            Assert.That(grid.Rows[0].Cells[2].Value + " " + grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Fuel").Cells[1].Value, Is.EqualTo("40.00 12.50"));
        }

        [Test]
        public void AddNoteKeepsOneNoteForTheWeek()
        {
            Week(2, 26);
            // Each pass sets up the dialog action before clicking the link that opens AddNote, and
            // then saves a longer note.
            foreach (string note in new[] { "Bank holiday", "Bank holiday, garage shut" })
            {
                WhenShown<AddNote>(dialog =>
                {
                    ((TextBox)dialog.Controls["txtNote"]).Text = note;
                    StartTests.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                });
                StartTests.Call(m_Sheet, "lblAddNote_LinkClicked", null, null);
            }
            Assert.That(m_Sheet.addnote(), Is.EqualTo("Bank holiday, garage shut"));
            // After two saves there is one row for the week beginning Monday 24 February, so the
            // second note replaced the first.
            Assert.That(Scalar("SELECT count(*) FROM NOTE_REMINDER WHERE WEEK_BEGIN LIKE '2031-02-24%'"), Is.EqualTo(1));
        }

        [Test]
        public void PrintHandsTheWeekToTheWeeklyReport()
        {
            // The week runs from Monday 3 to Sunday 9 March.
            Week(3, 5);
            Takings("txtTues", "40");
            UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> opened = Opened("BtnPrint_Click");
            Assert.That(opened.FirstParamenter, Is.EqualTo(UIControlFactory.ControlType.Summaryreport));
            Assert.That(opened.SecondParamenter, Is.EqualTo(CommonUtilities.Mode.Print));
            // Print leaves the week's first and last days as dd/MM/yyyy strings in static fields
            // and sets the static status to 1; CloseSheet clears that status again.
            Assert.That(QuickInputScreen.begin_date + " " + QuickInputScreen.End_date + " " + QuickInputScreen.Quick_Screen_Status, Is.EqualTo("03/03/2031 09/03/2031 1"));
        }

        [Test]
        public void ReportSavesAndOpensTheYearSummary()
        {
            Week(3, 12);
            Takings("txtFri", "15");
            UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> opened = Opened("btnyearPrint_Click");
            Assert.That(opened.FirstParamenter, Is.EqualTo(UIControlFactory.ControlType.SubmittoAcc));
            // Friday of the week of 12 March is the 14th, so the 15 typed into txtFri was saved as
            // that day's journey price before the summary opened.
            Assert.That(Scalar("SELECT PRICE FROM JOURNEY WHERE JOURNEY_DATE LIKE '2031-03-14%'"), Is.EqualTo(15.0));
        }

        [Test]
        public void ManageCategoriesAddsTheNewCategoryToTheGrid()
        {
            // The action is set up first because the category dialog appears only once the link
            // handler runs. The new category is then expected as the grid's last row.
            WhenShown<EditCategory>(dialog =>
            {
                ((TextBox)dialog.Controls["txtCategory"]).Text = "Quick Tolls";
                StartTests.Call(dialog, "btnAdd_Click", null, EventArgs.Empty);
                dialog.Close();
            });
            StartTests.Call(m_Sheet, "llbEditCategory_Click", null, EventArgs.Empty);
            DataGridView grid = Get<DataGridView>("DGVExpense");
            Assert.That(grid.Rows[grid.Rows.Count - 1].Cells[0].Value, Is.EqualTo("Quick Tolls"));
        }
    }
}

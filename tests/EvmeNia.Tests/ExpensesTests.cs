/*
 * Drives the Expenses screen and the EditCategory and AddCategory dialogs as a user would, by
 * setting their private controls and calling their private click handlers through reflection, then
 * checks the program database with SQL. The one-time setup runs before every test, so the database
 * exists before any row is written. Each test makes its own supplier and finds its rows by that
 * supplier's id, which keeps the tests apart although they share one database. Messages the
 * screens show are read from MessageBoxes.Shown, and a confirmation is answered by setting
 * MessageBoxes.Answer before the handler that asks.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using Mono.Data.Sqlite;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class ExpensesTests
    {
        /// <summary>
        /// The program makes its database from evmenia.sql when it first opens it (the tip screen
        /// reads the language setting); it is opened so before a test writes to it.
        /// </summary>
        [OneTimeSetUp]
        public static void OpenTheProgramDatabase()
        {
            new TipScreenDialog().Dispose();
        }

        /// <summary>
        /// Reads a private instance field by its exact name. GetField gives null for an unknown
        /// name, so a renamed control fails here with a NullReferenceException; a field of another
        /// type fails the cast.
        /// </summary>
        public static T Get<T>(object screen, string field)
        {
            return (T)screen.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        /// <summary>
        /// Runs one statement on a connection of its own, which is closed on return. The values
        /// fill the ? placeholders in the order given. The result is the first column of the first
        /// row, or null when the statement returns no rows.
        /// </summary>
        public static object Value(string sql, params object[] values)
        {
            using (SqliteConnection connection = StartTests.Database())
            {
                SqliteCommand command = new SqliteCommand(sql, connection);
                foreach (object value in values)
                {
                    // Unnamed parameters are bound by position, so the order of values must match
                    // the order of ? in the SQL.
                    command.Parameters.Add(new SqliteParameter { Value = value });
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// A supplier whose default expense category is the one named.
        /// </summary>
        public static int Supplier(string company, string category)
        {
            // The category is looked up by name. If no item matches, the subquery gives NULL and
            // the supplier has no default category.
            Value("INSERT INTO CONTACTS (COMPANY_NAME, CONTACT_TYPE_ID, CATEGORY_ID) VALUES (?, 43, (SELECT ID FROM COMMON_ITEMS WHERE ITEM_TYPE_HEADER_ID = 6 AND ITEM_VALUE = ?))", company, category);
            // MAX(ID) is used, not last_insert_rowid(), because the insert ran on a connection
            // that is already closed.
            return Convert.ToInt32(Value("SELECT MAX(ID) FROM CONTACTS"));
        }

        /// <summary>
        /// The screen is put on a shown form before any field is set, so its controls exist when
        /// SelectedValue and Text are assigned.
        /// </summary>
        private static Expenses NewExpense(Form host, int supplier, string narrative, string payable)
        {
            Expenses screen = TestProgram.Screen<Expenses>(UIControlFactory.ControlType.Expenses, CommonUtilities.Mode.New);
            host.Controls.Add(screen);
            host.Show();
            Get<ComboBox>(screen, "cmbSupplier").SelectedValue = supplier;
            Get<TextBox>(screen, "txtNarrative").Text = narrative;
            Get<TextBox>(screen, "txtAmountPayble").Text = payable;
            return screen;
        }

        [Test]
        public void AddingAPartPaidExpenseWritesTheBillAndItsPayment()
        {
            int supplier = Supplier("Fuel Co", "Fuel");
            using (Form host = new Form())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Expenses screen = NewExpense(host, supplier, "Diesel", "120");
                // Choosing the supplier alone has filled in the category, taken from the
                // supplier's default.
                Assert.That(Get<ComboBox>(screen, "cmbCategory").Text, Is.EqualTo("Fuel"));
                Get<RadioButton>(screen, "rdPartiallyPaid").Checked = true;
                Get<ComboBox>(screen, "cmbPaymentMethod").SelectedValue = 44;
                Get<TextBox>(screen, "txtAmountPaid").Text = "20";
                StartTests.Call(screen, "btnSaveAndNew_Click", null, EventArgs.Empty);

                Assert.That(boxes.Shown, Has.Member("The data has been saved."));
                // After Save and New the screen is emptied for the next entry.
                Assert.That(Get<TextBox>(screen, "txtNarrative").Text, Is.Empty);
            }
            // The columns are joined into one string so that one scalar checks the bill and its
            // payment together. REAL amounts come back as "120.0", and PAYMENT_FULLY_PAID 0 marks
            // the bill as part paid.
            Assert.That(Value("SELECT E.AMOUND_PAYBLE || ' ' || E.PAYMENT_FULLY_PAID || ' ' || I.ITEM_VALUE || ' ' || P.AMOUNT_PAID || ' ' || P.PAYMENT_METHOD_ID FROM EXPENDITURE E JOIN PAYMENTS P ON P.EXPENDITURE_ID = E.ID JOIN COMMON_ITEMS I ON I.ID = E.EXPENDITURE_CATEGORY_ID WHERE E.SUPPLIER_CONTACT_ID = ?", supplier),
                Is.EqualTo("120.0 0 Fuel 20.0 44"));
        }

        [Test]
        public void AnExpenseIsRefusedWithoutAnAmountOrWithAPartPaymentNotBelowIt()
        {
            int supplier = Supplier("Garage Ltd", "Servicing");
            using (Form host = new Form())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Expenses screen = NewExpense(host, supplier, "Service", "");
                // The first save has an empty amount payable. The second has a part payment of 200
                // against 200, which must also be refused.
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("Please enter the amount payable."));

                Get<TextBox>(screen, "txtAmountPayble").Text = "200";
                Get<RadioButton>(screen, "rdPartiallyPaid").Checked = true;
                Get<ComboBox>(screen, "cmbPaymentMethod").SelectedValue = 44;
                Get<TextBox>(screen, "txtAmountPaid").Text = "200";
                StartTests.Call(screen, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("A part payment must be less than the amount payable. Choose Fully Paid for a full payment."));
            }
            // A count of 0 shows that neither refused attempt wrote a bill.
            Assert.That(Value("SELECT COUNT(*) FROM EXPENDITURE WHERE SUPPLIER_CONTACT_ID = ?", supplier), Is.EqualTo(0));
        }

        [Test]
        public void AFailedSaveTriedAgainWritesOnePaymentWithTheChosenStatusAndExactAmounts()
        {
            int supplier = Supplier("Coach Works", "Insurance");
            CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
            using (Form host = new Form())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Expenses screen = NewExpense(host, supplier, "Fleet cover", "1234567.89");
                screen.OnAfterSave += (sender, e) => status = e.SecondParamenter;
                Get<RadioButton>(screen, "rdFullyPaid").Checked = true;
                Get<ComboBox>(screen, "cmbPaymentMethod").SelectedValue = 44;
                // The trigger aborts every insert into PAYMENTS, so the first save fails while the
                // payment is being written. The finally block drops the trigger even if the
                // handler throws, so later tests can still write payments.
                Value("CREATE TRIGGER REFUSE_PAYMENTS BEFORE INSERT ON PAYMENTS BEGIN SELECT RAISE(ABORT, 'refused'); END");
                try
                {
                    StartTests.Call(screen, "btnSaveAndNew_Click", null, EventArgs.Empty);
                }
                finally
                {
                    Value("DROP TRIGGER REFUSE_PAYMENTS");
                }
                // After the failure the screen must keep the user's Fully Paid choice, so the
                // retry saves the same status.
                Assert.That(status, Is.EqualTo(CommonUtilities.ModeActionStatus.SaveFailed));
                Assert.That(Get<RadioButton>(screen, "rdFullyPaid").Checked);

                StartTests.Call(screen, "btnSaveAndNew_Click", null, EventArgs.Empty);
                Assert.That(status, Is.EqualTo(CommonUtilities.ModeActionStatus.SavedSuccessfully));
            }
            // The payment count of 1 shows that the failed attempt left no payment behind and the
            // retry wrote just one. 1234567.89 coming back unchanged shows that no rounding
            // happened.
            Assert.That(Value("SELECT (SELECT COUNT(*) FROM PAYMENTS WHERE NARRATIVE = 'Fleet cover') || ' ' || E.AMOUND_PAYBLE || ' ' || E.PAYMENT_FULLY_PAID || ' ' || P.AMOUNT_PAID FROM EXPENDITURE E JOIN PAYMENTS P ON P.EXPENDITURE_ID = E.ID WHERE E.SUPPLIER_CONTACT_ID = ?", supplier),
                Is.EqualTo("1 1234567.89 1 1234567.89"));
        }

        [Test]
        public void AnExpenseSentFromViewExpensesIsAmendedToFullyPaid()
        {
            int supplier = Supplier("Phone Shop", "Mobile Phone");
            // Sets up a part-paid bill of 35 with a zero payment, the state the Edit screen has to
            // load.
            Value("INSERT INTO EXPENDITURE (EXPENDITURE_DATE, SUPPLIER_CONTACT_ID, EXPENDITURE_CATEGORY_ID, AMOUND_PAYBLE, NARRATION, PAYMENT_FULLY_PAID) SELECT ?, ID, CATEGORY_ID, 35, 'Top-up', 0 FROM CONTACTS WHERE ID = ?", DateTime.Today, supplier);
            int expense = Convert.ToInt32(Value("SELECT MAX(ID) FROM EXPENDITURE"));
            Value("INSERT INTO PAYMENTS (EXPENDITURE_ID, NARRATIVE, AMOUNT_PAID) VALUES (?, 'Top-up', 0)", expense);
            // Stands in for the row the ViewExpenses list sends. Only its ID and SUPPLIER_ID
            // columns are given.
            DataTable list = new DataTable("VIEW_EXPENSES");
            list.Columns.Add("ID", typeof(int));
            list.Columns.Add("SUPPLIER_ID", typeof(int));
            list.Rows.Add(expense, supplier);

            using (Form host = new Form())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Expenses screen = TestProgram.Screen<Expenses>(UIControlFactory.ControlType.Expenses, CommonUtilities.Mode.Edit);
                host.Controls.Add(screen);
                host.Show();
                // Calls the receive handler as if ViewExpenses had sent the row. The first
                // InformationContainer argument is false.
                StartTests.Call(screen, "Expenses_OnReceiveInformation", screen, new UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer>(UIControlFactory.ControlType.ViewExpenses, new CommonUtilities.InformationContainer(false, list.Rows[0], null)));
                // The amount is shown with two decimals, and the status is Not Paid.
                Assert.That(Get<TextBox>(screen, "txtAmountPayble").Text, Is.EqualTo("35.00"));
                Assert.That(Get<RadioButton>(screen, "rdNotPaid").Checked);

                Get<RadioButton>(screen, "rdFullyPaid").Checked = true;
                Get<ComboBox>(screen, "cmbPaymentMethod").SelectedValue = 44;
                StartTests.Call(screen, "btnUpdate_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("The data has been saved."));
            }
            // Fully paid must now read 1, and the joined payment must hold the whole 35 with the
            // chosen method.
            Assert.That(Value("SELECT E.PAYMENT_FULLY_PAID || ' ' || P.AMOUNT_PAID || ' ' || P.PAYMENT_METHOD_ID FROM EXPENDITURE E JOIN PAYMENTS P ON P.EXPENDITURE_ID = E.ID WHERE E.ID = ?", expense),
                Is.EqualTo("1 35.0 44"));
        }

        [Test]
        public void ManageCategoriesAddsRenamesAndRemovesACategory()
        {
            using (EditCategory dialog = new EditCategory())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                dialog.Show();
                ListBox list = Get<ListBox>(dialog, "lstCategories");
                TextBox name = Get<TextBox>(dialog, "txtCategory");

                name.Text = "Tolls";
                StartTests.Call(dialog, "btnAdd_Click", null, EventArgs.Empty);
                // category_flag reads 1 after an add and 2 after a rename. NewCategory holds the
                // name added.
                Assert.That(EditCategory.category_flag, Is.EqualTo(1));
                Assert.That(EditCategory.NewCategory, Is.EqualTo("Tolls"));

                list.SelectedIndex = list.FindStringExact("Tolls");
                name.Text = "Road Tolls";
                StartTests.Call(dialog, "btnRename_Click", null, EventArgs.Empty);
                Assert.That(EditCategory.category_flag, Is.EqualTo(2));

                // Answers Yes to the confirmation that btnRemove_Click asks before it removes the
                // category.
                boxes.Answer = "Yes";
                list.SelectedIndex = list.FindStringExact("Road Tolls");
                StartTests.Call(dialog, "btnRemove_Click", null, EventArgs.Empty);
                Assert.That(list.FindStringExact("Road Tolls"), Is.EqualTo(ListBox.NoMatches));
            }
            // Neither the first name nor the new name may remain stored after the removal.
            Assert.That(Value("SELECT COUNT(*) FROM COMMON_ITEMS WHERE ITEM_VALUE IN ('Tolls', 'Road Tolls')"), Is.EqualTo(0));
        }

        [Test]
        public void AddCategoryAddsANewNameOnly()
        {
            using (AddCategory dialog = new AddCategory())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                dialog.Show();
                // Lets the shown dialog process its pending messages before its text box is set.
                Application.DoEvents();
                Get<TextBox>(dialog, "txtCategory").Text = "Fuel";
                StartTests.Call(dialog, "btnAdd_Click", null, EventArgs.Empty);
                Assert.That(boxes.Shown, Has.Member("This category already exists."));
                // A refused duplicate leaves NewCategory empty.
                Assert.That(AddCategory.NewCategory, Is.Empty);

                Get<TextBox>(dialog, "txtCategory").Text = "Cleaning";
                StartTests.Call(dialog, "btnAdd_Click", null, EventArgs.Empty);
                Assert.That(AddCategory.NewCategory, Is.EqualTo("Cleaning"));
            }
            // Checks that the new category is stored once, found by its NAME column under item
            // type header 6.
            Assert.That(Value("SELECT COUNT(*) FROM COMMON_ITEMS WHERE ITEM_TYPE_HEADER_ID = 6 AND NAME = 'Cleaning'"), Is.EqualTo(1));
        }
    }
}

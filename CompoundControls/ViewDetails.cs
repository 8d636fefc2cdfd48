/*
 * Shows one of seven list views (journeys, payments, expenses, client report, monthly statements,
 * income/expense list or summary) for the date range in its header. The control type builds the
 * grid columns once. Each switch to Read or Delete mode refills the header filter lists and calls
 * the private GetDetails, which assembles query text into a DataRequest, runs it through the base
 * class and passes the tables to SetDataBinding. The grid binds to the last table, while earlier
 * tables give header totals or ID-only rows for deletes. The print buttons leave the range and
 * report kind in static fields for the printing code.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Web;
using EvmeNia.Common.Utilities;
using EvmeNia.Data;
using EvmeNia.Common.EventArguments;
using ToolStripItems = EvmeNia.Common.CompoundControls;
using ScreenGridView = EvmeNia.Common.CompoundControls;

namespace EvmeNia.CompoundControls
{
    public partial class ViewDetails : EvmeNia.Common.CompoundControls.BaseControl
    {
        #region Global Class Variables

        /// <summary>
        /// Localised captions and messages, read from the resource manager in UpdateUI; they stay
        /// null when UpdateUI is not called, as in the parameterless constructor.
        /// </summary>
        string Ok;
        /// <summary>
        /// Prompt for actions that need a selected row. Edit and delete show it whenever nothing is
        /// selected. The print and weekly summary buttons show it only when the grid has rows, so
        /// an empty grid goes on without it.
        /// </summary>
        string Selectrecord;
        /// <summary>
        /// Yes/No confirmation shown before a delete. The dialog defaults to No (Button2), so
        /// pressing Enter keeps the record.
        /// </summary>
        string deleterecord;
        /// <summary>
        /// Shown by both print buttons when the header's from date is after its to date. They then
        /// return before printing; btnPrintall_Click has already set its status by that point.
        /// </summary>
        string Fromdatelessthan;
        /// <summary>
        /// Shown by btnYearwisesummary_Click when the last summary load netted to exactly 0.
        /// </summary>
        string Datanotavailable;
        string NoRecordsFound;
        string Date;
        string ClientName;
        /// <summary>
        /// Caption format with a {0} for the currency symbol. It heads both the journey Price
        /// column and the monthly statement Total column. A caption without {0} comes out of
        /// string.Format unchanged.
        /// </summary>
        string Price;
        string Pax;
        string From;
        string To;
        /// <summary>
        /// Currency caption for the journey TotalPrice column, formatted the same way as Price.
        /// </summary>
        string Total;
        /// <summary>
        /// Plain caption, used without currency formatting for the Yes/No Paid columns in the
        /// journey and client report views.
        /// </summary>
        string Paid;
        string OCC;
        string Remarks;
        string ViewJourneys;
        string MonthlyStatements;
        string ViewPayments;
        string ViewExpenses;
        string ClientReport;
        string IncomeExpensesList;
        string IncomeExpensesSummary;
        string BroughtForward;
        string AmountDue;
        string AmountPayable;
        /// <summary>
        /// Currency caption for the expenses Paid column, which shows amounts rather than the
        /// Yes/No text that the Paid caption heads in other views.
        /// </summary>
        string Paid1;
        string Narrative;
        string Category;
        string Supplier;
        string AmountPaid;
        string PaymentMethod;
        string InvNo;
        string InvoiceDate;
        string PaymentDate;
        string InvoiceAmount;
        string Income;
        string Expense;
        string ClientSupplier;
        string Details;
        string Expenditure;
        string Print;
        /// <summary>
        /// Header text for the ID column in the journey grid. That column stays hidden, so users do
        /// not see this text.
        /// </summary>
        string ID;
        /// <summary>
        /// Static print state shared with the printing code. 1 = income/expense list, 2 = single
        /// journey, 3 = print all, 4 = income/expense summary, 5 = monthly statement.
        /// </summary>
        public static int str_income_expensessummary_status = 0;
        /// <summary>
        /// ID of the journey picked for a single-journey print, set by btnPrint_Click.
        /// </summary>
        public static string x = string.Empty;
        /// <summary>
        /// Range bounds in "dd/MM/yyyy" for report queries. The "to" value is one day past the
        /// chosen end date, as in GetDetails.
        /// </summary>
        public static string str_income_expense_from;
        public static string str_income_expense_to;
        /// <summary>
        /// Display copies of the range in DateFormat, with no extra day on the end. Only
        /// btnYearwisesummary_Click sets them, just before it opens the weekly summary screen.
        /// </summary>
        public static string lblfrom;
        public static string lblto;
        /// <summary>
        /// Net result of the last summary load (income minus expenses). btnYearwisesummary_Click
        /// treats 0 as "no data".
        /// </summary>
        public float summary;
        /// <summary>
        /// 0 when the summary was last loaded in cash format, 1 for accrual. It picks which SQL
        /// shape GetDetails builds.
        /// </summary>
        public static int cash = 0;
        /// <summary>
        /// Print-all filter code set from selClient: 1 = one contact, 2 = paid, 3 = unpaid, 0 =
        /// all.
        /// </summary>
        public static int p1 = 0;
        public static string str_viewjourney_status;
        /// <summary>
        /// Range for report headings in the user's DateFormat. Unlike str_income_expense_to,
        /// str_report_to is the chosen end date itself, not the day after.
        /// </summary>
        public static string str_report_from;
        public static string str_report_to;
        /// <summary>
        /// The journey filter last used by GetDetails: clientid holds the contact ID and selClient
        /// the filter name. GetClientJourneyDetails and btnPrintall_Click read them back, so they
        /// must be set before those run.
        /// </summary>
        public static string clientid = string.Empty;
        public static string selClient = string.Empty;
        /// <summary>
        /// Last expenses query, kept so btnDelete_Click can run it again to refresh the header
        /// totals after a delete.
        /// </summary>
        public DataRequest qry;
        
        /// <summary>
        /// Name of the boolean column added to the statement table so rows can be ticked for
        /// printing.
        /// </summary>
        private const string PRINT_COLUMN = "PRINT_DETAILS";
        /// <summary>
        /// Backing field for the ActionType override. The setter assigns it together with the base
        /// value.
        /// </summary>
        protected EvmeNia.Common.Utilities.UIControlFactory.ActionType m_ActionType;
        /// <summary>
        /// Backing field for InformationMode, assigned together with the base value in the setter.
        /// </summary>
        protected EvmeNia.Common.Utilities.CommonUtilities.Mode m_InformationMode;
        /// <summary>
        /// Holds the contacts and categories lookup result for the expenses view. FillDepedantData
        /// sets it only in that view's branch.
        /// </summary>
        private DataTable[] m_DependentTables;
        /// <summary>
        /// Cache for ContactTypeID. Once filled it is never cleared, so it keeps the contact type
        /// of whichever control type was in force at the first read.
        /// </summary>
        private int? m_ContactTypeID = null;
        /// <summary>
        /// Cache for SupplierCategoryTypeID, filled on first read and kept for the life of the
        /// control.
        /// </summary>
        private int? m_SupplierCategoryTypeID = null;
        /// <summary>
        /// Resources are looked up under a fixed base name in the entry assembly, so the strings
        /// come from the running executable and not from this control's own assembly. GetString
        /// returns null for a key that is missing.
        /// </summary>
        System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager("EvmeNia.Forms.ViewDetails", System.Reflection.Assembly.GetEntryAssembly());
        /// <summary>
        /// UI culture captured when the instance is created. The GetString calls in UpdateUI pass
        /// no culture, so they use the thread's current UI culture when they run.
        /// </summary>
        System.Globalization.CultureInfo Lang = System.Threading.Thread.CurrentThread.CurrentUICulture;
        
        #endregion Global Class Variables

        #region Constructors

        /// <summary>
        /// Designer constructor. It skips UpdateUI and control-type setup, so captions stay
        /// unloaded.
        /// </summary>
        public ViewDetails()
            : base()
        {
            // Creates the designer controls. Every later line uses dgDetails or viewDetailsHeader,
            // so this call must come first.
            InitializeComponent();

            // Keeps the grid to the columns built by the AdjustTo* methods. With auto generation
            // on, binding a result such as the journey table would add a column for every field,
            // including the address and ID fields.
            this.dgDetails.AutoGenerateColumns = false;

            // Moves the net balance and second inflow values into line with the first inflow
            // value, so the header totals share one column.
            this.viewDetailsHeader.NetBalanceValueLeft = this.viewDetailsHeader.TotalInflowValueLeft;
            this.viewDetailsHeader.SecondTotalInflowValueLeft = this.viewDetailsHeader.TotalInflowValueLeft;
        }

        /// <summary>
        /// Runtime constructor. UpdateUI must run before the control type is applied, because the
        /// AdjustTo* methods read the captions it loads.
        /// </summary>
        public ViewDetails(EvmeNia.Common.Utilities.UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            // The designer controls must exist before UpdateUI sets button texts on them.
            InitializeComponent();
            UpdateUI();
            this.ControlType = controlType;

            // The header gets the same currency symbol and date format that the grid columns use.
            this.viewDetailsHeader.CurrencySymbol = this.CurrencySymbol;
            this.viewDetailsHeader.DateFormat = this.DateFormat;

            // Tells the header about the control type so it can show the filters for this view.
            this.viewDetailsHeader.OnControlTypeChanged(controlType);

            this.dgDetails.AutoGenerateColumns = false;

            this.viewDetailsHeader.NetBalanceValueLeft = this.viewDetailsHeader.TotalInflowValueLeft;
            this.viewDetailsHeader.SecondTotalInflowValueLeft = this.viewDetailsHeader.TotalInflowValueLeft;
        }

        #endregion Constructors

        #region updateUI
        /// <summary>
        /// Loads button texts and message strings for the current UI culture. Any failure is shown
        /// once and the remaining strings stay null.
        /// </summary>
        private void UpdateUI()
        {
            // One try block covers every lookup. The first failure skips each assignment after it,
            // so the captions and messages that follow stay null.
            try
            {
               
                // A null from GetString leaves the button with empty text, since a Control's Text
                // treats null as an empty string.
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                btnDelete.Text = m_ResourceManager.GetString("btnDelete");
                btnEdit.Text = m_ResourceManager.GetString("btnEdit");
                btnPrint.Text = m_ResourceManager.GetString("btnPrint");
                btnPrintall.Text = m_ResourceManager.GetString("btnPrintall");
                btnYearwisesummary.Text = m_ResourceManager.GetString("btnYearwisesummary");
                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
                Ok = m_ResourceManager.GetString("Ok");
                Selectrecord = m_ResourceManager.GetString("Selectrecord");
                deleterecord = m_ResourceManager.GetString("deleterecord");
                Fromdatelessthan = m_ResourceManager.GetString("Fromdatelessthan");
                Datanotavailable = m_ResourceManager.GetString("Datanotavailable");
                NoRecordsFound = m_ResourceManager.GetString("NoRecordsFound");
                Date = m_ResourceManager.GetString("Date");
                ClientName = m_ResourceManager.GetString("ClientName");
                Price = m_ResourceManager.GetString("Price");
                Pax = m_ResourceManager.GetString("Pax");
                From = m_ResourceManager.GetString("From");
                Total = m_ResourceManager.GetString("Total");
                To = m_ResourceManager.GetString("To");
                Paid = m_ResourceManager.GetString("Paid");
                OCC = m_ResourceManager.GetString("OCC");
                Remarks = m_ResourceManager.GetString("Remarks");
                ViewJourneys = m_ResourceManager.GetString("ViewJourneys");
                MonthlyStatements = m_ResourceManager.GetString("MonthlyStatements");
                ViewPayments = m_ResourceManager.GetString("ViewPayments");
                ViewExpenses = m_ResourceManager.GetString("ViewExpenses");
                ClientReport = m_ResourceManager.GetString("ClientReport");
                IncomeExpensesList = m_ResourceManager.GetString("IncomeExpensesList");
                BroughtForward = m_ResourceManager.GetString("BroughtForward");
                AmountDue = m_ResourceManager.GetString("AmountDue");
                AmountPayable = m_ResourceManager.GetString("AmountPayable");
                Paid1 = m_ResourceManager.GetString("Paid1");
                Narrative = m_ResourceManager.GetString("Narrative");
                Category = m_ResourceManager.GetString("Category");
                Supplier = m_ResourceManager.GetString("Supplier");
                AmountPaid = m_ResourceManager.GetString("AmountPaid");
                PaymentMethod = m_ResourceManager.GetString("PaymentMethod");
                InvNo = m_ResourceManager.GetString("InvNo");
                InvoiceDate = m_ResourceManager.GetString("InvoiceDate");
                PaymentDate = m_ResourceManager.GetString("PaymentDate");
                InvoiceAmount = m_ResourceManager.GetString("InvoiceAmount");
                Income = m_ResourceManager.GetString("Income");
                Expense = m_ResourceManager.GetString("Expense");
                ClientSupplier = m_ResourceManager.GetString("ClientSupplier");
                Details = m_ResourceManager.GetString("Details");
                Expenditure = m_ResourceManager.GetString("Expenditure");
                Print = m_ResourceManager.GetString("Print");
                IncomeExpensesSummary = m_ResourceManager.GetString("IncomeExpensesSummary");
                ID = m_ResourceManager.GetString("ID");
            }


            catch (Exception ex)
            {
                // Relabels the message box OK button with the localised text, then restores the
                // default after the box closes.
                System.Windows.Forms.MessageBoxManager.OK = Ok;
                System.Windows.Forms.MessageBoxManager.Register();
                MessageBox.Show(ex.Message);
                System.Windows.Forms.MessageBoxManager.Unregister();
            }
        }

        #endregion updateUI

        #region Properties

        /// <summary>
        /// The getter returns the local copy. Only the setter touches the base class.
        /// </summary>
        protected override EvmeNia.Common.Utilities.UIControlFactory.ActionType ActionType
        {
            get
            {
                return m_ActionType;
            }
            set
            {
                // Keeps the local copy and the base class in step, so reads here return what the
                // base was given.
                base.ActionType = m_ActionType = value;
            }
        }

        public override EvmeNia.Common.Utilities.CommonUtilities.Mode InformationMode
        {
            get
            {
                return m_InformationMode;
            }
            set
            {
                base.InformationMode = m_InformationMode = value;
                // A mode change from code is not a user edit, so the modification flag is
                // suspended.
                this.SuspendModificationFlag();
            }
        }

        #endregion Properties

        #region Methods
        
        /// <summary>
        /// There are no fields of its own to clear, so this only delegates. OnChangeInformationMode
        /// and btnYearwisesummary_Click call it.
        /// </summary>
        public override void ClearFields()
        {
            base.ClearFields();
        }

        /// <summary>
        /// Builds the grid and help page for the chosen view. Each AdjustTo* method adds columns,
        /// so it must run only once per control.
        /// </summary>
        public override void OnAfterControlTypeChange(EvmeNia.Common.Utilities.UIControlFactory.ControlType controlType)
        {
            // Base handling for the new type runs before the grid is built here.
            base.OnAfterControlTypeChange(controlType);

            // Control types outside these seven build no columns and keep the current help page.
            switch (controlType)
            {
                case UIControlFactory.ControlType.ViewJourney:
                    {
                        this.AdjustToViewJourneys(this.ViewJourneys);
                        // The help page is a file under a Help folder beneath the path returned by
                        // Journey.GetStartUpPath1. Each view points the help provider at its own
                        // page.
                        EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\view_journey.htm", Journey.GetStartUpPath1());
                        break;
                    }
                case UIControlFactory.ControlType.PrintMonthlyStatements:
                    {
                        this.AdjustToPrintMonthlyStatement(this.MonthlyStatements);
                        EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\printmonth.htm", Journey.GetStartUpPath1());
                        break;
                    }
                case UIControlFactory.ControlType.ViewPayments:
                    {
                        this.AdjustToViewPayments(this.ViewPayments);
                        EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\view_payments.htm", Journey.GetStartUpPath1());
                        break;
                    }
                case UIControlFactory.ControlType.ViewExpenses:
                    {
                        this.AdjustToViewExpenses(this.ViewExpenses);
                        EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\view_expenses.htm", Journey.GetStartUpPath1());
                        break;
                    }
                case UIControlFactory.ControlType.ClientReport:
                    {
                        this.AdjustToClientReport(this.ClientReport);
                        EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\client_report.htm", Journey.GetStartUpPath1());
                        break;
                    }
                case UIControlFactory.ControlType.IncomeAndExpensesList:
                    {
                        this.AdjustToIncomeAndExpesesList(this.IncomeExpensesList);
                        EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\income_expense.htm", Journey.GetStartUpPath1());
                        break;
                    }
                case UIControlFactory.ControlType.IncomeAndExpensesSummary:
                    {
                        this.AdjustToIncomeAndExpesesSummary(this.IncomeExpensesSummary);
                        EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\income_expensesummary.htm", Journey.GetStartUpPath1());
                        break;
                    }              
            }
        }

        /// <summary>
        /// In delete or read (list) mode, reloads the filter lists and then the data. The three
        /// views that support cash or accrual format start in cash format. The others start with
        /// all data.
        /// </summary>
        protected override void OnChangeInformationMode(EvmeNia.Common.Utilities.CommonUtilities.Mode mode)
        {
            base.OnChangeInformationMode(mode);

            // Suspended again after the base call, so the reloads below are not recorded as user
            // changes.
            this.SuspendModificationFlag();

            // Other modes, such as Edit, reload nothing here.
            switch (mode)
            {
                case CommonUtilities.Mode.Delete:
                case CommonUtilities.Mode.Read:
                    {
                        // Fields are cleared before the filter lists and the data are reloaded.
                        this.ClearFields();
                        // The filter lists are filled first. For the client and supplier views
                        // this also reads ContactTypeID, which caches it before GetDetails builds
                        // criteria with it.
                        this.FillDepedantData();

                        // For the journey view, "CashFormat" matches none of its filter branches,
                        // so all journeys in range load. selClient becomes "CashFormat", which
                        // btnPrintall_Click handles like AllData. The list and summary views load
                        // nothing for "AllData", so they need a format name to show data at all.
                        if (this.ControlType == UIControlFactory.ControlType.ViewJourney || this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesList || this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesSummary)
                            this.GetDetails("CashFormat", null);
                        else this.GetDetails("AllData", null);
                        break;
                    }
            }
        }

        /// <summary>
        /// Saves every result table after the first, keyed on "ID". It returns None when the
        /// table set is empty or the index does not point at the last table. Errors are logged and
        /// reported as a failure for the current mode.
        /// </summary>
        protected override CommonUtilities.ModeActionStatus OnSaveDetails(DataTable[] tables)
        {
            // None is returned unchanged when the guard below fails, or when the mode is neither
            // Delete nor Read.
            EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
            Exception ex = null;

            // SetDataBinding sets m_DataTableIndex to the last index, so this guard passes for any
            // set of two or more tables. For example, with 4 tables the index is 3, and 4 - 1 <= 3
            // holds.
            if (tables != null && tables.Length > 0 && base.m_DataTableIndex > 0 && (tables.Length - 1) <= base.m_DataTableIndex)
            {
                // One key name for each table after index 0, so the count is tables.Length - 1.
                string[] primaryColumnName = new string[tables.Length - 1];

                // Every saved table is keyed on ID. This is why each query keeps an ID column in
                // its source and list tables.
                for (int index = 0; index < tables.Length - 1; index++)
                    primaryColumnName[index] = "ID";

                try
                {
                    // All result tables and the base's Dependencies go to a single Save call. An
                    // exception from it is caught here and logged instead of being thrown to the
                    // caller.
                    DBConnectivity.Save(tables, this.Dependencies, primaryColumnName);
                }
                catch (DataException dataException)
                {
                    ex = dataException;
                }
                catch (Exception exception)
                {
                    ex = exception;
                }

                // The status depends on the mode at save time. A delete made while the control is
                // in Read mode reports ModifiedSuccessfully, not DeletedSuccessfully.
                if (ex == null)
                {
                    if (this.InformationMode == CommonUtilities.Mode.Delete)
                        status = CommonUtilities.ModeActionStatus.DeletedSuccessfully;
                    else if (this.InformationMode == CommonUtilities.Mode.Read)
                        status = CommonUtilities.ModeActionStatus.ModifiedSuccessfully;
                }
                else
                {
                    EvmeNia.Common.Utilities.CommonUtilities.WriteLog(ex);

                    if (this.InformationMode == CommonUtilities.Mode.Delete)
                        status = CommonUtilities.ModeActionStatus.DeleteFailed;
                    else if (this.InformationMode == CommonUtilities.Mode.Read)
                        status = CommonUtilities.ModeActionStatus.ModificationFailed;
                }

                primaryColumnName = null;
            }

            return status;
        }

        /// <summary>
        /// Binds the grid to the last table in the result set. Needs at least two tables; a shorter
        /// set leaves the grid unchanged.
        /// </summary>
        protected override void SetDataBinding(DataTable[] tables)
        {
            // With one table or none, m_Tables and the grid keep their previous contents.
            if (tables != null && tables.Length > 1)
            {
                m_Tables = tables;
                // Every method here treats m_DataTableIndex as "last table". The delete and print
                // checks depend on that.
                m_DataTableIndex = m_Tables.Length - 1;

                switch (this.ControlType)
                {
                    case UIControlFactory.ControlType.ViewJourney:
                        {
                            if (tables.Length > 1)
                            {
                                // ID must be bound because btnDelete_Click and btnEdit_Click read
                                // row["ID"] from the selected row.
                                this.dgDetails.Columns["ID"].DataPropertyName = "ID";
                                this.dgDetails.Columns["JourneyDate"].DataPropertyName = "JOURNEY_DATE";
                                this.dgDetails.Columns["ClientName"].DataPropertyName = "CONTACT_NAME";
                                this.dgDetails.Columns["Passengers"].DataPropertyName = "PASSENGERS";
                                this.dgDetails.Columns["From"].DataPropertyName = "JOURNEY_FROM";
                                this.dgDetails.Columns["To"].DataPropertyName = "DESTINATION";
                                this.dgDetails.Columns["Price"].DataPropertyName = "PRICE";
                                this.dgDetails.Columns["Paid"].DataPropertyName = "PAYMENT_PAID";
                                this.dgDetails.Columns["OCC"].DataPropertyName = "OCC";
                                // TotalPrice shows the journey's TOTAL, while Price shows PRICE.
                                // OCC sits between them in the grid.
                                this.dgDetails.Columns["TotalPrice"].DataPropertyName = "Total";
                                this.dgDetails.Columns["Remarks"].DataPropertyName = "REMARKS";

                                this.dgDetails.DataSource = m_Tables[m_DataTableIndex];
                            }
                            else this.dgDetails.DataSource = null;

                            break;
                        }
                    case UIControlFactory.ControlType.PrintMonthlyStatements:
                        {
                            if (tables.Length > 1)
                            {
                                this.dgDetails.Columns["ClientName"].DataPropertyName = "CONTACT_NAME";
                                this.dgDetails.Columns["Total"].DataPropertyName = "JOURNEY_AMOUNT";
                                // BROUGHT_FORWORD is spelled exactly as the alias in the statement
                                // query in GetDetails. The two must stay identical or the column
                                // stays empty.
                                this.dgDetails.Columns["BroughtForward"].DataPropertyName = "BROUGHT_FORWORD";
                                this.dgDetails.Columns["AmountDue"].DataPropertyName = "AMOUNT_DUE";

                                // Adds the print tick column before binding, so the grid column
                                // bound to PRINT_DETAILS finds it.
                                this.AddPrintSelectorFieldToDataTable(m_Tables[m_DataTableIndex]);
                                this.dgDetails.DataSource = m_Tables[m_DataTableIndex];
                            }
                            else this.dgDetails.DataSource = null;

                            break;
                        }
                    case UIControlFactory.ControlType.ViewPayments:
                        {
                            if (tables.Length > 1)
                            {
                                this.dgDetails.Columns["JourneyDate"].DataPropertyName = "JOURNEY_DATE";
                                // The payments grid shows the journey TOTAL as the amount paid.
                                // Its rows are journeys that have a payment date.
                                this.dgDetails.Columns["AmountPaid"].DataPropertyName = "TOTAL";
                                this.dgDetails.Columns["PaymentMethod"].DataPropertyName = "PAYMENT_METHOD";
                                this.dgDetails.Columns["ClientName"].DataPropertyName = "CONTACT_NAME";
                                this.dgDetails.DataSource = m_Tables[m_DataTableIndex];
                            }
                            else this.dgDetails.DataSource = null;

                            break;
                        }
                    // These views set DataPropertyName when their columns are created, so only the
                    // source is set here.
                    case UIControlFactory.ControlType.ViewExpenses:
                    case UIControlFactory.ControlType.ClientReport:
                    case UIControlFactory.ControlType.IncomeAndExpensesList:
                    case UIControlFactory.ControlType.IncomeAndExpensesSummary:
                        {
                            if (tables.Length > 1)
                                this.dgDetails.DataSource = m_Tables[m_DataTableIndex];
                            else this.dgDetails.DataSource = null;

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Contact type name used to look up the ID: "Client" or "Supplier". It is null for the
        /// income/expense views.
        /// </summary>
        private string ContactTypeValue
        {
            get
            {
                // Stays null for the income/expense views. Those views never read ContactTypeID in
                // this class, so the lookup never runs with a null name.
                string controlTypeValue = null;

                switch (this.ControlType)
                {
                    case UIControlFactory.ControlType.ViewJourney:
                    case UIControlFactory.ControlType.ViewPayments:
                    case UIControlFactory.ControlType.ClientReport:
                    case UIControlFactory.ControlType.PrintMonthlyStatements:
                        {
                            // The journey, payment, report and statement views all list client
                            // contacts.
                            controlTypeValue = "Client";
                            break;
                        }
                    case UIControlFactory.ControlType.ViewExpenses:
                        {
                            // The expenses view lists supplier contacts instead.
                            controlTypeValue = "Supplier";
                            break;
                        }
                }

                return controlTypeValue;
            }

        }

        /// <summary>
        /// Looked up once, then cached. The lookup needs at least one matching row, otherwise
        /// Rows[0] throws.
        /// </summary>
        protected virtual int? ContactTypeID
        {
            get
            {
                // Only the first read runs a query. Later reads return the cached value, even
                // after ControlType has changed.
                if (!m_ContactTypeID.HasValue)
                {
                    string[] dataFields = null;
                    string[] tables = null;
                    string[][] columnJoins = null;
                    string[][] filterColumns = null;
                    DataTable[] details = null;

                    // The first DataRequest argument names each result table. TableName checks,
                    // such as the one in ViewDetails_OnReceiveInformation, rely on these names.
                    dataFields = new string[] { "CLIENT_ID_SCALAR" };
                    // Item values live in COMMON_ITEMS and are grouped by a header row in
                    // COMMON_ITEM_HEADER. The join lets the filter pick the group by its ITEM_ID.
                    tables = new string[] { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    columnJoins = new string[][] { new string[] 
                        { 
                            "I.ID", "I.ITEM_VALUE" 
                        } 
                    };
                    // The contact type name is placed in quotes in the filter text. For
                    // ViewExpenses the filter ends in I.ITEM_VALUE = 'Supplier'.
                    filterColumns = new string[][] { new string[] { string.Format("H.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND I.ITEM_VALUE = '{0}'", this.ContactTypeValue) } };

                    // The arguments are the result names, the sources, the selected columns, a
                    // slot left null here, and the filters, with one inner array for each
                    // requested table.
                    DataRequest qry = new DataRequest(dataFields, tables, columnJoins, null, filterColumns);
                    details = base.GetDetails(qry);

                    // Results come back shifted by one: request table 0 is found at details[1].
                    m_ContactTypeID = Convert.ToInt32(details[1].Rows[0]["ID"]);
                    // The request is disposed once its tables have been read.
                    qry.Dispose();
                    details = null;
                }

                return m_ContactTypeID;
            }
        }

        /// <summary>
        /// ID of the SUPPLIER_CATEGORY header, cached after the first query. It filters the
        /// category list in FillDepedantData.
        /// </summary>
        protected int? SupplierCategoryTypeID
        {
            get
            {
                if (!m_SupplierCategoryTypeID.HasValue)
                {
                    string[] dataFields = null;
                    string[] tables = null;
                    string[][] columnJoins = null;
                    string[][] filterColumns = null;
                    DataTable[] details = null;

                    // Same cached-lookup pattern as ContactTypeID. Here the header row itself is
                    // the answer, so no join is needed.
                    dataFields = new string[] { "SUPPLIER_CATEGORY_TYPE" };
                    tables = new string[] { "COMMON_ITEM_HEADER AS H" };
                    columnJoins = new string[][] { new string[] 
                        { 
                            "H.ID AS ID" 
                        } 
                    };
                    filterColumns = new string[][] { new string[] { "H.ITEM_ID = 'SUPPLIER_CATEGORY'" } };

                    DataRequest qry = new DataRequest(dataFields, tables, columnJoins, null, filterColumns);
                    details = base.GetDetails(qry);

                    // Read by position, since the only selected column is H.ID, aliased ID.
                    m_SupplierCategoryTypeID = Convert.ToInt32(details[1].Rows[0][0]);
                    qry.Dispose();
                    details = null;
                }

                return m_SupplierCategoryTypeID;
            }
        }
        #endregion Methods

        #region UI Control Event Methods

        /// <summary>
        /// Saves settings, including column widths changed during this session, before the close
        /// action runs.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Settings may hold widths recorded by dgDetails_ColumnWidthChanged. Saving here is
            // what makes them last to the next session.
            EvmeNia.Data.Settings settings = EvmeNia.Data.Settings.GetSettings();

            if(settings != null)
                settings.SaveSettings();

            settings = null;

            this.OnDoActionType(EvmeNia.Common.Utilities.UIControlFactory.ActionType.Close);
        }
        /// <summary>
        /// Sends the selected row to the edit screen, then switches to it in edit mode.
        /// Only journeys and expenses have an edit target; other views pass None.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit needs a selected row. The grid reports whole-row selections in SelectedRows.
            if (this.dgDetails.SelectedRows.Count > 0)
            {
                DataGridViewSelectedRowCollection selectedRows = this.dgDetails.SelectedRows;
                // The grid is bound to a DataTable, so each bound item is a DataRowView. The whole
                // row is sent, so the edit screen gets every query column and not only the visible
                // ones.
                DataRow row = ((DataRowView)selectedRows[0].DataBoundItem).Row;

                // None is kept for views without an edit target. The edit button is hidden in
                // every view except journeys and expenses.
                UIControlFactory.ControlType newControlType = UIControlFactory.ControlType.None;

                switch (this.ControlType)
                {
                    case UIControlFactory.ControlType.ViewJourney:
                        {
                            newControlType = UIControlFactory.ControlType.Journey;
                            break;
                        }
                    case UIControlFactory.ControlType.ViewExpenses:
                        {
                            newControlType = UIControlFactory.ControlType.Expenses;
                            break;
                        }
                }

                // The row is sent before the control type changes, so the information goes out
                // while this view is still current.
                this.OnSendInformationEvent(this.ControlType, true, row, null);
                this.OnChangeControlTypeEvent(newControlType, CommonUtilities.Mode.Edit);

                row = null;
                selectedRows = null;
            }
            else MessageBox.Show(this, Selectrecord, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Deletes one selected journey, payment or expense, updates the header totals, and drops
        /// the row from the grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            // With nothing selected, the prompt is shown and nothing is deleted.
            if (this.dgDetails.SelectedRows.Count > 0)
            {
                // Only runs with exactly one selected row and with m_DataTableIndex on the last
                // table.
                if (m_Tables != null && m_Tables.Length > 0 && base.m_DataTableIndex > 0 && (m_Tables.Length - 1) <= base.m_DataTableIndex && this.dgDetails.SelectedRows.Count == 1)
                {
                    DataGridViewSelectedRowCollection selectedRows = this.dgDetails.SelectedRows;
                    DataRow row = ((DataRowView)selectedRows[0].DataBoundItem).Row;
                    // Views with no case below keep 0. The delete button is visible only in the
                    // journey and expenses views.
                    int tableIndex = 0;

                    // Index of the ID-only source table in the result set. Results shift by one,
                    // so request table 0 (SOURCE_JOURNEY_DETAILS) is at 1. SOURCE_EXPENSES_IDS is
                    // request table 2, found at 3.
                    switch (this.ControlType)
                    {
                        case UIControlFactory.ControlType.ViewJourney:
                        case UIControlFactory.ControlType.ViewPayments:
                            {
                                tableIndex = 1;
                                break;
                            }
                        case UIControlFactory.ControlType.ViewExpenses:
                            {
                                tableIndex = 3;
                                break;
                            }
                    }                    

                    // The row is matched by ID in the source table. Deleting it there is what the
                    // save persists, not the grid row.
                    DataRow[] dataRows = m_Tables[tableIndex].Select(string.Format("ID = {0}", Convert.ToInt32(row["ID"])));

                    // When the ID is not found in the source table, the user is not asked and
                    // nothing is deleted.
                    if (dataRows != null && dataRows.Length > 0)
                    {
                        DialogResult result = MessageBox.Show(this, deleterecord, "EvmeNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        if (result == DialogResult.Yes)
                        {
                            // Only the first match is marked. ID is the key, so a second match is
                            // not expected.
                            dataRows[0].Delete();

                            // Runs the delete through the base action; header totals change only
                            // if it succeeds.
                            CommonUtilities.ModeActionStatus actStatus = this.OnDoActionType(EvmeNia.Common.Utilities.UIControlFactory.ActionType.Delete);

                            // OnSaveDetails returns ModifiedSuccessfully when the control is in
                            // Read mode, the mode lists are opened in, so both results count as
                            // success here.
                            if (actStatus == CommonUtilities.ModeActionStatus.DeletedSuccessfully || actStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully)
                            {

                                // Amounts are subtracted from the header totals by adding the
                                // negative. For example, deleting a journey of total 25.00 adds
                                // -25.00 to the net balance.
                                float numberToAdd = 0;

                                switch (this.ControlType)
                                {
                                    case UIControlFactory.ControlType.ViewJourney:
                                        {
                                            // A null TOTAL leaves the header unchanged.
                                            if (row["TOTAL"] != DBNull.Value)
                                            {
                                                numberToAdd = -Convert.ToSingle(row["TOTAL"]);
                                                this.viewDetailsHeader.SetData("AddToNetBalance", numberToAdd);
                                            }

                                            break;
                                        }
                                    case UIControlFactory.ControlType.ViewPayments:
                                        {
                                            if (row["TOTAL"] != DBNull.Value)
                                            {
                                                // The same negative amount is applied to the total
                                                // income, total received and net balance values in
                                                // the header.
                                                numberToAdd = -Convert.ToSingle(row["TOTAL"]);
                                                this.viewDetailsHeader.SetData("AddToTotalIncome", numberToAdd);
                                                this.viewDetailsHeader.SetData("ddToTotalReceived", numberToAdd);
                                                this.viewDetailsHeader.SetData("AddToNetBalance", numberToAdd);
                                            }

                                            break;
                                        }
                                    case UIControlFactory.ControlType.ViewExpenses:
                                        {
                                            // AMOUNT_PAID is read only when BILL_AMOUNT is not
                                            // null.
                                            if (row["BILL_AMOUNT"] != DBNull.Value)
                                            {
                                                numberToAdd = -Convert.ToSingle(row["BILL_AMOUNT"]);
                                                this.viewDetailsHeader.SetData("AddToTotalIncome", numberToAdd);
                                                this.viewDetailsHeader.SetData("AddToNetBalance", numberToAdd);

                                                if (row["AMOUNT_PAID"] != DBNull.Value)
                                                {
                                                    numberToAdd = -Convert.ToSingle(row["AMOUNT_PAID"]);
                                                    this.viewDetailsHeader.SetData("ddToTotalReceived", numberToAdd);
                                                }
                                            }

                                            //For refreshing the total amounts on header
                                            DataTable[] tables = this.GetDetails(qry);

                                            this.SetDataBinding(tables);

                                            float totalIncome = 0;
                                            float totalReceived = 0;

                                            // tables[1] holds the payable total and tables[2] the
                                            // paid total, and a missing or null sum counts as 0.
                                            // For example, 500 payable and 320 paid give a net
                                            // balance of 180.
                                            if (tables[1] != null && tables[1].Rows.Count > 0 && tables[1].Rows[0][0] != DBNull.Value)
                                                totalIncome = Convert.ToSingle(tables[1].Rows[0][0]);
                                            if (tables[2] != null && tables[2].Rows.Count > 0 && tables[2].Rows[0][0] != DBNull.Value)
                                                totalReceived = Convert.ToSingle(tables[2].Rows[0][0]);

                                            this.viewDetailsHeader.SetData("TotalIncome", totalIncome);
                                            this.viewDetailsHeader.SetData("TotalReceived", totalReceived);
                                            this.viewDetailsHeader.SetData("NetBalance", totalIncome - totalReceived);

                                            tables = null;
                                            break;
                                        }
                                }

                                // Removes the row from the grid table and accepts the change, so
                                // the next save does not try to delete it again.
                                row.Delete();
                                row.Table.AcceptChanges();
                            }
                        }
                    }

                    dataRows = null;
                    row = null;
                    selectedRows = null;
                }
            }
            else MessageBox.Show(this, Selectrecord, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Sets the static print state for the current view, then triggers the print action. Views
        /// that print a table pass it on with OnSendInformationEvent.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            #region Validation of from date

            // A reversed range is refused before any state is changed.
            if (viewDetailsHeader.FromDate > viewDetailsHeader.ToDate)
            {
                System.Windows.Forms.MessageBox.Show(Fromdatelessthan, "EvmeNia");
                return;
            }
            #endregion
            bool dataPrintble = true;

            // With a selection, the view's print state is prepared. Without one, a grid that has
            // rows asks for a selection, while an empty grid goes straight to the print action.
            if (this.dgDetails.SelectedRows.Count > 0)
            {
                // This guard only checks that m_DataTableIndex lies inside the array, which is
                // looser than the delete guard.
                if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
                {
                    switch (this.ControlType)
                    {
                        case UIControlFactory.ControlType.ViewJourney:
                            {
                                // Status 2 together with the selected journey's ID tells the
                                // printing code to print just that journey.
                                str_income_expensessummary_status = 2;
                                x = this.getid();
                                break;
                            }
                        case UIControlFactory.ControlType.IncomeAndExpensesList:
                            {
                                str_income_expensessummary_status = 1;
                                // Query-side dates always use the dd/MM/yyyy pattern, matching the
                                // 'DD/MM/YYYY' format the SQL parses them with, whatever the
                                // user's DateFormat is.
                                str_income_expense_from = viewDetailsHeader.FromDate.ToString("dd/MM/yyyy");
                                // One day is added so the report includes the whole end date, as
                                // in GetDetails.
                                str_income_expense_to = viewDetailsHeader.ToDate.AddDays(1).ToString("dd/MM/yyyy");
                                // Display copies in the user's DateFormat, with the end date as
                                // chosen.
                                str_report_from = viewDetailsHeader.FromDate.ToString(DateFormat);
                                str_report_to = viewDetailsHeader.ToDate.ToString(DateFormat);
                                break;
                            }
                        case UIControlFactory.ControlType.IncomeAndExpensesSummary:
                            {
                                str_income_expensessummary_status = 4;
                               
                                    str_income_expense_from = viewDetailsHeader.FromDate.ToString("dd/MM/yyyy");
                                    str_income_expense_to = viewDetailsHeader.ToDate.AddDays(1).ToString("dd/MM/yyyy");
                                    str_report_from = viewDetailsHeader.FromDate.ToString(DateFormat);
                                    str_report_to = viewDetailsHeader.ToDate.ToString(DateFormat);
                                
                                break;
                            }
                        case UIControlFactory.ControlType.PrintMonthlyStatements:
                            {
                                // DailyReport.DriverPrintStatus is reset to 0 before status 5 is
                                // set for the statement print.
                                DailyReport.DriverPrintStatus = 0;
                                str_income_expensessummary_status = 5;
                              
                                    str_income_expense_from = viewDetailsHeader.FromDate.ToString("dd/MM/yyyy");
                                    str_income_expense_to = viewDetailsHeader.ToDate.AddDays(1).ToString("dd/MM/yyyy");
                                    str_report_from = viewDetailsHeader.FromDate.ToString(DateFormat);
                                    str_report_to = viewDetailsHeader.ToDate.ToString(DateFormat);
                                    // Rows with PRINT_DETAILS true are chosen. Every row starts
                                    // ticked, so if nothing is changed all the clients shown are
                                    // printed. Their CLIENT_ID values become the ID list for
                                    // GetClientJourneyDetails.
                                    string[] clientIDs = Array.ConvertAll(m_Tables[m_DataTableIndex].Select("PRINT_DETAILS = TRUE"), row => Convert.ToString(row["CLIENT_ID"]));
                                    // Two tables go to printing: the per-journey details first,
                                    // then the statement summary. The header's from and to dates
                                    // go with them as extra values.
                                    this.OnSendInformationEvent(this.ControlType, true, null, new DataTable[] { this.GetClientJourneyDetails(clientIDs), m_Tables[m_DataTableIndex] }, new object[] { viewDetailsHeader.FromDate, viewDetailsHeader.ToDate });
                                   
                                break;
                            }
                        case UIControlFactory.ControlType.ViewPayments:
                            {                               
                                // Payments print only the bound list table.
                                this.OnSendInformationEvent(this.ControlType, true, null, new DataTable[] { this.m_Tables[this.m_DataTableIndex] });
                                break;
                            }
                        case UIControlFactory.ControlType.ViewExpenses:
                        case UIControlFactory.ControlType.ClientReport:
                            {
                                // The expenses and client report views pass the whole result set,
                                // including the totals tables.
                                this.OnSendInformationEvent(this.ControlType, true, null, this.m_Tables);
                                break;
                            }
                    }
                }
            }
            else if (this.dgDetails.Rows.Count > 0 || this.dgDetails.SelectedRows.Count > 0)
            {
                MessageBox.Show(this, Selectrecord, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            // The header records its current totals before the print action runs, whichever branch
            // was taken above.
            viewDetailsHeader.RecordTotals();
            if (dataPrintble)
                this.OnDoActionType(EvmeNia.Common.Utilities.UIControlFactory.ActionType.Print);
        }
        /// <summary>
        /// Returns the ID of the first selected row as text. Requires a selection; the caller
        /// checks for one.
        /// </summary>
        public string getid()
        {
            string[] pathParts;
            string startuppath = System.Windows.Forms.Application.StartupPath;
          
                pathParts = startuppath.Split(new string[] { "\\bin" }, StringSplitOptions.None);
                string filepath = pathParts[0] + "\\evmenia.mdb";
                string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";Jet OLEDB:Database Password=<DATABASE_PASSWORD>";
                OleDbConnection conn = new OleDbConnection(connectionstring);
                conn.Open();
                OleDbCommand comm1 = new OleDbCommand("select id from journey ", conn);

                // Convert.ToString turns a DBNull ID into an empty string instead of throwing.
                string val = Convert.ToString((this.dgDetails.SelectedRows[0].DataBoundItem as DataRowView).Row["ID"]);

                return val;
                                       
        }

        /// <summary>
        /// Records the new width in settings for the resized column of the current view.
        /// btnClose_Click saves settings.
        /// </summary>
        private void dgDetails_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            EvmeNia.Data.Settings settings = EvmeNia.Data.Settings.GetSettings();

            if (settings != null)
            {
                // Column names are matched ignoring case. A resized column with no matching
                // setting, such as the hidden ID column, is ignored.
                switch (this.ControlType)
                {
                    case UIControlFactory.ControlType.ViewJourney:
                        {
                            if (e.Column.Name.Equals("JourneyDate", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyDateGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("ClientName", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyClientNameGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Passengers", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyPassengersGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("From", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyFromGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("To", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyToGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Price", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyPriceGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Paid", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyPaidGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("OCC", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyOccGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("TotalPrice", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyTotalPriceGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Remarks", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewJourneyRemarksGridColumnWidth = e.Column.Width;

                            break;
                        }
                    case UIControlFactory.ControlType.ViewPayments:
                        {
                            if (e.Column.Name.Equals("JourneyDate", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewPaymentsDateGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("AmountPaid", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewPaymentsAmountPaidGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("PaymentMethod", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewPaymentsPaymentMethodColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("ClientName", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewPaymentsClientNameColumnWidth = e.Column.Width;

                            break;
                        }
                    case UIControlFactory.ControlType.ViewExpenses:
                        {
                            if (e.Column.Name.Equals("BillDate", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewExpensesDateColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("AmountPayable", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewExpensesAmountPayableColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Paid", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewExpensesPaidColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Narrative", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewExpensesNarrativeColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Category", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewExpensesCategoryColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Supplier", StringComparison.InvariantCultureIgnoreCase))
                                settings.ViewExpensesSupplierColumnWidth = e.Column.Width;

                            break;
                        }
                    case UIControlFactory.ControlType.ClientReport:
                        {
                            if (e.Column.Name.Equals("InvoiceNo", StringComparison.InvariantCultureIgnoreCase))
                                settings.ClientReportInvoiceNumberColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("InvoiceDate", StringComparison.InvariantCultureIgnoreCase))
                                settings.ClientReportInvoiceDateColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("PaymentDate", StringComparison.InvariantCultureIgnoreCase))
                                settings.ClientReportPaymentDateColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("InvoiceAmount", StringComparison.InvariantCultureIgnoreCase))
                                settings.ClientReportInvoiceAmountColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Paid", StringComparison.InvariantCultureIgnoreCase))
                                settings.ClientReportPaidColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("PaymentMethod", StringComparison.InvariantCultureIgnoreCase))
                                settings.ClientReportPaymentMethodColumnWidth = e.Column.Width;

                            break;
                        }
                    case UIControlFactory.ControlType.IncomeAndExpensesList:
                        {
                            if (e.Column.Name.Equals("Date", StringComparison.InvariantCultureIgnoreCase))
                                settings.IncomeExpensesListDateColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Income", StringComparison.InvariantCultureIgnoreCase))
                                settings.IncomeExpensesListIncomeColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Expense", StringComparison.InvariantCultureIgnoreCase))
                                settings.IncomeExpensesListExpenseColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("ClientOrSupplierName", StringComparison.InvariantCultureIgnoreCase))
                                settings.IncomeExpensesListClientSupplierColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("DetailsColumn", StringComparison.InvariantCultureIgnoreCase))
                                settings.IncomeExpensesListDetailsColumnWidth = e.Column.Width;

                            break;
                        }
                    case UIControlFactory.ControlType.IncomeAndExpensesSummary:
                        {
                            if (e.Column.Name.Equals("Category", StringComparison.InvariantCultureIgnoreCase))
                                settings.IncomeExpensesSummaryCategoryColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Expenditure", StringComparison.InvariantCultureIgnoreCase))
                                settings.IncomeExpensesSummaryExpenditureColumnWidth = e.Column.Width;

                            break;
                        }
                    // In the statement grid, the Total column's width is stored in the setting
                    // named for Price, which matches the Price caption that column shows.
                    case UIControlFactory.ControlType.PrintMonthlyStatements:
                        {
                            if (e.Column.Name.Equals("ClientName", StringComparison.InvariantCultureIgnoreCase))
                                settings.PrintMonthlyStatementsClientNameColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("Total", StringComparison.InvariantCultureIgnoreCase))
                                settings.PrintMonthlyStatementsPriceColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("BroughtForward", StringComparison.InvariantCultureIgnoreCase))
                                settings.PrintMonthlyStatementsBroughtForwordColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("AmountDue", StringComparison.InvariantCultureIgnoreCase))
                                settings.PrintMonthlyStatementsAmountDueColumnWidth = e.Column.Width;

                            break;
                        }
                }
            }

            settings = null;
        }

        /// <summary>
        /// Maps header filter changes to a reload. An ID of -1 or below means nothing is selected
        /// and is ignored.
        /// </summary>
        private void viewDetailsHeader_OnUserInputChanged(object sender, EvmeNia.Common.EventArguments.UIChangeEventArgs<string, object> e)
        {
            // FirstParamenter names the filter and SecondParamenter carries its value. Filter
            // names not listed here are ignored.
            switch (e.FirstParamenter)
            {
                case "AllData":
                    {
                        this.GetDetails("AllData", null);
                        break;
                    }
                case "ContactID":
                    {
                        // Convert.ToInt32 accepts a boxed number or numeric text. For example, a
                        // value of 7 reloads for contact 7, while -1 is dropped.
                        if (e.SecondParamenter != null && Convert.ToInt32(e.SecondParamenter) > -1)
                            this.GetDetails("ContactID", Convert.ToString(e.SecondParamenter));

                        break;
                    }
                case "PaidData":
                    {
                        this.GetDetails("PaidData", null);
                        break;
                    }
                case "NonPaidData":
                    {
                        this.GetDetails("NonPaidData", null);
                        break;
                    }
                case "CategoryID":
                    {
                        if (e.SecondParamenter != null && Convert.ToInt32(e.SecondParamenter) > -1)
                            this.GetDetails("CategoryID", Convert.ToString(e.SecondParamenter));

                        break;
                    }
                case "CashFormat":
                    {
                        // Both format names pass straight through, so GetDetails sees the same
                        // text the header sent.
                        this.GetDetails(e.FirstParamenter, null);
                        break;
                    }
                case "AccuralFormat":
                    {
                        this.GetDetails(e.FirstParamenter, null);
                        break;
                    }
            }
        }

        /// <summary>
        /// Refreshes the list after the add/edit screen reports a change, keeping the header's
        /// current filter. The contact filter wins; for expenses the category filter comes next,
        /// then all data.
        /// </summary>
        private void ViewDetails_OnReceiveInformation(object sender, UIChangeEventArgs<EvmeNia.Common.Utilities.UIControlFactory.ControlType, EvmeNia.Common.Utilities.CommonUtilities.InformationContainer> e)
        {
            // Notices that carry no data are ignored.
            if (e.SecondParamenter.Data != null)
            {
                string filterParameter = null;
                string paramterValue = null;
                // Only changes reported by the journey and expenses screens trigger a reload.
                switch (e.FirstParamenter)
                {
                    case UIControlFactory.ControlType.Journey:
                        {
                            // Journeys reload only while the journey details table is the one
                            // bound.
                            if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && (m_Tables.Length - 1) <= m_DataTableIndex)
                                if (this.m_Tables[this.m_DataTableIndex].TableName.Equals("JOURNEY_DETAILS_TABLE", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    paramterValue = this.viewDetailsHeader.FirstListFilterValue;

                                    // A blank or whitespace-only contact value falls back to all
                                    // data.
                                    if (paramterValue != null && paramterValue.Trim().Length > 0)
                                        filterParameter = "ContactID";
                                    else
                                    {
                                        filterParameter = "AllData";
                                        paramterValue = null;
                                    }

                                    this.GetDetails(filterParameter, paramterValue);

                                    paramterValue = null;
                                    filterParameter = null;
                                }
                            break;
                        }
                    case UIControlFactory.ControlType.Expenses:
                        {
                            // Unlike the journey case, no table name is checked here.
                            if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
                            {
                                paramterValue = this.viewDetailsHeader.FirstListFilterValue;

                                if (paramterValue != null && paramterValue.Trim().Length > 0)
                                    filterParameter = "ContactID";
                                else
                                {
                                    paramterValue = this.viewDetailsHeader.SecondListFilterValue;

                                    // The category value is checked for length without trimming,
                                    // so a whitespace value is still passed as a category filter.
                                    // GetDetails then drops it as non-numeric and loads all data
                                    // in the range.
                                    if (paramterValue != null && paramterValue.Length > 0)
                                        filterParameter = "CategoryID";
                                    else
                                        filterParameter = "AllData";
                                }

                                this.GetDetails(filterParameter, paramterValue);

                                paramterValue = null;
                                filterParameter = null;
                            }
                            break;
                        }
                }
            }
        }
        #endregion UI Control Event Methods

        #region UI Adjustment

        /// <summary>
        /// Builds the journey grid. Columns get default widths, then saved widths override them,
        /// then the width handler is attached.
        /// </summary>
        private void AdjustToViewJourneys(string controlCaption)
        {
            #region ID Column

            DataGridViewColumn columnID = new DataGridViewTextBoxColumn();

            // Hidden ID column. SetDataBinding binds it to ID so edit and delete can find the
            // record.
            columnID.Name = "ID";
            columnID.HeaderText = this.ID;
            columnID.Visible = false;
            columnID.ReadOnly = true;
            columnID.Width = 20;
            columnID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnID);

            #endregion ID Column

            #region Journey Date

            DataGridViewColumn columnJourneyDate = new DataGridViewTextBoxColumn();

            columnJourneyDate.Name = "JourneyDate";
            columnJourneyDate.HeaderText = this.Date;
            // Two spaces between date and time match the other date-time columns.
            columnJourneyDate.DefaultCellStyle.Format = string.Format("{0}", this.DateFormat) + "  HH:mm";
            columnJourneyDate.ReadOnly = true;
            // Default widths are in pixels, and a saved width applied later replaces the default.
            columnJourneyDate.Width = 135;
            columnJourneyDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnJourneyDate);

            #endregion Journey Date

            #region Client Name

            DataGridViewColumn columnClientName = new DataGridViewTextBoxColumn();

            columnClientName.Name = "ClientName";
            columnClientName.HeaderText = this.ClientName;
            columnClientName.ReadOnly = true;
            columnClientName.Width = 161;
            columnClientName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnClientName);

            #endregion Client Name

            #region Passengers

            DataGridViewColumn columnPassengers = new DataGridViewTextBoxColumn();

            columnPassengers.Name = "Passengers";
            columnPassengers.HeaderText = this.Pax;
            columnPassengers.Width = 80;
            columnPassengers.ReadOnly = true;
            columnPassengers.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnPassengers);

            #endregion Passengers

            #region From

            DataGridViewColumn columnFrom = new DataGridViewTextBoxColumn();

            columnFrom.Name = "From";
            columnFrom.HeaderText = this.From;
            columnFrom.ReadOnly = true;
            columnFrom.Width = 97;
            columnFrom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnFrom);

            #endregion From

            #region To

            DataGridViewColumn columnTo = new DataGridViewTextBoxColumn();

            columnTo.Name = "To";
            columnTo.HeaderText = this.To;
            columnTo.ReadOnly = true;
            columnTo.Width = 78;
            columnTo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnTo);

            #endregion To

            #region Price

            DataGridViewColumn columnPrice = new DataGridViewTextBoxColumn();

            columnPrice.Name = "Price";
            // Header captions carry a {0} placeholder for the currency symbol.
            columnPrice.HeaderText = string.Format(Price, this.CurrencySymbol);
            // "#,0.00" groups thousands and always shows two decimals, so 1234.5 displays as
            // 1,234.50, with separators following the current culture.
            columnPrice.DefaultCellStyle.Format = "#,0.00";
            columnPrice.Width = 77;
            columnPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnPrice.ReadOnly = true;

            this.dgDetails.Columns.Add(columnPrice);

            #endregion Price

            #region Paid

            DataGridViewColumn columnPaid = new DataGridViewTextBoxColumn();

            columnPaid.Name = "Paid";
            // The column shows the Yes/No text of PAYMENT_PAID, which is why it uses a centred
            // plain caption.
            columnPaid.HeaderText = this.Paid;
            columnPaid.Width = 40;
            columnPaid.ReadOnly = true;
            columnPaid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnPaid.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgDetails.Columns.Add(columnPaid);

            #endregion Paid

            #region OCC

            DataGridViewColumn columnOCC = new DataGridViewTextBoxColumn();

            columnOCC.Name = "OCC";
            columnOCC.HeaderText = this.OCC;
            columnOCC.DefaultCellStyle.Format = "#,0.00";
            columnOCC.Width = 60;
            columnOCC.ReadOnly = true;
            columnOCC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnOCC.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgDetails.Columns.Add(columnOCC);

            #endregion OCC

            #region Total

            DataGridViewColumn columnTotal = new DataGridViewTextBoxColumn();

            columnTotal.Name = "TotalPrice";
            columnTotal.HeaderText = string.Format(Total, this.CurrencySymbol);
            columnTotal.DefaultCellStyle.Format = "#,0.00";
            columnTotal.Width = 90;
            columnTotal.ReadOnly = true;
            columnTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnTotal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.dgDetails.Columns.Add(columnTotal);

            #endregion Total

            #region Remarks

            DataGridViewColumn columnRemarks = new DataGridViewTextBoxColumn();

            columnRemarks.Name = "Remarks";
            columnRemarks.HeaderText = this.Remarks;
            columnRemarks.Width = 202;
            columnRemarks.ReadOnly = true;
            columnRemarks.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnRemarks.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnRemarks);

            columnRemarks = null;
            #endregion Remarks

            // Widens Price by 20 before saved widths are applied. A saved width replaces this.
            this.dgDetails.Columns["Price"].Width += 20;
            // GetResource returns an object. A resource that is not a Bitmap gives null, and then
            // no icon is shown.
            this.pctIcon.BackgroundImage = GetResource("EVMENIA_VIEW_JOURNEYS_DETAILS") as Bitmap;
            // Tag and the title label both take the caption that is passed in.
            this.Tag = this.lblDetailsName.Text = controlCaption;
            this.btnPrint.Visible = true;
            this.btnYearwisesummary.Visible = false;

            // The grid sits 10 pixels below the header's top inflow field and reaches down to the
            // net balance field. For example, tops of 100 and 500 give a grid starting at 110 that
            // is 390 high.
            this.dgDetails.Top = this.viewDetailsHeader.TotalTopInflowFieldTop + 10;
            this.dgDetails.Height = this.viewDetailsHeader.TotalNetBalanceTop - this.dgDetails.Top;

            Settings settings = Settings.GetSettings();

            int? columnWidth = null;

            
            // GetGridColumnWidth returns null when nothing was saved for that column, so the
            // default width stays.
            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.DateColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["JourneyDate"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.ClientNameColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["ClientName"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.PassengersColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["Passengers"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.FromColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["From"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.ToColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["To"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.PriceColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["Price"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.PaidColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["Paid"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.OccColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["OCC"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.TotalPriceColumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["TotalPrice"].Width = columnWidth.Value;

            columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewJourneyGridColumns.Remarkscolumn);
            if (columnWidth.HasValue)
                this.dgDetails.Columns["Remarks"].Width = columnWidth.Value;

            settings = null;

            // Attached last, so the width assignments above do not fire it.
            this.dgDetails.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgDetails_ColumnWidthChanged);
        }
        /// <summary>
        /// Builds the monthly statement grid. Only print stays visible, moved to the edit button's
        /// place.
        /// </summary>
        private void AdjustToPrintMonthlyStatement(string controlCaption)
        {
            #region Client Name

            DataGridViewColumn columnClientName = new DataGridViewTextBoxColumn();
            columnClientName = new DataGridViewTextBoxColumn();
            // No default widths are set in this view, so the columns keep the grid's default width
            // until a saved width applies.
            columnClientName.Name = "ClientName";
            columnClientName.HeaderText = this.ClientName;
            columnClientName.ReadOnly = true;
            columnClientName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnClientName);

            #endregion Client Name

            #region Total

            DataGridViewColumn columnTotal = new DataGridViewTextBoxColumn();

            columnTotal.Name = "Total";
            // The Total column is captioned with the Price text.
            columnTotal.HeaderText = string.Format(Price, this.CurrencySymbol);
            columnTotal.DefaultCellStyle.Format = "#,0.00";
            columnTotal.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnTotal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnTotal.ReadOnly = true;

            this.dgDetails.Columns.Add(columnTotal);

            #endregion Total

            #region Brought Forward

            DataGridViewColumn columnBroughtForward = new DataGridViewTextBoxColumn();

            columnBroughtForward.Name = "BroughtForward";
            columnBroughtForward.HeaderText = string.Format(BroughtForward, this.CurrencySymbol);
            columnBroughtForward.DefaultCellStyle.Format = "#,0.00";
            columnBroughtForward.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnBroughtForward.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnBroughtForward.ReadOnly = true;

            this.dgDetails.Columns.Add(columnBroughtForward);

            #endregion Brought Forward

            #region Amount Due

            DataGridViewColumn columnAmountDue = new DataGridViewTextBoxColumn();

            columnAmountDue.Name = "AmountDue";
            columnAmountDue.HeaderText = string.Format(AmountDue, this.CurrencySymbol);
            columnAmountDue.DefaultCellStyle.Format = "#,0.00";
            columnAmountDue.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnAmountDue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnAmountDue.ReadOnly = true;

            this.dgDetails.Columns.Add(columnAmountDue);

            columnAmountDue = null;
            #endregion Amount Due

            this.pctIcon.BackgroundImage = GetResource("EVMENIA_PRINT_STATEMENTS") as Bitmap;
            this.Tag = this.lblDetailsName.Text = controlCaption;
            // Print takes the hidden edit button's position.
            this.btnPrint.Left = this.btnEdit.Left;
            // Delete and edit are hidden. Ticking rows and printing them is all this view offers.
            this.btnDelete.Visible = this.btnEdit.Visible = false;
            this.btnPrint.Visible = true;
            this.btnYearwisesummary.Visible = false;
            this.btnPrintall.Visible = false;

            this.dgDetails.Top = this.viewDetailsHeader.TotalTopInflowFieldTop + 10;
            this.dgDetails.Height = this.viewDetailsHeader.TotalNetBalanceTop - this.dgDetails.Top;

            Settings settings = Settings.GetSettings();

            // Saved widths apply only when settings exist and report themselves valid. Otherwise
            // the defaults stay.
            if (settings != null && settings.IsValid)
            {
                int? columnWidth = null;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.PrintMonthlyStatementsGridColumn.ClientNameColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["ClientName"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.PrintMonthlyStatementsGridColumn.PriceColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Total"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.PrintMonthlyStatementsGridColumn.BalanceBroughtForword);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["BroughtForward"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.PrintMonthlyStatementsGridColumn.AmountDueColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["AmountDue"].Width = columnWidth.Value;

            }
            settings = null;
            this.dgDetails.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgDetails_ColumnWidthChanged);
        }
        /// <summary>
        /// Builds the expenses grid. Binding names are set here, so SetDataBinding does not set
        /// them.
        /// </summary>
        private void AdjustToViewExpenses(string controlCaption)
        {
            #region Date

            DataGridViewColumn columnDate = new DataGridViewTextBoxColumn();

            columnDate.Name = "BillDate";
            columnDate.HeaderText = this.Date;
            // Binding is fixed when the column is created. Column names such as BillDate are what
            // dgDetails_ColumnWidthChanged matches against.
            columnDate.DataPropertyName = "BILL_DATE";
            columnDate.DefaultCellStyle.Format = string.Format("{0}", this.DateFormat);
            columnDate.ReadOnly = true;
            columnDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgDetails.Columns.Add(columnDate);

            #endregion Date

            #region Amount Payable

            DataGridViewColumn columnAmountPayable = new DataGridViewTextBoxColumn();

            columnAmountPayable.Name = "AmountPayable";
            columnAmountPayable.HeaderText = string.Format(AmountPayable, this.CurrencySymbol);
            columnAmountPayable.DefaultCellStyle.Format = "#,0.00";
            columnAmountPayable.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnAmountPayable.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnAmountPayable.DataPropertyName = "BILL_AMOUNT";
            columnAmountPayable.ReadOnly = true;

            this.dgDetails.Columns.Add(columnAmountPayable);

            #endregion Amount Payable

            #region Paid

            DataGridViewColumn columnPaid = new DataGridViewTextBoxColumn();

            columnPaid.Name = "Paid";
            columnPaid.HeaderText = string.Format(Paid1, this.CurrencySymbol);
            // Bound to AMOUNT_PAID, which the expenses query turns to 0 when no payment exists.
            columnPaid.DataPropertyName = "AMOUNT_PAID";
            columnPaid.DefaultCellStyle.Format = "#,0.00";
            columnPaid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnPaid.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnPaid.ReadOnly = true;

            this.dgDetails.Columns.Add(columnPaid);

            #endregion Paid

            #region Narrative

            DataGridViewColumn columnNarrative = new DataGridViewTextBoxColumn();

            columnNarrative.Name = "Narrative";
            columnNarrative.HeaderText = this.Narrative;
            columnNarrative.DataPropertyName = "NARRATIVE";
            columnNarrative.ReadOnly = true;
            columnNarrative.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgDetails.Columns.Add(columnNarrative);

            #endregion Narrative

            #region Category

            DataGridViewColumn columnCategory = new DataGridViewTextBoxColumn();

            columnCategory.Name = "Category";
            columnCategory.HeaderText = this.Category;
            columnCategory.DataPropertyName = "CATEGORY";
            columnCategory.ReadOnly = true;
            columnCategory.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgDetails.Columns.Add(columnCategory);

            #endregion Category

            #region Supplier

            DataGridViewColumn columnSupplier = new DataGridViewTextBoxColumn();

            columnSupplier.Name = "Supplier";
            columnSupplier.HeaderText = this.Supplier;
            // The supplier column shows FULL_NAME, which the expenses query builds from the last
            // name, first name and company.
            columnSupplier.DataPropertyName = "FULL_NAME";
            columnSupplier.ReadOnly = true;
            columnSupplier.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.dgDetails.Columns.Add(columnSupplier);

            columnSupplier = null;
            #endregion Supplier

            this.pctIcon.BackgroundImage = GetResource("EVMENIA_VIEW_EXPENSES_DETAILS") as Bitmap;
            this.Tag = this.lblDetailsName.Text = controlCaption;
            this.btnYearwisesummary.Visible = false;
            this.btnPrintall.Visible = false;
            this.lblQis.Visible = true;
            // Shows the note about AllExpenses/AllSuppliers under the grid, for records created on
            // the quick input screen.
            this.lblQis.Location = new Point(50, 600);
            

            this.dgDetails.Top = this.viewDetailsHeader.TotalTopInflowFieldTop + 10;
            // The grid ends at the lower inflow field, not at the net balance as in the journey
            // views.
            this.dgDetails.Height = this.viewDetailsHeader.TotalInflowFieldTop - this.dgDetails.Top;

            Settings settings = Settings.GetSettings();

            if (settings != null && settings.IsValid)
            {
                int? columnWidth = null; 
                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewExpensesGridColumn.DateColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["BillDate"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewExpensesGridColumn.AmountPayableColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["AmountPayable"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewExpensesGridColumn.PaidColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Paid"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewExpensesGridColumn.NarrativeColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Narrative"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewExpensesGridColumn.CategoryColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Category"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewExpensesGridColumn.SupplierColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Supplier"].Width = columnWidth.Value;
            }

            settings = null;
            this.dgDetails.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgDetails_ColumnWidthChanged);
        }
        /// <summary>
        /// Builds the payments grid. Edit and delete are hidden, so only print stays active.
        /// </summary>
        private void AdjustToViewPayments(string controlCaption)
        {
            #region Date

            DataGridViewColumn columnDate = new DataGridViewTextBoxColumn();

            columnDate.Name = "JourneyDate";
            columnDate.HeaderText = this.Date;
            // Date and time are shown together, because the payments query builds JOURNEY_DATE
            // from the journey date plus its time text.
            columnDate.DefaultCellStyle.Format = string.Format("{0}", this.DateFormat) + "  HH:mm";
            columnDate.ReadOnly = true;
            columnDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnDate);

            #endregion Date

            #region Amount Paid

            DataGridViewColumn columnAmountPaid = new DataGridViewTextBoxColumn();

            columnAmountPaid.Name = "AmountPaid";
            columnAmountPaid.HeaderText = string.Format(AmountPaid, this.CurrencySymbol);
            columnAmountPaid.DefaultCellStyle.Format = "#,0.00";
            columnAmountPaid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnAmountPaid.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnAmountPaid.ReadOnly = true;

            this.dgDetails.Columns.Add(columnAmountPaid);

            #endregion Amount Paid

            #region Payment Method

            DataGridViewColumn columnPaymentMethod = new DataGridViewTextBoxColumn();

            columnPaymentMethod.Name = "PaymentMethod";
            columnPaymentMethod.HeaderText = this.PaymentMethod;
            columnPaymentMethod.ReadOnly = true;
            columnPaymentMethod.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnPaymentMethod);

            #endregion Payment Method

            #region  Client/ Supplier

            DataGridViewColumn columnClientName = new DataGridViewTextBoxColumn();

            columnClientName.Name = "ClientName";
            columnClientName.HeaderText = this.ClientName;
            columnClientName.ReadOnly = true;
            columnClientName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnClientName);

            columnClientName = null;
            #endregion  Client/ Supplier
          
            // Edit is hidden and disabled. Print moves to the right edge of the delete button,
            // which is hidden a few lines later.
            this.btnEdit.Visible = this.btnEdit.Enabled = false;
            this.btnPrint.Left = this.btnDelete.Right;
            this.btnYearwisesummary.Visible = false;
            this.btnPrintall.Visible = false;
            this.btnDelete.Visible = false;
            this.pctIcon.BackgroundImage = GetResource("EVMENIA_VIEW_PAYMENTS_DETAILS") as Bitmap;
            this.Tag = this.lblDetailsName.Text = controlCaption;

            this.dgDetails.Top = this.viewDetailsHeader.TotalTopInflowFieldTop + 10;
            this.dgDetails.Height = this.viewDetailsHeader.TotalInflowFieldTop - this.dgDetails.Top;

            Settings settings = Settings.GetSettings();

            if (settings != null && settings.IsValid)
            {
                int? columnWidth = null;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewPaymentsGridColumn.DateColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["JourneyDate"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewPaymentsGridColumn.AmountPaidColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["AmountPaid"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewPaymentsGridColumn.PaymentMethodColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["PaymentMethod"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ViewPaymentsGridColumn.ClientNameColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["ClientName"].Width = columnWidth.Value;

            }

            settings = null;
            this.dgDetails.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgDetails_ColumnWidthChanged);
        }
        /// <summary>
        /// Builds the client report grid, read-only apart from print.
        /// </summary>
        private void AdjustToClientReport(string controlCaption)
        {
            #region Invoice Number

            DataGridViewColumn columnInvoiceNumber = new DataGridViewTextBoxColumn();

            columnInvoiceNumber.Name = "InvoiceNo";
            columnInvoiceNumber.HeaderText = InvNo;
            columnInvoiceNumber.DataPropertyName = "INVOICE_NUMBER";
            columnInvoiceNumber.ReadOnly = true;
            columnInvoiceNumber.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnInvoiceNumber);

           
            #endregion Invoice Number

            #region Invoice Date

            DataGridViewColumn columnInvoiceDate = new DataGridViewTextBoxColumn();

            columnInvoiceDate.Name = "InvoiceDate";
            columnInvoiceDate.HeaderText = InvoiceDate;
            columnInvoiceDate.DataPropertyName = "INVOICE_DATE";
            columnInvoiceDate.DefaultCellStyle.Format = string.Format("{0}", this.DateFormat);
            columnInvoiceDate.ReadOnly = true;
            columnInvoiceDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnInvoiceDate);

            #endregion Invoice Date

            #region Payment Date

            DataGridViewColumn colPaymentDate = new DataGridViewTextBoxColumn();

            colPaymentDate.Name = "PaymentDate";
            colPaymentDate.HeaderText = PaymentDate;
            colPaymentDate.DataPropertyName = "PAYMENT_DATE";
            colPaymentDate.DefaultCellStyle.Format = string.Format("{0}", this.DateFormat);
            colPaymentDate.ReadOnly = true;
            colPaymentDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(colPaymentDate);

            #endregion Payment Date

            #region Invoice Amount

            DataGridViewColumn columnInvoiceAmount = new DataGridViewTextBoxColumn();

            columnInvoiceAmount.Name = "InvoiceAmount";
            columnInvoiceAmount.HeaderText = string.Format(InvoiceAmount, this.CurrencySymbol);
            columnInvoiceAmount.DataPropertyName = "INVOICE_AMOUNT";
            columnInvoiceAmount.DefaultCellStyle.Format = "#,0.00";
            columnInvoiceAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnInvoiceAmount.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnInvoiceAmount.ReadOnly = true;

            this.dgDetails.Columns.Add(columnInvoiceAmount);

            #endregion Invoice Amount

            #region Paid

            DataGridViewColumn columnPaid = new DataGridViewTextBoxColumn();

            columnPaid.Name = "Paid";
            // The column shows the Yes/No text of PAID.
            columnPaid.HeaderText = Paid;
            columnPaid.DataPropertyName = "PAID";
            columnPaid.ReadOnly = true;
            columnPaid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgDetails.Columns.Add(columnPaid);

            #endregion Paid

            #region Payment Method

            DataGridViewColumn columnPaymentMethod = new DataGridViewTextBoxColumn();

            columnPaymentMethod.Name = "PaymentMethod";
            columnPaymentMethod.HeaderText = PaymentMethod;
            columnPaymentMethod.DataPropertyName = "PAYMENT_METHOD";
            columnPaymentMethod.ReadOnly = true;
            columnPaymentMethod.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnPaymentMethod);

            columnPaymentMethod = null;
            #endregion Payment Method

            // Delete and edit are hidden and disabled, and print takes edit's place.
            this.btnDelete.Visible = this.btnDelete.Enabled = false;
            this.btnEdit.Visible = this.btnEdit.Enabled = false;
            this.btnPrint.Left = this.btnEdit.Left;
            this.btnYearwisesummary.Visible = false;
            this.btnPrintall.Visible = false;
            this.pctIcon.BackgroundImage = GetResource("EVMENIA_CLIENT_REPORTS") as Bitmap;
            this.Tag = this.lblDetailsName.Text = controlCaption;

            this.dgDetails.Top = this.viewDetailsHeader.TotalTopInflowFieldTop + 10;
            this.dgDetails.Height = this.viewDetailsHeader.TotalInflowFieldTop - this.dgDetails.Top;

            Settings settings = Settings.GetSettings();

            if (settings != null && settings.IsValid)
            {
                int? columnWidth = null;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ClientReportGridColumn.InvoiceNumberColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["InvoiceNo"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ClientReportGridColumn.InvoiceDateColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["InvoiceDate"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ClientReportGridColumn.PaymentDateColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["PaymentDate"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ClientReportGridColumn.InvoiceAmountColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["InvoiceAmount"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ClientReportGridColumn.PaidColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Paid"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.ClientReportGridColumn.PaymentMethodColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["PaymentMethod"].Width = columnWidth.Value;
            }

            settings = null;
            this.dgDetails.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgDetails_ColumnWidthChanged);
        }
        /// <summary>
        /// Builds the income/expense list grid. EXPENSES is bound here; the query's second part
        /// spells its alias EXPENCES. In a union, the first part's aliases name the columns.
        /// </summary>
        private void AdjustToIncomeAndExpesesList(string controlCaption)
        {
            #region Date

            DataGridViewColumn columnDate = new DataGridViewTextBoxColumn();

            columnDate.Name = "Date";
            columnDate.HeaderText = Date;
            // TRANSACTION_DATE comes from either union part. Income rows use the journey date (the
            // payment date in cash format), and expense rows use the expenditure or payment date.
            columnDate.DataPropertyName = "TRANSACTION_DATE";
            columnDate.DefaultCellStyle.Format = string.Format("{0}", this.DateFormat) + "  HH:mm";
            columnDate.ReadOnly = true;
            columnDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnDate);


            #endregion Date

            #region Income

            DataGridViewColumn columnIncome = new DataGridViewTextBoxColumn();

            columnIncome.Name = "Income";
            columnIncome.HeaderText = string.Format(Income, this.CurrencySymbol);
            columnIncome.DataPropertyName = "INCOME";
            columnIncome.DefaultCellStyle.Format = "#,0.00";
            columnIncome.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnIncome.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnIncome.ReadOnly = true;

            this.dgDetails.Columns.Add(columnIncome);

            #endregion Income

            #region Expense

            DataGridViewColumn columnExpense = new DataGridViewTextBoxColumn();

            columnExpense.Name = "Expense";
            columnExpense.HeaderText = string.Format(Expense, this.CurrencySymbol);
            columnExpense.DataPropertyName = "EXPENSES";
            columnExpense.DefaultCellStyle.Format = "#,0.00";
            columnExpense.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnExpense.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnExpense.ReadOnly = true;

            this.dgDetails.Columns.Add(columnExpense);

            #endregion Expense

            #region Client or Supplier

            DataGridViewColumn columnClientOrSupplerName = new DataGridViewTextBoxColumn();

            columnClientOrSupplerName.Name = "ClientOrSupplierName";
            columnClientOrSupplerName.HeaderText = ClientSupplier;
            columnClientOrSupplerName.DataPropertyName = "CONTACT_NAME";
            columnClientOrSupplerName.ReadOnly = true;
            columnClientOrSupplerName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnClientOrSupplerName);

            #endregion Client or Supplier

            #region Details

            DataGridViewColumn columnDetails = new DataGridViewTextBoxColumn();
            columnDetails.Name = "DetailsColumn";
            columnDetails.HeaderText = Details;
            columnDetails.DataPropertyName = "DETAILS";
            columnDetails.ReadOnly = true;
            columnDetails.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnDetails);

            columnDetails = null;
            #endregion Details


            // All three buttons are disabled and hidden first, then print alone is shown again in
            // the edit button's place.
            this.btnPrint.Enabled = this.btnDelete.Enabled = this.btnEdit.Enabled = false;
            this.btnPrint.Visible = this.btnDelete.Visible = this.btnEdit.Visible = false;
            this.btnPrint.Left = this.btnEdit.Left;
            this.btnPrint.Enabled = true;
            this.btnPrint.Visible = true;
            this.btnYearwisesummary.Visible = false;
            this.btnPrintall.Visible = false;
            this.pctIcon.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_LIST") as Bitmap;
            // The title uses the loaded IncomeExpensesList text, while Tag keeps the caption
            // passed in. OnAfterControlTypeChange passes that same text.
            this.lblDetailsName.Text = IncomeExpensesList;
            this.Tag = controlCaption;

            this.dgDetails.Top = this.viewDetailsHeader.TotalTopInflowFieldTop + 10;
            this.dgDetails.Height = this.viewDetailsHeader.TotalInflowFieldTop - this.dgDetails.Top;

            Settings settings = Settings.GetSettings();

            if (settings != null && settings.IsValid)
            {
                int? columnWidth = null;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.IncomeExpensesGridColumn.DateColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Date"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.IncomeExpensesGridColumn.IncomeColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Income"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.IncomeExpensesGridColumn.ExpenseColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Expense"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.IncomeExpensesGridColumn.ClientSupplierColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["ClientOrSupplierName"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.IncomeExpensesGridColumn.DetailsColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["DetailsColumn"].Width = columnWidth.Value;


            }

            settings = null;
            this.dgDetails.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgDetails_ColumnWidthChanged);
        }
        /// <summary>
        /// Builds the summary grid: one row per category plus an 'Income' row. It shows the weekly
        /// summary button.
        /// </summary>
        private void AdjustToIncomeAndExpesesSummary(string controlCaption)
        {
            #region Category

            DataGridViewColumn columnCategory = new DataGridViewTextBoxColumn();

            columnCategory.Name = "Category";
            columnCategory.HeaderText = Category;
            // EXPENDITURE_CATEGORY is the category name, or 'Income' for the income row of the
            // summary query.
            columnCategory.DataPropertyName = "EXPENDITURE_CATEGORY";
            columnCategory.ReadOnly = true;
            columnCategory.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.dgDetails.Columns.Add(columnCategory);

            #endregion Category

            #region Expense

            DataGridViewColumn columnExpenditure = new DataGridViewTextBoxColumn();

            columnExpenditure.Name = "Expenditure";
            columnExpenditure.HeaderText = string.Format(Expenditure, this.CurrencySymbol);
            columnExpenditure.DataPropertyName = "EXPENDITURE_AMOUNT";
            columnExpenditure.DefaultCellStyle.Format = "#,0.00";
            columnExpenditure.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnExpenditure.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnExpenditure.ReadOnly = true;

            this.dgDetails.Columns.Add(columnExpenditure);

            #endregion Expense
            columnExpenditure = null;

            this.btnPrint.Enabled = this.btnDelete.Enabled = this.btnEdit.Enabled = false;
            this.btnPrint.Visible = this.btnDelete.Visible = this.btnEdit.Visible = false;
            this.btnPrint.Left = this.btnEdit.Left;
            this.btnPrint.Enabled = true;
            this.btnPrint.Visible = true;
            // Only this view shows the weekly summary button.
            this.btnYearwisesummary.Visible = true;
            // Places the weekly summary button 105 pixels left of the delete button.
            this.btnYearwisesummary.Left = this.btnDelete.Left-105;
            this.btnPrintall.Visible = false;
            this.pctIcon.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_SUMMARY") as Bitmap;
            this.lblDetailsName.Text = IncomeExpensesSummary;
            this.Tag = controlCaption;

            this.dgDetails.Top = this.viewDetailsHeader.TotalTopInflowFieldTop + 10;
            this.dgDetails.Height = this.viewDetailsHeader.TotalInflowFieldTop - this.dgDetails.Top;

            Settings settings = Settings.GetSettings();

            if (settings != null && settings.IsValid)
            {
                int? columnWidth = null;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.IncomeExpensesSummaryGridColumn.CategoryColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Category"].Width = columnWidth.Value;

                columnWidth = settings.GetGridColumnWidth(EvmeNia.Data.Settings.IncomeExpensesSummaryGridColumn.ExpenditureColumn);
                if (columnWidth.HasValue)
                    this.dgDetails.Columns["Expenditure"].Width = columnWidth.Value;

            }

            settings = null;
            this.dgDetails.ColumnWidthChanged += new DataGridViewColumnEventHandler(dgDetails_ColumnWidthChanged);
        }

        /// <summary>
        /// Tick column for choosing rows to print; it is editable while the other columns are
        /// read-only.
        /// </summary>
        private void AddPrintSelectorColumn()
        {
            // The false argument makes a two-state check box, which matches the FalseValue and
            // TrueValue set below.
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn(false);

            column.Name = "Print";
            column.HeaderText = Print;
            column.DataPropertyName = PRINT_COLUMN;
            column.FalseValue = false;
            column.TrueValue = true;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            // Frozen keeps the column at the left while the grid scrolls sideways.
            column.Frozen = true;
            column.ReadOnly = false;

            dgDetails.Columns.Add(column);

            column = null;
        }
        /// <summary>
        /// Adds PRINT_DETAILS to the statement table, with every row ticked by default. Adding it
        /// twice to the same table would throw, since the name is already taken.
        /// </summary>
        private void AddPrintSelectorFieldToDataTable(DataTable table)
        {
            if (table != null)
            {
                DataColumn column = new DataColumn(PRINT_COLUMN, typeof(bool));
                // The default value ticks every existing row as the column is added. A statement
                // therefore prints all clients unless some rows are unticked.
                column.DefaultValue = true;

                // SetDataBinding passes a freshly loaded table on each reload, so each table gets
                // this column once.
                table.Columns.Add(column);
                column = null;
            }
        }

        #endregion UI Adjustment

        #region Data queries

        /// <summary>
        /// Loads the contact (and, for expenses, category) lists into the header filters. It
        /// excludes the Daily Takings client and the AllSuppliers supplier.
        /// </summary>
        private void FillDepedantData()
        {
            string[] dataFields = null;
            string[] tables = null;
            string[][] columnJoins = null;
            string[][] filterColumns = null;
            string[][] orderByColumnnames = null;
            DataTable[] details = null;

            // The income/expense views have no contact or category filters, so nothing is loaded
            // for them.
            switch (this.ControlType)
            {
                case UIControlFactory.ControlType.ViewJourney:
                case UIControlFactory.ControlType.ViewPayments:
                case UIControlFactory.ControlType.ClientReport:
                case UIControlFactory.ControlType.PrintMonthlyStatements:
                    {
                        dataFields = new string[]{
                            "CLIENT_CONTACTS_TABLE"
                        };

                        tables = new string[]{
                            "CONTACTS AS C"
                        };

                        // FULL_NAME joins last name, first name and company. In this SQL, + yields
                        // null if either side is null, so the comma appears only when both names
                        // exist. For example, last name L, first name F and company Co give "L, F
                        // (Co)"; a company alone gives "(Co)" after TRIM.
                        columnJoins = new string[][] { new string[] 
                            { 
                                "C.ID AS ID",
                                "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS FULL_NAME"
                            } 
                        };
                        // The same name formula is compared with 'Daily Takings' to keep that
                        // placeholder client out of the list.
                        filterColumns = new string[][] { new string[] { 
                            string.Format("C.CONTACT_TYPE_ID = {0} and not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings'", this.ContactTypeID) 
                        } };
                        // "2" orders by the second selected column, FULL_NAME.
                        orderByColumnnames = new string[][] { new string[] { "2" } };

                        DataRequest qry1 = new DataRequest(dataFields, tables, columnJoins, null, filterColumns, orderByColumnnames);
                        details = base.GetDetails(qry1);
                        // Contacts go into the header's second filter list.
                        this.viewDetailsHeader.SetDataToFilters("SecondFilterList", details[1]);
                        qry1.Dispose();
                        details = null;
                        break;
                    }
                case UIControlFactory.ControlType.ViewExpenses:
                    {
                        dataFields = new string[]{
                            "CONTACTS_TABLE",
                            "SUPPLIER_CATEGORY_TABLE"
                        };

                        tables = new string[]{
                            "CONTACTS AS C",
                            "COMMON_ITEMS AS I"
                        };

                        columnJoins = new string[][] { new string[] 
                            { 
                                "C.ID AS ID",
                                "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS FULL_NAME"
                            },  new string[] 
                            { 
                                "I.ID AS ID",
                                "I.ITEM_VALUE AS CATEGORY"
                            } 
                        };
                        filterColumns = new string[][] { new string[] { 
                                string.Format("C.CONTACT_TYPE_ID = {0} and not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='AllSuppliers'", this.ContactTypeID) 
                        },new string[] {
                            string.Format("I.ITEM_TYPE_HEADER_ID = {0}", this.SupplierCategoryTypeID) 
                        } };
                        orderByColumnnames = new string[][] { new string[] { "2" }, new string[] { "2" } };

                        DataRequest qry2 = new DataRequest(dataFields, tables, columnJoins, null, filterColumns, orderByColumnnames);
                        details = base.GetDetails(qry2);
                        // Kept for later use by dependent lookups; details[1] are contacts and
                        // details[2] are categories.
                        this.m_DependentTables = details;
                        this.viewDetailsHeader.SetDataToFilters("SecondFilterList", details[1]);
                        this.viewDetailsHeader.SetDataToFilters("ThirdFilterList", details[2]);
                        qry2.Dispose();
                        details = null;
                        break;
                    }
            }

            details = null;
            tables = null;
            dataFields = null;
            orderByColumnnames = null;
            filterColumns = null;
            columnJoins = null;
        }

        /// <summary>
        /// Builds and runs the queries for the current view and filter, binds the grid, and fills
        /// the header totals. Request table n is found at result n+1.
        /// </summary>
        private void GetDetails(string filterParameter, string paramterValue)
        {
            // Contact name shown as "Last, First (Company)". The AllSuppliers placeholder is shown
            // as a blank.
            string dataFilter = "IIF(TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='AllSuppliers',' ',TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')))";
            string[] dtaFields = null;
            string[] tables = null;
            string[][] filterColumns = null;
            string[][] cbFields = null;
            string[][] ordColumnNames = null;
            string[][] orderByColumnnames = null;
            // The range is read from the header on every call, so each reload uses the dates shown
            // at that moment.
            DateTime FromDate1 = viewDetailsHeader.FromDate;
            DateTime ToDate1 = viewDetailsHeader.ToDate;
            String FromDate = FromDate1.ToString("dd/MM/yyyy");
          
            // BETWEEN with DATEVALUE compares against midnight, so the end bound is the next day,
            // which includes times on the chosen end date. For example, From 01/03 To 31/03 gives
            // "01/04/yyyy".
            String ToDate; ToDate= ToDate1.AddDays(1).ToString("dd/MM/yyyy");
            string whereCriteria = null;

            // Filter values are record IDs; anything else is dropped before it reaches the query text.
            int numericValue;
            if (paramterValue != null && !int.TryParse(paramterValue, out numericValue))
                paramterValue = null;

            switch (this.ControlType)
            {
                case UIControlFactory.ControlType.ViewJourney:
                    {
                        // Stored for print all and statement printing.
                        clientid = paramterValue;
                        selClient = filterParameter;
                        // Base journey criteria: client contacts only, Daily Takings excluded, and
                        // a journey date from the start date up to the day after the end date.
                        whereCriteria = string.Format("C.CONTACT_TYPE_ID = {0} and not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings' AND J.JOURNEY_DATE  BETWEEN DATEVALUE(FORMAT('{1}', 'DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY'))", this.ContactTypeID,FromDate,ToDate);
                        // A contact filter is added only when both the filter name and a value are
                        // present.
                        if (filterParameter != null && filterParameter.Length > 0 && paramterValue != null && paramterValue.Length > 0)
						{
                            if(filterParameter.Equals("ContactID",StringComparison.InvariantCultureIgnoreCase))
							{
                                // Adds the contact filter and drops zero-priced Daily Takings
                                // journeys.
                                whereCriteria = string.Format("{0} AND J.CLIENT_CONTACT_ID = {1} and not (TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings' and j.price=0)", whereCriteria,paramterValue);
							}
							
						}

                        if (filterParameter != null && filterParameter.Length > 0)
                        {
                            // The paid/unpaid filters rebuild the base criteria and override any
                            // contact filter.
                            if (filterParameter.Equals("PaidData", StringComparison.InvariantCultureIgnoreCase))
                            {
                                whereCriteria = string.Format("C.CONTACT_TYPE_ID = {0} and not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings' AND J.JOURNEY_DATE  BETWEEN DATEVALUE(FORMAT('{1}', 'DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY')) and j.payment_fully_paid=True", this.ContactTypeID, FromDate, ToDate);         
                            }
                            else if (filterParameter.Equals("NonPaidData", StringComparison.InvariantCultureIgnoreCase))
                            {
                                whereCriteria = string.Format("C.CONTACT_TYPE_ID = {0} and not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings' AND J.JOURNEY_DATE  BETWEEN DATEVALUE(FORMAT('{1}', 'DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY')) and j.payment_fully_paid=False", this.ContactTypeID,FromDate,ToDate);
                            }
                        }
                        // Three results: an ID-only copy of JOURNEY for deletes, the income total,
                        // and the list the grid binds to.
                        dtaFields = new string[] { 
                            "SOURCE_JOURNEY_DETAILS", 
                            "TOTAL_INCOME_TABLE",
                            "JOURNEY_DETAILS_TABLE"
                        };
                        tables = new string[] { 
                            "JOURNEY",
                            "JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID",
                            "(JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID) LEFT JOIN COMMON_ITEMS AS I ON I.ID = C.TITLE_ID"
                        };
                        // JOURNEY_DATE adds the time text to the date. Hours come from its first
                        // two characters, minutes from the two before the AM/PM suffix, and PM
                        // adds half a day. For example, "03:30 PM" adds 3/24 + 30/1440 + 0.5,
                        // giving 15:30; a null time keeps midnight.
                        cbFields = new string[][] { 
                            new string[]{ 
                                "ID"
                            },
                            new string[] { 
                                "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_INCOME"
                            },
                            new string[] { 
                                "J.ID AS ID",
				       "cvdate(CDbl(DateValue(J.JOURNEY_DATE))+IIf(IsNull(journey_time),0,IIf(Right(journey_time,2)='AM',(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60)),(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60))+0.5))) AS JOURNEY_DATE",
                                "J.JOURNEY_TIME_SPECIFIED AS JOURNEY_TIME_SPECIFIED",
                                "J.CLIENT_CONTACT_ID AS CLIENT_CONTACT_ID",
                                "J.DRIVER_CONTACT_ID AS DRIVER_CONTACT_ID",
                                string.Format("{0} AS CONTACT_NAME", dataFilter),
                                "IIF(ISNULL(C.COMPANY_NAME), IIF(ISNULL(C.TITLE_ID), '', I.ITEM_VALUE + ' ')+IIF(ISNULL(C.LAST_NAME),'',C.FIRST_NAME+' '+C.LAST_NAME) ,C.COMPANY_NAME) AS TO_ADDRESS_NAME",
                                "IIF(ISNULL(C.ADDRESS_1),'',C.ADDRESS_1) AS ADDRESS_1",
                                "IIF(ISNULL(C.ADDRESS_2),'',C.ADDRESS_2) AS ADDRESS_2",
                                "IIF(ISNULL(C.ADDRESS_3),'',C.ADDRESS_3) AS ADDRESS_3",
                                "IIF(ISNULL(C.ADDRESS_4),'',C.ADDRESS_4) AS ADDRESS_4",
                                "IIF(ISNULL(C.POST_CODE),'',C.POST_CODE) AS POST_CODE",
                                "J.PASSENGERS AS PASSENGERS",
                                "J.JOURNEY_FROM AS JOURNEY_FROM",
                                "J.DESTINATION AS DESTINATION",                                
                                "J.PRICE AS PRICE",
                                "J.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID",
                                "J.PAYMENT_DATE AS PAYMENT_DATE",
                                "J.PAYMENT_FULLY_PAID AS PAYMENT_FULLY_PAID",
                                "J.INVOICE_TO_CONTACT_ID AS INVOICE_TO_CONTACT_ID",
                                "J.REFEREE_CONTACT_ID AS REFEREE_CONTACT_ID",
                                "J.INVOICE_NUMBER AS INVOICE_NUMBER",
                                "IIF(J.PAYMENT_DATE IS NOT NULL,'Yes','No') AS PAYMENT_PAID",
                                "J.OCC AS OCC",
                                "J.TOTAL AS TOTAL",
                                "J.JOURNEY_REMARKS AS REMARKS"
                            }
                          
                        };
                        // The source table has no filter, so it holds every journey ID and a
                        // delete can find any listed row.
                        filterColumns = new string[][] { 
                            null,  
                            new string[] { 
                                whereCriteria
                            },
                            new string[] { 
                                whereCriteria 
                            }
                        };
                        ordColumnNames = new string[][] { 
                            null, 
                            null,
                            new string[] { 
                                "J.JOURNEY_DATE"
                            }
                        };
                        DataRequest qry1 = new DataRequest(dtaFields, tables, cbFields, null, filterColumns, ordColumnNames);
                        // This overload takes a DataRequest and is the base class's query runner.
                        // The overload taking strings is this method.
                        DataTable[] details1 = this.GetDetails(qry1);

                        SetDataBinding(details1);
                        qry1.Dispose();

                        // details1[2] holds TOTAL_INCOME, the sum of totals for the same criteria
                        // as the list.
                        if (details1[2] != null && details1[2].Rows.Count > 0 && details1[2].Rows[0][0] != DBNull.Value)
                            viewDetailsHeader.SetData("NetBalance", Convert.ToSingle(details1[2].Rows[0][0]));
                        else viewDetailsHeader.SetData("NetBalance", null);

                        details1 = null;
                        break;
                    }
                case UIControlFactory.ControlType.PrintMonthlyStatements:
                    {
                        // The statement filters are stored for printing. GetClientJourneyDetails
                        // reads selClient.
                        selClient = filterParameter;
                        clientid = paramterValue;
                        // The date arguments are not used here; the date range lives in the inner
                        // query in tables.
                        whereCriteria = string.Format("1=1 and CONTACT_NAME<>'Daily Takings'", FromDate, ToDate);
                        if (filterParameter != null && filterParameter.Length > 0 && paramterValue != null && paramterValue.Length > 0)
                        {
                            if (filterParameter.Equals("ContactID",StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The contact filter applies to the invoice contact, because
                                // statements group journeys by who is invoiced.
                                whereCriteria = string.Format("{0} AND INVOICE_TO_CONTACT_ID = {1}", whereCriteria, paramterValue);
                            }
                        }
                        dtaFields = new string[] {
                           "CLIENT_JOURNEY_DETAILS"
                        };
                        // Per invoice contact: BF is the unpaid total before the start date; TOTAL
                        // is the period total minus the fully paid part. For example, BF 40,
                        // period 100 with 60 paid gives TOTAL 40 and AMOUNT_DUE 80.
                        tables = new string[]{ 
                            string.Format(
                            "(SELECT TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS CONTACT_NAME, ccc.INVOICE_TO_CONTACT_ID,  CLIENT_ID , TOTAL1 AS TOTAL, BF FROM (SELECT INVOICE_TO_CONTACT_ID,SUM(BF1) AS BF,sum(TOTAL2)-SUM(TOTAL3) AS TOTAL1 FROM (SELECT INVOICE_TO_CONTACT_ID,SUM(TOTAL) AS BF1, 0 AS TOTAL2,0 AS TOTAL3 FROM  JOURNEY WHERE JOURNEY_DATE < DATEVALUE(FORMAT('") + FromDate + "', 'DD/MM/YYYY'))" +
                                    "AND NOT PAYMENT_FULLY_PAID GROUP BY INVOICE_TO_CONTACT_ID UNION SELECT  INVOICE_TO_CONTACT_ID,0.00 AS BF1,SUM(TOTAL)AS  TOTAL2,SUM(IIF(PAYMENT_FULLY_PAID,TOTAL,0))   AS TOTAL3  FROM  JOURNEY WHERE JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('" + FromDate + "', 'DD/MM/YYYY')) AND DATEVALUE(FORMAT('" + ToDate + "', 'DD/MM/YYYY'))" +
                                    "  GROUP BY INVOICE_TO_CONTACT_ID) GROUP BY INVOICE_TO_CONTACT_ID) AS CCC,CONTACTS AS C WHERE CCC.INVOICE_TO_CONTACT_ID=C.ID) AS DUMMY_TBL"
                        };
                        // AMOUNT_DUE adds the brought-forward amount to the period total.
                        cbFields = new string[][] { 
                            new string[]{ 
                                string.Format(
                                "CONTACT_NAME, CLIENT_ID,  TOTAL AS JOURNEY_AMOUNT,BF AS BROUGHT_FORWORD,TOTAL+BF AS AMOUNT_DUE")
                            }
                        };
                        filterColumns = new string[][] { 
                            new string[] { 
                                 whereCriteria 
                            } 
                        };
                        orderByColumnnames = new string[][] { 
                            new string[] { 
                            } 
                        };
                        // Ordered by the first column, CONTACT_NAME.
                        ordColumnNames = new string[][] { 
                            new string[] { 
                                "1" 
                            } 
                        };

                        DataTable[] details2 = null;
                        DataRequest qry2 = new DataRequest(dtaFields, tables, cbFields, orderByColumnnames, filterColumns, ordColumnNames);
                        details2 = this.GetDetails(qry2);
                        this.SetDataBinding(details2);

                        qry2.Dispose();
                        details2 = null;
                        break;
                    }
                case UIControlFactory.ControlType.ViewPayments:
                    {
                        // Income total criteria: client journeys within the range.
                        whereCriteria = string.Format("C.CONTACT_TYPE_ID = {0}  AND J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}', 'DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY'))", this.ContactTypeID, FromDate, ToDate);
                        // The received criteria add a payment date and a non-zero total. The grid
                        // list uses these too, so it shows only paid journeys.
                        var whereCriteria2 = string.Format("C.CONTACT_TYPE_ID = {0}  AND J.PAYMENT_DATE IS NOT NULL AND TOTAL<>0 AND J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}', 'DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY'))", this.ContactTypeID, FromDate, ToDate);
						if (filterParameter != null && filterParameter.Length > 0 && paramterValue != null && paramterValue.Length > 0)
						{
                            if (filterParameter.Equals("ContactID", StringComparison.InvariantCultureIgnoreCase))
							{
                                // With a contact filter, both totals cover that contact only.
                                whereCriteria = string.Format("{0} AND CLIENT_CONTACT_ID = {1}", whereCriteria, paramterValue);
                                whereCriteria2 = string.Format("{0} AND CLIENT_CONTACT_ID = {1}", whereCriteria2, paramterValue);
							}
							
						}
                        dtaFields = new string[] { 
                            "SOURCE_JOURNEY_DETAILS", 
                            "TOTAL_RECEIVED_INCOME", 
                            "TOTAL_INCOME_TABLE",
                            "JOURNEY_DETAILS_TABLE"
                        };
                        tables = new string[] { 
                            "JOURNEY",
                            "JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID",
                            "JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID",
                            "(JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID) LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID = I.ID"
                        };
                        cbFields = new string[][] { 
                            new string[]{ 
                                "ID"
                            },
                            new string[] { 
                                "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_RECEIVED_INCOME"
                            },
                            new string[] { 
                                "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_INCOME"
                            },
                            new string[] { 
                                "J.ID AS ID",
				        "cvdate(CDbl(DateValue(J.JOURNEY_DATE))+IIf(IsNull(journey_time),0,IIf(Right(journey_time,2)='AM',(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60)),(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60))+0.5))) AS JOURNEY_DATE",
                                "J.JOURNEY_TIME_SPECIFIED AS JOURNEY_TIME_SPECIFIED",
                                "J.CLIENT_CONTACT_ID AS CLIENT_CONTACT_ID",
                                "J.DRIVER_CONTACT_ID AS DRIVER_CONTACT_ID",
                                string.Format("{0} AS CONTACT_NAME", dataFilter),
                                "J.PASSENGERS AS PASSENGERS",
                                "J.JOURNEY_FROM AS JOURNEY_FROM",
                                "J.DESTINATION AS DESTINATION",
                                "J.TOTAL AS TOTAL",
                                "J.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID",
                                "I.ITEM_VALUE AS PAYMENT_METHOD",
                                "J.PAYMENT_DATE AS PAYMENT_DATE",
                                "J.PAYMENT_FULLY_PAID AS PAYMENT_FULLY_PAID",
                                "J.INVOICE_TO_CONTACT_ID AS INVOICE_TO_CONTACT_ID",
                                "J.REFEREE_CONTACT_ID AS REFEREE_CONTACT_ID",
                                "IIF(J.PAYMENT_DATE IS NOT NULL,TRUE,FALSE) AS PAYMENT_PAID",
                                "J.JOURNEY_REMARKS AS REMARKS"
                            }
                            
                        };
                        filterColumns = new string[][] { 
                            null, 
                            new string[] { 
                                whereCriteria2 
                            },
                            new string[] { 
                                whereCriteria
                            },
                            new string[] { 
                                whereCriteria2 
                            }
                        };
                        ordColumnNames = new string[][] { 
                            null, 
                            null, 
                            null, 
                            new string[] { 
                                "J.JOURNEY_DATE" 
                            }
                        };

                        DataTable[] details2 = null;
                        DataRequest qry2 = new DataRequest(dtaFields, tables, cbFields, null, filterColumns, ordColumnNames);
                        details2 = this.GetDetails(qry2);
                        this.SetDataBinding(details2);
                        qry2.Dispose();

                        float totalIncome = 0;
                        float totalReceived = 0;

                        // Result 2 is request table 1 (received) and result 3 is request table 2
                        // (income), because of the one-place shift.
                        if (details2 != null && details2.Length > 0 && details2[2] != null && details2[2].Rows.Count > 0 && details2[2].Rows[0][0] != DBNull.Value)
                            totalReceived = Convert.ToSingle(details2[2].Rows[0][0]);
                        if (details2 != null && details2.Length > 0 && details2[3] != null && details2[3].Rows.Count > 0 && details2[3].Rows[0][0] != DBNull.Value)
                            totalIncome = Convert.ToSingle(details2[3].Rows[0][0]);

                        viewDetailsHeader.SetData("TotalReceived", totalReceived);
                        viewDetailsHeader.SetData("TotalIncome", totalIncome);
                        viewDetailsHeader.SetData("NetBalance", totalIncome - totalReceived);

                        details2 = null;
                        break;
                    }
                case UIControlFactory.ControlType.ViewExpenses:
                    {
                        // Expense totals are filtered by expenditure date only.
                        whereCriteria = string.Format(" E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))", FromDate, ToDate);
                        // The list shows only bills with a payable amount above 0 and a contact of
                        // the supplier type. The totals use the date range only.
                        var whereCriteria2 = string.Format("AMOUND_PAYBLE>0 AND C.CONTACT_TYPE_ID = {0}  AND E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", this.ContactTypeID,FromDate,ToDate);

                        if (filterParameter != null && filterParameter.Length > 0 && paramterValue != null && paramterValue.Length > 0)
                        {
                            // Matches case-sensitively here, unlike the other views.
                            if (filterParameter.Equals("ContactID"))
                            {
                                whereCriteria = string.Format("{0} AND E.SUPPLIER_CONTACT_ID = {1}", whereCriteria, paramterValue);
                                whereCriteria2 = string.Format("{0} AND E.SUPPLIER_CONTACT_ID = {1}", whereCriteria2, paramterValue);
                            }
                            else if (filterParameter.Equals("CategoryID"))
                            {
                                whereCriteria = string.Format("{0} AND E.EXPENDITURE_CATEGORY_ID = {1}", whereCriteria, paramterValue);
                                whereCriteria2 = string.Format("{0} AND E.EXPENDITURE_CATEGORY_ID = {1}", whereCriteria2, paramterValue);
                            }
                        }

                        dtaFields = new string[] {
                            "TOTAL_EXPENSES_INCOME",
                            "TOTAL_EXPENSES_PAID",
                            "SOURCE_EXPENSES_IDS",
                            "EXPENSES_TABLE"
                        };
                        // Sources: expenditure for the payable total, payments joined to
                        // expenditure for the paid total, raw EXPENDITURE for IDs, and a
                        // left-joined list so that bills without payments, suppliers or categories
                        // still appear.
                        tables = new string[]{
                            "EXPENDITURE AS E",
                            "PAYMENTS AS P INNER JOIN EXPENDITURE AS E ON P.EXPENDITURE_ID = E.ID",
                            "EXPENDITURE",
                            "(((EXPENDITURE AS E LEFT JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID) LEFT JOIN CONTACTS C ON E.SUPPLIER_CONTACT_ID = C.ID) LEFT JOIN COMMON_ITEMS AS I ON E.EXPENDITURE_CATEGORY_ID = I.ID) LEFT JOIN COMMON_ITEMS AS IT ON IT.ID = C.TITLE_ID"
                        };

                        cbFields = new string[][]{
                            new string[]{
                                "SUM(IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE)) AS TOTAL_EXPENSES_INCOME",
                            },
                             new string[]{
                                "SUM(IIF(ISNULL(P.AMOUNT_PAID), 0, P.AMOUNT_PAID)) AS TOTAL_EXPENSES_PAID"
                            },
                            new string[]{
                                "ID"
                            },
                            new string[]{
                                "E.ID AS ID",
                                "E.EXPENDITURE_DATE AS BILL_DATE",
                                "E.SUPPLIER_CONTACT_ID AS SUPPLIER_ID",
                                "IIF(ISNULL(C.LAST_NAME),'',C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ') + IIF(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',' (')) + IIF(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME",
                                "IIF(ISNULL(C.COMPANY_NAME), IIF(ISNULL(C.TITLE_ID), '', IT.ITEM_VALUE + ' ')+IIF(ISNULL(C.LAST_NAME),'',C.FIRST_NAME+' '+C.LAST_NAME) ,C.COMPANY_NAME) AS TO_ADDRESS_NAME",
                                "IIF(ISNULL(C.ADDRESS_1),'',C.ADDRESS_1) AS ADDRESS_1",
                                "IIF(ISNULL(C.ADDRESS_2),'',C.ADDRESS_2) AS ADDRESS_2",
                                "IIF(ISNULL(C.ADDRESS_3),'',C.ADDRESS_3) AS ADDRESS_3",
                                "IIF(ISNULL(C.ADDRESS_4),'',C.ADDRESS_4) AS ADDRESS_4",
                                "IIF(ISNULL(C.POST_CODE),'',C.POST_CODE) AS POST_CODE",
                                "E.EXPENDITURE_CATEGORY_ID AS CATEGORY_ID",
                                "I.ITEM_VALUE AS CATEGORY",
                                "E.AMOUND_PAYBLE AS BILL_AMOUNT",
                                "P.ID AS PAYMENT_ID",
                                "IIF(ISNULL(P.AMOUNT_PAID), 0, P.AMOUNT_PAID) AS AMOUNT_PAID",
                                "P.PAYMENT_DATE AS PAYMENT_DATE",
                                "P.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID",
                                "IIF(ISNULL(P.NARRATIVE), E.NARRATION, P.NARRATIVE) AS NARRATIVE",
                                "E.PAYMENT_FULLY_PAID AS FULLY_PAID"
                            }
                        };
                        // The ID-only source table is unfiltered, so btnDelete_Click can find any
                        // listed expense.
                        filterColumns = new string[][] {
                            new string[] { 
                              whereCriteria
                            },
                            new string[] { 
                                whereCriteria
                            },
                            null,
                            new string[] { 
                                whereCriteria2
                            }
                        };
                        // Ordered by the second selected column, BILL_DATE.
                        ordColumnNames = new string[][] {
                            null,
                            null,
                            null,
                            new string[] { 
                                "2"
                            }
                        };

                        DataTable[] details3 = null;
                        DataRequest qry3 = new DataRequest(dtaFields, tables, cbFields, null, filterColumns, ordColumnNames);
                        // Kept so btnDelete_Click can refresh totals with the same query.
                        qry = qry3;
                        details3 = this.GetDetails(qry3);
                        this.SetDataBinding(details3);
                        qry3.Dispose();

                        float totalIncome = 0;
                        float totalReceived = 0;

                        if (details3 != null && details3.Length > 0 && details3[1] != null && details3[1].Rows.Count > 0 && details3[1].Rows[0][0] != DBNull.Value)
                            totalIncome = Convert.ToSingle(details3[1].Rows[0][0]);
                        if (details3 != null && details3.Length > 0 && details3[2] != null && details3[2].Rows.Count > 0 && details3[2].Rows[0][0] != DBNull.Value)
                            totalReceived = Convert.ToSingle(details3[2].Rows[0][0]);

                        viewDetailsHeader.SetData("TotalIncome", totalIncome);
                        viewDetailsHeader.SetData("TotalReceived", totalReceived);
                        viewDetailsHeader.SetData("NetBalance", totalIncome - totalReceived);

                        details3 = null;
                        break;
                    }
                case UIControlFactory.ControlType.ClientReport:
                    {
                        string whereCriteria2 = null;
                        // With neither ContactID nor AllData, both criteria stay null.
                        if (filterParameter != null && filterParameter.Length > 0 && paramterValue != null && paramterValue.Length > 0)
                        {
                            if (filterParameter.Equals("ContactID", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // These sources list both tables without a join, so the totals'
                                // criteria must carry j.client_contact_id=c.id themselves.
                                whereCriteria2 = string.Format("j.client_contact_id=c.id and CLIENT_CONTACT_ID = {0}  AND JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", paramterValue, FromDate, ToDate);
                                whereCriteria = string.Format("J.CLIENT_CONTACT_ID = {0} AND J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", paramterValue, FromDate, ToDate);
                            }
                        }
                        else if (filterParameter.Equals("AllData", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // These templates have no {0}, so paramterValue is not used and only
                            // the dates are filled in.
                            whereCriteria2 = string.Format("J.CLIENT_CONTACT_ID=C.ID AND  IIF(ISNULL(C.LAST_NAME),'',C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ') + IIF(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',' (')) + IIF(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',')'))<>'Daily Takings' and J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", paramterValue, FromDate, ToDate);
                            whereCriteria = string.Format("IIF(ISNULL(C.LAST_NAME),'',C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ') + IIF(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',' (')) + IIF(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',')'))<>'Daily Takings' and J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", paramterValue, FromDate, ToDate);

                        }
                       
                        dtaFields = new string[] { 
                            "TOTAL_INVOICE_AMOUNT",
                            "TOTAL_INCOME",
                            "CLIENT_REPORTS_TABLE"
                        };
                        tables = new string[] { 
                            "JOURNEY as J,CONTACTS AS C",
                            "JOURNEY as J,CONTACTS AS C",
                            "(JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID = I.ID) INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID"
                        };
                        cbFields = new string[][] { 
                            new string[]{ 
                                "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_INVOICE_INCOME"
                            },
                            new string[] { 
                                "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_INCOME"
                            },
                            new string[] { 
                                "J.ID AS ID",
                                "J.INVOICE_NUMBER AS INVOICE_NUMBER",
                                "J.JOURNEY_DATE AS INVOICE_DATE",
                                "J.PAYMENT_DATE AS PAYMENT_DATE",
                                "J.TOTAL AS INVOICE_AMOUNT",
                                "IIF(ISNULL(PAYMENT_DATE),'No','Yes') AS PAID",
                                "I.ITEM_VALUE AS PAYMENT_METHOD",
                                "C.ID AS CLIENT_CONTACT_ID",
                                "IIF(ISNULL(C.LAST_NAME),'',C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ') + IIF(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',' (')) + IIF(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME),'',IIF(ISNULL(C.LAST_NAME) AND ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME"
                            }
                        };
                        // Received is the sum over journeys that have a payment method. For
                        // example, invoices of 100 and 60 with a method only on the 60 give income
                        // 160, received 60 and a net of 100.
                        filterColumns = new string[][] { 
                            new string[]{ 
                                whereCriteria2                                
                            },
                            new string[]{ 
                                string.Format("PAYMENT_METHOD_ID IS NOT NULL AND {0}", whereCriteria2)                                
                            },
                            new string[] {
                                whereCriteria 
                            }
                         };
                        ordColumnNames = new string[][] { 
                            null,
                            null,
                            new string[] { 
                                "2"
                            }
                         };

                        DataTable[] details4 = null;
                        DataRequest qry4 = new DataRequest(dtaFields, tables, cbFields, null, filterColumns, ordColumnNames);
                        details4 = this.GetDetails(qry4);
                        this.SetDataBinding(details4);

                        float totalIncome = 0;
                        float totalReceived = 0;

                        if (details4 != null && details4.Length > 0 && details4[1] != null && details4[1].Rows.Count > 0 && details4[1].Rows[0][0] != DBNull.Value)
                            totalIncome = Convert.ToSingle(details4[1].Rows[0][0]);

                        if (details4 != null && details4.Length > 1 && details4[2] != null && details4[2].Rows.Count > 0 && details4[2].Rows[0][0] != DBNull.Value)
                            totalReceived = Convert.ToSingle(details4[2].Rows[0][0]);

                        viewDetailsHeader.SetData("TotalIncome", totalIncome);
                        viewDetailsHeader.SetData("TotalReceived", totalReceived);
                        viewDetailsHeader.SetData("NetBalance", totalIncome - totalReceived);

                        qry4.Dispose();
                        details4 = null;

                        break;
                    }
                case UIControlFactory.ControlType.IncomeAndExpensesList:
                    {
                        // Filter names other than the two formats load nothing, leaving the grid
                        // and header as they were.
                        if (filterParameter != null && filterParameter.Length > 0)
                        {
                            // Cash format dates income by payment date and expenses by payment.
                            // Accrual format uses journey and expenditure dates.
                            if (filterParameter.Equals("CashFormat", StringComparison.InvariantCultureIgnoreCase) || filterParameter.Equals("AccuralFormat", StringComparison.InvariantCultureIgnoreCase))
                            {
                                string whereCriteria1 = null;
                                string dateValue = null;
                                string DateValue1 = null;
                                string journeyDate = null;
                                string paymentDate = null;
                

                                if (filterParameter.Equals("CashFormat", StringComparison.InvariantCultureIgnoreCase))

                                {
                                    // Cash format dates income rows by payment date plus journey
                                    // time.
                                    journeyDate = string.Format("cvdate(CDbl(DateValue(J.PAYMENT_DATE))+IIf(IsNull(journey_time),0,IIf(Right(journey_time,2)='AM',(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60)),(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60))+0.5)))");
                                    paymentDate = string.Format("cvdate(CDbl(DateValue(P.PAYMENT_DATE)))");
                                    whereCriteria1 = string.Format("J.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and not (TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings' and j.price=0)", FromDate, ToDate);
                                    // In cash format, expense rows need a paid amount above 0 and
                                    // a payment date within the range.
                                    dateValue = string.Format("not (TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='AllSuppliers' and p.AMOUNT_PAID=0) and IIF(ISNULL(P.AMOUNT_PAID),0,P.AMOUNT_PAID) > 0 AND P.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))", FromDate, ToDate);
                                    // In cash format an expense counts its paid amount when above
                                    // 0, otherwise the payable amount.
                                    DateValue1 = "IIF(IIF(ISNULL(P.AMOUNT_PAID),0,P.AMOUNT_PAID) > 0, IIF(ISNULL(P.AMOUNT_PAID),0,P.AMOUNT_PAID), IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE))";
                                    // whereCriteria is used here as the source of the second union
                                    // part, not as a filter.
                                    whereCriteria = string.Format("((EXPENDITURE AS E INNER JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID) INNER JOIN CONTACTS AS C ON E.SUPPLIER_CONTACT_ID = C.ID)  INNER JOIN COMMON_ITEMS AS I ON E.EXPENDITURE_CATEGORY_ID = I.ID");

                                }
                                else if (filterParameter.Equals("AccuralFormat", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    journeyDate = string.Format("cvdate(CDbl(DateValue(J.JOURNEY_DATE))+IIf(IsNull(journey_time),0,IIf(Right(journey_time,2)='AM',(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60)),(Left(journey_time,2)/24)+(Left(Right(journey_time,5),2)/(24*60))+0.5)))");
                                    paymentDate = string.Format("IIF(ISNULL(E.EXPENDITURE_DATE),null,cvdate(CDbl(DateValue(E.EXPENDITURE_DATE))))");
                                    whereCriteria1 = string.Format("J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and not (TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings' and j.price=0)", FromDate, ToDate);
                                    dateValue = string.Format("E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))", FromDate, ToDate);
                                    DateValue1 = "IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE)";
                                    // Accrual format uses a left join to payments, so unpaid bills
                                    // still appear.
                                    whereCriteria = string.Format("((EXPENDITURE AS E LEFT JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID) INNER JOIN CONTACTS AS C ON E.SUPPLIER_CONTACT_ID = C.ID)  INNER JOIN COMMON_ITEMS AS I ON E.EXPENDITURE_CATEGORY_ID = I.ID");
                                }

                                dtaFields = new string[] {                                    
                                    "INCOME_EXPENSES_LIST_TABLE"
                                };
                                tables = new string[] { 
                                    "JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID",                                   
                                    whereCriteria                              
                                };

                                // Both union parts select five columns in the same order. Income
                                // rows carry 0.00 for expenses and expense rows 0.00 for income.
                                cbFields = new string[][] { 
                                    new string[]{ 
                                        string.Format("{0} AS TRANSACTION_DATE",journeyDate),
                                        "IIF(ISNULL(TOTAL), 0, TOTAL) AS INCOME ",
                                        "0.00 AS EXPENSES ",                                        
                                        string.Format("{0} AS CONTACT_NAME",dataFilter),
                                        "J.PASSENGERS AS DETAILS"                                        
                                    } ,
                                    new string[]{
                                        string.Format("{0} AS TRANSACTION_DATE",paymentDate),
                                        "0.00 AS INCOME",
                                        DateValue1 +"  AS EXPENCES",
                                        string.Format("{0} AS CONTACT_NAME",dataFilter),
                                        "I.ITEM_VALUE AS DETAILS"

                                    }
                                };

                                filterColumns = new string[][] { 
                                    new string[] { 
                                        whereCriteria1
                                    },
                                     new string[] { 
                                        dateValue
                                    } 
                                };

                                orderByColumnnames = new string[][] { 
                                    new string[]{ 
                                        "1,2,3"
                                    },
                                    new string[]{ 
                                        "1,2,3"
                                    }
                                };

                                // The final true asks for the two parts to be combined into one
                                // list; "1,2,3" orders by date, income, then expense.
                                DataRequest qry7 = new DataRequest(dtaFields, tables, cbFields, null, filterColumns, orderByColumnnames, true);
                                DataTable[] details7 = this.GetDetails(qry7);
                                SetDataBinding(details7);

                                qry7.Dispose();

                                // The totals query has one sum for each of the two list parts.
                                dtaFields = new string[] {                                    
                                    "TOTAL_INCOME",
                                    "TOTAL_EXPENSES"
                                };
                                // The totals reuse the same sources and filters as the list, so
                                // the header matches the rows.
                                tables = new string[] { 
                                    tables[0],
                                    tables[1]
                                };

                                cbFields = new string[][] { 
                                    new string[]{ 
                                        "SUM(IIF(ISNULL(TOTAL), 0, TOTAL)) AS TOTAL_INCOME"                                                                              
                                    } ,
                                    new string[]{
                                        string.Format("SUM({0}) AS TOTAL_EXPENSES",DateValue1)                                        
                                    }
                                };

                                filterColumns = new string[][] { 
                                    filterColumns[0], 
                                    filterColumns[1]
                                };

                                DataRequest qry8 = new DataRequest(dtaFields, tables, cbFields, null, filterColumns);
                                DataTable[] details8 = this.GetDetails(qry8);                                

                                float totalIncome = 0;
                                float totalReceived = 0;

                                // For example, income of 900 and expenses of 350 show a net
                                // balance of 550.
                                if (details8 != null && details8.Length > 0 && details8[1] != null && details8[1].Rows.Count > 0 && details8[1].Rows[0][0] != DBNull.Value)
                                    totalIncome = Convert.ToSingle(details8[1].Rows[0][0]);

                                if (details8 != null && details8.Length > 1 && details8[2] != null && details8[2].Rows.Count > 0 && details8[2].Rows[0][0] != DBNull.Value)
                                    totalReceived = Convert.ToSingle(details8[2].Rows[0][0]);

                                viewDetailsHeader.SetData("TotalIncome", totalIncome);
                                viewDetailsHeader.SetData("TotalReceived", totalReceived);
                                viewDetailsHeader.SetData("NetBalance", totalIncome - totalReceived);
                                qry8.Dispose();
                                details8 = null;
                            }
                        }
                        break;
                    }
                case UIControlFactory.ControlType.IncomeAndExpensesSummary:
                    {
                        if (filterParameter != null && filterParameter.Length > 0)
                        {
                            if (filterParameter.Equals("CashFormat", StringComparison.InvariantCultureIgnoreCase) || filterParameter.Equals("AccuralFormat", StringComparison.InvariantCultureIgnoreCase))
                            {
                                string DateValue1 = null;
                                string dateValue1 = null;
                                string journyDate = null;
                                string expend = null;
                                
                                string paymentDate = null;


                                if (filterParameter.Equals("CashFormat", StringComparison.InvariantCultureIgnoreCase))

                                {
                                    // cash records the format for the summary print and selects
                                    // the cash SQL shape below.
                                    cash = 0;
                                    journyDate = string.Format("J.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))", FromDate, ToDate);
                                    expend = "SUM(IIF(ISNULL(P.AMOUNT_PAID), 0, P.AMOUNT_PAID))";
                                    // Cash format totals expenses from payments. Accrual format
                                    // totals them from expenditure rows directly.
                                    paymentDate = "EXPENDITURE E INNER JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID";
                                    DateValue1 = "P.AMOUNT_PAID";
                                    dateValue1 = "P.AMOUNT_PAID > 0 AND ";

                                }
                                else if (filterParameter.Equals("AccuralFormat", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    cash = 1;
                                    journyDate = string.Format("J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))", FromDate, ToDate);
                                    expend = "SUM(E.AMOUND_PAYBLE)";
                                    paymentDate = "EXPENDITURE AS E";
                                    DateValue1 = "E.AMOUND_PAYBLE";
                                    dateValue1 = string.Empty;
                                }

                                dtaFields = new string[] {                                    
                                    "TOTAL_INCOME",
                                    "TOTAL_EXPENSES",
                                    "EXPENSES_SUMMARY_TABLE"
                                };
                                // The third source joins payments with an inner join in both
                                // formats, so the category breakdown covers only expenses that
                                // have a payment row.
                                tables = new string[] { 
                                    "JOURNEY AS J",
                                    paymentDate,                              
                                    "(EXPENDITURE AS E LEFT JOIN COMMON_ITEMS AS I ON I.ID = E.EXPENDITURE_CATEGORY_ID) INNER JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID "                              
                                };
                                // In cash format expenses are filtered by payment date; in accrual
                                // format by expenditure date.
                                if (cash == 0)
                                {
                                    // The third request spreads one union query across its pieces.
                                    // The selected columns carry the 'Income' row and open a
                                    // subquery over categories, and the order entry below closes
                                    // it with 'as a group by EXPENDITURE_CATEGORY'.
                                    cbFields = new string[][] { 
                                        new string[]{ 
                                            "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_INCOME"                                                                              
                                        } ,
                                        new string[]{
                                            string.Format("{0} AS EXPENDITURE_PAID",expend)                                        
                                        },
                                        new string[]{ 
                                            "'Income' as EXPENDITURE_CATEGORY,IIF(ISNULL(SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL))),0.00,SUM(IIF(ISNULL(J.TOTAL), 0.00, J.TOTAL))) AS  EXPENDITURE_AMOUNT FROM JOURNEY AS J "+
                                            " WHERE J.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('"+FromDate+"','DD/MM/YYYY')) AND DATEVALUE(FORMAT('"+ToDate+"','DD/MM/YYYY')) union all "+
                                            "SELECT EXPENDITURE_CATEGORY,sum(EXPENDITURE_AMOUNT1)AS EXPENDITURE_AMOUNT  from(SELECT  I.ITEM_VALUE AS EXPENDITURE_CATEGORY",
                                            string.Format(" {0} AS EXPENDITURE_AMOUNT1",DateValue1)
                                        }
                                    };

                                    // Cash format: income by payment date, expenses by payment
                                    // date, and only payments above 0 in the breakdown.
                                    filterColumns = new string[][] { 
                                        new string[] { 
                                            journyDate
                                        },
                                        new string[] { 
                                            string.Format("P.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))",FromDate,ToDate)                                
                                        },  
                                        new string[] { 
                                            string.Format("{0} P.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))",dateValue1,FromDate,ToDate)                                
                                        }
                                        
                                    };
                                }
                                else
                                {
                                    cbFields = new string[][] { 
                                         new string[]{ 
                                            "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_INCOME"                                                                              
                                        } ,
                                        new string[]{
                                            string.Format("{0} AS EXPENDITURE_PAID",expend)                                        
                                        },
                                        new string[]{ 
                                             "'Income' as EXPENDITURE_CATEGORY,IIF(ISNULL(SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL))),0.00,SUM(IIF(ISNULL(J.TOTAL), 0.00, J.TOTAL))) AS  EXPENDITURE_AMOUNT FROM JOURNEY AS J "+
                                             " WHERE J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('"+FromDate+"','DD/MM/YYYY')) AND DATEVALUE(FORMAT('"+ToDate+"','DD/MM/YYYY')) union all "+
                                            "SELECT EXPENDITURE_CATEGORY,sum(EXPENDITURE_AMOUNT1)AS EXPENDITURE_AMOUNT  from(SELECT  I.ITEM_VALUE AS EXPENDITURE_CATEGORY",
                                            string.Format(" {0} AS EXPENDITURE_AMOUNT1",DateValue1)
                                        }
                                    };

                                    // Accrual format: income by journey date and expenses by
                                    // expenditure date. dateValue1 is empty, so the breakdown has
                                    // no amount test.
                                    filterColumns = new string[][] { 
                                        new string[] { 
                                            journyDate
                                        },
                                        new string[] { 
                                            string.Format("E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))",FromDate,ToDate)                                
                                        },  
                                        new string[] { 
                                            string.Format("{0} E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))",dateValue1,FromDate,ToDate)                                
                                        }
                                        
                                    };
                                }
                                orderByColumnnames = new string[][]{
                                     null,
                                     null,
                                     new string[]{ 
                                        "E.EXPENDITURE_DATE) as a group by EXPENDITURE_CATEGORY"                                        
                                    }                                    
                                };


                                DataRequest qry9 = new DataRequest(dtaFields, tables, cbFields, null, filterColumns, orderByColumnnames);
                                DataTable[] details9 = this.GetDetails(qry9);
                                SetDataBinding(details9);

                                qry9.Dispose();


                                float totalIncome = 0;
                                float totalReceived = 0;

                                if (details9 != null && details9.Length > 0 && details9[1] != null && details9[1].Rows.Count > 0 && details9[1].Rows[0][0] != DBNull.Value)
                                    totalIncome = Convert.ToSingle(details9[1].Rows[0][0]);

                                if (details9 != null && details9.Length > 1 && details9[2] != null && details9[2].Rows.Count > 0 && details9[2].Rows[0][0] != DBNull.Value)
                                    totalReceived = Convert.ToSingle(details9[2].Rows[0][0]);

                                viewDetailsHeader.SetData("TotalIncome", totalIncome);
                                viewDetailsHeader.SetData("TotalReceived", totalReceived);
                                viewDetailsHeader.SetData("NetBalance", totalIncome - totalReceived);
                                // Read by btnYearwisesummary_Click; 0 blocks the weekly summary.
                                summary = totalIncome - totalReceived;
                                details9 = null;
                                expend = null;
                                DateValue1 = null;
                                dateValue1 = null;


                            }
                        }
                        break;
                    }
            }

            dtaFields = null;
            tables = null;
            whereCriteria = null;
            filterColumns = null;
            cbFields = null;
            ordColumnNames = null;
        }

        /// <summary>
        /// Builds the statement detail rows for the given client IDs. It uses selClient from the
        /// last GetDetails, so that must have run first.
        /// </summary>
        private DataTable GetClientJourneyDetails(string[] strClientIDs)
        {
            // Holds the last client ID in the list. Only the ContactID branch uses it.
            string selectedClientID = string.Empty;
            DataTable foData = null;
          
                DateTime FromDate1 = viewDetailsHeader.FromDate;
                DateTime ToDate1 = viewDetailsHeader.ToDate;
                String FromDate = FromDate1.ToString("dd/MM/yyyy");

                String ToDate; ToDate = ToDate1.AddDays(1).ToString("dd/MM/yyyy");

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // IDs become a quoted list for an IN clause. For example, C1 and C2 give
                // 'C1','C2', and a null ID becomes ''.
                if (strClientIDs != null && strClientIDs.Length > 0)
                {
                    for (int index = 0; index < strClientIDs.Length; index++)
                    {
                        if (index > 0)
                            sb.Append(",");

                        // Single quotes are doubled, so an ID cannot end the quoted literal early.
                        string clientID = (strClientIDs[index] ?? string.Empty).Replace("'", "''");
                        sb.Append(string.Format("'{0}'", clientID));
                        // The ContactID branch uses only the last ID in the list.
                        selectedClientID = clientID;
                    }
                }

			  string[] dtaFields = null;
                string[] tables = null;
                string[][] whereFields = null;
                string[][] filterCriteria = null;

                // Only ContactID and AllData build a source. For any other stored filter, tables
                // stays null.
                if (selClient.Equals("ContactID", StringComparison.InvariantCultureIgnoreCase))
                {

                    dtaFields = new string[] {
                            "JOURNEY_DETAILS_TABLE"
                        };
                    // Derived table DD holds the client's unpaid journeys with contact details and
                    // the brought-forward total before the start date. BBF holds the journeys in
                    // range. The two are joined on the invoice contact. The bracketed '[...]. AS'
                    // form is the database's derived-table syntax.
                    tables = new string[]{
                            string.Format(
                                    "( [SELECT DISTINCT J.INVOICE_TO_CONTACT_ID AS CLIENT_CONTACT_ID,C.CLIENT_ID AS CLIENT_ID, TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS CONTACT_NAME, TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS TO_ADDRESS_NAME, IIF(ISNULL(C.ADDRESS_1),'',C.ADDRESS_1) AS ADDRESS_1, IIF(ISNULL(C.ADDRESS_2),'',C.ADDRESS_2) AS ADDRESS_2, IIF(ISNULL(C.ADDRESS_3),'',C.ADDRESS_3) AS ADDRESS_3, IIF(ISNULL(C.ADDRESS_4),'',C.ADDRESS_4) AS ADDRESS_4, IIF(ISNULL(C.POST_CODE),'',C.POST_CODE) AS POST_CODE,(SELECT IIF(ISNULL( SUM(B.TOTAL)),0,SUM(B.TOTAL)) AS BROUGHT_FORWORD FROM JOURNEY AS B,CONTACTS CC WHERE B.PAYMENT_FULLY_PAID = FALSE AND C.CLIENT_ID=CC.CLIENT_ID AND (CC.CLIENT_ID = '{4}')AND B.INVOICE_TO_CONTACT_ID=CC.ID AND B.JOURNEY_DATE < DATEVALUE(FORMAT('{0}', 'DD/MM/YYYY'))GROUP BY B.INVOICE_TO_CONTACT_ID)AS BROUGHT_FORWORD FROM ((JOURNEY AS J INNER JOIN CONTACTS AS C ON J.INVOICE_TO_CONTACT_ID = C.ID) LEFT JOIN COMMON_ITEMS AS I ON I.ID = C.TITLE_ID) where J.PAYMENT_FULLY_PAID = FALSE AND (C.CLIENT_ID = '{4}')]. AS DD LEFT JOIN [SELECT  B.ID AS ID,B.PASSENGERS AS PASSENGERS,B.JOURNEY_FROM AS JOURNEY_FROM, B.DESTINATION AS DESTINATION,B.OCC AS OCC,INVOICE_TO_CONTACT_ID,FORMAT(B.JOURNEY_DATE, '{1}') + IIF(B.JOURNEY_TIME_SPECIFIED = TRUE, ' (' + B.JOURNEY_TIME + ')', '') AS JOURNEY_DATE,IIF(ISNULL(B.JOURNEY_DATE),null,cvdate(CDbl(DateValue(B.JOURNEY_DATE))+IIf(IsNull(B.JOURNEY_TIME),0,IIf(Right(B.JOURNEY_TIME,2)='AM',(Left(B.JOURNEY_TIME,2)/24)+(Left(Right(B.JOURNEY_TIME,5),2)/(24*60)),(Left(B.JOURNEY_TIME,2)/24)+(Left(Right(B.JOURNEY_TIME,5),2)/(24*60))+0.5)))) AS JOURNEY_DATE1,B.JOURNEY_TIME_SPECIFIED AS JOURNEY_TIME_SPECIFIED, B.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID, B.PAYMENT_DATE AS PAYMENT_DATE, B.PAYMENT_FULLY_PAID AS PAYMENT_FULLY_PAID, B.INVOICE_NUMBER AS INVOICE_NUMBER, IIF(B.PAYMENT_DATE IS NOT NULL,'Yes','No') AS PAYMENT_PAID,PRICE,B.TOTAL AS TOTAL,IIF(B.PAYMENT_FULLY_PAID=TRUE,B.TOTAL, 0) AS AMOUNT_PAID FROM JOURNEY AS B, CONTACTS AS C WHERE B.CLIENT_CONTACT_ID=C.ID And B.JOURNEY_DATE Between DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY'))And DATEVALUE(FORMAT('{3}', 'DD/MM/YYYY'))]. AS BBF ON BBF.INVOICE_TO_CONTACT_ID = DD.CLIENT_CONTACT_ID)",
                                FromDate,DateFormat,FromDate,ToDate,selectedClientID)
                        };
                }
                else if (selClient.Equals("AllData", StringComparison.InvariantCultureIgnoreCase))
                {
                    dtaFields = new string[] {
                            "JOURNEY_DETAILS_TABLE"
                        };
                    // DD groups the chosen clients' unpaid journeys before the end bound and sums
                    // only those before the start date as BROUGHT_FORWORD. BBF lists those
                    // clients' journeys within the range.
                    tables = new string[]{
                            string.Format(
                            "( SELECT CLIENT_CONTACT_ID, CLIENT_ID,CONTACT_NAME,TO_ADDRESS_NAME,ADDRESS_1,ADDRESS_2,ADDRESS_3,ADDRESS_4,POST_CODE,IIF(ISNULL( SUM(TOTAL)),0,SUM(TOTAL)) AS BROUGHT_FORWORD FROM (SELECT J.INVOICE_TO_CONTACT_ID AS CLIENT_CONTACT_ID,C.CLIENT_ID AS CLIENT_ID, TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS CONTACT_NAME, TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS TO_ADDRESS_NAME, IIF(ISNULL(C.ADDRESS_1),'',C.ADDRESS_1) AS ADDRESS_1, IIF(ISNULL(C.ADDRESS_2),'',C.ADDRESS_2) AS ADDRESS_2, IIF(ISNULL(C.ADDRESS_3),'',C.ADDRESS_3) AS ADDRESS_3, IIF(ISNULL(C.ADDRESS_4),'',C.ADDRESS_4) AS ADDRESS_4, IIF(ISNULL(C.POST_CODE),'',C.POST_CODE) AS POST_CODE,IIF(J.JOURNEY_DATE < DATEVALUE(FORMAT('{0}', 'DD/MM/YYYY')),J.TOTAL,0) AS TOTAL FROM ((JOURNEY AS J INNER JOIN CONTACTS AS C ON J.INVOICE_TO_CONTACT_ID = C.ID) LEFT JOIN COMMON_ITEMS AS I ON I.ID = C.TITLE_ID) WHERE C.CLIENT_ID IN ({4}) AND J.PAYMENT_FULLY_PAID = FALSE AND J.JOURNEY_DATE < DATEVALUE(FORMAT('{3}', 'DD/MM/YYYY'))) GROUP BY CLIENT_CONTACT_ID, CLIENT_ID, CONTACT_NAME,TO_ADDRESS_NAME,ADDRESS_1,ADDRESS_2,ADDRESS_3,ADDRESS_4,POST_CODE) AS DD LEFT JOIN (SELECT  B.ID AS ID,B.PASSENGERS AS PASSENGERS,B.JOURNEY_FROM AS JOURNEY_FROM, B.DESTINATION AS DESTINATION,B.OCC AS OCC,INVOICE_TO_CONTACT_ID,FORMAT(B.JOURNEY_DATE, '{1}') + IIF(B.JOURNEY_TIME_SPECIFIED = TRUE, ' (' + B.JOURNEY_TIME + ')', '') AS JOURNEY_DATE,IIF(ISNULL(B.JOURNEY_DATE),null,cvdate(CDbl(DateValue(B.JOURNEY_DATE))+IIf(IsNull(B.JOURNEY_TIME),0,IIf(Right(B.JOURNEY_TIME,2)='AM',(Left(B.JOURNEY_TIME,2)/24)+(Left(Right(B.JOURNEY_TIME,5),2)/(24*60)),(Left(B.JOURNEY_TIME,2)/24)+(Left(Right(B.JOURNEY_TIME,5),2)/(24*60))+0.5)))) AS JOURNEY_DATE1,B.JOURNEY_TIME_SPECIFIED AS JOURNEY_TIME_SPECIFIED, B.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID, B.PAYMENT_DATE AS PAYMENT_DATE, B.PAYMENT_FULLY_PAID AS PAYMENT_FULLY_PAID, B.INVOICE_NUMBER AS INVOICE_NUMBER, IIF(B.PAYMENT_DATE IS NOT NULL,'Yes','No') AS PAYMENT_PAID,PRICE,B.TOTAL AS TOTAL,IIF(B.PAYMENT_FULLY_PAID=TRUE,B.TOTAL, 0) AS AMOUNT_PAID FROM JOURNEY AS B, CONTACTS AS C WHERE B.CLIENT_CONTACT_ID=C.ID And B.JOURNEY_DATE Between DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY'))And DATEVALUE(FORMAT('{3}', 'DD/MM/YYYY'))and c.CLIENT_ID IN ({4})) AS BBF ON BBF.INVOICE_TO_CONTACT_ID = DD.CLIENT_CONTACT_ID",
                               FromDate,DateFormat,FromDate,ToDate,sb)
                        };
                }

             dtaFields = new string[] { "JOURNEY_DETAILS_TABLE" };
             whereFields = null;
             // Each row gets AMOUNT_DUE plus all source columns. For example, TOTAL 50,
             // BROUGHT_FORWORD 40 and AMOUNT_PAID 0 give 90; a null TOTAL or brought forward
             // counts as 0.
             filterCriteria = new string[][] { 
                                new string[] { 
                                    "(IIF(ISNULL(TOTAL),0,TOTAL)+ IIF(ISNULL(BROUGHT_FORWORD),0,BROUGHT_FORWORD))-AMOUNT_PAID AS AMOUNT_DUE", 
                                    "*" 
                                } 
                            };
             // Ordered by JOURNEY_DATE1, the real date-time, because JOURNEY_DATE here is
             // formatted text.
             string[][] ordCriteria = new string[][] { 
                                new string[] { 
                                    "JOURNEY_DATE1" 
                                } 
                            };

             DataTable[] details = null;
             DataRequest qry = new DataRequest(dtaFields, tables, filterCriteria, null, whereFields, ordCriteria, false);
             details = this.GetDetails(qry);

             qry.Dispose();

             // The single request table comes back at index 1.
             foData = details[1];
             details = null;

             ordCriteria = null;
             filterCriteria = null;
             whereFields = null;
             tables = null;
             dtaFields = null;
                         
                       
            return foData;
        }

        #endregion Data queries

        private void btnBuy_Click(object sender, EventArgs e)
        {
            BuyClass1 objclass = new BuyClass1();
            objclass.buy();
 }
        /// <summary>
        /// Sets the trial duration label and buy link state when the control loads.
        /// </summary>
        private void ViewDetails_Load(object sender, EventArgs e)
        {
            DisableActivatebutton obj = new DisableActivatebutton();
            obj.meth1(lblTrialDuration, this.linkLabelBuy);
        }

        private void viewDetailsHeader_Load(object sender, EventArgs e)
        {

        }

        private void dgDetails_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void viewDetailsHeader_OnUserInputChanged(object sender)
        {

        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 objclass = new BuyClass1();
            objclass.buy();

        }

        /// <summary>
        /// Builds the database connection string from the folder above "\bin", or the startup
        /// folder when there is no "\bin".
        /// </summary>
        public string GetStartUpPath()
        {
            string[] pathParts;
            string startuppath = System.Windows.Forms.Application.StartupPath;
           

            // Split on "\bin" keeps the part before it. For a startup path ending in
            // \App\bin\Debug, the prefix ends at \App, and the database file name is appended to
            // that.
            pathParts = startuppath.Split(new string[] { "\\bin" }, StringSplitOptions.None);
            string filepath = pathParts[0] + "\\evmenia.mdb";
            string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+filepath+ ";Jet OLEDB:Database Password=<DATABASE_PASSWORD>";
            return connectionstring;
        }
        /// <summary>
        /// Opens the weekly summary for the current range. It needs rows, a selected row and a
        /// non-zero summary.
        /// </summary>
        private void btnYearwisesummary_Click(object sender, EventArgs e)
        {
            // ClearFields runs first, whichever branch follows.
            ClearFields();
            // All three conditions must hold. summary holds the net from the last summary load.
            if (dgDetails.Rows.Count > 0 && summary != 0 && dgDetails.SelectedRows.Count > 0)
                        {
                            
                                    str_income_expense_from = viewDetailsHeader.FromDate.ToString("dd/MM/yyyy");
                                    str_income_expense_to = viewDetailsHeader.ToDate.AddDays(1).ToString("dd/MM/yyyy");
                                    lblfrom = viewDetailsHeader.FromDate.ToString(DateFormat);
                                    lblto = viewDetailsHeader.ToDate.ToString(DateFormat);

                                    // The weekly screen opens as control type SubmittoAcc in
                                    // Delete mode and reads the static range fields set just
                                    // above.
                                    this.OnChangeControlTypeEvent(UIControlFactory.ControlType.SubmittoAcc, CommonUtilities.Mode.Delete);
                              
                        }
            else if (summary == 0)
            {
                MessageBox.Show(this, Datanotavailable, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else if (dgDetails.Rows.Count > 0 || dgDetails.SelectedRows.Count > 0)
                MessageBox.Show(this, Selectrecord, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Prints all journeys for the current filter. p1 tells the print code which filter
        /// produced the rows.
        /// </summary>
        private void btnPrintall_Click(object sender, EventArgs e)
        {
            // Status 3 is set before the date check, so it stays set even when the check refuses
            // to print.
            str_income_expensessummary_status =3;
            #region Validation of from date

            if (viewDetailsHeader.FromDate > viewDetailsHeader.ToDate)
            {
                System.Windows.Forms.MessageBox.Show(Fromdatelessthan, "EvmeNia");
                return;
            }
            #endregion
            bool dataPrintble = true;

            if (this.dgDetails.SelectedRows.Count > 0)
            {
                // Only the journey view sets filter state here. The print-all button is hidden in
                // every other view.
                if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
                {
                    switch (this.ControlType)
                    {
                        case UIControlFactory.ControlType.ViewJourney:
                            {
                                // Maps the last journey filter to the print-all code. Any other
                                // filter leaves p1 as it was.
                                if (selClient == "ContactID") { p1 = 1; }
                                else if (selClient == "PaidData") { p1 = 2; }
                                else if (selClient == "NonPaidData") { p1 = 3; }
                                else if (selClient == "AllData" || selClient == "CashFormat") { str_income_expensessummary_status = 3; p1 = 0; }


                                str_income_expense_from = viewDetailsHeader.FromDate.ToString("dd/MM/yyyy");
                                str_income_expense_to = viewDetailsHeader.ToDate.AddDays(1).ToString("dd/MM/yyyy");
                                str_report_from = viewDetailsHeader.FromDate.ToString(DateFormat);
                                str_report_to = viewDetailsHeader.ToDate.ToString(DateFormat);
                                break;
                            }
                       
                    }
                }

            }
            else if (this.dgDetails.Rows.Count > 0 || this.dgDetails.SelectedRows.Count > 0)
            {
                MessageBox.Show(this, Selectrecord, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }

            viewDetailsHeader.RecordTotals();
            if (dataPrintble)
                this.OnDoActionType(EvmeNia.Common.Utilities.UIControlFactory.ActionType.Print);
        }
    }
}

/*
 * Shows weekly income and expense totals for a chosen date range, exports them to an Excel
 * workbook with Weekly, P & L and Admin sheets, or to CSV when Excel automation fails, and
 * prepares a mailed report for the active accountant. Each date change runs datagrid_fill, which
 * empties Dummy, refills it through insert_into_dummy with Monday-based weekly sums per category,
 * pivots it into ds_year for the grid and totals it into the header. insert_into_dummy also sets
 * the static date strings s, s1 and s2 that PorLQuery and the workbook builders read, so the grid
 * must be filled before any export.
 */
using System;
using System.Text;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using System.Windows.Forms;
using System.Net.Mail;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Globalization;
using System.Data;
using System.Data.OleDb;
using EvmeNia.CompoundControls;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Resources;
using System.Reflection;
using System.Management;
using System.IO;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web.Mail;
using RKLib.ExportData;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// Query results and date strings are kept in fields shared between the methods: ds_year from
    /// datagrid_fill, ds from PorLQuery, name from Acc_Name, and the static s, s1 and s2 from
    /// insert_into_dummy. The workbook builders take their data from these fields, so they show
    /// what the last grid refresh, PorLQuery call and Acc_Name call stored. The Export button runs
    /// Acc_Name, PorLQuery and then Export2Excel on a chosen path. The Submit button reads the
    /// accountant's address, runs Export_Data and then opens the SendMail form.
    /// </summary>
    public class SubmittoAcc : BaseControl
    {
        #region "Controls' events.

        #region variable for languages

        /// <summary>
        /// Localized texts for message boxes, sheet names and spreadsheet labels. UpdateUI loads
        /// all of them, and only the constructor that takes a control type calls it. Before that
        /// call, or under the parameterless constructor, every one of them is null.
        /// </summary>
        string Ok;
        string Caption;
        string Datanotavailable;
        string Selectanyrecord;
        string Reportsentsuccessfully;
        string Nodatasendmail;
        string Nodatatosend;
        string notregistered;

        string IncomeExpensesReport;
        string body1;
        string body2;
        string exportedsuccessfully;
        string csvfilename;
        string alreadyopen;

        /// <summary>
        /// Reportfile is the default workbook name, used both in the save dialog and for the mailed
        /// file next to the database. TransactionDate captions the date column in the grid and in
        /// the Weekly sheet.
        /// </summary>
        string Reportfile, TransactionDate, Filename;
        string csvReportfile;
        /// <summary>
        /// Weekly and Admin become worksheet names. BName, Period and To build the heading rows.
        /// WeekTotal and Tot caption the week-total column and the totals row of the Weekly sheet.
        /// </summary>
        string Weekly;
        string BName;
        string Period;
        string WeekTotal;
        string To;
        string Tot;
        /// <summary>
        /// EXPENSES, ProfitLoss and the Admin labels from Address to Accountant are written into
        /// column A of the P &amp; L and Admin sheets.
        /// </summary>
        string EXPENSES;
        string Admin;
        string Address;
        string Tele;
        string Mob;
        string FAX;
        string Web;
        string mail;
        string Accountant;
        string ProfitLoss;
        string TotalExpense;
        #endregion


        /// <summary>
        /// Static fields are shared by every instance of this control and by any other code that
        /// reads them, so each new report overwrites the values an earlier one left.
        /// </summary>
        public static int year_report = 0;
        public static string email = string.Empty;
        public static string subject = string.Empty;
        public static string reportFilename = string.Empty;
        public static string body = string.Empty;
        public static string textbody = string.Empty;
        /// <summary>
        /// s is the From date, s1 the day after the To date and s2 the To date, all as dd/MM/yyyy
        /// text. insert_into_dummy sets them. PorLQuery binds s and s1 as its range, and the
        /// workbook headings print s and s2.
        /// </summary>
        public static string s = string.Empty;
        public static string s1 = string.Empty;
        public static string s2 = string.Empty;
        /// <summary>
        /// btnSubmit_Click sets rec to the grid row count of the report being sent.
        /// </summary>
        public static int rec = 0;
        /// <summary>
        /// btnSubmit_Click sets businessname on each submit. SubmittoAcc_Load fills
        /// BusinessAddress, Telephone, EMail, WebSite and Mobile, with "NA" in place of any empty
        /// detail.
        /// </summary>
        public static string businessname = string.Empty;
        public static string BusinessAddress = string.Empty;
        public static string Telephone = string.Empty;
        public static string EMail = string.Empty;
        public static string WebSite = string.Empty;
        public static string Mobile = string.Empty;
        
        /// <summary>
        /// ds holds the P &amp; L rows from PorLQuery and ds_year holds the weekly pivot from
        /// datagrid_fill. Each is replaced by a new DataSet on every query, and every reader uses
        /// Tables[0].
        /// </summary>
        DataSet ds;
        DataSet ds_year;
        #region Language
        /// <summary>
        /// Reads each caption and message text by key from m_ResourceManager, which looks it up for
        /// the thread's current UI culture. A key missing from the resources yields null rather
        /// than an error, so the matching label or message ends up empty. A failure of the lookup
        /// itself, such as no resources being found at all, lands in the catch below.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                btnReport.Text = m_ResourceManager.GetString("btnReport");
                btnSubmit.Text = m_ResourceManager.GetString("btnSubmit");
                groupBox1.Text = m_ResourceManager.GetString("groupBox1");
                lblFromDate.Text = m_ResourceManager.GetString("lblFromDate");
                lblToDate.Text = m_ResourceManager.GetString("lblToDate");
                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
                
                Ok = m_ResourceManager.GetString("Ok");

                Caption = m_ResourceManager.GetString("Caption");
                Datanotavailable = m_ResourceManager.GetString("Datanotavailable");
                Selectanyrecord = m_ResourceManager.GetString("Selectanyrecord");
                Reportsentsuccessfully = m_ResourceManager.GetString("Reportsentsuccessfully");
                Nodatasendmail = m_ResourceManager.GetString("Nodatasendmail");
                Nodatatosend = m_ResourceManager.GetString("Nodatatosend");
                notregistered = m_ResourceManager.GetString("notregistered");




                IncomeExpensesReport = m_ResourceManager.GetString("IncomeExpensesReport");
                body1 = m_ResourceManager.GetString("body1");
                body2 = m_ResourceManager.GetString("body2");
                exportedsuccessfully = m_ResourceManager.GetString("exportedsuccessfully");
                alreadyopen = m_ResourceManager.GetString("alreadyopen");
                TransactionDate = m_ResourceManager.GetString("TransactionDate");
                Filename = m_ResourceManager.GetString("Filename");

                Reportfile = m_ResourceManager.GetString("Reportfile");
                csvfilename = m_ResourceManager.GetString("csvfilename");
                csvReportfile = m_ResourceManager.GetString("csvReportfile");
                Weekly = m_ResourceManager.GetString("Weekly");
                BName = m_ResourceManager.GetString("BName");
                Period = m_ResourceManager.GetString("Period");
                WeekTotal = m_ResourceManager.GetString("WeekTotal");
                To = m_ResourceManager.GetString("To");

                Tot = m_ResourceManager.GetString("Tot");
                EXPENSES = m_ResourceManager.GetString("EXPENSES");
                Admin = m_ResourceManager.GetString("Admin");
                Address = m_ResourceManager.GetString("Address");
                Tele = m_ResourceManager.GetString("Tele");
                Mob = m_ResourceManager.GetString("Mob");
                FAX = m_ResourceManager.GetString("FAX");
                Web = m_ResourceManager.GetString("Web");
                mail = m_ResourceManager.GetString("mail");
                Accountant = m_ResourceManager.GetString("Accountant");
                ProfitLoss = m_ResourceManager.GetString("ProfitLoss");
                TotalExpense = m_ResourceManager.GetString("TotalExpense");
            }
            catch (Exception Ex)
            {
                // The OK text is registered only around this one Show call. It is unregistered
                // straight after, so other message boxes keep their default button text.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Ex.Message);
                MessageBoxManager.Unregister();
            }
        }
        /// <summary>
        /// Field initializers run before any constructor body, so the resource manager exists
        /// before UpdateUI is called. It reads the EvmeNia.Forms.SubmittoAcc resources from the
        /// entry assembly, which is the program that was started and not necessarily the assembly
        /// holding this control.
        /// </summary>
        private ResourceManager m_ResourceManager =
               new ResourceManager("EvmeNia.Forms.SubmittoAcc", Assembly.GetEntryAssembly());
        /// <summary>
        /// Lang keeps the UI culture of the thread that built the control, read once at
        /// construction.
        /// </summary>
        private System.Globalization.CultureInfo Lang = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// strStartUpPath begins as the program folder. Export_Data shortens it in place, and
        /// btnSubmit_Click then builds the attachment path from it.
        /// </summary>
        string strStartUpPath = Application.StartupPath;        
        #endregion
        /// <summary>
        /// name holds the active accountant's name for cell B13 of the Admin sheet. Acc_Name fills
        /// it, and it keeps its value between exports.
        /// </summary>
        string name = string.Empty;

        /// <summary>
        /// Builds only the designer controls. UpdateUI is not run and the date pickers keep their
        /// designer values, so the localized texts stay null and Caption is never shown.
        /// </summary>
        public SubmittoAcc()
        {
            InitializeComponent();
        }

        #region "Constructor."
        /// <summary>
        /// Loads the texts, sets the header currency symbol and the icon, and puts the default date
        /// range in place. The base constructor runs before this body with the same control type.
        /// </summary>
        public SubmittoAcc(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();
            // UpdateUI must run before Caption is read on the next line, because it is what loads
            // Caption from the resources.
            UpdateUI();
            lblDetailsName.Text = Caption;

            this.ControlType = controlType;
            this.viewDetailsHeader.CurrencySymbol = this.CurrencySymbol;
            this.pctIcon.BackgroundImage = (Image)(GetResource("SUBMITACC_FORM") as Bitmap);
            // With a single space passed in, Tag becomes that space followed by the localized
            // Caption.
            this.SetToControlType(" ");
            // By default the range covers the last twelve months plus one day, ending today.
            dtFrom.Value = DateTime.Now.AddMonths(-12).AddDays(-1);
            // Each change of Value raises ValueChanged, which InitializeComponent wires to
            // dtFrom_ValueChanged, so these assignments already rebuild the grid from the database
            // during construction.
            dtTo.Value = DateTime.Now;
            
             DisableActivatebutton frmActivate = new DisableActivatebutton();
             frmActivate.meth1(lblTrialDuration, linkLabelBuy);
        }
        #endregion

        #region "Properties."

        /// <summary>
        /// Appends the localized Caption to the given text and stores the result in Tag. If
        /// UpdateUI has not loaded Caption, the null concatenates as empty and only the given text
        /// is stored.
        /// </summary>
        private void SetToControlType(string controlCaption)
        {
            controlCaption += this.Caption;
            this.Tag = controlCaption;
        }

        /// <summary>
        /// Opened from the income / expense summary (in Delete mode), the weeks cover the summary's
        /// period.
        /// </summary>
        protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
            // The base handler runs first. In Delete mode the pickers take the texts in
            // ViewDetails.lblfrom and lblto, which must match DateFormat exactly or ParseExact
            // throws a FormatException. Each assignment then refreshes the grid through
            // ValueChanged.
            base.OnChangeInformationMode(mode);
            if (mode == CommonUtilities.Mode.Delete)
            {
                dtFrom.Value = DateTime.ParseExact(ViewDetails.lblfrom, DateFormat, null);
                dtTo.Value = DateTime.ParseExact(ViewDetails.lblto, DateFormat, null);
            }
        }
        #endregion

        #endregion

        #region "Buttons' events."
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing is left to the base control, which receives only the Close action type.
            OnDoActionType(UIControlFactory.ActionType.Close);
        }

        
        #region DB connection

        /// <summary>
        /// The database file lives in the folder above "\bin". If the startup path has no "\bin",
        /// Split returns the whole path and the file is looked for in the startup folder itself.
        /// </summary>
        private string dbconnection() // Returns connection to session Database
        {
            // For example, a startup path of C:\App\bin\Debug splits into C:\App and \Debug, so
            // the database file is C:\App\evmenia.mdb.
            string strCWD = Application.StartupPath;            
            string[] split;
            split = strCWD.Split(new string[] { @"\bin" }, StringSplitOptions.None);
            string syspath=split[0];
            string strFilename = syspath+"\\evmenia.mdb";
            // Jet OLE DB 4.0 is the provider for .mdb files. A new string is built on every call,
            // and each caller creates and opens its own connection from it.
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + strFilename + ";" + "Jet OLEDB:Database Password=" + "<database-password>";            
            return connectionString;
        }

        #endregion
        #region
        /// <summary>
        /// Rebuilds the grid and the two header totals for the current date range. Dummy is emptied
        /// and refilled, the pivot is read into ds_year and bound to dgDetails, and then ds_year is
        /// summed twice. For example, with pivot columns WeekCommencing, Income and Fuel and two
        /// weeks of (100, 30) and (50, empty), Income is 150 and Expense is 30.
        /// </summary>
        private void datagrid_fill()
        {
            try 
            {

                // The totals are single-precision floats, and each cell is converted through
                // Convert.ToSingle.
                float Income = 0;
                float income_return = 0;
                float Expense = 0;
                float Expenses_payable = 0;
                // Dummy is a scratch table. It is emptied first, otherwise rows from the previous
                // date range would be added into this pivot.
                Delete_from_dummy();
                insert_into_dummy();
                // The connection is not opened here. The data adapter's Fill opens a closed
                // connection and closes it again when it is done.
                OleDbConnection Conn = new OleDbConnection(dbconnection());
                // TRANSFORM/PIVOT gives one row per week-commencing date and one column per
                // category. A week with no amount in a category yields an empty cell, which is why
                // the loops below skip values whose text is "".
                OleDbDataAdapter adapter_year = new OleDbDataAdapter("TRANSFORM Sum(amount_pay) AS amt_payable SELECT dt as WeekCommencing FROM Dummy GROUP BY dt PIVOT category;", Conn);
                // A new DataSet replaces the previous one on every call, so once this line runs,
                // ds_year holds only the latest date range.
                ds_year = new DataSet();
                adapter_year.Fill(ds_year, "Year_summary");
                DataGridViewColumn clmn1 = new DataGridViewTextBoxColumn();
                clmn1.Name = "Date";
                clmn1.HeaderText = TransactionDate;
                clmn1.DataPropertyName = "WeekCommencing";
                // The grid column is added only when the pivot has rows. Callers clear
                // dgDetails.Columns first, otherwise each refresh would add another Date column.
                clmn1.DefaultCellStyle.Format = string.Format("{0}", DateFormat);
                // The Date column is read-only and left aligned, while the designer's default cell
                // style right-aligns the amount columns and formats them as N2.
                clmn1.ReadOnly = true;
                clmn1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                clmn1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                if (ds_year.Tables[0].Rows.Count > 0)
                {
                    dgDetails.Columns.Add(clmn1);
                    dgDetails.DataSource = ds_year.Tables[0];
                }
                if (ds_year != null)
                {
                    // Only column 1 is checked for income, row by row. The other columns are left
                    // to the expense loop below.
                    for (int row = 0; row < ds_year.Tables[0].Rows.Count; row++)
                    {

                        // Income is only counted when the first category column is named exactly
                        // "Income". Every other non-empty category cell is added to Expense below.
                        if (ds_year.Tables[0].Columns[1].ToString() == "Income" && ds_year.Tables[0].Rows[row][1].ToString() != "")
                        {
                            income_return = Convert.ToSingle(ds_year.Tables[0].Rows[row][1]);
                            Income = Income + income_return;
                        }
                    }
                }
                // The income sum goes to the header under the key TotalIncome, and it is 0 when no
                // week had income.
                viewDetailsHeader.SetData("TotalIncome", Income);
                if (ds_year != null)
                {
                    for (int row = 0; row < ds_year.Tables[0].Rows.Count; row++)
                    {
                        // Column 0 is the week-commencing date, so the category columns start at
                        // 1.
                        for (int col = 1; col < ds_year.Tables[0].Columns.Count; col++)
                        {
                            if (ds_year.Tables[0].Rows[row][col].ToString() != "" && ds_year.Tables[0].Columns[col].ToString() != "Income")
                            {
                                Expenses_payable = Convert.ToSingle(ds_year.Tables[0].Rows[row][col]);
                                Expense = Expense + Expenses_payable;
                            }
                        }
                    }
                }
                // Every non-empty cell outside a column named Income is counted, so this sum spans
                // all categories and weeks.
                viewDetailsHeader.SetData("TotalReceived", Expense);
            }
            catch (Exception ex)
            {
                // Errors are passed up to whichever handler asked for the refresh: the
                // constructor's date assignments, SubmittoAcc_Load or dtFrom_ValueChanged.
                throw ex;
            }
        } // fill the datagridview for income and expenses


        /// <summary>
        /// Fills Dummy with one row per week and category for the picked range, using a new
        /// connection. The connection is opened before the try, so an Open failure reaches
        /// datagrid_fill. An error in the INSERT itself is dropped and Dummy stays empty, which
        /// leaves the grid with no rows.
        /// </summary>
        private void insert_into_dummy()
        {
            OleDbConnection sqlCon = new OleDbConnection(dbconnection());
            if (sqlCon.State == ConnectionState.Closed)
                sqlCon.Open();
            try
            {
                // For example, 01/01/2023 to 31/12/2023 gives s = 01/01/2023, s1 = 01/01/2024 and
                // s2 = 31/12/2023 in a culture that uses / as its date separator. In a .NET custom
                // format, the / stands for the current culture's date separator.
                s = dtFrom.Value.ToString("dd/MM/yyyy");
                // The upper bound is the day after the To date, so that BETWEEN also covers
                // entries dated on the To date itself. s2 keeps the real To date and is used only
                // for the "Period" heading in the spreadsheet.
                s1 = dtTo.Value.AddDays(1).ToString("dd/MM/yyyy");
                s2 = dtTo.Value.ToString("dd/MM/yyyy");
                // Each entry date is moved back to the Monday of its week. Access Weekday returns
                // 1 for Sunday, so Sunday steps back 6 days and any other day steps back (2 -
                // weekday) days. For example, a Wednesday (weekday 4) moves back 2 days and a
                // Sunday moves back 6 days, so both land on the same Monday. Expenses are grouped
                // by their category name and journeys by a fixed income label, and both halves go
                // into Dummy for the pivot in datagrid_fill.
                string sqlString = "INSERT INTO Dummy SELECT * from(select cvdate(cdbl(datevalue(dt))) as dt,category,sum(amount) as amount_pay from (select  dateadd('d',iif(weekday(cvdate(cdbl(datevalue(expenditure_date))))=1,-6,(2-(weekday(cvdate(cdbl(datevalue(expenditure_date))))))),expenditure_date)as dt,(select item_value from common_items where item_type_header_id=6 and id=expenditure.expenditure_category_id) as category,amound_payble as amount from expenditure where amound_payble>0 and expenditure_date between DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND DATEVALUE(FORMAT(?,'DD/MM/YYYY'))) group by cvdate(cdbl(datevalue(dt))),category union select cvdate(cdbl(datevalue(dt))) as dt, category, sum(amount_pay) from(select dateadd('d',iif(weekday(cvdate(cdbl(datevalue(JOURNEY_date))))=1,-6,(2-(weekday(cvdate(cdbl(datevalue(JOURNEY_date))))))),JOURNEY_date) as dt,' Income' as category,total as amount_pay from journey where total>0 and journey_date between DATEVALUE(FORMAT(?,'DD/MM/YYYY'))AND DATEVALUE(FORMAT(?,'DD/MM/YYYY')) )group by cvdate(cdbl(datevalue(dt))), category) as a";

                OleDbCommand cmd = new OleDbCommand(sqlString, sqlCon);
                // OleDb binds parameters by position, not by name. The four values must follow the
                // order of the ? marks: from, to for expenses, then from, to for journeys.
                cmd.Parameters.AddWithValue("@from1", s);
                cmd.Parameters.AddWithValue("@to1", s1);
                cmd.Parameters.AddWithValue("@from2", s);
                cmd.Parameters.AddWithValue("@to2", s1);
                // INSERT INTO Dummy SELECT * fills Dummy's columns by position, so Dummy needs
                // exactly three columns, for the week date, category and amount, in that order.
                // The pivot then reads them as dt, category and amount_pay.
                cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
            }
            finally
            {
                sqlCon.Close();
            }
        }
        /// <summary>
        /// Removes every row of Dummy through its own connection. An error while deleting is
        /// dropped, and the connection is closed in the finally block.
        /// </summary>
        private void Delete_from_dummy()
        {
            OleDbConnection sqlCon = new  OleDbConnection(dbconnection());
            if (sqlCon.State == ConnectionState.Closed)
                sqlCon.Open();
            try
            {
                string sqlString = "Delete from Dummy";
               
                OleDbCommand cmd = new OleDbCommand(sqlString, sqlCon);
                cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
            }
            finally
            {
                sqlCon.Close();
            }
        }
        /// <summary>
        /// Runs when the control is first shown. The pickers switch to the base DateFormat, the
        /// grid is rebuilt so its Date column uses that format, and the business details are
        /// prepared with "NA" for anything missing.
        /// </summary>
        private void SubmittoAcc_Load(object sender, EventArgs e)
        {
            // This replaces the designer's dd/MM/yyyy display pattern on both pickers with
            // DateFormat.
            dtFrom.CustomFormat = dtTo.CustomFormat = DateFormat;
            dgDetails.Columns.Clear();
            datagrid_fill();
            
            // Every empty business detail is replaced by "NA". The address parts are joined with
            // ", " in order 1 to 4, and an empty part is left out.
            if (BusinessName == string.Empty)
            {
                // BusinessName is the base property itself, so from here on the workbook sheets
                // and the mail body also show NA.
                BusinessName = "NA";
            }
            // For example, the parts 1 High St, empty, empty and Leeds give 1 High St, Leeds.
            if (BusinessAddress1 != string.Empty)
            {
                BusinessAddress = BusinessAddress1;
                BusinessAddress += ", ";
            }
            if (BusinessAddress2 != string.Empty)
            {
                BusinessAddress += BusinessAddress2;
                BusinessAddress += ", ";
            }
            if (BusinessAddress3 != string.Empty)
            {
                BusinessAddress += BusinessAddress3;
                BusinessAddress += ", ";
            }
            if (BusinessAddress4 != string.Empty)
            {
                BusinessAddress += BusinessAddress4;
            }
            // NA is used only when no address part was added.
            if (BusinessAddress == string.Empty)
            {
                BusinessAddress = "NA";
            }
            // Telephone, EMail, WebSite and Mobile are the static copies. The Admin sheet writes
            // the base BusinessTelephone, BusinessEMail, BusinessWebSite and BusinessMobile
            // properties instead, so the NA values here do not reach those cells.
            if (BusinessTelephone == string.Empty)
            {
                Telephone = "NA";
            }
            else
            {
                Telephone = BusinessTelephone;
            }
            if (BusinessEMail == string.Empty)
            {
                EMail = "NA";
            }
            else
            {
                EMail = BusinessEMail;
            }
            if (BusinessWebSite == string.Empty)
            {
                WebSite = "NA";
            }
            else
            {
                WebSite = BusinessWebSite;
            }
            if (BusinessMobile == string.Empty)
            {
                Mobile = "NA";
            }
            else
            {
                Mobile = BusinessMobile;
            }
        }

        #endregion
     
        /// <summary>
        /// This handler is wired to both dtFrom and dtTo, so changing either date rebuilds the grid
        /// and totals.
        /// </summary>
        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            dgDetails.Columns.Clear();            
            datagrid_fill();
        }

        /// <summary>
        /// The accountant's address is read before anything is exported, so no report file is built
        /// unless an active accountant exists. The button stays disabled for the whole operation so
        /// a second click cannot start a parallel export or mail.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            btnSubmit.Enabled = false;
            // AllowUserToAddRows is false, so Rows.Count counts only the bound weeks and no blank
            // new-row line.
            if (dgDetails.Rows.Count > 0) // Check whether any record available
            {

                    try
                    {
                        // rec holds the grid row count at the moment of sending. The values below
                        // are stored in static fields, so they outlive this control and hold the
                        // latest report's values while the SendMail dialog is open.
                        rec = dgDetails.Rows.Count;
                        // The accountant lookup uses its own connection and reader.
                        // Accountant_Status = 1 selects active accountants, and column 0 of the
                        // reader is Email.
                        OleDbConnection sqlCon = new OleDbConnection(dbconnection());
                        if (sqlCon.State == ConnectionState.Closed)
                            sqlCon.Open();
                        string sqlstr = "select Email,Accountant_Status from Accountant_Details where Accountant_Status=1";
                        OleDbCommand Command = new OleDbCommand(sqlstr, sqlCon);
                        OleDbDataReader Reader1 = Command.ExecuteReader();
                        // Only the first row with Accountant_Status=1 is used. If none is found,
                        // email keeps whatever value an earlier call left in this static field.
                        if (Reader1.Read())
                        { email = Reader1[0].ToString(); }
                        // An empty address means no active accountant has ever been read. It ends
                        // in the not-registered message with no file built.
                        if (email != string.Empty)
                        {

                            try
                            {

                                // Export_Data must run before reportFilename is built. It trims
                                // strStartUpPath at "\bin", and the mail attachment path has to
                                // point at the folder the file was actually written to.
                                Export_Data();
                                // Export_Data handles Excel COM failures itself, so those cases
                                // still reach these lines. Any other exception skips them and goes
                                // to the catch below.
                                subject = IncomeExpensesReport;//"Income and Expenses report"
                                // The body carries HTML tags, which is why sendMail sets
                                // IsBodyHtml.
                                body = "<b>" + BusinessName + "</b> " + body1 +"</br></br>";
                                // textbody takes the second localized text unchanged. body1 and
                                // body2 both come from UpdateUI.
                                textbody = body2;
                                businessname = BusinessName;
                                // This must be the same path that Export_Data gave to
                                // Export2Excelformail: the trimmed folder, a backslash and
                                // Reportfile.
                                reportFilename = strStartUpPath + "\\" + Reportfile;
                                SendMail frmSendmail = new SendMail();
                                // ShowDialog blocks until the SendMail form closes, so the button
                                // stays disabled for as long as the form is open.
                                frmSendmail.ShowDialog();

                            }

                            catch (Exception Ex)
                            {

                                // Any other exception from the export or the dialog is shown under
                                // the Send email caption, and the button is enabled again.
                                MessageBox.Show(Ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                btnSubmit.Enabled = true;

                            }

                        }

                        else
                        {
                            // With no active accountant address the user is told, and the button
                            // is enabled for another try.
                            MessageBox.Show(notregistered, "EvmeNia");
                            btnSubmit.Enabled = true;
                        }
                    }
                    catch (Exception Ex)
                    {
                    }
                }
            
            else
            {
                // Reached when the grid has no rows, for example for a range with no journeys and
                // no expenses.
                MessageBox.Show(Nodatatosend, "EvmeNia");
                btnSubmit.Enabled = true;
                return;
            }
            // Both the success path and a failure dropped by the outer catch arrive here, so the
            // button is usable again afterwards.
            btnSubmit.Enabled = true;
        }

        #region Export_Data

        /// <summary>
        /// This writes the mail attachment next to the database folder. An existing file is deleted
        /// first so SaveAs never meets an old copy. If Excel automation throws a COMException, the
        /// weekly table alone is written as CSV instead.
        /// </summary>
        public void Export_Data()
        {
            try
            {
                string[] split;
                // strStartUpPath is overwritten with the trimmed path. A later call finds no
                // "\bin" left, so repeated exports keep the same folder.
                split = strStartUpPath.Split(new string[] { @"\bin" }, StringSplitOptions.None);                
                strStartUpPath = split[0];
                // ds_year must already hold the pivot from datagrid_fill, and its table decides
                // whether a file is written at all.
                DataTable Ds = ds_year.Tables[0];
                // Acc_Name and PorLQuery fill name and ds, which the Admin and P & L sheets read.
                // They must run before the workbook is built.
                Acc_Name();
                PorLQuery();
                // With no weeks only the message is shown, and btnSubmit_Click carries on
                // afterwards in either case.
                if (Ds.Rows.Count > 0)
                {
                    // An old report at the same path is removed first. If another program holds
                    // it, Delete throws an IOException, which reaches the handler in
                    // btnSubmit_Click.
                    if (System.IO.File.Exists(strStartUpPath + "\\" + Reportfile))
                    {
                        System.IO.File.Delete(strStartUpPath + "\\" + Reportfile);
                    }
                    // A COMException raised while Excel builds the workbook lands in the catch
                    // below. Other exceptions go back to btnSubmit_Click.
                    Export2Excelformail(strStartUpPath + "\\" + Reportfile);
                }
                else
                {
                    MessageBox.Show(Nodatasendmail, "EvmeNia");
                }
            }
            catch (System.Runtime.InteropServices.COMException err)
            {
                // Both branches write the same CSV fallback, so the error code changes nothing in
                // the result.
                if (err.ErrorCode == -2147221164)
                {
                    // The CSV goes to csvfilename in the same trimmed folder. It holds only the
                    // weekly pivot, without the P & L or Admin data.
                    DataTable Ds = ds_year.Tables[0];
                    RKLib.ExportData.Export Exporter = new RKLib.ExportData.Export("Win");
                    Exporter.ExportDetails(Ds, RKLib.ExportData.Export.ExportFormat.CSV, strStartUpPath + "\\" + csvfilename);
                }
                else
                {
                    DataTable Ds = ds_year.Tables[0];
                    RKLib.ExportData.Export Exporter = new RKLib.ExportData.Export("Win");
                    Exporter.ExportDetails(Ds, RKLib.ExportData.Export.ExportFormat.CSV, strStartUpPath + "\\" + csvfilename);
                }
            }
        }
        #endregion     

       
        #region "Mail the report."
        /// <summary>
        /// Body is sent as HTML and slip_title is the path of the file to attach. Any failure is
        /// shown to the user rather than thrown.
        /// </summary>
        protected void sendMail(string email, string Body, string slip_title, string Sub)
        {
            try
            {
                System.Net.Mail.MailMessage mailMessage1 = new System.Net.Mail.MailMessage();

                mailMessage1.Body = Body;
                mailMessage1.IsBodyHtml = true;

                mailMessage1.Attachments.Add(new System.Net.Mail.Attachment(slip_title));

                // The sender address and display name are fixed. Only the recipient, body,
                // attachment and subject change between calls.
                mailMessage1.From = new MailAddress("noreply@mailer.example", "EvmeNia");
                mailMessage1.To.Add(new MailAddress(email));
                mailMessage1.Subject = Sub;

                System.Net.Mail.SmtpClient SMTPClient1 = new System.Net.Mail.SmtpClient("mail.mailer.example");

                // The SMTP password is read from the application configuration under the
                // AccountsReportMailPassword key, and a missing key yields null.
                SMTPClient1.Credentials = new System.Net.NetworkCredential("noreply@mailer.example", System.Configuration.ConfigurationManager.AppSettings["AccountsReportMailPassword"]);

                // Send is synchronous, so the interface waits until the server accepts or rejects
                // the message.
                SMTPClient1.Send(mailMessage1);

                MessageBox.Show(Reportsentsuccessfully, "EvmeNia");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
        #endregion

        #region "Export Report"
        /// <summary>
        /// Export needs both data in the pivot and a selected grid row. With FullRowSelect,
        /// selecting any cell counts as a row.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            // The button is disabled at once. It is re-enabled on each way out: at the end, in
            // each message branch, in the catch, or inside Export2Excel and filecheck.
            btnReport.Enabled = false;
            string filename = string.Empty;
            // Acc_Name and PorLQuery refresh name and ds before the workbook is built. PorLQuery
            // uses the s and s1 range left by the last grid refresh.
            Acc_Name();
            PorLQuery();
            try
            {
                // ds_year must already have been filled by datagrid_fill, which runs during
                // construction and in Load.
                DataTable Ds = ds_year.Tables[0];
                if (Ds.Rows.Count > 0)
                {
                    if (dgDetails.SelectedRows.Count > 0)
                    {
                        SaveFileDialog dialog = new SaveFileDialog();
                        dialog.Filter = "xls files(*.xls)|*.xls";
                        dialog.FileName = Reportfile;
                        // If the dialog is cancelled, control falls past the inner blocks to the
                        // re-enable at the end.
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            filename = dialog.FileName;
                            // Export2Excel enables the button again itself when it finishes or
                            // when the file is locked. The return here skips the final re-enable.
                            Export2Excel(dialog.FileName);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, Selectanyrecord, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        btnReport.Enabled = true;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(this, Datanotavailable, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    btnReport.Enabled = true;
                    return;
                }
            }
            
            catch(Exception ex)
            {
                 // Any exception, COM or not, falls back to a CSV of the weekly table under the
                 // fixed csvfilename, relative to the current directory.
                 if (ex is System.Runtime.InteropServices.COMException && ((System.Runtime.InteropServices.COMException)ex).ErrorCode == -2147221164)
                  
                 {
                     DataTable Ds = ds_year.Tables[0];
                     filename = csvfilename;
                     RKLib.ExportData.Export Exporter = new RKLib.ExportData.Export("Win");
                     Exporter.ExportDetails(Ds, RKLib.ExportData.Export.ExportFormat.CSV, filename);
                     MessageBoxManager.OK = Ok;
                     MessageBoxManager.Register();
                     MessageBox.Show(exportedsuccessfully, "EvmeNia");
                     MessageBoxManager.Unregister();
                     btnReport.Enabled = true;
                 }
                 else
                 {
                     DataTable Ds = ds_year.Tables[0];
                     filename = csvfilename;
                     RKLib.ExportData.Export Exporter = new RKLib.ExportData.Export("Win");
                     Exporter.ExportDetails(Ds, RKLib.ExportData.Export.ExportFormat.CSV, filename);
                     MessageBoxManager.OK = Ok;
                     MessageBoxManager.Register();
                     MessageBox.Show(exportedsuccessfully, "EvmeNia");
                     MessageBoxManager.Unregister();
                     btnReport.Enabled = true;
                 }
            }
            // Reached after a cancelled save dialog or after the CSV fallback in the catch.
            btnReport.Enabled = true;
        } //Export file to xls and Export filename to csv if Excel is already opened
        #endregion

        #region Acc_Name

        /// <summary>
        /// This stores the first active accountant's name in name, for the Admin sheet. If there is
        /// no such row, name keeps its previous value.
        /// </summary>
        public void Acc_Name()
        {
            OleDbConnection Conn = new OleDbConnection(dbconnection());
            if (Conn.State == ConnectionState.Closed)
                Conn.Open();
            string sq3 = "select Name from Accountant_Details where Accountant_Status=1";
            OleDbCommand cmd1 = new OleDbCommand(sq3, Conn);

            if (Conn.State == ConnectionState.Closed)
                Conn.Open();

            OleDbDataReader reader1 = cmd1.ExecuteReader();

            if (reader1.Read())
            {
                name = reader1[0].ToString();
            }
        }
        #endregion Acc_Name

        #region Export2Excel

        /// <summary>
        /// Workbook layout: rows 1 and 2 hold the business name and period, row 3 the column
        /// captions, and weekly data starts at row 4. One extra column after the last category
        /// holds each week's total.
        /// </summary>
        private void Export2Excel(string reportname)
        {

            // filecheck returns 0 when the target file is held open elsewhere. The export is then
            // abandoned before Excel is started.
            if(filecheck(reportname)!=1)
            {
                 return;
            }
            else
            {
               
                // The reminder notes are read first, ordered by week, so they can be attached as
                // cell comments to the matching week rows.
                OleDbConnection Conn = new OleDbConnection(dbconnection());

                OleDbDataAdapter adapter_note = new OleDbDataAdapter("SELECT WEEK_BEGIN,REMINDER_NOTE FROM NOTE_REMINDER order by week_begin;", Conn);

                DataSet ds_note = new DataSet();
                adapter_note.Fill(ds_note, "Note");

                // Ds is the weekly pivot, and its column order decides the sheet's column order.
                DataTable Ds = ds_year.Tables[0];
                // ApplicationClass starts a separate Excel process through COM. That process keeps
                // running until Quit is called and the references are released at the end.
                Excel.ApplicationClass xlApp = new Excel.ApplicationClass();
                // The new workbook becomes the active one, which ActiveWorkbook returns before
                // saving.
                xlApp.Application.Workbooks.Add(true);
                // With Before and After both missing, Worksheets.Add inserts the sheet before the
                // active one and makes it active. The plain xlApp.Cells writes that follow
                // therefore land on this Weekly sheet.
                Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlApp.Worksheets.Add(System.Reflection.Missing.Value,   System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                xlWorkSheet.Name = Weekly;
                xlApp.Cells[1, 1] = BName + BusinessName;
                // Row 2 prints s2, the real To date, and not the exclusive bound s1.
                xlApp.Cells[2, 1] = Period + s + To+ s2;
                // The loop runs one step past the last column to write the "week total" caption in
                // the extra column.
                for (int i = 0; i <= Ds.Columns.Count; i++)
                {
                    if (i == Ds.Columns.Count)
                    {
                        xlApp.Cells[3, i + 1] = WeekTotal;//"Total";
                    }
                    else
                    {
                        // Column captions come straight from the pivot, so each category name
                        // becomes a header. Only WeekCommencing is swapped for the localized
                        // caption.
                        xlApp.Cells[3, i + 1] = Ds.Columns[i].ToString();
                        xlApp.Columns["A"].ColumnWidth = 30;
                        if (Ds.Columns[i].ToString() == "WeekCommencing")
                        {
                            xlApp.Cells[3, i + 1] = TransactionDate;//"Transaction date";
                        }
                    }
                }
                int Cols = 0;
                int Rows = 0;
                // Cell A1 is used only to test whether Excel accepts the number format. The
                // accepted format is then reused for every amount cell.
                Excel.Range line = (Excel.Range)xlApp.Cells[1, 1];
                string numberFormat;
                // The currency format is tried first. If Excel rejects the symbol inside a number
                // format, a plain format with brackets for negatives is used.
                try
                {
                    numberFormat = CurrencySymbol + " #,##0.00;(" + CurrencySymbol + " #,##0.00)";
                    line.NumberFormat = numberFormat;
                }

                catch (System.Exception e)
                {
                    numberFormat = " #,##0.00;(#,##0.00)";
                    line.NumberFormat = numberFormat;
                }
                // The loop runs one step past the last data row to write the totals row. That row
                // goes at Rows+2, leaving one blank line. With 5 weeks, the data fills rows 4 to 8
                // and totals go in row 11, summing rows 4 to 8 (Rows.Count+3).
                for (int i = 0; i <= Ds.Rows.Count; i++)
                {
                    Rows = i + 4;
                    if (i != Ds.Rows.Count)
                    {
                        for (int k = 0; k < ds_note.Tables[0].Rows.Count; k++)
                        {
                            // A note is attached to a week's date cell when its WEEK_BEGIN text
                            // matches the week-commencing text. Both are DateTime values, so they
                            // are compared in the same string form.
                            if (Ds.Rows[i][0].ToString() == ds_note.Tables[0].Rows[k][0].ToString())
                            {
                                line = (Excel.Range)xlApp.Cells[Rows, 1];
                                line.AddComment(ds_note.Tables[0].Rows[k][1].ToString());
                            }
                        }
                        // j runs one step past the last pivot column, which is where the week
                        // total goes.
                        for (int j = 0; j <= Ds.Columns.Count; j++)
                        {
                            Cols = j + 1;
                            if (j == 0)
                            {
                                Excel.Range cl_rn3 = (Excel.Range)xlApp.Cells[Rows, Cols];
                                // Column 0 must hold a DateTime, which the pivot's cvdate week
                                // date provides.
                                DateTime nTime = (DateTime)Ds.Rows[i][j];
                                // The date is written as a DATE formula built from its parts, so
                                // Excel does not have to parse a culture-dependent date string.
                                cl_rn3.Formula = @"=DATE(" + nTime.Year + @"," + nTime.Month + @"," + nTime.Day + ")";

                            }
                            else if (j != Ds.Columns.Count)
                            {
                                // Only a column named exactly Income gets the minus sign. Its
                                // empty cells are written as empty text.
                                if(Ds.Columns[j].ToString()=="Income")
                                {
                                    if (Ds.Rows[i][j].ToString() != string.Empty)
                                    {
                                        // Income is written with a leading minus. The row total
                                        // then nets income against expenses. For example, income
                                        // 100 with expenses 30 and 20 gives -100+30+20 = -50,
                                        // which the format shows in brackets.
                                        xlApp.Cells[Rows, Cols] = "-" + Ds.Rows[i][j].ToString();
                                        line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                    }
                                    else
                                    {
                                        xlApp.Cells[Rows, Cols] = Ds.Rows[i][j].ToString();
                                        line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                    }
                                }
                                else
                                {
                                // Every other category cell, empty or not, is written as its text.
                                xlApp.Cells[Rows, Cols] = Ds.Rows[i][j].ToString();
                                line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                } 
                                // The number format chosen above is applied to each amount cell.
                                line.NumberFormat = numberFormat;
                            }
                            else if (j == Ds.Columns.Count)
                            {
                                // j1 is the first category cell of the row, in column B.
                                string j1 = "B" + Rows;
                                string d2 = "C" + Rows;
                                // colNumToName is zero-based, so Cols-2 names the last category
                                // column. With a date column plus 3 categories, Cols is 5 and
                                // Cols-2 is 3, which gives "d", so the formula is =sum(B4:d4).
                                string d3 = colNumToName(Cols - 2) + Rows;
                                // line now points at the week-total cell of the current row.
                                line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                // With only one category there is nothing to sum, so the total
                                // simply copies column B.
                                if (Cols > 3)                                
                                {
                                    // Both branches sum from column B to the last category column.
                                    // The leading + in the second formula does not change its
                                    // value.
                                    if (Ds.Columns[1].ToString() == "Income")
                                    {
                                        line.Formula = "=sum(" + j1 + ":" + d3 + ")";
                                    }
                                    else
                                    {
                                        string j2 = "B" + Rows;
                                        string d4 = colNumToName(Cols - 2) + Rows;
                                        line.Formula = "=+sum(" + j2 + ":" + d4 + ")";
                                    }
                                }
                                else
                                {
                                    line.Formula ="="+j1;
                                }
                                
                                line.Font.Bold = true;
                                line.NumberFormat = numberFormat;
                            }                            
                        }
                    }
                    else
                    {
                        // j stops before Columns.Count, so this row gets only the per-column
                        // totals. The grand total is written after the loop.
                        for (int j = 0; j < Ds.Columns.Count; j++)
                        {
                            Cols = j + 1;
                            if (j == 0)
                            {
                                // The label of the totals row sits in column A, two rows below the
                                // last week.
                                xlApp.Cells[Rows + 2, Cols] = Tot;//"Tot";
                                line = (Excel.Range)xlApp.Cells[Rows + 2, Cols];
                                line.Font.Bold = true;
                            }
                            else
                            {
                                // Here Cols-1 equals j, and zero-based j is the one-based column
                                // j+1, which is the same column this total sits in.
                                string j1 = colNumToName(Cols - 1) + "4";
                                // Ds.Rows.Count + 3 is the last data row. With 5 weeks, column B
                                // gets =sum(b4:b8) in row 11.
                                string d2 = colNumToName(Cols - 1) + (Ds.Rows.Count + 3);
                                line = (Excel.Range)xlApp.Cells[Rows + 2, Cols];
                                line.Formula = "=sum(" + j1 + ":" + d2 + ")";
                                line.Font.Bold = true;
                            }
                            line.NumberFormat = numberFormat;
                        }
                    }
                }
                // After the totals loop, Cols equals the column count. colNumToName(Cols)
                // therefore names the week-total column, and the grand total is written at Cols+1
                // in the totals row.
                string j3 = colNumToName(Cols) + "4";
                string d5 = colNumToName(Cols) + (Ds.Rows.Count + 3);
                // For example, with a date column, 3 categories and 5 weeks, Cols is 4. The week
                // totals sit in column e, and =sum(e4:e8) goes into E11.
                Excel.Range ln13 = (Excel.Range)xlApp.Cells[Rows + 2, Cols + 1];
                ln13.Formula = "=sum(" + j3 + ":" + d5 + ")";
                ln13.NumberFormat = numberFormat;
                ln13.Font.Bold = true;

                //PorL sheet

                Excel.Worksheet xlWorkSheet1 = (Excel.Worksheet)xlApp.Worksheets.Add(System.Reflection.Missing.Value,System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                xlWorkSheet1.Name = "P & L";
                // ds must hold the PorLQuery result for the same range as the weekly pivot.
                DataTable Ds1 = ds.Tables[0];
                xlApp.Cells[1, 1] = BName + BusinessName;
                xlApp.Cells[2, 1] = Period + s + To + s2;
                xlWorkSheet1.get_Range("A1", "Z1").Font.Bold = true;
                xlWorkSheet1.get_Range("A2", "Z2").Font.Bold = true;
                xlWorkSheet1.get_Range("A4", "Z4").Font.Bold = true;
                xlWorkSheet1.get_Range("A5", "Z5").Font.Bold = true;
                xlApp.Columns["A"].ColumnWidth = 30;

                // The currency symbol heads columns B and C. Column B carries the category
                // amounts, and column C carries the income, total and profit lines.
                xlApp.Cells[4, 2] = CurrencySymbol;
                xlApp.Cells[4, 3] = CurrencySymbol;
                xlWorkSheet1.get_Range("A4", "Z4").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                int Cols1 = 0;
                int Rows1 = 0;
                // The first row of ds is the income line, the middle rows are expense categories,
                // and the last row is the total-expenses line, following the order of the UNION
                // ALL in PorLQuery.
                xlApp.Cells[5, 1] = Ds1.Rows[0][0].ToString();//Income
                // Row 0 of ds is the income line. Its label goes to A5 and its amount to C5, the
                // cell the Profit/Loss formula reads.
                xlApp.Cells[5, 3] = Ds1.Rows[0][1].ToString();

                xlApp.Cells[7, 1] = EXPENSES;//"Expenses";
                xlWorkSheet1.get_Range("A7", "Z7").Font.Bold = true;
                xlWorkSheet1.get_Range("A15", "A15").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                Excel.Range numberFormat1 = (Excel.Range)xlApp.Cells[5, 3];
                numberFormat1.NumberFormat = "#,##0.00";
                // Category i goes to row i+7, so categories start at row 8. The last row of ds is
                // skipped here and used as the label of the total line below.
                for (int i = 1; i <= Ds1.Rows.Count-1; i++)
                {
                    Rows1 = i + 6;
                    if (i != Ds1.Rows.Count-1)
                    {
                        // Column 0 of a category row goes to column A and its amount to column B.
                        // Empty values are skipped, and the extra step at Columns.Count writes
                        // nothing.
                        for (int j = 0; j <= Ds1.Columns.Count; j++)
                        {
                            Cols1 = j + 1;
                            if (j != Ds1.Columns.Count && Ds1.Rows[i][j].ToString() != string.Empty)
                            {
                                xlApp.Cells[Rows1 + 1, Cols1] = Ds1.Rows[i][j].ToString();
                                line = (Excel.Range)xlApp.Cells[Rows1 +1, Cols1];
                                line.NumberFormat = "#,##0.00";
                            }
                         }
                    }
                }
                // Rows1 ends as Rows.Count+5, which is the last category row. For example, with 3
                // categories ds has 5 rows, categories fill rows 8 to 10, the expense total goes
                // in row 11, and Profit/Loss in row 12 is C5-C11.
                string j4 = "B" + 8;
                string d6 = "B" + Rows1;
                // The expense total sits in column C of the row after the last category, summing
                // column B from row 8.
                Excel.Range l2 = (Excel.Range)xlApp.Cells[Rows1 + 1, 3];
                l2.Formula ="=sum(" + j4 + ":" + d6 + ")";
                // The label comes from the last row of ds. The amount next to it is the sheet's
                // own sum, not that row's value.
                xlApp.Cells[Rows1 + 1, 1] = Ds1.Rows[Ds1.Rows.Count-1][0].ToString();
                xlWorkSheet1.get_Range("A" + (Rows1 + 1), "A" + (Rows1 + 1)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                Excel.Range numberFormat3 = (Excel.Range)xlApp.Cells[Rows1 + 1, 3];
                numberFormat3.NumberFormat = "#,##0.00";
                xlWorkSheet1.get_Range("A" + (Rows1 + 1), "Z" + (Rows1 + 1)).Font.Bold = true;

                xlWorkSheet1.get_Range("A" + (Rows1 + 2), "Z" + (Rows1 + 2)).Font.Bold = true;
                xlApp.Cells[Rows1 + 2, 1] = ProfitLoss;//"Profit/Loss"
                xlWorkSheet1.get_Range("A" + (Rows1 + 2), "A" + (Rows1 + 2)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                string j5 = "C" + 5;
                string d7 = "C" + (Rows1 + 1);
                Excel.Range ln14 = (Excel.Range)xlApp.Cells[Rows1 + 2, 3];
                // Profit/Loss is income in C5 minus the summed expenses.
                ln14.Formula ="="+ j5 +"-"+ d7;
                ln14.NumberFormat = numberFormat;
                ln14.Font.Bold = true;


                //Admin
                Excel.Worksheet xlWorkSheet3 = (Excel.Worksheet)xlApp.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                xlWorkSheet3.Name = Admin;//"Admin"
                xlWorkSheet3.get_Range("A1", "A20").Font.Bold = true;
                xlApp.Columns["A"].ColumnWidth = 20;
                xlApp.Columns["B"].ColumnWidth = 50;
                xlApp.Cells[1, 1] = BName;// "Business Name";
                xlApp.Cells[1, 2] = BusinessName;

                xlApp.Cells[3, 1] = Address;//"Business Address";
                // The four raw address parts go to B3 to B6, one per row, and the joined
                // BusinessAddress is not used.
                xlApp.Cells[3, 2] = BusinessAddress1;
                xlApp.Cells[4, 2] = BusinessAddress2;
                xlApp.Cells[5, 2] = BusinessAddress3;
                xlApp.Cells[6, 2] = BusinessAddress4;

                xlApp.Cells[7, 1] = Tele;//"Telephone";
                // The leading apostrophe makes Excel keep the number as text, so leading zeros and
                // "+" signs are not lost.
                xlApp.Cells[7, 2] = "'" + BusinessTelephone + "'";

                xlApp.Cells[8, 1] = Mob;//"Mobile";
                xlApp.Cells[8, 2] = "'" + BusinessMobile + "'";

                xlApp.Cells[9, 1] = FAX;//"FAX";
                xlApp.Cells[9, 2] = "'" + BusinessFAX + "'";

                xlApp.Cells[10, 1] = Web;//"Website";
                xlApp.Cells[10, 2] = BusinessWebSite;

                xlApp.Cells[11, 1] = mail;//"E-Mail";
                xlApp.Cells[11, 2] = BusinessEMail;

                xlApp.Cells[13, 1] = Accountant;//"Accountant";
                // name is whatever Acc_Name found last. It stays empty if no active accountant was
                // ever read.
                xlApp.Cells[13, 2] = name;



                // The weekly sheet is no longer active, so it is formatted through its own
                // reference, not through xlApp.Cells.
                xlWorkSheet.get_Range("A1", "Z1").Font.Bold = true;
                xlWorkSheet.get_Range("A2", "Z2").Font.Bold = true;
                xlWorkSheet.get_Range("A3", "Z3").Font.Bold = true;


                Excel.Workbook xlWorkBook;
                xlWorkBook = xlApp.ActiveWorkbook;
                object misValue = System.Reflection.Missing.Value;
                // Alerts are turned off so SaveAs overwrites an existing file without a prompt.
                // xlExcel7 writes a legacy .xls, which matches the save dialog's filter.
                xlApp.DisplayAlerts = false;
                xlApp.AlertBeforeOverwriting = false;
                xlWorkBook.SaveAs(reportname, Excel.XlFileFormat.xlExcel7, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);

                // The workbook is already saved, so Close(false) discards it without asking.
                xlWorkBook.Close(false, misValue, misValue);
                xlApp.DisplayAlerts = true;
                xlApp.Quit();
                // Releasing the COM references and forcing a collection lets the Excel process
                // exit instead of staying in the background.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkBook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                xlWorkBook = null;
                xlApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // The success message comes only after Excel has been closed and its references
                // released.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();               
                MessageBox.Show(exportedsuccessfully, "EvmeNia");
                MessageBoxManager.Unregister();
                // The button is re-enabled here because btnReport_Click returns right after
                // calling this method.
                btnReport.Enabled = true;
            }
        }
       
        /// <summary>
        /// This flattens a two-dimensional Excel value array row by row into strings, with null
        /// cells becoming "".
        /// </summary>
        private string[] ConvertToStringArray(System.Array values)
        {

            // create a new string array
            string[] theArray = new string[values.Length];

            // loop through the 2-D System.Array and populate the 1-D String Array
            int index = 0;
            // Lower and upper bounds are read from the array itself, because value arrays from
            // Excel start at 1 rather than 0.
            for (int i = values.GetLowerBound(0); i <= values.GetUpperBound(0); i++)
            {
                for (int j = values.GetLowerBound(1); j <= values.GetUpperBound(1); j++)
                {
                    if (values.GetValue(i, j) == null)
                    {
                        theArray[index] = "";
                    }
                    else
                    {
                        theArray[index] = values.GetValue(i, j).ToString();
                    }
                    // index counts across rows, so a 2 by 3 array fills positions 0 to 5, with the
                    // first row first.
                    index++;
                }
            }
            return theArray;
        }//Excel value to String Array Convert
       
        /// <summary>
        /// Zero-based column index to letters: 0 gives "a", 25 gives "z", 26 gives "aa", 27 gives
        /// "ab". Two letters cover indexes up to 701 ("zz").
        /// </summary>
        private string colNumToName(Int32 colNum)
        {
            StringBuilder sb = new StringBuilder();
            // For example, 30 gives block 1 and remainder 4. The first letter is a and the second
            // is e, which gives ae.
            Int32 block = colNum / 26;
            Int32 remainder = colNum - (block * 26);

            // When block is 0 the name has one letter. When block is n, the letter n-1 places
            // after a is put in front.
            if (block > 0)
            {
                sb.Append(((char)(((Int32)'a') + (block - 1))).ToString());
            }

            sb.Append(((char)(((Int32)'a') + remainder)).ToString());

            return sb.ToString();
        }

        #endregion Export2Excel

        #region Export2Excelfor mail

        /// <summary>
        /// This builds the same workbook as Export2Excel, without the lock check, the message or
        /// the button handling, and saves it to reportname for mailing.
        /// </summary>
        private void Export2Excelformail(string reportname)
        {
                // Builds the workbook straight away, with no lock check, because Export_Data has
                // already deleted any old file at reportname. No message is shown and no button is
                // touched here, since btnSubmit_Click handles both.
                OleDbConnection Conn = new OleDbConnection(dbconnection());

                OleDbDataAdapter adapter_note = new OleDbDataAdapter("SELECT WEEK_BEGIN,REMINDER_NOTE FROM NOTE_REMINDER order by week_begin;", Conn);

                DataSet ds_note = new DataSet();
                adapter_note.Fill(ds_note, "Note");

                DataTable Ds = ds_year.Tables[0];
                // A COMException from here on ends in Export_Data's catch, which writes the CSV
                // instead.
                Excel.ApplicationClass xlApp = new Excel.ApplicationClass();
                xlApp.Application.Workbooks.Add(true);
                // As in Export2Excel, each added sheet becomes the active one, so the plain
                // xlApp.Cells writes go to the newest sheet.
                Excel.Worksheet xlWorkSheet = (Excel.Worksheet)xlApp.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                xlWorkSheet.Name = Weekly;//"Weekly";
                xlApp.Cells[1, 1] = BName + BusinessName;
                xlApp.Cells[2, 1] = Period + s + To + s2;
                for (int i = 0; i <= Ds.Columns.Count; i++)
                {
                    if (i == Ds.Columns.Count)
                    {
                        xlApp.Cells[3, i + 1] = WeekTotal;//"Total";
                    }
                    else
                    {
                        xlApp.Cells[3, i + 1] = Ds.Columns[i].ToString();
                        xlApp.Columns["A"].ColumnWidth = 30;
                        if (Ds.Columns[i].ToString() == "WeekCommencing")
                        {
                            xlApp.Cells[3, i + 1] = TransactionDate;//"Transaction date";
                        }
                    }
                }
                int Cols = 0;
                int Rows = 0;
                Excel.Range line = (Excel.Range)xlApp.Cells[1, 1];
                string numberFormat;
                try
                {
                    numberFormat = CurrencySymbol + " #,##0.00;(" + CurrencySymbol + " #,##0.00)";
                    line.NumberFormat = numberFormat;
                }

                catch (System.Exception e)
                {
                    numberFormat = " #,##0.00;(#,##0.00)";
                    line.NumberFormat = numberFormat;
                }
                // The layout matches Export2Excel: weeks start at row 4, and the totals sit two
                // rows below the last week.
                for (int i = 0; i <= Ds.Rows.Count; i++)
                {
                    Rows = i + 4;
                    if (i != Ds.Rows.Count)
                    {
                        for (int k = 0; k < ds_note.Tables[0].Rows.Count; k++)
                        {
                            if (Ds.Rows[i][0].ToString() == ds_note.Tables[0].Rows[k][0].ToString())
                            {
                                line = (Excel.Range)xlApp.Cells[Rows, 1];
                                line.AddComment(ds_note.Tables[0].Rows[k][1].ToString());
                            }
                        }
                        for (int j = 0; j <= Ds.Columns.Count; j++)
                        {
                            Cols = j + 1;
                            if (j == 0)
                            {
                                Excel.Range cl_rn3 = (Excel.Range)xlApp.Cells[Rows, Cols];
                                DateTime nTime = (DateTime)Ds.Rows[i][j];
                                cl_rn3.Formula = @"=DATE(" + nTime.Year + @"," + nTime.Month + @"," + nTime.Day + ")";
                                

                            }
                            else if (j != Ds.Columns.Count)
                            {
                                if (Ds.Columns[j].ToString() == "Income")
                                {
                                    if (Ds.Rows[i][j].ToString() != string.Empty)
                                    {
                                        xlApp.Cells[Rows, Cols] = "-" + Ds.Rows[i][j].ToString();
                                        line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                    }
                                    else
                                    {
                                        xlApp.Cells[Rows, Cols] = Ds.Rows[i][j].ToString();
                                        line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                    }
                                }
                                else
                                {
                                    xlApp.Cells[Rows, Cols] = Ds.Rows[i][j].ToString();
                                    line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                }
                                line.NumberFormat = numberFormat;
                            }
                            else if (j == Ds.Columns.Count)
                            {
                                string j1 = "B" + Rows;
                                string d2 = "C" + Rows;
                                string d3 = colNumToName(Cols - 2) + Rows;
                                line = (Excel.Range)xlApp.Cells[Rows, Cols];
                                if (Cols > 3)
                                {
                                    if (Ds.Columns[1].ToString() == "Income")
                                    {
                                        line.Formula = "=sum(" + j1 + ":" + d3 + ")";
                                    }
                                    else
                                    {
                                        string j2 = "B" + Rows;
                                        string d4 = colNumToName(Cols - 2) + Rows;
                                        line.Formula = "=+sum(" + j2 + ":" + d4 + ")";
                                    }
                                }
                                else
                                {
                                    line.Formula = "=" + j1;
                                }
                                
                                line.Font.Bold = true;
                                line.NumberFormat = numberFormat;
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < Ds.Columns.Count; j++)
                        {
                            Cols = j + 1;
                            if (j == 0)
                            {
                                xlApp.Cells[Rows + 2, Cols] = Tot;//"Tot";
                                line = (Excel.Range)xlApp.Cells[Rows + 2, Cols];
                                line.Font.Bold = true;
                            }
                            else
                            {
                                string j1 = colNumToName(Cols - 1) + "4";
                                string d2 = colNumToName(Cols - 1) + (Ds.Rows.Count + 3);
                                line = (Excel.Range)xlApp.Cells[Rows + 2, Cols];
                                line.Formula = "=sum(" + j1 + ":" + d2 + ")";
                                line.Font.Bold = true;
                            }
                            line.NumberFormat = numberFormat;
                        }
                    }
                }
                string j3 = colNumToName(Cols) + "4";
                string d5 = colNumToName(Cols) + (Ds.Rows.Count + 3);
                Excel.Range ln13 = (Excel.Range)xlApp.Cells[Rows + 2, Cols + 1];
                ln13.Formula = "=sum(" + j3 + ":" + d5 + ")";
                ln13.NumberFormat = numberFormat;
                ln13.Font.Bold = true;

                //PorL sheet

                Excel.Worksheet xlWorkSheet1 = (Excel.Worksheet)xlApp.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                xlWorkSheet1.Name = "P & L";
                DataTable Ds1 = ds.Tables[0];
                xlApp.Cells[1, 1] = BName + BusinessName;
                xlApp.Cells[2, 1] = Period + s + To + s2;

                xlWorkSheet1.get_Range("A1", "Z1").Font.Bold = true;
                xlWorkSheet1.get_Range("A2", "Z2").Font.Bold = true;
                xlWorkSheet1.get_Range("A4", "Z4").Font.Bold = true;
                xlWorkSheet1.get_Range("A5", "Z5").Font.Bold = true;
                xlApp.Columns["A"].ColumnWidth = 30;

                xlApp.Cells[4, 2] = CurrencySymbol;
                xlApp.Cells[4, 3] = CurrencySymbol;
                xlWorkSheet1.get_Range("A4", "Z4").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                int Cols1 = 0;
                int Rows1 = 0;
                xlApp.Cells[5, 1] = Ds1.Rows[0][0].ToString();//Income
                xlApp.Cells[5, 3] = Ds1.Rows[0][1].ToString();

                xlApp.Cells[7, 1] = EXPENSES;//"Expenses";
                xlWorkSheet1.get_Range("A7", "Z7").Font.Bold = true;
                xlWorkSheet1.get_Range("A15", "A15").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                Excel.Range numberFormat1 = (Excel.Range)xlApp.Cells[5, 3];
                numberFormat1.NumberFormat = "#,##0.00";
                for (int i = 1; i <= Ds1.Rows.Count - 1; i++)
                {
                    Rows1 = i + 6;
                    if (i != Ds1.Rows.Count - 1)
                    {
                        for (int j = 0; j <= Ds1.Columns.Count; j++)
                        {
                            Cols1 = j + 1;
                            if (j != Ds1.Columns.Count && Ds1.Rows[i][j].ToString() != string.Empty)
                            {
                                xlApp.Cells[Rows1 + 1, Cols1] = Ds1.Rows[i][j].ToString();
                                line = (Excel.Range)xlApp.Cells[Rows1 + 1, Cols1];
                                line.NumberFormat = "#,##0.00";
                            }
                        }
                    }
                }
                string j4 = "B" + 8;
                string d6 = "B" + Rows1;
                Excel.Range l2 = (Excel.Range)xlApp.Cells[Rows1 + 1, 3];
                l2.Formula = "=sum(" + j4 + ":" + d6 + ")";
                xlApp.Cells[Rows1 + 1, 1] = Ds1.Rows[Ds1.Rows.Count - 1][0].ToString();
                xlWorkSheet1.get_Range("A" + (Rows1 + 1), "A" + (Rows1 + 1)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                Excel.Range numberFormat3 = (Excel.Range)xlApp.Cells[Rows1 + 1, 3];
                numberFormat3.NumberFormat = "#,##0.00";
                xlWorkSheet1.get_Range("A" + (Rows1 + 1), "Z" + (Rows1 + 1)).Font.Bold = true;

                xlWorkSheet1.get_Range("A" + (Rows1 + 2), "Z" + (Rows1 + 2)).Font.Bold = true;
                xlApp.Cells[Rows1 + 2, 1] = ProfitLoss;//"Profit/Loss"
                xlWorkSheet1.get_Range("A" + (Rows1 + 2), "A" + (Rows1 + 2)).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                string j5 = "C" + 5;
                string d7 = "C" + (Rows1 + 1);
                Excel.Range ln14 = (Excel.Range)xlApp.Cells[Rows1 + 2, 3];
                ln14.Formula = "=" + j5 + "-" + d7;
                ln14.NumberFormat = numberFormat;
                ln14.Font.Bold = true;


                //Admin
                Excel.Worksheet xlWorkSheet3 = (Excel.Worksheet)xlApp.Worksheets.Add(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                xlWorkSheet3.Name = Admin;// "Admin"
                xlWorkSheet3.get_Range("A1", "A20").Font.Bold = true;
                xlApp.Columns["A"].ColumnWidth = 20;
                xlApp.Columns["B"].ColumnWidth = 50;
                xlApp.Cells[1, 1] = BName;// "Business Name";
                xlApp.Cells[1, 2] = BusinessName;

                xlApp.Cells[3, 1] = Address;//"Business Address";
                xlApp.Cells[3, 2] = BusinessAddress1;
                xlApp.Cells[4, 2] = BusinessAddress2;
                xlApp.Cells[5, 2] = BusinessAddress3;
                xlApp.Cells[6, 2] = BusinessAddress4;

                xlApp.Cells[7, 1] = Tele;//"Telephone";
                xlApp.Cells[7, 2] = "'" + BusinessTelephone + "'";

                xlApp.Cells[8, 1] = Mob;//"Mobile";
                xlApp.Cells[8, 2] = "'" + BusinessMobile + "'";

                xlApp.Cells[9, 1] = FAX;//"FAX";
                xlApp.Cells[9, 2] = "'" + BusinessFAX + "'";

                xlApp.Cells[10, 1] = Web;//"Website";
                xlApp.Cells[10, 2] = BusinessWebSite;

                xlApp.Cells[11, 1] = mail;//"E-Mail";
                xlApp.Cells[11, 2] = BusinessEMail;

                xlApp.Cells[13, 1] = Accountant;//"Accountant";
                xlApp.Cells[13, 2] = name;



                xlWorkSheet.get_Range("A1", "Z1").Font.Bold = true;
                xlWorkSheet.get_Range("A2", "Z2").Font.Bold = true;
                xlWorkSheet.get_Range("A3", "Z3").Font.Bold = true;


                Excel.Workbook xlWorkBook;
                xlWorkBook = xlApp.ActiveWorkbook;
                object misValue = System.Reflection.Missing.Value;
                xlApp.DisplayAlerts = false;
                xlApp.AlertBeforeOverwriting = false;
                // The file goes to the folder Export_Data prepared, under the name in Reportfile,
                // which is where btnSubmit_Click looks for the attachment.
                xlWorkBook.SaveAs(reportname, Excel.XlFileFormat.xlExcel7, misValue, misValue, misValue, misValue, Excel.XlSaveAsAccessMode.xlNoChange, misValue, misValue, misValue, misValue, misValue);

                xlWorkBook.Close(false, misValue, misValue);
                xlApp.DisplayAlerts = true;
                xlApp.Quit();
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkBook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                xlWorkBook = null;
                xlApp = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
        }



        #endregion Export2Excelformail


        /// <summary>
        /// This handler is wired to CellContentClick, and its body is empty, so clicking cell
        /// content changes nothing.
        /// </summary>
        private void dgDetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The Buy link passes its click to a new BuyClass1 through buy().
        /// </summary>
        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 buypage = new BuyClass1();
            buypage.buy();
        }

        #region PorLQuery
        /// <summary>
        /// This fills ds with one income row, one row per expense category (only expenses that have
        /// a payment), and a final total-expenses row, for the same date range as the grid.
        /// Parameters are positional: three from/to pairs in query order.
        /// </summary>
        private void PorLQuery()
        {
            
            OleDbConnection sqlCon = new OleDbConnection(dbconnection());
           
                // The connection is opened before the try, so an Open failure reaches the caller.
                // Errors in the query itself are dropped.
                if (sqlCon.State == ConnectionState.Closed)
                    sqlCon.Open();
            try
            {
                // When no journey falls in the range, SUM gives Null and the outer IIF turns it
                // into 0.00, so the income row is still present.
                OleDbDataAdapter adapter = new OleDbDataAdapter("" +
                "SELECT 'Income' as EXPENDITURE_CATEGORY,IIF(ISNULL(SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL))),0.00,SUM(IIF(ISNULL(J.TOTAL), 0.00, J.TOTAL))) AS  EXPENDITURE_AMOUNT FROM JOURNEY AS J " +
                "WHERE J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND DATEVALUE(FORMAT(?,'DD/MM/YYYY')) union all SELECT EXPENDITURE_CATEGORY,sum(EXPENDITURE_AMOUNT1)AS EXPENDITURE_AMOUNT  from(" +
                "SELECT  I.ITEM_VALUE AS EXPENDITURE_CATEGORY, E.AMOUND_PAYBLE AS EXPENDITURE_AMOUNT1 FROM (EXPENDITURE AS E LEFT JOIN COMMON_ITEMS AS I ON I.ID = E.EXPENDITURE_CATEGORY_ID) INNER JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID " +
                "  WHERE  E.AMOUND_PAYBLE>0 and E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND DATEVALUE(FORMAT(?,'DD/MM/YYYY')) ORDER BY E.EXPENDITURE_DATE) as a group by EXPENDITURE_CATEGORY Union all " +
                 "SELECT 'TOTAL EXPENSES' AS EXPENDITURE_CATEGORY,SUM(E.AMOUND_PAYBLE) AS EXPENDITURE_AMOUNT FROM EXPENDITURE AS E WHERE E.AMOUND_PAYBLE>0 and E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND DATEVALUE(FORMAT(?,'DD/MM/YYYY'))", sqlCon);
                adapter.SelectCommand.Parameters.AddWithValue("@from1", s);
                adapter.SelectCommand.Parameters.AddWithValue("@to1", s1);
                adapter.SelectCommand.Parameters.AddWithValue("@from2", s);
                adapter.SelectCommand.Parameters.AddWithValue("@to2", s1);
                adapter.SelectCommand.Parameters.AddWithValue("@from3", s);
                adapter.SelectCommand.Parameters.AddWithValue("@to3", s1);

                // ds is replaced by a new DataSet right before Fill, so the P & L sheet sees only
                // this call's rows.
                ds = new DataSet();
                adapter.Fill(ds, "summary");

            }
            catch (Exception Ex)
            {
            }
            finally
            {
                sqlCon.Close();
            }
        }
        #endregion PorLQuery

        #region "Export to Excel."
        /// <summary>
        /// This writes the weekly table to a new workbook with a header row and data from row 2.
        /// Excel is then quit without saving.
        /// </summary>
        private void Export2Excel()
        {
            DataTable Ds = ds_year.Tables[0];
            Excel.ApplicationClass xlApp = new Excel.ApplicationClass();

            xlApp.Application.Workbooks.Add(true);
            for (int i = 0; i < Ds.Columns.Count; i++)
            {
                xlApp.Cells[1, i + 1] = Ds.Columns[i].ToString();

            }
            // row starts at header row 1 and goes up by one for each data row, so data row 0 lands
            // on row 2. With 3 weeks the data fills rows 2 to 4.
            int row = 1;
            int col = 0;
            for (col = 0; col < Ds.Rows.Count; col++)
            {
                if (row <= Ds.Rows.Count)
                {
                    row++;
                }
                for (int j = 0; j < Ds.Columns.Count; j++)
                {

                    xlApp.Cells[row, (j + 1)] = Ds.Rows[col][j].ToString();

                }
            }
            // ActiveSheet is the first sheet of the new workbook, where the header row was
            // written.
            Excel.Worksheet sheet = (Excel.Worksheet)xlApp.ActiveSheet;
            sheet.get_Range("A1", "Z1").Font.Bold = true;
            Excel.Workbook xlWorkBook;

            xlWorkBook = xlApp.ActiveWorkbook;

            // Alerts are turned off so Quit discards the unsaved workbook without a prompt.
            xlApp.DisplayAlerts = false;
            xlApp.Quit();

            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlWorkBook);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
            xlWorkBook = null;
            xlApp = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion


        #region filecheck
        /// <summary>
        /// The file is opened with FileShare.None to test whether another process holds it. A
        /// missing file counts as free and returns 1. Any other IOException shows the "already
        /// open" message and returns 0.
        /// </summary>
        public int filecheck(string filename)
        {
            try
            {
                // FileShare.None fails while any other process has the file open, which is how a
                // report already open in Excel is detected.
                FileStream SourceStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None);
                SourceStream.Close();
                return 1;
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException is a kind of IOException, so this catch must come before
                // the general one. A new file name therefore counts as free.
                return 1;

            } 

            catch (IOException)
            {       
                    MessageBoxManager.OK = Ok;
                    MessageBoxManager.Register();
                    MessageBox.Show(alreadyopen, "EvmeNia");
                    MessageBoxManager.Unregister();
                    // btnReport is enabled here because Export2Excel returns at once on 0, and
                    // btnReport_Click returns right after it.
                    btnReport.Enabled = true;
                    return 0;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.LinkLabel linkLabelBuy;
        private ViewDetailsHeader viewDetailsHeader;
        /// <summary>
        /// datagrid_fill binds dgDetails to the first table of ds_year.
        /// </summary>
        private System.Windows.Forms.DataGridView dgDetails;

        /// <summary>
        /// components is disposed only when it was created, and the base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only, does not let users add or delete rows, selects
        /// whole rows and shows amounts in N2 format. Both date pickers raise dtFrom_ValueChanged,
        /// the three buttons and the Buy link are wired to their handlers, and Load is wired to
        /// SubmittoAcc_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.dgDetails = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.viewDetailsHeader = new ViewDetailsHeader();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackImage.Controls.Add(this.dgDetails);
            this.pnlBackImage.Controls.Add(this.groupBox1);
            this.pnlBackImage.Controls.Add(this.btnSubmit);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.btnReport);
            this.pnlBackImage.Controls.Add(this.viewDetailsHeader);
            this.pnlBackImage.Location = new System.Drawing.Point(0, 112);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(733, 543);
            this.pnlBackImage.TabIndex = 71;
            // 
            // dgDetails
            // 
            this.dgDetails.AllowUserToAddRows = false;
            this.dgDetails.AllowUserToDeleteRows = false;
            this.dgDetails.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.dgDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDetails.BackgroundColor = System.Drawing.Color.White;
            this.dgDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDetails.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgDetails.GridColor = System.Drawing.Color.White;
            this.dgDetails.Location = new System.Drawing.Point(12, 123);
            this.dgDetails.Name = "dgDetails";
            this.dgDetails.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgDetails.RowHeadersVisible = false;
            this.dgDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDetails.Size = new System.Drawing.Size(708, 290);
            this.dgDetails.TabIndex = 10;
            this.dgDetails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDetails_CellContentClick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lblFromDate);
            this.groupBox1.Controls.Add(this.lblToDate);
            this.groupBox1.Controls.Add(this.dtFrom);
            this.groupBox1.Controls.Add(this.dtTo);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(10, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 57);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Duration";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(4, 21);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(40, 15);
            this.lblFromDate.TabIndex = 10;
            this.lblFromDate.Text = "From";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(186, 21);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(23, 15);
            this.lblToDate.TabIndex = 11;
            this.lblToDate.Text = "To";
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dd/MM/yyyy";
            this.dtFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(71, 19);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(111, 20);
            this.dtFrom.TabIndex = 7;
            this.dtFrom.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "dd/MM/yyyy";
            this.dtTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(213, 19);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(111, 20);
            this.dtTo.TabIndex = 8;
            this.dtTo.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSubmit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(442, 505);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(176, 24);
            this.btnSubmit.TabIndex = 6;
            this.btnSubmit.Text = "Submit to Accountant";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(622, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnReport
            // 
            this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnReport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReport.Location = new System.Drawing.Point(333, 505);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(102, 24);
            this.btnReport.TabIndex = 2;
            this.btnReport.Text = "Export";
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // viewDetailsHeader
            // 
            this.viewDetailsHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.viewDetailsHeader.BackColor = System.Drawing.Color.Transparent;
            this.viewDetailsHeader.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewDetailsHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.viewDetailsHeader.Location = new System.Drawing.Point(5, 12);
            this.viewDetailsHeader.Name = "viewDetailsHeader";
            this.viewDetailsHeader.NetBalanceValueLeft = 5265;
            this.viewDetailsHeader.NetBalanceValueWidth = 190;
            this.viewDetailsHeader.SecondTotalInflowValueLeft = 5265;
            this.viewDetailsHeader.SecondTotalInflowValuewidth = 190;
            this.viewDetailsHeader.ShowNetBalance = false;
            this.viewDetailsHeader.ShowNetBalanceText = "";
            this.viewDetailsHeader.ShowTotalInflow = true;
            this.viewDetailsHeader.ShowTotalInflowText = "Total Income";
            this.viewDetailsHeader.ShowTotalInforOnTop = false;
            this.viewDetailsHeader.ShowTotalInforOnTopText = "";
            this.viewDetailsHeader.ShowTotalOutflow = true;
            this.viewDetailsHeader.ShowTotalOutflowText = "Total Expenses";
            this.viewDetailsHeader.Size = new System.Drawing.Size(722, 487);
            this.viewDetailsHeader.TabIndex = 0;
            this.viewDetailsHeader.TotalInflowValueLeft = 525;
            this.viewDetailsHeader.TotalInflowValueWidth = 190;
            this.viewDetailsHeader.TotalOutflowValueLeft = 525;
            this.viewDetailsHeader.TotalOutflowValueWidth = 190;
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.linkLabelBuy.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelBuy.Location = new System.Drawing.Point(307, 77);
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.Size = new System.Drawing.Size(69, 20);
            this.linkLabelBuy.TabIndex = 84;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // SubmittoAcc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Name = "SubmittoAcc";
            this.Size = new System.Drawing.Size(733, 655);
            this.Load += new System.EventHandler(this.SubmittoAcc_Load);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }

}
#endregion

/*
 * Drives a weekly entry screen with a grid of expense amounts per category and day, plus seven
 * daily income boxes. Data is saved through OleDb to expenditure, payments and journey tables,
 * with rows matched by calendar day using Access-style date functions. The Save click runs
 * datasave, which first resolves supplier, client, category and contact ids into shared fields,
 * then inserts or updates each day's rows and recomputes the totals shown. Most data moves between
 * methods through instance and static fields such as price, finaldate, supplier_contact_id and
 * cstr rather than parameters, so each field must be set before the method that reads it. UpdateUI
 * loads every caption and message from localized resources.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using EvmeNia.Common;
using EvmeNia.Common.Utilities;
using System.Drawing.Printing;
using System.Drawing;
using System.Threading;

using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using System.Drawing;
using System.Resources;
using System.Globalization;
using System.Management;


namespace EvmeNia.CompoundControls
{
    public partial class QuickInputScreen : BaseControl
    {
        #region "Language"
       
        /// <summary>
        /// Reads strings from the "EvmeNia.Forms.QuickInputScreen" resources in the entry assembly,
        /// so lookups depend on which executable hosts this control, not on the assembly that
        /// defines it.
        /// </summary>
        ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.QuickInputScreen", System.Reflection.Assembly.GetEntryAssembly());
        /// <summary>
        /// Captured once when the instance is created, so a later change to the thread's UI culture
        /// is not reflected in this field.
        /// </summary>
        System.Globalization.CultureInfo Lang = System.Threading.Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Localized captions and message texts, filled by UpdateUI; they stay null when the
        /// parameterless constructor is used, because it never calls UpdateUI.
        /// </summary>
        string Caption;
        string Ok;
        string savedSuccessfully;
        string enteramount;
        string Numericvalues;
        string Datanotavailable;
        string Categoryadded;
        string categoryexists;
        string DetailedExpenses;
        string Sunday1;
        string Monday1;
        string TuesDay1;
        string Wednesday1;
        string Thursday1;
        string Friday1;
        string Saturday1;
        string Category1 ;
        string WeeklyExpTotal1;
        /// <summary>
        /// Copies localized text onto buttons, labels, text boxes and grid column headers, and into
        /// the string fields used later for message boxes. A failure anywhere stops the remaining
        /// assignments, because one try block covers them all.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                btnCategory.Text = m_ResourceManager.GetString("btnCategory");
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                BtnPrint.Text = m_ResourceManager.GetString("BtnPrint");
                btnsave.Text = m_ResourceManager.GetString("btnsave");
                btnyearPrint.Text = m_ResourceManager.GetString("btnyearPrint");
                label17.Text = m_ResourceManager.GetString("label17");
                label4.Text = m_ResourceManager.GetString("label4");
                label5.Text = m_ResourceManager.GetString("label5");
                label6.Text = m_ResourceManager.GetString("label6");
                llbEditCategory.Text = m_ResourceManager.GetString("llbEditCategory");
                lblAddNote.Text = m_ResourceManager.GetString("lblAddNote");
                lblSelectDate.Text = m_ResourceManager.GetString("lblSelectDate");
                lblSelectWeek.Text = m_ResourceManager.GetString("lblSelectWeek");
                lblSubmittoAccountant.Text = m_ResourceManager.GetString("lblSubmittoAccountant");
                lblTotal_Income.Text = m_ResourceManager.GetString("lblTotal_Income");
                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
                rbAccural.Text = m_ResourceManager.GetString("rbAccural");
                rbCash.Text = m_ResourceManager.GetString("rbCash");
                textBox13.Text = m_ResourceManager.GetString("textBox13");
                txtDatevalue.Text = m_ResourceManager.GetString("txtDatevalue");
                txtFridayDate.Text = m_ResourceManager.GetString("txtFridayDate");
                txtIncome.Text = m_ResourceManager.GetString("txtIncome");
                txtJourneys.Text = m_ResourceManager.GetString("txtJourneys");
                txtMondayDate.Text = m_ResourceManager.GetString("txtMondayDate");
                txtSaturdayDate.Text = m_ResourceManager.GetString("txtSaturdayDate");
                txtSundayDate.Text = m_ResourceManager.GetString("txtSundayDate");
                txtTakings.Text = m_ResourceManager.GetString("txtTakings");
                txtThursdayDate.Text = m_ResourceManager.GetString("txtThursdayDate");
                txtTuesdayDate.Text = m_ResourceManager.GetString("txtTuesdayDate");
                txtWednesdayDate.Text = m_ResourceManager.GetString("txtWednesdayDate");
                Ok = m_ResourceManager.GetString("Ok");
                Caption = m_ResourceManager.GetString("Caption");
                Sunday1 = m_ResourceManager.GetString("Sunday");
                Monday1 = m_ResourceManager.GetString("Monday");
                TuesDay1 = m_ResourceManager.GetString("TuesDay");
                Wednesday1 = m_ResourceManager.GetString("Wednesday");
                Thursday1 = m_ResourceManager.GetString("Thursday");
                Friday1 = m_ResourceManager.GetString("Friday");
                Saturday1 = m_ResourceManager.GetString("Saturday");
                Category1 = m_ResourceManager.GetString("Category");
                WeeklyExpTotal1 = m_ResourceManager.GetString("WeeklyExpTotal");
                // Grid columns are looked up by name; an unknown name yields a null column, and
                // the HeaderText assignment then throws into the catch below.
                this.DGVExpense.Columns["Category"].HeaderText = m_ResourceManager.GetString("Category");
                this.DGVExpense.Columns["Sunday"].HeaderText = m_ResourceManager.GetString("Sunday");
                this.DGVExpense.Columns["Monday"].HeaderText = m_ResourceManager.GetString("Monday");
                this.DGVExpense.Columns["TuesDay"].HeaderText = m_ResourceManager.GetString("TuesDay");
                  this.DGVExpense.Columns["Wednesday"].HeaderText=m_ResourceManager.GetString("Wednesday");
                  this.DGVExpense.Columns["Thursday"].HeaderText = m_ResourceManager.GetString("Thursday");
                  this.DGVExpense.Columns["Friday"].HeaderText = m_ResourceManager.GetString("Friday");
                  this.DGVExpense.Columns["Saturday"].HeaderText = m_ResourceManager.GetString("Saturday");
                  this.DGVExpense.Columns["WeeklyExpTotal"].HeaderText = m_ResourceManager.GetString("WeeklyExpTotal");
                 // These message strings are assigned after the grid headers, so if a header
                 // lookup fails they keep their previous values (null on first load).
                 savedSuccessfully=m_ResourceManager.GetString("savedSuccessfully");
                 enteramount=m_ResourceManager.GetString("enteramount");
                 Numericvalues=m_ResourceManager.GetString("Numericvalues");
                 Datanotavailable=m_ResourceManager.GetString("Datanotavailable");
                 Categoryadded=m_ResourceManager.GetString("Categoryadded");
                 categoryexists=m_ResourceManager.GetString("categoryexists");
                DetailedExpenses = m_ResourceManager.GetString("DetailedExpenses");
            }
            catch (Exception exx)
            {
                // MessageBoxManager is registered only around the Show call so that the OK button
                // carries the localized text, and it is unregistered straight after so other
                // message boxes are unaffected.
                MessageBoxManager.OK=Ok;
			MessageBoxManager.Register();    
                MessageBox.Show(exx.Message);
           
                MessageBoxManager.Unregister();
            }


            }
        #endregion

        /// <summary>
        /// Working state for the save routine. Many fields are static, so every instance of this
        /// control shares their values.
        /// </summary>
        string fm = string.Empty;
        string tm = string.Empty;
        string cat = string.Empty;
        /// <summary>
        /// Connection string used to build each new OleDbConnection; it is static and is cleared in
        /// the finally blocks of UpdateExp and UpdatePayment, so it must be filled again before the
        /// next connection is built.
        /// </summary>
        public static string cstr;
        public static string from;
        public static string to;
        /// <summary>
        /// Connection, command, adapter and dataset are fields reused across methods;
        /// get_first_entry and get_first_income_entry use whatever connection con holds at the time
        /// they are called.
        /// </summary>
        private OleDbConnection con;
        private OleDbCommand odbcmd;
        private OleDbDataReader dr;
        private OleDbDataAdapter odbda;
        private DataTable itemcollection;
        private DataTable itemcollection1;
        private DataSet ds;
        private DateTime fromdate1 = new DateTime();
        private DateTime todate1 = new DateTime();
        string fillcategory1;
        /// <summary>
        /// Static ids shared by every instance. supplier_contact_id is a query parameter in both
        /// the expense existence check and the expense updates.
        /// </summary>
        public static int Cash;
        public int supplier_contact_type_id;
        public int driver_contact_type_id;
        public int client_contact_type_id;
        public int invoice_conatacttype_id; 
        public static int supplier_id ;
        public static int client_id;
        public static int driver_id;
        public static int invoice_id;
        public static int category_id;
        public static int contact_typeid;
        public static int supplier_contact_id;
        public static int common_id;
        public static int supplier_contact_typeid;
        public static int driver_contact_typeid;
        public static int client_contact_typeid;
        public static int invoice_conatact_id;
        public string supplierid;
        public string clientid;
        public string driverid;
        public string invoiceid;
        public string category_name;
        public string suppid;
        public string clsid;
        public string driveid;
        public string supid ;
        public string clientsid;
        public string driversid;
        public string invoicesid;
        /// <summary>
        /// price carries the amount for the day currently being processed; btnsave_Click reads its
        /// final value after datasave returns.
        /// </summary>
        public float price =0.00f;
        public float weeklytotal =0.00f;
        public float getval = 0.00f;
        public float total = 0.00f;
        public double expamount = 0.00;
        public double ExpSum = 0.00;
        public long exp_id = 0;
        /// <summary>
        /// Static values that other code reads for reports, such as Weekly_Expenses_Amount and
        /// Weekly_Inc_Total_Report, are set during a save.
        /// </summary>
        public static string Add_Note;
        public static int Quick_Screen_Status;
        public float mamt=0.00f;
        public float tamt=0.00f;
        public float wamt=0.00f;
        public float thamt=0.00f;
        public float famt=0.00f;
        public float stamt=0.00f;
        public float samt = 0.00f;
        public double mamts=0.00;
        public double tamts=0.00;
        public double wamts=0.00;
        public double thamts=0.00;
        public double famts=0.00;
        public double stamts=0.00;
        public double samts=0.00;
        public double expamounts = 0.00;

        /// <summary>
        /// finaldate is the day being processed. The existence checks and the expense insert path
        /// read it from this field, so it is assigned before each of those calls.
        /// </summary>
        public DateTime mdate;
        public DateTime tdate;
        public DateTime wdate;
        public DateTime thdate;
        public DateTime fdate;
        public DateTime stdate;
        public DateTime sdate;
        public DateTime finaldate;

        /// <summary>
        /// Static day totals are shared across instances; the t_ fields below are added together by
        /// Weekly_Income_Total.
        /// </summary>
        public double m = 0.00;
        public double tu = 0.00;
        public double w = 0.00;
        public double th = 0.00;
        public double f = 0.00;
        public double s = 0.00;
        public double su = 0.00;
        public static double m1 = 0.00;
        public static double tu1 = 0.00;
        public static double w1 = 0.00;
        public static double th1 = 0.00;
        public static double f1 = 0.00;
        public static double s1 = 0.00;
        public static double su1 = 0.00;

        public double mon = 0.00;
        public double tue = 0.00;
        public double wed = 0.00;
        public double thu = 0.00;
        public double fri = 0.00;
        public double sat = 0.00;
        public double sun = 0.00;

        /// <summary>
        /// Holds the ID of the last matching row found by get_first_entry or
        /// get_first_income_entry; it stays -1 until a lookup finds a row and is not reset when a
        /// later lookup finds none.
        /// </summary>
        public int first_entry_expense_status = -1;
        public int first_entry_income_status = -1;

        /// <summary>
        /// Daily income totals summed by Weekly_Income_Total, which calls Text_validations before
        /// reading them.
        /// </summary>
        public  float t_m=0.00f;
        public float t_t=0.00f;
        public  float t_w = 0.00f;
        public  float t_th = 0.00f;
        public  float t_f = 0.00f;
        public  float t_s = 0.00f;
        public  float t_su = 0.00f;


        public static string Weekly_Expenses_Amount;
        public static string Weekly_Inc_Total_Report;

        public static string me;
        public static string te;
        public static string we;
        public static string the;
        public static string fe;
        public static string se;
        public static string sue;
        public static string totalexp;

        public static string Weekly_Detailed_Total;
        public static string Weekly_Detailed_Total1;
        public static string Weekly_DetailedExp_Total;

        /// <summary>
        /// Added to the weekly income total when txtTotal_Income is filled.
        /// </summary>
        public float t_weektotal;
        public static string begin_date;
        public static string End_date;
        public static string End_date1;

        public static string mon1;
        public static string tue1;
        public static string wed1;
        public static string thu1;
        public static string fri1;
        public static string sat1;
        public static string sun1;
        public static string total1;

        private int cell_edit =0;
        private DataTable dt;

        /// <summary>
        /// datasave processes the expense grid only when this equals 1.
        /// </summary>
        public int datagrid_cell_click = 0;
        private int Cell_RowIndex;
        private int Cell_ColumnIndex;

        /// <summary>
        /// Designer-created controls. DGVExpense holds one row per category, with amount cells at
        /// indexes 1 to 7 and a row total read from index 8.
        /// </summary>
        private IContainer components;
        private Button btnsave;
        private Button btnClose;
        private Label label4;
        private ComboBox cmbCategory;
        private TextBox txtTotal;
        private Label label17;
        private Label lblCurrencySymbol;
        private Button btnCategory;
        private TextBox textBox13;
        private TextBox txtMondayDate;
        private TextBox txtWeeklyIncTotal;
        private TextBox txtSun;
        private TextBox txtSat;
        private TextBox txtWednesdayDate;
        private TextBox txtSundayDate;
        private TextBox txtSaturdayDate;
        private TextBox txtFridayDate;
        private TextBox txtThursdayDate;
        private TextBox txtFri;
        private TextBox txtTues;
        private TextBox txtMon;
        private TextBox txtThurs;
        private TextBox txtWed;
        private TextBox txtTuesdayDate;
        private Label label5;
        private Label label6;
        private DateTimePicker Fromdatepicker;
        private DateTimePicker Todatepicker;
        private Button BtnPrint;
        private TextBox txtWeekTotal;
        private TextBox txtSunday;
        private TextBox txtSaturday;
        private TextBox txtFriday;
        private TextBox txtTuesday;
        private TextBox txtMonday;
        private TextBox txtThursday;
        private TextBox txtWednesday;
        private Label lblCurrencyIncome;
        private Label lblTotal_Income;
        private TextBox txtTotal_Income;
        private TextBox txtFrom;
        private TextBox txtTo;
        private DataGridView DGVExpense;
        private DateTimePicker SelectDateTimePicker;
        private ComboBox cmbDateRange;
        private Label lblSelectWeek;
        private Label lblSelectDate;
        private TextBox txtWeekCommencingbg;
        private RadioButton rbCash;
        private RadioButton rbAccural;
        private TextBox txtTakings;
        private TextBox txtJourneys;
        private TextBox txtIncome;
        private TextBox txtMondate;
        private TextBox txtTueDate;
        private TextBox txtWedDate;
        private TextBox txtThuDate;
        private TextBox txtFriDate;
        private TextBox txtSatDate;
        private TextBox txtSunDate;
        private TextBox txtDatevalue;
        private LinkLabel lblAddCategory;
        private LinkLabel lblAddNote;
        private LinkLabel lblSubmittoAccountant;
        private Button btnyearPrint;
        private LinkLabel linkLabelBuy;
        private TextBox txtId;
        private TextBox txtCat;
        private DataGridViewTextBoxColumn Category;
        private DataGridViewTextBoxColumn Monday;
        private DataGridViewTextBoxColumn TuesDay;
        private DataGridViewTextBoxColumn Wednesday;
        private DataGridViewTextBoxColumn Thursday;
        private DataGridViewTextBoxColumn Friday;
        private DataGridViewTextBoxColumn Saturday;
        private DataGridViewTextBoxColumn Sunday;
        private DataGridViewTextBoxColumn WeeklyExpTotal;
        private DataGridViewTextBoxColumn Id;
        private LinkLabel llbEditCategory;
        private Button btnClick;
        private Button btnweekback;

        #region " Constructors and Destructors "

        /// <summary>
        /// Builds the controls only; Caption and the message strings stay null because UpdateUI is
        /// not called here.
        /// </summary>
        public QuickInputScreen()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds a fully localized instance for the given control type, passing the type to the
        /// base constructor.
        /// </summary>
        public QuickInputScreen(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            this.InitializeComponent();
            // Must run before the next lines, since Caption used for the header label and the Tag
            // comes from the resources loaded here.
            UpdateUI();
            this.lblDetailsName.Text = Caption;
            this.ControlType = controlType;
            // The icon comes from the base class's GetResource and is used only if it is a Bitmap;
            // otherwise BackgroundImage becomes null.
            this.pctIcon.BackgroundImage = GetResource("EVMENIA_QUICKINPUT_FORM") as System.Drawing.Bitmap;
            this.SetToControlType(" ");
            lblCurrencyIncome.Text = CurrencySymbol;
            lblCurrencySymbol.Text = CurrencySymbol;
            DisableActivatebutton di = new DisableActivatebutton();
            // Passes the trial-duration label and the buy link to DisableActivatebutton.meth1,
            // which receives both controls.
            di.meth1(lblTrialDuration, linkLabelBuy);
               
        }
        #endregion


        /// <summary>
        /// Stores the passed text followed by the localized caption in Tag; the constructor passes
        /// a single space, so a caption of "X" gives a Tag of " X".
        /// </summary>
        private void SetToControlType(string controlCaption)
        {
            controlCaption = controlCaption + Caption;
            this.Tag = controlCaption;
        }

        #region save button

        

        /// <summary>
        /// Save handler that runs datasave and then reports success or asks for an amount. The
        /// button is disabled during the save to block a second click.
        /// </summary>
        private void btnsave_Click(object sender, System.EventArgs e)
        {
            
            btnsave.Enabled = false;
            try
            {
                // Any exception thrown inside datasave, including a FormatException from a
                // non-numeric income box, skips the messages below and is shown by the catch.
                this.datasave();
                // && binds tighter than ||, so this reads: price above 0, or expamounts above 0,
                // or (price is 0 and the income total is not "0.00"), or the expense total is not
                // "0.00". The values are whatever datasave left in these fields, so price is that
                // of the last day processed in the income loop.
                if (price > 0 || expamounts > 0 || price == 0 && txtTotal_Income.Text != "0.00" || txtTotal.Text != "0.00")
                {
                    MessageBoxManager.OK = Ok;
                    MessageBoxManager.Register();
                    MessageBox.Show(savedSuccessfully, "EvmeNia");
                    MessageBoxManager.Unregister();
                    btnsave.Enabled = true;
                }
                else
                {
                    MessageBoxManager.OK = Ok;
                    MessageBoxManager.Register();
                    MessageBox.Show(enteramount, "EvmeNia");
                    MessageBoxManager.Unregister();
                    btnsave.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ex.Message);
                MessageBoxManager.Unregister();
            }
            // Re-enables the button on every path, including after an exception.
            btnsave.Enabled = true;
        }
        #endregion

        #region save rotine
        /// <summary>
        /// Performs the whole save: contact and category lookups, the expense grid when it has been
        /// clicked, the seven income days, then totals and clearing. Because each step reads fields
        /// filled by earlier steps, the call order must be kept.
        /// </summary>
        public void datasave()
        {
            string weekend;
            weekend = Convert.ToString(DateFormat);
            // These lookup calls fill the shared id fields that the inserts and queries below
            // read.
            Getsupid();
            GetSupplierId();
            GetInvoiceId();
            getcategoryid();
            getcontacttypeid();

            Getmaxsupid();
            // getsupfirstname returns 0 for the supplier id found by Getmaxsupid, and in that case
            // the contact is inserted and its id details updated first.
            int s = getsupfirstname(suppid);
            if (s == 0)
            {
                InsertExpContactDetails();
               
                getsuppliercontacttypeid();
                updatesupiddetails();
            }
            // These two calls run after the branch whatever its outcome, so when s is 0 both of
            // them run twice.
            InsertExpContactDetails();
            getsuppliercontacttypeid();

          
            // The expense grid is written only when datagrid_cell_click is 1; otherwise only
            // income is saved.
            if(datagrid_cell_click==1)
            {
                // The total is reset here because each row's total is added onto the current text
                // below.
                this.txtTotal.Text = "0.00";
                // Rows start at index 1, so the first grid row is not inserted by this loop,
                // although UpdateExpDetails later covers it.
                for(int i=1; i<DGVExpense.Rows.Count;i++)
                {
                 // Cell j is paired with the date j-1 days after Fromdatepicker: j=1 is the
                 // picker's own date and j=7 is six days later.
                 for(int j=1;j<=7;j++)
                 {
                  this.price = 0.00f;
                  this.mamts = this.expamounts = Convert.ToDouble(DGVExpense.Rows[i].Cells[j].Value);
                   this.finaldate = Fromdatepicker.Value.AddDays(j-1);
                   // Category is read through ToString without a check, so every row visited must
                   // have a category value.
                   category_name = DGVExpense.Rows[i].Cells["Category"].Value.ToString();
                // get_first_entry runs only when the cell has a value, because && short-circuits.
                // It returns 0 when no expenditure exists for this supplier, category and day, so
                // only new entries are inserted here; existing ones are updated later by
                // UpdateExpDetails.
                if ((DGVExpense.Rows[i].Cells[j].Value != null) &&(get_first_entry()==0))
                {
                    InsertExpDetails(expamounts);
                    insertPaymentDetails(expamounts);
                    expamount = expamount + Convert.ToDouble(DGVExpense.Rows[i].Cells[j].Value);
                
                }
                 }
                 // Index 8 is the row total; each row's total is added onto the current text of
                 // txtTotal.
                 ExpSum = Convert.ToDouble(DGVExpense.Rows[i].Cells[8].Value);
                 Weekly_Expenses_Amount =this.txtTotal.Text = ((ExpSum)+ Convert.ToDouble(this.txtTotal.Text)).ToString("N2");
                }
                // Stops one row short of Rows.Count. ExpSum is not reset first, so it starts from
                // the last row total read in the loop above and then has each visited row's total
                // added, and txtTotal ends with that running sum.
                for (int v = 0; v < DGVExpense.Rows.Count-1;v++)
                {
                  
                    ExpSum = ExpSum + Convert.ToDouble(DGVExpense.Rows[v].Cells[8].Value);
                    Weekly_Expenses_Amount =this.txtTotal.Text = ((ExpSum)).ToString("N2");
                }
                // Writes every non-null grid cell to the database, updating the rows just inserted
                // as well as rows that already existed.
                UpdateExpDetails();
            }
            // These lookups fill client, invoice and driver type ids before the income days are
            // written.
            getClienttypeid();
            getInvoicetypeid();
            getDrivercontacttypeid();
         
            // The order l=1..7 runs Sunday first, but dates are offset from Fromdatepicker
            // starting with Monday: Monday is the picker's date plus 0 days and Sunday is plus 6.
            // For example, a picker on the 4th gives Tuesday the 5th and Sunday the 10th.
            for (int l = 1; l <= 7; l++)
            {
                this.price = 0.00f;
                if(l==2)
                {
                 // An empty box counts as 0; any other non-numeric text makes Convert.ToSingle
                 // throw a FormatException, which ends the save.
                 if(txtMon.Text!=string.Empty)
                {
                  this.mamt = Convert.ToSingle(this.txtMon.Text);
                 }
                 else
                {
                    this.mamt = 0.00f;
                 }
                  this.price=mamt;
                   // finaldate must be set before get_first_income_entry, because that query reads
                   // the field.
                   finaldate = Fromdatepicker.Value.AddDays(0);
                    // A result of 0 means no journey row exists for this client and day, so one is
                    // inserted and the invoice details updated; otherwise the existing row is
                    // updated.
                    if (get_first_income_entry() == 0)
                    {
                        insertjourneydetails(price, finaldate);
                        updateInvoiceDet();
                    }
                    else
                        {
                            updatejourneydetails();
                    }
                }
                else if (l == 3)
                {
                    if (txtTues.Text != string.Empty)
                    {
                        this.tamt = Convert.ToSingle(this.txtTues.Text);
                    }
                    else
                    {
                        this.tamt = 0.00f;
                    }
                    this.price = tamt;
                    finaldate = Fromdatepicker.Value.AddDays(1);
                    if (get_first_income_entry() == 0)
                    {
                        insertjourneydetails(price, finaldate);
                        updateInvoiceDet();
                    }
                    else
                      {
                          updatejourneydetails();
                     }
                }
                else if (l == 4)
                {
                    if (txtWed.Text != string.Empty)
                    {
                        this.wamt = Convert.ToSingle(this.txtWed.Text);
                    }
                    else
                    {
                        this.wamt = 0.00f;
                    }
                    this.price = wamt;
                    finaldate = Fromdatepicker.Value.AddDays(2);
                    if (get_first_income_entry() == 0)
                    {
                        insertjourneydetails(price, finaldate);
                        updateInvoiceDet();
                    }
                    else
                      {
                          updatejourneydetails();
                     }
                }
                else if (l == 5)
                {
                    if (txtThurs.Text != string.Empty)
                    {
                        this.thamt = Convert.ToSingle(this.txtThurs.Text);
                    }
                    else
                    {
                        this.thamt = 0.00f;
                    }
                    this.price = thamt;
                    finaldate =Fromdatepicker.Value.AddDays(3);
                    if (get_first_income_entry() == 0)
                    {
                        insertjourneydetails(price, finaldate);
                        updateInvoiceDet();
                    }
                    else
                {
                    updatejourneydetails();
                }
                }
                else if (l == 6)
                {
                    if (txtFri.Text != string.Empty)
                    {
                        this.famt = Convert.ToSingle(this.txtFri.Text);
                    }
                    else
                    {
                        this.famt = 0.00f;
                    }
                    this.price = famt;
                    finaldate = Fromdatepicker.Value.AddDays(4);
                    if (get_first_income_entry() == 0)
                    {
                        insertjourneydetails(price, finaldate);
                        updateInvoiceDet();
                    }
                    else
                 {
                     updatejourneydetails();
                 }
                }
                else if (l == 7)
                {
                    if (txtSat.Text != string.Empty)
                    {
                        this.stamt = Convert.ToSingle(this.txtSat.Text);
                    }
                    else
                    {
                        this.stamt = 0.00f;
                    }
                    this.price = stamt;
                    finaldate = Fromdatepicker.Value.AddDays(5);
                    if (get_first_income_entry() == 0)
                    {
                        insertjourneydetails(price,finaldate);
                        updateInvoiceDet();
                    }
                    else
             {
                 updatejourneydetails();
             }
                }
                else if (l == 1)
                {
                    // Sunday is handled with l==1 but placed six days after the picker date, after
                    // Saturday.
                    if (txtSun.Text != string.Empty)
                    {
                        this.samt = Convert.ToSingle(this.txtSun.Text);
                    }
                    else
                    {
                        this.samt = 0.00f;
                    }
                    this.price = samt;
                     finaldate =Fromdatepicker.Value.AddDays(6);
                    if (get_first_income_entry() == 0)
                    {
                        insertjourneydetails(price, finaldate);
                        updateInvoiceDet();
                    }
                    else
             {
                 updatejourneydetails();
             }
                }

            }
            // The income total is computed after all seven days have been written.
            Weekly_Income_Total();
            // ClearFields on the base class runs last, after the totals have been written to the
            // text boxes and static report fields.
            base.ClearFields();
        }
        #endregion

        #region  Total Rotine
         /// <summary>
         /// Adds the seven t_ day totals into the weekly income box and the static report string,
         /// then adds t_weektotal for txtTotal_Income. For example, t_m=100 and t_t=50.5 with the
         /// other days at 0 give "150.50"; with t_weektotal=20, txtTotal_Income shows "170.50".
         /// </summary>
         private void Weekly_Income_Total()
        {
            this.Text_validations();
            weeklytotal = Convert.ToSingle(t_m) + Convert.ToSingle(t_t) + Convert.ToSingle(t_w) + Convert.ToSingle(t_th) + Convert.ToSingle(t_f) + Convert.ToSingle(t_s) + Convert.ToSingle(t_su);
            Weekly_Inc_Total_Report =this.txtWeeklyIncTotal.Text = weeklytotal.ToString("N2");
          
                // The N2 text just written is parsed back with the same culture; Convert.ToSingle
                // accepts the group separators that N2 may add, so a value such as "1,234.50"
                // round-trips.
                this.txtTotal_Income.Text = ((Convert.ToSingle(this.txtWeeklyIncTotal.Text)) + t_weektotal).ToString("N2");
        
        }
         #endregion

        #region insert journey details
        /// <summary>
        /// Returns 1 when an expenditure row already exists for supplier_contact_id, the current
        /// category and the day in finaldate, and stores its ID in first_entry_expense_status. It
        /// returns 0 on any failure, including no matching row, because Rows[0] then throws.
        /// </summary>
        public int get_first_entry()
        {
            // suppid and category_id are refreshed before the query, and category_id is then
            // passed as a parameter.
            this.suppid = this.Getmaxsupid();
            category_id = this.getcategoryid();
            this.GetStartUpPath();
            try
            {
                // Dates on both sides are reduced to the calendar day with DateValue, so the time
                // of day is ignored when matching finaldate.
                string sqlcount1 = "select ID from expenditure where  SUPPLIER_CONTACT_ID=? and cvdate(cdbl(datevalue(expenditure_date)))=cvdate(cdbl(datevalue(?) )) and EXPENDITURE_CATEGORY_ID=?";
            
                this.odbda = new OleDbDataAdapter(sqlcount1, con);
                // OleDb binds ? placeholders by position, not by name, so these parameters must be
                // added in the same order as the placeholders.
                this.odbda.SelectCommand.Parameters.AddWithValue("@SupplierContactId", supplier_contact_id);
                this.odbda.SelectCommand.Parameters.AddWithValue("@ExpenditureDate", finaldate.ToString());
                this.odbda.SelectCommand.Parameters.AddWithValue("@CategoryId", category_id);
                ds = new DataSet();
                this.odbda.Fill(ds);
                // The cast succeeds only if the ID column comes back as a boxed Int32; any other
                // type throws and leads to a return of 0.
                this.first_entry_expense_status = (int)ds.Tables[0].Rows[0][0];
                
                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }

        }

        /// <summary>
        /// Returns 1 and stores the ID when a journey row exists for client_contact_typeid on the
        /// day in finaldate; otherwise, or on any error, it returns 0.
        /// </summary>
        public int get_first_income_entry()
        {
            this.GetStartUpPath();
            try
            {
                // Only the client id and the day are matched; the amount plays no part in deciding
                // whether a day already has an entry.
                string sqlcount = "select ID from journey as journey where  Client_Contact_Id=? and cvdate(cdbl(datevalue(journey_date)))=cvdate(cdbl(datevalue(?)))";

                this.odbda = new OleDbDataAdapter(sqlcount, con);
                this.odbda.SelectCommand.Parameters.AddWithValue("@ClientContactId", client_contact_typeid);
                this.odbda.SelectCommand.Parameters.AddWithValue("@JourneyDate", finaldate.ToString());
                ds = new DataSet();
                this.odbda.Fill(ds);
                this.first_entry_income_status = (int)ds.Tables[0].Rows[0][0];
                return 1;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Re-sends the income boxes as updates only, skipping days whose amount is not above 0. It
        /// uses the same mapping of days to dates as datasave, with Monday at the picker's date and
        /// Sunday six days later.
        /// </summary>
        public void insertjourdetails()
        {
            

            for (int l = 1; l <= 7; l++)
            {

                    this.price = 0.00f;
                    // All seven boxes are parsed on every pass, and with no empty-text check, so
                    // an empty box throws a FormatException before any day is updated.
                    this.mamt = Convert.ToSingle(this.txtMon.Text);
                    this.tamt = Convert.ToSingle(this.txtTues.Text);
                    this.wamt = Convert.ToSingle(this.txtWed.Text);
                    this.thamt = Convert.ToSingle(this.txtThurs.Text);
                    this.famt = Convert.ToSingle(this.txtFri.Text);
                    this.stamt = Convert.ToSingle(this.txtSat.Text);
                    this.samt = Convert.ToSingle(this.txtSun.Text);

                 if (l == 2 && (mamt>0))
                {
                    price = mamt;
                    finaldate = Fromdatepicker.Value.AddDays(0);
                    updatejourneydetails();

                }
                else if (l == 3 && (tamt > 0))
                {
                    price = tamt;
                    finaldate = Fromdatepicker.Value.AddDays(1);
                    updatejourneydetails();
                }
                else if (l == 4 && (wamt > 0))
                {
                    price = wamt;
                    finaldate = Fromdatepicker.Value.AddDays(2);
                    updatejourneydetails();
                }
                else if (l == 5 && (thamt > 0))
                {
                    price = thamt;
                    finaldate = Fromdatepicker.Value.AddDays(3);
                    updatejourneydetails();
                }
                else if (l == 6 && (famt > 0))
                {
                    price = famt;
                    finaldate = Fromdatepicker.Value.AddDays(4);
                    updatejourneydetails();
                }
                else if (l == 7 && (stamt > 0))
                {
                    price = stamt;
                    finaldate = Fromdatepicker.Value.AddDays(5);
                    updatejourneydetails();
                }
                else if (l == 1 && (samt > 0))
                {
                    price = samt;
                    finaldate = Fromdatepicker.Value.AddDays(6);
                    updatejourneydetails();
                }

            }
        }
       #endregion

        /// <summary>
        /// Sends every grid cell that has a value to UpdateExp with its day's date, starting at row
        /// 0, so it also covers rows skipped by the insert loop in datasave.
        /// </summary>
        public void UpdateExpDetails()
        {
            
            for (int i = 0; i < DGVExpense.Rows.Count; i++)
            {
                for (int j = 1; j <= 7; j++)
                {

                    // These seven day fields are refreshed from cells 1 to 7 on each pass; mamts
                    // is then overwritten with the cell being processed.
                    this.mamts = Convert.ToDouble(DGVExpense.Rows[i].Cells[1].Value);
                    this.tamts = Convert.ToDouble(DGVExpense.Rows[i].Cells[2].Value);
                    this.wamts = Convert.ToDouble(DGVExpense.Rows[i].Cells[3].Value);
                    this.thamts = Convert.ToDouble(DGVExpense.Rows[i].Cells[4].Value);
                    this.famts = Convert.ToDouble(DGVExpense.Rows[i].Cells[5].Value);
                    this.stamts = Convert.ToDouble(DGVExpense.Rows[i].Cells[6].Value);
                    this.samts = Convert.ToDouble(DGVExpense.Rows[i].Cells[7].Value);

                    // The value passed to UpdateExp is the amount of cell j, with a null cell
                    // converting to 0 before the check below.
                    this.expamounts = this.mamts = Convert.ToDouble(DGVExpense.Rows[i].Cells[j].Value);
                    this.finaldate = Fromdatepicker.Value.AddDays(j-1);
                    // category_name must be set before UpdateExp, since the category id used in
                    // its queries is looked up from the current state. An empty Category cell
                    // throws here.
                    category_name = DGVExpense.Rows[i].Cells["Category"].Value.ToString();
                    if (DGVExpense.Rows[i].Cells[j].Value != null)
                    {
                        UpdateExp(expamounts,finaldate);

                    }
                }
            }
        }

        /// <summary>
        /// Updates the expenditure amount for the current supplier, category and day, looks up that
        /// row's id, and then sets the matching payment's AMOUNT_PAID to the same amount. It opens
        /// its own connection and closes it in finally.
        /// </summary>
        public void UpdateExp(double expamounts,DateTime finaldate)
        {
            // Ids are refreshed for each call, so every cell update repeats these lookups.
            this.suppid = this.Getmaxsupid();
            category_id = this.getcategoryid();
            try
            {
                this.Getmaxsupid();
                getsupfirstname(suppid);
                GetStartUpPath();
                odbcmd = null;
                // A new connection is built from the static cstr on each call; cstr must be
                // non-null here, because ToString is called on it.
                con = new OleDbConnection(cstr.ToString());

                getsuppliercontacttypeid();

                // The ? placeholders are bound by position: amount, supplier contact, category,
                // then date.
                string sqlcmdamt = "update expenditure set  amound_payble=? where SUPPLIER_CONTACT_ID=? AND EXPENDITURE_CATEGORY_ID=? AND cvdate(cdbl(datevalue(expenditure_date)))=cvdate(cdbl(datevalue(?)))";
                odbcmd = new OleDbCommand(sqlcmdamt, con);
                odbcmd.Parameters.AddWithValue("@Amount", expamounts);
                odbcmd.Parameters.AddWithValue("@SupplierContactId", supplier_contact_id);
                odbcmd.Parameters.AddWithValue("@CategoryId", category_id);
                odbcmd.Parameters.AddWithValue("@ExpenditureDate", finaldate.ToString());
                if (con.State == ConnectionState.Closed)
                    con.Open();
                odbcmd.ExecuteNonQuery();


                String sqlcmdid = "select id from expenditure where SUPPLIER_CONTACT_ID=? AND EXPENDITURE_CATEGORY_ID=? AND cvdate(cdbl(datevalue(expenditure_date)))=cvdate(cdbl(datevalue(?)))";
                odbcmd = new OleDbCommand(sqlcmdid, con);
                odbcmd.Parameters.AddWithValue("@SupplierContactId", supplier_contact_id);
                odbcmd.Parameters.AddWithValue("@CategoryId", category_id);
                odbcmd.Parameters.AddWithValue("@ExpenditureDate", finaldate.ToString());
                if (con.State == ConnectionState.Closed)
                    con.Open();
                // ExecuteScalar returns null when no row matches, and Convert.ToInt32 turns that
                // into 0, so the payments update then targets EXPENDITURE_ID 0.
                int id = Convert.ToInt32(odbcmd.ExecuteScalar());

                // The payment is matched by its own date and by the expenditure id, and receives
                // the same amount as the expenditure row.
                string sqlcmdamt1 = "update payments set AMOUNT_PAID=? where cvdate(cdbl(datevalue(payment_date)))=cvdate(cdbl(datevalue(?))) and EXPENDITURE_ID=?";
                System.Data.OleDb.OleDbCommand command1 = new System.Data.OleDb.OleDbCommand(sqlcmdamt1, con);
                command1.Parameters.AddWithValue("@Amount", expamounts);
                command1.Parameters.AddWithValue("@PaymentDate", finaldate.ToString());
                command1.Parameters.AddWithValue("@ExpenditureId", id);
                if (con.State == ConnectionState.Closed)
                    con.Open();
                command1.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing the static cstr affects all instances; the next method that builds a
                // connection needs it filled again first.
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Sets AMOUNT_PAID for the payment on finaldate whose EXPENDITURE_ID equals exp_id, using
        /// the amount in expamounts. All three values come from fields that must be set before the
        /// call.
        /// </summary>
        private void UpdatePayment()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());

                string sqlcmdamt = "update payments set AMOUNT_PAID=? where cvdate(cdbl(datevalue(payment_date)))=cvdate(cdbl(datevalue(?))) and EXPENDITURE_ID=?";
                odbcmd = new OleDbCommand(sqlcmdamt, con);
                odbcmd.Parameters.AddWithValue("@Amount", expamounts);
                odbcmd.Parameters.AddWithValue("@PaymentDate", finaldate.ToString());
                odbcmd.Parameters.AddWithValue("@ExpenditureId", exp_id);
                if (con.State == ConnectionState.Closed)
                    con.Open();
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Like UpdateExp, it clears the shared cstr and dataset and closes the connection
                // whether or not the update succeeded.
                cstr = null;
                ds = null;
                con.Close();
            }
        }
    }
}

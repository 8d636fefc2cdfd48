/*
 * Builds a filter-and-totals header for listing screens: a date range, five radio filters with two
 * lookup combo boxes, and inflow, outflow and net balance rows. The ControlType handed to
 * OnControlTypeChanged picks one of seven layouts, which set the captions and decide which parts
 * show. A host pushes lookup tables in through SetDataToFilters and amounts through SetData.
 * Changes to the dates, radios or combo boxes go back out as a property-name key through the
 * base's OnUserInputChangedEvent. Captions come from a ResourceManager loaded in the constructor,
 * and public statics carry the last totals and filter choice across all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Globalization;
using EvmeNia.Common.Utilities;


namespace EvmeNia.CompoundControls
{
    public partial class ViewDetailsHeader : EvmeNia.Common.CompoundControls.BaseSubControl
    {
        /// <summary>
        /// Keys for SetDataToFilters. Its switch compares the exact string, so callers should pass
        /// these constants rather than retyped text; any other key is ignored there.
        /// </summary>
        public const string PROPERTY_SECOND_FILTER_LIST = "SecondFilterList";
        public const string PROPERTY_THIRD_FILTER_LIST = "ThirdFilterList";
        /// <summary>
        /// Keys for SetData. The plain keys replace a shown amount and the ADD_TO keys add to it.
        /// The switch matches exact text, so pass the constants themselves; an unmatched key
        /// changes nothing.
        /// </summary>
        public const string PROPERTY_NET_BALANCE = "NetBalance";
        public const string PROPERTY_ADD_TO_NET_BALANCE = "AddToNetBalance";
        public const string PROPERTY_TOTAL_RECEIVED = "TotalReceived";
        public const string PROPERTY_ADD_TO_TOTAL_RECEIVED = "ddToTotalReceived";

        public const string PROPERTY_TOTAL_INCOME = "TotalIncome";
        public const string PROPERTY_ADD_TO_TOTAL_INCOME = "AddToTotalIncome";

        /// <summary>
        /// Raised with null data when the cash or accrual radio is chosen on the two
        /// income-and-expenses layouts, and raised again there when a date changes.
        /// </summary>
        public const string PROPERTY_CASH_FORMAT = "CashFormat";
        public const string PROPERTY_ACCURAL_FORMAT = "AccuralFormat";

        /// <summary>
        /// Keys raised through OnUserInputChangedEvent. ALL_DATA, PAID_DATA and NONPAID_DATA carry
        /// null data. CONTACT_ID and CATEGORY_ID carry the SelectedValue of the combo box behind
        /// them, which is null when nothing is selected. The dates are never sent; they are read
        /// through FromDate and ToDate.
        /// </summary>
        public const string PROPERTY_ALL_DATA = "AllData";
        public const string PROPERTY_FROM_DATE = "FromDate";
        public const string PROPERTY_TO_DATE = "ToDate";
        public const string PROPERTY_CONTACT_ID = "ContactID";
        public const string PROPERTY_CATEGORY_ID = "CategoryID";
        public const string PROPERTY_PAID_DATA = "PaidData";
        public const string PROPERTY_NONPAID_DATA = "NonPaidData";

        /// <summary>
        /// Stays null when the process is named devenv, because the constructor then skips creating
        /// it. In that case UpdateUI's first GetString throws and its catch block takes over.
        /// </summary>
        private System.Resources.ResourceManager m_ResourceManager;
        /// <summary>
        /// Localized strings that UpdateUI fills and the Set* layout methods use as captions, so
        /// UpdateUI has to run before OnControlTypeChanged; the constructor does this. A field that
        /// UpdateUI does not reach stays null. Ok also supplies the button text for UpdateUI's
        /// error box.
        /// </summary>
        private string Ok;
        private string AllInvoices;
        private string SelectClient;
        private string Total;
        private string AllExpenses;
        private string FilterSupplier;
        private string FilterCategory;
        private string AmountPayable;
        private string AmountPaid;
        private string NetBalance;
        private string AllPayments;
        private string TotalReceivedReceivable;
        private string TotalReceived;
        private string TotalReceivable;
        private string TotalInvoices;
        private string TotalIncome;
        private string Net;
        private string ViewCashFormat;
        private string ViewAccrualFormat;
        private string TotalExpenses;
        private string IncomeExpenses;

        /// <summary>
        /// Loads the captions and caption strings by key under the thread's current UI culture; the
        /// keys match the control or field names. A key missing from the resources gives null. An
        /// exception stops the run at that call, leaves the remaining captions and fields as they
        /// were, and is shown in a message box.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                this.chkPaid.Text = this.m_ResourceManager.GetString("chkPaid");
                this.gpDuration.Text = this.m_ResourceManager.GetString("gpDuration");
                this.lblFromDate.Text = this.m_ResourceManager.GetString("lblFromDate");
                this.lblNetBalance.Text = this.m_ResourceManager.GetString("lblNetBalance");
                this.lblNetBalanceCurrency.Text = this.m_ResourceManager.GetString("lblNetBalanceCurrency");
                this.lblSelectClient.Text = this.m_ResourceManager.GetString("lblSelectClient");
                this.lblToDate.Text = this.m_ResourceManager.GetString("lblToDate");
                this.lblTotalInflow.Text = this.m_ResourceManager.GetString("lblTotalInflow");
                this.lblTotalInflow2.Text = this.m_ResourceManager.GetString("lblTotalInflow2");
                this.lblTotalInflowCurrency.Text = this.m_ResourceManager.GetString("lblTotalInflowCurrency");
                this.lblTotalInflowCurrency2.Text = this.m_ResourceManager.GetString("lblTotalInflowCurrency2");
                this.lblTotalOutflow.Text = this.m_ResourceManager.GetString("lblTotalOutflow");
                this.lblTotalOutflowCurrency.Text = this.m_ResourceManager.GetString("lblTotalOutflowCurrency");
                this.rbNonPaid.Text = this.m_ResourceManager.GetString("rbNonPaid");
                this.rbPaid.Text = this.m_ResourceManager.GetString("rbPaid");
                this.rdFirstFilter.Text = this.m_ResourceManager.GetString("rdFirstFilter");
                this.rdSecondFilter.Text = this.m_ResourceManager.GetString("rdSecondFilter");
                this.rdThridFilter.Text = this.m_ResourceManager.GetString("rdThridFilter");
                // From here the strings go into fields rather than controls. They only appear on
                // screen once a Set* layout method copies them onto the radios and captions.
                this.Ok = this.m_ResourceManager.GetString("Ok");
                this.AllInvoices = this.m_ResourceManager.GetString("AllInvoices");
                this.SelectClient = this.m_ResourceManager.GetString("SelectClient");
                this.Total = this.m_ResourceManager.GetString("Total");
                this.AllExpenses = this.m_ResourceManager.GetString("AllExpenses");
                this.FilterSupplier = this.m_ResourceManager.GetString("FilterSupplier");
                this.FilterCategory = this.m_ResourceManager.GetString("FilterCategory");
                this.AmountPayable = this.m_ResourceManager.GetString("AmountPayable");
                this.AmountPaid = this.m_ResourceManager.GetString("AmountPaid");
                this.NetBalance = this.m_ResourceManager.GetString("NetBalance");
                this.AllPayments = this.m_ResourceManager.GetString("AllPayments");
                this.TotalReceivedReceivable = this.m_ResourceManager.GetString("TotalReceivedReceivable");
                this.TotalReceived = this.m_ResourceManager.GetString("TotalReceived");
                this.TotalReceivable = this.m_ResourceManager.GetString("TotalReceivable");
                this.TotalInvoices = this.m_ResourceManager.GetString("TotalInvoices");
                this.TotalIncome = this.m_ResourceManager.GetString("TotalIncome");
                this.Net = this.m_ResourceManager.GetString("Net");
                this.ViewCashFormat = this.m_ResourceManager.GetString("ViewCashFormat");
                this.ViewAccrualFormat = this.m_ResourceManager.GetString("ViewAccrualFormat");
                this.TotalExpenses = this.m_ResourceManager.GetString("TotalExpenses");
                this.IncomeExpenses = this.m_ResourceManager.GetString("IncomeExpenses");
            }
            catch (Exception ex)
            {
                // MessageBoxManager gets the localized Ok text and stays registered only around
                // this one MessageBox.Show. If the failure came before Ok was loaded, Ok still
                // holds its earlier value, which is null on the first run.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ex.Message);
                MessageBoxManager.Unregister();
            }
        }
        /// <summary>
        /// Captured from the constructing thread's CurrentUICulture when the instance is created,
        /// because field initializers run before the constructor body.
        /// </summary>
        private System.Globalization.CultureInfo Lang = System.Threading.Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// The order matters here. InitializeComponent must build the controls before UpdateUI
        /// writes their captions, and the captions must be loaded before any layout method runs.
        /// The resource base name is looked up in the entry assembly, not in the assembly that
        /// holds this control.
        /// </summary>
        public ViewDetailsHeader()
        {
            InitializeComponent();

            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                //here, in the string parameter you must specify the default namespace of your project, and the name of the *.resx file
                this.m_ResourceManager = new System.Resources.ResourceManager("EvmeNia.Forms.ViewDetailsHeader", System.Reflection.Assembly.GetEntryAssembly());
            }
            UpdateUI();
            // Setting the pickers raises ValueChanged, so DateRange_Changed can run here with
            // whatever ControlType the base holds during construction. The range starts thirty
            // days back at the current time of day. For example, an instance created at 10:15
            // covers 10:15 thirty days ago through 10:15 today.
            this.dtFromDate.Value = DateTime.Now.AddDays(-30);
            this.dtToDate.Value = DateTime.Now;
            // Checking the first radio runs its CheckedChanged handler during construction. That
            // handler hides both combo boxes, sets formate_status to 0 and raises ALL_DATA.
            this.rdFirstFilter.Checked = true;
        }

        /// <summary>
        /// Returns the picker's full DateTime, time of day included, not just the date shown by the
        /// custom format.
        /// </summary>
        [Category("EvmeNia Property")]
        [Browsable(true)]
        [Description("Gets the selected from date")]
        public DateTime FromDate
        {
            get
            {
                return this.dtFromDate.Value;
            }
        }

        /// <summary>
        /// Read-only like FromDate. The two pickers are set independently, so a host reading both
        /// gets them in whatever order the user chose.
        /// </summary>
        [Description("Gets the selected to date")]
        [Category("EvmeNia Property")]
        [Browsable(true)]
        public DateTime ToDate
        {
            get
            {
                return this.dtToDate.Value;
            }
        }

        /// <summary>
        /// The setter toggles the caption, currency and value labels together, but the getter reads
        /// only the caption. A WinForms label reads Visible as false while this control itself is
        /// not shown, so the getter can return false just after true was set.
        /// </summary>
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Shows/Hides the total inflow field on top")]
        public bool ShowTotalInforOnTop
        {
            get
            {
                return this.lblTotalInflow2.Visible;
            }
            set
            {
                this.lblTotalInflow2.Visible = this.lblTotalInflowCurrency2.Visible = this.lblTotalInflowValue2.Visible = value;
            }
        }

        /// <summary>
        /// Same three-label pattern for the lower inflow row. Several Set* methods read this getter
        /// to decide whether the divider shows.
        /// </summary>
        [Category("EvmeNia Property")]
        [Description("Shows/Hides the total inflow field")]
        [Browsable(true)]
        public bool ShowTotalInflow
        {
            get
            {
                return this.lblTotalInflow.Visible;
            }
            set
            {
                this.lblTotalInflow.Visible = this.lblTotalInflowCurrency.Visible = this.lblTotalInflowValue.Visible = value;
            }
        }

        /// <summary>
        /// Parses the value label back into a number, and an empty label gives 0. Convert.ToSingle
        /// uses the current culture and accepts group separators, so "1,234.50" written by SetData
        /// under en-US reads back as 1234.5. Text that does not parse throws FormatException.
        /// </summary>
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Gets the total inflow amound")]
        public float TotalInflow
        {
            get
            {
                float total = 0;
                if (this.lblTotalInflowValue.Text.Length > 0)
                {
                    total = Convert.ToSingle(this.lblTotalInflowValue.Text);
                }
                return total;
            }
        }

        /// <summary>
        /// Sets the caption only. The layouts that assign this caption overwrite it on
        /// OnControlTypeChanged, so a host value has to be set after that call.
        /// </summary>
        [Category("EvmeNia Property")]
        [Browsable(true)]
        [Description("Gets/Sets the total inflow caption")]
        public string ShowTotalInflowText
        {
            get
            {
                return this.lblTotalInflow.Text;
            }
            set
            {
                this.lblTotalInflow.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the text of the top inflow caption; its visibility is handled by
        /// ShowTotalInforOnTop.
        /// </summary>
        [Browsable(true)]
        [Description("Shows/Hides the total inflow top positioned field caption")]
        [Category("EvmeNia Property")]
        public string ShowTotalInforOnTopText
        {
            get
            {
                return this.lblTotalInflow2.Text;
            }
            set
            {
                this.lblTotalInflow2.Text = value;
            }
        }

        [Description("Gets or sets the total outflow caption")]
        [Browsable(true)]
        [Category("EvmeNia Property")]
        public string ShowTotalOutflowText
        {
            get
            {
                return this.lblTotalOutflow.Text;
            }
            set
            {
                this.lblTotalOutflow.Text = value;
            }
        }

        /// <summary>
        /// SetJourneyControls and most other layouts set this caption, so a host change survives
        /// only if it comes after OnControlTypeChanged.
        /// </summary>
        [Category("EvmeNia Property")]
        [Browsable(true)]
        [Description("Gets or sets the net balance caption")]
        public string ShowNetBalanceText
        {
            get
            {
                return this.lblNetBalance.Text;
            }
            set
            {
                this.lblNetBalance.Text = value;
            }
        }

        /// <summary>
        /// The four Top getters give positions in this control's client coordinates, as placed by
        /// the designer resources, for a host to line its own fields up with a row. None of them
        /// moves a row.
        /// </summary>
        [Browsable(true)]
        [Description("Gets the top position of the bottom positioned total inflow field in the control")]
        [Category("EvmeNia Property")]
        public int TotalInflowFieldTop
        {
            get
            {
                return this.lblTotalInflowValue.Top;
            }
        }

        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Gets the top position of the top positioned total inflow field in the control")]
        public int TotalTopInflowFieldTop
        {
            get
            {
                return this.lblTotalInflowValue2.Top;
            }
        }

        [Description("Gets the top position of the total outflow field in the control")]
        [Browsable(true)]
        [Category("EvmeNia Property")]
        public int TotalOutflowTop
        {
            get
            {
                return this.lblTotalOutflowValue.Top;
            }
        }

        [Browsable(true)]
        [Description("Gets the top position of the net balance field in the control")]
        [Category("EvmeNia Property")]
        public int TotalNetBalanceTop
        {
            get
            {
                return this.lblNetBalanceValue.Top;
            }
        }

        /// <summary>
        /// Setting moves the value label and keeps the currency label flush against its left edge.
        /// For example, left 300 with a currency label 20 wide puts the currency label at 280. The
        /// currency label's width at the time of the call is the one used.
        /// </summary>
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Gets or sets the left position of the inflow in the control")]
        public int TotalInflowValueLeft
        {
            get
            {
                return this.lblTotalInflowValue.Left;
            }
            set
            {
                this.lblTotalInflowValue.Left = value;
                this.lblTotalInflowCurrency.Left = value - this.lblTotalInflowCurrency.Width;
            }
        }

        /// <summary>
        /// Same value-and-currency pairing as TotalInflowValueLeft, for the top inflow row.
        /// </summary>
        [Description("Gets or sets the left position of the second inflow in the control")]
        [Category("EvmeNia Property")]
        [Browsable(true)]
        public int SecondTotalInflowValueLeft
        {
            get
            {
                return this.lblTotalInflowValue2.Left;
            }
            set
            {
                this.lblTotalInflowValue2.Left = value;
                this.lblTotalInflowCurrency2.Left = value - this.lblTotalInflowCurrency2.Width;
            }
        }

        /// <summary>
        /// Same pairing as TotalInflowValueLeft, for the outflow row.
        /// </summary>
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Gets or sets the left position of the second outflow in the control")]
        public int TotalOutflowValueLeft
        {
            get
            {
                return this.lblTotalOutflowValue.Left;
            }
            set
            {
                this.lblTotalOutflowValue.Left = value;
                this.lblTotalOutflowCurrency.Left = value - this.lblTotalOutflowCurrency.Width;
            }
        }

        /// <summary>
        /// Same pairing as TotalInflowValueLeft, for the net balance row.
        /// </summary>
        [Browsable(true)]
        [Description("Gets or sets the left position of the net balance in the control")]
        [Category("EvmeNia Property")]
        public int NetBalanceValueLeft
        {
            get
            {
                return this.lblNetBalanceValue.Left;
            }
            set
            {
                this.lblNetBalanceValue.Left = value;
                this.lblNetBalanceCurrency.Left = value - this.lblNetBalanceCurrency.Width;
            }
        }

        /// <summary>
        /// Changes only the value label's width. Its Left stays put, so the currency label on its
        /// left does not move.
        /// </summary>
        [Category("EvmeNia Property")]
        [Browsable(true)]
        [Description("Gets or sets the width position of the inflow in the control")]
        public int TotalInflowValueWidth
        {
            get
            {
                return this.lblTotalInflowValue.Width;
            }
            set
            {
                this.lblTotalInflowValue.Width = value;
            }
        }

        [Category("EvmeNia Property")]
        [Browsable(true)]
        [Description("Gets or sets the width position of the second inflow in the control")]
        public int SecondTotalInflowValuewidth
        {
            get
            {
                return this.lblTotalInflowValue2.Width;
            }
            set
            {
                this.lblTotalInflowValue2.Width = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the Width position of the second outflow in the control")]
        [Category("EvmeNia Property")]
        public int TotalOutflowValueWidth
        {
            get
            {
                return this.lblTotalOutflowValue.Width;
            }
            set
            {
                this.lblTotalOutflowValue.Width = value;
            }
        }

        [Description("Gets or sets the Width position of the net balance in the control")]
        [Browsable(true)]
        [Category("EvmeNia Property")]
        public int NetBalanceValueWidth
        {
            get
            {
                return this.lblNetBalanceValue.Width;
            }
            set
            {
                this.lblNetBalanceValue.Width = value;
            }
        }

        /// <summary>
        /// The setter hides or shows the outflow caption, currency and value labels together, while
        /// the getter reads the caption alone.
        /// </summary>
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Shows/Hides the total outflow field")]
        public bool ShowTotalOutflow
        {
            get
            {
                return this.lblTotalOutflow.Visible;
            }
            set
            {
                this.lblTotalOutflow.Visible = this.lblTotalOutflowCurrency.Visible = this.lblTotalOutflowValue.Visible = value;
            }
        }

        /// <summary>
        /// Same three-label toggle for the net balance row, which the journey layout keeps as its
        /// only visible total.
        /// </summary>
        [Category("EvmeNia Property")]
        [Description("Shows/Hides the net balance field")]
        [Browsable(true)]
        public bool ShowNetBalance
        {
            get
            {
                return this.lblNetBalance.Visible;
            }
            set
            {
                this.lblNetBalance.Visible = this.lblNetBalanceCurrency.Visible = this.lblNetBalanceValue.Visible = value;
            }
        }

        /// <summary>
        /// Parses the outflow label the same way as TotalInflow: an empty label gives 0 and text
        /// that does not parse throws.
        /// </summary>
        [Browsable(true)]
        [Category("EvmeNia Property")]
        [Description("Gets the total outflow")]
        public float TotalOutflow
        {
            get
            {
                float total = 0;
                if (this.lblTotalOutflowValue.Text.Length > 0)
                {
                    total = Convert.ToSingle(this.lblTotalOutflowValue.Text);
                }
                return total;
            }
        }

        /// <summary>
        /// Same parse for the balance label, and a negative text such as "-3.00" gives -3.
        /// </summary>
        [Category("EvmeNia Property")]
        [Browsable(true)]
        [Description("Gets the total net balance")]
        public float TotalNetBalance
        {
            get
            {
                float total = 0;
                if (this.lblNetBalanceValue.Text.Length > 0)
                {
                    total = Convert.ToSingle(this.lblNetBalanceValue.Text);
                }
                return total;
            }
        }

        /// <summary>
        /// Calls the base first, then applies the layout for the new type; a type with no case
        /// leaves captions and visibility as they were. Each layout sets only the controls it
        /// names. Anything an earlier layout changed and this one does not touch carries over, such
        /// as a combo box removed from Controls.
        /// </summary>
        public override void OnControlTypeChanged(UIControlFactory.ControlType controlType)
        {
            base.OnControlTypeChanged(controlType);
            switch (controlType)
            {
                case UIControlFactory.ControlType.ViewJourney:
                    this.SetJourneyControls();
                    break;
                case UIControlFactory.ControlType.PrintMonthlyStatements:
                    this.SetToPrintMonthlyStatements();
                    break;
                case UIControlFactory.ControlType.ViewPayments:
                    this.SetReceivePaymentsControls();
                    break;
                case UIControlFactory.ControlType.ViewExpenses:
                    this.SetExpensesControls();
                    break;
                case UIControlFactory.ControlType.ClientReport:
                    this.SetClientReport();
                    break;
                case UIControlFactory.ControlType.IncomeAndExpensesList:
                    this.SetIncomeAndExpensesList();
                    break;
                case UIControlFactory.ControlType.IncomeAndExpensesSummary:
                    this.SetIncomeAndExpensesSummary();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Binds a lookup table to one of the two combo boxes. The table needs an ID column, plus
        /// FULL_NAME for the second filter or CATEGORY for the third. The selection handler is
        /// detached during binding, so filling the list and clearing it raise no CONTACT_ID or
        /// CATEGORY_ID. A new delegate can unsubscribe because delegates compare by target and
        /// method.
        /// </summary>
        public override void SetDataToFilters(string propertyName, DataTable data)
        {
            switch (propertyName)
            {
                case PROPERTY_SECOND_FILTER_LIST:
                    this.cmbSecondFilter.SelectedIndexChanged -= new EventHandler(this.IDChanged_EventHandler);
                    this.cmbSecondFilter.DataSource = data;
                    this.cmbSecondFilter.DisplayMember = "FULL_NAME";
                    this.cmbSecondFilter.ValueMember = "ID";
                    // An index of -1 leaves nothing chosen, so no row is selected until the user
                    // picks one.
                    this.cmbSecondFilter.SelectedIndex = -1;
                    this.cmbSecondFilter.SelectedIndexChanged += new EventHandler(this.IDChanged_EventHandler);
                    break;
                case PROPERTY_THIRD_FILTER_LIST:
                    this.cmbThirdFilter.SelectedIndexChanged -= new EventHandler(this.IDChanged_EventHandler);
                    this.cmbThirdFilter.DataSource = data;
                    this.cmbThirdFilter.DisplayMember = "CATEGORY";
                    this.cmbThirdFilter.ValueMember = "ID";
                    this.cmbThirdFilter.SelectedIndex = -1;
                    this.cmbThirdFilter.SelectedIndexChanged += new EventHandler(this.IDChanged_EventHandler);
                    break;
            }
        }

        /// <summary>
        /// Writes amounts into the value labels as N2 text under the current culture; for example,
        /// 1234.5 becomes "1,234.50" in en-US. The replace keys show a fixed "0.00" when given null
        /// data, while the ADD_TO keys leave the label alone. Income goes to both the lower and top
        /// inflow labels.
        /// </summary>
        public override void SetData(string propertyName, object data)
        {
            float total = 0f;
            switch (propertyName)
            {
                case PROPERTY_TOTAL_INCOME:
                    if (data != null)
                    {
                        this.lblTotalInflowValue.Text = this.lblTotalInflowValue2.Text = string.Format("{0:N2}", data);
                        // Only the replace path records the formatted text in the shared static;
                        // a print records the shown totals again through RecordTotals.
                        total_income = this.lblTotalInflowValue.Text;
                        break;
                    }
                    // A null amount resets both inflow labels, while total_income keeps the text
                    // it last recorded.
                    this.lblTotalInflowValue.Text = this.lblTotalInflowValue2.Text = "0.00";
                    break;
                case PROPERTY_ADD_TO_TOTAL_INCOME:
                    if (data != null)
                    {
                        // The add path parses the shown text back, so the label must hold a
                        // number. For example, "1,234.50" plus 10 gives 1244.5 and shows
                        // "1,244.50". An empty label throws here, whereas the TotalInflow getter
                        // treats it as 0.
                        total = Convert.ToSingle(this.lblTotalInflowValue.Text);
                        total += Convert.ToSingle(data);
                        this.lblTotalInflowValue.Text = this.lblTotalInflowValue2.Text = string.Format("{0:N2}", total);
                    }
                    break;

                case PROPERTY_TOTAL_RECEIVED:                    
                    if (data != null)
                    {
                        // The outflow row and total_expenses both take this amount.
                        this.lblTotalOutflowValue.Text = string.Format("{0:N2}", data);
                        total_expenses = this.lblTotalOutflowValue.Text;
                        break;
                    }
                    // A null amount resets the outflow label, while total_expenses keeps its
                    // earlier text.
                    this.lblTotalOutflowValue.Text = "0.00";
                    break;
                case PROPERTY_ADD_TO_TOTAL_RECEIVED:                    
                    if (data != null)
                    {
                        // Same add-and-reformat as the income path, on the outflow label only.
                        // total_expenses is not updated here, so RecordTotals is how a summed
                        // value reaches the static.
                        total = Convert.ToSingle(this.lblTotalOutflowValue.Text);
                        total += Convert.ToSingle(data);
                        this.lblTotalOutflowValue.Text = string.Format("{0:N2}", total);
                    }
                    break;

                case PROPERTY_NET_BALANCE:   
                    if (data != null)
                    {
                        this.lblNetBalanceValue.Text = string.Format("{0:N2}", data);
                        net_change = this.lblNetBalanceValue.Text;
                        break;
                    }
                    // A null balance shows "0.00", while net_change keeps its earlier text.
                    this.lblNetBalanceValue.Text = "0.00";
                    break;
                case PROPERTY_ADD_TO_NET_BALANCE:                    
                    if (data != null)
                    {
                        // Any shown balance is added to, so adding 5 to "-3.00" gives "2.00".
                        total = Convert.ToSingle(this.lblNetBalanceValue.Text);
                        total += Convert.ToSingle(data);
                        this.lblNetBalanceValue.Text = string.Format("{0:N2}", total);
                    }
                    break;                
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this radio gains the check and when it loses it, and
        /// formate_status becomes 0 either way. All five radio buttons sit directly on this
        /// control, so they form one group. Checking any of them unchecks the other four, whose
        /// handlers then run too.
        /// </summary>
        private void rdFirstFilter_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = rdFirstFilter.Checked;
            formate_status = 0;
            if (isChecked)
            {
                // Checking hides and disables both combo boxes, then asks for unfiltered data with
                // ALL_DATA.
                this.cmbSecondFilter.Visible = this.cmbSecondFilter.Enabled = !isChecked;
                this.cmbThirdFilter.Visible = this.cmbThirdFilter.Enabled = !isChecked;
                base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_ALL_DATA, null);
            }
            if (!isChecked)
            {
                // Losing the check clears both selections. If a combo box had a selection, the
                // change raises SelectedIndexChanged, and IDChanged_EventHandler then passes on a
                // null SelectedValue.
                this.cmbSecondFilter.SelectedIndex = this.cmbThirdFilter.SelectedIndex = -1;
            }
            // On the income-and-expenses layouts this radio carries the ViewCashFormat caption, so
            // CASH_FORMAT follows the ALL_DATA raised above.
            if (this.rdFirstFilter.Checked)
            {
                if (this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesList || this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesSummary)
                {
                    base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CASH_FORMAT, null);
                }
            }
        }

        /// <summary>
        /// Checking shows the second combo box and hides the third. Nothing is raised until the
        /// user picks an entry, which then goes through IDChanged_EventHandler. formate_status
        /// becomes 1 whether this radio gains or loses the check.
        /// </summary>
        private void rdSecondFilter_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = rdSecondFilter.Checked;
            formate_status = 1;
            if (isChecked)
            {
                this.cmbSecondFilter.Visible = this.cmbSecondFilter.Enabled = isChecked;
                this.cmbThirdFilter.Visible = this.cmbThirdFilter.Enabled = !isChecked;
            }
            if (!isChecked)
            {
                // Losing the check clears only the third combo box's selection.
                this.cmbThirdFilter.SelectedIndex = -1;
            }
            if (this.rdSecondFilter.Checked)
            {
                // On the income-and-expenses layouts this radio carries the accrual caption, so
                // checking it raises ACCURAL_FORMAT.
                if (this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesList || this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesSummary)
                {
                    base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_ACCURAL_FORMAT, null);
                }
            }
        }

        /// <summary>
        /// Mirror of the second-filter handler for the third combo box; it leaves formate_status
        /// unchanged.
        /// </summary>
        private void rdThridFilter_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = rdThridFilter.Checked;
            if (isChecked)
            {
                this.cmbSecondFilter.Visible = this.cmbSecondFilter.Enabled = !isChecked;
                this.cmbThirdFilter.Visible = this.cmbThirdFilter.Enabled = isChecked;
            }
            if (!isChecked)
            {
                // Losing the check clears the second combo box's selection.
                this.cmbSecondFilter.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Shared by both combo boxes, the only controls wired to it, so the cast yields a
        /// ComboBox. On the four contact-based layouts every change is reported as CONTACT_ID,
        /// whichever box raised it. On the expenses layout the checked radio decides: the second
        /// gives CONTACT_ID and the third gives CATEGORY_ID. Other layouts raise nothing.
        /// </summary>
        private void IDChanged_EventHandler(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            UIControlFactory.ControlType controlType = this.ControlType;
            switch (controlType)
            {
                case UIControlFactory.ControlType.ViewJourney:
                case UIControlFactory.ControlType.ViewPayments:
                case UIControlFactory.ControlType.PrintMonthlyStatements:
                case UIControlFactory.ControlType.ClientReport:
                    base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CONTACT_ID, comboBox.SelectedValue);
                    break;
                case UIControlFactory.ControlType.ViewExpenses:
                    if (this.rdSecondFilter.Checked)
                    {
                        base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CONTACT_ID, comboBox.SelectedValue);
                    }
                    else
                    {
                        if (this.rdThridFilter.Checked)
                        {
                            base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CATEGORY_ID, comboBox.SelectedValue);
                        }
                    }
                    break;
            }
            comboBox = null;
        }

        /// <summary>
        /// Wired to both pickers, it raises again the filter currently in force so the host can
        /// reload for the new range. Each layout checks its choices in a fixed order and raises at
        /// most one key per call.
        /// </summary>
        private void DateRange_Changed(object sender, EventArgs e)
        {
            UIControlFactory.ControlType controlType = this.ControlType;
            switch (controlType)
            {
                case UIControlFactory.ControlType.ViewJourney:
                case UIControlFactory.ControlType.PrintMonthlyStatements:
                    if (this.rdFirstFilter.Checked)
                    {
                        base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_ALL_DATA, null);
                    }
                    else
                    {
                        // These two layouts read the filter state from what is visible. A visible
                        // second combo box means the client filter; with client ID 42 selected,
                        // this raises CONTACT_ID with 42. Otherwise the paid or unpaid radio
                        // decides, and if neither applies nothing is raised.
                        if (this.cmbSecondFilter.Visible)
                        {
                            base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CONTACT_ID, this.cmbSecondFilter.SelectedValue);
                        }
                        else
                        {
                            if (this.rbPaid.Checked && this.rbPaid.Visible)
                            {
                                base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_PAID_DATA, null);
                            }
                            else
                            {
                                if (this.rbNonPaid.Checked && this.rbNonPaid.Visible)
                                {
                                    base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_NONPAID_DATA, null);
                                }
                            }
                        }
                    }
                    break;
                case UIControlFactory.ControlType.ViewPayments:
                    if (this.rdFirstFilter.Checked)
                    {
                        base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_ALL_DATA, null);
                    }
                    else
                    {
                        // Payments has no third filter, so only the client combo box is
                        // considered.
                        if (this.cmbSecondFilter.Visible)
                        {
                            base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CONTACT_ID, this.cmbSecondFilter.SelectedValue);
                        }
                    }
                    break;
                case UIControlFactory.ControlType.ViewExpenses:
                    if (this.rdFirstFilter.Checked)
                    {
                        base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_ALL_DATA, null);
                    }
                    else
                    {
                        if (this.cmbSecondFilter.Visible)
                        {
                            base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CONTACT_ID, this.cmbSecondFilter.SelectedValue);
                        }
                        else
                        {
                            // The expenses layout falls through to the category box, raising
                            // CATEGORY_ID with its SelectedValue.
                            if (this.cmbThirdFilter.Visible)
                            {
                                base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CATEGORY_ID, this.cmbThirdFilter.SelectedValue);
                            }
                        }
                    }
                    break;
                case UIControlFactory.ControlType.ClientReport:
                    if (this.rdFirstFilter.Checked)
                    {
                        base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_ALL_DATA, null);
                    }
                    else
                    {
                        if (this.cmbSecondFilter.Visible)
                        {
                            base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CONTACT_ID, this.cmbSecondFilter.SelectedValue);
                        }
                    }
                    break;
                case UIControlFactory.ControlType.IncomeAndExpensesList:
                case UIControlFactory.ControlType.IncomeAndExpensesSummary:
                    // Here the two radios pick cash or accrual format, and the combo boxes play no
                    // part.
                    if (this.rdFirstFilter.Checked)
                    {
                        base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CASH_FORMAT, null);
                    }
                    else
                    {
                        if (this.rdSecondFilter.Checked)
                        {
                            base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_ACCURAL_FORMAT, null);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// In the journey layout the paid and unpaid radios appear, and the totals area shrinks to
        /// the net balance row. This method is the only one here that shows those two radios.
        /// </summary>
        private void SetJourneyControls()
        {
            this.rbPaid.Visible = true;
            this.rbNonPaid.Visible = true;
            this.lblSelectClient.Visible = false;
            this.rdFirstFilter.Visible = this.rdSecondFilter.Visible = true;
            this.rdFirstFilter.Text = this.AllInvoices;
            this.rdSecondFilter.Text = this.SelectClient;
            this.rdThridFilter.Visible = this.cmbThirdFilter.Enabled = this.cmbThirdFilter.Visible = false;
            this.ShowTotalInforOnTop = this.ShowTotalInflow = this.ShowTotalOutflow = false;
            this.ShowNetBalance = true;
            this.ShowNetBalanceText = "Total";
            // The Show getters were just set to false, so the divider ends hidden. The getters
            // read Visible, which also stays false while this control is not shown.
            this.lblBalanceDevider.Visible = this.ShowTotalInflow || this.ShowTotalOutflow;
            // With AutoSize off, the radios keep their current sizes whatever length the new
            // captions have.
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = false;
        }

        /// <summary>
        /// Uses the journey filters but hides all three total rows. rbPaid and rbNonPaid are not
        /// touched, so they keep whatever visibility an earlier layout left.
        /// </summary>
        private void SetToPrintMonthlyStatements()
        {
            this.lblSelectClient.Visible = false;
            this.rdFirstFilter.Visible = this.rdSecondFilter.Visible = true;
            this.rdFirstFilter.Text = this.AllInvoices;
            this.rdSecondFilter.Text = this.SelectClient;
            this.rdThridFilter.Visible = this.cmbThirdFilter.Enabled = this.cmbThirdFilter.Visible = false;
            this.ShowTotalInflow = this.ShowTotalOutflow = this.ShowNetBalance = false;
            this.lblBalanceDevider.Visible = this.ShowTotalInflow || this.ShowTotalOutflow;
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = false;
        }

        /// <summary>
        /// The expenses layout shows all three radios, the supplier and category combo boxes, and
        /// the three total rows with payable, paid and balance captions. The divider is left as it
        /// was.
        /// </summary>
        private void SetExpensesControls()
        {
            this.lblSelectClient.Visible = false;
            this.rdFirstFilter.Enabled = this.rdSecondFilter.Enabled = this.rdThridFilter.Enabled = true;
            this.rdFirstFilter.Visible = this.rdSecondFilter.Visible = this.rdThridFilter.Visible = true;
            this.rdFirstFilter.Text = this.AllExpenses;
            this.rdSecondFilter.Text = this.FilterSupplier;
            this.rdThridFilter.Text = this.FilterCategory;
            // Each combo box goes just right of its radio. A radio at left 20 and 100 wide puts
            // the supplier box at 130 (a 10-pixel gap) or the category box at 125 (a 5-pixel gap).
            // The widths used are those from before AutoSize is turned on at the end.
            this.cmbSecondFilter.Left = this.rdSecondFilter.Left + this.rdSecondFilter.Width + 10;
            this.cmbSecondFilter.Width = 180;
            this.cmbThirdFilter.Left = this.rdThridFilter.Left + this.rdThridFilter.Width + 5;
            this.cmbThirdFilter.Width = 180;
            this.ShowTotalInflow = true;
            this.ShowTotalInforOnTop = false;
            this.ShowTotalOutflow = this.ShowNetBalance = true;
            this.ShowTotalInflowText = this.AmountPayable;
            this.ShowTotalOutflowText = this.AmountPaid;
            this.ShowNetBalanceText = this.NetBalance;
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = true;
        }

        /// <summary>
        /// The payments layout offers all payments or one client with no third filter, and shows
        /// the three total rows. The divider and the paid radios are left as they were.
        /// </summary>
        private void SetReceivePaymentsControls()
        {
            this.lblSelectClient.Visible = false;
            this.rdFirstFilter.Enabled = this.rdSecondFilter.Enabled = true;
            this.rdFirstFilter.Visible = this.rdSecondFilter.Visible = true;
            this.rdThridFilter.Visible = this.rdThridFilter.Enabled = false;
            this.cmbThirdFilter.Visible = this.cmbThirdFilter.Enabled = false;
            this.rdFirstFilter.Text = this.AllPayments;
            this.rdSecondFilter.Text = this.SelectClient;
            this.ShowTotalInforOnTop = false;
            this.ShowTotalInflow = this.ShowTotalOutflow = this.ShowNetBalance = true;
            this.ShowTotalInflowText = this.TotalReceivedReceivable;
            this.ShowTotalOutflowText = this.TotalReceived;
            this.ShowNetBalanceText = this.TotalReceivable;
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = false;
        }

        /// <summary>
        /// The total rows are first hidden and the divider worked out from them, so the divider
        /// ends hidden. The rows are then shown again with invoice, income and net captions.
        /// </summary>
        private void SetClientReport()
        {
            this.lblSelectClient.Visible = false;
            this.rdFirstFilter.Visible = this.rdSecondFilter.Visible = true;
            this.rdFirstFilter.Text = this.AllInvoices;
            this.rdSecondFilter.Text = this.SelectClient;
            this.rdThridFilter.Visible = this.cmbThirdFilter.Enabled = this.cmbThirdFilter.Visible = false;
            this.ShowTotalInflow = this.ShowTotalOutflow = this.ShowNetBalance = false;
            this.lblBalanceDevider.Visible = this.ShowTotalInflow || this.ShowTotalOutflow;
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = false;
            this.ShowTotalInforOnTop = false;
            this.ShowTotalInflow = this.ShowTotalOutflow = this.ShowNetBalance = true;
            this.ShowTotalInflowText = this.TotalInvoices;
            this.ShowTotalOutflowText = this.TotalIncome;
            this.ShowNetBalanceText = this.Net;
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = false;
        }

        /// <summary>
        /// In the income-and-expenses list layout the two radios choose cash or accrual format, and
        /// neither combo box is used.
        /// </summary>
        private void SetIncomeAndExpensesList()
        {
            this.lblSelectClient.Visible = false;
            this.rdFirstFilter.Enabled = this.rdSecondFilter.Enabled = true;
            this.rdFirstFilter.Visible = this.rdSecondFilter.Visible = true;
            this.rdThridFilter.Visible = this.rdThridFilter.Enabled = false;
            this.rdFirstFilter.Text = this.ViewCashFormat;
            this.rdSecondFilter.Text = this.ViewAccrualFormat;
            this.cmbSecondFilter.Enabled = this.cmbSecondFilter.Visible = false;
            this.cmbThirdFilter.Enabled = this.cmbThirdFilter.Visible = false;
            // Removing cmbSecondFilter from Controls takes it off this control while the field
            // still references it. The handlers that set its SelectedIndex or Visible keep working
            // without it appearing, and nothing in this file adds it back.
            this.Controls.Remove(this.cmbSecondFilter);
            this.ShowTotalInforOnTop = false;
            this.ShowTotalInflow = this.ShowTotalOutflow = this.ShowNetBalance = true;
            this.ShowTotalInflowText = this.TotalIncome;
            this.ShowTotalOutflowText = this.TotalExpenses;
            this.ShowNetBalanceText = this.Net;
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = true;
        }

        /// <summary>
        /// Same as the list layout, except both combo boxes are removed from Controls and the net
        /// row carries the IncomeExpenses caption.
        /// </summary>
        private void SetIncomeAndExpensesSummary()
        {
            this.lblSelectClient.Visible = false;
            this.rdFirstFilter.Enabled = this.rdSecondFilter.Enabled = true;
            this.rdFirstFilter.Visible = this.rdSecondFilter.Visible = true;
            this.rdThridFilter.Visible = this.rdThridFilter.Enabled = false;
            this.rdFirstFilter.Text = this.ViewCashFormat;
            this.rdSecondFilter.Text = this.ViewAccrualFormat;
            this.cmbSecondFilter.Enabled = this.cmbSecondFilter.Visible = false;
            this.cmbThirdFilter.Enabled = this.cmbThirdFilter.Visible = false;
            this.Controls.Remove(this.cmbSecondFilter);
            this.Controls.Remove(this.cmbThirdFilter);
            this.ShowTotalInforOnTop = false;
            this.ShowTotalInflow = true;
            this.ShowTotalInflow = this.ShowTotalOutflow = this.ShowNetBalance = true;
            this.ShowTotalInflowText = this.TotalIncome;
            this.ShowTotalOutflowText = this.TotalExpenses;
            this.ShowNetBalanceText = this.IncomeExpenses;
            this.rdFirstFilter.AutoSize = this.rdSecondFilter.AutoSize = this.rdThridFilter.AutoSize = true;
        }

        /// <summary>
        /// Write-only. The designer sets both pickers to the Custom format, so this string alone
        /// decides how the dates display; it does not change the values that FromDate and ToDate
        /// return.
        /// </summary>
        public string DateFormat
        {
            set
            {
                this.dtFromDate.CustomFormat = this.dtToDate.CustomFormat = value;
            }
        }

        /// <summary>
        /// Write-only. The same symbol goes onto all four currency labels, the top inflow row
        /// included.
        /// </summary>
        public string CurrencySymbol
        {
            set
            {
                this.lblTotalInflowCurrency.Text = this.lblTotalInflowCurrency2.Text = this.lblTotalOutflowCurrency.Text = this.lblNetBalanceCurrency.Text = value;
            }
        }

        /// <summary>
        /// Reads cmbSecondFilter and returns its selected ID as text, such as "42", only while the
        /// box is visible and has a selection. Otherwise it returns the empty string.
        /// </summary>
        public string FirstListFilterValue
        {
            get
            {
                string result = string.Empty;
                if (this.cmbSecondFilter.Visible && this.cmbSecondFilter.SelectedIndex > -1)
                {
                    result = Convert.ToString(this.cmbSecondFilter.SelectedValue);
                }
                return result;
            }
        }

        /// <summary>
        /// Same as FirstListFilterValue, for cmbThirdFilter.
        /// </summary>
        public string SecondListFilterValue
        {
            get
            {
                string result = string.Empty;
                if (this.cmbThirdFilter.Visible && this.cmbThirdFilter.SelectedIndex > -1)
                {
                    result = Convert.ToString(this.cmbThirdFilter.SelectedValue);
                }
                return result;
            }
        }

        private void lblNetBalance_Click(object sender, EventArgs e)
        {

        }

        private void lblToDate_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The journey layout's paid radio. On check it hides both combo boxes and raises
        /// PAID_DATA; on losing the check it clears both selections. formate_status becomes 2
        /// either way.
        /// </summary>
        private void rbPaid_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = rbPaid.Checked;
            formate_status = 2;
            if (isChecked)
            {
                this.cmbSecondFilter.Visible = this.cmbSecondFilter.Enabled = !isChecked;
                this.cmbThirdFilter.Visible = this.cmbThirdFilter.Enabled = !isChecked;
                base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_PAID_DATA, null);
            }
            if (!isChecked)
            {
                this.cmbSecondFilter.SelectedIndex = this.cmbThirdFilter.SelectedIndex = -1;
            }
            // This reads rdFirstFilter rather than rbPaid, and raises CASH_FORMAT only on the
            // income-and-expenses layouts while the first radio is checked.
            if (this.rdFirstFilter.Checked)
            {
                if (this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesList || this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesSummary)
                {
                    base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CASH_FORMAT, null);
                }
            }
        }

        /// <summary>
        /// Unpaid counterpart of rbPaid_CheckedChanged: it raises NONPAID_DATA on check and sets
        /// formate_status to 3.
        /// </summary>
        private void rbNonPaid_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = rbNonPaid.Checked;
            formate_status = 3;
            if (isChecked)
            {
                this.cmbSecondFilter.Visible = this.cmbSecondFilter.Enabled = !isChecked;
                this.cmbThirdFilter.Visible = this.cmbThirdFilter.Enabled = !isChecked;
                base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_NONPAID_DATA, null);
            }
            if (!isChecked)
            {
                this.cmbSecondFilter.SelectedIndex = this.cmbThirdFilter.SelectedIndex = -1;
            }
            if (this.rdFirstFilter.Checked)
            {
                if (this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesList || this.ControlType == UIControlFactory.ControlType.IncomeAndExpensesSummary)
                {
                    base.OnUserInputChangedEvent(ViewDetailsHeader.PROPERTY_CASH_FORMAT, null);
                }
            }

        }

        /// <summary>
        /// These statics are shared by every ViewDetailsHeader instance in the process, so the last
        /// header to set a total or change filter overwrites what any other header wrote. A screen
        /// about to print records its own totals in them through RecordTotals.
        /// </summary>
        public static string total_income = null;
        public static string total_expenses = null;
        public static string net_change = null;

        /// <summary>
        /// Records the three totals this header shows in the shared statics, which the print reads.
        /// </summary>
        public void RecordTotals()
        {
            // Copies the label text as shown, so amounts built up through the ADD_TO keys, which
            // SetData does not record, reach the statics here too. The strings keep their
            // culture-dependent N2 formatting.
            total_income = this.lblTotalInflowValue.Text;
            total_expenses = this.lblTotalOutflowValue.Text;
            net_change = this.lblNetBalanceValue.Text;
        }
        /// <summary>
        /// Set by the radio handlers: 0 for the first filter, 1 for the second, 2 for paid and 3
        /// for unpaid; the third-filter radio leaves it unchanged. It is static, so it reflects the
        /// last such handler run in any instance. Those handlers set it on losing the check as well
        /// as on gaining it.
        /// </summary>
        public static int formate_status = 0;
    }
}

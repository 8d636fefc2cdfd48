/*
 * Runs the Receive Payments and Pay Bills screens on one control, choosing labels, columns and
 * queries from ControlType: a client's unpaid journeys or a supplier's unpaid bills are listed
 * with a Pay Now checkbox and settled on save. A mode change calls GetDetails, which loads
 * contacts and payment methods and passes them to SetDataBinding. SetDataBinding fills m_Tables
 * with the lookup tables and makes m_DataTableIndex its last slot. Choosing a contact or date
 * range runs GetContactUncompletedTransactions, which binds the grid, stores the transactions in
 * that data slot and fills the four total labels; checkbox clicks and Select All then move amounts
 * between those labels and count checks in m_SelectedCount. Before a save,
 * Transactions_OnBeforeSave writes payment details into checked rows, and OnSaveDetails saves
 * through DBConnectivity together with the Dependencies built for a newly typed payment method.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using EvmeNia.Data;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// Transactions Control
    /// </summary>
    public partial class Transactions : EvmeNia.Common.CompoundControls.BaseControl
    {
        /// <summary>
        /// initializes a new instance of the Transactions
        /// </summary>
        public Transactions() { InitializeComponent(); }

        /// <summary>
        /// initializes a new instance of the Transactions, specifying the type of UI Control while instantiating
        /// </summary>
        /// <param name="controlType"></param>
        public Transactions(UIControlFactory.ControlType controlType) : base(controlType)
        {
            InitializeComponent();
            // UpdateUI fills the localized string fields that AdjustToReceivePayments,
            // AdjustToPayBills, ValidDetails and the Select All handlers read, so it has to run
            // before any of them; until it runs those fields are null.
            UpdateUI();
            base.ControlType = controlType;
            // One format string from the base class drives all three pickers and, below, the
            // grid's date column, replacing the month-first format set in the designer.
            dtFromDate.CustomFormat = dtToDate.CustomFormat = dtPaymentDate.CustomFormat = DateFormat;
            // The default filter window is the last 30 days up to now; Reset restores the same
            // window.
            dtFromDate.Value = DateTime.Now.AddDays(-30);
            dtToDate.Value = DateTime.Now;
            lblTotalCurrencySymbol.Text = CurrencySymbol;
            lblCurrencyBalance.Text = CurrencySymbol;
            // With column generation off, the grid shows only the designer columns and the Due
            // column that AdjustToPayBills adds, each bound by DataPropertyName, so extra result
            // columns such as ID and PAYMENT_METHOD_ID are not shown.
            dgTransactions.AutoGenerateColumns = false;
            DateColumn.DefaultCellStyle.Format = DateFormat;
        }

        #region Properties
        #region Capital
        /// <summary>
        /// gets or sets the ActionType performed in the UI
        /// </summary>
        protected override UIControlFactory.ActionType ActionType
        {
            get { return m_ActionType; }
            // The setter writes the value both to this class's field and to the base property; the
            // getter reads only the field.
            set { base.ActionType = m_ActionType = value; }
        }
        /// <summary>
        /// provides information about the current operation that the UI component is performing - InsertingNew, UpdatingExisting 
        /// </summary>
        public override CommonUtilities.Mode InformationMode
        {
            // Because the setter turns Read into Edit, this getter returns Edit where Read was
            // assigned, and OnSaveDetails then reports ModifiedSuccessfully or ModificationFailed.
            get { return m_InformationMode; }
            // Pay Bills is opened from the menu to read the unpaid bills; it then settles them as
            // an edit of those bills.
            set { base.InformationMode = m_InformationMode = value == CommonUtilities.Mode.Read ? CommonUtilities.Mode.Edit : value; }
        }
        #endregion
        #region Protected
        /// <summary>
        /// Builds the save dependency for a payment method typed into cmbPaymentMethod that matches
        /// no list item, and returns null otherwise. The new method row is the base table keyed on
        /// ID. The derived table is the one whose PAYMENT_METHOD_ID refers to it: the transactions
        /// slot for ReceivePayments, or the payments table in m_Tables[2] for PayBills. Each read
        /// that passes the checks appends another row to the payment methods table, and
        /// OnSaveDetails reads it once per save.
        /// </summary>
        protected override DataDependence Dependencies
        {
            get
            {
                // The layout checks mirror SetDataBinding: m_DataTableIndex is the last slot and
                // slot 1 holds PAYMENT_METHODS. The combo must also have text but no selected
                // item, so the entry is not one of the listed methods.
                if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_Tables.Length - 1 <= m_DataTableIndex &&
                    m_Tables[1].TableName.Equals("PAYMENT_METHODS", StringComparison.InvariantCultureIgnoreCase) &&
                    cmbPaymentMethod.SelectedIndex < 0 && cmbPaymentMethod.Text.Length > 0)
                    if (cmbPaymentMethod.SelectedValue == null || !Char.IsNumber(Convert.ToString(cmbPaymentMethod.SelectedValue), 0))
                    {
                        // A null SelectedValue, or one not starting with a digit, is treated as
                        // having no ID yet, so a new PAYMENT_METHODS row is made from the typed
                        // text, which fills both NAME and PAYMENT_METHOD.
                        DataTable paymentMethodsTable = m_Tables[1];
                        DataRow newPaymentMethodRow = paymentMethodsTable.NewRow();
                        newPaymentMethodRow["NAME"] = newPaymentMethodRow["PAYMENT_METHOD"] = cmbPaymentMethod.Text;
                        // PARENT_ID ties the new row to the PAYMENT_METHOD header, the same value
                        // GetDetails reads as ITEM_TYPE_HEADER_ID; the first read of
                        // PaymentMethodTypeID queries the database.
                        newPaymentMethodRow["PARENT_ID"] = PaymentMethodTypeID;
                        // MODIFIABLE corresponds to I.SYSTEM_SETTING in GetDetails; the new method
                        // is stored with false.
                        newPaymentMethodRow["MODIFIABLE"] = false;
                        paymentMethodsTable.Rows.Add(newPaymentMethodRow);
                        DataTable[] baseTables = new DataTable[] { paymentMethodsTable };
                        // Each base table pairs with an array of its key columns; here that is one
                        // table with its ID column.
                        DataColumn[][] basePrimaryKeys = new DataColumn[][] { new DataColumn[] { paymentMethodsTable.Columns["ID"] } };
                        DataTable[] derivedTables = null;
                        DataColumn[][] derivedPrimaryKeys = null;
                        // For any other control type, derivedTables and derivedPrimaryKeys stay
                        // null and only the base table is passed on.
                        switch (base.ControlType)
                        {
                            case UIControlFactory.ControlType.ReceivePayments:
                                derivedTables = new DataTable[] { m_Tables[m_DataTableIndex] };
                                derivedPrimaryKeys = new DataColumn[][] { new DataColumn[] { m_Tables[m_DataTableIndex].Columns["PAYMENT_METHOD_ID"] } };
                                break;
                            case UIControlFactory.ControlType.PayBills:
                                derivedTables = new DataTable[] { m_Tables[2] };
                                derivedPrimaryKeys = new DataColumn[][] { new DataColumn[] { m_Tables[2].Columns["PAYMENT_METHOD_ID"] } };
                                break;
                        }
                        paymentMethodsTable = null;
                        newPaymentMethodRow = null;
                        DataDependence dependencies = new DataDependence(baseTables, basePrimaryKeys, derivedTables, derivedPrimaryKeys, true);
                        return dependencies;
                    }
                // Null means no new payment method is pending, which is what DBConnectivity.Save
                // receives when a listed method was chosen.
                return null;
            }
        }
        #endregion
        #endregion
        #region Methods
        #region Public
        /// <summary>
        /// clears the values of the Controls on the UI
        /// </summary>
        public override void ClearFields()
        {
            // Base clearing runs first, then Reset returns this control's filters, totals and grid
            // to their defaults.
            base.ClearFields();
            Reset();
        }
        /// <summary>
        /// resets the Control to its original state
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // If a client is still selected, changing these dates fires
            // Filter_SelectedIndexChanged and may reload its transactions; clearing the client and
            // unbinding the grid below discards that result.
            dtFromDate.Value = DateTime.Now.AddDays(-30);
            dtToDate.Value = DateTime.Now;
            // Setting -1 raises SelectedIndexChanged again, but the handler loads nothing while no
            // client is selected.
            cmbClient.SelectedIndex = -1;
            // lblTotalJourneysCount must keep non-empty numeric text because btnSelectAll_Click
            // checks its length and parses it.
            lblTotalAmount.Text = lblTotalJourneysCount.Text = lblTotalIncomeAmount.Text = lblNetBalanceAmount.Text = "0.00";
            cmbPaymentMethod.SelectedIndex = -1;
            cmbPaymentMethod.Text = String.Empty;
            txtNarrative.Text = String.Empty;
            dgTransactions.DataSource = null;
            // After unbinding nothing is checked, so the count, the Select All tag "0" and the
            // button label all return to the select state.
            m_SelectedCount = 0;
            btnSelectAll.Tag = "0";
            btnSelectAll.Text = m_ResourceManager.GetString("btnSelectAll");
        }
        #endregion
        #region Protected
        protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
            base.OnChangeInformationMode(mode);
            // Edit and New both reload contacts and payment methods and then clear the form; any
            // other mode gets only the base handling.
            switch (mode)
            {
                case CommonUtilities.Mode.Edit:
                    // GetDetails rebinds the lookups through SetDataBinding, which rebuilds
                    // m_Tables, before ClearFields resets the filters and the grid.
                    GetDetails();
                    ClearFields();
                    break;
                case CommonUtilities.Mode.New:
                    GetDetails();
                    ClearFields();
                    break;
            }
        }
        public override void OnAfterControlTypeChange(UIControlFactory.ControlType controlType)
        {
            base.OnAfterControlTypeChange(controlType);
            // Each branch relabels the form for its screen and points help at a page in the Help
            // folder under the path that Journey.GetStartUpPath1 returns.
            switch (controlType)
            {
                case UIControlFactory.ControlType.ReceivePayments:
                    AdjustToReceivePayments();
                    EvmeNiaHelpProvider.HelpNamespace = String.Format("{0}\\Help\\receive_payments.htm", Journey.GetStartUpPath1());
                    break;
                case UIControlFactory.ControlType.PayBills:
                    AdjustToPayBills();
                    EvmeNiaHelpProvider.HelpNamespace = String.Format("{0}\\Help\\Pay_Bills.htm", Journey.GetStartUpPath1());
                    break;
            }
        }
        protected override CommonUtilities.ModeActionStatus OnSaveDetails(DataTable[] tables)
        {
            // None is returned unless the layout check below passes and the mode is New or Edit.
            CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
            Exception exception = null;
            // Runs only when the tables follow the layout built by SetDataBinding, with the data
            // slot last. Otherwise the status stays None.
            if (tables != null && tables.Length > 0 && m_DataTableIndex > 0 && tables.Length - 1 <= m_DataTableIndex)
            {
                // One key name for each table after the first: three tables give {"ID", "ID"},
                // four give three "ID" entries.
                String[] propertyName = new String[tables.Length - 1];
                for (Int32 i = 0; i < tables.Length - 1; i++)
                    propertyName[i] = "ID";
                // Any exception from Save, data-related or not, is kept instead of thrown, so the
                // outcome can be logged and turned into a status.
                try { DBConnectivity.Save(tables, Dependencies, propertyName); } catch (DataException de) { exception = de; } catch (Exception ex) { exception = ex; }
                if (exception == null)
                {
                    // Success maps to SavedSuccessfully for New and ModifiedSuccessfully for Edit;
                    // any other mode leaves None even though Save returned.
                    if (InformationMode == CommonUtilities.Mode.New)
                        status = CommonUtilities.ModeActionStatus.SavedSuccessfully;
                    else if (InformationMode == CommonUtilities.Mode.Edit)
                        status = CommonUtilities.ModeActionStatus.ModifiedSuccessfully;
                }
                else
                {
                    // The failure is logged first; the status then tells the caller which kind of
                    // save failed.
                    CommonUtilities.WriteLog(exception);
                    if (InformationMode == CommonUtilities.Mode.New)
                        status = CommonUtilities.ModeActionStatus.SaveFailed;
                    else if (InformationMode == CommonUtilities.Mode.Edit)
                        status = CommonUtilities.ModeActionStatus.ModificationFailed;
                }
                propertyName = null;
            }
            return status;
        }
        protected override void SetDataBinding(DataTable[] tables)
        {
            // The base binding runs first; then the lookup results are spread into m_Tables, whose
            // size depends on the control type.
            base.SetDataBinding(tables);
            if (tables != null && tables.Length > 0)
            {
                // ReceivePayments uses three slots: 0 for the first result table, 1 for payment
                // methods and 2 for the journeys. PayBills uses four: slot 2 receives the PAYMENTS
                // table loaded with the bills and slot 3 the bills. The last slot is the data slot
                // that GetContactUncompletedTransactions fills later.
                switch (base.ControlType)
                {
                    case UIControlFactory.ControlType.ReceivePayments:
                        m_Tables = new DataTable[3];
                        break;
                    case UIControlFactory.ControlType.PayBills:
                        m_Tables = new DataTable[4];
                        break;
                }
                // Slot 0 keeps the first result table, whose rows line up with the requested
                // tables and which is passed to every SetSchemaSQLTable call. Result index 2 holds
                // the payment methods; index 1 holds the contacts, which go to the combo rather
                // than into m_Tables.
                m_Tables[0] = tables[0];
                m_Tables[1] = tables[2];
                // m_DataTableIndex becomes 2 for ReceivePayments and 3 for PayBills; the length
                // checks in Dependencies, OnSaveDetails and Transactions_OnBeforeSave all compare
                // against it.
                m_DataTableIndex = m_Tables.Length - 1;
                if (tables.Length > 1)
                {
                    // FULL_NAME is shown and the contact ID becomes SelectedValue, which
                    // Filter_SelectedIndexChanged passes to the transaction query.
                    cmbClient.DataSource = tables[1];
                    cmbClient.DisplayMember = "FULL_NAME";
                    cmbClient.ValueMember = "ID";
                }
                else
                    cmbClient.DataSource = null;
                // Binding a list selects its first item, so -1 clears that selection and the user
                // must pick a contact before any transactions load.
                cmbClient.SelectedIndex = -1;
                if (tables.Length > 2)
                {
                    // Payment methods show their PAYMENT_METHOD text with ID as the value;
                    // Transactions_OnBeforeSave copies that ID into the rows being paid.
                    cmbPaymentMethod.DataSource = tables[2];
                    cmbPaymentMethod.DisplayMember = "PAYMENT_METHOD";
                    cmbPaymentMethod.ValueMember = "ID";
                }
                else
                    cmbPaymentMethod.DataSource = null;
                // The same reset as for contacts, so no payment method is preselected.
                cmbPaymentMethod.SelectedIndex = -1;
            }
        }
        protected override Boolean ValidDetails()
        {
            // Base checks run first; when they fail, nothing below runs and this method shows no
            // message of its own.
            var isValid = base.ValidDetails();
            String displayMessage = String.Empty;
            if (isValid)
            {
                Int32 itemsChecked = 0;
                // A row counts as checked when cell 0, the Pay Now column, converts to true; an
                // empty grid skips the count and picks a message by screen.
                if (dgTransactions.Rows.Count > 0)
                {
                    DataGridViewRowCollection rows = dgTransactions.Rows;
                    foreach (DataGridViewRow row in rows)
                        if (Convert.ToBoolean(row.Cells[0].Value)) //checked   
                            itemsChecked++;
                    rows = null;
                }
                else if (base.ControlType == UIControlFactory.ControlType.ReceivePayments)
                    displayMessage = Nojournysavailable;
                else if (base.ControlType == UIControlFactory.ControlType.PayBills)
                    displayMessage = Nobillsavailable;
                // The checks run in order and each needs an empty message, so only the first
                // failure is shown. With rows but none checked the message is selectrecords, and
                // the payment method check is skipped.
                if (itemsChecked == 0 && displayMessage.Length == 0)
                {
                    displayMessage = selectrecords;
                    dgTransactions.Focus();
                }
                // A payment method passes either as a list selection or as typed text; typed text
                // later becomes a new row through Dependencies.
                if (displayMessage.Length == 0 && cmbPaymentMethod.SelectedIndex < 0 && cmbPaymentMethod.Text.Length == 0)
                {
                    displayMessage = selectpayment;
                    cmbPaymentMethod.Focus();
                }
            }
            if (displayMessage.Length > 0)
            {
                isValid = false;
                // MessageBoxManager is registered only around this Show, so its localized OK text
                // applies to this box.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(this, displayMessage, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                MessageBoxManager.Unregister();
            }
            return isValid;
        }
        protected override void RefreshDetails()
        {            
        }
        #endregion
        #region Private
        #endregion
        #region Member variables
        #region Capital
        /// <summary>
        /// Backing fields for the ActionType and InformationMode overrides; their setters also
        /// write the base properties.
        /// </summary>
        protected UIControlFactory.ActionType m_ActionType;
        protected CommonUtilities.Mode m_InformationMode;
        #endregion
        #region Private
        /// <summary>
        /// Localized texts filled by UpdateUI from m_ResourceManager; they are null until it runs,
        /// and those after a failing read stay null.
        /// </summary>
        private String DateColumn1;
        private String PriceColumn1;
        private String SelectPaymentColumn1;
        private String Ok;
        private String Caption;
        private String CaptionP;
        private String Unselect;
        private string JourneyDate;
        private string SelectClient;
        private string Journeys;
        private string ClientBalance;
        private string Income;
        private string amount;
        private string BillDate;
        private string SelectSupplier;
        private string Bills;
        private string SupplierBalance;
        private string AmountPayable;
        private string AmountPaid;
        private string InvoiceAmount;
        private string AmountDue;
        private string Nojournysavailable;
        private string Nobillsavailable;
        private string selectrecords;
        private string selectpayment;
        /// <summary>
        /// Localized strings are read from the entry assembly's "EvmeNia.Forms.Transactions"
        /// resources.
        /// </summary>
        readonly System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager("EvmeNia.Forms.Transactions", System.Reflection.Assembly.GetEntryAssembly());
        /// <summary>
        /// Cache for ContactTypeID; filled on first read and not cleared afterwards, so a later
        /// ControlType change does not query it again.
        /// </summary>
        Nullable<Int32> m_ContactID = null;
        /// <summary>
        /// Cache for PaymentMethodTypeID, filled on first read.
        /// </summary>
        Nullable<Int32> m_PaymentMethodTypeID = null;

        /// <summary>
        /// Number of grid rows with Pay Now checked, kept by dgTransactions_CellMouseUp and
        /// btnSelectAll_Click; it decides whether Select All reads as select or unselect.
        /// Filter_SelectedIndexChanged and Reset set it back to 0.
        /// </summary>
        Int32 m_SelectedCount = 0;
        #endregion       
        #region MyScaleMethods
        /// <summary>
        /// loads the localized texts of the Control from the resources
        /// </summary>
        private void UpdateUI()
        {
            // Any exception while reading resources stops the remaining assignments and shows its
            // message.
            try
            {
                // GetString returns null for a key that is not in the resources, which leaves that
                // control's text empty; a resource set that cannot be found throws into the catch
                // below.
                btnClear.Text = m_ResourceManager.GetString("btnClear");
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                btnSaveAndClose.Text = m_ResourceManager.GetString("btnSaveAndClose");
                btnSaveAndNew.Text = m_ResourceManager.GetString("btnSaveAndNew");
                btnSelectAll.Text = m_ResourceManager.GetString("btnSelectAll");
                label1.Text = m_ResourceManager.GetString("label1");
                label4.Text = m_ResourceManager.GetString("label4");
                label5.Text = m_ResourceManager.GetString("label5");
                label6.Text = m_ResourceManager.GetString("label6");
                label7.Text = m_ResourceManager.GetString("label7");
                lblBalance.Text = m_ResourceManager.GetString("lblBalance");
                lblFrom.Text = m_ResourceManager.GetString("lblFrom");
                lblJourneyDate.Text = m_ResourceManager.GetString("lblJourneyDate");
                lblJourneys.Text = m_ResourceManager.GetString("lblJourneys");
                lblNarrative.Text = m_ResourceManager.GetString("lblNarrative");
                // The amount labels also take their first text from the resources;
                // btnSelectAll_Click and dgTransactions_CellMouseUp later parse these labels as
                // numbers.
                lblNetBalanceAmount.Text = m_ResourceManager.GetString("lblNetBalanceAmount");
                lblPaymentDate.Text = m_ResourceManager.GetString("lblPaymentDate");
                lblPaymentMethod.Text = m_ResourceManager.GetString("lblPaymentMethod");
                lblRequiredJourneyDate.Text = m_ResourceManager.GetString("lblRequiredJourneyDate");
                lblSelectClient.Text = m_ResourceManager.GetString("lblSelectClient");
                lblTo.Text = m_ResourceManager.GetString("lblTo");
                lblTotal.Text = m_ResourceManager.GetString("lblTotal");
                lblTotalIncome.Text = m_ResourceManager.GetString("lblTotalIncome");
                lblTotalIncomeAmount.Text = m_ResourceManager.GetString("lblTotalIncomeAmount");
                lblTotalJourneys.Text = m_ResourceManager.GetString("lblTotalJourneys");
                lblTotalJourneysCount.Text = m_ResourceManager.GetString("lblTotalJourneysCount" );
                linkLabelBuy.Text =m_ResourceManager.GetString("linkLabelBuy");
                DateColumn1 = m_ResourceManager.GetString("DateColumn");
                PriceColumn1 = m_ResourceManager.GetString("PriceColumn");
                SelectPaymentColumn1 = m_ResourceManager.GetString("SelectPaymentColumn");
                
                Ok = m_ResourceManager.GetString("Ok");
                Caption =  m_ResourceManager.GetString("Caption");
                CaptionP= m_ResourceManager.GetString("CaptionP");
                Unselect =m_ResourceManager.GetString("Unselect");

                // Columns are looked up by the Name set in the designer; a name not in the grid
                // returns null and the HeaderText assignment throws into the catch.
                dgTransactions.Columns["DateColumn"].HeaderText = m_ResourceManager.GetString("DateColumn");
                dgTransactions.Columns["PriceColumn"].HeaderText = m_ResourceManager.GetString("PriceColumn");
                dgTransactions.Columns["SelectPaymentColumn"].HeaderText = m_ResourceManager.GetString("SelectPaymentColumn");

                JourneyDate = m_ResourceManager.GetString("JourneyDate");
                SelectClient = m_ResourceManager.GetString("SelectClient");
                Journeys =m_ResourceManager.GetString("Journeys");
                ClientBalance = m_ResourceManager.GetString("ClientBalance");
                Income = m_ResourceManager.GetString("Income");
                amount = m_ResourceManager.GetString("amount");
                BillDate = m_ResourceManager.GetString("BillDate");
                SelectSupplier =m_ResourceManager.GetString("SelectSupplier");
                Bills =m_ResourceManager.GetString("Bills");
                SupplierBalance = m_ResourceManager.GetString("SupplierBalance");
                AmountPayable = m_ResourceManager.GetString("AmountPayable");
                AmountPaid = m_ResourceManager.GetString("AmountPaid");
                InvoiceAmount = m_ResourceManager.GetString("InvoiceAmount");
                AmountDue = m_ResourceManager.GetString("AmountDue");
                Nojournysavailable = m_ResourceManager.GetString("Nojournysavailable");
                Nobillsavailable = m_ResourceManager.GetString("Nobillsavailable");
                selectrecords = m_ResourceManager.GetString("selectrecords");
                selectpayment =m_ResourceManager.GetString("selectpayment");
            }
            catch (Exception ex)
            {
                
              MessageBoxManager.OK = Ok;
              MessageBoxManager.Register();
              MessageBox.Show(ex.Message);
              MessageBoxManager.Unregister();
            }
        }
	#endregion

        protected Nullable<Int32> ContactTypeID
        {
            get
            {
                // Queried once: the control type picks the contact type name, and the ID of the
                // matching BUSINESS_CLIENT_TYPE item is cached. Any other control type leaves the
                // name null, which String.Format writes as an empty string.
                if (!m_ContactID.HasValue)
                {
                    String contactType = null;
                    switch (base.ControlType)
                    {
                        case UIControlFactory.ControlType.ReceivePayments:
                            contactType = "Client";
                            break;
                        case UIControlFactory.ControlType.PayBills:
                            contactType = "Supplier";
                            break;
                    }
                    String[] mainTableNames = null;
                    String[] joinClauses = null;
                    String[][] selectColumnNames = null;
                    String[][] whereClauses = null;
                    String[][] orderClauses = null;
                    DataTable[] dataTablesRequested = null;
                    mainTableNames = new string[] { "CLIENT_CONTACT_ID" };
                    joinClauses = new string[] { "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    selectColumnNames = new string[][] { new string[] { "I.ID AS ID" } };
                    // The name is placed inside quotes in the filter; only the two fixed names
                    // above reach it.
                    whereClauses = new string[][] { new string[] { String.Format("H.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND I.NAME ='{0}'", contactType) } };
                    using (DataRequest request = new DataRequest(mainTableNames, joinClauses, selectColumnNames, null, whereClauses, null, false))
                    {
                        dataTablesRequested = GetDetails(request);
                        // Result index 1 is the requested table, and the ID of its first row is
                        // cached. An empty result makes Rows[0] throw, and nothing is cached.
                        m_ContactID = Convert.ToInt32(dataTablesRequested[1].Rows[0]["ID"]);
                        dataTablesRequested = null;
                        request.Dispose();
                    }
                    joinClauses = null;
                    mainTableNames = null;
                    orderClauses = null;
                    whereClauses = null;
                    selectColumnNames = null;
                }
                return m_ContactID;
            }
        }
        protected Nullable<Int32> PaymentMethodTypeID
        {
            get
            {
                // Cached after one query: the ID of the PAYMENT_METHOD header, used as PARENT_ID
                // for payment methods created in Dependencies.
                if (!m_PaymentMethodTypeID.HasValue)
                {
                    String[] mainTableNames = null;
                    String[] joinClauses = null;
                    String[][] selectColumnNames = null;
                    String[][] whereClauses = null;
                    DataTable[] dataTablesRequested = null;
                    mainTableNames = new string[] { "PAYMENT_METHOD_TYPE" };
                    joinClauses = new String[] { "COMMON_ITEM_HEADER" };
                    selectColumnNames = new string[][] { new string[] { "ID" } };
                    whereClauses = new string[][] { new string[] { "ITEM_ID = 'PAYMENT_METHOD'" } };
                    using (DataRequest request = new DataRequest(mainTableNames, joinClauses, selectColumnNames, null, whereClauses, null, false))
                    {
                        dataTablesRequested = GetDetails(request);
                        // Reads the first column of the first row of the requested table at result
                        // index 1.
                        m_PaymentMethodTypeID = Convert.ToInt32(dataTablesRequested[1].Rows[0][0]);                        
                        dataTablesRequested = null;
                    }
                    joinClauses = null;
                    mainTableNames = null;
                    selectColumnNames = null;
                    whereClauses = null;
                }
                return m_PaymentMethodTypeID;
            }
        }
        #endregion

        #region Events
        #region Buttons
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Column widths recorded by dgTransactions_ColumnWidthChanged are held in Settings and
            // written out here before the close action runs.
            Settings settings = Settings.GetSettings();
            if (settings != null)
                settings.SaveSettings();
            settings = null;
            OnDoActionType(UIControlFactory.ActionType.Close);
        }
        /// <summary>
        /// The save, reset and save-and-new buttons only pass an action to the base class.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e) { OnDoActionType(UIControlFactory.ActionType.SaveAndClose); }
        private void btnClear_Click(object sender, EventArgs e) { OnDoActionType(UIControlFactory.ActionType.Reset); }
        private void btnSaveAndNew_Click(object sender, EventArgs e) { OnDoActionType(UIControlFactory.ActionType.SaveAndNew); }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Needs grid rows and a total label with text, since the four amount labels are parsed
            // as numbers below.
            if (dgTransactions.Rows.Count > 0 && lblTotalJourneysCount.Text.Length > 0)
            {                
                // Tag "0" means the next click selects all and "1" means it clears all; Reset, the
                // transaction reload and dgTransactions_CellMouseUp keep the tag in step.
                Boolean selectAll = Convert.ToInt32(btnSelectAll.Tag) == 0;
                // The running totals exist only as label text; they are parsed in the current
                // culture, and the N2 text written back parses again on the next click.
                Double totalBalanceAmount = Convert.ToDouble(lblTotalAmount.Text);
                Double totalReceiveAmount = Convert.ToDouble(lblTotalJourneysCount.Text);
                Double totalIncomeAmount = Convert.ToDouble(lblTotalIncomeAmount.Text);
                Double netBalanceAmount = Convert.ToDouble(lblNetBalanceAmount.Text);
                // Selecting all moves the net balance into the pay-now total and counts the whole
                // range as received. Example: total 500, received 200, net 300 and nothing
                // checked; after the click pay-now is 300, received 500 and net 0.
                if (selectAll)
                {
                    totalBalanceAmount += netBalanceAmount;
                    totalIncomeAmount = totalReceiveAmount;
                    netBalanceAmount = 0;
                    btnSelectAll.Tag = "1";
                    btnSelectAll.Text = Unselect;
                }
                else
                {
                    // Clearing reverses it: the pay-now amount goes back into net and received
                    // becomes total minus net. From pay-now 300, received 500 and net 0 this gives
                    // 0, 200 and 300.
                    netBalanceAmount += totalBalanceAmount;
                    totalIncomeAmount = totalReceiveAmount - netBalanceAmount;
                    totalBalanceAmount = 0;
                    btnSelectAll.Tag = "0";
                    btnSelectAll.Text = m_ResourceManager.GetString("btnSelectAll");
                }
                lblTotalAmount.Text = String.Format("{0:N2}", totalBalanceAmount);
                lblTotalIncomeAmount.Text = String.Format("{0:N2}", totalIncomeAmount);
                lblNetBalanceAmount.Text = String.Format("{0:N2}", netBalanceAmount);
                // Any open cell edit is ended before the rows are written directly below.
                dgTransactions.EndEdit();
                DataRowView rowView = null;
                foreach (DataGridViewRow row in dgTransactions.Rows)
                {
                    rowView = row.DataBoundItem as DataRowView;
                    // PREVIOUS_PAY_NOW is set together with PAY_NOW, so dgTransactions_CellMouseUp
                    // sees no pending change and does not add the row's amount a second time.
                    rowView.Row["PREVIOUS_PAY_NOW"] = selectAll;
                    rowView.Row["PAY_NOW"] = selectAll;
                    rowView = null;
                }
                // Marking the form modified lets the base class treat the new selection as an
                // unsaved change.
                if (dgTransactions.Rows.Count > 0)
                    base.SetModified();
                // With every row now checked or cleared, the count is the row count or 0, which
                // dgTransactions_CellMouseUp uses to relabel the button.
                if (selectAll)
                    m_SelectedCount = dgTransactions.Rows.Count;
                else
                    m_SelectedCount = 0;
            }
        }
        #endregion
        /// <summary>
        /// Shared by the contact combo and both date pickers: any change reloads the chosen
        /// contact's open transactions for the current date range.
        /// </summary>
        private void Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSelectAll.Text = m_ResourceManager.GetString("btnSelectAll");
            // The digit test skips calls where SelectedValue is not yet an ID; while
            // SetDataBinding sets DataSource before ValueMember, SelectedValue is the bound row
            // itself.
            if (cmbClient.SelectedIndex > -1 && Char.IsNumber(Convert.ToString(cmbClient.SelectedValue), 0))
            {
                Int32 contactID = Convert.ToInt32(cmbClient.SelectedValue);
                GetContactUncompletedTransactions(contactID, dtFromDate.Value, dtToDate.Value);
                if (dgTransactions.RowCount > 0)
                {
                    // Selects the first Pay Now cell and opens it for editing after a load with
                    // rows.
                    dgTransactions.Rows[0].Cells[0].Selected = true;
                    dgTransactions.BeginEdit(false);
                }
                else
                    dgTransactions.EndEdit();
            }
            // Reloaded rows have PAY_NOW false, so the checked count restarts at 0; it is reset
            // even when no reload took place.
            m_SelectedCount = 0;
        }
        /// <summary>
        /// Any text change, including typing a new method name, marks the form modified.
        /// </summary>
        private void cmbPaymentMethod_TextChanged(object sender, EventArgs e) { base.SetModified(); }

        private void dgTransactions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only changes in the Pay Now column count as edits; header events with row -1 are
            // ignored.
            if (e.RowIndex > -1 && e.ColumnIndex == 0)
                base.SetModified();
        }
        /// <summary>
        /// Applies one checkbox toggle to the totals. EndEdit commits the click so the cell value
        /// read below is the new state, and comparing it with PREVIOUS_PAY_NOW applies a row's
        /// amount once for each real change.
        /// </summary>
        private void dgTransactions_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgTransactions.Rows.Count > 0 && dgTransactions.SelectedRows.Count > 0 && e.RowIndex > -1 && e.ColumnIndex == 0)
            {
                dgTransactions.EndEdit();
                // Single-precision values parsed from the labels; the totals carry over between
                // clicks only through this label text.
                Single balanceAmount = Convert.ToSingle(lblTotalAmount.Text);
                Single receiveAmount = Convert.ToSingle(lblTotalJourneysCount.Text);
                Single incomeAmount = Convert.ToSingle(lblTotalIncomeAmount.Text);
                // The amount comes from the field of the last grid column: PRICE for
                // ReceivePayments, and DUE_AMOUNT for PayBills, where AdjustToPayBills appends the
                // Due column. SelectedRows[0] is taken as the clicked row, since the grid selects
                // single full rows.
                Single itemAmount = Convert.ToSingle((dgTransactions.SelectedRows[0].DataBoundItem as DataRowView).Row[dgTransactions.Columns[dgTransactions.Columns.Count - 1].DataPropertyName]);
                Boolean previousPayNowValue = Convert.ToBoolean((dgTransactions.SelectedRows[0].DataBoundItem as DataRowView).Row["PREVIOUS_PAY_NOW"]);
                Boolean payNowValue = Convert.ToBoolean(dgTransactions.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // Example: pay-now 0, received 200, total 500, and a 120 row newly checked gives
                // pay-now 120, received 320 and net 180; unchecking it gives back 0, 200 and 300.
                if (previousPayNowValue != payNowValue)
                {
                    if (payNowValue)
                    {
                        balanceAmount += itemAmount;
                        incomeAmount += itemAmount;
                        m_SelectedCount++;
                    }
                    else
                    {
                        balanceAmount -= itemAmount;
                        incomeAmount -= itemAmount;
                        m_SelectedCount--;
                    }
                    (dgTransactions.SelectedRows[0].DataBoundItem as DataRowView).Row["PREVIOUS_PAY_NOW"] = payNowValue;
                }
                lblTotalAmount.Text = String.Format("{0:N2}", balanceAmount);
                lblTotalIncomeAmount.Text = String.Format("{0:N2}", incomeAmount);
                // On each pass through this block the net amount is recomputed as total minus
                // received, even when no checkbox value changed.
                lblNetBalanceAmount.Text = String.Format("{0:N2}", receiveAmount-incomeAmount);               
            }
            // The button switches to select when nothing is checked and to unselect when every row
            // is; a partial selection leaves it as it was.
            if (m_SelectedCount == 0)
            {
                btnSelectAll.Tag = "0";
                btnSelectAll.Text = m_ResourceManager.GetString("btnSelectAll");
            }
            else if (m_SelectedCount == dgTransactions.Rows.Count)
            {
                btnSelectAll.Tag = "1";
                btnSelectAll.Text = Unselect;
            }
        }
        private void dgTransactions_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Widths are recorded only while the grid has focus, so widths set when it lacks focus
            // are ignored. They are stored per screen and column name, and btnClose_Click writes
            // them out.
            if (base.ActiveControl != null && base.ActiveControl.Equals(dgTransactions))
            {
                Settings settings = Settings.GetSettings();
                if (settings != null)
                {
                    switch (base.ControlType)
                    {
                        case UIControlFactory.ControlType.ReceivePayments:
                            // DateColumn and PriceColumn map to the ReceivePayments width
                            // settings; any other column is ignored.
                            if (e.Column.Name.Equals("DateColumn", StringComparison.InvariantCultureIgnoreCase))
                                settings.ReceivePaymentsDateGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("PriceColumn", StringComparison.InvariantCultureIgnoreCase))
                                settings.ReceivePaymentsAmountGridColumnWidth = e.Column.Width;
                            break;
                        case UIControlFactory.ControlType.PayBills:
                            // PayBills also stores the width of the Due column added by
                            // AdjustToPayBills.
                            if (e.Column.Name.Equals("DateColumn", StringComparison.InvariantCultureIgnoreCase))
                                settings.PayBillsDateGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("PriceColumn", StringComparison.InvariantCultureIgnoreCase))
                                settings.PayBillsInvoiceAmountGridColumnWidth = e.Column.Width;
                            else if (e.Column.Name.Equals("DueColumn", StringComparison.InvariantCultureIgnoreCase))
                                settings.PayBillsAmountDueGridColumnWidth = e.Column.Width;
                            break;
                    }
                }
                settings = null;
            }
        }
        #endregion

        #region Data Source Methods
        /// <summary>
        /// Runs before saving and writes the payment details from the form into the rows with Pay
        /// Now checked; unchecked rows are not touched.
        /// </summary>
        private void Transactions_OnBeforeSave(object sender, CancelEventArgs e)
        {
            // The same layout check as OnSaveDetails, plus a grid with at least one row.
            if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_Tables.Length - 1 <= m_DataTableIndex && dgTransactions.Rows.Count > 0)
            {
                // Ends the edit the grid keeps open on its current row, so that row is saved too.
                BindingContext[dgTransactions.DataSource].EndCurrentEdit();
                DataGridViewRowCollection rows = dgTransactions.Rows;
                DataRow row = null;
                foreach (DataGridViewRow transactionRow in rows)
                    if (Convert.ToBoolean(transactionRow.Cells[0].Value)) //checked   
                        if (base.ControlType == UIControlFactory.ControlType.ReceivePayments)
                        {                            
                            // Journeys are edited in place; setting PAYMENT_DATE removes the row
                            // from later loads, whose query keeps only journeys with a null
                            // PAYMENT_DATE.
                            row = (transactionRow.DataBoundItem as DataRowView).Row;
                            row["PAYMENT_DATE"] = dtPaymentDate.Value;
                            // Only a listed method with a numeric ID is written here and also sets
                            // PAYMENT_FULLY_PAID; a typed method is left to Dependencies, which
                            // names this table's PAYMENT_METHOD_ID for the new method row.
                            if (cmbPaymentMethod.SelectedIndex > -1 && Char.IsNumber(Convert.ToString(cmbPaymentMethod.SelectedValue), 0))
                            {
                                row["PAYMENT_METHOD_ID"] = cmbPaymentMethod.SelectedValue;
                                row["PAYMENT_FULLY_PAID"] = true;
                            }
                        }
                        else if (base.ControlType == UIControlFactory.ControlType.PayBills)
                        {
                            // For a bill, the PAYMENTS rows with its EXPENDITURE_ID are fetched
                            // and the first of them is updated; each checked bill needs at least
                            // one such row.
                            String[] mainTableNames = null;
                            String[] joinClauses = null;
                            String[][] selectColumnNames = null;
                            String[][] whereClauses = null;
                            DataRow requestDataRow = null;
                            DataTable dataTableRequested = null;
                            mainTableNames = new string[] { "PAYMENTS_TABLE" };
                            joinClauses = new string[] { "PAYMENTS" };
                            selectColumnNames = new string[][] { new string[] { "*" } };
                            whereClauses = new string[][] { new string[] { String.Format("EXPENDITURE_ID = {0}", (transactionRow.DataBoundItem as DataRowView).Row["ID"]) } };
                            requestDataRow = (transactionRow.DataBoundItem as DataRowView).Row;
                            using (DataRequest request = new DataRequest(mainTableNames, joinClauses, selectColumnNames, null, whereClauses, null, false))
                            {
                                DataTable[] requestedDataTables = GetDetails(request);
                                dataTableRequested = requestedDataTables[1];
                                row = dataTableRequested.Rows[0];
                                // A blank or all-space narrative is stored as a database null.
                                if (txtNarrative.Text.Trim().Length > 0)
                                    row["NARRATIVE"] = txtNarrative.Text;
                                else
                                    row["NARRATIVE"] = DBNull.Value;
                                if (cmbPaymentMethod.SelectedIndex > -1 && Char.IsNumber(Convert.ToString(cmbPaymentMethod.SelectedValue), 0))
                                    row["PAYMENT_METHOD_ID"] = cmbPaymentMethod.SelectedValue;
                                row["PAYMENT_DATE"] = dtPaymentDate.Value;
                                // The bill's due amount is added to what was already paid.
                                // Example: 40 already paid and 60 due gives 100.
                                row["AMOUNT_PAID"] = Convert.ToSingle(row["AMOUNT_PAID"]) + Convert.ToSingle(requestDataRow["DUE_AMOUNT"]);
                                // FULLY_PAID is the alias of E.PAYMENT_FULLY_PAID, and the bill
                                // query keeps only bills where it is false, so this bill drops out
                                // of later loads.
                                requestDataRow["FULLY_PAID"] = true;
                                // The SQL for the fetched table comes from row 0 of its first
                                // result table and is passed with slot 0, as for the tables loaded
                                // earlier.
                                DBConnectivity.SetSchemaSQLTable(requestedDataTables[0].Rows[0][1].ToString(), requestedDataTables[1].TableName, m_Tables[0]);
                                foreach (DataRow r in requestedDataTables[1].Rows)
                                {
                                    // ImportRow keeps each row's state, so the edited row enters
                                    // m_Tables[2] as modified; that slot was loaded with the
                                    // filter ID IS NULL, so it starts empty and holds only the
                                    // rows imported here.
                                    m_Tables[2].ImportRow(r);
                                }
                                request.Dispose();
                                requestedDataTables = null;
                                dataTableRequested = null;
                                requestDataRow = null;
                            }
                        }
                row = null;
            }
        }
        private void AdjustToReceivePayments()
        {
            // ReceivePayments labels speak of clients, journeys and income; the narrative box is
            // hidden, disabled and emptied.
            lblJourneyDate.Text = JourneyDate;
            lblSelectClient.Text = SelectClient;
            lblJourneys.Text = Journeys;
            lblBalance.Text = ClientBalance;
            lblTotalJourneys.Text = Journeys;
            lblTotalIncome.Text = Income;
            // Places the currency symbol 10 pixels left of the net amount: with the designer's
            // Left of 563 and width 49 it lands at 504.
            lblCurrencyBalance.Left = lblNetBalanceAmount.Left - lblCurrencyBalance.Width - 10;
            lblNarrative.Visible = txtNarrative.Visible = txtNarrative.Enabled = false;
            txtNarrative.Text = String.Empty;
            // The localized header text is a format string that receives the currency symbol.
            PriceColumn.HeaderText = String.Format(amount, CurrencySymbol);
            pctIcon.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS") as Bitmap;
            // Tag and the details caption both take the same localized caption.
            Tag = lblDetailsName.Text = Caption;
            PriceColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Saved widths, when present, replace the designer widths for this screen.
            Settings settings = Settings.GetSettings();            
            if (settings != null)
            {
                Nullable<Int32> gridColumnWidth = settings.GetGridColumnWidth(Settings.ReceivePaymentsGridColumns.DateColumn);
                if (gridColumnWidth.HasValue)
                    DateColumn.Width = gridColumnWidth.Value;
                gridColumnWidth = null;
                gridColumnWidth = settings.GetGridColumnWidth(Settings.ReceivePaymentsGridColumns.AmountColumn);
                if (gridColumnWidth.HasValue)
                    PriceColumn.Width = gridColumnWidth.Value;
                gridColumnWidth = null;
            }
            settings = null;

            // The width handler is attached only after the saved widths have been applied.
            dgTransactions.ColumnWidthChanged += dgTransactions_ColumnWidthChanged;
            
        }
        private void AdjustToPayBills()
        {
            // PayBills labels speak of suppliers, bills, amount payable and amount paid; the
            // narrative box is shown and enabled for the payment note.
            lblJourneyDate.Text = BillDate;
            lblSelectClient.Text = SelectSupplier;
            lblJourneys.Text = Bills;
            lblBalance.Text = SupplierBalance;
            lblTotalJourneys.Text = AmountPayable;
            lblTotalIncome.Text = AmountPaid;
            lblCurrencyBalance.Left = lblNetBalanceAmount.Left - lblCurrencyBalance.Width - 10;
            lblNarrative.Visible = txtNarrative.Visible = txtNarrative.Enabled = true;
            PriceColumn.HeaderText = String.Format(InvoiceAmount, CurrencySymbol);
            // Adds a Due column bound to DUE_AMOUNT at the end of the grid; being last, its value
            // is the amount dgTransactions_CellMouseUp adds or removes.
            DataGridViewColumn dueColumn = new DataGridViewTextBoxColumn();
            dueColumn.Name = "DueColumn";
            dueColumn.HeaderText = String.Format(AmountDue, CurrencySymbol);
            dueColumn.DataPropertyName = "DUE_AMOUNT";
            dueColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dueColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dueColumn.DefaultCellStyle.Format = "N2";
            dgTransactions.Columns.Add(dueColumn);
            dueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            PriceColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            pctIcon.BackgroundImage = GetResource("EVMENIA_PAY_BILLS") as Bitmap;            
            Tag = lblDetailsName.Text = CaptionP;
            Settings settings = Settings.GetSettings();            
            if (settings != null)
            {
                Nullable<Int32> gridColumnWidth = settings.GetGridColumnWidth(Settings.PayBillsGridColumns.DateColumn);
                if (gridColumnWidth.HasValue)
                    DateColumn.Width = gridColumnWidth.Value;
                gridColumnWidth = null;
                gridColumnWidth = settings.GetGridColumnWidth(Settings.PayBillsGridColumns.InvoiceAmountColumn);
                if (gridColumnWidth.HasValue)
                    PriceColumn.Width = gridColumnWidth.Value;
                gridColumnWidth = null;
                gridColumnWidth = settings.GetGridColumnWidth(Settings.PayBillsGridColumns.AmountDueColumn);
                if (gridColumnWidth.HasValue)
                    dgTransactions.Columns["DueColumn"].Width = gridColumnWidth.Value;
                gridColumnWidth = null;
            }
            settings = null;
            dgTransactions.ColumnWidthChanged += dgTransactions_ColumnWidthChanged;
        }
        /// <summary>
        /// Loads both lookups for the current screen in one request: contacts whose CONTACT_TYPE_ID
        /// equals ContactTypeID, which queries on first use, and payment methods under the
        /// PAYMENT_METHOD header. The results go to SetDataBinding.
        /// </summary>
        private void GetDetails()
        {
            String[] mainTableNames = null;
            String[] joinClauses = null;
            String[][] selectColumnNames = null;
            String[][] whereClauses = null;
            String[][] orderClauses = null;            
            DataTable[] dataTablesRequested = null;
            // Any other control type builds no request and loads nothing.
            switch (base.ControlType)
            {
                case UIControlFactory.ControlType.ReceivePayments:
                    mainTableNames = new string[] { "CLIENT_CONTACTS", "PAYMENT_METHODS" };
                    joinClauses = new string[] { "CONTACTS AS C", "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    // FULL_NAME is built in the query as last name, comma, first name, then the
                    // company in brackets; + with a null gives null there, so the comma appears
                    // only when both names exist. Last name A alone gives "A"; A, B and company C
                    // give "A, B (C)".
                    selectColumnNames = new string[][] { new string[] { "C.ID AS ID", "C.CLIENT_ID AS CLIENT_ID", "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS FULL_NAME" }, new string[] { "I.ID", "I.NAME AS NAME", "I.ITEM_TYPE_HEADER_ID AS PARENT_ID", "I.ITEM_VALUE AS PAYMENT_METHOD", "I.SYSTEM_SETTING AS MODIFIABLE" } };
                    // The contact whose composed name is 'Daily Takings' is left out of the client
                    // list.
                    whereClauses = new string[][] { new string[] { String.Format("C.CONTACT_TYPE_ID = {0} AND  not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings'", ContactTypeID) }, new string[] { "H.ITEM_ID = 'PAYMENT_METHOD'" } };
                    orderClauses = new string[][] { new string[] { "3" }, new string[] { "1" } };
                    using (DataRequest request = new DataRequest(mainTableNames, joinClauses, selectColumnNames, null, whereClauses, orderClauses, false))
                    {
                        dataTablesRequested = GetDetails(request);
                        SetDataBinding(dataTablesRequested);
                        request.Dispose();
                        dataTablesRequested = null;
                    }
                    dataTablesRequested = null;
                    break;
                case UIControlFactory.ControlType.PayBills:
                    mainTableNames = new string[] { "CLIENT_CONTACTS", "PAYMENT_METHODS" };
                    joinClauses = new string[] { "CONTACTS AS C", "COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID" };
                    selectColumnNames = new string[][] { new string[] { "C.ID AS ID", "C.CLIENT_ID AS CLIENT_ID", "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS FULL_NAME" }, new string[] { "I.ID", "I.NAME AS NAME", "I.ITEM_TYPE_HEADER_ID AS PARENT_ID", "I.ITEM_VALUE AS PAYMENT_METHOD", "I.SYSTEM_SETTING AS MODIFIABLE" } };
                    // For suppliers, the contact whose composed name is 'AllSuppliers' is left out
                    // instead.
                    whereClauses = new string[][] { new string[] { String.Format("C.CONTACT_TYPE_ID = {0}and not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='AllSuppliers'", ContactTypeID) }, new string[] { "H.ITEM_ID = 'PAYMENT_METHOD'" } };
                    orderClauses = new string[][] { new string[] { "3" }, new string[] { "1" } };
                    using (DataRequest request = new DataRequest(mainTableNames, joinClauses, selectColumnNames, null, whereClauses, orderClauses, false))
                    {
                        dataTablesRequested = GetDetails(request);
                        SetDataBinding(dataTablesRequested);
                        request.Dispose();
                        dataTablesRequested = null;
                    }
                    dataTablesRequested = null;
                    break;
            }
            dataTablesRequested = null;
            joinClauses = null;
            mainTableNames = null;
            orderClauses = null;
            whereClauses = null;
            selectColumnNames = null;
        }
        /// <summary>
        /// Loads one contact's open transactions in a date range, binds them to the grid and fills
        /// the total labels; for PayBills it also loads the empty PAYMENTS table into slot 2.
        /// </summary>
        protected virtual void GetContactUncompletedTransactions(Int32 intContactID, DateTime fromDate, DateTime toDate)
        {
            String strFromDate = fromDate.ToString("dd/MM/yyyy");
            // The end date moves on by one day, so the range ends at the next midnight and
            // includes transactions at any time on the chosen last day; both strings are read back
            // in the query as day/month/year.
            String strToDate = toDate.AddDays(1).ToString("dd/MM/yyyy");
            String[] mainTableNames = null;
            String[] joinClauses = null;
            String[][] selectColumnNames = null;
            String[][] whereClauses = null;
            String[][] orderClauses = null;
            DataTable[] dataTablesRequested = null;
            // Any other control type runs no query and leaves the grid and labels as they were.
            switch (base.ControlType)
            {
                case UIControlFactory.ControlType.ReceivePayments:
                    // Three tables: unpaid journeys with a non-zero total in range, ordered by
                    // date; the sum of all journey totals in range; and the sum of totals already
                    // paid.
                    mainTableNames = new string[] { "CLIENT_TRANSACTIONS_TABLE", "TOTAL_INCOME_TABLE", "RECEIVED_INCOME_TABLE" };
                    joinClauses = new string[] { "JOURNEY AS J", "JOURNEY", "JOURNEY" };
                    selectColumnNames = new string[][] { new string[] { "J.ID AS ID", "J.JOURNEY_DATE AS TRANSACTION_DATE", "J.TOTAL AS PRICE", "J.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID", "J.PAYMENT_DATE AS PAYMENT_DATE", "J.PAYMENT_FULLY_PAID AS PAYMENT_FULLY_PAID" }, new string[] { "SUM(IIF(ISNULL(TOTAL),0, TOTAL)) AS TOTAL_INCOME" }, new string[] { "SUM(IIF(ISNULL(TOTAL),0, TOTAL)) AS RECEIVED_INCOME" } };
                    whereClauses = new string[][] { new string[] { String.Format("J.TOTAL <> 0 AND J.CLIENT_CONTACT_ID = {0} AND J.PAYMENT_DATE IS NULL AND J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}', 'DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}', 'DD/MM/YYYY'))", intContactID, strFromDate, strToDate) }, new string[] { String.Format("CLIENT_CONTACT_ID = {0} AND JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", intContactID, strFromDate, strToDate) }, new string[] { String.Format("CLIENT_CONTACT_ID = {0} AND PAYMENT_DATE IS NOT NULL AND JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", intContactID, strFromDate, strToDate) } };
                    orderClauses = new string[][] { new string[] { "2" }, null, null };
                    using (DataRequest request = new DataRequest(mainTableNames, joinClauses, selectColumnNames, null, whereClauses, orderClauses, false))
                    {
                        dataTablesRequested = GetDetails(request);
                        Single totalJourneysAmount = 0, totalIncomeAmount = 0;
                        if (dataTablesRequested.Length > 1)
                        {
                            // PREVIOUS_PAY_NOW and PAY_NOW are added in memory, both defaulting to
                            // false; PAY_NOW feeds the Pay Now column and PREVIOUS_PAY_NOW holds
                            // the last state counted in the totals.
                            DataColumn newDataColumn = new DataColumn("PREVIOUS_PAY_NOW", typeof(Boolean));
                            newDataColumn.DefaultValue = false;
                            dataTablesRequested[1].Columns.Add(newDataColumn);
                            newDataColumn = null;
                            newDataColumn = new DataColumn("PAY_NOW", typeof(Boolean));
                            newDataColumn.DefaultValue = false;
                            dataTablesRequested[1].Columns.Add(newDataColumn);
                            newDataColumn = null;
                            dgTransactions.DataSource = dataTablesRequested[1];
                        }
                        else
                            dgTransactions.DataSource = null;
                        btnSelectAll.Enabled = dataTablesRequested[1].Rows.Count > 0;
                        btnSelectAll.Tag = "0";
                        // The journeys become the data slot that is saved, with their SQL taken
                        // from the first row of the first result table.
                        m_Tables[m_DataTableIndex] = dataTablesRequested[1];
                        DBConnectivity.SetSchemaSQLTable(Convert.ToString(dataTablesRequested[0].Rows[0][1]), m_Tables[m_DataTableIndex].TableName, m_Tables[0]);
                        // A null sum, as when no journeys fall in the range, counts as 0.
                        if (dataTablesRequested.Length > 2 && dataTablesRequested[2].Rows[0]["TOTAL_INCOME"] != DBNull.Value)
                            totalJourneysAmount = Convert.ToSingle(dataTablesRequested[2].Rows[0]["TOTAL_INCOME"]);
                        lblTotalJourneysCount.Text = String.Format("{0:N2}", totalJourneysAmount);
                        if (dataTablesRequested.Length > 3 && dataTablesRequested[3].Rows[0]["RECEIVED_INCOME"] != DBNull.Value)
                            totalIncomeAmount = Convert.ToSingle(dataTablesRequested[3].Rows[0]["RECEIVED_INCOME"]);
                        // Nothing is checked after a load, so pay-now starts at 0. Example: a
                        // total of 500 with 200 received gives a net of 300.
                        lblTotalAmount.Text = "0.00";
                        lblTotalIncomeAmount.Text = String.Format("{0:N2}", totalIncomeAmount);
                        lblNetBalanceAmount.Text = String.Format("{0:N2}", totalJourneysAmount - totalIncomeAmount);
                        dataTablesRequested = null;
                        request.Dispose();
                        break;
                        
                    }
                case UIControlFactory.ControlType.PayBills:
                    // Four tables: unpaid bills in range with their due amount, the sum payable,
                    // the sum paid, and the PAYMENTS table filtered on ID IS NULL, fetched only
                    // for its columns.
                    mainTableNames = new string[] { "PAYBILL_TRANSACTIONS_TABLE", "TOTAL_EXPENDITURE_TABLE", "TOTAL_EXPENDITURE_PAID_TABLE","PAYMENTS_TABLE" };
                    joinClauses = new string[] { "EXPENDITURE AS E LEFT JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID", "EXPENDITURE AS E","PAYMENTS AS P INNER JOIN EXPENDITURE AS E ON P.EXPENDITURE_ID = E.ID", "PAYMENTS"};
                    // DUE_AMOUNT is payable minus paid with nulls counted as 0: payable 100 with
                    // 40 paid gives 60, and a bill with no payment row gives 100.
                    selectColumnNames = new string[][] 
                    { 
                        new string[] { "E.ID AS ID", "E.EXPENDITURE_DATE AS TRANSACTION_DATE", "E.AMOUND_PAYBLE AS PRICE", "E.PAYMENT_FULLY_PAID AS FULLY_PAID", "IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE) - IIF(ISNULL(P.AMOUNT_PAID), 0, P.AMOUNT_PAID) AS DUE_AMOUNT" }, 
                        new string[] { "SUM(IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE)) AS TOTAL_EXPENSES_AMOUNT" },
                        new string[] { "SUM(IIF(ISNULL(P.AMOUNT_PAID), 0, P.AMOUNT_PAID)) AS TOTAL_EXPENSES_PAID" },
                        new string[] { "*" },
                    };
                    whereClauses = new string[][] 
                    { 
                        new string[] { String.Format("E.SUPPLIER_CONTACT_ID = {0} AND E.PAYMENT_FULLY_PAID = FALSE AND E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", intContactID, strFromDate, strToDate) }, 
                        new string[] { String.Format("E.SUPPLIER_CONTACT_ID = {0} AND " +
                            "E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", 
                            intContactID, strFromDate, strToDate) },
                        new string[] { String.Format("E.SUPPLIER_CONTACT_ID = {0} AND E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", intContactID, strFromDate, strToDate) },
                        new string[] { "ID IS NULL" }
                    };
                    orderClauses = new string[][] { new string[] { "2" }, null, null, null };
                    using (DataRequest request = new DataRequest(mainTableNames, joinClauses, selectColumnNames, null, whereClauses, orderClauses, false))
                    {
                        dataTablesRequested = GetDetails(request);
                        // Result index 4 is the PAYMENTS table, matched with row 3 of the first
                        // result table; index 1 is the bills, matched with row 0.
                        m_Tables[2] = dataTablesRequested[4];
                        DBConnectivity.SetSchemaSQLTable(Convert.ToString(dataTablesRequested[0].Rows[3][1]), m_Tables[2].TableName, m_Tables[0]);
                        m_Tables[m_DataTableIndex] = dataTablesRequested[1];
                        DBConnectivity.SetSchemaSQLTable(Convert.ToString(dataTablesRequested[0].Rows[0][1]), m_Tables[m_DataTableIndex].TableName, m_Tables[0]);
                        if (dataTablesRequested.Length > 0)
                        {
                            DataColumn newDataColumn = new DataColumn("PREVIOUS_PAY_NOW", typeof(Boolean));
                            newDataColumn.DefaultValue = false;
                            dataTablesRequested[1].Columns.Add(newDataColumn);
                            newDataColumn = null;
                            newDataColumn = new DataColumn("PAY_NOW", typeof(Boolean));
                            newDataColumn.DefaultValue = false;
                            dataTablesRequested[1].Columns.Add(newDataColumn);
                            newDataColumn = null;
                            dgTransactions.DataSource = dataTablesRequested[1];
                        }
                        else
                            dgTransactions.DataSource = null;
                        btnSelectAll.Enabled = dataTablesRequested[1].Rows.Count > 0;                       
                        btnSelectAll.Tag = "0";
                        Single totalExpensesAmount = 0, totalBilledExpensesAmount=0;
                        // Each sum is used only when its row exists and is not null; otherwise it
                        // stays 0.
                        if (dataTablesRequested.Length > 1 && dataTablesRequested[2] != null && dataTablesRequested[2].Rows.Count > 0 && dataTablesRequested[2].Rows[0][0] != DBNull.Value)
                            totalExpensesAmount = Convert.ToSingle(dataTablesRequested[2].Rows[0][0]);
                        if (dataTablesRequested.Length > 2 && dataTablesRequested[3] != null && dataTablesRequested[3].Rows.Count > 0 &&  dataTablesRequested[3].Rows[0][0] != DBNull.Value)
                            totalBilledExpensesAmount = Convert.ToSingle(dataTablesRequested[3].Rows[0][0]);
                        // Here lblTotalJourneysCount carries the amount payable and
                        // lblTotalIncomeAmount the amount paid, and the net amount is their
                        // difference.
                        lblTotalAmount.Text = "0.00";
                        lblTotalJourneysCount.Text = String.Format("{0:N2}", totalExpensesAmount);
                        lblTotalIncomeAmount.Text = String.Format("{0:N2}", totalBilledExpensesAmount);
                        lblNetBalanceAmount.Text = String.Format("{0:N2}", totalExpensesAmount - totalBilledExpensesAmount);
                        request.Dispose();
                        dataTablesRequested = null;
                        break;
                    }
            }
            joinClauses = null;
            mainTableNames = null;
            orderClauses = null;
            whereClauses = null;
            selectColumnNames = null;
        }
        private void btnBuy_Click(object sender, EventArgs e)
        {
            BuyClass1 obj = new BuyClass1();
            obj.buy();
        }
        private void Transactions_Load(object sender, EventArgs e)
        {
            // On load, the inherited lblTrialDuration label and the Buy link are handed to
            // DisableActivatebutton.meth1.
            DisableActivatebutton obj = new DisableActivatebutton();
            obj.meth1(lblTrialDuration, linkLabelBuy);
        }

        private void lblJourneys_Click(object sender, EventArgs e)
        {

        }
        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The Buy link creates a BuyClass1 and calls its buy method, the same steps as
            // btnBuy_Click.
            BuyClass1 obj = new BuyClass1();
            obj.buy();
        }
        #endregion
        #endregion

    }
}

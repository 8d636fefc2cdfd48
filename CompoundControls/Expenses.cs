/*
 * Implements a Windows Forms control that records a supplier expense and an optional payment
 * against it, then saves both through the shared data layer. A change to New or Edit mode fills
 * the supplier and category lists and calls GetDetails. GetDetails loads categories, payment
 * methods, one expense and its payments, and hands them to SetDataBinding, which stores the array
 * in m_Tables with the expense table at m_DataTableIndex and payments at index 4. In Edit mode,
 * Expenses_OnReceiveInformation reloads those tables for the expense sent from the ViewExpenses
 * control and fills the fields from them. Before a save, Expenses_OnBeforeSave copies the fields
 * into the expense and payment rows, and OnSaveDetails passes every table with the Dependencies
 * key map to DBConnectivity.Save. Three header IDs are looked up on first read and cached, and the
 * localised strings from UpdateUI feed the captions and validation messages.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using EvmeNia.Common;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;

using EvmeNia.Data;

#endregion

namespace EvmeNia.CompoundControls
{
    public class Expenses : BaseControl
    {
        #region "Fields"

        /// <summary>
        /// Localised captions and messages filled by UpdateUI. They have no initialiser, so each
        /// stays null until UpdateUI runs, and the parameterless constructor never runs it.
        /// </summary>
        public string AddExpense;
        public string Add;
        public string AmendExpense;
        public string Edit;
        /// <summary>
        /// ChooseBillDate through PaidAmount are the messages ValidDetails shows when a field
        /// fails, and EnterAmountPaid is also shown by btnUpdate_Click.
        /// </summary>
        public string ChooseBillDate;
        public string SelectSupplier;
        public string SelectCategory;
        public string EnterNarrative;
        public string AmountPayable;
        public string PaymentMethod;
        public string PaymentDate;
        public string EnterAmountPaid;
        public string PaidAmount;
        /// <summary>
        /// Expenseslbl is appended to Add or Edit by SetToControlType to build the caption stored
        /// in Tag.
        /// </summary>
        public string Expenseslbl;
        /// <summary>
        /// AddNewSup is used twice: as the placeholder item FillSuppliersList adds when no supplier
        /// exists, and as the text ValidDetails compares the selected supplier against to reject
        /// that placeholder.
        /// </summary>
        public string AddNewSup;

        /// <summary>
        /// Loads localised captions and messages from the entry assembly's resources. A missing key
        /// gives null. If the lookup throws, the remaining assignments are skipped, and those
        /// already made stay.
        /// </summary>
        private void UpdateUI()
        {
            // All lookups share one try block, so the order of these assignments decides which
            // captions survive a failure partway through.
            try
            {
                // Keys are literal strings that happen to equal the control names; renaming a
                // control does not change the key it reads.
                lblBillDate.Text = m_ResourceManager.GetString("lblBillDate");
                lblSelectSupplier.Text = m_ResourceManager.GetString("lblSelectSupplier");
                lblCategory.Text = m_ResourceManager.GetString("lblCategory");
                lblNarrative.Text = m_ResourceManager.GetString("lblNarrative");
                lblAmountPayble.Text = m_ResourceManager.GetString("lblAmountPayble");
                lblPaymentStatus.Text = m_ResourceManager.GetString("lblPaymentStatus");
                rdNotPaid.Text = m_ResourceManager.GetString("rdNotPaid");
                rdPartiallyPaid.Text = m_ResourceManager.GetString("rdPartiallyPaid");
                rdFullyPaid.Text = m_ResourceManager.GetString("rdFullyPaid");
                lblPaymentMethod.Text = m_ResourceManager.GetString("lblPaymentMethod");
                lblPaymentDate.Text = m_ResourceManager.GetString("lblPaymentDate");
                lblAmountPaid.Text = m_ResourceManager.GetString("lblAmountPaid");
                btnAddSupplier.Text = m_ResourceManager.GetString("btnAddSupplier");
                btnSaveAndNew.Text = m_ResourceManager.GetString("btnSaveAndNew");
                btnSaveAndClose.Text = m_ResourceManager.GetString("btnSaveAndClose");
                btnClear.Text = m_ResourceManager.GetString("btnClear");
                btnUpdate.Text = m_ResourceManager.GetString("btnUpdate");
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                // From here the values go into plain string fields rather than controls; mode
                // changes, captions and validation read them later.
                AddExpense = m_ResourceManager.GetString("AddExpense");
                Add = m_ResourceManager.GetString("Add");
                AmendExpense = m_ResourceManager.GetString("AmendExpense");
                Edit = m_ResourceManager.GetString("Edit");
                ChooseBillDate = m_ResourceManager.GetString("ChooseBillDate");
                SelectSupplier = m_ResourceManager.GetString("SelectSupplier");
                SelectCategory = m_ResourceManager.GetString("SelectCategory");
                EnterNarrative = m_ResourceManager.GetString("EnterNarrative");
                AmountPayable = m_ResourceManager.GetString("AmountPayable");
                PaymentMethod = m_ResourceManager.GetString("PaymentMethod");
                PaymentDate = m_ResourceManager.GetString("PaymentDate");
                EnterAmountPaid = m_ResourceManager.GetString("EnterAmountPaid");
                PaidAmount = m_ResourceManager.GetString("PaidAmount");
                Expenseslbl = m_ResourceManager.GetString("Expenseslbl");
                AddNewSup = m_ResourceManager.GetString("AddNewSup");
                // The link text is set last, so a failure in any earlier lookup leaves the
                // designer's text on it.
                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Resources are looked up in the entry assembly, the executable that started the process,
        /// together with its satellite assemblies for the current UI culture. Field initialisers
        /// run before either constructor body, so this manager already exists when UpdateUI is
        /// called.
        /// </summary>
        private ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.Expenses", Assembly.GetEntryAssembly());
        private System.Globalization.CultureInfo Lang = Thread.CurrentThread.CurrentUICulture;


        /// <summary>
        /// Backing fields for the overridden ActionType and InformationMode. Each setter writes
        /// here and then forwards the value to the base class.
        /// </summary>
        protected UIControlFactory.ActionType m_ActionType;
        /// <summary>
        /// InformationMode is read by OnSaveDetails and Expenses_OnBeforeSave to choose between New
        /// and Edit behaviour.
        /// </summary>
        protected CommonUtilities.Mode m_InformationMode;

        /// <summary>
        /// Null means the lookup has not run yet. The getters below fill these fields once.
        /// </summary>
        private int? m_SupplierTypeID = null;
        /// <summary>
        /// Header ID that filters the category lists and becomes PARENT_ID of a newly typed
        /// category.
        /// </summary>
        private int? m_SupplierCategoryTypeID = null;
        /// <summary>
        /// Header ID that filters the payment method list and becomes PARENT_ID of a newly typed
        /// payment method.
        /// </summary>
        private int? m_PaymentMethodID = null;

        #endregion

        #region "Constructor"

        /// <summary>
        /// Calls only InitializeComponent. UpdateUI and the currency and date setup in the other
        /// constructor are not run.
        /// </summary>
        public Expenses()
        {
            InitializeComponent();
        }

        /// <summary>
        /// UpdateUI must run before any mode change, because the message fields it fills are used
        /// by validation and captions.
        /// </summary>
        public Expenses(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            // The controls must exist before UpdateUI writes their Text, so InitializeComponent
            // has to come first.
            InitializeComponent();
            UpdateUI();
            // ControlType is the value btnUpdate_Click passes to listeners with each row it sends.
            this.ControlType = controlType;
            // Both amount labels show the CurrencySymbol value, which overrides the symbol set in
            // the designer.
            lblCurrencySymbol.Text = lblAmountPaidCurrencySymbol.Text = CurrencySymbol;
            // Both pickers keep Format set to Custom in the designer, so the shared DateFormat
            // assigned here is what they display.
            dtBillDate.CustomFormat = dtPaymentDate.CustomFormat = DateFormat;
            // Both dates start at the current time; Reset sets them the same way when the form is
            // cleared.
            dtBillDate.Value = dtPaymentDate.Value = DateTime.Now;
            // The as cast gives null when the named resource is missing or is not a Bitmap, and
            // the icon is then left without a background image.
            pctIcon.BackgroundImage = GetResource("EVMENIA_ADD_EXPENSES") as Bitmap; 
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Keeps a local copy and forwards every set to the base, so the base's own handling still
        /// runs on each change.
        /// </summary>
        protected override UIControlFactory.ActionType ActionType
        {
            get
            {
                return this.m_ActionType;
            }
            set
            {
                this.m_ActionType = value;
                base.ActionType = value;
            }
        }

        /// <summary>
        /// Stores the mode locally and forwards it to the base setter, so reads here return the
        /// last value set through this property.
        /// </summary>
        public override CommonUtilities.Mode InformationMode
        {
            get
            {
                return this.m_InformationMode;
            }
            set
            {
                this.m_InformationMode = value;
                base.InformationMode = value;
            }
        }

        /// <summary>
        /// Describes how generated keys flow between tables when saving. Parent tables are listed
        /// before the tables that depend on them. A newly typed category or payment method is saved
        /// first, so its new ID can reach the expense or payment row. The expense row's ID then
        /// flows into the payment row's PARENT_ID. Returns null until SetDataBinding has stored a
        /// table set with a valid expense index.
        /// </summary>
        protected override DataDependence Dependencies
        {
            get
            {
                // Every caller repeats this guard on m_Tables and m_DataTableIndex. It stops the
                // hard-coded indexes 1, 2 and 4 from being read before any data is loaded.
                if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
                {
                    // The lists are rebuilt on each read, so every read of Dependencies reflects
                    // the combo boxes as they are at that moment.
                    List<DataTable> newTables = new List<DataTable>();
                    List<DataColumn[]> newTableKeys = new List<DataColumn[]>();
                    List<DataTable> newDependantTables = new List<DataTable>();
                    List<DataColumn[]> newDependantTableForeignKeys = new List<DataColumn[]>();

                    // Only free text counts here: a chosen list item has a SelectedIndex of zero
                    // or more, so an existing category never adds a row. The test trims the text,
                    // but the untrimmed Text is what gets stored.
                    if (cmbCategory.SelectedIndex < 0 && cmbCategory.Text.Trim().Length > 0)
                    {
                        // A value whose first character is a digit is treated as an existing ID.
                        // Otherwise the typed text becomes a new lookup row. The null test must
                        // come first, because Convert.ToString(null) gives an empty string, and
                        // index 0 of an empty string throws.
                        if (cmbCategory.SelectedValue == null || !Char.IsNumber(Convert.ToString(cmbCategory.SelectedValue), 0))
                        {
                            // The new row is built on table 1, the category table from GetDetails,
                            // so it has the ID, CATEGORY, PARENT_ID, NAME and MODIFIABLE columns
                            // that query selects.
                            DataRow newSupplierCategoryRow = m_Tables[1].NewRow();
                            // The typed text is written to both NAME and CATEGORY; CATEGORY is the
                            // display member of cmbCategory.
                            newSupplierCategoryRow["NAME"] = newSupplierCategoryRow["CATEGORY"] = cmbCategory.Text;
                            // New categories are filed under the header ID found by
                            // SupplierCategoryTypeID. That getter queries the database on its
                            // first use.
                            newSupplierCategoryRow["PARENT_ID"] = SupplierCategoryTypeID;
                            // MODIFIABLE is the alias of SYSTEM_SETTING in the category query.
                            newSupplierCategoryRow["MODIFIABLE"] = false;

                            // Rows.Add gives the row the Added state. Its ID is left unset here.
                            m_Tables[1].Rows.Add(newSupplierCategoryRow);

                            newSupplierCategoryRow = null;
                            // The category table becomes a parent entry, and its ID column
                            // supplies the key.
                            newTables.Add(m_Tables[1]);
                            newTableKeys.Add(new DataColumn[] { m_Tables[1].Columns["ID"] });
                            // The new category ID is copied into the expense row's CATEGORY_ID.
                            newDependantTables.Add(m_Tables[m_DataTableIndex]);
                            newDependantTableForeignKeys.Add(new DataColumn[] { m_Tables[m_DataTableIndex].Columns["CATEGORY_ID"] });
                        }
                    }

                    // Unlike the category test, this one does not trim, so text made only of
                    // spaces passes it.
                    if (cmbPaymentMethod.SelectedIndex < 0 && cmbPaymentMethod.Text.Length > 0)
                    {
                        if (cmbPaymentMethod.SelectedValue == null || !Char.IsNumber(Convert.ToString(cmbPaymentMethod.SelectedValue), 0))
                        {
                            // Same pattern as the category: the row goes into table 2, the payment
                            // method list, under the header returned by PaymentMethodID.
                            DataRow newPaymentMethodRow = m_Tables[2].NewRow();
                            // PAYMENT_METHOD is the display member of cmbPaymentMethod.
                            newPaymentMethodRow["NAME"] = newPaymentMethodRow["PAYMENT_METHOD"] = cmbPaymentMethod.Text;
                            newPaymentMethodRow["PARENT_ID"] = PaymentMethodID;
                            newPaymentMethodRow["MODIFIABLE"] = false;

                            m_Tables[2].Rows.Add(newPaymentMethodRow);

                            newPaymentMethodRow = null;
                            newTables.Add(m_Tables[2]);
                            newTableKeys.Add(new DataColumn[] { m_Tables[2].Columns["ID"] });
                            // The new payment method ID goes to the payments table (index 4), not
                            // to the expense row.
                            newDependantTables.Add(m_Tables[4]);
                            newDependantTableForeignKeys.Add(new DataColumn[] { m_Tables[4].Columns["PAYMENT_METHOD_ID"] });
                        }
                    }

                    // This pair is always added last, so the expense is saved before its payment,
                    // which needs the expense ID as PARENT_ID.
                    newTables.Add(m_Tables[m_DataTableIndex]);
                    newTableKeys.Add(new DataColumn[] { m_Tables[m_DataTableIndex].Columns["ID"] });
                    newDependantTables.Add(m_Tables[4]);
                    newDependantTableForeignKeys.Add(new DataColumn[] { m_Tables[4].Columns["PARENT_ID"] });

                    // The lists are copied to arrays because DataDependence takes arrays. With a
                    // new category and a new payment method, tables holds tables 1, 2 and 3 and
                    // the dependants hold 3, 4 and 4. With neither, each array holds one entry.
                    DataTable[] tables = new DataTable[newTables.Count];
                    DataTable[] dependantTables = new DataTable[newDependantTables.Count];
                    DataColumn[][] keys = new DataColumn[newTables.Count][];
                    DataColumn[][] dependantKeys = new DataColumn[newDependantTables.Count][];

                    newTables.CopyTo(tables);
                    newTableKeys.CopyTo(keys);
                    newDependantTables.CopyTo(dependantTables);
                    newDependantTableForeignKeys.CopyTo(dependantKeys);

                    // The four arrays are index-aligned. Entry n of tables and keys pairs with
                    // entry n of dependantTables and dependantKeys.
                    DataDependence output = new DataDependence(tables, keys, dependantTables, dependantKeys, true);

                    // CopyTo filled separate arrays, so clearing the lists leaves the arrays
                    // already given to output unchanged.
                    newTables.Clear(); newTableKeys.Clear(); newDependantTables.Clear(); newDependantTableForeignKeys.Clear();

                    dependantTables = null; tables = null; dependantKeys = null; keys = null;

                    return output;
                }
                // Null when no table set is stored; OnSaveDetails passes whatever this returns
                // straight to DBConnectivity.Save.
                return null;
            }
        }

        #endregion

        #region "Protected Methods"

        /// <summary>
        /// The base clearing runs first, and then Reset returns this control's own fields to their
        /// new-entry state.
        /// </summary>
        public override void ClearFields()
        {
            base.ClearFields();
            Reset();
        }

        /// <summary>
        /// New mode clears the fields before loading empty tables. Edit mode keeps the fields, and
        /// Expenses_OnReceiveInformation fills them later.
        /// </summary>
        protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
            // The base handler runs before any of this control's setup.
            base.OnChangeInformationMode(mode);
            switch (mode)
            {
                case CommonUtilities.Mode.New:

                    lblDetailsName.Text = AddExpense;

                    // Fields are cleared before the lists are reloaded, so the new entry starts
                    // with no supplier, category or amounts.
                    ClearFields();
                    SetToNewMode();
                    SetToControlType(Add);
                    // Fills cmbSupplier and cmbCategory. The first supplier load also runs the
                    // SupplierTypeID lookup, and the first category load runs
                    // SupplierCategoryTypeID.
                    GetDependantData();
                    // Loads with no IDs, which gives empty expense and payment tables.
                    GetDetails(null, null);

                    break;

                case CommonUtilities.Mode.Edit:

                    lblDetailsName.Text = AmendExpense;

                    // Edit mode hides the three new-entry buttons and shows Update in their place.
                    SetToEditMode();
                    SetToControlType(Edit);
                    GetDependantData();
                    // This also loads with null IDs, so the expense and payment tables stay empty
                    // until Expenses_OnReceiveInformation calls GetDetails with the real IDs.
                    GetDetails(null, null);
                    break;

                // Any other mode leaves the form as the base handler left it.
                default: break;
            }
        }

        /// <summary>
        /// Saves all tables in one call and maps the outcome to a status. SavedSuccessfully or
        /// ModifiedSuccessfully on success; SaveFailed or ModificationFailed on failure, after the exception is logged. Returns None if the
        /// tables fail the guard, or if the mode is neither New nor Edit.
        /// </summary>
        protected override CommonUtilities.ModeActionStatus OnSaveDetails(DataTable[] tables)
        {
            CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
            Exception exception = null;
            // The guard reads the tables argument, while Dependencies applies the same test to the
            // stored m_Tables.
            if (tables != null && tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < tables.Length)
            {
                // Gives every table except one an "ID" read-only column. For the usual five tables
                // this is four entries.
                string[] readOnlyColumns = new string[tables.Length - 1];
                for (int i = 0; i < tables.Length - 1; i++)
                {
                    readOnlyColumns[i] = "ID";
                }
                try
                {
                    // Dependencies is rebuilt here on each save. Any category or payment method
                    // typed as free text is added as a new row at this point.
                    DBConnectivity.Save(tables, Dependencies, readOnlyColumns);
                }
                catch (DataException ex)
                {
                    // DataException and every other exception are handled the same way: they are
                    // stored, logged and turned into a failed status below, and never rethrown.
                    exception = ex;
                }
                catch (Exception ex)
                {
                    exception = ex;
                }

                if (exception == null)
                {
                    if (InformationMode == CommonUtilities.Mode.New)
                    {
                        status = CommonUtilities.ModeActionStatus.SavedSuccessfully;
                    }
                    else if (InformationMode == CommonUtilities.Mode.Edit)
                    {
                        status = CommonUtilities.ModeActionStatus.ModifiedSuccessfully;
                    }
                }
                else
                {
                    // The exception is logged before the status is chosen, so it is recorded even
                    // when the mode leaves the status at None.
                    CommonUtilities.WriteLog(exception);
                    if (InformationMode == CommonUtilities.Mode.New)
                    {
                        status = CommonUtilities.ModeActionStatus.SaveFailed;
                    }
                    else if (InformationMode == CommonUtilities.Mode.Edit)
                    {
                        status = CommonUtilities.ModeActionStatus.ModificationFailed;
                    }
                }
                readOnlyColumns = null;
            }
            return status;
        }

        /// <summary>
        /// Resets the controls to new form mode
        /// </summary>
        public override void Reset()
        {
            // The payment status radio buttons are not reset here; btnSaveAndNew_Click sets Not
            // Paid separately.
            dtBillDate.Value = DateTime.Now;

            // WinForms throws if Items is changed while a DataSource is set, so only the unbound
            // placeholder list is cleared, and a bound supplier list is kept.
            if (cmbSupplier.DataSource == null)
            {
                cmbSupplier.Items.Clear();
            }

            // If the index changes, SelectedIndexChanged runs, and its handler does nothing for
            // -1.
            cmbSupplier.SelectedIndex = -1;
            cmbCategory.SelectedIndex = -1;

            // Emptying the amount boxes does not reformat them, because AmountField_Leave runs
            // only when focus leaves a box.
            txtNarrative.Text = string.Empty;
            txtAmountPayble.Text = string.Empty;

            cmbPaymentMethod.SelectedIndex = -1;
            txtAmountPaid.Text = string.Empty;
            dtPaymentDate.Value = DateTime.Now;
        }

        #region Event Attachment

        /// <summary>
        /// Attaches the events to UI controls
        /// </summary>
        public override void AttachEvents()
        {
            // The base attaches its own handlers before the ones below.
            base.AttachEvents();

            this.txtAmountPayble.KeyPress += new KeyPressEventHandler(this.IsReadNumber_KeyPress);
            this.txtAmountPaid.KeyPress += new KeyPressEventHandler(this.IsReadNumber_KeyPress);

            // Every editable field reports edits through Modification_ValueChanged. The radio
            // buttons are not listed, because their own CheckedChanged handlers call SetModified.
            this.txtNarrative.TextChanged += new EventHandler(Modification_ValueChanged);
            this.cmbSupplier.TextChanged += new EventHandler(Modification_ValueChanged);
            this.dtBillDate.ValueChanged += new EventHandler(Modification_ValueChanged);
            this.cmbCategory.TextChanged += new EventHandler(Modification_ValueChanged);
            this.txtAmountPayble.TextChanged += new EventHandler(Modification_ValueChanged);
            this.cmbPaymentMethod.TextChanged += new EventHandler(Modification_ValueChanged);
            this.dtPaymentDate.ValueChanged += new EventHandler(Modification_ValueChanged);
            this.txtAmountPaid.TextChanged += new EventHandler(Modification_ValueChanged);
        }

        public override void DetachEvents()
        {
            // The base detaches its own handlers before the ones below.
            base.DetachEvents();

            // A new delegate with the same target and method matches the one added earlier, so
            // this removal works.
            this.txtAmountPayble.KeyPress -= new KeyPressEventHandler(this.IsReadNumber_KeyPress);
            this.txtAmountPaid.KeyPress -= new KeyPressEventHandler(this.IsReadNumber_KeyPress);

            this.txtNarrative.TextChanged -= new EventHandler(Modification_ValueChanged);
            this.cmbSupplier.TextChanged -= new EventHandler(Modification_ValueChanged);
            this.dtBillDate.ValueChanged -= new EventHandler(Modification_ValueChanged);
            this.cmbCategory.TextChanged -= new EventHandler(Modification_ValueChanged);
            this.txtAmountPayble.TextChanged -= new EventHandler(Modification_ValueChanged);
            this.cmbPaymentMethod.TextChanged -= new EventHandler(Modification_ValueChanged);
            this.dtPaymentDate.ValueChanged -= new EventHandler(Modification_ValueChanged);
            this.txtAmountPaid.TextChanged -= new EventHandler(Modification_ValueChanged);
        }

        #endregion

        /// <summary>
        /// The payment method selection is cleared first, so a stale selection is not kept across a
        /// rebind. Payment methods are bound only when at least three tables come back.
        /// </summary>
        protected override void SetDataBinding(DataTable[] tables)
        {
            cmbPaymentMethod.SelectedIndex = -1;

            if (tables != null && tables.Length > 0)
            {
                // Tables come back with one more entry than the names requested, and entry 0 is
                // not a data table. GetDetails asks for four tables, so five come back: 1
                // categories, 2 payment methods, 3 expenses, 4 payments. Length - 2 gives 5 - 2 =
                // 3, the expenses table. The hard-coded index 4 used elsewhere for payments
                // depends on this layout.
                m_Tables = tables;
                m_DataTableIndex = tables.Length - 2;

                if (tables.Length > 2)
                {
                    // Only the payment method list is bound here. The supplier and category lists
                    // are bound by their own Fill methods. cmbPaymentMethod uses ID as its value
                    // and PAYMENT_METHOD as its display, both selected in GetDetails.
                    cmbPaymentMethod.DataSource = tables[2];
                }
            }
        }

        /// <summary>
        /// Checks the fields in screen order and stops at the first failure. That field receives
        /// focus and its message is shown once. The payment fields are checked only when the status
        /// is not Not Paid.
        /// </summary>
        protected override bool ValidDetails()
        {
            // If the base checks fail, none of the field checks run, message stays empty, and no
            // dialog is shown here.
            bool isValid = base.ValidDetails();
            string message = string.Empty;

            if (isValid)
            {
                //Bill Date
                if (dtBillDate.Text.Trim().Length == 0)
                {
                    message = ChooseBillDate;
                    dtBillDate.Focus();
                }

                //Supplier
                if (message.Length == 0)
                {
                    // The placeholder item added when no suppliers exist counts as no selection.
                    // The comparison ignores case.
                    if (cmbSupplier.SelectedIndex < 0 || cmbSupplier.SelectedItem == null || cmbSupplier.SelectedItem.ToString().Equals(AddNewSup, StringComparison.CurrentCultureIgnoreCase))
                    {
                        message = SelectSupplier;
                        cmbSupplier.Focus();
                    }
                }

                //Category
                if (message.Length == 0 && (cmbCategory.SelectedIndex < 0 || cmbCategory.Text.Trim().Length == 0))
                {
                    message = SelectCategory;
                    cmbCategory.Focus();
                }

                //Narrative
                if (message.Length == 0 && txtNarrative.Text.Trim().Length == 0)
                {
                    message = EnterNarrative;
                    txtNarrative.Focus();
                }

                //Amount Payble
                if (message.Length == 0 && txtAmountPayble.Text.Trim().Length == 0)
                {
                    message = AmountPayable;
                    txtAmountPayble.Focus();
                }

                // Payment method and payment date are required for both Partially Paid and Fully
                // Paid.
                if (message.Length == 0 && !rdNotPaid.Checked)
                {
                    //Payment Method
                    if (cmbPaymentMethod.SelectedIndex < 0 && cmbPaymentMethod.Text.Trim().Length == 0)
                    {
                        message = PaymentMethod;
                        cmbPaymentMethod.Focus();
                    }

                    //Payment Date
                    if (message.Length == 0 && dtPaymentDate.Text.Trim().Length == 0)
                    {
                        message = PaymentDate;
                        dtPaymentDate.Focus();
                    }

                    if (message.Length == 0 && rdPartiallyPaid.Checked)
                    {
                        //Amount Paid
                        if (txtAmountPaid.Text.Trim().Length == 0)
                        {
                            message = EnterAmountPaid;
                            txtAmountPaid.Focus();
                        }
                        else
                        {
                            // Both boxes are parsed with the current culture. Text that is not a
                            // number makes Convert.ToDouble throw.
                            double paidAmount = Convert.ToDouble(txtAmountPaid.Text);
                            // Group separators added by AmountField_Leave are accepted by the
                            // parse, so 1,234.50 reads as 1234.5 in a culture that groups with
                            // commas.
                            double paybleAmount = Convert.ToDouble(txtAmountPayble.Text);
                            // A partial payment must be strictly less than the amount payable. For
                            // example, paying 100.00 of 100.00 is rejected; that entry should use
                            // Fully Paid.
                            if (paidAmount >= paybleAmount)
                            {
                                message = PaidAmount;
                                txtAmountPaid.Focus();
                            }
                        }
                    }
                }
            }

            // A non-empty message means exactly one check failed, because each later check runs
            // only while message is still empty.
            if (!string.IsNullOrEmpty(message) && message.Length > 0)
            {
                isValid = false;

                // The dialog is modal, owned by this control, and uses the fixed caption EvmeNia.
                MessageBox.Show(this, message, "EvmeNia", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);                
            }

            return isValid;
        }

        #endregion

        #region "Private Methods"

        #region Object Accessors

        /// <summary>
        /// Looked up once and cached. Later reads return the stored value without a query. The
        /// query must return at least one row: Rows[0] throws on an empty result, and a null ID
        /// makes Convert.ToInt32 throw.
        /// </summary>
        protected int? SupplierTypeID
        {
            get
            {
                if (!m_SupplierTypeID.HasValue)
                {
                    string[] TableNames =
                    {
                        "SUPPLIER_TYPE_TABLE"
                    };

                    // Joins items to their header, so that the item named Supplier is found under
                    // the BUSINESS_CLIENT_TYPE header.
                    string[] ObjectNames ={
						"COMMON_ITEMS AS I INNER JOIN COMMON_ITEM_HEADER AS H ON I.ITEM_TYPE_HEADER_ID = H.ID"
					};

                    string[][] Columns ={
						new string[]{"I.ID AS ID"}
					};

                    string[][] Criteria ={
						new string[]{"H.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND I.NAME = 'Supplier'"}
					};

                    // Each array holds one entry per name in TableNames, in the same order; this
                    // request asks for one table.
                    using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, null, false))
                    {
                        DataTable[] tables = this.GetDetails(dataRequest);

                        // An exception here reaches whichever caller first read the property, such
                        // as FillSuppliersList. The field then stays null, so the next read
                        // queries again.
                        m_SupplierTypeID = Convert.ToInt32(tables[1].Rows[0][0]);

                        tables = null;
                        dataRequest.Dispose();
                    }
                    ObjectNames = null;
                    TableNames = null;
                    Criteria = null;
                    Columns = null;
                }
                return m_SupplierTypeID;
            }
        }

        /// <summary>
        /// Cached the same way as SupplierTypeID, and also requires a row. It is the header under
        /// which categories are listed and new ones are filed.
        /// </summary>
        protected int? SupplierCategoryTypeID
        {
            get
            {
                if (!m_SupplierCategoryTypeID.HasValue)
                {
                    string[] TableNames =
                    {
                        "SUPPLIER_CATEGORY_TYPE"
                    };

                    // This reads the header row itself, not an item: the SUPPLIER_CATEGORY
                    // header's ID is the parent of every supplier category.
                    string[] ObjectNames ={
						"COMMON_ITEM_HEADER AS H", 
					};

                    string[][] Columns ={
						new string[]{"H.ID AS ID"}
					};

                    string[][] Criteria ={
						new string[]{"H.ITEM_ID = 'SUPPLIER_CATEGORY'"}
					};

                    using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, null, false))
                    {
                        DataTable[] tables = this.GetDetails(dataRequest);

                        // The cached value is used as PARENT_ID for new categories and in the
                        // category criteria of FillSupplierCategoriesList and GetDetails.
                        m_SupplierCategoryTypeID = Convert.ToInt32(tables[1].Rows[0][0]);

                        tables = null;
                        dataRequest.Dispose();
                    }
                    ObjectNames = null;
                    TableNames = null;
                    Criteria = null;
                    Columns = null;
                }
                return m_SupplierCategoryTypeID;
            }
        }

        /// <summary>
        /// Cached the same way as SupplierTypeID, and also requires a row. It is the header under
        /// which payment methods are listed and new ones are filed.
        /// </summary>
        protected int? PaymentMethodID
        {
            get
            {
                if (!m_PaymentMethodID.HasValue)
                {
                    string[] TableNames =
                    {
                        "PAYMENT_METHOD_TYPE_TABLE"
                    };

                    string[] ObjectNames ={
						"COMMON_ITEM_HEADER AS H", 
					};

                    string[][] Columns ={
						new string[]{"H.ID AS ID"}
					};

                    // The same header lookup as for categories, but for PAYMENT_METHOD. GetDetails
                    // filters the payment method list with it, and Dependencies files new methods
                    // under it.
                    string[][] Criteria ={
						new string[]{"H.ITEM_ID = 'PAYMENT_METHOD'"}
					};

                    using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, null, false))
                    {
                        DataTable[] tables = this.GetDetails(dataRequest);

                        m_PaymentMethodID = Convert.ToInt32(tables[1].Rows[0][0]);

                        tables = null;
                        dataRequest.Dispose();
                    }
                    ObjectNames = null;
                    TableNames = null;
                    Criteria = null;
                    Columns = null;
                }
                return m_PaymentMethodID;
            }
        }

        #endregion

        /// <summary>
        /// Closing goes through the base action dispatch rather than closing the form directly.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.OnDoActionType(UIControlFactory.ActionType.Close);
        }

        /// <summary>
        /// Opens the supplier contact control in New mode. A contact or category row later received
        /// from that control type is handled by Expenses_OnReceiveInformation.
        /// </summary>
        private void btnAddSupplier_Click(object sender, EventArgs e)
        {
            OnChangeControlTypeEvent(UIControlFactory.ControlType.SupplierContact, CommonUtilities.Mode.New);
        }

        /// <summary>
        /// Not Paid hides every payment field; any other status shows them. The three handlers each
        /// fire as the selection moves between radio buttons.
        /// </summary>
        private void rdNotPaid_CheckedChanged(object sender, EventArgs e)
        {
            bool isVisible = !rdNotPaid.Checked;

            lblPaymentMethod.Visible = lblRequiredPaymentMethod.Visible = cmbPaymentMethod.Visible = isVisible;
            lblAmountPaid.Visible = lblAmountPaidCurrencySymbol.Visible = lblRequiredAmountPaid.Visible = txtAmountPaid.Visible = isVisible;
            lblPaymentDate.Visible = lblRequiredPaymentDate.Visible = dtPaymentDate.Visible = isVisible;

            // SetModified runs whether this button was checked or unchecked, so any status change
            // marks the form modified.
            SetModified();
        }

        /// <summary>
        /// This handler only shows fields. Hiding them is left to the other two handlers.
        /// </summary>
        private void rdPartiallyPaid_CheckedChanged(object sender, EventArgs e)
        {
            bool isVisible = rdPartiallyPaid.Checked;

            if (isVisible)
            {
                lblPaymentMethod.Visible = lblRequiredPaymentMethod.Visible = cmbPaymentMethod.Visible = isVisible;
                lblAmountPaid.Visible = lblAmountPaidCurrencySymbol.Visible = lblRequiredAmountPaid.Visible = txtAmountPaid.Visible = isVisible;
                lblPaymentDate.Visible = lblRequiredPaymentDate.Visible = dtPaymentDate.Visible = isVisible;
            }

            SetModified();
        }

        /// <summary>
        /// Fully Paid shows the method and the date but hides Amount Paid, because the paid amount
        /// is taken from Amount Payable.
        /// </summary>
        private void rdFullyPaid_CheckedChanged(object sender, EventArgs e)
        {
            bool isFullyPaid = rdFullyPaid.Checked;

            if (isFullyPaid)
            {
                lblPaymentMethod.Visible = lblRequiredPaymentMethod.Visible = cmbPaymentMethod.Visible = isFullyPaid;
                lblPaymentDate.Visible = lblRequiredPaymentDate.Visible = dtPaymentDate.Visible = isFullyPaid;
            }

            // This line also runs when Fully Paid is unchecked, and leaving Fully Paid makes the
            // Amount Paid fields visible again.
            lblAmountPaid.Visible = lblAmountPaidCurrencySymbol.Visible = lblRequiredAmountPaid.Visible = txtAmountPaid.Visible = !isFullyPaid;
            SetModified();
        }

        /// <summary>
        /// Save &amp; Close is dispatched through the base action, with no extra handling here.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.SaveAndClose);
        }

        /// <summary>
        /// Choosing a supplier preselects that supplier's default category from its CATEGORY_ID
        /// column. Any failure is ignored, and the category stays as it was.
        /// </summary>
        private void cmbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
                {
                    // SelectedItem is a DataRowView only when the list is bound to the supplier
                    // table. The placeholder string makes the as cast null, the Row access throws,
                    // and the catch swallows the exception. Because of the m_Tables guard, nothing
                    // is preselected before the first table set is stored.
                    if (cmbSupplier.SelectedIndex > -1)
                        cmbCategory.SelectedValue = (cmbSupplier.SelectedItem as DataRowView).Row["CATEGORY_ID"];
                }
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Clear goes through the base Reset action.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.OnDoActionType(UIControlFactory.ActionType.Reset);
        }

        /// <summary>
        /// The save runs first. Once the form is cleared, the status goes back to Not Paid. Its
        /// CheckedChanged handler hides the payment fields ready for the next entry. A refused
        /// or failed save keeps the chosen status.
        /// </summary>
        private void btnSaveAndNew_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.SaveAndNew);
            if (!IsModified)
                rdNotPaid.Checked = true;
        }

        /// <summary>
        /// Saves an edited expense. A partially paid expense with an empty or "0.00" paid amount is
        /// stopped before saving. After a successful update, the expense row and a payment row are
        /// sent to listeners. The control then closes on any result from SavedSuccessfully,
        /// ModifiedSuccessfully, SaveFailed or ModificationFailed, errors included.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (rdPartiallyPaid.Checked)
            {
                // Only these two exact strings are stopped here. Text such as 0 or 0.0 goes on to
                // the Amend action.
                if (txtAmountPaid.Text == "0.00" || txtAmountPaid.Text == "")
                {
                    // Unlike the dialog in ValidDetails, this one has no owner and no caption.
                    MessageBox.Show(EnterAmountPaid);
                    return;
                }
            }
            // The old payment row is captured when the user switches to Not Paid while a payment
            // method is still stored. If the payments table has no rows after the update, this
            // copy is what gets sent.
            DataRow oldRowValues = null;
            if (rdNotPaid.Checked && m_Tables.Length > 4 && m_Tables[4].Rows.Count > 0 && m_Tables[4].Rows[0]["PAYMENT_METHOD_ID"] != DBNull.Value)
                oldRowValues = m_Tables[4].Rows[0];
            // The returned status decides both what is sent to listeners and whether the control
            // closes.
            CommonUtilities.ModeActionStatus updateStatus = OnDoActionType(UIControlFactory.ActionType.Amend);

            if (updateStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully && m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
            {
                // The expense row is sent before any payment row, so listeners receive the expense
                // first.
                OnSendInformationEvent(this.ControlType, false, m_Tables[m_DataTableIndex].Rows[0], null);

                if (m_Tables[4].Rows.Count > 0)
                {
                    OnSendInformationEvent(this.ControlType, false, m_Tables[4].Rows[0], null);
                }
                else if (oldRowValues != null)
                {
                    OnSendInformationEvent(this.ControlType, false, oldRowValues, null);
                }
            }
            oldRowValues = null;

            switch (updateStatus)
            {
                case CommonUtilities.ModeActionStatus.SavedSuccessfully:
                case CommonUtilities.ModeActionStatus.ModifiedSuccessfully:
                case CommonUtilities.ModeActionStatus.SaveFailed:
                case CommonUtilities.ModeActionStatus.ModificationFailed:
                    {
                        OnDoActionType(UIControlFactory.ActionType.Close);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Rewrites a non-empty amount to two decimals with group separators in the current
        /// culture, e.g. 1234.5 becomes "1,234.50". Text that is not a number makes
        /// Convert.ToDouble throw.
        /// </summary>
        private void AmountField_Leave(object sender, EventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (txtBox != null && txtBox.Text.Trim().Length > 0)
            {
                double amount = Convert.ToDouble(txtBox.Text);
                // Assigning Text raises TextChanged when the text differs, so once AttachEvents
                // has run, reformatting 12 to 12.00 marks the control modified.
                txtBox.Text = string.Format("{0:N2}", amount);
            }
            txtBox = null;
        }

        /// <summary>
        /// When Control is modified in NewMode or EditMode, this raises an event to Parent containers 
        /// that Form Controls will need to be saused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Modification_ValueChanged(object sender, EventArgs e)
        {
            base.SetModified();
        }

        /// <summary>
        /// Copies the form into the expense row and the payment row before saving. In New mode, a
        /// single leftover row of each table is removed and fresh rows are added to both. Edit
        /// mode always writes into row 0 of each table, so both tables must already hold a row.
        /// </summary>
        private void Expenses_OnBeforeSave(object sender, CancelEventArgs e)
        {
            if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
            {
                DataTable expensesTable = m_Tables[m_DataTableIndex];
                DataTable paymentsTable = m_Tables[4];

                DataRow expensesRow = null;
                DataRow paymentsRow = null;

                if (this.InformationMode == CommonUtilities.Mode.New)
                {
                    // Only a lone leftover row is removed, such as the one a failed save left. If
                    // more rows are present, they all stay and a new row is added after them.
                    if (expensesTable.Rows.Count == 1)
                    {
                        expensesRow = expensesTable.Rows[0];
                        expensesTable.Rows.Remove(expensesRow);
                        expensesRow = null;
                    }
                    if (paymentsTable.Rows.Count == 1)
                        paymentsTable.Rows.RemoveAt(0);
                    // New rows start with DBNull in every column, so each comparison below sees
                    // DBNull and writes the form value.
                    expensesRow = expensesTable.NewRow();
                    expensesTable.Rows.Add(expensesRow);

                    paymentsRow = paymentsTable.NewRow();
                    paymentsTable.Rows.Add(paymentsRow);
                }
                else if (this.InformationMode == CommonUtilities.Mode.Edit)
                {
                    expensesRow = expensesTable.Rows[0];
                    paymentsRow = paymentsTable.Rows[0];
                }

                //Bill Date
                if (expensesRow["BILL_DATE"] == DBNull.Value || !Convert.ToDateTime(expensesRow["BILL_DATE"]).Equals(dtBillDate.Value))
                {
                    // Only a differing value is written, so an unchanged date leaves that column
                    // of the row untouched.
                    expensesRow["BILL_DATE"] = dtBillDate.Value;
                }

                //Supplier
                if (expensesRow["SUPPLIER_ID"] == DBNull.Value || cmbSupplier.SelectedIndex > -1 && Convert.ToInt32(expensesRow["SUPPLIER_ID"]) != Convert.ToInt32(cmbSupplier.SelectedValue))
                    expensesRow["SUPPLIER_ID"] = cmbSupplier.SelectedValue;

                //Category
                if (m_InformationMode == CommonUtilities.Mode.New)
                {
                    // In Edit mode the expense keeps its original NARRATION.
                    expensesRow["NARRATION"] = txtNarrative.Text;
                }
                // The category is written only when the selected value is an existing ID, i.e. its
                // first character is a digit.
                if (cmbCategory.SelectedIndex > -1 && cmbCategory.Text.Length > 0 && Char.IsNumber(Convert.ToString(cmbCategory.SelectedValue), 0))
                {
                    if (expensesRow["CATEGORY_ID"] == DBNull.Value || Convert.ToInt32(expensesRow["CATEGORY_ID"]) != Convert.ToInt32(cmbCategory.SelectedValue))
                        expensesRow["CATEGORY_ID"] = cmbCategory.SelectedValue;
                }

                //Amount Payble
                if (expensesRow["AMOUND_PAYBLE"] == DBNull.Value || Convert.ToDouble(expensesRow["AMOUND_PAYBLE"]) != Convert.ToDouble(txtAmountPayble.Text))
                    expensesRow["AMOUND_PAYBLE"] = Convert.ToDouble(txtAmountPayble.Text);

                // FULLY_PAID is always overwritten. The other expense fields are assigned only
                // when they differ from what is stored.
                expensesRow["FULLY_PAID"] = rdFullyPaid.Checked;

                // paymentsRow is null only when the mode was neither New nor Edit.
                if (paymentsRow != null)
                {
                    // The narrative is copied into the payment row in both modes.
                    paymentsRow["NARRATIVE"] = txtNarrative.Text;
                    // The method is written only when the chosen value begins with a digit. Typed
                    // text leaves DBNull here, and Dependencies adds the typed method as a new row
                    // at save time.
                    if (!rdNotPaid.Checked && cmbPaymentMethod.SelectedIndex > -1 && cmbPaymentMethod.Text.Length > 0 && Char.IsNumber(Convert.ToString(cmbPaymentMethod.SelectedValue), 0))
                        paymentsRow["PAYMENT_METHOD_ID"] = cmbPaymentMethod.SelectedValue;
                    else
                        paymentsRow["PAYMENT_METHOD_ID"] = DBNull.Value;

                    // The date is DBNull for Not Paid. The cast to object lets both branches of
                    // the conditional share one type.
                    paymentsRow["PAYMENT_DATE"] = !rdNotPaid.Checked ? (object)dtPaymentDate.Value : DBNull.Value;

                    // A fully paid expense records the whole amount payable as paid. The Amount
                    // Paid box is hidden in that state, so its text is not used.
                    if (rdFullyPaid.Checked)
                        paymentsRow["AMOUNT_PAID"] = Convert.ToDouble(txtAmountPayble.Text);
                    else if (rdPartiallyPaid.Checked)
                        paymentsRow["AMOUNT_PAID"] = Convert.ToDouble(txtAmountPaid.Text);
                    else if (rdNotPaid.Checked)
                    {
                        // Not Paid clears the method and date again, and records an amount of zero
                        // rather than DBNull.
                        paymentsRow["PAYMENT_METHOD_ID"] = DBNull.Value;
                        paymentsRow["PAYMENT_DATE"] = DBNull.Value;
                        paymentsRow["AMOUNT_PAID"] = 0;
                    }
                };

                paymentsRow = null;
                expensesRow = null;

                paymentsTable = null;
                expensesTable = null;
            }
        }

        /// <summary>
        /// Handles information sent from other controls. From SupplierContact, it refreshes the
        /// supplier or category list and selects the newly created item. From ViewExpenses, it loads the
        /// sent expense into the form for editing.
        /// </summary>
        private void Expenses_OnReceiveInformation(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e)
        {
            CommonUtilities.InformationContainer data = e.SecondParamenter;
            // A container with no row is ignored.
            if (data.Data != null)
            {
                DataTable expensesTable = null;
                // Any control type other than the two below is ignored.
                switch (e.FirstParamenter)
                {
                    case UIControlFactory.ControlType.SupplierContact:
                        {
                            // Both checks run on the same row, because the sending form may send
                            // either a contact row or a category row.
                            if (e.SecondParamenter.Data != null && e.SecondParamenter.Data.Table.TableName.Equals("CONTACTS", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The list is reloaded before the selection, so the new contact is
                                // among the bound rows; SelectedValue matches on the ID value
                                // member.
                                FillSuppliersList();
                                cmbSupplier.SelectedValue = e.SecondParamenter.Data["ID"];
                            }
                            if (e.SecondParamenter.Data != null && e.SecondParamenter.Data.Table.TableName.Equals("CATEGORY_COMMON_ITEMS", StringComparison.InvariantCultureIgnoreCase))
                            {
                                FillSupplierCategoriesList();
                                cmbCategory.SelectedValue = e.SecondParamenter.Data["ID"];
                            }
                            break;
                        }
                    case UIControlFactory.ControlType.ViewExpenses:
                        {
                            if (m_Tables != null && m_Tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < m_Tables.Length)
                            {
                                // ClearFields runs before SuspendModificationFlag, so its own
                                // resets happen outside the suspension.
                                ClearFields();
                                // The field assignments below run between SuspendModificationFlag
                                // and ResumeModificationFlag. Events are re-attached only after
                                // loading.
                                SuspendModificationFlag();
                                // The sent row must carry ID and SUPPLIER_ID. Both are passed into
                                // the query criteria.
                                GetDetails(Convert.ToInt32(e.SecondParamenter.Data["ID"]), Convert.ToInt32(e.SecondParamenter.Data["SUPPLIER_ID"]));

                                // GetDetails has just replaced m_Tables through SetDataBinding, so
                                // these reads see the newly loaded expense and payments.
                                expensesTable = m_Tables[m_DataTableIndex];
                                DataTable paymentsTable = m_Tables[4];

                                // Fields are filled only when both the expense and the payment
                                // were found. Otherwise the form is left cleared.
                                if (expensesTable.TableName.Equals("EXPENSES_TABLE", StringComparison.InvariantCultureIgnoreCase) && expensesTable.Rows.Count > 0 && paymentsTable.TableName.Equals("EXPENSE_PAYMENTS_TABLE", StringComparison.InvariantCultureIgnoreCase) && paymentsTable.Rows.Count > 0)
                                {
                                    // Only the first payment row is shown, however many payments
                                    // the query returns for this expense.
                                    DataRow paymentRow = paymentsTable.Rows[0];
                                    dtBillDate.Value = Convert.ToDateTime(expensesTable.Rows[0]["BILL_DATE"]);
                                    // When the index changes, cmbSupplier_SelectedIndexChanged
                                    // preselects the supplier's default category. The next line
                                    // then overrides that choice with the expense's own category.
                                    cmbSupplier.SelectedValue = expensesTable.Rows[0]["SUPPLIER_ID"];
                                    cmbCategory.SelectedValue = expensesTable.Rows[0]["CATEGORY_ID"];
                                    // The payment narrative takes priority over the expense
                                    // NARRATION, because edits update only the payment narrative.
                                    if (paymentRow["NARRATIVE"] != DBNull.Value)
                                    {
                                        txtNarrative.Text = Convert.ToString(paymentRow["NARRATIVE"]);
                                    }
                                    else if (expensesTable.Rows[0]["NARRATION"] != DBNull.Value)
                                    {
                                        txtNarrative.Text = Convert.ToString(expensesTable.Rows[0]["NARRATION"]);
                                    }
                                    else txtNarrative.Text = string.Empty;
                                    // Amounts are shown in N2 format, the same format
                                    // AmountField_Leave produces.
                                    if (expensesTable.Rows[0]["AMOUND_PAYBLE"] != DBNull.Value)
                                    {
                                        txtAmountPayble.Text = string.Format("{0:N2}", Convert.ToDouble(expensesTable.Rows[0]["AMOUND_PAYBLE"]));
                                    }
                                    else txtAmountPayble.Text = string.Empty;
                                    // A null payment date leaves dtPaymentDate at its current
                                    // value.
                                    if (paymentRow["PAYMENT_DATE"] != DBNull.Value)
                                    {
                                        dtPaymentDate.Value = Convert.ToDateTime(paymentRow["PAYMENT_DATE"]);
                                    }
                                    if (paymentRow["PAYMENT_METHOD_ID"] != DBNull.Value)
                                    {
                                        cmbPaymentMethod.SelectedValue = paymentRow["PAYMENT_METHOD_ID"];
                                    }
                                    else cmbPaymentMethod.SelectedIndex = -1;
                                    if (paymentRow["AMOUNT_PAID"] != DBNull.Value)
                                    {
                                        txtAmountPaid.Text = string.Format("{0:N2}", Convert.ToDouble(paymentRow["AMOUNT_PAID"]));
                                    }
                                    else txtAmountPaid.Text = string.Empty;

                                    // Payment Status

                                    if (Convert.ToBoolean(expensesTable.Rows[0]["FULLY_PAID"]))
                                    {
                                        // FULLY_PAID decides first, whatever the stored amounts
                                        // are.
                                        rdFullyPaid.Checked = true;
                                    }
                                    else if (expensesTable.Rows[0]["AMOUND_PAYBLE"] != DBNull.Value
                                        && paymentRow["AMOUNT_PAID"] != DBNull.Value
                                        && ((Convert.ToDouble(paymentRow["AMOUNT_PAID"]) > 0)
                                            && ((Convert.ToDouble(expensesTable.Rows[0]["AMOUND_PAYBLE"]) - Convert.ToDouble(paymentRow["AMOUNT_PAID"])) > 0)
                                        )
                                    )
                                    {
                                        // Partially Paid needs a paid amount above zero and below
                                        // the amount payable. For example, 40 of 100 leaves 60 and
                                        // is partial. 100 of 100, or 0 of 100, falls through to
                                        // Not Paid.
                                        rdPartiallyPaid.Checked = true;
                                    }
                                    else
                                    {
                                        rdNotPaid.Checked = true;
                                    }

                                    paymentRow = null;
                                }

                                ResumeModificationFlag();
                                AttachEvents();
                            }
                            break;
                        }
                }
                expensesTable = null;
            }
        }

        #region Control Methods

        /// <summary>
        /// Shows the three new-entry buttons and hides Update, the reverse of SetToEditMode.
        /// </summary>
        private void SetToNewMode()
        {
            btnSaveAndNew.Visible = btnSaveAndClose.Visible = btnClear.Visible = true;
            btnUpdate.Visible = false;
        }

        /// <summary>
        /// Update takes over the vertical position of the hidden Clear button.
        /// </summary>
        private void SetToEditMode()
        {
            btnSaveAndNew.Visible = btnSaveAndClose.Visible = btnClear.Visible = false;
            btnUpdate.Top = btnClear.Top;
            btnUpdate.Visible = true;
        }


        /// <summary>
        /// The caption stored in Tag is the mode word followed by Expenseslbl.
        /// </summary>
        private void SetToControlType(string controlCaption)
        {
            // String concatenation treats null as empty, so a null Expenseslbl or a null mode word
            // adds nothing.
            controlCaption += Expenseslbl;

            // The caption is stored in Tag rather than shown in a control on this form.
            this.Tag = controlCaption;
        }

        #endregion

        #region Data Loads

        /// <summary>
        /// This runs on each mode change, so both lists are rebuilt from the database each time.
        /// </summary>
        private void GetDependantData()
        {
            FillSuppliersList();
            FillSupplierCategoriesList();
        }

        /// <summary>
        /// Binds active suppliers of the supplier contact type to cmbSupplier. When none exist, a
        /// single placeholder item is added and selected instead, and ValidDetails rejects that
        /// placeholder.
        /// </summary>
        private void FillSuppliersList()
        {
            cmbSupplier.SelectedIndex = -1;

            string[] TableNames =
            {
                "SUPPLIERS_TABLE"
            };

            string[] ObjectNames ={
				"CONTACTS AS C"
			};

            // Because + gives null when either side is null, the comma appears only when both the
            // last and first names are present. The company follows in brackets when present,
            // giving LAST, FIRST (COMPANY). CATEGORY_ID feeds cmbSupplier_SelectedIndexChanged.
            string[][] Columns ={
				new string[]{"C.ID AS ID", "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS FULL_NAME", "CATEGORY_ID AS CATEGORY_ID"}
			};

            // Only active contacts of the supplier type are listed. Reading SupplierTypeID here
            // runs its lookup on the first call.
            string[][] Criteria ={
				new string[]{string.Format("C.CONTACT_TYPE_ID = {0} AND not C.INACTIVE", SupplierTypeID)}
			};

            // Orders by the second column, FULL_NAME.
            string[][] OrderColumns ={
				new string[]{"2"}				
			};

            using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, OrderColumns, false))
            {
                DataTable[] tables = this.GetDetails(dataRequest);

                // tables[1] is the first data table. Entry 0 is not the supplier list.
                if (tables != null && tables.Length > 0 && tables[1].Rows.Count > 0)
                {
                    // The designer sets ValueMember to ID and DisplayMember to FULL_NAME, matching
                    // the aliases selected above.
                    cmbSupplier.DataSource = tables[1];
                    // Binding a DataSource selects the first row, so the selection is cleared
                    // again and no supplier is preselected.
                    cmbSupplier.SelectedIndex = -1;
                }
                else
                {
                    // The placeholder is added to Items directly, which WinForms allows only while
                    // no DataSource is set.
                    cmbSupplier.Items.Add(AddNewSup);
                    // Selecting index 0 shows the placeholder, and ValidDetails rejects it as no
                    // supplier chosen.
                    cmbSupplier.SelectedIndex = 0;
                }

                tables = null;
                dataRequest.Dispose();
            }

            ObjectNames = null;
            TableNames = null;

            OrderColumns = null;
            Criteria = null;
            Columns = null;
        }

        /// <summary>
        /// Binds the supplier categories to cmbCategory. When m_Tables is already loaded, it also
        /// passes schema details from tables[0] to m_Tables[0].
        /// </summary>
        private void FillSupplierCategoriesList()
        {
            cmbCategory.SelectedIndex = -1;

            string[] TableNames =
            {
                "SUPPLIER_CATEGORY_TABLE"
            };

            string[] ObjectNames ={
				"COMMON_ITEMS AS I"
			};

            // These are the same columns as the category table in GetDetails, so the ID and
            // CATEGORY members work with either source.
            string[][] Columns ={
				new string[]{"I.ID AS ID", "I.ITEM_VALUE AS CATEGORY", "I.ITEM_TYPE_HEADER_ID AS PARENT_ID", "I.NAME AS NAME", "I.SYSTEM_SETTING AS MODIFIABLE"}
			};

            // Only categories under the SUPPLIER_CATEGORY header are listed.
            string[][] Criteria ={
				new string[]{string.Format("I.ITEM_TYPE_HEADER_ID = {0}", SupplierCategoryTypeID)}
			};

            string[][] OrderColumns ={
				new string[]{"2"}				
			};

            using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, OrderColumns, false))
            {
                DataTable[] tables = this.GetDetails(dataRequest);

                if (tables != null && tables.Length > 0)
                {
                    cmbCategory.DataSource = tables[1];
                    // On the first load from OnChangeInformationMode, m_Tables may still be null,
                    // so this step is skipped.
                    if (m_Tables != null && m_Tables.Length > 0)
                    {
                        DBConnectivity.SetSchemaSQLTable(tables[0].Rows[0][1].ToString(), tables[1].TableName, m_Tables[0]);
                    }
                    // Binding selects the first row, so the selection is cleared so that no
                    // category is preselected.
                    cmbCategory.SelectedIndex = -1;
                }
                tables = null;
                dataRequest.Dispose();
            }

            ObjectNames = null;
            TableNames = null;

            OrderColumns = null;
            Criteria = null;
            Columns = null;
        }

        /// <summary>
        /// Loads categories, payment methods, one expense and its payments, then binds them through
        /// SetDataBinding. With both IDs null, the criteria become "IS NULL" and return empty
        /// expense and payment tables that still carry their columns. New rows are built on those
        /// columns.
        /// </summary>
        private void GetDetails(int? intExpendetureID, int? intSupplierContactID)
        {
            // Changing the number or order of these names shifts the indexes 1, 2, 3 and 4 used
            // throughout the class.
            string[] TableNames =
            {
                "SUPPLIER_CATEGORY_TABLE",
                "PAYMENT_METHODS_TABLE",
                "EXPENSES_TABLE",
                "EXPENSE_PAYMENTS_TABLE"
            };

            // Categories and payment methods both come from COMMON_ITEMS and are told apart only
            // by the header ID in their criteria.
            string[] ObjectNames ={
				"COMMON_ITEMS AS I",
                "COMMON_ITEMS AS I",
                "EXPENDITURE AS E",
                "PAYMENTS AS P"
			};

            // These aliases are the column names the rest of the class reads and writes, such as
            // BILL_DATE, AMOUND_PAYBLE and PAYMENT_METHOD_ID.
            string[][] Columns ={
				new string[]{"I.ID AS ID", "I.ITEM_VALUE AS CATEGORY", "I.ITEM_TYPE_HEADER_ID AS PARENT_ID", "I.NAME AS NAME", "I.SYSTEM_SETTING AS MODIFIABLE"},
                new string[]{"I.ID AS ID", "I.ITEM_VALUE AS PAYMENT_METHOD", "I.ITEM_TYPE_HEADER_ID AS PARENT_ID", "I.NAME AS NAME", "I.SYSTEM_SETTING AS MODIFIABLE"},
                new string[]{"E.ID AS ID", "E.EXPENDITURE_DATE AS BILL_DATE", "E.SUPPLIER_CONTACT_ID AS SUPPLIER_ID", "E.EXPENDITURE_CATEGORY_ID AS CATEGORY_ID", "E.AMOUND_PAYBLE AS AMOUND_PAYBLE", "E.NARRATION AS NARRATION", "E.PAYMENT_FULLY_PAID AS FULLY_PAID"},
                new string[]{"P.ID AS ID", "P.EXPENDITURE_ID AS PARENT_ID", "P.NARRATIVE AS NARRATIVE", "P.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID", "P.PAYMENT_DATE AS PAYMENT_DATE", "P.AMOUNT_PAID AS AMOUNT_PAID"}
			};

            // With IDs 7 and 3, the expense criterion becomes E.ID  = 7 AND E.SUPPLIER_CONTACT_ID
            // = 3. With nulls it becomes E.ID IS NULL AND E.SUPPLIER_CONTACT_ID IS NULL. Payments
            // are filtered by the expense ID alone.
            string[][] Criteria ={
			
				new string[]{string.Format("I.ITEM_TYPE_HEADER_ID = {0}", SupplierCategoryTypeID)},
				new string[]{string.Format("I.ITEM_TYPE_HEADER_ID = {0}", PaymentMethodID)},
				new string[]{string.Format("E.ID {0} AND E.SUPPLIER_CONTACT_ID {1}", 
                                                    !intExpendetureID.HasValue ? "IS NULL" : string.Format(" = {0}", intExpendetureID),							
							                        !intSupplierContactID.HasValue ? "IS NULL" : string.Format(" = {0}", intSupplierContactID)
                            )
                },
                 new string[]{string.Format("P.EXPENDITURE_ID {0}", 
                                                    !intExpendetureID.HasValue ? " IS NULL" : string.Format(" = {0}", intExpendetureID)                        
                            )
                }

			};

            // "2" orders by the second column, the display text. The expense and payment tables
            // have no ordering.
            string[][] OrderColumns ={
				new string[]{"2"},
				new string[]{"2"},
                null,
                null
			};

            using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, OrderColumns, false))
            {
                DataTable[] tables = this.GetDetails(dataRequest);

                // SetDataBinding replaces m_Tables and rebinds cmbPaymentMethod.
                SetDataBinding(tables);

                tables = null;
                dataRequest.Dispose();
            }

            ObjectNames = null;
            TableNames = null;

            OrderColumns = null;
            Criteria = null;
            Columns = null;
        }
        #endregion
        #endregion
        private void btnBuy_Click(object sender, EventArgs e)
        {
            BuyClass1 objClass = new BuyClass1();
            objClass.buy();
        }

        private void Expenses_Load(object sender, EventArgs e)
        {
            // Help is set on Load, pointing at add_expenses.htm in the Help folder under the path
            // that Journey.GetStartUpPath1 returns; the designer's SetShowHelp call enables it for
            // this control.
            this.EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\add_expenses.htm", Journey.GetStartUpPath1());

            // trial
            DisableActivatebutton objdisable = new DisableActivatebutton();
            objdisable.meth1(lblTrialDuration, linkLabelBuy);
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 objClass = new BuyClass1();
            objClass.buy();
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Narrative input, limited to 100 characters by its designer MaxLength.
        /// </summary>
        private System.Windows.Forms.TextBox txtNarrative;
        /// <summary>
        /// Supplier drop-down list bound by FillSuppliersList, with ID as its value and FULL_NAME
        /// as its display.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSupplier;
        private System.Windows.Forms.Label lblBillDate;
        private System.Windows.Forms.DateTimePicker dtBillDate;
        private System.Windows.Forms.Label lblSelectSupplier;
        private System.Windows.Forms.Label lblCategory;
        /// <summary>
        /// Category drop-down list with ID as its value and CATEGORY as its display.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblNarrative;
        private System.Windows.Forms.Label lblAmountPayble;
        /// <summary>
        /// Amount Payable input, limited to 12 characters and reformatted on Leave.
        /// </summary>
        private System.Windows.Forms.TextBox txtAmountPayble;
        private System.Windows.Forms.Label lblPaymentStatus;
        /// <summary>
        /// Not Paid starts checked in the designer, which matches the payment fields starting
        /// hidden.
        /// </summary>
        private System.Windows.Forms.RadioButton rdNotPaid;
        private System.Windows.Forms.RadioButton rdPartiallyPaid;
        private System.Windows.Forms.RadioButton rdFullyPaid;
        private System.Windows.Forms.Label lblPaymentMethod;
        /// <summary>
        /// Payment method drop-down list bound by SetDataBinding, hidden until a paid status is
        /// chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPaymentMethod;
        private System.Windows.Forms.Label lblPaymentDate;
        private System.Windows.Forms.DateTimePicker dtPaymentDate;
        /// <summary>
        /// Amount Paid input, limited to 12 characters and shown only for Partially Paid.
        /// </summary>
        private System.Windows.Forms.TextBox txtAmountPaid;
        private System.Windows.Forms.Label lblAmountPaid;
        private System.Windows.Forms.Label lblRequiredBillDate;
        private System.Windows.Forms.Label lblRequiredSupplier;
        private System.Windows.Forms.Label lblRequiredCategory;
        private System.Windows.Forms.Label lblRequiredNarrative;
        private System.Windows.Forms.Label lblRequiredAmoundPayble;
        private System.Windows.Forms.Label lblRequiredPaymentMethod;
        private System.Windows.Forms.Label lblRequiredPaymentDate;
        private System.Windows.Forms.Label lblRequiredAmountPaid;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnSaveAndNew;
        private System.Windows.Forms.Button btnAddSupplier;
        private System.Windows.Forms.Label lblPaymentDevider;
        /// <summary>
        /// Panel holding all of the inputs, labels and buttons; linkLabelBuy sits directly on the
        /// control.
        /// </summary>
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.Label lblCurrencySymbol;
        private System.Windows.Forms.Label lblAmountPaidCurrencySymbol;
        /// <summary>
        /// Help provider whose namespace Expenses_Load sets.
        /// </summary>
        private System.Windows.Forms.HelpProvider EvmeNiaHelpProvider;
        /// <summary>
        /// Its designer text is replaced by UpdateUI.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabelBuy;

        /// <summary>
        /// Standard designer disposal: the component container is released first, and base.Dispose
        /// always runs.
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
        /// Designer layout: creates and places the controls, wires the Click, CheckedChanged,
        /// SelectedIndexChanged and Leave handlers that AttachEvents does not add, and hooks Load,
        /// OnReceiveInformation and OnBeforeSave.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNarrative = new System.Windows.Forms.TextBox();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dtBillDate = new System.Windows.Forms.DateTimePicker();
            this.lblSelectSupplier = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblNarrative = new System.Windows.Forms.Label();
            this.lblAmountPayble = new System.Windows.Forms.Label();
            this.txtAmountPayble = new System.Windows.Forms.TextBox();
            this.lblPaymentStatus = new System.Windows.Forms.Label();
            this.rdNotPaid = new System.Windows.Forms.RadioButton();
            this.rdPartiallyPaid = new System.Windows.Forms.RadioButton();
            this.rdFullyPaid = new System.Windows.Forms.RadioButton();
            this.lblPaymentMethod = new System.Windows.Forms.Label();
            this.cmbPaymentMethod = new System.Windows.Forms.ComboBox();
            this.lblPaymentDate = new System.Windows.Forms.Label();
            this.dtPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.txtAmountPaid = new System.Windows.Forms.TextBox();
            this.lblAmountPaid = new System.Windows.Forms.Label();
            this.lblRequiredBillDate = new System.Windows.Forms.Label();
            this.lblRequiredSupplier = new System.Windows.Forms.Label();
            this.lblRequiredCategory = new System.Windows.Forms.Label();
            this.lblRequiredNarrative = new System.Windows.Forms.Label();
            this.lblRequiredAmoundPayble = new System.Windows.Forms.Label();
            this.lblRequiredPaymentMethod = new System.Windows.Forms.Label();
            this.lblRequiredPaymentDate = new System.Windows.Forms.Label();
            this.lblRequiredAmountPaid = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnSaveAndNew = new System.Windows.Forms.Button();
            this.btnAddSupplier = new System.Windows.Forms.Button();
            this.lblPaymentDevider = new System.Windows.Forms.Label();
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.lblCurrencySymbol = new System.Windows.Forms.Label();
            this.lblAmountPaidCurrencySymbol = new System.Windows.Forms.Label();
            this.EvmeNiaHelpProvider = new System.Windows.Forms.HelpProvider();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNarrative
            // 
            this.txtNarrative.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNarrative.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNarrative.Location = new System.Drawing.Point(221, 114);
            this.txtNarrative.MaxLength = 100;
            this.txtNarrative.Name = "txtNarrative";
            this.txtNarrative.Size = new System.Drawing.Size(249, 21);
            this.txtNarrative.TabIndex = 12;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSupplier.DisplayMember = "FULL_NAME";
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.Location = new System.Drawing.Point(221, 56);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(369, 23);
            this.cmbSupplier.TabIndex = 5;
            this.cmbSupplier.ValueMember = "ID";
            this.cmbSupplier.SelectedIndexChanged += new System.EventHandler(this.cmbSupplier_SelectedIndexChanged);
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillDate.Location = new System.Drawing.Point(35, 29);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 15);
            this.lblBillDate.TabIndex = 0;
            this.lblBillDate.Text = "Bill Date";
            // 
            // dtBillDate
            // 
            this.dtBillDate.CustomFormat = "MM/dd/yyyy hh:mm:ss";
            this.dtBillDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtBillDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBillDate.Location = new System.Drawing.Point(221, 29);
            this.dtBillDate.Name = "dtBillDate";
            this.dtBillDate.Size = new System.Drawing.Size(102, 21);
            this.dtBillDate.TabIndex = 2;
            // 
            // lblSelectSupplier
            // 
            this.lblSelectSupplier.AutoSize = true;
            this.lblSelectSupplier.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectSupplier.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectSupplier.Location = new System.Drawing.Point(35, 59);
            this.lblSelectSupplier.Name = "lblSelectSupplier";
            this.lblSelectSupplier.Size = new System.Drawing.Size(93, 15);
            this.lblSelectSupplier.TabIndex = 3;
            this.lblSelectSupplier.Text = "Select Supplier";
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(35, 88);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(58, 15);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "Category";
            // 
            // cmbCategory
            // 
            this.cmbCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCategory.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCategory.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCategory.DisplayMember = "CATEGORY";
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(221, 85);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(249, 23);
            this.cmbCategory.TabIndex = 9;
            this.cmbCategory.ValueMember = "ID";
            // 
            // lblNarrative
            // 
            this.lblNarrative.AutoSize = true;
            this.lblNarrative.BackColor = System.Drawing.Color.Transparent;
            this.lblNarrative.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNarrative.Location = new System.Drawing.Point(35, 116);
            this.lblNarrative.Name = "lblNarrative";
            this.lblNarrative.Size = new System.Drawing.Size(59, 15);
            this.lblNarrative.TabIndex = 10;
            this.lblNarrative.Text = "Narrative";
            // 
            // lblAmountPayble
            // 
            this.lblAmountPayble.AutoSize = true;
            this.lblAmountPayble.BackColor = System.Drawing.Color.Transparent;
            this.lblAmountPayble.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountPayble.Location = new System.Drawing.Point(35, 143);
            this.lblAmountPayble.Name = "lblAmountPayble";
            this.lblAmountPayble.Size = new System.Drawing.Size(99, 15);
            this.lblAmountPayble.TabIndex = 13;
            this.lblAmountPayble.Text = "Amount Payable";
            // 
            // txtAmountPayble
            // 
            this.txtAmountPayble.ContextMenuStrip = this.emptyContextMenu;
            this.txtAmountPayble.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountPayble.Location = new System.Drawing.Point(221, 141);
            this.txtAmountPayble.MaxLength = 12;
            this.txtAmountPayble.Name = "txtAmountPayble";
            this.txtAmountPayble.Size = new System.Drawing.Size(96, 21);
            this.txtAmountPayble.TabIndex = 16;
            this.txtAmountPayble.Leave += new System.EventHandler(this.AmountField_Leave);
            // 
            // lblPaymentStatus
            // 
            this.lblPaymentStatus.AutoSize = true;
            this.lblPaymentStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentStatus.Location = new System.Drawing.Point(35, 174);
            this.lblPaymentStatus.Name = "lblPaymentStatus";
            this.lblPaymentStatus.Size = new System.Drawing.Size(97, 15);
            this.lblPaymentStatus.TabIndex = 17;
            this.lblPaymentStatus.Text = "Payment Status";
            // 
            // rdNotPaid
            // 
            this.rdNotPaid.BackColor = System.Drawing.Color.Transparent;
            this.rdNotPaid.Checked = true;
            this.rdNotPaid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdNotPaid.Location = new System.Drawing.Point(221, 170);
            this.rdNotPaid.Name = "rdNotPaid";
            this.rdNotPaid.Size = new System.Drawing.Size(90, 23);
            this.rdNotPaid.TabIndex = 18;
            this.rdNotPaid.TabStop = true;
            this.rdNotPaid.Text = "Not Paid";
            this.rdNotPaid.UseVisualStyleBackColor = false;
            this.rdNotPaid.CheckedChanged += new System.EventHandler(this.rdNotPaid_CheckedChanged);
            // 
            // rdPartiallyPaid
            // 
            this.rdPartiallyPaid.BackColor = System.Drawing.Color.Transparent;
            this.rdPartiallyPaid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdPartiallyPaid.Location = new System.Drawing.Point(322, 170);
            this.rdPartiallyPaid.Name = "rdPartiallyPaid";
            this.rdPartiallyPaid.Size = new System.Drawing.Size(103, 23);
            this.rdPartiallyPaid.TabIndex = 19;
            this.rdPartiallyPaid.Text = "Partially Paid";
            this.rdPartiallyPaid.UseVisualStyleBackColor = false;
            this.rdPartiallyPaid.CheckedChanged += new System.EventHandler(this.rdPartiallyPaid_CheckedChanged);
            // 
            // rdFullyPaid
            // 
            this.rdFullyPaid.BackColor = System.Drawing.Color.Transparent;
            this.rdFullyPaid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdFullyPaid.Location = new System.Drawing.Point(434, 170);
            this.rdFullyPaid.Name = "rdFullyPaid";
            this.rdFullyPaid.Size = new System.Drawing.Size(91, 23);
            this.rdFullyPaid.TabIndex = 20;
            this.rdFullyPaid.Text = "Fully Paid";
            this.rdFullyPaid.UseVisualStyleBackColor = false;
            this.rdFullyPaid.CheckedChanged += new System.EventHandler(this.rdFullyPaid_CheckedChanged);
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = true;
            this.lblPaymentMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentMethod.Location = new System.Drawing.Point(35, 214);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(102, 15);
            this.lblPaymentMethod.TabIndex = 21;
            this.lblPaymentMethod.Text = "Payment Method";
            this.lblPaymentMethod.Visible = false;
            // 
            // cmbPaymentMethod
            // 
            this.cmbPaymentMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPaymentMethod.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPaymentMethod.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPaymentMethod.DisplayMember = "PAYMENT_METHOD";
            this.cmbPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPaymentMethod.FormattingEnabled = true;
            this.cmbPaymentMethod.Location = new System.Drawing.Point(221, 211);
            this.cmbPaymentMethod.MaxLength = 50;
            this.cmbPaymentMethod.Name = "cmbPaymentMethod";
            this.cmbPaymentMethod.Size = new System.Drawing.Size(161, 23);
            this.cmbPaymentMethod.TabIndex = 23;
            this.cmbPaymentMethod.ValueMember = "ID";
            this.cmbPaymentMethod.Visible = false;
            // 
            // lblPaymentDate
            // 
            this.lblPaymentDate.AutoSize = true;
            this.lblPaymentDate.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentDate.Location = new System.Drawing.Point(35, 243);
            this.lblPaymentDate.Name = "lblPaymentDate";
            this.lblPaymentDate.Size = new System.Drawing.Size(86, 15);
            this.lblPaymentDate.TabIndex = 27;
            this.lblPaymentDate.Text = "Payment Date";
            this.lblPaymentDate.Visible = false;
            // 
            // dtPaymentDate
            // 
            this.dtPaymentDate.CustomFormat = "MM/dd/yyyy hh:mm:ss";
            this.dtPaymentDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPaymentDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPaymentDate.Location = new System.Drawing.Point(221, 241);
            this.dtPaymentDate.Name = "dtPaymentDate";
            this.dtPaymentDate.Size = new System.Drawing.Size(102, 21);
            this.dtPaymentDate.TabIndex = 29;
            this.dtPaymentDate.Visible = false;
            // 
            // txtAmountPaid
            // 
            this.txtAmountPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmountPaid.ContextMenuStrip = this.emptyContextMenu;
            this.txtAmountPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountPaid.Location = new System.Drawing.Point(603, 208);
            this.txtAmountPaid.MaxLength = 12;
            this.txtAmountPaid.Name = "txtAmountPaid";
            this.txtAmountPaid.Size = new System.Drawing.Size(96, 21);
            this.txtAmountPaid.TabIndex = 26;
            this.txtAmountPaid.Visible = false;
            this.txtAmountPaid.Leave += new System.EventHandler(this.AmountField_Leave);
            // 
            // lblAmountPaid
            // 
            this.lblAmountPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmountPaid.AutoSize = true;
            this.lblAmountPaid.BackColor = System.Drawing.Color.Transparent;
            this.lblAmountPaid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountPaid.Location = new System.Drawing.Point(461, 214);
            this.lblAmountPaid.Name = "lblAmountPaid";
            this.lblAmountPaid.Size = new System.Drawing.Size(79, 15);
            this.lblAmountPaid.TabIndex = 24;
            this.lblAmountPaid.Text = "Amount Paid";
            this.lblAmountPaid.Visible = false;
            // 
            // lblRequiredBillDate
            // 
            this.lblRequiredBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredBillDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredBillDate.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredBillDate.Location = new System.Drawing.Point(198, 29);
            this.lblRequiredBillDate.Name = "lblRequiredBillDate";
            this.lblRequiredBillDate.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredBillDate.TabIndex = 1;
            this.lblRequiredBillDate.Text = "*";
            // 
            // lblRequiredSupplier
            // 
            this.lblRequiredSupplier.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredSupplier.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredSupplier.Location = new System.Drawing.Point(198, 59);
            this.lblRequiredSupplier.Name = "lblRequiredSupplier";
            this.lblRequiredSupplier.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredSupplier.TabIndex = 4;
            this.lblRequiredSupplier.Text = "*";
            // 
            // lblRequiredCategory
            // 
            this.lblRequiredCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredCategory.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredCategory.Location = new System.Drawing.Point(198, 88);
            this.lblRequiredCategory.Name = "lblRequiredCategory";
            this.lblRequiredCategory.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredCategory.TabIndex = 8;
            this.lblRequiredCategory.Text = "*";
            // 
            // lblRequiredNarrative
            // 
            this.lblRequiredNarrative.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredNarrative.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredNarrative.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredNarrative.Location = new System.Drawing.Point(198, 116);
            this.lblRequiredNarrative.Name = "lblRequiredNarrative";
            this.lblRequiredNarrative.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredNarrative.TabIndex = 11;
            this.lblRequiredNarrative.Text = "*";
            // 
            // lblRequiredAmoundPayble
            // 
            this.lblRequiredAmoundPayble.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredAmoundPayble.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredAmoundPayble.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredAmoundPayble.Location = new System.Drawing.Point(198, 143);
            this.lblRequiredAmoundPayble.Name = "lblRequiredAmoundPayble";
            this.lblRequiredAmoundPayble.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredAmoundPayble.TabIndex = 15;
            this.lblRequiredAmoundPayble.Text = "*";
            // 
            // lblRequiredPaymentMethod
            // 
            this.lblRequiredPaymentMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredPaymentMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredPaymentMethod.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredPaymentMethod.Location = new System.Drawing.Point(198, 214);
            this.lblRequiredPaymentMethod.Name = "lblRequiredPaymentMethod";
            this.lblRequiredPaymentMethod.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredPaymentMethod.TabIndex = 22;
            this.lblRequiredPaymentMethod.Text = "*";
            this.lblRequiredPaymentMethod.Visible = false;
            // 
            // lblRequiredPaymentDate
            // 
            this.lblRequiredPaymentDate.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredPaymentDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredPaymentDate.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredPaymentDate.Location = new System.Drawing.Point(198, 243);
            this.lblRequiredPaymentDate.Name = "lblRequiredPaymentDate";
            this.lblRequiredPaymentDate.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredPaymentDate.TabIndex = 28;
            this.lblRequiredPaymentDate.Text = "*";
            this.lblRequiredPaymentDate.Visible = false;
            // 
            // lblRequiredAmountPaid
            // 
            this.lblRequiredAmountPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRequiredAmountPaid.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredAmountPaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredAmountPaid.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredAmountPaid.Location = new System.Drawing.Point(580, 214);
            this.lblRequiredAmountPaid.Name = "lblRequiredAmountPaid";
            this.lblRequiredAmountPaid.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredAmountPaid.TabIndex = 25;
            this.lblRequiredAmountPaid.Text = "*";
            this.lblRequiredAmountPaid.Visible = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(500, 473);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(117, 24);
            this.btnUpdate.TabIndex = 32;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(619, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(512, 505);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(102, 24);
            this.btnClear.TabIndex = 33;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndClose.Location = new System.Drawing.Point(395, 505);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(115, 24);
            this.btnSaveAndClose.TabIndex = 31;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndNew.Location = new System.Drawing.Point(271, 505);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new System.Drawing.Size(122, 24);
            this.btnSaveAndNew.TabIndex = 30;
            this.btnSaveAndNew.Text = "Save && New";
            this.btnSaveAndNew.UseVisualStyleBackColor = false;
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveAndNew_Click);
            // 
            // btnAddSupplier
            // 
            this.btnAddSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddSupplier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnAddSupplier.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSupplier.Location = new System.Drawing.Point(596, 56);
            this.btnAddSupplier.Name = "btnAddSupplier";
            this.btnAddSupplier.Size = new System.Drawing.Size(135, 23);
            this.btnAddSupplier.TabIndex = 6;
            this.btnAddSupplier.Text = "Add Supplier";
            this.btnAddSupplier.UseVisualStyleBackColor = false;
            this.btnAddSupplier.Click += new System.EventHandler(this.btnAddSupplier_Click);
            // 
            // lblPaymentDevider
            // 
            this.lblPaymentDevider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPaymentDevider.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentDevider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPaymentDevider.Location = new System.Drawing.Point(4, 196);
            this.lblPaymentDevider.Name = "lblPaymentDevider";
            this.lblPaymentDevider.Size = new System.Drawing.Size(727, 4);
            this.lblPaymentDevider.TabIndex = 73;
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackImage.Controls.Add(this.lblBillDate);
            this.pnlBackImage.Controls.Add(this.lblPaymentDevider);
            this.pnlBackImage.Controls.Add(this.dtBillDate);
            this.pnlBackImage.Controls.Add(this.btnAddSupplier);
            this.pnlBackImage.Controls.Add(this.txtNarrative);
            this.pnlBackImage.Controls.Add(this.btnUpdate);
            this.pnlBackImage.Controls.Add(this.cmbSupplier);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.lblSelectSupplier);
            this.pnlBackImage.Controls.Add(this.btnClear);
            this.pnlBackImage.Controls.Add(this.lblCategory);
            this.pnlBackImage.Controls.Add(this.btnSaveAndClose);
            this.pnlBackImage.Controls.Add(this.cmbCategory);
            this.pnlBackImage.Controls.Add(this.btnSaveAndNew);
            this.pnlBackImage.Controls.Add(this.lblNarrative);
            this.pnlBackImage.Controls.Add(this.lblRequiredAmountPaid);
            this.pnlBackImage.Controls.Add(this.lblAmountPayble);
            this.pnlBackImage.Controls.Add(this.lblRequiredPaymentDate);
            this.pnlBackImage.Controls.Add(this.txtAmountPayble);
            this.pnlBackImage.Controls.Add(this.lblRequiredPaymentMethod);
            this.pnlBackImage.Controls.Add(this.lblPaymentStatus);
            this.pnlBackImage.Controls.Add(this.lblRequiredAmoundPayble);
            this.pnlBackImage.Controls.Add(this.rdNotPaid);
            this.pnlBackImage.Controls.Add(this.lblRequiredNarrative);
            this.pnlBackImage.Controls.Add(this.rdPartiallyPaid);
            this.pnlBackImage.Controls.Add(this.lblRequiredCategory);
            this.pnlBackImage.Controls.Add(this.rdFullyPaid);
            this.pnlBackImage.Controls.Add(this.lblRequiredSupplier);
            this.pnlBackImage.Controls.Add(this.lblPaymentMethod);
            this.pnlBackImage.Controls.Add(this.lblRequiredBillDate);
            this.pnlBackImage.Controls.Add(this.cmbPaymentMethod);
            this.pnlBackImage.Controls.Add(this.txtAmountPaid);
            this.pnlBackImage.Controls.Add(this.dtPaymentDate);
            this.pnlBackImage.Controls.Add(this.lblAmountPaid);
            this.pnlBackImage.Controls.Add(this.lblPaymentDate);
            this.pnlBackImage.Controls.Add(this.lblCurrencySymbol);
            this.pnlBackImage.Controls.Add(this.lblAmountPaidCurrencySymbol);
            this.pnlBackImage.Location = new System.Drawing.Point(0, 111);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(733, 543);
            this.pnlBackImage.TabIndex = 74;
            // 
            // lblCurrencySymbol
            // 
            this.lblCurrencySymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrencySymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrencySymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCurrencySymbol.Location = new System.Drawing.Point(159, 143);
            this.lblCurrencySymbol.Name = "lblCurrencySymbol";
            this.lblCurrencySymbol.Size = new System.Drawing.Size(43, 19);
            this.lblCurrencySymbol.TabIndex = 14;
            this.lblCurrencySymbol.Text = "£";
            this.lblCurrencySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmountPaidCurrencySymbol
            // 
            this.lblAmountPaidCurrencySymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmountPaidCurrencySymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblAmountPaidCurrencySymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountPaidCurrencySymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAmountPaidCurrencySymbol.Location = new System.Drawing.Point(537, 211);
            this.lblAmountPaidCurrencySymbol.Name = "lblAmountPaidCurrencySymbol";
            this.lblAmountPaidCurrencySymbol.Size = new System.Drawing.Size(46, 19);
            this.lblAmountPaidCurrencySymbol.TabIndex = 74;
            this.lblAmountPaidCurrencySymbol.Text = "£";
            this.lblAmountPaidCurrencySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmountPaidCurrencySymbol.Visible = false;
            // 
            // EvmeNiaHelpProvider
            // 
            this.EvmeNiaHelpProvider.HelpNamespace = "";
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.linkLabelBuy.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelBuy.Location = new System.Drawing.Point(307, 77);
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.Size = new System.Drawing.Size(80, 20);
            this.linkLabelBuy.TabIndex = 76;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // Expenses
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "Expenses";
            this.EvmeNiaHelpProvider.SetShowHelp(this, true);
            this.Tag = "";
            this.Load += new System.EventHandler(this.Expenses_Load);
            this.OnReceiveInformation += new BaseControl.OnReceiveInformationDelegate(this.Expenses_OnReceiveInformation);
            this.OnBeforeSave += new BaseControl.OnBeforeSaveDelegate(this.Expenses_OnBeforeSave);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.pnlBackImage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

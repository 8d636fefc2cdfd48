/*
 * Shows application-wide settings (currency symbol, date format, prefixes for invoices and contact
 * IDs, invoice footer, sounds, payment terms, invoice name, language and tip screen) and saves
 * changes to them. Each setting is one row in COMMON_ITEMS, read into its own DataTable, and the
 * tables are kept in m_Tables. The constructor loads localized captions through UpdateUI. A switch
 * to New or Edit mode clears the fields, binds the pick lists through GetDependentData and
 * SetDependentData, then loads the values through GetDetails and SetDataBinding. Edits call
 * SetModified, the OnBeforeSave handler writes control values back into the m_Tables rows, and
 * OnSaveDetails passes the tables it receives to DBConnectivity.Save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using EvmeNia.Common.Utilities;
using EvmeNia.Data;
using EvmeNia.Common.CompoundControls;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace EvmeNia.CompoundControls
{
    public partial class ApplicationSettings : BaseControl
    {
        public int lang_status;
        /// <summary>
        /// Captions are looked up under the base name "EvmeNia.Forms.ApplicationSettings" in the
        /// entry assembly, not in the assembly holding this control, using the current UI culture.
        /// </summary>
        ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.ApplicationSettings", Assembly.GetEntryAssembly());
        CultureInfo Lang = Thread.CurrentThread.CurrentUICulture;
        #region Private Members

        /// <summary>
        /// Cached header IDs from COMMON_ITEM_HEADER; null means the lookup has not run yet, so
        /// each query runs at most once per instance.
        /// </summary>
        private Nullable<int> m_DateTimeFormatTypeID = null;
        private Nullable<int> m_BusinessTypeID = null;
        private Nullable<int> m_LanguageTypeID = null;
        /// <summary>
        /// Set by UpdateUI; Caption feeds the control's Tag, application_settings the details
        /// header, and Ok the message box button text.
        /// </summary>
        private string Ok, application_settings, Caption, apprestart;
        /// <summary>
        /// Static, so the value is shared by all instances; Save and Close sets it to 1, and
        /// nothing in this class resets it.
        /// </summary>
        public static int status;
        #endregion

        #region .Net Generated Code
        public ApplicationSettings()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Consturctors
        public ApplicationSettings(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();
            // UpdateUI has to run before SetToControlType, because SetToControlType builds the Tag
            // from Caption, which UpdateUI loads.
            UpdateUI();
            this.ControlType = controlType;
            // The Tag becomes a single space followed by the localized Caption.
            SetToControlType(" ");
            this.pctIcon.BackgroundImage = GetResource("APPLICATION_SETTINGS") as System.Drawing.Bitmap;
        }
        #endregion

        #region Private Members(Properties)

        /// <summary>
        /// Lazily fetches the COMMON_ITEM_HEADER ID whose ITEM_ID is 'DATE_FORMATES';
        /// GetDependentData uses it to filter the date-format pick list.
        /// </summary>
        private Nullable<int> DateTimeFormatTypeID
        {
            get
            {
                // When the query returns no rows, Rows[0] throws and the value is never cached, so
                // the next get runs the query again.
                if (!m_DateTimeFormatTypeID.HasValue)
                {
                    // One table and one column ("ID") are requested; the result for this request
                    // is read at index 1 of the returned array.
                    DataRequest request = new DataRequest(
                        new string[] { "COMMON_ITEM_HEADER", },
                        new string[] { "COMMON_ITEM_HEADER" },
                        new string[][] { new string[] { "ID" } },
                        null,
                        new string[][] { new string[] { "ITEM_ID = 'DATE_FORMATES'" } },
                        null,
                        false);
                    System.Data.DataTable[] tables = GetDetails(request);

                    // Reads the first column of the first row and converts it to int; for example,
                    // a stored "7" is cached as 7.
                    m_DateTimeFormatTypeID = System.Convert.ToInt32(tables[1].Rows[0][0]);

                    request.Dispose();
                    tables = null;
                }
                return m_DateTimeFormatTypeID;
            }
        }

        /// <summary>
        /// Lazily fetches the header ID for ITEM_ID 'BUSINESS'. Every settings row in GetDetails
        /// and the currency pick list are filtered by this ID.
        /// </summary>
        private Nullable<int> BusinessTypeID
        {
            get
            {
                if (!m_BusinessTypeID.HasValue)
                {
                    DataRequest request = new DataRequest(
                        new string[] { "COMMON_ITEM_HEADER" },
                        new string[] { "COMMON_ITEM_HEADER" },
                        new string[][] { new string[] { "ID" } },
                        null,
                        new string[][] { new string[] { "ITEM_ID = 'BUSINESS'" } },
                        null,
                        false);
                    System.Data.DataTable[] tables = GetDetails(request);

                    m_BusinessTypeID = System.Convert.ToInt32(tables[1].Rows[0][0]);

                    request.Dispose();
                    tables = null;
                }
                return m_BusinessTypeID;
            }
        }
        /// <summary>
        /// Lazily fetches the header ID for ITEM_ID 'LANGUAGE', which filters the language pick
        /// list in GetDependentData.
        /// </summary>
        private Nullable<int> LanguageTypID
        {
            get
            {
                if (!m_LanguageTypeID.HasValue)
                {
                    DataRequest request = new DataRequest(
                        new string[] { "COMMON_ITEM_HEADER" },
                        new string[] { "COMMON_ITEM_HEADER" },
                        new string[][] { new string[] { "ID" } },
                        null,
                        new string[][] { new string[] { "ITEM_ID = 'LANGUAGE'" } },
                        null,
                        false);
                    System.Data.DataTable[] tables = GetDetails(request);

                    m_LanguageTypeID = System.Convert.ToInt32(tables[1].Rows[0][0]);

                    request.Dispose();
                    tables = null;
                }
                return m_LanguageTypeID;
            }
        }
        #endregion
        #region Protected Members(Properties)
        /// <summary>
        /// The action type is fixed to None, and assignments are ignored.
        /// </summary>
        protected override UIControlFactory.ActionType ActionType
        {
            get { return UIControlFactory.ActionType.None; }
            set { }
        }
        #endregion

        #region Public Members(Properties)
        /// <summary>
        /// The control is always in Edit mode. The getter ignores the base value, and the setter
        /// writes Edit to the base whatever mode it is given.
        /// </summary>
        public override EvmeNia.Common.Utilities.CommonUtilities.Mode InformationMode
        {
            get
            {
                return EvmeNia.Common.Utilities.CommonUtilities.Mode.Edit;
            }
            set
            {
                // The incoming value is discarded, but the base setter still runs, so any
                // mode-change handling in the base is invoked with Edit.
                base.InformationMode = EvmeNia.Common.Utilities.CommonUtilities.Mode.Edit;
            }
        }
        #endregion

        #region Public Members(Methods)

        public override void ClearFields()
        {
            base.ClearFields();
        }
        #endregion

        #region Protected Members(Methods)
        /// <summary>
        /// For both New and Edit, the pick lists are reloaded before the saved values, in that
        /// order.
        /// </summary>
        protected override void OnChangeInformationMode(EvmeNia.Common.Utilities.CommonUtilities.Mode mode)
        {
            // The base handling runs first, then the fields are refilled.
            base.OnChangeInformationMode(mode);
            switch (mode)
            {
                case CommonUtilities.Mode.New:
                case CommonUtilities.Mode.Edit:
                    // application_settings is null until UpdateUI has run, so this header depends
                    // on the constructor that takes a control type.
                    lblDetailsName.Text = application_settings;
                    this.ClearFields();
                    // The pick lists must be bound before GetDetails. SetDataBinding selects date
                    // format, currency and language by value, and those items only exist once the
                    // lists have data sources.
                    this.GetDependentData();
                    this.GetDetails();
                    break;
            }
        }

        /// <summary>
        /// Saves every table except the last with "ID" as the key column, so for n tables there are
        /// n-1 keys. The save only runs when m_DataTableIndex is at least tables.Length - 1. Any
        /// exception from Save is logged and turned into a failed status instead of being rethrown.
        /// With no save attempted, the status stays None.
        /// </summary>
        protected override EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus OnSaveDetails(System.Data.DataTable[] tables)
        {
            EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus modeActionStatus = EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus.None;
            System.Exception sqlException = null;
            // The save needs m_DataTableIndex to be at least tables.Length - 1. SetDataBinding
            // sets it to m_Tables.Length - 1, so after a load of 16 tables the index is 15, the
            // check reads 15 <= 15 and the save goes ahead.
            if (tables != null && tables.Length > 0 && m_DataTableIndex > 0 && tables.Length - 1 <= m_DataTableIndex)
            {
                // For 16 tables this builds 15 keys, all "ID".
                string[] primaryKeys = new string[tables.Length - 1];

                for (int i = 0; i < tables.Length - 1; i++)
                {
                    primaryKeys[i] = "ID";
                }

                try
                {
                    // this.Dependencies is handed over unchanged; it is not set anywhere in this
                    // class.
                    DBConnectivity.Save(tables, this.Dependencies, primaryKeys);
                }
                catch (System.Data.DataException e)
                {
                    sqlException = e;
                }
                catch (System.Exception e)
                {
                    sqlException = e;
                }
                // The outcome depends on InformationMode, and this class's getter always returns
                // Edit.
                if (sqlException == null)
                {
                    if (this.InformationMode == EvmeNia.Common.Utilities.CommonUtilities.Mode.New)
                    {
                        modeActionStatus = EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus.SavedSuccessfully;
                    }
                    else
                        if (this.InformationMode == EvmeNia.Common.Utilities.CommonUtilities.Mode.Edit)
                        {
                            modeActionStatus = EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus.ModifiedSuccessfully;
                        }
                    // Runs only after a save that threw no exception; a failed save never reaches
                    // it.
                    RestApplicationSettings();
                }
                else
                {
                    // The exception is logged and becomes the returned status, so callers learn of
                    // the failure only through ModeActionStatus.
                    CommonUtilities.WriteLog(sqlException);
                    if (this.InformationMode == EvmeNia.Common.Utilities.CommonUtilities.Mode.New)
                    {
                        modeActionStatus = EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus.SaveFailed;
                    }
                    else
                        if (this.InformationMode == EvmeNia.Common.Utilities.CommonUtilities.Mode.Edit)
                        {
                            modeActionStatus = EvmeNia.Common.Utilities.CommonUtilities.ModeActionStatus.ModificationFailed;
                        }
                }
                primaryKeys = null;
            }
            return modeActionStatus;
        }




        /// <summary>
        /// Fills the controls from tables produced by GetDetails, where the settings begin at index
        /// 1 in GetDetails request order (currency at 1 through tip flag at 15). Each setting is
        /// read from Rows[0]["ITEM_VALUE"], so every table must have at least one row.
        /// </summary>
        protected override void SetDataBinding(System.Data.DataTable[] tables)
        {
            if (tables.Length > 0)
            {
                // The same array is kept so the OnBeforeSave handler can write edits into these
                // rows and OnSaveDetails can check m_DataTableIndex.
                m_Tables = tables;
                // Records the last valid index; for a 16-element array this is 15.
                m_DataTableIndex = m_Tables.Length - 1;

                // Assigning Text to a DropDownList combo selects the item whose displayed SYMBOL
                // matches the stored value; without a match, nothing is selected.
                cmbDefaultCurrencySymbol.Text = Convert.ToString(tables[1].Rows[0]["ITEM_VALUE"]);
                if (tables.Length > 1)
                {
                    cmbDateFormates.Text = Convert.ToString(tables[2].Rows[0]["ITEM_VALUE"]);
                }

                if (tables.Length > 2)
                {
                    txtInvoicePrefixFormat.Text = Convert.ToString(tables[3].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtInvoicePrefixFormat.Text = string.Empty;
                }

                if (tables.Length > 3)
                {
                    this.txtInvoiceFooterMessage.Text = Convert.ToString(tables[4].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    this.txtInvoiceFooterMessage.Text = string.Empty;
                }
                if (tables.Length > 4)
                {
                    this.txtClientIDPrefixFormat.Text = Convert.ToString(tables[5].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    this.txtClientIDPrefixFormat.Text = string.Empty;
                }
                if (tables.Length > 5)
                {
                    this.txtSupplierIDPrefixFormat.Text = Convert.ToString(tables[6].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    this.txtSupplierIDPrefixFormat.Text = string.Empty;
                }
                if (tables.Length > 6)
                {
                    this.txtDriverIDPrefixFormat.Text = Convert.ToString(tables[7].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    this.txtDriverIDPrefixFormat.Text = string.Empty;
                }
                if (tables.Length > 7)
                {
                    this.txtOtherContactIDPrefixFormat.Text = Convert.ToString(tables[8].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    this.txtOtherContactIDPrefixFormat.Text = string.Empty;
                }
                // Convert.ToBoolean accepts a bool or the strings "True" or "False" in any casing;
                // the OnBeforeSave handler stores the Checked bool, so the values round-trip.
                if (tables.Length > 8)
                {
                    chkStartUpSound.Checked = Convert.ToBoolean(tables[9].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkStartUpSound.Checked = false;
                }
                if (tables.Length > 9)
                {
                    chkClosingSound.Checked = Convert.ToBoolean(tables[10].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkClosingSound.Checked = false;
                }
                if (tables.Length > 10)
                {
                    chkMenusSound.Checked = Convert.ToBoolean(tables[11].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkMenusSound.Checked = false;
                }
                // Unlike the text boxes, the payment terms, invoice name and language combos have
                // no else branch, so they keep their earlier contents when the guard fails.
                if (tables.Length > 11)
                {
                    cmbPaymentTerms.Text = Convert.ToString(tables[12].Rows[0]["ITEM_VALUE"]);
                }

                if (tables.Length > 12)
                {
                    cmbInvoiceName.Text = Convert.ToString(tables[13].Rows[0]["ITEM_VALUE"]);
                }
                if (tables.Length > 13)
                {
                    // Selection is by ITEM_VALUE, the ValueMember set in SetDependentData, not by
                    // the displayed NAME.
                    cmbLanguage.SelectedValue = Convert.ToString(tables[14].Rows[0]["ITEM_VALUE"]);
                }
                if (tables.Length > 14)
                {
                    // Only the exact string "False" unchecks the box. A stored bool false converts
                    // to "False", while an empty value, DBNull (which converts to "") or lowercase
                    // "false" all leave it checked.
                    if (Convert.ToString(tables[15].Rows[0]["ITEM_VALUE"]) == "False")
                    {
                        chkEnableTipScreen.Checked = false;
                    }
                    else
                    {
                        chkEnableTipScreen.Checked = true;
                    }
                }
                else
                {
                    chkEnableTipScreen.Checked = false;
                }
            }
        }

        protected override void RefreshDetails()
        {
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces the designer's resource captions with strings from m_ResourceManager for the
        /// current UI culture. A missing key gives null, which clears that caption.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                // An exception thrown at any step stops the assignments, so captions set before
                // the failure stay localized and the rest keep their designer text.
                this.btnClose.Text = m_ResourceManager.GetString("btnClose");
                this.btnSaveAndClose.Text = m_ResourceManager.GetString("btnSaveAndClose");
                this.chkClosingSound.Text = m_ResourceManager.GetString("chkClosingSound");
                this.chkMenusSound.Text = m_ResourceManager.GetString("chkMenusSound");
                this.chkStartUpSound.Text = m_ResourceManager.GetString("chkStartUpSound");
                this.label8.Text = m_ResourceManager.GetString("label8");
                this.lblClientIDPrefixFormat.Text = m_ResourceManager.GetString("lblClientIDPrefixFormat");
                this.lblCommonAppSettingGroup.Text = m_ResourceManager.GetString("lblCommonAppSettingGroup");
                this.lblDateFormat.Text = m_ResourceManager.GetString("lblDateFormat");
                this.lblDays.Text = m_ResourceManager.GetString("lblDays");
                this.lblDefaultCurrencySymbol.Text = m_ResourceManager.GetString("lblDefaultCurrencySymbol");
                this.lblDriverIDPrefixFormat.Text = m_ResourceManager.GetString("lblDriverIDPrefixFormat");
                this.lblInvoiceFooterMessage.Text = m_ResourceManager.GetString("lblInvoiceFooterMessage");
                this.lblInvoicePrefixFormat.Text = m_ResourceManager.GetString("lblInvoicePrefixFormat");
                this.lblInvoiceSettings.Text = m_ResourceManager.GetString("lblInvoiceSettings");
                this.lblOtherContactIDPrefixFormat.Text = m_ResourceManager.GetString("lblOtherContactIDPrefixFormat");
                this.lblOthers.Text = m_ResourceManager.GetString("lblOthers");
                this.lblPaymenterms.Text = m_ResourceManager.GetString("lblPaymenterms");
                this.lblPrefixSettings.Text = m_ResourceManager.GetString("lblPrefixSettings");
                this.lblStartupSound.Text = m_ResourceManager.GetString("lblStartupSound");
                this.lblSupplierIDPrefixFormat.Text = m_ResourceManager.GetString("lblSupplierIDPrefixFormat");
                this.lblSwitchOnEndSound.Text = m_ResourceManager.GetString("lblSwitchOnEndSound");
                this.lblSwitchOnMenusSound.Text = m_ResourceManager.GetString("lblSwitchOnMenusSound");
                this.linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
                // These four strings are kept in fields for later use: the message box button
                // text, the details header, the Tag, and the restart text.
                Ok = m_ResourceManager.GetString("Ok");
                application_settings = m_ResourceManager.GetString("application_settings");
                Caption = m_ResourceManager.GetString("Caption");
                apprestart = m_ResourceManager.GetString("apprestart");
            }
            catch (Exception ee)
            {
                // MessageBoxManager is registered only for this single MessageBox.Show, so the OK
                // button shows the Ok text, and unregistered immediately afterwards.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ee.Message);
                MessageBoxManager.Unregister();
            }
        }

        #endregion

        #region Private Members(Events)

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.OnDoActionType(UIControlFactory.ActionType.Close);
        }

        /// <summary>
        /// Text boxes share this handler; any change, including text set by SetDataBinding while
        /// loading, calls SetModified.
        /// </summary>
        private void Value_TextChanged(object sender, EventArgs e)
        {
            SetModified();
        }

        private void Value_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetModified();
        }

        /// <summary>
        /// Sets the shared status flag before requesting the SaveAndClose action; btnClose requests
        /// Close and leaves the flag as it is.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            status = 1;
            this.OnDoActionType(UIControlFactory.ActionType.SaveAndClose);
        }

        private void CheckBoxOptions_CheckedChanged(object sender, EventArgs e)
        {
            this.SetModified();
        }

        /// <summary>
        /// Copies each control's value into ITEM_VALUE of Rows[0] in m_Tables[1] to m_Tables[15],
        /// using the same index order as SetDataBinding. The array must therefore have at least 16
        /// elements; the guard only bounds it at 16 at most.
        /// </summary>
        private void ApplicationSettings_OnBeforeSave(object sender, CancelEventArgs e)
        {
            // Does nothing before a load has set m_Tables, or when it holds 17 or more tables.
            if (m_Tables != null && m_Tables.Length > 0 && m_Tables.Length < 17)
            {
                m_Tables[1].Rows[0]["ITEM_VALUE"] = cmbDefaultCurrencySymbol.Text;
                // The date format is stored from SelectedValue (ITEM_VALUE), while the currency is
                // stored from the displayed SYMBOL text.
                m_Tables[2].Rows[0]["ITEM_VALUE"] = Convert.ToString(cmbDateFormates.SelectedValue);
                // Text that is blank after Trim is stored as DBNull. Non-blank text is stored
                // untrimmed, so " INV-" keeps its leading space.
                if (txtInvoicePrefixFormat.Text.Trim().Length > 0)
                {
                    m_Tables[3].Rows[0]["ITEM_VALUE"] = txtInvoicePrefixFormat.Text;
                }
                else
                {
                    m_Tables[3].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }
                if (txtInvoiceFooterMessage.Text.Trim().Length > 0)
                {
                    m_Tables[4].Rows[0]["ITEM_VALUE"] = txtInvoiceFooterMessage.Text;
                }
                else
                {
                    m_Tables[4].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }
                if (txtClientIDPrefixFormat.Text.Trim().Length > 0)
                {
                    m_Tables[5].Rows[0]["ITEM_VALUE"] = txtClientIDPrefixFormat.Text;
                }
                else
                {
                    m_Tables[5].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }
                if (txtSupplierIDPrefixFormat.Text.Trim().Length > 0)
                {
                    m_Tables[6].Rows[0]["ITEM_VALUE"] = txtSupplierIDPrefixFormat.Text;
                }
                else
                {
                    m_Tables[6].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }
                if (txtDriverIDPrefixFormat.Text.Trim().Length > 0)
                {
                    m_Tables[7].Rows[0]["ITEM_VALUE"] = txtDriverIDPrefixFormat.Text;
                }
                else
                {
                    m_Tables[7].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }
                if (txtOtherContactIDPrefixFormat.Text.Trim().Length > 0)
                {
                    m_Tables[8].Rows[0]["ITEM_VALUE"] = txtOtherContactIDPrefixFormat.Text;
                }
                else
                {
                    m_Tables[8].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }
                // The sound options are stored as bool values, which SetDataBinding converts back
                // with Convert.ToBoolean.
                m_Tables[9].Rows[0]["ITEM_VALUE"] = chkStartUpSound.Checked;
                m_Tables[10].Rows[0]["ITEM_VALUE"] = chkClosingSound.Checked;
                m_Tables[11].Rows[0]["ITEM_VALUE"] = chkMenusSound.Checked;
                if (cmbPaymentTerms.Text.Trim().Length > 0)
                {
                    m_Tables[12].Rows[0]["ITEM_VALUE"] = cmbPaymentTerms.Text;
                }
                else
                {
                    m_Tables[12].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }
                if (cmbInvoiceName.Text.Trim().Length > 0)
                {
                    m_Tables[13].Rows[0]["ITEM_VALUE"] = cmbInvoiceName.Text;
                }
                else
                {
                    // A blank invoice name is stored as "STATEMENT" instead of DBNull, so this
                    // setting is never saved empty.
                    m_Tables[13].Rows[0]["ITEM_VALUE"] = "STATEMENT";
                }
                // SelectedValue is the chosen language's ITEM_VALUE; when nothing is selected it
                // is null.
                m_Tables[14].Rows[0]["ITEM_VALUE"] = cmbLanguage.SelectedValue;
                m_Tables[15].Rows[0]["ITEM_VALUE"] = chkEnableTipScreen.Checked;
            }
        }




        /// <summary>
        /// Loads the three pick lists with one request and binds them through SetDependentData.
        /// Evaluating the filters triggers the lazy lookups in BusinessTypeID, DateTimeFormatTypeID
        /// and LanguageTypID.
        /// </summary>
        private void GetDependentData()
        {
            // "ITEM_VALUE AS SYMBOL" produces the column that the currency combo's DisplayMember
            // "SYMBOL" expects; its ValueMember is "ID".
            DataRequest request = new DataRequest(
                new string[] { "CURRENCY_SYMBOLS", "DATE_TIME_FORMATES", "LANGUAGE" },
                new string[] { "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS" },
                new string[][] { new string[] { "ID", "ITEM_VALUE AS SYMBOL" }, new string[] { "ID", "NAME", "ITEM_VALUE" }, new string[] { "ID", "NAME", "ITEM_VALUE" } },
                null,
                new string[][] { new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Currency Symbol'", BusinessTypeID) }, new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0}", DateTimeFormatTypeID) }, new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0}", LanguageTypID) } },
                null,
                false);
            System.Data.DataTable[] tables = GetDetails(request);
            SetDependentData(tables);

            request.Dispose();
            tables = null;
        }


        /// <summary>
        /// Requests the 15 settings rows, all filtered by BusinessTypeID and told apart by NAME,
        /// then hands the result to SetDataBinding, which keeps it in m_Tables.
        /// </summary>
        private void GetDetails()
        {
            // The order of names here sets the table indexes that SetDataBinding and the
            // OnBeforeSave handler rely on; reordering, adding or removing an entry shifts every
            // later index.
            DataRequest request = new DataRequest(
                new string[] { "DEFAULT_CURRENCY_SYMBOLS", "DEFAULT_DATE_TIME_FORMATES", "INVOICE_NUMBER_FORMAT", "INVOICE_FOOTER_MESSAGE", 
                        "CLIENT_CONTACT_ID_PREFIX", "SUPPLIER_CONTACT_ID_PREFIX", "DRIVER_CONTACT_ID_PREFIX", "OTHER_CONTACT_ID_PREFIX", "START_SOUND", 
                        "CLOSING_SOUND", "MENUS_SOUND", "DEFAULT_PAYMENT_TERMS", "Invoice Name", "Default Language", "TipFlag" },
                new string[] { "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS", "COMMON_ITEMS" },
                new string[][] { new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, 
                                        new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, 
                                        new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" }
                                        , new string[] { "ID", "ITEM_VALUE" },  new string[] { "ID", "ITEM_VALUE" }, new string[] { "ID", "ITEM_VALUE" } },
                null,
                new string[][] { new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Default Currency Symbol'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Default Date Format'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Invoice Format Prefix'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Invoice Footer Message'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Client Contact ID Prefix'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Supplier Contact ID Prefix'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Driver Contact ID Prefix'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Other Contact ID Prefix'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Sound-On Startup'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Sound-On Close'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Sound-On Menus'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Default payment terms'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Invoice Name'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Default Language'", BusinessTypeID) },
                                         new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'TipFlag'", BusinessTypeID) }
                                    },
                null,
                false);
            System.Data.DataTable[] tables = GetDetails(request);
            SetDataBinding(tables);
            request.Dispose();
            tables = null;
        }
        /// <summary>
        /// Binds the currency, date format and language combos to tables[1], tables[2] and
        /// tables[3], matching the request order in GetDependentData.
        /// </summary>
        private void SetDependentData(System.Data.DataTable[] tables)
        {
            if (tables != null && tables.Length > 0)
            {

                // Each guard tables.Length > k is followed by a read at index k + 1, so the
                // binding needs an array of at least four tables.
                if (tables.Length > 0)
                {
                    // Binding a new data source resets the selection, which fires
                    // SelectedIndexChanged and marks the control modified.
                    cmbDefaultCurrencySymbol.DataSource = tables[1];
                }
                else
                {
                    cmbDefaultCurrencySymbol.DataSource = null;
                }

                if (tables.Length > 1)
                {
                    cmbDateFormates.DataSource = tables[2];
                }
                else
                {
                    cmbDateFormates.DataSource = null;
                }
                if (tables.Length > 2)
                {
                    // DisplayMember and ValueMember are set after DataSource here, while the other
                    // two combos have theirs set by the designer.
                    cmbLanguage.DataSource = tables[3];
                    cmbLanguage.DisplayMember = "NAME";
                    cmbLanguage.ValueMember = "ITEM_VALUE";
                }
                else
                {
                    cmbLanguage.DataSource = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Has the same body as linkLabelBuy_LinkClicked; a new BuyClass1 is created on each call.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            BuyClass1 obj = new BuyClass1();
            obj.buy();

        }
        /// <summary>
        /// Called once from the constructor, after UpdateUI; with Caption still null the Tag would
        /// be just the passed text.
        /// </summary>
        private void SetToControlType(string controlCaption)
        {
            controlCaption = controlCaption + Caption;
            this.Tag = controlCaption;
        }

        /// <summary>
        /// Hides the language picker and its label when the control loads. The values bound to the
        /// picker are still saved by the OnBeforeSave handler.
        /// </summary>
        private void ApplicationSettings_Load(object sender, EventArgs e)
        {
            cmbLanguage.Visible = false;
            lblLanguage.Visible = false;
            DisableActivatebutton obj = new DisableActivatebutton();
            // lblTrialDuration and linkLabelBuy are passed to meth1; neither is otherwise changed
            // here.
            obj.meth1(lblTrialDuration, linkLabelBuy);

            // Builds the help file path as the start-up folder followed by
            // \Help\applicationsettings.htm.
            EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\" + "applicationsettings.htm", Journey.GetStartUpPath1());

        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 obj = new BuyClass1();
            obj.buy();
        }

        private void lblDays_Click(object sender, EventArgs e)
        {

        }

        private void cmbInvoiceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetModified();
        }

        private void cmbInvoiceName_TextChanged(object sender, EventArgs e)
        {
            SetModified();
        }

        /// <summary>
        /// Changes the current thread's UI culture at once, based on the displayed NAME: "French"
        /// gives fr-FR, "English" gives en-US and "German" gives de-DE. Any other name leaves the
        /// culture unchanged.
        /// </summary>
        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetModified();
            // The culture is only changed for resource lookups made after this point; captions
            // already set by UpdateUI keep their current text.
            if (cmbLanguage.Text == "French")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-FR");
            }
            else if (cmbLanguage.Text == "English")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            }
            else if (cmbLanguage.Text == "German")
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");

        }

        private void cmbLanguage_TextChanged(object sender, EventArgs e)
        {
            SetModified();
        }

        private void cmbLanguage_MouseClick(object sender, MouseEventArgs e)
        {

        }

    }
}

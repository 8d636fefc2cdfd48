/*
 * Edits the business's contact details, a "show in reports" flag for most of them, and a report
 * logo, on a settings screen derived from BaseControl. Switching to New or Edit mode clears the
 * fields, and GetDetails loads 23 named rows from COMMON_ITEMS. Those rows are filtered by the
 * business header ID, which BusinessTypeID looks up once and caches. SetDataBinding then copies
 * each row's ITEM_VALUE into a control and keeps the tables in m_Tables. Text edits mark the
 * screen modified and toggle the matching flag. On save, BusinessDetails_OnBeforeSave writes the
 * control values back into those rows, ValidDetails checks the name and e-mail, and OnSaveDetails
 * passes the tables to DBConnectivity.Save.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using EvmeNia.Common.Utilities;
using EvmeNia.Data;
using System.Data;
using System.IO;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Net.Mail;
using System.Security.Permissions;
#endregion

namespace EvmeNia.CompoundControls
{
    public partial class BusinessDetails : EvmeNia.Common.CompoundControls.BaseControl
    {
        #region Private Variables           
        /// <summary>
        /// Fills the control captions and message strings from the resource set named
        /// "EvmeNia.Forms.BusinessDetails" in the entry assembly. It must run before
        /// SetToControlType, which appends Caption.
        /// </summary>
        private void UpdateUI()
        {
            // GetString returns null for a missing key, which leaves that control with empty text.
            // A missing resource set throws instead, which skips every later assignment, including
            // the message strings and Caption.
            try
            {


                btnClose.Text = m_ResourceManager.GetString("btnClose");


                btnSaveAndClose.Text = m_ResourceManager.GetString("btnSaveAndClose");


                chkAddress1.Text = m_ResourceManager.GetString("chkAddress1");


                chkAddress2.Text = m_ResourceManager.GetString("chkAddress2");


                chkAddress3.Text = m_ResourceManager.GetString("chkAddress3");


                chkAddress4.Text = m_ResourceManager.GetString("chkAddress4");


                chkEMail.Text = m_ResourceManager.GetString("chkEMail");


                chkFAX.Text = m_ResourceManager.GetString("chkFAX");


                chkMobileNumber.Text = m_ResourceManager.GetString("chkMobileNumber");


                chkPostCode.Text = m_ResourceManager.GetString("chkPostCode");


                chkTelephone.Text = m_ResourceManager.GetString("chkTelephone");


                chkWebSite.Text = m_ResourceManager.GetString("chkWebSite");


                lblAddress.Text = m_ResourceManager.GetString("lblAddress");


                lblBusinessName.Text = m_ResourceManager.GetString("lblBusinessName");


                lblEMail.Text = m_ResourceManager.GetString("lblEMail");


                lblFAX.Text = m_ResourceManager.GetString("lblFAX");


                lblMobileNumber.Text = m_ResourceManager.GetString("lblMobileNumber");


                lblPostCode.Text = m_ResourceManager.GetString("lblPostCode");


                lblRequiredTitle.Text = m_ResourceManager.GetString("lblRequiredTitle");


                lblTelephone.Text = m_ResourceManager.GetString("lblTelephone");


                lblWebSite.Text = m_ResourceManager.GetString("lblWebSite");


                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");


                // The next five values are not control captions. They hold the panel title and the
                // message texts used by OnChangeInformationMode, ValidDetails and
                // SetToControlType.
                this.BusinessDetails1 = m_ResourceManager.GetString("BusinessDetails");


                this.enterbusinessname = m_ResourceManager.GetString("enterbusinessname");


                this.validEMail = m_ResourceManager.GetString("validEMail");


                this.Ok = m_ResourceManager.GetString("Ok");


                this.Caption = m_ResourceManager.GetString("Caption");
            }
            catch (Exception ex1)
            {
                // The error box uses the same Register, Show, Unregister sequence as ValidDetails,
                // with Ok holding whatever was loaded before the failure.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ex1.Message);
                MessageBoxManager.Unregister();
            }
        }

        /// <summary>
        /// Title put into lblDetailsName each time the screen enters New or Edit mode.
        /// </summary>
        private string BusinessDetails1;

        /// <summary>
        /// Message shown by ValidDetails when the business name is blank after trimming.
        /// </summary>
        private string enterbusinessname;

        /// <summary>
        /// Message shown by ValidDetails when a non-empty e-mail fails IsValidEMailAddress.
        /// </summary>
        private string validEMail;

        /// <summary>
        /// Localized button text assigned to MessageBoxManager.OK before each message box in this
        /// class.
        /// </summary>
        private string Ok;

        /// <summary>
        /// Appended to the tag text by SetToControlType.
        /// </summary>
        private string Caption;
        

        /// <summary>
        /// Looks up strings under EvmeNia.Forms.BusinessDetails in the entry assembly, not in this
        /// control's own assembly, so the strings are resolved from the hosting executable and its
        /// satellites.
        /// </summary>
        private System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager("EvmeNia.Forms.BusinessDetails", System.Reflection.Assembly.GetEntryAssembly());
        

        /// <summary>
        /// UI culture of the thread that creates the control, read once when the instance is built.
        /// </summary>
        private System.Globalization.CultureInfo Lang = Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// Cache behind BusinessTypeID, null until the property first queries the header table.
        /// </summary>
        private int? m_BusinessTypeID = null;
        /// <summary>
        /// Starts as the full startup path. SetDataBinding and copy_image cut it at the first
        /// "\bin", so X\bin\Debug becomes X. Repeating the cut leaves it unchanged, since the kept
        /// part contains no "\bin".
        /// </summary>
        private string strStartUpPath = Application.StartupPath;
        #endregion Private Variables               
        
        #region Contructors

        /// <summary>
        /// Builds only the designer layout, with no resource captions, tag or icon, unlike the
        /// overload below.
        /// </summary>
        public BusinessDetails()
        {
            InitializeComponent();
        }

        public BusinessDetails(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();

            // UpdateUI has to come first so that Caption is loaded when SetToControlType appends
            // it.
            UpdateUI();

            base.ControlType = controlType;
            // Replaces the Tag set in the designer with the text SetToControlType builds.
            SetToControlType(" ");

            // GetResource is inherited. The as cast means a resource that is not a Bitmap leaves
            // the background image null instead of throwing.
            pctIcon.BackgroundImage = GetResource("EVMENIA_BUSINESS_DETAILS") as Bitmap;
        }
        #endregion Contructors

        #region Action Type
        /// <summary>
        /// This screen always reports itself as no action. A value assigned from outside is
        /// replaced with None.
        /// </summary>
        protected override UIControlFactory.ActionType ActionType
        {
            get
            {
                return UIControlFactory.ActionType.None;
            }
            set
            {
                base.ActionType = UIControlFactory.ActionType.None;
            }
        }
        #endregion Action Type

        #region Information Mode
        /// <summary>
        /// Pinned to Edit both ways: reads always return Edit, and any assigned mode reaches the
        /// base as Edit. OnSaveDetails reads this property, so its result is ModifiedSuccessfully,
        /// ModificationFailed or None.
        /// </summary>
        public override CommonUtilities.Mode InformationMode
        {
            get
            {
                return CommonUtilities.Mode.Edit;
            }
            set
            {
                base.InformationMode = CommonUtilities.Mode.Edit;
            }
        }

        /// <summary>
        /// Only defers to the base. The control values are refilled by SetDataBinding, which
        /// OnChangeInformationMode reaches through GetDetails right after this call.
        /// </summary>
        public override void ClearFields()
        {
            base.ClearFields();
        }

        #endregion Information Mode

        #region Event Overrides
        /// <summary>
        /// New and Edit both clear the fields and reload from the store. Other modes keep what
        /// is on screen.
        /// </summary>
        protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
            // The base handler runs before the reload below.
            base.OnChangeInformationMode(mode);

            switch (mode)
            {
                case CommonUtilities.Mode.New:
                case CommonUtilities.Mode.Edit:
                    // lblDetailsName is not declared in this class; it receives the
                    // BusinessDetails1 resource text on every switch.
                    this.lblDetailsName.Text = BusinessDetails1;
                    // Clears and then reloads from the store on each switch to New or Edit, so any
                    // unsaved edits on screen are discarded.
                    ClearFields();
                    GetDetails();
                    break;
            }
        }

        /// <summary>
        /// Saves every loaded settings table in one call. A save only runs when tables arrived and
        /// m_DataTableIndex is positive and at least tables.Length - 1, which SetDataBinding
        /// guarantees by setting it to exactly that. The result depends on the mode: New gives
        /// SavedSuccessfully and Edit gives ModifiedSuccessfully. Any other mode leaves None even
        /// after a successful save.
        /// </summary>
        protected override CommonUtilities.ModeActionStatus OnSaveDetails(DataTable[] tables)
        {
            // Stays None when the guard below fails, for example with null or empty tables, so
            // nothing is saved or logged.
            CommonUtilities.ModeActionStatus returnStatus = CommonUtilities.ModeActionStatus.None;

            Exception exception = null;

            // Example: 24 tables bound by SetDataBinding leave m_DataTableIndex at 23, and 24 - 1
            // <= 23 lets the save run.
            if (tables != null && tables.Length > 0 && m_DataTableIndex > 0 && tables.Length - 1 <= m_DataTableIndex)
            {
                // One key for every table but one, each naming the ID column; 24 tables give 23
                // entries.
                string[] keys = new string[tables.Length - 1];
                for (int count = 0; count < tables.Length - 1; count++)
                {
                    keys[count] = "ID";
                }

                try
                {
                    // Dependencies is inherited and passed through unchanged. Any exception from
                    // the save is kept for the status and the log below rather than rethrown.
                    DBConnectivity.Save(tables, Dependencies, keys);
                }
                catch (DataException ex1)
                {
                    // Both catch clauses store the exception the same way, so the outcome does not
                    // depend on which one matched.
                    exception = ex1;
                }
                catch (Exception ex2)
                {
                    exception = ex2;
                }

                if (exception == null)
                {
                    if (this.InformationMode == CommonUtilities.Mode.New)
                    {
                        returnStatus = CommonUtilities.ModeActionStatus.SavedSuccessfully;
                    }
                    else if (this.InformationMode == CommonUtilities.Mode.Edit)
                    {
                        returnStatus = CommonUtilities.ModeActionStatus.ModifiedSuccessfully;
                    }

                    // Reached only after a save without an exception; a failed save skips this
                    // call.
                    base.RestApplicationSettings();                    
                }
                else
                {
                    // The failure is written to the log first, and the caller then sees only the
                    // failure status.
                    CommonUtilities.WriteLog(exception);
                    if (this.InformationMode == CommonUtilities.Mode.New)
                    {
                        returnStatus = CommonUtilities.ModeActionStatus.SaveFailed;
                    }
                    else if (this.InformationMode == CommonUtilities.Mode.Edit)
                    {
                        returnStatus = CommonUtilities.ModeActionStatus.ModificationFailed;
                    }
                }
                keys = null;
            }

            return returnStatus;
        }

        /// <summary>
        /// Copies the loaded tables into the controls. Table k+1 holds the k-th name in the
        /// GetDetails list: table 1 is the business name, 2 to 11 are the text values, 12 to 21 are
        /// the show flags, 22 is the logo path and 23 is the logo flag. Each table supplies its
        /// first row's ITEM_VALUE. All text values are filled before any flag. Setting the text
        /// raises Value_TextChanged, which sets that field's flag from whether it is empty.
        /// Applying the stored flags afterwards lets the saved choices win, so keep this order.
        /// </summary>
        protected override void SetDataBinding(DataTable[] tables)
        {
            // A null array is ignored entirely, and the controls, m_Tables and m_DataTableIndex
            // keep their previous state.
            if (tables != null)
            {
                this.m_Tables = tables;
                // Set to the last index, 23 for 24 tables, which is the value OnSaveDetails' guard
                // compares against.
                this.m_DataTableIndex = m_Tables.Length - 1;

                if (tables.Length > 0)
                {
                    // Each read takes row 0 of its table. Convert.ToString turns DBNull into an
                    // empty string, so a blank field saved as DBNull comes back as empty text.
                    txtBusinessName.Text = Convert.ToString(tables[1].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtBusinessName.Text = string.Empty;
                }

                if (tables.Length > 1)
                {
                    txtAddress1.Text = Convert.ToString(tables[2].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtAddress1.Text = string.Empty;
                }

                if (tables.Length > 2)
                {
                    txtAddress2.Text = Convert.ToString(tables[3].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtAddress2.Text = string.Empty;
                }

                if (tables.Length > 3)
                {
                    txtAddress3.Text = Convert.ToString(tables[4].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtAddress3.Text = string.Empty;
                }

                if (tables.Length > 4)
                {
                    txtAddress4.Text = Convert.ToString(tables[5].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtAddress4.Text = string.Empty;
                }

                if (tables.Length > 5)
                {
                    txtPostCode.Text = Convert.ToString(tables[6].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtPostCode.Text = string.Empty;
                }

                if (tables.Length > 6)
                {
                    txtTelephone.Text = Convert.ToString(tables[7].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtTelephone.Text = string.Empty;
                }

                if (tables.Length > 7)
                {
                    txtMobileNumber.Text = Convert.ToString(tables[8].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtMobileNumber.Text = string.Empty;
                }

                if (tables.Length > 8)
                {
                    txtFAX.Text = Convert.ToString(tables[9].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtFAX.Text = string.Empty;
                }

                if (tables.Length > 9)
                {
                    txtWebSite.Text = Convert.ToString(tables[10].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtWebSite.Text = string.Empty;
                }

                if (tables.Length > 10)
                {
                    txtEMail.Text = Convert.ToString(tables[11].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    txtEMail.Text = string.Empty;
                }

                if (tables.Length > 11)
                {
                    // Convert.ToBoolean accepts the bool values BusinessDetails_OnBeforeSave
                    // writes, and also text such as "True" or "False".
                    chkAddress1.Checked = Convert.ToBoolean(tables[12].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkAddress1.Checked = false;
                }

                if (tables.Length > 12)
                {
                    chkAddress2.Checked = Convert.ToBoolean(tables[13].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkAddress2.Checked = false;
                }

                if (tables.Length > 13)
                {
                    chkAddress3.Checked = Convert.ToBoolean(tables[14].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkAddress3.Checked = false;
                }

                if (tables.Length > 14)
                {
                    chkAddress4.Checked = Convert.ToBoolean(tables[15].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkAddress4.Checked = false;
                }

                if (tables.Length > 15)
                {
                    chkPostCode.Checked = Convert.ToBoolean(tables[16].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkPostCode.Checked = false;
                }

                // Flags run FAX, then telephone, then mobile, matching the names list in
                // GetDetails and the writes in BusinessDetails_OnBeforeSave. The text fields run
                // telephone, then mobile, then FAX.
                if (tables.Length > 16)
                {
                    chkFAX.Checked = Convert.ToBoolean(tables[17].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkFAX.Checked = false;
                }

                if (tables.Length > 17)
                {
                    chkTelephone.Checked = Convert.ToBoolean(tables[18].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkTelephone.Checked = false;
                }

                if (tables.Length > 18)
                {
                    chkMobileNumber.Checked = Convert.ToBoolean(tables[19].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkMobileNumber.Checked = false;
                }

                if (tables.Length > 19)
                {
                    chkWebSite.Checked = Convert.ToBoolean(tables[20].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkWebSite.Checked = false;
                }

                if (tables.Length > 20)
                {
                    chkEMail.Checked = Convert.ToBoolean(tables[21].Rows[0]["ITEM_VALUE"]);
                }
                else
                {
                    chkEMail.Checked = false;
                }

                if (tables.Length > 21)
                {
                    // An empty stored logo path skips this block, leaving txtPath and pctlogo
                    // untouched here.
                    if (Convert.ToString(tables[22].Rows[0]["ITEM_VALUE"])!="")
                     {
                          strStartUpPath = strStartUpPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];

                          // The stored value is relative, for example \Logo.jpg, so with root X
                          // the full path becomes X\Logo.jpg. Setting txtPath raises
                          // Value_TextChanged, which checks chkLogo before the stored flag is
                          // applied below.
                          txtPath.Text = strStartUpPath + Convert.ToString(tables[22].Rows[0]["ITEM_VALUE"]);

                          System.Drawing.Image img = null;
                          try
                          {

                              // The stream is closed as soon as the image is read. Any failure to
                              // open or decode the file clears txtPath and unchecks chkLogo.
                              System.IO.FileStream fs = new System.IO.FileStream(txtPath.Text, System.IO.FileMode.Open);
                              img = System.Drawing.Image.FromStream(fs);
                              fs.Close();
                              pctlogo.Image = img;
                          }
                          catch (Exception)
                          {
                              // Clearing txtPath here also makes the flag step below leave chkLogo
                              // unchecked.
                              txtPath.Text = string.Empty;
                              chkLogo.Checked = false;
                        
                          }
                     }
                    
                }
                else
                {
                    txtPath.Text = string.Empty;
                }

                if (tables.Length > 22)
                {
                    // The stored logo flag counts only when a path survived loading; an empty
                    // txtPath forces chkLogo off whatever is stored.
                    if (txtPath.Text != "")
                    {
                        chkLogo.Checked = Convert.ToBoolean(tables[23].Rows[0]["ITEM_VALUE"]);
                    }
                    else
                    {
                        chkLogo.Checked = false;
                    }
                    
                }
                else
                {
                    chkLogo.Checked = false;
                }
            }
        }

        protected override bool ValidDetails()
        {
            // Starts from the base result. The checks below can only turn it false, never true.
            bool isValid = base.ValidDetails();

            string message = string.Empty;

            // The message.Length == 0 test in each check makes the first failing check win, so at
            // most one message appears. Names made only of whitespace fail because of Trim.
            if (message.Length == 0 && txtBusinessName.Text.Trim().Length == 0)
            {
                message = enterbusinessname;
                txtBusinessName.Focus();
            }

            // E-mail is optional, and an empty box skips IsValidEMailAddress. The length test has
            // no Trim, so spaces alone count as text and are checked.
            if (message.Length == 0 && txtEMail.Text.Length > 0)
            {
                if (!IsValidEMailAddress(txtEMail.Text))
                {
                    message = validEMail;
                    txtEMail.Focus();
                }
            }

            // Focus has already moved to the failing field. The box is shown with this control as
            // owner and the localized OK text.
            if (message != null && message.Length > 0)
            {
                isValid = false;
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(this, message, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                MessageBoxManager.Unregister();
            }

            return isValid;
        }

        /// <summary>
        /// Does nothing here; reloading happens in OnChangeInformationMode.
        /// </summary>
        protected override void RefreshDetails()
        {
        }
        #endregion Event Overrides

        #region Private Methods
        /// <summary>
        /// Lazy and cached per instance. GetDetails reads it once for each of its 23 filters, and
        /// only the first read queries the database.
        /// </summary>
        private int? BusinessTypeID
        {
            get
            {
                if (!m_BusinessTypeID.HasValue)
                {
                    // One table, filtered by ITEM_ID = 'BUSINESS', with the filter passed in the
                    // slot named sortExpressionColumNames.
                    string[] tableNames = new string[] { "COMMON_ITEM_HEADER" };
                    string[][] keyColumnNames = new string[][] { new string[] { "ID" } };
                    String[][] sortExpressionColumNames =
                        new string[][] { new string[] { "ITEM_ID = 'BUSINESS'" } };

                    DataRequest eRequest = new DataRequest(
                        tableNames,
                        tableNames,
                        keyColumnNames,
                        null,
                        sortExpressionColumNames,
                        null,
                        false);

                    DataTable[] aux = GetDetails(eRequest);
                    // Reads the first column of the first row of aux[1]. An empty result throws at
                    // this point, and the cache stays null for the next read.
                    this.m_BusinessTypeID = Convert.ToInt32(aux[1].Rows[0][0]);
                    eRequest.Dispose();
                    aux = null;
                }

                return this.m_BusinessTypeID;
            }
        }
        #endregion Private Methods


        #region Button Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Both buttons only forward an action type; what Close and SaveAndClose do is decided
            // by the base.
            this.OnDoActionType(UIControlFactory.ActionType.Close);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            this.OnDoActionType(UIControlFactory.ActionType.SaveAndClose);
        }
        #endregion Button Events

        #region Form Events        
        private void BusinessDetails_OnBeforeSave(object sender, CancelEventArgs e)
        {
            // The writes reach index 23, so the bound array has to hold at least 24 tables. Arrays
            // of 25 or more skip the copy entirely.
            if (this.m_Tables != null && m_Tables.Length > 0 && m_Tables.Length<25)
            {
                // The name is stored as typed, even when blank; ValidDetails is what rejects a
                // blank name.
                this.m_Tables[1].Rows[0]["ITEM_VALUE"] = this.txtBusinessName.Text;

                // Blank or whitespace-only text is stored as DBNull, which SetDataBinding reads
                // back as an empty string. Non-blank text is stored without trimming.
                if (txtAddress1.Text.Trim().Length > 0)
                {
                    this.m_Tables[2].Rows[0]["ITEM_VALUE"] = this.txtAddress1.Text;
                }
                else
                {
                    this.m_Tables[2].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtAddress2.Text.Trim().Length > 0)
                {
                    this.m_Tables[3].Rows[0]["ITEM_VALUE"] = this.txtAddress2.Text;
                }
                else
                {
                    this.m_Tables[3].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtAddress3.Text.Trim().Length > 0)
                {
                    this.m_Tables[4].Rows[0]["ITEM_VALUE"] = this.txtAddress3.Text;
                }
                else
                {
                    this.m_Tables[4].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtAddress4.Text.Trim().Length > 0)
                {
                    this.m_Tables[5].Rows[0]["ITEM_VALUE"] = this.txtAddress4.Text;
                }
                else
                {
                    this.m_Tables[5].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtPostCode.Text.Trim().Length > 0)
                {
                    this.m_Tables[6].Rows[0]["ITEM_VALUE"] = this.txtPostCode.Text;
                }
                else
                {
                    this.m_Tables[6].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtTelephone.Text.Trim().Length > 0)
                {
                    this.m_Tables[7].Rows[0]["ITEM_VALUE"] = this.txtTelephone.Text;
                }
                else
                {
                    this.m_Tables[7].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtMobileNumber.Text.Trim().Length > 0)
                {
                    this.m_Tables[8].Rows[0]["ITEM_VALUE"] = this.txtMobileNumber.Text;
                }
                else
                {
                    this.m_Tables[8].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtFAX.Text.Trim().Length > 0)
                {
                    this.m_Tables[9].Rows[0]["ITEM_VALUE"] = this.txtFAX.Text;
                }
                else
                {
                    this.m_Tables[9].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtWebSite.Text.Trim().Length > 0)
                {
                    this.m_Tables[10].Rows[0]["ITEM_VALUE"] = this.txtWebSite.Text;
                }
                else
                {
                    this.m_Tables[10].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                if (txtEMail.Text.Trim().Length > 0)
                {
                    this.m_Tables[11].Rows[0]["ITEM_VALUE"] = this.txtEMail.Text;
                }
                else
                {
                    this.m_Tables[11].Rows[0]["ITEM_VALUE"] = DBNull.Value;
                }

                // Flags are stored as bool values whether or not their text field is empty.
                this.m_Tables[12].Rows[0]["ITEM_VALUE"] = this.chkAddress1.Checked;

                this.m_Tables[13].Rows[0]["ITEM_VALUE"] = this.chkAddress2.Checked;

                this.m_Tables[14].Rows[0]["ITEM_VALUE"] = this.chkAddress3.Checked;

                this.m_Tables[15].Rows[0]["ITEM_VALUE"] = this.chkAddress4.Checked;

                this.m_Tables[16].Rows[0]["ITEM_VALUE"] = this.chkPostCode.Checked;

                this.m_Tables[17].Rows[0]["ITEM_VALUE"] = this.chkFAX.Checked;

                this.m_Tables[18].Rows[0]["ITEM_VALUE"] = this.chkTelephone.Checked;

                this.m_Tables[19].Rows[0]["ITEM_VALUE"] = this.chkMobileNumber.Checked;

                this.m_Tables[20].Rows[0]["ITEM_VALUE"] = this.chkWebSite.Checked;

                this.m_Tables[21].Rows[0]["ITEM_VALUE"] = this.chkEMail.Checked;

                // The logo path row changes only when a file was picked and copied in this
                // session, because only copy_image fills the hidden txtDBPath. Otherwise the
                // earlier stored path stays.
                if (txtPath.Text.Trim().Length > 0 && txtDBPath.Text!="")
                {
                    this.m_Tables[22].Rows[0]["ITEM_VALUE"] = this.txtDBPath.Text;
                }

                // The logo flag is written on every save, even when the path row is left alone.
                this.m_Tables[23].Rows[0]["ITEM_VALUE"] = this.chkLogo.Checked;
                
            }
        }
        #endregion Form Events

        /// <summary>
        /// Shared by every text box, including the hidden txtDBPath and the read-only txtPath. An
        /// edit sets only the edited field's show flag: on when it has text, off when emptied.
        /// </summary>
        private void Value_TextChanged(object sender, EventArgs e)
        {
            // Every change marks the screen modified, including the changes SetDataBinding makes
            // while loading.
            this.SetModified();

            // Typing into txtFAX checks chkFAX, and clearing it unchecks it. txtBusinessName and
            // txtDBPath have no matching pair below, so a change to them only marks the screen
            // modified.
            if (sender == txtAddress1 && txtAddress1.Text != string.Empty)
            {
                chkAddress1.Checked = true;
            }
            else if (sender == txtAddress1)
            {
                chkAddress1.Checked = false;
            }

            if (sender == txtAddress2 && txtAddress2.Text != string.Empty)
            {
                chkAddress2.Checked = true;
            }
            else if (sender == txtAddress2)
            {
                chkAddress2.Checked = false;
            }

            if (sender == txtAddress3 && txtAddress3.Text != string.Empty)
            {
                chkAddress3.Checked = true;
            }
            else if (sender == txtAddress3)
            {
                chkAddress3.Checked = false;
            }

            if (sender == txtAddress4 && txtAddress4.Text != string.Empty)
            {
                chkAddress4.Checked = true;
            }
            else if (sender == txtAddress4)
            {
                chkAddress4.Checked = false;
            }

            if (sender == txtPostCode && txtPostCode.Text != string.Empty)
            {
                chkPostCode.Checked = true;
            }
            else if (sender == txtPostCode)
            {
                chkPostCode.Checked = false;
            }

            if (sender == txtMobileNumber && txtMobileNumber.Text != string.Empty)
            {
                chkMobileNumber.Checked = true;
            }
            else if (sender == txtMobileNumber)
            {
                chkMobileNumber.Checked = false;
            }


            if (sender == txtTelephone && txtTelephone.Text != string.Empty)
            {
                chkTelephone.Checked = true;
            }
            else if (sender == txtTelephone)
            {
                chkTelephone.Checked = false;
            }

            if (sender == txtFAX && txtFAX.Text != string.Empty)
            {
                chkFAX.Checked = true;
            }
            else if (sender == txtFAX)
            {
                chkFAX.Checked = false;
            }

            if (sender == txtWebSite && txtWebSite.Text != string.Empty)
            {
                chkWebSite.Checked = true;
            }
            else if (sender == txtWebSite)
            {
                chkWebSite.Checked = false;
            }

            if (sender == txtEMail && txtEMail.Text != string.Empty)
            {
                chkEMail.Checked = true;
            }
            else if (sender == txtEMail)
            {
                chkEMail.Checked = false;
            }

            // txtPath is read-only, so its changes come from Browse and SetDataBinding. A failed
            // logo load clears it, which unchecks chkLogo.
            if (sender == txtPath && txtPath.Text != string.Empty)
            {
                chkLogo.Checked = true;
            }
            else if (sender == txtPath)
            {
                chkLogo.Checked = false;
            }     
        }

        private void ShowOptions_CheckedChanged(object sender, EventArgs e)
        {
            // Flag toggles also mark the screen modified, including the toggles made by
            // Value_TextChanged and SetDataBinding.
            this.SetModified();
        }

        private void GetDetails()
        {

            // These names, the three arrays below and the filters are parallel: entry k of each
            // describes the same setting. Reordering one of them without the others shifts every
            // field in SetDataBinding and BusinessDetails_OnBeforeSave.
            String[] dataTableNames = new string[]
                        {
                            "BUSINESS_NAME",
                            "BUSINESS_ADDRESS1",
                            "BUSINESS_ADDRESS2",
                            "BUSINESS_ADDRESS3",
                            "BUSINESS_ADDRESS4",
                            "BUSINESS_POSTCODE",
                            "BUSINESS_TELEPHONE",
                            "BUSINESS_MOBILE",
                            "BUSINESS_FAX",
                            "BUSINESS_WEBSITE",
                            "BUSINESS_EMAIL",
                            "BUSINESS_SHOW_ADDRESS1",
                            "BUSINESS_SHOW_ADDRESS2",
                            "BUSINESS_SHOW_ADDRESS3",
                            "BUSINESS_SHOW_ADDRESS4",
                            "BUSINESS_SHOW_POSTCODE",
                            "BUSINESS_SHOW_FAX",
                            "BUSINESS_SHOW_TELEPHONE",
                            "BUSINESS_SHOW_MOBILE_NUMBER",
                            "BUSINESS_SHOW_WEB_SITE",
                            "BUSINESS_SHOW_EMAIL",
                            "BUSINESS_LOGO",
                            "BUSINESS_SHOW_LOGO"
                        };

            // Every setting comes from the same COMMON_ITEMS table, with one row per setting.
            String[] tableNames = new string[]
                        {   
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS",
                            "COMMON_ITEMS"
                        };

            // Each request names ID and ITEM_VALUE as its key columns.
            string[][] keyColumnNames = new string[][] 
            { 
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"},
                new string []{"ID", "ITEM_VALUE"}
            };

            // Each filter picks a row by header ID and NAME. With a BusinessTypeID of 7, the first
            // one reads ITEM_TYPE_HEADER_ID = 7 AND NAME = 'Business Name', so the NAME texts have
            // to match the stored rows exactly.
            String[][] sortExpressionColumNames = new String[][] {  new string[] 
                {string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Name'", this.BusinessTypeID)},
                      new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Address 1'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Address 2'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Address 3'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Address 4'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Address Post Code'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Telephone'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Mobile'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business FAX'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business Web Site'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Business E-Mail'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Business Address 1'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Business Address 2'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Business Address 3'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Business Address 4'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Post Code'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include FAX'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Telephone'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Mobile Number'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Web Site'", this.BusinessTypeID) },            
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Email'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Default Logo'", this.BusinessTypeID) },
                new string[] { string.Format("ITEM_TYPE_HEADER_ID = {0} AND NAME = 'Include Logo'", this.BusinessTypeID) }      
            
            };


            DataRequest eRequest = new DataRequest(
                dataTableNames,
                tableNames,
                keyColumnNames,
                null,
                sortExpressionColumNames,
                null,
                false);

            // The tables are bound at once. The request is disposed afterwards, and the tables
            // stay referenced through m_Tables.
            DataTable[] data = GetDetails(eRequest);
            SetDataBinding(data);
            data = null;
            eRequest.Dispose();
            tableNames = null;
            dataTableNames = null;
            keyColumnNames = null;
            sortExpressionColumNames = null;

        }

        private void pctIcon_Click(object sender, EventArgs e)
        {

        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            BuyClass1 buy = new BuyClass1();
            buy.buy();
        }

        private void SetToControlType(string controlCaption)
        {
            // With controlCaption " " and a Caption of "Business Details", Tag becomes " Business
            // Details".
            controlCaption += Caption;

            base.Tag = controlCaption;
        }

        private void BusinessDetails_Load(object sender, EventArgs e)
        {
            // Passes the inherited lblTrialDuration and the Buy Now link to meth1 on every load.
            DisableActivatebutton abc = new DisableActivatebutton();
            abc.meth1(lblTrialDuration, linkLabelBuy);

            // Built at load time, replacing the empty HelpNamespace set in the designer: the
            // startup path followed by \Help\businessdetails.htm.
            this.EvmeNiaHelpProvider.HelpNamespace=string.Format("{0}\\Help\\businessdetails.htm",Journey.GetStartUpPath1());
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Creates a fresh BuyClass1 on each click of the Buy Now link.
            BuyClass1 buy = new BuyClass1();
            buy.buy();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {

            OpenFileDialog OpenFileDia = new OpenFileDialog();
            // Only .jpg, .jpeg and .bmp names are offered. The dialog does not check the file
            // content.
            OpenFileDia.Filter = "Image Files(*.jpg; *.jpeg; *.bmp)|*.jpg; *.jpeg; *.bmp; ";
            
            if (OpenFileDia.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Setting txtPath first raises Value_TextChanged, which checks chkLogo even if
                    // copy_image then fails. Exceptions from both steps are swallowed here.
                    txtPath.Text= OpenFileDia.FileName;
                    copy_image();
                }
                catch (Exception)
                {
                }
               
            }

        }

        public void copy_image()
        {
            String img="";
            string[] image = null;
            // Nothing happens for an empty path.
            if (txtPath.Text != string.Empty)
            {
                try
                {

                    strStartUpPath = strStartUpPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];

                    img     = txtPath.Text;
                    // The extension is the text after the last dot. photo.v2.jpg splits into
                    // photo, v2 and jpg, len is 2, and the copy is named Logo.jpg.
                    image   = img.Split('.');
                    int len = image.Length - 1;
                    txtPath.Text = img;

                    System.Drawing.Image imgPicture = null;
                    // The picture is shown before the copy, so a failed copy still leaves the new
                    // image on screen.
                    System.IO.FileStream fs = new System.IO.FileStream(txtPath.Text, System.IO.FileMode.Open);
                    imgPicture = System.Drawing.Image.FromStream(fs);
                    fs.Close();
                    pctlogo.Image = imgPicture;
                    // Overwrites any existing Logo file with the same extension in the root
                    // folder. txtDBPath gets the relative form, such as \Logo.jpg, which
                    // SetDataBinding later prefixes with the root again.
                    File.Copy(img, strStartUpPath + @"\Logo." + image[len], true);
                    txtDBPath.Text = @"\Logo." + image[len];
                }
                catch (IOException)
                {
                    try
                    {
                        // An IOException triggers one retry. The current picture is disposed
                        // first, the same read, show and copy steps run again, and any failure of
                        // the retry is dropped without a message.
                        if (pctlogo.Image != null)
                        {
                            pctlogo.Image.Dispose();
                            pctlogo.Image = null;
                            pctlogo.Image = null;
                        }
                        strStartUpPath = strStartUpPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];

                        img = txtPath.Text;
                        image = img.Split('.');
                        int len = image.Length - 1;
                        txtPath.Text = img;

                        System.Drawing.Image imgPicture = null;
                        System.IO.FileStream fs = new System.IO.FileStream(txtPath.Text, System.IO.FileMode.Open);
                        imgPicture = System.Drawing.Image.FromStream(fs);
                        fs.Close();
                        pctlogo.Image = imgPicture;
                        File.Copy(img, strStartUpPath + @"\Logo." + image[len], true);
                        txtDBPath.Text = @"\Logo." + image[len];
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception)
                {
                    // Other errors, such as a file that cannot be decoded as an image, end with
                    // this fixed message.
                    MessageBox.Show("Choose correct file","EvmeNia");
                }
            }
        }
       
    }
}

/*
 * The constructor fixes the type's sequence row, type value and icons, and whether payment terms
 * or category is shown. Setting InformationMode clears the fields. OnChangeInformationMode then
 * shows the Add or Amend controls and loads data through GetDetails, which passes the returned
 * tables to SetDataBinding. SetDataBinding keeps those tables in m_Tables, with the contact
 * table's index in m_DataTableIndex, and they are shared by the save steps and the Update button.
 * The Save buttons go through BaseControl's OnDoActionType: the OnBeforeSave handler fills the
 * contact table, and OnSaveDetails writes every table with DBConnectivity.Save.
 */
#region NameSpaces

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;

using EvmeNia.Data;

#endregion

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// Adds and amends the contacts of one type: clients, suppliers, drivers or other contacts, as
    /// the ControlType it is opened with says. New gives an empty contact whose ID is the type's
    /// prefix followed by its sequence number. Any other mode lists the contacts of the type, and
    /// the one picked is loaded to be amended. The saved row goes back to the screen that opened
    /// this one, under this screen's ControlType.
    /// </summary>
    public class ContactDetails : BaseControl
    {
        #region "Fields"

        /// <summary>
        /// These are the message texts ValidDetails shows, read from the resources by UpdateUI.
        /// They stay null if UpdateUI's lookup throws before reaching them.
        /// </summary>
        public string SelectContact;
        public string EnterName;
        public string ValidEMail;

        /// <summary>
        /// Localized texts are looked up under the base name EvmeNia.Forms.ContactDetails in the
        /// entry assembly, not in the assembly that holds this class.
        /// </summary>
        private ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.ContactDetails", Assembly.GetEntryAssembly());

        /// <summary>
        /// Backing value of the InformationMode override, kept alongside the value passed on to the
        /// base setter.
        /// </summary>
        protected CommonUtilities.Mode m_InformationMode;

        /// <summary>
        /// Set from the ControlType: the INVOICE_SEQUENCE row of the type, its COMMON_ITEMS value
        /// under BUSINESS_CLIENT_TYPE ("Client", "Supplier", "Driver" or "Other") and its icons for
        /// adding and amending.
        /// </summary>
        private SequenceNumberType m_SequenceNumberType = SequenceNumberType.ClientID;
        /// <summary>
        /// The client settings are the defaults, so the parameterless constructor and any
        /// ControlType the switch does not name behave as the client screen.
        /// </summary>
        private string m_ContactType = "Client";
        /// <summary>
        /// Index 0 is the icon for New and index 1 the icon for every other mode.
        /// </summary>
        private string[] m_Icons = { "EVMENIA_ADD_CLIENT", "EVMENIA_AMEND_CLIENT" };

        #endregion

        #region "Constructor"

        /// <summary>
        /// Leaves the client defaults in place and calls neither UpdateUI nor the type switch.
        /// </summary>
        public ContactDetails()
        {
            InitializeComponent();
        }

        public ContactDetails(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();
            // UpdateUI only reads resources, so it can run before the switch, which changes only
            // the settings used later by the queries, titles and icons.
            UpdateUI();
            this.ControlType = controlType;
            // Client needs no case, because the field defaults already hold its sequence type,
            // type value and icons.
            switch (controlType)
            {
                case UIControlFactory.ControlType.SupplierContact:
                    m_SequenceNumberType = SequenceNumberType.SupplerID;
                    m_ContactType = "Supplier";
                    m_Icons = new string[] { "EVMENIA_ADD_SUPPLIER", "EVMENIA_AMEND_SUPPLIER" };
                    break;
                case UIControlFactory.ControlType.DriverContact:
                    m_SequenceNumberType = SequenceNumberType.DriverID;
                    m_ContactType = "Driver";
                    m_Icons = new string[] { "EVMENIA_ADD_DRIVER", "EVMENIA_AMEND_DRIVER" };
                    break;
                case UIControlFactory.ControlType.OtherContact:
                    m_SequenceNumberType = SequenceNumberType.OtherContactID;
                    m_ContactType = "Other";
                    m_Icons = new string[] { "ADD_CONTACT_ON", "AMEND_CONTACT_ON" };
                    break;
            }
            // Only a supplier has a default expense category, and only a client has payment terms
            // (Add Journey reads them when the client is picked).
            lblCategory.Visible = cmbCategory.Visible = controlType == UIControlFactory.ControlType.SupplierContact;
            // The payment terms and category controls share one spot on the panel, so at most one
            // pair is visible for any type; drivers and other contacts see neither.
            lblPaymentTerms.Visible = txtPaymentTerms.Visible = controlType == UIControlFactory.ControlType.ClientContact;
        }

        #endregion

        #region "Properties"

        public override CommonUtilities.Mode InformationMode
        {
            get
            {
                return this.m_InformationMode;
            }
            set
            {
                // Clearing happens before the mode changes, so values from the previous contact
                // never carry into the newly chosen mode.
                ClearFields();
                this.m_InformationMode = value;
                base.InformationMode = value;
            }
        }

        /// <summary>
        /// The contact ID prefix setting of this screen's contact type.
        /// </summary>
        protected string ContactIDPrefix
        {
            get
            {
                // Any sequence type not listed, including ClientID, falls back to the client
                // prefix. All four prefix values come from the base.
                switch (m_SequenceNumberType)
                {
                    case SequenceNumberType.SupplerID: return SupplierContactIDPrefix;
                    case SequenceNumberType.DriverID: return DriverContactIDPrefix;
                    case SequenceNumberType.OtherContactID: return OtherContactIDPrefix;
                    default: return ClientContactIDPrefix;
                }
            }
        }

        #endregion

        #region "Protected Methods"

        private void UpdateUI()
        {
            // A name missing from the resources returns null and leaves that text blank. If the
            // resource set itself cannot be found, the empty catch keeps the designer texts on
            // every label not yet reached and leaves the message fields null.
            try
            {
                lblSelectContact.Text = m_ResourceManager.GetString("lblSelectContact");
                lblClientID.Text = m_ResourceManager.GetString("lblClientID");
                lblTitle.Text = m_ResourceManager.GetString("lblTitle");
                lblFirstName.Text = m_ResourceManager.GetString("lblFirstName");
                lblLastName.Text = m_ResourceManager.GetString("lblLastName");
                lblCompanyName.Text = m_ResourceManager.GetString("lblCompanyName");
                lblAddress.Text = m_ResourceManager.GetString("lblAddress");
                lblPostCode.Text = m_ResourceManager.GetString("lblPostCode");
                lblTelephone.Text = m_ResourceManager.GetString("lblTelephone");
                lblMobile.Text = m_ResourceManager.GetString("lblMobile");
                lblFax.Text = m_ResourceManager.GetString("lblFax");
                lblEMail.Text = m_ResourceManager.GetString("lblEMail");
                lblPaymentTerms.Text = m_ResourceManager.GetString("lblPaymentTerms");
                lblCategory.Text = m_ResourceManager.GetString("lblCategory");
                chkInactive.Text = m_ResourceManager.GetString("chkInactive");
                btnSaveAndNew.Text = m_ResourceManager.GetString("btnSaveAndNew");
                btnSaveAndClose.Text = m_ResourceManager.GetString("btnSaveAndClose");
                btnClear.Text = m_ResourceManager.GetString("btnClear");
                btnUpdate.Text = m_ResourceManager.GetString("btnUpdate");
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
                SelectContact = m_ResourceManager.GetString("SelectContact");
                EnterName = m_ResourceManager.GetString("EnterName");
                ValidEMail = m_ResourceManager.GetString("ValidEMail");
            }
            catch (Exception)
            {
            }
        }

        public override void ClearFields()
        {
            // Reset runs after the base clearing and empties the text boxes, title, category and
            // Inactive box, but not the contact list.
            base.ClearFields();
            Reset();
        }

        /// <summary>
        /// New shows an empty contact. Any other mode (the menu's Amend sends Read) shows the list
        /// of this type's contacts to pick the one to amend.
        /// </summary>
        protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
            base.OnChangeInformationMode(mode);
            bool blnNew = mode == CommonUtilities.Mode.New;

            // The resource key joins the mode word and the type value, for example AddSupplier or
            // AmendDriver, and the same title also goes into Tag.
            this.Tag = lblDetailsName.Text = m_ResourceManager.GetString((blnNew ? "Add" : "Amend") + m_ContactType);
            pctIcon.BackgroundImage = GetResource(m_Icons[blnNew ? 0 : 1]) as Bitmap;
            // Clear and Update sit at the same spot, so these two lines make sure only one of them
            // shows.
            btnSaveAndNew.Visible = btnSaveAndClose.Visible = btnClear.Visible = blnNew;
            lblSelectContact.Visible = cmbSelectContact.Visible = btnUpdate.Visible = !blnNew;
            if (!blnNew)
            {
                // The list is filled before GetDetails(null), so the Amend screen opens with
                // nothing picked and an empty contact.
                FillContactsList();
            }
            // Even in Amend mode this loads an empty contact, so the lists and the sequence row
            // are bound while the fields stay empty until a contact is picked.
            GetDetails(null);
        }

        protected override CommonUtilities.ModeActionStatus OnSaveDetails(DataTable[] tables)
        {
            CommonUtilities.ModeActionStatus status = CommonUtilities.ModeActionStatus.None;
            // Nothing is saved, and None is returned, when there are no tables or when the contact
            // table index lies outside them.
            if (tables != null && tables.Length > 0 && m_DataTableIndex > 0 && m_DataTableIndex < tables.Length)
            {
                // There is one identity column name for each table after the first; six tables
                // give five entries, all ID.
                string[] identityColumns = new string[tables.Length - 1];
                for (int i = 0; i < tables.Length - 1; i++)
                {
                    identityColumns[i] = "ID";
                }
                Exception exception = null;
                try
                {
                    DBConnectivity.Save(tables, null, identityColumns);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }

                // The mode picks the pair of statuses: a new contact gives SavedSuccessfully or
                // SaveFailed, and an amended one gives ModifiedSuccessfully or ModificationFailed.
                bool blnNew = InformationMode == CommonUtilities.Mode.New;
                if (exception == null)
                {
                    status = blnNew ? CommonUtilities.ModeActionStatus.SavedSuccessfully : CommonUtilities.ModeActionStatus.ModifiedSuccessfully;
                }
                else
                {
                    // The failure is logged to error.log and reported as a status instead of being
                    // thrown.
                    CommonUtilities.WriteLog(exception);
                    status = blnNew ? CommonUtilities.ModeActionStatus.SaveFailed : CommonUtilities.ModeActionStatus.ModificationFailed;
                }
            }
            return status;
        }

        public override void Reset()
        {
            // Covers every text box in the panel, txtClientID included, but no control placed
            // outside the panel.
            foreach (Control control in pnlBackImage.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = string.Empty;
                }
            }
            // An index of -1 shows no title and no category, and OnBeforeSave turns that into
            // DBNull.
            cmbTitle.SelectedIndex = cmbCategory.SelectedIndex = -1;
            chkInactive.Checked = false;
        }

        #region Event Attachment

        /// <summary>
        /// Every field the user types in or picks marks the contact modified.
        /// </summary>
        public override void AttachEvents()
        {
            base.AttachEvents();
            // Only tagged controls are hooked, so filling the untagged txtClientID never marks the
            // contact modified.
            foreach (Control control in pnlBackImage.Controls)
            {
                if (control.Tag != null)
                {
                    control.TextChanged += new EventHandler(Modification_ValueChanged);
                }
            }
            this.txtPaymentTerms.KeyPress += new KeyPressEventHandler(this.IsIntergerNumber_KeyPress);
            this.cmbTitle.SelectedIndexChanged += new EventHandler(Modification_ValueChanged);
            this.cmbCategory.SelectedIndexChanged += new EventHandler(Modification_ValueChanged);
            this.chkInactive.CheckedChanged += new EventHandler(Modification_ValueChanged);
        }

        public override void DetachEvents()
        {
            base.DetachEvents();
            foreach (Control control in pnlBackImage.Controls)
            {
                if (control.Tag != null)
                {
                    // Removing with a new delegate works because delegates to the same method on
                    // the same instance compare equal.
                    control.TextChanged -= new EventHandler(Modification_ValueChanged);
                }
            }
            this.txtPaymentTerms.KeyPress -= new KeyPressEventHandler(this.IsIntergerNumber_KeyPress);
            this.cmbTitle.SelectedIndexChanged -= new EventHandler(Modification_ValueChanged);
            this.cmbCategory.SelectedIndexChanged -= new EventHandler(Modification_ValueChanged);
            this.chkInactive.CheckedChanged -= new EventHandler(Modification_ValueChanged);
        }

        #endregion

        /// <summary>
        /// Tables: 1 the contact type, 2 titles, 3 supplier categories, 4 the type's sequence row, 5
        /// the contact (empty for a new one). Each text box's Tag names its CONTACTS column.
        /// </summary>
        protected override void SetDataBinding(DataTable[] tables)
        {
            base.SetDataBinding(tables);
            // With fewer than six tables the method returns before touching the fields or
            // m_Tables.
            if (tables == null || tables.Length < 6)
            {
                return;
            }
            m_Tables = tables;
            // The contact table is always the last one, so its index is 5 when exactly six tables
            // come back.
            m_DataTableIndex = tables.Length - 1;
            cmbTitle.DataSource = tables[2];
            cmbCategory.DataSource = tables[3];
            // Binding a DataSource selects its first item, and -1 undoes that so no title or
            // category appears chosen.
            cmbTitle.SelectedIndex = cmbCategory.SelectedIndex = -1;

            if (tables[5].Rows.Count == 0)
            {
                if (InformationMode == CommonUtilities.Mode.New)
                {
                    // The ID shown here is only a preview: prefix CL with CURRENT_SEQUENCE 12
                    // shows CL12, and the sequence moves on only when OnBeforeSave runs.
                    txtClientID.Text = ContactIDPrefix + Convert.ToString(tables[4].Rows[0]["CURRENT_SEQUENCE"]);
                }
                // In any other mode, an empty contact table leaves all fields blank.
                return;
            }
            DataRow row = tables[5].Rows[0];
            // CLIENT_ID has no tagged box, so it is set here by hand.
            txtClientID.Text = Convert.ToString(row["CLIENT_ID"]);
            foreach (Control control in pnlBackImage.Controls)
            {
                if (control is TextBox && control.Tag != null)
                {
                    // Each Tag must name a CONTACTS column, or the DataRow indexer throws.
                    control.Text = Convert.ToString(row[(string)control.Tag]);
                }
            }
            // A null title or category keeps the -1 selection made above.
            if (row["TITLE_ID"] != DBNull.Value)
            {
                cmbTitle.SelectedValue = row["TITLE_ID"];
            }
            if (row["CATEGORY_ID"] != DBNull.Value)
            {
                cmbCategory.SelectedValue = row["CATEGORY_ID"];
            }
            // A null INACTIVE value reads as active.
            chkInactive.Checked = row["INACTIVE"] != DBNull.Value && Convert.ToBoolean(row["INACTIVE"]);
        }

        /// <summary>
        /// A contact needs a name: a first name, a last name or a company name. An amended one must
        /// have been picked first, and an e-mail address given must be well formed.
        /// </summary>
        protected override bool ValidDetails()
        {
            string text = null;
            Control control = null;
            // The checks run in this order and stop at the first failure, so only one message is
            // shown and only one field gets focus.
            if (InformationMode != CommonUtilities.Mode.New && cmbSelectContact.SelectedIndex < 0)
            {
                text = SelectContact;
                control = cmbSelectContact;
            }
            else if ((txtFirstName.Text + txtLastName.Text + txtCompanyName.Text).Trim().Length == 0)
            {
                // All three names empty or blank fail; for example, "  " + "" + "" trims to "".
                // Focus then goes to the last name box.
                text = EnterName;
                control = txtLastName;
            }
            else if (!IsValidEMailAddress(txtEMail.Text.Trim()))
            {
                text = ValidEMail;
                control = txtEMail;
            }
            if (control != null)
            {
                control.Focus();
                MessageBox.Show(this, text, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        #endregion

        #region "Private Methods"

        private void Modification_ValueChanged(object sender, EventArgs e)
        {
            SetModified();
        }

        /// <summary>
        /// Copies the fields into the contact row. A new contact gets its type and its ID, the
        /// prefix followed by the type's sequence number, and the sequence moves on in the same
        /// save. For example, prefix "CL" and sequence 12 give "CL12" and leave the sequence at 13.
        /// </summary>
        private void ContactDetails_OnBeforeSave(object sender, CancelEventArgs e)
        {
            // Without bound tables there is nothing to copy into, so the handler returns without
            // setting Cancel.
            if (m_Tables == null || m_DataTableIndex <= 0 || m_DataTableIndex >= m_Tables.Length)
            {
                return;
            }
            DataTable table = m_Tables[m_DataTableIndex];
            // An empty contact table means a new contact. Its row is built here once, so a later
            // pass finds Rows[0] and only copies fields.
            if (table.Rows.Count == 0)
            {
                DataRow newRow = table.NewRow();
                long sequence = Convert.ToInt64(m_Tables[4].Rows[0]["CURRENT_SEQUENCE"]);
                newRow["CLIENT_ID"] = ContactIDPrefix + sequence;
                newRow["CONTACT_TYPE_ID"] = m_Tables[1].Rows[0]["ID"];
                m_Tables[4].Rows[0]["CURRENT_SEQUENCE"] = sequence + 1;
                table.Rows.Add(newRow);
            }
            DataRow row = table.Rows[0];
            foreach (Control control in pnlBackImage.Controls)
            {
                if (control is TextBox && control.Tag != null)
                {
                    // Blank or whitespace text is stored as DBNull, not as an empty string. Hidden
                    // boxes, such as payment terms on a supplier, are empty and so are stored as
                    // DBNull.
                    row[(string)control.Tag] = control.Text.Trim().Length > 0 ? (object)control.Text.Trim() : DBNull.Value;
                }
            }
            // An unpicked title or category, including the category hidden on non-supplier
            // screens, is stored as DBNull.
            row["TITLE_ID"] = cmbTitle.SelectedIndex < 0 ? DBNull.Value : cmbTitle.SelectedValue;
            row["CATEGORY_ID"] = cmbCategory.SelectedIndex < 0 ? DBNull.Value : cmbCategory.SelectedValue;
            row["INACTIVE"] = chkInactive.Checked;
        }

        /// <summary>
        /// Loads the picked contact, unmodified, for amending.
        /// </summary>
        private void cmbSelectContact_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user's pick, not when FillContactsList sets
            // the DataSource or SelectedIndex in code, so filling the list never loads a contact
            // here.
            if (cmbSelectContact.SelectedIndex > -1)
            {
                ClearFields();
                GetDetails(Convert.ToInt32(cmbSelectContact.SelectedValue));
                // Handlers are attached only after the picked contact has been filled in.
                AttachEvents();
            }
        }

        private void btnSaveAndNew_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.SaveAndNew);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.SaveAndClose);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.Reset);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.Close);
        }

        /// <summary>
        /// Saves the amended contact, sends it back to the screen that opened this one and closes.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Only a successful amendment sends the row and closes; otherwise the screen stays
            // open with the entered values.
            if (OnDoActionType(UIControlFactory.ActionType.Amend) == CommonUtilities.ModeActionStatus.ModifiedSuccessfully)
            {
                // Rows[0] of the contact table is the row just saved, and the receiving screen
                // tells it apart by this screen's ControlType.
                OnSendInformationEvent(this.ControlType, false, m_Tables[m_DataTableIndex].Rows[0], null);
                OnDoActionType(UIControlFactory.ActionType.Close);
            }
        }

        /// <summary>
        /// The contacts of this type, inactive ones included, by name.
        /// </summary>
        private void FillContactsList()
        {
            string[] TableNames = { "CONTACTS_LIST" };
            string[] ObjectNames = { "CONTACTS AS C INNER JOIN COMMON_ITEMS AS ITEMS ON C.CONTACT_TYPE_ID = ITEMS.ID" };
            // In Access SQL, + with a Null gives Null, so the comma appears only when both names
            // exist. Smith, John and Acme give "Smith, John (Acme)"; a contact with only the
            // company Acme gives " (Acme)", which is trimmed to "(Acme)".
            string[][] Columns ={
                new string[]{"C.ID AS ID", "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS CONTACT_NAME"}
            };
            // m_ContactType is one of the values set in the constructor, inserted into the
            // criterion as quoted text.
            string[][] Criteria ={
                new string[]{string.Format("ITEMS.ITEM_VALUE = '{0}'", m_ContactType)}
            };
            // Sorts by the second column, CONTACT_NAME.
            string[][] OrderColumns ={
                new string[]{"2"}
            };

            using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, OrderColumns, false))
            {
                DataTable[] tables = this.GetDetails(dataRequest);
                // tables[1] is the CONTACTS_LIST result, the first table requested, and
                // SelectedIndex -1 keeps nothing picked.
                cmbSelectContact.DataSource = tables[1];
                cmbSelectContact.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Loads the lists, the type's sequence row and one contact, or with no ID an empty contact
        /// table that still carries the columns a new contact is built on.
        /// </summary>
        private void GetDetails(int? intContactID)
        {
            string[] TableNames =
            {
                "CONTACT_TYPE_TABLE",
                "TITLES_TABLE",
                "SUPPLIER_CATEGORY_TABLE",
                "CONTACT_SEQUENCE_TABLE",
                "CONTACTS"
            };

            string[] ObjectNames ={
                "COMMON_ITEMS AS ITEMS INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID",
                "COMMON_ITEMS AS ITEMS INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID",
                "COMMON_ITEMS AS ITEMS INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID",
                "INVOICE_SEQUENCE",
                "CONTACTS"
            };

            string[][] Columns ={
                new string[]{"ITEMS.ID AS ID"},
                new string[]{"ITEMS.ID AS ID", "ITEMS.ITEM_VALUE AS TITLE"},
                new string[]{"ITEMS.ID AS ID", "ITEMS.ITEM_VALUE AS CATEGORY"},
                new string[]{"*"},
                new string[]{"*"}
            };

            // The criteria line up with TableNames by position. The sequence row is the
            // INVOICE_SEQUENCE row whose ID equals the numeric value of m_SequenceNumberType. With
            // no contact ID, ID IS NULL returns the empty table that still has the CONTACTS
            // columns.
            string[][] Criteria ={
                new string[]{string.Format("HEADER.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND ITEMS.ITEM_VALUE = '{0}'", m_ContactType)},
                new string[]{"HEADER.ITEM_ID = 'TITLE'"},
                new string[]{"HEADER.ITEM_ID = 'SUPPLIER_CATEGORY'"},
                new string[]{string.Format("ID = {0}", (int)m_SequenceNumberType)},
                new string[]{intContactID.HasValue ? string.Format("ID = {0}", intContactID) : "ID IS NULL"}
            };

            // Titles and categories sort by their second column, the value shown, and the other
            // tables are not sorted.
            string[][] OrderColumns ={
                null,
                new string[]{"2"},
                new string[]{"2"},
                null,
                null
            };

            using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, OrderColumns, false))
            {
                // Every load ends in SetDataBinding, which replaces m_Tables.
                SetDataBinding(this.GetDetails(dataRequest));
            }
        }

        private void ContactDetails_Load(object sender, EventArgs e)
        {
            // Runs on each Load of the screen and hands the trial label and the Buy link to
            // DisableActivatebutton.meth1.
            DisableActivatebutton objdisable = new DisableActivatebutton();
            objdisable.meth1(lblTrialDuration, linkLabelBuy);
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the buy page through BuyClass1, which starts it with Process.Start.
            BuyClass1 objClass = new BuyClass1();
            objClass.buy();
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Reset clears every TextBox in this panel. SetDataBinding and OnBeforeSave read and write
        /// the tagged ones, using the Tag as the CONTACTS column name, so a new field is saved only
        /// if it sits in this panel with a Tag.
        /// </summary>
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.Label lblSelectContact;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPostCode;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label lblEMail;
        private System.Windows.Forms.Label lblPaymentTerms;
        private System.Windows.Forms.Label lblCategory;
        /// <summary>
        /// This box is read-only and untagged: it shows the ID but is never copied back, and a new
        /// contact's ID comes from the sequence in OnBeforeSave.
        /// </summary>
        private System.Windows.Forms.TextBox txtClientID;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtPostCode;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtEMail;
        /// <summary>
        /// MaxLength 4 limits payment terms to four characters, which is at most 9999 days if only
        /// digits pass the key filter.
        /// </summary>
        private System.Windows.Forms.TextBox txtPaymentTerms;
        /// <summary>
        /// DisplayMember and ValueMember match the CONTACT_NAME and ID aliases of FillContactsList,
        /// and SelectedValue is the ID passed to GetDetails.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSelectContact;
        private System.Windows.Forms.ComboBox cmbTitle;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.CheckBox chkInactive;
        private System.Windows.Forms.Button btnSaveAndNew;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel linkLabelBuy;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pctIcon is not created here; it comes from the base and is only initialized and layered.
        /// The SetChildIndex calls leave linkLabelBuy frontmost, then pctIcon, then the panel.
        /// Controls that share a spot, such as Clear and Update and the category and payment terms
        /// pairs, rely on the visibility set elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.lblSelectContact = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPostCode = new System.Windows.Forms.Label();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.lblFax = new System.Windows.Forms.Label();
            this.lblEMail = new System.Windows.Forms.Label();
            this.lblPaymentTerms = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.txtPaymentTerms = new System.Windows.Forms.TextBox();
            this.cmbSelectContact = new System.Windows.Forms.ComboBox();
            this.cmbTitle = new System.Windows.Forms.ComboBox();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.chkInactive = new System.Windows.Forms.CheckBox();
            this.btnSaveAndNew = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.Controls.Add(this.lblSelectContact);
            this.pnlBackImage.Controls.Add(this.lblClientID);
            this.pnlBackImage.Controls.Add(this.lblTitle);
            this.pnlBackImage.Controls.Add(this.lblFirstName);
            this.pnlBackImage.Controls.Add(this.lblLastName);
            this.pnlBackImage.Controls.Add(this.lblCompanyName);
            this.pnlBackImage.Controls.Add(this.lblAddress);
            this.pnlBackImage.Controls.Add(this.lblPostCode);
            this.pnlBackImage.Controls.Add(this.lblTelephone);
            this.pnlBackImage.Controls.Add(this.lblMobile);
            this.pnlBackImage.Controls.Add(this.lblFax);
            this.pnlBackImage.Controls.Add(this.lblEMail);
            this.pnlBackImage.Controls.Add(this.lblPaymentTerms);
            this.pnlBackImage.Controls.Add(this.lblCategory);
            this.pnlBackImage.Controls.Add(this.txtClientID);
            this.pnlBackImage.Controls.Add(this.txtFirstName);
            this.pnlBackImage.Controls.Add(this.txtLastName);
            this.pnlBackImage.Controls.Add(this.txtCompanyName);
            this.pnlBackImage.Controls.Add(this.txtAddress1);
            this.pnlBackImage.Controls.Add(this.txtAddress2);
            this.pnlBackImage.Controls.Add(this.txtAddress3);
            this.pnlBackImage.Controls.Add(this.txtAddress4);
            this.pnlBackImage.Controls.Add(this.txtPostCode);
            this.pnlBackImage.Controls.Add(this.txtTelephone);
            this.pnlBackImage.Controls.Add(this.txtMobile);
            this.pnlBackImage.Controls.Add(this.txtFax);
            this.pnlBackImage.Controls.Add(this.txtEMail);
            this.pnlBackImage.Controls.Add(this.txtPaymentTerms);
            this.pnlBackImage.Controls.Add(this.cmbSelectContact);
            this.pnlBackImage.Controls.Add(this.cmbTitle);
            this.pnlBackImage.Controls.Add(this.cmbCategory);
            this.pnlBackImage.Controls.Add(this.chkInactive);
            this.pnlBackImage.Controls.Add(this.btnSaveAndNew);
            this.pnlBackImage.Controls.Add(this.btnSaveAndClose);
            this.pnlBackImage.Controls.Add(this.btnClear);
            this.pnlBackImage.Controls.Add(this.btnUpdate);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Location = new System.Drawing.Point(0, 110);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(733, 542);
            this.pnlBackImage.TabIndex = 40;
            // 
            // lblSelectContact
            // 
            this.lblSelectContact.AutoSize = true;
            this.lblSelectContact.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectContact.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectContact.Location = new System.Drawing.Point(35, 20);
            this.lblSelectContact.Name = "lblSelectContact";
            this.lblSelectContact.Size = new System.Drawing.Size(98, 15);
            this.lblSelectContact.TabIndex = 0;
            this.lblSelectContact.Text = "Select Contact";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.BackColor = System.Drawing.Color.Transparent;
            this.lblClientID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.Location = new System.Drawing.Point(35, 48);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(68, 15);
            this.lblClientID.TabIndex = 2;
            this.lblClientID.Text = "Contact ID";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(35, 76);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(31, 15);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Title";
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.BackColor = System.Drawing.Color.Transparent;
            this.lblFirstName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstName.Location = new System.Drawing.Point(35, 104);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(68, 15);
            this.lblFirstName.TabIndex = 6;
            this.lblFirstName.Text = "First Name";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.BackColor = System.Drawing.Color.Transparent;
            this.lblLastName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastName.Location = new System.Drawing.Point(35, 132);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(67, 15);
            this.lblLastName.TabIndex = 8;
            this.lblLastName.Text = "Last Name";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompanyName.Location = new System.Drawing.Point(35, 160);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(95, 15);
            this.lblCompanyName.TabIndex = 10;
            this.lblCompanyName.Text = "Company Name";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(35, 188);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(52, 15);
            this.lblAddress.TabIndex = 12;
            this.lblAddress.Text = "Address";
            // 
            // lblPostCode
            // 
            this.lblPostCode.AutoSize = true;
            this.lblPostCode.BackColor = System.Drawing.Color.Transparent;
            this.lblPostCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostCode.Location = new System.Drawing.Point(35, 300);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(63, 15);
            this.lblPostCode.TabIndex = 20;
            this.lblPostCode.Text = "Post Code";
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.BackColor = System.Drawing.Color.Transparent;
            this.lblTelephone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelephone.Location = new System.Drawing.Point(35, 328);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(65, 15);
            this.lblTelephone.TabIndex = 22;
            this.lblTelephone.Text = "Telephone";
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.BackColor = System.Drawing.Color.Transparent;
            this.lblMobile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobile.Location = new System.Drawing.Point(35, 356);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(91, 15);
            this.lblMobile.TabIndex = 24;
            this.lblMobile.Text = "Mobile Number";
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.BackColor = System.Drawing.Color.Transparent;
            this.lblFax.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFax.Location = new System.Drawing.Point(35, 384);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(26, 15);
            this.lblFax.TabIndex = 26;
            this.lblFax.Text = "Fax";
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.BackColor = System.Drawing.Color.Transparent;
            this.lblEMail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMail.Location = new System.Drawing.Point(35, 412);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(42, 15);
            this.lblEMail.TabIndex = 28;
            this.lblEMail.Text = "E-Mail";
            // 
            // lblPaymentTerms
            // 
            this.lblPaymentTerms.AutoSize = true;
            this.lblPaymentTerms.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentTerms.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentTerms.Location = new System.Drawing.Point(35, 440);
            this.lblPaymentTerms.Name = "lblPaymentTerms";
            this.lblPaymentTerms.Size = new System.Drawing.Size(133, 15);
            this.lblPaymentTerms.TabIndex = 30;
            this.lblPaymentTerms.Text = "Payment Terms (days)";
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblCategory.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(35, 440);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(108, 15);
            this.lblCategory.TabIndex = 30;
            this.lblCategory.Text = "Expense Category";
            // 
            // txtClientID
            // 
            this.txtClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientID.Location = new System.Drawing.Point(221, 46);
            this.txtClientID.MaxLength = 50;
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.ReadOnly = true;
            this.txtClientID.Size = new System.Drawing.Size(120, 21);
            this.txtClientID.TabIndex = 3;
            this.txtClientID.TabStop = false;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstName.Location = new System.Drawing.Point(221, 102);
            this.txtFirstName.MaxLength = 50;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(249, 21);
            this.txtFirstName.TabIndex = 7;
            this.txtFirstName.Tag = "FIRST_NAME";
            // 
            // txtLastName
            // 
            this.txtLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastName.Location = new System.Drawing.Point(221, 130);
            this.txtLastName.MaxLength = 50;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(249, 21);
            this.txtLastName.TabIndex = 9;
            this.txtLastName.Tag = "LAST_NAME";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCompanyName.Location = new System.Drawing.Point(221, 158);
            this.txtCompanyName.MaxLength = 50;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(369, 21);
            this.txtCompanyName.TabIndex = 11;
            this.txtCompanyName.Tag = "COMPANY_NAME";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.Location = new System.Drawing.Point(221, 186);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(369, 21);
            this.txtAddress1.TabIndex = 13;
            this.txtAddress1.Tag = "ADDRESS_1";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new System.Drawing.Point(221, 214);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(369, 21);
            this.txtAddress2.TabIndex = 15;
            this.txtAddress2.Tag = "ADDRESS_2";
            // 
            // txtAddress3
            // 
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.Location = new System.Drawing.Point(221, 242);
            this.txtAddress3.MaxLength = 50;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(369, 21);
            this.txtAddress3.TabIndex = 17;
            this.txtAddress3.Tag = "ADDRESS_3";
            // 
            // txtAddress4
            // 
            this.txtAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4.Location = new System.Drawing.Point(221, 270);
            this.txtAddress4.MaxLength = 50;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(369, 21);
            this.txtAddress4.TabIndex = 19;
            this.txtAddress4.Tag = "ADDRESS_4";
            // 
            // txtPostCode
            // 
            this.txtPostCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPostCode.Location = new System.Drawing.Point(221, 298);
            this.txtPostCode.MaxLength = 50;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(120, 21);
            this.txtPostCode.TabIndex = 21;
            this.txtPostCode.Tag = "POST_CODE";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelephone.Location = new System.Drawing.Point(221, 326);
            this.txtTelephone.MaxLength = 50;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(160, 21);
            this.txtTelephone.TabIndex = 23;
            this.txtTelephone.Tag = "TELEPHONE";
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobile.Location = new System.Drawing.Point(221, 354);
            this.txtMobile.MaxLength = 50;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(160, 21);
            this.txtMobile.TabIndex = 25;
            this.txtMobile.Tag = "MOBILE_NUMBER";
            // 
            // txtFax
            // 
            this.txtFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new System.Drawing.Point(221, 382);
            this.txtFax.MaxLength = 50;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(160, 21);
            this.txtFax.TabIndex = 27;
            this.txtFax.Tag = "FAX";
            // 
            // txtEMail
            // 
            this.txtEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMail.Location = new System.Drawing.Point(221, 410);
            this.txtEMail.MaxLength = 50;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(249, 21);
            this.txtEMail.TabIndex = 29;
            this.txtEMail.Tag = "E_MAIL";
            // 
            // txtPaymentTerms
            // 
            this.txtPaymentTerms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPaymentTerms.Location = new System.Drawing.Point(221, 438);
            this.txtPaymentTerms.MaxLength = 4;
            this.txtPaymentTerms.Name = "txtPaymentTerms";
            this.txtPaymentTerms.Size = new System.Drawing.Size(50, 21);
            this.txtPaymentTerms.TabIndex = 31;
            this.txtPaymentTerms.Tag = "PAYMENT_TERMS";
            // 
            // cmbSelectContact
            // 
            this.cmbSelectContact.DisplayMember = "CONTACT_NAME";
            this.cmbSelectContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelectContact.FormattingEnabled = true;
            this.cmbSelectContact.Location = new System.Drawing.Point(221, 17);
            this.cmbSelectContact.Name = "cmbSelectContact";
            this.cmbSelectContact.Size = new System.Drawing.Size(369, 23);
            this.cmbSelectContact.TabIndex = 1;
            this.cmbSelectContact.ValueMember = "ID";
            this.cmbSelectContact.SelectionChangeCommitted += new System.EventHandler(this.cmbSelectContact_SelectionChangeCommitted);
            // 
            // cmbTitle
            // 
            this.cmbTitle.DisplayMember = "TITLE";
            this.cmbTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTitle.FormattingEnabled = true;
            this.cmbTitle.Location = new System.Drawing.Point(221, 73);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Size = new System.Drawing.Size(100, 23);
            this.cmbTitle.TabIndex = 5;
            this.cmbTitle.ValueMember = "ID";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DisplayMember = "CATEGORY";
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(221, 437);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(249, 23);
            this.cmbCategory.TabIndex = 31;
            this.cmbCategory.ValueMember = "ID";
            // 
            // chkInactive
            // 
            this.chkInactive.AutoSize = true;
            this.chkInactive.BackColor = System.Drawing.Color.Transparent;
            this.chkInactive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInactive.Location = new System.Drawing.Point(221, 466);
            this.chkInactive.Name = "chkInactive";
            this.chkInactive.Size = new System.Drawing.Size(70, 19);
            this.chkInactive.TabIndex = 33;
            this.chkInactive.Text = "Inactive";
            this.chkInactive.UseVisualStyleBackColor = false;
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndNew.Location = new System.Drawing.Point(275, 500);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new System.Drawing.Size(100, 25);
            this.btnSaveAndNew.TabIndex = 34;
            this.btnSaveAndNew.Text = "Save && New";
            this.btnSaveAndNew.UseVisualStyleBackColor = false;
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveAndNew_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndClose.Location = new System.Drawing.Point(385, 500);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(100, 25);
            this.btnSaveAndClose.TabIndex = 35;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(495, 500);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 25);
            this.btnClear.TabIndex = 36;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(495, 500);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 25);
            this.btnUpdate.TabIndex = 37;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(605, 500);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 25);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.linkLabelBuy.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelBuy.Location = new System.Drawing.Point(307, 77);
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.Size = new System.Drawing.Size(80, 20);
            this.linkLabelBuy.TabIndex = 41;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // ContactDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContactDetails";
            this.Size = new System.Drawing.Size(733, 652);
            this.Tag = "";
            this.Load += new System.EventHandler(this.ContactDetails_Load);
            this.OnBeforeSave += new BaseControl.OnBeforeSaveDelegate(this.ContactDetails_OnBeforeSave);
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

/*
 * Lets the user add a new accountant record or amend an existing one in the program's .mdb
 * database, through the Jet OLE DB provider. The constructor localizes every caption and message
 * through UpdateUI. The host then picks New or Edit through OnChangeInformationMode: New clears
 * the boxes and proposes the next id, while Edit fills a picker with the listed accountants, and
 * choosing one loads that row into the boxes. The save button's caption decides whether
 * btnSaveAndClose_Click inserts or updates, and an insert also sends an encrypted registration
 * request over HTTPS. A chosen logo is copied into the Accountant_Logos folder under a name built
 * from the id, only that relative path is stored, and GetStartUpPath both returns and caches in
 * cstr the connection string that several queries read directly.
 */
#region using directives


using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net;

using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Text;
using System.Security.Cryptography;
using System.Web;
#endregion

namespace EvmeNia.CompoundControls
{
    public partial class AddAccountant :BaseControl
    {
        #region Variables
        /// <summary>
        /// Localized captions and message texts, empty until UpdateUI fills them from the resource
        /// set. Every message box on this screen reads them, and ResourceManager.GetString gives
        /// null for a key the resources lack.
        /// </summary>
        String AddAccountant1 = string.Empty;
        string AmendAccountant = string.Empty;

        String addedsuccessfully = string.Empty;

        String Mailid_doesnot_exist = string.Empty;
        String Enter_Email = string.Empty;
        String enter_name = string.Empty;
        String Amend = string.Empty;
        String No_changes = string.Empty;
        String Add = string.Empty;
        string Accountant = string.Empty;
        String Ok = string.Empty;
        String updated_success = string.Empty;
        String email_correct = string.Empty;
        String correct_file = string.Empty;
        String Acc_doesnot_exist = string.Empty;
        /// <summary>
        /// The command and connection for the latest insert or update. Each save assigns new
        /// objects to them, so they never carry state from one save to the next.
        /// </summary>
        OleDbCommand odbcmd;
        OleDbConnection con;
        /// <summary>
        /// The connection string GetStartUpPath builds and stores. Fill_Details and
        /// cmbAccountant_SelectedIndexChanged open their connection with this field directly, so
        /// one of the methods that call GetStartUpPath (the Load handler, display_id or FillList)
        /// must run before them.
        /// </summary>
        public string cstr;
        #endregion
        #region Methods
        /// <summary>
        /// Reads each caption using the control's own name as the resource key, then reads the
        /// message texts the dialogs use. Any failure is shown in a message box, and the strings
        /// not read yet stay empty.
        /// </summary>
        private  void UpdateUI()
        {
           
            try {
                #region Lables and Buttons
             
               
                this.btnBrowse.Text = m_ResourceManager.GetString("btnBrowse");
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                btnSaveAndClose.Text = m_ResourceManager.GetString("btnSaveAndClose");
                chkDefaultAcc.Text = m_ResourceManager.GetString("chkDefaultAcc");
                label1.Text = m_ResourceManager.GetString("label1");

                lblAddress.Text = m_ResourceManager.GetString("lblAddress");
                lblCountry.Text = m_ResourceManager.GetString("lblCountry");
                lblDesc.Text = m_ResourceManager.GetString("lblDesc");
                lblEMail.Text = m_ResourceManager.GetString("lblEMail");
                lblFAX.Text = m_ResourceManager.GetString("lblFAX");
                lblFirstName.Text = m_ResourceManager.GetString("lblFirstName");
                lbllogo.Text = m_ResourceManager.GetString("lbllogo");
                lblMobileNumber.Text = m_ResourceManager.GetString("lblMobileNumber");
                lblPostCode.Text = m_ResourceManager.GetString("lblPostCode");
                lblRequiredDefaultCategory.Text = m_ResourceManager.GetString("lblRequiredDefaultCategory");
                lblselectAcc.Text = m_ResourceManager.GetString("lblselectAcc");
                lblTelephone.Text = m_ResourceManager.GetString("lblTelephone");
                lblUrl.Text = m_ResourceManager.GetString("lblUrl");
                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
                llbChangeLogo.Text = m_ResourceManager.GetString("llbChangeLogo");
                // The URL box starts with a localized text instead of being blank. In New mode
                // display_id later moves the caret to its end, and Clear_Textboxes empties it
                // after each save.
                txtURL.Text = m_ResourceManager.GetString("txtURL");
                #endregion
                #region Message box
                // Header text for New mode. The constructor and OnChangeInformationMode both copy
                // it into lblDetailsName.
                AddAccountant1 = m_ResourceManager.GetString("AddAccountant");
                AmendAccountant = m_ResourceManager.GetString("AmendAccountant");
                addedsuccessfully = m_ResourceManager.GetString("addedsuccessfully");
                Mailid_doesnot_exist = m_ResourceManager.GetString("Mailid_doesnot_exist");
                Enter_Email = m_ResourceManager.GetString("Enter_Email");
                enter_name = m_ResourceManager.GetString("enter_name");
                Amend = m_ResourceManager.GetString("Amend");
                No_changes = m_ResourceManager.GetString("No_changes");
                Add = m_ResourceManager.GetString("Add");
                Accountant = m_ResourceManager.GetString("Accountant");
                updated_success = m_ResourceManager.GetString("updated_success");
                Ok = m_ResourceManager.GetString("Ok");
                email_correct = m_ResourceManager.GetString("email_correct");
                correct_file = m_ResourceManager.GetString("correct_file");
                Acc_doesnot_exist = m_ResourceManager.GetString("Acc_doesnot_exist");
                #endregion


            
    }
    catch (Exception ex)
    {
        // MessageBoxManager gives the OK button the localized caption only between Register and
        // Unregister. Every message box here is wrapped the same way.
        MessageBoxManager.OK = Ok;
        MessageBoxManager.Register();
        // The exception text is shown as it is, because it does not come from the resources.
        MessageBox.Show(ex.Message);
        MessageBoxManager.Unregister();
    }
    

}
        #endregion
        /// <summary>
        /// Looks up this screen's strings in the entry assembly's resource set. GetString is called
        /// without a culture, so the thread's current UI culture picks the language.
        /// </summary>
        private System.Resources.ResourceManager m_ResourceManager = new System.Resources.ResourceManager("EvmeNia.Forms.AddAccountant", System.Reflection.Assembly.GetEntryAssembly());
        System.Globalization.CultureInfo Lang = System.Threading.Thread.CurrentThread.CurrentUICulture;
      
        /// <summary>
        /// Builds only the designer controls. UpdateUI is not called, so the captions keep their
        /// designer text and the message strings stay empty.
        /// </summary>
        public AddAccountant()
        {
            InitializeComponent();
            
         }

        /// <summary>
        /// Builds the screen for the given kind, localizes it, and shows the New-mode header until
        /// the host chooses a mode.
        /// </summary>
        public  AddAccountant(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            
            InitializeComponent();
            
            // UpdateUI must run before the header and the Tag use the localized strings.
            UpdateUI();
            lblDetailsName.Text = this.AddAccountant1;
            // The kind passed to the base constructor is assigned again here through the
            // ControlType property.
            base.ControlType = controlType;
            // The header icon comes from the program's image resources. The as-cast leaves the
            // picture empty when the resource is missing or is not a Bitmap.
            pctIcon.BackgroundImage = GetResource("ACCOUNTANT_MGT_FORM") as Bitmap;
            SetToControlType(" ");
            // The trial-duration label and the buy link are handed to DisableActivatebutton.meth1
            // as soon as the screen is built.
            DisableActivatebutton de = new DisableActivatebutton();
            de.meth1(this.lblTrialDuration,this.linkLabelBuy);

        }
        /// <summary>
        /// Change the row headers according to the mode (New/ Edit)
        /// </summary>
        /// <param name="mode"></param>
     protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
            // The base class handles the mode first. Only New and Edit change this screen, and any
            // other mode leaves the boxes and header as they were.
            base.OnChangeInformationMode(mode);
            switch (mode)
            {
                case CommonUtilities.Mode.New:
                     lblDetailsName.Text = this.AddAccountant1;
                   // New mode clears the fields first and then reads the next id, so the id is not
                   // wiped by ClearFields.
                   ClearFields();
                    display_id();
                    
                    // Add and Amend come from UpdateUI. The constructor runs before them with " ",
                    // so the Tag starts as " " followed by Accountant.
                    SetToControlType(Add);
                    break;
                // Edit mode swaps the header, fills and selects the picker in SetToEditMode, and
                // then reloads the chosen row through Fill_Details, which also shows its logo.
                case CommonUtilities.Mode.Edit:

                    lblDetailsName.Text =AmendAccountant;
                    SetToEditMode();
                    // SetToEditMode has already loaded the first accountant through
                    // SelectedIndexChanged. This second load fills the same boxes again and then
                    // calls Acc_Logo for the picture.
                    Fill_Details();
                    
                    SetToControlType(Amend);
                    break;
            }
                
        }
      /// <summary>
        /// Setting the parameters to Edit mode
        /// </summary>
        private void SetToEditMode()
        {
            
            // Edit mode shows the accountant picker and hides the logo path boxes, the picture and
            // the browse button.
            cmbAccountant.Visible = true;
            lblselectAcc.Visible = true;
            pctlogo.Visible = false;
            txtLogoPath.Visible = false;
            txtDBLogo.Visible = false;
            txtDefaultLogo.Visible = false;
            btnBrowse.Visible = false;
            lbllogo.Visible = false;
            // This caption is what btnSaveAndClose_Click compares with Amend to choose the update
            // branch.
            btnSaveAndClose.Text = Amend;
            // FillList adds the names of rows with FLAG=1 to the picker. When none exist, no index
            // is selected and the picker text stays empty, so a later save shows
            // Acc_doesnot_exist.
            FillList();
            if (cmbAccountant.Items.Count > 0)
            {
                // Selecting index 0 raises SelectedIndexChanged, which loads that accountant's
                // fields.
                cmbAccountant.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Display Id
        /// </summary>
        public void display_id()
        {
            // Puts the caret after the prefilled URL text.
            txtURL.SelectionStart = txtURL.Text.Length;
            txtURL.SelectionLength = 0;
            String ConnectionFile = GetStartUpPath();
            // Reads the next id as max(id)+1. On an empty table max returns NULL, which reads back
            // as an empty string and is replaced with "1" below.
            string myQuery = "SELECT max(id)+1 from Accountant_Details";
            OleDbConnection sqlconn = new OleDbConnection(ConnectionFile);
            OleDbCommand cmdquery = new OleDbCommand(myQuery, sqlconn);
            // A newly made connection is closed, so this check always opens it.
            if (sqlconn.State == ConnectionState.Closed)
            {
                sqlconn.Open();
            }
            OleDbDataReader mydata = cmdquery.ExecuteReader();
           
            if (mydata.Read())
            {
                // For example, with ids 1, 2 and 7 in the table, max(id)+1 returns 8, so 8 is
                // shown.
                txtAccId.Text = mydata[0].ToString();
                if (txtAccId.Text == string.Empty)
                {
                    txtAccId.Text = "1";
                }
            }

            }
        
         /// <summary>
         /// Loads the accountant named in the picker into the boxes and then shows the logo. It
         /// reads cstr, which FillList has set in the Edit path.
         /// </summary>
         public void Fill_Details()
         {
            
            // Looks the record up by name. If several rows share a name, only the first one read
            // is used.
            string myquery1 = "select Name,Address1,Address2,Address3,Address4,NameCountry,PostCode,MobileNumber,Telephone,FAX,Email,URL,Description,Logo,id from Accountant_Details where name=@name";
            
            OleDbConnection sqlconn1 = new OleDbConnection(cstr);
            OleDbCommand cmdquery1 = new OleDbCommand(myquery1, sqlconn1);
            // The picker text is bound as the name to match, so the lookup depends on exact text
            // equality with the stored name.
            cmdquery1.Parameters.Add("@name", OleDbType.VarChar).Value = cmbAccountant.Text;
            if (sqlconn1.State == ConnectionState.Closed)
            {
                sqlconn1.Open();
            }
            OleDbDataReader mydata = cmdquery1.ExecuteReader();
            if (mydata.Read())
            {
               
                    txtFirstName.Text = mydata[0].ToString();
                    txtAddress1.Text = mydata[1].ToString();
                    txtAddress2.Text = mydata[2].ToString();
                    txtAddress3.Text = mydata[3].ToString();
                    txtAddress4.Text = mydata[4].ToString();
                    // Column index 5 is NameCountry, so the combo receives the stored country name
                    // and not the index stored in Country.
                    cmbCountry.Text = mydata[5].ToString();
                    txtPostCode.Text = mydata[6].ToString();
                    txtMobileNumber.Text = mydata[7].ToString();
                    txtTelephone.Text = mydata[8].ToString();
                    txtFAX.Text = mydata[9].ToString();
                    txtEMail.Text = mydata[10].ToString();
                    txtURL.Text = mydata[11].ToString();
                    txtDesc.Text = mydata[12].ToString();
                    // Both logo boxes receive the stored relative path. A save writes txtDBLogo
                    // back, so an accountant whose logo is not changed keeps the same path.
                    txtLogoPath.Text = mydata[13].ToString();
                    txtDBLogo.Text = mydata[13].ToString();
                    // The row id goes into txtAccId, and the update branch uses that box as its
                    // @ID.
                    txtAccId.Text =mydata[14].ToString();
                    // Writes the name back so the combo text matches the name read from the row.
                    cmbAccountant.Text =mydata[0].ToString();

                }
            
            // Acc_Logo runs even when no row matched, and it then looks up the logo by its own id.
            Acc_Logo(); 
        }
        /// <summary>
        /// Appends the names of listed accountants (FLAG=1) to the picker. The picker is not
        /// cleared first, and any error is swallowed, which leaves the picker as it was.
        /// </summary>
        public void FillList()
        {
           
            try
                {                   
                     // GetStartUpPath also sets cstr here, which Fill_Details relies on afterwards
                     // in Edit mode.
                     string ConnectionFile = GetStartUpPath();
                     OleDbConnection sqlconn = new OleDbConnection(ConnectionFile);
                     if (sqlconn.State == ConnectionState.Closed)
                       {
                           sqlconn.Open();
                       }
                     string myquery = "SELECT  NAME FROM ACCOUNTANT_DETAILS WHERE FLAG=1";
                     OleDbDataAdapter DA = new OleDbDataAdapter(myquery, sqlconn);
                     DataSet DS = new DataSet();
                     DA.Fill(DS, "a");
                    // An empty result adds nothing, so the picker keeps its earlier items, if any.
                    if (DS.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                        {
                            string name = DS.Tables[0].Rows[i][0].ToString();
                            cmbAccountant.Items.Add(name);
                        }
                    }                 
                 
                }
                
        catch (Exception)
        {
            }

            
            }
 
        /// <summary>
        /// Setting the control according to its type
        /// </summary>
        private void SetToControlType(string controlCaption)
        {
            // String concatenation treats a null caption or a null Accountant as empty, so a
            // missing resource key shortens the Tag rather than throwing.
            controlCaption += Accountant ;
            // Tag holds the caption, the mode word plus the localized "Accountant". For example,
            // "Add" and "Accountant" give "AddAccountant".
            this.Tag = controlCaption;
            
        }
      

        /// <summary>
        /// Asks the host to close the screen without saving and without checking IsModified.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.Close);
        }
        /// <summary>
        /// Returns a full OLE DB connection string rather than a folder path, and caches the same
        /// string in cstr.
        /// </summary>
        public string GetStartUpPath()
        {
            string StartUpPath = Application.StartupPath;
            // Keeps only the text before the first "\bin". For example, "C:\App\bin\Debug" gives
            // "C:\App", so the database and the logo folder are found next to the project folder.
            // A path without "\bin" is kept whole.
            StartUpPath = StartUpPath.Split(new[] { "\\bin" }, StringSplitOptions.None)[0];
            // The database file is expected in the folder that the "\bin" split gives.
            string StartUpPath2 = StartUpPath + "\\evmenia.mdb";
            // The Jet 4.0 provider opens the .mdb file. The returned string is also kept in cstr
            // for the queries that use the field directly.
            cstr= @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + StartUpPath2 + ";Jet OLEDB:Database Password=<DB_PASSWORD>";
            return cstr;
            }
        /// <summary>
        /// Saves the screen's data. The branch is chosen by the button caption: the New caption
        /// inserts a row, and the Amend caption updates the row whose id is in txtAccId.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
           
            // The mode is read from the button caption. SetToEditMode changes the caption to
            // Amend, so a caption still equal to the resource "btnSaveAndClose" means New mode.
            if (btnSaveAndClose.Text == m_ResourceManager.GetString("btnSaveAndClose"))
            {
             // The name is trimmed for this check, so a name made only of spaces counts as empty.
             // The untrimmed text is what gets stored.
             if (txtFirstName.Text.Trim() != string.Empty)
                {
                   
                 // An e-mail address is required in both modes. An empty box shows Enter_Email and
                 // saves nothing.
                 if (txtEMail.Text != string.Empty)
                        {
                            // A wrong e-mail address is shown and focused, and nothing is saved.
                            if (!EmailValidation())
                            {
                                return;
                            }
                     
                            String ConnectionFile = Application.StartupPath;
                            // Called for its side effect of setting cstr, which the next line
                            // uses.
                            this.GetStartUpPath();
                            #region Sql Query Insetion
                                con = new OleDbConnection(cstr.ToString());
                                // OleDb ignores the @names and binds parameters by position, so
                                // the Parameters.Add calls below must follow the order of the
                                // placeholders in this VALUES list.
                                string myquery = "insert into Accountant_Details(ID,Name,Address1,Address2,Address3,Address4,Country,PostCode,MobileNumber,Telephone,FAX,Email,URL,Description,Accountant_status,Logo,NameCountry,Flag)values(@ID,@Name,@Address1,@Address2,@Address3,@Address4,@Country,@PostCode,@MobileNumber,@Telephone,@FAX,@Email,@URL,@Description,@Accountant_status,@Logo,@NameCountry,@Flag)";

                                odbcmd = new OleDbCommand(myquery, con);
                                if (con.State == ConnectionState.Closed)
                                {
                                    con.Open();
                                }
                                try
                                {
                                    // txtAccId is normally filled by display_id when New mode
                                    // starts, so the insert uses the max(id)+1 value shown to the
                                    // user.
                                    if (txtAccId.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@ID", OleDbType.VarChar).Value = txtAccId.Text;
                                    }
                                    else
                                    {
                                        // An empty id falls back to "1", the same as an empty
                                        // table in display_id.
                                        txtAccId.Text = "1";
                                        odbcmd.Parameters.Add("@ID", OleDbType.VarChar).Value = txtAccId.Text;
                                    }
                                    // Each optional field below stores NULL instead of an empty
                                    // string when its box is empty.
                                    if (txtFirstName.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Name", OleDbType.VarChar).Value = txtFirstName.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Name", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtAddress1.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Address1", OleDbType.VarChar).Value = txtAddress1.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Address1", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtAddress2.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Address2", OleDbType.VarChar).Value = txtAddress2.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Address2", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtAddress3.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Address3", OleDbType.VarChar).Value = txtAddress3.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Address3", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtAddress4.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Address4", OleDbType.VarChar).Value = txtAddress4.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Address4", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    // "------Select------" is treated like no selection, and both
                                    // it and an empty text store NULL.
                                    if (cmbCountry.Text != "------Select------")
                                        {
                                        if (cmbCountry.Text != "")
                                    {
                                        // Country stores the combo's SelectedIndex, not an id from
                                        // Country_List. The index only means something while the
                                        // list is filled in the same row order as
                                        // AddAccountant_Load.
                                        odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = cmbCountry.SelectedIndex;
                                        }
                                        else
                                        {
                                        odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = DBNull.Value;
                                        }
                                }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtPostCode.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@PostCode", OleDbType.VarChar).Value = txtPostCode.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@PostCode", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtMobileNumber.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@MobileNumber", OleDbType.VarChar).Value = txtMobileNumber.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@MobileNumber", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtTelephone.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Telephone", OleDbType.VarChar).Value = txtTelephone.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Telephone", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtFAX.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@FAX", OleDbType.VarChar).Value = txtFAX.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@FAX", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtEMail.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Email", OleDbType.VarChar).Value = txtEMail.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Email", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtURL.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@URL", OleDbType.VarChar).Value = txtURL.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@URL", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    if (txtDesc.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Description", OleDbType.VarChar).Value = txtDesc.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@Description", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    // New accountants always start with Accountant_status 0.
                                    odbcmd.Parameters.Add("@Accountant_Status", OleDbType.Numeric).Value = 0;
                                   

                                    // txtDBLogo holds the relative path that copy_image wrote, or
                                    // the stored path of a loaded row.
                                    if (txtDBLogo.Text != string.Empty)
                                    {
                                        odbcmd.Parameters.Add("@Logo", OleDbType.VarChar).Value = txtDBLogo.Text;
                                    }
                                    else
                                    {
                                        string startupPath = Application.StartupPath;
                                        startupPath = startupPath.Split(new[] { "\\bin" }, StringSplitOptions.None)[0];
                                        // Without a chosen logo the record points at the shared
                                        // default image, given as a path relative to the
                                        // application folder.
                                        odbcmd.Parameters.Add("@Logo", OleDbType.VarChar).Value = "\\Accountant_Logos\\Default_Logo.jpg";

                                    }
                                    // NameCountry holds the visible country name. Fill_Details and
                                    // cmbAccountant_SelectedIndexChanged read this column back,
                                    // not Country.
                                    if (cmbCountry.Text != "------Select------")
                                    {
                                        // Unlike Country, an empty combo text is stored here as an
                                        // empty string. Only the placeholder text is turned into
                                        // NULL.
                                        odbcmd.Parameters.Add("@NameCountry", OleDbType.VarChar).Value = cmbCountry.Text;
                                    }
                                    else
                                    {
                                        odbcmd.Parameters.Add("@NameCountry", OleDbType.VarChar).Value = DBNull.Value;
                                    }
                                    // Flag 1 makes the row appear in FillList, which lists only
                                    // FLAG=1 names.
                                    odbcmd.Parameters.Add("@Flag", OleDbType.VarChar).Value = 1;
                                    // A failure here jumps to the catch below, so no mail is sent,
                                    // no success message appears and the screen stays open.
                                    odbcmd.ExecuteNonQuery();

                                    // The e-mail box cannot be empty here, because this branch is
                                    // entered only when txtEMail is not empty.
                                    string emailvalue = txtEMail.Text;
                                    //Send mail
                                    if (emailvalue != string.Empty)
                                    {
                                        try
                                        { 
                                        // SubmitEPM supplies the Encrypt call. Its output is
                                        // URL-encoded below because it is carried as a query
                                        // value.
                                        Activateform.SubmitEPM SEPM = new Activateform.SubmitEPM();
                                        // Subject and body are URL-encoded before being joined
                                        // with & and =, so characters inside them do not split the
                                        // fields.
                                        string string1 = HttpUtility.UrlEncode("EvmeNia Accountant Registration");
                                        string string2 = HttpUtility.UrlEncode("You are not currently registered with Evmenia in its Directory of Accountants. If you wish to be included on Evmenia’s directory of Accountants, please <a href=\"http://www.vendor-site.example/join-accountants-directory.aspx\"> click here </a> .<br/><br/>If you wish to contact Evmenia for any reason please email us at admin@vendor-site.example.<br/><br/>");
                                        // The fields are joined like a form body (to, from,
                                        // subject, contents), and the whole string is encrypted,
                                        // so the receiver decrypts it and then splits it on & and
                                        // =.
                                        string EmailContent = "to=" + emailvalue + "&from=noreply@vendor-site.example&subject=" + string1 + "&contents=" + string2;

                                        // The encrypted text is URL-encoded because it travels as
                                        // the query value p.
                                        string encry = HttpUtility.UrlEncode(SEPM.Encrypt(EmailContent, "<ENCRYPTION_KEY>"));

                                        // No Method is set, so the request goes out as a GET with
                                        // everything in the query string, and the ContentType is
                                        // sent without a body.
                                        System.Net.WebRequest request = HttpWebRequest.Create(@"https://www.vendor-site.example/contact/contactAccountant.aspx?p=" + encry + "");
                                        request.ContentType = "application/x-www-form-urlencoded";

                                        try
                                        {
                                            // Only the GET itself matters. The response body is
                                            // not read.
                                            System.Net.WebResponse response = request.GetResponse();
                                            System.IO.Stream s = response.GetResponseStream();
                                            System.IO.StreamReader sr = new System.IO.StreamReader(s);                                            
                                        }
                                        catch (System.Net.WebException ex)
                                        {
                                            MessageBoxManager.OK = Ok;
                                            MessageBoxManager.Register();
                                            // A network failure only shows a message. The row is
                                            // already saved, and the flow continues to the success
                                            // message.
                                            MessageBox.Show(ex.Message, "HttpPost: Response error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            MessageBoxManager.Unregister();
                                        }      
                                    }
                                        catch(Exception ex)
                                    {
                                            // Any other failure while building or sending the
                                            // request is shown the same way and does not undo the
                                            // insert.
                                            MessageBoxManager.OK = Ok;
                                        MessageBoxManager.Register();
                                        MessageBox.Show(ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        MessageBoxManager.Unregister();

                                    }
                                }
                                    else
                                    {                         
                                        MessageBoxManager.OK = Ok;
                                        MessageBoxManager.Register();
                                        MessageBox.Show(Mailid_doesnot_exist, "EvmeNia");
                                        MessageBoxManager.Unregister();
                                    }
                                    //send mail end
                                    MessageBoxManager.OK = Ok;
                                    MessageBoxManager.Register();
                        // The success message appears after the mail attempt, whatever its
                        // outcome.
                        MessageBox.Show(addedsuccessfully,"EvmeNia");
                        MessageBoxManager.Unregister();

                        // The next id is read before the boxes are cleared. Clear_Textboxes does
                        // not touch txtAccId.
                        display_id();
                        this.Clear_Textboxes();
                                    ClearFields();
                                    // Passes SubmittoAccountant.drow on to the listeners before
                                    // the panel asks to close.
                                    OnSendInformationEvent(ControlType, false,SubmittoAccountant.drow, null);
                                    // After a successful insert the screen asks the host to close
                                    // it.
                                    this.OnDoActionType(UIControlFactory.ActionType.Close);
                                    
                                }
                                catch (Exception ex)
                                {
                                    // Shows any failure of the insert or of the steps after it.
                                    // The screen stays open with the fields as entered, so the
                                    // user can correct them and try again.
                                    MessageBox.Show(ex.Message);
                                }
                            #endregion
               
                    }
                       
    
                         
                     else
                        {

                            MessageBoxManager.OK = Ok;
                            MessageBoxManager.Register();
                            MessageBox.Show(Enter_Email, "EvmeNia");
                            MessageBoxManager.Unregister();
                        }
        }
    else
    {
        MessageBoxManager.OK = Ok;
        MessageBoxManager.Register();
        MessageBox.Show(enter_name, "EvmeNia");
        MessageBoxManager.Unregister();
        // Focus returns to the name box so the user can type the missing name.
        txtFirstName.Focus();
    }
}

     
    
                 
                    
       
         
 // Amend Accountant.

        else if (btnSaveAndClose.Text == Amend)
        {

            // An empty picker text means no accountant was listed or chosen, so there is no row to
            // update.
            if (cmbAccountant.Text != string.Empty)
            {


                // IsModified is set through SetModified from the TextChanged handlers of the
                // fields and from the country combo.
                if (IsModified)
                {
                    try
                    {
                        if (txtFirstName.Text.Trim() != string.Empty)
                        {

                            if (txtEMail.Text != string.Empty)
                            {
                                if (!EmailValidation())
                                {
                                    return;
                                }
              
                                // Refreshes cstr before the update connection is made from it.
                                this.GetStartUpPath();

                                #region Sql Query update
                                    // Accountant_status is not in the SET list, so an amend keeps
                                    // whatever status the row already had.
                                    con = new OleDbConnection(cstr);
                                    // Parameters are bound by position, so the Add calls below
                                    // follow the SET list, and @ID is added last to match the
                                    // WHERE clause.
                                    odbcmd = new OleDbCommand("update Accountant_Details set Name=@Name,Address1=@Address1,Address2=@Address2,Address3=@Address3,Address4=@Address4,Country=@Country,PostCode=@PostCode,Telephone=@Telephone,FAX=@FAX,MobileNumber=@MobileNumber,Email=@Email,URL=@URL,Description=@Description,Logo=@Logo,NameCountry=@NameCountry,Flag=@Flag where ID=@ID", con);
                                    if (con.State == ConnectionState.Closed)
                                    {
                                        con.Open();
                                    }
                                            if (txtFirstName.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Name", OleDbType.VarChar).Value = txtFirstName.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Name", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtAddress1.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Address1", OleDbType.VarChar).Value = txtAddress1.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Address1", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtAddress2.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Address2", OleDbType.VarChar).Value = txtAddress2.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Address2", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtAddress3.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Address3", OleDbType.VarChar).Value = txtAddress3.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Address3", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtAddress4.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Address4", OleDbType.VarChar).Value = txtAddress4.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Address4", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            // The country is stored in the same two columns and by
                                            // the same rules as in the insert branch.
                                            if (cmbCountry.Text != "------Select------")
                                            {
                                                if (cmbCountry.Text != "")
                                                {
                                                    odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = cmbCountry.SelectedIndex;
                                                }
                                                else
                                                {
                                                    odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = DBNull.Value;
                                                }
                                }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtPostCode.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@PostCode", OleDbType.VarChar).Value = txtPostCode.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@PostCode", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtTelephone.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Telephone", OleDbType.VarChar).Value = txtTelephone.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Telephone", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtFAX.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@FAX", OleDbType.VarChar).Value = txtFAX.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@FAX", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtMobileNumber.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@MobileNumber", OleDbType.VarChar).Value = txtMobileNumber.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@MobileNumber", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtEMail.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Email", OleDbType.VarChar).Value = txtEMail.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Email", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtURL.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@URL", OleDbType.VarChar).Value = txtURL.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@URL", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            if (txtDesc.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Description", OleDbType.VarChar).Value = txtDesc.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@Description", OleDbType.VarChar).Value = DBNull.Value;
                                            }


                                            // The logo rules match the insert branch: the relative
                                            // path from txtDBLogo, or the default image when the
                                            // box is empty.
                                            if (txtDBLogo.Text != string.Empty)
                                            {
                                                odbcmd.Parameters.Add("@Logo", OleDbType.VarChar).Value = txtDBLogo.Text;
                                            }
                                            else
                                            {
                                                string startupPath = Application.StartupPath;
                                                startupPath = startupPath.Split(new[] { "\\bin" }, StringSplitOptions.None)[0];
                                                odbcmd.Parameters.Add("@Logo", OleDbType.VarChar).Value = "\\Accountant_Logos\\Default_Logo.jpg";

                                            }
                                            if (cmbCountry.Text != "------Select------")
                                            {
                                                odbcmd.Parameters.Add("@NameCountry", OleDbType.VarChar).Value = cmbCountry.Text;
                                            }
                                            else
                                            {
                                                odbcmd.Parameters.Add("@NameCountry", OleDbType.VarChar).Value = DBNull.Value;
                                            }
                                            // Flag stays 1, so the amended accountant is still
                                            // listed by FillList.
                                            odbcmd.Parameters.Add("@Flag", OleDbType.VarChar).Value = 1;
                                            // The id comes from the hidden txtAccId, which the
                                            // selected accountant's row filled. An empty box means
                                            // no row gets updated.
                                            odbcmd.Parameters.Add("@ID", OleDbType.Numeric).Value = txtAccId.Text;

                                            // The row is found by ID, not by name, so renaming an
                                            // accountant updates the same row.
                                            odbcmd.ExecuteNonQuery();
                                            MessageBoxManager.OK = Ok;
                                            MessageBoxManager.Register();
                                            MessageBox.Show(updated_success, "EvmeNia");
                                            MessageBoxManager.Unregister();

                                            // After a successful update the boxes are emptied and
                                            // the screen asks to close.
                                            this.Clear_Textboxes();
                                            this.ClearFields();
                                            this.OnDoActionType(UIControlFactory.ActionType.Close);
                             #endregion
                }
                else
                {
                    MessageBoxManager.OK = Ok;
                    MessageBoxManager.Register();
                    MessageBox.Show(Enter_Email, "EvmeNia");
                    MessageBoxManager.Unregister();
                    // Focus moves to the e-mail box so the missing address can be entered.
                    txtEMail.Focus();
                }
            }
            else
            {
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(enter_name, "EvmeNia");
                MessageBoxManager.Unregister();
                txtFirstName.Focus();
                // Leaves the handler before any database work.
                return;
            }
        }
        catch (Exception ex)
        {
            // Any failure of the update is shown here. The screen stays open, and IsModified is
            // left as it was.
            MessageBoxManager.OK = Ok;
            MessageBoxManager.Register();
            MessageBox.Show(ex.Message);
            MessageBoxManager.Unregister();
        }
    }
        else
        {
            MessageBoxManager.OK = Ok;
            MessageBoxManager.Register();
            // Nothing changed, so the panel closes without writing.
            MessageBox.Show(this,No_changes, "EvmeNia");
            MessageBoxManager.Unregister();
            OnDoActionType(UIControlFactory.ActionType.Close);
        }
    }
    else
    {
        MessageBoxManager.OK = Ok;
        MessageBoxManager.Register();
        MessageBox.Show(this,Acc_doesnot_exist, "EvmeNia");
        MessageBoxManager.Unregister();
                                 
        // Focus goes to the picker so the user can choose an accountant.
        cmbAccountant.Focus();
    }
 }
        
     }

          /// <summary>
          /// Empties every entry box, the country selection and the picture. txtAccId and the
          /// picker are left alone, so the id read by display_id survives.
          /// </summary>
          public void Clear_Textboxes()
        {
         
            // Setting these texts raises their TextChanged handlers, so clearing the name marks
            // the screen modified through SetModified.
            txtFirstName.Text =string.Empty;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text =string.Empty;
            txtAddress3.Text =string.Empty;
            txtAddress4.Text =string.Empty;
            txtDesc.Text =string.Empty;
            txtEMail.Text =string.Empty ;
            txtFAX.Text =string.Empty;
            txtMobileNumber.Text =string.Empty;
            txtPostCode.Text =string.Empty;
            txtTelephone.Text =string.Empty;
            txtURL.Text =string.Empty;
            // Index -1 removes the country selection and raises cmbCountry_SelectedIndexChanged
            // when an item was selected.
            cmbCountry.SelectedIndex = -1;
            txtDBLogo.Text =string.Empty;
            txtLogoPath.Text =string.Empty;
            pctlogo.Image = null;

            
        }

        /// <summary>
        /// Sends parameters as a form-encoded POST body to uri and returns the trimmed response
        /// text. It returns null when there is no response or a WebException occurs.
        /// </summary>
        string HttpPost(string uri, string parameters)
        {
            // parameters: name1=value1&name2=value2	
            WebRequest req = WebRequest.Create(uri);
            req.ContentType = "application/x-www-form-urlencoded";
            req.Method = "POST";
            // ASCII encoding turns any non-ASCII character into '?', so the parameters are
            // expected to be already URL-encoded.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(parameters);
            Stream os = null;
            try
            { // send the Post
                // ContentLength must be set before the request stream is opened. A write error is
                // shown, and the code still goes on to ask for a response.
                req.ContentLength = bytes.Length;   //Count bytes to send
                os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);         //Send it
            }
            catch (WebException ex)
            {
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ex.Message, "HttpPost: Request error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBoxManager.Unregister();
            }
            finally
            {
                // Closing the request stream ends the body before GetResponse is called.
                if (os != null)
                {
                    os.Close();
                }
            }

            try
            { // get the response
                WebResponse resp = req.GetResponse();
                // Returns null on a missing response and on any WebException.
                if (resp == null) return null;
                // The whole response body is read as text, and outer whitespace is trimmed before
                // it is returned.
                StreamReader sr = new StreamReader(resp.GetResponseStream());
                return sr.ReadToEnd().Trim();
            }
            catch (WebException ex)
            {
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ex.Message, "HttpPost: Response error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBoxManager.Unregister();
            }
            return null;
        }

      

      /// <summary>
      /// Any change to the name marks the screen modified. This includes changes made by
      /// Clear_Textboxes and by loading a row.
      /// </summary>
      private void txtFirstName_TextChanged(object sender, EventArgs e)
      {
          SetModified();
      }

      /// <summary>
      /// Sends the registration notice directly over SMTP as an HTML message addressed to email.
      /// Any failure, including an address that MailAddress rejects, is shown in a message box.
      /// </summary>
      protected void sendMail(String email)
      {
          try
          {



              MailMessage OMailMessage = new MailMessage();
              OMailMessage.Body = "You are not currently registered with Evmenia in its Directory of Accountants. If you wish to be included on Evmenia’s directory of Accountants, please <a href='http://www.vendor-site.example/join-accountants-directory.aspx'> click here </a> .<br><br>If you wish to contact Evmenia for any reason please email us at admin@vendor-site.example.</br></br>";
              OMailMessage.IsBodyHtml = true;

              OMailMessage.From = new MailAddress("noreply@vendor-site.example", "EvmeNia");
              OMailMessage.To.Add(new MailAddress(email));
              OMailMessage.Subject = "EvmeNia Accountant Registration";
              System.Net.Mail.SmtpClient OSmtpClient = new SmtpClient("mail.vendor-site.example");
              // The sender signs in with its own address and a password read from the application
              // settings.
              OSmtpClient.Credentials = new NetworkCredential("noreply@vendor-site.example", System.Configuration.ConfigurationManager.AppSettings["AccountantRegistrationMailPassword"]);
              OSmtpClient.Send(OMailMessage);
          }
          catch (Exception ex)
          {
              MessageBoxManager.OK = Ok;
              MessageBoxManager.Register();
              MessageBox.Show(ex.Message);
              MessageBoxManager.Unregister();
          }
      }

      /// <summary>
      /// Runs the same pattern as EmailValidation when the e-mail box loses focus. An invalid
      /// address shows email_correct and puts focus back on the box, and an empty box is not
      /// checked.
      /// </summary>
      private void txtEMail_Leave(object sender, EventArgs e)
      {
          if (txtEMail.Text != string.Empty)
          {
              string txtvalue = "^[a-z][a-z|0-9|]*([_][a-z|0-9]+)*([.][a-z|0-9]+([_][a-z|0-9]+)*)?@[a-z][a-z|0-9|]*\\.([a-z][a-z|0-9]*(\\.[a-z][a-z|0-9]*)?)$";
              Match emailvalidation = Regex.Match(txtEMail.Text.Trim(), txtvalue, RegexOptions.IgnoreCase);
              if (!emailvalidation.Success)
              {
                  MessageBoxManager.OK = Ok;
                  MessageBoxManager.Register();
                  MessageBox.Show(email_correct, "EvmeNia");
                  MessageBoxManager.Unregister();
                  txtEMail.Focus();
                  return;
              }
          }

      }

      /// <summary>
      /// Reloads the boxes for the newly chosen accountant. They are emptied first, so a name with
      /// no matching row leaves them blank.
      /// </summary>
      private void cmbAccountant_SelectedIndexChanged(object sender, EventArgs e)
      {
          Clear_Textboxes();
          // This duplicates Fill_Details' query and fills the fields again after clearing them,
          // each time the chosen accountant changes.
          string myquery1 = "select Name,Address1,Address2,Address3,Address4,NameCountry,PostCode,MobileNumber,Telephone,FAX,Email,URL,Description,Logo,id from Accountant_Details where name=@name";
          // cstr must already be set. FillList sets it before this handler first runs in Edit
          // mode.
          OleDbConnection sqlconn1 = new OleDbConnection(cstr);
          OleDbCommand cmdquery1 = new OleDbCommand(myquery1, sqlconn1);
          cmdquery1.Parameters.Add("@name", OleDbType.VarChar).Value = cmbAccountant.Text;
          if (sqlconn1.State == ConnectionState.Closed)
          {
              sqlconn1.Open();
          }
          OleDbDataReader mydata = cmdquery1.ExecuteReader();

          if (mydata.Read())
          {
              txtFirstName.Text = mydata[0].ToString();
              txtAddress1.Text = mydata[1].ToString();
              txtAddress2.Text = mydata[2].ToString();
              txtAddress3.Text = mydata[3].ToString();
              txtAddress4.Text = mydata[4].ToString();
              // The stored country name is written into the combo text. The Load handler calls
              // this method again once the country list exists.
              cmbCountry.Text = mydata[5].ToString();
              txtPostCode.Text = mydata[6].ToString();
              txtMobileNumber.Text = mydata[7].ToString();
              txtTelephone.Text = mydata[8].ToString();
              txtFAX.Text = mydata[9].ToString();
              txtEMail.Text = mydata[10].ToString();
              txtURL.Text = mydata[11].ToString();
              txtDesc.Text = mydata[12].ToString();
              txtLogoPath.Text = mydata[13].ToString();
              txtDBLogo.Text = mydata[13].ToString();
              // The loaded id becomes the @ID of a later update.
              txtAccId.Text = mydata[14].ToString();

          }
          // The loaded accountant counts as unchanged.
          SetModified1();
      }


      /// <summary>
      /// Lets the user pick an image file and hands its path to copy_image, which copies it and
      /// shows it. Cancelling the dialog changes nothing.
      /// </summary>
      private void btnBrowse_Click(object sender, EventArgs e)
      {
          OpenFileDialog dialog = new OpenFileDialog();
          dialog.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp; ";
          
         
          
          if (dialog.ShowDialog() == DialogResult.OK)
          {
              txtLogoPath.Text = dialog.FileName;
              this.copy_image();
          }
          
      }

      /// <summary>
      /// Copies the chosen logo into the Accountant_Logos folder, under a name made from the
      /// current id, and shows it. txtDBLogo ends with the relative path that a save stores.
      /// </summary>
      public void copy_image()
      {
          string StartUpPath = Application.StartupPath;
          string[] imgextn = null;
          string path = string.Empty;
          if (txtLogoPath.Text != string.Empty)
          {
              int imgextno;
              //copy file to folder
              try
              {
                  StartUpPath = StartUpPath.Split(new[] { "\\bin" }, StringSplitOptions.None)[0];
                  path = txtLogoPath.Text;
                  // txtDBLogo holds the source path until the copy succeeds and the line below
                  // replaces it.
                  txtDBLogo.Text = path;

                  imgextn = path.Split('.');
                  // imgextno is the index of the last dot segment, taken as the extension.
                  imgextno = imgextn.Length - 1;

                  // Image.FromFile keeps the file open until the image is disposed. This is why
                  // the IOException branch disposes the picture first.
                  pctlogo.Image = Image.FromFile(path);
                  txtLogoPath.Text = path;

                  // The logo is copied to Accountant_Logos\A-<id>.<ext> and overwrites an older
                  // one. ext is the last dot segment, so "my.logo.png" gives "png".
                  File.Copy(path, StartUpPath + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + imgextn[imgextno], true);
                  txtDBLogo.Text = "\\Accountant_Logos\\A-" + txtAccId.Text + "." + imgextn[imgextno];
                  // The relative path stays in the hidden txtDBLogo, and the save branches read it
                  // from there.
                  this.txtDBLogo.Visible = false;

                  this.txtDBLogo.Focus();



              }
              catch (IOException)
              {
                  // Handles a copy that fails with an IOException. Any error in this second
                  // attempt is swallowed, and the boxes keep whatever this block had set by then.
                  try
                  {
                      if (pctlogo.Image != null)
                      {
                          // Disposing releases the lock on the file shown before it is touched
                          // again.
                          pctlogo.Image.Dispose();
                          pctlogo.Image = null;
                          pctlogo.Image = null;
                      }

                      StartUpPath = StartUpPath.Split(new[] { "\\bin" }, StringSplitOptions.None)[0];
                      // This uses segment 1 of the split, not the last one. For "my.logo.png" that
                      // is "logo".
                      path = StartUpPath + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + imgextn[1];
                      txtDBLogo.Text = path;
                      // The path is split again so that imgextno points at the last segment of the
                      // destination name.
                      imgextn = path.Split('.');
                      imgextno = imgextn.Length - 1;
                      pctlogo.Image = Image.FromFile(path);
                      txtLogoPath.Text = path;
                      // Replace is given a relative destination and a backup name, so it depends
                      // on the current directory.
                      File.Replace(path, "\\Accountant_Logos\\A-" + txtAccId.Text + "." + imgextn[imgextno], "test");
                      txtDBLogo.Text = "\\Accountant_Logos\\A-" + txtAccId.Text + "." + imgextn[imgextno];
                      this.txtDBLogo.Visible = false;

                      this.txtDBLogo.Focus();

                  }
                  catch (Exception) { }
              }
              catch (Exception)
              {
                  // Files the dialog accepted but that cannot be loaded or copied show
                  // correct_file.
                  MessageBox.Show(correct_file, "EvmeNia");
              }
          }
      }
      /// <summary>
      /// Shows the stored logo of the accountant whose id is in SubmittoAccountant.get_id, or
      /// clears the picture when that row has an empty Logo.
      /// </summary>
      private void Acc_Logo()
      {
      ViewDetails view = new ViewDetails();
      // ViewDetails.GetStartUpPath supplies the connection string here instead of this screen's
      // cstr.
      string a = view.GetStartUpPath();
      OleDbConnection conn = new OleDbConnection(a);
      if (conn.State == ConnectionState.Closed)
      {
          conn.Open();
      }
     OleDbCommand cmd1 = new OleDbCommand("select Logo from ACCOUNTANT_DETAILS where ID=@ID",conn);
     // The logo is looked up by SubmittoAccountant.get_id, not by the id in txtAccId.
     cmd1.Parameters.Add("@ID", OleDbType.VarChar).Value = SubmittoAccountant.get_id;
              OleDbDataReader dr1 = cmd1.ExecuteReader();
              // txtDBLogo becomes read-only once a logo has been looked up, so its path can change
              // only through copy_image.
              txtDBLogo.ReadOnly = true;
              if (dr1.Read())
              {
                  // For example, "\Accountant_Logos\A-8.png" with the folder "C:\App" loads
                  // "C:\App\Accountant_Logos\A-8.png". When no row matches, the picture is left as
                  // it was.
                  string pathname = dr1[0].ToString();
                  if (pathname != string.Empty)
                  {
              // The stored path is relative to the program's folder, where copy_image puts the logos.
              pctlogo.Image = Image.FromFile((Application.StartupPath.Split(new[] { "\\bin" }, StringSplitOptions.None)[0] + pathname).Replace('\\', Path.DirectorySeparatorChar));
                  }
                  else
                  {
                      pctlogo.Image = null;
                  }
              }
          }

      /// <summary>
      /// Empty: control-type change events make no change to this screen.
      /// </summary>
      private void AddAccountant_OnChangeControlType(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> e)
      {
         
      }

      /// <summary>
      /// Empty: information sent through the host is not read by this screen.
      /// </summary>
      private void AddAccountant_OnSendInformation(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e)
      {

      }

      /// <summary>
      /// Same steps as btnBrowse_Click. This link stays usable in Edit mode, where the browse
      /// button is hidden.
      /// </summary>
      private void llbChangeLogo_Click(object sender, EventArgs e)
      {
          OpenFileDialog dialog = new OpenFileDialog();
          dialog.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp; ";

          if (dialog.ShowDialog() == DialogResult.OK)
          {
              txtLogoPath.Text = dialog.FileName;
              this.copy_image();
          }
      }

      private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
          // The buy link hands over to BuyClass1.buy.
          BuyClass1 b1 = new BuyClass1();
          b1.buy();
      }

      /// <summary>
      /// Runs when the control is first loaded. It sets cstr, fills the country list and reloads a
      /// selected accountant, and any error is swallowed, which leaves the country list empty.
      /// </summary>
      private void AddAccountant_Load(object sender, EventArgs e)
      {
          try
          {
              // GetStartUpPath also sets cstr, which later queries use directly, so this load must
              // run before them.
              string ConnectionFile = GetStartUpPath();
              OleDbConnection sqlconn = new OleDbConnection(ConnectionFile);
              if (sqlconn.State == ConnectionState.Closed)
              {
                  sqlconn.Open();
              }
              // CountryID is read but not used. Only the names go into the combo.
              string myquery = "SELECT  CountryID,CountryName FROM Country_List";
              OleDbDataAdapter DA = new OleDbDataAdapter(myquery, sqlconn);
              DataSet DS = new DataSet();
              DA.Fill(DS, "a");
              if (DS.Tables[0].Rows.Count > 0)
              {
                  for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                  {
                      // Only names are added, so an item's index equals its row position. Country
                      // stores that index.
                      cmbCountry.Items.Add(DS.Tables[0].Rows[i][1].ToString());
                  }
              }
              // In Edit mode the accountant was loaded before the countries: load it again so its
              // country shows.
              if (cmbAccountant.SelectedIndex > -1)
              {
                  // The handler is called directly with the Load event's arguments. It reads only
                  // the picker and the database, not its arguments.
                  cmbAccountant_SelectedIndexChanged(cmbAccountant, e);
              }
          }

          catch (Exception)
          {
          }
      }

      /// <summary>
      /// Country changes count as modifications. This includes the reset in Clear_Textboxes, which
      /// is why cmbAccountant_SelectedIndexChanged calls SetModified1 after loading.
      /// </summary>
      private void cmbCountry_SelectedIndexChanged(object sender, EventArgs e)
      {
          SetModified();
      }
      /// <summary>
      /// Returns false after showing email_correct when the address fails the pattern. It returns
      /// true for a valid address and for an empty box, so the callers check for emptiness
      /// themselves first.
      /// </summary>
      public bool EmailValidation()
      {

          if (txtEMail.Text != string.Empty)
          {
              string txtvalue = "^[a-z][a-z|0-9|]*([_][a-z|0-9]+)*([.][a-z|0-9]+([_][a-z|0-9]+)*)?@[a-z][a-z|0-9|]*\\.([a-z][a-z|0-9]*(\\.[a-z][a-z|0-9]*)?)$";
              // The text is trimmed only for the check. The save stores txtEMail.Text untrimmed,
              // so outer spaces pass the check and are saved.
              Match emailvalidation = Regex.Match(txtEMail.Text.Trim(), txtvalue, RegexOptions.IgnoreCase);
              if (!emailvalidation.Success)
              {
                  MessageBoxManager.OK = Ok;
                                 MessageBoxManager.Register();
                  MessageBox.Show(email_correct, "EvmeNia");
                  MessageBoxManager.Unregister();
                  txtEMail.Focus();
                  return false;
              }
          }
          return true;
      }


    }

   
    }

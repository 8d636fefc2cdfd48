/*
 * Provides a Windows Forms control that adds or amends a row in the Accountant_Details table of a
 * Jet 4.0 database found beside the application folder. The base class switches mode through
 * OnChangeInformationMode. Add clears the form and proposes the next id. Amend lists the stored
 * names in cmbAccountant and fills the fields from the record whose id is
 * SubmittoAccountant.get_id. The one save button acts on its own caption, inserting or updating,
 * then copies the result into a DataRow held by SubmittoAccountant, raises OnSendInformationEvent
 * and asks to close. GetStartUpPath must run before any method that reads the cstr field, because
 * it is the only place that sets it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using EvmeNia.Common;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// A single editor screen whose mode is driven by the base control; the static Flag and sta
    /// fields are shared by every instance, so Flag holds whatever the last instance set.
    /// </summary>
    public class AddAccountantold : BaseControl
    {
        /// <summary>
        /// Released in Dispose; InitializeComponent never assigns it, so it stays null unless other
        /// code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtPostCode;
        private System.Windows.Forms.Label lblPostCode;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtMobileNumber;
        private System.Windows.Forms.Label lblMobileNumber;
        private System.Windows.Forms.TextBox txtFAX;
        private System.Windows.Forms.Label lblEMail;
        private System.Windows.Forms.Label lblFAX;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblRequiredDefaultCategory;
        private System.Windows.Forms.Label lblREquiredAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.CheckBox chkDefaultAcc;
        /// <summary>
        /// Shown in Amend mode and filled by FillList with every stored name; a change of selection
        /// reloads the fields through cmbAccountant_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbAccountant;
        private System.Windows.Forms.PictureBox pctlogo;
        private System.Windows.Forms.Button btnBrowse;
        /// <summary>
        /// Hidden box holding the chosen or loaded logo path; copy_image reads the source file from
        /// here.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogoPath;
        private System.Windows.Forms.Label lbllogo;
        /// <summary>
        /// Hidden box whose text is what both the insert and the update write to the Logo column;
        /// after a successful copy it holds the copied file's path.
        /// </summary>
        private System.Windows.Forms.TextBox txtDBLogo;
        /// <summary>
        /// Hidden holder of the record id; the insert writes it as ID and copy_image uses it in the
        /// logo file name.
        /// </summary>
        private System.Windows.Forms.TextBox txtAccId;
        private System.Windows.Forms.TextBox txtDefaultLogo;
        /// <summary>
        /// Its Text, typed or picked, is the value saved as Country.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.LinkLabel llbChangeLogo;

        /// <summary>
        /// Frees designer components first, then lets BaseControl dispose the child controls.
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
        /// Builds the layout. Every field sits on pnlBackImage, placed under the base header at y
        /// 111 and anchored on all sides. The logo controls, default checkbox and hidden id boxes
        /// start invisible. Most text boxes share txtFirstName_TextChanged, so an edit in any of
        /// them marks the control modified. pctIcon comes from BaseControl, and the two
        /// SetChildIndex calls leave it in front of the panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAccountantold));
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.llbChangeLogo = new System.Windows.Forms.LinkLabel();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.txtDefaultLogo = new System.Windows.Forms.TextBox();
            this.txtAccId = new System.Windows.Forms.TextBox();
            this.txtDBLogo = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtLogoPath = new System.Windows.Forms.TextBox();
            this.lbllogo = new System.Windows.Forms.Label();
            this.pctlogo = new System.Windows.Forms.PictureBox();
            this.cmbAccountant = new System.Windows.Forms.ComboBox();
            this.chkDefaultAcc = new System.Windows.Forms.CheckBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblREquiredAddress = new System.Windows.Forms.Label();
            this.lblRequiredDefaultCategory = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.lblPostCode = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtMobileNumber = new System.Windows.Forms.TextBox();
            this.lblMobileNumber = new System.Windows.Forms.Label();
            this.txtFAX = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.lblFAX = new System.Windows.Forms.Label();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctlogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.Controls.Add(this.llbChangeLogo);
            this.pnlBackImage.Controls.Add(this.cmbCountry);
            this.pnlBackImage.Controls.Add(this.txtDefaultLogo);
            this.pnlBackImage.Controls.Add(this.txtAccId);
            this.pnlBackImage.Controls.Add(this.txtDBLogo);
            this.pnlBackImage.Controls.Add(this.btnBrowse);
            this.pnlBackImage.Controls.Add(this.txtLogoPath);
            this.pnlBackImage.Controls.Add(this.lbllogo);
            this.pnlBackImage.Controls.Add(this.pctlogo);
            this.pnlBackImage.Controls.Add(this.cmbAccountant);
            this.pnlBackImage.Controls.Add(this.chkDefaultAcc);
            this.pnlBackImage.Controls.Add(this.lblCountry);
            this.pnlBackImage.Controls.Add(this.txtCountry);
            this.pnlBackImage.Controls.Add(this.label1);
            this.pnlBackImage.Controls.Add(this.lblREquiredAddress);
            this.pnlBackImage.Controls.Add(this.lblRequiredDefaultCategory);
            this.pnlBackImage.Controls.Add(this.lblDesc);
            this.pnlBackImage.Controls.Add(this.txtDesc);
            this.pnlBackImage.Controls.Add(this.lblUrl);
            this.pnlBackImage.Controls.Add(this.txtURL);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.btnSaveAndClose);
            this.pnlBackImage.Controls.Add(this.txtPostCode);
            this.pnlBackImage.Controls.Add(this.lblPostCode);
            this.pnlBackImage.Controls.Add(this.txtTelephone);
            this.pnlBackImage.Controls.Add(this.lblTelephone);
            this.pnlBackImage.Controls.Add(this.txtMobileNumber);
            this.pnlBackImage.Controls.Add(this.lblMobileNumber);
            this.pnlBackImage.Controls.Add(this.txtFAX);
            this.pnlBackImage.Controls.Add(this.lblEMail);
            this.pnlBackImage.Controls.Add(this.lblFAX);
            this.pnlBackImage.Controls.Add(this.txtEMail);
            this.pnlBackImage.Controls.Add(this.txtFirstName);
            this.pnlBackImage.Controls.Add(this.lblFirstName);
            this.pnlBackImage.Controls.Add(this.txtAddress1);
            this.pnlBackImage.Controls.Add(this.lblAddress);
            this.pnlBackImage.Controls.Add(this.txtAddress2);
            this.pnlBackImage.Controls.Add(this.txtAddress3);
            this.pnlBackImage.Controls.Add(this.txtAddress4);
            this.pnlBackImage.Location = new System.Drawing.Point(0, 111);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(733, 429);
            this.pnlBackImage.TabIndex = 11;
            // 
            // llbChangeLogo
            // 
            this.llbChangeLogo.AutoSize = true;
            this.llbChangeLogo.BackColor = System.Drawing.Color.Transparent;
            this.llbChangeLogo.Location = new System.Drawing.Point(638, 365);
            this.llbChangeLogo.Name = "llbChangeLogo";
            this.llbChangeLogo.Size = new System.Drawing.Size(71, 13);
            this.llbChangeLogo.TabIndex = 103;
            this.llbChangeLogo.TabStop = true;
            this.llbChangeLogo.Text = "Change Logo";
            this.llbChangeLogo.Visible = false;
            this.llbChangeLogo.Click += new System.EventHandler(this.llbChangeLogo_Click);
            // 
            // cmbCountry
            // 
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Items.AddRange(new object[] {
            "Andorra",
            "Anguilla",
            "Argentina",
            "Aruba",
            "Australia",
            "Austria",
            "Bahamas",
            "Bahrain",
            "Barbados",
            "Belgium",
            "Bermuda",
            "Botswana",
            "Brazil",
            "British Virgin Islands",
            "Brunei",
            "Canada",
            "Cape Verde",
            "Cayman Islands",
            "Chile",
            "China",
            "Costa Rica",
            "Croatia",
            "Cyprus",
            "Czech Republic",
            "Denmark",
            "Dominican Republic",
            "Ecuador",
            "Estonia",
            "Falkland Islands",
            "Fiji",
            "Finland",
            "France",
            "French Guiana",
            "French Polynesia",
            "Germany",
            "Gibraltar",
            "Greece",
            "Guadeloupe",
            "Hong Kong",
            "Hungary",
            "Iceland",
            "India",
            "Indonesia",
            "Ireland",
            "Israel",
            "Italy",
            "Jamaica",
            "Japan",
            "Jordan",
            "Latvia",
            "Liechtenstein",
            "Lithuania",
            "Luxembourg",
            "Malaysia",
            "Maldives",
            "Malta",
            "Martinique",
            "Mayotte",
            "Mexico",
            "Montserrat",
            "Namibia",
            "Netherlands",
            "Netherlands Antilles",
            "New Caledonia",
            "New Zealand",
            "Norway",
            "Philippines",
            "Pitcairn Islands",
            "Poland",
            "Portugal",
            "Qatar",
            "Reunion",
            "Russia",
            "Samoa",
            "Singapore",
            "Slovakia",
            "Slovenia",
            "Solomon Islands",
            "South Africa",
            "South Korea",
            "Spain",
            "St. Helena",
            "St. Kitts and Nevis",
            "St. Lucia",
            "St. Pierre and Miquelon",
            "Sweden",
            "Switzerland",
            "Taiwan",
            "Thailand",
            "Togo",
            "Tonga",
            "Trinidad and Tobago",
            "Tunisia",
            "Turkey",
            "Turks and Caicos Islands",
            "Ukraine",
            "United Arab Emirates",
            "United Kingdom",
            "United States",
            "Uruguay",
            "Venezuela",
            "Vietnam",
            "Wallis and Futuna Islands"});
            this.cmbCountry.Location = new System.Drawing.Point(259, 143);
            this.cmbCountry.MaxLength = 50;
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(171, 21);
            this.cmbCountry.TabIndex = 6;
            this.cmbCountry.Text = "------Select------";
            // 
            // txtDefaultLogo
            // 
            this.txtDefaultLogo.Location = new System.Drawing.Point(586, 173);
            this.txtDefaultLogo.Name = "txtDefaultLogo";
            this.txtDefaultLogo.ReadOnly = true;
            this.txtDefaultLogo.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultLogo.TabIndex = 102;
            this.txtDefaultLogo.Visible = false;
            // 
            // txtAccId
            // 
            this.txtAccId.Location = new System.Drawing.Point(64, 34);
            this.txtAccId.Name = "txtAccId";
            this.txtAccId.ReadOnly = true;
            this.txtAccId.Size = new System.Drawing.Size(100, 20);
            this.txtAccId.TabIndex = 101;
            this.txtAccId.Visible = false;
            // 
            // txtDBLogo
            // 
            this.txtDBLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDBLogo.Location = new System.Drawing.Point(140, 394);
            this.txtDBLogo.MaxLength = 255;
            this.txtDBLogo.Name = "txtDBLogo";
            this.txtDBLogo.Size = new System.Drawing.Size(351, 21);
            this.txtDBLogo.TabIndex = 100;
            this.txtDBLogo.Visible = false;
            this.txtDBLogo.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(624, 363);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 21);
            this.btnBrowse.TabIndex = 14;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Visible = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtLogoPath
            // 
            this.txtLogoPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogoPath.Location = new System.Drawing.Point(258, 364);
            this.txtLogoPath.MaxLength = 255;
            this.txtLogoPath.Name = "txtLogoPath";
            this.txtLogoPath.ReadOnly = true;
            this.txtLogoPath.Size = new System.Drawing.Size(351, 21);
            this.txtLogoPath.TabIndex = 97;
            this.txtLogoPath.Visible = false;
            this.txtLogoPath.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lbllogo
            // 
            this.lbllogo.AutoSize = true;
            this.lbllogo.BackColor = System.Drawing.Color.Transparent;
            this.lbllogo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbllogo.Location = new System.Drawing.Point(122, 368);
            this.lbllogo.Name = "lbllogo";
            this.lbllogo.Size = new System.Drawing.Size(74, 15);
            this.lbllogo.TabIndex = 98;
            this.lbllogo.Text = "Select Logo";
            this.lbllogo.Visible = false;
            // 
            // pctlogo
            // 
            this.pctlogo.BackColor = System.Drawing.SystemColors.Control;
            this.pctlogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctlogo.Image = ((System.Drawing.Image)(resources.GetObject("pctlogo.Image")));
            this.pctlogo.Location = new System.Drawing.Point(624, 264);
            this.pctlogo.Name = "pctlogo";
            this.pctlogo.Size = new System.Drawing.Size(100, 97);
            this.pctlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctlogo.TabIndex = 54;
            this.pctlogo.TabStop = false;
            this.pctlogo.Visible = false;
            // 
            // cmbAccountant
            // 
            this.cmbAccountant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountant.FormattingEnabled = true;
            this.cmbAccountant.Location = new System.Drawing.Point(258, 34);
            this.cmbAccountant.Name = "cmbAccountant";
            this.cmbAccountant.Size = new System.Drawing.Size(351, 21);
            this.cmbAccountant.TabIndex = 53;
            this.cmbAccountant.SelectedIndexChanged += new System.EventHandler(this.cmbAccountant_SelectedIndexChanged);
            // 
            // chkDefaultAcc
            // 
            this.chkDefaultAcc.AutoSize = true;
            this.chkDefaultAcc.BackColor = System.Drawing.Color.Transparent;
            this.chkDefaultAcc.Checked = true;
            this.chkDefaultAcc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefaultAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDefaultAcc.Location = new System.Drawing.Point(20, 398);
            this.chkDefaultAcc.Name = "chkDefaultAcc";
            this.chkDefaultAcc.Size = new System.Drawing.Size(214, 17);
            this.chkDefaultAcc.TabIndex = 52;
            this.chkDefaultAcc.Text = "Select this accountant as default";
            this.chkDefaultAcc.UseVisualStyleBackColor = false;
            this.chkDefaultAcc.Visible = false;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.BackColor = System.Drawing.Color.Transparent;
            this.lblCountry.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.Location = new System.Drawing.Point(122, 147);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(51, 15);
            this.lblCountry.TabIndex = 51;
            this.lblCountry.Text = "Country";
            // 
            // txtCountry
            // 
            this.txtCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCountry.Location = new System.Drawing.Point(259, 143);
            this.txtCountry.MaxLength = 20;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(172, 21);
            this.txtCountry.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(232, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 19);
            this.label1.TabIndex = 49;
            this.label1.Text = "*";
            // 
            // lblREquiredAddress
            // 
            this.lblREquiredAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblREquiredAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblREquiredAddress.ForeColor = System.Drawing.Color.Red;
            this.lblREquiredAddress.Location = new System.Drawing.Point(232, 98);
            this.lblREquiredAddress.Name = "lblREquiredAddress";
            this.lblREquiredAddress.Size = new System.Drawing.Size(20, 19);
            this.lblREquiredAddress.TabIndex = 48;
            this.lblREquiredAddress.Text = "*";
            // 
            // lblRequiredDefaultCategory
            // 
            this.lblRequiredDefaultCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredDefaultCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredDefaultCategory.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredDefaultCategory.Location = new System.Drawing.Point(232, 71);
            this.lblRequiredDefaultCategory.Name = "lblRequiredDefaultCategory";
            this.lblRequiredDefaultCategory.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredDefaultCategory.TabIndex = 47;
            this.lblRequiredDefaultCategory.Text = "*";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.BackColor = System.Drawing.Color.Transparent;
            this.lblDesc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.Location = new System.Drawing.Point(124, 317);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(72, 15);
            this.lblDesc.TabIndex = 46;
            this.lblDesc.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDesc.Location = new System.Drawing.Point(259, 310);
            this.txtDesc.MaxLength = 200;
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(350, 51);
            this.txtDesc.TabIndex = 13;
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.BackColor = System.Drawing.Color.Transparent;
            this.lblUrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUrl.Location = new System.Drawing.Point(124, 292);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(30, 15);
            this.lblUrl.TabIndex = 44;
            this.lblUrl.Text = "URL";
            // 
            // txtURL
            // 
            this.txtURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtURL.Location = new System.Drawing.Point(259, 286);
            this.txtURL.MaxLength = 50;
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(350, 21);
            this.txtURL.TabIndex = 12;
            this.txtURL.Text = "http://";
            this.txtURL.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(612, 393);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndClose.Location = new System.Drawing.Point(497, 393);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(109, 24);
            this.btnSaveAndClose.TabIndex = 15;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // txtPostCode
            // 
            this.txtPostCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPostCode.Location = new System.Drawing.Point(258, 167);
            this.txtPostCode.MaxLength = 20;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(172, 21);
            this.txtPostCode.TabIndex = 7;
            this.txtPostCode.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblPostCode
            // 
            this.lblPostCode.AutoSize = true;
            this.lblPostCode.BackColor = System.Drawing.Color.Transparent;
            this.lblPostCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostCode.Location = new System.Drawing.Point(124, 173);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(65, 15);
            this.lblPostCode.TabIndex = 34;
            this.lblPostCode.Text = "Post Code";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelephone.Location = new System.Drawing.Point(258, 191);
            this.txtTelephone.MaxLength = 30;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(172, 21);
            this.txtTelephone.TabIndex = 8;
            this.txtTelephone.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.BackColor = System.Drawing.Color.Transparent;
            this.lblTelephone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelephone.Location = new System.Drawing.Point(122, 197);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(66, 15);
            this.lblTelephone.TabIndex = 36;
            this.lblTelephone.Text = "Telephone";
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileNumber.Location = new System.Drawing.Point(258, 238);
            this.txtMobileNumber.MaxLength = 30;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.Size = new System.Drawing.Size(172, 21);
            this.txtMobileNumber.TabIndex = 10;
            this.txtMobileNumber.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblMobileNumber
            // 
            this.lblMobileNumber.AutoSize = true;
            this.lblMobileNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMobileNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileNumber.Location = new System.Drawing.Point(123, 241);
            this.lblMobileNumber.Name = "lblMobileNumber";
            this.lblMobileNumber.Size = new System.Drawing.Size(92, 15);
            this.lblMobileNumber.TabIndex = 38;
            this.lblMobileNumber.Text = "Mobile Number";
            // 
            // txtFAX
            // 
            this.txtFAX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFAX.Location = new System.Drawing.Point(258, 214);
            this.txtFAX.MaxLength = 30;
            this.txtFAX.Name = "txtFAX";
            this.txtFAX.Size = new System.Drawing.Size(172, 21);
            this.txtFAX.TabIndex = 9;
            this.txtFAX.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.BackColor = System.Drawing.Color.Transparent;
            this.lblEMail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMail.Location = new System.Drawing.Point(124, 268);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(41, 15);
            this.lblEMail.TabIndex = 42;
            this.lblEMail.Text = "E-Mail";
            // 
            // lblFAX
            // 
            this.lblFAX.AutoSize = true;
            this.lblFAX.BackColor = System.Drawing.Color.Transparent;
            this.lblFAX.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFAX.Location = new System.Drawing.Point(124, 220);
            this.lblFAX.Name = "lblFAX";
            this.lblFAX.Size = new System.Drawing.Size(27, 15);
            this.lblFAX.TabIndex = 40;
            this.lblFAX.Text = "Fax";
            // 
            // txtEMail
            // 
            this.txtEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMail.Location = new System.Drawing.Point(258, 262);
            this.txtEMail.MaxLength = 50;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(350, 21);
            this.txtEMail.TabIndex = 11;
            this.txtEMail.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            this.txtEMail.Leave += new System.EventHandler(this.txtEMail_Leave);
            // 
            // txtFirstName
            // 
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstName.Location = new System.Drawing.Point(258, 71);
            this.txtFirstName.MaxLength = 50;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(350, 21);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.BackColor = System.Drawing.Color.Transparent;
            this.lblFirstName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstName.Location = new System.Drawing.Point(122, 77);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(43, 15);
            this.lblFirstName.TabIndex = 23;
            this.lblFirstName.Text = " Name";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.Location = new System.Drawing.Point(258, 95);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(172, 21);
            this.txtAddress1.TabIndex = 2;
            this.txtAddress1.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(124, 101);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(55, 15);
            this.lblAddress.TabIndex = 25;
            this.lblAddress.Text = "Address";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new System.Drawing.Point(436, 95);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(172, 21);
            this.txtAddress2.TabIndex = 3;
            this.txtAddress2.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // txtAddress3
            // 
            this.txtAddress3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.Location = new System.Drawing.Point(258, 119);
            this.txtAddress3.MaxLength = 50;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(172, 21);
            this.txtAddress3.TabIndex = 4;
            this.txtAddress3.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // txtAddress4
            // 
            this.txtAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4.Location = new System.Drawing.Point(436, 119);
            this.txtAddress4.MaxLength = 50;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(172, 21);
            this.txtAddress4.TabIndex = 5;
            this.txtAddress4.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // AddAccountant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBackImage);
            this.Name = "AddAccountant";
            this.Size = new System.Drawing.Size(733, 543);
            this.OnSendInformation += new BaseControl.OnSendInformationDelegate(this.AddAccountant_OnSendInformation);
            this.OnChangeControlType += new BaseControl.OnUIControlChange(this.AddAccountant_OnChangeControlType);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.pnlBackImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctlogo)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds only the layout; the title, background images and Tag are set by the other
        /// constructor.
        /// </summary>
        public AddAccountantold()
        {
            InitializeComponent();
        }
        protected System.Collections.Stack m_UIControls = new System.Collections.Stack();
        /// <summary>
        /// Passes the control type to BaseControl, then sets the header text, images and a neutral
        /// Tag until a mode is chosen.
        /// </summary>
        public AddAccountantold(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();
            this.lblDetailsName.Text = "Add an Accountant";
            this.ControlType = controlType;
            // Both images are looked up by resource key through GetResource; a missing key gives
            // null and so no background.
            this.pnlBackImage.BackgroundImage = GetResource("EVMENIA_DETAILS_BACKGROUND") as Bitmap;
            this.pctIcon.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS") as Bitmap;
            // With " " the Tag becomes "  an Accountant" (two spaces) until Add or Amend replaces
            // it.
            SetToControlType(" ");
        }
        /// <summary>
        /// Called by the base control when the mode changes; the other modes leave the form as it
        /// is.
        /// </summary>
        protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
        {
            base.OnChangeInformationMode(mode);
            // Reset on every mode change; a successful insert later sets it to 2.
            Flag = 1;
            switch (mode)
            {
                case (CommonUtilities.Mode.Add):
                    this.lblDetailsName.Text = "Add an Accountant";
                    // Fields are cleared before display_id so the freshly read next id is not
                    // wiped out.
                    ClearFields();
                    display_id();
                    SetToControlType("Add");
                    break;
                case (CommonUtilities.Mode.Amend):
                    this.lblDetailsName.Text = "Amend an Accountant";
                    // Must run before Fill_Details: FillList inside it calls GetStartUpPath, which
                    // sets the cstr field Fill_Details opens its connection with.
                    SetToEditMode();
                    Fill_Details();
                    SetToControlType("Amend");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Switches the control to edit behaviour; the "Amend" caption is what
        /// btnSaveAndClose_Click tests to choose the update path.
        /// </summary>
        private void SetToEditMode()
        {
            cmbAccountant.Visible = true;
            btnSaveAndClose.Text = "Amend";
            FillList();
            // Setting index 0 raises SelectedIndexChanged when the index changes, which loads a
            // record; it needs FillList to have added at least one name.
            cmbAccountant.SelectedIndex = 0;
        }
        /// <summary>
        /// Proposes the id for a new record and, through GetStartUpPath, sets cstr for later
        /// queries.
        /// </summary>
        public void display_id()
        {
            // Puts the caret after the URL box's default text so typing continues after it.
            txtURL.SelectionStart = txtURL.Text.Length;
            txtURL.SelectionLength = 0;
            string cstr = GetStartUpPath();
            // Reads the highest id plus one; with ids 1 to 7 stored the box shows 8.
            string s = "SELECT max(id)+1 from Accountant_Details";
            OleDbConnection conn = new OleDbConnection(cstr);
            OleDbCommand cmd = new OleDbCommand(s, conn);
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                txtAccId.Text = dr[0].ToString();
                // On an empty table MAX returns NULL, which reads back as an empty string, so the
                // first record gets id 1.
                if (txtAccId.Text == string.Empty)
                {
                    txtAccId.Text = "1";
                }
            }           
        }
        /// <summary>
        /// Fills every field from one Accountant_Details row, then refreshes the logo picture.
        /// </summary>
        public void Fill_Details()
        {
            // Column order here fixes the reader indexes below: 0 is Name, 13 is Logo and 14 is
            // id.
            string s = "select Name,Address1,Address2,Address3,Address4,Country,PostCode,Mobile_Number,Telephone,FAX,Email,URL,Description,Logo,id from Accountant_Details where Id=@Id";
            OleDbConnection conn = new OleDbConnection(cstr);
            OleDbCommand cmd = new OleDbCommand(s, conn);
            // This matches on SubmittoAccountant.get_id, the same record the Amend save updates.
            cmd.Parameters.Add("@Id", OleDbType.VarChar).Value = SubmittoAccountant.get_id;
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            OleDbDataReader dr = cmd.ExecuteReader();
            // When no row matches, the fields keep their current values, but Acc_Logo still runs.
            if (dr.Read())
            {
                txtFirstName.Text = dr[0].ToString();
                txtAddress1.Text = dr[1].ToString();
                txtAddress2.Text = dr[2].ToString();
                txtAddress3.Text = dr[3].ToString();
                txtAddress4.Text = dr[4].ToString();
                cmbCountry.Text = dr[5].ToString();
                txtPostCode.Text = dr[6].ToString();
                txtMobileNumber.Text = dr[7].ToString();
                txtTelephone.Text = dr[8].ToString();
                txtFAX.Text = dr[9].ToString();
                txtEMail.Text = dr[10].ToString();
                txtURL.Text = dr[11].ToString();
                txtDesc.Text = dr[12].ToString();
                // Both logo boxes take the stored path, so an Amend with no new logo writes the
                // same path back.
                txtLogoPath.Text = dr[13].ToString();
                txtDBLogo.Text = dr[13].ToString();
                txtAccId.Text = dr[14].ToString();
                // Shows the loaded name in the accountant list.
                cmbAccountant.Text = dr[0].ToString();
            }
            Acc_Logo();
        }
        /// <summary>
        /// Adds the Name of every stored accountant to cmbAccountant, in the order the query
        /// returns them.
        /// </summary>
        public void FillList()
        {
            try
            {
                // Also sets the cstr field as a side effect of building the connection string.
                string cstr = GetStartUpPath();
                OleDbConnection conn = new OleDbConnection(cstr);
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                string qr;
                // Only names are loaded, so the list carries no id for each entry.
                qr = "SELECT  NAME FROM ACCOUNTANT_DETAILS";
                OleDbDataAdapter da = new OleDbDataAdapter(qr, conn);
                DataSet ds = new DataSet();
                da.Fill(ds, "a");
                // An empty table adds nothing; any exception from opening or filling is swallowed
                // by the catch below.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        cmbAccountant.Items.Add(ds.Tables[0].Rows[i][0].ToString());
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Stores "&lt;caption&gt; an Accountant" in Tag, e.g. "Add" gives "Add an Accountant", and
        /// keeps both logo path boxes hidden.
        /// </summary>
        private void SetToControlType(string controlCaption)
        {
            controlCaption = controlCaption + " an Accountant";
            this.Tag = controlCaption;
            txtDBLogo.Visible = false;
            txtLogoPath.Visible = false;
        }
        /// <summary>
        /// Asks the host, through the base action mechanism, to close this control without saving.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.Close);
        }
        
        static public int sta = 0;
        /// <summary>
        /// Builds the Jet connection string for the database file, stores it in the cstr field and
        /// returns it.
        /// </summary>
        public string GetStartUpPath()
        {
            String sStartPath = String.Empty;
            sStartPath = Application.StartupPath;
            // The database sits in the folder above "\bin". For example, "C:\App\bin\Debug" splits
            // to "C:\App", giving "C:\App\evmenia.mdb". If the path has no "\bin", the startup
            // folder itself is used.
            string[] strpath = sStartPath.Split(new string[] { "\\bin" }, StringSplitOptions.None);
            sStartPath = strpath[0];
            String fb1Path = sStartPath + "\\evmenia.mdb";
           
                // Writes the field, so every other method that reads cstr relies on this having
                // run at least once.
                cstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fb1Path + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
          
            
                return cstr;
        }
        /// <summary>
        /// Connection string shared by Fill_Details, the save paths and
        /// cmbAccountant_SelectedIndexChanged; it stays null until GetStartUpPath runs.
        /// </summary>
        public string cstr ;
        /// <summary>
        /// Replaced on each save; the command and connection from the latest click are the ones
        /// kept.
        /// </summary>
        private OleDbCommand odbcmd;
        private OleDbConnection con;
        /// <summary>
        /// Static mode marker: 1 after any mode change and 2 after a successful insert.
        /// </summary>
        static public int Flag = 1;
        /// <summary>
        /// Saves the form; the button caption picks insert ("Save &amp;&amp; Close") or update
        /// ("Amend").
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // The designer caption holds "&&" so the button shows a single "&", and Text keeps
            // both characters, so the comparison must use the doubled form.
            if (this.btnSaveAndClose.Text == "Save && Close")
            {
                if (txtFirstName.Text.Trim() != string.Empty)
                {
                    // All four address lines are required; one blank line stops the save with the
                    // "Enter Address" message.
                    if (txtAddress1.Text.Trim() != string.Empty && txtAddress2.Text.Trim() != string.Empty && txtAddress3.Text.Trim() != string.Empty && txtAddress4.Text.Trim() != string.Empty)
                    {
                        // Only emptiness is checked here; the format check in txtEMail_Leave warns
                        // but never blocks.
                        if (txtEMail.Text != string.Empty)
                        {
                            string sStartPath = Application.StartupPath;
                            // Refreshes cstr, which the next line reads to open the connection.
                            string Conn = GetStartUpPath();
                            con = new OleDbConnection(cstr.ToString());
                            string sql = "insert into Accountant_Details(ID,Name,Address1,Address2,Address3,Address4,Country,PostCode,Mobile_Number,Telephone,FAX,Email,URL,Description,Accountant_status,Logo)values(@ID,@Name,@Address1,@Address2,@Address3,@Address4,@Country,@PostCode,@Mobile_Number,@Telephone,@FAX,@Email,@URL,@Description,@Accountant_status,@Logo)";
                            odbcmd = new OleDbCommand(sql, con);
                            if (con.State == ConnectionState.Closed)
                                con.Open();
                            try
                            {
                                // OleDbCommand binds parameters by the order they are added, not
                                // by name, so each Add below must keep the column order of the
                                // INSERT.
                                if (txtAccId.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@ID", OleDbType.VarChar).Value = txtAccId.Text;
                                }
                                else
                                {
                                    // Falls back to id 1 when display_id left the box empty.
                                    txtAccId.Text = "1";
                                    odbcmd.Parameters.Add("@ID", OleDbType.VarChar).Value = txtAccId.Text;
                                }
                                // Each optional field follows the same rule: empty text is stored
                                // as DBNull rather than an empty string.
                                if (txtFirstName.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Name", OleDbType.VarChar).Value = txtFirstName.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Name", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtAddress1.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Address1", OleDbType.VarChar).Value = txtAddress1.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Address1", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtAddress2.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Address2", OleDbType.VarChar).Value = txtAddress2.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Address2", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtAddress3.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Address3", OleDbType.VarChar).Value = txtAddress3.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Address3", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtAddress4.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Address4", OleDbType.VarChar).Value = txtAddress4.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Address4", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (cmbCountry.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = cmbCountry.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtPostCode.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@PostCode", OleDbType.VarChar).Value = txtPostCode.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@PostCode", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtMobileNumber.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Mobile_Number", OleDbType.VarChar).Value = txtMobileNumber.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Mobile_Number", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtTelephone.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Telephone", OleDbType.VarChar).Value = txtTelephone.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Telephone", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtFAX.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@FAX", OleDbType.VarChar).Value = txtFAX.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@FAX", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtEMail.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Email", OleDbType.VarChar).Value = txtEMail.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Email", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtURL.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@URL", OleDbType.VarChar).Value = txtURL.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@URL", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                if (txtDesc.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Description", OleDbType.VarChar).Value = txtDesc.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Description", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                // Every new accountant is inserted with status 0.
                                odbcmd.Parameters.Add("@Accountant_Status", OleDbType.Numeric).Value = 0;
                                // An empty txtDBLogo, meaning no logo was chosen or copied, stores
                                // NULL in Logo.
                                if (txtDBLogo.Text != string.Empty)
                                {
                                    odbcmd.Parameters.Add("@Logo", OleDbType.VarChar).Value = txtDBLogo.Text;
                                }
                                else
                                {
                                    odbcmd.Parameters.Add("@Logo", OleDbType.VarChar).Value = System.DBNull.Value;
                                }
                                odbcmd.ExecuteNonQuery();
                                MessageBox.Show("Accountant details added successfully", "EvmeNia");
                                // Marks a completed insert in the static flag.
                                Flag = 2;
                                string Address = string.Empty;
                                // Joins name, four address lines, country and post code with
                                // newlines; e.g. "Ann", "1 High St", "Flat 2", "Town", "County",
                                // "Spain", "AB1 2CD" become seven lines.
                                Address = txtFirstName.Text + "\n" + txtAddress1.Text + "\n" + txtAddress2.Text + "\n" + txtAddress3.Text + "\n" + txtAddress4.Text + "\n" + cmbCountry.Text + "\n" + txtPostCode.Text;
                                // Writes id, name and address into columns 0 to 2 of the shared
                                // SubmittoAccountant.drow; that row must already exist with at
                                // least three columns.
                                DataRow Acc1 = SubmittoAccountant.drow;
                                Acc1[0] = txtAccId.Text;
                                Acc1[1] = txtFirstName.Text;
                                Acc1[2] = Address;
                                SubmittoAccountant.drow = Acc1;
                                string email = txtEMail.Text;
                                if (email != string.Empty)
                                {
                                    try
                                    {
                                        // Sends the registration mail; sendMail shows its own
                                        // errors and does not rethrow them, so this catch sees
                                        // only failures outside its try.
                                        sendMail(email);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Mail id does not exist for this client", "EvmeNia");
                                }
                                // Reads the next id before clearing, and Clear_Textboxes leaves
                                // txtAccId alone, so the following Add starts with a fresh id.
                                display_id();
                                Clear_Textboxes();
                                base.ClearFields();
                                // Hands the updated drow to listeners, then asks the host to close
                                // this control.
                                OnSendInformationEvent(ControlType, false, SubmittoAccountant.drow, null);
                                OnDoActionType(UIControlFactory.ActionType.Close);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Enter E-mail", "EvmeNia");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Enter Address", "EvmeNia");
                    }
                }
                else
                {
                    MessageBox.Show("Enter Name", "EvmeNia"); txtFirstName.Focus();
                }
            }
            else if (this.btnSaveAndClose.Text == "Amend")
            {
                // The update path has no required-field checks, and empty boxes are written as
                // empty strings, not DBNull.
                string sStartPath = Application.StartupPath;
                string Conn = GetStartUpPath();
                con = new OleDbConnection(cstr);
                // ID comes last in the SQL, so its parameter must be added last, since OleDb binds
                // by position.
                string sql = "update Accountant_Details set Name=@Name,Address1=@Address1,Address2=@Address2,Address3=@Address3,Address4=@Address4,Country=@Country,PostCode=@PostCode,Mobile_Number=@Mobile_Number,Telephone=@Telephone,FAX=@FAX,Email=@Email,URL=@URL,Description=@Description,Logo=@Logo where ID=@ID";
                odbcmd = new OleDbCommand(sql, con);
                odbcmd.Parameters.Add("@Name", OleDbType.VarChar).Value = txtFirstName.Text;
                odbcmd.Parameters.Add("@Address1", OleDbType.VarChar).Value = txtAddress1.Text;
                odbcmd.Parameters.Add("@Address2", OleDbType.VarChar).Value = txtAddress2.Text;
                odbcmd.Parameters.Add("@Address3", OleDbType.VarChar).Value = txtAddress3.Text;
                odbcmd.Parameters.Add("@Address4", OleDbType.VarChar).Value = txtAddress4.Text;
                odbcmd.Parameters.Add("@Country", OleDbType.VarChar).Value = cmbCountry.Text;
                odbcmd.Parameters.Add("@PostCode", OleDbType.VarChar).Value = txtPostCode.Text;
                odbcmd.Parameters.Add("@Mobile_Number", OleDbType.VarChar).Value = txtMobileNumber.Text;
                odbcmd.Parameters.Add("@Telephone", OleDbType.VarChar).Value = txtTelephone.Text;
                odbcmd.Parameters.Add("@FAX", OleDbType.VarChar).Value = txtFAX.Text;
                odbcmd.Parameters.Add("@Email", OleDbType.VarChar).Value = txtEMail.Text;
                odbcmd.Parameters.Add("@URL", OleDbType.VarChar).Value = txtURL.Text;
                odbcmd.Parameters.Add("@Description", OleDbType.VarChar).Value = txtDesc.Text;
                odbcmd.Parameters.Add("@Logo", OleDbType.VarChar).Value = txtDBLogo.Text;
                odbcmd.Parameters.Add("@ID", OleDbType.VarChar).Value = SubmittoAccountant.get_id;
                if (con.State == ConnectionState.Closed)
                    con.Open();
                odbcmd.ExecuteNonQuery();
                MessageBox.Show("Accountant details updated successfully", "EvmeNia");
                string Address = string.Empty;
                Address = txtFirstName.Text + "\n" + txtAddress1.Text + "\n" + txtAddress2.Text + "\n" + txtAddress3.Text + "\n" + txtAddress4.Text + "\n" + cmbCountry.Text + "\n" + txtPostCode.Text;
                // Only columns 1 to 3 (name, joined address, description) of
                // SubmittoAccountant.row change; column 0, the id, is kept.
                DataRow Acc1 = SubmittoAccountant.row;
                Acc1[1] = txtFirstName.Text;
                Acc1[2] = Address;
                Acc1[3] = txtDesc.Text;
                
                SubmittoAccountant.row = Acc1;
                Clear_Textboxes();
                base.ClearFields();
                // Sends the amended row to listeners before closing, as the insert path does with
                // drow.
                OnSendInformationEvent(ControlType, false, SubmittoAccountant.row, null);
                OnDoActionType(UIControlFactory.ActionType.Close);
            }
        }
        /// <summary>
        /// Empties every entry field and the logo picture; txtAccId and the cmbAccountant list are
        /// left untouched.
        /// </summary>
        public void Clear_Textboxes()
        {
            txtFirstName.Text = string.Empty;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            txtAddress3.Text = string.Empty;
            txtAddress4.Text = string.Empty;
            txtDesc.Text = string.Empty;
            txtEMail.Text = string.Empty;
            txtFAX.Text = string.Empty;
            txtMobileNumber.Text = string.Empty;
            txtPostCode.Text = string.Empty;
            txtTelephone.Text = string.Empty;
            txtURL.Text = string.Empty;
            cmbCountry.Text = string.Empty;
            txtDBLogo.Text = string.Empty;
            txtLogoPath.Text = string.Empty;
            // Drops the picture reference without disposing it.
            pctlogo.Image = null;
        }
        /// <summary>
        /// Shared TextChanged handler for most text boxes; each edit calls the base SetModified.
        /// </summary>
        private void txtFirstName_TextChanged(object sender, EventArgs e)
        {
            SetModified();
        }
       
        /// <summary>
        /// Sends a fixed HTML registration message to the given address; any failure is shown in a
        /// message box and swallowed.
        /// </summary>
        protected void sendMail(string email)
        {
            try
            {
                MailMessage mailMessage = new MailMessage();
                mailMessage.Body = "You are not currently registered with Evmenia in its Directory of Accountants. If you wish to be included on Evmenia’s directory of Accountants, please " + "<a href='http://www.ledger-directory.example/join-accountants-directory.aspx'> click here </a> .<br><br>" + "If you wish to contact Evmenia for any reason please email us at admin@ledger-directory.example." + "</br></br>";
                mailMessage.IsBodyHtml = true;
                mailMessage.From = new MailAddress("noreply@ledger-directory.example", "EvmeNia");
                // The MailAddress constructor throws for a malformed address, which the catch
                // below reports.
                mailMessage.To.Add(new MailAddress(email));
                mailMessage.Subject = "EvmeNia Accountant Registration";
                // Uses the given host on the default SMTP port with fixed account credentials.
                SmtpClient smtpClient = new SmtpClient("mail.ledger-directory.example");
                smtpClient.Credentials = new NetworkCredential("noreply@ledger-directory.example", "SMTP_PASSWORD_PLACEHOLDER");
                smtpClient.Send(mailMessage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Warns when the base IsValidEMailAddress rejects the text; focus still moves on and the
        /// value is kept.
        /// </summary>
        private void txtEMail_Leave(object sender, EventArgs e)
        {
            if (!IsValidEMailAddress(txtEMail.Text))
            {
                MessageBox.Show("Enter correct format.", "EvmeNia");
            }
        }
        /// <summary>
        /// Runs when the accountant list selection changes; it reloads the fields from the record
        /// whose id is SubmittoAccountant.get_id and then refreshes the logo.
        /// </summary>
        private void cmbAccountant_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = "select Name,Address1,Address2,Address3,Address4,Country,PostCode,Mobile_Number,Telephone,FAX,Email,URL,Description,Logo,id from Accountant_Details where Id=@Id";
            // Uses the cstr field, which FillList has already set when this first runs from
            // SetToEditMode.
            OleDbConnection conn = new OleDbConnection(cstr);
            OleDbCommand cmd = new OleDbCommand(s, conn);
            cmd.Parameters.Add("@Id", OleDbType.VarChar).Value = SubmittoAccountant.get_id;
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                txtFirstName.Text = dr[0].ToString();
                txtAddress1.Text = dr[1].ToString();
                txtAddress2.Text = dr[2].ToString();
                txtAddress3.Text = dr[3].ToString();
                txtAddress4.Text = dr[4].ToString();
                cmbCountry.Text = dr[5].ToString();
                txtPostCode.Text = dr[6].ToString();
                txtMobileNumber.Text = dr[7].ToString();
                txtTelephone.Text = dr[8].ToString();
                txtFAX.Text = dr[9].ToString();
                txtEMail.Text = dr[10].ToString();
                txtURL.Text = dr[11].ToString();
                txtDesc.Text = dr[12].ToString();
                txtLogoPath.Text = dr[13].ToString();
                txtDBLogo.Text = dr[13].ToString();
                txtAccId.Text = dr[14].ToString();
            }  
         Acc_Logo();
        }
        /// <summary>
        /// Lets the user pick a jpg, jpeg, gif or bmp file, then hands its path to copy_image.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp; ";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtLogoPath.Text = ofd.FileName;
                copy_image();
            }
        }
        /// <summary>
        /// Copies the chosen logo into the Accountant_Logos folder under the application root as
        /// "A-&lt;id&gt;.&lt;ext&gt;" and shows it in pctlogo.
        /// </summary>
        public void copy_image()
        {
            string Logo_path = System.Windows.Forms.Application.StartupPath;
            string[] strpath = null;
            String fb1Path = string.Empty;
            // With no path chosen nothing happens.
            if (txtLogoPath.Text != string.Empty)
            {
                try
                {
                    // Takes the root folder above "\bin", the same split GetStartUpPath uses for
                    // the database.
                    string[] s = Logo_path.Split(new string[] { "\\bin" }, StringSplitOptions.None);
                    Logo_path = s[0];
                    fb1Path = txtLogoPath.Text;
                    txtDBLogo.Text = fb1Path;
                    // Splits on dots to get the extension: "C:\pics\logo.jpg" gives "jpg" at index
                    // 1, so with id 8 the copy is "<root>\Accountant_Logos\A-8.jpg".
                    strpath = fb1Path.Split('.');
                    // Image.FromFile keeps the source file open for as long as the image is alive.
                    pctlogo.Image = Image.FromFile(fb1Path);
                    txtLogoPath.Text = fb1Path;
                    // Overwrites an existing copy; the Accountant_Logos folder must exist, since a
                    // missing one raises DirectoryNotFoundException, an IOException that lands in
                    // the branch below.
                    System.IO.File.Copy(fb1Path, Logo_path + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + strpath[1], true);
                    txtDBLogo.Text = Logo_path + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + strpath[1];
                    txtDBLogo.Visible = false;
                    // Focus on the hidden box leaves the copied path as the value the next save
                    // writes to Logo.
                    txtDBLogo.Focus();
                }
                catch (IOException)
                {
                    // IOException branch: deletes the existing copy, frees the picture so its file
                    // is released, then points both path boxes at the destination; any exception
                    // in here is ignored.
                    try
                    {
                        System.IO.File.Delete(Logo_path + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + strpath[1]);
                        if (pctlogo.Image != null)
                        {
                            // Disposing releases the file handle Image.FromFile held, so the file
                            // can be replaced.
                            pctlogo.Image.Dispose();
                            pctlogo.Image = null;
                            pctlogo.Image = null;
                        }
                        string[] s = Logo_path.Split(new string[] { "\\bin" }, StringSplitOptions.None);
                        Logo_path = s[0];
                        fb1Path = Logo_path + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + strpath[1];
                        txtDBLogo.Text = fb1Path;
                        strpath = fb1Path.Split('.');
                        pctlogo.Image = Image.FromFile(fb1Path);
                        txtLogoPath.Text = fb1Path;
                        System.IO.File.Replace(fb1Path, Logo_path + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + strpath[1], "test");
                        txtDBLogo.Text = Logo_path + "\\Accountant_Logos\\A-" + txtAccId.Text + "." + strpath[1];
                        txtDBLogo.Visible = false;
                        txtDBLogo.Focus();
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception)
                {
                    // Other failures, such as a file Image.FromFile cannot read as an image, show
                    // this message and leave the picture as it was.
                    MessageBox.Show("Please select correct file.", "Driver picture");
                }
            }
        }
        /// <summary>
        /// Shows the logo stored for the record whose id is SubmittoAccountant.get_id.
        /// </summary>
        private void Acc_Logo()
        {
            // The connection string comes from ViewDetails.GetStartUpPath rather than this
            // control's own, and the cstr field is not changed.
            ViewDetails vd = new ViewDetails();
                string cstr = vd.GetStartUpPath();
                OleDbConnection conn = new OleDbConnection(cstr);
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                OleDbCommand cmd = new OleDbCommand("select Logo from ACCOUNTANT_DETAILS where ID=@ID", conn);
                cmd.Parameters.Add("@ID", OleDbType.VarChar).Value = SubmittoAccountant.get_id;
                OleDbDataReader dr = cmd.ExecuteReader();
                txtDBLogo.ReadOnly = true;
                string image = string.Empty;
                if (dr.Read())
                {
                    image = dr[0].ToString();
                    // An empty Logo clears the picture; when no row matches, the picture is left
                    // as it was.
                    if (image != string.Empty)
                    {
                        pctlogo.Image = Image.FromFile(image);
                    }
                    else
                    {
                        pctlogo.Image = null;
                    }
                }
        }
        /// <summary>
        /// Wired to OnChangeControlType in InitializeComponent; it takes no action.
        /// </summary>
        private void AddAccountant_OnChangeControlType(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.Mode> e)
        {
        }
        /// <summary>
        /// Wired to OnSendInformation in InitializeComponent; it takes no action.
        /// </summary>
        private void AddAccountant_OnSendInformation(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e)
        {
        }
        /// <summary>
        /// Uses the same file picker and copy_image step as btnBrowse_Click, for the hidden "Change
        /// Logo" link.
        /// </summary>
        private void llbChangeLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image Files(*.jpg; *.jpeg; *.gif; *.bmp)|*.jpg; *.jpeg; *.gif; *.bmp; ";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtLogoPath.Text = ofd.FileName;
                copy_image();
            }
        }
    }
}

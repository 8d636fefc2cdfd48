using EvmeNia.Common.CompoundControls;

namespace EvmeNia.CompoundControls
{
    partial class AddAccountant
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAccountant));
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.lblselectAcc = new System.Windows.Forms.Label();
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
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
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
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackImage.Controls.Add(this.lblselectAcc);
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
            // lblselectAcc
            // 
            this.lblselectAcc.AutoSize = true;
            this.lblselectAcc.BackColor = System.Drawing.Color.Transparent;
            this.lblselectAcc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblselectAcc.Location = new System.Drawing.Point(74, 22);
            this.lblselectAcc.Name = "lblselectAcc";
            this.lblselectAcc.Size = new System.Drawing.Size(111, 15);
            this.lblselectAcc.TabIndex = 104;
            this.lblselectAcc.Text = "Select Accountant";
            this.lblselectAcc.Visible = false;
            // 
            // llbChangeLogo
            // 
            this.llbChangeLogo.AutoSize = true;
            this.llbChangeLogo.BackColor = System.Drawing.Color.Transparent;
            this.llbChangeLogo.Location = new System.Drawing.Point(643, 349);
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
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(265, 127);
            this.cmbCountry.MaxLength = 50;
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(171, 21);
            this.cmbCountry.TabIndex = 6;
            this.cmbCountry.SelectedIndexChanged += new System.EventHandler(this.cmbCountry_SelectedIndexChanged);
            // 
            // txtDefaultLogo
            // 
            this.txtDefaultLogo.Location = new System.Drawing.Point(544, 157);
            this.txtDefaultLogo.Name = "txtDefaultLogo";
            this.txtDefaultLogo.ReadOnly = true;
            this.txtDefaultLogo.Size = new System.Drawing.Size(100, 20);
            this.txtDefaultLogo.TabIndex = 102;
            this.txtDefaultLogo.Visible = false;
            // 
            // txtAccId
            // 
            this.txtAccId.Location = new System.Drawing.Point(16, 34);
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
            this.btnBrowse.Location = new System.Drawing.Point(629, 348);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 21);
            this.btnBrowse.TabIndex = 14;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtLogoPath
            // 
            this.txtLogoPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogoPath.Location = new System.Drawing.Point(264, 348);
            this.txtLogoPath.MaxLength = 255;
            this.txtLogoPath.Name = "txtLogoPath";
            this.txtLogoPath.ReadOnly = true;
            this.txtLogoPath.Size = new System.Drawing.Size(351, 21);
            this.txtLogoPath.TabIndex = 97;
            this.txtLogoPath.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lbllogo
            // 
            this.lbllogo.AutoSize = true;
            this.lbllogo.BackColor = System.Drawing.Color.Transparent;
            this.lbllogo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbllogo.Location = new System.Drawing.Point(74, 352);
            this.lbllogo.Name = "lbllogo";
            this.lbllogo.Size = new System.Drawing.Size(74, 15);
            this.lbllogo.TabIndex = 98;
            this.lbllogo.Text = "Select Logo";
            // 
            // pctlogo
            // 
            this.pctlogo.BackColor = System.Drawing.SystemColors.Control;
            this.pctlogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctlogo.Image = ((System.Drawing.Image)(resources.GetObject("pctlogo.Image")));
            this.pctlogo.Location = new System.Drawing.Point(629, 248);
            this.pctlogo.Name = "pctlogo";
            this.pctlogo.Size = new System.Drawing.Size(100, 97);
            this.pctlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctlogo.TabIndex = 54;
            this.pctlogo.TabStop = false;
            // 
            // cmbAccountant
            // 
            this.cmbAccountant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountant.FormattingEnabled = true;
            this.cmbAccountant.Location = new System.Drawing.Point(264, 20);
            this.cmbAccountant.Name = "cmbAccountant";
            this.cmbAccountant.Size = new System.Drawing.Size(351, 21);
            this.cmbAccountant.TabIndex = 53;
            this.cmbAccountant.Visible = false;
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
            this.lblCountry.Location = new System.Drawing.Point(74, 131);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(51, 15);
            this.lblCountry.TabIndex = 51;
            this.lblCountry.Text = "Country";
            // 
            // txtCountry
            // 
            this.txtCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCountry.Location = new System.Drawing.Point(265, 127);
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
            this.label1.Location = new System.Drawing.Point(238, 248);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 19);
            this.label1.TabIndex = 49;
            this.label1.Text = "*";
            // 
            // lblRequiredDefaultCategory
            // 
            this.lblRequiredDefaultCategory.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredDefaultCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredDefaultCategory.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredDefaultCategory.Location = new System.Drawing.Point(238, 55);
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
            this.lblDesc.Location = new System.Drawing.Point(76, 301);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(72, 15);
            this.lblDesc.TabIndex = 46;
            this.lblDesc.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDesc.Location = new System.Drawing.Point(265, 294);
            this.txtDesc.MaxLength = 200;
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(350, 51);
            this.txtDesc.TabIndex = 13;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.BackColor = System.Drawing.Color.Transparent;
            this.lblUrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUrl.Location = new System.Drawing.Point(76, 276);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(30, 15);
            this.lblUrl.TabIndex = 44;
            this.lblUrl.Text = "URL";
            // 
            // txtURL
            // 
            this.txtURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtURL.Location = new System.Drawing.Point(265, 270);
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
            this.btnSaveAndClose.Location = new System.Drawing.Point(468, 393);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(138, 24);
            this.btnSaveAndClose.TabIndex = 15;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // txtPostCode
            // 
            this.txtPostCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPostCode.Location = new System.Drawing.Point(264, 151);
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
            this.lblPostCode.Location = new System.Drawing.Point(76, 157);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(65, 15);
            this.lblPostCode.TabIndex = 34;
            this.lblPostCode.Text = "Post Code";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelephone.Location = new System.Drawing.Point(264, 175);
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
            this.lblTelephone.Location = new System.Drawing.Point(74, 181);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(66, 15);
            this.lblTelephone.TabIndex = 36;
            this.lblTelephone.Text = "Telephone";
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileNumber.Location = new System.Drawing.Point(264, 222);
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
            this.lblMobileNumber.Location = new System.Drawing.Point(75, 225);
            this.lblMobileNumber.Name = "lblMobileNumber";
            this.lblMobileNumber.Size = new System.Drawing.Size(92, 15);
            this.lblMobileNumber.TabIndex = 38;
            this.lblMobileNumber.Text = "Mobile Number";
            // 
            // txtFAX
            // 
            this.txtFAX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFAX.Location = new System.Drawing.Point(264, 198);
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
            this.lblEMail.Location = new System.Drawing.Point(76, 252);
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
            this.lblFAX.Location = new System.Drawing.Point(76, 204);
            this.lblFAX.Name = "lblFAX";
            this.lblFAX.Size = new System.Drawing.Size(27, 15);
            this.lblFAX.TabIndex = 40;
            this.lblFAX.Text = "Fax";
            // 
            // txtEMail
            // 
            this.txtEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMail.Location = new System.Drawing.Point(264, 246);
            this.txtEMail.MaxLength = 100;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(350, 21);
            this.txtEMail.TabIndex = 11;
            this.txtEMail.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            this.txtEMail.Leave += new System.EventHandler(this.txtEMail_Leave);
            // 
            // txtFirstName
            // 
            this.txtFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstName.Location = new System.Drawing.Point(264, 55);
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
            this.lblFirstName.Location = new System.Drawing.Point(74, 61);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(96, 15);
            this.lblFirstName.TabIndex = 23;
            this.lblFirstName.Text = "Business Name";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.Location = new System.Drawing.Point(264, 79);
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
            this.lblAddress.Location = new System.Drawing.Point(76, 85);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(55, 15);
            this.lblAddress.TabIndex = 25;
            this.lblAddress.Text = "Address";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new System.Drawing.Point(441, 79);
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
            this.txtAddress3.Location = new System.Drawing.Point(264, 103);
            this.txtAddress3.MaxLength = 50;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(172, 21);
            this.txtAddress3.TabIndex = 4;
            this.txtAddress3.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // txtAddress4
            // 
            this.txtAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4.Location = new System.Drawing.Point(441, 103);
            this.txtAddress4.MaxLength = 50;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(172, 21);
            this.txtAddress4.TabIndex = 5;
            this.txtAddress4.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.linkLabelBuy.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelBuy.Location = new System.Drawing.Point(307, 77);
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.Size = new System.Drawing.Size(69, 20);
            this.linkLabelBuy.TabIndex = 83;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // AddAccountant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Name = "AddAccountant";
            this.Size = new System.Drawing.Size(733, 543);
            this.Load += new System.EventHandler(this.AddAccountant_Load);
            this.OnSendInformation += new BaseControl.OnSendInformationDelegate(this.AddAccountant_OnSendInformation);
            this.OnChangeControlType += new BaseControl.OnUIControlChange(this.AddAccountant_OnChangeControlType);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.pnlBackImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctlogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.CheckBox chkDefaultAcc;
        private System.Windows.Forms.ComboBox cmbAccountant;
        private System.Windows.Forms.PictureBox pctlogo;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtLogoPath;
        private System.Windows.Forms.Label lbllogo;
        private System.Windows.Forms.TextBox txtDBLogo;
        private System.Windows.Forms.TextBox txtAccId;
        private System.Windows.Forms.TextBox txtDefaultLogo;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.LinkLabel llbChangeLogo;
        private System.Windows.Forms.Label lblselectAcc;
        private System.Windows.Forms.LinkLabel linkLabelBuy;
    }
}

namespace EvmeNia.CompoundControls
{
    partial class BusinessDetails
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessDetails));
            this.lblBusinessName = new System.Windows.Forms.Label();
            this.txtBusinessName = new System.Windows.Forms.TextBox();
            this.lblRequiredTitle = new System.Windows.Forms.Label();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress4 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.lblPostCode = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtMobileNumber = new System.Windows.Forms.TextBox();
            this.lblMobileNumber = new System.Windows.Forms.Label();
            this.txtFAX = new System.Windows.Forms.TextBox();
            this.lblFAX = new System.Windows.Forms.Label();
            this.txtWebSite = new System.Windows.Forms.TextBox();
            this.lblWebSite = new System.Windows.Forms.Label();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.lblEMail = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.chkLogo = new System.Windows.Forms.CheckBox();
            this.pctlogo = new System.Windows.Forms.PictureBox();
            this.txtDBPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblpath = new System.Windows.Forms.Label();
            this.chkWebSite = new System.Windows.Forms.CheckBox();
            this.chkAddress4 = new System.Windows.Forms.CheckBox();
            this.chkAddress3 = new System.Windows.Forms.CheckBox();
            this.chkAddress2 = new System.Windows.Forms.CheckBox();
            this.chkAddress1 = new System.Windows.Forms.CheckBox();
            this.chkPostCode = new System.Windows.Forms.CheckBox();
            this.chkFAX = new System.Windows.Forms.CheckBox();
            this.chkEMail = new System.Windows.Forms.CheckBox();
            this.chkTelephone = new System.Windows.Forms.CheckBox();
            this.chkMobileNumber = new System.Windows.Forms.CheckBox();
            this.EvmeNiaHelpProvider = new System.Windows.Forms.HelpProvider();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctlogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pctIcon
            // 
            this.pctIcon.Click += new System.EventHandler(this.pctIcon_Click);
            // 
            // lblBusinessName
            // 
            this.lblBusinessName.AutoSize = true;
            this.lblBusinessName.BackColor = System.Drawing.Color.Transparent;
            this.lblBusinessName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBusinessName.Location = new System.Drawing.Point(30, 22);
            this.lblBusinessName.Name = "lblBusinessName";
            this.lblBusinessName.Size = new System.Drawing.Size(96, 15);
            this.lblBusinessName.TabIndex = 0;
            this.lblBusinessName.Text = "Business Name";
            // 
            // txtBusinessName
            // 
            this.txtBusinessName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBusinessName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBusinessName.Location = new System.Drawing.Point(44, 43);
            this.txtBusinessName.MaxLength = 50;
            this.txtBusinessName.Name = "txtBusinessName";
            this.txtBusinessName.Size = new System.Drawing.Size(361, 21);
            this.txtBusinessName.TabIndex = 1;
            this.txtBusinessName.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblRequiredTitle
            // 
            this.lblRequiredTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredTitle.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredTitle.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredTitle.Location = new System.Drawing.Point(26, 44);
            this.lblRequiredTitle.Name = "lblRequiredTitle";
            this.lblRequiredTitle.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredTitle.TabIndex = 8;
            this.lblRequiredTitle.Text = "*";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.Location = new System.Drawing.Point(44, 89);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(361, 21);
            this.txtAddress1.TabIndex = 2;
            this.txtAddress1.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(30, 67);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(55, 15);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.Location = new System.Drawing.Point(44, 111);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(361, 21);
            this.txtAddress2.TabIndex = 3;
            this.txtAddress2.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtAddress4
            // 
            this.txtAddress4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress4.Location = new System.Drawing.Point(44, 155);
            this.txtAddress4.MaxLength = 50;
            this.txtAddress4.Name = "txtAddress4";
            this.txtAddress4.Size = new System.Drawing.Size(361, 21);
            this.txtAddress4.TabIndex = 5;
            this.txtAddress4.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtAddress3
            // 
            this.txtAddress3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.Location = new System.Drawing.Point(44, 133);
            this.txtAddress3.MaxLength = 50;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(361, 21);
            this.txtAddress3.TabIndex = 4;
            this.txtAddress3.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // txtPostCode
            // 
            this.txtPostCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPostCode.Location = new System.Drawing.Point(118, 180);
            this.txtPostCode.MaxLength = 20;
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(186, 21);
            this.txtPostCode.TabIndex = 6;
            this.txtPostCode.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblPostCode
            // 
            this.lblPostCode.AutoSize = true;
            this.lblPostCode.BackColor = System.Drawing.Color.Transparent;
            this.lblPostCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostCode.Location = new System.Drawing.Point(30, 183);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new System.Drawing.Size(65, 15);
            this.lblPostCode.TabIndex = 7;
            this.lblPostCode.Text = "Post Code";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelephone.Location = new System.Drawing.Point(118, 226);
            this.txtTelephone.MaxLength = 30;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(186, 21);
            this.txtTelephone.TabIndex = 8;
            this.txtTelephone.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.BackColor = System.Drawing.Color.Transparent;
            this.lblTelephone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelephone.Location = new System.Drawing.Point(30, 228);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(66, 15);
            this.lblTelephone.TabIndex = 9;
            this.lblTelephone.Text = "Telephone";
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileNumber.Location = new System.Drawing.Point(411, 180);
            this.txtMobileNumber.MaxLength = 30;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.Size = new System.Drawing.Size(176, 21);
            this.txtMobileNumber.TabIndex = 7;
            this.txtMobileNumber.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblMobileNumber
            // 
            this.lblMobileNumber.AutoSize = true;
            this.lblMobileNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblMobileNumber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileNumber.Location = new System.Drawing.Point(310, 183);
            this.lblMobileNumber.Name = "lblMobileNumber";
            this.lblMobileNumber.Size = new System.Drawing.Size(92, 15);
            this.lblMobileNumber.TabIndex = 11;
            this.lblMobileNumber.Text = "Mobile Number";
            // 
            // txtFAX
            // 
            this.txtFAX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFAX.Location = new System.Drawing.Point(411, 225);
            this.txtFAX.MaxLength = 30;
            this.txtFAX.Name = "txtFAX";
            this.txtFAX.Size = new System.Drawing.Size(176, 21);
            this.txtFAX.TabIndex = 9;
            this.txtFAX.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblFAX
            // 
            this.lblFAX.AutoSize = true;
            this.lblFAX.BackColor = System.Drawing.Color.Transparent;
            this.lblFAX.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFAX.Location = new System.Drawing.Point(312, 228);
            this.lblFAX.Name = "lblFAX";
            this.lblFAX.Size = new System.Drawing.Size(29, 15);
            this.lblFAX.TabIndex = 13;
            this.lblFAX.Text = "FAX";
            // 
            // txtWebSite
            // 
            this.txtWebSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWebSite.Location = new System.Drawing.Point(118, 272);
            this.txtWebSite.MaxLength = 50;
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Size = new System.Drawing.Size(186, 21);
            this.txtWebSite.TabIndex = 10;
            this.txtWebSite.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblWebSite
            // 
            this.lblWebSite.AutoSize = true;
            this.lblWebSite.BackColor = System.Drawing.Color.Transparent;
            this.lblWebSite.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebSite.Location = new System.Drawing.Point(30, 272);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Size = new System.Drawing.Size(58, 15);
            this.lblWebSite.TabIndex = 15;
            this.lblWebSite.Text = "Web Site";
            // 
            // txtEMail
            // 
            this.txtEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMail.Location = new System.Drawing.Point(411, 273);
            this.txtEMail.MaxLength = 50;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(176, 21);
            this.txtEMail.TabIndex = 11;
            this.txtEMail.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = true;
            this.lblEMail.BackColor = System.Drawing.Color.Transparent;
            this.lblEMail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEMail.Location = new System.Drawing.Point(312, 273);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(41, 15);
            this.lblEMail.TabIndex = 17;
            this.lblEMail.Text = "E-Mail";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(621, 505);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndClose.Location = new System.Drawing.Point(476, 505);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(141, 24);
            this.btnSaveAndClose.TabIndex = 22;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackImage.Controls.Add(this.chkLogo);
            this.pnlBackImage.Controls.Add(this.pctlogo);
            this.pnlBackImage.Controls.Add(this.txtDBPath);
            this.pnlBackImage.Controls.Add(this.btnBrowse);
            this.pnlBackImage.Controls.Add(this.txtPath);
            this.pnlBackImage.Controls.Add(this.lblpath);
            this.pnlBackImage.Controls.Add(this.chkWebSite);
            this.pnlBackImage.Controls.Add(this.lblBusinessName);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.txtBusinessName);
            this.pnlBackImage.Controls.Add(this.btnSaveAndClose);
            this.pnlBackImage.Controls.Add(this.txtEMail);
            this.pnlBackImage.Controls.Add(this.lblAddress);
            this.pnlBackImage.Controls.Add(this.chkAddress4);
            this.pnlBackImage.Controls.Add(this.chkAddress3);
            this.pnlBackImage.Controls.Add(this.lblEMail);
            this.pnlBackImage.Controls.Add(this.chkAddress2);
            this.pnlBackImage.Controls.Add(this.txtAddress1);
            this.pnlBackImage.Controls.Add(this.chkAddress1);
            this.pnlBackImage.Controls.Add(this.txtWebSite);
            this.pnlBackImage.Controls.Add(this.txtAddress2);
            this.pnlBackImage.Controls.Add(this.lblWebSite);
            this.pnlBackImage.Controls.Add(this.txtAddress3);
            this.pnlBackImage.Controls.Add(this.txtFAX);
            this.pnlBackImage.Controls.Add(this.txtAddress4);
            this.pnlBackImage.Controls.Add(this.lblFAX);
            this.pnlBackImage.Controls.Add(this.lblPostCode);
            this.pnlBackImage.Controls.Add(this.txtMobileNumber);
            this.pnlBackImage.Controls.Add(this.txtPostCode);
            this.pnlBackImage.Controls.Add(this.lblMobileNumber);
            this.pnlBackImage.Controls.Add(this.lblTelephone);
            this.pnlBackImage.Controls.Add(this.txtTelephone);
            this.pnlBackImage.Controls.Add(this.lblRequiredTitle);
            this.pnlBackImage.Controls.Add(this.chkPostCode);
            this.pnlBackImage.Controls.Add(this.chkFAX);
            this.pnlBackImage.Controls.Add(this.chkEMail);
            this.pnlBackImage.Controls.Add(this.chkTelephone);
            this.pnlBackImage.Controls.Add(this.chkMobileNumber);
            this.pnlBackImage.Location = new System.Drawing.Point(0, 111);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(733, 543);
            this.pnlBackImage.TabIndex = 41;
            // 
            // chkLogo
            // 
            this.chkLogo.AutoSize = true;
            this.chkLogo.BackColor = System.Drawing.Color.Transparent;
            this.chkLogo.Checked = true;
            this.chkLogo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLogo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLogo.Location = new System.Drawing.Point(139, 360);
            this.chkLogo.Name = "chkLogo";
            this.chkLogo.Size = new System.Drawing.Size(107, 18);
            this.chkLogo.TabIndex = 127;
            this.chkLogo.TabStop = false;
            this.chkLogo.Text = "Show In Reports";
            this.chkLogo.UseVisualStyleBackColor = false;
            this.chkLogo.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // pctlogo
            // 
            this.pctlogo.BackColor = System.Drawing.SystemColors.Control;
            this.pctlogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctlogo.Image = ((System.Drawing.Image)(resources.GetObject("pctlogo.Image")));
            this.pctlogo.Location = new System.Drawing.Point(33, 331);
            this.pctlogo.Name = "pctlogo";
            this.pctlogo.Size = new System.Drawing.Size(100, 97);
            this.pctlogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctlogo.TabIndex = 126;
            this.pctlogo.TabStop = false;
            // 
            // txtDBPath
            // 
            this.txtDBPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDBPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtDBPath.Location = new System.Drawing.Point(43, 450);
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.ReadOnly = true;
            this.EvmeNiaHelpProvider.SetShowHelp(this.txtDBPath, true);
            this.txtDBPath.Size = new System.Drawing.Size(408, 21);
            this.txtDBPath.TabIndex = 125;
            this.txtDBPath.Visible = false;
            this.txtDBPath.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnBrowse.Location = new System.Drawing.Point(512, 331);
            this.btnBrowse.Name = "btnBrowse";
            this.EvmeNiaHelpProvider.SetShowHelp(this.btnBrowse, true);
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 124;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtPath.Location = new System.Drawing.Point(139, 333);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.EvmeNiaHelpProvider.SetShowHelp(this.txtPath, true);
            this.txtPath.Size = new System.Drawing.Size(364, 21);
            this.txtPath.TabIndex = 123;
            this.txtPath.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblpath
            // 
            this.lblpath.AutoSize = true;
            this.lblpath.BackColor = System.Drawing.Color.Transparent;
            this.lblpath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblpath.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lblpath.Location = new System.Drawing.Point(27, 313);
            this.lblpath.Name = "lblpath";
            this.EvmeNiaHelpProvider.SetShowHelp(this.lblpath, true);
            this.lblpath.Size = new System.Drawing.Size(91, 15);
            this.lblpath.TabIndex = 122;
            this.lblpath.Text = "Business Logo";
            // 
            // chkWebSite
            // 
            this.chkWebSite.AutoSize = true;
            this.chkWebSite.BackColor = System.Drawing.Color.Transparent;
            this.chkWebSite.Checked = true;
            this.chkWebSite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWebSite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWebSite.Location = new System.Drawing.Point(118, 299);
            this.chkWebSite.Name = "chkWebSite";
            this.chkWebSite.Size = new System.Drawing.Size(107, 18);
            this.chkWebSite.TabIndex = 19;
            this.chkWebSite.TabStop = false;
            this.chkWebSite.Text = "Show In Reports";
            this.chkWebSite.UseVisualStyleBackColor = false;
            this.chkWebSite.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkAddress4
            // 
            this.chkAddress4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddress4.AutoSize = true;
            this.chkAddress4.BackColor = System.Drawing.Color.Transparent;
            this.chkAddress4.Checked = true;
            this.chkAddress4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddress4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAddress4.Location = new System.Drawing.Point(419, 157);
            this.chkAddress4.Name = "chkAddress4";
            this.chkAddress4.Size = new System.Drawing.Size(107, 18);
            this.chkAddress4.TabIndex = 9;
            this.chkAddress4.TabStop = false;
            this.chkAddress4.Text = "Show In Reports";
            this.chkAddress4.UseVisualStyleBackColor = false;
            this.chkAddress4.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkAddress3
            // 
            this.chkAddress3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddress3.AutoSize = true;
            this.chkAddress3.BackColor = System.Drawing.Color.Transparent;
            this.chkAddress3.Checked = true;
            this.chkAddress3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddress3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAddress3.Location = new System.Drawing.Point(419, 134);
            this.chkAddress3.Name = "chkAddress3";
            this.chkAddress3.Size = new System.Drawing.Size(107, 18);
            this.chkAddress3.TabIndex = 7;
            this.chkAddress3.TabStop = false;
            this.chkAddress3.Text = "Show In Reports";
            this.chkAddress3.UseVisualStyleBackColor = false;
            this.chkAddress3.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkAddress2
            // 
            this.chkAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddress2.AutoSize = true;
            this.chkAddress2.BackColor = System.Drawing.Color.Transparent;
            this.chkAddress2.Checked = true;
            this.chkAddress2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddress2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAddress2.Location = new System.Drawing.Point(419, 113);
            this.chkAddress2.Name = "chkAddress2";
            this.chkAddress2.Size = new System.Drawing.Size(107, 18);
            this.chkAddress2.TabIndex = 5;
            this.chkAddress2.TabStop = false;
            this.chkAddress2.Text = "Show In Reports";
            this.chkAddress2.UseVisualStyleBackColor = false;
            this.chkAddress2.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkAddress1
            // 
            this.chkAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAddress1.AutoSize = true;
            this.chkAddress1.BackColor = System.Drawing.Color.Transparent;
            this.chkAddress1.Checked = true;
            this.chkAddress1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAddress1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAddress1.Location = new System.Drawing.Point(419, 91);
            this.chkAddress1.Name = "chkAddress1";
            this.chkAddress1.Size = new System.Drawing.Size(107, 18);
            this.chkAddress1.TabIndex = 3;
            this.chkAddress1.TabStop = false;
            this.chkAddress1.Text = "Show In Reports";
            this.chkAddress1.UseVisualStyleBackColor = false;
            this.chkAddress1.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkPostCode
            // 
            this.chkPostCode.AutoSize = true;
            this.chkPostCode.BackColor = System.Drawing.Color.Transparent;
            this.chkPostCode.Checked = true;
            this.chkPostCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPostCode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPostCode.Location = new System.Drawing.Point(118, 202);
            this.chkPostCode.Name = "chkPostCode";
            this.chkPostCode.Size = new System.Drawing.Size(107, 18);
            this.chkPostCode.TabIndex = 11;
            this.chkPostCode.TabStop = false;
            this.chkPostCode.Text = "Show In Reports";
            this.chkPostCode.UseVisualStyleBackColor = false;
            this.chkPostCode.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkFAX
            // 
            this.chkFAX.AutoSize = true;
            this.chkFAX.BackColor = System.Drawing.Color.Transparent;
            this.chkFAX.Checked = true;
            this.chkFAX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFAX.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFAX.Location = new System.Drawing.Point(411, 247);
            this.chkFAX.Name = "chkFAX";
            this.chkFAX.Size = new System.Drawing.Size(107, 18);
            this.chkFAX.TabIndex = 17;
            this.chkFAX.TabStop = false;
            this.chkFAX.Text = "Show In Reports";
            this.chkFAX.UseVisualStyleBackColor = false;
            this.chkFAX.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkEMail
            // 
            this.chkEMail.AutoSize = true;
            this.chkEMail.BackColor = System.Drawing.Color.Transparent;
            this.chkEMail.Checked = true;
            this.chkEMail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEMail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEMail.Location = new System.Drawing.Point(411, 300);
            this.chkEMail.Name = "chkEMail";
            this.chkEMail.Size = new System.Drawing.Size(107, 18);
            this.chkEMail.TabIndex = 21;
            this.chkEMail.TabStop = false;
            this.chkEMail.Text = "Show In Reports";
            this.chkEMail.UseVisualStyleBackColor = false;
            this.chkEMail.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkTelephone
            // 
            this.chkTelephone.AutoSize = true;
            this.chkTelephone.BackColor = System.Drawing.Color.Transparent;
            this.chkTelephone.Checked = true;
            this.chkTelephone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTelephone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTelephone.Location = new System.Drawing.Point(118, 248);
            this.chkTelephone.Name = "chkTelephone";
            this.chkTelephone.Size = new System.Drawing.Size(107, 18);
            this.chkTelephone.TabIndex = 15;
            this.chkTelephone.TabStop = false;
            this.chkTelephone.Text = "Show In Reports";
            this.chkTelephone.UseVisualStyleBackColor = false;
            this.chkTelephone.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
            // 
            // chkMobileNumber
            // 
            this.chkMobileNumber.AutoSize = true;
            this.chkMobileNumber.BackColor = System.Drawing.Color.Transparent;
            this.chkMobileNumber.Checked = true;
            this.chkMobileNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMobileNumber.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMobileNumber.Location = new System.Drawing.Point(411, 202);
            this.chkMobileNumber.Name = "chkMobileNumber";
            this.chkMobileNumber.Size = new System.Drawing.Size(107, 18);
            this.chkMobileNumber.TabIndex = 13;
            this.chkMobileNumber.TabStop = false;
            this.chkMobileNumber.Text = "Show In Reports";
            this.chkMobileNumber.UseVisualStyleBackColor = false;
            this.chkMobileNumber.CheckedChanged += new System.EventHandler(this.ShowOptions_CheckedChanged);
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
            this.linkLabelBuy.Size = new System.Drawing.Size(69, 20);
            this.linkLabelBuy.TabIndex = 74;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // BusinessDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "BusinessDetails";
            this.EvmeNiaHelpProvider.SetShowHelp(this, true);
            this.Tag = "Business Details";
            this.Load += new System.EventHandler(this.BusinessDetails_Load);
            this.OnBeforeSave += new EvmeNia.Common.CompoundControls.BaseControl.OnBeforeSaveDelegate(this.BusinessDetails_OnBeforeSave);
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

        private System.Windows.Forms.Label lblBusinessName;
        private System.Windows.Forms.TextBox txtBusinessName;
        private System.Windows.Forms.Label lblRequiredTitle;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress4;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtPostCode;
        private System.Windows.Forms.Label lblPostCode;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtMobileNumber;
        private System.Windows.Forms.Label lblMobileNumber;
        private System.Windows.Forms.TextBox txtFAX;
        private System.Windows.Forms.Label lblFAX;
        private System.Windows.Forms.TextBox txtWebSite;
        private System.Windows.Forms.Label lblWebSite;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.Label lblEMail;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.CheckBox chkEMail;
        private System.Windows.Forms.CheckBox chkWebSite;
        private System.Windows.Forms.CheckBox chkMobileNumber;
        private System.Windows.Forms.CheckBox chkTelephone;
        private System.Windows.Forms.CheckBox chkAddress4;
        private System.Windows.Forms.CheckBox chkAddress3;
        private System.Windows.Forms.CheckBox chkAddress2;
        private System.Windows.Forms.CheckBox chkAddress1;
        private System.Windows.Forms.CheckBox chkPostCode;
        private System.Windows.Forms.CheckBox chkFAX;
        private System.Windows.Forms.HelpProvider EvmeNiaHelpProvider;
        private System.Windows.Forms.LinkLabel linkLabelBuy;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblpath;
        private System.Windows.Forms.TextBox txtDBPath;
        private System.Windows.Forms.PictureBox pctlogo;
        private System.Windows.Forms.CheckBox chkLogo;
    }
}

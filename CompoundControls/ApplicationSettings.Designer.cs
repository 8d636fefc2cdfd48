namespace EvmeNia.CompoundControls
{
    partial class ApplicationSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationSettings));
            this.lblInvoicePrefixFormat = new System.Windows.Forms.Label();
            this.txtInvoicePrefixFormat = new System.Windows.Forms.TextBox();
            this.cmbDefaultCurrencySymbol = new System.Windows.Forms.ComboBox();
            this.lblDefaultCurrencySymbol = new System.Windows.Forms.Label();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.cmbDateFormates = new System.Windows.Forms.ComboBox();
            this.txtInvoiceFooterMessage = new System.Windows.Forms.TextBox();
            this.lblInvoiceFooterMessage = new System.Windows.Forms.Label();
            this.txtClientIDPrefixFormat = new System.Windows.Forms.TextBox();
            this.lblClientIDPrefixFormat = new System.Windows.Forms.Label();
            this.txtSupplierIDPrefixFormat = new System.Windows.Forms.TextBox();
            this.lblSupplierIDPrefixFormat = new System.Windows.Forms.Label();
            this.txtOtherContactIDPrefixFormat = new System.Windows.Forms.TextBox();
            this.lblOtherContactIDPrefixFormat = new System.Windows.Forms.Label();
            this.txtDriverIDPrefixFormat = new System.Windows.Forms.TextBox();
            this.lblDriverIDPrefixFormat = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCommonAppSettingGroup = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInvoiceSettings = new System.Windows.Forms.Label();
            this.lblPrefixSettings = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.chkEnableTipScreen = new System.Windows.Forms.CheckBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.cmbInvoiceName = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.cmbPaymentTerms = new System.Windows.Forms.ComboBox();
            this.lblPaymenterms = new System.Windows.Forms.Label();
            this.chkMenusSound = new System.Windows.Forms.CheckBox();
            this.chkClosingSound = new System.Windows.Forms.CheckBox();
            this.chkStartUpSound = new System.Windows.Forms.CheckBox();
            this.lblSwitchOnMenusSound = new System.Windows.Forms.Label();
            this.lblSwitchOnEndSound = new System.Windows.Forms.Label();
            this.lblStartupSound = new System.Windows.Forms.Label();
            this.lblOthers = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.EvmeNiaHelpProvider = new System.Windows.Forms.HelpProvider();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInvoicePrefixFormat
            // 
            resources.ApplyResources(this.lblInvoicePrefixFormat, "lblInvoicePrefixFormat");
            this.lblInvoicePrefixFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoicePrefixFormat.Name = "lblInvoicePrefixFormat";
            // 
            // txtInvoicePrefixFormat
            // 
            resources.ApplyResources(this.txtInvoicePrefixFormat, "txtInvoicePrefixFormat");
            this.txtInvoicePrefixFormat.Name = "txtInvoicePrefixFormat";
            this.txtInvoicePrefixFormat.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // cmbDefaultCurrencySymbol
            // 
            this.cmbDefaultCurrencySymbol.DisplayMember = "SYMBOL";
            this.cmbDefaultCurrencySymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDefaultCurrencySymbol, "cmbDefaultCurrencySymbol");
            this.cmbDefaultCurrencySymbol.FormattingEnabled = true;
            this.cmbDefaultCurrencySymbol.Name = "cmbDefaultCurrencySymbol";
            this.cmbDefaultCurrencySymbol.ValueMember = "ID";
            this.cmbDefaultCurrencySymbol.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // lblDefaultCurrencySymbol
            // 
            resources.ApplyResources(this.lblDefaultCurrencySymbol, "lblDefaultCurrencySymbol");
            this.lblDefaultCurrencySymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultCurrencySymbol.Name = "lblDefaultCurrencySymbol";
            // 
            // lblDateFormat
            // 
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblDateFormat.Name = "lblDateFormat";
            // 
            // cmbDateFormates
            // 
            this.cmbDateFormates.DisplayMember = "NAME";
            this.cmbDateFormates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDateFormates, "cmbDateFormates");
            this.cmbDateFormates.FormattingEnabled = true;
            this.cmbDateFormates.Name = "cmbDateFormates";
            this.cmbDateFormates.ValueMember = "ITEM_VALUE";
            this.cmbDateFormates.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // txtInvoiceFooterMessage
            // 
            resources.ApplyResources(this.txtInvoiceFooterMessage, "txtInvoiceFooterMessage");
            this.txtInvoiceFooterMessage.Name = "txtInvoiceFooterMessage";
            this.txtInvoiceFooterMessage.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblInvoiceFooterMessage
            // 
            resources.ApplyResources(this.lblInvoiceFooterMessage, "lblInvoiceFooterMessage");
            this.lblInvoiceFooterMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceFooterMessage.Name = "lblInvoiceFooterMessage";
            // 
            // txtClientIDPrefixFormat
            // 
            resources.ApplyResources(this.txtClientIDPrefixFormat, "txtClientIDPrefixFormat");
            this.txtClientIDPrefixFormat.Name = "txtClientIDPrefixFormat";
            this.txtClientIDPrefixFormat.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblClientIDPrefixFormat
            // 
            resources.ApplyResources(this.lblClientIDPrefixFormat, "lblClientIDPrefixFormat");
            this.lblClientIDPrefixFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblClientIDPrefixFormat.Name = "lblClientIDPrefixFormat";
            // 
            // txtSupplierIDPrefixFormat
            // 
            resources.ApplyResources(this.txtSupplierIDPrefixFormat, "txtSupplierIDPrefixFormat");
            this.txtSupplierIDPrefixFormat.Name = "txtSupplierIDPrefixFormat";
            this.txtSupplierIDPrefixFormat.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblSupplierIDPrefixFormat
            // 
            resources.ApplyResources(this.lblSupplierIDPrefixFormat, "lblSupplierIDPrefixFormat");
            this.lblSupplierIDPrefixFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblSupplierIDPrefixFormat.Name = "lblSupplierIDPrefixFormat";
            // 
            // txtOtherContactIDPrefixFormat
            // 
            resources.ApplyResources(this.txtOtherContactIDPrefixFormat, "txtOtherContactIDPrefixFormat");
            this.txtOtherContactIDPrefixFormat.Name = "txtOtherContactIDPrefixFormat";
            this.txtOtherContactIDPrefixFormat.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblOtherContactIDPrefixFormat
            // 
            resources.ApplyResources(this.lblOtherContactIDPrefixFormat, "lblOtherContactIDPrefixFormat");
            this.lblOtherContactIDPrefixFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblOtherContactIDPrefixFormat.Name = "lblOtherContactIDPrefixFormat";
            // 
            // txtDriverIDPrefixFormat
            // 
            resources.ApplyResources(this.txtDriverIDPrefixFormat, "txtDriverIDPrefixFormat");
            this.txtDriverIDPrefixFormat.Name = "txtDriverIDPrefixFormat";
            this.txtDriverIDPrefixFormat.TextChanged += new System.EventHandler(this.Value_TextChanged);
            // 
            // lblDriverIDPrefixFormat
            // 
            resources.ApplyResources(this.lblDriverIDPrefixFormat, "lblDriverIDPrefixFormat");
            this.lblDriverIDPrefixFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblDriverIDPrefixFormat.Name = "lblDriverIDPrefixFormat";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSaveAndClose
            // 
            resources.ApplyResources(this.btnSaveAndClose, "btnSaveAndClose");
            this.btnSaveAndClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Name = "label1";
            // 
            // lblCommonAppSettingGroup
            // 
            resources.ApplyResources(this.lblCommonAppSettingGroup, "lblCommonAppSettingGroup");
            this.lblCommonAppSettingGroup.BackColor = System.Drawing.Color.Transparent;
            this.lblCommonAppSettingGroup.Name = "lblCommonAppSettingGroup";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Name = "label2";
            // 
            // lblInvoiceSettings
            // 
            resources.ApplyResources(this.lblInvoiceSettings, "lblInvoiceSettings");
            this.lblInvoiceSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoiceSettings.Name = "lblInvoiceSettings";
            // 
            // lblPrefixSettings
            // 
            resources.ApplyResources(this.lblPrefixSettings, "lblPrefixSettings");
            this.lblPrefixSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblPrefixSettings.Name = "lblPrefixSettings";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Name = "label4";
            // 
            // pnlBackImage
            // 
            resources.ApplyResources(this.pnlBackImage, "pnlBackImage");
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.Controls.Add(this.chkEnableTipScreen);
            this.pnlBackImage.Controls.Add(this.lblLanguage);
            this.pnlBackImage.Controls.Add(this.cmbLanguage);
            this.pnlBackImage.Controls.Add(this.cmbInvoiceName);
            this.pnlBackImage.Controls.Add(this.label8);
            this.pnlBackImage.Controls.Add(this.lblDays);
            this.pnlBackImage.Controls.Add(this.cmbPaymentTerms);
            this.pnlBackImage.Controls.Add(this.lblPaymenterms);
            this.pnlBackImage.Controls.Add(this.chkMenusSound);
            this.pnlBackImage.Controls.Add(this.chkClosingSound);
            this.pnlBackImage.Controls.Add(this.chkStartUpSound);
            this.pnlBackImage.Controls.Add(this.lblSwitchOnMenusSound);
            this.pnlBackImage.Controls.Add(this.lblSwitchOnEndSound);
            this.pnlBackImage.Controls.Add(this.lblStartupSound);
            this.pnlBackImage.Controls.Add(this.lblOthers);
            this.pnlBackImage.Controls.Add(this.label5);
            this.pnlBackImage.Controls.Add(this.lblCommonAppSettingGroup);
            this.pnlBackImage.Controls.Add(this.lblPrefixSettings);
            this.pnlBackImage.Controls.Add(this.cmbDefaultCurrencySymbol);
            this.pnlBackImage.Controls.Add(this.label4);
            this.pnlBackImage.Controls.Add(this.lblInvoicePrefixFormat);
            this.pnlBackImage.Controls.Add(this.lblInvoiceSettings);
            this.pnlBackImage.Controls.Add(this.txtInvoicePrefixFormat);
            this.pnlBackImage.Controls.Add(this.label2);
            this.pnlBackImage.Controls.Add(this.lblDefaultCurrencySymbol);
            this.pnlBackImage.Controls.Add(this.cmbDateFormates);
            this.pnlBackImage.Controls.Add(this.label1);
            this.pnlBackImage.Controls.Add(this.lblDateFormat);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.lblInvoiceFooterMessage);
            this.pnlBackImage.Controls.Add(this.btnSaveAndClose);
            this.pnlBackImage.Controls.Add(this.txtInvoiceFooterMessage);
            this.pnlBackImage.Controls.Add(this.txtOtherContactIDPrefixFormat);
            this.pnlBackImage.Controls.Add(this.lblClientIDPrefixFormat);
            this.pnlBackImage.Controls.Add(this.lblOtherContactIDPrefixFormat);
            this.pnlBackImage.Controls.Add(this.txtClientIDPrefixFormat);
            this.pnlBackImage.Controls.Add(this.txtDriverIDPrefixFormat);
            this.pnlBackImage.Controls.Add(this.lblSupplierIDPrefixFormat);
            this.pnlBackImage.Controls.Add(this.lblDriverIDPrefixFormat);
            this.pnlBackImage.Controls.Add(this.txtSupplierIDPrefixFormat);
            this.pnlBackImage.Name = "pnlBackImage";
            // 
            // chkEnableTipScreen
            // 
            resources.ApplyResources(this.chkEnableTipScreen, "chkEnableTipScreen");
            this.chkEnableTipScreen.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableTipScreen.Name = "chkEnableTipScreen";
            this.EvmeNiaHelpProvider.SetShowHelp(this.chkEnableTipScreen, ((bool)(resources.GetObject("chkEnableTipScreen.ShowHelp"))));
            this.chkEnableTipScreen.UseVisualStyleBackColor = false;
            this.chkEnableTipScreen.CheckedChanged += new System.EventHandler(this.CheckBoxOptions_CheckedChanged);
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.Name = "lblLanguage";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbLanguage_MouseClick);
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            this.cmbLanguage.TextChanged += new System.EventHandler(this.cmbLanguage_TextChanged);
            // 
            // cmbInvoiceName
            // 
            this.cmbInvoiceName.FormattingEnabled = true;
            this.cmbInvoiceName.Items.AddRange(new object[] {
            resources.GetString("cmbInvoiceName.Items"),
            resources.GetString("cmbInvoiceName.Items1")});
            resources.ApplyResources(this.cmbInvoiceName, "cmbInvoiceName");
            this.cmbInvoiceName.Name = "cmbInvoiceName";
            this.cmbInvoiceName.SelectedIndexChanged += new System.EventHandler(this.cmbInvoiceName_SelectedIndexChanged);
            this.cmbInvoiceName.TextChanged += new System.EventHandler(this.cmbInvoiceName_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // lblDays
            // 
            resources.ApplyResources(this.lblDays, "lblDays");
            this.lblDays.BackColor = System.Drawing.Color.Transparent;
            this.lblDays.Name = "lblDays";
            this.lblDays.Click += new System.EventHandler(this.lblDays_Click);
            // 
            // cmbPaymentTerms
            // 
            this.cmbPaymentTerms.DisplayMember = "NAME";
            resources.ApplyResources(this.cmbPaymentTerms, "cmbPaymentTerms");
            this.cmbPaymentTerms.FormatString = "N0";
            this.cmbPaymentTerms.FormattingEnabled = true;
            this.cmbPaymentTerms.Items.AddRange(new object[] {
            resources.GetString("cmbPaymentTerms.Items"),
            resources.GetString("cmbPaymentTerms.Items1"),
            resources.GetString("cmbPaymentTerms.Items2")});
            this.cmbPaymentTerms.Name = "cmbPaymentTerms";
            this.cmbPaymentTerms.ValueMember = "ITEM_VALUE";
            this.cmbPaymentTerms.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            this.cmbPaymentTerms.TextChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // lblPaymenterms
            // 
            resources.ApplyResources(this.lblPaymenterms, "lblPaymenterms");
            this.lblPaymenterms.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymenterms.Name = "lblPaymenterms";
            // 
            // chkMenusSound
            // 
            resources.ApplyResources(this.chkMenusSound, "chkMenusSound");
            this.chkMenusSound.BackColor = System.Drawing.Color.Transparent;
            this.chkMenusSound.Name = "chkMenusSound";
            this.chkMenusSound.UseVisualStyleBackColor = false;
            this.chkMenusSound.CheckedChanged += new System.EventHandler(this.CheckBoxOptions_CheckedChanged);
            // 
            // chkClosingSound
            // 
            resources.ApplyResources(this.chkClosingSound, "chkClosingSound");
            this.chkClosingSound.BackColor = System.Drawing.Color.Transparent;
            this.chkClosingSound.Name = "chkClosingSound";
            this.chkClosingSound.UseVisualStyleBackColor = false;
            this.chkClosingSound.CheckedChanged += new System.EventHandler(this.CheckBoxOptions_CheckedChanged);
            // 
            // chkStartUpSound
            // 
            resources.ApplyResources(this.chkStartUpSound, "chkStartUpSound");
            this.chkStartUpSound.BackColor = System.Drawing.Color.Transparent;
            this.chkStartUpSound.Name = "chkStartUpSound";
            this.chkStartUpSound.UseVisualStyleBackColor = false;
            this.chkStartUpSound.CheckedChanged += new System.EventHandler(this.CheckBoxOptions_CheckedChanged);
            // 
            // lblSwitchOnMenusSound
            // 
            resources.ApplyResources(this.lblSwitchOnMenusSound, "lblSwitchOnMenusSound");
            this.lblSwitchOnMenusSound.BackColor = System.Drawing.Color.Transparent;
            this.lblSwitchOnMenusSound.Name = "lblSwitchOnMenusSound";
            // 
            // lblSwitchOnEndSound
            // 
            resources.ApplyResources(this.lblSwitchOnEndSound, "lblSwitchOnEndSound");
            this.lblSwitchOnEndSound.BackColor = System.Drawing.Color.Transparent;
            this.lblSwitchOnEndSound.Name = "lblSwitchOnEndSound";
            // 
            // lblStartupSound
            // 
            resources.ApplyResources(this.lblStartupSound, "lblStartupSound");
            this.lblStartupSound.BackColor = System.Drawing.Color.Transparent;
            this.lblStartupSound.Name = "lblStartupSound";
            // 
            // lblOthers
            // 
            resources.ApplyResources(this.lblOthers, "lblOthers");
            this.lblOthers.BackColor = System.Drawing.Color.Transparent;
            this.lblOthers.Name = "lblOthers";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Name = "label5";
            // 
            // EvmeNiaHelpProvider
            // 
            resources.ApplyResources(this.EvmeNiaHelpProvider, "EvmeNiaHelpProvider");
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            resources.ApplyResources(this.linkLabelBuy, "linkLabelBuy");
            this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.VisitedLinkColor = System.Drawing.Color.Red;
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // ApplicationSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            resources.ApplyResources(this, "$this");
            this.Name = "ApplicationSettings";
            this.EvmeNiaHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Tag = "Application Settings";
            this.Load += new System.EventHandler(this.ApplicationSettings_Load);
            this.OnBeforeSave += new EvmeNia.Common.CompoundControls.BaseControl.OnBeforeSaveDelegate(this.ApplicationSettings_OnBeforeSave);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.pnlBackImage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblInvoicePrefixFormat;
        private System.Windows.Forms.TextBox txtInvoicePrefixFormat;
        private System.Windows.Forms.ComboBox cmbDefaultCurrencySymbol;
        private System.Windows.Forms.Label lblDefaultCurrencySymbol;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.ComboBox cmbDateFormates;
        private System.Windows.Forms.TextBox txtInvoiceFooterMessage;
        private System.Windows.Forms.Label lblInvoiceFooterMessage;
        private System.Windows.Forms.TextBox txtClientIDPrefixFormat;
        private System.Windows.Forms.Label lblClientIDPrefixFormat;
        private System.Windows.Forms.TextBox txtSupplierIDPrefixFormat;
        private System.Windows.Forms.Label lblSupplierIDPrefixFormat;
        private System.Windows.Forms.TextBox txtOtherContactIDPrefixFormat;
        private System.Windows.Forms.Label lblOtherContactIDPrefixFormat;
        private System.Windows.Forms.TextBox txtDriverIDPrefixFormat;
        private System.Windows.Forms.Label lblDriverIDPrefixFormat;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCommonAppSettingGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblInvoiceSettings;
        private System.Windows.Forms.Label lblPrefixSettings;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.Label lblOthers;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSwitchOnMenusSound;
        private System.Windows.Forms.Label lblSwitchOnEndSound;
        private System.Windows.Forms.Label lblStartupSound;
        private System.Windows.Forms.CheckBox chkStartUpSound;
        private System.Windows.Forms.CheckBox chkMenusSound;
        private System.Windows.Forms.CheckBox chkClosingSound;
        private System.Windows.Forms.HelpProvider EvmeNiaHelpProvider;
        private System.Windows.Forms.LinkLabel linkLabelBuy;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.ComboBox cmbPaymentTerms;
        private System.Windows.Forms.Label lblPaymenterms;
        private System.Windows.Forms.ComboBox cmbInvoiceName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.CheckBox chkEnableTipScreen;
    }
}

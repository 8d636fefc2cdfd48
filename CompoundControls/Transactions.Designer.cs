namespace EvmeNia.CompoundControls
{
    partial class Transactions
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.dtFromDate = new System.Windows.Forms.DateTimePicker();
            this.dgTransactions = new System.Windows.Forms.DataGridView();
            this.SelectPaymentColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblJourneyDate = new System.Windows.Forms.Label();
            this.dtToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblSelectClient = new System.Windows.Forms.Label();
            this.lblJourneys = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblTotalCurrencySymbol = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblTotalJourneys = new System.Windows.Forms.Label();
            this.lblTotalIncome = new System.Windows.Forms.Label();
            this.lblNetBalanceDevider = new System.Windows.Forms.Label();
            this.lblNetBalanceAmount = new System.Windows.Forms.Label();
            this.lblTotalIncomeAmount = new System.Windows.Forms.Label();
            this.lblTotalJourneysCount = new System.Windows.Forms.Label();
            this.lblPaymentMethod = new System.Windows.Forms.Label();
            this.cmbPaymentMethod = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPaymentDate = new System.Windows.Forms.Label();
            this.dtPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnSaveAndNew = new System.Windows.Forms.Button();
            this.lblNarrative = new System.Windows.Forms.Label();
            this.txtNarrative = new System.Windows.Forms.TextBox();
            this.lblRequiredJourneyDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.lblCurrencyBalance = new System.Windows.Forms.Label();
            this.EvmeNiaHelpProvider = new System.Windows.Forms.HelpProvider();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTransactions)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbClient
            // 
            this.cmbClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClient.FormattingEnabled = true;
            this.cmbClient.Location = new System.Drawing.Point(212, 44);
            this.cmbClient.Name = "cmbClient";
            this.cmbClient.Size = new System.Drawing.Size(293, 23);
            this.cmbClient.TabIndex = 8;
            this.cmbClient.SelectedIndexChanged += new System.EventHandler(this.Filter_SelectedIndexChanged);
            // 
            // dtFromDate
            // 
            this.dtFromDate.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.dtFromDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFromDate.Location = new System.Drawing.Point(259, 19);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(102, 21);
            this.dtFromDate.TabIndex = 3;
            this.dtFromDate.ValueChanged += new System.EventHandler(this.Filter_SelectedIndexChanged);
            // 
            // dgTransactions
            // 
            this.dgTransactions.AllowUserToAddRows = false;
            this.dgTransactions.AllowUserToDeleteRows = false;
            this.dgTransactions.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgTransactions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgTransactions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTransactions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgTransactions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgTransactions.BackgroundColor = System.Drawing.Color.White;
            this.dgTransactions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.SlateGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTransactions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectPaymentColumn,
            this.DateColumn,
            this.PriceColumn});
            this.dgTransactions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgTransactions.Location = new System.Drawing.Point(212, 69);
            this.dgTransactions.MultiSelect = false;
            this.dgTransactions.Name = "dgTransactions";
            this.dgTransactions.RowHeadersVisible = false;
            this.dgTransactions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dgTransactions.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgTransactions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTransactions.Size = new System.Drawing.Size(476, 212);
            this.dgTransactions.StandardTab = true;
            this.dgTransactions.TabIndex = 10;
            this.dgTransactions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTransactions_CellValueChanged);
            this.dgTransactions.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgTransactions_CellMouseUp);
            // 
            // SelectPaymentColumn
            // 
            this.SelectPaymentColumn.DataPropertyName = "PAY_NOW";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.NullValue = false;
            this.SelectPaymentColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.SelectPaymentColumn.DividerWidth = 2;
            this.SelectPaymentColumn.Frozen = true;
            this.SelectPaymentColumn.HeaderText = "Pay Now";
            this.SelectPaymentColumn.MinimumWidth = 20;
            this.SelectPaymentColumn.Name = "SelectPaymentColumn";
            this.SelectPaymentColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectPaymentColumn.Width = 63;
            // 
            // DateColumn
            // 
            this.DateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DateColumn.DataPropertyName = "TRANSACTION_DATE";
            dataGridViewCellStyle5.Format = "MM/dd/yyyy HH:mm:ss";
            this.DateColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.DateColumn.HeaderText = "Date";
            this.DateColumn.Name = "DateColumn";
            this.DateColumn.ReadOnly = true;
            // 
            // PriceColumn
            // 
            this.PriceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PriceColumn.DataPropertyName = "PRICE";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.PriceColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.PriceColumn.HeaderText = "Price";
            this.PriceColumn.Name = "PriceColumn";
            this.PriceColumn.ReadOnly = true;
            // 
            // lblJourneyDate
            // 
            this.lblJourneyDate.AutoSize = true;
            this.lblJourneyDate.BackColor = System.Drawing.Color.Transparent;
            this.lblJourneyDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJourneyDate.Location = new System.Drawing.Point(73, 19);
            this.lblJourneyDate.Name = "lblJourneyDate";
            this.lblJourneyDate.Size = new System.Drawing.Size(82, 15);
            this.lblJourneyDate.TabIndex = 0;
            this.lblJourneyDate.Text = "Journey Date";
            // 
            // dtToDate
            // 
            this.dtToDate.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.dtToDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtToDate.Location = new System.Drawing.Point(398, 19);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(102, 21);
            this.dtToDate.TabIndex = 5;
            this.dtToDate.ValueChanged += new System.EventHandler(this.Filter_SelectedIndexChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(209, 19);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(36, 15);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(373, 19);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 15);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "To";
            // 
            // lblSelectClient
            // 
            this.lblSelectClient.AutoSize = true;
            this.lblSelectClient.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectClient.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectClient.Location = new System.Drawing.Point(73, 47);
            this.lblSelectClient.Name = "lblSelectClient";
            this.lblSelectClient.Size = new System.Drawing.Size(78, 15);
            this.lblSelectClient.TabIndex = 6;
            this.lblSelectClient.Text = "Select Client";
            // 
            // lblJourneys
            // 
            this.lblJourneys.AutoSize = true;
            this.lblJourneys.BackColor = System.Drawing.Color.Transparent;
            this.lblJourneys.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJourneys.Location = new System.Drawing.Point(73, 69);
            this.lblJourneys.Name = "lblJourneys";
            this.lblJourneys.Size = new System.Drawing.Size(60, 15);
            this.lblJourneys.TabIndex = 9;
            this.lblJourneys.Text = "Journeys";
            this.lblJourneys.Click += new System.EventHandler(this.lblJourneys_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(436, 285);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(35, 15);
            this.lblTotal.TabIndex = 11;
            this.lblTotal.Text = "Total";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalAmount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmount.Location = new System.Drawing.Point(526, 285);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(161, 20);
            this.lblTotalAmount.TabIndex = 13;
            this.lblTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalCurrencySymbol
            // 
            this.lblTotalCurrencySymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalCurrencySymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalCurrencySymbol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCurrencySymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTotalCurrencySymbol.Location = new System.Drawing.Point(471, 284);
            this.lblTotalCurrencySymbol.Name = "lblTotalCurrencySymbol";
            this.lblTotalCurrencySymbol.Size = new System.Drawing.Size(49, 19);
            this.lblTotalCurrencySymbol.TabIndex = 12;
            this.lblTotalCurrencySymbol.Text = "£";
            this.lblTotalCurrencySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBalance.AutoSize = true;
            this.lblBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblBalance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new System.Drawing.Point(21, 295);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(88, 15);
            this.lblBalance.TabIndex = 14;
            this.lblBalance.Text = "Client Balance";
            // 
            // lblTotalJourneys
            // 
            this.lblTotalJourneys.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotalJourneys.AutoSize = true;
            this.lblTotalJourneys.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalJourneys.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalJourneys.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalJourneys.Location = new System.Drawing.Point(441, 319);
            this.lblTotalJourneys.Name = "lblTotalJourneys";
            this.lblTotalJourneys.Size = new System.Drawing.Size(57, 13);
            this.lblTotalJourneys.TabIndex = 15;
            this.lblTotalJourneys.Text = "Journeys";
            // 
            // lblTotalIncome
            // 
            this.lblTotalIncome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotalIncome.AutoSize = true;
            this.lblTotalIncome.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalIncome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalIncome.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalIncome.Location = new System.Drawing.Point(441, 340);
            this.lblTotalIncome.Name = "lblTotalIncome";
            this.lblTotalIncome.Size = new System.Drawing.Size(56, 13);
            this.lblTotalIncome.TabIndex = 17;
            this.lblTotalIncome.Text = "- Income";
            // 
            // lblNetBalanceDevider
            // 
            this.lblNetBalanceDevider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetBalanceDevider.BackColor = System.Drawing.Color.Transparent;
            this.lblNetBalanceDevider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNetBalanceDevider.Location = new System.Drawing.Point(192, 355);
            this.lblNetBalanceDevider.Name = "lblNetBalanceDevider";
            this.lblNetBalanceDevider.Size = new System.Drawing.Size(496, 3);
            this.lblNetBalanceDevider.TabIndex = 58;
            // 
            // lblNetBalanceAmount
            // 
            this.lblNetBalanceAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetBalanceAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblNetBalanceAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNetBalanceAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetBalanceAmount.ForeColor = System.Drawing.Color.Brown;
            this.lblNetBalanceAmount.Location = new System.Drawing.Point(563, 359);
            this.lblNetBalanceAmount.Name = "lblNetBalanceAmount";
            this.lblNetBalanceAmount.Size = new System.Drawing.Size(122, 17);
            this.lblNetBalanceAmount.TabIndex = 20;
            this.lblNetBalanceAmount.Text = "0.00";
            this.lblNetBalanceAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalIncomeAmount
            // 
            this.lblTotalIncomeAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalIncomeAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalIncomeAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalIncomeAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalIncomeAmount.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalIncomeAmount.Location = new System.Drawing.Point(563, 336);
            this.lblTotalIncomeAmount.Name = "lblTotalIncomeAmount";
            this.lblTotalIncomeAmount.Size = new System.Drawing.Size(122, 17);
            this.lblTotalIncomeAmount.TabIndex = 18;
            this.lblTotalIncomeAmount.Text = "0.00";
            this.lblTotalIncomeAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalJourneysCount
            // 
            this.lblTotalJourneysCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalJourneysCount.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalJourneysCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalJourneysCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalJourneysCount.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalJourneysCount.Location = new System.Drawing.Point(563, 317);
            this.lblTotalJourneysCount.Name = "lblTotalJourneysCount";
            this.lblTotalJourneysCount.Size = new System.Drawing.Size(122, 17);
            this.lblTotalJourneysCount.TabIndex = 16;
            this.lblTotalJourneysCount.Text = "0.00";
            this.lblTotalJourneysCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPaymentMethod.AutoSize = true;
            this.lblPaymentMethod.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentMethod.Location = new System.Drawing.Point(21, 386);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(102, 15);
            this.lblPaymentMethod.TabIndex = 21;
            this.lblPaymentMethod.Text = "Payment Method";
            // 
            // cmbPaymentMethod
            // 
            this.cmbPaymentMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPaymentMethod.FormattingEnabled = true;
            this.cmbPaymentMethod.Location = new System.Drawing.Point(212, 383);
            this.cmbPaymentMethod.MaxLength = 50;
            this.cmbPaymentMethod.Name = "cmbPaymentMethod";
            this.cmbPaymentMethod.Size = new System.Drawing.Size(136, 23);
            this.cmbPaymentMethod.TabIndex = 23;
            this.cmbPaymentMethod.TextChanged += new System.EventHandler(this.cmbPaymentMethod_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(191, 378);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(496, 3);
            this.label2.TabIndex = 64;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(21, 309);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(666, 4);
            this.label3.TabIndex = 65;
            // 
            // lblPaymentDate
            // 
            this.lblPaymentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPaymentDate.AutoSize = true;
            this.lblPaymentDate.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymentDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentDate.Location = new System.Drawing.Point(21, 416);
            this.lblPaymentDate.Name = "lblPaymentDate";
            this.lblPaymentDate.Size = new System.Drawing.Size(86, 15);
            this.lblPaymentDate.TabIndex = 26;
            this.lblPaymentDate.Text = "Payment Date";
            // 
            // dtPaymentDate
            // 
            this.dtPaymentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtPaymentDate.CustomFormat = "MM/dd/yyyy HH:mm:ss";
            this.dtPaymentDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPaymentDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPaymentDate.Location = new System.Drawing.Point(212, 416);
            this.dtPaymentDate.Name = "dtPaymentDate";
            this.dtPaymentDate.Size = new System.Drawing.Size(102, 21);
            this.dtPaymentDate.TabIndex = 28;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(616, 446);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(509, 446);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(102, 24);
            this.btnClear.TabIndex = 31;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndClose.Location = new System.Drawing.Point(392, 446);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(115, 24);
            this.btnSaveAndClose.TabIndex = 30;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSaveAndNew.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAndNew.Location = new System.Drawing.Point(267, 446);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new System.Drawing.Size(122, 24);
            this.btnSaveAndNew.TabIndex = 29;
            this.btnSaveAndNew.Text = "Save && New";
            this.btnSaveAndNew.UseVisualStyleBackColor = false;
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveAndNew_Click);
            // 
            // lblNarrative
            // 
            this.lblNarrative.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNarrative.AutoSize = true;
            this.lblNarrative.BackColor = System.Drawing.Color.Transparent;
            this.lblNarrative.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNarrative.Location = new System.Drawing.Point(366, 386);
            this.lblNarrative.Name = "lblNarrative";
            this.lblNarrative.Size = new System.Drawing.Size(59, 15);
            this.lblNarrative.TabIndex = 24;
            this.lblNarrative.Text = "Narrative";
            // 
            // txtNarrative
            // 
            this.txtNarrative.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNarrative.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNarrative.Location = new System.Drawing.Point(442, 383);
            this.txtNarrative.MaxLength = 100;
            this.txtNarrative.Name = "txtNarrative";
            this.txtNarrative.Size = new System.Drawing.Size(245, 21);
            this.txtNarrative.TabIndex = 25;
            // 
            // lblRequiredJourneyDate
            // 
            this.lblRequiredJourneyDate.BackColor = System.Drawing.Color.Transparent;
            this.lblRequiredJourneyDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequiredJourneyDate.ForeColor = System.Drawing.Color.Red;
            this.lblRequiredJourneyDate.Location = new System.Drawing.Point(192, 19);
            this.lblRequiredJourneyDate.Name = "lblRequiredJourneyDate";
            this.lblRequiredJourneyDate.Size = new System.Drawing.Size(20, 19);
            this.lblRequiredJourneyDate.TabIndex = 1;
            this.lblRequiredJourneyDate.Text = "*";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(192, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "*";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(192, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 19);
            this.label4.TabIndex = 76;
            this.label4.Text = "*";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(192, 383);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 19);
            this.label5.TabIndex = 22;
            this.label5.Text = "*";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(192, 414);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 19);
            this.label6.TabIndex = 27;
            this.label6.Text = "*";
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackImage.Controls.Add(this.checkBox1);
            this.pnlBackImage.Controls.Add(this.textBox1);
            this.pnlBackImage.Controls.Add(this.label8);
            this.pnlBackImage.Controls.Add(this.label7);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.btnClear);
            this.pnlBackImage.Controls.Add(this.btnSaveAndClose);
            this.pnlBackImage.Controls.Add(this.btnSaveAndNew);
            this.pnlBackImage.Controls.Add(this.btnSelectAll);
            this.pnlBackImage.Controls.Add(this.lblJourneyDate);
            this.pnlBackImage.Controls.Add(this.cmbClient);
            this.pnlBackImage.Controls.Add(this.dtFromDate);
            this.pnlBackImage.Controls.Add(this.dgTransactions);
            this.pnlBackImage.Controls.Add(this.dtToDate);
            this.pnlBackImage.Controls.Add(this.lblFrom);
            this.pnlBackImage.Controls.Add(this.txtNarrative);
            this.pnlBackImage.Controls.Add(this.lblTo);
            this.pnlBackImage.Controls.Add(this.lblNarrative);
            this.pnlBackImage.Controls.Add(this.lblSelectClient);
            this.pnlBackImage.Controls.Add(this.lblJourneys);
            this.pnlBackImage.Controls.Add(this.lblTotal);
            this.pnlBackImage.Controls.Add(this.lblTotalAmount);
            this.pnlBackImage.Controls.Add(this.lblTotalCurrencySymbol);
            this.pnlBackImage.Controls.Add(this.lblPaymentDate);
            this.pnlBackImage.Controls.Add(this.lblBalance);
            this.pnlBackImage.Controls.Add(this.dtPaymentDate);
            this.pnlBackImage.Controls.Add(this.lblTotalJourneys);
            this.pnlBackImage.Controls.Add(this.label3);
            this.pnlBackImage.Controls.Add(this.lblTotalIncome);
            this.pnlBackImage.Controls.Add(this.label2);
            this.pnlBackImage.Controls.Add(this.lblCurrencyBalance);
            this.pnlBackImage.Controls.Add(this.lblPaymentMethod);
            this.pnlBackImage.Controls.Add(this.lblNetBalanceDevider);
            this.pnlBackImage.Controls.Add(this.cmbPaymentMethod);
            this.pnlBackImage.Controls.Add(this.lblTotalJourneysCount);
            this.pnlBackImage.Controls.Add(this.lblNetBalanceAmount);
            this.pnlBackImage.Controls.Add(this.lblTotalIncomeAmount);
            this.pnlBackImage.Controls.Add(this.label6);
            this.pnlBackImage.Controls.Add(this.label5);
            this.pnlBackImage.Controls.Add(this.label4);
            this.pnlBackImage.Controls.Add(this.label1);
            this.pnlBackImage.Controls.Add(this.lblRequiredJourneyDate);
            this.pnlBackImage.Location = new System.Drawing.Point(2, 111);
            this.pnlBackImage.Name = "pnlBackImage";
            this.EvmeNiaHelpProvider.SetShowHelp(this.pnlBackImage, true);
            this.pnlBackImage.Size = new System.Drawing.Size(733, 483);
            this.pnlBackImage.TabIndex = 79;
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(563, 419);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(85, 19);
            this.checkBox1.TabIndex = 82;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.Location = new System.Drawing.Point(442, 416);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 81;
            this.textBox1.Visible = false;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(350, 420);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 15);
            this.label8.TabIndex = 80;
            this.label8.Text = "Credit Amount";
            this.label8.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Brown;
            this.label7.Location = new System.Drawing.Point(442, 361);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 79;
            this.label7.Text = "Due";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnSelectAll.Enabled = false;
            this.btnSelectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new System.Drawing.Point(77, 259);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(129, 22);
            this.btnSelectAll.TabIndex = 77;
            this.btnSelectAll.Tag = "0";
            this.btnSelectAll.Text = "Select &All";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // lblCurrencyBalance
            // 
            this.lblCurrencyBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrencyBalance.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrencyBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrencyBalance.ForeColor = System.Drawing.Color.Brown;
            this.lblCurrencyBalance.Location = new System.Drawing.Point(506, 359);
            this.lblCurrencyBalance.Name = "lblCurrencyBalance";
            this.lblCurrencyBalance.Size = new System.Drawing.Size(49, 19);
            this.lblCurrencyBalance.TabIndex = 19;
            this.lblCurrencyBalance.Text = "£";
            this.lblCurrencyBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.linkLabelBuy.Size = new System.Drawing.Size(71, 20);
            this.linkLabelBuy.TabIndex = 81;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // Transactions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "Transactions";
            this.EvmeNiaHelpProvider.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(733, 594);
            this.Load += new System.EventHandler(this.Transactions_Load);
            this.OnBeforeSave += new EvmeNia.Common.CompoundControls.BaseControl.OnBeforeSaveDelegate(this.Transactions_OnBeforeSave);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTransactions)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.pnlBackImage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbClient;
        private System.Windows.Forms.DateTimePicker dtFromDate;
        private System.Windows.Forms.DataGridView dgTransactions;
        private System.Windows.Forms.Label lblJourneyDate;
        private System.Windows.Forms.DateTimePicker dtToDate;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblSelectClient;
        private System.Windows.Forms.Label lblJourneys;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotalCurrencySymbol;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblTotalJourneys;
        private System.Windows.Forms.Label lblTotalIncome;
        private System.Windows.Forms.Label lblNetBalanceDevider;
        private System.Windows.Forms.Label lblNetBalanceAmount;
        private System.Windows.Forms.Label lblTotalIncomeAmount;
        private System.Windows.Forms.Label lblTotalJourneysCount;
        private System.Windows.Forms.Label lblPaymentMethod;
        private System.Windows.Forms.ComboBox cmbPaymentMethod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPaymentDate;
        private System.Windows.Forms.DateTimePicker dtPaymentDate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnSaveAndNew;
        private System.Windows.Forms.Label lblNarrative;
        private System.Windows.Forms.TextBox txtNarrative;
        private System.Windows.Forms.Label lblRequiredJourneyDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectPaymentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceColumn;
        private System.Windows.Forms.Label lblCurrencyBalance;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.HelpProvider EvmeNiaHelpProvider;
        private System.Windows.Forms.LinkLabel linkLabelBuy;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label8;
    }
}

namespace EvmeNia.CompoundControls
{
    partial class ViewDetailsHeader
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewDetailsHeader));
            this.lblFromDate = new System.Windows.Forms.Label();
            this.dtFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtToDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.gpDuration = new System.Windows.Forms.GroupBox();
            this.rdFirstFilter = new System.Windows.Forms.RadioButton();
            this.rdSecondFilter = new System.Windows.Forms.RadioButton();
            this.rdThridFilter = new System.Windows.Forms.RadioButton();
            this.cmbSecondFilter = new System.Windows.Forms.ComboBox();
            this.cmbThirdFilter = new System.Windows.Forms.ComboBox();
            this.lblSelectClient = new System.Windows.Forms.Label();
            this.lblTotalInflow = new System.Windows.Forms.Label();
            this.lblTotalOutflow = new System.Windows.Forms.Label();
            this.lblNetBalance = new System.Windows.Forms.Label();
            this.lblNetBalanceValue = new System.Windows.Forms.Label();
            this.lblTotalOutflowValue = new System.Windows.Forms.Label();
            this.lblTotalInflowValue = new System.Windows.Forms.Label();
            this.lblBalanceDevider = new System.Windows.Forms.Label();
            this.lblTotalInflowCurrency = new System.Windows.Forms.Label();
            this.lblTotalOutflowCurrency = new System.Windows.Forms.Label();
            this.lblNetBalanceCurrency = new System.Windows.Forms.Label();
            this.lblFilterDevided = new System.Windows.Forms.Label();
            this.lblTotalInflowCurrency2 = new System.Windows.Forms.Label();
            this.lblTotalInflowValue2 = new System.Windows.Forms.Label();
            this.lblTotalInflow2 = new System.Windows.Forms.Label();
            this.lblBackground = new System.Windows.Forms.Label();
            this.rbPaid = new System.Windows.Forms.RadioButton();
            this.rbNonPaid = new System.Windows.Forms.RadioButton();
            this.chkPaid = new System.Windows.Forms.CheckBox();
            this.gpDuration.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFromDate.Name = "lblFromDate";
            // 
            // dtFromDate
            // 
            resources.ApplyResources(this.dtFromDate, "dtFromDate");
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Value = new System.DateTime(2009, 2, 27, 12, 20, 43, 0);
            this.dtFromDate.ValueChanged += new System.EventHandler(this.DateRange_Changed);
            // 
            // dtToDate
            // 
            resources.ApplyResources(this.dtToDate, "dtToDate");
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.ValueChanged += new System.EventHandler(this.DateRange_Changed);
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.BackColor = System.Drawing.Color.Transparent;
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Click += new System.EventHandler(this.lblToDate_Click);
            // 
            // gpDuration
            // 
            this.gpDuration.BackColor = System.Drawing.Color.Transparent;
            this.gpDuration.Controls.Add(this.dtFromDate);
            this.gpDuration.Controls.Add(this.dtToDate);
            this.gpDuration.Controls.Add(this.lblFromDate);
            this.gpDuration.Controls.Add(this.lblToDate);
            resources.ApplyResources(this.gpDuration, "gpDuration");
            this.gpDuration.Name = "gpDuration";
            this.gpDuration.TabStop = false;
            // 
            // rdFirstFilter
            // 
            resources.ApplyResources(this.rdFirstFilter, "rdFirstFilter");
            this.rdFirstFilter.BackColor = System.Drawing.Color.Transparent;
            this.rdFirstFilter.Name = "rdFirstFilter";
            this.rdFirstFilter.TabStop = true;
            this.rdFirstFilter.UseVisualStyleBackColor = false;
            this.rdFirstFilter.CheckedChanged += new System.EventHandler(this.rdFirstFilter_CheckedChanged);
            // 
            // rdSecondFilter
            // 
            resources.ApplyResources(this.rdSecondFilter, "rdSecondFilter");
            this.rdSecondFilter.BackColor = System.Drawing.Color.Transparent;
            this.rdSecondFilter.Name = "rdSecondFilter";
            this.rdSecondFilter.TabStop = true;
            this.rdSecondFilter.UseVisualStyleBackColor = false;
            this.rdSecondFilter.CheckedChanged += new System.EventHandler(this.rdSecondFilter_CheckedChanged);
            // 
            // rdThridFilter
            // 
            resources.ApplyResources(this.rdThridFilter, "rdThridFilter");
            this.rdThridFilter.BackColor = System.Drawing.Color.Transparent;
            this.rdThridFilter.Name = "rdThridFilter";
            this.rdThridFilter.TabStop = true;
            this.rdThridFilter.UseVisualStyleBackColor = false;
            this.rdThridFilter.CheckedChanged += new System.EventHandler(this.rdThridFilter_CheckedChanged);
            // 
            // cmbSecondFilter
            // 
            resources.ApplyResources(this.cmbSecondFilter, "cmbSecondFilter");
            this.cmbSecondFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondFilter.FormattingEnabled = true;
            this.cmbSecondFilter.Name = "cmbSecondFilter";
            this.cmbSecondFilter.SelectedIndexChanged += new System.EventHandler(this.IDChanged_EventHandler);
            // 
            // cmbThirdFilter
            // 
            resources.ApplyResources(this.cmbThirdFilter, "cmbThirdFilter");
            this.cmbThirdFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThirdFilter.FormattingEnabled = true;
            this.cmbThirdFilter.Name = "cmbThirdFilter";
            this.cmbThirdFilter.SelectedIndexChanged += new System.EventHandler(this.IDChanged_EventHandler);
            // 
            // lblSelectClient
            // 
            resources.ApplyResources(this.lblSelectClient, "lblSelectClient");
            this.lblSelectClient.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectClient.Name = "lblSelectClient";
            // 
            // lblTotalInflow
            // 
            resources.ApplyResources(this.lblTotalInflow, "lblTotalInflow");
            this.lblTotalInflow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalInflow.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalInflow.Name = "lblTotalInflow";
            // 
            // lblTotalOutflow
            // 
            resources.ApplyResources(this.lblTotalOutflow, "lblTotalOutflow");
            this.lblTotalOutflow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalOutflow.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalOutflow.Name = "lblTotalOutflow";
            // 
            // lblNetBalance
            // 
            resources.ApplyResources(this.lblNetBalance, "lblNetBalance");
            this.lblNetBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblNetBalance.ForeColor = System.Drawing.Color.Brown;
            this.lblNetBalance.Name = "lblNetBalance";
            this.lblNetBalance.Click += new System.EventHandler(this.lblNetBalance_Click);
            // 
            // lblNetBalanceValue
            // 
            resources.ApplyResources(this.lblNetBalanceValue, "lblNetBalanceValue");
            this.lblNetBalanceValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblNetBalanceValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNetBalanceValue.ForeColor = System.Drawing.Color.Brown;
            this.lblNetBalanceValue.Name = "lblNetBalanceValue";
            // 
            // lblTotalOutflowValue
            // 
            resources.ApplyResources(this.lblTotalOutflowValue, "lblTotalOutflowValue");
            this.lblTotalOutflowValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalOutflowValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalOutflowValue.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalOutflowValue.Name = "lblTotalOutflowValue";
            // 
            // lblTotalInflowValue
            // 
            resources.ApplyResources(this.lblTotalInflowValue, "lblTotalInflowValue");
            this.lblTotalInflowValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalInflowValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalInflowValue.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalInflowValue.Name = "lblTotalInflowValue";
            // 
            // lblBalanceDevider
            // 
            resources.ApplyResources(this.lblBalanceDevider, "lblBalanceDevider");
            this.lblBalanceDevider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblBalanceDevider.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBalanceDevider.Name = "lblBalanceDevider";
            // 
            // lblTotalInflowCurrency
            // 
            resources.ApplyResources(this.lblTotalInflowCurrency, "lblTotalInflowCurrency");
            this.lblTotalInflowCurrency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalInflowCurrency.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalInflowCurrency.Name = "lblTotalInflowCurrency";
            // 
            // lblTotalOutflowCurrency
            // 
            resources.ApplyResources(this.lblTotalOutflowCurrency, "lblTotalOutflowCurrency");
            this.lblTotalOutflowCurrency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalOutflowCurrency.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalOutflowCurrency.Name = "lblTotalOutflowCurrency";
            // 
            // lblNetBalanceCurrency
            // 
            resources.ApplyResources(this.lblNetBalanceCurrency, "lblNetBalanceCurrency");
            this.lblNetBalanceCurrency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblNetBalanceCurrency.ForeColor = System.Drawing.Color.Brown;
            this.lblNetBalanceCurrency.Name = "lblNetBalanceCurrency";
            // 
            // lblFilterDevided
            // 
            resources.ApplyResources(this.lblFilterDevided, "lblFilterDevided");
            this.lblFilterDevided.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblFilterDevided.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFilterDevided.Name = "lblFilterDevided";
            // 
            // lblTotalInflowCurrency2
            // 
            resources.ApplyResources(this.lblTotalInflowCurrency2, "lblTotalInflowCurrency2");
            this.lblTotalInflowCurrency2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalInflowCurrency2.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalInflowCurrency2.Name = "lblTotalInflowCurrency2";
            // 
            // lblTotalInflowValue2
            // 
            resources.ApplyResources(this.lblTotalInflowValue2, "lblTotalInflowValue2");
            this.lblTotalInflowValue2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalInflowValue2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalInflowValue2.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalInflowValue2.Name = "lblTotalInflowValue2";
            // 
            // lblTotalInflow2
            // 
            resources.ApplyResources(this.lblTotalInflow2, "lblTotalInflow2");
            this.lblTotalInflow2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblTotalInflow2.ForeColor = System.Drawing.Color.Brown;
            this.lblTotalInflow2.Name = "lblTotalInflow2";
            // 
            // lblBackground
            // 
            resources.ApplyResources(this.lblBackground, "lblBackground");
            this.lblBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.lblBackground.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBackground.Name = "lblBackground";
            // 
            // rbPaid
            // 
            resources.ApplyResources(this.rbPaid, "rbPaid");
            this.rbPaid.BackColor = System.Drawing.Color.Transparent;
            this.rbPaid.Name = "rbPaid";
            this.rbPaid.TabStop = true;
            this.rbPaid.UseVisualStyleBackColor = false;
            this.rbPaid.CheckedChanged += new System.EventHandler(this.rbPaid_CheckedChanged);
            // 
            // rbNonPaid
            // 
            resources.ApplyResources(this.rbNonPaid, "rbNonPaid");
            this.rbNonPaid.BackColor = System.Drawing.Color.Transparent;
            this.rbNonPaid.Name = "rbNonPaid";
            this.rbNonPaid.TabStop = true;
            this.rbNonPaid.UseVisualStyleBackColor = false;
            this.rbNonPaid.CheckedChanged += new System.EventHandler(this.rbNonPaid_CheckedChanged);
            // 
            // chkPaid
            // 
            resources.ApplyResources(this.chkPaid, "chkPaid");
            this.chkPaid.Name = "chkPaid";
            this.chkPaid.UseVisualStyleBackColor = true;
            // 
            // ViewDetailsHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.chkPaid);
            this.Controls.Add(this.rbNonPaid);
            this.Controls.Add(this.rbPaid);
            this.Controls.Add(this.lblTotalInflowValue2);
            this.Controls.Add(this.lblNetBalanceValue);
            this.Controls.Add(this.lblTotalOutflowValue);
            this.Controls.Add(this.lblTotalInflowValue);
            this.Controls.Add(this.lblTotalInflowCurrency2);
            this.Controls.Add(this.lblTotalInflow2);
            this.Controls.Add(this.lblNetBalanceCurrency);
            this.Controls.Add(this.lblTotalOutflowCurrency);
            this.Controls.Add(this.lblTotalInflowCurrency);
            this.Controls.Add(this.lblBalanceDevider);
            this.Controls.Add(this.lblNetBalance);
            this.Controls.Add(this.lblTotalOutflow);
            this.Controls.Add(this.lblTotalInflow);
            this.Controls.Add(this.lblSelectClient);
            this.Controls.Add(this.cmbThirdFilter);
            this.Controls.Add(this.cmbSecondFilter);
            this.Controls.Add(this.rdThridFilter);
            this.Controls.Add(this.rdSecondFilter);
            this.Controls.Add(this.rdFirstFilter);
            this.Controls.Add(this.gpDuration);
            this.Controls.Add(this.lblFilterDevided);
            this.Controls.Add(this.lblBackground);
            resources.ApplyResources(this, "$this");
            this.Name = "ViewDetailsHeader";
            this.gpDuration.ResumeLayout(false);
            this.gpDuration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.DateTimePicker dtFromDate;
        private System.Windows.Forms.DateTimePicker dtToDate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.GroupBox gpDuration;
        private System.Windows.Forms.RadioButton rdFirstFilter;
        private System.Windows.Forms.RadioButton rdSecondFilter;
        private System.Windows.Forms.RadioButton rdThridFilter;
        private System.Windows.Forms.ComboBox cmbSecondFilter;
        private System.Windows.Forms.ComboBox cmbThirdFilter;
        private System.Windows.Forms.Label lblSelectClient;
        private System.Windows.Forms.Label lblTotalInflow;
        private System.Windows.Forms.Label lblTotalOutflow;
        private System.Windows.Forms.Label lblNetBalance;
        private System.Windows.Forms.Label lblNetBalanceValue;
        private System.Windows.Forms.Label lblTotalOutflowValue;
        private System.Windows.Forms.Label lblTotalInflowValue;
        private System.Windows.Forms.Label lblBalanceDevider;
        private System.Windows.Forms.Label lblTotalInflowCurrency;
        private System.Windows.Forms.Label lblTotalOutflowCurrency;
        private System.Windows.Forms.Label lblNetBalanceCurrency;
        private System.Windows.Forms.Label lblFilterDevided;
        private System.Windows.Forms.Label lblTotalInflowCurrency2;
        private System.Windows.Forms.Label lblTotalInflowValue2;
        private System.Windows.Forms.Label lblTotalInflow2;
        private System.Windows.Forms.Label lblBackground;
        private System.Windows.Forms.RadioButton rbPaid;
        private System.Windows.Forms.RadioButton rbNonPaid;
        private System.Windows.Forms.CheckBox chkPaid;
    }
}

using Calendar;

namespace EvmeNia.CompoundControls
{
    partial class DailyReport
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

        private void InitializeComponent()
        {
            DrawTool drawTool1 = new DrawTool();
            this.dayView1 = new DayView();
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.cmbselectclient = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblDriver = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.btnClose = new System.Windows.Forms.Button();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // dayView1
            // 
            drawTool1.DayView = this.dayView1;
            this.dayView1.ActiveTool = drawTool1;
            this.dayView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dayView1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.dayView1.Location = new System.Drawing.Point(0, 167);
            this.dayView1.Name = "dayView1";
            this.dayView1.SelectionEnd = new System.DateTime(((long)(0)));
            this.dayView1.SelectionStart = new System.DateTime(((long)(0)));
            this.dayView1.Size = new System.Drawing.Size(724, 345);
            this.dayView1.StartDate = new System.DateTime(((long)(0)));
            this.dayView1.TabIndex = 13;
            this.dayView1.Text = "dayView1";
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(255, 239, 3);
            this.pnlBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBackImage.Controls.Add(this.cmbselectclient);
            this.pnlBackImage.Controls.Add(this.btnPrint);
            this.pnlBackImage.Controls.Add(this.lblDriver);
            this.pnlBackImage.Controls.Add(this.dtTo);
            this.pnlBackImage.Controls.Add(this.dtFrom);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.dayView1);
            this.pnlBackImage.Controls.Add(this.monthCalendar1);
            this.pnlBackImage.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBackImage.Location = new System.Drawing.Point(4, 111);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(727, 542);
            this.pnlBackImage.TabIndex = 11;
            // 
            // cmbselectclient
            // 
            this.cmbselectclient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbselectclient.FormattingEnabled = true;
            this.cmbselectclient.Location = new System.Drawing.Point(352, 63);
            this.cmbselectclient.Name = "cmbselectclient";
            this.cmbselectclient.Size = new System.Drawing.Size(171, 21);
            this.cmbselectclient.TabIndex = 38;
            this.cmbselectclient.SelectedIndexChanged += new System.EventHandler(this.cmbselectclient_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
            this.btnPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(469, 518);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(102, 24);
            this.btnPrint.TabIndex = 40;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            this.lblDriver.BackColor = System.Drawing.Color.Transparent;
            this.lblDriver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDriver.Location = new System.Drawing.Point(259, 68);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(81, 13);
            this.lblDriver.TabIndex = 39;
            this.lblDriver.Text = "Select Driver";
            // 
            // dtTo
            // 
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTo.Location = new System.Drawing.Point(584, 99);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(111, 20);
            this.dtTo.TabIndex = 25;
            this.dtTo.Visible = false;
            // 
            // dtFrom
            // 
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.Location = new System.Drawing.Point(584, 60);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(111, 20);
            this.dtFrom.TabIndex = 24;
            this.dtFrom.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(255, 255, 210);
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(593, 518);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(3, 3);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 14;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(253, 181, 19);
            this.linkLabelBuy.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.linkLabelBuy.Location = new System.Drawing.Point(307, 77);
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.Size = new System.Drawing.Size(69, 20);
            this.linkLabelBuy.TabIndex = 86;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            // 
            // DailyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Name = "DailyReport";
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.pnlBackImage.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBackImage;
        private DayView dayView1;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.LinkLabel linkLabelBuy;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.ComboBox cmbselectclient;
        private System.Windows.Forms.Label lblDriver;
        private System.Windows.Forms.Button btnPrint;
    }
}

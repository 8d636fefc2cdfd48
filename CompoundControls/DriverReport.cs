/*
 * Shows one day's journeys, with their drivers, in a read-only grid and can pass them to a report
 * preview. On load, and on each change of the date picker, the picked day and the day after are
 * written as text into hidden text boxes and into strFrom and strTo. datagrid_fill then reads the
 * journeys in that range from a Jet database and binds the result to the grid. The result is kept
 * in ds_year, which Print hands to the host before it switches to the report viewer. The grid
 * creates its columns only when it binds, so the ID columns can be hidden only after a fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using System.Data;
using System.Data.OleDb;

namespace EvmeNia.CompoundControls
{

    public class DriverReport : BaseControl
    {

        private System.ComponentModel.IContainer components;
        private Panel pnlBackImage;
        private ViewDetailsHeader viewDetailsHeader;
        private DateTime fromDate;
        private DateTime toDate;
        private DataSet ds;
        private Button btnPrint;
        private Button btnClose;
        private LinkLabel linkLabelBuy;

        /// <summary>
        /// Holds the result of the latest fill. It stays null until datagrid_fill runs, and
        /// btnPrint_Click reads its first table.
        /// </summary>
        private DataSet ds_year;
        private GroupBox groupBox1;
        private Label lblFromDate;
        private Label lblToDate;
        private DateTimePicker dtFrom;
        private DateTimePicker dtTo;
        private DataGridView dgDetails;
        private TextBox txtTo;
        private TextBox txtFrom;
        /// <summary>
        /// These are the range bounds as text in DateFormat, passed to the query as its two
        /// parameters. They stay empty until the Load handler sets them.
        /// </summary>
        private string strFrom=string.Empty ;
        private string strTo = string.Empty;

        public DriverReport()
        {
            InitializeComponent();
        }

        public DriverReport(UIControlFactory.ControlType controlType)
            : base(controlType)
        {

            // InitializeComponent must come first, because it creates the controls that the
            // following lines set.
            InitializeComponent();

            lblDetailsName.Text = "Driver Report";
            ControlType = controlType;
            // The header takes the currency symbol held by the base control.
            viewDetailsHeader.CurrencySymbol = CurrencySymbol;

            pctIcon.BackgroundImage = GetResource("SUBMITACC_FORM") as Bitmap;

            SetToControlType(" ");
            DisableActivatebutton DA = new DisableActivatebutton();
            DA.meth1(lblTrialDuration, linkLabelBuy);
            
        }

        private void SetToControlType(string controlCaption)
        {
            // The Tag becomes the caption prefix followed by "Driver Report", so a " " prefix
            // gives " Driver Report".
            controlCaption += "Driver Report";
            Tag = controlCaption;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing is done by the host, which is asked through the base control's action event.
            OnDoActionType(UIControlFactory.ActionType.Close);
        }

        /// <summary>
        /// Builds a Jet OLE DB connection string to evmenia.mdb in the folder worked out from the
        /// startup path.
        /// </summary>
        private string dbconnection()
        {
            string s= System.Windows.Forms.Application.StartupPath;
            
            string m=s;
           
            string[] pArray = new string[] { "\\bin" };
            
            // Keeps the part of the path before the first "\bin", so the database is looked for
            // beside the bin folder. With no "\bin" in the path, the whole startup path is used.
            string path = m.Split(pArray, StringSplitOptions.None)[0];
            
            // For example, a startup path of C:\App\bin\Debug gives C:\App\evmenia.mdb.
            string h=path+ "\\evmenia.mdb";
            string s1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+h+";" +

            "Jet OLEDB:Database Password=<database-password>";
            return s1;
            
        }

        private void datagrid_fill()
        {
            try
            {
                // The connection is not opened here, because OleDbDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                OleDbConnection conn = new OleDbConnection(dbconnection());

                // Builds the driver name as "Last, First (Company)" and drops any part that is
                // null. Rows whose built name equals 'Daily Takings' are left out. The dates are
                // passed as text, formatted by the database as DD/MM/YYYY and turned back into
                // dates. Between includes both ends, so journeys dated exactly on the upper bound
                // are kept. ORDER BY 2 sorts by JOURNEY_DATE.
                string query = @"SELECT J.ID AS ID, J.JOURNEY_DATE AS JOURNEY_DATE, C.ID AS DRIVER_CONTACT_ID, IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME,j.passengers as PASSENGERS,j.journey_from as JOURNEY_FROM, j.destination as JOURNEY_TO,IIF(ISNULL(PAYMENT_DATE),'No','Yes') AS PAID,j.journey_remarks as REMARKS FROM (JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID=I.ID) INNER JOIN CONTACTS AS C ON J.DRIVER_CONTACT_ID=C.ID WHERE IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')'))<>'Daily Takings' And J.JOURNEY_DATE Between DATEVALUE(FORMAT(?,'DD/MM/YYYY')) And DATEVALUE(FORMAT(?,'DD/MM/YYYY'))ORDER BY 2";
                OleDbDataAdapter da = new OleDbDataAdapter(query, conn);
                // OLE DB binds '?' placeholders by position, not name, so the from value must be
                // added before the to value.
                da.SelectCommand.Parameters.AddWithValue("@fromDate", strFrom);
                da.SelectCommand.Parameters.AddWithValue("@toDate", strTo);
                // A new DataSet on each fill means the result is always Tables[0], and rows from
                // the last day are not kept.
                ds_year = new DataSet();
                da.Fill(ds_year, "journey");

                // Binding makes the grid build one column per query column, in query order, so ID
                // is at index 0 and DRIVER_CONTACT_ID is at index 2.
                dgDetails.DataSource = ds_year.Tables[0];

            }
            catch (Exception ex)
            {
                // Any failure goes on to the caller, which is the Load or ValueChanged handler.
                throw ex;
            }
            
        }

        private void DriverReport_Load(object sender, EventArgs e)
        {
            // Only dtFrom sets the range: a day picked there becomes the lower bound, and the next
            // day becomes the upper bound.
            txtFrom.Text = dtFrom.Value.ToString(DateFormat);
            // The upper bound is the day after the chosen date, so one picked day gives a one-day
            // range.
            txtTo.Text = dtFrom.Value.AddDays(1).ToString(DateFormat);
            // The hidden text boxes hold the same strings that are passed to the query.
            strFrom = txtFrom.Text;
            strTo = txtTo.Text;
            // Fits the grid between the header's top inflow field and its net balance area.
            dgDetails.Top = viewDetailsHeader.TotalTopInflowFieldTop + 10;
            dgDetails.Height = viewDetailsHeader.TotalNetBalanceTop - dgDetails.Top;
            datagrid_fill();
            // Hides ID (column 0) and DRIVER_CONTACT_ID (column 2). The grid creates these columns
            // only when it binds, so this must run after the fill.
            dgDetails.Columns[0].Visible = false;
            dgDetails.Columns[2].Visible = false;
        }

        /// <summary>
        /// Any date change reloads the grid for the new day.
        /// </summary>
        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            txtFrom.Text = dtFrom.Value.ToString(DateFormat);
            txtTo.Text = dtFrom.Value.AddDays(1).ToString(DateFormat);
            strFrom = txtFrom.Text;
            strTo = txtTo.Text;
            // Clearing the old columns lets the new binding build them again, so that indexes 0
            // and 2 once more match ID and DRIVER_CONTACT_ID.
            dgDetails.Columns.Clear();
            datagrid_fill();
            dgDetails.Columns[0].Visible = false;
            dgDetails.Columns[2].Visible = false;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Clears the fields, hands the day's journeys to the report preview and opens it.
            ClearFields();
            // Sends this control's type and the current journey table to the host through the base
            // event. ds_year must already be filled.
            OnSendInformationEvent(ControlType, true, null, new DataTable[] { ds_year.Tables[0] });
            // Switches the host to the report viewer in print mode, after it has been sent the
            // data.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ReportViewer, CommonUtilities.Mode.Print);
        }

        /// <summary>
        /// Disposes the designer component container, if it exists, and then lets the base control
        /// dispose the rest.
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
        /// Builds and lays out the controls, and wires the Load, date change, Print and Close
        /// handlers. dtTo, lblToDate, txtFrom and txtTo are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.pnlBackImage = new Panel();
            this.txtTo = new TextBox();
            this.txtFrom = new TextBox();
            this.groupBox1 = new GroupBox();
            this.lblFromDate = new Label();
            this.lblToDate = new Label();
            this.dtFrom = new DateTimePicker();
            this.dtTo = new DateTimePicker();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.dgDetails = new DataGridView();
            this.viewDetailsHeader = new ViewDetailsHeader();
            this.linkLabelBuy = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBackImage.BackColor = Color.FromArgb(255, 239, 3);
            this.pnlBackImage.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlBackImage.Controls.Add(this.txtTo);
            this.pnlBackImage.Controls.Add(this.txtFrom);
            this.pnlBackImage.Controls.Add(this.groupBox1);
            this.pnlBackImage.Controls.Add(this.btnPrint);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Controls.Add(this.dgDetails);
            this.pnlBackImage.Controls.Add(this.viewDetailsHeader);
            this.pnlBackImage.Location = new Point(0, 114);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new Size(730, 536);
            this.pnlBackImage.TabIndex = 11;
            // 
            // txtTo
            // 
            this.txtTo.Location = new Point(527, 24);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new Size(100, 20);
            this.txtTo.TabIndex = 17;
            this.txtTo.Visible = false;
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new Point(389, 25);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new Size(100, 20);
            this.txtFrom.TabIndex = 16;
            this.txtFrom.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.lblFromDate);
            this.groupBox1.Controls.Add(this.lblToDate);
            this.groupBox1.Controls.Add(this.dtFrom);
            this.groupBox1.Controls.Add(this.dtTo);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(318, 57);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Duration";
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.BackColor = Color.Transparent;
            this.lblFromDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new Point(4, 21);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new Size(81, 15);
            this.lblFromDate.TabIndex = 10;
            this.lblFromDate.Text = "Select Date";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.BackColor = Color.Transparent;
            this.lblToDate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new Point(186, 21);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new Size(23, 15);
            this.lblToDate.TabIndex = 11;
            this.lblToDate.Text = "To";
            this.lblToDate.Visible = false;
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dd/MM/yyyy";
            this.dtFrom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtFrom.Format = DateTimePickerFormat.Custom;
            this.dtFrom.Location = new Point(101, 19);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new Size(126, 20);
            this.dtFrom.TabIndex = 7;
            this.dtFrom.ValueChanged += new EventHandler(this.dtFrom_ValueChanged);
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "dd/MM/yyyy";
            this.dtTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtTo.Format = DateTimePickerFormat.Custom;
            this.dtTo.Location = new Point(213, 19);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new Size(111, 20);
            this.dtTo.TabIndex = 8;
            this.dtTo.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.BackColor = Color.FromArgb(255, 255, 210);
            this.btnPrint.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new Point(488, 496);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(102, 24);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.BackColor = Color.FromArgb(255, 255, 210);
            this.btnClose.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(607, 496);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(102, 24);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // dgDetails
            // 
            this.dgDetails.AllowUserToAddRows = false;
            this.dgDetails.AllowUserToDeleteRows = false;
            this.dgDetails.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = Color.LightSteelBlue;
            this.dgDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgDetails.BackgroundColor = Color.White;
            this.dgDetails.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgDetails.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgDetails.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgDetails.GridColor = Color.White;
            this.dgDetails.Location = new Point(11, 114);
            this.dgDetails.Name = "dgDetails";
            this.dgDetails.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgDetails.RowHeadersVisible = false;
            this.dgDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgDetails.Size = new Size(708, 290);
            this.dgDetails.TabIndex = 12;
            // 
            // viewDetailsHeader
            // 
            this.viewDetailsHeader.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.viewDetailsHeader.BackColor = Color.Transparent;
            this.viewDetailsHeader.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.viewDetailsHeader.ImeMode = ImeMode.NoControl;
            this.viewDetailsHeader.Location = new Point(4, 0);
            this.viewDetailsHeader.Name = "viewDetailsHeader";
            this.viewDetailsHeader.NetBalanceValueLeft = 6165;
            this.viewDetailsHeader.NetBalanceValueWidth = 190;
            this.viewDetailsHeader.SecondTotalInflowValueLeft = 6165;
            this.viewDetailsHeader.SecondTotalInflowValuewidth = 190;
            this.viewDetailsHeader.ShowNetBalance = false;
            this.viewDetailsHeader.ShowNetBalanceText = "";
            this.viewDetailsHeader.ShowTotalInflow = true;
            this.viewDetailsHeader.ShowTotalInflowText = "Total Income";
            this.viewDetailsHeader.ShowTotalInforOnTop = false;
            this.viewDetailsHeader.ShowTotalInforOnTopText = "";
            this.viewDetailsHeader.ShowTotalOutflow = true;
            this.viewDetailsHeader.ShowTotalOutflowText = "Total Expenses";
            this.viewDetailsHeader.Size = new Size(722, 487);
            this.viewDetailsHeader.TabIndex = 11;
            this.viewDetailsHeader.TotalInflowValueLeft = 525;
            this.viewDetailsHeader.TotalInflowValueWidth = 190;
            this.viewDetailsHeader.TotalOutflowValueLeft = 525;
            this.viewDetailsHeader.TotalOutflowValueWidth = 190;
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = Color.FromArgb(253, 181, 19);
            this.linkLabelBuy.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuy.LinkColor = Color.FromArgb(64, 0, 0);
            this.linkLabelBuy.Location = new Point(307, 77);
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.Size = new Size(69, 20);
            this.linkLabelBuy.TabIndex = 85;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            // 
            // DriverReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Name = "DriverReport";
            this.Load += new EventHandler(this.DriverReport_Load);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.pnlBackImage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
            this.ResumeLayout(false);
        }
     
    }
}

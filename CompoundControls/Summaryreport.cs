/*
 * Shows and prints one table of figures taken from static fields that other screens set before
 * this control is built. The constructor calls LoadFigures, which picks the source by checking the
 * quick input flag, then the daily report flag, then the ViewDetails status. It fills m_Figures
 * with string columns, querying the journey database through FillJourneys for journey lists, and
 * then clears all three flags. Monthly statements arrive later through OnReceiveInformation, which
 * replaces m_Figures and passes the data on to the report viewer. Print and preview both drive one
 * PrintDocument, whose BeginPrint resets the row counter that PrintPage advances across pages.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// The print screen of the lists and reports that leave their figures in public static
    /// fields: the journeys, income and expenses list and summary and monthly statements
    /// (ViewDetails), the weekly quick input sheet and the daily report. It shows the figures of
    /// the screen that printed last, ready to print or preview, and clears that screen's print
    /// flag. Monthly statements are handed on to the report preview.
    /// </summary>
    public class Summaryreport : BaseControl
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlBackImage;
        private Label lblTitle;
        private DataGridView dgDetails;
        private Button btnPreview;
        private Button btnPrint;
        private Button btnClose;
        private LinkLabel linkLabelBuy;
        private PrintDocument printDocument;

        /// <summary>
        /// Eight journey fields in the same order as the eight headers added in cases 2 and 3; the
        /// last one turns a null payment date into 'No' and any other into 'Yes'.
        /// </summary>
        private const string JourneyFields = "J.INVOICE_NUMBER, J.JOURNEY_DATE, C.NAME, J.PASSENGERS, J.JOURNEY_FROM, J.DESTINATION, J.TOTAL, IIF(J.PAYMENT_DATE IS NULL,'No','Yes')";
        private string m_Title = string.Empty;
        private string m_Period = string.Empty;
        private string m_Note = string.Empty;
        /// <summary>
        /// Every column is typed as string, so dates and amounts are formatted into text before
        /// rows are added.
        /// </summary>
        private DataTable m_Figures;
        /// <summary>
        /// Index of the next row to print, kept between PrintPage calls so each page continues
        /// where the previous one stopped.
        /// </summary>
        private int m_PrintedRows = 0;

        public Summaryreport()
        {
            InitializeComponent();
        }

        public Summaryreport(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();

            lblDetailsName.Text = "Summary Report";
            ControlType = controlType;
            Tag = " Summary Report";
            pctIcon.BackgroundImage = GetResource("EVMENIA_REPORTS_ENQUIRIES") as Bitmap;
            // Case 5 of LoadFigures leaves the table without columns, and this handler fills it
            // once the monthly statements arrive.
            OnReceiveInformation += new OnReceiveInformationDelegate(Summaryreport_OnReceiveInformation);

            // Figures are read once, here, when the control is built; the title label then shows
            // the title and the period on two lines.
            LoadFigures();
            lblTitle.Text = m_Title + "\r\n" + m_Period;
            dgDetails.DataSource = m_Figures;

            DisableActivatebutton DA = new DisableActivatebutton();
            DA.meth1(lblTrialDuration, linkLabelBuy);
        }

        /// <summary>
        /// Reads the figures of the screen whose print flag is set, then clears the flags so the
        /// next print shows its own source.
        /// </summary>
        private void LoadFigures()
        {
            m_Figures = new DataTable("SUMMARY");
            // The checks run in this order, so a set quick input flag wins over a set daily flag,
            // and both win over the ViewDetails status.
            if (QuickInputScreen.Quick_Screen_Status == 1)
            {
                m_Title = "Weekly Report";
                m_Period = QuickInputScreen.begin_date + " - " + QuickInputScreen.End_date;
                AddColumns("Day", "Journeys", "Expenses");
                m_Figures.Rows.Add("Monday", QuickInputScreen.mon1, QuickInputScreen.me);
                m_Figures.Rows.Add("Tuesday", QuickInputScreen.tue1, QuickInputScreen.te);
                m_Figures.Rows.Add("Wednesday", QuickInputScreen.wed1, QuickInputScreen.we);
                m_Figures.Rows.Add("Thursday", QuickInputScreen.thu1, QuickInputScreen.the);
                m_Figures.Rows.Add("Friday", QuickInputScreen.fri1, QuickInputScreen.fe);
                m_Figures.Rows.Add("Saturday", QuickInputScreen.sat1, QuickInputScreen.se);
                m_Figures.Rows.Add("Sunday", QuickInputScreen.sun1, QuickInputScreen.sue);
                m_Figures.Rows.Add("Week Total", QuickInputScreen.total1, QuickInputScreen.totalexp);
                // Nine rows in all; the income row has no expenses value, so its third cell is
                // empty.
                m_Figures.Rows.Add("Total Income", QuickInputScreen.Weekly_Detailed_Total1, string.Empty);
                m_Note = QuickInputScreen.Add_Note;
            }
            else if (DailyReport.DriverPrintStatus == 1)
            {
                m_Title = "Daily Report";
                m_Period = DailyReport.strFrom;
                AddColumns("Time", "Driver", "Client", "Passengers", "From", "To", "Total");
                // A driver was picked in the list only while selDriver is 1; otherwise every driver
                // of the day is shown.
                bool oneDriver = DailyReport.selDriver == 1 && DailyReport.did != null;
                // The range includes strFrom and excludes strTo, and the seven fields match the
                // seven columns above. OleDb binds ? markers by position, so the values must list
                // from, to and then the driver id, in that order.
                FillJourneys("J.JOURNEY_DATE >= DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND J.JOURNEY_DATE < DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND D.NAME <> 'AllDrivers'" + (oneDriver ? " AND J.DRIVER_CONTACT_ID = ?" : string.Empty),
                    "J.JOURNEY_TIME, D.NAME, C.NAME, J.PASSENGERS, J.JOURNEY_FROM, J.DESTINATION, J.TOTAL",
                    oneDriver ? new object[] { DailyReport.strFrom, DailyReport.strTo, Convert.ToInt32(DailyReport.did) } : new object[] { DailyReport.strFrom, DailyReport.strTo });
            }
            else
            {
                string format = "Cash";
                m_Period = ViewDetails.str_report_from + " - " + ViewDetails.str_report_to;
                // Status 1 or 4 gives a four-row summary, 2 a single journey, 3 the filtered
                // journey list and 5 the monthly statements. Any other value, including the 0 left
                // by an earlier load, shows an empty table titled 'No report to print'.
                switch (ViewDetails.str_income_expensessummary_status)
                {
                    case 1:
                    case 4:
                        m_Title = ViewDetails.str_income_expensessummary_status == 1 ? "Income and Expenses List" : "Income and Expenses Summary";
                        // The list keeps its format in the header's radio state, the summary in its
                        // own cash flag; 1 means accrual in both.
                        if ((ViewDetails.str_income_expensessummary_status == 1 ? ViewDetailsHeader.formate_status : ViewDetails.cash) == 1)
                            format = "Accrual";
                        AddColumns("Item", "Value");
                        m_Figures.Rows.Add("Format", format);
                        m_Figures.Rows.Add("Total Income", ViewDetailsHeader.total_income);
                        m_Figures.Rows.Add("Total Expenses", ViewDetailsHeader.total_expenses);
                        m_Figures.Rows.Add("Net", ViewDetailsHeader.net_change);
                        break;
                    case 2:
                        m_Title = "Journey";
                        m_Period = string.Empty;
                        AddColumns("Invoice No.", "Date", "Client", "Passengers", "From", "To", "Total", "Paid");
                        // One journey, looked up by its id; the period line stays blank for it.
                        FillJourneys("J.ID = ?", JourneyFields, new object[] { Convert.ToInt32(ViewDetails.x) });
                        break;
                    case 3:
                        // All journeys of the list, as filtered there: p1 is 1 for one client, 2
                        // for paid and 3 for unpaid journeys.
                        m_Title = "Journeys";
                        AddColumns("Invoice No.", "Date", "Client", "Passengers", "From", "To", "Total", "Paid");
                        // ViewDetails.p1 indexes this four-entry array, so it must be 0 to 3. Only
                        // entry 1 adds a ? marker, which is why the client id is appended to the
                        // values only when p1 is 1.
                        string[] filters = { string.Empty, " AND J.CLIENT_CONTACT_ID = ?", " AND J.PAYMENT_FULLY_PAID = TRUE", " AND J.PAYMENT_FULLY_PAID = FALSE" };
                        FillJourneys("J.JOURNEY_DATE >= DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND J.JOURNEY_DATE < DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND C.NAME <> 'Daily Takings'" + filters[ViewDetails.p1], JourneyFields,
                            ViewDetails.p1 == 1 ? new object[] { ViewDetails.str_income_expense_from, ViewDetails.str_income_expense_to, Convert.ToInt32(ViewDetails.clientid) } : new object[] { ViewDetails.str_income_expense_from, ViewDetails.str_income_expense_to });
                        // The closing row puts net_change under Total, the seventh of the eight
                        // columns, and leaves the other cells null.
                        m_Figures.Rows.Add("Total", null, null, null, null, null, ViewDetailsHeader.net_change, null);
                        break;
                    case 5:
                        m_Title = "Monthly Statements";
                        // No columns are added here; the table stays empty until
                        // OnReceiveInformation fills it.
                        break;
                    default:
                        m_Title = "No report to print";
                        m_Period = string.Empty;
                        break;
                }
            }
            // All three flags are cleared whichever branch ran, so a flag that lost to an earlier
            // check is dropped too and has to be set again before its screen can print here.
            QuickInputScreen.Quick_Screen_Status = 0;
            DailyReport.DriverPrintStatus = 0;
            ViewDetails.str_income_expensessummary_status = 0;
        }

        /// <summary>
        /// Each call appends string columns to the current m_Figures, so it runs once per table,
        /// before any rows are added.
        /// </summary>
        private void AddColumns(params string[] names)
        {
            foreach (string name in names)
            {
                m_Figures.Columns.Add(name, typeof(string));
            }
        }

        /// <summary>
        /// Adds the journeys matching the filter to the figures. The fields name the client as C
        /// and the driver as D, each with a NAME built from the contact's name or company.
        /// </summary>
        private void FillJourneys(string filter, string fields, object[] values)
        {
            string contact = "(SELECT ID, IIF(ISNULL(COMPANY_NAME), TRIM(IIF(ISNULL(FIRST_NAME),'',FIRST_NAME) + ' ' + IIF(ISNULL(LAST_NAME),'',LAST_NAME)), COMPANY_NAME) AS NAME FROM CONTACTS)";
            // The contact subquery is joined twice, as client C and as driver D, so filters and
            // fields can use C.NAME and D.NAME. The LEFT JOINs keep journeys with no client or
            // driver, whose names come back null. A contact with no company and only a first name
            // gets that name alone, because TRIM drops the space.
            string query = string.Format("SELECT {0} FROM (JOURNEY AS J LEFT JOIN {1} AS C ON J.CLIENT_CONTACT_ID = C.ID) LEFT JOIN {1} AS D ON J.DRIVER_CONTACT_ID = D.ID WHERE {2} ORDER BY J.JOURNEY_DATE, J.JOURNEY_TIME", fields, contact, filter);
            // The database is evmenia.mdb in the part of the start-up folder before the first
            // \bin. For X:\App\bin\Debug that gives X:\App\evmenia.mdb, and a path without \bin is
            // used whole.
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath.Split(new string[] { "\\bin" }, StringSplitOptions.None)[0] + "\\evmenia.mdb");
            OleDbDataAdapter da = new OleDbDataAdapter(query, conn);
            foreach (object value in values)
            {
                // The names are ignored and the values are bound in order, so the array must
                // follow the order of the ? markers in the filter.
                da.SelectCommand.Parameters.AddWithValue("?", value);
            }
            DataTable journeys = new DataTable();
            // A failed query is only logged; journeys stays empty, and the table keeps its columns
            // and any rows added afterwards, such as the total row of case 3.
            try
            {
                da.Fill(journeys);
            }
            catch (Exception ex)
            {
                CommonUtilities.WriteLog(ex);
            }
            foreach (DataRow row in journeys.Rows)
            {
                object[] cells = new object[row.ItemArray.Length];
                for (int i = 0; i < cells.Length; i++)
                {
                    // Dates use the base control's DateFormat, and doubles and decimals get two
                    // decimals with group separators, so 1234.5 becomes 1,234.50 under a culture
                    // with those separators. DBNull becomes an empty string.
                    cells[i] = row[i] is DateTime ? ((DateTime)row[i]).ToString(DateFormat) : row[i] is double || row[i] is decimal ? string.Format("{0:N2}", row[i]) : Convert.ToString(row[i]);
                }
                // The cell count equals the number of selected fields, which must match the
                // columns that AddColumns made for the branch.
                m_Figures.Rows.Add(cells);
            }
        }

        /// <summary>
        /// Monthly statements come with their journeys and dates, which go on to the report
        /// preview, and with the statements list, whose figures are shown here.
        /// </summary>
        private void Summaryreport_OnReceiveInformation(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e)
        {
            // Information of any other type is ignored by this control.
            if (e.FirstParamenter == UIControlFactory.ControlType.PrintMonthlyStatements)
            {
                m_Figures = new DataTable("SUMMARY");
                AddColumns("Client", "Total", "Brought Forward", "Amount Due");
                // Each statement row becomes text, and its three amounts get two decimals.
                foreach (DataRow row in e.SecondParamenter.DataList[1].Rows)
                {
                    m_Figures.Rows.Add(row["CONTACT_NAME"], string.Format("{0:N2}", row["JOURNEY_AMOUNT"]), string.Format("{0:N2}", row["BROUGHT_FORWORD"]), string.Format("{0:N2}", row["AMOUNT_DUE"]));
                }
                dgDetails.DataSource = m_Figures;
                // The whole DataList and Items are passed on, and only after that does the view
                // switch to the report viewer in print mode.
                OnSendInformationEvent(e.FirstParamenter, true, null, e.SecondParamenter.DataList, e.SecondParamenter.Items);
                OnChangeControlTypeEvent(UIControlFactory.ControlType.ReportViewer, CommonUtilities.Mode.Print);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Print raises BeginPrint and then PrintPage until HasMorePages is false; any
                // exception is logged and shown to the user.
                printDocument.Print();
            }
            catch (Exception ex)
            {
                CommonUtilities.WriteLog(ex);
                MessageBox.Show(this, ex.Message, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The dialog renders through the same PrintDocument, so BeginPrint resets
            // m_PrintedRows both for the preview and for a later print.
            PrintPreviewDialog preview = new PrintPreviewDialog();
            preview.Document = printDocument;
            preview.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            preview.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.Close);
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Without this reset, a second print or a print after a preview would start past the
            // last row and print only the headings and the note.
            m_PrintedRows = 0;
        }

        /// <summary>
        /// Business name, title and period on each page, then the figures in equal columns and the
        /// note after the last row.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font titleFont = new Font("Arial", 14F, FontStyle.Bold);
            Font font = new Font("Arial", 9F);
            Font boldFont = new Font("Arial", 9F, FontStyle.Bold);
            Rectangle bounds = e.MarginBounds;
            float y = bounds.Top;
            // The width is split evenly, so a 650-unit margin with eight columns gives 81.25 per
            // column. Math.Max keeps the divisor at least 1 for tables with no columns, such as
            // the no-report case.
            float columnWidth = bounds.Width / (float)Math.Max(1, m_Figures.Columns.Count);
            float lineHeight = font.GetHeight(e.Graphics) + 4;

            e.Graphics.DrawString(BusinessName, boldFont, Brushes.Black, bounds.Left, y);
            y += lineHeight;
            e.Graphics.DrawString(m_Title, titleFont, Brushes.Black, bounds.Left, y);
            y += titleFont.GetHeight(e.Graphics) + 4;
            e.Graphics.DrawString(m_Period, font, Brushes.Black, bounds.Left, y);
            y += lineHeight * 2;
            for (int column = 0; column < m_Figures.Columns.Count; column++)
            {
                e.Graphics.DrawString(m_Figures.Columns[column].ColumnName, boldFont, Brushes.Black, new RectangleF(bounds.Left + column * columnWidth, y, columnWidth, lineHeight));
            }
            y += lineHeight;
            // Rows are drawn while one more line fits above the bottom margin. If the headings
            // leave room for 40 rows, 100 rows print as 40, 40 and 20 over three pages.
            while (m_PrintedRows < m_Figures.Rows.Count && y + lineHeight <= bounds.Bottom)
            {
                for (int column = 0; column < m_Figures.Columns.Count; column++)
                {
                    // Each cell is laid out in its column's rectangle, one line high, so longer
                    // text is wrapped and clipped instead of running into the next column.
                    e.Graphics.DrawString(Convert.ToString(m_Figures.Rows[m_PrintedRows][column]), font, Brushes.Black, new RectangleF(bounds.Left + column * columnWidth, y, columnWidth, lineHeight));
                }
                y += lineHeight;
                m_PrintedRows++;
            }
            e.HasMorePages = m_PrintedRows < m_Figures.Rows.Count;
            // The note appears only on the last page, one line below the last row, in whatever
            // space is left down to the bottom margin.
            if (!e.HasMorePages && m_Note != null && m_Note.Length > 0)
            {
                e.Graphics.DrawString("Note: " + m_Note, font, Brushes.Black, new RectangleF(bounds.Left, y + lineHeight, bounds.Width, bounds.Bottom - y - lineHeight));
            }
            // The fonts are created and disposed on every page.
            titleFont.Dispose();
            font.Dispose();
            boldFont.Dispose();
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 objclass = new BuyClass1();
            objclass.buy();
        }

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
            this.components = new System.ComponentModel.Container();
            this.pnlBackImage = new Panel();
            this.lblTitle = new Label();
            this.dgDetails = new DataGridView();
            this.btnPreview = new Button();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.linkLabelBuy = new LinkLabel();
            this.printDocument = new PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBackImage.BackColor = Color.FromArgb(255, 239, 3);
            this.pnlBackImage.Controls.Add(this.lblTitle);
            this.pnlBackImage.Controls.Add(this.dgDetails);
            this.pnlBackImage.Controls.Add(this.btnPreview);
            this.pnlBackImage.Controls.Add(this.btnPrint);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Location = new Point(0, 114);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new Size(730, 536);
            this.pnlBackImage.TabIndex = 11;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(11, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(708, 40);
            this.lblTitle.TabIndex = 0;
            // 
            // dgDetails
            // 
            this.dgDetails.AllowUserToAddRows = false;
            this.dgDetails.AllowUserToDeleteRows = false;
            this.dgDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgDetails.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgDetails.BackgroundColor = Color.White;
            this.dgDetails.BorderStyle = BorderStyle.Fixed3D;
            this.dgDetails.Location = new Point(11, 56);
            this.dgDetails.Name = "dgDetails";
            this.dgDetails.ReadOnly = true;
            this.dgDetails.RowHeadersVisible = false;
            this.dgDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgDetails.Size = new Size(708, 430);
            this.dgDetails.TabIndex = 1;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPreview.BackColor = Color.FromArgb(255, 255, 210);
            this.btnPreview.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Location = new Point(369, 496);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(102, 24);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "Pre&view";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.BackColor = Color.FromArgb(255, 255, 210);
            this.btnPrint.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new Point(488, 496);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(102, 24);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "&Print";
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
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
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
            this.linkLabelBuy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // printDocument
            // 
            this.printDocument.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // Summaryreport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Name = "Summaryreport";
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetails)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Loads the memorised journeys (JOURNEY rows with MEMORISED_STATUS = 1) into a grid, either for
 * all clients or for one client picked from a list of active clients. The constructor fills the
 * client list and then loads all journeys. The radio buttons and the client list re-run the query
 * through Filter_Changed, which replaces the static DataSet each time. Add Now, or a double-click
 * on a row, hands the picked row on in one of two ways, chosen by m_IsDialog, which only
 * ShowDialog sets. Because the DataSet and the picked values are static, every instance shares
 * them, and the latest load or pick wins.
 */
#region NameSpaces

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;

using EvmeNia.Data;

using Strings = EvmeNia.Forms.RecallMemorisedTransactions;

#endregion

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// Lists the memorised journeys, of all clients or of one, to start a new journey from one of
    /// them. Opened from the menu (Recall Transactions), Add Now sends the picked journey to a new
    /// Add Journey screen. Opened from Add Journey's recall button through ShowDialog, the picked
    /// journey is left in the static fields for Add Journey to copy, with row_select 1; closing
    /// without a pick leaves row_select 0.
    /// </summary>
    public class RecallJourneys : BaseControl
    {
        #region "Fields"

        /// <summary>
        /// The memorised journeys listed, as the last filter gave them.
        /// </summary>
        public static DataSet ds;
        /// <summary>
        /// ShowDialog returns Cancel even after a pick, so callers read this flag instead of the
        /// dialog result to learn whether a journey was chosen.
        /// </summary>
        public static int row_select;
        /// <summary>
        /// Text copied from the picked row, one set shared by every instance and overwritten by
        /// each pick; PAYMENT_PAID arrives as 'Yes' or 'No', and payment_method holds the method id
        /// as text.
        /// </summary>
        public static string client_name, driver_name, passengers, from, to, price, occ, total, payment_paid, remarks, payment_terms, remarks_status, payment_method;

        /// <summary>
        /// Set only by ShowDialog; it decides whether Add Now and Close act on the host dialog or
        /// on the embedding screen.
        /// </summary>
        private bool m_IsDialog;

        #endregion

        #region "Constructor"

        public RecallJourneys()
            : this(UIControlFactory.ControlType.RecallMemorisedTransactions)
        {
        }

        public RecallJourneys(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            // The controls must exist before UpdateUI sets their texts and before the lists are
            // bound.
            InitializeComponent();
            UpdateUI();
            this.ControlType = controlType;
            this.Tag = lblDetailsName.Text = Strings.Caption;
            pctIcon.BackgroundImage = GetResource("RECALL_JOURNEY_FORM") as Bitmap;
            // With generation off, the grid shows only the designer's twelve columns, each bound
            // by DataPropertyName to an alias from GetDetails. ID, REMARKS_STATUS and
            // PAYMENT_METHOD_ID stay in the rows without a column.
            dgvJourneys.AutoGenerateColumns = false;
            colJourneyDate.DefaultCellStyle.Format = DateFormat;
            // The client list is left with no pick, so the first load covers all clients, matching
            // rbAll being checked in the designer.
            FillClientsList();
            GetDetails(null);
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Shows the list in a window of its own until a journey is picked or the window is closed.
        /// With no memorised journey at all nothing is shown.
        /// </summary>
        public DialogResult ShowDialog()
        {
            m_IsDialog = true;
            // Reset first, so the early return or a close without a pick reads as no pick.
            row_select = 0;
            // ds holds the all-clients load from the constructor, unless a filter has run since.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return DialogResult.Cancel;
            }
            using (Form dialog = new Form())
            {
                dialog.Text = Strings.Caption;
                dialog.ClientSize = this.Size;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MaximizeBox = dialog.MinimizeBox = dialog.ShowInTaskbar = false;
                dialog.StartPosition = FormStartPosition.CenterParent;
                // The control fills the dialog, whose client area was sized to the control.
                this.Dock = DockStyle.Fill;
                dialog.Controls.Add(this);
                // Either button's Close ends this call, and closing a modal form without a set
                // DialogResult returns Cancel.
                return dialog.ShowDialog();
            }
        }

        #endregion

        #region "Private Methods"

        private void UpdateUI()
        {
            // Any exception stops the remaining assignments and is swallowed, so the controls not
            // yet reached keep their designer texts.
            try
            {
                groupBox1.Text = Strings.groupBox1;
                rbAll.Text = Strings.rbAll;
                rbSelectClient.Text = Strings.rbSelectClient;
                colJourneyDate.HeaderText = Strings.Journey_Date;
                Column1.HeaderText = Strings.Column1;
                Column2.HeaderText = Strings.Column2;
                Column3.HeaderText = Strings.Column3;
                Column4.HeaderText = Strings.Column4;
                Column5.HeaderText = Strings.Column5;
                Column6.HeaderText = Strings.Column6;
                Column7.HeaderText = Strings.Column7;
                Column8.HeaderText = Strings.Column8;
                Column9.HeaderText = Strings.Column9;
                Column10.HeaderText = Strings.Column10;
                Column11.HeaderText = Strings.Column11;
                btnAddNow.Text = Strings.btnAddNow;
                btnClose.Text = Strings.btnClose;
                linkLabelBuy.Text = Strings.linkLabelBuy;
            }
            catch (Exception)
            {
            }
        }

        private void ShowMessage(string text)
        {
            // MessageBoxManager is registered only around this one box, with the OK caption set
            // before registering.
            MessageBoxManager.OK = Strings.Ok;
            MessageBoxManager.Register();
            MessageBox.Show(this, text, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            MessageBoxManager.Unregister();
        }

        /// <summary>
        /// The active clients, named as Add Journey names them.
        /// </summary>
        private void FillClientsList()
        {
            string[] TableNames = { "CLIENTS_LIST" };
            string[] ObjectNames = { "CONTACTS AS C INNER JOIN COMMON_ITEMS AS ITEMS ON C.CONTACT_TYPE_ID = ITEMS.ID" };
            // Builds 'Last, First (Company)'. In this SQL a + with a null gives null, so the comma
            // appears only when both names exist. For example, Smith and Ann with no company gives
            // 'Smith, Ann', while only the company Acme gives ' (Acme)', which is trimmed to
            // '(Acme)'.
            string[][] Columns ={
                new string[]{"C.ID AS ID", "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS CLIENT_NAME"}
            };
            string[][] Criteria ={
                new string[]{"ITEMS.ITEM_VALUE = 'Client' AND not C.INACTIVE"}
            };
            // Orders by the second column, CLIENT_NAME.
            string[][] OrderColumns ={
                new string[]{"2"}
            };

            using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, OrderColumns, false))
            {
                // Element 1 of what the base GetDetails returns is bound as the table; ValueMember
                // ID and DisplayMember CLIENT_NAME come from the designer.
                cmbClient.DataSource = this.GetDetails(dataRequest)[1];
                // Binding selects the first client; -1 clears that. Since SelectionChangeCommitted
                // fires only on user picks, no filter runs here.
                cmbClient.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The memorised journeys of one client, or of all with no client, latest first. Client and
        /// driver are named as in Add Journey's lists, so Add Journey can pick them by name.
        /// </summary>
        private void GetDetails(int? intClientID)
        {
            // The same name expression as the client list, with {0} set to C for the client and D
            // for the driver.
            string strName = "TRIM(IIF(ISNULL({0}.LAST_NAME), '', {0}.LAST_NAME) + IIF(ISNULL({0}.LAST_NAME + {0}.FIRST_NAME), '', ', ') + IIF(ISNULL({0}.FIRST_NAME), '', {0}.FIRST_NAME) + IIF(ISNULL({0}.COMPANY_NAME), '', ' (') + IIF(ISNULL({0}.COMPANY_NAME), '', {0}.COMPANY_NAME) + IIF(ISNULL({0}.COMPANY_NAME), '', ')'))";
            string[] TableNames = { "MEMORISED_JOURNEYS" };
            // The driver join is LEFT, so journeys without a driver are still listed; their D
            // fields are all null, each IIF yields '', and DRIVER_NAME comes out as an empty
            // string.
            string[] ObjectNames = { "(JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID) LEFT JOIN CONTACTS AS D ON J.DRIVER_CONTACT_ID = D.ID" };
            // Null amounts become 0, so they show as 0.00 under the grid's N2 format, and
            // PAYMENT_PAID is 'Yes' whenever a payment date is set.
            string[][] Columns ={
                new string[]{"J.ID AS ID", "J.JOURNEY_DATE AS JOURNEY_DATE", string.Format(strName, "C") + " AS CLIENT_NAME", string.Format(strName, "D") + " AS DRIVER_NAME",
                    "J.PASSENGERS AS PASSENGERS", "J.JOURNEY_FROM AS JOURNEY_FROM", "J.DESTINATION AS DESTINATION",
                    "IIF(ISNULL(J.PRICE), 0, J.PRICE) AS PRICE", "IIF(ISNULL(J.OCC), 0, J.OCC) AS OCC", "IIF(ISNULL(J.TOTAL), 0, J.TOTAL) AS TOTAL",
                    "IIF(J.PAYMENT_DATE IS NOT NULL, 'Yes', 'No') AS PAYMENT_PAID", "J.JOURNEY_REMARKS AS REMARKS", "J.PAYMENT_TERMS AS PAYMENT_TERMS",
                    "J.REMARKS_STATUS AS REMARKS_STATUS", "J.PAYMENT_METHOD_ID AS PAYMENT_METHOD_ID"}
            };
            // For example, client 7 gives 'J.MEMORISED_STATUS = 1 AND J.CLIENT_CONTACT_ID = 7'; a
            // null id keeps only the memorised test.
            string[][] Criteria ={
                new string[]{"J.MEMORISED_STATUS = 1" + (intClientID.HasValue ? string.Format(" AND J.CLIENT_CONTACT_ID = {0}", intClientID) : string.Empty)}
            };
            string[][] OrderColumns ={
                new string[]{"J.JOURNEY_DATE DESC"}
            };

            using (DataRequest dataRequest = new DataRequest(TableNames, ObjectNames, Columns, null, Criteria, OrderColumns, false))
            {
                // A new DataSet replaces the shared one on each load, so ShowDialog and Add Now
                // see the latest filter.
                ds = new DataSet();
                ds.Tables.Add(this.GetDetails(dataRequest)[1]);
                dgvJourneys.DataSource = ds.Tables[0];
            }
        }

        /// <summary>
        /// Only rbAll is wired to CheckedChanged, but checking rbSelectClient unchecks rbAll, so
        /// this runs for both radio buttons as well as for committed client picks.
        /// </summary>
        private void Filter_Changed(object sender, EventArgs e)
        {
            // The client list can be used only while Select Client is on.
            cmbClient.Enabled = rbSelectClient.Checked;
            if (rbAll.Checked)
            {
                GetDetails(null);
            }
            else if (cmbClient.SelectedIndex > -1)
            {
                // Reached only once a client is picked; switching to Select Client with none
                // picked leaves the all-clients rows in place.
                GetDetails(Convert.ToInt32(cmbClient.SelectedValue));
                if (ds.Tables[0].Rows.Count == 0)
                {
                    // An empty result still replaces the grid, leaving it empty, before the
                    // message is shown.
                    ShowMessage(Strings.data_not_available);
                }
            }
        }

        /// <summary>
        /// Recalls the picked journey: into the static fields when shown as a dialog, else by
        /// sending it to a new Add Journey screen.
        /// </summary>
        private void btnAddNow_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; this handler also runs on a cell
            // double-click.
            if (dgvJourneys.SelectedRows.Count == 0)
            {
                ShowMessage(Strings.select_record);
                return;
            }
            // The grid is bound to a DataTable, so each row's bound item is a DataRowView.
            DataRow row = ((DataRowView)dgvJourneys.SelectedRows[0].DataBoundItem).Row;
            if (m_IsDialog)
            {
                // Convert.ToString turns DBNull into an empty string, so missing remarks or terms
                // arrive as ''.
                client_name = Convert.ToString(row["CLIENT_NAME"]);
                driver_name = Convert.ToString(row["DRIVER_NAME"]);
                passengers = Convert.ToString(row["PASSENGERS"]);
                from = Convert.ToString(row["JOURNEY_FROM"]);
                to = Convert.ToString(row["DESTINATION"]);
                price = Convert.ToString(row["PRICE"]);
                occ = Convert.ToString(row["OCC"]);
                total = Convert.ToString(row["TOTAL"]);
                payment_paid = Convert.ToString(row["PAYMENT_PAID"]);
                remarks = Convert.ToString(row["REMARKS"]);
                payment_terms = Convert.ToString(row["PAYMENT_TERMS"]);
                remarks_status = Convert.ToString(row["REMARKS_STATUS"]);
                payment_method = Convert.ToString(row["PAYMENT_METHOD_ID"]);
                // Set before closing, so it is already in place when ShowDialog returns.
                row_select = 1;
                this.FindForm().Close();
            }
            else
            {
                // The whole row is sent, including ID and PAYMENT_METHOD_ID, not just the shown
                // columns.
                OnSendInformationEvent(this.ControlType, true, row, null);
                OnChangeControlTypeEvent(UIControlFactory.ControlType.Journey, CommonUtilities.Mode.New);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the host dialog without a pick leaves row_select at the 0 that ShowDialog
            // set.
            if (m_IsDialog)
            {
                this.FindForm().Close();
            }
            else
            {
                // When embedded, the host is asked to close the screen.
                OnDoActionType(UIControlFactory.ActionType.Close);
            }
        }

        private void RecallJourneys_Load(object sender, EventArgs e)
        {
            DisableActivatebutton objdisable = new DisableActivatebutton();
            objdisable.meth1(lblTrialDuration, linkLabelBuy);
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 objClass = new BuyClass1();
            objClass.buy();
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbSelectClient;
        private System.Windows.Forms.ComboBox cmbClient;
        /// <summary>
        /// Read-only, with full-row selection and one row at a time, so SelectedRows[0] is the
        /// whole pick.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvJourneys;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJourneyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.Button btnAddNow;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel linkLabelBuy;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbAll starts checked and cmbClient disabled, matching the constructor's all-clients
        /// load; amountStyle right-aligns Price, OCC and Total with two decimals.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle amountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbSelectClient = new System.Windows.Forms.RadioButton();
            this.cmbClient = new System.Windows.Forms.ComboBox();
            this.dgvJourneys = new System.Windows.Forms.DataGridView();
            this.colJourneyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddNow = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJourneys)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.Controls.Add(this.groupBox1);
            this.pnlBackImage.Controls.Add(this.dgvJourneys);
            this.pnlBackImage.Controls.Add(this.btnAddNow);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Location = new System.Drawing.Point(0, 110);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(733, 542);
            this.pnlBackImage.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rbAll);
            this.groupBox1.Controls.Add(this.rbSelectClient);
            this.groupBox1.Controls.Add(this.cmbClient);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(15, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(703, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Memorised journeys of";
            // 
            // rbAll
            // 
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(15, 22);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(110, 20);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All Clients";
            this.rbAll.CheckedChanged += new System.EventHandler(this.Filter_Changed);
            // 
            // rbSelectClient
            // 
            this.rbSelectClient.Location = new System.Drawing.Point(135, 22);
            this.rbSelectClient.Name = "rbSelectClient";
            this.rbSelectClient.Size = new System.Drawing.Size(110, 20);
            this.rbSelectClient.TabIndex = 1;
            this.rbSelectClient.Text = "Select Client";
            // 
            // cmbClient
            // 
            this.cmbClient.DisplayMember = "CLIENT_NAME";
            this.cmbClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClient.Enabled = false;
            this.cmbClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClient.FormattingEnabled = true;
            this.cmbClient.Location = new System.Drawing.Point(250, 19);
            this.cmbClient.Name = "cmbClient";
            this.cmbClient.Size = new System.Drawing.Size(366, 23);
            this.cmbClient.TabIndex = 2;
            this.cmbClient.ValueMember = "ID";
            this.cmbClient.SelectionChangeCommitted += new System.EventHandler(this.Filter_Changed);
            // 
            // dgvJourneys
            // 
            this.dgvJourneys.AllowUserToAddRows = false;
            this.dgvJourneys.AllowUserToDeleteRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.dgvJourneys.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvJourneys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvJourneys.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvJourneys.BackgroundColor = System.Drawing.Color.White;
            this.dgvJourneys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvJourneys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colJourneyDate,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
            this.dgvJourneys.Location = new System.Drawing.Point(15, 75);
            this.dgvJourneys.MultiSelect = false;
            this.dgvJourneys.Name = "dgvJourneys";
            this.dgvJourneys.ReadOnly = true;
            this.dgvJourneys.RowHeadersVisible = false;
            this.dgvJourneys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvJourneys.Size = new System.Drawing.Size(703, 410);
            this.dgvJourneys.TabIndex = 1;
            this.dgvJourneys.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.btnAddNow_Click);
            // 
            // colJourneyDate
            // 
            this.colJourneyDate.DataPropertyName = "JOURNEY_DATE";
            this.colJourneyDate.HeaderText = "Journey Date";
            this.colJourneyDate.Name = "colJourneyDate";
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "CLIENT_NAME";
            this.Column1.HeaderText = "Client Name";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "DRIVER_NAME";
            this.Column2.HeaderText = "Driver Name";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "PASSENGERS";
            this.Column3.HeaderText = "Pax";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "JOURNEY_FROM";
            this.Column4.HeaderText = "From";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "DESTINATION";
            this.Column5.HeaderText = "Destination";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            amountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            amountStyle.Format = "N2";
            this.Column6.DataPropertyName = "PRICE";
            this.Column6.DefaultCellStyle = amountStyle;
            this.Column6.HeaderText = "Price";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "OCC";
            this.Column7.DefaultCellStyle = amountStyle;
            this.Column7.HeaderText = "OCC";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "TOTAL";
            this.Column8.DefaultCellStyle = amountStyle;
            this.Column8.HeaderText = "Total";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "PAYMENT_PAID";
            this.Column9.HeaderText = "Paid";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "REMARKS";
            this.Column10.HeaderText = "Remarks";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "PAYMENT_TERMS";
            this.Column11.HeaderText = "Payment Terms";
            this.Column11.Name = "Column11";
            // 
            // btnAddNow
            // 
            this.btnAddNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnAddNow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddNow.Location = new System.Drawing.Point(508, 495);
            this.btnAddNow.Name = "btnAddNow";
            this.btnAddNow.Size = new System.Drawing.Size(100, 25);
            this.btnAddNow.TabIndex = 2;
            this.btnAddNow.Text = "Add Now";
            this.btnAddNow.UseVisualStyleBackColor = false;
            this.btnAddNow.Click += new System.EventHandler(this.btnAddNow_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(618, 495);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // linkLabelBuy
            // 
            this.linkLabelBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(181)))), ((int)(((byte)(19)))));
            this.linkLabelBuy.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelBuy.Location = new System.Drawing.Point(307, 77);
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.Size = new System.Drawing.Size(80, 20);
            this.linkLabelBuy.TabIndex = 4;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.Text = "Buy Now";
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // RecallJourneys
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RecallJourneys";
            this.Size = new System.Drawing.Size(733, 652);
            this.Load += new System.EventHandler(this.RecallJourneys_Load);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvJourneys)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

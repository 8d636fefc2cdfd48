/*
 * A control that lists accountants from the program's Access database and lets the user add one or
 * choose one. fillgrid reads the table into a grid, turns each logo path into a full path, and
 * leaves a blank row in the static drow for the accountant form. Selection changes copy the chosen
 * row and its ID into the statics row and get_id. Add and Choose hand over to other screens. The
 * list is read again when the choose dialog closes or when the AddanAccountant screen sends
 * information back. Localized texts come from a resource set loaded in UpdateUI.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// Accountant Management: every accountant with its logo, address and description, and which
    /// one is yours. Add Accountant opens the accountant form; Choose Accountant opens the list
    /// where you say which accountant you are registered with or apply to join one.
    /// </summary>
    public class SubmittoAccountant : BaseControl
    {
        /// <summary>
        /// drow is a new row of the list, handed to the accountant form, which sends it back after
        /// a save; row and get_id are the accountant selected in the list.
        /// </summary>
        public static DataRow drow;
        /// <summary>
        /// These are static, so other forms read them, and they keep the last selection even after
        /// the grid is emptied or refilled.
        /// </summary>
        public static DataRow row;
        public static string get_id = string.Empty;

        string Caption;
        /// <summary>
        /// Table behind the grid, replaced on each fillgrid.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Reads the localized texts from the entry assembly's resources; a missing key gives null,
        /// which leaves that button or header blank.
        /// </summary>
        private ResourceManager m_ResourceManager =
               new ResourceManager("EvmeNia.Forms.SubmittoAccountant", Assembly.GetEntryAssembly());

        /// <summary>
        /// Must run after InitializeComponent, because it sets texts on the controls created there.
        /// </summary>
        private void UpdateUI()
        {
            try
            {
                btnAdd.Text = m_ResourceManager.GetString("btnAdd");
                btnChoose.Text = m_ResourceManager.GetString("btnChoose");
                btnClose.Text = m_ResourceManager.GetString("btnClose");
                linkLabelBuy.Text = m_ResourceManager.GetString("linkLabelBuy");
                colLogo.HeaderText = m_ResourceManager.GetString("colLogo");
                colName.HeaderText = m_ResourceManager.GetString("colName");
                colAddress.HeaderText = m_ResourceManager.GetString("colAddress");
                colDescription.HeaderText = m_ResourceManager.GetString("colDescription");
                colStatus.HeaderText = m_ResourceManager.GetString("colStatus");
                Caption = m_ResourceManager.GetString("Caption");
            }
            catch (Exception Ex)
            {
                // A missing resource set throws here; Caption then stays null, so the header label
                // and Tag get null too.
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Designer constructor: no texts and no icon are loaded.
        /// </summary>
        public SubmittoAccountant()
        {
            InitializeComponent();
        }

        public SubmittoAccountant(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();
            UpdateUI();
            // Caption is set by UpdateUI, so that call must come first.
            lblDetailsName.Text = Caption;
            this.Tag = Caption;
            this.ControlType = controlType;
            pctIcon.BackgroundImage = GetResource("ACCOUNTANT_MGT_FORM") as Bitmap;
            DisableActivatebutton de = new DisableActivatebutton();
            de.meth1(this.lblTrialDuration, this.linkLabelBuy);
        }

        /// <summary>
        /// The database and the Accountant_Logos folder are in the program's folder.
        /// </summary>
        private string GetStartUpPath()
        {
            // Keeps the text before the first \bin, so C:\App\bin\Debug gives C:\App; a path
            // without \bin is returned whole.
            return Application.StartupPath.Split(new[] { "\\bin" }, StringSplitOptions.None)[0];
        }

        /// <summary>
        /// Loads the accountants, yours first and ticked. A logo is stored relative to the
        /// program's folder, so the list is given the whole path, which the logo column shows.
        /// </summary>
        public void fillgrid()
        {
            try
            {
                OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + GetStartUpPath() + "\\evmenia.mdb;Jet OLEDB:Database Password=<DB_PASSWORD>");
                // In Access, & treats a null part as empty, so a missing address line leaves only
                // extra spaces; higher status sorts first, then names A to Z.
                OleDbDataAdapter adapter = new OleDbDataAdapter("select ID,Name,Address1 & ' ' & Address2 & ' ' & Address3 & ' ' & Address4 & ' ' & PostCode as Address,Description,Logo,Accountant_Status from Accountant_Details order by Accountant_Status desc,Name", conn);
                dt = new DataTable();
                // Fill opens and closes the connection itself.
                adapter.Fill(dt);
                // Computed column bound to the check box column; it is true only where
                // Accountant_Status is 1.
                dt.Columns.Add("MyAccountant", typeof(bool), "Accountant_Status = 1");
                foreach (DataRow r in dt.Rows)
                {
                    // A stored value such as \Accountant_Logos\a.png becomes
                    // C:\App\Accountant_Logos\a.png; a null logo becomes just the program folder,
                    // since DBNull adds an empty string.
                    r["Logo"] = (GetStartUpPath() + r["Logo"]).Replace('\\', Path.DirectorySeparatorChar);
                }
                dgAccountant.DataSource = dt;
                // A detached row with the table's columns that is not added to the table; a new
                // one is made on every read.
                drow = dt.NewRow();
            }
            catch (Exception ex)
            {
                // Errors are only logged, and the grid keeps whatever it showed before.
                CommonUtilities.WriteLog(ex);
            }
        }

        private void SubmittoAccountant_Load(object sender, EventArgs e)
        {
            fillgrid();
        }

        private void dgAccountant_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null while the grid is empty or being rebound, so the statics are left
            // unchanged in that case.
            if (dgAccountant.CurrentRow != null && dgAccountant.CurrentRow.DataBoundItem != null)
            {
                row = ((DataRowView)dgAccountant.CurrentRow.DataBoundItem).Row;
                get_id = row["ID"].ToString();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Asks the host to switch to the accountant screen in New mode.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.AddanAccountant, CommonUtilities.Mode.New);
        }

        /// <summary>
        /// The list of accountants to register with or apply to; its Add Accountant link closes it
        /// with Yes and opens the accountant form here.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            NewSubmit frmSubmit = new NewSubmit();
            if (frmSubmit.ShowDialog(this) == DialogResult.Yes)
            {
                btnAdd_Click(sender, e);
            }
            // The list is read again whatever the dialog returned, so it matches the database
            // afterwards.
            fillgrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Asks the host to close this screen.
            OnDoActionType(UIControlFactory.ActionType.Close);
        }

        /// <summary>
        /// The accountant form sends its row back after a save: the list is read again.
        /// </summary>
        private void SubmittoAccountant_OnReceiveInformation(object sender, UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e)
        {
            // Other control types are ignored.
            switch (e.FirstParamenter)
            {
                case UIControlFactory.ControlType.AddanAccountant:
                    fillgrid();
                    break;
            }
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 b1 = new BuyClass1();
            b1.buy();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBackImage;
        private System.Windows.Forms.DataGridView dgAccountant;
        private StringImageColumn colLogo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStatus;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnChoose;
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
        /// AutoGenerateColumns is off, so the grid shows only the five columns bound by
        /// DataPropertyName. The last SetChildIndex calls put linkLabelBuy in front, then pctIcon,
        /// with the panel behind both.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBackImage = new System.Windows.Forms.Panel();
            this.dgAccountant = new System.Windows.Forms.DataGridView();
            this.colLogo = new StringImageColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnChoose = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.linkLabelBuy = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlBackImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountant)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackImage
            // 
            this.pnlBackImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBackImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(239)))), ((int)(((byte)(3)))));
            this.pnlBackImage.Controls.Add(this.dgAccountant);
            this.pnlBackImage.Controls.Add(this.btnAdd);
            this.pnlBackImage.Controls.Add(this.btnChoose);
            this.pnlBackImage.Controls.Add(this.btnClose);
            this.pnlBackImage.Location = new System.Drawing.Point(0, 111);
            this.pnlBackImage.Name = "pnlBackImage";
            this.pnlBackImage.Size = new System.Drawing.Size(733, 429);
            this.pnlBackImage.TabIndex = 11;
            // 
            // dgAccountant
            // 
            this.dgAccountant.AllowUserToAddRows = false;
            this.dgAccountant.AllowUserToDeleteRows = false;
            this.dgAccountant.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAccountant.AutoGenerateColumns = false;
            this.dgAccountant.BackgroundColor = System.Drawing.Color.White;
            this.dgAccountant.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLogo,
            this.colName,
            this.colAddress,
            this.colDescription,
            this.colStatus});
            this.dgAccountant.Location = new System.Drawing.Point(12, 12);
            this.dgAccountant.MultiSelect = false;
            this.dgAccountant.Name = "dgAccountant";
            this.dgAccountant.ReadOnly = true;
            this.dgAccountant.RowHeadersVisible = false;
            this.dgAccountant.RowTemplate.Height = 64;
            this.dgAccountant.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAccountant.Size = new System.Drawing.Size(708, 368);
            this.dgAccountant.TabIndex = 1;
            this.dgAccountant.SelectionChanged += new System.EventHandler(this.dgAccountant_SelectionChanged);
            // 
            // colLogo
            // 
            this.colLogo.DataPropertyName = "Logo";
            this.colLogo.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colLogo.Name = "colLogo";
            this.colLogo.Width = 90;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.Name = "colName";
            this.colName.Width = 150;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "Address";
            this.colAddress.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colAddress.Name = "colAddress";
            this.colAddress.Width = 160;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDescription.Name = "colDescription";
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "MyAccountant";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 80;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnAdd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(302, 393);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(144, 24);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnChoose
            // 
            this.btnChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChoose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnChoose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChoose.Location = new System.Drawing.Point(452, 393);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(154, 24);
            this.btnChoose.TabIndex = 3;
            this.btnChoose.UseVisualStyleBackColor = false;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.btnClose.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(612, 393);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 4;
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
            this.linkLabelBuy.Size = new System.Drawing.Size(69, 20);
            this.linkLabelBuy.TabIndex = 83;
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // SubmittoAccountant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.pnlBackImage);
            this.Name = "SubmittoAccountant";
            this.Size = new System.Drawing.Size(733, 543);
            this.Load += new System.EventHandler(this.SubmittoAccountant_Load);
            this.OnReceiveInformation += new BaseControl.OnReceiveInformationDelegate(this.SubmittoAccountant_OnReceiveInformation);
            this.Controls.SetChildIndex(this.pnlBackImage, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlBackImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountant)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

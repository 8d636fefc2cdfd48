/*
 * Shows a dialog that lists the category rows kept under one header ID in COMMON_ITEMS and lets
 * the user add, rename and remove them. Every database call goes through Query or Execute, which
 * open a new connection per call and bind values by position through GetCommand. Each successful
 * change passes through SetChanged, which updates the static result fields and reloads the list,
 * so the list matches the stored rows after every change. InsertCategory is internal and static,
 * so other code can add a category with the same checks without opening the dialog.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// Lists the expense (supplier) categories, the COMMON_ITEMS rows under header 6
    /// (SUPPLIER_CATEGORY), and lets the user add, rename and remove them. The caller reads the
    /// outcome from the statics after ShowDialog: category_flag 1 means exactly one category was
    /// added (its name is in NewCategory), 2 means the list changed otherwise and must be reloaded.
    /// </summary>
    public class EditCategory : Form
    {
        /// <summary>
        /// Every query and insert in this class filters or writes with this header, which keeps the
        /// dialog to this one category list.
        /// </summary>
        private const int SupplierCategoryHeaderID = 6;

        public static int category_flag = 0;
        public static string NewCategory = string.Empty;

        /// <summary>
        /// Counts successful adds in this dialog; SetChanged turns it and m_Changed into
        /// category_flag.
        /// </summary>
        private int m_AddedCount = 0;
        private bool m_Changed = false;

        public EditCategory()
        {
            InitializeComponent();
            // The statics outlive each dialog, so they are reset here; a caller then reads only
            // this dialog's changes.
            category_flag = 0;
            NewCategory = string.Empty;
        }

        #region Data

        /// <summary>
        /// A new connection to the program's database, which lies beside the program.
        /// </summary>
        private static OleDbConnection GetConnection()
        {
            return new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}\\evmenia.mdb;Jet OLEDB:Database Password=<db-password>", Journey.GetStartUpPath1()));
        }

        /// <summary>
        /// Runs one query with its values bound in order and returns its rows.
        /// </summary>
        private static DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable("CATEGORIES");
            using (OleDbConnection connection = GetConnection())
            {
                // Fill opens and closes the connection itself when it is closed, so no Open call
                // is needed here.
                new OleDbDataAdapter(GetCommand(connection, sql, values)).Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Runs one change with its values bound in order.
        /// </summary>
        private static void Execute(string sql, params object[] values)
        {
            using (OleDbConnection connection = GetConnection())
            {
                OleDbCommand command = GetCommand(connection, sql, values);
                // Unlike Fill, ExecuteNonQuery needs an open connection; the using block closes it
                // again.
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static OleDbCommand GetCommand(OleDbConnection connection, string sql, object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, connection);
            // OleDb binds parameters by position, so the "?" name is ignored and the values must
            // follow the order of the ? marks, e.g. the insert binds name, 6, name, false.
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            return command;
        }

        /// <summary>
        /// Checks the name and, when it is new, adds it as a category (NAME and ITEM_VALUE both hold
        /// the name, as for the categories the program ships with). Returns false after telling the
        /// user why it was not added.
        /// </summary>
        internal static bool InsertCategory(IWin32Window owner, string name)
        {
            if (!IsNewName(owner, name))
                return false;
            Execute("INSERT INTO COMMON_ITEMS (NAME, ITEM_TYPE_HEADER_ID, ITEM_VALUE, SYSTEM_SETTING) VALUES (?, ?, ?, ?)", name, SupplierCategoryHeaderID, name, false);
            return true;
        }

        private static bool IsNewName(IWin32Window owner, string name)
        {
            string message = string.Empty;
            // The dialog's callers trim first, so a name of only spaces arrives here empty and is
            // refused.
            if (name.Length == 0)
                message = "Please enter the category name.";
            else if (Query("SELECT ID FROM COMMON_ITEMS WHERE ITEM_TYPE_HEADER_ID = ? AND ITEM_VALUE = ?", SupplierCategoryHeaderID, name).Rows.Count > 0)
                message = "This category already exists.";
            if (message.Length > 0)
                MessageBox.Show(owner, message, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return message.Length == 0;
        }

        private void FillCategories()
        {
            // Binding a ListBox selects its first row, so SelectedIndex is then set to -1; Rename
            // and Remove then need a new pick, and the text box is emptied.
            lstCategories.DataSource = Query("SELECT ID, ITEM_VALUE FROM COMMON_ITEMS WHERE ITEM_TYPE_HEADER_ID = ? ORDER BY ITEM_VALUE", SupplierCategoryHeaderID);
            lstCategories.DisplayMember = "ITEM_VALUE";
            lstCategories.ValueMember = "ID";
            lstCategories.SelectedIndex = -1;
            txtCategory.Text = string.Empty;
        }

        /// <summary>
        /// Records what the caller must do: add one row while only one category was added, else
        /// reload.
        /// </summary>
        private void SetChanged(string name, bool added)
        {
            if (added)
                m_AddedCount++;
            else
                m_Changed = true;
            // Trace: add "Fuel" gives count 1 and flag 1; a second add gives count 2 and flag 2.
            // Any rename or remove sets m_Changed, so once the flag is 2 it stays 2.
            category_flag = (m_Changed || m_AddedCount > 1) ? 2 : 1;
            // Set on every change, but the caller uses it only when the flag is 1.
            NewCategory = name;
            FillCategories();
        }

        #endregion

        #region Events

        private void EditCategory_Load(object sender, EventArgs e)
        {
            FillCategories();
        }

        private void lstCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // FillCategories sets the index to -1, which raises this event; skipping -1 avoids
            // reading a null SelectedItem.
            if (lstCategories.SelectedIndex > -1)
                txtCategory.Text = lstCategories.GetItemText(lstCategories.SelectedItem);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string name = txtCategory.Text.Trim();
            if (InsertCategory(this, name))
                SetChanged(name, true);
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            string name = txtCategory.Text.Trim();
            // Renaming a row to its own current name fails here, because that row itself matches
            // the duplicate check.
            if (lstCategories.SelectedIndex > -1 && IsNewName(this, name))
            {
                // SelectedValue is the row's ID through ValueMember; NAME and ITEM_VALUE are both
                // set so they stay equal, as on insert.
                Execute("UPDATE COMMON_ITEMS SET NAME = ?, ITEM_VALUE = ? WHERE ID = ?", name, name, lstCategories.SelectedValue);
                SetChanged(name, false);
            }
        }

        /// <summary>
        /// A category that expenses still use is kept, so no expense loses its category.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstCategories.SelectedIndex < 0)
                return;
            // The name is read before the delete, because SetChanged rebinds the list afterwards.
            string name = lstCategories.GetItemText(lstCategories.SelectedItem);
            // A category is in use when any EXPENDITURE row holds its ID.
            if (Query("SELECT ID FROM EXPENDITURE WHERE EXPENDITURE_CATEGORY_ID = ?", lstCategories.SelectedValue).Rows.Count > 0)
                MessageBox.Show(this, "This category is used by expenses and cannot be removed.", "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else if (MessageBox.Show(this, string.Format("Remove the category '{0}'?", name), "EvmeNia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Execute("DELETE FROM COMMON_ITEMS WHERE ID = ?", lstCategories.SelectedValue);
                SetChanged(name, false);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCategories;
        private System.Windows.Forms.ListBox lstCategories;
        private System.Windows.Forms.Label lblCategoryName;
        private System.Windows.Forms.TextBox txtCategory;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton below make Enter run Add and Escape run Close;
        /// txtCategory.MaxLength caps names at 100 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCategories = new System.Windows.Forms.Label();
            this.lstCategories = new System.Windows.Forms.ListBox();
            this.lblCategoryName = new System.Windows.Forms.Label();
            this.txtCategory = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCategories
            // 
            this.lblCategories.AutoSize = true;
            this.lblCategories.Location = new System.Drawing.Point(12, 12);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(110, 15);
            this.lblCategories.TabIndex = 0;
            this.lblCategories.Text = "Expense Categories";
            // 
            // lstCategories
            // 
            this.lstCategories.Location = new System.Drawing.Point(12, 32);
            this.lstCategories.Name = "lstCategories";
            this.lstCategories.Size = new System.Drawing.Size(240, 214);
            this.lstCategories.TabIndex = 1;
            this.lstCategories.SelectedIndexChanged += new System.EventHandler(this.lstCategories_SelectedIndexChanged);
            // 
            // lblCategoryName
            // 
            this.lblCategoryName.AutoSize = true;
            this.lblCategoryName.Location = new System.Drawing.Point(12, 256);
            this.lblCategoryName.Name = "lblCategoryName";
            this.lblCategoryName.Size = new System.Drawing.Size(90, 15);
            this.lblCategoryName.TabIndex = 2;
            this.lblCategoryName.Text = "Category Name";
            // 
            // txtCategory
            // 
            this.txtCategory.Location = new System.Drawing.Point(12, 276);
            this.txtCategory.MaxLength = 100;
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Size = new System.Drawing.Size(240, 21);
            this.txtCategory.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(266, 274);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(102, 24);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "&Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(266, 32);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(102, 24);
            this.btnRename.TabIndex = 5;
            this.btnRename.Text = "&Rename";
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(266, 62);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(102, 24);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Re&move";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(266, 312);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 24);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Clos&e";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // EditCategory
            // 
            this.AcceptButton = this.btnAdd;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(382, 348);
            this.Controls.Add(this.lblCategories);
            this.Controls.Add(this.lstCategories);
            this.Controls.Add(this.lblCategoryName);
            this.Controls.Add(this.txtCategory);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Categories";
            this.Load += new System.EventHandler(this.EditCategory_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

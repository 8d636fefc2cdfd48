/*
 * Loads the quick-input expense screen. It fills the category list and the weekly expense grid
 * from a Jet database, reads the id sequences and contact type ids, and makes sure a 'Daily
 * Takings' client contact and an 'AllDrivers' driver contact exist, creating each one and
 * advancing its sequence when it is missing. Each database helper first rebuilds the connection
 * string with GetStartUpPath, because the helpers null the shared cstr and ds fields in their
 * finally blocks. con, odbcmd and odbda are shared fields too, and some helpers reuse the con left
 * by an earlier call. Results are returned and also kept in fields that later steps read, so the
 * call order in the Load handler matters.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Drawing;
using EvmeNia.Common;
using EvmeNia.Common.CompoundControls;
using System.Media;


namespace EvmeNia.CompoundControls {
    public partial class QuickInputScreen : EvmeNia.Common.CompoundControls.BaseControl {
        /// <summary>
        /// Runs when the control loads. All the filling of controls and database rows happens
        /// between SuspendModificationFlag and ResumeModificationFlag. AttachEvents comes last, so
        /// the day boxes' TextChanged handlers are not wired yet while the form is populated.
        /// </summary>
        private void QuickInputScreen_Load(object sender, System.EventArgs e)
        {
            SuspendModificationFlag();
            grid_header_alighnment();
            Grid_Sort_Settings();
            // The three date pickers share one custom format taken from DateFormat.
            SelectDateTimePicker.CustomFormat = Fromdatepicker.CustomFormat = Todatepicker.CustomFormat = DateFormat;
            // The From and To text boxes start out showing the DateFormat string itself, not a
            // date.
            SelectDateTimePicker.CustomFormat = txtFrom.Text = txtTo.Text = DateFormat;
            // fillcombo must run before the loop below, because it sets itemcollection1, the table
            // the loop copies into the grid.
            fillcombo();
            // Total starts as zero formatted with N2, which gives two decimals in the current
            // culture, e.g. 0.00.
            txtTotal.Text = 0d.ToString("N2");
            // Adds one grid row per row of itemcollection1: the 'Detailed Expenses' heading, then
            // each expense category. For example, categories Fuel and Parking give three rows,
            // with the heading at index 0. Only column 0 is filled, so the day columns start
            // empty.
            for (int j = 0; j < itemcollection1.Rows.Count; j++)
            {
                this.DGVExpense.AllowUserToAddRows = true;
                this.DGVExpense.Rows.Add();
                this.DGVExpense.Rows[j].Cells[0].Value = itemcollection1.Rows[j][0].ToString();
            }
            // Turning AllowUserToAddRows off after the loop removes the grid's blank new-entry
            // row. The grid then holds exactly the rows copied from the table, and users cannot
            // append more.
            this.DGVExpense.AllowUserToAddRows = false;
            // The category names copied from the table cannot be edited in the grid.
            this.DGVExpense.Columns[0].ReadOnly = true;
            // Row 0 is the heading row, coloured light blue and made read-only. It must exist
            // here, which needs at least one row in itemcollection1.
            this.DGVExpense.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(195, 217, 255);
            this.DGVExpense.Rows[0].ReadOnly = true;
            // The three id prefixes are read as strings. A null prefix leaves just the number when
            // it is later concatenated with a sequence value.
            this.clientid = Convert.ToString(this.ClientContactIDPrefix);
            this.driverid = Convert.ToString(this.DriverContactIDPrefix);
            this.invoiceid = Convert.ToString(this.InvoicePrefix);
            // Reads the supplier values: the prefix from common_items row 53, the supplier
            // sequence, the invoice sequence, the Supplier type id and the current AllSuppliers
            // contact id. None of these calls insert anything; InsertExpContactDetails uses the
            // values later.
            Getsupid();
            GetSupplierId();
            GetInvoiceId();
            getcontacttypeid();
            Getmaxsupid();
            // Client steps: read sequence row 2 into client_id, read the Client type id, then
            // store in clsid the highest client_id among type-41 'Daily Takings' contacts.
            GetClientId();
            getClientstypeid();
            Getmaxclientid();
            // getclientfirstname returns 1 when a type-41 contact with that client_id exists and 0
            // otherwise. With no such contact, max() yields a null that becomes "" in clsid, the
            // lookup finds nothing, and the contact is created.
            int intclid = getclientfirstname(this.clsid);
            if (intclid == 0)
            {
                // Order matters here. The insert builds its id from the clientid prefix and the
                // client_id just read, and updateclientdetails then stores client_id + 1. For
                // example, prefix "C" and sequence 15 insert "C15" and move the sequence to 16.
                InsertExpClientContactDetails();
                getClienttypeid();
                updateclientdetails();
            }
            // Same pattern for the driver contact, using sequence row 4, contact type 42 and first
            // name 'AllDrivers'.
            GetDriverId();
            getDriverstypeid();
            Getmaxdriverid();
            int intdid = getdriverfirstname(this.driveid);
            if (intdid == 0)
            {
                InsertExpDriverContactDetails();
                getDrivercontacttypeid();
                updateDriverdetails();
            }
            // Clears category_name, the value getcategoryid filters on.
            category_name = string.Empty;
            daterange();
            ResumeModificationFlag();
            AttachEvents();
        }
        /// <summary>
        /// Hooks input handlers onto the day text boxes. Only txtMon and txtTues get the
        /// IsReadNumber_KeyPress filter, while all seven report changes through
        /// Modification_ValueChanged.
        /// </summary>
        public override void AttachEvents()
        {
            base.AttachEvents();
            txtMon.KeyPress += new KeyPressEventHandler(IsReadNumber_KeyPress);
            txtTues.KeyPress += new KeyPressEventHandler(IsReadNumber_KeyPress);
            txtMon.TextChanged += new EventHandler(Modification_ValueChanged);
            txtTues.TextChanged += new EventHandler(Modification_ValueChanged);
            txtWed.TextChanged += new EventHandler(Modification_ValueChanged);
            txtThurs.TextChanged += new EventHandler(Modification_ValueChanged);
            txtFri.TextChanged += new EventHandler(Modification_ValueChanged);
            txtSat.TextChanged += new EventHandler(Modification_ValueChanged);
            txtSun.TextChanged += new EventHandler(Modification_ValueChanged);
        }
        /// <summary>
        /// Removes the same handlers. A new delegate for the same method and target compares equal
        /// to the one added, so -= with a fresh delegate detaches the earlier subscription.
        /// Removing a handler that was never added does nothing.
        /// </summary>
        public override void DetachEvents()
        {
            base.DetachEvents();
            txtMon.KeyPress -= new KeyPressEventHandler(IsReadNumber_KeyPress);
            txtTues.KeyPress -= new KeyPressEventHandler(IsReadNumber_KeyPress);
            txtMon.TextChanged -= new EventHandler(Modification_ValueChanged);
            txtTues.TextChanged -= new EventHandler(Modification_ValueChanged);
            txtWed.TextChanged -= new EventHandler(Modification_ValueChanged);
            txtThurs.TextChanged -= new EventHandler(Modification_ValueChanged);
            txtFri.TextChanged -= new EventHandler(Modification_ValueChanged);
            txtSat.TextChanged -= new EventHandler(Modification_ValueChanged);
            txtSun.TextChanged -= new EventHandler(Modification_ValueChanged);
        }
        /// <summary>
        /// Turns off sorting on the first nine columns (indexes 0 to 8). Rows then stay in the
        /// order they were copied from itemcollection1, with the read-only heading row first. The
        /// grid needs at least nine columns here.
        /// </summary>
        private void Grid_Sort_Settings()
        {
            this.DGVExpense.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DGVExpense.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Left-aligns the Category header and right-aligns the seven day headers and the weekly
        /// total. All nine headers get a bold 9-point Microsoft Sans Serif font.
        /// </summary>
        private void grid_header_alighnment()
        {
            Category.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Monday.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            TuesDay.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Wednesday.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Thursday.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Friday.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Saturday.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Sunday.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            WeeklyExpTotal.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            WeeklyExpTotal.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Category.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Monday.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TuesDay.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Wednesday.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Thursday.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Friday.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Saturday.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            Sunday.HeaderCell.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

        }

        /// <summary>
        /// Builds two tables in one DataSet. "first" holds every category (common_items rows with
        /// item_type_header_id 6) and feeds cmbCategory and itemcollection. "second" starts with a
        /// single literal 'Detailed Expenses' row, gets a copy of each category appended, and
        /// becomes itemcollection1 for the grid.
        /// </summary>
        private void fillcombo()
        {
            try
            {
                GetStartUpPath();
                // 'order by 1' sorts on the first selected column, item_value.
                string strItem = @"select item_value from common_items where item_type_header_id=6 order by 1";
                // Selects the literal text once, using common_items only to produce a single row.
                // If common_items has no rows, this returns no row and the heading is absent.
                string firstoption = @"select Top 1 'Detailed Expenses' as item_value from common_items";
                // Both adapters get the connection string, so each one opens and closes its own
                // connection during Fill.
                OleDbDataAdapter itemda = new OleDbDataAdapter(strItem, cstr);
                OleDbDataAdapter optionda = new OleDbDataAdapter(firstoption, cstr);


                ds = new DataSet();
                itemda.Fill(ds, "first");
                optionda.Fill(ds, "second");
                cmbCategory.DataSource = ds.Tables["first"];
                itemcollection = ds.Tables["first"];

                // Lookups by "First" and "Second" still find "first" and "second", because
                // DataTableCollection falls back to a case-insensitive match when no table has the
                // exact case. Example: Fuel and Parking in "first" make "second" hold Detailed
                // Expenses, Fuel, Parking.
                for (int x = 0; x < ds.Tables["First"].Rows.Count; x++)
                {
                    DataRow optionsrow = ds.Tables["Second"].NewRow();
                    optionsrow[0] = ds.Tables["First"].Rows[x][0].ToString();
                    ds.Tables["Second"].Rows.Add(optionsrow);
                }

                itemcollection1 = ds.Tables["second"];
                cmbCategory.DisplayMember = "ITEM_VALUE";
                cmbCategory.ValueMember = "ITEM_VALUE";
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                // The tables stay alive after ds is nulled, through itemcollection,
                // itemcollection1 and the combo's data source.
                cstr = null;
                ds = null;
            }
        }
        /// <summary>
        /// Returns 1 when the text in cmbCategory exactly matches an existing category
        /// (item_type_header_id 6) and 0 otherwise. InsertCommonitemsDetails uses it to avoid
        /// adding a duplicate.
        /// </summary>
        private int SearchItems()
        {
            try
            {
                GetStartUpPath();
                con = new OleDbConnection(cstr.ToString());
                string getcategory = @"select item_value from common_items where item_type_header_id=6 and item_value=@item_value";
                odbcmd = new OleDbCommand(getcategory, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                // OLE DB text commands bind parameters by position, not by name, so the order of
                // Parameters.Add calls must follow the placeholders in the SQL.
                odbcmd.Parameters.Add("@item_value", OleDbType.VarChar).Value = cmbCategory.Text;
                // The reader goes into the shared dr field; only whether a first row exists
                // matters.
                dr = odbcmd.ExecuteReader();
                if (dr.Read())
                    return 1;
                return 0;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
            }
        }


        /// <summary>
        /// Builds and returns the Jet 4.0 OLE DB connection string for evmenia.mdb and also stores
        /// it in the shared cstr field. The other helpers call this first and then read cstr.
        /// </summary>
        public string GetStartUpPath()
        {
            string strStartupPath = Application.StartupPath;
            string dumper = strStartupPath;
            // Keeps the part of the startup path before the first "\bin", matched
            // case-sensitively. So C:\Apps\EvmeNia\bin\Debug becomes C:\Apps\EvmeNia, and a path
            // without "\bin" is kept whole. The database file is looked for in that folder.
            strStartupPath = dumper.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];
            string conpath = strStartupPath + @"\evmenia.mdb";
            cstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + conpath + @";Jet OLEDB:Database Password=<db-password>";
            return cstr;

        }




        /// <summary>
        /// Returns the highest client_id among type-43 contacts named 'AllSuppliers' and stores it
        /// in suppid. With no such contact, max() gives a null whose ToString is "", which
        /// InsertExpContactDetails reads as no supplier contact yet.
        /// </summary>
        private string Getmaxsupid()
        {
            try
            {
                GetStartUpPath();
                string strSupplier = @"select max(client_id) from contacts where contact_type_id=43 and first_name='AllSuppliers'";
                // No new connection is made here; the adapter reuses whatever con the previous
                // helper left, which keeps its connection string after Close. Fill opens that
                // closed connection for the query and closes it again. In the Load handler this is
                // the connection from getcontacttypeid.
                odbda = new OleDbDataAdapter(strSupplier, con);
                ds = new DataSet();
                odbda.Fill(ds);
                suppid = ds.Tables[0].Rows[0][0].ToString();
                return suppid;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Same pattern for the 'Daily Takings' contact with contact_type_id 41, with the result in
        /// clsid. The Load handler passes clsid to getclientfirstname. This helper reuses the con
        /// from getClientstypeid.
        /// </summary>
        private string Getmaxclientid()
        {
            try
            {
                GetStartUpPath();
                string strclient = @"select max(client_id) from contacts where contact_type_id=41 and first_name='Daily Takings'";
                odbda = new OleDbDataAdapter(strclient, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                clsid = ds.Tables[0].Rows[0][0].ToString();
                return clsid;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Same pattern for 'AllDrivers' with contact type 42, with the result in driveid, which
        /// the Load handler uses for its existence check.
        /// </summary>
        private string Getmaxdriverid()
        {
            try
            {
                GetStartUpPath();
                string strclient = @"select max(client_id) from contacts where contact_type_id=42 and first_name='AllDrivers'";
                odbda = new OleDbDataAdapter(strclient, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                driveid = ds.Tables[0].Rows[0][0].ToString();
                return driveid;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Existence check: returns 1 if a type-43 contact with the given client_id exists and 0 if
        /// not; the first name itself is never read. An empty commid matches only a row whose
        /// client_id is an empty string.
        /// </summary>
        private int getsupfirstname(string commid)
        {
            try
            {
                GetStartUpPath();
                string strGetFirstName = @"select first_name from contacts where contact_type_id=43 and client_id=@client_id";
                odbcmd = new OleDbCommand(strGetFirstName, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                odbcmd.Parameters.Add("@client_id", OleDbType.VarChar).Value = commid;
                OleDbDataReader dr = odbcmd.ExecuteReader();
                if (dr.Read())
                    return 1;
                return 0;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }


        }
        /// <summary>
        /// Same check for contact type 41. The Load handler creates the Daily Takings contact when
        /// it returns 0.
        /// </summary>
        private int getclientfirstname(string commid)
        {
            try
            {
                GetStartUpPath();
                string strGetFirstName = @"select first_name from contacts where contact_type_id=41 and client_id=@client_id";
                odbcmd = new OleDbCommand(strGetFirstName, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                odbcmd.Parameters.Add("@client_id", OleDbType.VarChar).Value = commid;
                OleDbDataReader dr = odbcmd.ExecuteReader();
                if (dr.Read())
                    return 1;
                return 0;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }


        }
        /// <summary>
        /// Same check for contact type 42. Its result decides in the Load handler whether the
        /// AllDrivers contact is created.
        /// </summary>
        private int getdriverfirstname(string commid)
        {
            try
            {
                GetStartUpPath();
                string strGetFirstName = @"select first_name from contacts where contact_type_id=42 and client_id=@client_id";
                odbcmd = new OleDbCommand(strGetFirstName, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                odbcmd.Parameters.Add("@client_id", OleDbType.VarChar).Value = commid;
                OleDbDataReader dr = odbcmd.ExecuteReader();
                if (dr.Read())
                    return 1;
                return 0;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }


        }
        /// <summary>
        /// Adds the text in cmbCategory as a new common_items row, with name and item_value both
        /// set to it and header id 6. If SearchItems already finds it, a categoryexists message is
        /// shown instead. SearchItems runs before GetStartUpPath here because it nulls cstr in its
        /// own finally block.
        /// </summary>
        private void InsertCommonitemsDetails()
        {
            int id = SearchItems();
            GetStartUpPath();
            if (id == 0)
            {
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                try
                {
                    string AddCommon = @"insert into common_items(name,item_type_header_id,item_value)values(@name,@item_type_header_id,@item_value)";
                    odbcmd = new OleDbCommand(AddCommon, con);
                    if (con.State == ConnectionState.Closed)
                    {
                        con.Open();
                    }
                    odbcmd.Parameters.Add("@name", OleDbType.VarChar).Value = cmbCategory.Text;
                    odbcmd.Parameters.Add("@item_type_header_id", OleDbType.Numeric).Value = 6;
                    odbcmd.Parameters.Add("@item_value", OleDbType.VarChar).Value = cmbCategory.Text;
                    odbcmd.ExecuteNonQuery();
                    // Categoryadded is shown only after the insert runs; if opening or executing
                    // throws, the catch skips the message.
                    MessageBox.Show(Categoryadded, "EvmeNia");
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                // The OK text is set from Ok, and the manager is registered only around this one
                // MessageBox.Show call.
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(categoryexists, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }
        /// <summary>
        /// Reads the supplier number from invoice_sequence row 3 into supplier_id and the shared
        /// common_id. The client (row 2) and driver (row 4) readers set common_id as well, so it
        /// holds whichever of the three ran last, which is the driver value after the Load handler.
        /// </summary>
        public int GetSupplierId()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strSuppliers = @"select current_sequence from invoice_sequence where id=3";
                odbda = new OleDbDataAdapter(strSuppliers, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                // Because the value goes through ToString, a null current_sequence becomes "" and
                // makes Convert.ToInt32 throw a FormatException. A missing row throws even
                // earlier. Both are rethrown.
                supplier_id = common_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return supplier_id;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Reads the client sequence from row 2; updateclientdetails later writes client_id + 1
        /// back to the same row.
        /// </summary>
        public int GetClientId()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                string strclientid = string.Empty;
                con = new OleDbConnection(cstr.ToString());
                strclientid = @"select current_sequence from invoice_sequence where id=2";
                odbda = new OleDbDataAdapter(strclientid, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                client_id = common_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return client_id;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Reads the driver sequence from row 4; updateDriverdetails later writes driver_id + 1
        /// back.
        /// </summary>
        public int GetDriverId()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                string strdriverid = string.Empty;
                con = new OleDbConnection(cstr.ToString());
                strdriverid = @"select current_sequence from invoice_sequence where id=4";
                odbda = new OleDbDataAdapter(strdriverid, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                driver_id = common_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return driver_id;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Reads the invoice sequence from row 1 into invoice_id only; unlike the other three
        /// readers it leaves common_id alone. updateInvoiceDet advances this row.
        /// </summary>
        public int GetInvoiceId()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                string strinvoice = string.Empty;
                con = new OleDbConnection(cstr.ToString());
                strinvoice = @"select current_sequence from invoice_sequence where id=1";
                odbda = new OleDbDataAdapter(strinvoice, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                invoice_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return invoice_id;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Reads the text stored in common_items row 53 into supplierid. InsertExpContactDetails
        /// uses it as the prefix of the AllSuppliers contact id.
        /// </summary>
        private string Getsupid()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                string strsupid = string.Empty;
                con = new OleDbConnection(cstr.ToString());
                strsupid = @"select item_value from common_items where id=53";
                odbda = new OleDbDataAdapter(strsupid, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                supplierid = ds.Tables[0].Rows[0][0].ToString();
                return supplierid;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Looks up the id of the category whose name equals category_name and stores it in
        /// category_id. Any failure returns 0 instead of throwing, including no matching row
        /// (Rows[0] then throws). InsertExpContactDetails treats 0 as no category and does nothing.
        /// </summary>
        public int getcategoryid()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string getcategory = @"select id from common_items where item_type_header_id=6 and name=@category_name";
                odbcmd = new OleDbCommand(getcategory, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                odbcmd.Parameters.Add("@category_name", OleDbType.VarChar).Value = category_name;
                odbcmd.ExecuteNonQuery();
                odbda = new OleDbDataAdapter(odbcmd);
                ds = new DataSet();
                odbda.Fill(ds);
                category_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return category_id;
            }
            catch (Exception ex)
            {
                return 0;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }


        }
        /// <summary>
        /// Reads the id of the common_items row named 'Supplier' into supplier_contact_typeid, used
        /// by the AllSuppliers insert. If several rows share that name, only the first one returned
        /// is used.
        /// </summary>
        public int getcontacttypeid()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strContact = @"select id from common_items where name='Supplier'";
                odbda = new OleDbDataAdapter(strContact, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                supplier_contact_typeid = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return supplier_contact_typeid;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Reads the id of the common_items row named 'Client' into client_contact_type_id, which
        /// the Daily Takings insert stores as its contact type.
        /// </summary>
        public int getClientstypeid()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strContact = @"select id from common_items where name='Client'";
                odbda = new OleDbDataAdapter(strContact, con);
                if (con.State == ConnectionState.Closed) { con.Open(); }
                ds = new DataSet();
                odbda.Fill(ds);
                client_contact_type_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return client_contact_type_id;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }

        }
        /// <summary>
        /// Reads the id of the row named 'Driver' into driver_contact_type_id for the AllDrivers
        /// insert. It neither opens nor closes con itself, because Fill opens the closed connection
        /// and closes it afterwards.
        /// </summary>
        public int getDriverstypeid()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strContact = @"select id from common_items where name='Driver'";
                odbda = new OleDbDataAdapter(strContact, con);
                ds = new DataSet();
                odbda.Fill(ds);
                driver_contact_type_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return driver_contact_type_id;
            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
            }

        }
        /// <summary>
        /// Inserts the 'Daily Takings' client contact, with client_id built from the clientid
        /// prefix and the client_id sequence ("C" and 15 give "C15"). Title and category are null,
        /// the contact type is the looked-up Client id, and inactive is true. The sequence is not
        /// advanced here; the Load handler calls updateclientdetails afterwards.
        /// </summary>
        private void InsertExpClientContactDetails()
        {
            try
            {
                string clsupid = clientid + Convert.ToString(client_id);
                GetStartUpPath();
                odbcmd = null;

                con = new OleDbConnection(cstr.ToString());
                string strClientSupConn = "insert into contacts(client_id,title_id,first_name,category_id,contact_type_id,inactive)" +
                      "values(@client_id,@title_id,@first_name,@category_id,@contact_type_id,@inative)";


                odbcmd = new OleDbCommand(strClientSupConn, con);


                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                // Values are bound by position, so these six Add calls follow the order of the six
                // placeholders in the insert.
                odbcmd.Parameters.Add("@client_id", OleDbType.VarChar).Value = clsupid;
                odbcmd.Parameters.Add("@title_id", OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@first_name", OleDbType.VarChar).Value = "Daily Takings";
                odbcmd.Parameters.Add("@category_id", OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@contact_type_id", OleDbType.Numeric).Value = client_contact_type_id;
                odbcmd.Parameters.Add("@inactive", OleDbType.Boolean).Value = 1;
                odbcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Same insert for the 'AllDrivers' contact, with its id from the driverid prefix plus
        /// driver_id and its type from driver_contact_type_id. updateDriverdetails advances the
        /// sequence afterwards.
        /// </summary>
        private void InsertExpDriverContactDetails()
        {
            try
            {
                string clsupid = driverid + Convert.ToString(driver_id);
                GetStartUpPath();
                odbcmd = null;

                con = new OleDbConnection(cstr.ToString());
                string strClientSupConn = "insert into contacts(client_id,title_id,first_name,category_id,contact_type_id,inactive)" +
                      "values(@client_id,@title_id,@first_name,@category_id,@contact_type_id,@inative)";


                odbcmd = new OleDbCommand(strClientSupConn, con);


                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                odbcmd.Parameters.Add("@client_id", OleDbType.VarChar).Value = clsupid;
                odbcmd.Parameters.Add("@title_id", OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@first_name", OleDbType.VarChar).Value = "AllDrivers";
                odbcmd.Parameters.Add("@category_id", OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@contact_type_id", OleDbType.Numeric).Value = driver_contact_type_id;
                odbcmd.Parameters.Add("@inactive", OleDbType.Boolean).Value = 1;
                odbcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw (ex);

            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Creates the 'AllSuppliers' contact only when Getmaxsupid returns "", meaning none
        /// exists. category_name must name an existing category, or getcategoryid gives 0 and the
        /// method returns, though the finally block still closes con. The id is the supplierid
        /// prefix plus supplier_id, and all address and contact fields are stored null. The local
        /// suppid hides the field of the same name.
        /// </summary>
        private void InsertExpContactDetails()
        {
            string suppid = Getmaxsupid();
            // The if body is the whole try/catch/finally below, so when a supplier contact already
            // exists nothing runs, not even the finally block.
            if (suppid == string.Empty)

                try
                {
                    category_id = getcategoryid();
                    if (category_id == 0)
                        return;
                    string clsupid = supplierid + Convert.ToString(supplier_id);
                    GetStartUpPath();
                    odbcmd = null;

                    con = new OleDbConnection(cstr.ToString());
                    string strClientSupConn = "insert into contacts(client_id,title_id,first_name,last_name"
                        + ",company_name,address_1,address_2,address_3,address_4,post_code,telephone,mobile_number,fax"
                        + ",e_mail,category_id"
                         + ",contact_type_id,inactive)values(@client_id,@title_id,@first_name"
                         + ",@last_name,@company_name,@address_1,@address_2,@address_3,@address_4,@post_code"
                         + ",@telephone,@mobile_number,@fax,@e_mail,@category_id,@contact_type_id,@inative)";


                    odbcmd = new OleDbCommand(strClientSupConn, con);


                    if (con.State == ConnectionState.Closed)
                    {
                        con.Open();
                    }

                    // The 17 parameters follow the order of the 17 placeholders; with positional
                    // binding, reordering these Add calls would put values into the wrong columns.
                    odbcmd.Parameters.Add("@client_id", OleDbType.VarChar).Value = clsupid;
                    odbcmd.Parameters.Add("@title_id", OleDbType.Numeric).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@first_name", OleDbType.VarChar).Value = "AllSuppliers";
                    odbcmd.Parameters.Add("@last_name", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@company_name", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@address_1", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@address_2", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@address_3", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@address_4", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@post_code", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@telephone", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@mobile_number", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@fax", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@e_mail", OleDbType.VarChar).Value = System.DBNull.Value;
                    odbcmd.Parameters.Add("@category_id", OleDbType.Numeric).Value = category_id;
                    odbcmd.Parameters.Add("@contact_type_id", OleDbType.Numeric).Value = supplier_contact_typeid;
                    odbcmd.Parameters.Add("@inactive", OleDbType.Boolean).Value = 1;
                    odbcmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                }
                finally
                {
                    cstr = null;
                    ds = null;
                    con.Close();
                }
        }

        /// <summary>
        /// Writes supplier_id + 1 into invoice_sequence row 3 without changing supplier_id itself.
        /// Calling it twice stores the same value: with supplier_id 7, row 3 gets 8 both times.
        /// </summary>
        private void updatesupiddetails()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strupdate = "update  invoice_sequence set CURRENT_SEQUENCE=@id where id=3";
                odbcmd = new OleDbCommand(strupdate, con);
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                odbcmd.Parameters.Add("@id", OleDbType.Numeric).Value = supplier_id + 1;
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }

        }

        /// <summary>
        /// Same for client row 2: stores client_id + 1 and leaves client_id unchanged, so the next
        /// GetClientId reads the new value.
        /// </summary>
        private void updateclientdetails()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strupdate = "update  invoice_sequence set CURRENT_SEQUENCE=@id where id=2";
                odbcmd = new OleDbCommand(strupdate, con);
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                odbcmd.Parameters.Add("@id", OleDbType.Numeric).Value = client_id + 1;
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }

        }
        /// <summary>
        /// Same for driver row 4: stores driver_id + 1 and leaves driver_id itself as read.
        /// </summary>
        public void updateDriverdetails()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strupdate = "update invoice_sequence set CURRENT_SEQUENCE=@id where id=4";
                odbcmd = new OleDbCommand(strupdate, con);
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                odbcmd.Parameters.Add("@id", OleDbType.Numeric).Value = driver_id + 1;
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }

        }
        /// <summary>
        /// Moves invoice_id on by one and stores it, so each journey saved gets the next number.
        /// </summary>
        private void updateInvoiceDet()
        {
            try
            {
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strupdate = "update invoice_sequence set CURRENT_SEQUENCE=@id where id=1";
                odbcmd = new OleDbCommand(strupdate, con);
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }
                // The pre-increment changes the field before it is bound, so memory and database
                // agree: invoice_id 120 becomes 121 in both, and a second call moves on to 122.
                odbcmd.Parameters.Add("@id", OleDbType.Numeric).Value = ++invoice_id;
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }

        }

    }//Class





}//Namespace

/*
 * Reads and writes the journey, expenditure and payment tables of an OLE DB database, and drives
 * the weekly expense grid and day boxes of a quick-input control. The lookup methods find a
 * contacts id by CLIENT_ID and keep it in shared fields (client_contact_typeid,
 * driver_contact_typeid, invoice_conatact_id, supplier_contact_id), which the insert and update
 * methods later bind as parameters, so the lookups must run before the writes. Every database
 * method builds a new connection on the shared con field from cstr, calls GetStartUpPath before
 * reading cstr, and in finally clears cstr and ds and closes con. On the UI side, key-press
 * handlers filter numeric input and Validated handlers write the typed amount into the shared
 * price field. Picking a date clears the grid, works out the Monday-to-Sunday range and refreshes
 * the display.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using EvmeNia.Common.CompoundControls;

namespace EvmeNia.CompoundControls
{
    public partial class QuickInputScreen : BaseControl
    {
        /// <summary>
        /// Finds the contacts row whose CLIENT_ID equals suppid, returns its id and also stores it
        /// in supplier_contact_id. Any failure gives 0 instead of an exception, including no
        /// matching row, where Rows[0] throws. A missing contact therefore looks the same to
        /// callers such as InsertExpDetails as a database error.
        /// </summary>
        public int getsuppliercontacttypeid()
        {
            try
            {
                // suppid must already be set by the caller, because its value becomes the
                // CLIENT_ID parameter below.
                supid = suppid;

                GetStartUpPath();
                odbcmd = null;
                // con is a shared field, so this replaces whatever connection an earlier method
                // left there; the finally block closes this one.
                con = new OleDbConnection(cstr.ToString());
                string strcon11 = "select id from contacts where CLIENT_ID=@client_id";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                odbcmd.Parameters.Add("@client_id", System.Data.OleDb.OleDbType.VarChar).Value = supid;
                odbcmd.ExecuteNonQuery();
                odbda = new OleDbDataAdapter(odbcmd);
                ds = new DataSet();
                odbda.Fill(ds);
                // Takes the first column of the first returned row, so when several contacts share
                // the CLIENT_ID the first row the database returns wins. Going through ToString
                // means a DBNull id becomes an empty string and fails to convert.
                supplier_contact_id = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());

                return supplier_contact_id;
            }
            catch (Exception ex)
            {
                // Every exception ends here, and the method returns 0 instead of rethrowing.
                return 0;
            }
            finally
            {
                // Because cstr is cleared here, each database method in this file calls
                // GetStartUpPath again before it builds its connection.
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Works out the client key, then returns the matching contacts id and keeps it in
        /// client_contact_typeid for insertjourneydetails, getInvoicetypeid and
        /// updatejourneydetails. Getmaxclientid runs first, then the flag from
        /// getclientfirstname(clsid) chooses the key. A flag of 0 builds the key from clientid and
        /// client_id, and any other value uses clsid as it is. Unlike the supplier lookup, failures
        /// reach the caller.
        /// </summary>
        public int getClienttypeid()
        {
            try
            {

                Getmaxclientid();
                int supfirstname_flag = getclientfirstname(clsid);
                if (supfirstname_flag == 0)
                {
                    // This is string concatenation, not addition: the text form of client_id is
                    // appended to clientid.
                    clientsid = clientid + Convert.ToString(client_id);
                }
                else
                {
                    clientsid = clsid;
                }
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strcon11 = "select id from contacts where CLIENT_ID=@client_id";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                odbcmd.Parameters.Add("@client_id", System.Data.OleDb.OleDbType.VarChar).Value = clientsid;
                odbcmd.ExecuteNonQuery();
                odbda = new OleDbDataAdapter(odbcmd);
                ds = new DataSet();
                odbda.Fill(ds);
                // Same first-row rule as the supplier lookup: with several matching contacts the
                // first row returned is used.
                client_contact_typeid = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());

                return client_contact_typeid;
            }
            catch (Exception ex)
            {
                // The finally block still closes con and clears cstr before the exception leaves
                // the method.
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Uses the same pattern as getClienttypeid with the driver fields. Getmaxdriverid runs
        /// first, and the flag from getdriverfirstname(driveid) picks either driverid followed by
        /// driver_id or driveid unchanged as the key. The resulting contacts id is kept in
        /// driver_contact_typeid, which insertjourneydetails binds as driver_contact_id.
        /// </summary>
        public int getDrivercontacttypeid()
        {
            try
            {

                Getmaxdriverid();
                // A flag of 0 selects the composed key, and any other value selects driveid.
                int supfirstname_flag = getdriverfirstname(driveid);
                if (supfirstname_flag == 0)
                {
                    driversid = driverid + Convert.ToString(driver_id);
                }
                else
                {
                    driversid = driveid;
                }
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strcon11 = "select id from contacts where CLIENT_ID=@client_id";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                odbcmd.Parameters.Add("@client_id", System.Data.OleDb.OleDbType.VarChar).Value = driversid;
                odbcmd.ExecuteNonQuery();
                odbda = new OleDbDataAdapter(odbcmd);
                ds = new DataSet();
                odbda.Fill(ds);
                // Failures here, including no matching contact, are rethrown to the caller below.
                driver_contact_typeid = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
                return driver_contact_typeid;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }

        /// <summary>
        /// Builds invoicesid from invoiceid and invoice_id and runs the contacts lookup with it.
        /// The value it stores in invoice_conatact_id and returns is copied from
        /// client_contact_typeid, not taken from the query result. getClienttypeid must therefore
        /// have run first for the invoice contact to be set.
        /// </summary>
        public int getInvoicetypeid()
        {
            try
            {

                // Gives the same text that insertjourneydetails and updatejourneydetails compose
                // for the invoice number.
                invoicesid = invoiceid + Convert.ToString(invoice_id);

                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strcon11 = "select id from contacts where CLIENT_ID=@client_id";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                odbcmd.Parameters.Add("@client_id", System.Data.OleDb.OleDbType.VarChar).Value = invoicesid;
                odbcmd.ExecuteNonQuery();
                odbda = new OleDbDataAdapter(odbcmd);
                ds = new DataSet();
                odbda.Fill(ds);
                invoice_conatact_id = client_contact_typeid;
                return invoice_conatact_id;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Inserts one expenditure row for expamounts, dated finaldate, with narration
        /// "AllExpenses" and payment_fully_paid set. Before the insert it calls Getmaxsupid, takes
        /// category_id from getcategoryid and takes supplier_contact_id from
        /// getsuppliercontacttypeid. That last call gives 0 when no supplier contact matches, and
        /// the row is then stored with 0.
        /// </summary>
        private void InsertExpDetails(double expamounts)
        {
            try
            {

                Getmaxsupid();
                category_id = getcategoryid();
                
                // getsuppliercontacttypeid clears cstr and closes con, which is why GetStartUpPath
                // is called again below before the new connection is built.
                supplier_contact_id = getsuppliercontacttypeid();
                int supfirstname_flag = getsupfirstname(suppid);
                if (supfirstname_flag == 0)
                {
                    string supplierContactId = supplierid + Convert.ToString(supplier_id);
                }
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string narration = "AllExpenses";
                string strcon11 = "insert into expenditure(expenditure_date,supplier_contact_id,expenditure_category_id,amound_payble,narration,payment_fully_paid)values(@expenditure_date,@supplier_contact_id,@expenditure_category_id,@amound_payble,@narration,@payment_fully_paid)";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                // OLE DB binds parameters by position, not by name, so these Add calls must keep
                // the order of the placeholders in the VALUES list.
                odbcmd.Parameters.Add("@expenditure_date", System.Data.OleDb.OleDbType.Date).Value = finaldate;
                odbcmd.Parameters.Add("@supplier_contact_id", System.Data.OleDb.OleDbType.Numeric).Value = supplier_contact_id;
                odbcmd.Parameters.Add("@expenditure_category_id", System.Data.OleDb.OleDbType.Numeric).Value = category_id;
                odbcmd.Parameters.Add("@amound_payble", System.Data.OleDb.OleDbType.Numeric).Value = expamounts;
                odbcmd.Parameters.Add("@narration", System.Data.OleDb.OleDbType.VarChar).Value = narration;
                odbcmd.Parameters.Add("@payment_fully_paid", System.Data.OleDb.OleDbType.Boolean).Value = 1;
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Reads the highest expenditure id, stores it in exp_id and also returns it.
        /// insertPaymentDetails treats this as the row InsertExpDetails has just written, so no
        /// other insert into expenditure may come between those two calls. On an empty table MAX
        /// gives DBNull, its text is empty, and Convert.ToInt64 throws a FormatException, which is
        /// rethrown.
        /// </summary>
        private long getExenseId()
        {
            try
            {

                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strcon11 = "select max(id) from expenditure";
                // The adapter takes the SQL text and connection directly, so no command object is
                // needed; Fill leaves an already opened connection open until finally closes it.
                odbda = new OleDbDataAdapter(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }

                ds = new DataSet();
                odbda.Fill(ds);
                exp_id = Convert.ToInt64(ds.Tables[0].Rows[0][0].ToString());
                return exp_id;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Writes one payments row for expamounts, dated finaldate, linked to the newest
        /// expenditure id through exp_id. It must follow InsertExpDetails for the payment to attach
        /// to that expenditure, and the payment method id is a fixed value.
        /// </summary>
        private void insertPaymentDetails(double expamounts)
        {
            try
            {
                string narration = "AllExpenses";
                // Called for its effect on exp_id, and its return value is not used. Because it
                // clears cstr and closes con, GetStartUpPath has to come after it.
                getExenseId();
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strcon11 = "insert into payments(EXPENDITURE_ID,narrative,payment_method_id,payment_date,AMOUNT_PAID)values(@expenditure_id,@narrative,@pay_method_id,@payment_date,@AMOUNT_PAID)";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                // The order of these Add calls must match the column order in the INSERT text,
                // since OLE DB binds by position.
                odbcmd.Parameters.Add("@expenditure_id", System.Data.OleDb.OleDbType.Numeric).Value = exp_id;
                odbcmd.Parameters.Add("@narrative", System.Data.OleDb.OleDbType.VarChar).Value = narration;
                odbcmd.Parameters.Add("@pay_method_id", System.Data.OleDb.OleDbType.Numeric).Value = 44;
                odbcmd.Parameters.Add("@payment_date", System.Data.OleDb.OleDbType.Date).Value = finaldate;
                odbcmd.Parameters.Add("@AMOUNT_PAID", System.Data.OleDb.OleDbType.VarChar).Value = expamounts;
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Inserts one journey row dated by the finaldate parameter, which hides the field of the
        /// same name, with price written to both price and total and the row marked fully paid. The
        /// contact columns come from client_contact_typeid, driver_contact_typeid and
        /// invoice_conatact_id. getClienttypeid, getDrivercontacttypeid and getInvoicetypeid must
        /// therefore run first, or the row gets whatever those fields already hold. Columns with no
        /// value are written as DBNull.
        /// </summary>
        public void insertjourneydetails(double price, DateTime finaldate)
        {
            try
            {
                string invoceid1;
                int clientsupfirstname_flag = getclientfirstname(clsid);
                if (clientsupfirstname_flag == 0)
                {
                    string clientContactId = clientid + Convert.ToString(client_id);
                }

                // The invoice number text is invoiceid followed by the text form of invoice_id.
                invoceid1 = invoiceid + Convert.ToString(invoice_id);
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                string strcon11;
                strcon11 = "insert into journey(journey_date,journey_time,client_contact_id,driver_contact_id,passengers,journey_from,price,payment_method_id,payment_date,payment_fully_paid,invoice_to_contact_id,referee_contact_id,invoice_number,memorised_status,journey_remarks,occ,total)";
                strcon11 += "values(@journey_date,@journey_time,@client_contact_id,@driver_contact_id,@passengers,@journey_from,@price,@payment_method_id,@payment_date,@payment_fully_paid,@invoice_to_contact_id,@referee_contact_id,@invoice_number,@memorised_status,@journey_remarks,@occ,@total)";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                // These seventeen parameters are bound by position, so their order must match the
                // VALUES list exactly; adding or moving a column means moving its Add call too.
                odbcmd.Parameters.Add("@journey_date", System.Data.OleDb.OleDbType.Date).Value = finaldate;
                odbcmd.Parameters.Add("@journey_time", System.Data.OleDb.OleDbType.VarChar).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@client_contact_id", System.Data.OleDb.OleDbType.Numeric).Value = client_contact_typeid;
                odbcmd.Parameters.Add("@driver_contact_id", System.Data.OleDb.OleDbType.Numeric).Value = driver_contact_typeid;
                odbcmd.Parameters.Add("@passengers", System.Data.OleDb.OleDbType.VarChar).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@journey_from", System.Data.OleDb.OleDbType.VarChar).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@price", System.Data.OleDb.OleDbType.Numeric).Value = price;
                odbcmd.Parameters.Add("@payment_method_id", System.Data.OleDb.OleDbType.Numeric).Value = 44;
                odbcmd.Parameters.Add("@payment_date", System.Data.OleDb.OleDbType.Date).Value = finaldate;
                odbcmd.Parameters.Add("@payment_fully_paid", System.Data.OleDb.OleDbType.Boolean).Value = true;
                odbcmd.Parameters.Add("@invoice_to_contact_id", System.Data.OleDb.OleDbType.Numeric).Value = invoice_conatact_id;
                odbcmd.Parameters.Add("@referee_contact_id", System.Data.OleDb.OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@invoice_number", System.Data.OleDb.OleDbType.VarChar).Value = invoceid1;
                odbcmd.Parameters.Add("@memorised_status", System.Data.OleDb.OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@journey_remarks", System.Data.OleDb.OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@occ", System.Data.OleDb.OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@total", System.Data.OleDb.OleDbType.Numeric).Value = price;
                odbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Sets price and total to the shared price field on every journey row of the current
        /// client whose date equals finaldate, whatever the time of day. The client id comes from a
        /// new getClienttypeid call and is stored in a local that hides the field of the same name.
        /// </summary>
        public void updatejourneydetails()
        {
            try
            {
                int clientsupfirstname_flag = getclientfirstname(clsid);
                if (clientsupfirstname_flag == 0)
                {
                    string clientContactId = clientid + Convert.ToString(client_id);
                }

                string invoceid1 = invoiceid + Convert.ToString(invoice_id);
                GetStartUpPath();
                odbcmd = null;
                con = new OleDbConnection(cstr.ToString());
                // getClienttypeid puts its own connection into the shared con and closes it. The
                // command below is therefore bound to that connection, and the State check reopens
                // it. The call also clears cstr, which nothing after this line reads.
                int client_contact_typeid = getClienttypeid();
                string strcon11;
                // datevalue drops the time part on both sides, so a journey at 14:30 on a day
                // matches a parameter for that day at midnight; cdbl and cvdate convert through
                // the numeric date value and back.
                strcon11 = "update journey set price=@price,TOTAl=@total where client_contact_id=@client_contact_id and cvdate(cdbl(datevalue(journey_date)))=cvdate(cdbl(datevalue(@journey_date)))";
                odbcmd = new OleDbCommand(strcon11, con);
                if (con.State == System.Data.ConnectionState.Closed)
                {
                    con.Open();
                }
                // price is the field the day-box Validated handlers write, so the box validated
                // last decides the amount.
                odbcmd.Parameters.Add("@price", System.Data.OleDb.OleDbType.Numeric).Value = price;
                odbcmd.Parameters.Add("@total", System.Data.OleDb.OleDbType.Numeric).Value = price;
                odbcmd.Parameters.Add("@client_contact_id", System.Data.OleDb.OleDbType.Numeric).Value = client_contact_typeid;
                // .Date drops the time part before binding, in line with the datevalue comparison
                // in the query.
                odbcmd.Parameters.Add("@journey_date", System.Data.OleDb.OleDbType.Date).Value = finaldate.Date;

                odbcmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                cstr = null;
                ds = null;
                con.Close();
            }
        }
        /// <summary>
        /// Calls InsertCommonitemsDetails, then rebuilds the expense grid with one row per
        /// itemcollection1 row, putting the item text in column 0. It then locks row 0 and the
        /// first column and refreshes the figures through display_values.
        /// </summary>
        private void btnCategory_Click(object sender, EventArgs e)
        {
            InsertCommonitemsDetails();
            DGVExpense.Rows.Clear();
            for (int k = 0; k < itemcollection1.Rows.Count; k++)
            {
                // While AllowUserToAddRows is on, Rows.Add inserts ahead of the blank new-row
                // line, so index k still points at the row just added. Turning the setting off
                // afterwards removes that blank line, leaving exactly itemcollection1.Rows.Count
                // rows.
                DGVExpense.AllowUserToAddRows = true;
                DGVExpense.Rows.Add();
                DGVExpense.Rows[k].Cells[0].Value = itemcollection1.Rows[k][0].ToString();
           
            }
            // Row 0 must exist here, so itemcollection1 needs at least one row; that row is tinted
            // and made read-only.
            DGVExpense.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(195, 217, 255);
            DGVExpense.Rows[0].ReadOnly = true;
            DGVExpense.AllowUserToAddRows = false;
            DGVExpense.Columns[0].ReadOnly = true;
            display_values();
        }
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicks on the column header (RowIndex -1) are ignored. For a body cell it starts editing
        /// with the cell text selected, stores the row's first-column text in category_name and
        /// sets datagrid_cell_click to 1.
        /// </summary>
        private void DGVExpense_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DGVExpense.BeginEdit(true);
                category_name = DGVExpense.CurrentRow.Cells[0].Value.ToString();
                datagrid_cell_click = 1;
            }
        }
        /// <summary>
        /// Stores this box's amount in the shared price field. Empty text gives 0, and text that
        /// float cannot parse also gives 0 through ParsePrice. All seven day handlers write the
        /// same field, so price holds the value of whichever box was validated last.
        /// </summary>
        private void txtThurs_Validated(object sender, EventArgs e)
        {
            if (txtThurs.Text == string.Empty)
            {
                price = 0;
            }
            else
            {
                price = ParsePrice(txtThurs.Text);
            }
        }

        private void Weekbegindtpicker_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtTues_Validated(object sender, EventArgs e)
        {
            if (txtTues.Text == string.Empty)
            {
                price = 0;
            }
            else
            {
                price = ParsePrice(txtTues.Text);
            }
        }

        private void txtWed_Validated(object sender, EventArgs e)
        {
            if (txtWed.Text == string.Empty)
            {
                price = 0;
            }
            else
            {
                price = ParsePrice(txtWed.Text);
            }
        }

        private void txtFri_Validated(object sender, EventArgs e)
        {
            if (txtFri.Text == string.Empty)
            {
                price = 0;
            }
            else
            {
                price = ParsePrice(txtFri.Text);
            }
        }

        private void txtSat_Validated(object sender, EventArgs e)
        {
            if (txtSat.Text == string.Empty)
            {
                price = 0;
            }
            else
            {
                price = ParsePrice(txtSat.Text);
            }
        }

        private void txtMon_Validated(object sender, EventArgs e)
        {
            if (txtMon.Text == string.Empty)
            {
                price = 0;
            }
            else
            {
                price = ParsePrice(txtMon.Text);
            }
        }

        private void txtSun_Validated(object sender, EventArgs e)
        {
            if (txtSun.Text == string.Empty)
            {
                price = 0;
            }
            else
            {
                price = ParsePrice(txtSun.Text);
            }
        }

        /// <summary>
        /// TryParse reads the text with the current culture and leaves value at 0 on failure, so
        /// "12.5" gives 12.5 where '.' is the decimal separator, and "abc" gives 0.
        /// </summary>
        private static float ParsePrice(string text)
        {
            float value;
            float.TryParse(text, out value);
            return value;
        }

        /// <summary>
        /// Backspace (8) passes untouched. A digit, '.' or Enter (13) is accepted unless the text
        /// already has a '.', in which case only digits pass, so a second '.' and Enter are
        /// blocked. For example, with "12.5" typed, '7' passes and '.' is suppressed. Any other key
        /// is suppressed and a message box shows Numericvalues; char.IsNumber also accepts numeric
        /// characters outside 0-9.
        /// </summary>
        private void txtMon_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
				
            }
            else if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 13))
            {
                int index = this.txtMon.Text.IndexOf('.');
                // The nested check runs only when a '.' is already present; otherwise Handled
                // stays false and the key is accepted.
                if (index > -1)
                {
                    int length = this.txtMon.Text.Length;
                    if ((index >= 0) && !char.IsLetter(e.KeyChar))
                    {
                        if (char.IsDigit(e.KeyChar) || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Numericvalues, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }

        /// <summary>
        /// Same filter and message as txtMon_KeyPress, applied to the Thursday box.
        /// </summary>
        private void txtThurs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
                
            }
            else if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 13))
            {
                int index = this.txtThurs.Text.IndexOf('.');
                if (index > -1)
                {
                    int length = this.txtThurs.Text.Length;
                    if ((index >= 0) && !char.IsLetter(e.KeyChar))
                    {
                        if (char.IsDigit(e.KeyChar) || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Numericvalues, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }

        private void txtWed_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
				
            }
            else if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 13))
            {
                int index = this.txtWed.Text.IndexOf('.');
                if (index > -1)
                {
                    int length = this.txtWed.Text.Length;
                    if ((index >= 0) && !char.IsLetter(e.KeyChar))
                    {
                        if (char.IsDigit(e.KeyChar) || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Numericvalues, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }

        private void txtTues_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
				
            }
            else if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 13))
            {
                int index = this.txtTues.Text.IndexOf('.');
                if (index > -1)
                {
                    int length = this.txtTues.Text.Length;
                    if ((index >= 0) && !char.IsLetter(e.KeyChar))
                    {
                        if (char.IsDigit(e.KeyChar) || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Numericvalues, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }

        private void txtFri_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
				
            }
            else if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 13))
            {
                int index = this.txtFri.Text.IndexOf('.');
                if (index > -1)
                {
                    int length = this.txtFri.Text.Length;
                    if ((index >= 0) && !char.IsLetter(e.KeyChar))
                    {
                        if (char.IsDigit(e.KeyChar) || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Numericvalues, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }

        private void txtSat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
				
            }
            else if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 13))
            {
                int index = this.txtSat.Text.IndexOf('.');
                if (index > -1)
                {
                    int length = this.txtSat.Text.Length;
                    if ((index >= 0) && !char.IsLetter(e.KeyChar))
                    {
                        if (char.IsDigit(e.KeyChar) || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
                
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Numericvalues, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }
        
        private void txtSun_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
            {
				
            }
            else if (char.IsNumber(e.KeyChar) || (e.KeyChar == '.') || (e.KeyChar == 13))
            {
                int index = this.txtSun.Text.IndexOf('.');
                if (index > -1)
                {
                    int length = this.txtSun.Text.Length;
                    if ((index >= 0) && !char.IsLetter(e.KeyChar))
                    {
                        if (char.IsDigit(e.KeyChar) || (e.KeyChar == 8))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(Numericvalues, "EvmeNia");
                MessageBoxManager.Unregister();
            }
        }

        #region Datagrid Amount Validation

        /// <summary>
        /// DataGridView reuses its editing TextBox from cell to cell, so the handler is removed
        /// before it is added again. Without the removal each edit would add another subscription,
        /// and tb_KeyPress would run several times per key.
        /// </summary>
        private void DGVExpense_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            //---- Add the event handler for the KeyPress event on the control of cell.
            if (e.Control is TextBox)
            {
                    TextBox _textBox = e.Control as TextBox;
                    _textBox.KeyPress -= new KeyPressEventHandler(tb_KeyPress);
                    _textBox.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            }
        }
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            IsReadNumber_dgvKeyPress(sender, e);
        }
        /// <summary>
        /// Accepts backspace, the ASCII digits 0-9, and '.' only while the cell text has none; in
        /// "3.5", '2' passes and '.' is suppressed. Accepted keys set datagrid_cell_click and call
        /// SetModified. Rejected keys such as '-' are suppressed silently, unlike in the day-box
        /// filters, which show a message.
        /// </summary>
        private void IsReadNumber_dgvKeyPress(object sender, KeyPressEventArgs e)
        {
            string text = (sender as Control).Text;
            int keychar = Convert.ToInt32(e.KeyChar);
            if ((keychar == 8) || (e.KeyChar >= '0' && e.KeyChar <= '9')
                    || (e.KeyChar == '.' && text.IndexOf('.') <= -1))
            {
                e.Handled = false;
                datagrid_cell_click = 1;
                SetModified();
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            OnDoActionType(UIControlFactory.ActionType.Close);
        }

        /// <summary>
        /// Clears the fields, then asks the base control to switch to the weekly sheet view in edit
        /// mode.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            ClearFields();
            base.OnChangeControlTypeEvent(UIControlFactory.ControlType.ViewWeeklySheet, CommonUtilities.Mode.Edit);
        }

        /// <summary>
        /// Copies the from and to picker values into text boxes, each in a different format: the
        /// default ToString for the week-commencing box, DateFormat for txtFrom and the short date
        /// for txtTo. It then hides both pickers, so only the text boxes show the range.
        /// </summary>
        public void disable_timepickers()
        {
            txtWeekCommencingbg.Text = Fromdatepicker.Value.ToString();
            txtFrom.Text = Fromdatepicker.Value.ToString(DateFormat);
            txtTo.Text = Todatepicker.Value.ToShortDateString();
            Fromdatepicker.Visible = false;
            Todatepicker.Visible = false;
        }

        /// <summary>
        /// Sets every running total and day value to zero, empties grid columns 1 through 8 of each
        /// row and clears all day text boxes, then works out the new week through daterange. Column
        /// 0, holding the item names, is kept.
        /// </summary>
        private void SelectDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            s = m = tu = w = th = f = su = 0;
            // N2 formatting shows the zero total with two decimals, using the current culture's
            // separators.
            ExpSum = 0; expamount = 0; txtTotal.Text = 0.ToString("N2");
            cell_edit = 1;
            for (int k = 0; k < DGVExpense.Rows.Count; k++)
            {
                DGVExpense.Rows[k].Cells[1].Value = null;
                DGVExpense.Rows[k].Cells[2].Value = null;
                DGVExpense.Rows[k].Cells[3].Value = null;
                DGVExpense.Rows[k].Cells[4].Value = null;
                DGVExpense.Rows[k].Cells[5].Value = null;
                DGVExpense.Rows[k].Cells[6].Value = null;
                DGVExpense.Rows[k].Cells[7].Value = null;
                DGVExpense.Rows[k].Cells[8].Value = null;
            }
            txtMon.Text = txtTues.Text = txtWed.Text = txtThurs.Text = txtFri.Text = txtSat.Text = txtSun.Text = txtWeeklyIncTotal.Text = "";
            txtMonday.Text = txtTuesday.Text = txtWednesday.Text = txtThursday.Text = txtFriday.Text = txtSaturday.Text = txtSunday.Text = txtWeekTotal.Text = "";
            double ice1 = 0;
            // The one zero value is assigned down the chain to all seven day fields.
            su1 = s1 = f1 = th1 = w1 = tu1 = m1 = ice1;
            daterange();
        }
        /// <summary>
        /// Widens the selected date to its Monday-to-Sunday week. DayOfWeek numbers Sunday as 0, so
        /// Sunday goes back 6 days. Monday through Saturday (1-6) go back weekday-1 days and
        /// forward 7-weekday days. For example, a Wednesday (3) gives from = date-2, the Monday,
        /// and to = date+4, the Sunday; the time of day carries over from the picker value.
        /// </summary>
        public void daterange()
        {

            int weekday=0;
            DateTime dt = SelectDateTimePicker.Value;
            weekday = Convert.ToInt32(dt.DayOfWeek);
            if (weekday == 0)
            {
                fromdate1 = this.SelectDateTimePicker.Value.AddDays(-6.0);
                todate1 = this.SelectDateTimePicker.Value;
                Fromdatepicker.Value = fromdate1;
                Todatepicker.Value = todate1; 
            }
            else if (weekday == 1)
            {
                fromdate1 = this.SelectDateTimePicker.Value;
                todate1 = this.SelectDateTimePicker.Value.AddDays(6.0);
                Fromdatepicker.Value = fromdate1;
                Todatepicker.Value = todate1;
            }
            else if (weekday == 2)
            {
                fromdate1 = this.SelectDateTimePicker.Value.AddDays(-1.0);
                todate1 = this.SelectDateTimePicker.Value.AddDays(5.0);
                Fromdatepicker.Value = fromdate1;
                Todatepicker.Value = todate1;
            }
            else if (weekday == 3)
            {
                fromdate1 = this.SelectDateTimePicker.Value.AddDays(-2.0);
                todate1 = this.SelectDateTimePicker.Value.AddDays(4.0);
                Fromdatepicker.Value = fromdate1;
                Todatepicker.Value = todate1;
            }
            else if (weekday == 4)
            {
                fromdate1 = this.SelectDateTimePicker.Value.AddDays(-3.0);
                todate1 = this.SelectDateTimePicker.Value.AddDays(3.0);
                Fromdatepicker.Value = fromdate1;
                Todatepicker.Value = todate1;
            }
            else if (weekday == 5)
            {
                fromdate1 = this.SelectDateTimePicker.Value.AddDays(-4.0);
                todate1 = this.SelectDateTimePicker.Value.AddDays(2.0);
                Fromdatepicker.Value = fromdate1;
                Todatepicker.Value = todate1;
            }
            else if (weekday == 6)
            {
                fromdate1 = this.SelectDateTimePicker.Value.AddDays(-5.0);
                todate1 = this.SelectDateTimePicker.Value.AddDays(1.0);
                Fromdatepicker.Value = fromdate1;
                Todatepicker.Value = todate1;
            }
            // disable_timepickers reads the pickers set above, so it must come after the range is
            // assigned, and display_values runs once the range is in place.
            disable_timepickers();
            display_values();
        
        }
    }
}

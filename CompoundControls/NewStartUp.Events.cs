/*
 * Runs schema and data statements against the OLE DB database whose connection string comes from
 * NewStartUp.GetStartUpPath(), and handles this control's navigation clicks. Each database method
 * opens its own connection, runs one statement and closes the connection in a finally block, so no
 * connection is shared between calls. The generic helpers build SQL text by joining parallel name
 * and value arrays. The caller must supply SQL-ready fragments, such as type names or quoted
 * literals. Most of these helpers catch exceptions and do not rethrow them, so callers get no
 * failure signal. The click handlers clear the form and raise OnChangeControlTypeEvent with a
 * target screen and a mode.
 */
using System;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Data;
using System.Management;
using System.Security.AccessControl;

namespace EvmeNia.CompoundControls
{
    public partial class NewStartUp : BaseControl
    {
        /// <summary>
        /// Creates table_name with one column per entry of column, typed by the entry at the same
        /// index in colDataType. For example, {"ID","Name"} and {"INTEGER","TEXT(50)"} give "CREATE
        /// TABLE t (ID INTEGER,Name TEXT(50))". An empty column array, or a colDataType shorter
        /// than column, throws an index error inside the try, and that error is swallowed.
        /// </summary>
        public void createTable(string table_name, string[] column, string[] colDataType)
        {
            
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            string qry = string.Empty;
           
            try
            {
                // The first pair is written before the loop so that commas go only between pairs,
                // never before the first or after the last.
                int Numcols = column.Length;
                qry += column[0];
                qry = qry + " " + colDataType[0];
                for (int i = 1; i < Numcols; i++)
                {
                    qry = qry + "," + column[i];
                    qry = qry + " " + colDataType[i];
                }
                // The connection is opened only after the column list is built, so bad input fails
                // before any connection is made.
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                string sqlcreate = "CREATE TABLE " + table_name + " (" + qry + ")";
               
                System.Data.OleDb.OleDbCommand cmdcreate = new System.Data.OleDb.OleDbCommand(sqlcreate, conn);
                cmdcreate.ExecuteNonQuery();
              
            }
            catch (Exception ex)
            {
               
            }
            finally
            {
                // This runs whether the statement succeeded or threw, so the connection is closed
                // on every path.
                conn.Close();
            }

        }
        /// <summary>
        /// Removes every row from week_name but keeps the table itself.
        /// </summary>
        public void deleteTable()
        {

            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            // The open happens before the try, so a failure to connect is not caught here and
            // reaches the caller, unlike a failing delete.
            if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
            try
            {
                string sqldelete = "delete from week_name";
                System.Data.OleDb.OleDbCommand cmddelete = new System.Data.OleDb.OleDbCommand(sqldelete, conn);
                cmddelete.ExecuteNonQuery();
             

            }
            catch (Exception ex)
            {

            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Adds the columns in column, each typed by the entry at the same index in colval, using
        /// one ALTER TABLE ... ADD COLUMN statement. For example, {"Note"} and {"TEXT(20)"} give
        /// "ALTER TABLE t ADD COLUMN Note TEXT(20)".
        /// </summary>
        public void AlterTable(string table_name, string[] column, string[] colval)
        {
            
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            string qry = string.Empty;
            try
            {

                int Numcols = column.Length;
                qry += column[0];
                qry = qry + " " + colval[0];
                for (int i = 1; i < Numcols; i++)
                {
                    qry = qry + "," + column[i];
                    qry = qry + " " + colval[i];
                }
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();

                string sqlalter = "ALTER TABLE " + table_name + " ADD COLUMN " + qry;
              
                System.Data.OleDb.OleDbCommand cmdalter = new System.Data.OleDb.OleDbCommand(sqlalter, conn);
                cmdalter.ExecuteNonQuery();
              
            }
            catch (Exception e)
            {
                
            }
            finally
            {
                conn.Close();
            }


        }
        /// <summary>
        /// Changes the type of existing columns with ALTER TABLE ... ALTER COLUMN, building the
        /// list the same way as AlterTable. Each colval entry is a type, not a value.
        /// </summary>
        public void ModifyTable(string table_name, string[] column, string[] colval)
        {
          
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            string qry = string.Empty;
            try
            {

                int Numcols = column.Length;
                qry += column[0];
                qry = qry + " " + colval[0];
                for (int i = 1; i < Numcols; i++)
                {
                    qry = qry + "," + column[i];
                    qry = qry + " " + colval[i];
                }
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();

                string sqlalter = "ALTER TABLE " + table_name + " ALTER COLUMN " + qry;
               
                System.Data.OleDb.OleDbCommand cmdalter = new System.Data.OleDb.OleDbCommand(sqlalter, conn);
                cmdalter.ExecuteNonQuery();
              
            }
            catch (Exception e)
            {
                
            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Pairs each column with its colval entry as "name =value". For example, {"A","B"} and
        /// {"1","'x'"} give "UPDATE t set A =1,B ='x'". The statement has no WHERE clause, so it
        /// sets these columns on every row of the table.
        /// </summary>
        public void UpdateTable(string table_name, string[] column, string[] colval)
        {
            
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            string qry = string.Empty;
            try
            {

                int Numcols = column.Length;
                qry += column[0];
                qry = qry + " =" + colval[0];
                for (int i = 1; i < Numcols; i++)
                {
                    qry = qry + "," + column[i];
                    qry = qry + " =" + colval[i];
                }
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                string sqlupdate = "UPDATE " + table_name + " set " + qry;
               
                System.Data.OleDb.OleDbCommand cmdupdate = new System.Data.OleDb.OleDbCommand(sqlupdate, conn);
                cmdupdate.ExecuteNonQuery();
               
            }
            catch (Exception e)
            {
                
            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Works like UpdateTable, except the first column's value is bound as a VarChar parameter
        /// instead of being written into the SQL text. Later columns are still written inline.
        /// </summary>
        public void UpdateTableforversion(string table_name, string[] column, string[] colval)
        {
          
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            string qry = string.Empty;
            try
            {

                int Numcols = column.Length;
                qry += column[0];
                // OLE DB uses positional "?" placeholders. This one is always first in the text,
                // so it matches the single parameter added below.
                qry = qry + " = ?";
                for (int i = 1; i < Numcols; i++)
                {
                    qry = qry + "," + column[i];
                    qry = qry + " =" + colval[i];
                }
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                string sqlupdate = "UPDATE " + table_name + " set " + qry;
              
                System.Data.OleDb.OleDbCommand cmdupdate = new System.Data.OleDb.OleDbCommand(sqlupdate, conn);
                // The name "?" is not used for matching; the value is bound by its position.
                // colval[0] goes in as text, so it needs no quotes.
                cmdupdate.Parameters.Add("?", System.Data.OleDb.OleDbType.VarChar).Value = colval[0];
                cmdupdate.ExecuteNonQuery();
                
            }
            catch (Exception e)
            {
               
            }
            finally
            {
                conn.Close();
            }

        }
        /// <summary>
        /// Builds "INSERT INTO t(A,B) VALUES (v1 ,v2)" from the two arrays. Each colval entry is
        /// written as-is, so text values must already carry their own quotes.
        /// </summary>
        public void insertRow(string table_name, string[] column, string[] colval)
        {
            
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            string qry = string.Empty;
            string qry1 = string.Empty;
            try
            {

                int Numcols = column.Length;
                qry += column[0];
                qry1 += colval[0];
                for (int i = 1; i < Numcols; i++)
                {
                    qry = qry + "," + column[i];
                    qry1 = qry1 + " ," + colval[i];
                }
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                string sqlinsert = "INSERT INTO " + table_name + "(" + qry + ") VALUES (" + qry1 + ")";

                System.Data.OleDb.OleDbCommand cmdinsert = new System.Data.OleDb.OleDbCommand(sqlinsert, conn);
                cmdinsert.ExecuteNonQuery();
                
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                int errorcode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                // Any other failure, such as an index error from arrays of different lengths, is
                // shown in a message box prefixed by erroroccurredwhileupgrading.
                MessageBox.Show(erroroccurredwhileupgrading + ex.Message, "EvmeNia");
            }
            finally
            {
                conn.Close();
            }
        }



        
        /// <summary>
        /// Inserts one row into Accountant_Details with a fixed column list. table_name and column
        /// do not affect the statement. colval must hold at least 18 entries, read by index 0 to
        /// 17.
        /// </summary>
        public void insertRow1(string table_name, string[] column, string[] colval)
        {
            
            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(NewStartUp.GetStartUpPath());
            string qry = string.Empty;
            string qry1 = string.Empty;
            try
            {

                int Numcols = column.Length;
                qry += column[0];
                qry1 += colval[0];
                for (int i = 1; i < Numcols; i++)
                {
                    qry = qry + "," + column[i];
                    qry1 = qry1 + " ," + colval[i];
                }


                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                String sqlinsert = "insert into Accountant_Details(ID,Name,Address1,Address2,Address3,Address4,Country,PostCode,MobileNumber,Telephone,FAX,Email,URL,Description,Accountant_status,Logo,NameCountry,Flag)values(@ID,@Name,@Address1,@Address2,@Address3,@Address4,@Country,@PostCode,@MobileNumber,@Telephone,@FAX,@Email,@URL,@Description,@Accountant_status,@Logo,@NameCountry,@Flag)";
                // OleDbCommand with text SQL binds parameters by the order in which they are
                // added, not by their "@" names. So the order of the Add calls below decides which
                // value fills each slot in the VALUES list.
                System.Data.OleDb.OleDbCommand cmdinsert = new System.Data.OleDb.OleDbCommand(sqlinsert, conn);

                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();

                // ID, Accountant_Status and Flag are bound as Numeric, so their strings must be
                // convertible to numbers when the command runs.
                cmdinsert.Parameters.Add("@ID", System.Data.OleDb.OleDbType.Numeric).Value = colval[0];
                cmdinsert.Parameters.Add("@Name", System.Data.OleDb.OleDbType.VarChar).Value = colval[1];
                cmdinsert.Parameters.Add("@Address1", System.Data.OleDb.OleDbType.VarChar).Value = colval[2];
                cmdinsert.Parameters.Add("@Address2", System.Data.OleDb.OleDbType.VarChar).Value = colval[3];
                cmdinsert.Parameters.Add("@Address3", System.Data.OleDb.OleDbType.VarChar).Value = colval[4];
                cmdinsert.Parameters.Add("@Address4", System.Data.OleDb.OleDbType.VarChar).Value = colval[5];
                cmdinsert.Parameters.Add("@Country", System.Data.OleDb.OleDbType.VarChar).Value = colval[6];
                cmdinsert.Parameters.Add("@PostCode", System.Data.OleDb.OleDbType.VarChar).Value = colval[7];
                cmdinsert.Parameters.Add("@Telephone", System.Data.OleDb.OleDbType.VarChar).Value = colval[8];
                cmdinsert.Parameters.Add("@FAX", System.Data.OleDb.OleDbType.VarChar).Value = colval[9];
                cmdinsert.Parameters.Add("@MobileNumber", System.Data.OleDb.OleDbType.VarChar).Value = colval[10];
                cmdinsert.Parameters.Add("@Email", System.Data.OleDb.OleDbType.VarChar).Value = colval[11];
                cmdinsert.Parameters.Add("@URL", System.Data.OleDb.OleDbType.VarChar).Value = colval[12];
                cmdinsert.Parameters.Add("@Description", System.Data.OleDb.OleDbType.VarChar).Value = colval[13];
                cmdinsert.Parameters.Add("@Accountant_Status", System.Data.OleDb.OleDbType.Numeric).Value =colval[14];
                cmdinsert.Parameters.Add("@Logo", System.Data.OleDb.OleDbType.VarChar).Value = colval[15];
                cmdinsert.Parameters.Add("@NameCountry", System.Data.OleDb.OleDbType.VarChar).Value =colval[16];
                cmdinsert.Parameters.Add("@Flag", System.Data.OleDb.OleDbType.Numeric).Value = colval[17];




                cmdinsert.ExecuteNonQuery();
              
            }
            catch (System.Data.OleDb.OleDbException ex)
            {

            }
            finally
            {
                conn.Close();
            }
        }

       


        #region Control Events

        /// <summary>
        /// Each handler clears the form before switching screens, so the next screen does not open
        /// on stale input.
        /// </summary>
        private void pctAccountant_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.SubmittoAcc, CommonUtilities.Mode.Read);
        }

        private void pctAccMgt_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.SubmittoAccountant, CommonUtilities.Mode.Read);
        }


        /// <summary>
        /// Adding and amending an accountant open the same screen, AddanAccountant, told apart only
        /// by Mode.New or Mode.Edit.
        /// </summary>
        private void pctAddAccountant_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.AddanAccountant, CommonUtilities.Mode.New);
        }

        private void pctAmendAccountant_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.AddanAccountant, CommonUtilities.Mode.Edit);
        }

        /// <summary>
        /// Opens the category editor as a modal dialog, so this control waits until the dialog
        /// closes. The form is not cleared first and the screen does not change.
        /// </summary>
        private void pctCategories_Click(object sender, EventArgs e)
        {
            EditCategory editCategory = new EditCategory();
            editCategory.ShowDialog();
        }

        private void pctDriverReports_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.DailyReport, CommonUtilities.Mode.Read);
        }
        #endregion Control Events

        /// <summary>
        /// Releases the designer-created components only when called from Dispose() and not from a
        /// finalizer, then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

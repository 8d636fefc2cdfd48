/*
 * Maintains the expense grid's category rows and moves the screen one week forward or back. The
 * category link opens a modal dialog, then reads two static values the dialog leaves behind.
 * Depending on the flag, it either appends one row for the new category or rebuilds every grid row
 * from the database. Each week button clears all amounts, day totals and running sums first, then
 * shifts the date picker seven days and lets display_values reload the figures.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using EvmeNia.Common.CompoundControls;


namespace EvmeNia.CompoundControls
{
    public partial class QuickInputScreen : BaseControl
    {
        private void llbEditCategory_Click(object sender, EventArgs e)
        {
            EditCategory frmEC = new EditCategory();
            frmEC.ShowDialog();

            // Flag 1 appends a single row and flag 2 rebuilds the whole grid. Any other value
            // leaves the grid unchanged.
            if (EditCategory.category_flag == 1)
            {
                try
                {
                    if (EditCategory.NewCategory != string.Empty)
                    {
                        DGVExpense.Rows.Add();

                        // The row added just above is the last one, so Count - 1 addresses it.
                        int R_count = DGVExpense.Rows.Count;

                        // Column 0 holds the category name. The amount cells of the new row stay
                        // empty.
                        DGVExpense.Rows[R_count - 1].Cells[0].Value = EditCategory.NewCategory;
                    }
                }
                catch (Exception)
                { }
            }
            else if (EditCategory.category_flag == 2)
            {
                if (EditCategory.NewCategory != string.Empty)
                {
                    try
                    {
                        DGVExpense.Rows.Clear();
                        // cstr is set to null in the finally block below, so it has to be valid
                        // again by the time the adapters read it.
                        GetStartUpPath();
                        string query = "select item_value from common_items where item_type_header_id=6 order by 1";
                        // Top 1 yields one heading row only when common_items has rows. The
                        // categories are then appended after it.
                        string query1 = "select Top 1 'Detailed Expenses' as item_value from common_items";
                        OleDbDataAdapter dacmd = new OleDbDataAdapter(query, cstr);
                        OleDbDataAdapter dacmd1 = new OleDbDataAdapter(query1, cstr);
                        ds = new DataSet();
                        dacmd.Fill(ds, "first");
                        dacmd1.Fill(ds, "second");
                        cmbCategory.DataSource = ds.Tables["first"];
                        itemcollection = ds.Tables["first"];
                        DataRow dr;
                        // DataTableCollection matches names case-insensitively when no exact match
                        // exists, so "First" and "Second" find the tables filled as "first" and
                        // "second".
                        for (int k = 0; k < ds.Tables["First"].Rows.Count; k++)
                        {
                            // For example, categories Food and Rent give a second table of
                            // Detailed Expenses, Food, Rent.
                            dr = ds.Tables["Second"].NewRow();
                            dr[0] = ds.Tables["First"].Rows[k][0].ToString();
                            ds.Tables["Second"].Rows.Add(dr);
                        }
                        itemcollection1 = ds.Tables["second"];
                        cmbCategory.DisplayMember = "ITEM_VALUE";
                        cmbCategory.ValueMember = "ITEM_VALUE";

                        // Grid row i takes row i of the combined table, so grid row 0 is always
                        // the heading row.
                        for (int i = 0; i < itemcollection1.Rows.Count; i++)
                        {
                            DGVExpense.AllowUserToAddRows = true;
                            DGVExpense.Rows.Add();
                            DGVExpense.Rows[i].Cells[0].Value = itemcollection1.Rows[i][0].ToString();
                        }
                        DGVExpense.AllowUserToAddRows = false;
                        DGVExpense.Columns[0].ReadOnly = true;
                        // Only the heading row is shaded and locked. Column 0 is read-only for
                        // every row, so category names cannot be typed over.
                        DGVExpense.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(195, 217, 255);
                        DGVExpense.Rows[0].ReadOnly = true;
                        // Amounts are refilled for the rebuilt rows before the total is recomputed
                        // from them.
                        expenses_fill();
                        total_expenses_amount();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // Runs on success and on failure alike, so both shared fields are null
                        // after every rebuild.
                        cstr = null;
                        ds = null;
                    }
                }
            }
        }

        private void btnClick_Click(object sender, EventArgs e)
        {
            // Resets the per-day running sums so the next week does not add onto the current one.
            s = m = tu = w = th = f = su = 0;
            ExpSum = 0;
            expamount = 0;
            txtTotal.Text = 0.00.ToString("N2");
            cell_edit = 1;
            // Clears amount columns 1 to 8 and keeps the category names in column 0.
            for (int i = 0; i < DGVExpense.Rows.Count; i++)
            {
                DGVExpense.Rows[i].Cells[1].Value = null;
                DGVExpense.Rows[i].Cells[2].Value = null;
                DGVExpense.Rows[i].Cells[3].Value = null;
                DGVExpense.Rows[i].Cells[4].Value = null;
                DGVExpense.Rows[i].Cells[5].Value = null;
                DGVExpense.Rows[i].Cells[6].Value = null;
                DGVExpense.Rows[i].Cells[7].Value = null;
                DGVExpense.Rows[i].Cells[8].Value = null;
            }
            txtMon.Text = txtTues.Text = txtWed.Text = txtThurs.Text = txtFri.Text = txtSat.Text = txtSun.Text = txtWeeklyIncTotal.Text = "";
            txtMonday.Text = txtTuesday.Text = txtWednesday.Text = txtThursday.Text = txtFriday.Text = txtSaturday.Text = txtSunday.Text = txtWeekTotal.Text = "";
            Double c = 0.00;
            // Zeroes the second set of day sums through one shared double.
            su1 = s1 = f1 = th1 = w1 = tu1 = m1 = c;
            // Every clearing step runs before the date moves, so display_values starts from an
            // empty grid and zeroed sums.
            daterangefornextweek();
        }

        public void daterangefornextweek()
        {
            DateTime today = SelectDateTimePicker.Value;
            int dayofweek = Convert.ToInt32(today.DayOfWeek);
            // Both ends of the range are the same date. For example, a picker on the 3rd gives the
            // 10th.
            fromdate1 = SelectDateTimePicker.Value.AddDays(7);
            todate1 = SelectDateTimePicker.Value.AddDays(7);
            SelectDateTimePicker.Value = fromdate1;
            disable_timepickers();
            display_values();
        }
        /// <summary>
        /// Does the same clearing as the forward button, then moves back a week.
        /// </summary>
        private void btnweekback_Click(object sender, EventArgs e)
        {
            s = m = tu = w = th = f = su = 0;
            ExpSum = 0;
            expamount = 0;
            txtTotal.Text = 0.00.ToString("N2");
            cell_edit = 1;
            for (int i = 0; i < DGVExpense.Rows.Count; i++)
            {
                DGVExpense.Rows[i].Cells[1].Value = null;
                DGVExpense.Rows[i].Cells[2].Value = null;
                DGVExpense.Rows[i].Cells[3].Value = null;
                DGVExpense.Rows[i].Cells[4].Value = null;
                DGVExpense.Rows[i].Cells[5].Value = null;
                DGVExpense.Rows[i].Cells[6].Value = null;
                DGVExpense.Rows[i].Cells[7].Value = null;
                DGVExpense.Rows[i].Cells[8].Value = null;
            }
            txtMon.Text = txtTues.Text = txtWed.Text = txtThurs.Text = txtFri.Text = txtSat.Text = txtSun.Text = txtWeeklyIncTotal.Text = "";
            txtMonday.Text = txtTuesday.Text = txtWednesday.Text = txtThursday.Text = txtFriday.Text = txtSaturday.Text = txtSunday.Text = txtWeekTotal.Text = "";
            Double c = 0.00;
            su1 = s1 = f1 = th1 = w1 = tu1 = m1 = c;
            daterangeforpreweek();
        }

        public void daterangeforpreweek()
        {
            DateTime today = SelectDateTimePicker.Value;
            int dayofweek = Convert.ToInt32(today.DayOfWeek);
            // Seven days back, so a picker on the 10th gives the 3rd.
            fromdate1 = SelectDateTimePicker.Value.AddDays(-7);
            todate1 = SelectDateTimePicker.Value.AddDays(-7);
            SelectDateTimePicker.Value = fromdate1;
            disable_timepickers();
            display_values();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose. The base class then finishes
            // its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Loads a weekly summary of income and expenses from an OLE DB source using Access SQL functions
 * such as IIF, DATEVALUE and WEEKDAY, and keeps the on-screen totals up to date as the user edits.
 * display_values is the refresh path. It turns the date pickers into the shared fm and tm range
 * strings, fills the top income row, fills and totals the expense grid, and finally calls
 * journey_values for the second income row and the combined total. Every query tags its rows with
 * a weekday number, 1 for Sunday through 7 for Saturday, and the loops use that number to choose a
 * text box or grid column. Edit handlers rewrite typed amounts as two-decimal text and recompute
 * totals. The print path copies the displayed figures into fields before raising the print action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using EvmeNia.Common;
using EvmeNia.Common.Utilities;
using System.Web;
using EvmeNia.Common.CompoundControls;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Management;

namespace EvmeNia.CompoundControls
{
    public partial class QuickInputScreen : BaseControl
    {
        /// <summary>
        /// Builds the second income row, txtMonday through txtSunday, from JOURNEY totals summed
        /// per day for every client contact except client_contact_typeid. It reads the fm and tm
        /// range strings and the text of txtWeeklyIncTotal, so display_values sets those first and
        /// calls this method last. Besides filling the boxes, it leaves each day's number in
        /// m1..su1 and its text in mon1..sun1. It writes the week total to txtWeekTotal and
        /// Weekly_Detailed_Total, and the week total plus the weekly income total to
        /// txtTotal_Income.
        /// </summary>
        public void journey_values()
        {
            // Runs before the query text is built, because client_contact_typeid is concatenated
            // into both versions of the query below.
            getClienttypeid();
            DataTable dt1 = new DataTable();
            string showfill = string.Empty;
            //for journey
            if (rbCash.Checked)
            {
                // Cash mode groups by the date the journey was paid and counts a null TOTAL as 0.
                // tm is one day past the To picker, so payments made at any time on the last
                // selected day still fall inside BETWEEN.
                showfill = string.Format(@"select  Sum(Income),dt,name from(SELECT cvdate(cdbl(DateValue(J.payment_date))) AS dt,weekday(cvdate(cdbl(datevalue(j.payment_date)))) as name, IIF(ISNULL(TOTAL), 0, TOTAL) AS INCOME  FROM JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID  WHERE J.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and client_contact_id<>" + client_contact_typeid + ") group by dt,name", fm, tm);
            }
            else
            {
                // Invoice mode groups by the journey date instead. TOTAL is not null-guarded here,
                // but SQL SUM skips nulls, so a day made only of null totals returns a null sum.
                showfill = string.Format(@"select sum(INCOME),dt,name from(SELECT  cvdate(cdbl(DateValue(j.journey_date))) as dt,weekday(cvdate(cdbl(datevalue(j.journey_date)))) as name, j.TOTAL AS INCOME FROM JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID  WHERE J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and client_contact_id<>" + client_contact_typeid + ") group by dt,name", fm, tm);
            }

            OleDbDataAdapter da1 = new OleDbDataAdapter(showfill, con);
            DataSet ds1 = new DataSet();
            // The outer query returns the daily sum in column 0 and the weekday number in column
            // 2; the loop below reads only those two columns.
            da1.Fill(ds1);
            dt1 = ds1.Tables[0];

            // Clears all boxes and numeric accumulators so that a weekday with no row shows blank
            // and adds 0 to the week total.
            txtMonday.Text = txtTuesday.Text = txtWednesday.Text = txtThursday.Text = txtFriday.Text = txtSaturday.Text = txtSunday.Text = txtWeekTotal.Text = "";
            su1 = s1 = f1 = th1 = w1 = tu1 = m1 = 0;
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // A row whose sum cannot convert is skipped, for example a null sum that reads as
                // empty text. That day then stays blank and counts as 0.
                try
                {
                    // WEEKDAY with its default start returns 1 for Sunday, so "2" is Monday and
                    // "7" is Saturday.
                    if ("2" == dt1.Rows[i][2].ToString())
                    {
                        // The sum is formatted as N2 and parsed back, so m1 holds the displayed
                        // figure. In a culture with comma grouping, 1234.5 shows as "1,234.50" and
                        // parses back to 1234.5.
                        txtMonday.Text = Convert.ToDouble(dt1.Rows[i][0].ToString()).ToString("N2");
                        m1 = Convert.ToDouble(txtMonday.Text);
                        mon1 = Convert.ToString(m1);
                    }
                    else if ("3" == dt1.Rows[i][2].ToString())
                    {
                        txtTuesday.Text = Convert.ToDouble(dt1.Rows[i][0].ToString()).ToString("N2");
                        tu1 = Convert.ToDouble(txtTuesday.Text);
                        tue1 = Convert.ToString(tu1);
                    }
                    else if ("4" == dt1.Rows[i][2].ToString())
                    {
                        txtWednesday.Text = Convert.ToDouble(dt1.Rows[i][0].ToString()).ToString("N2");
                        w1 = Convert.ToDouble(txtWednesday.Text);
                        wed1 = Convert.ToString(w1);
                    }
                    else if ("5" == dt1.Rows[i][2].ToString())
                    {
                        txtThursday.Text = Convert.ToDouble(dt1.Rows[i][0].ToString()).ToString("N2");
                        th1 = Convert.ToDouble(txtThursday.Text);
                        thu1 = Convert.ToString(th1);
                    }
                    else if ("6" == dt1.Rows[i][2].ToString())
                    {
                        txtFriday.Text = Convert.ToDouble(dt1.Rows[i][0].ToString()).ToString("N2");
                        f1 = Convert.ToDouble(txtFriday.Text);
                        fri1 = Convert.ToString(f1);
                    }
                    else if ("7" == dt1.Rows[i][2].ToString())
                    {
                        txtSaturday.Text = Convert.ToDouble(dt1.Rows[i][0].ToString()).ToString("N2");
                        s1 = Convert.ToDouble(txtSaturday.Text);
                        sat1 = Convert.ToString(s1);
                    }
                    else if ("1" == dt1.Rows[i][2].ToString())
                    {
                        try
                        {
                            txtSunday.Text = Convert.ToDouble(dt1.Rows[i][0].ToString()).ToString("N2");
                            su1 = Convert.ToDouble(txtSunday.Text);
                            sun1 = Convert.ToString(su1);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // With no rows, all seven boxes stay blank and the week total shows 0.00, so
            // txtTotal_Income equals the weekly income total alone, for example 250.00 + 0.00 =
            // 250.00.
            if (dt1.Rows.Count == 0)
            {
                Weekly_Detailed_Total = txtWeekTotal.Text = 0.00.ToString("N2");
                // txtWeeklyIncTotal must hold numeric text here, since Convert.ToSingle outside
                // the try would throw on anything else.
                txtTotal_Income.Text = (Convert.ToSingle(txtWeeklyIncTotal.Text) + Convert.ToSingle(txtWeekTotal.Text)).ToString("N2");
            }
            else
            {
                txtWeekTotal.Text = 0.00.ToString("N2");
                // The seven accumulators are summed and passed through a string and a float before
                // N2 formatting. Example: Monday 100.25 and Friday 50.50 give "150.75", and with a
                // weekly income total of 200.00 the line below sets txtTotal_Income to 350.75.
                Weekly_Detailed_Total = txtWeekTotal.Text = Convert.ToSingle(Convert.ToString(m1 + tu1 + w1 + th1 + f1 + s1 + su1)).ToString("N2");
                txtTotal_Income.Text = (Convert.ToSingle(txtWeeklyIncTotal.Text) + Convert.ToSingle(txtWeekTotal.Text)).ToString("N2");
            }
        }

        /// <summary>
        /// Labels the seven day columns with day/month dates counted from txtWeekCommencingbg,
        /// which must parse as a date. DateFormat must contain at least two '/' parts. Its first
        /// two parts become the label format, so "dd/MM/yyyy" gives "dd/MM", and a start date of 3
        /// March 2025 labels txtMondate 03/03 and txtSunDate 09/03.
        /// </summary>
        private void DayName()
        {
            string[] spl5 = DateFormat.Split('/');
            txtMondate.Text = Convert.ToDateTime(txtWeekCommencingbg.Text).ToString(spl5[0] + "/" + spl5[1]);
            txtTueDate.Text = Convert.ToDateTime(txtWeekCommencingbg.Text).AddDays(1).ToString(spl5[0] + "/" + spl5[1]);
            txtWedDate.Text = Convert.ToDateTime(txtWeekCommencingbg.Text).AddDays(2).ToString(spl5[0] + "/" + spl5[1]);
            txtThuDate.Text = Convert.ToDateTime(txtWeekCommencingbg.Text).AddDays(3).ToString(spl5[0] + "/" + spl5[1]);
            txtFriDate.Text = Convert.ToDateTime(txtWeekCommencingbg.Text).AddDays(4).ToString(spl5[0] + "/" + spl5[1]);
            txtSatDate.Text = Convert.ToDateTime(txtWeekCommencingbg.Text).AddDays(5).ToString(spl5[0] + "/" + spl5[1]);
            txtSunDate.Text = Convert.ToDateTime(txtWeekCommencingbg.Text).AddDays(6).ToString(spl5[0] + "/" + spl5[1]);
        }

        /// <summary>
        /// Refreshes the whole screen for the range chosen in the pickers. The order matters: the
        /// income row, then the expense grid and its totals, then journey_values, which reads
        /// txtWeeklyIncTotal as set here.
        /// </summary>
        public void display_values()
        {
            // Both strings are dd/MM/yyyy, matching the DD/MM/YYYY pattern the queries pass to
            // FORMAT. tm adds one day so the whole To day is inside the range; for 1 to 7 March,
            // tm is 08/03.
            fm = Fromdatepicker.Value.ToString("dd/MM/yyyy");
            tm = Todatepicker.Value.AddDays(1).ToString("dd/MM/yyyy");

            getClienttypeid();
            // Unlike journey_values, this query keeps only client_contact_typeid and only positive
            // totals, grouped by payment date and weekday. Rows with no payment date are given a
            // blank value in place of the date.
            fillcategory1 = string.Format(@"SELECT SUM(journey.TOTAL),CVDATE(CDBL(DateValue(payment_date))),weekday(CVDATE(CDBL(DATEVALUE(payment_date))))  FROM journey as journey WHERE (((IIf(IsNull([payment_date]),' ',payment_date)) Between DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')))) and client_contact_id=" + client_contact_typeid + " and total>0 GROUP BY DateValue(payment_date),weekday(payment_date)", fm, tm);
            OleDbDataAdapter da12 = new OleDbDataAdapter(fillcategory1, con);
            DataSet ds12 = new DataSet();
            da12.Fill(ds12);
            // dt is a class field; expenses_fill overwrites it with its own result before
            // journey_values runs.
            dt = ds12.Tables[0];

            // Day labels are refreshed from txtWeekCommencingbg before the values are placed under
            // them.
            DayName();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if ("2" == dt.Rows[i][2].ToString())
                {
                    txtMon.Text = Convert.ToDouble(dt.Rows[i][0].ToString()).ToString("N2");
                    m = Convert.ToDouble(txtMon.Text);
                }
                else if ("3" == dt.Rows[i][2].ToString())
                {
                    txtTues.Text = Convert.ToDouble(dt.Rows[i][0].ToString()).ToString("N2");
                    tu = Convert.ToDouble(txtTues.Text);
                }
                else if ("4" == dt.Rows[i][2].ToString())
                {
                    txtWed.Text = Convert.ToDouble(dt.Rows[i][0].ToString()).ToString("N2");
                    w = Convert.ToDouble(txtWed.Text);
                }
                else if ("5" == dt.Rows[i][2].ToString())
                {
                    txtThurs.Text = Convert.ToDouble(dt.Rows[i][0].ToString()).ToString("N2");
                    th = Convert.ToDouble(txtThurs.Text);
                }
                else if ("6" == dt.Rows[i][2].ToString())
                {
                    txtFri.Text = Convert.ToDouble(dt.Rows[i][0].ToString()).ToString("N2");
                    f = Convert.ToDouble(txtFri.Text);
                }
                else if ("7" == dt.Rows[i][2].ToString())
                {
                    txtSat.Text = Convert.ToDouble(dt.Rows[i][0].ToString()).ToString("N2");
                    s = Convert.ToDouble(txtSat.Text);
                }
                else if ("1" == dt.Rows[i][2].ToString())
                {
                    txtSun.Text = Convert.ToDouble(dt.Rows[i][0].ToString()).ToString("N2");
                    su = Convert.ToDouble(txtSun.Text);
                }
            }
            // With no rows the box shows 0.00, and Weekly_Inc_Total_Report keeps whatever it held
            // before.
            if (dt.Rows.Count == 0)
            {
                txtWeeklyIncTotal.Text = 0.00.ToString("N2");
            }
            else
            {
                txtWeeklyIncTotal.Text = 0.00.ToString("N2");
                // Example: Tuesday 80.00 and Saturday 120.50 sum to 200.5, shown as "200.50";
                // journey_values later adds its week total to this figure.
                Weekly_Inc_Total_Report = txtWeeklyIncTotal.Text = Convert.ToDouble(Convert.ToString(m + tu + w + th + f + s + su)).ToString("N2");

                Weekly_Income_Total();
            }
            // The grid is filled first, so total_expenses_amount sums the fresh cells into column
            // 8 and txtTotal.
            expenses_fill();
            total_expenses_amount();

            // Setting cell_edit to 0 turns the blank-to-0.00 handling in
            // DGVExpense_CellValueChanged back on.
            cell_edit = 0;
            journey_values();
        }

        /// <summary>
        /// Fills the expense grid with one row per category and one column per weekday, 1 for
        /// Monday through 7 for Sunday, from a UNION query. Rows are matched to grid rows by
        /// category name; a result category with no matching grid row is dropped.
        /// </summary>
        private void expenses_fill()
        {
            // Only row 0, the "Detailed Expenses" row, has its day cells and total cell (column 8)
            // blanked before refilling.
            for (int Clearcolumn = 1; Clearcolumn <= 8; Clearcolumn++)
                DGVExpense.Rows[0].Cells[Clearcolumn].Value = null;

            DGVExpense.Rows[0].Cells[0].Value = "Detailed Expenses";
            // The range is read again from the pickers here, so this method produces the same
            // range even when called on its own.
            fm = Fromdatepicker.Value.ToString("dd/MM/yyyy");
            tm = Todatepicker.Value.AddDays(1).ToString("dd/MM/yyyy");
            // Runs before the query text is built, because supplier_contact_id is concatenated
            // into both halves of the UNION.
            getsuppliercontacttypeid();
            string show1 = string.Empty;
            if (rbCash.Checked)  //cash
            {
                // The first half of the UNION sums every other supplier's paid amounts under the
                // label 'Detailed Expenses', so the result lands in row 0. The second half lists
                // the supplier in supplier_contact_id by its expense category, taken from common_items header
                // 6.
                show1 = string.Format("select dt,'Detailed Expenses' as category, sum(amount) AS amount1,weekday(dt) AS date1 from (SELECT cvdate(cdbl(DateValue(P.PAYMENT_DATE))) AS dt, IIF(IIF(ISNULL(P.AMOUNT_PAID),0,P.AMOUNT_PAID) > 0, IIF(ISNULL(P.AMOUNT_PAID),0,P.AMOUNT_PAID), IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE))  AS amount,(select item_value from common_items where item_type_header_id=6 and id=E.expenditure_category_id) as category FROM ((EXPENDITURE AS E INNER JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID) INNER JOIN CONTACTS AS C ON E.SUPPLIER_CONTACT_ID = C.ID)  INNER JOIN COMMON_ITEMS AS I ON E.EXPENDITURE_CATEGORY_ID = I.ID  WHERE SUPPLIER_CONTACT_ID<>" + supplier_contact_id + "  and IIF(ISNULL(P.AMOUNT_PAID),0,P.AMOUNT_PAID) > 0 AND P.PAYMENT_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))) as a GROUP BY dt UNION ALL SELECT dt, category, sum(amount) AS amount1, weekday(dt) AS date1 FROM [select CVDATE(CDBL(DATEVALUE(datevalue(expenditure_date)))) as dt,(select item_value from common_items where item_type_header_id=6 and id=expenditure.expenditure_category_id) as category,amound_payble as amount from expenditure as expenditure where amound_payble>0 and expenditure_date between  DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and SUPPLIER_CONTACT_ID=" + supplier_contact_id + " ]. AS a GROUP BY dt, category", fm, tm);

            }
            else   // invoice
            {
                // Invoice mode dates expenses by expenditure date and uses a LEFT JOIN to
                // payments, so unpaid expenditures still count, with a null payable amount taken
                // as 0. The second half again lists supplier_contact_id per category, this time
                // without the amount > 0 filter.
                show1 = string.Format("select dt,'Detailed Expenses' as category, sum(amount) AS amount1,weekday(dt) AS date1 from (SELECT  cvdate(cdbl(DateValue(E.EXPENDITURE_DATE))) AS dt, IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE)  AS amount,(select item_value from common_items where item_type_header_id=6 and id=E.expenditure_category_id) as category FROM ((EXPENDITURE AS E LEFT JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID) INNER JOIN CONTACTS AS C ON E.SUPPLIER_CONTACT_ID = C.ID)  INNER JOIN COMMON_ITEMS AS I ON E.EXPENDITURE_CATEGORY_ID = I.ID  WHERE SUPPLIER_CONTACT_ID<>" + supplier_contact_id + " and E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))) as a GROUP BY dt UNION ALL SELECT dt, category, sum(amount) AS amount1, weekday(dt) AS date1 FROM [select CVDATE(CDBL(datevalue(expenditure_date))) as dt,(select item_value from common_items where item_type_header_id=6 and id=expenditure.expenditure_category_id) as category,amound_payble as amount from expenditure as expenditure where expenditure_date between  DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and SUPPLIER_CONTACT_ID=" + supplier_contact_id + "]. AS a GROUP BY dt, category", fm, tm);

            }
            OleDbDataAdapter da12 = new OleDbDataAdapter(show1, con);
            DataSet ds12 = new DataSet();
            da12.Fill(ds12);
            dt = ds12.Tables[0];
            // Result columns are 0 date, 1 category, 2 summed amount and 3 weekday number; each
            // result row is compared with every grid row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < DGVExpense.Rows.Count; j++)
                {
                    category_name = dt.Rows[i][1].ToString();
                    // Every grid row needs a Category value here, because calling ToString on a
                    // null value throws.
                    if (category_name == DGVExpense.Rows[j].Cells["Category"].Value.ToString())
                    {
                        if ("2" == dt.Rows[i][3].ToString())  //for mon
                        {
                            DGVExpense.Rows[j].Cells[1].Value = Convert.ToDouble(dt.Rows[i][2].ToString()).ToString("N2");
                        }
                        else
                            if ("3" == dt.Rows[i][3].ToString())  //for tue
                            {
                                DGVExpense.Rows[j].Cells[2].Value = Convert.ToDouble(dt.Rows[i][2].ToString()).ToString("N2");
                            }
                            else
                                if ("4" == dt.Rows[i][3].ToString())  //for wed
                                {
                                    DGVExpense.Rows[j].Cells[3].Value = Convert.ToDouble(dt.Rows[i][2].ToString()).ToString("N2");
                                }
                                else
                                    if ("5" == dt.Rows[i][3].ToString())  //for thur
                                    {
                                        DGVExpense.Rows[j].Cells[4].Value = Convert.ToDouble(dt.Rows[i][2].ToString()).ToString("N2");
                                    }
                                    else
                                        if ("6" == dt.Rows[i][3].ToString())  //for fri
                                        {
                                            DGVExpense.Rows[j].Cells[5].Value = Convert.ToDouble(dt.Rows[i][2].ToString()).ToString("N2");
                                        }
                                        else
                                            if ("7" == dt.Rows[i][3].ToString())  //for sat
                                            {
                                                DGVExpense.Rows[j].Cells[6].Value = Convert.ToDouble(dt.Rows[i][2].ToString()).ToString("N2");
                                            }
                                            else
                                                if ("1" == dt.Rows[i][3].ToString())  //for sun
                                                {
                                                    DGVExpense.Rows[j].Cells[7].Value = Convert.ToDouble(dt.Rows[i][2].ToString()).ToString("N2");
                                                }
                    }
                }
            }
        }

        private void total_expenses_amount()
        {
            txtTotal.Text = 0.00.ToString("N2");
            ExpSum = 0.0;
            for (int i = 0; i < DGVExpense.Rows.Count; i++)
            {
                expamount = Convert.ToDouble(DGVExpense.Rows[i].Cells[1].Value) + Convert.ToDouble(DGVExpense.Rows[i].Cells[2].Value) + Convert.ToDouble(DGVExpense.Rows[i].Cells[3].Value) + Convert.ToDouble(DGVExpense.Rows[i].Cells[4].Value) + Convert.ToDouble(DGVExpense.Rows[i].Cells[5].Value) + Convert.ToDouble(DGVExpense.Rows[i].Cells[6].Value) + Convert.ToDouble(DGVExpense.Rows[i].Cells[7].Value);
                if (expamount > 0)
                {
                    DGVExpense.Rows[i].Cells[8].Value = expamount;
                    ExpSum = ExpSum + Convert.ToDouble(DGVExpense.Rows[i].Cells[8].Value);
                }
                else
                {
                    DGVExpense.Rows[i].Cells[8].Value = null;
                }
                // Written on each pass, so after the last row it holds the full sum. With no grid
                // rows, txtTotal keeps the "0.00" set above and Weekly_Expenses_Amount is not
                // touched.
                Weekly_Expenses_Amount = txtTotal.Text = ExpSum.ToString("N2");
            }
        }

        private void Modification_ValueChanged(object sender, EventArgs e)
        {
            base.SetModified();
        }

        private void DGVExpense_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // An edited cell left blank is set to "0.00". Only the cell saved in
            // DGVExpense_CellBeginEdit is written, so a cell the code clears stays blank.
            // cell_edit set to 1 turns this off.
            if (e.RowIndex != -1 && cell_edit != 1 && e.RowIndex == Cell_RowIndex && e.ColumnIndex == Cell_ColumnIndex)
            {
                if (DGVExpense.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString().Trim() == "")
                    DGVExpense.Rows[Cell_RowIndex].Cells[Cell_ColumnIndex].Value = "0.00";
            }
            // For any data row, the grid returns to edit mode, and the current row's category name
            // and the click flag are stored in fields.
            if (e.RowIndex >= 0)
            {
                DGVExpense.BeginEdit(true);
                category_name = DGVExpense.CurrentRow.Cells[0].Value.ToString();
                datagrid_cell_click = 1;
            }
        }

        private void DGVExpense_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Committing the edit here makes DGVExpense_CellEndEdit run when focus leaves a cell.
            DGVExpense.EndEdit();
        }

        /// <summary>
        /// Saves the coordinates of the cell being edited. DGVExpense_CellValueChanged and
        /// DGVExpense_CellEndEdit act on these saved coordinates, not on the coordinates of their
        /// own event.
        /// </summary>
        private void DGVExpense_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            Cell_RowIndex = e.RowIndex;
            Cell_ColumnIndex = e.ColumnIndex;
        }

        private void DGVExpense_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The cell is rewritten as two-decimal text and all totals are rebuilt. An amount
                // that is not numeric, such as a lone ".", becomes "0.00", as a blank cell does;
                // a category name in column 0 stays as it is.
                DGVExpense.Rows[Cell_RowIndex].Cells[Cell_ColumnIndex].Value = Convert.ToDouble(DGVExpense.Rows[Cell_RowIndex].Cells[Cell_ColumnIndex].Value.ToString()).ToString("N2");
                total_expenses_amount();
            }
            catch (Exception)
            {
                if (Cell_ColumnIndex > 0)
                {
                    DGVExpense.Rows[Cell_RowIndex].Cells[Cell_ColumnIndex].Value = "0.00";
                    total_expenses_amount();
                }
            }
        }

        /// <summary>
        /// Copies each income box into the float fields t_m..t_su and t_weektotal, with a blank box
        /// giving 0. Text that is not numeric throws FormatException, which this method does not
        /// catch.
        /// </summary>
        public void Text_validations()
        {
            if (txtMon.Text == "")
                t_m = 0;
            else
                t_m = Convert.ToSingle(txtMon.Text);

            if (txtTues.Text == "")
                t_t = 0;
            else
                t_t = Convert.ToSingle(txtTues.Text);

            if (txtWed.Text == "")
                t_w = 0;
            else
                t_w = Convert.ToSingle(txtWed.Text);

            if (txtThurs.Text == "")
                t_th = 0;
            else
                t_th = Convert.ToSingle(txtThurs.Text);

            if (txtFri.Text == "")
                t_f = 0;
            else
                t_f = Convert.ToSingle(txtFri.Text);

            if (txtSat.Text == "")
                t_s = 0;
            else
                t_s = Convert.ToSingle(txtSat.Text);

            if (txtSun.Text == "")
                t_su = 0;
            else
                t_su = Convert.ToSingle(txtSun.Text);

            if (txtWeekTotal.Text == "")
                t_weektotal = 0;
            else
                t_weektotal = Convert.ToSingle(txtWeekTotal.Text);
        }
        /// <summary>
        /// On leaving the box, non-blank text is rewritten as two-decimal text, so "12.5" becomes
        /// "12.50". Weekly_Income_Total runs even when the box is blank. The value passes through a
        /// float, which holds about seven significant digits, and non-numeric text throws from
        /// Convert.ToSingle. The other six day boxes use the same pattern.
        /// </summary>
        private void txtMon_Leave(object sender, EventArgs e)
        {
            if (txtMon.Text != "")
            {
                txtMon.Text = Convert.ToSingle(txtMon.Text).ToString("N2");
            }
            Weekly_Income_Total();
        }

        private void txtTues_Leave(object sender, EventArgs e)
        {
            if (txtTues.Text != "")
            {
                txtTues.Text = Convert.ToSingle(txtTues.Text).ToString("N2");
            }
            Weekly_Income_Total();
        }

        private void txtWed_Leave(object sender, EventArgs e)
        {
            if (txtWed.Text != "")
            {
                txtWed.Text = Convert.ToSingle(txtWed.Text).ToString("N2");
            }
            Weekly_Income_Total();
        }

        private void txtThurs_Leave(object sender, EventArgs e)
        {
            if (txtThurs.Text != "")
            {
                txtThurs.Text = Convert.ToSingle(txtThurs.Text).ToString("N2");
            }
            Weekly_Income_Total();
        }

        private void txtFri_Leave(object sender, EventArgs e)
        {
            if (txtFri.Text != "")
            {
                txtFri.Text = Convert.ToSingle(txtFri.Text).ToString("N2");
            }
            Weekly_Income_Total();
        }

        private void txtSat_Leave(object sender, EventArgs e)
        {
            if (txtSat.Text != "")
            {
                txtSat.Text = Convert.ToSingle(txtSat.Text).ToString("N2");
            }
            Weekly_Income_Total();
        }

        private void txtSun_Leave(object sender, EventArgs e)
        {
            if (txtSun.Text != "")
            {
                txtSun.Text = Convert.ToSingle(txtSun.Text).ToString("N2");
            }
            Weekly_Income_Total();
        }

        /// <summary>
        /// datasave runs first, and the print goes ahead unless both the income and expense totals
        /// show exactly "0.00". The check compares text, so it relies on the N2 formatting written
        /// by the methods above.
        /// </summary>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            datasave();
            if (txtTotal_Income.Text == "0.00" && txtTotal.Text == "0.00")
            {
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(this, Datanotavailable, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                MessageBoxManager.Unregister();
            }
            else
            {
                // The figures are copied into fields before OnDoActionType raises the print
                // action. End_date is the To date itself, and End_date1 is one day later, matching
                // tm.
                static_variables();
                Quick_Screen_Status = 1;
                begin_date = Fromdatepicker.Value.ToString("dd/MM/yyyy");
                End_date = Todatepicker.Value.ToString("dd/MM/yyyy");
                End_date1 = Todatepicker.Value.AddDays(1).ToString("dd/MM/yyyy");
                OnDoActionType(UIControlFactory.ActionType.Print);
            }
        }

        /// <summary>
        /// Copies the displayed figures into fields for the print path, overwriting mon1..sun1 with
        /// the formatted box text. Only row 0 of the expense grid is copied, day columns 1 through
        /// 7 plus its total in column 8. A null total, which total_expenses_amount leaves for a
        /// non-positive row, becomes "0.00". addnote then loads the week's note into Add_Note.
        /// </summary>
        private void static_variables()
        {
            mon1 = txtMonday.Text;
            tue1 = txtTuesday.Text;
            wed1 = txtWednesday.Text;
            thu1 = txtThursday.Text;
            fri1 = txtFriday.Text;
            sat1 = txtSaturday.Text;
            sun1 = txtSunday.Text;
            total1 = txtWeekTotal.Text;
            Weekly_Detailed_Total1 = txtTotal_Income.Text;
            Weekly_Inc_Total_Report = txtWeeklyIncTotal.Text;
            me = Convert.ToString(DGVExpense.Rows[0].Cells[1].Value);
            te = Convert.ToString(DGVExpense.Rows[0].Cells[2].Value);
            we = Convert.ToString(DGVExpense.Rows[0].Cells[3].Value);
            the = Convert.ToString(DGVExpense.Rows[0].Cells[4].Value);
            fe = Convert.ToString(DGVExpense.Rows[0].Cells[5].Value);
            se = Convert.ToString(DGVExpense.Rows[0].Cells[6].Value);
            sue = Convert.ToString(DGVExpense.Rows[0].Cells[7].Value);
            if (DGVExpense.Rows[0].Cells[8].Value != null)
            {
                totalexp = Convert.ToDouble(DGVExpense.Rows[0].Cells[8].Value.ToString()).ToString("N2");
            }
            else
            {
                totalexp = "0.00";
            }
            addnote();
        }

        /// <summary>
        /// Selects the whole text on click, so typing replaces the amount instead of inserting into
        /// it. The other day boxes have the same handler.
        /// </summary>
        private void txtSun_MouseClick(object sender, MouseEventArgs e)
        {
            txtSun.SelectionStart = 0;
            txtSun.SelectionLength = txtSun.TextLength;
        }

        private void txtMon_MouseClick(object sender, MouseEventArgs e)
        {
            txtMon.SelectionStart = 0;
            txtMon.SelectionLength = txtMon.TextLength;
        }

        private void txtTues_MouseClick(object sender, MouseEventArgs e)
        {
            txtTues.SelectionStart = 0;
            txtTues.SelectionLength = txtTues.TextLength;
        }

        private void txtWed_MouseClick(object sender, MouseEventArgs e)
        {
            txtWed.SelectionStart = 0;
            txtWed.SelectionLength = txtWed.TextLength;
        }

        private void txtThurs_MouseClick(object sender, MouseEventArgs e)
        {
            txtThurs.SelectionStart = 0;
            txtThurs.SelectionLength = txtThurs.TextLength;
        }

        private void txtFri_MouseClick(object sender, MouseEventArgs e)
        {
            txtFri.SelectionStart = 0;
            txtFri.SelectionLength = txtFri.TextLength;
        }

        private void txtSat_MouseClick(object sender, MouseEventArgs e)
        {
            txtSat.SelectionStart = 0;
            txtSat.SelectionLength = txtSat.TextLength;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // The queries in display_values read rbCash.Checked, not Cash; Cash is set here only
            // for code that reads the field.
            Cash = 1;// cash
            display_values();
        }

        private void rbCash_CheckedChanged(object sender, EventArgs e)
        {
            Cash = 0; //unpaid
            display_values();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The AddCategory dialog is modal, and its static NewCategory is read after it closes. A
        /// non-empty name is appended as a new grid row with blank day cells. Any exception is
        /// swallowed, leaving the grid as it was at that point.
        /// </summary>
        private void lblAddCategory_Click(object sender, EventArgs e)
        {
            try
            {
                AddCategory add = new AddCategory();
                add.ShowDialog();
                if (AddCategory.NewCategory != string.Empty)
                {
                    DGVExpense.Rows.Add();
                    int count = DGVExpense.Rows.Count;
                    DGVExpense.Rows[count - 1].Cells[0].Value = AddCategory.NewCategory;
                }
            }
            catch (Exception)
            {
            }
        }

        private void lblAddNote_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // from and to are set to short date strings before the AddNote dialog opens.
            from = Fromdatepicker.Value.ToShortDateString();
            to = Todatepicker.Value.ToShortDateString();
            AddNote Add = new AddNote();
            Add.ShowDialog();
        }


        /// <summary>
        /// Returns the note stored for the week whose begin and end dates match the pickers, and
        /// also keeps it in Add_Note. The con field is replaced with a new connection, so later
        /// queries use that connection. When no note row exists, reading Rows[0] throws, and the
        /// catch returns an empty string.
        /// </summary>
        public string addnote()
        {
            try
            {
                GetStartUpPath();
                con = new OleDbConnection(cstr.ToString());

                // The pickers' DateTime values are placed into the SQL text with default
                // formatting, then compared by date value, so times of day do not affect the
                // match.
                string fillcategory1 = string.Format(@"select Reminder_Note from Note_Reminder where cvdate(cdbl(datevalue(Week_Begin)))=cvdate(cdbl(datevalue('{0}'))) and cvdate(cdbl(datevalue(Week_End)))=cvdate(cdbl(datevalue('{1}')))", Fromdatepicker.Value, Todatepicker.Value);
                OleDbDataAdapter da12 = new OleDbDataAdapter(fillcategory1, con);
                DataSet ds12 = new DataSet();
                da12.Fill(ds12, "a");
                Add_Note = ds12.Tables[0].Rows[0][0].ToString();
                return Add_Note;
            }
            catch (Exception)
            {
                Add_Note = string.Empty;
                return Add_Note;
            }
        }

        private void DGVExpense_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Sets the same click flag that DGVExpense_CellValueChanged sets.
            datagrid_cell_click = 1;
        }

        private void lblSubmittoAccountant_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ClearFields();
            base.OnChangeControlTypeEvent(UIControlFactory.ControlType.SubmittoAccountant, CommonUtilities.Mode.Read);
        }

        private void btnyearPrint_Click(object sender, EventArgs e)
        {
            // datasave runs before ClearFields, while the screen still holds the values; the view
            // then switches to SubmittoAcc in read mode.
            datasave();
            ClearFields();
            base.OnChangeControlTypeEvent(UIControlFactory.ControlType.SubmittoAcc, CommonUtilities.Mode.Read);
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BuyClass1 buy = new BuyClass1();
            buy.buy();
        }

        private void lblAddCategory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void DGVExpense_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void llbEditCategory_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
    }
}

/*
 * Sets the starting values of the screen's static fields, which every QuickInputScreen instance
 * shares: numeric counters start at zero, text fields at an empty string and amount fields at zero
 * written as a two-decimal number.
 */
using System.Windows.Forms;
using EvmeNia.CompoundControls;
using System.Data.SqlClient;

namespace EvmeNia.CompoundControls
{
    public partial class QuickInputScreen : EvmeNia.Common.CompoundControls.BaseControl
    {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so a value
        /// one screen later writes stays visible to every other screen.
        /// </summary>
        static QuickInputScreen()
        {
            Cash = 0;

            #region Daily Income and Expenses variable

            m1 = 0;
            tu1 = 0;
            w1 = 0;
            th1 = 0;
            f1 = 0;
            s1 = 0;
            su1 = 0;

            #endregion

            Add_Note = string.Empty;

            #region Local Variable

            Quick_Screen_Status = 0;
            begin_date = string.Empty;
            End_date = string.Empty;
            End_date1 = string.Empty;
            Weekly_Expenses_Amount = string.Empty;
            Weekly_Inc_Total_Report = string.Empty;

            #endregion

            #region Daily Income and Expenses variable

            // "N2" follows the current culture's separators, so this text is "0.00" under en-US
            // but may be "0,00" elsewhere.
            me = 0d.ToString("N2");
            te = 0d.ToString("N2");
            we = 0d.ToString("N2");
            the = 0d.ToString("N2");
            fe = 0d.ToString("N2");
            se = 0d.ToString("N2");
            sue = 0d.ToString("N2");
            totalexp = 0d.ToString("N2");

            #endregion

            #region Weekly Detailed Report Variable

            Weekly_Detailed_Total = string.Empty;
            Weekly_Detailed_Total1 = string.Empty;
            Weekly_DetailedExp_Total = string.Empty;
            mon1 = 0d.ToString("N2");
            tue1 = 0d.ToString("N2");
            wed1 = 0d.ToString("N2");
            thu1 = 0d.ToString("N2");
            fri1 = 0d.ToString("N2");
            sat1 = 0d.ToString("N2");
            sun1 = 0d.ToString("N2");
            total1 = 0d.ToString("N2");

            #endregion
        }
    }
}

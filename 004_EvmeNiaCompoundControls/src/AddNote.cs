using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// The note kept for one week of the quick input sheet. The week is the one the sheet showed
    /// when the dialog was opened (QuickInputScreen.from and QuickInputScreen.to); the note is
    /// stored in NOTE_REMINDER, one row per week, where the sheet's weekly report reads it.
    /// </summary>
    public partial class AddNote : Form
    {
        private const string WeekCondition = " where cvdate(cdbl(datevalue(Week_Begin)))=cvdate(cdbl(datevalue(?))) and cvdate(cdbl(datevalue(Week_End)))=cvdate(cdbl(datevalue(?)))";

        public AddNote()
        {
            InitializeComponent();
        }

        private OleDbConnection GetConnection()
        {
            string strStartupPath = Application.StartupPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];
            return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strStartupPath + @"\evmenia.mdb;Jet OLEDB:Database Password=<db-password>");
        }

        private void AddNote_Load(object sender, EventArgs e)
        {
            lblWeek.Text = QuickInputScreen.from + " - " + QuickInputScreen.to;
            using (OleDbConnection con = GetConnection())
            {
                OleDbCommand select = new OleDbCommand("select Reminder_Note from Note_Reminder" + WeekCondition, con);
                select.Parameters.AddWithValue("@WeekBegin", QuickInputScreen.from);
                select.Parameters.AddWithValue("@WeekEnd", QuickInputScreen.to);
                con.Open();
                txtNote.Text = Convert.ToString(select.ExecuteScalar());
            }
        }

        /// <summary>
        /// Replaces the week's note; a week with no row yet gets one.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            using (OleDbConnection con = GetConnection())
            {
                con.Open();
                OleDbCommand update = new OleDbCommand("update Note_Reminder set Reminder_Note=?" + WeekCondition, con);
                update.Parameters.AddWithValue("@Note", txtNote.Text);
                update.Parameters.AddWithValue("@WeekBegin", QuickInputScreen.from);
                update.Parameters.AddWithValue("@WeekEnd", QuickInputScreen.to);
                if (update.ExecuteNonQuery() == 0)
                {
                    OleDbCommand insert = new OleDbCommand("insert into Note_Reminder(Week_Begin,Week_End,Reminder_Note) values(?,?,?)", con);
                    insert.Parameters.Add("@WeekBegin", OleDbType.Date).Value = Convert.ToDateTime(QuickInputScreen.from);
                    insert.Parameters.Add("@WeekEnd", OleDbType.Date).Value = Convert.ToDateTime(QuickInputScreen.to);
                    insert.Parameters.Add("@Note", OleDbType.VarChar).Value = txtNote.Text;
                    insert.ExecuteNonQuery();
                }
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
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
        private readonly DateTime m_WeekBegin = Convert.ToDateTime(QuickInputScreen.from);
        private readonly DateTime m_WeekEnd = Convert.ToDateTime(QuickInputScreen.to);

        public AddNote()
        {
            InitializeComponent();
        }

        private OleDbConnection GetConnection()
        {
            string strStartupPath = Application.StartupPath.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];
            return new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strStartupPath + @"\evmenia.mdb;Jet OLEDB:Database Password=<db-password>");
        }

        /// <summary>
        /// A command with its values bound in order.
        /// </summary>
        private static OleDbCommand GetCommand(OleDbConnection con, string sql, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, con);
            foreach (object value in values)
                command.Parameters.AddWithValue("?", value);
            return command;
        }

        private void AddNote_Load(object sender, EventArgs e)
        {
            lblWeek.Text = QuickInputScreen.from + " - " + QuickInputScreen.to;
            using (OleDbConnection con = GetConnection())
            {
                con.Open();
                txtNote.Text = Convert.ToString(GetCommand(con, "select Reminder_Note from Note_Reminder" + WeekCondition, m_WeekBegin, m_WeekEnd).ExecuteScalar());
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
                if (GetCommand(con, "update Note_Reminder set Reminder_Note=?" + WeekCondition, txtNote.Text, m_WeekBegin, m_WeekEnd).ExecuteNonQuery() == 0)
                    GetCommand(con, "insert into Note_Reminder(Week_Begin,Week_End,Reminder_Note) values(?,?,?)", m_WeekBegin, m_WeekEnd, txtNote.Text).ExecuteNonQuery();
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

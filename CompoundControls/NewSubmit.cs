/*
 * Loads accountant records from an Access database through OLE DB and shows each as one row of
 * tlpMain: a cell with name, address and URL, a "registered with" button and an "apply to join"
 * button. Both buttons carry the record's id in Tag. After confirmation, either button runs
 * Update_Status, which gives that id status 1 and every other row status 0 and then rebuilds the
 * list by the search path. The apply button also looks up the accountant's email and sends a mail.
 * GetStart supplies the connection string for every query, and most methods open their own
 * connection, while ds from the first load is also checked by later handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net;
using System.Net.Mail;

namespace EvmeNia.CompoundControls
{
    public partial class NewSubmit : Form
    {
        /// <summary>
        /// Reassigned by app_Click and Update_Status, so it holds only the command built most
        /// recently.
        /// </summary>
        OleDbCommand odbcmd;
        /// <summary>
        /// Created in Form1_Load and used again by Default_Accountant; the other methods build
        /// their own connections.
        /// </summary>
        OleDbConnection cn;
        /// <summary>
        /// Static, so every instance shares it, and every GetStart call overwrites it.
        /// </summary>
        public static string cstr;
        DataTable dt;
        /// <summary>
        /// ds holds the load result (Name 0, Address 1, URL 2, Accountant_Status 3, id 4); ds1
        /// holds the latest search result with a different column order; ds3 holds the row read
        /// back after a status change.
        /// </summary>
        DataSet ds, ds1, ds3;

        /// <summary>
        /// addRow fills these arrays again for each record, so after loading they hold the controls
        /// of the last record only.
        /// </summary>
        private Label[] heading = new Label[4];
        private Label[] address = new Label[4];
        private LinkLabel[] link = new LinkLabel[4];
        private Button[] reg_click = new Button[4];
        private Button[] app_click = new Button[4];
        private PictureBox[] logo = new PictureBox[4];

        public NewSubmit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form loads, as wired in the designer; it builds one row per record in
        /// Accountant_Details.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string conn = GetStart();
            cn = new OleDbConnection(conn);
            dt = new DataTable();
            // Each part is wrapped in IIF(ISNULL(...)) because + with a Null gives Null in Access
            // SQL, which would blank the whole Address. For example, Address1 "1 Main St" with a
            // null Address2 gives "1 Main St," followed by a newline. The C# "\n" puts a real
            // newline character into the text.
            string query = "select Name,(IIF(ISNULL(Address1),'',Address1)+ ',' + IIF(ISNULL(Address2),'',Address2) +'\n' + IIF(ISNULL(Address3),'',Address3) +',' + IIF(ISNULL(Address4),'',Address4) +'\n' + IIF(ISNULL(Country),'',Country) +',' + IIF(ISNULL(PostCode),'',PostCode)+'\n' + IIF(ISNULL(Email),'',Email)) AS Address,URL,Accountant_Status,id from Accountant_Details";
            OleDbDataAdapter adapter = new OleDbDataAdapter(query, cn);
            ds = new DataSet("Accountant_Details");
            // The adapter opens cn for the fill and closes it again, because cn is closed when
            // Fill is called.
            adapter.Fill(ds, "Accountant_Details");
            dt = ds.Tables["Accountant_Details"];

            // Record i goes into row i of tlpMain, so row positions follow the table order.
            for (int i = 0; i < ds.Tables[0].Rows.Count ; i ++)
            {
                addRow(i);
            }
        }

        /// <summary>
        /// Builds three single-column panels for the record at rowIndex in ds and places them in
        /// columns 0, 1 and 2 of that row. The column indexes read below follow the SELECT order in
        /// Form1_Load.
        /// </summary>
        private void addRow(int rowIndex)
        {
            
            TableLayoutPanel go = new TableLayoutPanel();
            TableLayoutPanel log = new TableLayoutPanel();
            TableLayoutPanel but = new TableLayoutPanel();
            TableLayoutPanel periofdrec = new TableLayoutPanel();

            tlpMain.ColumnCount = 3;
            tlpMain.RowCount = 4;
            tlpMain.AutoSize = true;
            go.Width = 200;
            go.ColumnCount = 1;
            go.RowCount = 3;
            go.Height = 100;
            log.Width = 200;
            log.ColumnCount = 1;
            log.RowCount = 3;
            log.Height = 100;
            but.Width = 200;
            but.ColumnCount = 1;
            but.RowCount = 3;
            but.Height = 100;

            // Four copies of each control are made with the same text, but only heading, address
            // and link at index 0, reg_click at index 1 and app_click at index 2 are placed below.
            for (int i = 0; i < 4; i++)
            {
                heading[i] = new Label();
                // Column 0 is Name, 1 is the joined Address and 2 is URL.
                heading[i].Text = ds.Tables[0].Rows[rowIndex][0].ToString();
                heading[i].Font = new Font("Tahoma", 8, FontStyle.Bold);
                heading[i].Width = 400;
                address[i] = new Label();
                address[i].Text = ds.Tables[0].Rows[rowIndex][1].ToString();
                address[i].Width = 500;
                address[i].Height = 60;
                link[i] = new LinkLabel();
                link[i].Text = ds.Tables[0].Rows[rowIndex][2].ToString();
                link[i].Width = 200;
                reg_click[i] = new Button();
                reg_click[i].Text = "I am registered with " + ds.Tables[0].Rows[rowIndex][0].ToString();
                reg_click[i].Width = 180;
                reg_click[i].Height = 60;
                app_click[i] = new Button();
                app_click[i].Text = "Apply to join " + ds.Tables[0].Rows[rowIndex][0].ToString();
                app_click[i].Width = 180;
                app_click[i].Height = 60;
            }

            // height selects the copy to place: 0 for the text cell, 1 for the register button and
            // 2 for the apply button.
            int height = 0;
            go.Controls.Add(heading[height], 0, 0);
            go.Controls.Add(address[height], 0, 1);
            go.Controls.Add(link[height], 0, 2);

            height = 1;
            log.Controls.Add(reg_click[height], 0, 0);
            // Each button carries its accountant's id, which the Click handlers act on.
            reg_click[height].Tag = ds.Tables[0].Rows[rowIndex][4];
            reg_click[height].Click += new EventHandler(reg_Click);

            height = 2;
            but.Controls.Add(app_click[height], 0, 0);
            // Column 4 is id in the load query, the same value given to the register button.
            app_click[height].Tag = ds.Tables[0].Rows[rowIndex][4];
            app_click[height].Click += new EventHandler(app_Click);

            tlpMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tlpMain.BackColor = Color.LightBlue;
            tlpMain.Controls.Add(go, 0, rowIndex);
            tlpMain.Controls.Add(log, 1, rowIndex);
            tlpMain.Controls.Add(but, 2, rowIndex);
            this.Controls.Add(tlpMain);
        }

        /// <summary>
        /// Asks for confirmation; on OK the id stored in the clicked button's Tag goes to
        /// Update_Status, and Cancel changes nothing.
        /// </summary>
        private void reg_Click(object sender, EventArgs e)
        {
            DialogResult msg = MessageBox.Show(this, "Are you sure you want to select this accountant?", "EvmeNia", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (msg == DialogResult.OK)
            {
                this.Update_Status(((Button)sender).Tag);
            }

        }
        
        /// <summary>
        /// Changes the status as reg_Click does, then reads the accountant's email by id and mails
        /// it. Update_Status rebuilds the list first, but sender still holds the clicked button and
        /// its Tag.
        /// </summary>
        private void app_Click(object sender, EventArgs e)
        {
            DialogResult msg = MessageBox.Show(this, "Are you sure you want to select this accountant?", "EvmeNia", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (msg == DialogResult.OK)
            {
                this.Update_Status(((Button)sender).Tag);
                try
                {
                    string mail = string.Empty;
                    string name = string.Empty;
                    // This check uses ds from the first load, not the current search result.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                            string query = "select Email,Name from Accountant_Details where id=?";
                            string conn = GetStart();
                            OleDbConnection cons = new OleDbConnection(conn);
                            odbcmd = new OleDbCommand(query, cons);
                            // The single ? is bound to the clicked button's Tag, which is the
                            // accountant's id.
                            odbcmd.Parameters.AddWithValue("?", ((Button)sender).Tag);
                            if (cons.State == ConnectionState.Closed)
                            {
                                cons.Open();
                            }
                            OleDbDataReader read = odbcmd.ExecuteReader();
                            // Only the first matching row is read. With no row, or with a null
                            // Email (DBNull gives "" from ToString), mail stays empty and the
                            // "does not exist" message is shown.
                            if (read.Read())
                            {
                                mail = read[0].ToString();
                                name = read[1].ToString();
                            }
                    }
                    if (mail != string.Empty)
                    {
                        try
                        {
                            string subject = "New business lead";
                            string Body = "Hi.....";
                            sendMail(mail, Body, subject);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Mail id does not exist for this Accountant");
                    }
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }
            }
        }

        /// <summary>
        /// Builds an HTML-bodied message from a fixed sender and signs in with that address and the
        /// password stored under the BusinessLeadMailPassword app setting. It sends through
        /// SmtpClient and shows either a success box or the exception message. Errors are handled
        /// here, so callers see no exception from the send.
        /// </summary>
        protected void sendMail(string email, string Body, string Sub)
        {
            try
            {
                System.Net.Mail.MailMessage Msg = new System.Net.Mail.MailMessage();
                Msg.Body = Body;
                Msg.IsBodyHtml = true;
                Msg.From = new System.Net.Mail.MailAddress("noreply@evmenia.example", "EvmeNia");
                // MailAddress throws FormatException for a malformed address, and the catch below
                // shows that message.
                Msg.To.Add(new System.Net.Mail.MailAddress(email));
                Msg.Subject = Sub;
                SmtpClient smtpclient = new SmtpClient("mail.evmenia.example");
                smtpclient.Credentials = new NetworkCredential("noreply@evmenia.example", System.Configuration.ConfigurationManager.AppSettings["BusinessLeadMailPassword"]);
                smtpclient.Send(Msg);
                MessageBox.Show("Mail sent successfully", "EvmeNia");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns a Jet 4.0 OLE DB connection string for evmenia.mdb with its database password.
        /// The callers build the string again each time they need a connection.
        /// </summary>
        public string GetStart()
        {
            string exeName = System.Windows.Forms.Application.StartupPath;
            // The part before the first "\bin" is used as the folder. For example,
            // "C:\App\bin\Debug" gives "C:\App\evmenia.mdb". A path without "\bin" is used whole.
            // Each call also overwrites the static cstr.
            string path = exeName.Split(new string[] { "\\bin" }, StringSplitOptions.None)[0];
            path = path + @"\evmenia.mdb";
            cstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Jet OLEDB:Database Password=<db-password>";
            return cstr;
        }

        /// <summary>
        /// Both the cell controls and the row styles are cleared before rebuilding, so rows from
        /// the previous list do not stay under fewer results. The column styles are kept.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            tlpMain.Controls.Clear();
            tlpMain.RowStyles.Clear();
            search();
        }

        /// <summary>
        /// Fills ds1 with the records matching txtSearch and adds one row per record through
        /// SearchRow. Any exception is caught with no message, which leaves tlpMain as
        /// btnSearch_Click cleared it.
        /// </summary>
        public void search()
        {
            try
            {
                string constr = GetStart();
                OleDbConnection cons = new OleDbConnection(constr);
                // The text is wrapped in % wildcards, so "smith" gives "%smith%". An empty box
                // gives "%%", which matches any non-null value.
                string vchnmae = "%" + txtSearch.Text + "%";
                // Eight identical groups of ten OR'd LIKE tests are joined by AND. Since every
                // placeholder gets the same value, a row matches when any one of the ten columns
                // contains the text. Result columns are id 0, Name 1, Address 2, URL 3,
                // Description 4, registered_with 5, apply_to_join 6 and Accountant_Status 7.
                string squery = "select id,Name,(IIF(ISNULL(Address1),'',Address1)+ ',' + IIF(ISNULL(Address2),'',Address2) +'\n' + IIF(ISNULL(Address3),'',Address3) +',' + IIF(ISNULL(Address4),'',Address4) +'\n' + IIF(ISNULL(Country),'',Country) +',' + IIF(ISNULL(PostCode),'',PostCode)+'\n' + IIF(ISNULL(Email),'',Email)) AS Address,URL,Description,'I AM REGISTERED WITH '+  Name as registered_with,'APPLY TO JOIN '+  Name as apply_to_join,Accountant_Status from ACCOUNTANT_DETAILS where (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?) AND (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?) AND (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?)AND (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?) AND (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?) AND (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?) AND (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?) AND (Name Like ? or Address1 Like ? or Address2 Like ? or Address3 Like ? or Address4 Like ? or Country Like ? or PostCode Like ? or Description Like ? or Email Like ? or URL Like ?)";
                OleDbCommand scmd = new OleDbCommand(squery, cons);
                // OLE DB binds ? by position, so exactly 80 values are added: 8 groups of 10
                // placeholders.
                for (int n = 0; n < 80; n++)
                {
                    scmd.Parameters.AddWithValue("?", vchnmae);
                }
                OleDbDataAdapter adapters = new OleDbDataAdapter(scmd);
                ds1 = new DataSet();
                // Fill opens cons for the query and closes it again, because it is closed when
                // Fill is called.
                adapters.Fill(ds1);
                for (int i = 0; i < ds1.Tables[0].Rows.Count ; i ++)
                {
                    SearchRow(i);
                }
            }
            catch (Exception)
            {

            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the row for record rowIndex of ds1 as addRow does, with three differences. It
        /// uses the search column order, hides both buttons for the record with status "1", and
        /// colours the text cell green at width 400.
        /// </summary>
        private void SearchRow(int rowIndex)
        {
            TableLayoutPanel go = new TableLayoutPanel();
            TableLayoutPanel log = new TableLayoutPanel();
            TableLayoutPanel but = new TableLayoutPanel();
            TableLayoutPanel periofdrec = new TableLayoutPanel();

            tlpMain.ColumnCount = 3;
            tlpMain.RowCount = 4;
            tlpMain.AutoSize = true;
            go.Width = 200;
            go.ColumnCount = 1;
            go.RowCount = 3;
            go.Height = 100;
            log.Width = 200;
            log.ColumnCount = 1;
            log.RowCount = 3;
            log.Height = 100;
            but.Width = 200;
            but.ColumnCount = 1;
            but.RowCount = 3;
            but.Height = 100;

            // These local arrays hide the fields of the same names, so the fields keep what addRow
            // last stored.
            Label[] heading = new Label[4];
            Label[] address = new Label[4];
            LinkLabel[] link = new LinkLabel[4];
            Button[] reg_click = new Button[4];
            Button[] app_click = new Button[4];

            for (int i = 0; i < 4; i++)
            {
                heading[i] = new Label();
                heading[i].Text = ds1.Tables[0].Rows[rowIndex][1].ToString();
                heading[i].Font = new Font("Tahoma", 8, FontStyle.Bold);
                heading[i].Width = 400;
                address[i] = new Label();
                address[i].Text = ds1.Tables[0].Rows[rowIndex][2].ToString();
                address[i].Width = 500;
                address[i].Height = 60;
                link[i] = new LinkLabel();
                link[i].Text = ds1.Tables[0].Rows[rowIndex][3].ToString();
                link[i].Width = 200;
                reg_click[i] = new Button();
                reg_click[i].Text = "I am registered with " + ds1.Tables[0].Rows[rowIndex][1].ToString();
                reg_click[i].Width = 180;
                reg_click[i].Height = 60;
                app_click[i] = new Button();
                app_click[i].Text = "Apply to join " + ds1.Tables[0].Rows[rowIndex][1].ToString();
                app_click[i].Width = 180;
                app_click[i].Height = 60;

                // Status is compared as text with "1", the value Update_Status writes for the
                // chosen accountant. Both buttons of that record are hidden.
                if (ds1.Tables[0].Rows[rowIndex][7].ToString() == "1")
                {
                    reg_click[i].Visible = false;
                    app_click[i].Visible = false;
                }
            }

            int height = 0;
            go.Controls.Add(heading[height], 0, 0);
            go.Controls.Add(address[height], 0, 1);
            go.Controls.Add(link[height], 0, 2);
            go.BackColor = Color.Green;

            height = 1;
            log.Controls.Add(reg_click[height], 0, 0);
            // Column 0 is id in the search query.
            reg_click[height].Tag = ds1.Tables[0].Rows[rowIndex][0];
            reg_click[height].Click += new EventHandler(reg_Click);
            height = 2;
            but.Controls.Add(app_click[height], 0, 0);
            app_click[height].Tag = ds1.Tables[0].Rows[rowIndex][0];
            app_click[height].Click += new EventHandler(app_Click);

            tlpMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tlpMain.BackColor = Color.LightBlue;
            tlpMain.Controls.Add(go, 0, rowIndex);
            tlpMain.Controls.Add(log, 1, rowIndex);
            tlpMain.Controls.Add(but, 2, rowIndex);
            go.Width = 400;
            this.Controls.Add(tlpMain);
        }

        /// <summary>
        /// Reads the id of the first record with status 1, then fills a local DataSet with that
        /// record through cn. If no record has status 1, acc_id stays DBNull, ID=? matches no row
        /// and the fill is empty. Any exception is caught with no message.
        /// </summary>
        public void Default_Accountant()
        {
            try
            {
                object acc_id = DBNull.Value;
                string abc = "select id from Accountant_Details where Accountant_Status=1";
                string con = GetStart();
                OleDbConnection cons = new OleDbConnection(con);
                OleDbCommand cmd = new OleDbCommand(abc, cons);
                if (cons.State == ConnectionState.Closed)
                {
                    cons.Open();
                }
                OleDbDataReader read = cmd.ExecuteReader();
                if (read.Read())
                {
                    acc_id = read[0];
                }
                string query = "select * from Accountant_Details where ID=?";
                // Uses the cn field from Form1_Load, not cons; the adapter opens and closes it for
                // the fill.
                OleDbCommand qcmd = new OleDbCommand(query, cn);
                qcmd.Parameters.AddWithValue("?", acc_id);
                OleDbDataAdapter adapter = new OleDbDataAdapter(qcmd);
                DataSet ds2 = new DataSet();
                adapter.Fill(ds2, "Accountant_Details");
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Makes the accountant with this id yours (status 1) and every other one not (status 0).
        /// </summary>
        public void Update_Status(object id)
        {
            // Nothing is changed when no accountants were loaded.
            if (this.ds.Tables[0].Rows.Count > 0)
            {
                // Status 0 is written to every other row first and status 1 to this id second.
                // Together they leave status 1 only on rows with this id.
                string query = "update Accountant_Details set Accountant_Status=0 where id<>?";
                string con = GetStart();
                OleDbConnection cons = new OleDbConnection(con);
                odbcmd = new OleDbCommand(query, cons);
                odbcmd.Parameters.AddWithValue("?", id);
                if (cons.State == ConnectionState.Closed)
                {
                    cons.Open();
                }
                odbcmd.ExecuteNonQuery();

                string query1 = "update Accountant_Details set Accountant_Status=1 where id=?";
                string con1 = GetStart();
                // A second connection is made here; odbcmd1 and the read-back query below both use
                // it.
                cons = new OleDbConnection(con1);
                OleDbCommand odbcmd1 = new OleDbCommand(query1, cons);
                odbcmd1.Parameters.AddWithValue("?", id);
                if (cons.State == ConnectionState.Closed)
                {
                    cons.Open();
                }
                odbcmd1.ExecuteNonQuery();

                // Reads back the row just set; ds3 is empty when no row has this id.
                string query2 = "select * from Accountant_Details where accountant_status=1 and ID=?";
                OleDbCommand odbcmd2 = new OleDbCommand(query2, cons);
                odbcmd2.Parameters.AddWithValue("?", id);
                OleDbDataAdapter adapter = new OleDbDataAdapter(odbcmd2);
                ds3 = new DataSet();
                adapter.Fill(ds3, "Accountant_Details");
                // The list is shown again: the buttons of the accountant now yours are hidden.
                btnSearch_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Closes the list with Yes: Accountant Management, which opened it, opens the accountant
        /// form.
        /// </summary>
        private void llbAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }
    }
}

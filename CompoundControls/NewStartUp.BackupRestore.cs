/*
 * Runs the start-up screen's hover effects, link blinking, activation dialog, help and feedback
 * launches, navigation to other screens, and backup and restore of the evmenia.mdb database.
 * Backup copies the database from the registry install folder to a file the user picks. Restore
 * checks the chosen file's tables and version, copies it over the start-up folder database, and
 * then applies patches. Restore, Activation_Key and GetStartUpPath share the mdb, cstr, con,
 * odbcmd and dr fields. GetStartUpPath resets mdb and cstr to the start-up database, so whichever
 * of them runs last decides which file cstr points at.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using System.Data.OleDb;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.Threading;

namespace EvmeNia.CompoundControls
{
    public partial class NewStartUp : BaseControl
    {
        // **********************************************************
        // Start mouse event handlers
        // ***
        // MouseLeave event handler for NewStartUp Control sub menu items.
        // This method restores the item's colour and the default
        // menu images and stops the blink timer.
        private void SubMenuItem_MouseLeave(object sender, EventArgs e)
        {
            // m_CurrentSubMenuItem is null when no item is highlighted, so a repeated leave event
            // does nothing.
            if (null != m_CurrentSubMenuItem)
            {
                // The saved colour is looked up by the control's Name, so each sub menu item needs
                // an entry under its own name in m_StaticControlColorList.
                m_CurrentSubMenuItem.ForeColor = m_StaticControlColorList[m_CurrentSubMenuItem.Name];

                // Clearing the current item here stops the blink timer from recolouring an item
                // the pointer has left.
                m_CurrentSubMenuItem = null;


                // Every menu picture is reset, not only the one that was hovered, so no picture
                // keeps a highlighted image.
                pctAddJourney.BackgroundImage = GetResource("EVMENIA_ADD_JOURNEY_MENU_ITEM") as Bitmap;
                pctViewJourneys.BackgroundImage = GetResource("EVMENIA_VIEW_JOURNEY_MENU_ITEM") as Bitmap;
                pctReceivePayments.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS_MENU_ITEM") as Bitmap;
                pctViewPayments.BackgroundImage = GetResource("EVMENIA_VIEW_PAYMENTS_MENU_ITEM") as Bitmap;
                pctAddExpenses.BackgroundImage = GetResource("EVMENIA_ADD_EXPENSES_MENU_ITEM") as Bitmap;
                pctViewExpenses.BackgroundImage = GetResource("EVMENIA_VIEW_EXPENSES_MENU_ITEM") as Bitmap;
                pctPayBills.BackgroundImage = GetResource("EVMENIA_PAY_BILLS_MENU_ITEM") as Bitmap;
                pctClientReport.BackgroundImage = GetResource("EVMENIA_CLIENT_REPORTS_MENU_ITEM") as Bitmap;
                pctIncomeExpensesList.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_LIST_MENU_ITEM") as Bitmap;
                pctIncomeExpensesSummary.BackgroundImage = GetResource("EVMENIA_INCOME_EXPENSES_SUMMARY_MENU_ITEM") as Bitmap;
                pctPrintMonthlyStatements.BackgroundImage = GetResource("EVMENIA_PRINT_STATEMENTS_MENU_ITEM") as Bitmap;
                pctAddClient.BackgroundImage = GetResource("EVMENIA_ADD_CLIENT_MENU_ITEM") as Bitmap;
                pctAddContact.BackgroundImage = GetResource("ADD_CONTACT_OFF") as Bitmap;
                pctAddSupplier.BackgroundImage = GetResource("EVMENIA_ADD_SUPPLIER_MENU_ITEM") as Bitmap;
                pctAmendDriver.BackgroundImage = GetResource("EVMENIA_AMEND_DRIVER_MENU_ITEM") as Bitmap;
                pctAddDriver.BackgroundImage = GetResource("EVMENIA_ADD_DRIVER_MENU_ITEM") as Bitmap;
                pctBusinessDetails.BackgroundImage = GetResource("EVMENIA_BUSINESS_DETAILS_MENU_ITEM") as Bitmap;
                pctApplicationSettings.BackgroundImage = GetResource("APPLICATION_SETTINGS_MENU_ITEM") as Bitmap;
                pctAmendClient.BackgroundImage = GetResource("EVMENIA_AMEND_CLIENT_MENU_ITEM") as Bitmap;
                pctAmendContact.BackgroundImage = GetResource("AMEND_CONTACT_OFF") as Bitmap;
                pctAmendSupplier.BackgroundImage = GetResource("EVMENIA_AMEND_SUPPLIER_MENU_ITEM") as Bitmap;
                pctBackup.BackgroundImage = GetResource("EVMENIA_BACKUP_off_") as Bitmap;
                pctRestore.BackgroundImage = GetResource("EVMENIA_RESTORE_off_") as Bitmap;
                // Quick input reuses the receive payments image, and the three accountant pictures
                // below share one resource.
                pctQuickInput.BackgroundImage = GetResource("EVMENIA_RECEIVE_PAYMENTS_MENU_ITEM") as Bitmap;
                pctRecallTransactions.BackgroundImage = GetResource("RECALL_JOURNEY_OFF") as Bitmap;
                pctAccountant.BackgroundImage = GetResource("SUBMITACC_OFF") as Bitmap;
                pctAccMgt.BackgroundImage = GetResource("ACCOUNTANT_MGT_OFF") as Bitmap;
                pctAddAccountant.BackgroundImage = GetResource("ACCOUNTANT_MGT_OFF") as Bitmap;
                pctAmendAccountant.BackgroundImage = GetResource("ACCOUNTANT_MGT_OFF") as Bitmap;
                pctCategories.BackgroundImage = GetResource("ADD_CATEGORY_OFF") as Bitmap;
                pctDriverReports.BackgroundImage = GetResource("DAILYREPORT_OFF") as Bitmap;

                // The timer only stops when an item was current; a leave with no current item
                // leaves the timer as it was.
                tmrSubMenuBlink.Enabled = false;
            }
        }

        // ***
        // Enter and leave event handlers for NewStartUp Control form links.
        // While the pointer is over a link the timer makes it blink.
        private void Link_Enter(object sender, EventArgs e)
        {
            // Only Label senders become the current link. Any other sender clears it, but the
            // timer is still started, and its tick then does nothing.
            Control label = sender as Label;
            if (label != null)
                m_CurrentLink = label;
            else
                m_CurrentLink = null;

            tmrLinksBlink.Enabled = true;
            label = null;
        }
        private void Link_Leave(object sender, EventArgs e)
        {
            if (null != m_CurrentLink)
            {
                // Black is the resting colour; the tick handler toggles between black and red.
                m_CurrentLink.ForeColor = Color.Black;
                m_CurrentLink = null;
            }

            // Disabling the timer after the reset keeps a late tick from turning the link red
            // again.
            tmrLinksBlink.Enabled = false;
        }
        private void tmrLinksBlink_Tick(object sender, EventArgs e)
        {
            if (null != m_CurrentLink)
            {
                Color blinkColor = m_CurrentLink.ForeColor;

                // Any colour other than black, including one set elsewhere, is switched to black.
                // Starting from black, the sequence goes red, black, red, and so on.
                if (blinkColor == Color.Black)
                    blinkColor = Color.Red;
                else
                    blinkColor = Color.Black;

                m_CurrentLink.ForeColor = blinkColor;
            }
        }

        // ***
        // Click event handler for NewStartUp Control activate button.
        // This method will open the submit form for activation.
        private void pctActivate_Click(object sender, EventArgs e)
        {
            // The fields are cleared before the dialog opens, and ShowDialog blocks until the
            // activation form closes.
            ClearFields();
            Activateform.SubmitEPM activateform = new Activateform.SubmitEPM();
            activateform.ShowDialog();
        }
        private void pnlMainImageRight_Paint(object sender, PaintEventArgs e)
        {

        }
        private void lblActivate_Click(object sender, EventArgs e)
        {
            // Does the same as pctActivate_Click, so the label and the picture act alike.
            ClearFields();
            Activateform.SubmitEPM activateform = new Activateform.SubmitEPM();
            activateform.ShowDialog();
        }
        // End event handlers
        // **********************************************************



        // **********************************************************
        // Load event handlers
        // ***
        // Load event handler for NewStartUp Control.
        // This method will read the application version
        // from the registry and show it.
        private void NewStartUp_Load(object sender, EventArgs e)
        {
            //Set the Culture for the form
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Get_Language());
            // The UI culture is set first, so resource lookups made on this thread from here on
            // use the language that Get_Language returns.
            UpdateUI();
            // Read the version number from the registry
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\EvmeNia\\Version");
            // CreateSubKey creates the key if it is missing. GetValue then returns null, and the
            // label shows "Version  " with no number after it.
            VersionNum = (string)rk.GetValue("version");
            lblVersionNumber.Text = "Version  " + VersionNum;
            DisableActivatebutton db = new DisableActivatebutton();
            // The activate and exit controls are passed to DisableActivatebutton.meth, which
            // decides how they are shown.
            db.meth(pctActivate,lblActivate,pctExit,lblExit);
            // The help file is found under the Help folder of the path returned by
            // Journey.GetStartUpPath1.
            EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\overview.htm", Journey.GetStartUpPath1()); ;

            

        }
        // End load event handlers
        // **********************************************************





        private void pnlMainImageRight_MouseClick(object sender, MouseEventArgs e)
        {
        }


        private void lblUserGuide_MouseClick(object sender, MouseEventArgs e)
        {
            // The install folder value is joined to the help path with no separator, so it needs a
            // trailing backslash for the page to be found.
            RegistryKey AppRegKey = Registry.CurrentUser.CreateSubKey("Software\\EvmeNia\\EvmeNia\\");
            String strInstallFolder = (String)AppRegKey.GetValue("InstallFolder");
            Process.Start("IEXPLORE.EXE", strInstallFolder + "Help/add_journey.htm");
        }

        private void lblfeedback_Click(object sender, EventArgs e)
        {
            // The feedback page opens in Internet Explorer with a fixed address, not in the
            // default browser.
            Process.Start("IEXPLORE.EXE", "http://www.vendor.example/feedback.aspx");
        }

        private void NewStartUp_LocationChanged(object sender, EventArgs e)
        {

        }

        private void NewStartUp_MouseEnter(object sender, EventArgs e)
        {
          
        }
       

     private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The picture and lblBackup_Click both call Backup, so both start the same save
            // dialog.
            Backup();
        }
       

        /// <summary>
        /// Allows user to Backup their evmenia.mdb to a specified location.
        /// </summary> 
        public void Backup()
        {
            // Copies the install folder database to a file the user picks and reports where it
            // went. Cancelling the dialog copies nothing and shows nothing.
            string filename = string.Empty;
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\EvmeNia\\EvmeNia");
            string path = string.Empty;
            // The database is copied from the registry InstallFolder, not from the start-up path
            // that Restore writes to. "evmenia.mdb" is appended with no separator, so the folder
            // value needs a trailing backslash.
            path = (string)rk.GetValue("InstallFolder");
            //Copy file to a specified folder
            try
            {
                

                filename = String.Empty;
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "mdbFiles(*.mdb)|*.mdb";
                // The suggested name is built from the year, the culture's short month name, the
                // day with no padding, then two-digit hour and minute. At 9:05 the part after the
                // underscore is "0905".
                save.FileName = "evmenia_" + System.DateTime.Now.Year.ToString() + string.Format("{0:MMM}", System.DateTime.Now) + System.DateTime.Now.Day + "_" + System.DateTime.Now.Hour.ToString("00")+ System.DateTime.Now.Minute.ToString("00") + ".mdb";

                if (save.ShowDialog() == DialogResult.OK)
                {

                    filename = save.FileName;
                    // The overwrite flag set to true lets the user save over an older backup of
                    // the same name.
                    File.Copy(path + "evmenia.mdb", filename, true);
                    string backup = string.Format(Backupwasfinished, filename);
                    MessageBox.Show(backup, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing source file or a locked target, is shown as the
                // bare exception message.
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Gets the startup path.
        /// </summary>
        public static string GetStartUpPath()
        {
            // The strStartupPath needs to change to the parent
            // directory, so assuming this is running from the /bin thats
            // one directory up
            string strStartupPath = Application.StartupPath;
            // Everything from the first "\bin" onward is dropped. For example, "C:\App\bin\Debug"
            // becomes "C:\App"; a path with no "\bin" stays as it is.
            strStartupPath = strStartupPath.Split(new string[] { "\\bin" }, StringSplitOptions.None)[0];
            // Set the global strStartupPath to the right location
            mdb = strStartupPath + "\\evmenia.mdb";
            // Sets the shared mdb and cstr fields as well as returning the string, so any caller
            // undoes an earlier change Restore made to them.
            cstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            return cstr;

        }

        /// <summary>
        /// Restores a user-chosen database in three stages. If the COMMON_ITEMS table can't be
        /// read, the file is rejected. If the Version table can't be read, the file is treated as
        /// an old database. Otherwise its version number is compared with the installed one. The
        /// business detail fields are cleared at the end, whatever the outcome.
        /// </summary>
        public void Restore()
        {
            string filename = string.Empty;
            string path = string.Empty;
            // The target folder is worked out the same way as in GetStartUpPath, so the copied
            // file is the database its connection string opens.
            path = Application.StartupPath;
            // Strip off the \bin that gets added when from Visual Studio while development and testing.
            // The applications genuine path should not have it anyway
            path = path.Split(new string[] { "\\bin" }, StringSplitOptions.None)[0];
            // Copy file to current directory
            try
            {
               
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "mdbFiles(*.mdb)|*.mdb";
                if (open.ShowDialog() == DialogResult.OK)
                {
                    filename = open.FileName;
                    // mdb and cstr now point at the chosen file, so the checks below read the
                    // backup, not the live database.
                    mdb = filename;
                    cstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
                    try
                    {
                        con = new OleDbConnection(cstr.ToString());
                        string sql2 = "COMMON_ITEMS";

                        string sql = "SELECT COUNT(*) FROM " + sql2;

                        odbcmd = new OleDbCommand(sql, con);
                        if (con.State == System.Data.ConnectionState.Closed) con.Open();
                        dr = odbcmd.ExecuteReader();
                        // COUNT(*) always returns one row when the table exists, so reaching this
                        // branch means COMMON_ITEMS is present. A missing table throws and ends in
                        // the Chooseanotherdatabase message.
                        if (dr.Read())
                        {
                            try
                            {
                                
                                // A second connection to the same chosen file is opened for the
                                // version checks.
                                con = new OleDbConnection(cstr.ToString());
                                string sql1 = "Version";

                                string sql5 = "SELECT count(*) FROM " + sql1;

                                odbcmd = new OleDbCommand(sql5, con);
                                if (con.State == System.Data.ConnectionState.Closed) con.Open();
                                dr = odbcmd.ExecuteReader();
                                // A readable Version table marks the backup as a versioned
                                // database. A missing table throws into the catch below, which
                                // handles old databases.
                                if (dr.Read())
                                {
                                    RegistryKey AppRegKey = Registry.CurrentUser.CreateSubKey("Software\\EvmeNia\\Version");
                                    // The installed version comes from the registry, and the
                                    // backup's version comes from the version_number column of the
                                    // first row of the version table.
                                    VersionNum = (string)AppRegKey.GetValue("version");


                                    string sql3 = "select version_number from version";

                                    odbcmd = new OleDbCommand(sql3, con);
                                    if (con.State == System.Data.ConnectionState.Closed) con.Open();
                                    dr = odbcmd.ExecuteReader();
                                    if (dr.Read())
                                    {

                                        string backup = string.Format(BackupFile, filename);
                                        ver = dr[0].ToString();
                                        // This is an ordinary string comparison, not a numeric
                                        // one. With installed "2.1" and backup "2.0", num is
                                        // positive and the backup is patched up to date. With the
                                        // values reversed, it is refused.
                                        int num = string.Compare(VersionNum, ver);

                                        #region
                                        // Equal versions need no schema patches; key_patches only
                                        // carries over the activation key.
                                        if (VersionNum == ver)
                                        {
                                            // Activation_Key reads from the start-up database
                                            // through GetStartUpPath, so it must run before
                                            // File.Copy overwrites that database. Otherwise the
                                            // current key would be lost.
                                            key = Activation_Key();
                                            //copy file to the start up folder,overwriting the existing if any
                                            File.Copy(filename, path + "\\evmenia.mdb", true);
                                            MessageBox.Show(backup, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            // key_patches runs after the copy, so it writes the
                                            // saved key into the restored database.
                                            key_patches();
                                        }
                                        else if (num == 1)
                                        {
                                            key = Activation_Key();
                                            //copy file to the start up folder,overwriting the existing if any
                                            File.Copy(filename, path + "\\evmenia.mdb", true);
                                            string backups = string.Format(BackupFile, filename);
                                            MessageBox.Show(backups, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            // A backup from an older versioned release gets
                                            // Apply_PatchesforLatest after it is copied in.
                                            Apply_PatchesforLatest();
                                        }
                                        else if (num == -1)
                                            MessageBox.Show(Cannotrestore, "EvmeNia");

                                    }
                                    #endregion
                                }
                            }
                            catch (Exception)
                            {
                                // Version table Not available

                                key = Activation_Key();
                                //copy file to the start up folder,overwriting the existing if any
                                File.Copy(filename, path + "\\evmenia.mdb", true);
                                // Without a Version table, the backup gets the same key capture
                                // and copy, followed by Apply_Patchesforold.
                                string backup = string.Format(BackupFile, filename);
                                MessageBox.Show(backup, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Apply_Patchesforold();
                            }
                            dr.Close();
                        }
                    }

                    catch (Exception)
                    {

                        // Any failure while opening or reading COMMON_ITEMS is reported as a
                        // request to choose another database.
                        MessageBox.Show(Chooseanotherdatabase, "EvmeNia");
                    }
                }
            }



            catch (Exception)
            {
            }
            // The cached business details are emptied even when nothing was restored, so they must
            // be read again from the database in use.
            BusinessName = string.Empty;
            BusinessAddress1 = string.Empty;
            BusinessAddress2 = string.Empty;
            BusinessAddress3 = string.Empty;
            BusinessAddress4 = string.Empty;
            BusinessEMail = string.Empty;
            BusinessFAX = string.Empty;
            BusinessMobile = string.Empty;
            BusinessPostCode = string.Empty;
            BusinessTelephone = string.Empty;
            BusinessWebSite = string.Empty;
          

        }

        /// <summary>
        /// Returns the first column of the APP_AUTHENTICATION row that the read sequence below
        /// reaches in the start-up database. It returns an empty string when no value is read or
        /// when an error occurs; an error is also shown in a message box.
        /// </summary>
        public string Activation_Key()
        {
            string key = string.Empty;
            try
            {
                // GetStartUpPath also resets the shared mdb and cstr to the start-up database as a
                // side effect.
                OleDbConnection test = new OleDbConnection(GetStartUpPath());
                string sql2 = "APP_AUTHENTICATION";

                string sql = "SELECT * FROM " + sql2;

                odbcmd = new OleDbCommand(sql, test);
                if (test.State == System.Data.ConnectionState.Closed) test.Open();
                dr = odbcmd.ExecuteReader();
                if (dr.Read())
                {

                    if (dr.Read())
                    {
                        key = dr[0].ToString();
                    }
                    else
                    {
                        key = String.Empty;
                    }
                }
            }


            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return key;
        }
        private void lblBackup_Click(object sender, EventArgs e)
        {
            Backup();
        }

        private void pctRestore_Click(object sender, EventArgs e)
        {
            Restore();
        }

        private void lblRestore_Click(object sender, EventArgs e)
        {
            Restore();
        }

        private void lblUserGuide_Click(object sender, EventArgs e)
        {

        }

        private void pctQuickInput_Click(object sender, EventArgs e)
        {
            ClearFields();
            
            // Navigation is done by raising a control-change event with a screen type and a mode,
            // not by opening forms directly.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.QuickInputScreen, CommonUtilities.Mode.New);
            
        }

        private void pctRecallTransactions_Click(object sender, EventArgs e)
        {
            ClearFields();
            
            OnChangeControlTypeEvent(UIControlFactory.ControlType.RecallMemorisedTransactions, CommonUtilities.Mode.New);
        }
       
        private void pctAddContact_Click(object sender, EventArgs e)
        {
            ClearFields();

            // Raise a ChangeControlType Event to open the Edit Contact control
            // with an Add mode upon it
            OnChangeControlTypeEvent(UIControlFactory.ControlType.OtherContact, CommonUtilities.Mode.New);

        }

        private void pctAmendContact_Click(object sender, EventArgs e)
        {
            ClearFields();

            // Raise a ChangeControlType Event to open the Edit Contact control
            // in amend mode
            OnChangeControlTypeEvent(UIControlFactory.ControlType.OtherContact, CommonUtilities.Mode.Edit);

        }

        private void pctQIS_Click(object sender, EventArgs e)
        {
            ClearFields();
            
            // Does the same as pctQuickInput_Click.
            OnChangeControlTypeEvent(UIControlFactory.ControlType.QuickInputScreen, CommonUtilities.Mode.New);

        }

        /// <summary>
        /// Writes the key saved in the shared key field into the APP_AUTHENTICATION table of the
        /// restored start-up database. If a value is already stored it is replaced; otherwise a new
        /// row is inserted.
        /// </summary>
        public void key_patches()
        {
            
            if (key == string.Empty)
            {
                string key1;
                try
                {
                    key1 = "'" + key + "'";
                }
                catch (Exception)
                {

                }
            }
            else
            {
                try
                {
                    string key1 = string.Empty;
                    // GetStartUpPath points at the start-up database, which Restore has just
                    // overwritten with the backup.
                    OleDbConnection test = new OleDbConnection(GetStartUpPath());
                    string sql2 = "APP_AUTHENTICATION";

                    string sql = "SELECT * FROM " + sql2;

                    odbcmd = new OleDbCommand(sql, test);
                    if (test.State == System.Data.ConnectionState.Closed) test.Open();
                    dr = odbcmd.ExecuteReader();
                    if (dr.Read())
                    {

                        if (dr.Read())
                        {
                            key1 = dr[0].ToString();
                        }
                        else
                        {
                            key1 = String.Empty;
                        }
                    }


                    // A non-empty existing value means an update. The where clause is carried
                    // inside the value text, so only rows whose details equal that value are
                    // targeted.
                    if (key1 != String.Empty)
                    {
                        string[] keys = { "DETAILS" };
                        // Both values are escaped because they are put directly into quoted SQL
                        // text.
                        string[] values = { "'" + EscapeSqlLiteral(key) + "' where details='" + EscapeSqlLiteral(key1) + "'" };

                        UpdateTable("APP_AUTHENTICATION", keys, values);
                    }
                    else
                    {
                        string[] keys1 = { "DETAILS" };
                        string[] values1 = { "'" + EscapeSqlLiteral(key) + "'" };
                        // With no existing value read, the key is inserted as a new DETAILS row.
                        insertRow("APP_AUTHENTICATION", keys1, values1);

                    }
                }

                catch (Exception)
                {

                }
            }




        }

        // Doubles single quotes so a value can be placed inside a quoted SQL literal.
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling quotes turns it's into it''s, which SQL reads back as it's. A null value is
            // returned as null.
            return value == null ? null : value.Replace("'", "''");
        }









    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;

namespace EvmeNia.CompoundControls
{
    public partial class NewStartUp : BaseControl
    {
        #region "Language"

        ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.NewStartUp", Assembly.GetEntryAssembly());

        /// <summary>
        /// Menu captions. The hover handlers tell the items apart by comparing a caption's Text
        /// with these strings, so UpdateUI sets each caption and its string together.
        /// </summary>
        string
            Journeys, Income, Expenses, ReportsEnquiries, Management, Exit, Activate, QuickInputScreen,
            AddJourney, ViewJourneys, ReceivePayments, ViewPayments, AddExpenses, ViewExpenses, PayBills,
            ClientReports, IncomExpensesList, IncomeExpenseSummary, PrintMonthlyStatements, AddClient,
            AddSupplier, AmendDriver, AddDriver, AddContact, BusinessDetails, ApplicationSettings,
            AmendClient, AmendContact, AmendSupplier, Backup1, Restore1, QuickInputScreen1, RecallJourneys,
            SubmittoAccountant, AccountantManagement, AddAccountant, AmendAccountant, Managecategories,
            DriverReports, ExportData;

        string Ok, Backupwasfinished, BackupFile, Cannotrestore, Chooseanotherdatabase, erroroccurredwhileupgrading;

        /// <summary>
        /// Loads the captions and messages for the current UI culture. The main window calls it
        /// again when the language setting changes.
        /// </summary>
        public void UpdateUI()
        {
            try
            {
                lblDetailsName.Text = m_ResourceManager.GetString("lblDetailsName");
                lblJourneys.Text = Journeys = m_ResourceManager.GetString("Journeys");
                lblIncome.Text = Income = m_ResourceManager.GetString("Income");
                lblExpenses.Text = Expenses = m_ResourceManager.GetString("Expenses");
                lblReports.Text = ReportsEnquiries = m_ResourceManager.GetString("ReportsEnquiries");
                lblManagement.Text = Management = m_ResourceManager.GetString("Management");
                lblExit.Text = Exit = m_ResourceManager.GetString("Exit");
                lblActivate.Text = Activate = m_ResourceManager.GetString("Activate");
                lblQIS.Text = QuickInputScreen = m_ResourceManager.GetString("QuickInputScreen");
                lblAddJourney.Text = AddJourney = m_ResourceManager.GetString("AddJourney");
                lblViewJourneys.Text = ViewJourneys = m_ResourceManager.GetString("ViewJourneys");
                lblReceivePayments.Text = ReceivePayments = m_ResourceManager.GetString("ReceivePayments");
                lblViewPayments.Text = ViewPayments = m_ResourceManager.GetString("ViewPayments");
                lblAddExpenses.Text = AddExpenses = m_ResourceManager.GetString("AddExpenses");
                lblViewExpenses.Text = ViewExpenses = m_ResourceManager.GetString("ViewExpenses");
                lblPayBills.Text = PayBills = m_ResourceManager.GetString("PayBills");
                lblClientReports.Text = ClientReports = m_ResourceManager.GetString("ClientReports");
                lblIncomeExpensesList.Text = IncomExpensesList = m_ResourceManager.GetString("IncomExpensesList");
                lblIncomeExpensesSummary.Text = IncomeExpenseSummary = m_ResourceManager.GetString("IncomeExpenseSummary");
                lblPrintMonthlyStatements.Text = PrintMonthlyStatements = m_ResourceManager.GetString("PrintMonthlyStatements");
                lblAddClient.Text = AddClient = m_ResourceManager.GetString("AddClient");
                lblAddSupplier.Text = AddSupplier = m_ResourceManager.GetString("AddSupplier");
                lblAmendDriver.Text = AmendDriver = m_ResourceManager.GetString("AmendDriver");
                lblAddDriver.Text = AddDriver = m_ResourceManager.GetString("AddDriver");
                lblAddContact.Text = AddContact = m_ResourceManager.GetString("AddContact");
                lblBusinessDetails.Text = BusinessDetails = m_ResourceManager.GetString("BusinessDetails");
                lblApplicationSettings.Text = ApplicationSettings = m_ResourceManager.GetString("ApplicationSettings");
                lblAmendClient.Text = AmendClient = m_ResourceManager.GetString("AmendClient");
                lblAmendContact.Text = AmendContact = m_ResourceManager.GetString("AmendContact");
                lblAmendSupplier.Text = AmendSupplier = m_ResourceManager.GetString("AmendSupplier");
                lblBackup.Text = Backup1 = m_ResourceManager.GetString("Backup1");
                lblRestore.Text = Restore1 = m_ResourceManager.GetString("Restore1");
                lblQuickInput.Text = QuickInputScreen1 = m_ResourceManager.GetString("QuickInputScreen1");
                lblRecallTransactions.Text = RecallJourneys = m_ResourceManager.GetString("RecallJourneys");
                lblAccountant.Text = SubmittoAccountant = m_ResourceManager.GetString("SubmittoAccountant");
                lblAccMgt.Text = AccountantManagement = m_ResourceManager.GetString("AccountantManagement");
                lblAddAccountant.Text = AddAccountant = m_ResourceManager.GetString("AddAccountant");
                lblAmendAccountant.Text = AmendAccountant = m_ResourceManager.GetString("AmendAccountant");
                lblCategories.Text = Managecategories = m_ResourceManager.GetString("Managecategories");
                lblDriverReports.Text = DriverReports = m_ResourceManager.GetString("DriverReports");
                ExportData = m_ResourceManager.GetString("ExportData");
                lblUserGuide.Text = m_ResourceManager.GetString("lblUserGuide");
                lblfeedback.Text = m_ResourceManager.GetString("lblfeedback");
                lblAbout.Text = m_ResourceManager.GetString("lblAbout");
                Ok = m_ResourceManager.GetString("Ok");
                Backupwasfinished = m_ResourceManager.GetString("Backupwasfinished");
                BackupFile = m_ResourceManager.GetString("BackupFile");
                Cannotrestore = m_ResourceManager.GetString("Cannotrestore");
                Chooseanotherdatabase = m_ResourceManager.GetString("Chooseanotherdatabase");
                erroroccurredwhileupgrading = m_ResourceManager.GetString("erroroccurredwhileupgrading");
            }
            catch (Exception ex)
            {
                MessageBoxManager.OK = Ok;
                MessageBoxManager.Register();
                MessageBox.Show(ex.Message);
                MessageBoxManager.Unregister();
            }
        }
        #endregion

        #region Variables

        private Control m_CurrentMainMenuItem;
        private Control m_CurrentSubMenuItem;
        private Control m_CurrentLink;
        /// <summary>
        /// Maps each menu icon's name to its caption; the captions' names key both colour lists.
        /// </summary>
        private Dictionary<string, Control> m_BlinkControlsList = new Dictionary<string, Control>();
        private Dictionary<string, Color> m_BlinkControlColorList = new Dictionary<string, Color>();
        private Dictionary<string, Color> m_StaticControlColorList = new Dictionary<string, Color>();

        string VersionNum;
        string ver;
        string key = string.Empty;
        static string mdb;
        static string cstr;
        string Language_Query = string.Empty;
        OleDbConnection con;
        OleDbConnection cn;
        OleDbCommand odbcmd;
        OleDbDataReader dr;
        /// <summary>
        /// The countries of the installed database, which the upgrade of an older backup copies
        /// into the restored one.
        /// </summary>
        string[] country_id;
        string[] country_name;

        #endregion

        #region Constructors

        public NewStartUp(UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();
            // Each main caption carries its sub-menu, which the hover and click handlers show and
            // test.
            lblJourneys.Tag = pnlJourneysMenu;
            lblIncome.Tag = pnlIncomeMenu;
            lblExpenses.Tag = pnlExpensesMenu;
            lblReports.Tag = pnlReports;
            lblManagement.Tag = pnlManagement;
            // An icon pctX belongs to the caption lblX beside it.
            foreach (Control menu in new Control[] { pnlTitleImage, pnlMainImageRight, pnlJourneysMenu, pnlIncomeMenu, pnlExpensesMenu, pnlReports, pnlManagement })
            {
                foreach (Control icon in menu.Controls)
                {
                    Control[] caption = menu.Controls.Find(icon.Name.Replace("pct", "lbl"), false);
                    if (icon is PictureBox && caption.Length == 1)
                    {
                        m_BlinkControlsList[icon.Name] = caption[0];
                    }
                }
            }
            m_BlinkControlsList[pctJournyes.Name] = lblJourneys;
            m_BlinkControlsList[pctClientReport.Name] = lblClientReports;
            foreach (Control caption in m_BlinkControlsList.Values)
            {
                m_StaticControlColorList[caption.Name] = caption.ForeColor;
                m_BlinkControlColorList[caption.Name] = Color.Red;
            }

            try
            {
                DataTable countries = new DataTable();
                new OleDbDataAdapter("SELECT CountryId, CountryName FROM Country_List ORDER BY CountryId", GetStartUpPath()).Fill(countries);
                country_id = new string[countries.Rows.Count];
                country_name = new string[countries.Rows.Count];
                for (int i = 0; i < countries.Rows.Count; i++)
                {
                    country_id[i] = countries.Rows[i][0].ToString();
                    country_name[i] = countries.Rows[i][1].ToString();
                }
            }
            catch (Exception ex)
            {
                CommonUtilities.WriteLog(ex);
            }
        }

        #endregion

        #region Event handlers

        private void ShowMenu_Click(object sender, EventArgs e)
        {
            Control currItem = sender is PictureBox ? m_BlinkControlsList[(sender as Control).Name] : sender as Control;
            // Only the clicked item's sub-menu stays open.
            foreach (Control mainItem in new Control[] { lblJourneys, lblIncome, lblExpenses, lblReports, lblManagement })
            {
                (mainItem.Tag as Control).Visible = mainItem == currItem;
            }
            OnDoActionType(UIControlFactory.ActionType.OpenMenu);
        }

        private void Close_Menu(object sender, EventArgs e)
        {
            (sender as Control).Parent.Visible = false;
            // With its sub-menu hidden, the main item stops blinking and gets its icon back.
            MainMenuItem_MouseLeave(sender, e);
            OnDoActionType(UIControlFactory.ActionType.CloseMenu);
        }

        private void CloseMenu_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = imageList.Images["close-on.jpg"];
        }

        private void CloseMenu_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).Image = imageList.Images["close-Off.jpg"];
        }

        private void NewStartUp_Click(object sender, EventArgs e)
        {
            // A click beside the menus closes any open sub-menu.
            foreach (Control menu in new Control[] { pnlJourneysMenu, pnlIncomeMenu, pnlExpensesMenu, pnlReports, pnlManagement })
            {
                menu.Visible = false;
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            // The main window asks whether to end the program.
            OnControlActionEvent(UIControlFactory.ActionType.EvmeNiaExit, CommonUtilities.Mode.None);
        }

        private void pctAddJourney_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.Journey, CommonUtilities.Mode.New);
        }

        private void pctViewJourneys_Click(object sender, EventArgs e)
        {
            ClearFields();
            OnChangeControlTypeEvent(UIControlFactory.ControlType.ViewJourney, CommonUtilities.Mode.Read);
        }

        #endregion

        #region Windows Designer Fields

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTitleImage;
        private System.Windows.Forms.Label lblQIS;
        private System.Windows.Forms.PictureBox pctQIS;
        private System.Windows.Forms.Label lblActivate;
        private System.Windows.Forms.PictureBox pctActivate;
        private System.Windows.Forms.Label lblExpenses;
        private System.Windows.Forms.Label lblIncome;
        private System.Windows.Forms.Label lblExit;
        private System.Windows.Forms.Label lblManagement;
        private System.Windows.Forms.Label lblReports;
        private System.Windows.Forms.Label lblJourneys;
        private System.Windows.Forms.PictureBox pctExit;
        private System.Windows.Forms.PictureBox pctManagement;
        private System.Windows.Forms.PictureBox pctReports;
        private System.Windows.Forms.PictureBox pctExpenses;
        private System.Windows.Forms.PictureBox pctIncome;
        private System.Windows.Forms.PictureBox pctJournyes;
        private System.Windows.Forms.Panel pnlReports;
        private System.Windows.Forms.Label lblDriverReports;
        private System.Windows.Forms.PictureBox pctDriverReports;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAccountant;
        private System.Windows.Forms.PictureBox pctCloseReports;
        private System.Windows.Forms.Label lblPrintMonthlyStatements;
        private System.Windows.Forms.PictureBox pctAccountant;
        private System.Windows.Forms.PictureBox pctPrintMonthlyStatements;
        private System.Windows.Forms.Label lblIncomeExpensesSummary;
        private System.Windows.Forms.Label lblIncomeExpensesList;
        private System.Windows.Forms.Label lblClientReports;
        private System.Windows.Forms.PictureBox pctIncomeExpensesSummary;
        private System.Windows.Forms.PictureBox pctIncomeExpensesList;
        private System.Windows.Forms.PictureBox pctClientReport;
        private System.Windows.Forms.Panel pnlExpensesMenu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pctCloseExpenses;
        private System.Windows.Forms.Label lblViewExpenses;
        private System.Windows.Forms.Label lblPayBills;
        private System.Windows.Forms.Label lblAddExpenses;
        private System.Windows.Forms.PictureBox pctViewExpenses;
        private System.Windows.Forms.PictureBox pctPayBills;
        private System.Windows.Forms.PictureBox pctAddExpenses;
        private System.Windows.Forms.Panel pnlIncomeMenu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pctCloseIncome;
        private System.Windows.Forms.Label lblReceivePayments;
        private System.Windows.Forms.Label lblViewPayments;
        private System.Windows.Forms.PictureBox pctViewPayments;
        private System.Windows.Forms.PictureBox pctReceivePayments;
        private System.Windows.Forms.PictureBox pctQuickInput;
        private System.Windows.Forms.Label lblQuickInput;
        private System.Windows.Forms.Panel pnlJourneysMenu;
        private System.Windows.Forms.Label lblRecallTransactions;
        private System.Windows.Forms.PictureBox pctRecallTransactions;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pctCloseJourneys;
        private System.Windows.Forms.Label lblViewJourneys;
        private System.Windows.Forms.Label lblAddJourney;
        private System.Windows.Forms.PictureBox pctViewJourneys;
        private System.Windows.Forms.PictureBox pctAddJourney;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel pnlMainImageRight;
        private System.Windows.Forms.Panel pnlManagement;
        private System.Windows.Forms.Label lblCategories;
        private System.Windows.Forms.PictureBox pctCategories;
        private System.Windows.Forms.Label lblAmendAccountant;
        private System.Windows.Forms.Label lblAddAccountant;
        private System.Windows.Forms.Label lblAccMgt;
        private System.Windows.Forms.PictureBox pctAccMgt;
        private System.Windows.Forms.PictureBox pctAddAccountant;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pctAmendAccountant;
        private System.Windows.Forms.Label lblRestore;
        private System.Windows.Forms.Label lblBackup;
        private System.Windows.Forms.PictureBox pctRestore;
        private System.Windows.Forms.PictureBox pctBackup;
        private System.Windows.Forms.PictureBox pctCloseMnanagement;
        private System.Windows.Forms.Label lblAmendDriver;
        private System.Windows.Forms.Label lblBusinessDetails;
        private System.Windows.Forms.Label lblApplicationSettings;
        private System.Windows.Forms.Label lblAmendSupplier;
        private System.Windows.Forms.Label lblAmendClient;
        private System.Windows.Forms.Label lblAddDriver;
        private System.Windows.Forms.Label lblAddSupplier;
        private System.Windows.Forms.Label lblAddClient;
        private System.Windows.Forms.PictureBox pctApplicationSettings;
        private System.Windows.Forms.PictureBox pctAmendDriver;
        private System.Windows.Forms.PictureBox pctAmendSupplier;
        private System.Windows.Forms.PictureBox pctAmendClient;
        private System.Windows.Forms.PictureBox pctBusinessDetails;
        private System.Windows.Forms.PictureBox pctAddDriver;
        private System.Windows.Forms.PictureBox pctAddSupplier;
        private System.Windows.Forms.PictureBox pctAddClient;
        private System.Windows.Forms.PictureBox pctAddContact;
        private System.Windows.Forms.PictureBox pctAmendContact;
        private System.Windows.Forms.Label lblAddContact;
        private System.Windows.Forms.Label lblAmendContact;
        private System.Windows.Forms.Label lblVersionNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUserGuide;
        private System.Windows.Forms.Label lblfeedback;
        private System.Windows.Forms.Label lblpipe;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.Timer tmrMainMenuBlink;
        private System.Windows.Forms.Timer tmrSubMenuBlink;
        private System.Windows.Forms.Timer tmrLinksBlink;
        private System.Windows.Forms.HelpProvider EvmeNiaHelpProvider;

        #endregion
    }
}

/*
 * Builds the start-up control's menu screen from resources: main menu items on the title panel,
 * sub-menu panels with close buttons, footer links and blink timers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common;

namespace EvmeNia.CompoundControls
{
    public partial class NewStartUp : BaseControl
    {
        #region Windows Designer Generated Code

        /// <summary>
        /// Layout stays suspended until every control is configured, and most label and picture
        /// pairs share one click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewStartUp));
            this.pnlTitleImage = new System.Windows.Forms.Panel();
            this.lblQIS = new System.Windows.Forms.Label();
            this.pctQIS = new System.Windows.Forms.PictureBox();
            this.lblActivate = new System.Windows.Forms.Label();
            this.pctActivate = new System.Windows.Forms.PictureBox();
            this.lblExpenses = new System.Windows.Forms.Label();
            this.lblIncome = new System.Windows.Forms.Label();
            this.lblExit = new System.Windows.Forms.Label();
            this.lblManagement = new System.Windows.Forms.Label();
            this.lblReports = new System.Windows.Forms.Label();
            this.lblJourneys = new System.Windows.Forms.Label();
            this.pctExit = new System.Windows.Forms.PictureBox();
            this.pctManagement = new System.Windows.Forms.PictureBox();
            this.pctReports = new System.Windows.Forms.PictureBox();
            this.pctExpenses = new System.Windows.Forms.PictureBox();
            this.pctIncome = new System.Windows.Forms.PictureBox();
            this.pctJournyes = new System.Windows.Forms.PictureBox();
            this.pnlReports = new System.Windows.Forms.Panel();
            this.lblDriverReports = new System.Windows.Forms.Label();
            this.pctDriverReports = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblAccountant = new System.Windows.Forms.Label();
            this.pctCloseReports = new System.Windows.Forms.PictureBox();
            this.lblPrintMonthlyStatements = new System.Windows.Forms.Label();
            this.pctAccountant = new System.Windows.Forms.PictureBox();
            this.pctPrintMonthlyStatements = new System.Windows.Forms.PictureBox();
            this.lblIncomeExpensesSummary = new System.Windows.Forms.Label();
            this.lblIncomeExpensesList = new System.Windows.Forms.Label();
            this.lblClientReports = new System.Windows.Forms.Label();
            this.pctIncomeExpensesSummary = new System.Windows.Forms.PictureBox();
            this.pctIncomeExpensesList = new System.Windows.Forms.PictureBox();
            this.pctClientReport = new System.Windows.Forms.PictureBox();
            this.pnlExpensesMenu = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pctCloseExpenses = new System.Windows.Forms.PictureBox();
            this.lblViewExpenses = new System.Windows.Forms.Label();
            this.lblPayBills = new System.Windows.Forms.Label();
            this.lblAddExpenses = new System.Windows.Forms.Label();
            this.pctViewExpenses = new System.Windows.Forms.PictureBox();
            this.pctPayBills = new System.Windows.Forms.PictureBox();
            this.pctAddExpenses = new System.Windows.Forms.PictureBox();
            this.pnlIncomeMenu = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pctCloseIncome = new System.Windows.Forms.PictureBox();
            this.lblReceivePayments = new System.Windows.Forms.Label();
            this.lblViewPayments = new System.Windows.Forms.Label();
            this.pctViewPayments = new System.Windows.Forms.PictureBox();
            this.pctReceivePayments = new System.Windows.Forms.PictureBox();
            this.pctQuickInput = new System.Windows.Forms.PictureBox();
            this.lblQuickInput = new System.Windows.Forms.Label();
            this.pnlJourneysMenu = new System.Windows.Forms.Panel();
            this.lblRecallTransactions = new System.Windows.Forms.Label();
            this.pctRecallTransactions = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pctCloseJourneys = new System.Windows.Forms.PictureBox();
            this.lblViewJourneys = new System.Windows.Forms.Label();
            this.lblAddJourney = new System.Windows.Forms.Label();
            this.pctViewJourneys = new System.Windows.Forms.PictureBox();
            this.pctAddJourney = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlMainImageRight = new System.Windows.Forms.Panel();
            this.pnlManagement = new System.Windows.Forms.Panel();
            this.lblCategories = new System.Windows.Forms.Label();
            this.pctCategories = new System.Windows.Forms.PictureBox();
            this.lblAmendAccountant = new System.Windows.Forms.Label();
            this.lblAddAccountant = new System.Windows.Forms.Label();
            this.lblAccMgt = new System.Windows.Forms.Label();
            this.pctAccMgt = new System.Windows.Forms.PictureBox();
            this.pctAddAccountant = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pctAmendAccountant = new System.Windows.Forms.PictureBox();
            this.lblRestore = new System.Windows.Forms.Label();
            this.lblBackup = new System.Windows.Forms.Label();
            this.pctRestore = new System.Windows.Forms.PictureBox();
            this.pctBackup = new System.Windows.Forms.PictureBox();
            this.pctCloseMnanagement = new System.Windows.Forms.PictureBox();
            this.lblAmendDriver = new System.Windows.Forms.Label();
            this.lblBusinessDetails = new System.Windows.Forms.Label();
            this.lblApplicationSettings = new System.Windows.Forms.Label();
            this.lblAmendSupplier = new System.Windows.Forms.Label();
            this.lblAmendClient = new System.Windows.Forms.Label();
            this.lblAddDriver = new System.Windows.Forms.Label();
            this.lblAddSupplier = new System.Windows.Forms.Label();
            this.lblAddClient = new System.Windows.Forms.Label();
            this.pctApplicationSettings = new System.Windows.Forms.PictureBox();
            this.pctAmendDriver = new System.Windows.Forms.PictureBox();
            this.pctAmendSupplier = new System.Windows.Forms.PictureBox();
            this.pctAmendClient = new System.Windows.Forms.PictureBox();
            this.pctBusinessDetails = new System.Windows.Forms.PictureBox();
            this.pctAddDriver = new System.Windows.Forms.PictureBox();
            this.pctAddSupplier = new System.Windows.Forms.PictureBox();
            this.pctAddClient = new System.Windows.Forms.PictureBox();
            this.pctAddContact = new System.Windows.Forms.PictureBox();
            this.pctAmendContact = new System.Windows.Forms.PictureBox();
            this.lblAddContact = new System.Windows.Forms.Label();
            this.lblAmendContact = new System.Windows.Forms.Label();
            this.lblVersionNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUserGuide = new System.Windows.Forms.Label();
            this.lblfeedback = new System.Windows.Forms.Label();
            this.lblpipe = new System.Windows.Forms.Label();
            this.lblAbout = new System.Windows.Forms.Label();
            this.tmrMainMenuBlink = new System.Windows.Forms.Timer(this.components);
            this.tmrSubMenuBlink = new System.Windows.Forms.Timer(this.components);
            this.tmrLinksBlink = new System.Windows.Forms.Timer(this.components);
            this.EvmeNiaHelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).BeginInit();
            this.pnlTitleImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctQIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctActivate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctManagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctExpenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctJournyes)).BeginInit();
            this.pnlReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctDriverReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAccountant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPrintMonthlyStatements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIncomeExpensesSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIncomeExpensesList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctClientReport)).BeginInit();
            this.pnlExpensesMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseExpenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctViewExpenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPayBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddExpenses)).BeginInit();
            this.pnlIncomeMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctViewPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctReceivePayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctQuickInput)).BeginInit();
            this.pnlJourneysMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctRecallTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseJourneys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctViewJourneys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddJourney)).BeginInit();
            this.pnlMainImageRight.SuspendLayout();
            this.pnlManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAccMgt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddAccountant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendAccountant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseMnanagement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctApplicationSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendDriver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBusinessDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddDriver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendContact)).BeginInit();
            this.SuspendLayout();
            // 
            // pctIcon
            // 
            resources.ApplyResources(this.pctIcon, "pctIcon");
            // 
            // pnlTitleImage
            // 
            resources.ApplyResources(this.pnlTitleImage, "pnlTitleImage");
            this.pnlTitleImage.Controls.Add(this.lblQIS);
            this.pnlTitleImage.Controls.Add(this.pctQIS);
            this.pnlTitleImage.Controls.Add(this.lblActivate);
            this.pnlTitleImage.Controls.Add(this.pctActivate);
            this.pnlTitleImage.Controls.Add(this.lblExpenses);
            this.pnlTitleImage.Controls.Add(this.lblIncome);
            this.pnlTitleImage.Controls.Add(this.lblExit);
            this.pnlTitleImage.Controls.Add(this.lblManagement);
            this.pnlTitleImage.Controls.Add(this.lblReports);
            this.pnlTitleImage.Controls.Add(this.lblJourneys);
            this.pnlTitleImage.Controls.Add(this.pctExit);
            this.pnlTitleImage.Controls.Add(this.pctManagement);
            this.pnlTitleImage.Controls.Add(this.pctReports);
            this.pnlTitleImage.Controls.Add(this.pctExpenses);
            this.pnlTitleImage.Controls.Add(this.pctIncome);
            this.pnlTitleImage.Controls.Add(this.pctJournyes);
            this.pnlTitleImage.Name = "pnlTitleImage";
            this.pnlTitleImage.Click += new System.EventHandler(this.NewStartUp_Click);
            // 
            // lblQIS
            // 
            this.lblQIS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblQIS, "lblQIS");
            this.lblQIS.Name = "lblQIS";
            this.lblQIS.Tag = "";
            this.lblQIS.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblQIS.Click += new System.EventHandler(this.pctQIS_Click);
            this.lblQIS.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctQIS
            // 
            this.pctQIS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctQIS, "pctQIS");
            this.pctQIS.Name = "pctQIS";
            this.pctQIS.TabStop = false;
            this.pctQIS.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctQIS.Click += new System.EventHandler(this.pctQIS_Click);
            this.pctQIS.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // lblActivate
            // 
            this.lblActivate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblActivate, "lblActivate");
            this.lblActivate.Name = "lblActivate";
            this.lblActivate.Tag = "";
            this.lblActivate.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblActivate.Click += new System.EventHandler(this.lblActivate_Click);
            this.lblActivate.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctActivate
            // 
            this.pctActivate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctActivate, "pctActivate");
            this.pctActivate.Name = "pctActivate";
            this.pctActivate.TabStop = false;
            this.pctActivate.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctActivate.Click += new System.EventHandler(this.pctActivate_Click);
            this.pctActivate.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // lblExpenses
            // 
            this.lblExpenses.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblExpenses, "lblExpenses");
            this.lblExpenses.Name = "lblExpenses";
            this.lblExpenses.Tag = "";
            this.lblExpenses.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblExpenses.Click += new System.EventHandler(this.ShowMenu_Click);
            this.lblExpenses.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // lblIncome
            // 
            this.lblIncome.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblIncome, "lblIncome");
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Tag = "";
            this.lblIncome.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblIncome.Click += new System.EventHandler(this.ShowMenu_Click);
            this.lblIncome.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // lblExit
            // 
            this.lblExit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblExit, "lblExit");
            this.lblExit.Name = "lblExit";
            this.lblExit.Tag = "";
            this.lblExit.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblExit.Click += new System.EventHandler(this.Exit_Click);
            this.lblExit.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // lblManagement
            // 
            this.lblManagement.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblManagement, "lblManagement");
            this.lblManagement.Name = "lblManagement";
            this.lblManagement.Tag = "";
            this.lblManagement.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblManagement.Click += new System.EventHandler(this.ShowMenu_Click);
            this.lblManagement.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // lblReports
            // 
            this.lblReports.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblReports, "lblReports");
            this.lblReports.Name = "lblReports";
            this.lblReports.Tag = "";
            this.lblReports.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblReports.Click += new System.EventHandler(this.ShowMenu_Click);
            this.lblReports.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // lblJourneys
            // 
            this.lblJourneys.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblJourneys, "lblJourneys");
            this.lblJourneys.Name = "lblJourneys";
            this.lblJourneys.Tag = "";
            this.lblJourneys.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.lblJourneys.Click += new System.EventHandler(this.ShowMenu_Click);
            this.lblJourneys.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctExit
            // 
            this.pctExit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctExit, "pctExit");
            this.pctExit.Name = "pctExit";
            this.pctExit.TabStop = false;
            this.pctExit.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctExit.Click += new System.EventHandler(this.Exit_Click);
            this.pctExit.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctManagement
            // 
            this.pctManagement.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctManagement, "pctManagement");
            this.pctManagement.Name = "pctManagement";
            this.pctManagement.TabStop = false;
            this.pctManagement.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctManagement.Click += new System.EventHandler(this.ShowMenu_Click);
            this.pctManagement.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctReports
            // 
            this.pctReports.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctReports, "pctReports");
            this.pctReports.Name = "pctReports";
            this.pctReports.TabStop = false;
            this.pctReports.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctReports.Click += new System.EventHandler(this.ShowMenu_Click);
            this.pctReports.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctExpenses
            // 
            this.pctExpenses.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctExpenses, "pctExpenses");
            this.pctExpenses.Name = "pctExpenses";
            this.pctExpenses.TabStop = false;
            this.pctExpenses.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctExpenses.Click += new System.EventHandler(this.ShowMenu_Click);
            this.pctExpenses.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctIncome
            // 
            this.pctIncome.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctIncome, "pctIncome");
            this.pctIncome.Name = "pctIncome";
            this.pctIncome.TabStop = false;
            this.pctIncome.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctIncome.Click += new System.EventHandler(this.ShowMenu_Click);
            this.pctIncome.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pctJournyes
            // 
            this.pctJournyes.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctJournyes, "pctJournyes");
            this.pctJournyes.Name = "pctJournyes";
            this.pctJournyes.TabStop = false;
            this.pctJournyes.MouseLeave += new System.EventHandler(this.MainMenuItem_MouseLeave);
            this.pctJournyes.Click += new System.EventHandler(this.ShowMenu_Click);
            this.pctJournyes.MouseEnter += new System.EventHandler(this.MainMenuItem_MouseEnter);
            // 
            // pnlReports
            // 
            resources.ApplyResources(this.pnlReports, "pnlReports");
            this.pnlReports.Controls.Add(this.lblDriverReports);
            this.pnlReports.Controls.Add(this.pctDriverReports);
            this.pnlReports.Controls.Add(this.label9);
            this.pnlReports.Controls.Add(this.label8);
            this.pnlReports.Controls.Add(this.lblAccountant);
            this.pnlReports.Controls.Add(this.pctCloseReports);
            this.pnlReports.Controls.Add(this.lblPrintMonthlyStatements);
            this.pnlReports.Controls.Add(this.pctAccountant);
            this.pnlReports.Controls.Add(this.pctPrintMonthlyStatements);
            this.pnlReports.Controls.Add(this.lblIncomeExpensesSummary);
            this.pnlReports.Controls.Add(this.lblIncomeExpensesList);
            this.pnlReports.Controls.Add(this.lblClientReports);
            this.pnlReports.Controls.Add(this.pctIncomeExpensesSummary);
            this.pnlReports.Controls.Add(this.pctIncomeExpensesList);
            this.pnlReports.Controls.Add(this.pctClientReport);
            this.pnlReports.Name = "pnlReports";
            // 
            // lblDriverReports
            // 
            this.lblDriverReports.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblDriverReports, "lblDriverReports");
            this.lblDriverReports.ForeColor = System.Drawing.Color.Navy;
            this.lblDriverReports.Name = "lblDriverReports";
            this.EvmeNiaHelpProvider.SetShowHelp(this.lblDriverReports, ((bool)(resources.GetObject("lblDriverReports.ShowHelp"))));
            this.lblDriverReports.Tag = "";
            this.lblDriverReports.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblDriverReports.Click += new System.EventHandler(this.pctDriverReports_Click);
            this.lblDriverReports.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctDriverReports
            // 
            this.pctDriverReports.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctDriverReports, "pctDriverReports");
            this.pctDriverReports.Name = "pctDriverReports";
            this.EvmeNiaHelpProvider.SetShowHelp(this.pctDriverReports, ((bool)(resources.GetObject("pctDriverReports.ShowHelp"))));
            this.pctDriverReports.TabStop = false;
            this.pctDriverReports.Tag = "";
            this.pctDriverReports.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctDriverReports.Click += new System.EventHandler(this.pctDriverReports_Click);
            this.pctDriverReports.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblAccountant
            // 
            this.lblAccountant.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAccountant, "lblAccountant");
            this.lblAccountant.ForeColor = System.Drawing.Color.Navy;
            this.lblAccountant.Name = "lblAccountant";
            this.lblAccountant.Tag = "";
            this.lblAccountant.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAccountant.Click += new System.EventHandler(this.pctAccountant_Click);
            this.lblAccountant.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctCloseReports
            // 
            resources.ApplyResources(this.pctCloseReports, "pctCloseReports");
            this.pctCloseReports.BackColor = System.Drawing.Color.Transparent;
            this.pctCloseReports.Name = "pctCloseReports";
            this.pctCloseReports.TabStop = false;
            this.pctCloseReports.MouseLeave += new System.EventHandler(this.CloseMenu_MouseLeave);
            this.pctCloseReports.Click += new System.EventHandler(this.Close_Menu);
            this.pctCloseReports.MouseEnter += new System.EventHandler(this.CloseMenu_MouseEnter);
            // 
            // lblPrintMonthlyStatements
            // 
            this.lblPrintMonthlyStatements.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPrintMonthlyStatements, "lblPrintMonthlyStatements");
            this.lblPrintMonthlyStatements.ForeColor = System.Drawing.Color.Navy;
            this.lblPrintMonthlyStatements.Name = "lblPrintMonthlyStatements";
            this.lblPrintMonthlyStatements.Tag = "";
            this.lblPrintMonthlyStatements.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblPrintMonthlyStatements.Click += new System.EventHandler(this.pctPrintMonthlyStatements_Click);
            this.lblPrintMonthlyStatements.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAccountant
            // 
            this.pctAccountant.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAccountant, "pctAccountant");
            this.pctAccountant.Name = "pctAccountant";
            this.pctAccountant.TabStop = false;
            this.pctAccountant.Tag = "";
            this.pctAccountant.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAccountant.Click += new System.EventHandler(this.pctAccountant_Click);
            this.pctAccountant.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctPrintMonthlyStatements
            // 
            this.pctPrintMonthlyStatements.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctPrintMonthlyStatements, "pctPrintMonthlyStatements");
            this.pctPrintMonthlyStatements.Name = "pctPrintMonthlyStatements";
            this.pctPrintMonthlyStatements.TabStop = false;
            this.pctPrintMonthlyStatements.Tag = "";
            this.pctPrintMonthlyStatements.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctPrintMonthlyStatements.Click += new System.EventHandler(this.pctPrintMonthlyStatements_Click);
            this.pctPrintMonthlyStatements.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblIncomeExpensesSummary
            // 
            this.lblIncomeExpensesSummary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblIncomeExpensesSummary, "lblIncomeExpensesSummary");
            this.lblIncomeExpensesSummary.ForeColor = System.Drawing.Color.Navy;
            this.lblIncomeExpensesSummary.Name = "lblIncomeExpensesSummary";
            this.lblIncomeExpensesSummary.Tag = "";
            this.lblIncomeExpensesSummary.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblIncomeExpensesSummary.Click += new System.EventHandler(this.pctIncomeExpensesSummary_Click);
            this.lblIncomeExpensesSummary.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblIncomeExpensesList
            // 
            this.lblIncomeExpensesList.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblIncomeExpensesList, "lblIncomeExpensesList");
            this.lblIncomeExpensesList.ForeColor = System.Drawing.Color.Navy;
            this.lblIncomeExpensesList.Name = "lblIncomeExpensesList";
            this.lblIncomeExpensesList.Tag = "";
            this.lblIncomeExpensesList.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblIncomeExpensesList.Click += new System.EventHandler(this.pctIncomeExpensesList_Click);
            this.lblIncomeExpensesList.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblClientReports
            // 
            this.lblClientReports.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblClientReports, "lblClientReports");
            this.lblClientReports.ForeColor = System.Drawing.Color.Navy;
            this.lblClientReports.Name = "lblClientReports";
            this.lblClientReports.Tag = "";
            this.lblClientReports.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblClientReports.Click += new System.EventHandler(this.pctClientReport_Click);
            this.lblClientReports.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctIncomeExpensesSummary
            // 
            this.pctIncomeExpensesSummary.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctIncomeExpensesSummary, "pctIncomeExpensesSummary");
            this.pctIncomeExpensesSummary.Name = "pctIncomeExpensesSummary";
            this.pctIncomeExpensesSummary.TabStop = false;
            this.pctIncomeExpensesSummary.Tag = "";
            this.pctIncomeExpensesSummary.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctIncomeExpensesSummary.Click += new System.EventHandler(this.pctIncomeExpensesSummary_Click);
            this.pctIncomeExpensesSummary.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctIncomeExpensesList
            // 
            this.pctIncomeExpensesList.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctIncomeExpensesList, "pctIncomeExpensesList");
            this.pctIncomeExpensesList.Name = "pctIncomeExpensesList";
            this.pctIncomeExpensesList.TabStop = false;
            this.pctIncomeExpensesList.Tag = "";
            this.pctIncomeExpensesList.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctIncomeExpensesList.Click += new System.EventHandler(this.pctIncomeExpensesList_Click);
            this.pctIncomeExpensesList.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctClientReport
            // 
            this.pctClientReport.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctClientReport, "pctClientReport");
            this.pctClientReport.Name = "pctClientReport";
            this.pctClientReport.TabStop = false;
            this.pctClientReport.Tag = "";
            this.pctClientReport.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctClientReport.Click += new System.EventHandler(this.pctClientReport_Click);
            this.pctClientReport.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pnlExpensesMenu
            // 
            resources.ApplyResources(this.pnlExpensesMenu, "pnlExpensesMenu");
            this.pnlExpensesMenu.Controls.Add(this.label4);
            this.pnlExpensesMenu.Controls.Add(this.label5);
            this.pnlExpensesMenu.Controls.Add(this.pctCloseExpenses);
            this.pnlExpensesMenu.Controls.Add(this.lblViewExpenses);
            this.pnlExpensesMenu.Controls.Add(this.lblPayBills);
            this.pnlExpensesMenu.Controls.Add(this.lblAddExpenses);
            this.pnlExpensesMenu.Controls.Add(this.pctViewExpenses);
            this.pnlExpensesMenu.Controls.Add(this.pctPayBills);
            this.pnlExpensesMenu.Controls.Add(this.pctAddExpenses);
            this.pnlExpensesMenu.Name = "pnlExpensesMenu";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // pctCloseExpenses
            // 
            resources.ApplyResources(this.pctCloseExpenses, "pctCloseExpenses");
            this.pctCloseExpenses.BackColor = System.Drawing.Color.Transparent;
            this.pctCloseExpenses.Name = "pctCloseExpenses";
            this.pctCloseExpenses.TabStop = false;
            this.pctCloseExpenses.MouseLeave += new System.EventHandler(this.CloseMenu_MouseLeave);
            this.pctCloseExpenses.Click += new System.EventHandler(this.Close_Menu);
            this.pctCloseExpenses.MouseEnter += new System.EventHandler(this.CloseMenu_MouseEnter);
            // 
            // lblViewExpenses
            // 
            this.lblViewExpenses.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewExpenses, "lblViewExpenses");
            this.lblViewExpenses.ForeColor = System.Drawing.Color.Navy;
            this.lblViewExpenses.Name = "lblViewExpenses";
            this.lblViewExpenses.Tag = "";
            this.lblViewExpenses.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblViewExpenses.Click += new System.EventHandler(this.pctViewExpenses_Click);
            this.lblViewExpenses.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblPayBills
            // 
            this.lblPayBills.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPayBills, "lblPayBills");
            this.lblPayBills.ForeColor = System.Drawing.Color.Navy;
            this.lblPayBills.Name = "lblPayBills";
            this.lblPayBills.Tag = "";
            this.lblPayBills.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblPayBills.Click += new System.EventHandler(this.pctPayBills_Click);
            this.lblPayBills.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAddExpenses
            // 
            this.lblAddExpenses.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAddExpenses, "lblAddExpenses");
            this.lblAddExpenses.ForeColor = System.Drawing.Color.Navy;
            this.lblAddExpenses.Name = "lblAddExpenses";
            this.lblAddExpenses.Tag = "";
            this.lblAddExpenses.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAddExpenses.Click += new System.EventHandler(this.pctAddExpenses_Click);
            this.lblAddExpenses.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctViewExpenses
            // 
            this.pctViewExpenses.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctViewExpenses, "pctViewExpenses");
            this.pctViewExpenses.Name = "pctViewExpenses";
            this.pctViewExpenses.TabStop = false;
            this.pctViewExpenses.Tag = "";
            this.pctViewExpenses.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctViewExpenses.Click += new System.EventHandler(this.pctViewExpenses_Click);
            this.pctViewExpenses.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctPayBills
            // 
            this.pctPayBills.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctPayBills, "pctPayBills");
            this.pctPayBills.Name = "pctPayBills";
            this.pctPayBills.TabStop = false;
            this.pctPayBills.Tag = "";
            this.pctPayBills.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctPayBills.Click += new System.EventHandler(this.pctPayBills_Click);
            this.pctPayBills.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAddExpenses
            // 
            this.pctAddExpenses.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAddExpenses, "pctAddExpenses");
            this.pctAddExpenses.Name = "pctAddExpenses";
            this.pctAddExpenses.TabStop = false;
            this.pctAddExpenses.Tag = "";
            this.pctAddExpenses.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAddExpenses.Click += new System.EventHandler(this.pctAddExpenses_Click);
            this.pctAddExpenses.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pnlIncomeMenu
            // 
            resources.ApplyResources(this.pnlIncomeMenu, "pnlIncomeMenu");
            this.pnlIncomeMenu.Controls.Add(this.label7);
            this.pnlIncomeMenu.Controls.Add(this.label6);
            this.pnlIncomeMenu.Controls.Add(this.pctCloseIncome);
            this.pnlIncomeMenu.Controls.Add(this.lblReceivePayments);
            this.pnlIncomeMenu.Controls.Add(this.lblViewPayments);
            this.pnlIncomeMenu.Controls.Add(this.pctViewPayments);
            this.pnlIncomeMenu.Controls.Add(this.pctReceivePayments);
            this.pnlIncomeMenu.Name = "pnlIncomeMenu";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pctCloseIncome
            // 
            resources.ApplyResources(this.pctCloseIncome, "pctCloseIncome");
            this.pctCloseIncome.BackColor = System.Drawing.Color.Transparent;
            this.pctCloseIncome.Name = "pctCloseIncome";
            this.pctCloseIncome.TabStop = false;
            this.pctCloseIncome.MouseLeave += new System.EventHandler(this.CloseMenu_MouseLeave);
            this.pctCloseIncome.Click += new System.EventHandler(this.Close_Menu);
            this.pctCloseIncome.MouseEnter += new System.EventHandler(this.CloseMenu_MouseEnter);
            // 
            // lblReceivePayments
            // 
            this.lblReceivePayments.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblReceivePayments, "lblReceivePayments");
            this.lblReceivePayments.ForeColor = System.Drawing.Color.Navy;
            this.lblReceivePayments.Name = "lblReceivePayments";
            this.lblReceivePayments.Tag = "";
            this.lblReceivePayments.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblReceivePayments.Click += new System.EventHandler(this.pctReceivePayments_Click);
            this.lblReceivePayments.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblViewPayments
            // 
            this.lblViewPayments.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewPayments, "lblViewPayments");
            this.lblViewPayments.ForeColor = System.Drawing.Color.Navy;
            this.lblViewPayments.Name = "lblViewPayments";
            this.lblViewPayments.Tag = "";
            this.lblViewPayments.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblViewPayments.Click += new System.EventHandler(this.pctViewPayments_Click);
            this.lblViewPayments.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctViewPayments
            // 
            this.pctViewPayments.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctViewPayments, "pctViewPayments");
            this.pctViewPayments.Name = "pctViewPayments";
            this.pctViewPayments.TabStop = false;
            this.pctViewPayments.Tag = "";
            this.pctViewPayments.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctViewPayments.Click += new System.EventHandler(this.pctViewPayments_Click);
            this.pctViewPayments.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctReceivePayments
            // 
            this.pctReceivePayments.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctReceivePayments, "pctReceivePayments");
            this.pctReceivePayments.Name = "pctReceivePayments";
            this.pctReceivePayments.TabStop = false;
            this.pctReceivePayments.Tag = "";
            this.pctReceivePayments.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctReceivePayments.Click += new System.EventHandler(this.pctReceivePayments_Click);
            this.pctReceivePayments.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctQuickInput
            // 
            this.pctQuickInput.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctQuickInput, "pctQuickInput");
            this.pctQuickInput.Name = "pctQuickInput";
            this.pctQuickInput.TabStop = false;
            this.pctQuickInput.Tag = "";
            this.pctQuickInput.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctQuickInput.Click += new System.EventHandler(this.pctQuickInput_Click);
            this.pctQuickInput.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblQuickInput
            // 
            this.lblQuickInput.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblQuickInput, "lblQuickInput");
            this.lblQuickInput.ForeColor = System.Drawing.Color.Navy;
            this.lblQuickInput.Name = "lblQuickInput";
            this.lblQuickInput.Tag = "";
            this.lblQuickInput.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblQuickInput.Click += new System.EventHandler(this.pctQuickInput_Click);
            this.lblQuickInput.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pnlJourneysMenu
            // 
            this.pnlJourneysMenu.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pnlJourneysMenu, "pnlJourneysMenu");
            this.pnlJourneysMenu.Controls.Add(this.lblRecallTransactions);
            this.pnlJourneysMenu.Controls.Add(this.pctRecallTransactions);
            this.pnlJourneysMenu.Controls.Add(this.label3);
            this.pnlJourneysMenu.Controls.Add(this.label2);
            this.pnlJourneysMenu.Controls.Add(this.pctCloseJourneys);
            this.pnlJourneysMenu.Controls.Add(this.lblViewJourneys);
            this.pnlJourneysMenu.Controls.Add(this.lblAddJourney);
            this.pnlJourneysMenu.Controls.Add(this.pctViewJourneys);
            this.pnlJourneysMenu.Controls.Add(this.pctAddJourney);
            this.pnlJourneysMenu.Name = "pnlJourneysMenu";
            // 
            // lblRecallTransactions
            // 
            this.lblRecallTransactions.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRecallTransactions, "lblRecallTransactions");
            this.lblRecallTransactions.ForeColor = System.Drawing.Color.Navy;
            this.lblRecallTransactions.Name = "lblRecallTransactions";
            this.lblRecallTransactions.Tag = "";
            this.lblRecallTransactions.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblRecallTransactions.Click += new System.EventHandler(this.pctRecallTransactions_Click);
            this.lblRecallTransactions.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctRecallTransactions
            // 
            this.pctRecallTransactions.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctRecallTransactions, "pctRecallTransactions");
            this.pctRecallTransactions.Name = "pctRecallTransactions";
            this.pctRecallTransactions.TabStop = false;
            this.pctRecallTransactions.Tag = "";
            this.pctRecallTransactions.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctRecallTransactions.Click += new System.EventHandler(this.pctRecallTransactions_Click);
            this.pctRecallTransactions.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pctCloseJourneys
            // 
            resources.ApplyResources(this.pctCloseJourneys, "pctCloseJourneys");
            this.pctCloseJourneys.BackColor = System.Drawing.Color.Transparent;
            this.pctCloseJourneys.Name = "pctCloseJourneys";
            this.pctCloseJourneys.TabStop = false;
            this.pctCloseJourneys.MouseLeave += new System.EventHandler(this.CloseMenu_MouseLeave);
            this.pctCloseJourneys.Click += new System.EventHandler(this.Close_Menu);
            this.pctCloseJourneys.MouseEnter += new System.EventHandler(this.CloseMenu_MouseEnter);
            // 
            // lblViewJourneys
            // 
            this.lblViewJourneys.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewJourneys, "lblViewJourneys");
            this.lblViewJourneys.ForeColor = System.Drawing.Color.Navy;
            this.lblViewJourneys.Name = "lblViewJourneys";
            this.lblViewJourneys.Tag = "";
            this.lblViewJourneys.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblViewJourneys.Click += new System.EventHandler(this.pctViewJourneys_Click);
            this.lblViewJourneys.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAddJourney
            // 
            this.lblAddJourney.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAddJourney, "lblAddJourney");
            this.lblAddJourney.ForeColor = System.Drawing.Color.Navy;
            this.lblAddJourney.Name = "lblAddJourney";
            this.lblAddJourney.Tag = "";
            this.lblAddJourney.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAddJourney.Click += new System.EventHandler(this.pctAddJourney_Click);
            this.lblAddJourney.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctViewJourneys
            // 
            this.pctViewJourneys.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctViewJourneys, "pctViewJourneys");
            this.pctViewJourneys.Name = "pctViewJourneys";
            this.pctViewJourneys.TabStop = false;
            this.pctViewJourneys.Tag = "";
            this.pctViewJourneys.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctViewJourneys.Click += new System.EventHandler(this.pctViewJourneys_Click);
            this.pctViewJourneys.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAddJourney
            // 
            this.pctAddJourney.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAddJourney, "pctAddJourney");
            this.pctAddJourney.Name = "pctAddJourney";
            this.pctAddJourney.TabStop = false;
            this.pctAddJourney.Tag = "";
            this.pctAddJourney.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAddJourney.Click += new System.EventHandler(this.pctAddJourney_Click);
            this.pctAddJourney.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "close-Off.jpg");
            this.imageList.Images.SetKeyName(1, "close-on.jpg");
            // 
            // pnlMainImageRight
            // 
            resources.ApplyResources(this.pnlMainImageRight, "pnlMainImageRight");
            this.pnlMainImageRight.Controls.Add(this.pctQuickInput);
            this.pnlMainImageRight.Controls.Add(this.lblQuickInput);
            this.pnlMainImageRight.Controls.Add(this.pnlManagement);
            this.pnlMainImageRight.Controls.Add(this.pnlReports);
            this.pnlMainImageRight.Controls.Add(this.pnlIncomeMenu);
            this.pnlMainImageRight.Controls.Add(this.pnlJourneysMenu);
            this.pnlMainImageRight.Controls.Add(this.pnlExpensesMenu);
            this.pnlMainImageRight.Controls.Add(this.lblVersionNumber);
            this.pnlMainImageRight.Controls.Add(this.label1);
            this.pnlMainImageRight.Controls.Add(this.lblUserGuide);
            this.pnlMainImageRight.Controls.Add(this.lblfeedback);
            this.pnlMainImageRight.Controls.Add(this.lblpipe);
            this.pnlMainImageRight.Controls.Add(this.lblAbout);
            this.pnlMainImageRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlMainImageRight.Name = "pnlMainImageRight";
            this.pnlMainImageRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMainImageRight_Paint);
            this.pnlMainImageRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlMainImageRight_MouseClick);
            // 
            // pnlManagement
            // 
            resources.ApplyResources(this.pnlManagement, "pnlManagement");
            this.pnlManagement.Controls.Add(this.lblCategories);
            this.pnlManagement.Controls.Add(this.pctCategories);
            this.pnlManagement.Controls.Add(this.lblAmendAccountant);
            this.pnlManagement.Controls.Add(this.lblAddAccountant);
            this.pnlManagement.Controls.Add(this.lblAccMgt);
            this.pnlManagement.Controls.Add(this.pctAccMgt);
            this.pnlManagement.Controls.Add(this.pctAddAccountant);
            this.pnlManagement.Controls.Add(this.label11);
            this.pnlManagement.Controls.Add(this.label10);
            this.pnlManagement.Controls.Add(this.pctAmendAccountant);
            this.pnlManagement.Controls.Add(this.lblRestore);
            this.pnlManagement.Controls.Add(this.lblBackup);
            this.pnlManagement.Controls.Add(this.pctRestore);
            this.pnlManagement.Controls.Add(this.pctBackup);
            this.pnlManagement.Controls.Add(this.pctCloseMnanagement);
            this.pnlManagement.Controls.Add(this.lblAmendDriver);
            this.pnlManagement.Controls.Add(this.lblBusinessDetails);
            this.pnlManagement.Controls.Add(this.lblApplicationSettings);
            this.pnlManagement.Controls.Add(this.lblAmendSupplier);
            this.pnlManagement.Controls.Add(this.lblAmendClient);
            this.pnlManagement.Controls.Add(this.lblAddDriver);
            this.pnlManagement.Controls.Add(this.lblAddSupplier);
            this.pnlManagement.Controls.Add(this.lblAddClient);
            this.pnlManagement.Controls.Add(this.pctApplicationSettings);
            this.pnlManagement.Controls.Add(this.pctAmendDriver);
            this.pnlManagement.Controls.Add(this.pctAmendSupplier);
            this.pnlManagement.Controls.Add(this.pctAmendClient);
            this.pnlManagement.Controls.Add(this.pctBusinessDetails);
            this.pnlManagement.Controls.Add(this.pctAddDriver);
            this.pnlManagement.Controls.Add(this.pctAddSupplier);
            this.pnlManagement.Controls.Add(this.pctAddClient);
            this.pnlManagement.Controls.Add(this.pctAddContact);
            this.pnlManagement.Controls.Add(this.pctAmendContact);
            this.pnlManagement.Controls.Add(this.lblAddContact);
            this.pnlManagement.Controls.Add(this.lblAmendContact);
            this.pnlManagement.Name = "pnlManagement";
            // 
            // lblCategories
            // 
            this.lblCategories.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCategories, "lblCategories");
            this.lblCategories.ForeColor = System.Drawing.Color.Navy;
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Tag = "";
            this.lblCategories.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblCategories.Click += new System.EventHandler(this.pctCategories_Click);
            this.lblCategories.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctCategories
            // 
            this.pctCategories.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctCategories, "pctCategories");
            this.pctCategories.Name = "pctCategories";
            this.pctCategories.TabStop = false;
            this.pctCategories.Tag = "";
            this.pctCategories.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctCategories.Click += new System.EventHandler(this.pctCategories_Click);
            this.pctCategories.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAmendAccountant
            // 
            this.lblAmendAccountant.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAmendAccountant, "lblAmendAccountant");
            this.lblAmendAccountant.ForeColor = System.Drawing.Color.Navy;
            this.lblAmendAccountant.Name = "lblAmendAccountant";
            this.lblAmendAccountant.Tag = "";
            this.lblAmendAccountant.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAmendAccountant.Click += new System.EventHandler(this.pctAmendAccountant_Click);
            this.lblAmendAccountant.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAddAccountant
            // 
            this.lblAddAccountant.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAddAccountant, "lblAddAccountant");
            this.lblAddAccountant.ForeColor = System.Drawing.Color.Navy;
            this.lblAddAccountant.Name = "lblAddAccountant";
            this.lblAddAccountant.Tag = "";
            this.lblAddAccountant.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAddAccountant.Click += new System.EventHandler(this.pctAddAccountant_Click);
            this.lblAddAccountant.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAccMgt
            // 
            this.lblAccMgt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAccMgt, "lblAccMgt");
            this.lblAccMgt.ForeColor = System.Drawing.Color.Navy;
            this.lblAccMgt.Name = "lblAccMgt";
            this.lblAccMgt.Tag = "";
            this.lblAccMgt.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAccMgt.Click += new System.EventHandler(this.pctAccMgt_Click);
            this.lblAccMgt.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAccMgt
            // 
            this.pctAccMgt.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAccMgt, "pctAccMgt");
            this.pctAccMgt.Name = "pctAccMgt";
            this.pctAccMgt.TabStop = false;
            this.pctAccMgt.Tag = "";
            this.pctAccMgt.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAccMgt.Click += new System.EventHandler(this.pctAccMgt_Click);
            this.pctAccMgt.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAddAccountant
            // 
            this.pctAddAccountant.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAddAccountant, "pctAddAccountant");
            this.pctAddAccountant.Name = "pctAddAccountant";
            this.pctAddAccountant.TabStop = false;
            this.pctAddAccountant.Tag = "";
            this.pctAddAccountant.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAddAccountant.Click += new System.EventHandler(this.pctAddAccountant_Click);
            this.pctAddAccountant.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pctAmendAccountant
            // 
            this.pctAmendAccountant.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAmendAccountant, "pctAmendAccountant");
            this.pctAmendAccountant.Name = "pctAmendAccountant";
            this.pctAmendAccountant.TabStop = false;
            this.pctAmendAccountant.Tag = "";
            this.pctAmendAccountant.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAmendAccountant.Click += new System.EventHandler(this.pctAmendAccountant_Click);
            this.pctAmendAccountant.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblRestore
            // 
            this.lblRestore.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblRestore, "lblRestore");
            this.lblRestore.ForeColor = System.Drawing.Color.Navy;
            this.lblRestore.Name = "lblRestore";
            this.lblRestore.Tag = "";
            this.lblRestore.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblRestore.Click += new System.EventHandler(this.lblRestore_Click);
            this.lblRestore.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblBackup
            // 
            this.lblBackup.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBackup, "lblBackup");
            this.lblBackup.ForeColor = System.Drawing.Color.Navy;
            this.lblBackup.Name = "lblBackup";
            this.lblBackup.Tag = "";
            this.lblBackup.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblBackup.Click += new System.EventHandler(this.lblBackup_Click);
            this.lblBackup.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctRestore
            // 
            this.pctRestore.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctRestore, "pctRestore");
            this.pctRestore.Name = "pctRestore";
            this.pctRestore.TabStop = false;
            this.pctRestore.Tag = "";
            this.pctRestore.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctRestore.Click += new System.EventHandler(this.pctRestore_Click);
            this.pctRestore.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctBackup
            // 
            this.pctBackup.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctBackup, "pctBackup");
            this.pctBackup.Name = "pctBackup";
            this.EvmeNiaHelpProvider.SetShowHelp(this.pctBackup, ((bool)(resources.GetObject("pctBackup.ShowHelp"))));
            this.pctBackup.TabStop = false;
            this.pctBackup.Tag = "";
            this.pctBackup.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctBackup.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pctBackup.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctCloseMnanagement
            // 
            resources.ApplyResources(this.pctCloseMnanagement, "pctCloseMnanagement");
            this.pctCloseMnanagement.BackColor = System.Drawing.Color.Transparent;
            this.pctCloseMnanagement.Name = "pctCloseMnanagement";
            this.pctCloseMnanagement.TabStop = false;
            this.pctCloseMnanagement.Click += new System.EventHandler(this.Close_Menu);
            // 
            // lblAmendDriver
            // 
            this.lblAmendDriver.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAmendDriver, "lblAmendDriver");
            this.lblAmendDriver.ForeColor = System.Drawing.Color.Navy;
            this.lblAmendDriver.Name = "lblAmendDriver";
            this.lblAmendDriver.Tag = "";
            this.lblAmendDriver.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAmendDriver.Click += new System.EventHandler(this.pctAmendDriver_Click);
            this.lblAmendDriver.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblBusinessDetails
            // 
            this.lblBusinessDetails.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBusinessDetails, "lblBusinessDetails");
            this.lblBusinessDetails.ForeColor = System.Drawing.Color.Navy;
            this.lblBusinessDetails.Name = "lblBusinessDetails";
            this.lblBusinessDetails.Tag = "";
            this.lblBusinessDetails.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblBusinessDetails.Click += new System.EventHandler(this.pctBusinessDetails_Click);
            this.lblBusinessDetails.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblApplicationSettings
            // 
            this.lblApplicationSettings.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblApplicationSettings, "lblApplicationSettings");
            this.lblApplicationSettings.ForeColor = System.Drawing.Color.Navy;
            this.lblApplicationSettings.Name = "lblApplicationSettings";
            this.lblApplicationSettings.Tag = "";
            this.lblApplicationSettings.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblApplicationSettings.Click += new System.EventHandler(this.pctApplicationSettings_Click);
            this.lblApplicationSettings.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAmendSupplier
            // 
            this.lblAmendSupplier.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAmendSupplier, "lblAmendSupplier");
            this.lblAmendSupplier.ForeColor = System.Drawing.Color.Navy;
            this.lblAmendSupplier.Name = "lblAmendSupplier";
            this.lblAmendSupplier.Tag = "";
            this.lblAmendSupplier.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAmendSupplier.Click += new System.EventHandler(this.pctAmendSupplier_Click);
            this.lblAmendSupplier.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAmendClient
            // 
            this.lblAmendClient.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAmendClient, "lblAmendClient");
            this.lblAmendClient.ForeColor = System.Drawing.Color.Navy;
            this.lblAmendClient.Name = "lblAmendClient";
            this.lblAmendClient.Tag = "";
            this.lblAmendClient.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAmendClient.Click += new System.EventHandler(this.pctAmendClient_Click);
            this.lblAmendClient.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAddDriver
            // 
            this.lblAddDriver.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAddDriver, "lblAddDriver");
            this.lblAddDriver.ForeColor = System.Drawing.Color.Navy;
            this.lblAddDriver.Name = "lblAddDriver";
            this.lblAddDriver.Tag = "";
            this.lblAddDriver.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAddDriver.Click += new System.EventHandler(this.pctAddDriver_Click);
            this.lblAddDriver.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAddSupplier
            // 
            this.lblAddSupplier.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAddSupplier, "lblAddSupplier");
            this.lblAddSupplier.ForeColor = System.Drawing.Color.Navy;
            this.lblAddSupplier.Name = "lblAddSupplier";
            this.lblAddSupplier.Tag = "";
            this.lblAddSupplier.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAddSupplier.Click += new System.EventHandler(this.pctAddSupplier_Click);
            this.lblAddSupplier.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAddClient
            // 
            this.lblAddClient.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAddClient, "lblAddClient");
            this.lblAddClient.ForeColor = System.Drawing.Color.Navy;
            this.lblAddClient.Name = "lblAddClient";
            this.lblAddClient.Tag = "";
            this.lblAddClient.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAddClient.Click += new System.EventHandler(this.pctAddClient_Click);
            this.lblAddClient.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctApplicationSettings
            // 
            this.pctApplicationSettings.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctApplicationSettings, "pctApplicationSettings");
            this.pctApplicationSettings.Name = "pctApplicationSettings";
            this.pctApplicationSettings.TabStop = false;
            this.pctApplicationSettings.Tag = "";
            this.pctApplicationSettings.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctApplicationSettings.Click += new System.EventHandler(this.pctApplicationSettings_Click);
            this.pctApplicationSettings.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAmendDriver
            // 
            this.pctAmendDriver.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAmendDriver, "pctAmendDriver");
            this.pctAmendDriver.Name = "pctAmendDriver";
            this.pctAmendDriver.TabStop = false;
            this.pctAmendDriver.Tag = "";
            this.pctAmendDriver.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAmendDriver.Click += new System.EventHandler(this.pctAmendDriver_Click);
            this.pctAmendDriver.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAmendSupplier
            // 
            this.pctAmendSupplier.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAmendSupplier, "pctAmendSupplier");
            this.pctAmendSupplier.Name = "pctAmendSupplier";
            this.pctAmendSupplier.TabStop = false;
            this.pctAmendSupplier.Tag = "";
            this.pctAmendSupplier.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAmendSupplier.Click += new System.EventHandler(this.pctAmendSupplier_Click);
            this.pctAmendSupplier.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAmendClient
            // 
            this.pctAmendClient.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAmendClient, "pctAmendClient");
            this.pctAmendClient.Name = "pctAmendClient";
            this.pctAmendClient.TabStop = false;
            this.pctAmendClient.Tag = "";
            this.pctAmendClient.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAmendClient.Click += new System.EventHandler(this.pctAmendClient_Click);
            this.pctAmendClient.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctBusinessDetails
            // 
            this.pctBusinessDetails.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctBusinessDetails, "pctBusinessDetails");
            this.pctBusinessDetails.Name = "pctBusinessDetails";
            this.pctBusinessDetails.TabStop = false;
            this.pctBusinessDetails.Tag = "";
            this.pctBusinessDetails.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctBusinessDetails.Click += new System.EventHandler(this.pctBusinessDetails_Click);
            this.pctBusinessDetails.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAddDriver
            // 
            this.pctAddDriver.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAddDriver, "pctAddDriver");
            this.pctAddDriver.Name = "pctAddDriver";
            this.pctAddDriver.TabStop = false;
            this.pctAddDriver.Tag = "";
            this.pctAddDriver.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAddDriver.Click += new System.EventHandler(this.pctAddDriver_Click);
            this.pctAddDriver.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAddSupplier
            // 
            this.pctAddSupplier.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAddSupplier, "pctAddSupplier");
            this.pctAddSupplier.Name = "pctAddSupplier";
            this.pctAddSupplier.TabStop = false;
            this.pctAddSupplier.Tag = "";
            this.pctAddSupplier.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAddSupplier.Click += new System.EventHandler(this.pctAddSupplier_Click);
            this.pctAddSupplier.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAddClient
            // 
            this.pctAddClient.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAddClient, "pctAddClient");
            this.pctAddClient.Name = "pctAddClient";
            this.pctAddClient.TabStop = false;
            this.pctAddClient.Tag = "";
            this.pctAddClient.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAddClient.Click += new System.EventHandler(this.pctAddClient_Click);
            this.pctAddClient.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAddContact
            // 
            this.pctAddContact.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAddContact, "pctAddContact");
            this.pctAddContact.Name = "pctAddContact";
            this.pctAddContact.TabStop = false;
            this.pctAddContact.Tag = "";
            this.pctAddContact.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAddContact.Click += new System.EventHandler(this.pctAddContact_Click);
            this.pctAddContact.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // pctAmendContact
            // 
            this.pctAmendContact.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctAmendContact, "pctAmendContact");
            this.pctAmendContact.Name = "pctAmendContact";
            this.pctAmendContact.TabStop = false;
            this.pctAmendContact.Tag = "";
            this.pctAmendContact.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.pctAmendContact.Click += new System.EventHandler(this.pctAmendContact_Click);
            this.pctAmendContact.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAddContact
            // 
            this.lblAddContact.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAddContact, "lblAddContact");
            this.lblAddContact.ForeColor = System.Drawing.Color.Navy;
            this.lblAddContact.Name = "lblAddContact";
            this.lblAddContact.Tag = "";
            this.lblAddContact.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAddContact.Click += new System.EventHandler(this.pctAddContact_Click);
            this.lblAddContact.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblAmendContact
            // 
            this.lblAmendContact.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAmendContact, "lblAmendContact");
            this.lblAmendContact.ForeColor = System.Drawing.Color.Navy;
            this.lblAmendContact.Name = "lblAmendContact";
            this.lblAmendContact.Tag = "";
            this.lblAmendContact.MouseLeave += new System.EventHandler(this.SubMenuItem_MouseLeave);
            this.lblAmendContact.Click += new System.EventHandler(this.pctAmendContact_Click);
            this.lblAmendContact.MouseEnter += new System.EventHandler(this.SubMenuItem_MouseEnter);
            // 
            // lblVersionNumber
            // 
            resources.ApplyResources(this.lblVersionNumber, "lblVersionNumber");
            this.lblVersionNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionNumber.ForeColor = System.Drawing.Color.White;
            this.lblVersionNumber.Name = "lblVersionNumber";
            this.lblVersionNumber.Tag = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // lblUserGuide
            // 
            resources.ApplyResources(this.lblUserGuide, "lblUserGuide");
            this.lblUserGuide.BackColor = System.Drawing.Color.Transparent;
            this.lblUserGuide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUserGuide.Name = "lblUserGuide";
            this.lblUserGuide.MouseLeave += new System.EventHandler(this.Link_Leave);
            this.lblUserGuide.Click += new System.EventHandler(this.lblUserGuide_Click);
            this.lblUserGuide.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblUserGuide_MouseClick);
            this.lblUserGuide.MouseEnter += new System.EventHandler(this.Link_Enter);
            // 
            // lblfeedback
            // 
            resources.ApplyResources(this.lblfeedback, "lblfeedback");
            this.lblfeedback.BackColor = System.Drawing.Color.Transparent;
            this.lblfeedback.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblfeedback.Name = "lblfeedback";
            this.lblfeedback.MouseLeave += new System.EventHandler(this.Link_Leave);
            this.lblfeedback.Click += new System.EventHandler(this.lblfeedback_Click);
            this.lblfeedback.MouseEnter += new System.EventHandler(this.Link_Enter);
            // 
            // lblpipe
            // 
            resources.ApplyResources(this.lblpipe, "lblpipe");
            this.lblpipe.BackColor = System.Drawing.Color.Transparent;
            this.lblpipe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblpipe.Name = "lblpipe";
            // 
            // lblAbout
            // 
            resources.ApplyResources(this.lblAbout, "lblAbout");
            this.lblAbout.BackColor = System.Drawing.Color.Transparent;
            this.lblAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.MouseLeave += new System.EventHandler(this.Link_Leave);
            this.lblAbout.Click += new System.EventHandler(this.lblAbout_Click);
            this.lblAbout.MouseEnter += new System.EventHandler(this.Link_Enter);
            // 
            // tmrMainMenuBlink
            // 
            this.tmrMainMenuBlink.Tick += new System.EventHandler(this.tmrMainMenuBlink_Tick);
            // 
            // tmrSubMenuBlink
            // 
            this.tmrSubMenuBlink.Tick += new System.EventHandler(this.tmrSubMenuBlink_Tick);
            // 
            // tmrLinksBlink
            // 
            this.tmrLinksBlink.Tick += new System.EventHandler(this.tmrLinksBlink_Tick);
            // 
            // NewStartUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMainImageRight);
            this.Controls.Add(this.pnlTitleImage);
            this.Name = "NewStartUp";
            this.EvmeNiaHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Tag = "EvmeNia - Just drive and let EvmeNia do the rest for you !";
            this.Load += new System.EventHandler(this.NewStartUp_Load);
            this.LocationChanged += new System.EventHandler(this.NewStartUp_LocationChanged);
            this.Click += new System.EventHandler(this.NewStartUp_Click);
            this.Controls.SetChildIndex(this.pnlTitleImage, 0);
            this.Controls.SetChildIndex(this.pnlMainImageRight, 0);
            this.Controls.SetChildIndex(this.pctIcon, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pctIcon)).EndInit();
            this.pnlTitleImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctQIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctActivate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctManagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctJournyes)).EndInit();
            this.pnlReports.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctDriverReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAccountant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPrintMonthlyStatements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIncomeExpensesSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIncomeExpensesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctClientReport)).EndInit();
            this.pnlExpensesMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctViewExpenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctPayBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddExpenses)).EndInit();
            this.pnlIncomeMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctViewPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctReceivePayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctQuickInput)).EndInit();
            this.pnlJourneysMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctRecallTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseJourneys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctViewJourneys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddJourney)).EndInit();
            this.pnlMainImageRight.ResumeLayout(false);
            this.pnlMainImageRight.PerformLayout();
            this.pnlManagement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAccMgt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddAccountant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendAccountant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCloseMnanagement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctApplicationSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendDriver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBusinessDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddDriver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAmendContact)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

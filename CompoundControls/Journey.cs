/*
 * Provides a Windows Forms data-entry control for adding or amending one journey: date and
 * optional time, client, driver, passengers, route, price and other charges, and either a payment
 * method or an invoice-to contact with payment terms. OnChangeInformationMode switches the buttons
 * and captions, and GetDetails requests the payment-method, invoice-sequence and journey tables
 * and hands them to SetDataBinding, which fills the controls and stores them in m_Tables with
 * m_DataTableIndex pointing at the last table. Picking a client refills the passengers, from, to
 * and price lists from that client's earlier journeys, and each refill clears the selections of
 * the lists after it. Journey_OnBeforeSave copies the controls into the journey row and issues an
 * invoice number, and OnSaveDetails passes the tables and the payment-method dependence to the
 * shared save. A few helpers open their own OleDb connection to the Jet database to read contact
 * details, memorised journeys and payment terms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using EvmeNia.Common;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.EventArguments;
using EvmeNia.Common.Utilities;
using EvmeNia.Data;

namespace EvmeNia.CompoundControls
{
  public class Journey : BaseControl
  {
    /// <summary>
    /// Designer container for components such as the tooltip; Dispose releases it when the control
    /// is disposed with disposing set.
    /// </summary>
    private IContainer components = (IContainer) null;
    /// <summary>
    /// Looks up localized captions and messages under this resource base name in the entry assembly
    /// rather than this control's own assembly, so the running executable has to carry those
    /// resources; UpdateUI and the mode titles read from it.
    /// </summary>
    private ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.Journey", Assembly.GetEntryAssembly());
    private CultureInfo Lang = Thread.CurrentThread.CurrentUICulture;
    /// <summary>
    /// The public strings from here down are filled by UpdateUI. ValidDetails shows several of them
    /// as messages, the fill methods add the addnew ones as placeholder entries, and the home,
    /// office, work and airport texts seed empty route lists.
    /// </summary>
    public string addjourney;
    public string amendjourney;
    public string add;
    public string edit;
    public string journeydate;
    public string journeyhtime;
    public string journeymtime;
    public string journeytime;
    public string selectclient;
    public string selectdriver;
    public string price;
    public string paymentmethod;
    public string invoiceto;
    public string stringerrors;
    public string paymentmethodlbl;
    public string selectinvoicelbl;
    public string journey;
    public string Ok;
    public string home;
    public string office;
    public string work;
    public string airport;
    public string correctformat;
    public string cash;
    public string cheque;
    public string credit;
    public string debit;
    public string online;
    public string recalljourneys;
    public string remchars;
    public string addnewclient;
    public string addnewdriver;
    public string addnewcontact;
    /// <summary>
    /// Backing field of the ActionType override; the setter writes the same value to the base
    /// property as well.
    /// </summary>
    protected UIControlFactory.ActionType m_ActionType;
    /// <summary>
    /// Backing field of InformationMode, read by the save, validation and payment-date logic to
    /// tell New from Edit.
    /// </summary>
    protected CommonUtilities.Mode m_Mode;
    private Label lblJourneyDate;
    private ComboBox cmbSelectClient;
    private DateTimePicker dtJourneyDate;
    private Label lblRequiredJourneyDate;
    private CheckBox chkSpecifyTime;
    private Label lblRequiredSelectClient;
    private Label lblSelectClient;
    private Button btnAddClient;
    private Button btnAddDriver;
    private Label lblRequiredDriver;
    private Label lblDriver;
    private ComboBox cmbDriver;
    private Label lblPassengers;
    private ComboBox cmbPassengers;
    private Label lblFrom;
    private ComboBox cmbFrom;
    private Label lblTo;
    private ComboBox cmbTo;
    private Label lblPrice;
    private ComboBox cmbPrice;
    private Label lblCurrencySymbol;
    private CheckBox chkInvoicePaid;
    private Label lblRequiredInvoiceTo;
    private ComboBox cmbInvoiceTo;
    private Label lblInvoiceTo;
    private Button btnAddContact;
    private Label lblRequiredPaymentDate;
    private DateTimePicker dtPaymentDate;
    private Label lblPaymentDate;
    private Button btnClose;
    private Button btnClear;
    private Button btnSaveAndClose;
    private Button btnSaveAndNew;
    private Button btnUpdate;
    private ComboBox cmbPaymentMode;
    private Panel pnlBackImage;
    private ComboBox cmbTimeAMOrPM;
    private ComboBox cmbTimeMinutes;
    private ComboBox cmbTimeHours;
    private Label lblTimeSeperator;
    private Label label1;
    private HelpProvider EvmeNiaHelpProvider;
    private LinkLabel linkLabelBuy;
    private DataGridView dgvmemorized;
    private CheckBox chkmemorized;
    private TextBox txtRemarks;
    private CheckBox chkaddreport;
    private Label label2;
    private Label label3;
    private TextBox txtOcc;
    private TextBox txtTotal;
    private Label lblTotal;
    private Label lblinvoicedate;
    private Label lblPayemntTerms;
    private ComboBox cmbPaymentterms;
    private Button button1;
    private ToolTip toolTip1;
    private DataGridViewTextBoxColumn Column1;
    private DataGridViewTextBoxColumn Column2;
    private DataGridViewTextBoxColumn Column3;
    private DataGridViewTextBoxColumn Column4;
    private DataGridViewTextBoxColumn Column5;
    private DataGridViewTextBoxColumn Column6;
    private DataGridViewTextBoxColumn Column7;
    private DataGridViewTextBoxColumn Column8;
    private DataGridViewTextBoxColumn Column9;
    private Label lblRemainChars;
    private Button button2;
    private GroupBox groupBox1;
    private Label lbladdress2;
    private Label lblmailid;
    private Label lblFax;
    private Label lblTel;
    private Label lblMobile;
    private Label lblPostcode;
    private Label lblAddress;
    private Label lblcompany;
    private Button btnRecallTransactions;
    private Button btnAmendDetails;
    /// <summary>
    /// ValidDetails sets this to 1 after a failed check with a message and to 0 otherwise;
    /// btnUpdate_Click reads it after the amend action to decide whether to close.
    /// </summary>
    public int error_journey_status;
    /// <summary>
    /// Cache for PaymentMethodID: empty until the first read, then it holds the payment-method
    /// header ID for the life of the control.
    /// </summary>
    private int? m_PaymentMethodID;
    private string txtOccvalue = string.Empty;

    /// <summary>
    /// Builds only the designer controls. Unlike the other constructor it does not call UpdateUI,
    /// so the localized strings stay null and the date pickers keep the designer format.
    /// </summary>
    public Journey() => this.InitializeComponent();

    /// <summary>
    /// Builds the control for a given control type, loads the localized texts and starts both date
    /// pickers at today's midnight in the application's date format.
    /// </summary>
    public Journey(UIControlFactory.ControlType controlType)
      : base(controlType)
    {
      // InitializeComponent has to run before UpdateUI, because UpdateUI writes into the labels
      // and buttons it creates.
      this.InitializeComponent();
      this.UpdateUI();
      this.ControlType = controlType;
      // CurrencySymbol comes from the base class and replaces the designer's default symbol beside
      // the price box.
      this.lblCurrencySymbol.Text = this.CurrencySymbol;
      // Both date pickers use the application's date format instead of the designer's
      // "MM/dd/yyyy".
      this.dtJourneyDate.CustomFormat = this.dtPaymentDate.CustomFormat = this.DateFormat;
      DateTime dateTime1 = DateTime.Now.Date;
      // Today's date is already at midnight, so these steps leave 00:00:00 as the starting value
      // of both pickers.
      DateTime dateTime2 = dateTime1.AddHours((double) -dateTime1.Hour);
      dateTime1 = dateTime2.AddMinutes((double) -dateTime2.Minute);
      dateTime2 = dateTime1.AddSeconds((double) -dateTime1.Second);
      this.dtPaymentDate.Value = dateTime2;
      this.dtJourneyDate.Value = dateTime2;
      // The header icon is fetched by key through the base GetResource; a result that is not a
      // Bitmap becomes a null image through the as cast.
      this.pctIcon.BackgroundImage = (Image) (this.GetResource("EVMENIA_JOURNEY_DETAILS") as Bitmap);
    }

    /// <summary>
    /// Copies localized captions into the controls and the message fields in a fixed order, each
    /// looked up by its key.
    /// </summary>
    private void UpdateUI()
    {
      // An exception, for example when the resource set cannot be found, is swallowed: the
      // assignments already made stay, and the later ones keep their designer text or stay null. A
      // missing key alone does not throw, because GetString returns null and the caption becomes
      // empty.
      try
      {
        this.btnUpdate.Text = this.m_ResourceManager.GetString("btnUpdate");
        this.lblJourneyDate.Text = this.m_ResourceManager.GetString("lblJourneyDate");
        this.chkSpecifyTime.Text = this.m_ResourceManager.GetString("chkSpecifyTime");
        this.lblSelectClient.Text = this.m_ResourceManager.GetString("lblSelectClient");
        this.lblDriver.Text = this.m_ResourceManager.GetString("lblDriver");
        this.lblPassengers.Text = this.m_ResourceManager.GetString("lblPassengers");
        this.lblFrom.Text = this.m_ResourceManager.GetString("lblFrom");
        this.lblTo.Text = this.m_ResourceManager.GetString("lblTo");
        this.lblPrice.Text = this.m_ResourceManager.GetString("lblPrice");
        this.chkInvoicePaid.Text = this.m_ResourceManager.GetString("chkInvoicePaid");
        this.lblInvoiceTo.Text = this.m_ResourceManager.GetString("lblInvoiceTo");
        this.lblPayemntTerms.Text = this.m_ResourceManager.GetString("lblPayemntTerms");
        this.label2.Text = this.m_ResourceManager.GetString("label2");
        this.lblinvoicedate.Text = this.m_ResourceManager.GetString("lblinvoicedate");
        this.chkaddreport.Text = this.m_ResourceManager.GetString("chkaddreport");
        this.chkmemorized.Text = this.m_ResourceManager.GetString("chkmemorized");
        this.btnAddClient.Text = this.m_ResourceManager.GetString("btnAddClient");
        this.btnAddDriver.Text = this.m_ResourceManager.GetString("btnAddDriver");
        this.btnAddContact.Text = this.m_ResourceManager.GetString("btnAddContact");
        this.btnSaveAndNew.Text = this.m_ResourceManager.GetString("btnSaveAndNew");
        this.btnSaveAndClose.Text = this.m_ResourceManager.GetString("btnSaveAndClose");
        this.btnClear.Text = this.m_ResourceManager.GetString("btnClear");
        this.btnClose.Text = this.m_ResourceManager.GetString("btnClose");
        this.btnRecallTransactions.Text = this.m_ResourceManager.GetString("btnRecallTransactions");
        this.label3.Text = this.m_ResourceManager.GetString("label3");
        this.lblTotal.Text = this.m_ResourceManager.GetString("lblTotal");
        this.lblPaymentDate.Text = this.m_ResourceManager.GetString("lblPaymentDate");
        this.add = this.m_ResourceManager.GetString("Add");
        this.edit = this.m_ResourceManager.GetString("Edit");
        this.journeyhtime = this.m_ResourceManager.GetString("journeyhtime");
        this.journeymtime = this.m_ResourceManager.GetString("journeymtime");
        this.journeytime = this.m_ResourceManager.GetString("journeytime");
        this.selectclient = this.m_ResourceManager.GetString("selectclient");
        this.selectdriver = this.m_ResourceManager.GetString("selectdriver");
        this.price = this.m_ResourceManager.GetString("price");
        this.paymentmethod = this.m_ResourceManager.GetString("paymentmethod");
        this.journeydate = this.m_ResourceManager.GetString("journeydate");
        this.invoiceto = this.m_ResourceManager.GetString("invoiceto");
        this.paymentmethodlbl = this.m_ResourceManager.GetString("paymentmethodlbl");
        this.selectinvoicelbl = this.m_ResourceManager.GetString("selectinvoicelbl");
        this.addnewclient = this.m_ResourceManager.GetString("addnewclient");
        this.addnewdriver = this.m_ResourceManager.GetString("addnewdriver");
        this.addnewcontact = this.m_ResourceManager.GetString("addnewcontact");
        this.journey = this.m_ResourceManager.GetString("journey");
        this.Ok = this.m_ResourceManager.GetString("Ok");
        this.home = this.m_ResourceManager.GetString("home");
        this.office = this.m_ResourceManager.GetString("office");
        this.work = this.m_ResourceManager.GetString("work");
        this.airport = this.m_ResourceManager.GetString("airport");
        this.correctformat = this.m_ResourceManager.GetString("correctformat");
        this.cash = this.m_ResourceManager.GetString("cash");
        this.cheque = this.m_ResourceManager.GetString("cheque");
        this.credit = this.m_ResourceManager.GetString("credit");
        this.debit = this.m_ResourceManager.GetString("debit");
        this.online = this.m_ResourceManager.GetString("online");
        this.recalljourneys = this.m_ResourceManager.GetString("recalljourneys");
        this.remchars = this.m_ResourceManager.GetString("remchars");
        this.linkLabelBuy.Text = this.m_ResourceManager.GetString("linkLabelBuy");
      }
      catch (Exception ex)
      {
      }
    }

    protected override UIControlFactory.ActionType ActionType
    {
      get => this.m_ActionType;
      set
      {
        // Assigning base.ActionType together with the field keeps this override and the base class
        // in agreement about the current action.
        base.ActionType = this.m_ActionType = value;
      }
    }

    public override CommonUtilities.Mode InformationMode
    {
      get => this.m_Mode;
      set
      {
        // Fields are cleared before the new mode takes effect, so no values from the previous
        // journey remain.
        this.ClearFields();
        base.InformationMode = this.m_Mode = value;
      }
    }

    /// <summary>
    /// This returns nothing unless the journey is marked paid. If the user typed a payment method
    /// that is not in the list, a new payment-method row is added under the payment-method header,
    /// and a dependence is returned. That dependence links the journey's PAYMENT_METHOD_ID to the
    /// new row's ID, so the key issued on insert is carried across. If an existing method is
    /// selected, its ID is written straight into the journey row and no dependence is needed.
    /// </summary>
    protected override DataDependence Dependencies
    {
      get
      {
        // An unpaid journey needs no payment method, and the null return means the save runs
        // without a dependence.
        if (!this.chkInvoicePaid.Checked)
          return (DataDependence) null;
        bool flag = true;
        // A typed method is recognised by three tests together: nothing in the list is selected,
        // the box has text, and SelectedValue is null or does not start with a digit. A selected
        // existing ID such as 45 starts with a digit and goes to the else branch.
        if (this.cmbPaymentMode.SelectedIndex < 0 && this.cmbPaymentMode.Text.Length > 0 && (this.cmbPaymentMode.SelectedValue == null || !char.IsNumber(Convert.ToString(this.cmbPaymentMode.SelectedValue), 0)))
        {
          // m_Tables[1] is the payment-methods table bound to this list by SetDataBinding, so the
          // new row also joins the list's data source.
          DataRow row = this.m_Tables[1].NewRow();
          // The typed text fills both the NAME and the PAYEMNT_METHOD columns of the new
          // payment-method row.
          row["NAME"] = row["PAYEMNT_METHOD"] = this.cmbPaymentMode.Text;
          // The parent is the payment-method header ID, fetched and cached by PaymentMethodID on
          // first use.
          row["PARENT_ID"] = this.PaymentMethodID;
          row["MODIFIABLE"] = false;
          this.m_Tables[1].Rows.Add(row);
        }
        else
        {
          // An existing method's ID goes straight into the journey row, replacing the DBNull that
          // Journey_OnBeforeSave wrote there.
          this.m_Tables[this.m_DataTableIndex].Rows[0]["PAYMENT_METHOD_ID"] = this.cmbPaymentMode.SelectedValue;
          flag = false;
        }
        // flag is true only when a new payment-method row was added above.
        return !flag ? (DataDependence) null : new DataDependence(new DataTable[1]
        {
          this.m_Tables[1]
        }, new DataColumn[1][]
        {
          new DataColumn[1]{ this.m_Tables[1].Columns["ID"] }
        }, new DataTable[1]{ this.m_Tables[this.m_DataTableIndex] }, new DataColumn[1][]
        {
          new DataColumn[1]
          {
            this.m_Tables[this.m_DataTableIndex].Columns["PAYMENT_METHOD_ID"]
          }
        }, flag);
      }
    }

    public override void ClearFields()
    {
      base.ClearFields();
      // Reset puts this control's own fields back to their start values after the base class has
      // cleared its part.
      this.Reset();
    }

    /// <summary>
    /// Sets the title, buttons and Tag caption for the new mode, then reloads the client, driver
    /// and invoice-to lists.
    /// </summary>
    protected override void OnChangeInformationMode(CommonUtilities.Mode mode)
    {
      base.OnChangeInformationMode(mode);
      switch (mode)
      {
        case CommonUtilities.Mode.New:
          this.lblDetailsName.Text = this.m_ResourceManager.GetString("addjourney");
          // A new journey starts from an empty journey table and fresh lists.
          this.ClearFields();
          this.SetToNewMode();
          this.SetToControlType(this.add);
          // An empty ID makes GetDetails use its no-journey filter, so the journey table arrives
          // for a fresh entry rather than an existing journey.
          this.GetDetails(new int?());
          break;
        case CommonUtilities.Mode.Edit:
          this.lblDetailsName.Text = this.m_ResourceManager.GetString("amendjourney");
          // Edit mode loads no journey here; the journey to amend is loaded by the ViewJourney
          // case of Journey_OnReceiveInformation.
          this.SetToEditMode();
          this.SetToControlType(this.edit);
          break;
      }
      // The three contact lists are reloaded whatever the mode, after the mode-specific steps, so
      // they include contacts added since the last load.
      this.FillClientsList();
      this.FillDriversList();
      this.FillInvoiceToContacts();
    }

    /// <summary>
    /// Saves the tables through the shared database connectivity and turns the outcome into a
    /// status for the current mode.
    /// </summary>
    protected override CommonUtilities.ModeActionStatus OnSaveDetails(
      DataTable[] tables)
    {
      CommonUtilities.ModeActionStatus modeActionStatus = CommonUtilities.ModeActionStatus.None;
      // A save only runs when the journey table index is positive and covers the last table. Every
      // table after the first is given "ID" as its primary key column.
      if (tables != null && tables.Length > 0 && this.m_DataTableIndex > 0 && tables.Length - 1 <= this.m_DataTableIndex)
      {
        // Example: with tables 0 to 3 loaded, m_DataTableIndex is 3, the guard 3 <= 3 passes and
        // three "ID" key names are built, one for each of tables 1 to 3.
        string[] primaryKeyColumnNames = new string[tables.Length - 1];
        for (int index = 0; index < tables.Length - 1; ++index)
          primaryKeyColumnNames[index] = "ID";
        Exception error = (Exception) null;
        // Any failure is logged and turned into SaveFailed or ModificationFailed for the current
        // mode, instead of being thrown to the caller.
        try
        {
          // Reading Dependencies here is what adds a typed payment method's row to table 1, so
          // that row is created at save time, inside this call.
          BaseControl.DBConnectivity.Save(tables, this.Dependencies, primaryKeyColumnNames);
        }
        catch (DataException ex)
        {
          error = (Exception) ex;
        }
        catch (Exception ex)
        {
          error = ex;
        }
        // A mode other than New or Edit leaves the status at None, whether the save succeeded or
        // failed.
        if (error == null)
        {
          if (this.InformationMode == CommonUtilities.Mode.New)
            modeActionStatus = CommonUtilities.ModeActionStatus.SavedSuccessfully;
          else if (this.InformationMode == CommonUtilities.Mode.Edit)
            modeActionStatus = CommonUtilities.ModeActionStatus.ModifiedSuccessfully;
        }
        else
        {
          CommonUtilities.WriteLog(error);
          if (this.InformationMode == CommonUtilities.Mode.New)
            modeActionStatus = CommonUtilities.ModeActionStatus.SaveFailed;
          else if (this.InformationMode == CommonUtilities.Mode.Edit)
            modeActionStatus = CommonUtilities.ModeActionStatus.ModificationFailed;
        }
      }
      return modeActionStatus;
    }

    /// <summary>
    /// Fills the controls from the loaded tables and records the tables in m_Tables for the later
    /// save.
    /// </summary>
    protected override void SetDataBinding(DataTable[] tables)
    {
      base.SetDataBinding(tables);
      // On null or empty input, m_Tables and m_DataTableIndex keep their previous values.
      if (tables == null || tables.Length <= 0)
        return;
      // The contact selections are cleared so a journey without a matching contact shows nothing
      // rather than the previous selection.
      this.cmbSelectClient.SelectedIndex = -1;
      this.cmbDriver.SelectedIndex = -1;
      this.cmbInvoiceTo.SelectedIndex = -1;
      // Payment methods come from table 1; with a single table the list keeps its earlier data
      // source.
      if (tables.Length > 1)
        this.cmbPaymentMode.DataSource = tables[1];
      this.cmbPaymentMode.SelectedIndex = -1;
      // Table 3 is the journey table from GetDetails; only its first row is read, so a result with
      // several rows shows the first journey.
      if (tables.Length > 3 && tables[3].Rows.Count > 0)
      {
        // JOURNEY_DATE is converted without a DBNull check, so a loaded journey row is expected to
        // carry a date.
        this.dtJourneyDate.Value = Convert.ToDateTime(tables[3].Rows[0]["JOURNEY_DATE"]);
        if (tables[3].Rows[0]["JOURNEY_TIME_SPECIFIED"] != DBNull.Value && Convert.ToBoolean(tables[3].Rows[0]["JOURNEY_TIME_SPECIFIED"]))
        {
          // JOURNEY_TIME is stored as "hh:mm AM/PM", the format written at save. For example,
          // "07:45 PM" splits into "07" and "45 PM", giving hours 07, minutes 45 and PM.
          string[] strArray = Convert.ToString(tables[3].Rows[0]["JOURNEY_TIME"]).Split(':');
          this.chkSpecifyTime.Checked = true;
          this.cmbTimeHours.Text = strArray[0].Trim();
          this.cmbTimeMinutes.Text = strArray[1].Split(' ')[0].Trim();
          this.cmbTimeAMOrPM.Text = strArray[1].Split(' ')[1].Trim();
        }
        else
          this.chkSpecifyTime.Checked = false;
        // Contacts are selected by ID through each list's ValueMember, so the contact lists need
        // their data bound before these assignments can find a match.
        this.cmbSelectClient.SelectedValue = tables[3].Rows[0]["CLIENT_CONTACT_ID"];
        this.cmbDriver.SelectedValue = tables[3].Rows[0]["DRIVER_CONTACT_ID"];
        if (tables[3].Rows[0]["PASSENGERS"] != DBNull.Value)
          this.cmbPassengers.Text = Convert.ToString(tables[3].Rows[0]["PASSENGERS"]);
        else
          this.cmbPassengers.Text = string.Empty;
        if (tables[3].Rows[0]["JOURNEY_FROM"] != DBNull.Value)
          this.cmbFrom.Text = Convert.ToString(tables[3].Rows[0]["JOURNEY_FROM"]);
        else
          this.cmbFrom.Text = string.Empty;
        if (tables[3].Rows[0]["DESTINATION"] != DBNull.Value)
          this.cmbTo.Text = Convert.ToString(tables[3].Rows[0]["DESTINATION"]);
        else
          this.cmbTo.Text = string.Empty;
        // Status columns are written as 1 or 0, so any stored value other than "0" counts as
        // checked.
        if (tables[3].Rows[0]["MEMORISED_STATUS"].ToString() != "0")
          this.chkmemorized.Checked = true;
        else
          this.chkmemorized.Checked = false;
        if (tables[3].Rows[0]["REMARKS_STATUS"].ToString() != "0")
          this.chkaddreport.Checked = true;
        else
          this.chkaddreport.Checked = false;
        if (tables[3].Rows[0]["JOURNEY_REMARKS"] != DBNull.Value)
          this.txtRemarks.Text = Convert.ToString(tables[3].Rows[0]["JOURNEY_REMARKS"]);
        // {0:N2} uses the current culture with group separators: other charges of 1234.5 show as
        // 1,234.50 under an English culture.
        if (tables[3].Rows[0]["OCC"] != DBNull.Value)
          this.txtOcc.Text = string.Format("{0:N2}", Convert.ToSingle(tables[3].Rows[0]["OCC"]));
        if (tables[3].Rows[0]["PRICE"] != DBNull.Value)
          this.cmbPrice.Text = string.Format("{0:N2}", Convert.ToSingle(tables[3].Rows[0]["PRICE"]));
        else
          this.cmbPrice.Text = string.Empty;
        // TOTAL is formatted with "0.00", without group separators, so 1234.5 shows as 1234.50,
        // unlike the price and other charges.
        if (tables[3].Rows[0]["TOTAL"] != DBNull.Value)
          this.txtTotal.Text = Convert.ToSingle(tables[3].Rows[0]["TOTAL"]).ToString("0.00");
        if (tables[3].Rows[0]["PAYMENT_TERMS"] != DBNull.Value)
          this.cmbPaymentterms.Text = Convert.ToString(tables[3].Rows[0]["PAYMENT_TERMS"]);
        else
          this.cmbPaymentterms.Text = string.Empty;
        // The payment list was bound to table 1 a few lines above, which lets this ID find its
        // entry.
        if (tables[3].Rows[0]["PAYMENT_METHOD_ID"] != DBNull.Value)
          this.cmbPaymentMode.SelectedValue = tables[3].Rows[0]["PAYMENT_METHOD_ID"];
        else
          this.cmbPaymentMode.SelectedIndex = -1;
        if (tables[3].Rows[0]["PAYMENT_DATE"] != DBNull.Value)
          this.dtPaymentDate.Value = Convert.ToDateTime(tables[3].Rows[0]["PAYMENT_DATE"]);
        if (tables[3].Rows[0]["INVOICE_TO_CONTACT_ID"] != DBNull.Value)
          this.cmbInvoiceTo.SelectedValue = tables[3].Rows[0]["INVOICE_TO_CONTACT_ID"];
        else
          this.cmbInvoiceTo.SelectedIndex = -1;
        // A journey counts as paid exactly when it has a payment method ID.
        this.chkInvoicePaid.Checked = tables[3].Rows[0]["PAYMENT_METHOD_ID"] != DBNull.Value;
      }
      // The last table is the journey table. Save, the before-save handler and the dependence all
      // write through m_DataTableIndex.
      this.m_Tables = tables;
      this.m_DataTableIndex = this.m_Tables.Length - 1;
    }

    /// <summary>
    /// Checks the fields in a fixed order and stops at the first failure, focusing that control,
    /// choosing its message and returning false.
    /// </summary>
    protected override bool ValidDetails()
    {
      bool flag = true;
      string text = string.Empty;
      // Only an empty picker text fails the date check; any date, past or future, passes.
      if (this.dtJourneyDate.Text.Length == 0)
      {
        text = this.journeydate;
        this.dtJourneyDate.Focus();
        flag = false;
      }
      // The time is checked only when a time is specified. Each part must be picked from its fixed
      // list.
      if (flag && this.chkSpecifyTime.Checked)
      {
        // SelectedIndex is tested rather than text because the three time boxes are drop-down
        // lists with fixed items.
        if (this.cmbTimeHours.SelectedIndex < 0)
        {
          text = this.journeyhtime;
          this.cmbTimeHours.Focus();
          flag = false;
        }
        if (flag && this.cmbTimeMinutes.SelectedIndex < 0)
        {
          text = this.journeymtime;
          this.cmbTimeMinutes.Focus();
          flag = false;
        }
        if (flag && this.cmbTimeAMOrPM.SelectedIndex < 0)
        {
          text = this.journeytime;
          this.cmbTimeAMOrPM.Focus();
          flag = false;
        }
      }
      // The "add new" placeholder shown when a list is empty does not count as a selection.
      if (flag && (this.cmbSelectClient.SelectedIndex < 0 || this.cmbSelectClient.SelectedItem == null || this.cmbSelectClient.SelectedItem.ToString().Equals(this.addnewclient, StringComparison.CurrentCultureIgnoreCase)))
      {
        text = this.selectclient;
        this.cmbSelectClient.Focus();
        flag = false;
      }
      // The driver must be a real list entry, not the placeholder that FillDriversList adds when
      // there are no active drivers.
      if (flag && (this.cmbDriver.SelectedIndex < 0 || this.cmbDriver.SelectedItem == null || this.cmbDriver.SelectedItem.ToString().Equals(this.addnewdriver, StringComparison.CurrentCultureIgnoreCase)))
      {
        text = this.selectdriver;
        this.cmbDriver.Focus();
        flag = false;
      }
      // This rejects a price of "0.00" for a journey dated today or earlier. In "0.00" the
      // character at index 1 is '.', so the final test holds for that text.
      if (this.dtJourneyDate.Value.Date <= DateTime.Now.Date && this.cmbPrice.Text.Trim() == "0.00" && (flag && !char.IsNumber(this.cmbPrice.Text, 1)))
      {
        text = this.price;
        this.cmbPrice.Focus();
        flag = false;
      }
      if (flag)
      {
        // A paid journey needs a payment method, either picked or typed. An unpaid journey needs
        // an invoice-to contact.
        if (this.chkInvoicePaid.Checked)
        {
          // Either a selected entry or typed text satisfies the paid case; typed text later
          // becomes a new payment-method row through Dependencies.
          if (this.cmbPaymentMode.SelectedIndex < 0 && this.cmbPaymentMode.Text.Trim().Length == 0)
          {
            text = this.paymentmethod;
            this.cmbPaymentMode.Focus();
            flag = false;
          }
          // The payment date is checked only while its picker is visible, which
          // chkInvoicePaid_CheckedChanged allows only for a paid journey in New mode.
          if (flag && this.dtPaymentDate.Visible && this.dtPaymentDate.Text.Length == 0)
          {
            text = this.journeydate;
            this.dtPaymentDate.Focus();
            flag = false;
          }
        }
        else if (this.cmbInvoiceTo.SelectedIndex < 0 || this.cmbInvoiceTo.SelectedItem == null || this.cmbInvoiceTo.SelectedItem.ToString().Equals(this.addnewcontact, StringComparison.CurrentCultureIgnoreCase))
        {
          text = this.invoiceto;
          this.cmbDriver.Focus();
          flag = false;
        }
      }
      // error_journey_status is set to 1 when validation fails and to 0 otherwise. The Update
      // button reads it to decide whether to close.
      if (!flag && text != null && text.Length > 0)
      {
        this.error_journey_status = 1;
        int num = (int) MessageBox.Show((IWin32Window) this, text, "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
        this.error_journey_status = 0;
      return flag;
    }

    /// <summary>
    /// Puts the form fields back to their start values without reloading any list data.
    /// </summary>
    public override void Reset()
    {
      // Both pickers get the current date and time of day, unlike the constructor, which starts
      // them at midnight.
      this.dtJourneyDate.Value = DateTime.Now;
      this.chkSpecifyTime.Checked = false;
      this.chkmemorized.Checked = false;
      this.chkaddreport.Checked = false;
      // An unbound list holds only the placeholder entry from a fill method, so it is emptied; a
      // bound list keeps its rows and just loses its selection.
      if (this.cmbSelectClient.DataSource == null)
        this.cmbSelectClient.Items.Clear();
      this.cmbSelectClient.SelectedIndex = -1;
      if (this.cmbDriver.DataSource == null)
        this.cmbDriver.Items.Clear();
      this.cmbDriver.SelectedIndex = -1;
      this.cmbPassengers.Text = string.Empty;
      this.cmbPassengers.SelectedIndex = -1;
      this.cmbFrom.Text = string.Empty;
      this.cmbFrom.SelectedIndex = -1;
      this.cmbTo.Text = string.Empty;
      this.cmbTo.SelectedIndex = -1;
      this.cmbPrice.Text = string.Empty;
      this.cmbPrice.SelectedIndex = -1;
      this.chkInvoicePaid.Checked = false;
      if (this.cmbInvoiceTo.DataSource == null)
        this.cmbInvoiceTo.Items.Clear();
      this.cmbInvoiceTo.SelectedIndex = -1;
      this.cmbPaymentMode.Text = string.Empty;
      this.cmbPaymentMode.SelectedIndex = -1;
      this.dtPaymentDate.Value = DateTime.Now;
      // Index 0 of the AM/PM list is "AM", so a new time starts in the morning.
      this.cmbTimeAMOrPM.SelectedIndex = 0;
      this.txtOcc.Text = string.Empty;
      this.txtTotal.Text = string.Empty;
      this.txtRemarks.Text = string.Empty;
      // The remaining-characters hint stays hidden until the remarks text changes again.
      this.lblRemainChars.Visible = false;
    }

    /// <summary>
    /// Wires change tracking so that a change in any listed control calls SetModified. The price
    /// box also gets the base numeric key filter in addition to its own designer KeyPress handler.
    /// </summary>
    public override void AttachEvents()
    {
      base.AttachEvents();
      this.cmbPrice.KeyPress += new KeyPressEventHandler(base.IsReadNumber_KeyPress);
      this.cmbSelectClient.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbDriver.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.dtJourneyDate.ValueChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbTimeHours.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbTimeMinutes.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbTimeAMOrPM.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbPassengers.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbFrom.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbTo.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbPrice.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.dtPaymentDate.ValueChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbPaymentMode.TextChanged += new EventHandler(this.Modification_ValueChanged);
      this.cmbInvoiceTo.TextChanged += new EventHandler(this.Modification_ValueChanged);
    }

    public override void DetachEvents()
    {
      // Removes exactly the handlers AttachEvents adds, so a later AttachEvents does not register
      // them twice.
      base.DetachEvents();
      this.cmbPrice.KeyPress -= new KeyPressEventHandler(base.IsReadNumber_KeyPress);
      this.cmbSelectClient.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbDriver.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.dtJourneyDate.ValueChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbTimeHours.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbTimeMinutes.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbTimeAMOrPM.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbPassengers.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbFrom.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbTo.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbPrice.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.dtPaymentDate.ValueChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbPaymentMode.TextChanged -= new EventHandler(this.Modification_ValueChanged);
      this.cmbInvoiceTo.TextChanged -= new EventHandler(this.Modification_ValueChanged);
    }

    private void chkSpecifyTime_CheckedChanged(object sender, EventArgs e)
    {
      // The hour, minute and AM/PM boxes are shown only when a time is specified.
      this.cmbTimeHours.Visible = this.lblTimeSeperator.Visible = this.cmbTimeMinutes.Visible = this.cmbTimeAMOrPM.Visible = this.chkSpecifyTime.Checked;
      this.SetModified();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.OnDoActionType(UIControlFactory.ActionType.Close);
    }

    private void chkInvoicePaid_CheckedChanged(object sender, EventArgs e)
    {
      // Swaps the shared row between payment method and invoice-to contact: paid shows the
      // payment-method list, unpaid shows the invoice-to list, Add Contact and the payment-terms
      // fields.
      if (this.chkInvoicePaid.Checked)
      {
        this.lblInvoiceTo.Text = this.paymentmethodlbl;
        this.cmbPaymentMode.Visible = true;
        this.cmbInvoiceTo.Visible = this.cmbInvoiceTo.Enabled = false;
        this.btnAddContact.Visible = false;
        this.lblPayemntTerms.Visible = false;
        this.cmbPaymentterms.Visible = false;
        this.lblinvoicedate.Visible = false;
      }
      else
      {
        this.lblInvoiceTo.Text = this.selectinvoicelbl;
        this.cmbPaymentMode.Visible = false;
        this.cmbInvoiceTo.Visible = this.cmbInvoiceTo.Enabled = true;
        this.btnAddContact.Visible = true;
        this.lblPayemntTerms.Visible = true;
        this.cmbPaymentterms.Visible = true;
        this.lblinvoicedate.Visible = true;
      }
      // The payment date fields appear only when adding a paid journey. In Edit mode they stay
      // hidden.
      if (this.InformationMode == CommonUtilities.Mode.New)
        this.lblPaymentDate.Visible = this.lblRequiredPaymentDate.Visible = this.dtPaymentDate.Visible = this.chkInvoicePaid.Checked;
      else if (this.dtPaymentDate.Visible)
        this.lblPaymentDate.Visible = this.lblRequiredPaymentDate.Visible = this.dtPaymentDate.Visible = false;
      this.SetModified();
    }

    private void btnAddClient_Click(object sender, EventArgs e)
    {
      // Raises a change to the client contact control in New mode; when a new contact row comes
      // back, the ClientContact case of Journey_OnReceiveInformation reloads the lists and selects
      // it.
      this.OnChangeControlTypeEvent(UIControlFactory.ControlType.ClientContact, CommonUtilities.Mode.New);
    }

    private void btnAddDriver_Click(object sender, EventArgs e)
    {
      // Same as Add Client, for a new driver contact; the returned row is selected in the driver
      // list.
      this.OnChangeControlTypeEvent(UIControlFactory.ControlType.DriverContact, CommonUtilities.Mode.New);
    }

    private void btnAddContact_Click(object sender, EventArgs e)
    {
      // Same as Add Client, for another contact; the returned row is selected as the invoice-to
      // contact.
      this.OnChangeControlTypeEvent(UIControlFactory.ControlType.OtherContact, CommonUtilities.Mode.New);
    }

    /// <summary>
    /// Shared handler for the client and driver lists: it clears the route, price, charges and
    /// contact-detail labels, then rebuilds the route lists for the chosen client.
    /// </summary>
    private void ClientDriver_SelectionChanged(object sender, EventArgs e)
    {
      // These steps run for either sender, so changing the driver also empties the passengers,
      // route and price.
      this.cmbDriver.Text = string.Empty;
      this.cmbPassengers.Text = string.Empty;
      this.cmbFrom.Text = string.Empty;
      this.cmbTo.Text = string.Empty;
      this.cmbPrice.Text = string.Empty;
      this.txtOcc.Text = string.Empty;
      this.txtTotal.Text = string.Empty;
      this.chkaddreport.Checked = false;
      this.chkmemorized.Checked = false;
      this.cmbPaymentterms.Text = string.Empty;
      this.lblAddress.Visible = false;
      this.lbladdress2.Visible = false;
      this.lblcompany.Visible = false;
      this.lblFax.Visible = false;
      this.lblmailid.Visible = false;
      this.lblMobile.Visible = false;
      this.lblPostcode.Visible = false;
      this.cmbPassengers.SelectedIndex = -1;
      // Passenger, from and to lists are based on the client's history. With no client selected
      // they are unbound.
      if (this.cmbSelectClient.SelectedIndex == -1)
      {
        this.cmbFrom.DataSource = null;
        this.cmbTo.DataSource = null;
        this.cmbPassengers.DataSource = null;
        return;
      }
      // With no driver chosen, Convert.ToInt32 of a null SelectedValue gives 0; passengers, from
      // and to still fill because their filters use the client ID alone, while the price filter
      // also matches the driver.
      if (this.cmbSelectClient.SelectedIndex > -1)
      {
        // The lists are refilled from passengers down to price. Each fill clears the selections of
        // the lists that follow it.
        this.FillPassengersList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue));
        this.FillFromList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue));
        this.FillToList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue), Convert.ToString(this.cmbFrom.SelectedValue));
        this.FillPriceList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue), Convert.ToString(this.cmbFrom.SelectedValue), Convert.ToString(this.cmbTo.SelectedValue));
      }
      // Picking a client makes that client the default invoice-to contact. The exception is a list
      // holding only the literal "Add new Client" entry.
      if (this.cmbSelectClient.Items.Count > 0 && sender.Equals(this.cmbSelectClient) && (this.cmbSelectClient.SelectedIndex > -1 && (this.cmbSelectClient.Items.Count != 1 || !(this.cmbSelectClient.Items[0].ToString() == "Add new Client"))))
        this.cmbInvoiceTo.SelectedValue = this.cmbSelectClient.SelectedValue;
      this.cmbFrom.SelectedIndex = -1;
      this.SetModified();
      // GetPaymentTerms loads the selected client's own terms into the terms box, replacing what
      // the user had typed there.
      this.GetPaymentTerms();
      // The memorised grid is hidden after a selection change; fillgrid shows it again when it
      // finds matches.
      this.dgvmemorized.Visible = false;
    }

    /// <summary>
    /// Shows the selected client's company, address, post code, phone numbers, fax and e-mail in
    /// lblAddress, one non-empty field per line.
    /// </summary>
    public void Recall_Transactions()
    {
      this.lblAddress.Visible = true;
      this.lbladdress2.Visible = true;
      this.lblcompany.Visible = true;
      this.lblFax.Visible = true;
      this.lblmailid.Visible = true;
      this.lblMobile.Visible = true;
      this.lblPostcode.Visible = true;
      this.lblAddress.Text = string.Empty;
      try
      {
        // GetStartUpPath builds the connection string for the database beside the application
        // folder, and the using block closes the connection.
        string startUpPath = this.GetStartUpPath();
        using (OleDbConnection oleDbConnection = new OleDbConnection(startUpPath))
        {
        if (oleDbConnection.State == ConnectionState.Closed)
          oleDbConnection.Open();
        // Jet's & joins the contact fields with carriage returns and treats a null field as empty.
        // The result comes back as one column.
        string selectCommandText = "SELECT CONTACTS.COMPANY_NAME& chr(13) & CONTACTS.ADDRESS_1& chr(13) &  CONTACTS.ADDRESS_2&  chr(13) & CONTACTS.ADDRESS_3&  chr(13) & CONTACTS.ADDRESS_4& chr(13)  &  CONTACTS.POST_CODE& chr(13) &  CONTACTS.TELEPHONE& chr(13)  &  CONTACTS.MOBILE_NUMBER& chr(13)  &  CONTACTS.FAX&  chr(13) &  CONTACTS.E_MAIL FROM CONTACTS INNER JOIN JOURNEY ON  (CONTACTS.ID = JOURNEY.CLIENT_CONTACT_ID)  WHERE JOURNEY.CLIENT_CONTACT_ID=?";
        DataSet dataSet = new DataSet("JOURNEY");
        OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(selectCommandText, oleDbConnection);
        // OleDb binds ? parameters by position, so the parameter name is only a label. Any failure
        // here or below lands in the empty catch, which leaves lblAddress blank.
        oleDbDataAdapter.SelectCommand.Parameters.AddWithValue("@CLIENT_CONTACT_ID", Convert.ToInt32(this.cmbSelectClient.SelectedValue.ToString()));
        oleDbDataAdapter.Fill(dataSet, "JOURNEY");
        // The table was filled as "JOURNEY"; the lookup by "journey" still finds it because
        // DataSet table names match without regard to case when only one table has that name.
        if (dataSet.Tables["journey"].Rows.Count > 0)
        {
          // The joined text is split on carriage returns. Empty parts are skipped and each
          // remaining part goes on its own line in lblAddress.
          string[] strArray1 = dataSet.Tables[0].Rows[0][0].ToString().Split('\r');
          // The query joins ten fields with nine carriage returns, so the split yields ten parts,
          // matching this ten-slot array. A null ADDRESS_3, for example, becomes an empty part and
          // is skipped.
          string[] strArray2 = new string[10];
          string str = string.Empty;
          for (int index = 0; index < strArray1.Length; ++index)
          {
            if (strArray1[index] != "")
            {
              strArray2[index] = strArray1[index];
              if (strArray2[index] != null)
                str = str + strArray2[index] + "\n";
              this.lblAddress.Text = str;
            }
          }
        }
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void Passengers_SelectionChanged(object sender, EventArgs e)
    {
      this.cmbFrom.SelectedIndex = -1;
      // The departure list is refilled only when client, driver and passengers are all chosen; the
      // from selection is cleared either way.
      if (this.cmbSelectClient.SelectedIndex <= -1 || this.cmbDriver.SelectedIndex <= -1 || this.cmbPassengers.SelectedIndex <= -1)
        return;
      this.FillFromList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue));
    }

    private void From_SelectionChanged(object sender, EventArgs e)
    {
      this.cmbTo.SelectedIndex = -1;
      // The destination list is refilled only when client, driver, passengers and departure are
      // all chosen; the to selection is cleared either way.
      if (this.cmbSelectClient.SelectedIndex <= -1 || this.cmbDriver.SelectedIndex <= -1 || this.cmbPassengers.SelectedIndex <= -1 || this.cmbFrom.SelectedIndex <= -1)
        return;
      this.FillToList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue), Convert.ToString(this.cmbFrom.SelectedValue));
    }

    private void To_SelectionChanged(object sender, EventArgs e)
    {
      // Past prices are fetched only once all five choices are made, because FillPriceList matches
      // on every one of them.
      if (this.cmbSelectClient.SelectedIndex > -1 && this.cmbDriver.SelectedIndex > -1 && (this.cmbPassengers.SelectedIndex > -1 && this.cmbFrom.SelectedIndex > -1) && this.cmbTo.SelectedIndex > -1)
        this.FillPriceList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue), Convert.ToString(this.cmbFrom.SelectedValue), Convert.ToString(this.cmbTo.SelectedValue));
      // The total is cleared on a destination change, so the total of an earlier route is not
      // kept.
      this.txtTotal.Text = string.Empty;
    }

    private void Price_SelectionChanged(object sender, EventArgs e)
    {
    }

    private void cmbPrice_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Single change handler shared by the controls listed in AttachEvents.
    /// </summary>
    private void Modification_ValueChanged(object sender, EventArgs e) => this.SetModified();

    private void btnClear_Click(object sender, EventArgs e)
    {
      // The Reset action is handled by the base class through OnDoActionType.
      this.OnDoActionType(UIControlFactory.ActionType.Reset);
    }

    private void btnSaveAndClose_Click(object sender, EventArgs e)
    {
      // Blank other charges become 0 so the total can be computed before saving.
      if (this.txtOcc.Text == string.Empty)
      {
        this.txtOcc.Text = "0";
        this.TotalPrice();
      }
      else
        this.TotalPrice();
      // The total is brought up to date above before the base class runs the save-and-close
      // action.
      this.OnDoActionType(UIControlFactory.ActionType.SaveAndClose);
    }

    private void btnSaveAndNew_Click(object sender, EventArgs e)
    {
      // Blank other charges become 0 so the total can be computed before saving.
      if (this.txtOcc.Text == string.Empty || this.txtOcc.Text == "0")
      {
        this.txtOcc.Text = "0";
        this.TotalPrice();
      }
      else
        this.TotalPrice();
      this.OnDoActionType(UIControlFactory.ActionType.SaveAndNew);
    }

    private void btnUpdate_Click(object sender, EventArgs e)
    {
      // Blank other charges become 0 so the total can be computed before saving.
      if (this.txtOcc.Text == string.Empty)
      {
        this.txtOcc.Text = "0";
        this.TotalPrice();
      }
      else
        this.TotalPrice();
      // The Amend action returns a status; ModifiedSuccessfully is what OnSaveDetails gives for a
      // successful save in Edit mode.
      CommonUtilities.ModeActionStatus modeActionStatus = this.OnDoActionType(UIControlFactory.ActionType.Amend);
      // After a successful update of the single journey row, that row is sent to listening
      // controls.
      if (modeActionStatus == CommonUtilities.ModeActionStatus.ModifiedSuccessfully && this.InformationMode == CommonUtilities.Mode.Edit && (this.m_Tables != null && this.m_Tables.Length > 0 && (this.m_DataTableIndex > 0 && this.m_DataTableIndex < this.m_Tables.Length)) && this.m_Tables[this.m_DataTableIndex].Rows.Count == 1)
        this.OnSendInformationEvent(this.ControlType, false, this.m_Tables[this.m_DataTableIndex].Rows[0], (DataTable[]) null);
      // The control stays open when validation failed.
      if (this.error_journey_status != 0)
        return;
      this.OnDoActionType(UIControlFactory.ActionType.Close);
    }

    /// <summary>
    /// The price is reformatted to two decimals, and the total is set to the price alone until
    /// other charges are added.
    /// </summary>
    private void cmbPrice_Leave(object sender, EventArgs e)
    {
      if (this.cmbPrice.Text.Trim().Length <= 0)
        return;
      // Convert.ToSingle parses with the current culture, so "1250.5" becomes 1250.5 and is shown
      // as 1,250.50 under an English culture.
      float single = Convert.ToSingle(this.cmbPrice.Text);
      this.cmbPrice.Text = string.Format("{0:N2}", single);
      this.txtTotal.Text = string.Format("{0:N2}", single);
    }

    /// <summary>
    /// Copies the form into the journey row before saving, adding a fresh row in New mode.
    /// </summary>
    private void Journey_OnBeforeSave(object sender, CancelEventArgs e)
    {
      // A paid journey is invoiced to its own client.
      if (this.chkInvoicePaid.Checked)
        this.cmbInvoiceTo.SelectedValue = this.cmbSelectClient.SelectedValue;
      // Without loaded tables or a valid journey index there is no row to fill, so the handler
      // stops after the invoice-to step.
      if (this.m_Tables == null || this.m_Tables.Length <= 0 || (this.m_DataTableIndex <= 0 || this.m_DataTableIndex >= this.m_Tables.Length))
        return;
      DataTable table = this.m_Tables[this.m_DataTableIndex];
      DataRow row;
      // In New mode the journey table may hold one row from an earlier load or attempt. That row
      // is dropped and a fresh row added, so a save writes exactly one new journey.
      if (this.InformationMode == CommonUtilities.Mode.New)
      {
        if (table.Rows.Count == 1)
        {
          row = table.Rows[0];
          table.Rows.Remove(row);
        }
        row = table.NewRow();
        table.Rows.Add(row);
      }
      else
        row = table.Rows[0];
      // The picker value is stored with its time of day, which is midnight only while the picker
      // still holds the constructor's start value.
      row["JOURNEY_DATE"] = this.dtJourneyDate.Value;
      row["JOURNEY_TIME_SPECIFIED"] = this.chkSpecifyTime.Checked;
      // The time text is built as "hh:mm AM/PM", for example "07:45 PM", the form SetDataBinding
      // splits when loading.
      if (this.chkSpecifyTime.Checked)
        row["JOURNEY_TIME"] = string.Format("{0}:{1} {2}", this.cmbTimeHours.Text, this.cmbTimeMinutes.Text, this.cmbTimeAMOrPM.Text);
      else
        row["JOURNEY_TIME"] = DBNull.Value;
      // The second assignment replaces the boolean with 1 or 0. The memorised-journey grid query
      // filters on MEMORISED_STATUS=1.
      row["MEMORISED_STATUS"] = this.chkmemorized.Checked;
      row["MEMORISED_STATUS"] = this.chkmemorized.Checked ? 1 : 0;
      // As above, the stored value ends up as 1 or 0.
      row["REMARKS_STATUS"] = this.chkaddreport.Checked;
      row["REMARKS_STATUS"] = this.chkaddreport.Checked ? 1 : 0;
      row["JOURNEY_REMARKS"] = this.txtRemarks.Text;
      // OCC is written as text for the DataRow to convert to the column type; a blank box stores
      // 0.
      if (this.txtOcc.Text != string.Empty)
        row["OCC"] = this.txtOcc.Text;
      else
        row["OCC"] = "0";
      // Blank terms become 0 in both the row and the box, so the due-date step below reads a
      // number.
      if (this.cmbPaymentterms.Text != string.Empty)
      {
        row["PAYMENT_TERMS"] = this.cmbPaymentterms.Text;
      }
      else
      {
        row["PAYMENT_TERMS"] = 0;
        this.cmbPaymentterms.Text = Convert.ToString(0);
      }
      // The payment due date is the journey date plus the payment terms in days. For example, a
      // journey on 10 March with terms of 30 gives 9 April. A blank terms box was set to "0" just
      // above, so this conversion always has digits to read.
      row["PAYMENT_TERMS_DATE"] = this.dtJourneyDate.Value.AddDays((double) Convert.ToInt32(this.cmbPaymentterms.Text));
      // TOTAL is parsed with the current culture; a blank total stores DBNull.
      if (this.txtTotal.Text.Trim().Length > 0)
        row["TOTAL"] = Convert.ToDouble(this.txtTotal.Text);
      else
        row["TOTAL"] = DBNull.Value;
      row["CLIENT_CONTACT_ID"] = this.cmbSelectClient.SelectedValue;
      row["DRIVER_CONTACT_ID"] = this.cmbDriver.SelectedValue;
      if (this.cmbPassengers.Text.Trim().Length > 0)
        row["PASSENGERS"] = this.cmbPassengers.Text;
      else
        row["PASSENGERS"] = DBNull.Value;
      if (this.cmbFrom.Text.Trim().Length > 0)
        row["JOURNEY_FROM"] = this.cmbFrom.Text;
      else
        row["JOURNEY_FROM"] = DBNull.Value;
      if (this.cmbTo.Text.Trim().Length > 0)
        row["DESTINATION"] = this.cmbTo.Text;
      else
        row["DESTINATION"] = DBNull.Value;
      // PRICE is stored from a float parse of the box text; a blank price stores DBNull.
      if (this.cmbPrice.Text.Trim().Length > 0)
        row["PRICE"] = Convert.ToSingle(this.cmbPrice.Text);
      else
        row["PRICE"] = DBNull.Value;
      // PAYMENT_FULLY_PAID and PAYMENT_DATE follow the paid checkbox. The payment method ID is
      // cleared here and is set by the payment dependence logic.
      row["PAYMENT_FULLY_PAID"] = false;
      row["PAYMENT_METHOD_ID"] = DBNull.Value;
      if (this.chkInvoicePaid.Checked)
      {
        row["PAYMENT_DATE"] = this.dtPaymentDate.Value;
        row["PAYMENT_FULLY_PAID"] = true;
      }
      else
      {
        row["PAYMENT_DATE"] = DBNull.Value;
        row["PAYMENT_FULLY_PAID"] = false;
      }
      // For a paid journey this is the client ID copied in at the top of this handler.
      row["INVOICE_TO_CONTACT_ID"] = this.cmbInvoiceTo.SelectedValue;
      // An invoice number is issued only for a new journey whose row has none yet. It is the
      // invoice prefix followed by the current sequence value, and the sequence row is then
      // advanced. For example, prefix "INV" and sequence 105 give "INV105" and leave the sequence
      // at 106. The sequence table is among the tables saved together, so the new number and the
      // advanced counter are stored in the same save.
      if (this.InformationMode == CommonUtilities.Mode.New && row["INVOICE_NUMBER"] == DBNull.Value)
      {
        // Table 2 is the invoice-sequence table, filtered by GetDetails to the invoice sequence
        // row; its first row holds the counter.
        long num = Convert.ToInt64(this.m_Tables[2].Rows[0]["CURRENT_SEQUENCE"]);
        row["INVOICE_NUMBER"] = string.Format("{0}{1}", this.InvoicePrefix, num);
        this.m_Tables[2].Rows[0]["CURRENT_SEQUENCE"] = ++num;
      }
    }

    private void Journey_OnReceiveInformation(
      object sender,
      UIChangeEventArgs<UIControlFactory.ControlType, CommonUtilities.InformationContainer> e)
    {
      // Reacts to data sent back from other controls, keyed by the sending control type.
      CommonUtilities.InformationContainer secondParamenter = e.SecondParamenter;
      // A null Data row means nothing was returned; in that case only a ClientContact message does
      // anything, refreshing the route lists.
      if (secondParamenter.Data != null)
      {
        switch (e.FirstParamenter)
        {
          // A newly added client is selected both as client and as invoice-to contact.
          case UIControlFactory.ControlType.ClientContact:
            this.FillClientsList();
            this.FillInvoiceToContacts();
            // Both lists are reloaded before the new ID is selected, so the new contact is already
            // in their data sources.
            this.cmbInvoiceTo.SelectedValue = this.cmbSelectClient.SelectedValue = e.SecondParamenter.Data["ID"];
            break;
          case UIControlFactory.ControlType.DriverContact:
            this.FillDriversList();
            this.cmbDriver.SelectedValue = e.SecondParamenter.Data["ID"];
            break;
          case UIControlFactory.ControlType.OtherContact:
            this.FillInvoiceToContacts();
            this.cmbInvoiceTo.SelectedValue = e.SecondParamenter.Data["ID"];
            break;
          // The modification flag is suspended while an existing journey loads, so filling the
          // fields does not mark the control changed.
          case UIControlFactory.ControlType.ViewJourney:
            this.ClearFields();
            this.SuspendModificationFlag();
            // The ID in the sent row picks which journey GetDetails loads into the form.
            this.GetDetails(new int?(Convert.ToInt32(e.SecondParamenter.Data["ID"])));
            this.AttachEvents();
            this.ResumeModificationFlag();
            break;
          case UIControlFactory.ControlType.RecallMemorisedTransactions:
            this.ClearFields();
            this.SuspendModificationFlag();
            this.ResumeModificationFlag();
            // Suspend and resume run back to back here, so the recalled journey is loaded with the
            // modification flag active, unlike the ViewJourney case.
            this.GetDetails(new int?(Convert.ToInt32(e.SecondParamenter.Data["ID"])));
            // A recalled journey keeps its details but is dated today.
            this.dtJourneyDate.Value = DateTime.Now;
            this.Recall_Transactions();
            this.AttachEvents();
            // A recalled journey keeps its details but is dated today. The recalled client's
            // contact details are then shown.
            break;
        }
      }
      else if (e.FirstParamenter == UIControlFactory.ControlType.ClientContact)
      {
        // These refresh the passengers and route lists for the current client, for example after
        // btnAmendDetails opened the client contact in Read mode.
        this.FillPassengersList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue));
        this.FillFromList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue));
        this.FillToList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue), Convert.ToString(this.cmbFrom.SelectedValue));
      }
    }

    protected int? PaymentMethodID
    {
      get
      {
        // The payment-method header ID is read once and cached. New payment-method rows use it as
        // their parent.
        if (!this.m_PaymentMethodID.HasValue)
        {
          // Requests the ID of the header row whose ITEM_ID is 'PAYMENT_METHOD'.
          DataRequest dataRequest = new DataRequest(new string[1]
          {
            "PAYMENT_METHOD_TYPE_TABLE"
          }, new string[1]
          {
            "COMMON_ITEM_HEADER AS H"
          }, new string[1][]
          {
            new string[1]{ "H.ID AS ID" }
          }, (string[][]) null, new string[1][]
          {
            new string[1]{ "H.ITEM_ID = 'PAYMENT_METHOD'" }
          }, (string[][]) null, false);
          try
          {
            // As with the other requests, the first requested table comes back at index 1, and its
            // first cell is the header ID.
            DataTable[] details = this.GetDetails(dataRequest);
            this.m_PaymentMethodID = new int?(Convert.ToInt32(details[1].Rows[0][0]));
            details = (DataTable[]) null;
          }
          finally
          {
            // The request is disposed even if the lookup throws; the exception still reaches the
            // caller and the cache stays empty.
            if ((object) dataRequest != null)
              dataRequest.Dispose();
          }
        }
        return this.m_PaymentMethodID;
      }
    }

    private void SetToNewMode()
    {
      // New mode shows Save and New, Save and Close and Clear, and hides Update.
      this.btnSaveAndNew.Visible = this.btnSaveAndClose.Visible = this.btnClear.Visible = true;
      this.btnUpdate.Visible = false;
    }

    private void SetToEditMode()
    {
      this.btnSaveAndNew.Visible = this.btnSaveAndClose.Visible = this.btnClear.Visible = false;
      // Update takes over the Clear button's vertical position, since Clear is hidden in this
      // mode.
      this.btnUpdate.Top = this.btnClear.Top;
      this.btnUpdate.Visible = true;
      // The Update button takes the Clear button's row and sits 25 pixels left of it.
      this.btnUpdate.Left = this.btnClear.Left - 25;
      this.btnRecallTransactions.Visible = false;
      this.groupBox1.Visible = false;
    }

    private void SetToControlType(string controlCaption)
    {
      string str = controlCaption + this.journey;
      // Tag holds the caption, for example the Add text followed by the journey text.
      this.Tag = str;
    }

    private void FillClientsList()
    {
      // Binds the client list to active contacts of type Client. The display name is last name,
      // comma, first name and company in brackets, each part dropped when null; Jet's + gives null
      // if either side is null, so the comma appears only when both names exist.
      DataRequest dataRequest = new DataRequest(new string[1]
      {
        "CLIENT_CONTACT"
      }, new string[1]
      {
        "(CONTACTS AS C INNER JOIN COMMON_ITEMS AS ITEMS ON C.CONTACT_TYPE_ID = ITEMS.ID) INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID"
      }, new string[1][]
      {
        new string[2]
        {
          "C.ID",
          "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS CLIENT_NAME"
        }
      }, (string[][]) null, new string[1][]
      {
        new string[1]
        {
          "HEADER.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND ITEMS.ITEM_VALUE = 'Client' AND not C.INACTIVE"
        }
      }, new string[1][]{ new string[1]{ "2" } }, false);
      try
      {
        DataTable[] details = this.GetDetails(dataRequest);
        // The first requested table is at index 1; an empty table falls through to the placeholder
        // branch.
        if (details != null && details.Length > 0 && details[1].Rows.Count > 0)
        {
          this.cmbSelectClient.DataSource = details[1];
          this.cmbSelectClient.SelectedIndex = -1;
          // No client is selected at this point, so GetPaymentTerms goes to its fallback and fills
          // the default terms text.
          this.GetPaymentTerms();
          if (this.cmbSelectClient.SelectedIndex == -1)
            this.dgvmemorized.Visible = false;
        }
        else
        {
          // With no active clients, a single placeholder entry is shown instead. Validation
          // refuses that entry.
          this.cmbSelectClient.DataSource = null;
          // The placeholder is then selected, so SelectedIndex is 0 and validation has to compare
          // its text to refuse it.
          this.cmbSelectClient.Items.Add(this.addnewclient);
          this.cmbSelectClient.SelectedIndex = 0;
        }
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
    }

    private void FillDriversList()
    {
      // Same as the client list, for active contacts of type Driver shown under DRIVER_NAME.
      DataRequest dataRequest = new DataRequest(new string[1]
      {
        "DRIVER_CONTACT"
      }, new string[1]
      {
        "(CONTACTS AS C INNER JOIN COMMON_ITEMS AS ITEMS ON C.CONTACT_TYPE_ID = ITEMS.ID) INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID"
      }, new string[1][]
      {
        new string[2]
        {
          "C.ID",
          "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS DRIVER_NAME"
        }
      }, (string[][]) null, new string[1][]
      {
        new string[1]{ "HEADER.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND ITEMS.ITEM_VALUE = 'Driver' AND not C.INACTIVE" }
      }, new string[1][]{ new string[1]{ "1" } }, false);
      try
      {
        DataTable[] details = this.GetDetails(dataRequest);
        if (details != null && details.Length > 0 && details[1].Rows.Count > 0)
        {
          this.cmbDriver.DataSource = details[1];
          this.cmbDriver.SelectedIndex = -1;
        }
        else
        {
          // With no active drivers, a single placeholder entry is shown instead. Validation
          // refuses that entry.
          this.cmbDriver.DataSource = null;
          this.cmbDriver.Items.Add(this.addnewdriver);
          this.cmbDriver.SelectedIndex = 0;
        }
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
    }

    private void FillInvoiceToContacts()
    {
      // Lists client-type contacts, except the one whose built name is 'Daily Takings', together
      // with contacts of type Other, shown under OTHER_CONTACT_NAME.
      DataRequest dataRequest = new DataRequest(new string[1]
      {
        "INVOICE_TO_CONTACT"
      }, new string[1]
      {
        "(CONTACTS AS C INNER JOIN COMMON_ITEMS AS ITEMS ON C.CONTACT_TYPE_ID = ITEMS.ID) INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID"
      }, new string[1][]
      {
        new string[2]
        {
          "C.ID",
          "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS OTHER_CONTACT_NAME"
        }
      }, (string[][]) null, new string[1][]
      {
        new string[1]
        {
          "HEADER.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND  not TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')'))='Daily Takings' AND ITEMS.ITEM_VALUE = 'Client'OR ITEMS.ITEM_VALUE = 'Other' AND not C.INACTIVE"
        }
      }, new string[1][]{ new string[1]{ "1" } }, false);
      try
      {
        DataTable[] details = this.GetDetails(dataRequest);
        if (details != null && details.Length > 0 && details[1].Rows.Count > 0)
        {
          this.cmbInvoiceTo.DataSource = details[1];
          this.cmbInvoiceTo.SelectedIndex = -1;
        }
        else
        {
          // With no contacts, a single placeholder entry is shown instead. Validation refuses that
          // entry.
          this.cmbInvoiceTo.DataSource = null;
          this.cmbInvoiceTo.Items.Add(this.addnewcontact);
          this.cmbInvoiceTo.SelectedIndex = 0;
        }
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
    }

    private void FillPassengersList(int intClientID, int intDriverID)
    {
      // Lists the distinct passenger texts from this client's earlier journeys; the filter uses
      // the client ID alone.
      DataRequest dataRequest = new DataRequest(new string[1]
      {
        "PASSENGERS_LIST"
      }, new string[1]{ "JOURNEY" }, new string[1][]
      {
        new string[1]{ "DISTINCT PASSENGERS AS PASSENGERS" }
      }, (string[][]) null, new string[1][]
      {
        new string[1]{ string.Format("CLIENT_CONTACT_ID = {0} ", intClientID) }
      }, new string[1][]{ new string[1]{ "1" } }, false);
      try
      {
        DataTable[] details = this.GetDetails(dataRequest);
        // Unbinding first means a result without table 1 leaves the list empty instead of holding
        // the previous client's passengers.
        this.cmbPassengers.DataSource = null;
        if (details != null && details.Length > 1)
        {
          // The selection handler is detached while binding, so setting DataSource does not run
          // the cascade early.
          this.cmbPassengers.SelectedIndexChanged -= new EventHandler(this.Passengers_SelectionChanged);
          this.cmbPassengers.DataSource = details[1];
          this.cmbPassengers.DisplayMember = this.cmbPassengers.ValueMember = "PASSENGERS";
          this.cmbPassengers.SelectedIndexChanged += new EventHandler(this.Passengers_SelectionChanged);
        }
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
      // Clearing passengers and every list after it makes the user choose down the chain again.
      this.cmbPassengers.SelectedIndex = this.cmbFrom.SelectedIndex = this.cmbTo.SelectedIndex = this.cmbPrice.SelectedIndex = -1;
    }

    private void FillFromList(int intClientID, int intDriverID, string strPassengers)
    {
      // Binds the departure list to the distinct JOURNEY_FROM values of this client's earlier
      // journeys, then clears the destination and price lists.
      DataRequest dataRequest = new DataRequest(new string[1]
      {
        "DEPARTURE_LIST"
      }, new string[1]
      {
        "JOURNEY"
      }, new string[1][]
      {
        new string[1]
        {
          "DISTINCT JOURNEY_FROM AS DEPARTURE"
        }
      }, (string[][]) null, new string[1][]
      {
        new string[1]{ string.Format("CLIENT_CONTACT_ID = {0}", intClientID) }
      }, new string[1][]{ new string[1]{ "1" } }, false);
      try
      {
        DataTable[] details = this.GetDetails(dataRequest);
        // A client with no past departures is offered the four standard places: home, office, work
        // and airport. The same applies to destinations below.
        if (details[1].Rows.Count < 1)
        {
          DataRow homeRow = details[1].NewRow();
          homeRow[0] = this.home;
          details[1].Rows.Add(homeRow);
          DataRow officeRow = details[1].NewRow();
          officeRow[0] = this.office;
          details[1].Rows.Add(officeRow);
          DataRow workRow = details[1].NewRow();
          workRow[0] = this.work;
          details[1].Rows.Add(workRow);
          DataRow airportRow = details[1].NewRow();
          airportRow[0] = this.airport;
          details[1].Rows.Add(airportRow);
        }
        this.cmbFrom.DataSource = null;
        if (details != null && details.Length > 1)
        {
          // The selection handler is detached while binding, as in FillPassengersList.
          this.cmbFrom.SelectedIndexChanged -= new EventHandler(this.From_SelectionChanged);
          this.cmbFrom.DataSource = details[1];
          this.cmbFrom.DisplayMember = this.cmbFrom.ValueMember = "DEPARTURE";
          this.cmbFrom.SelectedIndexChanged += new EventHandler(this.From_SelectionChanged);
        }
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
      // A new departure list makes any destination and price choices stale.
      this.cmbTo.DataSource = this.cmbPrice.DataSource = null;
      this.cmbFrom.SelectedIndex = this.cmbTo.SelectedIndex = this.cmbPrice.SelectedIndex = -1;
    }

    private void FillToList(int intClientID, int intDriverID, string strPassengers, string strFrom)
    {
      // Binds the destination list to the distinct DESTINATION values of this client's earlier
      // journeys, then clears the price list.
      DataRequest dataRequest = new DataRequest(new string[1]
      {
        "ARRIVAL_LIST"
      }, new string[1]
      {
        "JOURNEY"
      }, new string[1][]
      {
        new string[1]
        {
          "DISTINCT [DESTINATION] AS ARRIVAL"
        }
      }, (string[][]) null, new string[1][]
      {
        new string[1]{ string.Format("CLIENT_CONTACT_ID = {0}", intClientID) }
      }, new string[1][]{ new string[1]{ "1" } }, false);
      try
      {
        DataTable[] details = this.GetDetails(dataRequest);
        // As for departures, a client with no past destinations gets the four standard places.
        if (details[1].Rows.Count < 1)
        {
          DataRow homeRow = details[1].NewRow();
          homeRow[0] = this.home;
          details[1].Rows.Add(homeRow);
          DataRow officeRow = details[1].NewRow();
          officeRow[0] = this.office;
          details[1].Rows.Add(officeRow);
          DataRow workRow = details[1].NewRow();
          workRow[0] = this.work;
          details[1].Rows.Add(workRow);
          DataRow airportRow = details[1].NewRow();
          airportRow[0] = this.airport;
          details[1].Rows.Add(airportRow);
        }
        this.cmbTo.DataSource = null;
        if (details != null && details.Length > 1)
        {
          this.cmbTo.SelectedIndexChanged -= new EventHandler(this.To_SelectionChanged);
          this.cmbTo.DataSource = details[1];
          this.cmbTo.DisplayMember = this.cmbTo.ValueMember = "ARRIVAL";
          this.cmbTo.SelectedIndexChanged += new EventHandler(this.To_SelectionChanged);
        }
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
      // A new destination list makes any price choice stale.
      this.cmbPrice.DataSource = null;
      this.cmbTo.SelectedIndex = this.cmbPrice.SelectedIndex = -1;
    }

    private void FillPriceList(
      int intClientID,
      int intDriverID,
      string strPassengers,
      string strFrom,
      string strTo)
    {
      // This lists past prices for exactly this client, driver, passengers and route. The text
      // values are quoted in the filter with embedded quotes doubled, for example O'Hare becomes
      // O''Hare.
      DataRequest dataRequest = new DataRequest(new string[1]
      {
        "ARRIVAL_LIST"
      }, new string[1]
      {
        "JOURNEY"
      }, new string[1][]
      {
        new string[1]{ "DISTINCT PRICE" }
      }, (string[][]) null, new string[1][]
      {
        new string[1]
        {
          string.Format("CLIENT_CONTACT_ID = {0} AND DRIVER_CONTACT_ID = {1} AND PASSENGERS = '{2}' AND JOURNEY_FROM = '{3}' AND DESTINATION = '{4}'", intClientID, intDriverID, strPassengers.Replace("'", "''").Replace("\"", "\"\""), strFrom.Replace("'", "''").Replace("\"", "\"\""), strTo.Replace("'", "''").Replace("\"", "\"\""))
        }
      }, new string[1][]{ new string[1]{ "1" } }, false);
      try
      {
        // PRICE serves as both display and value, so a picked entry puts the past price itself
        // into the box.
        DataTable[] details = this.GetDetails(dataRequest);
        this.cmbPrice.DataSource = null;
        if (details != null && details.Length > 1)
        {
          this.cmbPrice.SelectedIndexChanged -= new EventHandler(this.Price_SelectionChanged);
          this.cmbPrice.DataSource = details[1];
          this.cmbPrice.DisplayMember = this.cmbPrice.ValueMember = "PRICE";
          this.cmbPrice.SelectedIndexChanged += new EventHandler(this.Price_SelectionChanged);
        }
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
      // No price is preselected; the user picks one or types a new price.
      this.cmbPrice.SelectedIndex = -1;
    }

    private void GetDetails(int? intJourneyID)
    {
      // Tables come back in request order after index 0: 1 holds payment methods, 2 the invoice
      // sequence, 3 the journey. With no journey ID the filter "JOURNEY_DATE IS NULL" is used,
      // which loads the journey table's columns for a new entry rather than an existing journey.
      DataRequest dataRequest = new DataRequest(new string[3]
      {
        "PAYMENT_METHODS_LIST",
        "INVOICE_SEQUENCE_TABLE",
        "JOURNEYS"
      }, new string[3]
      {
        "COMMON_ITEMS AS ITEMS INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID",
        "INVOICE_SEQUENCE",
        "JOURNEY"
      }, new string[3][]
      {
        new string[5]
        {
          "ITEMS.ID AS ID",
          "ITEMS.NAME AS NAME",
          "ITEMS.ITEM_VALUE AS PAYEMNT_METHOD",
          "ITEMS.ITEM_TYPE_HEADER_ID AS PARENT_ID",
          "ITEMS.SYSTEM_SETTING AS MODIFIABLE"
        },
        new string[1]{ "*" },
        new string[1]{ "*" }
      }, (string[][]) null, new string[3][]
      {
        new string[1]
        {
          "HEADER.ITEM_ID = 'PAYMENT_METHOD'"
        },
        new string[1]
        {
          string.Format("ID = {0}", Convert.ToInt32(BaseControl.SequenceNumberType.Invoice))
        },
        new string[1]
        {
          intJourneyID.HasValue ? string.Format("ID = {0}", intJourneyID) : "JOURNEY_DATE IS NULL"
        }
      }, new string[3][]{ new string[1]{ "3" }, null, null }, false);
      try
      {
        // The tables come back after index 0 and go straight to SetDataBinding, which stores them
        // in m_Tables.
        DataTable[] details = this.GetDetails(dataRequest);
        this.SetDataBinding(details);
        details = (DataTable[]) null;
      }
      finally
      {
        if ((object) dataRequest != null)
          dataRequest.Dispose();
      }
    }

    private void btnBuy_Click_1(object sender, EventArgs e)
    {
      new BuyClass1().buy();
    }

    /// <summary>
    /// The same path rule is used to find the Help folder.
    /// </summary>
    public static string GetStartUpPath1()
    {
      // Everything before the first "\bin" is kept: C:\App\bin\Debug gives C:\App. A path with no
      // "\bin" is returned unchanged.
      return Application.StartupPath.Split(new string[1]
      {
        "\\bin"
      }, StringSplitOptions.None)[0];
    }

    private void Journey_Load(object sender, EventArgs e)
    {
      // On load the grid is hidden, the help file path set, the client list filled and the form
      // cleared.
      this.dgvmemorized.Visible = false;
      string startUpPath1 = Journey.GetStartUpPath1();
      // F1 help opens add_journey.htm in the Help folder beside the application folder.
      this.EvmeNiaHelpProvider.HelpNamespace = string.Format("{0}\\Help\\add_journey.htm", startUpPath1);
      new DisableActivatebutton().meth1(this.lblTrialDuration, this.linkLabelBuy);
      this.FillClientsList();
      this.ClearFields();
      this.chkaddreport.Checked = false;
      this.chkmemorized.Checked = false;
      // On screens exactly 600 pixels high, the contact detail box is hidden.
      if (Screen.PrimaryScreen.Bounds.Height != 600)
        return;
      this.groupBox1.Visible = false;
    }

    private void cmbPaymentMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.SetModified();
    }

    private void cmbPassengers_KeyPress(object sender, KeyPressEventArgs e)
    {
      // '#' and '|' are refused in passenger names.
      if (e.KeyChar == '#' || e.KeyChar == '|')
        e.Handled = true;
      else
        e.Handled = false;
    }

    private void cmbFrom_KeyPress(object sender, KeyPressEventArgs e)
    {
      // '#' and '|' are refused in departure text.
      if (e.KeyChar == '#' || e.KeyChar == '|')
        e.Handled = true;
      else
        e.Handled = false;
    }

    private void cmbTo_KeyPress(object sender, KeyPressEventArgs e)
    {
      // '#' and '|' are refused in destination text.
      if (e.KeyChar == '#' || e.KeyChar == '|')
        e.Handled = true;
      else
        e.Handled = false;
    }

    private void linkLabelBuy_LinkClicked(
      object sender,
      LinkLabelLinkClickedEventArgs e)
    {
      new BuyClass1().buy();
    }

    public string con()
    {
      // Builds a Jet connection string from the InstallFolder value under the current user's
      // application registry key followed by the database file name. CreateSubKey creates the key
      // when it is missing; with no value, GetValue returns null and the path is just the file
      // name.
      return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + (string) Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\EvmeNia\\EvmeNia\\").GetValue("InstallFolder") + "evmenia.mdb" + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
    }

    /// <summary>
    /// The database sits beside the folder that contains bin. For example, C:\App\bin\Debug gives
    /// C:\App\evmenia.mdb.
    /// </summary>
    public string GetStartUpPath()
    {
      return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath.Split(new string[1]
      {
        "\\bin"
      }, StringSplitOptions.None)[0] + "\\evmenia.mdb" + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
    }

    private void chkmemorized_CheckedChanged(object sender, EventArgs e)
    {
      this.SetModified();
    }

    /// <summary>
    /// This shows up to 20 memorised journeys for the selected client. The grid is hidden when
    /// there are none.
    /// </summary>
    public void fillgrid()
    {
      try
      {
        string startUpPath = this.GetStartUpPath();
        using (OleDbConnection oleDbConnection = new OleDbConnection(startUpPath))
        {
        if (oleDbConnection.State == ConnectionState.Closed)
          oleDbConnection.Open();
        // Selects up to 20 memorised journeys for the client, with the driver's name from a
        // correlated subquery and PAYMENT_PAID as Yes when a payment date exists.
        string selectCommandText = "SELECT TOP 20 TRIM(IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',' (')+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',')')) AS CLIENT_NAME,(select TRIM(IIf(ISNULL(LAST_NAME),'',LAST_NAME)+IIf(ISNULL(LAST_NAME+FIRST_NAME),'',', ')+IIf(ISNULL(FIRST_NAME),'',FIRST_NAME)+ IIf(ISNULL(COMPANY_NAME),'',' (')+IIf(ISNULL(COMPANY_NAME),'',COMPANY_NAME)+ IIf(ISNULL(COMPANY_NAME),'',')')) from contacts cc where cc.id=j.driver_contact_id) AS DRIVER_NAME, J.PASSENGERS AS PASSENGERS, J.JOURNEY_FROM AS JOURNEY_FROM, J.DESTINATION AS DESTINATION, J.PRICE AS PRICE,J.OCC AS OCC,J.TOTAL AS TOTAL, IIF(J.PAYMENT_DATE IS NOT NULL,'Yes','No') AS PAYMENT_PAID,J.JOURNEY_REMARKS as Remarks FROM JOURNEY AS J, CONTACTS AS C WHERE J.CLIENT_CONTACT_ID=C.ID AND J.MEMORISED_STATUS=1 And J.CLIENT_CONTACT_ID=?";
        DataSet dataSet = new DataSet("JOURNEY");
        OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(selectCommandText, oleDbConnection);
        // ? is positional in OleDb, so only the order in which parameters are added matters.
        oleDbDataAdapter.SelectCommand.Parameters.AddWithValue("@CLIENT_CONTACT_ID", Convert.ToInt32(this.cmbSelectClient.SelectedValue.ToString()));
        oleDbDataAdapter.Fill(dataSet, "JOURNEY");
        // The grid binds to the default view of the filled table; dgvmemorized_CellDoubleClick
        // reads its cells by position, so the grid column order has to match what that handler
        // expects.
        this.dgvmemorized.DataSource = dataSet.Tables["JOURNEY"].DefaultView;
        if (dataSet.Tables["journey"].Rows.Count > 0)
          this.dgvmemorized.Visible = true;
        else
          this.dgvmemorized.Visible = false;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// This loads the selected client's default payment terms. When the client has none, or the
    /// lookup fails, the inherited paymentterms text is used.
    /// </summary>
    public void GetPaymentTerms()
    {
      string startUpPath = this.GetStartUpPath();
      OleDbConnection oleDbConnection = new OleDbConnection(startUpPath);
      if (oleDbConnection.State == ConnectionState.Closed)
        oleDbConnection.Open();
      try
      {
        OleDbCommand oleDbCommand = new OleDbCommand("SELECT PAYMENT_TERMS from contacts where id=?", oleDbConnection);
        oleDbCommand.Parameters.AddWithValue("@ID", Convert.ToInt32(this.cmbSelectClient.SelectedValue.ToString()));
        OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
        // A found row overwrites the box, with empty text when PAYMENT_TERMS is null; the next
        // test then puts the default in.
        if (oleDbDataReader.Read())
          this.cmbPaymentterms.Text = oleDbDataReader[0].ToString();
        if (!(this.cmbPaymentterms.Text == string.Empty))
          return;
        this.cmbPaymentterms.Text = this.paymentterms;
      }
      catch (Exception ex)
      {
        this.cmbPaymentterms.Text = this.paymentterms;
      }
      finally
      {
        oleDbConnection.Close();
      }
    }

    private void dgvmemorized_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // A header double-click gives row index -1 and is ignored, but the grid is shown either way.
      if (e.RowIndex >= 0)
      {
        // Cells are read by position: 0 client, 1 driver, 2 passengers, 3 from, 4 to, 5 price, 6
        // other charges, 7 total and 9 remarks.
        this.cmbSelectClient.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[0].Value.ToString();
        this.cmbDriver.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[1].Value.ToString();
        this.cmbPassengers.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[2].Value.ToString();
        this.cmbFrom.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[3].Value.ToString();
        this.cmbTo.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[4].Value.ToString();
        this.cmbPrice.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[5].Value.ToString();
        this.txtOcc.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[6].Value.ToString();
        this.txtTotal.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[7].Value.ToString();
        this.txtRemarks.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[9].Value.ToString();
        if (this.txtRemarks.Text == string.Empty)
          this.chkaddreport.Checked = false;
        else
          this.chkaddreport.Checked = true;
        this.cmbPaymentMode.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[5].Value.ToString();
        this.cmbInvoiceTo.Text = this.dgvmemorized.Rows[e.RowIndex].Cells[0].Value.ToString();
        this.dgvmemorized.Rows[e.RowIndex].Selected = true;
      }
      this.dgvmemorized.Visible = true;
    }

    private void chkaddreport_CheckedChanged(object sender, EventArgs e)
    {
      this.SetModified();
    }

    private void txtOcc_TextChanged(object sender, EventArgs e) => this.SetModified();

    private void txtRemarks_TextChanged(object sender, EventArgs e)
    {
      // A remarks edit shows the remaining-characters hint, and the print-remarks box follows
      // whether the trimmed remarks are empty.
      this.lblRemainChars.Visible = true;
      if (this.txtRemarks.Text.Trim() != string.Empty)
        this.chkaddreport.Checked = true;
      else
        this.chkaddreport.Checked = false;
      this.SetModified();
    }

    /// <summary>
    /// Total = price + other charges. For example, 25.00 + 3.50 gives 28.50. A blank price or
    /// charge is written back as 0.00 before adding.
    /// </summary>
    public void TotalPrice()
    {
      double num;
      if (this.cmbPrice.Text == string.Empty)
      {
        // 0.0 formatted with N2 is "0.00", so a blank price becomes a visible zero before the sum.
        this.cmbPrice.Text = 0.0.ToString("N2");
        num = Convert.ToDouble(this.cmbPrice.Text);
      }
      else
        num = Convert.ToDouble(this.cmbPrice.Text);
      double double1;
      if (this.txtOcc.Text == string.Empty)
      {
        this.txtOcc.Text = 0.0.ToString("N2");
        double1 = Convert.ToDouble(this.txtOcc.Text);
      }
      else
      {
        // Other charges are reformatted to two decimals before being added.
        this.txtOcc.Text = string.Format("{0:N2}", Convert.ToSingle(this.txtOcc.Text));
        double1 = Convert.ToDouble(this.txtOcc.Text);
      }
      // Example: price 1,250.00 and charges 3.50 give 1,253.50; both sides are parsed with the
      // current culture.
      this.txtTotal.Text = string.Format("{0:N2}", num + double1);
    }

    private void txtTotal_TextChanged(object sender, EventArgs e) => this.SetModified();

    private void button1_Click(object sender, EventArgs e)
    {
      // The form is cleared before switching to the quick input screen; this button is hidden in
      // the designer.
      this.ClearFields();
      this.OnChangeControlTypeEvent(UIControlFactory.ControlType.QuickInputScreen, CommonUtilities.Mode.New);
    }

    private void cmbPaymentterms_TextChanged(object sender, EventArgs e) => this.SetModified();

    private void txtOcc_Leave(object sender, EventArgs e)
    {
      // Blank charges become "0.00" first, which IsNumeric accepts, so leaving the box empty just
      // recomputes the total.
      if (this.txtOcc.Text == string.Empty)
        this.txtOcc.Text = "0.00";
      // Text that is not numeric is cleared and focus kept here. Otherwise the total is
      // recomputed.
      if (!Journey.IsNumeric(this.txtOcc.Text))
      {
        int num = (int) MessageBox.Show(this.correctformat, "EvmeNia");
        this.txtOcc.Clear();
        this.txtOcc.Focus();
      }
      else
        this.TotalPrice();
    }

    /// <summary>
    /// This accepts any number style under invariant culture, so "1,000.50" passes and "1.000,50"
    /// does not.
    /// </summary>
    private static bool IsNumeric(string Expression)
    {
      double result;
      return double.TryParse(Convert.ToString(Expression), NumberStyles.Any, (IFormatProvider) NumberFormatInfo.InvariantInfo, out result);
    }

    private void txtRemarks_Validated(object sender, EventArgs e)
    {
    }

    private void btnRecallTransactions_Click(object sender, EventArgs e)
    {
      // The form is disabled while the recall dialog runs; the choice is read back afterwards from
      // static fields of RecallJourneys.
      this.Enabled = false;
      // ShowDialog blocks until the recall dialog closes, and its return value is ignored.
      int num1 = (int) new RecallJourneys().ShowDialog();
      // row_select 1 means a journey was chosen and 0 means the dialog was dismissed. Any other
      // value leaves the form disabled.
      if (RecallJourneys.ds.Tables[0].Rows.Count > 0)
      {
        // A chosen journey fills the form, dated today, and its client's contact details are
        // shown.
        if (RecallJourneys.row_select == 1)
        {
          this.Enabled = true;
          this.cmbSelectClient.Text = RecallJourneys.client_name;
          this.cmbDriver.Text = RecallJourneys.driver_name;
          this.cmbPassengers.Text = RecallJourneys.passengers;
          this.cmbFrom.Text = RecallJourneys.from;
          this.cmbTo.Text = RecallJourneys.to;
          this.cmbPrice.Text = string.Format("{0:N2}", Convert.ToSingle(RecallJourneys.price));
          this.txtOcc.Text = string.Format("{0:N2}", Convert.ToSingle(RecallJourneys.occ));
          this.txtTotal.Text = string.Format("{0:N2}", Convert.ToSingle(RecallJourneys.total));
          this.cmbPaymentMode.Text = RecallJourneys.payment_paid;
          this.txtRemarks.Text = RecallJourneys.remarks;
          this.dtJourneyDate.Value = DateTime.Now;
          // A recalled journey stays memorised whenever a client name was filled in.
          this.chkmemorized.Checked = !(this.cmbSelectClient.Text == string.Empty);
          this.cmbPaymentterms.Text = RecallJourneys.payment_terms;
          if (RecallJourneys.remarks_status == "1")
            this.chkaddreport.Checked = true;
          else
            this.chkaddreport.Checked = false;
          if (RecallJourneys.payment_paid == "Yes")
            this.chkInvoicePaid.Checked = true;
          else
            this.chkInvoicePaid.Checked = false;
          // The stored method IDs 44, 45, 46, 134 and 135 map to the localized cash, cheque,
          // credit, debit and online texts; other IDs keep the payment_paid text set above.
          if (RecallJourneys.payment_method == "44")
            this.cmbPaymentMode.Text = this.cash;
          else if (RecallJourneys.payment_method == "45")
            this.cmbPaymentMode.Text = this.cheque;
          else if (RecallJourneys.payment_method == "46")
            this.cmbPaymentMode.Text = this.credit;
          else if (RecallJourneys.payment_method == "134")
            this.cmbPaymentMode.Text = this.debit;
          else if (RecallJourneys.payment_method == "135")
            this.cmbPaymentMode.Text = this.online;
          this.Recall_Transactions();
        }
        else
        {
          // A dismissed dialog, row_select 0, clears the journey fields and enables the form
          // again.
          if (RecallJourneys.row_select != 0)
            return;
          this.cmbSelectClient.SelectedIndex = -1;
          this.cmbDriver.SelectedIndex = -1;
          this.cmbPassengers.Text = string.Empty;
          this.cmbFrom.Text = string.Empty;
          this.cmbTo.Text = string.Empty;
          this.cmbPrice.Text = string.Empty;
          this.txtOcc.Text = string.Empty;
          this.txtTotal.Text = string.Empty;
          this.cmbPaymentMode.SelectedIndex = -1;
          this.cmbInvoiceTo.SelectedIndex = -1;
          this.txtRemarks.Text = string.Empty;
          this.dtJourneyDate.Value = DateTime.Now;
          this.chkmemorized.Checked = false;
          this.cmbPaymentterms.Text = string.Empty;
          this.chkaddreport.Checked = false;
          this.Enabled = true;
          this.chkInvoicePaid.Checked = false;
        }
      }
      else
      {
        if (RecallJourneys.ds.Tables[0].Rows.Count != 0)
          return;
        // With no journeys to recall, the message is shown and the form is enabled again.
        int num2 = (int) MessageBox.Show(this.recalljourneys, "EvmeNia");
        this.Enabled = true;
      }
    }

    private void txtRemarks_KeyUp(object sender, KeyEventArgs e)
    {
      // 500 matches the remarks box MaxLength. The count shown never goes below 0.
      int num = this.txtRemarks.Text.Length;
      // Example: 480 characters shows 20 remaining. MaxLength stops typing at 500, so the 0 branch
      // matters for text set in code, which MaxLength does not limit.
      if (num > 500)
        this.lblRemainChars.Text = " 0 " + this.remchars;
      else
        this.lblRemainChars.Text = (500 - num).ToString() + this.remchars;
    }

    private void txtRemarks_Leave(object sender, EventArgs e)
    {
    }

    private void txtOcc_KeyPress(object sender, KeyPressEventArgs e)
    {
      // The check reads the text before the key is added and does not block the key; it only keeps
      // focus in the box while the text is not numeric.
      if (Journey.IsNumeric(this.txtOcc.Text))
        return;
      this.txtOcc.Focus();
    }

    private void txtOcc_KeyDown(object sender, KeyEventArgs e)
    {
    }

    private void txtOcc_KeyUp(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Only digits and backspace are accepted. With MaxLength 4, the terms run at most 9999 days.
    /// </summary>
    private void cmbPaymentterms_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Backspace passes straight through, so deleting is not restricted.
      if (e.KeyChar == '\b')
        return;
      if (char.IsNumber(e.KeyChar))
      {
        // A character such as '½' counts as a number but not as a digit, so it reaches the last
        // branch and is refused.
        if (char.IsLetter(e.KeyChar))
          e.Handled = true;
        else if (char.IsDigit(e.KeyChar) || e.KeyChar == '\b')
          e.Handled = false;
        else
          e.Handled = true;
      }
      else
        e.Handled = true;
    }

    /// <summary>
    /// Before a '.' is typed, digits, '.' and Enter pass through. Once the text has a '.', only
    /// digits and backspace are accepted.
    /// </summary>
    private void cmbPrice_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\b')
        return;
      if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '\r')
      {
        // With no '.' yet the key passes unchecked, so a first '.' is accepted. Once a '.' exists,
        // a second '.' or Enter falls to the last else and is refused: in "12.5", typing '.' is
        // blocked while '7' gives "12.57".
        int num = this.cmbPrice.Text.IndexOf('.');
        if (num <= -1)
          return;
        if (num >= 0 && char.IsLetter(e.KeyChar))
          e.Handled = true;
        else if (char.IsDigit(e.KeyChar) || e.KeyChar == '\b')
          e.Handled = false;
        else
          e.Handled = true;
      }
      else
        e.Handled = true;
    }

    private void button2_Click(object sender, EventArgs e)
    {
      // Raises a change to ControlType.None in New mode; the button is hidden in the designer.
      this.OnChangeControlTypeEvent(UIControlFactory.ControlType.None, CommonUtilities.Mode.New);
    }

    private void btnAmendDetails_Click(object sender, EventArgs e)
    {
      // Raises a change to the client contact control in Read mode, then refreshes the passengers
      // and route lists for the current choices.
      this.OnChangeControlTypeEvent(UIControlFactory.ControlType.ClientContact, CommonUtilities.Mode.Read);
      this.FillPassengersList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue));
      this.FillFromList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue));
      this.FillToList(Convert.ToInt32(this.cmbSelectClient.SelectedValue), Convert.ToInt32(this.cmbDriver.SelectedValue), Convert.ToString(this.cmbPassengers.SelectedValue), Convert.ToString(this.cmbFrom.SelectedValue));
    }

    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on an explicit dispose, not when called with
      // disposing false.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the designer controls and wires their events: the selection cascade for
    /// client, driver, passengers, from and to, the key filters, and the Load, OnReceiveInformation
    /// and OnBeforeSave handlers. The time lists hold hours 01 to 12 and minutes 00, 01, then 05 to
    /// 55 in steps of 5.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
      this.lblJourneyDate = new Label();
      this.cmbSelectClient = new ComboBox();
      this.dtJourneyDate = new DateTimePicker();
      this.lblRequiredJourneyDate = new Label();
      this.chkSpecifyTime = new CheckBox();
      this.lblRequiredSelectClient = new Label();
      this.lblSelectClient = new Label();
      this.btnAddClient = new Button();
      this.btnAddDriver = new Button();
      this.lblRequiredDriver = new Label();
      this.lblDriver = new Label();
      this.cmbDriver = new ComboBox();
      this.lblPassengers = new Label();
      this.cmbPassengers = new ComboBox();
      this.lblFrom = new Label();
      this.cmbFrom = new ComboBox();
      this.lblTo = new Label();
      this.cmbTo = new ComboBox();
      this.lblPrice = new Label();
      this.cmbPrice = new ComboBox();
      this.lblCurrencySymbol = new Label();
      this.chkInvoicePaid = new CheckBox();
      this.lblRequiredInvoiceTo = new Label();
      this.cmbInvoiceTo = new ComboBox();
      this.lblInvoiceTo = new Label();
      this.btnAddContact = new Button();
      this.lblRequiredPaymentDate = new Label();
      this.dtPaymentDate = new DateTimePicker();
      this.lblPaymentDate = new Label();
      this.btnClose = new Button();
      this.btnClear = new Button();
      this.btnSaveAndClose = new Button();
      this.btnSaveAndNew = new Button();
      this.btnUpdate = new Button();
      this.cmbPaymentMode = new ComboBox();
      this.pnlBackImage = new Panel();
      this.btnAmendDetails = new Button();
      this.button2 = new Button();
      this.lblRemainChars = new Label();
      this.groupBox1 = new GroupBox();
      this.lbladdress2 = new Label();
      this.lblmailid = new Label();
      this.lblFax = new Label();
      this.lblTel = new Label();
      this.lblMobile = new Label();
      this.lblPostcode = new Label();
      this.lblAddress = new Label();
      this.lblcompany = new Label();
      this.btnRecallTransactions = new Button();
      this.button1 = new Button();
      this.lblinvoicedate = new Label();
      this.lblPayemntTerms = new Label();
      this.cmbPaymentterms = new ComboBox();
      this.txtTotal = new TextBox();
      this.lblTotal = new Label();
      this.txtOcc = new TextBox();
      this.label3 = new Label();
      this.label2 = new Label();
      this.chkaddreport = new CheckBox();
      this.txtRemarks = new TextBox();
      this.dgvmemorized = new DataGridView();
      this.Column1 = new DataGridViewTextBoxColumn();
      this.Column2 = new DataGridViewTextBoxColumn();
      this.Column3 = new DataGridViewTextBoxColumn();
      this.Column4 = new DataGridViewTextBoxColumn();
      this.Column5 = new DataGridViewTextBoxColumn();
      this.Column6 = new DataGridViewTextBoxColumn();
      this.Column7 = new DataGridViewTextBoxColumn();
      this.Column8 = new DataGridViewTextBoxColumn();
      this.Column9 = new DataGridViewTextBoxColumn();
      this.chkmemorized = new CheckBox();
      this.label1 = new Label();
      this.cmbTimeAMOrPM = new ComboBox();
      this.cmbTimeMinutes = new ComboBox();
      this.cmbTimeHours = new ComboBox();
      this.lblTimeSeperator = new Label();
      this.EvmeNiaHelpProvider = new HelpProvider();
      this.linkLabelBuy = new LinkLabel();
      this.toolTip1 = new ToolTip(this.components);
      ((ISupportInitialize) this.pctIcon).BeginInit();
      this.pnlBackImage.SuspendLayout();
      this.groupBox1.SuspendLayout();
      ((ISupportInitialize) this.dgvmemorized).BeginInit();
      this.SuspendLayout();
      this.lblJourneyDate.AutoSize = true;
      this.lblJourneyDate.BackColor = Color.Transparent;
      this.lblJourneyDate.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblJourneyDate.Location = new Point(21, 14);
      this.lblJourneyDate.Name = "lblJourneyDate";
      this.lblJourneyDate.Size = new Size(82, 13);
      this.lblJourneyDate.TabIndex = 0;
      this.lblJourneyDate.Text = "Journey Date";
      this.cmbSelectClient.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbSelectClient.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbSelectClient.DisplayMember = "CLIENT_NAME";
      this.cmbSelectClient.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbSelectClient.FormattingEnabled = true;
      this.cmbSelectClient.Location = new Point(197, 68);
      this.cmbSelectClient.Name = "cmbSelectClient";
      this.cmbSelectClient.Size = new Size(366, 23);
      this.cmbSelectClient.TabIndex = 6;
      this.cmbSelectClient.ValueMember = "ID";
      this.cmbSelectClient.SelectedIndexChanged += new EventHandler(this.ClientDriver_SelectionChanged);
      this.dtJourneyDate.CustomFormat = "MM/dd/yyyy";
      this.dtJourneyDate.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.dtJourneyDate.Format = DateTimePickerFormat.Custom;
      this.dtJourneyDate.Location = new Point(197, 14);
      this.dtJourneyDate.Name = "dtJourneyDate";
      this.dtJourneyDate.Size = new Size(102, 21);
      this.dtJourneyDate.TabIndex = 2;
      this.lblRequiredJourneyDate.BackColor = Color.Transparent;
      this.lblRequiredJourneyDate.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblRequiredJourneyDate.ForeColor = Color.Red;
      this.lblRequiredJourneyDate.Location = new Point(177, 14);
      this.lblRequiredJourneyDate.Name = "lblRequiredJourneyDate";
      this.lblRequiredJourneyDate.Size = new Size(20, 19);
      this.lblRequiredJourneyDate.TabIndex = 1;
      this.lblRequiredJourneyDate.Text = "*";
      this.chkSpecifyTime.BackColor = Color.Transparent;
      this.chkSpecifyTime.FlatStyle = FlatStyle.Flat;
      this.chkSpecifyTime.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.chkSpecifyTime.Location = new Point(25, 40);
      this.chkSpecifyTime.Name = "chkSpecifyTime";
      this.chkSpecifyTime.Size = new Size(120, 22);
      this.chkSpecifyTime.TabIndex = 3;
      this.chkSpecifyTime.Text = "Specify Time";
      this.chkSpecifyTime.UseVisualStyleBackColor = false;
      this.chkSpecifyTime.CheckedChanged += new EventHandler(this.chkSpecifyTime_CheckedChanged);
      this.lblRequiredSelectClient.BackColor = Color.Transparent;
      this.lblRequiredSelectClient.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblRequiredSelectClient.ForeColor = Color.Red;
      this.lblRequiredSelectClient.Location = new Point(177, 70);
      this.lblRequiredSelectClient.Name = "lblRequiredSelectClient";
      this.lblRequiredSelectClient.Size = new Size(20, 19);
      this.lblRequiredSelectClient.TabIndex = 5;
      this.lblRequiredSelectClient.Text = "*";
      this.lblSelectClient.AutoSize = true;
      this.lblSelectClient.BackColor = Color.Transparent;
      this.lblSelectClient.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblSelectClient.Location = new Point(66, 73);
      this.lblSelectClient.Name = "lblSelectClient";
      this.lblSelectClient.Size = new Size(79, 13);
      this.lblSelectClient.TabIndex = 4;
      this.lblSelectClient.Text = "Select Client";
      this.btnAddClient.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnAddClient.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnAddClient.Location = new Point(568, 68);
      this.btnAddClient.Name = "btnAddClient";
      this.btnAddClient.Size = new Size(144, 23);
      this.btnAddClient.TabIndex = 7;
      this.btnAddClient.Text = "Add C&lient";
      this.btnAddClient.UseVisualStyleBackColor = false;
      this.btnAddClient.Click += new EventHandler(this.btnAddClient_Click);
      this.btnAddDriver.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnAddDriver.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnAddDriver.Location = new Point(568, 94);
      this.btnAddDriver.Name = "btnAddDriver";
      this.btnAddDriver.Size = new Size(144, 23);
      this.btnAddDriver.TabIndex = 11;
      this.btnAddDriver.Text = "Add &Driver";
      this.btnAddDriver.UseVisualStyleBackColor = false;
      this.btnAddDriver.Click += new EventHandler(this.btnAddDriver_Click);
      this.lblRequiredDriver.BackColor = Color.Transparent;
      this.lblRequiredDriver.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblRequiredDriver.ForeColor = Color.Red;
      this.lblRequiredDriver.Location = new Point(177, 96);
      this.lblRequiredDriver.Name = "lblRequiredDriver";
      this.lblRequiredDriver.Size = new Size(20, 19);
      this.lblRequiredDriver.TabIndex = 9;
      this.lblRequiredDriver.Text = "*";
      this.lblDriver.AutoSize = true;
      this.lblDriver.BackColor = Color.Transparent;
      this.lblDriver.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblDriver.Location = new Point(70, 99);
      this.lblDriver.Name = "lblDriver";
      this.lblDriver.Size = new Size(41, 13);
      this.lblDriver.TabIndex = 8;
      this.lblDriver.Text = "Driver";
      this.cmbDriver.DisplayMember = "DRIVER_NAME";
      this.cmbDriver.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbDriver.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbDriver.FormattingEnabled = true;
      this.cmbDriver.Location = new Point(197, 94);
      this.cmbDriver.Name = "cmbDriver";
      this.cmbDriver.Size = new Size(366, 23);
      this.cmbDriver.TabIndex = 10;
      this.cmbDriver.ValueMember = "ID";
      this.cmbDriver.SelectedIndexChanged += new EventHandler(this.ClientDriver_SelectionChanged);
      this.lblPassengers.AutoSize = true;
      this.lblPassengers.BackColor = Color.Transparent;
      this.lblPassengers.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblPassengers.Location = new Point(70, 125);
      this.lblPassengers.Name = "lblPassengers";
      this.lblPassengers.Size = new Size(78, 13);
      this.lblPassengers.TabIndex = 12;
      this.lblPassengers.Text = "Passenger/s";
      this.cmbPassengers.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbPassengers.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbPassengers.BackColor = SystemColors.Window;
      this.cmbPassengers.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbPassengers.FormattingEnabled = true;
      this.cmbPassengers.Location = new Point(197, 120);
      this.cmbPassengers.MaxLength = 50;
      this.cmbPassengers.Name = "cmbPassengers";
      this.cmbPassengers.Size = new Size(366, 23);
      this.cmbPassengers.TabIndex = 13;
      this.cmbPassengers.SelectedIndexChanged += new EventHandler(this.Passengers_SelectionChanged);
      this.cmbPassengers.KeyPress += new KeyPressEventHandler(this.cmbPassengers_KeyPress);
      this.lblFrom.AutoSize = true;
      this.lblFrom.BackColor = Color.Transparent;
      this.lblFrom.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblFrom.Location = new Point(70, 151);
      this.lblFrom.Name = "lblFrom";
      this.lblFrom.Size = new Size(34, 13);
      this.lblFrom.TabIndex = 14;
      this.lblFrom.Text = "From";
      this.cmbFrom.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbFrom.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbFrom.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbFrom.FormattingEnabled = true;
      this.cmbFrom.Items.AddRange(new object[4]
      {
        "Home",
        "Office",
        "Work",
        "Airport"
      });
      this.cmbFrom.Location = new Point(197, 146);
      this.cmbFrom.MaxLength = 100;
      this.cmbFrom.Name = "cmbFrom";
      this.cmbFrom.Size = new Size(366, 23);
      this.cmbFrom.TabIndex = 15;
      this.cmbFrom.SelectedIndexChanged += new EventHandler(this.From_SelectionChanged);
      this.cmbFrom.KeyPress += new KeyPressEventHandler(this.cmbFrom_KeyPress);
      this.lblTo.AutoSize = true;
      this.lblTo.BackColor = Color.Transparent;
      this.lblTo.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblTo.Location = new Point(70, 177);
      this.lblTo.Name = "lblTo";
      this.lblTo.Size = new Size(22, 13);
      this.lblTo.TabIndex = 16;
      this.lblTo.Text = "To";
      this.cmbTo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbTo.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbTo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbTo.FormattingEnabled = true;
      this.cmbTo.Items.AddRange(new object[4]
      {
        "Home",
        "Office",
        "Work",
        "Airport"
      });
      this.cmbTo.Location = new Point(197, 172);
      this.cmbTo.MaxLength = 100;
      this.cmbTo.Name = "cmbTo";
      this.cmbTo.Size = new Size(366, 23);
      this.cmbTo.TabIndex = 17;
      this.cmbTo.SelectedIndexChanged += new EventHandler(this.To_SelectionChanged);
      this.cmbTo.KeyPress += new KeyPressEventHandler(this.cmbTo_KeyPress);
      this.lblPrice.AutoSize = true;
      this.lblPrice.BackColor = Color.Transparent;
      this.lblPrice.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblPrice.Location = new Point(69, 203);
      this.lblPrice.Name = "lblPrice";
      this.lblPrice.Size = new Size(36, 13);
      this.lblPrice.TabIndex = 18;
      this.lblPrice.Text = "Price";
      this.cmbPrice.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbPrice.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbPrice.ContextMenuStrip = this.emptyContextMenu;
      this.cmbPrice.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbPrice.FormatString = "N2";
      this.cmbPrice.FormattingEnabled = true;
      this.cmbPrice.Location = new Point(197, 198);
      this.cmbPrice.MaxLength = 12;
      this.cmbPrice.Name = "cmbPrice";
      this.cmbPrice.Size = new Size(73, 23);
      this.cmbPrice.TabIndex = 20;
      this.cmbPrice.Text = "select";
      this.cmbPrice.SelectedIndexChanged += new EventHandler(this.cmbPrice_SelectedIndexChanged);
      this.cmbPrice.Leave += new EventHandler(this.cmbPrice_Leave);
      this.cmbPrice.KeyPress += new KeyPressEventHandler(this.cmbPrice_KeyPress);
      this.lblCurrencySymbol.BackColor = Color.Transparent;
      this.lblCurrencySymbol.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblCurrencySymbol.ForeColor = SystemColors.ControlText;
      this.lblCurrencySymbol.Location = new Point(154, 201);
      this.lblCurrencySymbol.Name = "lblCurrencySymbol";
      this.lblCurrencySymbol.Size = new Size(41, 19);
      this.lblCurrencySymbol.TabIndex = 19;
      this.lblCurrencySymbol.Text = "£";
      this.lblCurrencySymbol.TextAlign = ContentAlignment.MiddleRight;
      this.chkInvoicePaid.BackColor = Color.Transparent;
      this.chkInvoicePaid.FlatStyle = FlatStyle.Flat;
      this.chkInvoicePaid.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.chkInvoicePaid.Location = new Point(24, 223);
      this.chkInvoicePaid.Name = "chkInvoicePaid";
      this.chkInvoicePaid.Size = new Size(149, 22);
      this.chkInvoicePaid.TabIndex = 23;
      this.chkInvoicePaid.Text = "Invoice was Paid";
      this.chkInvoicePaid.UseVisualStyleBackColor = false;
      this.chkInvoicePaid.CheckedChanged += new EventHandler(this.chkInvoicePaid_CheckedChanged);
      this.lblRequiredInvoiceTo.BackColor = Color.Transparent;
      this.lblRequiredInvoiceTo.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblRequiredInvoiceTo.ForeColor = Color.Red;
      this.lblRequiredInvoiceTo.Location = new Point(178, 250);
      this.lblRequiredInvoiceTo.Name = "lblRequiredInvoiceTo";
      this.lblRequiredInvoiceTo.Size = new Size(20, 19);
      this.lblRequiredInvoiceTo.TabIndex = 56;
      this.lblRequiredInvoiceTo.Text = "*";
      this.cmbInvoiceTo.DisplayMember = "OTHER_CONTACT_NAME";
      this.cmbInvoiceTo.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbInvoiceTo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbInvoiceTo.FormattingEnabled = true;
      this.cmbInvoiceTo.Location = new Point(200, 245);
      this.cmbInvoiceTo.Name = "cmbInvoiceTo";
      this.cmbInvoiceTo.Size = new Size(263, 23);
      this.cmbInvoiceTo.TabIndex = 23;
      this.cmbInvoiceTo.ValueMember = "ID";
      this.lblInvoiceTo.BackColor = Color.Transparent;
      this.lblInvoiceTo.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblInvoiceTo.Location = new Point(24, 250);
      this.lblInvoiceTo.Name = "lblInvoiceTo";
      this.lblInvoiceTo.Size = new Size(110, 17);
      this.lblInvoiceTo.TabIndex = 24;
      this.lblInvoiceTo.Text = "Send Invoice To";
      this.btnAddContact.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnAddContact.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnAddContact.Location = new Point(469, 246);
      this.btnAddContact.Name = "btnAddContact";
      this.btnAddContact.Size = new Size(157, 23);
      this.btnAddContact.TabIndex = 25;
      this.btnAddContact.Text = "Add Contact";
      this.btnAddContact.UseVisualStyleBackColor = false;
      this.btnAddContact.Click += new EventHandler(this.btnAddContact_Click);
      this.lblRequiredPaymentDate.BackColor = Color.Transparent;
      this.lblRequiredPaymentDate.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblRequiredPaymentDate.ForeColor = Color.Red;
      this.lblRequiredPaymentDate.Location = new Point(178, 279);
      this.lblRequiredPaymentDate.Name = "lblRequiredPaymentDate";
      this.lblRequiredPaymentDate.Size = new Size(20, 19);
      this.lblRequiredPaymentDate.TabIndex = 27;
      this.lblRequiredPaymentDate.Text = "*";
      this.lblRequiredPaymentDate.Visible = false;
      this.dtPaymentDate.CustomFormat = "MM/dd/yyyy";
      this.dtPaymentDate.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.dtPaymentDate.Format = DateTimePickerFormat.Custom;
      this.dtPaymentDate.Location = new Point(199, 277);
      this.dtPaymentDate.Name = "dtPaymentDate";
      this.dtPaymentDate.Size = new Size(90, 21);
      this.dtPaymentDate.TabIndex = 28;
      this.dtPaymentDate.Visible = false;
      this.lblPaymentDate.BackColor = Color.Transparent;
      this.lblPaymentDate.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblPaymentDate.Location = new Point(24, 278);
      this.lblPaymentDate.Name = "lblPaymentDate";
      this.lblPaymentDate.Size = new Size(109, 17);
      this.lblPaymentDate.TabIndex = 26;
      this.lblPaymentDate.Text = "Payment Date";
      this.lblPaymentDate.Visible = false;
      this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnClose.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnClose.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnClose.Location = new Point(610, 500);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(102, 24);
      this.btnClose.TabIndex = 34;
      this.btnClose.Text = "Clos&e";
      this.btnClose.UseVisualStyleBackColor = false;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnClear.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnClear.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnClear.Location = new Point(505, 500);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new Size(102, 24);
      this.btnClear.TabIndex = 33;
      this.btnClear.Text = "&Clear";
      this.btnClear.UseVisualStyleBackColor = false;
      this.btnClear.Click += new EventHandler(this.btnClear_Click);
      this.btnSaveAndClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnSaveAndClose.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnSaveAndClose.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSaveAndClose.Location = new Point(387, 500);
      this.btnSaveAndClose.Name = "btnSaveAndClose";
      this.btnSaveAndClose.Size = new Size(115, 24);
      this.btnSaveAndClose.TabIndex = 31;
      this.btnSaveAndClose.Text = "Save && Close";
      this.btnSaveAndClose.UseVisualStyleBackColor = false;
      this.btnSaveAndClose.Click += new EventHandler(this.btnSaveAndClose_Click);
      this.btnSaveAndNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnSaveAndNew.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnSaveAndNew.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnSaveAndNew.Location = new Point(264, 500);
      this.btnSaveAndNew.Name = "btnSaveAndNew";
      this.btnSaveAndNew.Size = new Size(122, 24);
      this.btnSaveAndNew.TabIndex = 30;
      this.btnSaveAndNew.Text = "Save && New";
      this.btnSaveAndNew.UseVisualStyleBackColor = false;
      this.btnSaveAndNew.Click += new EventHandler(this.btnSaveAndNew_Click);
      this.btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.btnUpdate.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnUpdate.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnUpdate.Location = new Point(502, 470);
      this.btnUpdate.Name = "btnUpdate";
      this.btnUpdate.Size = new Size(115, 24);
      this.btnUpdate.TabIndex = 32;
      this.btnUpdate.Text = "Update";
      this.btnUpdate.UseVisualStyleBackColor = false;
      this.btnUpdate.Visible = false;
      this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
      this.cmbPaymentMode.DisplayMember = "PAYEMNT_METHOD";
      this.cmbPaymentMode.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbPaymentMode.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbPaymentMode.FormattingEnabled = true;
      this.cmbPaymentMode.Location = new Point(199, 245);
      this.cmbPaymentMode.MaxLength = 50;
      this.cmbPaymentMode.Name = "cmbPaymentMode";
      this.cmbPaymentMode.Size = new Size(264, 23);
      this.cmbPaymentMode.TabIndex = 24;
      this.cmbPaymentMode.ValueMember = "ID";
      this.cmbPaymentMode.Visible = false;
      this.cmbPaymentMode.SelectedIndexChanged += new EventHandler(this.cmbPaymentMode_SelectedIndexChanged);
      this.pnlBackImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.pnlBackImage.BackColor = Color.FromArgb((int) byte.MaxValue, 239, 3);
      this.pnlBackImage.BackgroundImageLayout = ImageLayout.Stretch;
      this.pnlBackImage.Controls.Add((Control) this.btnAmendDetails);
      this.pnlBackImage.Controls.Add((Control) this.button2);
      this.pnlBackImage.Controls.Add((Control) this.lblRemainChars);
      this.pnlBackImage.Controls.Add((Control) this.groupBox1);
      this.pnlBackImage.Controls.Add((Control) this.button1);
      this.pnlBackImage.Controls.Add((Control) this.lblinvoicedate);
      this.pnlBackImage.Controls.Add((Control) this.lblPayemntTerms);
      this.pnlBackImage.Controls.Add((Control) this.cmbPaymentterms);
      this.pnlBackImage.Controls.Add((Control) this.txtTotal);
      this.pnlBackImage.Controls.Add((Control) this.lblTotal);
      this.pnlBackImage.Controls.Add((Control) this.txtOcc);
      this.pnlBackImage.Controls.Add((Control) this.label3);
      this.pnlBackImage.Controls.Add((Control) this.label2);
      this.pnlBackImage.Controls.Add((Control) this.chkaddreport);
      this.pnlBackImage.Controls.Add((Control) this.txtRemarks);
      this.pnlBackImage.Controls.Add((Control) this.dgvmemorized);
      this.pnlBackImage.Controls.Add((Control) this.chkmemorized);
      this.pnlBackImage.Controls.Add((Control) this.label1);
      this.pnlBackImage.Controls.Add((Control) this.lblRequiredPaymentDate);
      this.pnlBackImage.Controls.Add((Control) this.lblRequiredInvoiceTo);
      this.pnlBackImage.Controls.Add((Control) this.dtPaymentDate);
      this.pnlBackImage.Controls.Add((Control) this.cmbTimeAMOrPM);
      this.pnlBackImage.Controls.Add((Control) this.cmbTimeMinutes);
      this.pnlBackImage.Controls.Add((Control) this.cmbTimeHours);
      this.pnlBackImage.Controls.Add((Control) this.lblJourneyDate);
      this.pnlBackImage.Controls.Add((Control) this.cmbPaymentMode);
      this.pnlBackImage.Controls.Add((Control) this.cmbSelectClient);
      this.pnlBackImage.Controls.Add((Control) this.btnUpdate);
      this.pnlBackImage.Controls.Add((Control) this.dtJourneyDate);
      this.pnlBackImage.Controls.Add((Control) this.btnClose);
      this.pnlBackImage.Controls.Add((Control) this.lblRequiredJourneyDate);
      this.pnlBackImage.Controls.Add((Control) this.btnClear);
      this.pnlBackImage.Controls.Add((Control) this.chkSpecifyTime);
      this.pnlBackImage.Controls.Add((Control) this.btnSaveAndClose);
      this.pnlBackImage.Controls.Add((Control) this.lblSelectClient);
      this.pnlBackImage.Controls.Add((Control) this.btnSaveAndNew);
      this.pnlBackImage.Controls.Add((Control) this.lblRequiredSelectClient);
      this.pnlBackImage.Controls.Add((Control) this.btnAddClient);
      this.pnlBackImage.Controls.Add((Control) this.cmbDriver);
      this.pnlBackImage.Controls.Add((Control) this.lblPaymentDate);
      this.pnlBackImage.Controls.Add((Control) this.lblDriver);
      this.pnlBackImage.Controls.Add((Control) this.btnAddContact);
      this.pnlBackImage.Controls.Add((Control) this.lblRequiredDriver);
      this.pnlBackImage.Controls.Add((Control) this.lblInvoiceTo);
      this.pnlBackImage.Controls.Add((Control) this.btnAddDriver);
      this.pnlBackImage.Controls.Add((Control) this.cmbPassengers);
      this.pnlBackImage.Controls.Add((Control) this.cmbInvoiceTo);
      this.pnlBackImage.Controls.Add((Control) this.lblPassengers);
      this.pnlBackImage.Controls.Add((Control) this.chkInvoicePaid);
      this.pnlBackImage.Controls.Add((Control) this.cmbFrom);
      this.pnlBackImage.Controls.Add((Control) this.lblCurrencySymbol);
      this.pnlBackImage.Controls.Add((Control) this.lblFrom);
      this.pnlBackImage.Controls.Add((Control) this.lblPrice);
      this.pnlBackImage.Controls.Add((Control) this.cmbTo);
      this.pnlBackImage.Controls.Add((Control) this.cmbPrice);
      this.pnlBackImage.Controls.Add((Control) this.lblTo);
      this.pnlBackImage.Controls.Add((Control) this.lblTimeSeperator);
      this.pnlBackImage.Location = new Point(0, 110);
      this.pnlBackImage.Name = "pnlBackImage";
      this.pnlBackImage.Size = new Size(733, 542);
      this.pnlBackImage.TabIndex = 68;
      this.btnAmendDetails.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnAmendDetails.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnAmendDetails.Location = new Point(569, 120);
      this.btnAmendDetails.Name = "btnAmendDetails";
      this.btnAmendDetails.Size = new Size(144, 23);
      this.btnAmendDetails.TabIndex = 91;
      this.btnAmendDetails.Text = "Amend Details";
      this.btnAmendDetails.UseVisualStyleBackColor = false;
      this.btnAmendDetails.Click += new EventHandler(this.btnAmendDetails_Click);
      this.button2.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.button2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.button2.Location = new Point(575, 200);
      this.button2.Name = "button2";
      this.button2.Size = new Size(97, 23);
      this.button2.TabIndex = 90;
      this.button2.Text = "Credit Form";
      this.button2.UseVisualStyleBackColor = false;
      this.button2.Visible = false;
      this.button2.Click += new EventHandler(this.button2_Click);
      this.lblRemainChars.AutoSize = true;
      this.lblRemainChars.BackColor = Color.Transparent;
      this.lblRemainChars.ForeColor = Color.Red;
      this.lblRemainChars.Location = new Point(33, 324);
      this.lblRemainChars.Name = "lblRemainChars";
      this.lblRemainChars.Size = new Size(0, 15);
      this.lblRemainChars.TabIndex = 89;
      this.groupBox1.BackColor = Color.Transparent;
      this.groupBox1.Controls.Add((Control) this.lbladdress2);
      this.groupBox1.Controls.Add((Control) this.lblmailid);
      this.groupBox1.Controls.Add((Control) this.lblFax);
      this.groupBox1.Controls.Add((Control) this.lblTel);
      this.groupBox1.Controls.Add((Control) this.lblMobile);
      this.groupBox1.Controls.Add((Control) this.lblPostcode);
      this.groupBox1.Controls.Add((Control) this.lblAddress);
      this.groupBox1.Controls.Add((Control) this.lblcompany);
      this.groupBox1.Controls.Add((Control) this.btnRecallTransactions);
      this.groupBox1.Location = new Point(781, 78);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(171, 244);
      this.groupBox1.TabIndex = 88;
      this.groupBox1.TabStop = false;
      this.lbladdress2.AutoSize = true;
      this.lbladdress2.BackColor = Color.Transparent;
      this.lbladdress2.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lbladdress2.Location = new Point(11, 97);
      this.lbladdress2.Name = "lbladdress2";
      this.lbladdress2.Size = new Size(0, 13);
      this.lbladdress2.TabIndex = 95;
      this.lblmailid.AutoSize = true;
      this.lblmailid.BackColor = Color.Transparent;
      this.lblmailid.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblmailid.Location = new Point(12, 173);
      this.lblmailid.Name = "lblmailid";
      this.lblmailid.Size = new Size(0, 13);
      this.lblmailid.TabIndex = 94;
      this.lblFax.AutoSize = true;
      this.lblFax.BackColor = Color.Transparent;
      this.lblFax.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblFax.Location = new Point(12, 159);
      this.lblFax.Name = "lblFax";
      this.lblFax.Size = new Size(0, 13);
      this.lblFax.TabIndex = 93;
      this.lblTel.AutoSize = true;
      this.lblTel.BackColor = Color.Transparent;
      this.lblTel.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblTel.Location = new Point(12, 142);
      this.lblTel.Name = "lblTel";
      this.lblTel.Size = new Size(0, 13);
      this.lblTel.TabIndex = 92;
      this.lblMobile.AutoSize = true;
      this.lblMobile.BackColor = Color.Transparent;
      this.lblMobile.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblMobile.Location = new Point(12, 126);
      this.lblMobile.Name = "lblMobile";
      this.lblMobile.Size = new Size(0, 13);
      this.lblMobile.TabIndex = 91;
      this.lblPostcode.AutoSize = true;
      this.lblPostcode.BackColor = Color.Transparent;
      this.lblPostcode.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblPostcode.Location = new Point(12, 110);
      this.lblPostcode.Name = "lblPostcode";
      this.lblPostcode.Size = new Size(0, 13);
      this.lblPostcode.TabIndex = 90;
      this.lblAddress.AutoSize = true;
      this.lblAddress.BackColor = Color.Transparent;
      this.lblAddress.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblAddress.Location = new Point(11, 84);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.Size = new Size(0, 13);
      this.lblAddress.TabIndex = 89;
      this.lblcompany.AutoSize = true;
      this.lblcompany.BackColor = Color.Transparent;
      this.lblcompany.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblcompany.Location = new Point(11, 69);
      this.lblcompany.Name = "lblcompany";
      this.lblcompany.Size = new Size(0, 13);
      this.lblcompany.TabIndex = 88;
      this.btnRecallTransactions.BackColor = Color.FromArgb((int) byte.MaxValue, (int) byte.MaxValue, 210);
      this.btnRecallTransactions.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.btnRecallTransactions.Location = new Point(9, 14);
      this.btnRecallTransactions.Name = "btnRecallTransactions";
      this.btnRecallTransactions.Size = new Size(152, 46);
      this.btnRecallTransactions.TabIndex = 87;
      this.btnRecallTransactions.Text = "RECALL MEMORISED TRANSACTION";
      this.btnRecallTransactions.UseVisualStyleBackColor = false;
      this.btnRecallTransactions.Click += new EventHandler(this.btnRecallTransactions_Click);
      this.button1.Location = new Point(575, 341);
      this.button1.Name = "button1";
      this.button1.Size = new Size(114, 23);
      this.button1.TabIndex = 86;
      this.button1.Text = "Quick Input";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Visible = false;
      this.button1.Click += new EventHandler(this.button1_Click);
      this.lblinvoicedate.AutoSize = true;
      this.lblinvoicedate.BackColor = Color.Transparent;
      this.lblinvoicedate.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblinvoicedate.Location = new Point(276, 280);
      this.lblinvoicedate.Name = "lblinvoicedate";
      this.lblinvoicedate.Size = new Size(138, 15);
      this.lblinvoicedate.TabIndex = 85;
      this.lblinvoicedate.Text = "days from Invoice date.";
      this.lblPayemntTerms.AutoSize = true;
      this.lblPayemntTerms.BackColor = Color.Transparent;
      this.lblPayemntTerms.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblPayemntTerms.Location = new Point(25, 280);
      this.lblPayemntTerms.Name = "lblPayemntTerms";
      this.lblPayemntTerms.Size = new Size(97, 15);
      this.lblPayemntTerms.TabIndex = 84;
      this.lblPayemntTerms.Text = "Payment Terms";
      this.cmbPaymentterms.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.cmbPaymentterms.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbPaymentterms.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbPaymentterms.FormattingEnabled = true;
      this.cmbPaymentterms.Location = new Point(199, 275);
      this.cmbPaymentterms.MaxLength = 4;
      this.cmbPaymentterms.Name = "cmbPaymentterms";
      this.cmbPaymentterms.Size = new Size(71, 23);
      this.cmbPaymentterms.TabIndex = 26;
      this.cmbPaymentterms.KeyPress += new KeyPressEventHandler(this.cmbPaymentterms_KeyPress);
      this.cmbPaymentterms.TextChanged += new EventHandler(this.cmbPaymentterms_TextChanged);
      this.txtTotal.BackColor = Color.LightGray;
      this.txtTotal.Location = new Point(480, 199);
      this.txtTotal.Name = "txtTotal";
      this.txtTotal.ReadOnly = true;
      this.txtTotal.Size = new Size(83, 21);
      this.txtTotal.TabIndex = 22;
      this.txtTotal.TextAlign = HorizontalAlignment.Right;
      this.txtTotal.TextChanged += new EventHandler(this.txtTotal_TextChanged);
      this.lblTotal.AutoSize = true;
      this.lblTotal.BackColor = Color.Transparent;
      this.lblTotal.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblTotal.Location = new Point(439, 205);
      this.lblTotal.Name = "lblTotal";
      this.lblTotal.Size = new Size(35, 15);
      this.lblTotal.TabIndex = 79;
      this.lblTotal.Text = "Total";
      this.txtOcc.Location = new Point(371, 199);
      this.txtOcc.MaxLength = 12;
      this.txtOcc.Name = "txtOcc";
      this.txtOcc.Size = new Size(67, 21);
      this.txtOcc.TabIndex = 21;
      this.txtOcc.TextAlign = HorizontalAlignment.Right;
      this.txtOcc.TextChanged += new EventHandler(this.txtOcc_TextChanged);
      this.txtOcc.KeyDown += new KeyEventHandler(this.txtOcc_KeyDown);
      this.txtOcc.Leave += new EventHandler(this.txtOcc_Leave);
      this.txtOcc.KeyUp += new KeyEventHandler(this.txtOcc_KeyUp);
      this.txtOcc.KeyPress += new KeyPressEventHandler(this.txtOcc_KeyPress);
      this.label3.AutoSize = true;
      this.label3.BackColor = Color.Transparent;
      this.label3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label3.Location = new Point(270, 202);
      this.label3.Name = "label3";
      this.label3.Size = new Size(90, 15);
      this.label3.TabIndex = 77;
      this.label3.Text = "Other Charges";
      this.label2.AutoSize = true;
      this.label2.BackColor = Color.Transparent;
      this.label2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label2.Location = new Point(27, 309);
      this.label2.Name = "label2";
      this.label2.Size = new Size(59, 15);
      this.label2.TabIndex = 76;
      this.label2.Text = "Remarks";
      this.chkaddreport.AutoSize = true;
      this.chkaddreport.BackColor = Color.Transparent;
      this.chkaddreport.FlatStyle = FlatStyle.Flat;
      this.chkaddreport.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.chkaddreport.Location = new Point(410, 333);
      this.chkaddreport.Name = "chkaddreport";
      this.chkaddreport.Size = new Size(183, 19);
      this.chkaddreport.TabIndex = 28;
      this.chkaddreport.Text = "Print remarks on the invoice";
      this.chkaddreport.UseVisualStyleBackColor = false;
      this.chkaddreport.CheckedChanged += new EventHandler(this.chkaddreport_CheckedChanged);
      this.txtRemarks.Location = new Point(199, 305);
      this.txtRemarks.MaxLength = 500;
      this.txtRemarks.Multiline = true;
      this.txtRemarks.Name = "txtRemarks";
      this.txtRemarks.ScrollBars = ScrollBars.Vertical;
      this.txtRemarks.Size = new Size(203, 44);
      this.txtRemarks.TabIndex = 27;
      this.txtRemarks.TextChanged += new EventHandler(this.txtRemarks_TextChanged);
      this.txtRemarks.Validated += new EventHandler(this.txtRemarks_Validated);
      this.txtRemarks.Leave += new EventHandler(this.txtRemarks_Leave);
      this.txtRemarks.KeyUp += new KeyEventHandler(this.txtRemarks_KeyUp);
      this.dgvmemorized.AllowUserToAddRows = false;
      this.dgvmemorized.AllowUserToDeleteRows = false;
      this.dgvmemorized.AllowUserToOrderColumns = true;
      gridViewCellStyle1.BackColor = Color.LightSteelBlue;
      gridViewCellStyle1.Font = new Font("Arial", 9f);
      this.dgvmemorized.AlternatingRowsDefaultCellStyle = gridViewCellStyle1;
      this.dgvmemorized.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvmemorized.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
      this.dgvmemorized.BackgroundColor = Color.White;
      this.dgvmemorized.BorderStyle = BorderStyle.Fixed3D;
      this.dgvmemorized.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvmemorized.Columns.AddRange((DataGridViewColumn) this.Column1, (DataGridViewColumn) this.Column2, (DataGridViewColumn) this.Column3, (DataGridViewColumn) this.Column4, (DataGridViewColumn) this.Column5, (DataGridViewColumn) this.Column6, (DataGridViewColumn) this.Column7, (DataGridViewColumn) this.Column8, (DataGridViewColumn) this.Column9);
      this.dgvmemorized.Location = new Point(15, 356);
      this.dgvmemorized.Name = "dgvmemorized";
      this.dgvmemorized.RowHeadersVisible = false;
      this.dgvmemorized.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvmemorized.Size = new Size(535, 154);
      this.dgvmemorized.TabIndex = 72;
      this.dgvmemorized.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvmemorized_CellDoubleClick);
      this.Column1.DataPropertyName = "CLIENT_NAME";
      this.Column1.HeaderText = "Client Name";
      this.Column1.Name = "Column1";
      this.Column1.ReadOnly = true;
      this.Column2.DataPropertyName = "DRIVER_NAME";
      this.Column2.HeaderText = "Driver Name";
      this.Column2.Name = "Column2";
      this.Column2.ReadOnly = true;
      this.Column3.DataPropertyName = "Passengers";
      this.Column3.HeaderText = "Pax";
      this.Column3.Name = "Column3";
      this.Column3.ReadOnly = true;
      this.Column4.DataPropertyName = "JOURNEY_FROM";
      this.Column4.HeaderText = "From";
      this.Column4.Name = "Column4";
      this.Column4.ReadOnly = true;
      this.Column5.DataPropertyName = "DESTINATION";
      this.Column5.HeaderText = "Destination";
      this.Column5.Name = "Column5";
      this.Column5.ReadOnly = true;
      this.Column6.DataPropertyName = "PRICE";
      gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridViewCellStyle2.Format = "N2";
      gridViewCellStyle2.NullValue = null;
      this.Column6.DefaultCellStyle = gridViewCellStyle2;
      this.Column6.HeaderText = "Price";
      this.Column6.Name = "Column6";
      this.Column6.ReadOnly = true;
      this.Column7.DataPropertyName = "OCC";
      gridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridViewCellStyle3.Format = "N2";
      gridViewCellStyle3.NullValue = null;
      this.Column7.DefaultCellStyle = gridViewCellStyle3;
      this.Column7.HeaderText = "OCC";
      this.Column7.Name = "Column7";
      this.Column7.ReadOnly = true;
      this.Column8.DataPropertyName = "TOTAL";
      gridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
      gridViewCellStyle4.Format = "N2";
      gridViewCellStyle4.NullValue = null;
      this.Column8.DefaultCellStyle = gridViewCellStyle4;
      this.Column8.HeaderText = "Total";
      this.Column8.Name = "Column8";
      this.Column8.ReadOnly = true;
      this.Column9.DataPropertyName = "PAYMENT_PAID";
      this.Column9.HeaderText = "Payment Paid";
      this.Column9.Name = "Column9";
      this.Column9.ReadOnly = true;
      this.Column9.Visible = false;
      this.chkmemorized.AutoSize = true;
      this.chkmemorized.BackColor = Color.Transparent;
      this.chkmemorized.FlatStyle = FlatStyle.Flat;
      this.chkmemorized.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.chkmemorized.Location = new Point(24, 366);
      this.chkmemorized.Name = "chkmemorized";
      this.chkmemorized.Size = new Size(151, 19);
      this.chkmemorized.TabIndex = 29;
      this.chkmemorized.Text = "Memorise Transaction";
      this.toolTip1.SetToolTip((Control) this.chkmemorized, "Use this checkbox to retrieve journey transactions quickly");
      this.chkmemorized.UseVisualStyleBackColor = false;
      this.chkmemorized.CheckedChanged += new EventHandler(this.chkmemorized_CheckedChanged);
      this.label1.BackColor = Color.Transparent;
      this.label1.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.label1.ForeColor = Color.Red;
      this.label1.Location = new Point(104, 202);
      this.label1.Name = "label1";
      this.label1.Size = new Size(20, 19);
      this.label1.TabIndex = 70;
      this.label1.Text = "*";
      this.label1.Visible = false;
      this.cmbTimeAMOrPM.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbTimeAMOrPM.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbTimeAMOrPM.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbTimeAMOrPM.FormattingEnabled = true;
      this.cmbTimeAMOrPM.Items.AddRange(new object[2]
      {
        "AM",
        "PM"
      });
      this.cmbTimeAMOrPM.Location = new Point(306, 41);
      this.cmbTimeAMOrPM.Name = "cmbTimeAMOrPM";
      this.cmbTimeAMOrPM.Size = new Size(44, 23);
      this.cmbTimeAMOrPM.TabIndex = 59;
      this.cmbTimeAMOrPM.Visible = false;
      this.cmbTimeMinutes.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbTimeMinutes.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbTimeMinutes.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbTimeMinutes.FormattingEnabled = true;
      this.cmbTimeMinutes.Items.AddRange(new object[13]
      {
        "00",
        "01",
        "05",
        "10",
        "15",
        "20",
        "25",
        "30",
        "35",
        "40",
        "45",
        "50",
        "55"
      });
      this.cmbTimeMinutes.Location = new Point(249, 41);
      this.cmbTimeMinutes.Name = "cmbTimeMinutes";
      this.cmbTimeMinutes.Size = new Size(44, 23);
      this.cmbTimeMinutes.TabIndex = 58;
      this.cmbTimeMinutes.Visible = false;
      this.cmbTimeHours.AutoCompleteSource = AutoCompleteSource.ListItems;
      this.cmbTimeHours.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbTimeHours.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbTimeHours.FormattingEnabled = true;
      this.cmbTimeHours.Items.AddRange(new object[12]
      {
        "01",
        "02",
        "03",
        "04",
        "05",
        "06",
        "07",
        "08",
        "09",
        "10",
        "11",
        "12"
      });
      this.cmbTimeHours.Location = new Point(197, 41);
      this.cmbTimeHours.Name = "cmbTimeHours";
      this.cmbTimeHours.Size = new Size(44, 23);
      this.cmbTimeHours.TabIndex = 57;
      this.cmbTimeHours.Visible = false;
      this.lblTimeSeperator.AutoSize = true;
      this.lblTimeSeperator.BackColor = Color.Transparent;
      this.lblTimeSeperator.Font = new Font("Microsoft Sans Serif", 13f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.lblTimeSeperator.Location = new Point(238, 39);
      this.lblTimeSeperator.Name = "lblTimeSeperator";
      this.lblTimeSeperator.Size = new Size(16, 22);
      this.lblTimeSeperator.TabIndex = 69;
      this.lblTimeSeperator.Text = ":";
      this.lblTimeSeperator.Visible = false;
      this.linkLabelBuy.BackColor = Color.FromArgb(253, 181, 19);
      this.linkLabelBuy.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.linkLabelBuy.LinkColor = Color.FromArgb(64, 0, 0);
      this.linkLabelBuy.Location = new Point(307, 77);
      this.linkLabelBuy.Name = "linkLabelBuy";
      this.linkLabelBuy.Size = new Size(86, 20);
      this.linkLabelBuy.TabIndex = 77;
      this.linkLabelBuy.TabStop = true;
      this.linkLabelBuy.Text = "Buy Now";
      this.linkLabelBuy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
      this.toolTip1.IsBalloon = true;
      this.toolTip1.ShowAlways = true;
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = SystemColors.Control;
      this.Controls.Add((Control) this.linkLabelBuy);
      this.Controls.Add((Control) this.pnlBackImage);
      this.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ImeMode = ImeMode.On;
      this.Name = nameof (Journey);
      this.EvmeNiaHelpProvider.SetShowHelp((Control) this, true);
      this.Size = new Size(733, 652);
      this.Load += new EventHandler(this.Journey_Load);
      this.OnReceiveInformation += new BaseControl.OnReceiveInformationDelegate(this.Journey_OnReceiveInformation);
      this.OnBeforeSave += new BaseControl.OnBeforeSaveDelegate(this.Journey_OnBeforeSave);
      this.Controls.SetChildIndex((Control) this.pnlBackImage, 0);
      this.Controls.SetChildIndex((Control) this.pctIcon, 0);
      this.Controls.SetChildIndex((Control) this.linkLabelBuy, 0);
      ((ISupportInitialize) this.pctIcon).EndInit();
      this.pnlBackImage.ResumeLayout(false);
      this.pnlBackImage.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((ISupportInitialize) this.dgvmemorized).EndInit();
      this.ResumeLayout(false);
    }
  }
}

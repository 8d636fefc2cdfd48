/*
 * Loads the selected day's driver journeys from an Access database, shows them as locked
 * appointments in a DayView, and lets the user narrow them to one driver or print them. The picked
 * calendar day sets the shared static strings strFrom and strTo, and every query here formats them
 * into its date range, so they must be set before FillList, datagrid_fill or get_id run. FillList
 * fills the driver combo box, datagrid_fill or the per-driver query loads journey rows into
 * dtEmployee, and each row's date and time become an entry in m_Appointments. The DayView gets its
 * appointments through the ResolveAppointments event, answered from that list. The constructor, a
 * date change and a driver choice each rebuild the list from scratch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvmeNia.Common.Utilities;
using EvmeNia.Common.CompoundControls;
using Calendar;
using System.Data.OleDb;
using System.Data;
using System.Globalization;

namespace EvmeNia.CompoundControls
{
    public partial class DailyReport : BaseControl
    {
        /// <summary>
        /// Appointments the DayView draws. It is replaced by a new list whenever journeys are
        /// reloaded, and dayView1_ResolveAppointments filters it for each visible range.
        /// </summary>
        private List<Appointment> m_Appointments;
        /// <summary>
        /// The selected day and the day after, as dd/MM/yyyy text, used in the Between clause of
        /// every query. Being public static, they are shared by all instances and visible outside
        /// this class.
        /// </summary>
        public static string strFrom = string.Empty, strTo = string.Empty;
        /// <summary>
        /// Raw JOURNEY_TIME text of the row being converted.
        /// </summary>
        string path = string.Empty;
        string[] ext;
        /// <summary>
        /// Each database method replaces this with a new connection; the data adapters open and
        /// close it around Fill.
        /// </summary>
        OleDbConnection cn;
        /// <summary>
        /// Contact ID of the driver named in the combo box, kept as text. get_id sets it and the
        /// per-driver query parses it back to int. It keeps its previous value when get_id finds no
        /// match.
        /// </summary>
        public static string did;
        /// <summary>
        /// Set to 1 by btnPrint_Click just before the Print action is raised.
        /// </summary>
        public static int DriverPrintStatus = 0;
        /// <summary>
        /// 0 after a date change, 1 once a driver is picked, 2 when "All" is picked.
        /// </summary>
        public static int selDriver = 0;
        /// <summary>
        /// dtEmployee holds the journey rows loaded last; btnPrint_Click uses its row count to
        /// decide whether there is anything to print.
        /// </summary>
        private DataTable dtEmployee, dtDriver;
        /// <summary>
        /// 1 after a date change or the "All" choice, 0 for a single driver. When 0, the per-driver
        /// query is given its C.ID parameter.
        /// </summary>
        public static int selectall = 0;
        /// <summary>
        /// Result of datagrid_fill; its first table becomes dtEmployee.
        /// </summary>
        private DataSet ds_year;

        /// <summary>
        /// Builds only the designer layout; no data is loaded.
        /// </summary>
        public DailyReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the control and loads the journeys for the calendar's current day. The order
        /// matters: the date strings are set before FillList and datagrid_fill because both queries
        /// take their range from them, and datagrid_fill must finish before ds_year is read. An
        /// exception from datagrid_fill is rethrown and ends construction.
        /// </summary>
        public DailyReport(EvmeNia.Common.Utilities.UIControlFactory.ControlType controlType)
            : base(controlType)
        {
            InitializeComponent();
            lblDetailsName.Text = "Daily Report";
            this.ControlType = controlType;

            this.pctIcon.BackgroundImage = (Image)(this.GetResource("DAILYREPORT_ON") as Bitmap);
            this.SetToControlType(" ");


            DisableActivatebutton obj = new DisableActivatebutton();
            obj.meth1(lblTrialDuration, linkLabelBuy);
           
            // The range starts at the calendar's selected day and ends one day later, so a
            // selection of day D gives D to D+1.
            dtFrom.Value = monthCalendar1.SelectionStart;
            dtTo.Value = monthCalendar1.SelectionStart.AddDays(1);
         
            // These strings go into the SQL text as literals, where FORMAT and DATEVALUE turn them
            // back into dates.
            strFrom = dtFrom.Value.ToString("dd/MM/yyyy");
            strTo = dtTo.Value.ToString("dd/MM/yyyy");

            selDriver = 0;
            FillList();
            datagrid_fill();
            // Row columns: 0 ID, 1 JOURNEY_TIME, 2 journey_date, 3 driver contact ID, 4 FULL_NAME,
            // 5 PASSENGERS, 6 JOURNEY_FROM, 7 JOURNEY_TO, 8 PAID, 9 REMARKS. The indices below
            // depend on this order.
            dtEmployee = ds_year.Tables[0];   

            m_Appointments = new List<Appointment>();

            // Each row becomes one locked appointment. A row that fails to parse is skipped by its
            // own catch, and the loop goes on.
            for (int i = 0; i < dtEmployee.Rows.Count; i++)
            {
                path = dtEmployee.Rows[i][1].ToString();
                ext = path.Split(new char[] { ' ' });

                // An empty JOURNEY_TIME puts the journey at midnight on its date, in the else
                // branch.
                if (path != "")
                {
                    try
                    {

                        // Time text is expected as h:mm AM/PM. "3:45 PM" splits into "3" and "45
                        // PM", and min then becomes "45" and "PM". If there is no space after the
                        // minutes and the hour is not 12, min[1] throws and the row is skipped.
                        string[] timearray = path.Split(new char[] { ':' });
                        Double hr = (Convert.ToDouble(timearray[0]));

                        string[] min = (timearray[1].Split(new char[] { ' ' }));


                        // PM hours other than 12 move to the 24-hour clock, so "3:45 PM" becomes
                        // 15:45 and "12:10 PM" stays 12:10. An AM hour of 12 becomes 0, so
                        // "12:10 AM" is 00:10. Any other marker leaves the hour as written.
                        if (hr == 12 && timearray[1].EndsWith(" AM"))
                        {
                            hr = 0;
                        }
                        if (hr != 12)
                        {
                            if (min[1] == "PM")
                            {
                                hr = hr + 12;
                            }

                        }

                        Double min1 = Convert.ToDouble(min[0]);


                        // Column 2 is the journey date, which the query formats as dd/MM/yyyy.
                        // It is read with that exact pattern and the current date separator.
                        DateTime fdate = DateTime.ParseExact(dtEmployee.Rows[i][2].ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        // Worked case: the parsed date at 00:00 plus 15 hours and then 45 minutes
                        // gives 15:45 on that day.
                        DateTime newdate = fdate.AddHours(hr);

                        DateTime newdate1 = newdate.AddMinutes(min1);

                        Appointment appointment = new Appointment();
                        appointment.StartDate = newdate1;
                        // Every journey is shown as a two-hour block starting at its time.
                        appointment.EndDate = appointment.StartDate.AddHours(2);
                        // The title lines come from columns 4 to 7 and 9; PAID (column 8) is not
                        // shown.
                        appointment.Title = "Driver Name: " + dtEmployee.Rows[i][4].ToString() + "\r\nPassengers: " + dtEmployee.Rows[i][5].ToString() + "\r\nJourney From: " + dtEmployee.Rows[i][6].ToString() + "\r\nJourney To: " + dtEmployee.Rows[i][7].ToString() + "\r\nRemarks: " + dtEmployee.Rows[i][9].ToString(); 
                        // Removing before adding keeps each handler attached exactly once. The
                        // first pass finds nothing to remove and attaches it, and each later pass
                        // removes one and adds one back. If no row gets this far, the handlers are
                        // never attached and no appointments are supplied to the view.
                        dayView1.NewAppointment -= new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged -= new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments -= new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);
                        // Journeys loaded from the database are locked; appointments added through
                        // dayView1_NewAppointment are not.
                        appointment.Locked = true;
                        appointment.Color = Color.LightBlue;

                        m_Appointments.Add(appointment);
                        
                        dayView1.NewAppointment += new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged += new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments += new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                    }
                    catch (Exception ex)
                    {
                      
                    }
                }
                else //if time not entered
                {
                    try
                    {

                        // With no time, only the date is parsed. A date in any other format
                        // throws, and the row is skipped.
                        DateTime fdate = DateTime.ParseExact(dtEmployee.Rows[i][2].ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        dayView1.NewAppointment -= new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged -= new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments -= new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);
                        DateTime newdate = fdate.AddHours(0);
                        DateTime newdate1 = newdate.AddMinutes(0);

                        Appointment appointment = new Appointment();
                        appointment.StartDate = newdate1;
                        appointment.EndDate = appointment.StartDate.AddHours(2);
                        appointment.Title = "Driver Name: " + dtEmployee.Rows[i][4].ToString() + "\r\nPassengers: " + dtEmployee.Rows[i][5].ToString() + "\r\nJourney From: " + dtEmployee.Rows[i][6].ToString() + "\r\nJourney To: " + dtEmployee.Rows[i][7].ToString() + "\r\nRemarks: " + dtEmployee.Rows[i][9].ToString(); 
                        appointment.Locked = true;
                        appointment.Color = Color.LightBlue;

                        m_Appointments.Add(appointment);
                 
                        dayView1.NewAppointment += new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged += new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments += new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                    }
                    catch (Exception ex)
                    {
                       
                    }
                }
            }
            dayView1.StartDate = monthCalendar1.SelectionStart;
        }

        /// <summary>
        /// Builds the OLE DB connection string for the Access file; it opens nothing.
        /// </summary>
        private String dbconnection()
        {
            string path1 = Application.StartupPath;
            // Locates the database next to the folder that holds bin. For example, a startup path
            // of C:\App\bin\Debug gives C:\App\evmenia.mdb. If the path has no "\bin", the whole
            // startup path is used.
            string directory = path1.Split(new string[] { "\\bin" }, StringSplitOptions.None)[0];
            string path2 = directory + "\\evmenia.mdb";
            // The Jet 4.0 OLE DB provider is available only to 32-bit processes.
            string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path2 + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            return conStr;
        }

        /// <summary>
        /// Loads every journey in the strFrom to strTo range whose driver name is not 'AllDrivers'
        /// into ds_year, table "journey", ordered by JOURNEY_TIME (ORDER BY 2). Fill opens the
        /// closed connection and closes it again. Errors go back to the caller.
        /// </summary>
        private void datagrid_fill()
        {
            try
            {
                cn = new OleDbConnection(dbconnection());
                 // FULL_NAME is built as "Last, First (Company)". In Access SQL, + yields Null
                 // when either side is Null, so the comma appears only when both names exist, and
                 // the brackets only when there is a company and at least one name. A contact with
                 // only a company gets the bare company name. Between includes both ends, so the
                 // range covers the selected day and the next.
                 String sqlQuery = string.Format("SELECT J.ID AS ID, J.JOURNEY_TIME,Format(cvdate(CDbl(DateValue(J.JOURNEY_DATE))),'dd/MM/yyyy') as journey_date, C.ID AS DRIVER_CONTACT_ID, IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME,j.passengers as PASSENGERS,j.journey_from as JOURNEY_FROM, j.destination as JOURNEY_TO,IIF(ISNULL(PAYMENT_DATE),'No','Yes') AS PAID,j.journey_remarks as REMARKS FROM (JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID=I.ID) INNER JOIN CONTACTS AS C ON J.DRIVER_CONTACT_ID=C.ID WHERE IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')'))<>'AllDrivers' And J.JOURNEY_DATE Between DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) And DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) ORDER BY 2", strFrom, strTo);
                OleDbDataAdapter da_year = new OleDbDataAdapter(sqlQuery, cn);
                ds_year = new DataSet();
                da_year.Fill(ds_year, "journey");
                cn.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Answers the DayView's request for a range with the appointments whose start lies within
        /// it, both ends included. An appointment that starts before the range is left out even if
        /// it runs into it.
        /// </summary>
        void  dayView1_ResolveAppointments(object sender, ResolveAppointmentsEventArgs args)
        {
            List<Appointment> appointmentsInRange = new List<Appointment>();

            foreach (Appointment a in m_Appointments)
            {
                if (a.StartDate >= args.StartDate && a.StartDate <= args.EndDate)
                    appointmentsInRange.Add(a);
            }

            args.Appointments = appointmentsInRange;
        }

        /// <summary>
        /// Keeps an appointment the user creates in the view. It is unlocked, and it lasts only
        /// until the next date change or driver choice rebuilds the list.
        /// </summary>
        void dayView1_NewAppointment(object sender, NewAppointmentEventArgs args)
        {
            Appointment a = new Appointment();
            a.StartDate = args.StartDate;
            a.EndDate = args.EndDate;
            a.Title = args.Title;
            m_Appointments.Add(a);
        }

        void dayView1_SelectionChanged(object sender, System.EventArgs e)
        {
          
        }

        /// <summary>
        /// Appends "Daily Report" to the caption and stores the result in Tag, so the constructor's
        /// " " gives " Daily Report".
        /// </summary>
        private void SetToControlType(string controlCaption)
        {
            controlCaption += "Daily Report";
            this.Tag = controlCaption;
        }

        /// <summary>
        /// Asks the hosting code to close this control through the base class action.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.OnDoActionType(UIControlFactory.ActionType.Close);
        }


        /// <summary>
        /// Reloads the driver list and the journeys for the newly picked day and resets the driver
        /// choice. A row that fails to parse is skipped by the try inside the loop. Any other
        /// failure, such as a database error, is swallowed, and the previous appointments stay in
        /// place.
        /// </summary>
        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            try
            {
                selDriver = 0;
                selectall = 1;

                dayView1.StartDate = monthCalendar1.SelectionStart;

                dtFrom.Value = monthCalendar1.SelectionStart;
                dtTo.Value = dtFrom.Value.AddDays(1);

                strFrom = dtFrom.Value.ToString("dd/MM/yyyy");
                strTo = dtTo.Value.ToString("dd/MM/yyyy");

                // Cleared first because FillList only appends. Without this, each date change
                // would add another "All" and repeat the names.
                cmbselectclient.Items.Clear();
                FillList();
                datagrid_fill();
                dtEmployee = ds_year.Tables[0];

                // Appointments built in this handler get no Color, unlike those from the
                // constructor.
                m_Appointments = new List<Appointment>();


                for (int i = 0; i < dtEmployee.Rows.Count; i++)
                {
                    try
                    {
                    path = dtEmployee.Rows[i][1].ToString();
                    ext = path.Split(new char[] { ' ' });

                    if (path != "")
                    {
                        string[] timearray = path.Split(new char[] { ':' });
                       
                                   Double hr = (Convert.ToDouble(timearray[0]));

                        string[] min = (timearray[1].Split(new char[] { ' ' }));


                        // Same 12-hour to 24-hour conversion as in the constructor.
                        if (hr == 12 && timearray[1].EndsWith(" AM"))
                        {
                            hr = 0;
                        }
                        if (hr != 12)
                        {
                            if (min[1] == "PM")
                            {
                                hr = hr + 12;
                            }

                        }

                        Double min1 = Convert.ToDouble(min[0]);


                        DateTime fdate = DateTime.ParseExact(dtEmployee.Rows[i][2].ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        DateTime newdate = fdate.AddHours(hr);

                        DateTime newdate1 = newdate.AddMinutes(min1);
                        // The same detach and reattach pattern as in the constructor keeps a
                        // single subscription per handler.
                        dayView1.NewAppointment -= new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged -= new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments -= new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                        Appointment appointment = new Appointment();
                        appointment.StartDate = newdate1;
                        appointment.EndDate = appointment.StartDate.AddHours(2);
                        appointment.Title = "Driver Name: " + dtEmployee.Rows[i][4].ToString() + "\r\nPassengers: " + dtEmployee.Rows[i][5].ToString() + "\r\nJourney From: " + dtEmployee.Rows[i][6].ToString() + "\r\nJourney To: " + dtEmployee.Rows[i][7].ToString() + "\r\nRemarks: " + dtEmployee.Rows[i][9].ToString(); 
                        appointment.Locked = true;

                        m_Appointments.Add(appointment);

                        dayView1.NewAppointment += new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged += new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments += new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                    }
                    else //no time
                    {
                        DateTime fdate = DateTime.ParseExact(dtEmployee.Rows[i][2].ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        dayView1.NewAppointment -= new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged -= new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments -= new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);
                        DateTime newdate = fdate.AddHours(0);
                        DateTime newdate1 = newdate.AddMinutes(0);

                        Appointment appointment = new Appointment();
                        appointment.StartDate = newdate1;
                        appointment.EndDate = appointment.StartDate.AddHours(2);
                        appointment.Title = "Driver Name: " + dtEmployee.Rows[i][4].ToString() + "\r\nPassengers: " + dtEmployee.Rows[i][5].ToString() + "\r\nJourney From: " + dtEmployee.Rows[i][6].ToString() + "\r\nJourney To: " + dtEmployee.Rows[i][7].ToString() + "\r\nRemarks: " + dtEmployee.Rows[i][9].ToString(); 
                        appointment.Locked = true;

                        m_Appointments.Add(appointment);
                        dayView1.NewAppointment += new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged += new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments += new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                    }
                    }
                    catch (Exception ex)
                    {
                    }

                }
                // Shows the calendar's selected day again after the reload.
                dayView1.StartDate = monthCalendar1.SelectionStart;
            }
            catch(Exception ex)
            {
                
            }
        }

  

        /// <summary>
        /// Reloads the journeys for the driver picked in the combo box, or for all drivers when
        /// "All" is picked. get_id must run first because the per-driver query takes did as its
        /// parameter. The try surrounds the whole loop, so a row that fails to parse ends the
        /// rebuild and leaves only the appointments built before it.
        /// </summary>
        private void cmbselectclient_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                selDriver = 1;

                // Opening and closing here only checks that the database can be reached. If it
                // cannot, control jumps to the catch before anything is reloaded.
                cn = new OleDbConnection(dbconnection());
                if (cn.State == ConnectionState.Closed)
                {
                    cn.Open();
                }

                cn.Close();
                get_id();

           
               String sqlQuery = string.Empty;

               // This is a reference comparison. It matches the "All" literal that FillList adds,
               // because identical string literals share one instance.
               if (cmbselectclient.SelectedItem == (object)"All")
               {
                   selectall = 1;
                   selDriver = 2;

                   sqlQuery = string.Format("SELECT J.ID AS ID, J.JOURNEY_TIME,Format(cvdate(CDbl(DateValue(J.JOURNEY_DATE))),'dd/MM/yyyy') as journey_date, C.ID AS DRIVER_CONTACT_ID, IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME,j.passengers as PASSENGERS,j.journey_from as JOURNEY_FROM, j.destination as JOURNEY_TO,IIF(ISNULL(PAYMENT_DATE),'No','Yes') AS PAID,j.journey_remarks as REMARKS FROM (JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID=I.ID) INNER JOIN CONTACTS AS C ON J.DRIVER_CONTACT_ID=C.ID WHERE IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')'))<>'AllDrivers' And J.JOURNEY_DATE Between DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) And DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) ORDER BY 2", strFrom, strTo);
               }
               else
               {
                   selectall = 0;

                   // The same query as datagrid_fill plus C.ID=?, which is filled from did below.
                   // OLE DB binds ? parameters by position.
                   sqlQuery = string.Format("SELECT J.ID AS ID, J.JOURNEY_TIME,Format(cvdate(CDbl(DateValue(J.JOURNEY_DATE))),'dd/MM/yyyy') as journey_date, C.ID AS DRIVER_CONTACT_ID, IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME,j.passengers as PASSENGERS,j.journey_from as JOURNEY_FROM, j.destination as JOURNEY_TO,IIF(ISNULL(PAYMENT_DATE),'No','Yes') AS PAID,j.journey_remarks as REMARKS FROM (JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID=I.ID) INNER JOIN CONTACTS AS C ON J.DRIVER_CONTACT_ID=C.ID WHERE IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')'))<>'AllDrivers' And J.JOURNEY_DATE Between DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) And DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and C.ID=?", strFrom, strTo);
                }

                OleDbDataAdapter da_employee = new OleDbDataAdapter(sqlQuery, cn);
                if (selectall == 0)
                {
                    // int.Parse throws if did is still null or not numeric, and the catch then
                    // swallows it.
                    da_employee.SelectCommand.Parameters.AddWithValue("?", int.Parse(did));
                }
                DataSet ds_employee = new DataSet("JOURNEY");
                // Fill opens the closed connection and closes it again.
                da_employee.Fill(ds_employee, "JOURNEY");

                dtEmployee = ds_employee.Tables[0];

               
                m_Appointments = new List<Appointment>();


                for (int i = 0; i < dtEmployee.Rows.Count; i++)
                {
                    path = dtEmployee.Rows[i][1].ToString();
                    ext = path.Split(new char[] { ' ' });

                    if (path != "")
                    {
                        string[] timearray = path.Split(new char[] { ':' });
                        Double hr = (Convert.ToDouble(timearray[0]));

                        string[] min = (timearray[1].Split(new char[] { ' ' }));


                        if (hr == 12 && timearray[1].EndsWith(" AM"))
                        {
                            hr = 0;
                        }
                        if (hr != 12)
                        {
                            if (min[1] == "PM")
                            {
                                hr = hr + 12;
                            }

                        }

                        Double min1 = Convert.ToDouble(min[0]);


                        DateTime fdate = DateTime.ParseExact(dtEmployee.Rows[i][2].ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        DateTime newdate = fdate.AddHours(hr);

                        DateTime newdate1 = newdate.AddMinutes(min1);
                        dayView1.NewAppointment -= new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged -= new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments -= new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                        Appointment appointment = new Appointment();
                        appointment.StartDate = newdate1;
                        appointment.EndDate = appointment.StartDate.AddHours(2);
                        appointment.Title = "Driver Name: " + dtEmployee.Rows[i][4].ToString() + "\r\nPassengers: " + dtEmployee.Rows[i][5].ToString() + "\r\nJourney From: " + dtEmployee.Rows[i][6].ToString() + "\r\nJourney To: " + dtEmployee.Rows[i][7].ToString() + "\r\nRemarks: " + dtEmployee.Rows[i][9].ToString(); 
                        appointment.Locked = true;
                 
                        m_Appointments.Add(appointment);

                        dayView1.NewAppointment += new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged += new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments += new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                    }
                    else //if time not entered
                    {
                        DateTime fdate = DateTime.ParseExact(dtEmployee.Rows[i][2].ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        dayView1.NewAppointment -= new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged -= new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments -= new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);
                        DateTime newdate = fdate.AddHours(0);
                        DateTime newdate1 = newdate.AddMinutes(0);

                        Appointment appointment = new Appointment();
                        appointment.StartDate = newdate1;
                        appointment.EndDate = appointment.StartDate.AddHours(2);
                        appointment.Title = "Driver Name: " + dtEmployee.Rows[i][4].ToString() + "\r\nPassengers: " + dtEmployee.Rows[i][5].ToString() + "\r\nJourney From: " + dtEmployee.Rows[i][6].ToString() + "\r\nJourney To: " + dtEmployee.Rows[i][7].ToString() + "\r\nRemarks: " + dtEmployee.Rows[i][9].ToString(); 
                        appointment.Locked = true;
                       
                        m_Appointments.Add(appointment);
                        dayView1.NewAppointment += new NewAppointmentEventHandler(dayView1_NewAppointment);
                        dayView1.SelectionChanged += new EventHandler(dayView1_SelectionChanged);
                        dayView1.ResolveAppointments += new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

                    }

                }
                dayView1.StartDate = monthCalendar1.SelectionStart;
                
                this.cn.Close();
                
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Lists the distinct names of drivers with journeys in the current range: "All" first,
        /// then one entry per driver ordered by name. When the range has no journeys, nothing is
        /// added, not even "All". It only appends, so callers clear the combo box before refilling
        /// it.
        /// </summary>
        public void FillList()
        {
            dayView1.StartDate = monthCalendar1.SelectionStart;
            try
            {
                cn = new OleDbConnection(dbconnection());
                if (cn.State == ConnectionState.Closed)
                {
                    cn.Open();
                }

                string sqlQuery = string.Format("SELECT distinct(C.ID) AS DRIVER_CONTACT_ID, IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME FROM (JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID=I.ID) INNER JOIN CONTACTS AS C ON J.DRIVER_CONTACT_ID=C.ID WHERE IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')'))<>'AllDrivers' And J.JOURNEY_DATE Between DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) And DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) ORDER BY 2", strFrom, strTo);
                OleDbDataAdapter da_employee = new OleDbDataAdapter(sqlQuery, cn);
                DataSet ds_employee = new DataSet();
                da_employee.Fill(ds_employee, "a");
             if (ds_employee.Tables[0].Rows.Count > 0)
                {
                    cmbselectclient.Items.Add("All");
                    for (int i = 0; i < ds_employee.Tables[0].Rows.Count; i++)
                    {

                        // Column 1 is FULL_NAME; get_id later maps this text back to a contact ID.
                        cmbselectclient.Items.Add(ds_employee.Tables[0].Rows[i][1].ToString());
                    }
                }
                cn.Close();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Finds the contact whose built FULL_NAME equals the combo box text within the current
        /// range and stores the first match's ID in did. With no match, did keeps its previous
        /// value. Errors are swallowed.
        /// </summary>
        public void get_id()
        {
            try
            {
                cn = new OleDbConnection(dbconnection());
                if (cn.State == ConnectionState.Closed)
                {
                    cn.Open();
                }


                    String sqlQuery = string.Format("SELECT C.ID AS DRIVER_CONTACT_ID, IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME FROM (JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID=I.ID) INNER JOIN CONTACTS AS C ON J.DRIVER_CONTACT_ID=C.ID WHERE IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')'))=? And J.JOURNEY_DATE Between DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) And DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) ORDER BY 2", strFrom, strTo);

                OleDbDataAdapter da_employee = new OleDbDataAdapter(sqlQuery, cn);
                // The name is passed as a parameter, so quotes or commas in it need no escaping in
                // the SQL.
                da_employee.SelectCommand.Parameters.AddWithValue("?", cmbselectclient.Text);
                DataSet ds_employee = new DataSet();
                da_employee.Fill(ds_employee, "a");
                if (ds_employee.Tables[0].Rows.Count > 0)
                {
                    did = ds_employee.Tables[0].Rows[0][0].ToString();
                }
                cn.Close();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Prints only when the last loaded rows are not empty. It resets the shared range strings
        /// to the calendar's day and the next before raising Print, so they match the selected day
        /// at that point.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dtEmployee.Rows.Count > 0)
            {
                ViewDetails.str_income_expensessummary_status = 0;
             
                DriverPrintStatus = 1;
              
                dtFrom.Value = monthCalendar1.SelectionStart;
                dtTo.Value = dtFrom.Value.AddDays(1);
                strFrom = dtFrom.Value.ToString("dd/MM/yyyy");
                strTo = dtTo.Value.ToString("dd/MM/yyyy");
                this.OnDoActionType(UIControlFactory.ActionType.Print);
            }
            else
            {
                MessageBox.Show(this, "No Records Found", "EvmeNia", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }


        private void rbSelectClient_CheckedChanged(object sender, EventArgs e)
        {
         
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            
        }

    }
}

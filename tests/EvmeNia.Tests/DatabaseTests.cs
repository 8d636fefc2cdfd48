/*
 * Runs the screens' own Jet SQL against the program's database file and checks how each statement
 * behaves on known rows. The OleDb types come from the assembly referenced under the evmenia
 * extern alias, and DataHandler and DataRequest supply the data layer's path. Setup backs up the
 * file and writes contacts, journeys and expenses straight through the SQLite connection from
 * StartTests.Database, keeping the new contacts' ids in fields so that queries can filter on them.
 * Each test covers one feature of the dialect: name building with IIF and ISNULL, date ranges,
 * WEEKDAY and DATEDIFF, TRANSFORM pivots, bracketed subqueries, TOP and &, positional parameters,
 * and saving rows whose keys depend on each other.
 */
extern alias evmenia;
using System;
using System.Data;
using System.IO;
using System.Linq;
using EvmeNia.Data;
using Mono.Data.Sqlite;
using NUnit.Framework;
using OleDbCommand = evmenia::System.Data.OleDb.OleDbCommand;
using OleDbConnection = evmenia::System.Data.OleDb.OleDbConnection;
using OleDbDataAdapter = evmenia::System.Data.OleDb.OleDbDataAdapter;
using OleDbDataReader = evmenia::System.Data.OleDb.OleDbDataReader;
using OleDbType = evmenia::System.Data.OleDb.OleDbType;

namespace EvmeNia.Tests
{
    /// <summary>
    /// The screens' own Jet statements on the program's database: those the screens send through
    /// DataRequest run through the data layer, those they run on a connection of their own run on
    /// one opened as they open it. The journeys and expenses of March 2021 below are the data;
    /// the database is put back as it was afterwards.
    /// </summary>
    public class DatabaseTests
    {
        private static readonly string DatabaseFile = Path.Combine(TestProgram.ProgramFolder, "evmenia.mdb");
        /// <summary>
        /// Points at the same file as DatabaseFile; the tests that open their own connection, as
        /// the screens do, use it.
        /// </summary>
        private static readonly string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + TestProgram.ProgramFolder + "\\evmenia.mdb;Jet OLEDB:Database Password=<database-password>";
        /// <summary>
        /// Ids of the contacts added in setup, returned by Insert; queries filter on them so that
        /// other rows in the database do not affect the results.
        /// </summary>
        private long m_Smith, m_Brown, m_Cabs, m_Driver, m_Supplier;

        [OneTimeSetUp]
        public void AddJourneysAndExpenses()
        {
            // The backup is overwritten if an earlier run left one behind; teardown copies it back
            // over the file.
            File.Copy(DatabaseFile, DatabaseFile + ".before", true);
            using (SqliteConnection db = StartTests.Database())
            {
                // The three clients differ in which name parts they have: m_Smith has last and
                // first name and a company, m_Brown only a last name, and m_Cabs only a company.
                // This is what the name-joining tests rely on.
                m_Smith = Insert(db, "CONTACTS (CLIENT_ID, FIRST_NAME, LAST_NAME, COMPANY_NAME, CONTACT_TYPE_ID, ADDRESS_1, POST_CODE, E_MAIL)", "CL901", "John", "Smith", "Acme", 41, "1 High St", "AB1 2CD", "js@example.com");
                m_Brown = Insert(db, "CONTACTS (CLIENT_ID, LAST_NAME, CONTACT_TYPE_ID)", "CL902", "Brown", 41);
                m_Cabs = Insert(db, "CONTACTS (CLIENT_ID, COMPANY_NAME, CONTACT_TYPE_ID)", "CL903", "Cabs Ltd", 41);
                m_Driver = Insert(db, "CONTACTS (CLIENT_ID, FIRST_NAME, LAST_NAME, CONTACT_TYPE_ID)", "DR901", "Dave", "Driver", 42);
                m_Supplier = Insert(db, "CONTACTS (CLIENT_ID, FIRST_NAME, LAST_NAME, CONTACT_TYPE_ID)", "SU901", "Fred", "Fuel", 43);
                string journey = "JOURNEY (JOURNEY_DATE, JOURNEY_TIME, CLIENT_CONTACT_ID, INVOICE_TO_CONTACT_ID, DRIVER_CONTACT_ID, TOTAL, MEMORISED_STATUS, PAYMENT_DATE, PAYMENT_FULLY_PAID, PAYMENT_TERMS_DATE)";
                // Monday 1, Sunday 7 and Wednesday 31 March; two days either side of the month.
                Insert(db, journey, new DateTime(2021, 3, 1, 14, 30, 0), "09:30 AM", m_Smith, m_Smith, m_Driver, 12.5, 1, new DateTime(2021, 3, 1), true, DBNull.Value);
                // Unpaid, with payment terms dated 45 days before today, so it falls in the 31 to
                // 60 days bucket of the overdue test whenever the tests run.
                Insert(db, journey, new DateTime(2021, 3, 7), DBNull.Value, m_Smith, m_Smith, m_Driver, 7.5, 1, DBNull.Value, false, DateTime.Today.AddDays(-45));
                // 18:00 on the last day of March: it still lies inside a range that ends at the
                // start of 1 April.
                Insert(db, journey, new DateTime(2021, 3, 31, 18, 0, 0), DBNull.Value, m_Brown, m_Brown, m_Driver, 20.0, 0, DBNull.Value, false, DBNull.Value);
                // The two rows just outside March, 2 April and 28 February at 23:00, must never be
                // counted.
                Insert(db, journey, new DateTime(2021, 4, 2), DBNull.Value, m_Smith, m_Smith, m_Driver, 100.0, 0, DBNull.Value, false, DBNull.Value);
                Insert(db, journey, new DateTime(2021, 2, 28, 23, 0, 0), DBNull.Value, m_Smith, m_Smith, m_Driver, 50.0, 0, DBNull.Value, false, DBNull.Value);
                // Fuel on Tuesday 2 March, insurance on Wednesday 10 March.
                Insert(db, "EXPENDITURE (EXPENDITURE_DATE, SUPPLIER_CONTACT_ID, EXPENDITURE_CATEGORY_ID, AMOUND_PAYBLE)", new DateTime(2021, 3, 2), m_Supplier, 60, 40.0);
                Insert(db, "EXPENDITURE (EXPENDITURE_DATE, SUPPLIER_CONTACT_ID, EXPENDITURE_CATEGORY_ID, AMOUND_PAYBLE)", new DateTime(2021, 3, 10), m_Supplier, 61, 100.0);
            }
        }

        [OneTimeTearDown]
        public void PutTheDatabaseBack()
        {
            File.Copy(DatabaseFile + ".before", DatabaseFile, true);
            File.Delete(DatabaseFile + ".before");
            // Resets the Settings object only if one has been created, after the database file has
            // been put back.
            Settings.GetSettings()?.ResetSettings();
        }

        private static long Insert(SqliteConnection db, string into, params object[] values)
        {
            // Builds one placeholder per value, so the values must match the column list in number
            // and order. For example, three values give VALUES (@p0,@p1,@p2). last_insert_rowid
            // returns the new row's id as a long.
            SqliteCommand command = new SqliteCommand(string.Format("INSERT INTO {0} VALUES ({1}); SELECT last_insert_rowid()", into, string.Join(",", values.Select((v, i) => "@p" + i))), db);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return (long)command.ExecuteScalar();
        }

        private static DataHandler Handler()
        {
            // Data layer handler for the same file, opened as an Access database.
            return DataHandler.GetDataHandler(DataHandler.DataBaseTechnology.Access, TestProgram.ProgramFolder + "\\evmenia.mdb", null, "<database-password>");
        }

        private static DataTable Fill(string statement, params object[] parameters)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                OleDbDataAdapter adapter = new OleDbDataAdapter(statement, connection);
                foreach (object parameter in parameters)
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@p", parameter);
                }
                DataSet data = new DataSet();
                adapter.Fill(data);
                return data.Tables[0];
            }
        }

        [Test]
        public void ContactNamesAreJoinedWithPlusSkippingNullParts()
        {
            // Journey.FillClientsList: active clients by name.
            DataRequest request = new DataRequest(new string[] { "CLIENT_CONTACT" },
                new string[] { "(CONTACTS AS C INNER JOIN COMMON_ITEMS AS ITEMS ON C.CONTACT_TYPE_ID = ITEMS.ID) INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID" },
                new string[][] { new string[] { "C.ID", "TRIM(IIF(ISNULL(C.LAST_NAME), '', C.LAST_NAME) + IIF(ISNULL(C.LAST_NAME + C.FIRST_NAME), '', ', ') + IIF(ISNULL(C.FIRST_NAME), '', C.FIRST_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ' (') + IIF(ISNULL(C.COMPANY_NAME), '', C.COMPANY_NAME) + IIF(ISNULL(C.COMPANY_NAME), '', ')')) AS CLIENT_NAME" } },
                null, new string[][] { new string[] { "HEADER.ITEM_ID = 'BUSINESS_CLIENT_TYPE' AND ITEMS.ITEM_VALUE = 'Client' AND not C.INACTIVE" } },
                new string[][] { new string[] { "2" } }, false);
            // As elsewhere in this file, the first requested table is at index 1 of the array
            // GetDetails returns.
            DataTable clients = Handler().GetDetails(request)[1];
            Func<long, string> name = id => (string)clients.Select("ID = " + id)[0]["CLIENT_NAME"];

            // In Jet, + gives null if either side is null, so ISNULL(LAST_NAME + FIRST_NAME) adds
            // the comma only when both names exist. A last name alone gives no comma, and a
            // company alone gives " (company)", which TRIM turns into "(company)". The driver is
            // not a client, so the filter leaves it out.
            Assert.That(name(m_Smith), Is.EqualTo("Smith, John (Acme)"));
            Assert.That(name(m_Brown), Is.EqualTo("Brown"));
            Assert.That(name(m_Cabs), Is.EqualTo("(Cabs Ltd)"));
            Assert.That(clients.Select("ID = " + m_Driver), Is.Empty);
        }

        [Test]
        public void DateRangesRunFromTheFirstDayToTheDayAfterTheLast()
        {
            // ViewDetails client report, the dates written into the text.
            string whereCriteria2 = string.Format("j.client_contact_id=c.id and CLIENT_CONTACT_ID = {0}  AND JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{2}','DD/MM/YYYY'))", m_Smith, "01/03/2021", "01/04/2021");
            DataRequest request = new DataRequest(new string[] { "TOTAL_INVOICE_INCOME" }, new string[] { "JOURNEY as J,CONTACTS AS C" },
                new string[][] { new string[] { "SUM(IIF(ISNULL(J.TOTAL), 0, J.TOTAL)) AS TOTAL_INVOICE_INCOME" } }, null, new string[][] { new string[] { whereCriteria2 } });
            // m_Smith's journeys in the range are 12.5 on 1 March and 7.5 on 7 March, giving 20.
            // Those on 28 February and 2 April fall outside.
            Assert.That(Handler().GetDetails(request)[1].Rows[0][0], Is.EqualTo(20.0));

            // DriverReport, the dates as parameters.
            DataTable journeys = Fill(@"SELECT J.ID AS ID, J.JOURNEY_DATE AS JOURNEY_DATE, C.ID AS DRIVER_CONTACT_ID, IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')')) AS FULL_NAME,j.passengers as PASSENGERS,j.journey_from as JOURNEY_FROM, j.destination as JOURNEY_TO,IIF(ISNULL(PAYMENT_DATE),'No','Yes') AS PAID,j.journey_remarks as REMARKS FROM (JOURNEY AS J LEFT JOIN COMMON_ITEMS AS I ON J.PAYMENT_METHOD_ID=I.ID) INNER JOIN CONTACTS AS C ON J.DRIVER_CONTACT_ID=C.ID WHERE IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',' ('))+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',IIf(ISNULL(C.LAST_NAME) And ISNULL(C.FIRST_NAME),'',')'))<>'Daily Takings' And J.JOURNEY_DATE Between DATEVALUE(FORMAT(?,'DD/MM/YYYY')) And DATEVALUE(FORMAT(?,'DD/MM/YYYY'))ORDER BY 2", "01/03/2021", "01/04/2021");
            Assert.That(journeys.Rows.Cast<DataRow>().Select(r => (DateTime)r["JOURNEY_DATE"]), Is.EqualTo(new[] { new DateTime(2021, 3, 1, 14, 30, 0), new DateTime(2021, 3, 7), new DateTime(2021, 3, 31, 18, 0, 0) }));
            Assert.That(journeys.Rows[0]["FULL_NAME"], Is.EqualTo("Driver, Dave"));
            // The 1 March journey has a PAYMENT_DATE, so it shows Yes.
            Assert.That(journeys.Rows[0]["PAID"], Is.EqualTo("Yes"));
        }

        [Test]
        public void WeekdayCountsFromSundayAndDateDiffCountsDaysToToday()
        {
            // QuickInputScreen.Display (invoice mode): a week's takings by day, "2" being Monday.
            DataTable days = Fill(string.Format(@"select sum(INCOME),dt,name from(SELECT  cvdate(cdbl(DateValue(j.journey_date))) as dt,weekday(cvdate(cdbl(datevalue(j.journey_date)))) as name, j.TOTAL AS INCOME FROM JOURNEY AS J INNER JOIN CONTACTS AS C ON J.CLIENT_CONTACT_ID = C.ID  WHERE J.JOURNEY_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and client_contact_id<>" + m_Cabs + ") group by dt,name", "01/03/2021", "08/03/2021"));
            // WEEKDAY counts from Sunday = 1, so Monday 1 March gives 2 with 12.50 and Sunday 7
            // March gives 1 with 7.50. Brown's 31 March is outside the range up to 8 March.
            Assert.That(days.Rows.Cast<DataRow>().Select(r => r[2].ToString() + "=" + Convert.ToDouble(r[0].ToString()).ToString("N2")), Is.EqualTo(new[] { "2=12.50", "1=7.50" }));
            Assert.That(days.Rows[1][1], Is.EqualTo(new DateTime(2021, 3, 7)));

            // ReportViewer.GetCountFirstTerm: unpaid invoices by days past their payment terms.
            string[] terms = { "between 1 and 30", "between 31 and 60", "<1" };
            string[] totals = new string[terms.Length];
            for (int i = 0; i < terms.Length; i++)
            {
                using (OleDbConnection conne = new OleDbConnection(ConnectionString))
                {
                    // {0} becomes the payment_terms_date column name; the three ? marks bind
                    // client, from and to in the order the parameters are added, whatever their
                    // names.
                    String query = "SELECT sum(Total), invoice_to_contact_id FROM (select Invoice_to_contact_id,Total,PAYMENT_FULLY_PAID,datediff('d',iif(isnull({0}),null,cvdate(cdbl(datevalue({0})))),date()) as dt  FROM journey where PAYMENT_FULLY_PAID=False and invoice_to_contact_id=? and datediff('d',iif(isnull({0}),null,cvdate(cdbl(datevalue({0})))),date()) " + terms[i] + " and  (JOURNEY_DATE Between DATEVALUE(FORMAT(?, 'DD/MM/YYYY'))And DATEVALUE(FORMAT(?, 'DD/MM/YYYY')))) AS a GROUP BY invoice_to_contact_id";
                    OleDbCommand cmd = new OleDbCommand(String.Format(query, "payment_terms_date"), conne);
                    cmd.Parameters.AddWithValue("@clientId", m_Smith);
                    cmd.Parameters.AddWithValue("@fromDate", "01/01/2021");
                    cmd.Parameters.AddWithValue("@toDate", "31/12/2021");
                    conne.Open();
                    OleDbDataReader reader = cmd.ExecuteReader();
                    // No row means nothing in that bucket, shown as 0.00.
                    totals[i] = reader.Read() ? Convert.ToDouble(reader[0]).ToString("N2") : "0.00";
                }
            }
            // Only the unpaid 7 March journey has a terms date; at 45 days overdue it gives 7.50
            // in the second bucket.
            Assert.That(totals, Is.EqualTo(new[] { "0.00", "7.50", "0.00" }));
        }

        [Test]
        public void WeeklySummaryPivotsTheCategoriesIntoColumns()
        {
            // SubmittoAcc: Delete_from_dummy, insert_into_dummy (each date moved back to its
            // Monday with DATEADD and WEEKDAY), then the TRANSFORM that datagrid_fill shows.
            using (OleDbConnection sqlCon = new OleDbConnection(ConnectionString))
            {
                sqlCon.Open();
                // Empties Dummy first so the pivot sees only this run's rows.
                new OleDbCommand("Delete from Dummy", sqlCon).ExecuteNonQuery();
                // Moves each date back to its Monday. Sunday (weekday 1) goes back 6 days; any
                // other day moves by 2 minus its weekday. Tuesday 2 March (3) goes back 1 to 1
                // March, Wednesday 10 March (4) goes back 2 to 8 March, and Sunday 7 March goes
                // back to 1 March.
                string sqlString = "INSERT INTO Dummy SELECT * from(select cvdate(cdbl(datevalue(dt))) as dt,category,sum(amount) as amount_pay from (select  dateadd('d',iif(weekday(cvdate(cdbl(datevalue(expenditure_date))))=1,-6,(2-(weekday(cvdate(cdbl(datevalue(expenditure_date))))))),expenditure_date)as dt,(select item_value from common_items where item_type_header_id=6 and id=expenditure.expenditure_category_id) as category,amound_payble as amount from expenditure where amound_payble>0 and expenditure_date between DATEVALUE(FORMAT(?,'DD/MM/YYYY')) AND DATEVALUE(FORMAT(?,'DD/MM/YYYY'))) group by cvdate(cdbl(datevalue(dt))),category union select cvdate(cdbl(datevalue(dt))) as dt, category, sum(amount_pay) from(select dateadd('d',iif(weekday(cvdate(cdbl(datevalue(JOURNEY_date))))=1,-6,(2-(weekday(cvdate(cdbl(datevalue(JOURNEY_date))))))),JOURNEY_date) as dt,' Income' as category,total as amount_pay from journey where total>0 and journey_date between DATEVALUE(FORMAT(?,'DD/MM/YYYY'))AND DATEVALUE(FORMAT(?,'DD/MM/YYYY')) )group by cvdate(cdbl(datevalue(dt))), category) as a";
                OleDbCommand cmd = new OleDbCommand(sqlString, sqlCon);
                // Four ? marks in order: the from and to for the expenses, then the from and to
                // for the journeys.
                cmd.Parameters.AddWithValue("@from1", "01/03/2021");
                cmd.Parameters.AddWithValue("@to1", "01/04/2021");
                cmd.Parameters.AddWithValue("@from2", "01/03/2021");
                cmd.Parameters.AddWithValue("@to2", "01/04/2021");
                cmd.ExecuteNonQuery();
            }
            // TRANSFORM gives one row per week and one column per category, filled with that
            // week's sum.
            DataTable weeks = Fill("TRANSFORM Sum(amount_pay) AS amt_payable SELECT dt as WeekCommencing FROM Dummy GROUP BY dt PIVOT category;");

            Assert.That(weeks.Columns.Cast<DataColumn>().Select(c => c.ColumnName), Is.EqualTo(new[] { "WeekCommencing", "Income", "Fuel", "Insurance" }));
            // Weeks of 1, 8 and 29 March; Wednesday 31 March moves back to Monday 29 March.
            Assert.That(weeks.Rows.Cast<DataRow>().Select(r => (DateTime)r[0]), Is.EqualTo(new[] { new DateTime(2021, 3, 1), new DateTime(2021, 3, 8), new DateTime(2021, 3, 29) }));
            // datagrid_fill's totals: the "Income" column, and every other filled cell.
            float income = weeks.Rows.Cast<DataRow>().Where(r => r[1].ToString() != "").Sum(r => Convert.ToSingle(r[1]));
            // Adds every filled cell except the date and the Income column. DataColumn.ToString
            // gives the column name here. Fuel 40 plus insurance 100 makes 140.
            float expense = weeks.Rows.Cast<DataRow>().Sum(r => weeks.Columns.Cast<DataColumn>().Skip(1).Where(c => c.ToString() != "Income" && r[c].ToString() != "").Sum(c => Convert.ToSingle(r[c])));
            Assert.That(new[] { income, expense }, Is.EqualTo(new[] { 40f, 140f }));
        }

        [Test]
        public void BracketedSelectsServeAsTables()
        {
            // QuickInputScreen.Display (invoice mode): one supplier's expenses by category and weekday.
            DataTable expenses = Fill(string.Format("select dt,'Detailed Expenses' as category, sum(amount) AS amount1,weekday(dt) AS date1 from (SELECT  cvdate(cdbl(DateValue(E.EXPENDITURE_DATE))) AS dt, IIF(ISNULL(E.AMOUND_PAYBLE), 0, E.AMOUND_PAYBLE)  AS amount,(select item_value from common_items where item_type_header_id=6 and id=E.expenditure_category_id) as category FROM ((EXPENDITURE AS E LEFT JOIN PAYMENTS AS P ON P.EXPENDITURE_ID = E.ID) INNER JOIN CONTACTS AS C ON E.SUPPLIER_CONTACT_ID = C.ID)  INNER JOIN COMMON_ITEMS AS I ON E.EXPENDITURE_CATEGORY_ID = I.ID  WHERE SUPPLIER_CONTACT_ID<>" + m_Supplier + " and E.EXPENDITURE_DATE BETWEEN DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY'))) as a GROUP BY dt UNION ALL SELECT dt, category, sum(amount) AS amount1, weekday(dt) AS date1 FROM [select CVDATE(CDBL(datevalue(expenditure_date))) as dt,(select item_value from common_items where item_type_header_id=6 and id=expenditure.expenditure_category_id) as category,amound_payble as amount from expenditure as expenditure where expenditure_date between  DATEVALUE(FORMAT('{0}','DD/MM/YYYY')) AND DATEVALUE(FORMAT('{1}','DD/MM/YYYY')) and SUPPLIER_CONTACT_ID=" + m_Supplier + "]. AS a GROUP BY dt, category", "01/03/2021", "15/03/2021"));

            // Weekday 3 is Tuesday 2 March and 4 is Wednesday 10 March; the assertion expects only
            // the rows for m_Supplier.
            Assert.That(expenses.Rows.Cast<DataRow>().Select(r => string.Format("{0:yyyy-MM-dd} {1} {2} {3}", r["dt"], r["category"], r["amount1"], r["date1"])), Is.EqualTo(new[] { "2021-03-02 Fuel 40 3", "2021-03-10 Insurance 100 4" }));
        }

        [Test]
        public void TopLimitsAndAmpersandJoinsNullsAsEmpty()
        {
            // Journey: the client's memorised journeys, then the client's address.
            DataTable memorised = Fill("SELECT TOP 20 TRIM(IIf(ISNULL(C.LAST_NAME),'',C.LAST_NAME)+IIf(ISNULL(C.LAST_NAME+C.FIRST_NAME),'',', ')+IIf(ISNULL(C.FIRST_NAME),'',C.FIRST_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',' (')+IIf(ISNULL(C.COMPANY_NAME),'',C.COMPANY_NAME)+IIf(ISNULL(C.COMPANY_NAME),'',')')) AS CLIENT_NAME,(select TRIM(IIf(ISNULL(LAST_NAME),'',LAST_NAME)+IIf(ISNULL(LAST_NAME+FIRST_NAME),'',', ')+IIf(ISNULL(FIRST_NAME),'',FIRST_NAME)+ IIf(ISNULL(COMPANY_NAME),'',' (')+IIf(ISNULL(COMPANY_NAME),'',COMPANY_NAME)+ IIf(ISNULL(COMPANY_NAME),'',')')) from contacts cc where cc.id=j.driver_contact_id) AS DRIVER_NAME, J.PASSENGERS AS PASSENGERS, J.JOURNEY_FROM AS JOURNEY_FROM, J.DESTINATION AS DESTINATION, J.PRICE AS PRICE,J.OCC AS OCC,J.TOTAL AS TOTAL, IIF(J.PAYMENT_DATE IS NOT NULL,'Yes','No') AS PAYMENT_PAID,J.JOURNEY_REMARKS as Remarks FROM JOURNEY AS J, CONTACTS AS C WHERE J.CLIENT_CONTACT_ID=C.ID AND J.MEMORISED_STATUS=1 And J.CLIENT_CONTACT_ID=?", (int)m_Smith);
            Assert.That(memorised.Rows.Cast<DataRow>().Select(r => r["DRIVER_NAME"] + " " + r["PAYMENT_PAID"]), Is.EqualTo(new[] { "Driver, Dave Yes", "Driver, Dave No" }));

            // & treats null as an empty string, unlike +, so each missing part still leaves its
            // chr(13). The join with JOURNEY repeats the address once per journey, and the first
            // copy is used.
            DataTable address = Fill("SELECT CONTACTS.COMPANY_NAME& chr(13) & CONTACTS.ADDRESS_1& chr(13) &  CONTACTS.ADDRESS_2&  chr(13) & CONTACTS.ADDRESS_3&  chr(13) & CONTACTS.ADDRESS_4& chr(13)  &  CONTACTS.POST_CODE& chr(13) &  CONTACTS.TELEPHONE& chr(13)  &  CONTACTS.MOBILE_NUMBER& chr(13)  &  CONTACTS.FAX&  chr(13) &  CONTACTS.E_MAIL FROM CONTACTS INNER JOIN JOURNEY ON  (CONTACTS.ID = JOURNEY.CLIENT_CONTACT_ID)  WHERE JOURNEY.CLIENT_CONTACT_ID=?", (int)m_Smith);
            // After the first address line come three missing address lines, which leave four \r
            // before the post code. After the post code, the missing telephone, mobile and fax
            // leave four \r before the e-mail.
            Assert.That(address.Rows[0][0], Is.EqualTo("Acme\r1 High St\r\r\r\rAB1 2CD\r\r\r\rjs@example.com"));
        }

        [Test]
        public void ParametersBindByPositionWhateverTheirNames()
        {
            // QuickInputScreen.Lookups InsertExpClientContactDetails: the last placeholder is @inative,
            // its parameter @inactive.
            using (OleDbConnection con = new OleDbConnection(ConnectionString))
            {
                // The last placeholder is @inative while its parameter is added as @inactive; it
                // still binds, because OleDb matches by position.
                OleDbCommand odbcmd = new OleDbCommand("insert into contacts(client_id,title_id,first_name,category_id,contact_type_id,inactive)" +
                      "values(@client_id,@title_id,@first_name,@category_id,@contact_type_id,@inative)", con);
                con.Open();
                // Parameters are added in placeholder order. DBNull leaves title and category
                // empty, and 1 in a Boolean parameter is stored as true.
                odbcmd.Parameters.Add("@client_id", OleDbType.VarChar).Value = "CL904";
                odbcmd.Parameters.Add("@title_id", OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@first_name", OleDbType.VarChar).Value = "Daily Takings";
                odbcmd.Parameters.Add("@category_id", OleDbType.Numeric).Value = System.DBNull.Value;
                odbcmd.Parameters.Add("@contact_type_id", OleDbType.Numeric).Value = 41;
                odbcmd.Parameters.Add("@inactive", OleDbType.Boolean).Value = 1;
                odbcmd.ExecuteNonQuery();
            }
            DataTable contact = Fill("select first_name, contact_type_id, inactive from contacts where client_id=?", "CL904");
            Assert.That(contact.Rows[0].ItemArray, Is.EqualTo(new object[] { "Daily Takings", 41, true }));
        }

        [Test]
        public void SavingANewJourneyGivesItAndItsNewPaymentMethodTheirKeys()
        {
            // Journey: GetDetails for a new journey, a payment method typed in (Dependencies) and
            // OnSaveDetails.
            DataHandler handler = Handler();
            // Three tables are requested; they come back at indices 1 to 3 in request order. The
            // JOURNEY_DATE IS NULL filter returns the JOURNEY columns for the new row to be added
            // to.
            DataTable[] m_Tables = handler.GetDetails(new DataRequest(new string[] { "PAYMENT_METHODS_LIST", "INVOICE_SEQUENCE_TABLE", "JOURNEYS" },
                new string[] { "COMMON_ITEMS AS ITEMS INNER JOIN COMMON_ITEM_HEADER AS HEADER ON ITEMS.ITEM_TYPE_HEADER_ID = HEADER.ID", "INVOICE_SEQUENCE", "JOURNEY" },
                new string[][] { new string[] { "ITEMS.ID AS ID", "ITEMS.NAME AS NAME", "ITEMS.ITEM_VALUE AS PAYEMNT_METHOD", "ITEMS.ITEM_TYPE_HEADER_ID AS PARENT_ID", "ITEMS.SYSTEM_SETTING AS MODIFIABLE" }, new string[] { "*" }, new string[] { "*" } },
                null, new string[][] { new string[] { "HEADER.ITEM_ID = 'PAYMENT_METHOD'" }, new string[] { "ID = 1" }, new string[] { "JOURNEY_DATE IS NULL" } },
                new string[][] { new string[] { "3" }, null, null }, false));
            // The new payment method has no ID yet; the save must assign it.
            DataRow method = m_Tables[1].NewRow();
            method["NAME"] = method["PAYEMNT_METHOD"] = "Voucher";
            method["PARENT_ID"] = 3;
            method["MODIFIABLE"] = false;
            m_Tables[1].Rows.Add(method);
            DataRow journey = m_Tables[3].NewRow();
            journey["JOURNEY_DATE"] = new DateTime(2021, 6, 1);
            journey["CLIENT_CONTACT_ID"] = m_Brown;
            journey["TOTAL"] = 25.5f;
            long sequence = Convert.ToInt64(m_Tables[2].Rows[0]["CURRENT_SEQUENCE"]);
            // The invoice number takes the current sequence, and the stored sequence is then
            // raised by one, as the journey screen does.
            journey["INVOICE_NUMBER"] = "INV" + sequence;
            m_Tables[3].Rows.Add(journey);
            m_Tables[2].Rows[0]["CURRENT_SEQUENCE"] = sequence + 1;
            // Links the payment method's ID to the journey's PAYMENT_METHOD_ID, so the key given
            // to the new method on saving is written into the journey before the journey is saved.
            DataDependence dependence = new DataDependence(new DataTable[] { m_Tables[1] }, new DataColumn[][] { new DataColumn[] { m_Tables[1].Columns["ID"] } },
                new DataTable[] { m_Tables[3] }, new DataColumn[][] { new DataColumn[] { m_Tables[3].Columns["PAYMENT_METHOD_ID"] } }, true);

            // One key column name per table, in the same order as the tables.
            handler.Save(m_Tables, dependence, new string[] { "ID", "ID", "ID" });

            using (SqliteConnection db = StartTests.Database())
            {
                Func<string, object> read = sql => new SqliteCommand(sql, db).ExecuteScalar();
                // Both new rows receive the ids stored in the database, and the journey carries
                // the method's id, the invoice number and a total of 25.5.
                Assert.That(method["ID"], Is.EqualTo(read("SELECT ID FROM COMMON_ITEMS WHERE ITEM_VALUE = 'Voucher' AND ITEM_TYPE_HEADER_ID = 3")));
                Assert.That(journey["ID"], Is.EqualTo(read("SELECT MAX(ID) FROM JOURNEY")));
                Assert.That(read("SELECT PAYMENT_METHOD_ID || ' ' || INVOICE_NUMBER || ' ' || TOTAL FROM JOURNEY WHERE ID = " + journey["ID"]), Is.EqualTo(method["ID"] + " INV" + sequence + " 25.5"));
                Assert.That(read("SELECT CURRENT_SEQUENCE FROM INVOICE_SEQUENCE WHERE ID = 1"), Is.EqualTo(sequence + 1));
            }
        }

        [Test]
        public void SettingsStoreAGridColumnWidth()
        {
            Settings settings = Settings.GetSettings(TestProgram.ProgramFolder);
            // 135 is the default width the settings give the View Journey date column.
            Assert.That(settings.GetGridColumnWidth(Settings.ViewJourneyGridColumns.DateColumn), Is.EqualTo(135));
            settings.ViewJourneyDateGridColumnWidth = 150;
            settings.SaveSettings();
            // After saving, the stored setting under its own key reads "150".
            Assert.That(StartTests.Setting("View Journey Date Width"), Is.EqualTo("150"));
            settings.ResetSettings();
            // After ResetSettings the width is still 150, the value that was saved; teardown
            // resets the settings again once the database has been put back.
            Assert.That(settings.GetGridColumnWidth(Settings.ViewJourneyGridColumns.DateColumn), Is.EqualTo(150));
        }
    }
}

/*
 * Brings an existing database up to date by running a fixed list of schema changes and seed rows
 * through the class's helpers (createTable, ModifyTable, AlterTable, insertRow, insertRow1,
 * UpdateTable, UpdateTableforversion). Each helper is given a table name plus parallel arrays of
 * column names and SQL type or value text, so text values carry their own quotes and some values
 * carry their own WHERE clause. Apply_Patchesforold writes the activation key, creates and seeds
 * tables, sets the stored version, adds JOURNEY columns and rewrites COMMON_ITEMS settings.
 * Apply_PatchesforLatest restores the key through key_patches and stores VersionNum. The fields
 * key, odbcmd, dr, country_id, country_name and VersionNum are shared with the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using EvmeNia.Common.CompoundControls;

namespace EvmeNia.CompoundControls
{
    public partial class NewStartUp: BaseControl 
    {
        /// <summary>
        /// Runs every patch step in a fixed order against the database. Every step before the
        /// CONTACTS change sits in its own try block, so an exception there skips only that step or
        /// block and the later steps still run. The steps from the CONTACTS change to the end have
        /// no try here, so any exception that reaches this method from them ends it and leaves the
        /// remaining steps unapplied.
        /// </summary>
        public void Apply_Patchesforold()
        {
            String[] add_field;
            String[] addvalues;

            // An empty key leaves APP_AUTHENTICATION unchanged. Only a non-empty key is written to
            // that table.
            if (key == string.Empty)
            {
                try
                {
                    string password = "'" + key + "'";
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                try
                {
                    string key_from_file = string.Empty;
                    // Each single quote is doubled so the key can sit inside a quoted SQL literal.
                    // For example, O'B becomes O''B, which the SQL text reads back as O'B. A null
                    // key is treated as empty.
                    string safe_key = (key ?? string.Empty).Replace("'", "''");
                    // The connection string comes from GetStartUpPath.
                    OleDbConnection connection = new OleDbConnection(GetStartUpPath());
                    String tblname = "APP_AUTHENTICATION";
                    String strSQLNormal = "SELECT * FROM " + tblname;
                    // odbcmd and dr are class members, not locals, so this command and its reader
                    // stay assigned after the method returns.
                    odbcmd = new OleDbCommand(strSQLNormal, connection);

                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }

                    dr = odbcmd.ExecuteReader();

                    // The first Read moves to the first row and the second Read moves to the next
                    // row. key_from_file is therefore taken from the first column of the second
                    // row. If the table has fewer than two rows, key_from_file stays empty and the
                    // insert branch below runs.
                    if (dr.Read() == true)
                    {
                        if (dr.Read() == true)
                        {
                            key_from_file = dr[0].ToString();
                        }
                        else
                        {
                            key_from_file = string.Empty;
                        }
                    }
                    // When a stored key was found, only the rows whose DETAILS equal that stored
                    // key are updated to the new key. The WHERE clause travels inside the value
                    // string, and the quotes in the stored key are doubled in the same way as the
                    // new key.
                    if (key_from_file != string.Empty)
                    {
                        add_field = new String[] { "DETAILS" };
                        addvalues = new String[] {"'"+safe_key+"' where details='"+key_from_file.Replace("'", "''")+"'"  };
                        UpdateTable("APP_AUTHENTICATION", add_field, addvalues);
                    }
                    else
                    {
                        // When no stored key was found, the new key is added as a fresh DETAILS
                        // row.
                        String[] add_field1 = new String[] { "DETAILS" };
                        String[] addvalues1 = new String[] { "'"+safe_key+"'" };
                        insertRow("APP_AUTHENTICATION", add_field1, addvalues1);
                    }
                }
                catch (Exception ex)
                {

                }
            }

            // DUMMY is created with AMOUNT_PAY as INTEGER, and the next step then changes that
            // column to DOUBLE. A database that already has the table skips creation but still
            // gets the type change, so both cases end with a DOUBLE column.
            String[] fields = new String[] { "DT", "CATEGORY", "AMOUNT_PAY" };
            String[] types = new String[] { "DATETIME", "TEXT(50)", "INTEGER" };

            try
            {
                createTable("DUMMY", fields, types);
            }
            catch (Exception ex)
            {

            }

            fields = new String[] { "AMOUNT_PAY" };
            types = new String[] { "DOUBLE" };

            try
            {
                ModifyTable("DUMMY", fields, types);
            }
            catch (Exception ex)
            {

            }

            // All of the COMMON_ITEMS inserts below share one try block. If one of them throws,
            // the inserts after it in this block are skipped. Text values are written with their
            // own single quotes and numbers are written bare.
            try
            {
                // The rows under ITEM_TYPE_HEADER_ID 4 pair a language name with a culture code,
                // such as French with fr-FR.
                fields = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
                types = new String[] { "'French'", "4", "'fr-FR'", "1" };
                insertRow("COMMON_ITEMS", fields, types);

                types = new String[] { "'German'", "4", "'de-DE'", "1" };
                insertRow("COMMON_ITEMS", fields, types);

                types = new String[] { "'Default Language'", "1", "'en-US'", "1" };
                insertRow("COMMON_ITEMS", fields, types);

                types = new String[] { "'Include Logo'", "1", "'False'", "1" };
                insertRow("COMMON_ITEMS", fields, types);

                // The value carries its own WHERE clause, so only the row named English has its
                // ITEM_VALUE set to en-US.
                addvalues = new String[] { " 'en-US' where Name='English'" };
                UpdateTable("COMMON_ITEMS", new String[] { "ITEM_VALUE" }, addvalues);

                // Default Logo and TipFlag are inserted without an ITEM_VALUE column.
                add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "SYSTEM_SETTING" };
                addvalues = new String[] { "'Default Logo'", "1", "1" };
                insertRow("COMMON_ITEMS", add_field, addvalues);

                add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "SYSTEM_SETTING" };
                addvalues = new String[] { "'TipFlag'", "1", "1" };
                insertRow("COMMON_ITEMS", add_field, addvalues);
            }
            catch (Exception ex)
            {

            }

            try
            {
                // ITEM_VALUE is widened to TEXT(250). This change runs after the inserts above and
                // in its own try block, so it is applied even if those inserts failed.
                add_field = new String[] { "ITEM_VALUE"};
                addvalues = new String[] { "TEXT(250)"};
                ModifyTable("COMMON_ITEMS", add_field, addvalues);
            }
            catch (Exception ex)
            {

            }

            String[] add_field2;
            String[] addvalues2;
            // The outer try block and the alias arrays add_field2 and addvalues2 have no effect
            // beyond what the inner try block does.
            try
            {
                add_field2 = new String[] { "Version_Number" };
                add_field = add_field2;
                addvalues2 = new String[] { "TEXT(50)" };
                addvalues = addvalues2;

                try
                {
                    // The 1.8 row is inserted only when createTable returns normally. If the call
                    // throws, for example because the Version table already exists, the insert is
                    // skipped, so the table does not gain a second row on this path.
                    createTable("Version", add_field, addvalues);
                    addvalues = new String[] { "'1.8'" };
                    insertRow("Version", add_field, addvalues);
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {

            }

            try
            {
                // The version is set to 1.8 whether or not the table was just created.
                // UpdateTableforversion is given the value without quotes, unlike the quoted '1.8'
                // passed to insertRow above. Apply_PatchesforLatest passes VersionNum to it in the
                // same unquoted form.
                add_field2 = new String[] { "Version_Number" };
                add_field = add_field2;
                add_field2 = new String[] { "1.8" };
                addvalues = add_field2;

                try
                {
                    UpdateTableforversion("Version", add_field, addvalues);
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {

            }
            
            // The last entry in the type array ends with ", primary key(ID)". The type text is
            // joined to its column, so the table-level key clause lands at the end of the column
            // list. Country_List and Note_Reminder below use the same pattern.
            add_field = new String[] { "ID", "Name", "Address1", "Address2", "Address3", "Address4", "Country", "PostCode", "MobileNumber", "Telephone", "FAX", "Email", "URL", "Description", "Accountant_Status", "Logo", "NameCountry", "Flag" };
            addvalues = new String[] { "INTEGER DEFAULT 0", "Text(50)", "Text(50)", "Text(50)", "Text(50)", "Text(50)", "Text(50)", "Text(20)", "Text(30)", "Text(30)", "Text(30)", "Text(50)", "Text(50)", "Text(200)", "INTEGER DEFAULT 0", "Text(255)", "Text(50)", "INTEGER DEFAULT 0, primary key(ID)" };

            try
            {
                createTable("ACCOUNTANT_DETAILS", add_field, addvalues);

                // The four accountant rows, with ID 1 to 4, are seeded only when createTable
                // succeeds, because their try block is nested inside the creation step.
                try
                {
                    // insertRow1 is given bare values with no SQL quotes around the text, unlike
                    // insertRow elsewhere in this method. The Logo value is a path starting with a
                    // backslash.
                    addvalues = new String[] { "1", "Alpha Accounting Ltd", "1a", "Example Street", "Sampletown", "Exampleshire", "", "EX1 1AB", "", "000 0000 0001", "", "info@alpha-accounting.example", "http://www.alpha-accounting.example", "Alpha Accounting Ltd is based in Sampletown, Exampleshire and provides complete accounting services to taxi and private hire drivers.", "0", @"\Accountant_Logos\A-1.jpg", "", "0" };
                    insertRow1("ACCOUNTANT_DETAILS", add_field, addvalues);

                    addvalues = new String[] { "2", "Beta Bookkeeping", "Unit 2", "Sample Road", "Example Park", "Sampleport", "74", "EX2 2AB", "", "00000-000002", "0000 000 0002", "info@beta-bookkeeping.example", "", "Beta Bookkeeping is based in Guernsey and can provide accounting services to Guernsey, Jersey and UK clients. We specialise in Taxi & Private Hire Driver accounts.", "0", @"\Accountant_Logos\A-2.jpg", "Guernsey", "0" };
                    insertRow1("ACCOUNTANT_DETAILS", add_field, addvalues);

                    addvalues = new String[] { "3", "Gamma Ledger", "Sample Lodge", "Example Hill", "Sampleford", "Exampleton,Sampleshire", "189", "EX3 3AB", "", "00000 000003", "00000 000004", "info@gamma-ledger.example", "", "Tax Returns and annual accounts prepared by professional accountants who know the private hire/hackney trade inside out for a fixed fee of just £140.", "0", @"\Accountant_Logos\A-3.jpg", "United Kingdom", "0" };
                    insertRow1("ACCOUNTANT_DETAILS", add_field, addvalues);

                    addvalues = new String[] { "4", "Omega Partners", "4 Sample Road", "EXAMPLETOWN", "", "", "189", "EX4 4AB", "", "000 00000005", "000 00000006", "info@omega-partners.example", "http://www.omega-partners.example", "Omega Partners, Chartered Certified Accountants, are a firm providing accounting and auditing services to Small and Medium size businesses.", "0", @"\Accountant_Logos\A-4.jpg", "United Kingdom", "0" };
                    insertRow1("ACCOUNTANT_DETAILS", add_field, addvalues);
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {

            }
            add_field = new String[] { "CountryId", "CountryName" };
            addvalues = new String[] { "INTEGER DEFAULT 0", "TEXT(50),Primary key(CountryId)" };

            try
            {
                createTable("Country_List", add_field, addvalues);
                // The loop bound of 201 is fixed, so it reads entries 0 to 200 of both country_id
                // and country_name. If either array holds fewer than 201 entries, the exception
                // stops the loop inside this try block and the remaining countries are not
                // inserted. Each value is wrapped in single quotes.
                for (int i = 0; i < 201; i++)
                {
                    addvalues = new String[] { "'" + country_id[i] + "'", "'" + country_name[i] + "'" };
                    insertRow("Country_List", add_field, addvalues);
                }
            }
            catch (Exception ex)
            {

            }


            add_field = new String[] { "Week_Begin", "Week_End", "Reminder_Note" };
            // Note_Reminder uses Week_Begin and Week_End together as its primary key, so the same
            // pair of dates can hold only one note.
            addvalues = new String[] { "DATETIME", "DATETIME", "MEMO,primary key(Week_Begin,Week_End)" };
            try
            {
                createTable("Note_Reminder", add_field, addvalues);
            }
            catch (Exception ex)
            {

            }

            add_field = new String[] { "DT", "CATEGORY", "Amount", "Day_name" };
            addvalues = new String[] { "DATETIME", "TEXT(50)", "Single", "TEXT(50)" };
            try
            {
                createTable("Week_Expenses", add_field, addvalues);
            }
            catch (Exception ex)
            {

            }

            add_field = new String[] { "dt", "Amount", "Day_name" };
            addvalues = new String[] { "DATETIME", "Single", "TEXT(50)" };
            try
            {
                createTable("Week_Income", add_field, addvalues);
            }
            catch (Exception ex)
            {

            }

            try
            {
                add_field = new String[] { "week_no", "week_name" };
                addvalues = new String[] { "INTEGER", "TEXT(50)" };

                try
                {
                    // deleteTable is called with no table name between creating week_name and
                    // filling it. The seven rows run only if createTable succeeds, numbering
                    // Sunday as 1 through Saturday as 7.
                    createTable("week_name", add_field, addvalues);
                    deleteTable();
                    addvalues = new String[] { "1", " 'Sunday'" };
                    insertRow("week_name", add_field, addvalues);

                    addvalues = new String[] { "2", " 'Monday'" };
                    insertRow("week_name", add_field, addvalues);

                    addvalues = new String[] { "3", " 'Tuesday'" };
                    insertRow("week_name", add_field, addvalues);

                    addvalues = new String[] { "4", " 'Wednesday'" };
                    insertRow("week_name", add_field, addvalues);

                    addvalues = new String[] { "5", " 'Thursday'" };
                    insertRow("week_name", add_field, addvalues);

                    addvalues = new String[] { "6", " 'Friday'" };
                    insertRow("week_name", add_field, addvalues);

                    addvalues = new String[] { "7", " 'Saturday'" };
                    insertRow("week_name", add_field, addvalues);
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
            }
            
            add_field = new String[] { "PAYMENT_TERMS" };
            addvalues = new String[] { "INTEGER" };

            // This is the first step with no try block in this method. From here to the end, an
            // exception reaching this method ends it and the remaining steps are not applied.
            AlterTable("CONTACTS", add_field, addvalues);

            // Seven columns are added to JOURNEY. Six of them have DEFAULT clauses: both status
            // flags default to 0, OCC and TOTAL default to 0, and PAYMENT_TERMS defaults to 30,
            // which matches the Default Payment Terms setting inserted further down.
            add_field = new String[] { "MEMORISED_STATUS", "REMARKS_STATUS", "JOURNEY_REMARKS", "OCC","TOTAL" ,"PAYMENT_TERMS", "PAYMENT_TERMS_DATE" };
            addvalues = new String[] { "INTEGER DEFAULT 0", "INTEGER DEFAULT 0", "MEMO", "single DEFAULT 0", "single DEFAULT 0", "INTEGER DEFAULT 30", "DATETIME" };
            AlterTable("JOURNEY", add_field, addvalues);

            // These JOURNEY updates carry no WHERE clause, so each one sets the column on every
            // JOURNEY row, including rows that existed before the column was added.
            add_field = new String[] { "PAYMENT_TERMS" };
            addvalues = new String[] { "30" };
            UpdateTable("JOURNEY", add_field, addvalues);

            add_field = new String[] { "MEMORISED_STATUS" };
            addvalues = new String[] { "0" };
            UpdateTable("JOURNEY", add_field, addvalues);

            add_field = new String[] { "REMARKS_STATUS" };
            addvalues = new String[] { "0" };
            UpdateTable("JOURNEY", add_field, addvalues);

            add_field = new String[] { "OCC" };
            addvalues = new String[] { " 0" };
            UpdateTable("JOURNEY", add_field, addvalues);


            // The order matters here. OCC is set to 0 first, then Total is set to price, then
            // Total is set to occ + price. For a row with price 12.5, Total becomes 12.5 and then
            // 0 + 12.5 = 12.5. Setting OCC first means the sum uses a number rather than an empty
            // value.
            add_field = new String[] { "Total" };
            addvalues = new String[] { "price" };
            UpdateTable("JOURNEY", add_field, addvalues);


            add_field = new String[] { "Total" };

             addvalues = new String[] { " occ + price " };
            UpdateTable("JOURNEY", add_field, addvalues);



            // Each setting update carries a WHERE clause on Name, so it changes only that one row.
            // A width whose Name has no matching row changes nothing. The widths are written as
            // bare numbers into ITEM_VALUE.
            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 135 where Name='View Journey Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 161 where Name='View Journey Client Name Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 80 where Name='View Journey Passengers Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 97 where Name='View Journey From Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 78 where Name='View Journey To Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 77 where Name='View Journey Price Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);


            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 40 where Name='View Journey Paid Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 112 where Name='Receive Payments Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 282 where Name='Receive Payments Amount Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 123 where Name='Pay Bills Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 137 where Name='Pay Bills Invoice Amount Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 140 where Name='Pay Bills Amount Due Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 153 where Name='View Payments Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 163 where Name='View Payments Amount Paid Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 221 where Name='View Payments Payment Method Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 402 where Name='View Payments Client Name Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 150 where Name='View Expenses Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 150 where Name='View Expenses Amount Payable Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 150 where Name='View Expenses Paid Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 117 where Name='View Expenses Narrative Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 219 where Name='View Expenses Category Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 160 where Name='View Expenses Supplier Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 165 where Name='Client Report Invoice Number Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 165 where Name='Client Report Invoice Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 165 where Name='Client Report Payment Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 165 where Name='Client Report Invoice Amount Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 165 where Name='Client Report Paid Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);


            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 165 where Name='Client Report Payment Method Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 200 where Name='Income Expenses List Date Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 200 where Name='Income Expenses List Income Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 150 where Name='Income Expenses List Expense Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 250 where Name='Income Expenses List ClientSupplier Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 200 where Name='Income Expenses List Details Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);


            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 500 where Name='Income Expenses Summary Category Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 500 where Name='Income Expenses Summary Expenditure Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 414 where Name='Print Monthly Statements Client Name Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 132 where Name='Print Monthly Statements Price Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 197 where Name='Print Monthly Statements Amount Due Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "ITEM_VALUE" };
            addvalues = new String[] { " 281 where Name='Print Monthly Statements Brought Forword Width'" };
            UpdateTable("COMMON_ITEMS", add_field, addvalues);


            // New width rows are inserted under ITEM_TYPE_HEADER_ID 10 with SYSTEM_SETTING 1. The
            // leading space in the Name value sits outside its quotes.
            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID","ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { " 'View Journey Remarks Width'","10","202", "1" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { " 'View Journey OCC Width'", "10","60", "1" };
            insertRow("COMMON_ITEMS", add_field, addvalues);


             add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'View Journey TotalPrice Width'", "10", "90", "1" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

            // The Default Payment Terms value of 30 matches the PAYMENT_TERMS default and the
            // value written to every JOURNEY row above.
            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Default Payment Terms'", "1", "30", "1" };
            insertRow("COMMON_ITEMS", add_field, addvalues);



            // The rows under ITEM_TYPE_HEADER_ID 6 use the same text for NAME and ITEM_VALUE. They
            // carry SYSTEM_SETTING 0, unlike the settings inserted with 1.
            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Circuit Rent'", "6", "'Circuit Rent'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Fuel'", "6", "'Fuel'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Insurance'", "6", "'Insurance'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Mobile Phone'", "6", "'Mobile Phone'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);


             add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Parking'", "6", "'Parking'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

             add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Public Carriage Office'", "6", "'Public Carriage Office'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

             add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Road Tax'", "6", "'Road Tax'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

             add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Servicing'", "6", "'Servicing'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Tyres'", "6", "'Tyres'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

             add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Vehicle Rental'", "6", "'Vehicle Rental'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);

             add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Washing'", "6", "'Washing'", "0" };
            insertRow("COMMON_ITEMS", add_field, addvalues);


            // Invoice Name is stored as a setting whose value is STATEMENT.
            add_field = new String[] { "NAME", "ITEM_TYPE_HEADER_ID", "ITEM_VALUE", "SYSTEM_SETTING" };
            addvalues = new String[] { "'Invoice Name'", "1", "'STATEMENT'", "1" };
            insertRow("COMMON_ITEMS", add_field, addvalues);
        }

        /// <summary>
        /// Brings a restored backup of an earlier version up to the installed one: the activation
        /// key read before the copy goes back in, and the installed version number is stored.
        /// </summary>
        public void Apply_PatchesforLatest()
        {
            key_patches();
            // VersionNum is passed without quotes, in the same form as the 1.8 value in
            // Apply_Patchesforold.
            UpdateTableforversion("Version", new String[] { "Version_Number" }, new String[] { VersionNum });
        }
    }
}

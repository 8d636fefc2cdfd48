// Stand-in for the RKLib.ExportData library, which exports a DataTable to a file. The accountant
// export (SubmittoAcc) falls back to it when Excel cannot be used and asks for a CSV file of a
// desktop ("Win") application: a header line with the column names, then one line per row,
// comma-separated, with fields quoted where they hold a comma, a quote or a line break.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace RKLib.ExportData
{
    public class Export
    {
        public enum ExportFormat
        {
            CSV = 1
        }

        // "Win" writes to a file. The library's other kind, "Web", writes to a web page's
        // response, which a desktop program does not have.
        public Export(string application)
        {
            if (application != "Win")
            {
                throw new NotSupportedException("Only \"Win\" exports are available.");
            }
        }

        public void ExportDetails(DataTable detailsTable, ExportFormat formatType, string fileName)
        {
            if (detailsTable == null)
            {
                throw new ArgumentNullException("detailsTable");
            }
            if (formatType != ExportFormat.CSV)
            {
                throw new NotSupportedException("Export format " + formatType + " is not available.");
            }

            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                string[] fields = new string[detailsTable.Columns.Count];
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = CsvField(detailsTable.Columns[i].ColumnName);
                }
                writer.Write(string.Join(",", fields) + "\r\n");

                foreach (DataRow row in detailsTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    for (int i = 0; i < fields.Length; i++)
                    {
                        fields[i] = CsvField(Convert.ToString(row[i], CultureInfo.CurrentCulture));
                    }
                    writer.Write(string.Join(",", fields) + "\r\n");
                }
            }
        }

        private static string CsvField(string text)
        {
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}

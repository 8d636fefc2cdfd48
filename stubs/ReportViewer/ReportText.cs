// Part of the Microsoft.Reporting.WinForms stand-in: the report as lines of text, and their
// division into pages. The text is the report's name, its parameters with their values, then for
// each data source its name, its row count and its rows as a table (columns padded to the width
// of their longest entry, at most 30 characters).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Reporting.WinForms
{
    internal static class ReportText
    {
        private const int MaxColumnWidth = 30;

        internal static string Title(LocalReport report)
        {
            return string.IsNullOrEmpty(report.ReportPath) ? "Report" : Path.GetFileNameWithoutExtension(report.ReportPath);
        }

        /// <summary>
        /// The real LocalReport renders the layout in its report definition. This stub writes only
        /// the report's name, its parameters and each data source's rows as plain text, whatever
        /// the definition holds.
        /// </summary>
        internal static List<string> Lines(LocalReport report)
        {
            List<string> lines = new List<string>();
            lines.Add(Title(report));
            lines.Add(string.Empty);

            if (report.Parameters.Count > 0)
            {
                lines.Add("Parameters");
                foreach (ReportParameter parameter in report.Parameters)
                {
                    string[] values = new string[parameter.Values.Count];
                    parameter.Values.CopyTo(values, 0);
                    string[] valueLines = string.Join("; ", values).Replace("\r\n", "\n").Split('\n');
                    lines.Add("  " + parameter.Name + ": " + valueLines[0]);
                    for (int i = 1; i < valueLines.Length; i++)
                    {
                        lines.Add("    " + valueLines[i]);
                    }
                }
                lines.Add(string.Empty);
            }

            foreach (ReportDataSource source in report.DataSources)
            {
                AddTable(lines, source);
                lines.Add(string.Empty);
            }
            return lines;
        }

        private static void AddTable(List<string> lines, ReportDataSource source)
        {
            DataView view = source.Value as DataView;
            DataTable table = source.Value as DataTable;
            if (view == null && table != null)
            {
                view = new DataView(table);
            }
            if (view == null)
            {
                lines.Add(source.Name + ": " + Convert.ToString(source.Value, CultureInfo.CurrentCulture));
                return;
            }

            DataColumnCollection columns = view.Table.Columns;
            lines.Add(string.Format(CultureInfo.CurrentCulture, "{0}: {1} rows", source.Name, view.Count));

            List<string[]> cells = new List<string[]>();
            string[] header = new string[columns.Count];
            for (int c = 0; c < columns.Count; c++)
            {
                header[c] = columns[c].ColumnName;
            }
            cells.Add(header);
            foreach (DataRowView row in view)
            {
                string[] texts = new string[columns.Count];
                for (int c = 0; c < columns.Count; c++)
                {
                    texts[c] = CellText(row[c]);
                }
                cells.Add(texts);
            }

            int[] widths = new int[columns.Count];
            foreach (string[] texts in cells)
            {
                for (int c = 0; c < texts.Length; c++)
                {
                    widths[c] = Math.Min(MaxColumnWidth, Math.Max(widths[c], texts[c].Length));
                }
            }

            for (int r = 0; r < cells.Count; r++)
            {
                lines.Add(TableLine(cells[r], widths));
                if (r == 0)
                {
                    string[] rule = new string[widths.Length];
                    for (int c = 0; c < widths.Length; c++)
                    {
                        rule[c] = new string('-', widths[c]);
                    }
                    lines.Add(TableLine(rule, widths));
                }
            }
        }

        private static string TableLine(string[] texts, int[] widths)
        {
            StringBuilder line = new StringBuilder();
            for (int c = 0; c < texts.Length; c++)
            {
                string text = texts[c].Length > widths[c] ? texts[c].Substring(0, widths[c]) : texts[c];
                line.Append(text.PadRight(widths[c]));
                if (c < texts.Length - 1)
                {
                    line.Append("  ");
                }
            }
            return line.ToString().TrimEnd();
        }

        private static string CellText(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToString("d", CultureInfo.CurrentCulture) : date.ToString("g", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture).Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');
        }
    }

    // The page a report is rendered on, in inches, and how many lines of the fixed-pitch report
    // text fit on it: 9 point characters 0.6 of a point size wide, lines 11 points apart, and the
    // last line of each page given to "Page n of m".
    internal class PageLayout
    {
        internal const float FontSize = 9f;
        internal const float LineHeight = 11f;
        private const float CharacterWidth = FontSize * 0.6f;

        private static readonly Regex LengthPattern = new Regex(@"^\s*([0-9]+(?:[.,][0-9]+)?)\s*(in|cm|mm|pt)?\s*$", RegexOptions.IgnoreCase);

        internal float Width;
        internal float Height;
        internal float Top;
        internal float Left;
        internal float Right;
        internal float Bottom;

        // Sizes come from the device information (<PageWidth>8.27in</PageWidth> and so on), and
        // from the report's page settings where it gives none.
        internal static PageLayout FromDeviceInfo(string deviceInfo, ReportPageSettings defaults)
        {
            PageLayout layout = new PageLayout();
            layout.Width = Length(deviceInfo, "PageWidth", defaults.PaperSize.Width / 100f);
            layout.Height = Length(deviceInfo, "PageHeight", defaults.PaperSize.Height / 100f);
            layout.Top = Length(deviceInfo, "MarginTop", defaults.Margins.Top / 100f);
            layout.Left = Length(deviceInfo, "MarginLeft", defaults.Margins.Left / 100f);
            layout.Right = Length(deviceInfo, "MarginRight", defaults.Margins.Right / 100f);
            layout.Bottom = Length(deviceInfo, "MarginBottom", defaults.Margins.Bottom / 100f);
            return layout;
        }

        internal int CharactersPerLine
        {
            get { return Math.Max(20, (int)((Width - Left - Right) * 72f / CharacterWidth)); }
        }

        internal int LinesPerPage
        {
            get { return Math.Max(5, (int)((Height - Top - Bottom) * 72f / LineHeight) - 2); }
        }

        // Long lines are broken at the page width; the foot of each page gives its number.
        internal List<List<string>> Paginate(List<string> lines)
        {
            List<string> broken = new List<string>();
            foreach (string line in lines)
            {
                string rest = line;
                do
                {
                    int length = Math.Min(rest.Length, CharactersPerLine);
                    broken.Add(rest.Substring(0, length));
                    rest = rest.Substring(length);
                }
                while (rest.Length > 0);
            }

            List<List<string>> pages = new List<List<string>>();
            for (int start = 0; start < broken.Count || pages.Count == 0; start += LinesPerPage)
            {
                pages.Add(broken.GetRange(start, Math.Min(LinesPerPage, broken.Count - start)));
            }
            for (int i = 0; i < pages.Count; i++)
            {
                while (pages[i].Count <= LinesPerPage)
                {
                    pages[i].Add(string.Empty);
                }
                pages[i].Add(string.Format(CultureInfo.CurrentCulture, "Page {0} of {1}", i + 1, pages.Count));
            }
            return pages;
        }

        private static float Length(string deviceInfo, string element, float fallback)
        {
            if (string.IsNullOrEmpty(deviceInfo))
            {
                return fallback;
            }
            Match found = Regex.Match(deviceInfo, "<" + element + ">([^<]*)</" + element + ">");
            Match length = LengthPattern.Match(found.Success ? found.Groups[1].Value : string.Empty);
            if (!length.Success)
            {
                return fallback;
            }

            float number = float.Parse(length.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
            switch (length.Groups[2].Value.ToLowerInvariant())
            {
                case "cm":
                    return number / 2.54f;
                case "mm":
                    return number / 25.4f;
                case "pt":
                    return number / 72f;
                default:
                    return number;
            }
        }
    }
}

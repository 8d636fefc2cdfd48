// Part of the Microsoft.Office.Interop.Excel stand-in: the sheets of a workbook, their cells and
// ranges of cells, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignRight = -4152
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook m_Workbook;
        private readonly List<Worksheet> m_Sheets = new List<Worksheet>();
        private int m_Created;

        internal Sheets(Workbook workbook)
        {
            m_Workbook = workbook;
        }

        // Adds one new sheet in front of the active sheet and makes it the active sheet, which is
        // what Excel does when no position or count is given. Giving them is not supported.
        public Worksheet Add(object before, object after, object count, object type)
        {
            if (!IsMissing(before) || !IsMissing(after) || !IsMissing(count) || !IsMissing(type))
            {
                throw new NotSupportedException("Sheets.Add only adds one sheet before the active sheet.");
            }

            m_Created++;
            Worksheet sheet = new Worksheet("Sheet" + m_Created);
            int position = m_Workbook.ActiveSheet == null ? m_Sheets.Count : m_Sheets.IndexOf(m_Workbook.ActiveSheet);
            m_Sheets.Insert(position, sheet);
            m_Workbook.ActiveSheet = sheet;
            return sheet;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Sheets.GetEnumerator();
        }

        private static bool IsMissing(object argument)
        {
            return argument == null || argument is Missing;
        }
    }

    public class Worksheet
    {
        internal const int MaxRows = 1048576;

        private static readonly Regex AddressPattern = new Regex(@"^\$?([A-Za-z]+)\$?([0-9]+)$");

        private readonly Dictionary<int, Dictionary<int, Cell>> m_Rows = new Dictionary<int, Dictionary<int, Cell>>();
        private readonly Dictionary<int, object> m_ColumnWidths = new Dictionary<int, object>();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        internal Range Cells
        {
            get { return new Range(this, 1, 1, MaxRows, ColumnNumber("XFD")); }
        }

        internal Range Columns
        {
            get { return Cells; }
        }

        // The range between two cell addresses such as "A4" and "Z4"; a single address when the
        // second one is missing.
        public Range get_Range(object cell1, object cell2)
        {
            // Each argument must be one cell address, with or without $ signs. Excel also takes a
            // whole range such as "A1:B2" or a name in cell1, or Range objects as arguments, all
            // of which this stub rejects with an ArgumentException.
            int top, left, bottom, right;
            ParseAddress(cell1, out top, out left);
            if (cell2 == null || cell2 is Missing)
            {
                bottom = top;
                right = left;
            }
            else
            {
                ParseAddress(cell2, out bottom, out right);
            }
            return new Range(this, Math.Min(top, bottom), Math.Min(left, right), Math.Max(top, bottom), Math.Max(left, right));
        }

        internal Cell GetCell(int row, int column)
        {
            Dictionary<int, Cell> cells;
            if (!m_Rows.TryGetValue(row, out cells))
            {
                cells = new Dictionary<int, Cell>();
                m_Rows.Add(row, cells);
            }
            Cell cell;
            if (!cells.TryGetValue(column, out cell))
            {
                cell = new Cell();
                cells.Add(column, cell);
            }
            return cell;
        }

        internal void SetColumnWidth(int column, object width)
        {
            m_ColumnWidths[column] = width;
        }

        internal object GetColumnWidth(int column)
        {
            object width;
            return m_ColumnWidths.TryGetValue(column, out width) ? width : null;
        }

        internal void WriteCells(TextWriter writer)
        {
            int lastRow = 0;
            int lastColumn = 0;
            foreach (KeyValuePair<int, Dictionary<int, Cell>> row in m_Rows)
            {
                foreach (KeyValuePair<int, Cell> cell in row.Value)
                {
                    if (cell.Value.Text.Length > 0)
                    {
                        lastRow = Math.Max(lastRow, row.Key);
                        lastColumn = Math.Max(lastColumn, cell.Key);
                    }
                }
            }

            for (int row = 1; row <= lastRow; row++)
            {
                Dictionary<int, Cell> cells;
                m_Rows.TryGetValue(row, out cells);
                string[] texts = new string[lastColumn];
                for (int column = 1; column <= lastColumn; column++)
                {
                    Cell cell;
                    texts[column - 1] = cells != null && cells.TryGetValue(column, out cell) ? cell.Text : string.Empty;
                }
                writer.WriteLine(string.Join("\t", texts));
            }
        }

        // "A" is column 1, "Z" 26, "AA" 27.
        internal static int ColumnNumber(string letters)
        {
            int number = 0;
            foreach (char letter in letters.ToUpperInvariant())
            {
                if (letter < 'A' || letter > 'Z')
                {
                    throw new ArgumentException("Not a column name: " + letters);
                }
                number = number * 26 + (letter - 'A' + 1);
            }
            return number;
        }

        private static void ParseAddress(object address, out int row, out int column)
        {
            Match match = AddressPattern.Match(Convert.ToString(address, CultureInfo.InvariantCulture) ?? string.Empty);
            if (!match.Success)
            {
                throw new ArgumentException("Not a cell address: " + address);
            }
            column = ColumnNumber(match.Groups[1].Value);
            row = int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }
    }

    public class Range
    {
        private readonly Worksheet m_Sheet;
        private readonly int m_Top;
        private readonly int m_Left;
        private readonly int m_Bottom;
        private readonly int m_Right;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right)
        {
            m_Sheet = sheet;
            m_Top = top;
            m_Left = left;
            m_Bottom = bottom;
            m_Right = right;
        }

        // Cells[row, column]: the cell at that position, counted from this range's first cell.
        // Reading gives the cell as a Range; assigning sets the cell's value.
        public object this[object rowIndex, object columnIndex]
        {
            get
            {
                // The column must be a number here, since Convert.ToInt32 throws on letters, while
                // Excel's Cells also takes the column as letters, as in Cells[1, "A"].
                int row = m_Top + Convert.ToInt32(rowIndex) - 1;
                int column = m_Left + Convert.ToInt32(columnIndex) - 1;
                return new Range(m_Sheet, row, column, row, column);
            }
            set
            {
                int row = m_Top + Convert.ToInt32(rowIndex) - 1;
                int column = m_Left + Convert.ToInt32(columnIndex) - 1;
                m_Sheet.GetCell(row, column).SetValue(value);
            }
        }

        // Columns["A"]: the whole column with those letters.
        public Range this[string columnName]
        {
            get
            {
                int column = m_Left + Worksheet.ColumnNumber(columnName) - 1;
                return new Range(m_Sheet, 1, column, Worksheet.MaxRows, column);
            }
        }

        // Text starting with "=" is a formula; anything else is stored as a value.
        public object Formula
        {
            // Gives the first cell's formula or value even for a range of several cells, where
            // Excel gives an array holding every cell's.
            get { return First.Formula ?? First.Value; }
            set
            {
                // The same text goes into every cell, while Excel shifts the relative references
                // of a formula from cell to cell when it is set on a range this way.
                foreach (Cell cell in EachCell())
                {
                    cell.SetValue(value);
                }
            }
        }

        public object NumberFormat
        {
            // Reads the first cell only, and an untouched cell gives null. Excel gives null only
            // when the cells of the range differ, and "General" for an untouched cell.
            get { return First.NumberFormat; }
            set
            {
                foreach (Cell cell in EachCell())
                {
                    cell.NumberFormat = value;
                }
            }
        }

        public object HorizontalAlignment
        {
            // First cell only, and null for an untouched cell. Excel gives null for a range whose
            // cells differ, and its general alignment for an untouched cell.
            get { return First.HorizontalAlignment; }
            set
            {
                foreach (Cell cell in EachCell())
                {
                    cell.HorizontalAlignment = value;
                }
            }
        }

        public object ColumnWidth
        {
            // Reads the first column only, and gives null for a column whose width was never set,
            // where Excel gives the sheet's standard width.
            get { return m_Sheet.GetColumnWidth(m_Left); }
            set
            {
                for (int column = m_Left; column <= m_Right; column++)
                {
                    m_Sheet.SetColumnWidth(column, value);
                }
            }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        // The note goes on the range's first cell.
        public void AddComment(object text)
        {
            First.Comment = Convert.ToString(text, CultureInfo.CurrentCulture);
        }

        internal Cell First
        {
            get { return m_Sheet.GetCell(m_Top, m_Left); }
        }

        internal IEnumerable<Cell> EachCell()
        {
            for (int row = m_Top; row <= m_Bottom; row++)
            {
                for (int column = m_Left; column <= m_Right; column++)
                {
                    yield return m_Sheet.GetCell(row, column);
                }
            }
        }
    }

    public class Font
    {
        private readonly Range m_Range;

        internal Font(Range range)
        {
            m_Range = range;
        }

        public object Bold
        {
            // First cell only, where Excel gives null for a range that mixes bold and plain cells.
            get { return m_Range.First.Bold; }
            set
            {
                bool bold = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                foreach (Cell cell in m_Range.EachCell())
                {
                    cell.Bold = bold;
                }
            }
        }
    }

    internal class Cell
    {
        internal object Value;
        internal string Formula;
        internal object NumberFormat;
        internal object HorizontalAlignment;
        internal bool Bold;
        internal string Comment;

        internal void SetValue(object value)
        {
            string text = value as string;
            if (text != null && text.StartsWith("=", StringComparison.Ordinal))
            {
                Formula = text;
                Value = null;
            }
            else
            {
                Formula = null;
                Value = value;
            }
        }

        // What the sheet shows with formulas displayed, on one line.
        internal string Text
        {
            get
            {
                string text = Formula ?? Convert.ToString(Value, CultureInfo.CurrentCulture) ?? string.Empty;
                return text.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            }
        }
    }
}

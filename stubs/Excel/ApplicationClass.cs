// Stand-in for Microsoft.Office.Interop.Excel, the automation interface of the Excel program,
// which is not on this machine. The accountant export (SubmittoAcc) builds its workbook through
// it: the stand-in keeps the workbooks, sheets and cells in memory, and Workbook.SaveAs writes
// every sheet's cells as tab-separated text to the file named. Cell formatting is kept with the
// cells but a text file has no place for it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlExcel7 = 39
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class ApplicationClass
    {
        public ApplicationClass()
        {
            Workbooks = new Workbooks(this);
            DisplayAlerts = true;
            AlertBeforeOverwriting = true;
        }

        public ApplicationClass Application
        {
            get { return this; }
        }

        public Workbooks Workbooks { get; private set; }

        public Workbook ActiveWorkbook { get; internal set; }

        public Worksheet ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        // The sheets of the active workbook.
        public Sheets Worksheets
        {
            get { return RequireWorkbook().Worksheets; }
        }

        // The cells of the active sheet.
        public Range Cells
        {
            get { return RequireWorkbook().ActiveSheet.Cells; }
        }

        // The columns of the active sheet.
        public Range Columns
        {
            get { return RequireWorkbook().ActiveSheet.Columns; }
        }

        // Saving never asks anything here, so the two switches are only kept.
        public bool DisplayAlerts { get; set; }

        public bool AlertBeforeOverwriting { get; set; }

        // Closes every workbook without saving, as Excel does once alerts are off.
        public void Quit()
        {
            Workbooks.CloseAll();
        }

        private Workbook RequireWorkbook()
        {
            if (ActiveWorkbook == null)
            {
                throw new InvalidOperationException("There is no open workbook.");
            }
            return ActiveWorkbook;
        }
    }

    public class Workbooks
    {
        private readonly ApplicationClass m_Application;
        private readonly List<Workbook> m_Workbooks = new List<Workbook>();

        internal Workbooks(ApplicationClass application)
        {
            m_Application = application;
        }

        // A new workbook with one empty sheet; it becomes the active workbook. The template
        // argument (a file or a workbook type) has no meaning for an in-memory workbook.
        public Workbook Add(object template)
        {
            Workbook workbook = new Workbook(this);
            m_Workbooks.Add(workbook);
            m_Application.ActiveWorkbook = workbook;
            return workbook;
        }

        internal void Remove(Workbook workbook)
        {
            m_Workbooks.Remove(workbook);
            if (m_Application.ActiveWorkbook == workbook)
            {
                m_Application.ActiveWorkbook = m_Workbooks.Count > 0 ? m_Workbooks[m_Workbooks.Count - 1] : null;
            }
        }

        internal void CloseAll()
        {
            m_Workbooks.Clear();
            m_Application.ActiveWorkbook = null;
        }
    }

    public class Workbook
    {
        private readonly Workbooks m_Owner;
        private string m_FileName;

        internal Workbook(Workbooks owner)
        {
            m_Owner = owner;
            Worksheets = new Sheets(this);
            Worksheets.Add(Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }

        internal Sheets Worksheets { get; private set; }

        internal Worksheet ActiveSheet { get; set; }

        // Writes each sheet, in tab order, as its name on a line of its own followed by its rows
        // from row 1 to the last used row, cells separated by tabs and a blank line after the
        // sheet. A cell holding a formula is written as the formula. Whatever file format is
        // asked for, the file is this text.
        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode,
            object conflictResolution, object addToMru, object textCodepage, object textVisualLayout,
            object local)
        {
            string path = filename as string;
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("SaveAs needs a file name.", "filename");
            }

            using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                foreach (Worksheet sheet in Worksheets)
                {
                    writer.WriteLine(sheet.Name);
                    sheet.WriteCells(writer);
                    writer.WriteLine();
                }
            }
            m_FileName = path;
        }

        // Closes the workbook, saving it first when saveChanges is true (to filename, or to the
        // file it was last saved as).
        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            if (saveChanges is bool && (bool)saveChanges)
            {
                string path = filename as string ?? m_FileName;
                SaveAs(path, XlFileFormat.xlExcel7, null, null, null, null, XlSaveAsAccessMode.xlNoChange,
                    null, null, null, null, null);
            }
            m_Owner.Remove(this);
        }
    }
}

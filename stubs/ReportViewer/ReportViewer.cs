// Stand-in for the ReportViewer control of Microsoft.Reporting.WinForms (the report renderer the
// report screen embeds). It has no report-definition engine: RefreshReport shows the report as
// text, i.e. the report's name, the parameter values and the rows of each bound data source,
// in a read-only text view. LocalReport.Render gives the same text as printable pages (see
// LocalReport.cs). It has no toolbar, so ShowPrintButton is only kept and nothing raises
// ReportExport.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public delegate void ExportEventHandler(object sender, ReportExportEventArgs e);

    public class RenderingCompleteEventArgs : EventArgs
    {
    }

    public class ReportExportEventArgs : EventArgs
    {
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox m_View;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            m_View = new TextBox();
            m_View.Multiline = true;
            m_View.ReadOnly = true;
            m_View.WordWrap = false;
            m_View.ScrollBars = ScrollBars.Both;
            m_View.Dock = DockStyle.Fill;
            m_View.BackColor = SystemColors.Window;
            m_View.Font = new Font(FontFamily.GenericMonospace, 9f);
            Controls.Add(m_View);
        }

        public LocalReport LocalReport { get; private set; }

        public bool ShowPrintButton { get; set; }

        public event CancelEventHandler RenderingBegin;

        public event RenderingCompleteEventHandler RenderingComplete;

        public event ExportEventHandler ReportExport
        {
            add { }
            remove { }
        }

        // Shows the report as it now stands. With no report set yet there is nothing to render
        // and the view is just emptied. A handler of RenderingBegin may cancel.
        public void RefreshReport()
        {
            if (string.IsNullOrEmpty(LocalReport.ReportPath) && LocalReport.DataSources.Count == 0)
            {
                m_View.Clear();
                return;
            }

            CancelEventArgs begin = new CancelEventArgs();
            RenderingBegin?.Invoke(this, begin);
            if (begin.Cancel)
            {
                return;
            }

            m_View.Text = string.Join("\r\n", ReportText.Lines(LocalReport).ToArray());
            m_View.Select(0, 0);
            RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs());
        }

        // Removes the shown report; the LocalReport keeps its settings.
        public void Clear()
        {
            m_View.Clear();
        }
    }
}

// Part of the Microsoft.Reporting.WinForms stand-in: the local report (its definition path, data
// sources and parameters) and its rendering. Without a report-definition engine the report is
// rendered as text (see ReportText.cs), in pages of the size the caller asks for:
//   "Image": one stream per page through the caller's callback, each page a placeable Windows
//            metafile holding the page as a picture (see PageImage.cs). The report screen prints
//            these with new Metafile(stream), which libgdiplus can load and draw.
//   "PDF":   a PDF document of the pages (see PdfDocument.cs).
// A report accepts any parameter name; a parameter given twice keeps the later values.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    // The text rendering raises no warnings, so the arrays handed back are always empty.
    public sealed class Warning
    {
    }

    public class LocalReport
    {
        private readonly List<ReportParameter> m_Parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources { get; private set; }

        // Pictures named by file path are allowed in a report; the text rendering shows none.
        public bool EnableExternalImages { get; set; }

        internal IList<ReportParameter> Parameters
        {
            get { return m_Parameters; }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                int index = m_Parameters.FindIndex(p => string.Equals(p.Name, parameter.Name, StringComparison.Ordinal));
                ReportParameter copy = new ReportParameter(parameter.Name);
                foreach (string value in parameter.Values)
                {
                    copy.Values.Add(value);
                }
                if (index < 0)
                {
                    m_Parameters.Add(copy);
                }
                else
                {
                    m_Parameters[index] = copy;
                }
            }
        }

        public ReportParameterInfoCollection GetParameters()
        {
            List<ReportParameterInfo> infos = new List<ReportParameterInfo>();
            foreach (ReportParameter parameter in m_Parameters)
            {
                List<string> values = new List<string>();
                foreach (string value in parameter.Values)
                {
                    values.Add(value);
                }
                infos.Add(new ReportParameterInfo(parameter.Name, values));
            }
            return new ReportParameterInfoCollection(infos);
        }

        // A4 with half-inch margins (sizes in hundredths of an inch).
        public ReportPageSettings GetDefaultPageSettings()
        {
            return new ReportPageSettings(new PaperSize("A4", 827, 1169), new Margins(50, 50, 50, 50));
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Rendering to " + format + " through streams is not available.");
            }

            PageLayout layout = PageLayout.FromDeviceInfo(deviceInfo, GetDefaultPageSettings());
            List<List<string>> pages = layout.Paginate(ReportText.Lines(this));
            for (int i = 0; i < pages.Count; i++)
            {
                byte[] page = PageImage.Metafile(pages[i], layout, i + 1, pages.Count);
                Stream stream = createStream(ReportText.Title(this) + "_" + (i + 1), "wmf", null, "image/x-wmf", false);
                stream.Write(page, 0, page.Length);
            }
            warnings = new Warning[0];
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Rendering to " + format + " is not available.");
            }

            PageLayout layout = PageLayout.FromDeviceInfo(deviceInfo, GetDefaultPageSettings());
            byte[] document = PdfDocument.Write(layout.Paginate(ReportText.Lines(this)), layout);
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return document;
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        internal string Name { get; private set; }

        // A DataTable, or a DataView of one (whose row filter then applies).
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name)
        {
            Name = name;
            Values = new StringCollection();
        }

        public ReportParameter(string name, string value)
            : this(name)
        {
            Values.Add(value);
        }

        internal string Name { get; private set; }

        public StringCollection Values { get; private set; }
    }

    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values)
        {
            Name = name;
            Values = new ReadOnlyCollection<string>(values);
        }

        internal string Name { get; private set; }

        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> infos)
            : base(infos)
        {
        }

        // The parameter of that name, or null when the report has none.
        public ReportParameterInfo this[string name]
        {
            get
            {
                foreach (ReportParameterInfo info in this)
                {
                    if (string.Equals(info.Name, name, StringComparison.Ordinal))
                    {
                        return info;
                    }
                }
                return null;
            }
        }
    }

    public class ReportPageSettings
    {
        internal ReportPageSettings(PaperSize paperSize, Margins margins)
        {
            PaperSize = paperSize;
            Margins = margins;
        }

        public PaperSize PaperSize { get; private set; }

        public Margins Margins { get; private set; }
    }
}

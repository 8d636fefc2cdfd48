// Part of the Microsoft.Reporting.WinForms stand-in: pages of report text as a PDF document, set
// in the PDF standard font Courier (9 point, lines 11 points apart) with WinAnsi encoding.
// Characters that encoding lacks print as "?".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class PdfDocument
    {
        internal static byte[] Write(List<List<string>> pages, PageLayout layout)
        {
            MemoryStream output = new MemoryStream();
            List<long> offsets = new List<long>();
            string pageWidth = Points(layout.Width);
            string pageHeight = Points(layout.Height);

            Append(output, "%PDF-1.4\n");
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++)
            {
                kids.Append(4 + 2 * i).Append(" 0 R ");
            }
            AddObject(output, offsets, "<< /Type /Catalog /Pages 2 0 R >>");
            AddObject(output, offsets, "<< /Type /Pages /Kids [" + kids.ToString().Trim() + "] /Count " + pages.Count + " >>");
            AddObject(output, offsets, "<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");

            for (int i = 0; i < pages.Count; i++)
            {
                StringBuilder content = new StringBuilder();
                content.Append("BT /F1 ").Append(Points(PageLayout.FontSize / 72f)).Append(" Tf ");
                content.Append(Points(PageLayout.LineHeight / 72f)).Append(" TL ");
                content.Append(Points(layout.Left)).Append(' ');
                content.Append(Points(layout.Height - layout.Top - PageLayout.FontSize / 72f)).Append(" Td\n");
                foreach (string line in pages[i])
                {
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                }
                content.Append("ET");

                AddObject(output, offsets, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pageWidth + " " + pageHeight + "]"
                    + " /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                AddObject(output, offsets, "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }

            long crossReference = output.Position;
            StringBuilder table = new StringBuilder();
            table.Append("xref\n0 ").Append(offsets.Count + 1).Append('\n');
            table.Append("0000000000 65535 f \n");
            foreach (long offset in offsets)
            {
                table.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            }
            table.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\n");
            table.Append("startxref\n").Append(crossReference).Append("\n%%EOF\n");
            Append(output, table.ToString());
            return output.ToArray();
        }

        private static void AddObject(MemoryStream output, List<long> offsets, string body)
        {
            offsets.Add(output.Position);
            Append(output, offsets.Count + " 0 obj\n" + body + "\nendobj\n");
        }

        // The document is plain ASCII: other characters are written as octal escapes.
        private static void Append(MemoryStream output, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            output.Write(bytes, 0, bytes.Length);
        }

        private static string Points(float inches)
        {
            return (inches * 72f).ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static string Escape(string line)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in line)
            {
                if (c == '\\' || c == '(' || c == ')')
                {
                    escaped.Append('\\').Append(c);
                }
                else if (c >= ' ' && c <= '~')
                {
                    escaped.Append(c);
                }
                else if (c >= '\u00A0' && c <= '\u00FF')
                {
                    escaped.Append('\\').Append(Convert.ToString((int)c, 8));
                }
                else if (c == '\u20AC')
                {
                    escaped.Append("\\200");
                }
                else
                {
                    escaped.Append('?');
                }
            }
            return escaped.ToString();
        }
    }
}

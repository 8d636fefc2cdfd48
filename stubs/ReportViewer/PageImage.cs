// Part of the Microsoft.Reporting.WinForms stand-in: one page of report text as a placeable
// Windows metafile, the page format the report screen's printing loads with new Metafile(stream).
// The page is drawn with System.Drawing at 150 dots per inch in black and white, and the metafile
// holds it as one picture (a STRETCHDIB record with a run-length encoded 8-bit DIB). libgdiplus
// plays that record, but not text records, and it reads the DIB header out of the DIB's stated
// image size, so the encoded bits are followed by padding as long as the header and colour table.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Reporting.WinForms
{
    internal static class PageImage
    {
        private const int DotsPerInch = 150;
        private const int HeaderAndColours = 40 + 2 * 4;

        internal static byte[] Metafile(List<string> lines, PageLayout layout, int pageNumber, int pageCount)
        {
            int width = (int)Math.Round(layout.Width * DotsPerInch);
            int height = (int)Math.Round(layout.Height * DotsPerInch);
            bool[] black = Draw(lines, layout, width, height);
            byte[] bits = RunLengthEncode(black, width, height);

            MemoryStream dib = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(dib);
            writer.Write(40);                                  // BITMAPINFOHEADER size
            writer.Write(width);
            writer.Write(height);                              // positive: bottom row first
            writer.Write((short)1);                            // planes
            writer.Write((short)8);                            // bits per pixel
            writer.Write(1);                                   // BI_RLE8
            writer.Write(bits.Length + HeaderAndColours);      // encoded bits with their padding
            writer.Write((int)(DotsPerInch / 0.0254));
            writer.Write((int)(DotsPerInch / 0.0254));
            writer.Write(2);                                   // colours used
            writer.Write(2);
            writer.Write(0x00FFFFFF);                          // colour 0: white
            writer.Write(0x00000000);                          // colour 1: black
            writer.Write(bits);
            writer.Write(new byte[HeaderAndColours]);
            writer.Flush();

            return Wmf(dib.ToArray(), width, height);
        }

        private static bool[] Draw(List<string> lines, PageLayout layout, int width, int height)
        {
            bool[] black = new bool[width * height];
            using (Bitmap page = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                page.SetResolution(DotsPerInch, DotsPerInch);
                using (Graphics graphics = Graphics.FromImage(page))
                using (Font font = new Font(FontFamily.GenericMonospace, PageLayout.FontSize, GraphicsUnit.Point))
                {
                    graphics.Clear(Color.White);
                    graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    float x = layout.Left * DotsPerInch;
                    for (int i = 0; i < lines.Count; i++)
                    {
                        float y = layout.Top * DotsPerInch + i * PageLayout.LineHeight * DotsPerInch / 72f;
                        graphics.DrawString(lines[i], font, Brushes.Black, x, y, StringFormat.GenericTypographic);
                    }
                }

                BitmapData data = page.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] row = new int[width];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, width);
                    for (int x = 0; x < width; x++)
                    {
                        Color colour = Color.FromArgb(row[x]);
                        black[y * width + x] = colour.R + colour.G + colour.B < 3 * 128;
                    }
                }
                page.UnlockBits(data);
            }
            return black;
        }

        // RLE8 as in a DIB: runs of (count, colour index) per row, bottom row first, each row
        // closed by 0,0 and the picture by 0,1.
        private static byte[] RunLengthEncode(bool[] black, int width, int height)
        {
            MemoryStream bits = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                int x = 0;
                while (x < width)
                {
                    bool value = black[y * width + x];
                    int count = 1;
                    while (x + count < width && count < 255 && black[y * width + x + count] == value)
                    {
                        count++;
                    }
                    bits.WriteByte((byte)count);
                    bits.WriteByte((byte)(value ? 1 : 0));
                    x += count;
                }
                bits.WriteByte(0);
                bits.WriteByte(0);
            }
            bits.WriteByte(0);
            bits.WriteByte(1);
            return bits.ToArray();
        }

        // Placeable header, metafile header, then SETMAPMODE (anisotropic), SETWINDOWORG and
        // SETWINDOWEXT so that one unit is one dot, the STRETCHDIB record and the end record.
        private static byte[] Wmf(byte[] dib, int width, int height)
        {
            MemoryStream records = new MemoryStream();
            BinaryWriter record = new BinaryWriter(records);
            record.Write(4); record.Write((short)0x0103); record.Write((short)8);
            record.Write(5); record.Write((short)0x020B); record.Write((short)0); record.Write((short)0);
            record.Write(5); record.Write((short)0x020C); record.Write((short)height); record.Write((short)width);

            int padded = dib.Length + dib.Length % 2;
            int stretchWords = (4 + 2 + 4 + 2 + 8 * 2 + padded) / 2;
            record.Write(stretchWords);
            record.Write((short)0x0F43);
            record.Write(0x00CC0020);                          // SRCCOPY
            record.Write((short)0);                            // DIB_RGB_COLORS
            record.Write((short)height); record.Write((short)width); record.Write((short)0); record.Write((short)0);
            record.Write((short)height); record.Write((short)width); record.Write((short)0); record.Write((short)0);
            record.Write(dib);
            if (dib.Length % 2 == 1)
            {
                record.Write((byte)0);
            }
            record.Write(3); record.Write((short)0);
            record.Flush();
            byte[] body = records.ToArray();

            MemoryStream file = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(file);
            ushort[] placeable = { 0xCDD7, 0x9AC6, 0, 0, 0, (ushort)width, (ushort)height, DotsPerInch, 0, 0 };
            ushort checksum = 0;
            foreach (ushort word in placeable)
            {
                writer.Write(word);
                checksum ^= word;
            }
            writer.Write(checksum);

            writer.Write((short)1);                            // in memory
            writer.Write((short)9);                            // header size in words
            writer.Write((short)0x0300);
            writer.Write(9 + body.Length / 2);                 // file size in words
            writer.Write((short)0);                            // no objects
            writer.Write(stretchWords);                        // largest record
            writer.Write((short)0);
            writer.Write(body);
            writer.Flush();
            return file.ToArray();
        }
    }
}

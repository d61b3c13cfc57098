// Stand-in for the FastReport library (not served as a package): writes the report's content as a PDF
// of A4 pages in the Courier font (one of the fonts every PDF reader has), fixed-width so columns line up.
// Characters outside Latin-1 are written as '?'.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FastReport.Engine;

namespace FastReport.Export.Pdf
{
    public class PDFExport : IReportExport
    {
        string IReportExport.Title { get { return "Adobe Acrobat (PDF)"; } }
        string IReportExport.Filter { get { return "PDF file (*.pdf)|*.pdf"; } }

        public void Export(Report report, string fileName)
        {
            const float pageWidth = 595, pageHeight = 842, margin = 36;
            List<string> lines = PlainText.ToLines(ReportExports.Content(report));
            // Courier glyphs are 0.6 of the font size wide: the font shrinks (to 5 pt at least) so the widest line fits.
            int widest = lines.Count == 0 ? 1 : Math.Max(1, lines.Max(l => l.Length));
            float fontSize = Math.Max(5f, Math.Min(9f, (pageWidth - 2 * margin) / (widest * 0.6f)));
            float leading = fontSize * 1.2f;
            int linesPerPage = Math.Max(1, (int)((pageHeight - 2 * margin) / leading));

            List<byte[]> objects = new List<byte[]>();
            int pageCount = Math.Max(1, (lines.Count + linesPerPage - 1) / linesPerPage);
            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content for every page.
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pageCount; p++)
                kids.Append(4 + p * 2).Append(" 0 R ");
            objects.Add(Ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Ascii("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>"));
            objects.Add(Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>"));
            for (int p = 0; p < pageCount; p++)
            {
                MemoryStream content = new MemoryStream();
                Write(content, Ascii(string.Format(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} TL {2:0.##} {3:0.##} Td\n", fontSize, leading, margin, pageHeight - margin - fontSize)));
                foreach (string line in lines.Skip(p * linesPerPage).Take(linesPerPage))
                {
                    Write(content, Ascii("("));
                    Write(content, PdfText(line));
                    Write(content, Ascii(") Tj T*\n"));
                }
                Write(content, Ascii("ET\n"));
                byte[] stream = content.ToArray();
                objects.Add(Ascii(string.Format(CultureInfo.InvariantCulture,
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
                    pageWidth, pageHeight, 5 + p * 2)));
                MemoryStream streamObject = new MemoryStream();
                Write(streamObject, Ascii("<< /Length " + stream.Length + " >>\nstream\n"));
                Write(streamObject, stream);
                Write(streamObject, Ascii("\nendstream"));
                objects.Add(streamObject.ToArray());
            }

            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Write(file, Ascii("%PDF-1.4\n"));
                List<long> offsets = new List<long>();
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(file.Position);
                    Write(file, Ascii((i + 1) + " 0 obj\n"));
                    Write(file, objects[i]);
                    Write(file, Ascii("\nendobj\n"));
                }
                long xref = file.Position;
                StringBuilder table = new StringBuilder();
                table.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    table.Append(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
                table.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Write(file, Ascii(table.ToString()));
            }
        }

        private static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        /// <summary>The line as Latin-1 bytes with the PDF string escapes.</summary>
        private static byte[] PdfText(string line)
        {
            List<byte> bytes = new List<byte>();
            foreach (char c in line)
            {
                if (c == '(' || c == ')' || c == '\\')
                    bytes.Add((byte)'\\');
                bytes.Add(c < 256 && c >= 32 ? (byte)c : (byte)'?');
            }
            return bytes.ToArray();
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

// Stands in for the maker's PDF writer library as 012 Reports (ReportBuilder, ReportObjects) calls it:
// pages of text, lines and grey boxes in points with y counted from the page bottom, saved as a PDF
// that uses the standard Helvetica fonts (font 3 regular, 4 bold).
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace PDF
{
    public class PDFHeader
    {
        public List<PDFPage> Pages { get; } = new List<PDFPage>();

        /// <summary>The document to save; the header is the document.</summary>
        public PDFHeader Document { get { return this; } }

        public void Save(string fileName)
        {
            Encoding latin1 = Encoding.GetEncoding(1252);
            List<long> offsets = new List<long>();
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                void Write(string s) { byte[] b = latin1.GetBytes(s); fs.Write(b, 0, b.Length); }
                void Obj(int n, string body) { offsets.Add(fs.Position); Write(n + " 0 obj\n" + body + "\nendobj\n"); }

                Write("%PDF-1.4\n");
                int pageCount = Pages.Count;
                StringBuilder kids = new StringBuilder();
                for (int i = 0; i < pageCount; i++) kids.Append(5 + 2 * i).Append(" 0 R ");
                Obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
                Obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>");
                Obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
                Obj(4, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>");
                for (int i = 0; i < pageCount; i++)
                {
                    PDFPage p = Pages[i];
                    string content = p.Content.ToString();
                    Obj(5 + 2 * i, string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F3 3 0 R /F4 4 0 R >> >> /Contents {2} 0 R >>", p.Width, p.Height, 6 + 2 * i));
                    Obj(6 + 2 * i, "<< /Length " + latin1.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
                }
                long xref = fs.Position;
                StringBuilder x = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets) x.Append(o.ToString("D10")).Append(" 00000 n \n");
                x.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Write(x.ToString());
            }
        }
    }

    public class PDFPage
    {
        internal readonly StringBuilder Content = new StringBuilder();
        public int Width { get; }
        public int Height { get; }

        public PDFPage(PDFHeader header, int width, int height)
        {
            Width = width;
            Height = height;
            header.Pages.Add(this);
        }

        static string N(double v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

        public void AddText(int fontSize, int font, int x, int y, string text)
        {
            string escaped = (text ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", "").Replace("\n", " ");
            Content.AppendFormat("BT /F{0} {1} Tf {2} {3} Td ({4}) Tj ET\n", font == 4 ? 4 : 3, fontSize, x, y, escaped);
        }

        public void DrawLine(int x1, int y1, int x2, int y2, Color color)
        {
            Content.AppendFormat("{0} {1} {2} RG {3} {4} m {5} {6} l S\n", N(color.R / 255.0), N(color.G / 255.0), N(color.B / 255.0), x1, y1, x2, y2);
        }

        /// <summary>A grey box with its top left corner at x, y; dark selects the darker grey.</summary>
        public void FillGrayRectangle(int x, int y, int width, int height, bool dark)
        {
            Content.AppendFormat("{0} g {1} {2} {3} {4} re f 0 g\n", dark ? "0.75" : "0.9", x, y - height, width, height);
        }

        static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        /// <summary>Size in points of the text in a Helvetica-like sans serif font.</summary>
        public SizeF TextSize(int fontSize, int font, string text)
        {
            using (Font f = new Font(FontFamily.GenericSansSerif, fontSize, font == 4 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point))
            {
                lock (measure)
                {
                    measure.PageUnit = GraphicsUnit.Point;
                    return measure.MeasureString(text ?? string.Empty, f, PointF.Empty, StringFormat.GenericTypographic);
                }
            }
        }
    }
}

// Stands in for the maker's PDF writer library as MixLogic's Reports (ReportBuilder, ReportObjects) calls it:
// pages of text, lines and grey boxes in points with y counted from the page bottom (font 3 regular,
// 4 bold), drawn and saved with PDFsharp in DejaVu Sans, read from the system's font files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace PDF
{
    public class PDFHeader
    {
        static PDFHeader() { if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new SansFontResolver(); }

        public List<PDFPage> Pages { get; } = new List<PDFPage>();

        /// <summary>The document to save; the header is the document.</summary>
        public PDFHeader Document { get { return this; } }

        public void Save(string fileName)
        {
            using (PdfDocument document = new PdfDocument())
            {
                foreach (PDFPage p in Pages)
                {
                    PdfPage page = document.AddPage();
                    page.Width = XUnit.FromPoint(p.Width);
                    page.Height = XUnit.FromPoint(p.Height);
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                        foreach (Action<XGraphics> draw in p.Drawing) draw(g);
                }
                document.Save(fileName);
            }
        }
    }

    public class PDFPage
    {
        internal readonly List<Action<XGraphics>> Drawing = new List<Action<XGraphics>>();
        public int Width { get; }
        public int Height { get; }

        public PDFPage(PDFHeader header, int width, int height)
        {
            Width = width;
            Height = height;
            header.Pages.Add(this);
        }

        static XFont Font(int fontSize, int font) { return new XFont(SansFontResolver.Family, fontSize, font == 4 ? XFontStyleEx.Bold : XFontStyleEx.Regular); }

        public void AddText(int fontSize, int font, int x, int y, string text)
        {
            XFont f = Font(fontSize, font);
            Drawing.Add(g => g.DrawString(text ?? string.Empty, f, XBrushes.Black, x, Height - y, XStringFormats.BaseLineLeft));
        }

        public void DrawLine(int x1, int y1, int x2, int y2, Color color)
        {
            XPen pen = new XPen(XColor.FromArgb(color.A, color.R, color.G, color.B), 1);
            Drawing.Add(g => g.DrawLine(pen, x1, Height - y1, x2, Height - y2));
        }

        /// <summary>A grey box with its top left corner at x, y; dark selects the darker grey.</summary>
        public void FillGrayRectangle(int x, int y, int width, int height, bool dark)
        {
            XBrush brush = new XSolidBrush(dark ? XColor.FromGrayScale(0.75) : XColor.FromGrayScale(0.9));
            Drawing.Add(g => g.DrawRectangle(brush, x, Height - y, width, height));
        }

        static readonly XGraphics measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);

        /// <summary>Size in points of the text in the report font.</summary>
        public SizeF TextSize(int fontSize, int font, string text)
        {
            lock (measure)
            {
                XSize size = measure.MeasureString(text ?? string.Empty, Font(fontSize, font));
                return new SizeF((float)size.Width, (float)size.Height);
            }
        }
    }

    /// <summary>
    /// Gives PDFsharp the system's font file named by the family asked for (DejaVu Sans, DejaVuSans-Bold.ttf).
    /// PDFsharp holds one resolver a process, and the report viewer stand-in's resolves the same way, so
    /// whichever is set first serves both.
    /// </summary>
    class SansFontResolver : IFontResolver
    {
        internal const string Family = "DejaVu Sans";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(familyName.Replace(" ", "") + (isBold ? "-Bold" : ""));
        }

        public byte[] GetFont(string faceName)
        {
            string file = new[] { "/usr/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) }.Where(Directory.Exists)
                .SelectMany(f => Directory.EnumerateFiles(f, faceName + ".ttf", SearchOption.AllDirectories)).FirstOrDefault();
            if (file == null) throw new FileNotFoundException("No font file " + faceName + ".ttf (install fonts-dejavu-core)");
            return File.ReadAllBytes(file);
        }
    }
}

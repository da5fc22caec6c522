// Stands in for the report viewer control and its local report renderer. The report layouts
// (.rdlc) are not in the project, so a report is laid out plainly as pages: its parameters, then
// each data source's table in columns; the viewer shows the pages and Render("PDF") draws them
// into a PDF (PDFsharp) for export and e-mail.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WinForms
{
    public enum ZoomMode { Percent, PageWidth, FullPage }
    public enum DisplayMode { Normal, PrintLayout }
    public enum ProcessingMode { Local, Remote }
    public enum PageCountMode { Estimate, Actual }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; }
        public string Value { get; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class RenderingExtension
    {
        public RenderingExtension(string name) { Name = name; }
        public string Name { get; }
    }

    public class ReportExportEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ReportExportEventArgs(RenderingExtension extension) { Extension = extension; }
        public RenderingExtension Extension { get; }
    }

    public delegate void ExportEventHandler(object sender, ReportExportEventArgs e);

    public class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public abstract class Report
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (ReportParameter p in values)
            {
                parameters.RemoveAll(q => q.Name == p.Name);
                parameters.Add(p);
            }
        }

        public void SetParameters(ReportParameter value) { SetParameters(new[] { value }); }

        internal IEnumerable<ReportParameter> Parameters { get { return parameters; } }
        internal abstract IEnumerable<DataTable> Tables { get; }
        internal abstract string Title { get; }
        internal bool Landscape { get; set; }

        /// <summary>
        /// The report laid out as pages of text lines: the title and parameters open the first
        /// page; each table follows with its columns padded to their widest value, and its header
        /// row repeated at the top of every page it runs onto.
        /// </summary>
        internal List<List<string>> Pages()
        {
            int perPage = Landscape ? 48 : 68;
            List<List<string>> pages = new List<List<string>> { new List<string> { Title } };
            pages[0].AddRange(parameters.Select(p => p.Name + ": " + p.Value));
            foreach (DataTable t in Tables)
            {
                List<DataColumn> columns = t.Columns.Cast<DataColumn>().ToList();
                List<string[]> rows = t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                    .Select(r => columns.Select(c => Convert.ToString(r[c], CultureInfo.CurrentCulture)).ToArray()).ToList();
                // A column named "...Total" is summed into a closing Total row, as a report's footer does.
                if (columns.Any(IsTotal))
                    rows.Add(columns.Select((c, i) => IsTotal(c) ? Convert.ToString(t.Compute("Sum([" + c.ColumnName + "])", string.Empty), CultureInfo.CurrentCulture)
                                                    : i == 0 ? "Total" : string.Empty).ToArray());
                int[] widths = columns.Select((c, i) => Math.Max(c.ColumnName.Length, rows.Select(r => r[i].Length).DefaultIfEmpty(0).Max())).ToArray();
                Func<string[], string> line = cells => string.Join("  ", cells.Select((v, i) => v.PadRight(widths[i]))).TrimEnd();
                string header = line(columns.Select(c => c.ColumnName).ToArray());
                pages.Last().AddRange(new[] { string.Empty, header });
                foreach (string[] r in rows)
                {
                    if (pages.Last().Count >= perPage)
                        pages.Add(new List<string> { header });
                    pages.Last().Add(line(r));
                }
            }
            return pages;
        }

        static bool IsTotal(DataColumn c)
        {
            return c.ColumnName.EndsWith("Total", StringComparison.OrdinalIgnoreCase) && c.DataType == typeof(decimal);
        }

        /// <summary>
        /// The pages as lines, each page closed by its "Page n of m" line.
        /// </summary>
        internal List<string> Lines()
        {
            List<List<string>> pages = Pages();
            return pages.SelectMany((p, i) => p.Concat(new[] { string.Empty, "Page " + (i + 1) + " of " + pages.Count, string.Empty })).ToList();
        }

        /// <summary>
        /// "PDF" gives the pages as a PDF document; any other format gives the lines as text.
        /// </summary>
        public byte[] Render(string format)
        {
            if (string.Compare(format, "PDF", true) != 0)
                return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, Lines()));
            MonoFont.Register();
            List<List<string>> pages = Pages();
            using (PdfDocument document = new PdfDocument())
            {
                for (int n = 0; n < pages.Count; n++)
                {
                    PdfPage page = document.AddPage();
                    page.Orientation = Landscape ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait;
                    List<string> lines = pages[n].Concat(new[] { string.Empty, "Page " + (n + 1) + " of " + pages.Count }).ToList();
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    {
                        // The font shrinks until the widest line fits the page.
                        double size = 9;
                        XFont font = new XFont(MonoFont.Family, size);
                        double widest = lines.Max(l => g.MeasureString(l.Length == 0 ? " " : l, font).Width);
                        double room = page.Width.Point - 60;
                        if (widest > room)
                            font = new XFont(MonoFont.Family, Math.Max(3, size * room / widest));
                        double height = font.GetHeight() * 1.1;
                        for (int i = 0; i < lines.Count; i++)
                            g.DrawString(lines[i], font, XBrushes.Black, 30, 40 + i * height);
                    }
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    document.Save(stream, false);
                    return stream.ToArray();
                }
            }
        }
    }

    /// <summary>
    /// The one font the PDFs use, DejaVu Sans Mono, read from the system's font file named by the family
    /// asked for (DejaVuSansMono.ttf). PDFsharp holds one resolver a process, and the PDF stand-in's
    /// resolves the same way, so whichever is set first serves both.
    /// </summary>
    internal class MonoFont : IFontResolver
    {
        internal const string Family = "DejaVu Sans Mono";
        static bool registered;

        internal static void Register()
        {
            if (registered) return;
            registered = true;
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new MonoFont();
        }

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

    public class LocalReport : Report
    {
        public string ReportEmbeddedResource { get; set; }
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        internal override string Title { get { return ReportEmbeddedResource ?? string.Empty; } }

        internal override IEnumerable<DataTable> Tables
        {
            get
            {
                foreach (ReportDataSource s in DataSources)
                {
                    DataTable t = s.Value as DataTable;
                    if (t == null && s.Value is DataSet)
                        t = ((DataSet)s.Value).Tables.Count > 0 ? ((DataSet)s.Value).Tables[0] : null;
                    if (t != null)
                        yield return t;
                }
            }
        }
    }

    /// <summary>
    /// Shows the local report's pages in a read-only text box; its export button raises
    /// ReportExport for PDF.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly TextBox view = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f) };
        private readonly PageSettings pageSettings = new PageSettings();

        private readonly Button export = new Button { Dock = DockStyle.Top, Text = "Export PDF", Visible = false };

        public ReportViewer()
        {
            Controls.Add(view);
            Controls.Add(export);
            export.Click += (s, e) => ReportExport?.Invoke(this, new ReportExportEventArgs(new RenderingExtension("PDF")));
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public bool ShowExportButton { get { return export.Visible; } set { export.Visible = value; } }
        public ProcessingMode ProcessingMode { get; set; }
        public PageCountMode PageCountMode { get; set; }
        public event ExportEventHandler ReportExport;

        public void SetDisplayMode(DisplayMode mode) { }

        /// <summary>
        /// The report is laid out when the viewer is first shown, as the viewer does.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshReport();
        }

        public PageSettings GetPageSettings() { return pageSettings; }
        public void SetPageSettings(PageSettings settings) { pageSettings.Landscape = settings.Landscape; }

        public void RefreshReport()
        {
            LocalReport.Landscape = pageSettings.Landscape;
            view.Lines = LocalReport.Lines().ToArray();
            view.Select(0, 0);
        }

    }
}

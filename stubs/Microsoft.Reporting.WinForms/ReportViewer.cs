// Stands in for the report viewer control and its local report renderer. The report layouts
// (.rdlc) are not in the project, so a report is drawn plainly: its parameters, then each data
// source's table, shown in a grid and rendered as a text-only PDF.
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

        /// <summary>
        /// The report as lines of text: title, parameters, then each table with a header row.
        /// </summary>
        internal List<string> Lines()
        {
            List<string> lines = new List<string> { Title };
            lines.AddRange(parameters.Select(p => p.Name + ": " + p.Value));
            foreach (DataTable t in Tables)
            {
                lines.Add(string.Empty);
                lines.Add(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in t.Rows)
                    if (r.RowState != DataRowState.Deleted)
                        lines.Add(string.Join(" | ", r.ItemArray.Select(v => Convert.ToString(v, CultureInfo.CurrentCulture))));
            }
            return lines;
        }

        /// <summary>
        /// "PDF" gives a PDF of the report's lines; any other format gives the lines as text.
        /// </summary>
        public byte[] Render(string format)
        {
            List<string> lines = Lines();
            if (string.Compare(format, "PDF", true) != 0)
                return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, lines));
            return Pdf(lines);
        }

        private static byte[] Pdf(List<string> lines)
        {
            const int perPage = 60;
            List<string> objects = new List<string>();
            int pages = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            // 1 catalog, 2 pages, 3 font, then a page and its content for each page.
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(i => (4 + 2 * i) + " 0 R")) + "] /Count " + pages + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            for (int p = 0; p < pages; p++)
            {
                StringBuilder content = new StringBuilder("BT /F1 8 Tf 30 810 Td 11 TL\n");
                foreach (string line in lines.Skip(p * perPage).Take(perPage))
                    content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int o in offsets)
                pdf.Append(o.ToString("D10") + " 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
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
    /// Shows the local report's lines in a read-only text box; its export button raises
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

        public PageSettings GetPageSettings() { return pageSettings; }

        public void RefreshReport()
        {
            view.Lines = LocalReport.Lines().ToArray();
        }

    }
}

/*
 * Shows a grid of barcode rows and, when OK is pressed, prints the checked rows whose barcode the
 * label's ValidateBarcode accepts, stacking labels down each page, with a shared row index
 * carrying progress from one page to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace InventoryManagement
{
    /// <summary>
    /// Lists barcode labels to print; the checked rows with a numeric barcode are printed as
    /// I2of5 labels, one per row.
    /// </summary>
    public class frmPrintBarcodes : frmDialog
    {
        /// <summary>
        /// Callers fill this table before the dialog is shown; the grid binds to it directly.
        /// </summary>
        public readonly dsPrintBarcodes.BarcodeInfoDataTable dt = new dsPrintBarcodes().BarcodeInfo;

        public frmPrintBarcodes() : base("frmPrintBarcodes")
        {
            ClientSize = new Size(640, 420);
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = dt, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            pnlInputs.Controls.Add(grid);
            pnlInputs.FlowDirection = FlowDirection.LeftToRight;
            grid.Size = new Size(610, 330);
            btnOK.Text = (string)(trx)"Print";
            btnOK.Click += (s, e) => Print();
        }

        private void Print()
        {
            // Shared by every PrintPage call, so each page resumes at the first row the previous
            // page did not reach.
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += (s, e) =>
                {
                    BarcodeInter2of5 label = new BarcodeInter2of5();
                    float y = 0.5f;
                    // PageBounds is in hundredths of an inch, so dividing by 100 compares in
                    // inches; labels start half an inch down.
                    while (next < dt.Count && y + label.Height < e.PageBounds.Height / 100f)
                    {
                        // The index advances before the skip check, so skipped rows are consumed
                        // too.
                        dsPrintBarcodes.BarcodeInfoRow row = dt[next++];
                        if (!row.IsChecked || !label.ValidateBarcode(row.Barcode))
                            continue;
                        label.Barcode = row.Barcode;
                        label.Description = row.PartNumber;
                        label.AdditionalDescription = row.Description;
                        label.ShowAdditionalDescription = row.ShowDescription;
                        label.DrawBarcode(e.Graphics, new PointF(0.5f, y));
                        y += label.Height + 0.2f;
                    }
                    // Another page is requested while unread rows remain.
                    e.HasMorePages = next < dt.Count;
                };
                using (PrintDialog dialog = new PrintDialog { Document = document })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        document.Print();
            }
        }
    }
}

using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace InventoryManagement
{
    /// <summary>
    /// The small dialogs' frame: inputs stacked above OK and Cancel, titled from FormTitles.
    /// </summary>
    public class frmDialog : Form
    {
        protected readonly FlowLayoutPanel pnlInputs = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(10) };
        protected readonly Button btnOK = new Button { Text = (string)(trx)"OK", DialogResult = DialogResult.OK };
        protected readonly Button btnCancel = new Button { Text = (string)(trx)"Cancel", DialogResult = DialogResult.Cancel };

        public frmDialog(string name)
        {
            Text = FormTitlesDescriptions.GetTitle(name) ?? name;
            ClientSize = new Size(360, 220);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            Controls.Add(pnlInputs);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // OK checks the Required and MustBeNumeric fields as the inventory screens do; a failed
            // check cancels the closing (Mono closes the form as OK's result is set), so the dialog
            // stays open with what was typed.
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    using (FieldCheck check = new FieldCheck { StartPosition = FormStartPosition.Manual, Bounds = Bounds })
                        e.Cancel = !check.Check(pnlInputs);
            };
        }

        /// <summary>
        /// BaseScreen's check of the fields and its messages, placed over the dialog so that the
        /// messages show over it.
        /// </summary>
        class FieldCheck : frmBaseScreen
        {
            public bool Check(Control inputs) { return CheckDataIsValid(inputs); }
        }

        protected T Add<T>(T control, string caption = null) where T : Control
        {
            if (caption != null)
                control.Text = caption;
            control.Width = 320;
            pnlInputs.Controls.Add(control);
            return control;
        }
    }

    /// <summary>
    /// Asks for one quantity.
    /// </summary>
    public class frmEnterQuantity : frmDialog
    {
        private readonly TELDENO.ucLbl uiQuantity;

        public frmEnterQuantity() : base("frmEnterQuantity")
        {
            uiQuantity = Add(new TELDENO.ucLbl { Caption = (string)(trx)"Quantity", MustBeNumeric = true, DecimalPlaces = 2 });
        }

        public decimal Quantity { get { return uiQuantity.DecimalValue; } set { uiQuantity.DecimalValue = value; } }
    }

    /// <summary>
    /// Asks for the vendor's invoice number of a receipt.
    /// </summary>
    public class frmEnterInvoiceNumber : frmDialog
    {
        public readonly TELDENO.ucLbl uiInvoiceNumber;

        public frmEnterInvoiceNumber() : base("frmEnterInvoiceNumber")
        {
            uiInvoiceNumber = Add(new TELDENO.ucLbl { Caption = (string)(trx)"Invoice Number", Required = true });
        }
    }

    /// <summary>
    /// Asks for a purchase order number, or hands out the company's next one.
    /// </summary>
    public class frmEnterPurchaseOrderNumber : frmDialog
    {
        private readonly TELDENO.ucLbl uiPurchaseOrderNumber;

        public frmEnterPurchaseOrderNumber() : base("frmEnterPurchaseOrderNumber")
        {
            uiPurchaseOrderNumber = Add(new TELDENO.ucLbl { Caption = (string)(trx)"Purchase Order Number", Required = true });
            Add(new Button(), (string)(trx)"Next Number").Click += (s, e) =>
            {
                PurchaseOrderNumber = new CompanySettings(Session.LoginCompany).GetNextPurchaseOrderNumber();
                PurchaseOrderNumberWasGenerated = true;
            };
        }

        public string PurchaseOrderNumber { get { return uiPurchaseOrderNumber.TextValue; } set { uiPurchaseOrderNumber.TextValue = value; } }
        public bool PurchaseOrderNumberWasGenerated { get; set; }
    }

    /// <summary>
    /// Asks how a purchase order is sent.
    /// </summary>
    public class frmSubmitPurchaseOrder : frmDialog
    {
        private readonly TELDENO.ucDdl uiMethod;

        public frmSubmitPurchaseOrder() : base("frmSubmitPurchaseOrder")
        {
            uiMethod = Add(new TELDENO.ucDdl { Caption = (string)(trx)"Purchase Order Method", DropDownStyle = ComboBoxStyle.DropDownList });
            uiMethod.Items.AddRange(new object[] { GlobalStrings.PurchaseOrderMethod_Email, GlobalStrings.PurchaseOrderMethod_Print, GlobalStrings.PurchaseOrderMethod_SubmitToPerfection, GlobalStrings.PurchaseOrderMethod_NoAction });
        }

        public string PurchaseOrderMethod { get { return uiMethod.SelectedItem; } set { uiMethod.SelectedItem = value; } }
    }

    /// <summary>
    /// Asks for the e-mail addresses (separated by commas or semicolons) to send to.
    /// </summary>
    public class frmEmailPurchaseOrder : frmDialog
    {
        private readonly TELDENO.ucLbl uiEmailAddresses;

        public frmEmailPurchaseOrder() : base("frmEmailPurchaseOrder")
        {
            uiEmailAddresses = Add(new TELDENO.ucLbl { Caption = (string)(trx)"Email Addresses", Required = true });
        }

        public frmEmailPurchaseOrder(string subject, string message) : this()
        {
            Add(new Label { Height = 100 }, subject + "\r\n\r\n" + message);
        }

        public System.Collections.Generic.List<string> EmailAddresses
        {
            get
            {
                System.Collections.Generic.List<string> addresses = new System.Collections.Generic.List<string>();
                foreach (string a in uiEmailAddresses.TextValue.Split(new[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                    if (a.Trim().Length > 0)
                        addresses.Add(a.Trim());
                return addresses;
            }
        }
    }

    /// <summary>
    /// Lists the scanned barcodes no product matched.
    /// </summary>
    public class frmCannotMatchBarcode : frmDialog
    {
        private readonly ListBox lbBarcodes;

        public frmCannotMatchBarcode() : base("frmCannotMatchBarcode")
        {
            Add(new Label(), (string)(trx)"These barcodes did not match any product:");
            lbBarcodes = Add(new ListBox { Height = 110 });
            btnCancel.Visible = false;
        }

        public System.Collections.Generic.List<string> UnmatchedBarcodes { set { lbBarcodes.Items.Clear(); lbBarcodes.Items.AddRange(value.ToArray()); } }
    }

    /// <summary>
    /// Picks one of the company's selected vendors.
    /// </summary>
    public class frmChangeVendor : frmDialog
    {
        private readonly TELDENO.ucDdl uiVendor;
        private readonly System.Collections.Generic.List<InventoryData.Manager.tblVendor> vendors;

        public frmChangeVendor() : base("frmChangeVendor")
        {
            uiVendor = Add(new TELDENO.ucDdl { Caption = (string)(trx)"Vendor", DropDownStyle = ComboBoxStyle.DropDownList });
            vendors = Session.CompanyData.ListOfSelectedVendors();
            foreach (InventoryData.Manager.tblVendor v in vendors)
                uiVendor.Items.Add(v.fVendorName);
        }

        public int SelectedVendorId { get { return vendors[uiVendor.SelectedIndex].VendorId.Value; } }
        public string SelectedVendor { get { return uiVendor.SelectedItem; } }
    }
}

namespace InventoryManagement
{
    /// <summary>
    /// Edits how cost and price are calculated: each method with its percentage, or the own
    /// cost and price for the fixed methods.
    /// </summary>
    public class frmEditCostPriceCalculation : frmDialog
    {
        private readonly TELDENO.ucDdl uiCostMethod, uiPriceMethod;
        private readonly TELDENO.ucLbl uiCostFactor, uiPriceFactor, uiMyCost, uiMyPrice;

        public frmEditCostPriceCalculation() : base("frmEditCostPriceCalculation")
        {
            ClientSize = new System.Drawing.Size(360, 360);
            uiCostMethod = Add(new TELDENO.ucDdl { Caption = (string)(trx)"Cost Calculation", DropDownStyle = ComboBoxStyle.DropDownList });
            uiCostMethod.Items.AddRange(PriceCalculation.GetUICostSelections.ToArray());
            uiCostFactor = Add(new TELDENO.ucLbl { Caption = (string)(trx)"Cost Percentage", MustBeNumeric = true, DecimalPlaces = 2 });
            uiMyCost = Add(new TELDENO.ucLbl { Caption = (string)(trx)"My Cost", MustBeNumeric = true, DecimalPlaces = 2 });
            uiPriceMethod = Add(new TELDENO.ucDdl { Caption = (string)(trx)"Price Calculation", DropDownStyle = ComboBoxStyle.DropDownList });
            uiPriceMethod.Items.AddRange(PriceCalculation.GetUIPriceSelections.ToArray());
            uiPriceFactor = Add(new TELDENO.ucLbl { Caption = (string)(trx)"Price Percentage", MustBeNumeric = true, DecimalPlaces = 2 });
            uiMyPrice = Add(new TELDENO.ucLbl { Caption = (string)(trx)"My Price", MustBeNumeric = true, DecimalPlaces = 2 });
        }

        public decimal fNumberOfSellUnitsPerPurchaseUnit { get; set; }
        public decimal fReferenceCost { get; set; }
        public decimal fReferencePrice { get; set; }

        /// <summary>
        /// Several items are edited at once, so no single own cost or price is shown.
        /// </summary>
        public bool MultipleEdit { set { uiMyCost.Visible = uiMyPrice.Visible = !value; } }

        public decimal fMyCost { get { return uiMyCost.DecimalValue; } set { uiMyCost.DecimalValue = value; } }
        public decimal fMyPrice { get { return uiMyPrice.DecimalValue; } set { uiMyPrice.DecimalValue = value; } }

        public string fCostCalculationMethod
        {
            get { return PriceCalculation.GetOpCodeFromUIText(uiCostMethod.SelectedItem, uiCostFactor.PercentageValue); }
            set { uiCostMethod.SelectedItem = PriceCalculation.GetUIText(value); uiCostFactor.PercentageValue = PriceCalculation.GetCostPricePercentage(value); }
        }

        public string fPriceCalculationMethod
        {
            get { return PriceCalculation.GetOpCodeFromUIText(uiPriceMethod.SelectedItem, uiPriceFactor.PercentageValue); }
            set { uiPriceMethod.SelectedItem = PriceCalculation.GetUIText(value); uiPriceFactor.PercentageValue = PriceCalculation.GetCostPricePercentage(value); }
        }
    }

    /// <summary>
    /// Shows a purchase order or invoice report; its export saves the PDF under the export name
    /// and the order or invoice number.
    /// </summary>
    public class frmPOReportViewer : Form
    {
        public readonly Microsoft.Reporting.WinForms.ReportViewer reportViewer = new Microsoft.Reporting.WinForms.ReportViewer { Dock = DockStyle.Fill, ShowExportButton = true };

        public frmPOReportViewer()
        {
            Text = FormTitlesDescriptions.GetTitle("frmReportViewer");
            ClientSize = new System.Drawing.Size(800, 600);
            Controls.Add(reportViewer);
            reportViewer.ReportExport += (s, e) =>
            {
                using (SaveFileDialog dialog = new SaveFileDialog { FileName = string.Format("{0} {1}.pdf", ExportFileBaseName, PurchaseOrderNumber ?? InvoiceNumber), Filter = "PDF|*.pdf" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        System.IO.File.WriteAllBytes(dialog.FileName, reportViewer.LocalReport.Render(e.Extension.Name));
            };
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            reportViewer.RefreshReport();
        }

        public string PurchaseOrderNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string ExportFileBaseName { get; set; }
    }

    /// <summary>
    /// Picks what a new audit counts: brands (at least one), vendors (none means all) and which
    /// quantities on hand ("pos", "neg", "0").
    /// </summary>
    public class frmSelectBrandForAudit : frmDialog
    {
        private readonly CheckedListBox clbBrands, clbVendors, clbQOH;

        public frmSelectBrandForAudit() : base("frmSelectBrandForAudit")
        {
            ClientSize = new System.Drawing.Size(360, 480);
            Add(new Label(), (string)(trx)"Brands");
            clbBrands = Add(new CheckedListBox { Height = 140, CheckOnClick = true });
            foreach (InventoryData.Manager.tblBrand b in Session.AccountData.ListOfBrands(null))
                clbBrands.Items.Add(b.fBrandDescription);
            Add(new Label(), (string)(trx)"Vendors");
            clbVendors = Add(new CheckedListBox { Height = 100, CheckOnClick = true });
            foreach (InventoryData.Manager.tblVendor v in Session.CompanyData.ListOfSelectedVendors())
                clbVendors.Items.Add(v.fVendorName);
            Add(new Label(), (string)(trx)"Quantity On Hand");
            clbQOH = Add(new CheckedListBox { Height = 60, CheckOnClick = true });
            clbQOH.Items.AddRange(new object[] { (string)(trx)"Positive", (string)(trx)"Negative", (string)(trx)"Zero" });
            for (int i = 0; i < clbQOH.Items.Count; i++)
                clbQOH.SetItemChecked(i, true);
            // Mono closes the form as OK's result is set, before a Click handler could take it
            // back; a cancelled closing keeps it open there as under .NET.
            FormClosing += (s, e) => e.Cancel |= DialogResult == DialogResult.OK && clbBrands.CheckedItems.Count == 0;
        }

        public System.Collections.Generic.List<string> Brands { get { return clbBrands.CheckedItems.Cast<string>().ToList(); } }
        public System.Collections.Generic.List<string> Vendors { get { return clbVendors.CheckedItems.Cast<string>().ToList(); } }
        public System.Collections.Generic.List<string> QOH { get { return clbQOH.CheckedIndices.Cast<int>().Select(i => new[] { "pos", "neg", "0" }[i]).ToList(); } }
    }
}

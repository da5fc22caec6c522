/*
 * Sets up a product maintenance form: a toolbar of product and quantity actions, a tab control
 * holding the product grids, and two alternative filter controls (a brand tree and a category
 * folder filter). The constructor builds the controls and then, outside the designer, loads data
 * and reshapes the screen from global configuration. The vendor management setting reveals extra
 * quantity columns and restyles the order history label. A vendor-based brand setup strips the
 * toolbar, tab and column entries that rely on product brands. The UseProductCategoryFilter
 * property switches which filter control is shown.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ConfigurationSettings;
using TELDENO;
using InventoryData;
using MixLogic;
namespace InventoryManagement
{
    internal partial class frmProductMaintenance : frmBase, IAcceptsProduct
    {
        ucProductCategoryFolderFilter ucProductCategoryFolderFilter1;
        frmProgress frmProgress;
        Panel pnlLeft;
        Panel pnlTop;
        TreeView tvBrands;
        ToolStrip toolStrip1;
        ToolStripButton tsbGrossProfitCalculator;
        TabControl tc;
        TabPage tpProductInformation;
        DataGridView dgvProductInfo;
        TabPage tpPricingInformation;
        DataGridView dgvProductPricing;
        TabPage tpPurchasingInformation;
        DataGridView dgvProductPurchasing;
        TabPage tpVendor;
        ToolStripButton tspEditProduct;
        DataGridView dgvVendorProducts;
        ToolStripButton tsbChangePriceCalc;
        ToolStripButton tsbChangeVendor;
        TabPage tpInventory;
        DataGridView dgvInventory;
        ToolStripButton tsbSetQuantityOnHand;
        ToolStripButton tsbSetMinimumQuantity;
        ToolStripButton tsbSetMaximumQuantity;
        TabPage tpTaxes;
        DataGridView dgvTaxation;
        ToolStripButton tsbTaxOnSell;
        ToolStripButton tsbTaxOnBuy;
        ToolStripButton tsbUncheckAllTaxed;
        ToolStripButton tsbDeactivateProduct;
        ToolStripButton tspSelectAllProducts;
        ToolStripButton tsbFindProduct;
        ToolStripButton tsbInventoryReport;
        ToolStripButton tsbSetMinimumPurchaseQuantity;
        ToolStripButton tsbPrintBarcodes;
        ToolStripButton tsbQOHTracking;
        ToolStripButton tsbQOHModified;
        ToolStripButton tsbAddNewProduct;

        ClearButton btnClear;
        SearchButton btnSearch;
        TELDENO.ucLbl uiSearchText;
        StandardButton btnPrintBarcodes;
        Label lblValuesHighlightedInYellow;
        Label lblOrderHistory;
        Label lblItemCount;
        ToolStripButton tsbCountSheet;

        DataGridView dgvOrderHistory;

        ucJustDropDown ddSearchBrand;
        ucJustDropDown ddSearchVendor;
        ucJustDropDown ddQOH;

        /// <summary>
        /// Keys are search result rows, and DataRow does not override equality, so lookups match by
        /// object identity: a row re-read for the same product is a different key and will not find
        /// the earlier entry.
        /// </summary>
        Dictionary<dsProduct.SearchInventoryItemsRow, dsProductAlternateBarcode> BarcodeInfo = new Dictionary<dsProduct.SearchInventoryItemsRow, dsProductAlternateBarcode>();
        Hashtable htAlternateBarcodes = new Hashtable();
        ToolStripButton tsbDeleteProduct;
        DataGridViewTextBoxColumn colManualPart;
        DataGridViewUpperCaseTextBoxColumn colProductBrand;
        DataGridViewTextBoxColumn PartNumber;
        DataGridViewTextBoxColumn Description;
        DataGridViewUpperCaseTextBoxColumn colProductCategory;
        DataGridViewTextBoxColumn Barcode;
        DataGridViewTextBoxColumn colInvManualPart;
        DataGridViewImageColumn colInvDispensing;
        DataGridViewImageColumn colQOHTracking;
        DataGridViewUpperCaseTextBoxColumn colInvBrand;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        DataGridViewUpperCaseTextBoxColumn colInvUOM;
        DataGridViewTextBoxColumn colInvQuantityOnHand;
        DataGridViewTextBoxColumn colQuantityOnOrder;
        DataGridViewTextBoxColumn colQuantityOnBackOrder;
        DataGridViewTextBoxColumn colInvMinimumQuantity;
        DataGridViewTextBoxColumn colInvMaximumQuantity;
        DataGridViewTextBoxColumn colSuggestedMinQty;
        DataGridViewTextBoxColumn colSuggestedMaxQty;
        DataGridViewCheckBoxColumn colLocked;
        DataGridViewTextBoxColumn colPurManualPart;
        DataGridViewImageColumn colPurDispensingItem;
        DataGridViewUpperCaseTextBoxColumn colPurBrand;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn colCaseQuantity;
        DataGridViewTextBoxColumn colMinimumPurchaseQuantity;
        DataGridViewUpperCaseTextBoxColumn PurPurUOM;
        DataGridViewTextBoxColumn colPurRefCost;
        DataGridViewTextBoxColumn colPurMyCost;
        DataGridViewTextBoxColumn colPurReferencePrice;
        DataGridViewUpperCaseTextBoxColumn PurSellUOM;
        DataGridViewTextBoxColumn colPurSellQuantity;
        DataGridViewTextBoxColumn colSellManualPart;
        DataGridViewImageColumn colSellDispensingItem;
        DataGridViewUpperCaseTextBoxColumn colSellBrand;
        DataGridViewTextBoxColumn PricePartNumber;
        DataGridViewTextBoxColumn Column18;
        DataGridViewTextBoxColumn colDefaultQuantity;
        DataGridViewUpperCaseTextBoxColumn colSellUOM;
        DataGridViewTextBoxColumn colSellReferencePrice;
        DataGridViewTextBoxColumn colSellMyPrice;
        DataGridViewTextBoxColumn colSellMyCost;
        DataGridViewTextBoxColumn colGrossProfitMargin;
        DataGridViewTextBoxColumn colVendorManualPart;
        DataGridViewImageColumn colVendorDispensingItem;
        DataGridViewUpperCaseTextBoxColumn colVendorBrand;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        DataGridViewComboBoxColumn fOrderFromThisVendor;
        DataGridViewTextBoxColumn colTaxManualPart;
        DataGridViewImageColumn colTaxDispensingItem;
        DataGridViewUpperCaseTextBoxColumn colTaxBrand;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        DataGridViewCheckBoxColumn colTaxOnSell;
        DataGridViewCheckBoxColumn colTaxOnBuy;

        /// <summary>
        /// Write-only, so callers cannot read back the current mode. True docks the category filter
        /// to Fill, shows it and hides the brand tree; false does the reverse. Only the control
        /// being shown has its Dock set, so the hidden one keeps whatever docking it already had.
        /// </summary>
        public bool UseProductCategoryFilter
        {
            set
            {

                if (value)
                {
                    ucProductCategoryFolderFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
                    ucProductCategoryFolderFilter1.Visible = true;
                    tvBrands.Visible = false;
                }
                else
                {
                    tvBrands.Dock = System.Windows.Forms.DockStyle.Fill;
                    tvBrands.Visible = true;
                    ucProductCategoryFolderFilter1.Visible = false;
                }


            }
        }

        /// <summary>
        /// ADO.NET filter expression string that keeps only rows whose fDeleted is 0 and whose
        /// status description is exactly 'Active'; a row with status 'Inactive' or fDeleted = 1 is
        /// excluded.
        /// </summary>
        string filterDefault = "fDeleted = 0 AND fInventoryItemStatusDescription = 'Active'";
        string ErrorMessage = string.Empty;

        /// <summary>
        /// Created as an empty typed table with the form, so it exists even before any search fills
        /// it.
        /// </summary>
        dsProduct.SearchInventoryItemsDataTable InventoryItems = new dsProduct.SearchInventoryItemsDataTable();
        /// <summary>
        /// Starts as null rather than an empty list, so any code reading it must check for null
        /// before using it.
        /// </summary>
        List<dsProduct.SearchInventoryItemsRow> lstToSave = null;

        Hashtable lockVisible = new Hashtable();
        Bitmap nitPicky = new Bitmap(1, 1);

        frmFindProduct fsp;
        frmQOHTracking frmQOHTracking;
        bool IgnoreRowEnter = true;

        public frmProductMaintenance()
        {
            // Must run before anything below, because every control field used afterwards is null
            // until InitializeComponent has built it.
            InitializeComponent();

            if (!DesignMode)
            {
                // Data is loaded before the configuration checks below, so the column, button and
                // tab changes are applied after the grids are populated.
                this.InitializeData();

                // Always hidden here, whatever the configuration; the toolbar's tsbPrintBarcodes
                // stays visible unless the vendor brand branch below hides it.
                btnPrintBarcodes.Visible = false;

                // check if configuration allows viewing vendor information
                if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Enabled)
                {
                    // This branch only reveals the suggested minimum, suggested maximum and locked
                    // columns. Nothing here hides them when the setting is off, so in that case
                    // they keep the visibility InitializeComponent gave them.
                    this.colSuggestedMaxQty.Visible = true;
                    this.colSuggestedMinQty.Visible = true;
                    this.colLocked.Visible = true;
                    // The label is restyled to silver with black text only when vendor management
                    // is enabled; otherwise it keeps its designer colours.
                    this.lblOrderHistory.BackColor = Color.Silver;
                    lblOrderHistory.ForeColor = Color.Black;
                }

                // If configuration changes to Vendor Buy Sell we no longer have a Product brandID so we can longer add products or use the vendor/taxation tabs.
                if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.Vendor
                    && ConfigurationSettings.Configuration.SubBrandConfiguration != ConfigurationSettings.Configuration.eSubBrandConfiguration.II)
                {

                    // Both parts of the condition must hold. For example, Vendor with sub-brand II
                    // keeps every control, while Vendor with any other sub-brand takes this
                    // branch. These buttons are removed from the toolbar's item collection rather
                    // than hidden, so they no longer appear in toolStrip1.Items, although the
                    // fields still refer to them.
                    this.toolStrip1.Items.Remove(this.tsbAddNewProduct);
                    this.toolStrip1.Items.Remove(this.tsbFindProduct);
                    this.toolStrip1.Items.Remove(this.tspEditProduct);
                    this.toolStrip1.Items.Remove(this.tsbDeactivateProduct);
                    this.toolStrip1.Items.Remove(this.tsbDeleteProduct);
                    this.toolStrip1.Items.Remove(this.tsbQOHTracking);
                    // Taking the pages out of the TabPages collection drops them from the tab
                    // strip completely, so only the remaining tabs can be selected.
                    this.tc.TabPages.Remove(this.tpTaxes);
                    this.tc.TabPages.Remove(this.tpVendor);
                    // This button and the column below are only made invisible, not removed, so
                    // they stay in their toolbar and grid collections.
                    tsbPrintBarcodes.Visible = false;
                    // The QOH tracking column is hidden in the same branch that removes
                    // tsbQOHTracking, so the tracking button and its grid column disappear
                    // together.
                    this.colQOHTracking.Visible = false;
                }
            }
        }
    }
}

using TELDENO;
namespace InventoryManagement
{
    partial class frmProductMaintenance
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductMaintenance));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.ucProductCategoryFolderFilter1 = new ucProductCategoryFolderFilter();
            this.tvBrands = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFindProduct = new System.Windows.Forms.ToolStripButton();
            this.tspSelectAllProducts = new System.Windows.Forms.ToolStripButton();
            this.tsbAddNewProduct = new System.Windows.Forms.ToolStripButton();
            this.tspEditProduct = new System.Windows.Forms.ToolStripButton();
            this.tsbDeactivateProduct = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteProduct = new System.Windows.Forms.ToolStripButton();
            this.tsbChangeVendor = new System.Windows.Forms.ToolStripButton();
            this.tsbChangePriceCalc = new System.Windows.Forms.ToolStripButton();
            this.tsbGrossProfitCalculator = new System.Windows.Forms.ToolStripButton();
            this.tsbSetQuantityOnHand = new System.Windows.Forms.ToolStripButton();
            this.tsbSetMinimumQuantity = new System.Windows.Forms.ToolStripButton();
            this.tsbSetMaximumQuantity = new System.Windows.Forms.ToolStripButton();
            this.tsbTaxOnSell = new System.Windows.Forms.ToolStripButton();
            this.tsbTaxOnBuy = new System.Windows.Forms.ToolStripButton();
            this.tsbUncheckAllTaxed = new System.Windows.Forms.ToolStripButton();
            this.tsbSetMinimumPurchaseQuantity = new System.Windows.Forms.ToolStripButton();
            this.tsbInventoryReport = new System.Windows.Forms.ToolStripButton();
            this.tsbCountSheet = new System.Windows.Forms.ToolStripButton();
            this.tsbPrintBarcodes = new System.Windows.Forms.ToolStripButton();
            this.tsbQOHTracking = new System.Windows.Forms.ToolStripButton();
            this.tsbQOHModified = new System.Windows.Forms.ToolStripButton();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpProductInformation = new System.Windows.Forms.TabPage();
            this.dgvProductInfo = new System.Windows.Forms.DataGridView();
            this.colManualPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductBrand = new DataGridViewUpperCaseTextBoxColumn();
            this.PartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductCategory = new DataGridViewUpperCaseTextBoxColumn();
            this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpInventory = new System.Windows.Forms.TabPage();
            this.dgvInventory = new System.Windows.Forms.DataGridView();
            this.colInvManualPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvDispensing = new System.Windows.Forms.DataGridViewImageColumn();
            this.colQOHTracking = new System.Windows.Forms.DataGridViewImageColumn();
            this.colInvBrand = new DataGridViewUpperCaseTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvUOM = new DataGridViewUpperCaseTextBoxColumn();
            this.colInvQuantityOnHand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantityOnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantityOnBackOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvMinimumQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvMaximumQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuggestedMinQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuggestedMaxQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tpPurchasingInformation = new System.Windows.Forms.TabPage();
            this.dgvProductPurchasing = new System.Windows.Forms.DataGridView();
            this.tpPricingInformation = new System.Windows.Forms.TabPage();
            this.dgvProductPricing = new System.Windows.Forms.DataGridView();
            this.tpVendor = new System.Windows.Forms.TabPage();
            this.dgvVendorProducts = new System.Windows.Forms.DataGridView();
            this.tpTaxes = new System.Windows.Forms.TabPage();
            this.dgvTaxation = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.ddQOH = new TELDENO.ucJustDropDown();
            this.ddSearchVendor = new TELDENO.ucJustDropDown();
            this.ddSearchBrand = new TELDENO.ucJustDropDown();
            this.lblItemCount = new System.Windows.Forms.Label();
            this.lblValuesHighlightedInYellow = new System.Windows.Forms.Label();
            this.btnPrintBarcodes = new StandardButton();
            this.btnClear = new ClearButton();
            this.btnSearch = new SearchButton();
            this.uiSearchText = new TELDENO.ucLbl();
            this.dgvOrderHistory = new System.Windows.Forms.DataGridView();
            this.lblOrderHistory = new System.Windows.Forms.Label();
            this.colSellManualPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSellDispensingItem = new System.Windows.Forms.DataGridViewImageColumn();
            this.colSellBrand = new DataGridViewUpperCaseTextBoxColumn();
            this.PricePartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefaultQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSellUOM = new DataGridViewUpperCaseTextBoxColumn();
            this.colSellReferencePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSellMyPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSellMyCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGrossProfitMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPurManualPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPurDispensingItem = new System.Windows.Forms.DataGridViewImageColumn();
            this.colPurBrand = new DataGridViewUpperCaseTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaseQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinimumPurchaseQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurPurUOM = new DataGridViewUpperCaseTextBoxColumn();
            this.colPurRefCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPurMyCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPurReferencePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurSellUOM = new DataGridViewUpperCaseTextBoxColumn();
            this.colPurSellQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVendorManualPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVendorDispensingItem = new System.Windows.Forms.DataGridViewImageColumn();
            this.colVendorBrand = new DataGridViewUpperCaseTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fOrderFromThisVendor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTaxManualPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxDispensingItem = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTaxBrand = new DataGridViewUpperCaseTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaxOnSell = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTaxOnBuy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tc.SuspendLayout();
            this.tpProductInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductInfo)).BeginInit();
            this.tpInventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInventory)).BeginInit();
            this.tpPurchasingInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductPurchasing)).BeginInit();
            this.tpPricingInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductPricing)).BeginInit();
            this.tpVendor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendorProducts)).BeginInit();
            this.tpTaxes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxation)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tc);
            this.panel1.Controls.Add(this.lblOrderHistory);
            this.panel1.Controls.Add(this.dgvOrderHistory);
            this.panel1.Controls.Add(this.pnlLeft);
            this.panel1.Controls.Add(this.pnlTop);
            this.panel1.Location = new System.Drawing.Point(5, 108);
            this.panel1.Size = new System.Drawing.Size(1302, 593);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(471, 706);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(721, 706);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(596, 706);
            this.TheSaveOrSelectButton.Text = "Save";
            this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.ucProductCategoryFolderFilter1);
            this.pnlLeft.Controls.Add(this.tvBrands);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 80);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(252, 513);
            this.pnlLeft.TabIndex = 0;
            // 
            // ucProductCategoryFolderFilter1
            // 
            this.ucProductCategoryFolderFilter1.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucProductCategoryFolderFilter1.Location = new System.Drawing.Point(33, 574);
            this.ucProductCategoryFolderFilter1.Name = "ucProductCategoryFolderFilter1";
            this.ucProductCategoryFolderFilter1.Size = new System.Drawing.Size(293, 573);
            this.ucProductCategoryFolderFilter1.TabIndex = 2;
            this.ucProductCategoryFolderFilter1.Visible = false;
            // 
            // tvBrands
            // 
            this.tvBrands.Location = new System.Drawing.Point(0, 0);
            this.tvBrands.Name = "tvBrands";
            this.tvBrands.Size = new System.Drawing.Size(135, 477);
            this.tvBrands.TabIndex = 1;
            this.tvBrands.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBrands_AfterSelect);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFindProduct,
            this.tspSelectAllProducts,
            this.tsbAddNewProduct,
            this.tspEditProduct,
            this.tsbDeactivateProduct,
            this.tsbDeleteProduct,
            this.tsbChangeVendor,
            this.tsbChangePriceCalc,
            this.tsbGrossProfitCalculator,
            this.tsbSetQuantityOnHand,
            this.tsbSetMinimumQuantity,
            this.tsbSetMaximumQuantity,
            this.tsbTaxOnSell,
            this.tsbTaxOnBuy,
            this.tsbUncheckAllTaxed,
            this.tsbSetMinimumPurchaseQuantity,
            this.tsbInventoryReport,
            this.tsbCountSheet,
            this.tsbPrintBarcodes,
            this.tsbQOHTracking,
            this.tsbQOHModified});
            this.toolStrip1.Location = new System.Drawing.Point(5, 80);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new System.Drawing.Size(1302, 28);
            this.toolStrip1.TabIndex = 1;
            // 
            // tsbFindProduct
            // 
            this.tsbFindProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFindProduct.ForeColor = System.Drawing.Color.Black;
            this.tsbFindProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbFindProduct.Image")));
            this.tsbFindProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFindProduct.Margin = new System.Windows.Forms.Padding(0);
            this.tsbFindProduct.Name = "tsbFindProduct";
            this.tsbFindProduct.Size = new System.Drawing.Size(85, 28);
            this.tsbFindProduct.Text = "Find Product";
            this.tsbFindProduct.Click += new System.EventHandler(this.tsbFindProduct_Click);
            // 
            // tspSelectAllProducts
            // 
            this.tspSelectAllProducts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspSelectAllProducts.ForeColor = System.Drawing.Color.Black;
            this.tspSelectAllProducts.Image = ((System.Drawing.Image)(resources.GetObject("tspSelectAllProducts.Image")));
            this.tspSelectAllProducts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspSelectAllProducts.Margin = new System.Windows.Forms.Padding(0);
            this.tspSelectAllProducts.Name = "tspSelectAllProducts";
            this.tspSelectAllProducts.Size = new System.Drawing.Size(119, 28);
            this.tspSelectAllProducts.Text = "Select All Products";
            this.tspSelectAllProducts.Visible = false;
            this.tspSelectAllProducts.Click += new System.EventHandler(this.tspSelectAllProducts_Click);
            // 
            // tsbAddNewProduct
            // 
            this.tsbAddNewProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAddNewProduct.ForeColor = System.Drawing.Color.Black;
            this.tsbAddNewProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddNewProduct.Image")));
            this.tsbAddNewProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddNewProduct.Margin = new System.Windows.Forms.Padding(0);
            this.tsbAddNewProduct.Name = "tsbAddNewProduct";
            this.tsbAddNewProduct.Size = new System.Drawing.Size(85, 28);
            this.tsbAddNewProduct.Text = "Add Product";
            this.tsbAddNewProduct.Click += new System.EventHandler(this.tsbAddNewProduct_Click);
            // 
            // tspEditProduct
            // 
            this.tspEditProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspEditProduct.ForeColor = System.Drawing.Color.Black;
            this.tspEditProduct.Image = ((System.Drawing.Image)(resources.GetObject("tspEditProduct.Image")));
            this.tspEditProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspEditProduct.Margin = new System.Windows.Forms.Padding(0);
            this.tspEditProduct.Name = "tspEditProduct";
            this.tspEditProduct.Size = new System.Drawing.Size(83, 28);
            this.tspEditProduct.Text = "Edit Product";
            this.tspEditProduct.Click += new System.EventHandler(this.tspEditProduct_Click);
            // 
            // tsbDeactivateProduct
            // 
            this.tsbDeactivateProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDeactivateProduct.ForeColor = System.Drawing.Color.Black;
            this.tsbDeactivateProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeactivateProduct.Image")));
            this.tsbDeactivateProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeactivateProduct.Margin = new System.Windows.Forms.Padding(0);
            this.tsbDeactivateProduct.Name = "tsbDeactivateProduct";
            this.tsbDeactivateProduct.Size = new System.Drawing.Size(121, 28);
            this.tsbDeactivateProduct.Text = "Deactivate Product";
            this.tsbDeactivateProduct.Visible = false;
            this.tsbDeactivateProduct.Click += new System.EventHandler(this.tsbDeactivateProduct_Click);
            // 
            // tsbDeleteProduct
            // 
            this.tsbDeleteProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDeleteProduct.ForeColor = System.Drawing.Color.Black;
            this.tsbDeleteProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteProduct.Image")));
            this.tsbDeleteProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteProduct.Margin = new System.Windows.Forms.Padding(0);
            this.tsbDeleteProduct.Name = "tsbDeleteProduct";
            this.tsbDeleteProduct.Size = new System.Drawing.Size(98, 28);
            this.tsbDeleteProduct.Text = "Delete Product";
            this.tsbDeleteProduct.Visible = false;
            this.tsbDeleteProduct.Click += new System.EventHandler(this.tsbDeleteProduct_Click);
            // 
            // tsbChangeVendor
            // 
            this.tsbChangeVendor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbChangeVendor.ForeColor = System.Drawing.Color.Black;
            this.tsbChangeVendor.Image = ((System.Drawing.Image)(resources.GetObject("tsbChangeVendor.Image")));
            this.tsbChangeVendor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChangeVendor.Margin = new System.Windows.Forms.Padding(0);
            this.tsbChangeVendor.Name = "tsbChangeVendor";
            this.tsbChangeVendor.Size = new System.Drawing.Size(102, 28);
            this.tsbChangeVendor.Text = "Change Vendor";
            this.tsbChangeVendor.Visible = false;
            this.tsbChangeVendor.Click += new System.EventHandler(this.tsbChangeVendor_Click);
            // 
            // tsbChangePriceCalc
            // 
            this.tsbChangePriceCalc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbChangePriceCalc.ForeColor = System.Drawing.Color.Black;
            this.tsbChangePriceCalc.Image = ((System.Drawing.Image)(resources.GetObject("tsbChangePriceCalc.Image")));
            this.tsbChangePriceCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChangePriceCalc.Margin = new System.Windows.Forms.Padding(0);
            this.tsbChangePriceCalc.Name = "tsbChangePriceCalc";
            this.tsbChangePriceCalc.Size = new System.Drawing.Size(186, 28);
            this.tsbChangePriceCalc.Text = "Change Cost/Price Calculation";
            this.tsbChangePriceCalc.Visible = false;
            this.tsbChangePriceCalc.Click += new System.EventHandler(this.tsbChangePriceCalc_Click);
            // 
            // tsbGrossProfitCalculator
            // 
            this.tsbGrossProfitCalculator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGrossProfitCalculator.ForeColor = System.Drawing.Color.Black;
            this.tsbGrossProfitCalculator.Image = ((System.Drawing.Image)(resources.GetObject("tsbGrossProfitCalculator.Image")));
            this.tsbGrossProfitCalculator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGrossProfitCalculator.Margin = new System.Windows.Forms.Padding(0);
            this.tsbGrossProfitCalculator.Name = "tsbGrossProfitCalculator";
            this.tsbGrossProfitCalculator.Size = new System.Drawing.Size(143, 28);
            this.tsbGrossProfitCalculator.Text = "Gross Profit Calculator";
            this.tsbGrossProfitCalculator.Visible = false;
            // 
            // tsbSetQuantityOnHand
            // 
            this.tsbSetQuantityOnHand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSetQuantityOnHand.ForeColor = System.Drawing.Color.Black;
            this.tsbSetQuantityOnHand.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetQuantityOnHand.Image")));
            this.tsbSetQuantityOnHand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetQuantityOnHand.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSetQuantityOnHand.Name = "tsbSetQuantityOnHand";
            this.tsbSetQuantityOnHand.Size = new System.Drawing.Size(136, 28);
            this.tsbSetQuantityOnHand.Text = "Set Quantity on Hand";
            this.tsbSetQuantityOnHand.Visible = false;
            this.tsbSetQuantityOnHand.Click += new System.EventHandler(this.tsbSetQuantityOnHand_Click);
            // 
            // tsbSetMinimumQuantity
            // 
            this.tsbSetMinimumQuantity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSetMinimumQuantity.ForeColor = System.Drawing.Color.Black;
            this.tsbSetMinimumQuantity.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetMinimumQuantity.Image")));
            this.tsbSetMinimumQuantity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetMinimumQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSetMinimumQuantity.Name = "tsbSetMinimumQuantity";
            this.tsbSetMinimumQuantity.Size = new System.Drawing.Size(140, 28);
            this.tsbSetMinimumQuantity.Text = "Set Minimum Quantity";
            this.tsbSetMinimumQuantity.Visible = false;
            this.tsbSetMinimumQuantity.Click += new System.EventHandler(this.tsbSetMinimumQuantity_Click);
            // 
            // tsbSetMaximumQuantity
            // 
            this.tsbSetMaximumQuantity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSetMaximumQuantity.ForeColor = System.Drawing.Color.Black;
            this.tsbSetMaximumQuantity.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetMaximumQuantity.Image")));
            this.tsbSetMaximumQuantity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetMaximumQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSetMaximumQuantity.Name = "tsbSetMaximumQuantity";
            this.tsbSetMaximumQuantity.Size = new System.Drawing.Size(143, 28);
            this.tsbSetMaximumQuantity.Text = "Set Maximum Quantity";
            this.tsbSetMaximumQuantity.Visible = false;
            this.tsbSetMaximumQuantity.Click += new System.EventHandler(this.tsbSetMaximumQuantity_Click);
            // 
            // tsbTaxOnSell
            // 
            this.tsbTaxOnSell.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaxOnSell.ForeColor = System.Drawing.Color.Black;
            this.tsbTaxOnSell.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaxOnSell.Image")));
            this.tsbTaxOnSell.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaxOnSell.Margin = new System.Windows.Forms.Padding(0);
            this.tsbTaxOnSell.Name = "tsbTaxOnSell";
            this.tsbTaxOnSell.Size = new System.Drawing.Size(129, 28);
            this.tsbTaxOnSell.Text = "Tax Selected On Sell";
            this.tsbTaxOnSell.Visible = false;
            this.tsbTaxOnSell.Click += new System.EventHandler(this.tsbTaxOnSell_Click);
            // 
            // tsbTaxOnBuy
            // 
            this.tsbTaxOnBuy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaxOnBuy.ForeColor = System.Drawing.Color.Black;
            this.tsbTaxOnBuy.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaxOnBuy.Image")));
            this.tsbTaxOnBuy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaxOnBuy.Margin = new System.Windows.Forms.Padding(0);
            this.tsbTaxOnBuy.Name = "tsbTaxOnBuy";
            this.tsbTaxOnBuy.Size = new System.Drawing.Size(129, 28);
            this.tsbTaxOnBuy.Text = "Tax Selected On Buy";
            this.tsbTaxOnBuy.Visible = false;
            this.tsbTaxOnBuy.Click += new System.EventHandler(this.tsbTaxOnBuy_Click);
            // 
            // tsbUncheckAllTaxed
            // 
            this.tsbUncheckAllTaxed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUncheckAllTaxed.ForeColor = System.Drawing.Color.Black;
            this.tsbUncheckAllTaxed.Image = ((System.Drawing.Image)(resources.GetObject("tsbUncheckAllTaxed.Image")));
            this.tsbUncheckAllTaxed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUncheckAllTaxed.Margin = new System.Windows.Forms.Padding(0);
            this.tsbUncheckAllTaxed.Name = "tsbUncheckAllTaxed";
            this.tsbUncheckAllTaxed.Size = new System.Drawing.Size(78, 28);
            this.tsbUncheckAllTaxed.Text = "Uncheck All";
            this.tsbUncheckAllTaxed.Visible = false;
            this.tsbUncheckAllTaxed.Click += new System.EventHandler(this.tsbUncheckAllTaxed_Click);
            // 
            // tsbSetMinimumPurchaseQuantity
            // 
            this.tsbSetMinimumPurchaseQuantity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSetMinimumPurchaseQuantity.ForeColor = System.Drawing.Color.Black;
            this.tsbSetMinimumPurchaseQuantity.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetMinimumPurchaseQuantity.Image")));
            this.tsbSetMinimumPurchaseQuantity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetMinimumPurchaseQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.tsbSetMinimumPurchaseQuantity.Name = "tsbSetMinimumPurchaseQuantity";
            this.tsbSetMinimumPurchaseQuantity.Size = new System.Drawing.Size(196, 28);
            this.tsbSetMinimumPurchaseQuantity.Text = "Set Minimum Purchase Quantity";
            this.tsbSetMinimumPurchaseQuantity.Visible = false;
            this.tsbSetMinimumPurchaseQuantity.Click += new System.EventHandler(this.tsbSetMinimumPurchaseQuantity_Click);
            // 
            // tsbInventoryReport
            // 
            this.tsbInventoryReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInventoryReport.ForeColor = System.Drawing.Color.Black;
            this.tsbInventoryReport.Image = ((System.Drawing.Image)(resources.GetObject("tsbInventoryReport.Image")));
            this.tsbInventoryReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInventoryReport.Margin = new System.Windows.Forms.Padding(0);
            this.tsbInventoryReport.Name = "tsbInventoryReport";
            this.tsbInventoryReport.Size = new System.Drawing.Size(109, 28);
            this.tsbInventoryReport.Text = "Inventory Report";
            this.tsbInventoryReport.Click += new System.EventHandler(this.tsbInventoryReport_Click);
            // 
            // tsbCountSheet
            // 
            this.tsbCountSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCountSheet.ForeColor = System.Drawing.Color.Black;
            this.tsbCountSheet.Image = ((System.Drawing.Image)(resources.GetObject("tsbCountSheet.Image")));
            this.tsbCountSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCountSheet.Margin = new System.Windows.Forms.Padding(0);
            this.tsbCountSheet.Name = "tsbCountSheet";
            this.tsbCountSheet.Size = new System.Drawing.Size(82, 28);
            this.tsbCountSheet.Text = "Count Sheet";
            this.tsbCountSheet.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbCountSheet.Click += new System.EventHandler(this.tsbCountSheet_Click);
            // 
            // tsbPrintBarcodes
            // 
            this.tsbPrintBarcodes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrintBarcodes.ForeColor = System.Drawing.Color.Black;
            this.tsbPrintBarcodes.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrintBarcodes.Image")));
            this.tsbPrintBarcodes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintBarcodes.Margin = new System.Windows.Forms.Padding(0);
            this.tsbPrintBarcodes.Name = "tsbPrintBarcodes";
            this.tsbPrintBarcodes.Size = new System.Drawing.Size(96, 28);
            this.tsbPrintBarcodes.Text = "Print Barcodes";
            this.tsbPrintBarcodes.Click += new System.EventHandler(this.tsbPrintBarcodes_Click);
            // 
            // tsbQOHTracking
            // 
            this.tsbQOHTracking.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbQOHTracking.ForeColor = System.Drawing.Color.Black;
            this.tsbQOHTracking.Image = ((System.Drawing.Image)(resources.GetObject("tsbQOHTracking.Image")));
            this.tsbQOHTracking.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQOHTracking.Margin = new System.Windows.Forms.Padding(0);
            this.tsbQOHTracking.Name = "tsbQOHTracking";
            this.tsbQOHTracking.Size = new System.Drawing.Size(93, 28);
            this.tsbQOHTracking.Text = "QOH Tracking";
            this.tsbQOHTracking.Click += new System.EventHandler(this.tsbQOHTracking_Click);
            // 
            // tsbQOHModified
            // 
            this.tsbQOHModified.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbQOHModified.ForeColor = System.Drawing.Color.Black;
            this.tsbQOHModified.Image = ((System.Drawing.Image)(resources.GetObject("tsbQOHModified.Image")));
            this.tsbQOHModified.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQOHModified.Margin = new System.Windows.Forms.Padding(0);
            this.tsbQOHModified.Name = "tsbQOHModified";
            this.tsbQOHModified.Size = new System.Drawing.Size(142, 28);
            this.tsbQOHModified.Text = "QOH Modified Report";
            this.tsbQOHModified.Click += new System.EventHandler(this.tsbQOHModified_Click);
            // 
            // tc
            // 
            this.tc.Controls.Add(this.tpProductInformation);
            this.tc.Controls.Add(this.tpInventory);
            this.tc.Controls.Add(this.tpPurchasingInformation);
            this.tc.Controls.Add(this.tpPricingInformation);
            this.tc.Controls.Add(this.tpVendor);
            this.tc.Controls.Add(this.tpTaxes);
            this.tc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc.Location = new System.Drawing.Point(252, 80);
            this.tc.Margin = new System.Windows.Forms.Padding(0);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(1050, 393);
            this.tc.TabIndex = 5;
            this.tc.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpProductInformation
            // 
            this.tpProductInformation.Controls.Add(this.dgvProductInfo);
            this.tpProductInformation.Location = new System.Drawing.Point(4, 26);
            this.tpProductInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tpProductInformation.Name = "tpProductInformation";
            this.tpProductInformation.Size = new System.Drawing.Size(1042, 363);
            this.tpProductInformation.TabIndex = 0;
            this.tpProductInformation.Text = "Product Information";
            this.tpProductInformation.UseVisualStyleBackColor = true;
            // 
            // dgvProductInfo
            // 
            this.dgvProductInfo.AllowUserToAddRows = false;
            this.dgvProductInfo.AllowUserToDeleteRows = false;
            this.dgvProductInfo.AllowUserToResizeColumns = false;
            this.dgvProductInfo.AllowUserToResizeRows = false;
            this.dgvProductInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductInfo.ColumnHeadersHeight = 60;
            this.dgvProductInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colManualPart,
            this.colProductBrand,
            this.PartNumber,
            this.Description,
            this.colProductCategory,
            this.Barcode});
            this.dgvProductInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProductInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvProductInfo.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProductInfo.Name = "dgvProductInfo";
            this.dgvProductInfo.RowHeadersVisible = false;
            this.dgvProductInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductInfo.Size = new System.Drawing.Size(1042, 363);
            this.dgvProductInfo.TabIndex = 0;
            this.dgvProductInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvProductInfo_DataError);
            this.dgvProductInfo.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAny_RowEnter);
            // 
            // colManualPart
            // 
            this.colManualPart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colManualPart.HeaderText = "Manual";
            this.colManualPart.Name = "colManualPart";
            this.colManualPart.ToolTipText = "Manually Entered Part";
            this.colManualPart.Visible = false;
            this.colManualPart.Width = 50;
            // 
            // colProductBrand
            // 
            this.colProductBrand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colProductBrand.DataPropertyName = "fBrandDescription";
            this.colProductBrand.FillWeight = 50F;
            this.colProductBrand.HeaderText = "Brand";
            this.colProductBrand.Name = "colProductBrand";
            this.colProductBrand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProductBrand.ToolTipText = "The brand designation assigned by your vendor.";
            // 
            // PartNumber
            // 
            this.PartNumber.DataPropertyName = "fPartNumber";
            this.PartNumber.HeaderText = "Part Number";
            this.PartNumber.MaxInputLength = 50;
            this.PartNumber.Name = "PartNumber";
            this.PartNumber.ToolTipText = "The part number assigned by your vendor.";
            this.PartNumber.Width = 150;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.DataPropertyName = "fProductDescription";
            this.Description.HeaderText = "Description";
            this.Description.MaxInputLength = 150;
            this.Description.Name = "Description";
            // 
            // colProductCategory
            // 
            this.colProductCategory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colProductCategory.DataPropertyName = "fProductCategoryDescription";
            this.colProductCategory.HeaderText = "Category";
            this.colProductCategory.Name = "colProductCategory";
            this.colProductCategory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Barcode
            // 
            this.Barcode.DataPropertyName = "fBarcode";
            this.Barcode.HeaderText = "Barcode";
            this.Barcode.MaxInputLength = 50;
            this.Barcode.Name = "Barcode";
            this.Barcode.Width = 125;
            // 
            // tpInventory
            // 
            this.tpInventory.Controls.Add(this.dgvInventory);
            this.tpInventory.Location = new System.Drawing.Point(4, 26);
            this.tpInventory.Margin = new System.Windows.Forms.Padding(0);
            this.tpInventory.Name = "tpInventory";
            this.tpInventory.Size = new System.Drawing.Size(1042, 363);
            this.tpInventory.TabIndex = 4;
            this.tpInventory.Text = "Inventory";
            this.tpInventory.UseVisualStyleBackColor = true;
            // 
            // dgvInventory
            // 
            this.dgvInventory.AllowUserToAddRows = false;
            this.dgvInventory.AllowUserToDeleteRows = false;
            this.dgvInventory.AllowUserToResizeColumns = false;
            this.dgvInventory.AllowUserToResizeRows = false;
            this.dgvInventory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvInventory.ColumnHeadersHeight = 60;
            this.dgvInventory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInventory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInvManualPart,
            this.colInvDispensing,
            this.colQOHTracking,
            this.colInvBrand,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn14,
            this.colInvUOM,
            this.colInvQuantityOnHand,
            this.colQuantityOnOrder,
            this.colQuantityOnBackOrder,
            this.colInvMinimumQuantity,
            this.colInvMaximumQuantity,
            this.colSuggestedMinQty,
            this.colSuggestedMaxQty,
            this.colLocked});
            this.dgvInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInventory.Location = new System.Drawing.Point(0, 0);
            this.dgvInventory.Margin = new System.Windows.Forms.Padding(0);
            this.dgvInventory.Name = "dgvInventory";
            this.dgvInventory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInventory.Size = new System.Drawing.Size(1042, 363);
            this.dgvInventory.TabIndex = 1;
            this.dgvInventory.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInventory_CellContentClick);
            this.dgvInventory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvInventory_CellFormatting);
            this.dgvInventory.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvInventory_CellPainting);
            this.dgvInventory.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvInventory_ColumnHeaderMouseClick);
            this.dgvInventory.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInventory_RowEnter);
            // 
            // colInvManualPart
            // 
            this.colInvManualPart.DataPropertyName = "fVendorSystemPart";
            this.colInvManualPart.HeaderText = "CM";
            this.colInvManualPart.Name = "colInvManualPart";
            this.colInvManualPart.ReadOnly = true;
            this.colInvManualPart.Visible = false;
            this.colInvManualPart.Width = 40;
            // 
            // colInvDispensing
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            this.colInvDispensing.DefaultCellStyle = dataGridViewCellStyle1;
            this.colInvDispensing.FillWeight = 50F;
            this.colInvDispensing.HeaderText = "Disp. Item";
            this.colInvDispensing.Name = "colInvDispensing";
            this.colInvDispensing.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colInvDispensing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colInvDispensing.Width = 50;
            // 
            // colQOHTracking
            // 
            this.colQOHTracking.DataPropertyName = "fQOHTracking";
            this.colQOHTracking.HeaderText = "QOH Track";
            this.colQOHTracking.Name = "colQOHTracking";
            this.colQOHTracking.ReadOnly = true;
            this.colQOHTracking.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colQOHTracking.Width = 45;
            // 
            // colInvBrand
            // 
            this.colInvBrand.DataPropertyName = "fBrandDescription";
            this.colInvBrand.FillWeight = 50F;
            this.colInvBrand.HeaderText = "Brand";
            this.colInvBrand.Name = "colInvBrand";
            this.colInvBrand.ReadOnly = true;
            this.colInvBrand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colInvBrand.ToolTipText = "The brand designation assigned by your vendor.";
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "fPartNumber";
            this.dataGridViewTextBoxColumn11.HeaderText = "Part Number";
            this.dataGridViewTextBoxColumn11.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.ToolTipText = "The part number assigned by your vendor.";
            this.dataGridViewTextBoxColumn11.Width = 150;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn14.DataPropertyName = "fProductDescription";
            this.dataGridViewTextBoxColumn14.FillWeight = 200F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Description";
            this.dataGridViewTextBoxColumn14.MaxInputLength = 150;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // colInvUOM
            // 
            this.colInvUOM.DataPropertyName = "fPurchaseUnitOfMeasure";
            this.colInvUOM.HeaderText = "UOM";
            this.colInvUOM.Name = "colInvUOM";
            this.colInvUOM.ReadOnly = true;
            this.colInvUOM.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colInvQuantityOnHand
            // 
            this.colInvQuantityOnHand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colInvQuantityOnHand.DataPropertyName = "fQuantityOnHand";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.colInvQuantityOnHand.DefaultCellStyle = dataGridViewCellStyle2;
            this.colInvQuantityOnHand.FillWeight = 50F;
            this.colInvQuantityOnHand.HeaderText = "Qty on Hand";
            this.colInvQuantityOnHand.MaxInputLength = 50;
            this.colInvQuantityOnHand.Name = "colInvQuantityOnHand";
            this.colInvQuantityOnHand.Width = 50;
            // 
            // colQuantityOnOrder
            // 
            this.colQuantityOnOrder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colQuantityOnOrder.DataPropertyName = "fQuantityOnOrder";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colQuantityOnOrder.DefaultCellStyle = dataGridViewCellStyle3;
            this.colQuantityOnOrder.HeaderText = "Qty on Order";
            this.colQuantityOnOrder.Name = "colQuantityOnOrder";
            this.colQuantityOnOrder.ReadOnly = true;
            this.colQuantityOnOrder.Width = 50;
            // 
            // colQuantityOnBackOrder
            // 
            this.colQuantityOnBackOrder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colQuantityOnBackOrder.DataPropertyName = "fQuantityOnBackOrder";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colQuantityOnBackOrder.DefaultCellStyle = dataGridViewCellStyle4;
            this.colQuantityOnBackOrder.HeaderText = "Qty On Back Order";
            this.colQuantityOnBackOrder.Name = "colQuantityOnBackOrder";
            this.colQuantityOnBackOrder.ReadOnly = true;
            this.colQuantityOnBackOrder.Width = 50;
            // 
            // colInvMinimumQuantity
            // 
            this.colInvMinimumQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colInvMinimumQuantity.DataPropertyName = "fMinimumQuantityReorderPoint";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.colInvMinimumQuantity.DefaultCellStyle = dataGridViewCellStyle5;
            this.colInvMinimumQuantity.FillWeight = 50F;
            this.colInvMinimumQuantity.HeaderText = "Min Qty";
            this.colInvMinimumQuantity.MaxInputLength = 50;
            this.colInvMinimumQuantity.Name = "colInvMinimumQuantity";
            this.colInvMinimumQuantity.Width = 50;
            // 
            // colInvMaximumQuantity
            // 
            this.colInvMaximumQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colInvMaximumQuantity.DataPropertyName = "fMaximumQuantityOnHandAllowed";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.colInvMaximumQuantity.DefaultCellStyle = dataGridViewCellStyle6;
            this.colInvMaximumQuantity.FillWeight = 50F;
            this.colInvMaximumQuantity.HeaderText = "Max Qty";
            this.colInvMaximumQuantity.MaxInputLength = 50;
            this.colInvMaximumQuantity.Name = "colInvMaximumQuantity";
            this.colInvMaximumQuantity.Width = 50;
            // 
            // colSuggestedMinQty
            // 
            this.colSuggestedMinQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSuggestedMinQty.DataPropertyName = "fSuggestedQuantityReorderPoint";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.colSuggestedMinQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSuggestedMinQty.FillWeight = 50F;
            this.colSuggestedMinQty.HeaderText = "Sug Min";
            this.colSuggestedMinQty.Name = "colSuggestedMinQty";
            this.colSuggestedMinQty.ReadOnly = true;
            this.colSuggestedMinQty.Visible = false;
            this.colSuggestedMinQty.Width = 50;
            // 
            // colSuggestedMaxQty
            // 
            this.colSuggestedMaxQty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSuggestedMaxQty.DataPropertyName = "fSuggestedMaxQuantityOnHand";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.colSuggestedMaxQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.colSuggestedMaxQty.FillWeight = 50F;
            this.colSuggestedMaxQty.HeaderText = "Sug Max";
            this.colSuggestedMaxQty.Name = "colSuggestedMaxQty";
            this.colSuggestedMaxQty.ReadOnly = true;
            this.colSuggestedMaxQty.Visible = false;
            this.colSuggestedMaxQty.Width = 50;
            // 
            // colLocked
            // 
            this.colLocked.DataPropertyName = "fUserLocked";
            this.colLocked.FillWeight = 30F;
            this.colLocked.HeaderText = "Lock Min / Max";
            this.colLocked.Name = "colLocked";
            this.colLocked.Visible = false;
            this.colLocked.Width = 50;
            // 
            // tpPurchasingInformation
            // 
            this.tpPurchasingInformation.Controls.Add(this.dgvProductPurchasing);
            this.tpPurchasingInformation.Location = new System.Drawing.Point(4, 26);
            this.tpPurchasingInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tpPurchasingInformation.Name = "tpPurchasingInformation";
            this.tpPurchasingInformation.Size = new System.Drawing.Size(1042, 363);
            this.tpPurchasingInformation.TabIndex = 2;
            this.tpPurchasingInformation.Text = "Purchasing Information";
            this.tpPurchasingInformation.UseVisualStyleBackColor = true;
            // 
            // dgvProductPurchasing
            // 
            this.dgvProductPurchasing.AllowUserToAddRows = false;
            this.dgvProductPurchasing.AllowUserToDeleteRows = false;
            this.dgvProductPurchasing.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductPurchasing.ColumnHeadersHeight = 60;
            this.dgvProductPurchasing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductPurchasing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPurManualPart,
            this.colPurDispensingItem,
            this.colPurBrand,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.colCaseQuantity,
            this.colMinimumPurchaseQuantity,
            this.PurPurUOM,
            this.colPurRefCost,
            this.colPurMyCost,
            this.colPurReferencePrice,
            this.PurSellUOM,
            this.colPurSellQuantity});
            this.dgvProductPurchasing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProductPurchasing.Location = new System.Drawing.Point(0, 0);
            this.dgvProductPurchasing.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProductPurchasing.Name = "dgvProductPurchasing";
            this.dgvProductPurchasing.RowHeadersVisible = false;
            this.dgvProductPurchasing.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductPurchasing.Size = new System.Drawing.Size(1042, 363);
            this.dgvProductPurchasing.TabIndex = 1;
            this.dgvProductPurchasing.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductPurchasing_CellBeginEdit);
            this.dgvProductPurchasing.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductPurchasing_CellContentClick);
            this.dgvProductPurchasing.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductPurchasing_CellEndEdit);
            this.dgvProductPurchasing.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvProductPurchasing_CellFormatting);
            this.dgvProductPurchasing.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductPurchasing_ColumnHeaderMouseClick);
            this.dgvProductPurchasing.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvProductPurchasing_DataError);
            this.dgvProductPurchasing.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAny_RowEnter);
            // 
            // tpPricingInformation
            // 
            this.tpPricingInformation.Controls.Add(this.dgvProductPricing);
            this.tpPricingInformation.Location = new System.Drawing.Point(4, 26);
            this.tpPricingInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tpPricingInformation.Name = "tpPricingInformation";
            this.tpPricingInformation.Size = new System.Drawing.Size(1042, 363);
            this.tpPricingInformation.TabIndex = 1;
            this.tpPricingInformation.Text = "Sell Information";
            this.tpPricingInformation.UseVisualStyleBackColor = true;
            // 
            // dgvProductPricing
            // 
            this.dgvProductPricing.AllowUserToAddRows = false;
            this.dgvProductPricing.AllowUserToDeleteRows = false;
            this.dgvProductPricing.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductPricing.ColumnHeadersHeight = 60;
            this.dgvProductPricing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductPricing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSellManualPart,
            this.colSellDispensingItem,
            this.colSellBrand,
            this.PricePartNumber,
            this.Column18,
            this.colDefaultQuantity,
            this.colSellUOM,
            this.colSellReferencePrice,
            this.colSellMyPrice,
            this.colSellMyCost,
            this.colGrossProfitMargin});
            this.dgvProductPricing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProductPricing.Location = new System.Drawing.Point(0, 0);
            this.dgvProductPricing.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProductPricing.Name = "dgvProductPricing";
            this.dgvProductPricing.RowHeadersVisible = false;
            this.dgvProductPricing.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductPricing.Size = new System.Drawing.Size(1042, 363);
            this.dgvProductPricing.TabIndex = 0;
            this.dgvProductPricing.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductPricing_CellBeginEdit);
            this.dgvProductPricing.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvProductPricing_CellFormatting);
            this.dgvProductPricing.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductPricing_ColumnHeaderMouseClick);
            this.dgvProductPricing.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvProductPricing_DataError);
            this.dgvProductPricing.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAny_RowEnter);
            // 
            // tpVendor
            // 
            this.tpVendor.BackColor = System.Drawing.SystemColors.Control;
            this.tpVendor.Controls.Add(this.dgvVendorProducts);
            this.tpVendor.Location = new System.Drawing.Point(4, 26);
            this.tpVendor.Margin = new System.Windows.Forms.Padding(0);
            this.tpVendor.Name = "tpVendor";
            this.tpVendor.Size = new System.Drawing.Size(1042, 363);
            this.tpVendor.TabIndex = 3;
            this.tpVendor.Text = "Default Vendor";
            // 
            // dgvVendorProducts
            // 
            this.dgvVendorProducts.AllowUserToAddRows = false;
            this.dgvVendorProducts.AllowUserToDeleteRows = false;
            this.dgvVendorProducts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvVendorProducts.ColumnHeadersHeight = 60;
            this.dgvVendorProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVendorProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVendorManualPart,
            this.colVendorDispensingItem,
            this.colVendorBrand,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn12,
            this.fOrderFromThisVendor});
            this.dgvVendorProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvVendorProducts.Location = new System.Drawing.Point(0, 0);
            this.dgvVendorProducts.Margin = new System.Windows.Forms.Padding(0);
            this.dgvVendorProducts.Name = "dgvVendorProducts";
            this.dgvVendorProducts.RowHeadersVisible = false;
            this.dgvVendorProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVendorProducts.Size = new System.Drawing.Size(1042, 363);
            this.dgvVendorProducts.TabIndex = 2;
            this.dgvVendorProducts.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvVendorProducts_CellBeginEdit);
            this.dgvVendorProducts.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVendorProducts_CellEndEdit);
            this.dgvVendorProducts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvVendorProducts_CellFormatting);
            this.dgvVendorProducts.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvVendorProducts_ColumnHeaderMouseClick);
            this.dgvVendorProducts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvVendorProducts_DataError);
            this.dgvVendorProducts.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAny_RowEnter);
            // 
            // tpTaxes
            // 
            this.tpTaxes.BackColor = System.Drawing.SystemColors.Control;
            this.tpTaxes.Controls.Add(this.dgvTaxation);
            this.tpTaxes.Location = new System.Drawing.Point(4, 26);
            this.tpTaxes.Margin = new System.Windows.Forms.Padding(0);
            this.tpTaxes.Name = "tpTaxes";
            this.tpTaxes.Size = new System.Drawing.Size(1042, 363);
            this.tpTaxes.TabIndex = 5;
            this.tpTaxes.Text = "Tax";
            // 
            // dgvTaxation
            // 
            this.dgvTaxation.AllowUserToAddRows = false;
            this.dgvTaxation.AllowUserToDeleteRows = false;
            this.dgvTaxation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTaxation.ColumnHeadersHeight = 60;
            this.dgvTaxation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTaxation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTaxManualPart,
            this.colTaxDispensingItem,
            this.colTaxBrand,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.colTaxOnSell,
            this.colTaxOnBuy});
            this.dgvTaxation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTaxation.Location = new System.Drawing.Point(0, 0);
            this.dgvTaxation.Margin = new System.Windows.Forms.Padding(0);
            this.dgvTaxation.Name = "dgvTaxation";
            this.dgvTaxation.RowHeadersVisible = false;
            this.dgvTaxation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTaxation.Size = new System.Drawing.Size(1042, 363);
            this.dgvTaxation.TabIndex = 3;
            this.dgvTaxation.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTaxation_CellFormatting);
            this.dgvTaxation.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTaxation_ColumnHeaderMouseClick);
            this.dgvTaxation.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAny_RowEnter);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.ddQOH);
            this.pnlTop.Controls.Add(this.ddSearchVendor);
            this.pnlTop.Controls.Add(this.ddSearchBrand);
            this.pnlTop.Controls.Add(this.lblItemCount);
            this.pnlTop.Controls.Add(this.lblValuesHighlightedInYellow);
            this.pnlTop.Controls.Add(this.btnPrintBarcodes);
            this.pnlTop.Controls.Add(this.btnClear);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.uiSearchText);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1302, 80);
            this.pnlTop.TabIndex = 6;
            // 
            // ddQOH
            // 
            this.ddQOH.Caption = "";
            this.ddQOH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddQOH.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddQOH.IsReadOnly = false;
            this.ddQOH.Location = new System.Drawing.Point(607, 25);
            this.ddQOH.Margin = new System.Windows.Forms.Padding(0);
            this.ddQOH.MustBeNumeric = false;
            this.ddQOH.Name = "ddQOH";
            this.ddQOH.Padding = new System.Windows.Forms.Padding(3);
            this.ddQOH.Required = false;
            this.ddQOH.SelectedIndex = -1;
            this.ddQOH.SelectedItem = "";
            this.ddQOH.Size = new System.Drawing.Size(189, 30);
            this.ddQOH.TabIndex = 13;
            this.ddQOH.TextValue = "";
            // 
            // ddSearchVendor
            // 
            this.ddSearchVendor.Caption = "";
            this.ddSearchVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddSearchVendor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddSearchVendor.IsReadOnly = false;
            this.ddSearchVendor.Location = new System.Drawing.Point(418, 25);
            this.ddSearchVendor.Margin = new System.Windows.Forms.Padding(0);
            this.ddSearchVendor.MustBeNumeric = false;
            this.ddSearchVendor.Name = "ddSearchVendor";
            this.ddSearchVendor.Padding = new System.Windows.Forms.Padding(3);
            this.ddSearchVendor.Required = true;
            this.ddSearchVendor.SelectedIndex = -1;
            this.ddSearchVendor.SelectedItem = "";
            this.ddSearchVendor.Size = new System.Drawing.Size(189, 30);
            this.ddSearchVendor.TabIndex = 9;
            this.ddSearchVendor.TextValue = "";
            // 
            // ddSearchBrand
            // 
            this.ddSearchBrand.Caption = "";
            this.ddSearchBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddSearchBrand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddSearchBrand.IsReadOnly = false;
            this.ddSearchBrand.Location = new System.Drawing.Point(229, 25);
            this.ddSearchBrand.Margin = new System.Windows.Forms.Padding(0);
            this.ddSearchBrand.MustBeNumeric = false;
            this.ddSearchBrand.Name = "ddSearchBrand";
            this.ddSearchBrand.Padding = new System.Windows.Forms.Padding(3);
            this.ddSearchBrand.Required = false;
            this.ddSearchBrand.SelectedIndex = -1;
            this.ddSearchBrand.SelectedItem = "";
            this.ddSearchBrand.Size = new System.Drawing.Size(189, 30);
            this.ddSearchBrand.TabIndex = 8;
            this.ddSearchBrand.TextValue = "";
            this.ddSearchBrand.SelectedIndexChanged += new System.EventHandler(this.ddSearchBrand_SelectedIndexChanged);
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.ForeColor = System.Drawing.Color.Black;
            this.lblItemCount.Location = new System.Drawing.Point(255, 60);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(0, 17);
            this.lblItemCount.TabIndex = 12;
            // 
            // lblValuesHighlightedInYellow
            // 
            this.lblValuesHighlightedInYellow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblValuesHighlightedInYellow.AutoSize = true;
            this.lblValuesHighlightedInYellow.BackColor = System.Drawing.Color.Yellow;
            this.lblValuesHighlightedInYellow.ForeColor = System.Drawing.Color.Black;
            this.lblValuesHighlightedInYellow.Location = new System.Drawing.Point(510, 56);
            this.lblValuesHighlightedInYellow.Name = "lblValuesHighlightedInYellow";
            this.lblValuesHighlightedInYellow.Size = new System.Drawing.Size(380, 17);
            this.lblValuesHighlightedInYellow.TabIndex = 11;
            this.lblValuesHighlightedInYellow.Text = "Values highlighted yellow are locked from automatic calculation.";
            // 
            // btnPrintBarcodes
            // 
            this.btnPrintBarcodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintBarcodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPrintBarcodes.ForeColor = System.Drawing.Color.Black;
            this.btnPrintBarcodes.Location = new System.Drawing.Point(972, 27);
            this.btnPrintBarcodes.Name = "btnPrintBarcodes";
            this.btnPrintBarcodes.Size = new System.Drawing.Size(123, 28);
            this.btnPrintBarcodes.TabIndex = 12;
            this.btnPrintBarcodes.Text = "Print Barcodes";
            this.btnPrintBarcodes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrintBarcodes.UseVisualStyleBackColor = false;
            this.btnPrintBarcodes.Click += new System.EventHandler(this.btnPrintBarcodes_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(880, 27);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 28);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(799, 27);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // uiSearchText
            // 
            this.uiSearchText.AllCaps = false;
            this.uiSearchText.BackColor = System.Drawing.SystemColors.Control;
            this.uiSearchText.Caption = "Search Text";
            this.uiSearchText.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiSearchText.DecimalPlaces = 2;
            this.uiSearchText.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiSearchText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSearchText.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiSearchText.IntegerValue = 0;
            this.uiSearchText.IsPhoneNumber = false;
            this.uiSearchText.IsReadOnly = false;
            this.uiSearchText.Location = new System.Drawing.Point(9, 8);
            this.uiSearchText.Margin = new System.Windows.Forms.Padding(0);
            this.uiSearchText.MustBeEmailAddress = false;
            this.uiSearchText.MustBeNumeric = false;
            this.uiSearchText.Name = "uiSearchText";
            this.uiSearchText.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.uiSearchText.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiSearchText.Required = true;
            this.uiSearchText.Size = new System.Drawing.Size(220, 65);
            this.uiSearchText.TabIndex = 7;
            this.uiSearchText.TextValue = "";
            this.uiSearchText.UseSystemPasswordChar = false;
            // 
            // dgvOrderHistory
            // 
            this.dgvOrderHistory.AllowUserToAddRows = false;
            this.dgvOrderHistory.AllowUserToDeleteRows = false;
            this.dgvOrderHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvOrderHistory.Location = new System.Drawing.Point(252, 495);
            this.dgvOrderHistory.MultiSelect = false;
            this.dgvOrderHistory.Name = "dgvOrderHistory";
            this.dgvOrderHistory.ReadOnly = true;
            this.dgvOrderHistory.RowHeadersVisible = false;
            this.dgvOrderHistory.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvOrderHistory.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgvOrderHistory.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvOrderHistory.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvOrderHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderHistory.Size = new System.Drawing.Size(1050, 98);
            this.dgvOrderHistory.TabIndex = 7;
            this.dgvOrderHistory.Visible = false;
            // 
            // lblOrderHistory
            // 
            this.lblOrderHistory.BackColor = System.Drawing.Color.Black;
            this.lblOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblOrderHistory.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderHistory.ForeColor = System.Drawing.Color.White;
            this.lblOrderHistory.Location = new System.Drawing.Point(252, 473);
            this.lblOrderHistory.Name = "lblOrderHistory";
            this.lblOrderHistory.Size = new System.Drawing.Size(1050, 22);
            this.lblOrderHistory.TabIndex = 8;
            this.lblOrderHistory.Text = "Order History";
            this.lblOrderHistory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrderHistory.Visible = false;
            // 
            // colSellManualPart
            // 
            this.colSellManualPart.DataPropertyName = "fVendorSystemPart";
            this.colSellManualPart.HeaderText = "CM";
            this.colSellManualPart.Name = "colSellManualPart";
            this.colSellManualPart.ReadOnly = true;
            this.colSellManualPart.Visible = false;
            this.colSellManualPart.Width = 40;
            // 
            // colSellDispensingItem
            // 
            this.colSellDispensingItem.HeaderText = "Disp. Item";
            this.colSellDispensingItem.Name = "colSellDispensingItem";
            this.colSellDispensingItem.Width = 45;
            // 
            // colSellBrand
            // 
            this.colSellBrand.DataPropertyName = "fBrandDescription";
            this.colSellBrand.FillWeight = 60F;
            this.colSellBrand.HeaderText = "Brand";
            this.colSellBrand.Name = "colSellBrand";
            this.colSellBrand.ReadOnly = true;
            this.colSellBrand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSellBrand.ToolTipText = "The brand designation assigned by your vendor.";
            // 
            // PricePartNumber
            // 
            this.PricePartNumber.DataPropertyName = "fPartNumber";
            this.PricePartNumber.HeaderText = "Part Number";
            this.PricePartNumber.MaxInputLength = 50;
            this.PricePartNumber.Name = "PricePartNumber";
            this.PricePartNumber.ReadOnly = true;
            this.PricePartNumber.ToolTipText = "The part number assigned by your vendor.";
            this.PricePartNumber.Width = 150;
            // 
            // Column18
            // 
            this.Column18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column18.DataPropertyName = "fProductDescription";
            this.Column18.FillWeight = 120F;
            this.Column18.HeaderText = "Description";
            this.Column18.MaxInputLength = 150;
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            // 
            // colDefaultQuantity
            // 
            this.colDefaultQuantity.DataPropertyName = "fMinimumSellQuantity";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            this.colDefaultQuantity.DefaultCellStyle = dataGridViewCellStyle10;
            this.colDefaultQuantity.HeaderText = "Default Qty";
            this.colDefaultQuantity.Name = "colDefaultQuantity";
            this.colDefaultQuantity.Width = 75;
            // 
            // colSellUOM
            // 
            this.colSellUOM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSellUOM.DataPropertyName = "fSellUnitOfMeasure";
            this.colSellUOM.HeaderText = "UOM";
            this.colSellUOM.Name = "colSellUOM";
            this.colSellUOM.ReadOnly = true;
            this.colSellUOM.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSellUOM.Width = 75;
            // 
            // colSellReferencePrice
            // 
            this.colSellReferencePrice.DataPropertyName = "fxSellReferencePrice";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "C2";
            dataGridViewCellStyle11.NullValue = null;
            this.colSellReferencePrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.colSellReferencePrice.FillWeight = 70F;
            this.colSellReferencePrice.HeaderText = "Ref Price";
            this.colSellReferencePrice.MaxInputLength = 50;
            this.colSellReferencePrice.Name = "colSellReferencePrice";
            this.colSellReferencePrice.Width = 75;
            // 
            // colSellMyPrice
            // 
            this.colSellMyPrice.DataPropertyName = "fxSellMyPrice";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "C2";
            dataGridViewCellStyle12.NullValue = null;
            this.colSellMyPrice.DefaultCellStyle = dataGridViewCellStyle12;
            this.colSellMyPrice.FillWeight = 70F;
            this.colSellMyPrice.HeaderText = "My Price";
            this.colSellMyPrice.MaxInputLength = 50;
            this.colSellMyPrice.Name = "colSellMyPrice";
            this.colSellMyPrice.Width = 75;
            // 
            // colSellMyCost
            // 
            this.colSellMyCost.DataPropertyName = "fxSellMyCost";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "C2";
            dataGridViewCellStyle13.NullValue = null;
            this.colSellMyCost.DefaultCellStyle = dataGridViewCellStyle13;
            this.colSellMyCost.FillWeight = 70F;
            this.colSellMyCost.HeaderText = "My Cost";
            this.colSellMyCost.MaxInputLength = 50;
            this.colSellMyCost.Name = "colSellMyCost";
            this.colSellMyCost.ReadOnly = true;
            this.colSellMyCost.Width = 75;
            // 
            // colGrossProfitMargin
            // 
            this.colGrossProfitMargin.DataPropertyName = "fxGrossProfitMargin";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "P0";
            this.colGrossProfitMargin.DefaultCellStyle = dataGridViewCellStyle14;
            this.colGrossProfitMargin.HeaderText = "Gross Profit Margin";
            this.colGrossProfitMargin.MaxInputLength = 10;
            this.colGrossProfitMargin.Name = "colGrossProfitMargin";
            this.colGrossProfitMargin.Width = 65;
            // 
            // colPurManualPart
            // 
            this.colPurManualPart.DataPropertyName = "fVendorSystemPart";
            this.colPurManualPart.HeaderText = "CM";
            this.colPurManualPart.Name = "colPurManualPart";
            this.colPurManualPart.ReadOnly = true;
            this.colPurManualPart.Visible = false;
            this.colPurManualPart.Width = 40;
            // 
            // colPurDispensingItem
            // 
            this.colPurDispensingItem.HeaderText = "Disp. Item";
            this.colPurDispensingItem.Name = "colPurDispensingItem";
            this.colPurDispensingItem.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPurDispensingItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPurDispensingItem.Width = 45;
            // 
            // colPurBrand
            // 
            this.colPurBrand.DataPropertyName = "fBrandDescription";
            this.colPurBrand.FillWeight = 26.12944F;
            this.colPurBrand.HeaderText = "Brand";
            this.colPurBrand.Name = "colPurBrand";
            this.colPurBrand.ReadOnly = true;
            this.colPurBrand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPurBrand.ToolTipText = "The brand designation assigned by your vendor.";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "fPartNumber";
            this.dataGridViewTextBoxColumn1.FillWeight = 87.09814F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Part Number";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.ToolTipText = "The part number assigned by your vendor.";
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "fProductDescription";
            this.dataGridViewTextBoxColumn2.FillWeight = 104.5178F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Description";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 150;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.ToolTipText = "The product description as given by your vendor.";
            // 
            // colCaseQuantity
            // 
            this.colCaseQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCaseQuantity.DataPropertyName = "fCaseQuantity";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            this.colCaseQuantity.DefaultCellStyle = dataGridViewCellStyle16;
            this.colCaseQuantity.HeaderText = "Case Qty";
            this.colCaseQuantity.Name = "colCaseQuantity";
            this.colCaseQuantity.ReadOnly = true;
            this.colCaseQuantity.Width = 75;
            // 
            // colMinimumPurchaseQuantity
            // 
            this.colMinimumPurchaseQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMinimumPurchaseQuantity.DataPropertyName = "fMinimumPurchaseQuantity";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N0";
            dataGridViewCellStyle17.NullValue = null;
            this.colMinimumPurchaseQuantity.DefaultCellStyle = dataGridViewCellStyle17;
            this.colMinimumPurchaseQuantity.FillWeight = 26.12944F;
            this.colMinimumPurchaseQuantity.HeaderText = "Min Pur Qty";
            this.colMinimumPurchaseQuantity.MaxInputLength = 50;
            this.colMinimumPurchaseQuantity.Name = "colMinimumPurchaseQuantity";
            this.colMinimumPurchaseQuantity.ToolTipText = "The minimum quantity that can be ordered from your vendor.";
            this.colMinimumPurchaseQuantity.Width = 50;
            // 
            // PurPurUOM
            // 
            this.PurPurUOM.DataPropertyName = "fPurchaseUnitOfMeasure";
            dataGridViewCellStyle18.Format = "N2";
            dataGridViewCellStyle18.NullValue = null;
            this.PurPurUOM.DefaultCellStyle = dataGridViewCellStyle18;
            this.PurPurUOM.FillWeight = 87.09814F;
            this.PurPurUOM.HeaderText = "Pur UOM";
            this.PurPurUOM.Name = "PurPurUOM";
            this.PurPurUOM.ReadOnly = true;
            this.PurPurUOM.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PurPurUOM.ToolTipText = "The purchase unit of measure of the item (e.g Box).";
            this.PurPurUOM.Width = 75;
            // 
            // colPurRefCost
            // 
            this.colPurRefCost.DataPropertyName = "fReferenceCost";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "C2";
            this.colPurRefCost.DefaultCellStyle = dataGridViewCellStyle20;
            this.colPurRefCost.HeaderText = "Ref Cost";
            this.colPurRefCost.Name = "colPurRefCost";
            this.colPurRefCost.ToolTipText = "The published cost as provided by your vendor.";
            this.colPurRefCost.Width = 75;
            // 
            // colPurMyCost
            // 
            this.colPurMyCost.DataPropertyName = "fMyCost";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "C2";
            this.colPurMyCost.DefaultCellStyle = dataGridViewCellStyle21;
            this.colPurMyCost.HeaderText = "My Cost";
            this.colPurMyCost.Name = "colPurMyCost";
            this.colPurMyCost.ToolTipText = resources.GetString("colPurMyCost.ToolTipText");
            this.colPurMyCost.Width = 75;
            // 
            // colPurReferencePrice
            // 
            this.colPurReferencePrice.DataPropertyName = "fReferencePrice";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "C2";
            this.colPurReferencePrice.DefaultCellStyle = dataGridViewCellStyle22;
            this.colPurReferencePrice.HeaderText = "Ref Price";
            this.colPurReferencePrice.Name = "colPurReferencePrice";
            this.colPurReferencePrice.ReadOnly = true;
            this.colPurReferencePrice.ToolTipText = "The retail price for the purchase unit of measure as published by your vendor.";
            this.colPurReferencePrice.Width = 75;
            // 
            // PurSellUOM
            // 
            this.PurSellUOM.DataPropertyName = "fSellUnitOfMeasure";
            dataGridViewCellStyle24.Format = "N2";
            dataGridViewCellStyle24.NullValue = null;
            this.PurSellUOM.DefaultCellStyle = dataGridViewCellStyle24;
            this.PurSellUOM.FillWeight = 161.9289F;
            this.PurSellUOM.HeaderText = "Sell UOM";
            this.PurSellUOM.Name = "PurSellUOM";
            this.PurSellUOM.ReadOnly = true;
            this.PurSellUOM.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PurSellUOM.ToolTipText = "This is the unit of measure used when you dispense or sell the product (e.g. EA/Ea" +
    "ch).";
            this.PurSellUOM.Width = 75;
            // 
            // colPurSellQuantity
            // 
            this.colPurSellQuantity.DataPropertyName = "fNumberOfSellUnitsPerPurchaseUnit";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.Format = "N0";
            dataGridViewCellStyle25.NullValue = null;
            this.colPurSellQuantity.DefaultCellStyle = dataGridViewCellStyle25;
            this.colPurSellQuantity.FillWeight = 26F;
            this.colPurSellQuantity.HeaderText = "Qty Per UOM";
            this.colPurSellQuantity.MaxInputLength = 50;
            this.colPurSellQuantity.Name = "colPurSellQuantity";
            this.colPurSellQuantity.ToolTipText = "This is the number of items in the purchase unit of measure (e.g. 100 items per b" +
    "ox).";
            this.colPurSellQuantity.Width = 75;
            // 
            // colVendorManualPart
            // 
            this.colVendorManualPart.DataPropertyName = "fVendorSystemPart";
            this.colVendorManualPart.HeaderText = "CM";
            this.colVendorManualPart.Name = "colVendorManualPart";
            this.colVendorManualPart.ReadOnly = true;
            this.colVendorManualPart.Visible = false;
            this.colVendorManualPart.Width = 40;
            // 
            // colVendorDispensingItem
            // 
            this.colVendorDispensingItem.HeaderText = "Disp. Item";
            this.colVendorDispensingItem.Name = "colVendorDispensingItem";
            this.colVendorDispensingItem.Width = 45;
            // 
            // colVendorBrand
            // 
            this.colVendorBrand.DataPropertyName = "fBrandDescription";
            this.colVendorBrand.FillWeight = 50F;
            this.colVendorBrand.HeaderText = "Brand";
            this.colVendorBrand.Name = "colVendorBrand";
            this.colVendorBrand.ReadOnly = true;
            this.colVendorBrand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colVendorBrand.ToolTipText = "The brand designation assigned by your vendor.";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "fPartNumber";
            this.dataGridViewTextBoxColumn10.FillWeight = 50F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Part Number";
            this.dataGridViewTextBoxColumn10.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.ToolTipText = "The part number assigned by your vendor.";
            this.dataGridViewTextBoxColumn10.Width = 150;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn12.DataPropertyName = "fProductDescription";
            this.dataGridViewTextBoxColumn12.HeaderText = "Description";
            this.dataGridViewTextBoxColumn12.MaxInputLength = 150;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // fOrderFromThisVendor
            // 
            this.fOrderFromThisVendor.DataPropertyName = "fVendorName";
            this.fOrderFromThisVendor.FillWeight = 50F;
            this.fOrderFromThisVendor.HeaderText = "Vendor";
            this.fOrderFromThisVendor.Name = "fOrderFromThisVendor";
            this.fOrderFromThisVendor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fOrderFromThisVendor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.fOrderFromThisVendor.Width = 125;
            // 
            // colTaxManualPart
            // 
            this.colTaxManualPart.DataPropertyName = "fVendorSystemPart";
            this.colTaxManualPart.HeaderText = "CM";
            this.colTaxManualPart.Name = "colTaxManualPart";
            this.colTaxManualPart.ReadOnly = true;
            this.colTaxManualPart.Visible = false;
            this.colTaxManualPart.Width = 40;
            // 
            // colTaxDispensingItem
            // 
            this.colTaxDispensingItem.HeaderText = "Disp. Item";
            this.colTaxDispensingItem.Name = "colTaxDispensingItem";
            this.colTaxDispensingItem.Width = 45;
            // 
            // colTaxBrand
            // 
            this.colTaxBrand.DataPropertyName = "fBrandDescription";
            this.colTaxBrand.FillWeight = 50F;
            this.colTaxBrand.HeaderText = "Brand";
            this.colTaxBrand.Name = "colTaxBrand";
            this.colTaxBrand.ReadOnly = true;
            this.colTaxBrand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTaxBrand.ToolTipText = "The brand designation assigned by your vendor.";
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "fPartNumber";
            this.dataGridViewTextBoxColumn15.FillWeight = 50F;
            this.dataGridViewTextBoxColumn15.HeaderText = "Part Number";
            this.dataGridViewTextBoxColumn15.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.ToolTipText = "The part number assigned by your vendor.";
            this.dataGridViewTextBoxColumn15.Width = 150;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn16.DataPropertyName = "fProductDescription";
            this.dataGridViewTextBoxColumn16.HeaderText = "Description";
            this.dataGridViewTextBoxColumn16.MaxInputLength = 150;
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // colTaxOnSell
            // 
            this.colTaxOnSell.DataPropertyName = "fTaxOnSell";
            this.colTaxOnSell.FillWeight = 50F;
            this.colTaxOnSell.HeaderText = "Tax on Sell";
            this.colTaxOnSell.Name = "colTaxOnSell";
            this.colTaxOnSell.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTaxOnSell.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colTaxOnBuy
            // 
            this.colTaxOnBuy.DataPropertyName = "fTaxOnBuy";
            this.colTaxOnBuy.HeaderText = "Tax on Buy";
            this.colTaxOnBuy.Name = "colTaxOnBuy";
            this.colTaxOnBuy.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTaxOnBuy.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // frmProductMaintenance
            // 
            this.ClientSize = new System.Drawing.Size(1312, 741);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1020, 700);
            this.Name = "frmProductMaintenance";
            this.SaveSelectButton = frmBase.SaveSelectButtonState.Save;
            this.Text = "Contoso Software - Copyright © 2022";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.TheSaveOrSelectButton, 0);
            this.Controls.SetChildIndex(this.TheBackButton, 0);
            this.Controls.SetChildIndex(this.TheHomeButton, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tc.ResumeLayout(false);
            this.tpProductInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductInfo)).EndInit();
            this.tpInventory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInventory)).EndInit();
            this.tpPurchasingInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductPurchasing)).EndInit();
            this.tpPricingInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductPricing)).EndInit();
            this.tpVendor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvVendorProducts)).EndInit();
            this.tpTaxes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxation)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

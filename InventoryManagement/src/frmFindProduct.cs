/*
 * Runs a product search dialog that lists inventory items and hands the rows the user picks to an
 * IAcceptsProduct. OnLoad reads the acceptor's type, the employee's permission and the company's
 * single-click setting. It fills the brand dropdown, which drives the vendor dropdown, loads the
 * order history table and runs a first Search. Search, with text, brand and vendor, and Filter,
 * with folder product ids, both rebind the grid. They convert costs to per-sell-unit values and
 * sort part numbers naturally, so each grid row is bound to one of two item types and every
 * handler checks which. The Add button, double click or single click all go through AddLineItems.
 * Print Barcodes builds labels for the selected part numbers and shows them in a print dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static InventoryData.Manager;
using TELDENO;
using UserData;
using ConfigurationSettings;
using System.Collections;
using InventoryManagement.UIProvider;
using Internationalization;
using Translation;
using static Translation.Translator;


namespace InventoryManagement
{
    public partial class frmFindProduct : frmBase
    {

        #region Members

        /// <summary>
        /// Must be set before any product is added, because AddLineItems calls it without a null
        /// check.
        /// </summary>
        public IAcceptsProduct ProductAcceptor;
        /// <summary>
        /// When set before load, OnLoad preselects the vendor dropdown entry whose text equals this
        /// vendor's fVendorName.
        /// </summary>
        public tblVendor selectedVendor;
        /// <summary>
        /// Read in OnLoad to show the quantity box and its +/- buttons. The single-click handler
        /// hides them again only while this is true.
        /// </summary>
        public bool ShowQuantity = false;
        /// <summary>
        /// Set in OnLoad from the acceptor's type. In audit mode a blank quantity sends -1 for each
        /// selected row instead of being refused.
        /// </summary>
        bool FromAudit;
        /// <summary>
        /// Decides whether deleted items appear in searches, in the brand list and in the per-brand
        /// vendor list.
        /// </summary>
        bool IncludeDeleted;
        /// <summary>
        /// Passes straight through to the grid, so AddLineItems and barcode printing act on every
        /// selected row when this is true.
        /// </summary>
        public bool AllowMultiSelect
        {
            get { return dgvSearchProducts.MultiSelect; }
            set { dgvSearchProducts.MultiSelect = value; }
        }
        /// <summary>
        /// When true, AddLineItems closes the form after every add attempt, even one that added
        /// nothing.
        /// </summary>
        public bool CloseAfterSelection = true;
        /// <summary>
        /// Maps a folder id to its folder object. AddChildNodes reads it to resolve each child id.
        /// </summary>
        Hashtable htProductCategoryLookup = new Hashtable();
        /// <summary>
        /// Maps a parent folder id to a List of its child folders, read by AddChildNodes.
        /// </summary>
        Hashtable htChildren = new Hashtable();
        /// <summary>
        /// Holds the latest wildcard search results. Header sorting reorders this list and rebinds
        /// it.
        /// </summary>
        List<SearchProductWildCard> swcs = new List<SearchProductWildCard>();

        #endregion Members

        #region Constructor(s)

        public frmFindProduct()
        {
            InitializeComponent();

            // Outside the designer, configuration decides whether the folder filter panel is
            // shown. When the category tree is off, both the panel and the checkbox column are
            // hidden.
            if (!DesignMode)
            {
                if (ConfigurationSettings.UserInterface.InventoryManagement.UseProductCategoryTree)
                {
                    ucProductCategoryFolderFilter1.Visible = true;
                }
                else
                {
                    colChecked.Visible = false;
                    ucProductCategoryFolderFilter1.Visible = false;
                }
            }
        }

        #endregion Constructor(s)

        #region Private Method(s)

        /// <summary>
        /// Reset callback for the folder filter. It clears the search text and reruns the search.
        /// </summary>
        private void Reset()
        {
            // Clearing the text first means the rerun search returns everything for the brand and
            // vendor still selected, since btnSearch's click handler calls Search.
            uiSearchText.TextValue = string.Empty;
            btnSearch.PerformClick();
        }

        /// <summary>
        /// Folder-filter callback that shows the inventory items for the given product ids.
        /// </summary>
        private void Filter(List<int> ProductIds)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Clearing the source first means an empty id list leaves the grid empty with a
                // count of 0. Unlike Search, no message is shown.
                dgvSearchProducts.DataSource = null;
                if (ProductIds.Count > 0)
                {
                    // This local list hides the swcs field, so the field keeps the last Search
                    // results while the grid shows these rows. Header sorting tells the two apart
                    // by the DataSource type.
                    List<SearchInventoryItems> swcs = SearchInventoryItems.SelectByProductIds(ProductIds);
                    for (int i = 0; i < swcs.Count; i++)
                    {
                        SearchInventoryItems swc = swcs[i];
                        // Converts the cost to a per-sell-unit cost on the bound item itself. A
                        // cost of 24.00 with 12 sell units per purchase unit shows 2.00. A zero or
                        // negative unit count divides by 1 and leaves the cost unchanged.
                        swc.fMyCost = swc.fMyCost / (swc.fNumberOfSellUnitsPerPurchaseUnit > 0 ? swc.fNumberOfSellUnitsPerPurchaseUnit : 1);
                    }

                    // With column generation off, only the designer columns appear, each filled
                    // through its DataPropertyName.
                    dgvSearchProducts.AutoGenerateColumns = false;
                    // Natural sort key: every run of two or more digits is left-padded with zeros
                    // to 20 characters, so numbers compare by value. "PN-100" becomes
                    // "PN-00000000000000000100" and "PN-25" becomes "PN-00000000000000000025", so
                    // PN-25 sorts first. Single digits are left alone.
                    swcs = swcs.OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", (n => n.Value.PadLeft(20, '0')))).ToList();
                    dgvSearchProducts.DataSource = swcs;
                }

                // Called directly to refresh the count label after rebinding.
                DefaultView_ListChanged(this, new ListChangedEventArgs(
                ListChangedType.ItemAdded, 0));

            }
            finally
            {
                // The wait cursor is restored even when the query throws.
                Cursor = Cursors.Default;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Cursor = Cursors.WaitCursor;

            // Audit mode is decided by the acceptor's type, so ProductAcceptor must be set before
            // the form loads.
            FromAudit = ProductAcceptor is frmAudit ? true : false;
            // With the Perfection vendor system, the manual-part column is shown and the cost
            // column is hidden.
            if (Configuration.VendorManagementSystem == Configuration.eVendorManagementSystem.Perfection)
            {
                colManualPart.Visible = true;
                colMyCost.Visible = false;
            }

            try
            {
                if (ConfigurationSettings.UserInterface.InventoryManagement.ShowOrderHistoryOnFindProduct)
                {
                    lblOrderHistory.Visible = true;
                    dgvOrderHistory.Visible = true;
                }

                // The history is loaded once here, whether or not it is visible, and narrowed per
                // row in dgvSearchProducts_RowEnter.
                DataTable Ords = OrderHistory.LoadTable();
                // Binding the whole table here lets RowEnter cast the same DataTable back out of
                // DataSource and hand it to OrderHistory.FilterTable.
                dgvOrderHistory.DataSource = Ords;
                OrderHistory.StyleDataGrid(dgvOrderHistory);

                EmployeeSettings es = new EmployeeSettings(Session.LoginEmployee);
                // Only employees who may add or delete inventory see deleted items in searches,
                // brand lists and vendor lists. The archived legend follows the same permission.
                IncludeDeleted = (es.CanAddDeleteInventory);

                CompanySettings cs = new CompanySettings(Session.LoginCompany);

                // Setting Checked raises CheckedChanged when the value changes, so a stored true
                // runs cbSingleClick_CheckedChanged here. The quantity visibility set just below
                // then overrides what that handler hid.
                cbSingleClick.Checked = cs.UseSingleClickInFindProduct;
                // Only the unchecked case is handled here, because the CheckedChanged handler has
                // already hidden the button when the stored value is true.
                if (!cbSingleClick.Checked)
                {
                    btnAddProduct.Visible = true;
                }

                uiQuantityToAdd.Visible = ShowQuantity;
                btnDecreaseQuantity.Visible = ShowQuantity;
                btnIncreaseQuantity.Visible = ShowQuantity;

                // Set the filter control
                ucProductCategoryFolderFilter1.DoReset = new ucProductCategoryFolderFilter.delReset(Reset);
                // The folder filter calls Reset when it is cleared and Filter with the chosen
                // product ids, so both kinds of search share this one grid.
                ucProductCategoryFolderFilter1.DoFilter = new ucProductCategoryFolderFilter.delDoFilter(Filter);

                // An audit starts with an empty, non-numeric quantity so that a blank entry can
                // reach AddLineItems. Every other caller starts at 1.
                if (FromAudit)
                {
                    uiQuantityToAdd.MustBeNumeric = false;
                    uiQuantityToAdd.TextValue = string.Empty;
                }
                else
                {
                    uiQuantityToAdd.DecimalValue = 1.0M;
                }

                // The title from FormTitlesDescriptions replaces the text set in the designer.
                Text = FormTitlesDescriptions.WindowTitleBarText;

                ucProductCategoryFolderFilter.BuildFolders(ucProductCategoryFolderFilter1, false);

                List<string> Brands = new List<string>();

                // A brand is listed only if it has at least one inventory item, counting deleted
                // items only when IncludeDeleted is set. This runs one query per brand.
                foreach (tblBrand tb in AccountData.ListOfBrands())
                {
                    // This empty list is replaced by the query result in both branches below.
                    List<SearchInventoryItems> srcFAB = new List<SearchInventoryItems>();
                    if (IncludeDeleted)
                    {
                        srcFAB = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                        {
                            fBrandDescription = tb.fBrandDescription
                        });
                    }
                    else
                    {
                        srcFAB = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                        {
                            fBrandDescription = tb.fBrandDescription,
                            fDeleted = false
                        });
                    }

                    if (srcFAB.Count > 0)
                    {
                        // Descriptions can repeat across brand rows, and each one is listed once.
                        if (!Brands.Contains(tb.fBrandDescription))
                        {
                            Brands.Add(tb.fBrandDescription);
                        }
                    }
                }

                // Sorting happens on the separate list before anything is added to the dropdown.
                Brands.Sort();

                // Inserted while the dropdown is still empty, so "All Brands" always sits at index
                // 0 ahead of the sorted names. Search and the vendor handler read index 0 as no
                // brand filter.
                ddSearchBrand.Items.Insert(0, (trx)"All Brands");
                ddSearchBrand.SelectedIndex = 0;

                foreach (string s in Brands)
                {
                    ddSearchBrand.Items.Add(s);
                }

                // The vendor list is filled only by ddSearchBrand_SelectedIndexChanged, so this
                // preselection relies on that handler having run after the brand selection above.
                // It needs an exact name match, and the last match wins.
                if (selectedVendor != null)
                {
                    int index = 0;
                    foreach (string item in ddSearchVendor.Items)
                    {
                        if (selectedVendor.fVendorName == item)
                        {
                            ddSearchVendor.SelectedIndex = index;
                        }

                        index++;
                    }
                }

                // The legend captions are set here in code, replacing the designer text with the
                // trx-converted strings.
                lblStatusActive.Text = (string)(trx)"Active Status";
                lblStatusInactive.Text = (string)(trx)"InActive Status";
                lblStatusArchived.Text = (string)(trx)"Archived Status";

                lblStatusArchived.Visible = es.CanAddDeleteInventory;


                // The first search runs with empty search text.
                Search();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Recursively adds child nodes from htChildren, which is keyed by parent folder id, and
        /// resolves each child through htProductCategoryLookup. The node's Tag must be a
        /// tblProductCategoryFolder.
        /// </summary>
        private void AddChildNodes(TreeNode tn)
        {
            tblProductCategoryFolder f = tn.Tag as tblProductCategoryFolder;

            List<tblProductCategoryFolder> child = htChildren[f.ProductCategoryFolderId] as List<tblProductCategoryFolder>;
            if (child != null)
            {
                foreach (tblProductCategoryFolder c in child)
                {
                    TreeNode tnc = new TreeNode();
                    // Each child is looked up again by its id, so the node's Tag holds the lookup
                    // table's object and not the list entry.
                    tblProductCategoryFolder fi = htProductCategoryLookup[c.ProductCategoryFolderId] as tblProductCategoryFolder;
                    tnc.Tag = fi;
                    tnc.Text = fi.fFolderName;
                    tn.Nodes.Add(tnc);

                    // Recursion goes depth first, so a whole subtree is built before the next
                    // sibling is added.
                    AddChildNodes(tnc);
                }
            }
        }

        /// <summary>
        /// Orders by parent folder id when both ids are present and differ, and otherwise by folder
        /// name, ignoring case.
        /// </summary>
        private int CompareFolders(tblProductCategoryFolder a, tblProductCategoryFolder b)
        {
            // Comparisons on nullable ids are false when either side is null, so such pairs fall
            // through to the name comparison. For example, parents 3 and 7 give -1, while parents
            // null and 7 compare by name.
            if (a.fkParentProductCategoryFolderId < b.fkParentProductCategoryFolderId &&
                    (a.fkParentProductCategoryFolderId != null &&
                    b.fkParentProductCategoryFolderId != null))
            {
                return -1;
            }
            else if (a.fkParentProductCategoryFolderId > b.fkParentProductCategoryFolderId &&
                (a.fkParentProductCategoryFolderId != null &&
                b.fkParentProductCategoryFolderId != null))
            {
                return 1;
            }
            else
            {
                // With ignoreCase true, "bolts" and "Bolts" compare equal, and a null name sorts
                // before any other name.
                return String.Compare(a.fFolderName, b.fFolderName, true);
            }
        }

        private void Search()
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // The company object is built from the logged-in company's id, which must have a
                // value here.
                Data.Company CO = new Data.Company(Session.LoginCompany.CompanyId.Value);

                dgvSearchProducts.DataSource = null;

                bool ForSale = false;
                // Only job and purchase order acceptors search with ForSale set. Audits and all
                // other acceptors search with it cleared.
                if (ProductAcceptor != null)
                {
                    if (ProductAcceptor is frmJob || ProductAcceptor is frmEditPurchaseOrder)
                    {
                        ForSale = true;
                    }
                }

                string selectedBrand = string.Empty;
                // Index 0 is the "All Brands" entry, which means no brand filter.
                if (ddSearchBrand.SelectedIndex != 0)
                {
                    selectedBrand = ddSearchBrand.TextValue;
                }

                string selectedVendor = string.Empty;
                // With "All Brands" and "All Vendors" both at index 0, no vendor is passed. With a
                // brand chosen, the vendor list has no "All Vendors" entry, so its index 0 is a
                // real vendor name and that vendor is always passed.
                if (ddSearchBrand.SelectedIndex != 0 || ddSearchVendor.SelectedIndex != 0)
                {
                    selectedVendor = ddSearchVendor.TextValue;
                }

                // The results are stored in the swcs field, which header sorting later reorders
                // and rebinds.
                swcs = CO.SearchWildCardInventoryItems(uiSearchText.TextValue, IncludeDeleted, ForSale, selectedBrand, selectedVendor);
                for (int i = 0; i < swcs.Count; i++)
                {
                    SearchProductWildCard swc = swcs[i];
                    // Same per-sell-unit conversion as in Filter. It runs once per fetch, on the
                    // items the search has just returned.
                    swc.fMyCost = swc.fMyCost / (swc.fNumberOfSellUnitsPerPurchaseUnit > 0 ? swc.fNumberOfSellUnitsPerPurchaseUnit : 1);
                }

                dgvSearchProducts.AutoGenerateColumns = false;

                // Uses the same natural part-number key as Filter, and header sorting on the part
                // number column reuses it, so the order stays the same.
                swcs = swcs.OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", (n => n.Value.PadLeft(20, '0')))).ToList();
                dgvSearchProducts.DataSource = swcs;

                // The count label is refreshed by calling the handler directly, as Filter does.
                DefaultView_ListChanged(this, new ListChangedEventArgs(
                ListChangedType.ItemAdded, 0));

                // The designer turns off AllowUserToAddRows, so there is no placeholder row and
                // Rows.Count is the number of results.
                if (dgvSearchProducts.Rows.Count > 0)
                {
                    dgvSearchProducts.Focus();
                }
                else
                {
                    // The message offers only an OK button. The grid stays empty and the count
                    // label reads 0.
                    ShowMessageBox((string)(trx)"Products Not Found",
                        (string)(trx)"No products were found matching your criteria.",
                        (string)(trx)"Change your criteria to be less specific in order to help find the product. Be mindful of dashes and other punctuation.",
                        System.Windows.Forms.DialogResult.OK,
                        DialogResult.None,
                        DialogResult.None);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This handler is only ever called directly after a rebind, and it ignores both its sender
        /// and its event arguments.
        /// </summary>
        private void DefaultView_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The singular noun is used only for exactly one row.
            string noun = (string)(dgvSearchProducts.Rows.Count == 1 ? (trx)"Product" : (trx)"Products");
            // With no rows the label reads "0 Products", and with one row it reads "1 Product".
            lblProductCount.Text = string.Format("{0} {1}", dgvSearchProducts.Rows.Count, noun);
        }

        private void AddLineItems()
        {
            // In an audit a blank quantity is allowed, and each selected row is sent with -1 as
            // its quantity.
            if (FromAudit && string.IsNullOrEmpty(uiQuantityToAdd.TextValue))
            {

                foreach (DataGridViewRow dgvr in dgvSearchProducts.SelectedRows)
                {
                    decimal Quantity = -1.0M;
                    // A row is bound to SearchProductWildCard after Search and to
                    // SearchInventoryItems after Filter, so every read checks the type first.
                    int ProductInventoryId = dgvr.DataBoundItem is SearchProductWildCard ?
                        (dgvr.DataBoundItem as SearchProductWildCard).InventoryItemId
                        : (dgvr.DataBoundItem as SearchInventoryItems).InventoryItemId;
                    ProductAcceptor.AddLineItem(Quantity, ProductInventoryId);
                }
            }
            else
            {
                // Outside that case nothing is added unless the quantity is above zero. The window
                // still closes afterwards when CloseAfterSelection is set.
                if (uiQuantityToAdd.DecimalValue > 0)
                {
                    // The typed quantity applies to each selected row. Typing 3 with two rows
                    // selected adds 3 of each, unless a row's barcode quantity replaces it.
                    foreach (DataGridViewRow dgvr in dgvSearchProducts.SelectedRows)
                    {
                        // Rows from the wildcard search carry fBarcodeQty, and rows from the
                        // folder filter count as 1. A barcode quantity above 1 replaces the typed
                        // quantity, so a row with fBarcodeQty 12 adds 12 even when 3 was typed.
                        decimal Quantity = dgvr.DataBoundItem is SearchProductWildCard ?
                            (dgvr.DataBoundItem as SearchProductWildCard).fBarcodeQty
                            : 1.0M;

                        int ProductInventoryId = dgvr.DataBoundItem is SearchProductWildCard ?
                            (dgvr.DataBoundItem as SearchProductWildCard).InventoryItemId
                            : (dgvr.DataBoundItem as SearchInventoryItems).InventoryItemId;
                        // Rows from Filter count as 1 here, so they always take the typed
                        // quantity. A wildcard row with fBarcodeQty of 0 or 1 also takes it.
                        ProductAcceptor.AddLineItem(Quantity > 1 ? Quantity : uiQuantityToAdd.DecimalValue, ProductInventoryId);
                    }
                }
            }

            if (CloseAfterSelection)
            {
                Close();
            }
        }

        #endregion Private Method(s)

        #region Event Handler(s)

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
            AddLineItems();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton, so pressing Escape reaches this handler as
            // well.
            Close();
        }

        private void cbSingleClick_CheckedChanged(object sender, EventArgs e)
        {
            // Each change writes the new value to a fresh CompanySettings for the login company,
            // including the assignment made in OnLoad.
            CompanySettings cs = new CompanySettings(Session.LoginCompany);

            cs.UseSingleClickInFindProduct = cbSingleClick.Checked;
            // In single-click mode the Add button is hidden, and so are the quantity controls when
            // they are in use.
            btnAddProduct.Visible = !cbSingleClick.Checked;
            // When ShowQuantity is false, the quantity controls stay hidden whatever the checkbox
            // says.
            if (ShowQuantity)
            {
                uiQuantityToAdd.Visible = !cbSingleClick.Checked;
                btnDecreaseQuantity.Visible = !cbSingleClick.Checked;
                btnIncreaseQuantity.Visible = !cbSingleClick.Checked;
            }
        }

        private void dgvSearchProducts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which never adds.
            if (!cbSingleClick.Checked && e.RowIndex >= 0)
            {
                AddLineItems();
            }
        }

        private void dgvSearchProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // In single-click mode, a click on any data cell adds the selected rows at once, and
            // double clicks do nothing. The reverse holds in the other mode.
            if (cbSingleClick.Checked && e.RowIndex >= 0)
            {
                AddLineItems();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // The folder filter, the search text and the brand, set back to "All Brands", are
                // all cleared before the search reruns, so it returns the broadest list.
                ucProductCategoryFolderFilter1.Clear();
                uiSearchText.TextValue = string.Empty;
                ddSearchBrand.SelectedIndex = 0;
                btnSearch.PerformClick();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Collects the folder id of the node and of all its descendants, depth first with each
        /// parent before its children. Every folder must have an id.
        /// </summary>
        private void GetFolderIds(TreeNode tn, List<int> ProductCategoryFolderIds)
        {
            tblProductCategoryFolder f = tn.Tag as tblProductCategoryFolder;

            ProductCategoryFolderIds.Add(f.ProductCategoryFolderId.Value);

            foreach (TreeNode tnc in tn.Nodes)
            {
                GetFolderIds(tnc, ProductCategoryFolderIds);
            }
        }

        private void btnPrintBarcodes_Click(object sender, EventArgs e)
        {
            // Barcodes that represent more than this many units are labelled "CASE".
            const int QUANITY = 1;

            frmPrintBarcodes fpb = new frmPrintBarcodes();

            List<string> partNumbers = new List<string>();

            // Selected rows are gathered in grid order. Two selected rows with the same part
            // number add that number twice. Because the lists below are rebuilt for each part
            // number, its labels are then added twice.
            for (int i = 0; i < dgvSearchProducts.Rows.Count; i++)
            {
                if (dgvSearchProducts.Rows[i].Selected)
                {
                    string partNumber = dgvSearchProducts.Rows[i].DataBoundItem is SearchProductWildCard ?
                        (dgvSearchProducts.Rows[i].DataBoundItem as SearchProductWildCard).fPartNumber :
                        (dgvSearchProducts.Rows[i].DataBoundItem as SearchInventoryItems).fPartNumber;
                    partNumbers.Add(partNumber);
                }
            }

            // The barcode lookups run between BeginTransaction and EndTransaction, and the print
            // dialog opens only after EndTransaction.
            BeginTransaction.Invoke();

            foreach (string PartNumber in partNumbers)
            {
                // barcodes holds the quantities already labelled and barcodeunits holds the
                // barcode strings already labelled. Both start empty for each part number.
                List<decimal> barcodes = new List<decimal>();
                List<string> barcodeunits = new List<string>();
                SearchBarCodes.SelectParams sbcParams = new SearchBarCodes.SelectParams
                {
                    fPartNumber = PartNumber
                };

                // For each part number, each barcode string is printed once and each represented
                // quantity is printed once. The first barcode that reaches a quantity wins, and
                // the primary barcode is tried before the alternate. Rows without
                // fQuantityRepresented are skipped, as are barcodes with any non-digit.
                foreach (SearchBarCodes sbcSearch in SearchBarCodes.Select(sbcParams))
                {
                    if (sbcSearch.fQuantityRepresented != null)
                    {
                        if (!string.IsNullOrEmpty(sbcSearch.fBarcode) && !barcodeunits.Contains(sbcSearch.fBarcode))
                        {
                            if (!barcodes.Contains(sbcSearch.fQuantityRepresented.Value) && IsBarcodeValid(sbcSearch.fBarcode))
                            {
                                barcodeunits.Add(sbcSearch.fBarcode);
                                // The unit label is the purchase unit when both units match
                                // ignoring case, and otherwise "purchase / sell", for example "BOX
                                // / EA". Anything that represents more than one unit is labelled
                                // "CASE".
                                string uom = string.Compare(sbcSearch.fSellUnitOfMeasure, sbcSearch.fPurchaseUnitOfMeasure, true) == 0 ?
                                    sbcSearch.fPurchaseUnitOfMeasure : (sbcSearch.fPurchaseUnitOfMeasure + " / " + sbcSearch.fSellUnitOfMeasure);
                                if (sbcSearch.fQuantityRepresented > QUANITY)
                                {
                                    uom = "CASE";
                                }
                                // The primary barcode label goes out with a count of 1, while the
                                // alternate below uses the represented quantity.
                                fpb.dt.AddBarcodeInfoRow(sbcSearch.ProductId, true, sbcSearch.fBrandDescription, sbcSearch.fPartNumber, sbcSearch.fProductDescription, sbcSearch.fBarcode, 1, uom, true);

                                barcodes.Add(sbcSearch.fQuantityRepresented.Value);
                            }
                        }

                        // For example, a row with primary 0123 for 1 unit and alternate 0456 for
                        // 12 units gives two labels, the alternate marked CASE with count 12. If
                        // the alternate also stood for 1 unit it would be skipped, because
                        // quantity 1 is already taken by the primary.
                        if (!string.IsNullOrEmpty(sbcSearch.fAlternateBarCode) && !barcodeunits.Contains(sbcSearch.fAlternateBarCode))
                        {
                            if (!barcodes.Contains(sbcSearch.fQuantityRepresented.Value) && IsBarcodeValid(sbcSearch.fAlternateBarCode))
                            {
                                barcodeunits.Add(sbcSearch.fAlternateBarCode);
                                barcodes.Add(sbcSearch.fQuantityRepresented.Value);
                                string uom = string.Compare(sbcSearch.fSellUnitOfMeasure, sbcSearch.fPurchaseUnitOfMeasure, true) == 0 ?
                                    sbcSearch.fPurchaseUnitOfMeasure : (sbcSearch.fPurchaseUnitOfMeasure + " / " + sbcSearch.fSellUnitOfMeasure);
                                if (sbcSearch.fQuantityRepresented > QUANITY)
                                {
                                    uom = "CASE";
                                }
                                fpb.dt.AddBarcodeInfoRow(sbcSearch.ProductId, true, sbcSearch.fBrandDescription, sbcSearch.fPartNumber, sbcSearch.fProductDescription, sbcSearch.fAlternateBarCode, sbcSearch.fQuantityRepresented.Value, uom, true);
                            }
                        }
                    }
                }
            }

            EndTransaction.Invoke();

            // The dialog is modal and owned by this form, so the handler returns only after the
            // print window closes.
            fpb.ShowDialog(this);

        }

        /// <summary>
        /// Returns true only when every character is a decimal digit, and char.IsDigit also accepts
        /// non-ASCII Unicode digits. An empty string returns true, so callers rule it out first.
        /// </summary>
        private bool IsBarcodeValid(string bc)
        {

            // For example, "00123" passes, while "0012A" fails at its fifth character.
            for (int i = 0; i < bc.Length; i++)
            {
                if (!char.IsDigit(bc, i))
                {
                    return false;
                }
            }

            return true;
        }

        private void dgvSearchProducts_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Both keys are read from whichever item type the entered row is bound to, so
                // order history works after either Search or Filter.
                int ProductInventoryId = dgvSearchProducts.Rows[e.RowIndex].DataBoundItem is SearchProductWildCard ?
                    (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as SearchProductWildCard).InventoryItemId
                    : (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as SearchInventoryItems).InventoryItemId;
                string PartNumber = dgvSearchProducts.Rows[e.RowIndex].DataBoundItem is SearchProductWildCard ?
                    (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as SearchProductWildCard).fPartNumber
                    : (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as SearchInventoryItems).fPartNumber;

                // Each time a row is entered, narrows the loaded history to that row's item id and
                // part number.
                OrderHistory.FilterTable(ProductInventoryId, PartNumber, dgvOrderHistory, (DataTable)dgvOrderHistory.DataSource);
            }
        }

        private void dgvSearchProducts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // These branches compare the column's display position with its designer index, so
            // they rely on the columns staying in designer order.
            if (dgv.Columns[e.ColumnIndex].DisplayIndex == colManualPart.Index)
            {
                // A true fVendorSystemPart shows blank and false shows a red asterisk. The value
                // must be a non-null bool.
                e.Value = ((bool)e.Value) ? "" : "*";
                // The red colour is set for both values, but only the asterisk shows it.
                e.CellStyle.ForeColor = Color.Red;
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                e.FormattingApplied = true;
            }
            if (dgv.Columns[e.ColumnIndex].DisplayIndex == colBrand.Index)
            {
                // Only the text before the first dash is shown, so "ACME-West" displays as "ACME".
                string[] brand = e.Value.ToString().Split('-');
                // A brand with no dash is shown in full, and "A-B-C" shows as "A".
                e.Value = brand[0];
            }
            if (dgv.Columns[e.ColumnIndex].DisplayIndex == colInvStatus.Index)
            {
                bool IsDeleted = dgvSearchProducts.Rows[e.RowIndex].DataBoundItem is SearchProductWildCard ?
                (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as SearchProductWildCard).fDeleted
                : (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as SearchInventoryItems).fDeleted;

                // A deleted item shows a red "R" whatever its status text, matching the Archived
                // legend.
                if (IsDeleted)
                {
                    // The status text is replaced by the letter, so the underlying description is
                    // not shown for deleted rows.
                    e.Value = "R";

                    e.CellStyle.BackColor = Color.Red;
                    e.CellStyle.ForeColor = Color.White;

                }
                else
                {
                    // The descriptions must match exactly, including the space in "In Active". Any
                    // other status text is shown unchanged but still centred.
                    switch (e.Value.ToString())
                    {
                        case "Active":
                            e.Value = "A";

                            e.CellStyle.BackColor = Color.Green;
                            e.CellStyle.ForeColor = Color.White;

                            break;
                        case "In Active":
                            e.Value = "I";

                            e.CellStyle.BackColor = Color.Orange;
                            e.CellStyle.ForeColor = Color.White;

                            break;
                    }
                }
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                e.FormattingApplied = true;
            }
        }

        private void ddSearchBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected text is used below as the exact brand description to look up.
            string selected = ddSearchBrand.SelectedItem;

            // The vendor list is rebuilt on every brand change, which drops any earlier vendor
            // choice.
            ddSearchVendor.Items.Clear();

            // Any brand other than "All Brands" lists only the vendors that stock it, with no "All
            // Vendors" entry. "All Brands" lists every selected vendor after that entry.
            if (ddSearchBrand.SelectedIndex != 0)
            {
                List<tblBrand> brands = tblBrand.Select(new tblBrand.SelectParams
                {
                    fBrandDescription = selected
                });
                List<SearchInventoryItems> srcFAB = new List<SearchInventoryItems>();

                // The selected description must match a brand row, and only the first match is
                // used.
                List<tblProduct> dsProds = tblProduct.SelectByBrandId(brands[0].BrandId.Value);
                // A brand with no products leaves the vendor list empty.
                if (dsProds.Count > 0)
                {
                    foreach (tblProduct p in dsProds)
                    {
                        if (IncludeDeleted)
                        {
                            // This runs one item query per product and one vendor query per item.
                            // Three products with two items each make three item queries and six
                            // vendor queries.
                            srcFAB = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                            {
                                ProductId = p.ProductId
                            });
                        }
                        else
                        {
                            srcFAB = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                            {
                                ProductId = p.ProductId,
                                fDeleted = false
                            });
                        }

                        if (srcFAB.Count > 0)
                        {
                            foreach (SearchInventoryItems fab in srcFAB)
                            {
                                // Only the first vendor returned for the id is used, and an empty
                                // name is added once as a blank entry.
                                List<tblVendor> vendors = tblVendor.Select(new tblVendor.SelectParams
                                {
                                    VendorId = fab.VendorId
                                });
                                // Each vendor name is added once, however many items share that
                                // vendor.
                                string vendorName = String.IsNullOrEmpty(vendors[0].fVendorName.ToString()) ? "" : vendors[0].fVendorName.ToString();
                                if (!ddSearchVendor.Items.Contains(vendorName))
                                {
                                    ddSearchVendor.Items.Add(vendorName);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Names in this branch are added as returned, without the duplicate check used for
                // a single brand.
                ddSearchVendor.Items.Add("All Vendors");
                foreach (tblVendor tb in CompanyData.ListOfSelectedVendors())
                {
                    ddSearchVendor.Items.Add(tb.fVendorName.ToString());
                }
            }

            // Index 0 is "All Vendors" in the all-brands case, or the first vendor found for the
            // brand, which Search then always filters by.
            ddSearchVendor.SelectedIndex = 0;
        }

        private void dgvSearchProducts_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //We can sort the list on a specific column
            string strColumnName = dgvSearchProducts.Columns[e.ColumnIndex].DataPropertyName;

            //Find the sort order
            SortOrder oSortOrder = getSortOrder(e.ColumnIndex);

            // A List of SearchInventoryItems as DataSource means the grid shows Filter results.
            // These are sorted and rebound directly, and the swcs field of Search results is left
            // as it is.
            List<SearchInventoryItems> filtered = dgvSearchProducts.DataSource as List<SearchInventoryItems>;
            if (filtered != null)
            {
                // For other columns the key is read by reflection from the property named in
                // DataPropertyName, which must exist on SearchInventoryItems. The Cost column, for
                // instance, sorts by fMyCost.
                Func<SearchInventoryItems, object> key = x => strColumnName == "fPartNumber"
                    ? Regex.Replace(x.fPartNumber, @"\d\d+", (n => n.Value.PadLeft(20, '0')))
                    : typeof(SearchInventoryItems).GetProperty(strColumnName).GetValue(x, null);
                // OrderBy and OrderByDescending are stable, so rows with equal keys keep their
                // earlier relative order.
                dgvSearchProducts.DataSource = (oSortOrder == SortOrder.Ascending ? filtered.OrderBy(key) : filtered.OrderByDescending(key)).ToList();
                dgvSearchProducts.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = oSortOrder;
                return;
            }

            if (oSortOrder == SortOrder.Ascending)
            {
                if (strColumnName == "fPartNumber")
                {
                    // Part number sorting uses the natural key from Search. Other columns sort by
                    // the SearchProductWildCard property named in the column's DataPropertyName,
                    // so each must be such a property with comparable values.
                    swcs = swcs.OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", (n => n.Value.PadLeft(20, '0')))).ToList();
                }
                else
                {
                    swcs = swcs.OrderBy(x =>
                        typeof(SearchProductWildCard).GetProperty(strColumnName).GetValue(x, null)).ToList();
                }
            }
            else
            {
                if (strColumnName == "fPartNumber")
                {
                    swcs = swcs.OrderByDescending(p => Regex.Replace(p.fPartNumber, @"\d\d+", (n => n.Value.PadLeft(20, '0')))).ToList();
                }
                else
                {
                    swcs = swcs.OrderByDescending(x =>
                        typeof(SearchProductWildCard).GetProperty(strColumnName).GetValue(x, null)).ToList();
                }

            }

            //Bind our list to the DataGridView
            dgvSearchProducts.DataSource = swcs;
            dgvSearchProducts.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = oSortOrder;

        }

        /// <summary>
        /// Toggles the header glyph: none or descending becomes ascending, and ascending becomes
        /// descending. It sets the glyph itself, and the caller sets it again after rebinding.
        /// </summary>
        private SortOrder getSortOrder(int columnIndex)
        {
            if (dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None ||
                dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return SortOrder.Ascending;
            }

            dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            return SortOrder.Descending;
        }

        private void btnDecreaseQuantity_Click(object sender, EventArgs e)
        {
            // Steps down by 1, but never from exactly 1.
            if (uiQuantityToAdd.DecimalValue != 1)
                uiQuantityToAdd.DecimalValue -= 1;
        }

        private void btnIncreaseQuantity_Click(object sender, EventArgs e)
        {
            // No upper limit is applied to the increase.
            uiQuantityToAdd.DecimalValue += 1;
        }

        private void uiQuantityToAdd_Enter(object sender, EventArgs e)
        {
            // While the quantity box has focus, Enter triggers Add Selected instead of the form's
            // default Search button.
            Form.ActiveForm.AcceptButton = btnAddProduct;
        }

        private void uiQuantityToAdd_Leave(object sender, EventArgs e)
        {
            // Leaving the box makes Search this form's default button again, matching the
            // designer's AcceptButton.
            AcceptButton = btnSearch;
        }

        #endregion Event Handler(s)

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, and a null container is
            // skipped.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnIncreaseQuantity = new System.Windows.Forms.Button();
            this.btnDecreaseQuantity = new System.Windows.Forms.Button();
            this.cbSingleClick = new System.Windows.Forms.CheckBox();
            this.btnClose = new InventoryManagement.StandardButton();
            this.btnAddProduct = new InventoryManagement.StandardButton();
            this.uiQuantityToAdd = new TELDENO.ucLbl();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.ddSearchVendor = new TELDENO.ucJustDropDown();
            this.ddSearchBrand = new TELDENO.ucJustDropDown();
            this.lblProductCount = new System.Windows.Forms.Label();
            this.btnPrintBarcodes = new InventoryManagement.StandardButton();
            this.btnClear = new InventoryManagement.StandardButton();
            this.btnSearch = new InventoryManagement.StandardButton();
            this.uiSearchText = new TELDENO.ucLbl();
            this.dgvSearchProducts = new System.Windows.Forms.DataGridView();
            this.colChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colManualPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInvStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMyCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitOfMeasure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ucProductCategoryFolderFilter1 = new InventoryManagement.ucProductCategoryFolderFilter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOrderHistory = new System.Windows.Forms.Label();
            this.dgvOrderHistory = new System.Windows.Forms.DataGridView();
            this.lblStatusActive = new System.Windows.Forms.Label();
            this.lblStatusInactive = new System.Windows.Forms.Label();
            this.lblStatusArchived = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchProducts)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.ucProductCategoryFolderFilter1);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.pnlTop);
            this.panel1.Controls.Add(this.pnlBottom);
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Size = new System.Drawing.Size(1008, 649);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(319, 694);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(569, 694);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(444, 694);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblStatusArchived);
            this.pnlBottom.Controls.Add(this.lblStatusInactive);
            this.pnlBottom.Controls.Add(this.lblStatusActive);
            this.pnlBottom.Controls.Add(this.btnIncreaseQuantity);
            this.pnlBottom.Controls.Add(this.btnDecreaseQuantity);
            this.pnlBottom.Controls.Add(this.cbSingleClick);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Controls.Add(this.btnAddProduct);
            this.pnlBottom.Controls.Add(this.uiQuantityToAdd);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 569);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1008, 80);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnIncreaseQuantity
            // 
            this.btnIncreaseQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnIncreaseQuantity.BackColor = System.Drawing.Color.Green;
            this.btnIncreaseQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIncreaseQuantity.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIncreaseQuantity.ForeColor = System.Drawing.Color.White;
            this.btnIncreaseQuantity.Location = new System.Drawing.Point(736, 23);
            this.btnIncreaseQuantity.Name = "btnIncreaseQuantity";
            this.btnIncreaseQuantity.Size = new System.Drawing.Size(39, 32);
            this.btnIncreaseQuantity.TabIndex = 9;
            this.btnIncreaseQuantity.Text = "+";
            this.btnIncreaseQuantity.UseVisualStyleBackColor = false;
            this.btnIncreaseQuantity.Click += new System.EventHandler(this.btnIncreaseQuantity_Click);
            // 
            // btnDecreaseQuantity
            // 
            this.btnDecreaseQuantity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDecreaseQuantity.BackColor = System.Drawing.Color.Red;
            this.btnDecreaseQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDecreaseQuantity.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDecreaseQuantity.ForeColor = System.Drawing.Color.White;
            this.btnDecreaseQuantity.Location = new System.Drawing.Point(694, 23);
            this.btnDecreaseQuantity.Name = "btnDecreaseQuantity";
            this.btnDecreaseQuantity.Size = new System.Drawing.Size(39, 32);
            this.btnDecreaseQuantity.TabIndex = 8;
            this.btnDecreaseQuantity.Text = "-";
            this.btnDecreaseQuantity.UseVisualStyleBackColor = false;
            this.btnDecreaseQuantity.Click += new System.EventHandler(this.btnDecreaseQuantity_Click);
            // 
            // cbSingleClick
            // 
            this.cbSingleClick.AutoSize = true;
            this.cbSingleClick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSingleClick.ForeColor = System.Drawing.Color.Black;
            this.cbSingleClick.Location = new System.Drawing.Point(3, 0);
            this.cbSingleClick.Name = "cbSingleClick";
            this.cbSingleClick.Size = new System.Drawing.Size(208, 21);
            this.cbSingleClick.TabIndex = 3;
            this.cbSingleClick.Text = "Use single click to add product.";
            this.cbSingleClick.UseVisualStyleBackColor = true;
            this.cbSingleClick.CheckedChanged += new System.EventHandler(this.cbSingleClick_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(898, 27);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(107, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAddProduct
            // 
            this.btnAddProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnAddProduct.ForeColor = System.Drawing.Color.Black;
            this.btnAddProduct.Location = new System.Drawing.Point(785, 27);
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Size = new System.Drawing.Size(107, 28);
            this.btnAddProduct.TabIndex = 5;
            this.btnAddProduct.Text = "Add Selected";
            this.btnAddProduct.UseVisualStyleBackColor = false;
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            // 
            // uiQuantityToAdd
            // 
            this.uiQuantityToAdd.AllCaps = false;
            this.uiQuantityToAdd.BackColor = System.Drawing.SystemColors.Control;
            this.uiQuantityToAdd.Caption = "Quantity";
            this.uiQuantityToAdd.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiQuantityToAdd.DecimalPlaces = 2;
            this.uiQuantityToAdd.DecimalValue = new decimal(new int[] {
            1000000,
            0,
            0,
            131072});
            this.uiQuantityToAdd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiQuantityToAdd.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiQuantityToAdd.IntegerValue = 10000;
            this.uiQuantityToAdd.IsPhoneNumber = false;
            this.uiQuantityToAdd.IsReadOnly = false;
            this.uiQuantityToAdd.Location = new System.Drawing.Point(601, 9);
            this.uiQuantityToAdd.Margin = new System.Windows.Forms.Padding(0);
            this.uiQuantityToAdd.MustBeEmailAddress = false;
            this.uiQuantityToAdd.MustBeNumeric = true;
            this.uiQuantityToAdd.Name = "uiQuantityToAdd";
            this.uiQuantityToAdd.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.uiQuantityToAdd.PercentageValue = new decimal(new int[] {
            10000,
            0,
            0,
            131072});
            this.uiQuantityToAdd.Required = true;
            this.uiQuantityToAdd.Size = new System.Drawing.Size(92, 56);
            this.uiQuantityToAdd.TabIndex = 4;
            this.uiQuantityToAdd.TextValue = "10,000.00";
            this.uiQuantityToAdd.UseSystemPasswordChar = false;
            this.uiQuantityToAdd.Enter += new System.EventHandler(this.uiQuantityToAdd_Enter);
            this.uiQuantityToAdd.Leave += new System.EventHandler(this.uiQuantityToAdd_Leave);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.ddSearchVendor);
            this.pnlTop.Controls.Add(this.ddSearchBrand);
            this.pnlTop.Controls.Add(this.lblProductCount);
            this.pnlTop.Controls.Add(this.btnPrintBarcodes);
            this.pnlTop.Controls.Add(this.btnClear);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.uiSearchText);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1008, 80);
            this.pnlTop.TabIndex = 1;
            // 
            // ddSearchVendor
            // 
            this.ddSearchVendor.Caption = "";
            this.ddSearchVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddSearchVendor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddSearchVendor.IsReadOnly = false;
            this.ddSearchVendor.Location = new System.Drawing.Point(415, 24);
            this.ddSearchVendor.Margin = new System.Windows.Forms.Padding(0);
            this.ddSearchVendor.MustBeNumeric = false;
            this.ddSearchVendor.Name = "ddSearchVendor";
            this.ddSearchVendor.Padding = new System.Windows.Forms.Padding(3);
            this.ddSearchVendor.Required = true;
            this.ddSearchVendor.SelectedIndex = -1;
            this.ddSearchVendor.SelectedItem = "";
            this.ddSearchVendor.Size = new System.Drawing.Size(189, 30);
            this.ddSearchVendor.TabIndex = 10;
            this.ddSearchVendor.TextValue = "";
            // 
            // ddSearchBrand
            // 
            this.ddSearchBrand.Caption = "";
            this.ddSearchBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddSearchBrand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddSearchBrand.IsReadOnly = false;
            this.ddSearchBrand.Location = new System.Drawing.Point(226, 24);
            this.ddSearchBrand.Margin = new System.Windows.Forms.Padding(0);
            this.ddSearchBrand.MustBeNumeric = false;
            this.ddSearchBrand.Name = "ddSearchBrand";
            this.ddSearchBrand.Padding = new System.Windows.Forms.Padding(3);
            this.ddSearchBrand.Required = false;
            this.ddSearchBrand.SelectedIndex = -1;
            this.ddSearchBrand.SelectedItem = "";
            this.ddSearchBrand.Size = new System.Drawing.Size(189, 30);
            this.ddSearchBrand.TabIndex = 9;
            this.ddSearchBrand.TextValue = "";
            this.ddSearchBrand.SelectedIndexChanged += new System.EventHandler(this.ddSearchBrand_SelectedIndexChanged);
            // 
            // lblProductCount
            // 
            this.lblProductCount.AutoSize = true;
            this.lblProductCount.ForeColor = System.Drawing.Color.Black;
            this.lblProductCount.Location = new System.Drawing.Point(258, 59);
            this.lblProductCount.Name = "lblProductCount";
            this.lblProductCount.Size = new System.Drawing.Size(43, 17);
            this.lblProductCount.TabIndex = 8;
            this.lblProductCount.Text = "label1";
            // 
            // btnPrintBarcodes
            // 
            this.btnPrintBarcodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintBarcodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnPrintBarcodes.ForeColor = System.Drawing.Color.Black;
            this.btnPrintBarcodes.Location = new System.Drawing.Point(882, 26);
            this.btnPrintBarcodes.Name = "btnPrintBarcodes";
            this.btnPrintBarcodes.Size = new System.Drawing.Size(123, 28);
            this.btnPrintBarcodes.TabIndex = 7;
            this.btnPrintBarcodes.Text = "Print Barcodes";
            this.btnPrintBarcodes.UseVisualStyleBackColor = false;
            this.btnPrintBarcodes.Click += new System.EventHandler(this.btnPrintBarcodes_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(695, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 28);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(614, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 28);
            this.btnSearch.TabIndex = 2;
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
            this.uiSearchText.Location = new System.Drawing.Point(0, 8);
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
            this.uiSearchText.TabIndex = 1;
            this.uiSearchText.TextValue = "";
            this.uiSearchText.UseSystemPasswordChar = false;
            // 
            // dgvSearchProducts
            // 
            this.dgvSearchProducts.AllowUserToAddRows = false;
            this.dgvSearchProducts.AllowUserToDeleteRows = false;
            this.dgvSearchProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSearchProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChecked,
            this.colManualPart,
            this.colInvStatus,
            this.colBrand,
            this.colPartNumber,
            this.colDescription,
            this.colMyCost,
            this.colUnitOfMeasure});
            this.dgvSearchProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearchProducts.Location = new System.Drawing.Point(0, 0);
            this.dgvSearchProducts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvSearchProducts.Name = "dgvSearchProducts";
            this.dgvSearchProducts.ReadOnly = true;
            this.dgvSearchProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchProducts.Size = new System.Drawing.Size(753, 357);
            this.dgvSearchProducts.TabIndex = 4;
            this.dgvSearchProducts.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchProducts_ColumnHeaderMouseClick);
            this.dgvSearchProducts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchProducts_CellDoubleClick);
            this.dgvSearchProducts.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchProducts_CellClick);
            this.dgvSearchProducts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvSearchProducts_CellFormatting);
            this.dgvSearchProducts.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchProducts_RowEnter);
            // 
            // colChecked
            // 
            this.colChecked.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colChecked.DataPropertyName = "IsChecked";
            this.colChecked.HeaderText = "";
            this.colChecked.Name = "colChecked";
            this.colChecked.ReadOnly = true;
            this.colChecked.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colChecked.Visible = false;
            this.colChecked.Width = 40;
            // 
            // colManualPart
            // 
            this.colManualPart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colManualPart.DataPropertyName = "fVendorSystemPart";
            this.colManualPart.HeaderText = "CM";
            this.colManualPart.Name = "colManualPart";
            this.colManualPart.ReadOnly = true;
            this.colManualPart.Visible = false;
            this.colManualPart.Width = 40;
            // 
            // colInvStatus
            // 
            this.colInvStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colInvStatus.DataPropertyName = "fInventoryItemStatusDescription";
            this.colInvStatus.HeaderText = "Status";
            this.colInvStatus.Name = "colInvStatus";
            this.colInvStatus.ReadOnly = true;
            this.colInvStatus.Width = 50;
            // 
            // colBrand
            // 
            this.colBrand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colBrand.DataPropertyName = "fBrandDescription";
            this.colBrand.HeaderText = "Brand";
            this.colBrand.Name = "colBrand";
            this.colBrand.ReadOnly = true;
            // 
            // colPartNumber
            // 
            this.colPartNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPartNumber.DataPropertyName = "fPartNumber";
            this.colPartNumber.HeaderText = "Part #";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.ReadOnly = true;
            this.colPartNumber.Width = 125;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "fProductDescription";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colMyCost
            // 
            this.colMyCost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMyCost.DataPropertyName = "fMyCost";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            this.colMyCost.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMyCost.HeaderText = "Cost";
            this.colMyCost.Name = "colMyCost";
            this.colMyCost.ReadOnly = true;
            this.colMyCost.Width = 70;
            // 
            // colUnitOfMeasure
            // 
            this.colUnitOfMeasure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colUnitOfMeasure.DataPropertyName = "fSellUnitOfMeasure";
            this.colUnitOfMeasure.HeaderText = "UOM";
            this.colUnitOfMeasure.Name = "colUnitOfMeasure";
            this.colUnitOfMeasure.ReadOnly = true;
            this.colUnitOfMeasure.Width = 60;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 80);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 489);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // ucProductCategoryFolderFilter1
            // 
            this.ucProductCategoryFolderFilter1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucProductCategoryFolderFilter1.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucProductCategoryFolderFilter1.Location = new System.Drawing.Point(3, 80);
            this.ucProductCategoryFolderFilter1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ucProductCategoryFolderFilter1.Name = "ucProductCategoryFolderFilter1";
            this.ucProductCategoryFolderFilter1.Size = new System.Drawing.Size(252, 489);
            this.ucProductCategoryFolderFilter1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvSearchProducts);
            this.panel2.Controls.Add(this.lblOrderHistory);
            this.panel2.Controls.Add(this.dgvOrderHistory);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(255, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(753, 489);
            this.panel2.TabIndex = 8;
            // 
            // lblOrderHistory
            // 
            this.lblOrderHistory.BackColor = System.Drawing.Color.Black;
            this.lblOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblOrderHistory.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderHistory.ForeColor = System.Drawing.Color.White;
            this.lblOrderHistory.Location = new System.Drawing.Point(0, 357);
            this.lblOrderHistory.Name = "lblOrderHistory";
            this.lblOrderHistory.Size = new System.Drawing.Size(753, 22);
            this.lblOrderHistory.TabIndex = 6;
            this.lblOrderHistory.Text = "Order History";
            this.lblOrderHistory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrderHistory.Visible = false;
            // 
            // dgvOrderHistory
            // 
            this.dgvOrderHistory.AllowUserToAddRows = false;
            this.dgvOrderHistory.AllowUserToDeleteRows = false;
            this.dgvOrderHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrderHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvOrderHistory.Location = new System.Drawing.Point(0, 379);
            this.dgvOrderHistory.MultiSelect = false;
            this.dgvOrderHistory.Name = "dgvOrderHistory";
            this.dgvOrderHistory.ReadOnly = true;
            this.dgvOrderHistory.RowHeadersVisible = false;
            this.dgvOrderHistory.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgvOrderHistory.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvOrderHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderHistory.Size = new System.Drawing.Size(753, 110);
            this.dgvOrderHistory.TabIndex = 5;
            this.dgvOrderHistory.Visible = false;
            // 
            // lblStatusActive
            // 
            this.lblStatusActive.AutoSize = true;
            this.lblStatusActive.BackColor = System.Drawing.Color.Green;
            this.lblStatusActive.ForeColor = System.Drawing.Color.White;
            this.lblStatusActive.Location = new System.Drawing.Point(3, 58);
            this.lblStatusActive.Name = "lblStatusActive";
            this.lblStatusActive.Size = new System.Drawing.Size(81, 17);
            this.lblStatusActive.TabIndex = 10;
            this.lblStatusActive.Text = "Active Status";
            // 
            // lblStatusInactive
            // 
            this.lblStatusInactive.AutoSize = true;
            this.lblStatusInactive.BackColor = System.Drawing.Color.Orange;
            this.lblStatusInactive.ForeColor = System.Drawing.Color.White;
            this.lblStatusInactive.Location = new System.Drawing.Point(90, 58);
            this.lblStatusInactive.Name = "lblStatusInactive";
            this.lblStatusInactive.Size = new System.Drawing.Size(91, 17);
            this.lblStatusInactive.TabIndex = 11;
            this.lblStatusInactive.Text = "InActive Status";
            // 
            // lblStatusArchived
            // 
            this.lblStatusArchived.AutoSize = true;
            this.lblStatusArchived.BackColor = System.Drawing.Color.Red;
            this.lblStatusArchived.ForeColor = System.Drawing.Color.White;
            this.lblStatusArchived.Location = new System.Drawing.Point(187, 58);
            this.lblStatusArchived.Name = "lblStatusArchived";
            this.lblStatusArchived.Size = new System.Drawing.Size(97, 17);
            this.lblStatusArchived.TabIndex = 12;
            this.lblStatusArchived.Text = "Archived Status";
            // 
            // frmFindProduct
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.IsMessageBox = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmFindProduct";
            this.Padding = new System.Windows.Forms.Padding(0, 80, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchProducts)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pnlBottom;

        private System.Windows.Forms.Panel pnlTop;

        private TELDENO.ucLbl uiSearchText;
        /// <summary>
        /// Bound to a List of SearchProductWildCard after Search or a List of SearchInventoryItems
        /// after Filter. Every handler that reads DataBoundItem checks which type it has.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSearchProducts;

        /// <summary>
        /// Quantity read by AddLineItems. In audit mode it is not forced to be numeric, so it can
        /// be left blank.
        /// </summary>
        private TELDENO.ucLbl uiQuantityToAdd;
        private InventoryManagement.StandardButton btnSearch;
        private InventoryManagement.StandardButton btnAddProduct;
        private InventoryManagement.StandardButton btnClose;
        private System.Windows.Forms.CheckBox cbSingleClick;
        private InventoryManagement.StandardButton btnClear;
        private System.Windows.Forms.Splitter splitter1;
        private ucProductCategoryFolderFilter ucProductCategoryFolderFilter1;
        private StandardButton btnPrintBarcodes;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Its DataSource is the DataTable loaded in OnLoad, which RowEnter casts back to narrow by
        /// item.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvOrderHistory;
        private System.Windows.Forms.Label lblOrderHistory;
        private DataGridViewCheckBoxColumn colChecked;
        private DataGridViewTextBoxColumn colManualPart;
        private DataGridViewTextBoxColumn colInvStatus;
        private DataGridViewTextBoxColumn colBrand;
        private DataGridViewTextBoxColumn colPartNumber;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewTextBoxColumn colMyCost;
        private DataGridViewTextBoxColumn colUnitOfMeasure;
        private Label lblProductCount;
        /// <summary>
        /// Index 0 is always "All Brands", and the brand names follow in sorted order.
        /// </summary>
        private ucJustDropDown ddSearchBrand;
        /// <summary>
        /// Holds "All Vendors" at index 0 only while "All Brands" is selected.
        /// </summary>
        private ucJustDropDown ddSearchVendor;
        private Button btnDecreaseQuantity;
        private Button btnIncreaseQuantity;
        /// <summary>
        /// These three legend labels use the same colours as the status cells formatted in
        /// CellFormatting.
        /// </summary>
        private Label lblStatusActive;
        /// <summary>
        /// Shown only to employees allowed to add or delete inventory, matching the red "R" cells
        /// they can see.
        /// </summary>
        private Label lblStatusArchived;
        private Label lblStatusInactive;
    }
}

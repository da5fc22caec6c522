/*
 * Provides a window that searches inventory items by text, brand and vendor and lists each match
 * with its part number, its cost per sell unit and the adjusted, received and used totals taken
 * from order history. Search (and Filter, which works from product ids) turns each found item into
 * a QOHTracking row, collects the rows in the shared qohTrackList, sorts them by a digit-padded
 * part number and binds that list to the products grid. OnLoad fills the brand drop-down, and
 * changing the brand rebuilds the vendor drop-down that Search later reads. Entering a row filters
 * the order-history grid, and the buttons either open a quantity view for each selected row or
 * send the selected rows' digit-only barcodes to the barcode printing form. Clicking a column
 * header re-sorts qohTrackList, rebinds it and flips that column's sort glyph.
 */
using ApplicationIntegration;
using ConfigurationSettings;
using TELDENO;
using InventoryData;
using static InventoryData.Manager;
using InventoryManagement.UIProvider;
using Microsoft.Reporting.WinForms;
using MixLogic;
using PerfectionInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UserData;
using tblBrand = InventoryData.Manager.tblBrand;
using tblInventoryItem = InventoryData.Manager.tblInventoryItem;
using tblProduct = InventoryData.Manager.tblProduct;
using tblProductCategoryFolder = InventoryData.Manager.tblProductCategoryFolder;
using tblVendor = InventoryData.Manager.tblVendor;

namespace InventoryManagement
{
    public partial class frmQOHTracking : frmBase
    {
        public IAcceptsProduct ProductAcceptor;
        /// <summary>
        /// When this is set before the form loads, OnLoad selects the entry in the vendor drop-down
        /// whose text equals this vendor's name.
        /// </summary>
        public InventoryData.Manager.tblVendor selectedVendor;
        public bool CloseAfterSelection = true;
        /// <summary>
        /// Maps a folder id to its folder record; AddChildNodes reads it, so it must be filled
        /// before that method runs.
        /// </summary>
        Hashtable htProductCategoryLookup = new Hashtable();
        /// <summary>
        /// Maps a folder id to the list of its child folders; a folder with no entry is treated as
        /// a leaf by AddChildNodes.
        /// </summary>
        Hashtable htChildren = new Hashtable();
        /// <summary>
        /// Holds the raw results of the last Search, before they are turned into grid rows.
        /// </summary>
        List<InventoryData.Manager.SearchProductWildCard> swcs = new List<InventoryData.Manager.SearchProductWildCard>();
        /// <summary>
        /// Holds the rows bound to the products grid. Search clears and refills it, sorting and
        /// header clicks replace it with a reordered copy, and the row handlers read their
        /// QOHTracking items from it through DataBoundItem.
        /// </summary>
        List<InventoryData.Manager.QOHTracking> qohTrackList = new List<InventoryData.Manager.QOHTracking>();

        /// <summary>
        /// Shows the category-folder filter only when the category tree setting is on, and
        /// otherwise also hides the checked column. The DesignMode test keeps configuration from
        /// being read inside the designer.
        /// </summary>
        public frmQOHTracking()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                if (ConfigurationSettings.UserInterface.InventoryManagement.UseProductCategoryTree)
                {
                    this.ucProductCategoryFolderFilter1.Visible = true;
                }
                else
                {
                    this.colChecked.Visible = false;
                    this.ucProductCategoryFolderFilter1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Clears the search text and clicks Search, so the list is reloaded using only the current
        /// brand and vendor choices.
        /// </summary>
        private void Reset()
        {
            this.uiSearchText.TextValue = string.Empty;
            this.btnSearch.PerformClick();
        }

        /// <summary>
        /// Set in OnLoad from the employee's CanAddDeleteInventory setting. When it is true, the
        /// brand, vendor and search queries leave out the fDeleted = false filter, so deleted items
        /// are listed too.
        /// </summary>
        private bool IncludeDeleted;


        /// <summary>
        /// Builds grid rows for the inventory items of the given products. It works like Search,
        /// but it keeps the item's quantity on hand and purchase unit. With an empty id list no
        /// query runs.
        /// </summary>
        private void Filter(List<int> ProductIds)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // Unbinds the grid while the row list is rebuilt.
                this.dgvSearchProducts.DataSource = null;
                if (ProductIds.Count > 0)
                {
                    var isisList = InventoryData.Manager.SearchInventoryItems.SelectByProductIds(ProductIds);

                    for (int i = 0; i < isisList.Count; i++)
                    {
                        var item = isisList[i];

                        // Converts the cost per purchase unit to a cost per sell unit, using 1 as
                        // the divisor when the count is zero or negative. For example, a cost of
                        // 24 with 12 sell units per purchase unit gives 2. The item's own fMyCost
                        // is changed in place.
                        item.fMyCost /= item.fNumberOfSellUnitsPerPurchaseUnit <= 0 ? 1 : item.fNumberOfSellUnitsPerPurchaseUnit;
                        // Makes one order-history lookup per item; the result is read by the
                        // AdjustedTotal, UsedTotal and ReceivedTotal keys.
                        var d = OrderHistory.partHistory(item.InventoryItemId, item.fPartNumber);
                        var adjTotal = d["AdjustedTotal"];
                        var usedTotal = d["UsedTotal"];
                        var receivedTotal = d["ReceivedTotal"];

                        var qobj = new QOHTracking
                        {
                            InventoryItemId = item.InventoryItemId,
                            fPartNumber = item.fPartNumber,
                            fBrandDescription = item.fBrandDescription,
                            fMyCost = item.fMyCost,
                            fProductDescription = item.fProductDescription,
                            fPurchaseUnitOfMeasure = item.fPurchaseUnitOfMeasure,
                            fQuantityOnHand = item.fQuantityOnHand,
                            fVendorSystemPart = item.fVendorSystemPart,
                            fAdjusted = adjTotal,
                            fReceived = receivedTotal,
                            fUsed = usedTotal
                        };

                        qohTrackList.Add(qobj);
                    }
                }

                // Sorts naturally by part number: each run of two or more digits is padded with
                // zeros to 20 characters. For example, "AB-25" becomes "AB-000…025" and sorts
                // before "AB-100", which plain text order would put first.
                qohTrackList = qohTrackList
                        .OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+",
                                    n => n.Value.PadLeft(20, '0'))).ToList();

                // Only the designer columns are shown, and they bind through their
                // DataPropertyName.
                this.dgvSearchProducts.AutoGenerateColumns = false;
                this.dgvSearchProducts.DataSource = qohTrackList;

                // Called directly so the count label matches the new rows; the handler ignores its
                // arguments.
                this.DefaultView_ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, 0));

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets up the form once: configures the columns, binds the full order-history table and
        /// fills the brand drop-down with brands that have items. The wait cursor is restored in
        /// finally even if a query throws.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Cursor = Cursors.WaitCursor;

            // With the IAP vendor system, the manual-part marker column is shown and the cost
            // column is hidden.
            if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.IAP)
            {
                this.colManualPart.Visible = true;
                this.colMyCost.Visible = false;
            }


            try
            {
                if (ConfigurationSettings.UserInterface.InventoryManagement.ShowOrderHistoryOnFindProduct)
                {
                    lblOrderHistory.Visible = true;
                    dgvOrderHistory.Visible = true;
                }

                // Loads the whole order-history table once; dgvSearchProducts_RowEnter later
                // filters this same DataTable, which it reads back from DataSource.
                var oh = UIProvider.OrderHistory.LoadTable();

                this.dgvOrderHistory.DataSource = oh;
                UIProvider.OrderHistory.StyleDataGrid(dgvOrderHistory);

                EmployeeSettings employeeSettings = new EmployeeSettings(Session.LoginEmployee);
                IncludeDeleted = employeeSettings.CanAddDeleteInventory;

                CompanySettings cs = new CompanySettings(Session.LoginCompany);

                this.Text = FormTitlesDescriptions.WindowTitleBarText;

                // Fills the category-folder filter control.
                ucProductCategoryFolderFilter.BuildFolders(this.ucProductCategoryFolderFilter1,false);

                // For the Brands drop-down, query tblInventoryItem to find ones that are in a brand that is visible,
                // and first get rid of any that are not visible
                List<string> selectedBrandNames = new List<string>();

                // Makes one item query per brand, and keeps a brand only when at least one item
                // matches, which includes deleted items only when IncludeDeleted is true.
                foreach (InventoryData.Manager.tblBrand fbrand in AccountData.ListOfBrands(null))
                {
                    List<SearchInventoryItems> selectedItems = new List<SearchInventoryItems>();
                    if(IncludeDeleted)
                    {
                        selectedItems = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                        {
                            fBrandDescription = fbrand.fBrandDescription,
                        });
                    }
                    else
                    {
                        selectedItems = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                        {
                            fBrandDescription = fbrand.fBrandDescription,
                            fDeleted = false
                        });
                    }

                    
                    

                    if (selectedItems.Count > 0)
                    {
                        // This will keep the list distinct so "All Brands" doesn't add the same band
                        // twice when it is involved 10 + times
                        if (!selectedBrandNames.Contains(fbrand.fBrandDescription))
                        {
                            selectedBrandNames.Add(fbrand.fBrandDescription);
                        }
                    }
                }

                // Sorts the brand names alphabetically so they appear in order after the "All
                // Brands" entry.
                selectedBrandNames.Sort();

                // "All Brands" must stay at index 0, because Search and
                // ddSearchBrand_SelectedIndexChanged treat that position and text as meaning no
                // brand filter.
                ddSearchBrand.Items.Insert(0, "All Brands");
                ddSearchBrand.SelectedIndex = 0;

                // Once we have a list of distinct brands, then we need to add them to the dropdownlist
                foreach (string bname in selectedBrandNames)
                {
                    this.ddSearchBrand.Items.Add(bname);
                }


                // Walks the vendor entries by position. If several names match, the last one wins,
                // and if none match the selection is left as it is.
                if (this.selectedVendor != null)
                {
                    int index = 0;
                    foreach (string vendorName in ddSearchVendor.Items)
                    {
                        if (selectedVendor.fVendorName == vendorName)
                        {
                            ddSearchVendor.SelectedIndex = index;
                        }
                        index++;
                    }
                }

                lblProductCount.Text = "Enter Search parameters or click Search to return all";
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Recursively adds the child folders of tn's folder below tn, using htChildren for the
        /// structure and htProductCategoryLookup for the records. tn.Tag must hold a folder, and
        /// every child id must be present in the lookup, or the name read fails. The recursion goes
        /// as deep as the folders are nested.
        /// </summary>
        private void AddChildNodes(TreeNode tn)
        {
            tblProductCategoryFolder fold = tn.Tag as tblProductCategoryFolder;
            List<tblProductCategoryFolder> children = htChildren[fold.ProductCategoryFolderId] as List<tblProductCategoryFolder>;
            if (children != null)
            {
                foreach (tblProductCategoryFolder child in children)
                {
                    TreeNode tnChild = new TreeNode();
                    tblProductCategoryFolder folderChild = htProductCategoryLookup[child.ProductCategoryFolderId] as tblProductCategoryFolder;

                    tnChild.Tag = folderChild;
                    tnChild.Text = folderChild.fFolderName;
                    tn.Nodes.Add(tnChild);
                    this.AddChildNodes(tnChild);
                }
            }
        }

        /// <summary>
        /// Orders folders by parent id when both have one, and otherwise by name, ignoring case.
        /// For example, parents 3 and 5 give -1, and if either parent is null the folder names are
        /// compared instead.
        /// </summary>
        private int CompareFolders(tblProductCategoryFolder a, tblProductCategoryFolder b)
        {
            if (a.fkParentProductCategoryFolderId < b.fkParentProductCategoryFolderId && a.fkParentProductCategoryFolderId != null && b.fkParentProductCategoryFolderId != null)
                return -1;

            if (a.fkParentProductCategoryFolderId > b.fkParentProductCategoryFolderId && a.fkParentProductCategoryFolderId != null && b.fkParentProductCategoryFolderId != null)
                return 1;

            return String.Compare(a.fFolderName, b.fFolderName, true);
        }

        /// <summary>
        /// Runs the wildcard search using the search text and the drop-down choices, rebuilds
        /// qohTrackList from the results, binds it, and then either focuses the grid or shows a
        /// not-found message.
        /// </summary>
        private void Search()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                
                InventoryManagement.Data.Company company = new InventoryManagement.Data.Company(Session.LoginCompany.CompanyId.Value);

                this.dgvSearchProducts.DataSource = null;

                // Clears the list so that results from earlier searches are not carried over.
                qohTrackList.Clear();
                bool setFilterFocus = false;

                string brand = String.Empty;
                // Index 0 is "All Brands", so an empty brand string means no brand filter.
                if (ddSearchBrand.SelectedIndex != 0)
                {
                    brand = ddSearchBrand.TextValue;
                }

                string vendor = String.Empty;
                // Sends the vendor text when a specific brand is chosen, even at index 0. For a
                // specific brand the vendor list has no "All Vendors" entry, so its first item is
                // a real vendor name.
                if (ddSearchVendor.SelectedIndex != 0 || ddSearchBrand.SelectedIndex != 0)
                {
                    vendor = ddSearchVendor.TextValue;
                }

                swcs = company.SearchWildCardInventoryItems(uiSearchText.TextValue, IncludeDeleted, setFilterFocus, brand, vendor);

                foreach (var item in swcs)
                {
                    // Converts the cost to a cost per sell unit, in the same way as Filter.
                    item.fMyCost /= item.fNumberOfSellUnitsPerPurchaseUnit <= 0 ? 1 : item.fNumberOfSellUnitsPerPurchaseUnit;
                    var d = OrderHistory.partHistory(item.InventoryItemId, item.fPartNumber);
                    var adjTotal = d["AdjustedTotal"];
                    var usedTotal = d["UsedTotal"];
                    var receivedTotal = d["ReceivedTotal"];

                    var qobj = new QOHTracking
                    {
                        InventoryItemId = item.InventoryItemId,
                        fPartNumber = item.fPartNumber,
                        fBrandDescription = item.fBrandDescription,
                        fMyCost = item.fMyCost,
                        fProductDescription = item.fProductDescription,
                        fPurchaseUnitOfMeasure = item.fSellUnitOfMeasure,
                        fQuantityOnHand = null,
                        fVendorSystemPart = item.fVendorSystemPart,
                        fAdjusted = adjTotal,
                        fReceived = receivedTotal,
                        fUsed = usedTotal
                    };

                    qohTrackList.Add(qobj);
                }

                qohTrackList = qohTrackList
                        .OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+",
                                    n => n.Value.PadLeft(20, '0'))).ToList();

                this.dgvSearchProducts.AutoGenerateColumns = false;
                this.dgvSearchProducts.DataSource = qohTrackList;

                this.DefaultView_ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, 0));

                // Added this to help users locate products. Doesn't need databound list.
                if (dgvSearchProducts.Rows.Count > 0)
                {
                    this.dgvSearchProducts.Focus();
                }
                else
                {
                    ShowMessageBox(@"Products Not Found", @"No products were found matching your criteria.",
                        @"Change your criteria to be less specific in order to help find " +
                        @"the product. Be mindful of dashes and other punctuation.");
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                // Resets the count label colour after every search, whether it succeeded or not.
                lblProductCount.ForeColor = Color.Black;
            }

        }

        /// <summary>
        /// Writes the grid's row count with a singular noun only for exactly one row. For example,
        /// 0 gives "0 Products" and 1 gives "1 Product".
        /// </summary>
        private void DefaultView_ListChanged(object sender, ListChangedEventArgs e)
        {

            string foundString = dgvSearchProducts.Rows.Count == 1 ? "Product" : "Products";
            lblProductCount.Text = $"{dgvSearchProducts.Rows.Count} {foundString}"; ;

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Opens a separate non-modal window for each selected row. The item is loaded by its id,
        /// passed as the third argument, with every other filter null.
        /// </summary>
        private void btnViewQOH_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in this.dgvSearchProducts.SelectedRows)
            {
                var iiid = (item.DataBoundItem as QOHTracking).InventoryItemId;

                var frmQOH = new frmViewQOHTracking(SearchInventoryItems.SelectFirst(null, null, iiid,
                    null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, null, null, null, null, null,
                    null, null, null, null, null, null, null, null, null, null));

                frmQOH.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvSearchProducts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvSearchProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Clears the folder filter, the search text and the brand choice, then clicks Search to
        /// reload the list. Resetting the brand to index 0 means no brand filter is applied.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                this.ucProductCategoryFolderFilter1.Clear();
                this.uiSearchText.TextValue = string.Empty;
                this.ddSearchBrand.SelectedIndex = 0;
                this.btnSearch.PerformClick();

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Collects, depth first, the folder id of tn and of all its descendants. Every node's Tag
        /// must be a folder with a non-null id.
        /// </summary>
        private void GetFolderIds(TreeNode tn, List<int> ProductCategoryFolderIds)
        {
            tblProductCategoryFolder fold = tn.Tag as tblProductCategoryFolder;
            ProductCategoryFolderIds.Add(fold.ProductCategoryFolderId.Value);

            foreach (TreeNode tnChild in tn.Nodes)
            {
                GetFolderIds(tnChild, ProductCategoryFolderIds);
            }
        }

        /// <summary>
        /// Fills the barcode printing form with labels for the part numbers of the selected rows,
        /// then shows it modally.
        /// </summary>
        private void btnPrintBarcodes_Click(object sender, EventArgs e)
        {
            // Barcodes that represent more than this quantity are labelled "CASE".
            int iCase = 1;

            frmPrintBarcodes frmPB = new frmPrintBarcodes();

            List<string> partNos = new List<string>();
            // Collects part numbers in grid order from the rows that are currently selected.
            for (int i = 0; i < this.dgvSearchProducts.Rows.Count; i++)
            {
                if (this.dgvSearchProducts.Rows[i].Selected)
                {
                    var pn = (this.dgvSearchProducts.Rows[i].DataBoundItem as QOHTracking).fPartNumber;
                    partNos.Add(pn);
                }
            }

            // Groups the barcode queries for all parts between these two calls.
            InventoryData.Manager.BeginTransaction.Invoke();

            foreach (string pn in partNos)
            {
                // These lists are reset for each part, so a barcode or quantity seen for one part
                // does not block another part.
                List<decimal> qtyRepList = new List<decimal>();
                List<string> barcodes = new List<string>();

                InventoryData.Manager.SearchBarCodes.SelectParams bcSearchParams = new InventoryData.Manager.SearchBarCodes.SelectParams
                {
                    fPartNumber = pn,
                };

                foreach (InventoryData.Manager.SearchBarCodes s in InventoryData.Manager.SearchBarCodes.Select(bcSearchParams))
                {
                    if (s.fQuantityRepresented != null && s.fQuantityRepresented != null)
                    {
                        // A primary barcode gets a label only when it is non-empty, has not been
                        // used yet for this part, is made up only of digits, and its represented
                        // quantity has no label yet for this part.
                        if (!string.IsNullOrEmpty(s.fBarcode) && !barcodes.Contains(s.fBarcode))
                        {
                            if (!qtyRepList.Contains(s.fQuantityRepresented.Value) && IsBarcodeValid(s.fBarcode))
                            {
                                barcodes.Add(s.fBarcode);

                                string UOM;
                                // Uses one unit name when the sell and purchase units match
                                // (ignoring case), and otherwise "purchase / sell". For example,
                                // "box" and "each" give "box / each".
                                if (string.Compare(s.fSellUnitOfMeasure, s.fPurchaseUnitOfMeasure, true) == 0)
                                {
                                    UOM = s.fPurchaseUnitOfMeasure;
                                }
                                else
                                {
                                    UOM = s.fPurchaseUnitOfMeasure + " / " + s.fSellUnitOfMeasure;
                                }

                                if (s.fQuantityRepresented > iCase)
                                {
                                    UOM = "CASE";
                                }

                                // Primary barcode labels are always added with quantity 1.
                                frmPB.dt.AddBarcodeInfoRow(s.ProductId, true, s.fBrandDescription, s.fPartNumber,
                                    s.fProductDescription, s.fBarcode, 1, UOM, true);
                                qtyRepList.Add(s.fQuantityRepresented.Value);
                            }
                        }
                        // The alternate barcode is checked after the primary one, and the primary
                        // one has already recorded its quantity. So an alternate barcode with the
                        // same represented quantity as an accepted primary is skipped: for a
                        // record with quantity 1, only the primary gets a label.
                        if (!string.IsNullOrEmpty(s.fAlternateBarCode) && !barcodes.Contains(s.fAlternateBarCode))
                        {
                            if (!qtyRepList.Contains(s.fQuantityRepresented.Value) && IsBarcodeValid(s.fAlternateBarCode))
                            {
                                barcodes.Add(s.fAlternateBarCode);
                                qtyRepList.Add(s.fQuantityRepresented.Value);

                                string UOM;
                                if (string.Compare(s.fSellUnitOfMeasure, s.fPurchaseUnitOfMeasure, true) == 0)
                                {
                                    UOM = s.fPurchaseUnitOfMeasure;
                                }
                                else
                                {
                                    UOM = s.fPurchaseUnitOfMeasure + " / " + s.fSellUnitOfMeasure;
                                }

                                if (s.fQuantityRepresented > iCase)
                                {
                                    UOM = "CASE";
                                }

                                // Alternate barcode labels carry the record's represented
                                // quantity; a quantity of 12, for example, also sets the unit to
                                // "CASE".
                                frmPB.dt.AddBarcodeInfoRow(s.ProductId, true, s.fBrandDescription, s.fPartNumber,
                                    s.fProductDescription, s.fAlternateBarCode, s.fQuantityRepresented.Value, UOM, true);
                            }
                        }
                    }
                }


            }
            InventoryData.Manager.EndTransaction.Invoke();


            frmPB.ShowDialog(this);
        }

        /// <summary>
        /// Returns true only when every character is a digit, as judged by Char.IsDigit. An empty
        /// string would pass, but the callers exclude empty barcodes first.
        /// </summary>
        private bool IsBarcodeValid(string bc)
        {
            for (int i = 0; i < bc.Length; i++)
            {
                if (!Char.IsDigit(bc, i))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Filters the order-history grid to the entered row's item and part number. The RowIndex
        /// check skips the header position, -1.
        /// </summary>
        private void dgvSearchProducts_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var iiid = (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as QOHTracking).InventoryItemId;
                var pn = (dgvSearchProducts.Rows[e.RowIndex].DataBoundItem as QOHTracking).fPartNumber;
                UIProvider.OrderHistory.FilterTable(iiid, pn, this.dgvOrderHistory, (DataTable)this.dgvOrderHistory.DataSource);
            }

        }

        /// <summary>
        /// The manual-part column shows a red, centred asterisk when the value is false and is
        /// blank when it is true. The brand column shows only the text before the first '-', so
        /// "ACME-West" is shown as "ACME".
        /// </summary>
        private void dgvSearchProducts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == this.colManualPart.DisplayIndex)
                {
                    e.Value = ((bool)e.Value) ? string.Empty : "*";
                    e.CellStyle.ForeColor = Color.Red;
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    e.FormattingApplied = true;
                }
                if (e.ColumnIndex == this.colBrand.Index)
                {
                    var splitBrand = e.Value.ToString().Split('-');
                    e.Value = splitBrand[0];
                }


            }
        }

        /// <summary>
        /// Rebuilds the vendor list for the chosen brand. For a specific brand, the code takes the
        /// first brand record with that description, finds its products and their items, looks up
        /// each item's vendor and adds each name once. This costs one query per product and one per
        /// item. "All Brands" instead lists "All Vendors" followed by the selected vendors. The
        /// first entry is always selected, which Search relies on.
        /// </summary>
        private void ddSearchBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selBrand = ddSearchBrand.SelectedItem;
            ddSearchVendor.Items.Clear();

            if (selBrand != "All Brands")
            {
                var brandFilter = tblBrand.Select(new tblBrand.SelectParams
                {
                    fBrandDescription = selBrand,
                });

                var filteredVendors = new List<SearchInventoryItems>();

                var productList = tblProduct.SelectByBrandId(brandFilter[0].BrandId.Value);
                if (productList.Count > 0)
                {
                    foreach (var prodItem in productList)
                    {
                        if (IncludeDeleted)
                        {
                            filteredVendors = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                            {
                                ProductId = prodItem.ProductId,
                            });
                        }
                        else
                        {
                            filteredVendors = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                            {
                                ProductId = prodItem.ProductId,
                                fDeleted = false
                            });
                        }

                        if (filteredVendors.Count > 0)
                        {
                            foreach (var item in filteredVendors)
                            {
                                var vendorLookup = tblVendor.Select(new tblVendor.SelectParams
                                {
                                    VendorId = item.VendorId
                                });
                                var tempItem = string.IsNullOrEmpty(vendorLookup[0].fVendorName.ToString()) ? string.Empty : vendorLookup[0].fVendorName.ToString();
                                if (!ddSearchVendor.Items.Contains(tempItem))
                                {
                                    ddSearchVendor.Items.Add(tempItem);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                ddSearchVendor.Items.Add("All Vendors");
                var vendorResults = CompanyData.ListOfSelectedVendors();

                foreach (var item in vendorResults)
                {
                    ddSearchVendor.Items.Add(item.fVendorName.ToString());;
                }
            }

            ddSearchVendor.SelectedIndex = 0;
        }

        /// <summary>
        /// Sorts qohTrackList by the clicked column's bound property, then rebinds the grid and
        /// sets that column's sort glyph. The part number column uses the same digit-padded natural
        /// key as Search. Every other column is compared through reflection on its
        /// DataPropertyName, which must match a QOHTracking property.
        /// </summary>
        private void dgvSearchProducts_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string strColumnName = dgvSearchProducts.Columns[e.ColumnIndex].DataPropertyName;

            SortOrder sortOrder = getSortOrder(e.ColumnIndex);

            if (sortOrder == SortOrder.Ascending)
            {
                if (strColumnName == "fPartNumber")
                {
                        qohTrackList = qohTrackList
                        .OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+",
                                    n => n.Value.PadLeft(20, '0'))).ToList();
                }
                else
                {
                    qohTrackList = qohTrackList.OrderBy(x => typeof(QOHTracking).GetProperty(strColumnName).GetValue(x, null))
                        .ToList();
                }
            }
            else
            {
                if (strColumnName == "fPartNumber")
                {
                    qohTrackList = qohTrackList
                        .OrderByDescending(p => Regex.Replace(p.fPartNumber, @"\d\d+",
                                    n => n.Value.PadLeft(20, '0'))).ToList();
                }
                else
                {
                    qohTrackList = qohTrackList.OrderByDescending(x => typeof(QOHTracking).GetProperty(strColumnName).GetValue(x, null))
                        .ToList();
                }
            }

            dgvSearchProducts.DataSource = qohTrackList;
            dgvSearchProducts.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Toggles the sort direction stored in the header's glyph: None or Descending becomes
        /// Ascending, and Ascending becomes Descending. The first click on a column therefore sorts
        /// ascending. The glyph is written here as well as returned.
        /// </summary>
        private SortOrder getSortOrder(int columnIndex)
        {
            if (dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None || dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return SortOrder.Ascending;
            }

            dgvSearchProducts.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            return SortOrder.Descending;
        }
    }
}

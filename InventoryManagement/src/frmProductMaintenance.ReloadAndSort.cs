/*
 * Drives the product maintenance form's inventory grids and the dialogs opened from them.
 * ReloadData fills the shared InventoryItems table from an active-item search, adding
 * per-sell-unit prices, tracking flags and on-order counts, then applies a row filter. Clicking a
 * column header on one of five grids calls getSortOrder to flip that column's glyph, and
 * sortGridView rebuilds InventoryItems in the new order and rebinds all six grids to it, so each
 * grid shows the same rows in the same order. The print, vendor-list and report handlers read the
 * selected or filtered rows of that table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using InventoryData;
using static InventoryData.Manager;
using InventoryManagement.Reports;

namespace InventoryManagement
{
    internal partial class frmProductMaintenance : frmBase, IAcceptsProduct
    {
        #region Toolbar Button Event Functions
        //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //   BEGIN REGION:  TOOLBAR BUTTON EVENT FUNCTIONS
        //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        private void tsbPrintBarcodes_Click(object sender, EventArgs e)
        {
            // Stands in for a null quantity-represented value, so a barcode with no quantity
            // counts as one unit.
            int quantity = 1;

            frmPrintBarcodes frmPrintBarcodes = new frmPrintBarcodes();
            // Marks a dialog row as preselected when its barcode equals the barcode shown on the
            // grid row. It is reassigned before every AddBarcodeInfoRow call.
            bool isSelected = false;

            // Every SearchBarCodes lookup for all selected rows runs between this call and
            // EndTransaction.
            Manager.BeginTransaction();
            foreach (dsProduct.SearchInventoryItemsRow row in GetSelectedRows())
            {
                // Created anew for each selected row, so duplicate barcodes and quantities are
                // removed only among one inventory item's own barcode records.
                List<decimal> listDistinctRepresents = new List<decimal>();
                List<string> listDistinctBarCodes = new List<string>();

                InventoryData.Manager.SearchBarCodes.SelectParams selectParams = new SearchBarCodes.SelectParams
                {
                    InventoryItemId = row.InventoryItemId                    
                };

                foreach (SearchBarCodes sbc in SearchBarCodes.Select(selectParams))
                {
                    // Filling in the null here means the (decimal) casts below always have a value
                    // to convert.
                    if (sbc.fQuantityRepresented == null)
                        sbc.fQuantityRepresented = quantity;

                    // Each distinct primary barcode is added once for the item, with a quantity of
                    // 1.
                    if (!String.IsNullOrEmpty(sbc.fBarcode) && !listDistinctBarCodes.Contains(sbc.fBarcode))
                    {
                        listDistinctBarCodes.Add(sbc.fBarcode);
                        // Case-insensitive match: "Each" and "EACH" give just the purchase unit,
                        // while "Box" and "Each" give "Box / Each".
                        string unitOfMeasure = string.Compare(sbc.fSellUnitOfMeasure, sbc.fPurchaseUnitOfMeasure, true) == 0
                            ? sbc.fPurchaseUnitOfMeasure
                            : sbc.fPurchaseUnitOfMeasure + " / " + sbc.fSellUnitOfMeasure;
                        
                        isSelected = row.fBarcode == sbc.fBarcode;
                        frmPrintBarcodes.dt.AddBarcodeInfoRow(sbc.ProductId, isSelected, sbc.fBrandDescription, sbc.fPartNumber, sbc.fProductDescription, sbc.fBarcode, 1, unitOfMeasure, true);
                    }

                    // An alternate barcode needs a barcode that is not yet listed and a
                    // quantity-represented value not yet seen for this item. Two alternates that
                    // both represent 12 units produce only one entry.
                    if (!String.IsNullOrEmpty(sbc.fAlternateBarCode) && !listDistinctBarCodes.Contains(sbc.fAlternateBarCode) && !listDistinctRepresents.Contains((decimal)sbc.fQuantityRepresented))
                    {
                        // Both values are recorded even when the quantity is 1 or less and no row
                        // is added. A later alternate with that same quantity is therefore skipped
                        // too.
                        listDistinctBarCodes.Add(sbc.fAlternateBarCode);
                        listDistinctRepresents.Add((decimal)sbc.fQuantityRepresented);
                        string unitOfMeasure = string.Compare(sbc.fSellUnitOfMeasure, sbc.fPurchaseUnitOfMeasure, true) == 0
                            ? sbc.fPurchaseUnitOfMeasure
                            : sbc.fPurchaseUnitOfMeasure + " / " + sbc.fSellUnitOfMeasure;
                        // Only multi-unit alternates are printed. For example, a barcode
                        // representing 12 units gets a "Case" label with quantity 12.
                        if (sbc.fQuantityRepresented > 1)
                        {
                            unitOfMeasure = "Case";
                            isSelected = row.fBarcode == sbc.fAlternateBarCode;
                            frmPrintBarcodes.dt.AddBarcodeInfoRow(sbc.ProductId, isSelected, sbc.fBrandDescription, sbc.fPartNumber, sbc.fProductDescription, sbc.fAlternateBarCode, (decimal)sbc.fQuantityRepresented, unitOfMeasure, true);
                        }
                    }
                }
            }
            Manager.EndTransaction();
            // Opens modally after every selected row has been gathered, including when nothing was
            // added.
            frmPrintBarcodes.ShowDialog(this);
        }

        /// <summary>
        /// Rebuilds the vendor list from the chosen brand. Index 0 shows all selected company
        /// vendors, and any other index shows only vendors that carry active, non-deleted items of
        /// that brand.
        /// </summary>
        private void ddSearchBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            string brandDescription = ddSearchBrand.SelectedItem;
            ddSearchVendor.Items.Clear();
            ddSearchVendor.Items.Add("All Vendors");
            // Index 0 is the no-brand choice and takes the else branch.
            if (ddSearchBrand.SelectedIndex != 0)
            {
                List<tblBrand> listTblBrand = tblBrand.Select(new tblBrand.SelectParams
                {
                    fBrandDescription = brandDescription
                });
                List<tblProduct> listTblProduct = null;
                if (listTblBrand != null && listTblBrand.Count > 0)
                {
                    // When several brands share the description, only the first one found supplies
                    // the products.
                    listTblProduct = tblProduct.SelectByBrandId((int)listTblBrand[0].BrandId);
                }
                if (listTblProduct != null && listTblProduct.Count > 0)
                {
                    foreach (tblProduct tblProduct in listTblProduct)
                    {
                        // Looks up each product's active, non-deleted inventory items one product
                        // at a time, so the lookups grow with the brand's product count.
                        List<SearchInventoryItems> listInventoryItems = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                        {
                            ProductId = tblProduct.ProductId,
                            fDeleted = false,
                            fInventoryItemStatusDescription = GlobalStrings.InventoryItemStatus_Active
                        });
                        if (listInventoryItems.Count > 0)
                        {
                            foreach (SearchInventoryItems searchInventoryItems in listInventoryItems)
                            {
                                List<tblVendor> listTblVendor = tblVendor.Select(new tblVendor.SelectParams
                                {
                                    VendorId = searchInventoryItems.VendorId
                                });
                                string vendorName = string.IsNullOrEmpty(listTblVendor[0].fVendorName.ToString()) ? string.Empty : listTblVendor[0].fVendorName.ToString();
                                // Many items share a vendor, so each name goes into the list once,
                                // in the order it is first found.
                                if (!ddSearchVendor.Items.Contains(vendorName))
                                {
                                    ddSearchVendor.Items.Add(vendorName);
                                }
                            }
                        }
                    }
                }
                // Index 1 picks the first vendor found. When the brand has no active items, only
                // "All Vendors" is in the list and it is selected instead.
                ddSearchVendor.SelectedIndex = ddSearchVendor.Items.Count > 1 ? 1 : 0;
            }
            else
            {
                // Set while "All Vendors" is still the only entry. The company's selected vendors
                // are appended after it.
                ddSearchVendor.SelectedIndex = 0;
                foreach (tblVendor tblVendor in CompanyData.ListOfSelectedVendors())
                {
                    ddSearchVendor.Items.Add(tblVendor.fVendorName.ToString());
                }
            }
        }
        //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        //   END REGION:  TOOLBAR BUTTON EVENT FUNCTIONS
        //+++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        #endregion

        #region Populate, Reload, sort
        private void ReloadData(string currentFilter)
        {
            // With no filter to restore, the search controls are reset to their first entries, and
            // the default filter is applied at the end.
            if (string.IsNullOrEmpty(currentFilter))
                clearFilter();

            // Holds an entry only for items that are on order, keyed by InventoryItemId. It is
            // read once per row below.
            Hashtable hashtable = InventoryManagement.Data.PurchaseOrder.GetItemsOnOrder();

            InventoryItems.Clear();
            // BeginLoadData turns off notifications, index upkeep and constraints during the bulk
            // add. EndLoadData turns them back on.
            InventoryItems.BeginLoadData();

            // Rebuilt alongside the rows, so it holds only the items loaded in this pass that have
            // fUserLockVisible set.
            lockVisible.Clear();

            // Natural part-number order: each run of two or more digits is left-padded with zeros
            // to 20 characters before comparing. "P12" and "P100" therefore compare as "P…012" and
            // "P…100", so P12 sorts first.
            var query = CompanyData.SearchInventoryItems(null, null, null, null, true, GlobalStrings.InventoryItemStatus_Active).OrderBy(p => Regex.Replace((p.fPartNumber), @"\d\d+", n => n.Value.PadLeft(20, '0'))).ToList();

            // All tracking records are loaded once. Each item then scans this list to decide its
            // tracked flag.
            List<SearchInventoryTracking> trackedItems = SearchInventoryTracking.Select(new SearchInventoryTracking.SelectParams());
            bool isTracked = false;

            foreach (SearchInventoryItems sii in query)
            {
                // The per-sell-unit columns divide by this value, and a value of zero or less is
                // replaced by 1 to avoid dividing by zero. For example, a purchase unit of 12 sell
                // units costing 24 gives a unit cost of 2.
                decimal sellUnitPerPurchaseUnit = sii.fNumberOfSellUnitsPerPurchaseUnit;
                if (sellUnitPerPurchaseUnit <= 0)
                    sellUnitPerPurchaseUnit = 1;

                isTracked = trackedItems.Any(t => t.fkInventoryItemId.Equals(sii.InventoryItemId));

                // A null VendorId or fModifiedById becomes -1. fDateModified is read as a tick
                // count, and a null date becomes DateTime.MinValue.
                dsProduct.SearchInventoryItemsRow row = InventoryItems.AddSearchInventoryItemsRow(
                    sii.VendorId.HasValue ? sii.VendorId.Value : -1,
                    sii.ProductId,
                    sii.InventoryItemId,
                    sii.fkCompanyId,
                    sii.fBrandDescription,
                    sii.fProductCategoryDescription,
                    sii.fPartNumber,
                    sii.fBarcode,
                    sii.fProductDescription,
                    sii.fVendorName,
                    sii.fMyCost,
                    sii.fMyPrice,
                    sii.fCostCalculationMethod,
                    sii.fPriceCalculationMethod,
                    sii.fQuantityOnHand,
                    sii.fMinimumQuantityReorderPoint,
                    sii.fMaximumQuantityOnHandAllowed,
                    sii.fAverageCost,
                    sii.fInventoryItemStatusDescription,
                    sii.fReferenceCost,
                    sii.fReferencePrice,
                    sii.fMinimumPurchaseQuantity,
                    sii.fPurchaseUnitOfMeasure,
                    sii.fMinimumSellQuantity,
                    sii.fSellUnitOfMeasure,
                    sii.fNumberOfSellUnitsPerPurchaseUnit,
                    sii.fTaxOnSell,
                    sii.fTaxOnBuy,
                    sii.fDeleted,
                    (sii.fReferenceCost / sellUnitPerPurchaseUnit),
                    (sii.fReferencePrice / sellUnitPerPurchaseUnit),
                    (sii.fMyCost / sellUnitPerPurchaseUnit),
                    (sii.fMyPrice / sellUnitPerPurchaseUnit),
                    PriceCalculation.CalculateGrossProfitMargin(sii.fMyCost, sii.fMyPrice),
                    sii.fSuggestedQuantityReorderPoint,
                    sii.fSuggestedMaxQuantityOnHand,
                    sii.fUserLocked,
                    sii.fCaseQuantity,
                    sii.fMinMaxLockedByVendor,
                    0,                                                    //fQuantityOnOrder and fQuantityOnBackOrder.  Since the items are Hashed by InventoryItemId and only those on order are in
                    0,                                                    //      the Hashtable they will be set below when the InventoryItemId is in the Hashtable.
                    sii.fMinPurchaseQtyLockedByVendor,
                    sii.fVendorSystemPart,
                    sii.fUserLockVisible,
                    sii.fDispensingQuantity,
                    sii.fDispensingUnitOfMeasure,
                    sii.fModifiedById.HasValue ? sii.fModifiedById.Value : -1,
                    sii.fModifiedByAudit,
                    (sii.fDateModified.HasValue) ? new DateTime(sii.fDateModified.Value) : new DateTime(),
                    isTracked,
                    sii.fDispensingItem
                    );

                // Only items whose lock is visible are recorded.
                if (sii.fUserLockVisible)
                    lockVisible.Add(sii.InventoryItemId, sii.fUserLockVisible);

                // Items missing from the hashtable keep the zeros added above. For items present,
                // a null difference or back-order amount also stays 0.
                if (hashtable.ContainsKey(sii.InventoryItemId))
                {
                    InventoryData.Manager.SearchInventoryItemsOnOrder searchInventoryItemsOnOrder = hashtable[sii.InventoryItemId] as InventoryData.Manager.SearchInventoryItemsOnOrder;
                    row.fQuantityOnOrder = searchInventoryItemsOnOrder.fQtyDiff.HasValue ? searchInventoryItemsOnOrder.fQtyDiff.Value : 0;
                    row.fQuantityOnBackOrder = searchInventoryItemsOnOrder.fQtyBackOrdered.HasValue ? searchInventoryItemsOnOrder.fQtyBackOrdered.Value : 0;
                }
            }

            InventoryItems.EndLoadData();
            // Marks every loaded row Unchanged, so the freshly loaded values serve as the
            // unmodified baseline.
            InventoryItems.AcceptChanges();

            //Use the default filter when no current filter is given, otherwise use current filter
            InventoryItems.DefaultView.RowFilter = String.IsNullOrEmpty(currentFilter) ? filterDefault : currentFilter;
        }
        
        /// <summary>
        /// Programmatic mode lets the code set the header glyph. The sort reorders the table shared
        /// by all six grids, so sorting here also reorders the other tabs.
        /// </summary>
        private void dgvInventory_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvInventory.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            // sortGridView reads the row property with this name through reflection, so it must
            // match a property of SearchInventoryItemsRow.
            string columnName = dgvInventory.Columns[e.ColumnIndex].DataPropertyName;
            SortOrder sortOrder = getSortOrder(dgvInventory, e.ColumnIndex);            
            sortGridView(columnName, sortOrder);
            // Reapplied after sortGridView has rebound the grids, so this header shows the order
            // that was just applied.
            dgvInventory.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Same header-sort steps as the inventory grid, applied to the purchasing grid.
        /// </summary>
        private void dgvProductPurchasing_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvProductPurchasing.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            string columnName = dgvProductPurchasing.Columns[e.ColumnIndex].DataPropertyName;
            SortOrder sortOrder = getSortOrder(dgvProductPurchasing, e.ColumnIndex);
            sortGridView(columnName, sortOrder);
            dgvProductPurchasing.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Same header-sort steps, applied to the pricing grid.
        /// </summary>
        private void dgvProductPricing_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvProductPricing.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            string columnName = dgvProductPricing.Columns[e.ColumnIndex].DataPropertyName;
            SortOrder sortOrder = getSortOrder(dgvProductPricing, e.ColumnIndex);
            sortGridView(columnName, sortOrder);
            dgvProductPricing.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Same header-sort steps, applied to the vendor products grid.
        /// </summary>
        private void dgvVendorProducts_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvVendorProducts.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            string columnName = dgvVendorProducts.Columns[e.ColumnIndex].DataPropertyName;
            SortOrder sortOrder = getSortOrder(dgvVendorProducts, e.ColumnIndex);
            sortGridView(columnName, sortOrder);
            dgvVendorProducts.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Same header-sort steps, applied to the taxation grid.
        /// </summary>
        private void dgvTaxation_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvTaxation.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
            string columnName = dgvTaxation.Columns[e.ColumnIndex].DataPropertyName;
            SortOrder sortOrder = getSortOrder(dgvTaxation, e.ColumnIndex);
            sortGridView(columnName, sortOrder);
            dgvTaxation.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = sortOrder;
        }

        /// <summary>
        /// Sorting works by rebuilding the table rather than sorting the view. The rows are ordered
        /// in memory, copied into an empty clone, and the clone replaces InventoryItems.
        /// </summary>
        private void sortGridView(string columnName, SortOrder sortOrder)
        {
            // Clone copies the schema only, so the new table starts with no rows.
            dsProduct.SearchInventoryItemsDataTable newDataTable =
                (dsProduct.SearchInventoryItemsDataTable)InventoryItems.Clone();

            List<dsProduct.SearchInventoryItemsRow> datarows = new List<dsProduct.SearchInventoryItemsRow>();
            foreach (dsProduct.SearchInventoryItemsRow row in InventoryItems)
            {
                datarows.Add(row);
            }

            if (sortOrder == SortOrder.Ascending)
            {
                // Part numbers use the same zero-padded natural key as ReloadData. This keeps an
                // ascending sort on this column matching the load order.
                if (columnName == "fPartNumber")
                    datarows = datarows.OrderBy(p => Regex.Replace((p.fPartNumber), @"\d\d+", n => n.Value.PadLeft(20, '0'))).ToList();
                else
                    datarows = datarows.OrderBy(x => typeof(dsProduct.SearchInventoryItemsRow).GetProperty(columnName).GetValue(x, null)).ToList();
            }
            else
            {
                if (columnName == "fPartNumber")
                    datarows = datarows.OrderByDescending(p => Regex.Replace((p.fPartNumber), @"\d\d+", n => n.Value.PadLeft(20, '0'))).ToList();
                else
                    datarows = datarows.OrderByDescending(x => typeof(dsProduct.SearchInventoryItemsRow).GetProperty(columnName).GetValue(x, null)).ToList();
            }

            foreach (dsProduct.SearchInventoryItemsRow dataRow in datarows)
            {
                // ImportRow copies each row's values and row state into the new table in the
                // sorted order.
                newDataTable.ImportRow(dataRow);
            }

            // Carrying the filter over keeps the same set of rows visible after the swap.
            newDataTable.DefaultView.RowFilter = InventoryItems.DefaultView.RowFilter;
            this.InventoryItems = newDataTable;

            loadGridViewsData(InventoryItems);
        }

        /// <summary>
        /// Uses each column's header glyph as its remembered sort state. None or Descending becomes
        /// Ascending, and Ascending becomes Descending, so successive clicks alternate ascending,
        /// descending, ascending.
        /// </summary>
        private SortOrder getSortOrder(DataGridView dataGridView, int columnIndex)
        {
            if (dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None
                || dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return SortOrder.Ascending;
            }

            // Other columns' glyphs are not reset. Clicking a different column that was last
            // sorted ascending therefore sorts it descending first.
            dataGridView.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            return SortOrder.Descending;
        }

        /// <summary>
        /// Binding all six grids to one table is what keeps their rows, order and filter in step.
        /// </summary>
        private void loadGridViewsData(dsProduct.SearchInventoryItemsDataTable newDataTable)
        {
            dgvProductInfo.DataSource = newDataTable;
            dgvInventory.DataSource = newDataTable;
            dgvProductPurchasing.DataSource = newDataTable;
            dgvProductPricing.DataSource = newDataTable;
            dgvVendorProducts.DataSource = newDataTable;
            dgvTaxation.DataSource = newDataTable;
        }
        #endregion

        #region Utility functions
        /// <summary>
        /// Each dropdown returns to its first entry. ReloadData calls this when it has no filter to
        /// restore.
        /// </summary>
        private void clearFilter()
        {
            ucProductCategoryFolderFilter1.Clear();
            uiSearchText.TextValue = String.Empty;
            ddSearchBrand.SelectedIndex = 0;
            ddSearchVendor.SelectedIndex = 0;
            ddQOH.SelectedIndex = 0;
        }

        /// <summary>
        /// Walks DefaultView, so only rows passing the current filter are included. Brands and
        /// vendors are collected once each, in the order they first appear.
        /// </summary>
        private void ShowInventoryReport(bool isCountSheet)
        {
            List<string> listBrandDescription = new List<string>();
            List<string> listVendorName = new List<string>();
            foreach (DataRowView drv in InventoryItems.DefaultView)
            {
                dsProduct.SearchInventoryItemsRow searchInventoryItemsRow = (dsProduct.SearchInventoryItemsRow)drv.Row;
                if (!listBrandDescription.Contains(searchInventoryItemsRow.fBrandDescription))
                {
                    listBrandDescription.Add(searchInventoryItemsRow.fBrandDescription);
                }
                if (!listVendorName.Contains(searchInventoryItemsRow.fVendorName))
                {
                    listVendorName.Add(searchInventoryItemsRow.fVendorName);
                }
            }

            frmCountSheetReportCriteria frmReportCriteria = new frmCountSheetReportCriteria(isCountSheet, false, listBrandDescription, listVendorName, null);
            if (frmReportCriteria.ShowDialog(this) == DialogResult.OK)
            {
                // Keeps this form's own DialogResult at None, which leaves a modally shown form
                // open.
                DialogResult = DialogResult.None;
            }
        }
        #endregion

        private void dgvInventory_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Matches when the clicked column index equals the tracking column's display position.
            if (e.ColumnIndex == colQOHTracking.DisplayIndex)
            {
                // A row index of -1 is the header row, so header clicks are ignored.
                if (e.RowIndex >= 0)
                {
                    DataGridView dataGridView = (DataGridView)sender;

                    var row = (dataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;

                    // Only tracked items open the viewer. The viewer receives the item record
                    // looked up again by InventoryItemId.
                    if (row.fQOHTracking)
                    {
                        frmViewQOHTracking view = new frmViewQOHTracking(SearchInventoryItems.SelectFirst(null, null, row.InventoryItemId));
                        view.ShowDialog(this);
                    }
                }
            }

            // A click on the quantity-on-hand column only reports audit status, and only while an
            // audit is in progress.
            if (e.ColumnIndex == colInvQuantityOnHand.DisplayIndex)
            {
                if (e.RowIndex >= 0)
                {
                    if (Utility.IsAuditInProgress())
                        frmMain.IsActiveAudit(Utility.IsAuditInProgress(), false);
                }
            }
        }

        /// <summary>
        /// Keeps a single tracking window in a field. A new one is created only when none exists or
        /// the previous one was closed and disposed.
        /// </summary>
        private void tsbQOHTracking_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // A closed window has been disposed and cannot be shown again, so it is replaced.
                if (frmQOHTracking == null || frmQOHTracking.IsDisposed)
                {
                    frmQOHTracking = new frmQOHTracking();
                    frmQOHTracking.Show(this);
                }
                else
                {
                    // An existing window is reused instead of opening a second copy.
                    frmQOHTracking.Visible = false;
                    frmQOHTracking.Show(this);
                }
            }
            finally
            {
                // Runs in finally, so the cursor is restored even if creating or showing the
                // window throws.
                Cursor = Cursors.Default;
            }
        }

        private void dgvProductPurchasing_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The cost columns are handled the same way as the quantity column in the inventory
            // grid: clicking one in a data row reports audit status while an audit runs.
            if (e.ColumnIndex == colPurMyCost.DisplayIndex || e.ColumnIndex == colPurRefCost.DisplayIndex)
            {
                if (e.RowIndex >= 0)
                {
                    if (Utility.IsAuditInProgress())
                        frmMain.IsActiveAudit(Utility.IsAuditInProgress(), false);
                }
            }
        }

        private void tsbQOHModified_Click(object sender, EventArgs e)
        {
            frmQOHModifiedReportCriteria frmReportCriteria = new frmQOHModifiedReportCriteria();
            // When the criteria dialog returns OK, this form's DialogResult is set to None, as in
            // ShowInventoryReport.
            if (frmReportCriteria.ShowDialog(this) == DialogResult.OK)
            {
                DialogResult = DialogResult.None;
            }
        }

    }
}

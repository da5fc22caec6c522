/*
 * Loads active inventory items into the shared InventoryItems table and configures the product
 * maintenance grids from vendor-system configuration, feature flags and employee permissions. It
 * also filters the grid's default view and edits one product at a time through a modal dialog.
 * OnLoad sets up controls and permissions, and InitializeData fills InventoryItems, the
 * alternate-barcode lookup and the vendor, brand and quantity lists. Reset, Filter and
 * tvBrands_AfterSelect all write InventoryItems.DefaultView.RowFilter, so the most recent call
 * decides which rows show. AddEditInventoryItem copies a row into a SearchInventoryItems object
 * and shows frmAddEditProduct. On OK it writes the result back or appends a new row, caching each
 * row's alternate barcodes in BarcodeInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TELDENO;
using InventoryData;
using static InventoryData.Manager;
using InventoryManagement.Data;
using InventoryManagement.UIProvider;

namespace InventoryManagement
{
	internal partial class frmProductMaintenance : frmBase, IAcceptsProduct
	{
		/// <summary>
		/// Subscribes to ListChanged before assigning RowFilter, because changing a DataView filter
		/// raises ListChanged and that keeps lblItemCount in step from the first filter on.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Uses the configured title text when it is non-empty and otherwise falls back to the
			// fixed title string.
			Text = (!string.IsNullOrEmpty(FormTitlesDescriptions.WindowTitleBarText)) ? FormTitlesDescriptions.WindowTitleBarText : "Brightfield Systems - Copyright © 2021";

			InventoryItems.DefaultView.ListChanged += DefaultView_ListChanged;
			//we show everything with a product category assigned in default view
			InventoryItems.DefaultView.RowFilter = filterDefault;
			IgnoreRowEnter = false; // allow row enter events during initialization

			EmployeeSettings employeeSettings;

			// In TELDENO_Only mode the barcode is read-only, the manual-part columns are shown on
			// every grid, the count sheet button is hidden and delete is relabelled as archive.
			// Otherwise the item count label is written here and the purchasing and pricing grids
			// get 25-pixel row headers.
			if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.TELDENO_Only)
			{
				lblValuesHighlightedInYellow.Visible = false;

				Barcode.ReadOnly = true;
				colInvManualPart.Visible = true;

				colPurManualPart.Visible = true;

				colSellManualPart.Visible = true;

				colVendorManualPart.Visible = true;

				colTaxManualPart.Visible = true;

				tsbCountSheet.Visible = false;
				tsbDeleteProduct.Text = "Archive Product";
			}
			else
			{
				lblValuesHighlightedInYellow.Visible = false;
				// Chooses singular or plural from the visible row count, so 0 rows gives "0
				// Products" and 1 row gives "1 Product", with each word passed through
				// translation.
				string tForE = (InventoryItems.DefaultView.Count == 1) ? Translation.Essentials.trx("Product") : Translation.Essentials.trx("Products");
				lblItemCount.Text = InventoryItems.DefaultView.Count.ToString() + " " + tForE;

				dgvProductPurchasing.RowHeadersVisible = true;
				dgvProductPurchasing.RowHeadersWidth = 25;
				dgvProductPricing.RowHeadersVisible = true;
				dgvProductPricing.RowHeadersWidth = 25;
			}

			// Styles the order history grid here; InitializeData styles it again after binding its
			// data source.
			OrderHistory.StyleDataGrid(dgvOrderHistory);
			uiSearchText.HandleKeyDown += HandleSearchBox_KeyDown;

			// The folder filter control calls back into Reset and Filter on this form, so its
			// delegates must be set before the folders are built.
			ucProductCategoryFolderFilter1.DoReset = Reset;
			ucProductCategoryFolderFilter1.DoFilter = Filter;
			ucProductCategoryFolderFilter.BuildFolders(ucProductCategoryFolderFilter1, true);

			// The product information page is taken out of the tab control at load, so it does not
			// appear among the starting tabs.
			tc.TabPages.Remove(tpProductInformation);

			dgvInventory.Focus();
            dgvInventory.RowHeadersWidth = 25;
            if (ConfigurationSettings.Features.RestrictInventoryProducts)
			{
				tsbAddNewProduct.Visible = false;
				tspEditProduct.Visible = false;
				tsbDeactivateProduct.Visible = false;
				tsbDeleteProduct.Visible = false;
			}

			// Each permission both hides the matching toolbar buttons and makes the matching grid
			// or column read-only, so toolbar actions and in-grid edits follow the same
			// permission.
			employeeSettings = new EmployeeSettings(Session.LoginEmployee);
			tsbSetQuantityOnHand.Visible = employeeSettings.CanEditQuantityOnHand;
			colInvQuantityOnHand.ReadOnly = !employeeSettings.CanEditQuantityOnHand;
			tsbSetMinimumQuantity.Visible = employeeSettings.CanEditMinMax;
			tsbSetMaximumQuantity.Visible = employeeSettings.CanEditMinMax;
			colInvMaximumQuantity.ReadOnly = !employeeSettings.CanEditMinMax;
			colInvMinimumQuantity.ReadOnly = !employeeSettings.CanEditMinMax;
			colLocked.ReadOnly = !employeeSettings.CanEditMinMaxLock;
			tsbAddNewProduct.Visible = employeeSettings.CanAddDeleteInventory;
			tsbDeleteProduct.Visible = employeeSettings.CanAddDeleteInventory;
			tspEditProduct.Visible = employeeSettings.CanManageInventory;
			TheSaveOrSelectButton.Enabled = employeeSettings.CanManageInventory;
			dgvInventory.ReadOnly = !employeeSettings.CanManageInventory;
			dgvProductPricing.ReadOnly = !employeeSettings.CanModifyPricing;
			dgvProductPurchasing.ReadOnly = !employeeSettings.CanModifyPricing;
			dgvVendorProducts.ReadOnly = !employeeSettings.CanModifyVendors;

			// During an audit, we temporarily disable editing qty on hand and costs.
			// This prevents possible errors after repack processing during the audit.
			if (Utility.IsAuditInProgress())
			{
				tsbSetQuantityOnHand.Visible = false; // disable quantity on hand editing
				colInvQuantityOnHand.ReadOnly = true; // disable quantity on hand editing
				colPurMyCost.ReadOnly = true; // disable my cost
				colPurRefCost.ReadOnly = true; // disable reference cost
			}
			// Runs the tab selection handler directly with null arguments, so the currently
			// selected tab's state is applied at load; the handler must therefore tolerate a null
			// sender and null event args.
			tabControl1_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Raised for every change to the default view, including filter changes and added rows, so
		/// the count label always reflects the rows currently visible.
		/// </summary>
		private void DefaultView_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			string tForE = (InventoryItems.DefaultView.Count == 1) ? Translation.Essentials.trx("Product") : Translation.Essentials.trx("Products");
			lblItemCount.Text = InventoryItems.DefaultView.Count.ToString() + " " + tForE;
		}

		/// <summary>
		/// Restores the default row filter and clears the folder selection; the folder control
		/// calls it as DoReset, and Filter calls it when nothing matches in TELDENO_Only mode.
		/// </summary>
		private void Reset()
		{
			InventoryItems.DefaultView.RowFilter = filterDefault;
			ucProductCategoryFolderFilter1.Clear();
		}

		/// <summary>
		/// Builds a DataView IN expression from the product ids; for example, ids 12 and 7 give
		/// "ProductId in (12,7)". No quoting is needed because the values are integers. This filter
		/// replaces any brand filter and filterDefault rather than adding to them.
		/// </summary>
		private void Filter(List<int> ProductIds)
		{
			List<string> ProdIds = new List<string>();
			foreach (int ProductId in ProductIds)
			{
				ProdIds.Add(ProductId.ToString());
			}

			// An empty id list means nothing matched. With TELDENO_Only the full reset also
			// clears the folder filter; otherwise only the row filter is restored.
			if (ProdIds.Count == 0)
			{
				if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.TELDENO_Only)
				{
					// DoReset was set to Reset in OnLoad, so this both restores filterDefault and
					// clears the folder control's selection.
					ucProductCategoryFolderFilter1.DoReset();
				}
				else
				{
					InventoryItems.DefaultView.RowFilter = filterDefault;
				}
			}
			else
			{
				InventoryItems.DefaultView.RowFilter = "ProductId in (" + string.Join(",", ProdIds.ToArray()) + ")";
			}
		}

		/// <summary>
		/// If there are changed rows and the user answers No to the unsaved-items prompt, the close
		/// is cancelled and the sort form stays open; otherwise the sort form is closed before the
		/// base handler runs.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if ((GetChangedRows().Count > 0) && (ShowMessageAreYouSureItemsNotSaved() == DialogResult.No))
			{
				e.Cancel = true;
				return;
			}

			// close the frmSortProducts we created earlier
			if (fsp != null && !fsp.IsDisposed)
				fsp.Close();

			base.OnClosing(e);
		}

		private void InitializeData()
		{
			// The setting only makes the order history label and grid visible; the history table
			// is loaded and bound in either case.
			if (ConfigurationSettings.UserInterface.InventoryManagement.ShowOrderHistoryOnProductMaintenance)
			{
				lblOrderHistory.Visible = true;
				dgvOrderHistory.Visible = true;
			}
			DataTable dtOrderHistory = OrderHistory.LoadTable();
			dgvOrderHistory.DataSource = dtOrderHistory;
			OrderHistory.StyleDataGrid(dgvOrderHistory);

			// All six grids share dgv_CellEndEdit, so that handler receives end-of-edit events
			// from every grid and must tell them apart by the sender.
			dgvProductInfo.CellEndEdit += dgv_CellEndEdit;
			dgvInventory.CellEndEdit += dgv_CellEndEdit;
			dgvProductPurchasing.CellEndEdit += dgv_CellEndEdit;
			dgvProductPricing.CellEndEdit += dgv_CellEndEdit;
			dgvVendorProducts.CellEndEdit += dgv_CellEndEdit;
			dgvTaxation.CellEndEdit += dgv_CellEndEdit;

			// A single small font object is shared by three column headers.
			colGrossProfitMargin.HeaderCell.Style.Font = new Font("Segoe UI", 7F);
			colLocked.HeaderCell.Style.Font = colGrossProfitMargin.HeaderCell.Style.Font;
			colQuantityOnBackOrder.HeaderCell.Style.Font = colGrossProfitMargin.HeaderCell.Style.Font;
			// ht maps an InventoryItemId to its SearchInventoryItemsOnOrder record and is used
			// below to fill the on-order and back-order quantities.
			Hashtable ht = PurchaseOrder.GetItemsOnOrder();

			// Sorts part numbers naturally by left-padding every run of two or more digits to 20
			// characters in the sort key. For example, "AB-12" and "AB-100" become "AB-000…012"
			// and "AB-000…100", so 12 sorts before 100.
			var products = CompanyData.SearchInventoryItems(null, null, null, null, true, GlobalStrings.InventoryItemStatus_Active)
				.OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", n => n.Value.PadLeft(20, '0')))
				.ToList();

			List<InventoryData.Manager.SearchInventoryTracking> lTracking = new List<SearchInventoryTracking>();
			// Tracking records are loaded once; an item's tracking flag is true when any record's
			// fkInventoryItemId equals its InventoryItemId.
			lTracking = SearchInventoryTracking.Select(new SearchInventoryTracking.SelectParams());

			bool sTracking = false;

			foreach (var sii in products)
			{
				// Only items with a positive sell-units-per-purchase-unit ratio are added to
				// InventoryItems; items whose ratio is zero or negative are not added.
				decimal ratio = sii.fNumberOfSellUnitsPerPurchaseUnit;
				if (ratio <= 0)
				{
					ratio = 1;
				}
				else
				{
					sTracking = lTracking.Any(t => t.fkInventoryItemId.Equals(sii.InventoryItemId));

					// The per-sell-unit values are the purchase values divided by the ratio; for
					// example, a cost of 24 with a ratio of 12 stores 2. A null vendor or modifier
					// id becomes -1. A null modified date becomes DateTime.MinValue; otherwise the
					// stored ticks are turned back into a DateTime.
					var s = InventoryItems.AddSearchInventoryItemsRow(
						sii.VendorId ?? -1,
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

						sii.fReferenceCost / ratio,
						sii.fReferencePrice / ratio,
						sii.fMyCost / ratio,
						sii.fMyPrice / ratio,
						PriceCalculation.CalculateGrossProfitMargin(sii.fMyCost, sii.fMyPrice),
						sii.fSuggestedQuantityReorderPoint,
						sii.fSuggestedMaxQuantityOnHand,
						sii.fUserLocked,
						sii.fCaseQuantity,
						sii.fMinMaxLockedByVendor,
						0,
						0,
						sii.fMinPurchaseQtyLockedByVendor,
						sii.fVendorSystemPart,
						sii.fUserLockVisible,
						sii.fDispensingQuantity,
						sii.fDispensingUnitOfMeasure,
						sii.fModifiedById ?? -1,
						sii.fModifiedByAudit,
						(sii.fDateModified != null ? new DateTime(sii.fDateModified.Value) : new DateTime()),
						sTracking,
						sii.fDispensingItem
						);

					// lockVisible records the items whose lock checkbox may be edited; the pass
					// after binding makes colLocked read-only on every other row.
					if (sii.fUserLockVisible)
					{
						lockVisible.Add(sii.InventoryItemId, sii.fUserLockVisible);
					}

					if (ht.ContainsKey(sii.InventoryItemId))
					{
						var iooitem = ht[sii.InventoryItemId] as SearchInventoryItemsOnOrder;
						// The on-order and back-ordered quantities default to 0 when the on-order
						// record has no value.
						s.fQuantityOnOrder = iooitem.fQtyDiff ?? 0;
					    s.fQuantityOnBackOrder = iooitem.fQtyBackOrdered ?? 0;
					}
				}
			}

			// AcceptChanges marks every loaded row as Unchanged, so GetChangedRows and
			// GetChanges(Modified) later see only the user's edits.
			InventoryItems.EndLoadData();
			InventoryItems.AcceptChanges();

			foreach (var pab in tblProductAlternateBarcode.Select(new tblProductAlternateBarcode.SelectParams()))
			{
				// Keys are lower-cased barcodes mapped to part numbers, so a lookup that also
				// lower-cases its input matches regardless of case.
				htAlternateBarcodes.Add(pab.fBarcode.ToLower(), pab.fPartNumber);
			}

			// "All Vendors" sits at index 0 and is selected by default. Each selected vendor name
			// is also added to the fOrderFromThisVendor column's choices.
			ddSearchVendor.Items.Insert(0, Translation.Essentials.trx("All Vendors"));
			ddSearchVendor.SelectedIndex = 0;

			foreach (tblVendor v in CompanyData.ListOfSelectedVendors())
			{
				fOrderFromThisVendor.Items.Add(v.fVendorName.ToString());
				ddSearchVendor.Items.Add(v.fVendorName.ToString());
			}
			// Automatic column generation is turned off before binding, so the grids show only
			// their designer-defined columns.
			dgvProductInfo.AutoGenerateColumns = false;
			dgvProductPricing.AutoGenerateColumns = false;
			dgvProductPurchasing.AutoGenerateColumns = false;
			dgvVendorProducts.AutoGenerateColumns = false;
			dgvInventory.AutoGenerateColumns = false;
			dgvTaxation.AutoGenerateColumns = false;
			loadGridViewsData(InventoryItems);
			// Walks the rows created by binding and locks the lock cell on any item that is not
			// recorded in lockVisible.
			foreach (DataGridViewRow row in dgvInventory.Rows)
			{
				dsProduct.SearchInventoryItemsRow cRow = (row.DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (!this.lockVisible.ContainsKey(cRow.InventoryItemId))
				{
					row.Cells["colLocked"].ReadOnly = true;
				}
			}
			// Node 0 is the "All Brands" root, and brand nodes hang under it. tvBrands_AfterSelect
			// and AddEditInventoryItem both depend on Nodes[0] being that root.
			tvBrands.Nodes.Add(new TreeNode(Translation.Essentials.trx("All Brands")));

			List<string> lBrands = new List<string>();

			foreach (var Brand in AccountData.ListOfBrands(null))
			{
				// A brand is listed only if at least one non-deleted, active row in InventoryItems
				// carries it. The Contains check keeps a brand that ListOfBrands returns more than
				// once from being listed twice.
				var item = InventoryItems.AsEnumerable().Where(invrow => invrow.Field<string>("fBrandDescription") == Brand.fBrandDescription).Where(invrow => invrow.Field<bool>("fDeleted") == false)
				.Where(invrow => (invrow.Field<string>("fInventoryItemStatusDescription") == GlobalStrings.InventoryItemStatus_Active))
				.FirstOrDefault();

				if (item != null)
				{
					if (!lBrands.Contains(item.fBrandDescription))
					{
						lBrands.Add(Brand.fBrandDescription);
					}
				}
			}

			// Sort into alphabetical order
			lBrands.Sort();

			ddSearchBrand.Items.Insert(0, Translation.Essentials.trx("All Brands"));
			ddSearchBrand.SelectedIndex = 0;
			foreach (string Brand in lBrands)
			{
				tvBrands.Nodes[0].Nodes.Add(Brand);
				ddSearchBrand.Items.Add(Brand);
			}

			tvBrands.SelectedNode = tvBrands.Nodes[0];
			tvBrands.ExpandAll();

			ddQOH.Items.Add(Translation.Essentials.trx("All QOH"));
			ddQOH.Items.Add(Translation.Essentials.trx("Positive"));
			ddQOH.Items.Add(Translation.Essentials.trx("Negative"));
			ddQOH.Items.Add(Translation.Essentials.trx("0 Quantities"));
			// Index 0, "All QOH", is selected by default.
			ddQOH.SelectedIndex = 0;
		}

		private void tsbAddNewProduct_Click(object sender, EventArgs e)
		{
			// Adding is blocked when IsActiveAudit reports an active audit for the current audit
			// state.
			if (!frmMain.IsActiveAudit(Utility.IsAuditInProgress(), false))
				AddEditInventoryItem(null, null);
		}

		/// <summary>
		/// A null DataRow means adding a new product; otherwise the row is edited in place.
		/// InvChanges is passed straight to the dialog.
		/// </summary>
		private void AddEditInventoryItem(dsProduct.SearchInventoryItemsRow DataRow, dsProduct.SearchInventoryItemsDataTable InvChanges)
		{
			// Commits any pending grid cell edit, so the values read from DataRow below are
			// current.
			dgvInventory.EndEdit();
			SearchInventoryItems s = null;
			if (DataRow != null)
			{
				int? vendorId = DataRow.VendorId;
				int productId = DataRow.ProductId;
				int inventoryItemId = DataRow.InventoryItemId;
				int fkCompanyId = DataRow.fkCompanyId;
				string brandDescription = DataRow.fBrandDescription;
				string productCategoryDescription = DataRow.fProductCategoryDescription;
				string partNumber = DataRow.fPartNumber;
				string barcode = DataRow.fBarcode;
				string productDescription = DataRow.fProductDescription;
				string vendorName = DataRow.fVendorName;
				decimal myCost = DataRow.fMyCost;
				decimal myPrice = DataRow.fMyPrice;
				string costCalculationMethod = DataRow.fCostCalculationMethod;
				string priceCalculationMethod = DataRow.fPriceCalculationMethod;
				decimal quantityOnHand = DataRow.fQuantityOnHand;
				decimal minimumQuantityReorderPoint = DataRow.fMinimumQuantityReorderPoint;
				decimal maximumQuantityOnHandAllowed = DataRow.fMaximumQuantityOnHandAllowed;
				decimal averageCost = DataRow.fAverageCost;
				string inventoryItemStatusDescription = DataRow.fInventoryItemStatusDescription;
				decimal referenceCost = DataRow.fReferenceCost;
				decimal referencePrice = DataRow.fReferencePrice;
				decimal minimumPurchaseQuantity = DataRow.fMinimumPurchaseQuantity;
				string purchaseUnitOfMeasure = DataRow.fPurchaseUnitOfMeasure;
				decimal minimumSellQuantity = DataRow.fMinimumSellQuantity;
				string sellUnitOfMeasure = DataRow.fSellUnitOfMeasure;
				decimal numberOfSellUnitsPerPurchaseUnit = DataRow.fNumberOfSellUnitsPerPurchaseUnit;
				bool taxOnSell = DataRow.fTaxOnSell;
				bool taxOnBuy = DataRow.fTaxOnBuy;
				// Regardless of the row's values, deleted is sent as false, case quantity as 0,
				// both vendor locks as false and lock visibility as false.
				bool deleted = false;
				decimal suggestedMaxQuantityOnHand = DataRow.fSuggestedMaxQuantityOnHand;
				decimal suggestedQuantityReorderPoint = DataRow.fSuggestedQuantityReorderPoint;
				bool userLocked = DataRow.fUserLocked;
				decimal fCaseQuantity = 0;
                bool fMinMaxLockedByVendor = false;
                bool fMinPurchaseQtyLockedByVendor = false;
                bool fVendorSystemPart = DataRow.fVendorSystemPart;
				bool fUserLockVisible = false;
				decimal fDispensingQuantity = DataRow.fDispensingQuantity;
				string fDispensingUnitOfMeasure = DataRow.fDispensingUnitOfMeasure;
				// A null dispensing unit of measure is passed to the dialog as an empty string.
				if (fDispensingUnitOfMeasure == null) 
				{ 
					fDispensingUnitOfMeasure = string.Empty; 
				}
				int? fModifiedById = DataRow.fModifiedById;
				bool fModifiedByAudit = DataRow.fModifiedByAudit;
				long? fxLongTicks = DataRow.fDateModified.Ticks;
				bool fDispensingItem = DataRow.fDispensingItem;

				s = new SearchInventoryItems(
					vendorId,
					productId,
					inventoryItemId,
					fkCompanyId,
					brandDescription,
					productCategoryDescription,
					partNumber,
					barcode,
					productDescription,
					vendorName,
					myCost,
					myPrice,
					costCalculationMethod,
					priceCalculationMethod,
					quantityOnHand,
					minimumQuantityReorderPoint,
					maximumQuantityOnHandAllowed,
					averageCost,
					inventoryItemStatusDescription,
					referenceCost,
					referencePrice,
					minimumPurchaseQuantity,
					purchaseUnitOfMeasure,
					minimumSellQuantity,
					sellUnitOfMeasure,
					numberOfSellUnitsPerPurchaseUnit,
					taxOnSell,
					taxOnBuy,
					deleted,
					suggestedQuantityReorderPoint,
					suggestedMaxQuantityOnHand,
					userLocked,
					fCaseQuantity,
					fMinMaxLockedByVendor,
					fMinPurchaseQtyLockedByVendor,
					fVendorSystemPart,
					fUserLockVisible,
					fDispensingQuantity,
					fDispensingUnitOfMeasure,
					fModifiedById,
					fModifiedByAudit,
					fxLongTicks,
					fDispensingItem);
			}
			else
			{
				// A new product starts from CompanyData's initialized item instead of copied row
				// values.
				s = CompanyData.InitializedSearchInventoryItem();
			}

			#region  get some info to let the fAddEditInventoryItem know about stuff

			List<string> lBrands = new List<string>();
			List<string> lVendors = new List<string>();
			List<string> lUnitsOfMeasure = new List<string>();
			List<string> lCategories = new List<string>();

			// Brands are read from the tree rather than the database, so brands added earlier in
			// this session are offered too.
			foreach (TreeNode TN in tvBrands.Nodes[0].Nodes)
			{
				lBrands.Add(TN.Text);
			}
			foreach (tblVendor v in CompanyData.ListOfSelectedVendors())
			{
				lVendors.Add(v.fVendorName);
			}
			foreach (tblUOM UOM in tblUOM.Select(new tblUOM.SelectParams()))
			{
				lUnitsOfMeasure.Add(UOM.fDescription);
			}
			tblProductCategory.SelectParams pcParams = new tblProductCategory.SelectParams();
			// Only categories created by the logged-in account are offered, and
			// LoginAccount.AccountId must have a value.
			pcParams.fkCreatedByAccountId = Session.LoginAccount.AccountId.Value;
			foreach (var PH in tblProductCategory.Select(pcParams))
			{
				lCategories.Add(PH.fProductCategoryDescription);
			}

			lBrands.Sort();
			lVendors.Sort();
			lUnitsOfMeasure.Sort();
			lCategories.Sort();
			#endregion



			// BarcodeInfo caches one alternate-barcode dataset per grid row. The first edit loads
			// it from the database and accepts changes, so the dialog's edits then count as
			// changes. Later edits of the same row reuse the cached dataset, including its unsaved
			// edits.
			dsProductAlternateBarcode dsPAB = null;
			if (DataRow != null)
			{
				if (BarcodeInfo.ContainsKey(DataRow))
				{
					dsPAB = BarcodeInfo[DataRow];
				}
				else
				{
					dsPAB = new dsProductAlternateBarcode();
					tblProductAlternateBarcode.SelectParams pSelectParams = new tblProductAlternateBarcode.SelectParams();
					pSelectParams.fkInventoryItemId = s.InventoryItemId;
					foreach (var pab in tblProductAlternateBarcode.Select(pSelectParams))
					{
						dsPAB.ProductBarcode.AddProductBarcodeRow(pab.fBarcode, pab.fPartNumber, pab.fDescription, pab.fQuantityRepresented, pab.ProductAlternateBarcodeId.Value);
					}
					dsPAB.AcceptChanges();
					BarcodeInfo.Add(DataRow, dsPAB);
				}
			}
			// A new product gets an empty dataset, which is cached under the new row once the
			// dialog returns OK.
			if (dsPAB == null)
			{
				dsPAB = new dsProductAlternateBarcode();
			}

			frmAddEditProduct AddEditProduct = new frmAddEditProduct(s, lBrands, lCategories, lUnitsOfMeasure, lVendors, dsPAB, InvChanges);
			// On OK, the fields read from s below are taken as the dialog's results. A brand
			// missing from the tree, compared without case, is added under the root node.
			if (AddEditProduct.ShowDialog(this) == DialogResult.OK)
			{
				bool fa = false;
				foreach (TreeNode TN in tvBrands.Nodes[0].Nodes)
				{
					if (string.Compare(TN.Text, s.fBrandDescription, true) == 0)
					{
						fa = true;
						break;
					}
				}

				if (fa == false)
				{
					tvBrands.Nodes[0].Nodes.Add(s.fBrandDescription);
				}

				if (DataRow != null)
				{
					// Resolves the vendor id by exact, case-sensitive name match; when no vendor
					// matches, s keeps the VendorId it already had.
					foreach (tblVendor v in CompanyData.ListOfSelectedVendors())
					{
						if (string.Compare(v.fVendorName, s.fVendorName) == 0)
						{
							s.VendorId = v.VendorId.Value;
							break;
						}
					}

					DataRow.fAverageCost = s.fAverageCost;
					DataRow.fBarcode = s.fBarcode;
					DataRow.fBrandDescription = s.fBrandDescription;
					DataRow.fCostCalculationMethod = s.fCostCalculationMethod;
					DataRow.fkCompanyId = s.fkCompanyId;
					DataRow.fInventoryItemStatusDescription = s.fInventoryItemStatusDescription;
					DataRow.fMaximumQuantityOnHandAllowed = s.fMaximumQuantityOnHandAllowed;
					DataRow.fMinimumPurchaseQuantity = s.fMinimumPurchaseQuantity;
					DataRow.fMinimumQuantityReorderPoint = s.fMinimumQuantityReorderPoint;
					DataRow.fMinimumSellQuantity = s.fMinimumSellQuantity;
					DataRow.fMyCost = s.fMyCost;
					DataRow.fMyPrice = s.fMyPrice;
					DataRow.fNumberOfSellUnitsPerPurchaseUnit = s.fNumberOfSellUnitsPerPurchaseUnit;
					DataRow.fPartNumber = s.fPartNumber;
					DataRow.InventoryItemId = s.InventoryItemId;
					DataRow.ProductId = s.ProductId;
					DataRow.VendorId = s.VendorId.Value;
					DataRow.fPriceCalculationMethod = s.fPriceCalculationMethod;
					DataRow.fProductCategoryDescription = s.fProductCategoryDescription;
					DataRow.fProductDescription = s.fProductDescription;
					DataRow.fPurchaseUnitOfMeasure = s.fPurchaseUnitOfMeasure;
					DataRow.fQuantityOnHand = s.fQuantityOnHand;
					DataRow.fReferenceCost = s.fReferenceCost;
					DataRow.fReferencePrice = s.fReferencePrice;
					DataRow.fSellUnitOfMeasure = s.fSellUnitOfMeasure;
					DataRow.fVendorName = s.fVendorName;
					DataRow.fTaxOnBuy = s.fTaxOnBuy;
					DataRow.fTaxOnSell = s.fTaxOnSell;
					DataRow.fDeleted = false;
					DataRow.fUserLocked = s.fUserLocked;
					DataRow.fSuggestedQuantityReorderPoint = s.fSuggestedQuantityReorderPoint;
					DataRow.fSuggestedMaxQuantityOnHand = s.fSuggestedMaxQuantityOnHand;
					DataRow.fDispensingQuantity = s.fDispensingQuantity;
					DataRow.fDispensingUnitOfMeasure = s.fDispensingUnitOfMeasure;
					DataRow.fDispensingItem = s.fDispensingItem;
					// The derived columns are recomputed from the edited values; for example, a
					// cost of 30 with a ratio of 0 uses a ratio of 1, so fxSellMyCost is 30.
					decimal ratio = s.fNumberOfSellUnitsPerPurchaseUnit;
					if (ratio <= 0)
					{
						ratio = 1;
					}
					DataRow.fxGrossProfitMargin = PriceCalculation.CalculateGrossProfitMargin(s.fMyCost, s.fMyPrice);
					DataRow.fxSellMyCost = s.fMyCost / ratio;
					DataRow.fxSellMyPrice = s.fMyPrice / ratio;
					DataRow.fxSellReferenceCost = s.fReferenceCost / ratio;
					DataRow.fxSellReferencePrice = s.fReferencePrice / ratio;
				}
				else
				{
					// For a new row, VendorId is stored as 0, the modifier is the logged-in
					// employee and the modified date is now. The tracking flag is looked up for
					// the single item.
					decimal ratio = s.fNumberOfSellUnitsPerPurchaseUnit;
					if (ratio <= 0)
					{
						ratio = 1;
					}

					bool sTracking = CompanyData.checkQOHTracking(s.InventoryItemId);

					DataRow = InventoryItems.AddSearchInventoryItemsRow(0,
					s.ProductId,
					s.InventoryItemId,
					s.fkCompanyId,
					s.fBrandDescription,
					s.fProductCategoryDescription,
					s.fPartNumber,
					s.fBarcode,
					s.fProductDescription,
					s.fVendorName,
					s.fMyCost,
					s.fMyPrice,
					s.fCostCalculationMethod,
					s.fPriceCalculationMethod,
					s.fQuantityOnHand,
					s.fMinimumQuantityReorderPoint,
					s.fMaximumQuantityOnHandAllowed,
					s.fAverageCost,
					s.fInventoryItemStatusDescription,
					s.fReferenceCost,
					s.fReferencePrice,
					s.fMinimumPurchaseQuantity,
					s.fPurchaseUnitOfMeasure,
					s.fMinimumSellQuantity,
					s.fSellUnitOfMeasure,
					s.fNumberOfSellUnitsPerPurchaseUnit,
					s.fTaxOnSell,
					s.fTaxOnBuy,
					s.fDeleted,
					s.fReferenceCost / ratio,
					s.fReferencePrice / ratio,
					s.fMyCost / ratio,
					s.fMyPrice / ratio,
					PriceCalculation.CalculateGrossProfitMargin(s.fMyCost, s.fMyPrice),
					s.fSuggestedQuantityReorderPoint,
					s.fSuggestedMaxQuantityOnHand,
					s.fUserLocked,
					s.fCaseQuantity,
					s.fMinMaxLockedByVendor,
					0,
					0,
					s.fMinPurchaseQtyLockedByVendor,
					s.fVendorSystemPart,
					s.fUserLockVisible,
					s.fDispensingQuantity,
					s.fDispensingUnitOfMeasure,
					Session.LoginEmployee.EmployeeId.Value,
					s.fModifiedByAudit,
					DateTime.Now,
					sTracking,
					s.fDispensingItem
					);
					// The barcode dataset used in the dialog is cached under the new row, so a
					// later edit of that row reuses it.
					BarcodeInfo.Add(DataRow, dsPAB);
				}
			}
		}

		/// <summary>
		/// GetChanges returns null when no row is modified, so the dialog may receive null as
		/// InvChanges.
		/// </summary>
		private void tspEditProduct_Click(object sender, EventArgs e)
		{
			if (dgvInventory.CurrentRow != null)
			{
				DataRowView DataRowView = dgvInventory.CurrentRow.DataBoundItem as DataRowView;
				dsProduct.SearchInventoryItemsDataTable changeTable = InventoryItems.GetChanges(DataRowState.Modified) as dsProduct.SearchInventoryItemsDataTable;
				AddEditInventoryItem(DataRowView.Row as dsProduct.SearchInventoryItemsRow, changeTable);
			}
		}

		/// <summary>
		/// Selecting a brand node puts a brand condition in front of filterDefault, joined by AND.
		/// Single quotes are doubled for the DataView expression, so O'Neil becomes 'O''Neil'.
		/// Selecting the root restores filterDefault, and either choice replaces a folder filter.
		/// </summary>
		private void tvBrands_AfterSelect(object sender, TreeViewEventArgs e)
		{
			string filter = "";
			if (tvBrands.SelectedNode != tvBrands.Nodes[0])
			{
				filter += "fBrandDescription = '" + tvBrands.SelectedNode.Text.Replace("'", "''") + "' AND ";
				InventoryItems.DefaultView.RowFilter = filter + filterDefault;
			}
			else
			{
				InventoryItems.DefaultView.RowFilter = filterDefault;
			}
		}

	}
}

/*
 * Handles the toolbar, tab and grid events of the product maintenance form, where six grids on
 * separate tabs show inventory item rows from different angles. CurrentDataGrid picks the grid of
 * the selected tab, and GetSelectedRows turns that grid's selection into typed dataset rows. The
 * toolbar handlers edit those rows in place, and nothing reaches the database until DoSave. DoSave
 * walks lstToSave inside a data-layer transaction, resolves the vendor, brand, category and status
 * records, commits the product and inventory item, and logs any change to quantity on hand. The
 * cell-end-edit handlers use RecalculateCostPrice to keep cost, price, margin and the
 * per-sell-unit columns in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ConfigurationSettings;

using InventoryManagement.Data;
using ApplicationIntegration;
using MixLogic;
using System.Collections;
using System.Threading;
using CommunicatorClient;

namespace InventoryManagement
{
	internal partial class frmProductMaintenance : frmBase, IAcceptsProduct
	{
		#region Data Errors

		/// <summary>
		/// Attaching this handler stops the grid from showing its default error dialog, and for
		/// this grid the error is cancelled without any message to the user.
		/// </summary>
		private void dgvProductInfo_DataError( object sender, DataGridViewDataErrorEventArgs e )
		{
			e.Cancel = true;
		}

		private void dgvProductPricing_DataError( object sender, DataGridViewDataErrorEventArgs e )
		{
			// Columns 5 and 6 are fixed positions, so moving the My Cost or My Price column
			// changes which message appears, if any. Errors in every other column are cancelled
			// with no message.
			if ( e.ColumnIndex == 5 )
				ShowMessage_OK_Warning( Text, Translation.Essentials.trx( "My Cost must be a numeric value." ) );
			else if ( e.ColumnIndex == 6 )
				ShowMessage_OK_Warning( Text, Translation.Essentials.trx( "My Price must be a numeric value." ) );
			e.Cancel = true;
		}

		private void dgvProductPurchasing_DataError( object sender, DataGridViewDataErrorEventArgs e )
		{
			// Columns 3 and 7 are fixed positions for the purchase and sell quantity columns.
			// Errors in other columns are cancelled silently.
			if ( e.ColumnIndex == 3 )
				ShowMessage_OK_Warning( Text, Translation.Essentials.trx( "Purchase quantity must be an integer value." ) );
			else if ( e.ColumnIndex == 7 )
				ShowMessage_OK_Warning( Text, Translation.Essentials.trx( "Sell quantity must be an integer value." ) );
			e.Cancel = true;
		}

		/// <summary>
		/// Errors in the vendor grid are cancelled without a message, the same as in the product
		/// information grid.
		/// </summary>
		private void dgvVendorProducts_DataError( object sender, DataGridViewDataErrorEventArgs e )
		{
			e.Cancel = true;
		}

		#endregion

		#region CurrentDataGrid
		/// <summary>
		/// Gets the current data grid.
		/// </summary>
		/// <value>The current data grid.</value>
		DataGridView CurrentDataGrid
		{
			get
			{
				// The result stays null when the selected tab is none of the six known tabs, so
				// callers must check for null before using the grid.
				DataGridView dataGridView = null;

				if ( tc.SelectedTab == tpPricingInformation )
					dataGridView = dgvProductPricing;
				else if ( tc.SelectedTab == tpProductInformation )
					dataGridView = dgvProductInfo;
				else if ( tc.SelectedTab == tpPurchasingInformation )
					dataGridView = dgvProductPurchasing;
				else if ( tc.SelectedTab == tpVendor )
					dataGridView = dgvVendorProducts;
				else if ( tc.SelectedTab == tpInventory )
					dataGridView = dgvInventory;
				else if ( tc.SelectedTab == tpTaxes )
					dataGridView = dgvTaxation;

				return dataGridView;
			}
		}
		#endregion

		#region GetSelectedRows
		/// <summary>
		/// Gets the selected rows.
		/// </summary>
		/// <returns></returns>
		List<dsProduct.SearchInventoryItemsRow> GetSelectedRows()
		{
			// Returns an empty list when there is no tab grid or when the grid has neither a
			// selection nor a current row. Rows come back in the order of the grid's SelectedRows
			// collection.
			DataGridView grid = CurrentDataGrid;
			List<dsProduct.SearchInventoryItemsRow> list = new List<dsProduct.SearchInventoryItemsRow>();
			if ( grid != null && grid.SelectedRows.Count > 0 )
			{
				foreach ( DataGridViewRow dr in grid.SelectedRows )
				{
					// Each grid row is followed through its DataRowView to the typed dataset row,
					// so edits to the returned rows change the bound data directly.
					dsProduct.SearchInventoryItemsRow row = ( ( DataRowView ) dr.DataBoundItem ).Row as dsProduct.SearchInventoryItemsRow;
					list.Add( row );
				}
			}
			// Some reason, the selected rows was empty, but there was a visible but unselected selected row.
			else if ( grid != null && grid.CurrentRow != null )
			{
				// When nothing is selected, the current row is used instead, so toolbar actions
				// still apply to the row the cursor is on.
				dsProduct.SearchInventoryItemsRow row = ( ( DataRowView ) grid.CurrentRow.DataBoundItem ).Row as dsProduct.SearchInventoryItemsRow;
				list.Add( row );
			}
			return list;
		}

		/// <summary>
		/// Collects every row of the current grid's table whose RowState is anything other than
		/// Unchanged, which covers added, modified, deleted and detached rows. It needs a selected
		/// tab grid whose DataSource is a SearchInventoryItemsDataTable, because the cast is made
		/// without a check.
		/// </summary>
		List<dsProduct.SearchInventoryItemsRow> GetChangedRows()
		{
			DataGridView grid = CurrentDataGrid;
			List<dsProduct.SearchInventoryItemsRow> list = new List<dsProduct.SearchInventoryItemsRow>();
			foreach ( dsProduct.SearchInventoryItemsRow row in ( dsProduct.SearchInventoryItemsDataTable ) grid.DataSource )
			{
				if ( row.RowState != DataRowState.Unchanged )
					list.Add( row );
			}
			return list;
		}
		#endregion

		#region tsbChangeVendor_Click
		/// <summary>
		/// Handles the Click event of the tsbChangeVendor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbChangeVendor_Click( object sender, EventArgs e )
		{
			// The dialog opens only when a row is selected. After OK, the selection is read again
			// and every selected row gets the chosen vendor id and name, which stay staged in the
			// dataset until DoSave.
			if ( GetSelectedRows().Count > 0 )
			{
				frmChangeVendor frm = new frmChangeVendor();
				if ( frm.ShowDialog( this ) == DialogResult.OK )
				{
					foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
					{
						row.VendorId = frm.SelectedVendorId;
						row.fVendorName = frm.SelectedVendor;
					}
				}
			}
		}
		#endregion

		#region tsbChangePriceCalc_Click
		private void tsbChangePriceCalc_Click( object sender, EventArgs e )
		{
			if ( GetSelectedRows().Count > 0 )
			{
				// Only the first selected row seeds the dialog, even when several rows are
				// selected.
				dsProduct.SearchInventoryItemsRow SelectedInvItem = GetSelectedRows()[ 0 ];
				// Send the first row for more information of price calc.
				frmEditCostPriceCalculation frm = new frmEditCostPriceCalculation();
				frm.fNumberOfSellUnitsPerPurchaseUnit = SelectedInvItem.fNumberOfSellUnitsPerPurchaseUnit;
				frm.fReferenceCost = SelectedInvItem.fReferenceCost;
				frm.fReferencePrice = SelectedInvItem.fReferencePrice;
				frm.fMyCost = SelectedInvItem.fMyCost;
				frm.fMyPrice = SelectedInvItem.fMyPrice;
				frm.fCostCalculationMethod = SelectedInvItem.fCostCalculationMethod;
				frm.fPriceCalculationMethod = SelectedInvItem.fPriceCalculationMethod;
				// With more than one row selected, the dialog is told it is editing several items
				// at once.
				if ( GetSelectedRows().Count > 1 )
				{
					frm.MultipleEdit = true;
				}
				if ( frm.ShowDialog( this ) == DialogResult.OK )
				{
					foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
					{
						// The dialog's cost and price are copied only when the chosen method is
						// "UOC" or "UOP" respectively. With any other method, each row keeps its
						// own values and takes only the new method strings, so every row is
						// recalculated from its own reference cost and price.
						if ( frm.fCostCalculationMethod == "UOC" )
							row.fMyCost = frm.fMyCost;
						if ( frm.fPriceCalculationMethod == "UOP" )
							row.fMyPrice = frm.fMyPrice;
						row.fCostCalculationMethod = frm.fCostCalculationMethod;
						row.fPriceCalculationMethod = frm.fPriceCalculationMethod;

						// CalculateCostAndPrice starts from the row's current values and returns
						// the new ones by ref. RecalculateCostPrice then runs the calculation
						// again and refreshes the margin and per-sell-unit columns.
						decimal NewCost = row.fMyCost, NewPrice = row.fMyPrice;
						PriceCalculation.CalculateCostAndPrice( ref NewCost,
							ref NewPrice,
							row.fMyCost, row.fMyPrice,
							row.fReferenceCost,row.fReferencePrice,
							row.fPriceCalculationMethod, row.fCostCalculationMethod );
						row.fMyCost = NewCost;
						row.fMyPrice = NewPrice;
						RecalculateCostPrice( row );
					}
				}
			}
		}
		#endregion

		#region Reload_ProductMaintenance
		private void Reload_ProductMaintenance()
		{
			// Opens a new modal instance of this same form. The product category filter is turned
			// on only when the vendor management system is configured as OrderSoft.
			frmProductMaintenance frm = new frmProductMaintenance();
			if ( ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.OrderSoft )
				frm.UseProductCategoryFilter = true;
			else
				frm.UseProductCategoryFilter = false;
			frm.ShowDialog( this );
		}
		#endregion

		#region DoSave
		/// <summary>
		/// Does the save.
		/// </summary>
		private void DoSave()
		{
			// block the tab switching
			IgnoreRowEnter = true;
			// Every exit from the try block reaches EndTransaction in the finally block, including
			// an exception partway through the loop.
			InventoryData.Manager.BeginTransaction.Invoke();
			try
			{
				// Pumps messages every 100 ms until frmProgress exists, because SetProgress,
				// Succeed and Cancel are called on it below. The loop ends only once the form has
				// been created.
				while ( !frmProgress.Created )
				{
					Application.DoEvents();
					Thread.Sleep( 100 );
				}

				// These lookup caches are keyed by the upper-cased name, so "north" and "NORTH"
				// share one lookup per DoSave call. The caches live only for this call.
				Hashtable dictionaryVendor = new Hashtable();

				Hashtable dictionaryBrand = new Hashtable();

				Hashtable dictionaryProductCategory = new Hashtable();

				int index = 0;
				foreach ( dsProduct.SearchInventoryItemsRow InventoryItem in lstToSave )
				{
					InventoryData.Manager.tblInventoryItem accountInventoryItem = null;

					// An empty status description is treated as the Active status. The "In Active"
					// text written by the deactivate and delete buttons is resolved to a status
					// record here.
					InventoryData.Manager.tblInventoryItemStatus accountStatus = string.IsNullOrEmpty( InventoryItem.fInventoryItemStatusDescription ) ? GetInventoryItemStatus( GlobalStrings.InventoryItemStatus_Active ) : GetInventoryItemStatus( InventoryItem.fInventoryItemStatusDescription );

					index++;
					// Progress is the percentage of rows processed. For the 3rd of 12 rows, 3 /
					// 12.0 * 100 gives 25. The double cast avoids integer division, which would
					// give 0 until the last row.
					double progress = (index / ( ( double ) lstToSave.Count ) ) * 100;
					frmProgress.SetProgress( ( int ) progress );

					// Added rows start from a freshly initialized inventory item. Every other row
					// state reloads the stored record by InventoryItemId, and its fields are
					// overwritten below.
					if ( InventoryItem.RowState == DataRowState.Added )
					{
						accountInventoryItem = CompanyData.InitializedInventoryItem();
					}
					else
					{
						accountInventoryItem = InventoryData.Manager.tblInventoryItem.SelectOne( InventoryItem.InventoryItemId );
					}

					// If no vendor with this name is found, GetVendor returns a new initialized
					// vendor, and that vendor is cached under the name.
					if ( !dictionaryVendor.ContainsKey( InventoryItem.fVendorName.ToUpper() ) )
						dictionaryVendor.Add( InventoryItem.fVendorName.ToUpper(), GetVendor( InventoryItem.fVendorName ) );

					if ( !dictionaryBrand.ContainsKey( InventoryItem.fBrandDescription.ToUpper() ) )
					{
						// Only the first element of the result of CreateOrGetBrand is used.
						InventoryData.Manager.tblBrand Brand = AccountData.CreateOrGetBrand( InventoryItem.fBrandDescription )[ 0 ];
						dictionaryBrand.Add( InventoryItem.fBrandDescription.ToUpper(), Brand );
					}

					if ( !dictionaryProductCategory.ContainsKey( InventoryItem.fProductCategoryDescription.ToUpper() ) )
					{
						InventoryData.Manager.tblProductCategory pc = AccountData.CreateOrGetProductCatgegory( InventoryItem.fProductCategoryDescription );

						dictionaryProductCategory.Add( InventoryItem.fProductCategoryDescription.ToUpper(), pc );
					}

					InventoryData.Manager.tblVendor accountVendor = dictionaryVendor[ InventoryItem.fVendorName.ToUpper() ] as InventoryData.Manager.tblVendor;
					InventoryData.Manager.tblProduct accountProduct = GetProduct( InventoryItem.ProductId );
					InventoryData.Manager.tblBrand accountBrand = dictionaryBrand[ InventoryItem.fBrandDescription.ToUpper() ] as InventoryData.Manager.tblBrand;
					InventoryData.Manager.tblProductCategory accountProductCategory = dictionaryProductCategory[ InventoryItem.fProductCategoryDescription.ToUpper() ] as InventoryData.Manager.tblProductCategory;

					// Brand, category, part number and description are copied onto the product
					// before either commit path below.
					accountProduct.fkBrand = accountBrand;
					accountProduct.fkProductCategory = accountProductCategory;
					accountProduct.fPartNumber = InventoryItem.fPartNumber;
					accountProduct.fProductDescription = InventoryItem.fProductDescription;

					// A product with no id, or id 0, is new. It is committed first and then added
					// to each product list of the default vendor, using this row's purchasing and
					// reference pricing values. An existing product is only committed.
					if ( !accountProduct.ProductId.HasValue || accountProduct.ProductId.Value == 0 )
					{
						accountProduct.Commit();
						Data.Vendor v = new Data.Vendor( accountVendor.VendorId.Value );
						foreach ( InventoryData.Manager.tblVendorProductList vl in v.ListOfProductLists() )
						{
							v.AddProductToProductList( vl, accountProduct, InventoryItem.fMinimumPurchaseQuantity,
								InventoryItem.fMinimumSellQuantity, InventoryItem.fNumberOfSellUnitsPerPurchaseUnit,
								InventoryItem.fSellUnitOfMeasure, InventoryItem.fReferenceCost,
								InventoryItem.fPurchaseUnitOfMeasure, InventoryItem.fReferencePrice );
						}
					}
					else
					{
						accountProduct.Commit();
					}

					// This is the quantity on hand stored before this save, captured before the
					// row's value is copied over. It is compared below to decide whether to set
					// the audit fields and write the tracking record.
					decimal QuantityOnHand = accountInventoryItem.fQuantityOnHand;

					// Average cost starts at zero for a newly added item; an existing item keeps
					// the value stored before.
					if ( InventoryItem.RowState == DataRowState.Added )
						accountInventoryItem.fAverageCost = decimal.Zero;
					// Every editable field of the grid row is copied onto the record, so a
					// reloaded item ends up mirroring the dataset row.
					accountInventoryItem.fCostCalculationMethod = InventoryItem.fCostCalculationMethod;
					accountInventoryItem.fMaximumQuantityOnHandAllowed = InventoryItem.fMaximumQuantityOnHandAllowed;
					accountInventoryItem.fMinimumPurchaseQuantity = InventoryItem.fMinimumPurchaseQuantity;
					accountInventoryItem.fMinimumQuantityReorderPoint = InventoryItem.fMinimumQuantityReorderPoint;
					accountInventoryItem.fMinimumSellQuantity = InventoryItem.fMinimumSellQuantity;
					accountInventoryItem.fMyCost = InventoryItem.fMyCost;
					accountInventoryItem.fMyPrice = InventoryItem.fMyPrice;
					accountInventoryItem.fNumberOfSellUnitsPerPurchaseUnit = InventoryItem.fNumberOfSellUnitsPerPurchaseUnit;
					accountInventoryItem.fPriceCalculationMethod = InventoryItem.fPriceCalculationMethod;
					accountInventoryItem.fPurchaseUnitOfMeasure = InventoryItem.fPurchaseUnitOfMeasure;
					accountInventoryItem.fQuantityOnHand = InventoryItem.fQuantityOnHand;
					accountInventoryItem.fReferenceCost = InventoryItem.fReferenceCost;
					accountInventoryItem.fReferencePrice = InventoryItem.fReferencePrice;
					accountInventoryItem.fSellUnitOfMeasure = InventoryItem.fSellUnitOfMeasure;
					accountInventoryItem.fBarcode = InventoryItem.fBarcode;
					// The company comes from the logged-in session, not from the row.
					accountInventoryItem.fkCompany = Session.LoginCompany;
					accountInventoryItem.fkDefaultVendor = accountVendor;
					accountInventoryItem.fkInventoryItemStatus = accountStatus;
					accountInventoryItem.fkProduct = accountProduct;
					accountInventoryItem.fTaxOnBuy = InventoryItem.fTaxOnBuy;
					accountInventoryItem.fTaxOnSell = InventoryItem.fTaxOnSell;
					accountInventoryItem.fDeleted = InventoryItem.fDeleted;
					accountInventoryItem.fSuggestedMaxQuantityOnHand = InventoryItem.fSuggestedMaxQuantityOnHand;
					accountInventoryItem.fSuggestedQuantityReorderPoint = InventoryItem.fSuggestedQuantityReorderPoint;
					accountInventoryItem.fUserLocked = InventoryItem.fUserLocked;
					accountInventoryItem.fDispensingUnitOfMeasure = InventoryItem.fDispensingUnitOfMeasure;
					accountInventoryItem.fDispensingItem = InventoryItem.fDispensingItem;
					// Update Product Price - import & export
					if (ApplicationIntegration.ProductPricing.Requests.UpdatePrice != null)
					{
						// The purchase unit of measure is split on a space. "12 EA" gives 12 units
						// of "EA". A value that does not split into exactly two parts, such as
						// "Case", keeps 1 unit and the whole string. If the first part is not a
						// number, TryParse leaves packageUnits at 0.
						decimal packageUnits = 1;
						string packageUnitOfMeasure = accountInventoryItem.fPurchaseUnitOfMeasure;
						var parts = accountInventoryItem.fPurchaseUnitOfMeasure.Split(' ');
						if (parts.Length == 2)
						{
							decimal.TryParse(parts[0].Trim(), out packageUnits);
							packageUnitOfMeasure = parts[1].Trim();
						}
						// The request is built from the values just assigned and is sent before
						// the item is committed. It is sent only when an UpdatePrice handler is
						// registered.
						ApplicationIntegration.ProductPricing.ProductInformation pi = new ApplicationIntegration.ProductPricing.ProductInformation() 
						{
							Barcode = accountInventoryItem.fBarcode,
							Brand = accountProduct.fkBrand.fBrandDescription,
							Category = accountProduct.fkProductCategory.fProductCategoryDescription,
							Cost = accountInventoryItem.fMyCost,
							Price = accountInventoryItem.fMyPrice,
							PackageUnitOfMeasure = packageUnitOfMeasure,
							PackageUnits = packageUnits,
							PartNumber = accountProduct.fPartNumber,
							ProductDescription = accountProduct.fProductDescription
						};
						ApplicationIntegration.ProductPricing.Requests.UpdatePrice.Invoke(pi);
					}
					// The modification stamp (DateTime ticks, the logged-in employee and a
					// non-audit flag) is set only when quantity on hand changed. Other edits leave
					// the stamp as it was loaded.
					if ( QuantityOnHand != accountInventoryItem.fQuantityOnHand )
					{
						accountInventoryItem.fDateModified = DateTime.Now.Ticks;
						accountInventoryItem.fModifiedById = Session.LoginEmployee.EmployeeId;
						accountInventoryItem.fModifiedByAudit = false;
					}
					accountInventoryItem.Commit();
					
					// After the commit, a tracking row records the change with transaction number
					// "Manual". Going from 10 to 7 stores begin 10, end 7 and change -3.
					if ( QuantityOnHand != accountInventoryItem.fQuantityOnHand )
					{
						InventoryData.Manager.tblInventoryTracking tracking = new InventoryData.Manager.tblInventoryTracking();
						tracking.fkInventoryItemId = accountInventoryItem.InventoryItemId.Value;
						tracking.fBeginQOH = QuantityOnHand;
						tracking.fEndQOH = InventoryItem.fQuantityOnHand;
						tracking.fChange = tracking.fEndQOH - tracking.fBeginQOH;
						tracking.fDateTimeStamp = DateTime.Now.Ticks;
						tracking.fkEmployeeId = Session.LoginEmployee.EmployeeId.Value;
						tracking.fTransactionNumber = "Manual";
						tracking.Commit();
					}
				}

				// What the progress form shows depends on ErrorMessage being empty. The catch
				// block below sets it from the exception.
				if ( string.IsNullOrEmpty( ErrorMessage ) )
				{
					frmProgress.Succeed();
				}
				else
				{
					frmProgress.Cancel();
				}
				// BarcodeInfo is cleared only after a run that finished the loop without an
				// exception.
				BarcodeInfo.Clear();
			}
			catch ( Exception exc )
			{
				// An exception stops the loop at the failing row. Its message is kept in
				// ErrorMessage for the caller, the progress form is cancelled, and the method
				// pauses half a second before the finally block ends the transaction.
				ErrorMessage = exc.Message;
				frmProgress.Cancel();
				Thread.Sleep( 500 );
			}
			finally
			{
				InventoryData.Manager.EndTransaction.Invoke();
				// unblock the tab switching
				IgnoreRowEnter = false;
			}
		}

		private InventoryData.Manager.tblVendor GetVendor( string VendorName )
		{
			// Finds vendors through the fVendorName select parameter and takes the first match.
			// With no match, a freshly initialized vendor is returned, and it is not committed
			// here.
			var lst = InventoryData.Manager.tblVendor.Select( new InventoryData.Manager.tblVendor.SelectParams() { fVendorName = VendorName } );
			return lst.Count == 0 ? AccountData.InitializedVendor() : lst[ 0 ];
		}

		private InventoryData.Manager.tblProduct GetProduct( int ProductId )
		{
			// Id 0 means the row has no product yet, so an initialized product is returned, which
			// DoSave then treats as new.
			return ProductId != 0 ? InventoryData.Manager.tblProduct.SelectOne( ProductId ) : AccountData.InitializedProduct();
		}

		private InventoryData.Manager.tblInventoryItemStatus GetInventoryItemStatus( string statusDescription )
		{
			// A thin wrapper, so DoSave resolves every status, including the Active fallback,
			// through one call.
			return AccountData.CreateOrGetInventoryItemStatus( statusDescription );
		}
		#endregion

		#region tsbSetQuantityOnHand_Click
		/// <summary>
		/// Handles the Click event of the tsbSetQuantityOnHand control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbSetQuantityOnHand_Click( object sender, EventArgs e )
		{
			// The dialog is pre-filled with the current quantity only when exactly one row is
			// selected. With several rows, the dialog starts at its own default, and the entered
			// value is applied to all of them.
			List<dsProduct.SearchInventoryItemsRow> rows = GetSelectedRows();
			// get a row
			if ( rows.Count > 0 )
			{
				frmEnterQuantity frm = new frmEnterQuantity();
				if ( rows.Count == 1 )
					frm.Quantity = rows[ 0 ].fQuantityOnHand;
				if ( frm.ShowDialog( this ) == DialogResult.OK )
				{
					foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
					{
						row.fQuantityOnHand = frm.Quantity;
					}
				}
			}
		}
		#endregion

		#region tsbSetMinimumQuantity_Click
		/// <summary>
		/// Handles the Click event of the tsbSetMinimumQuantity control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbSetMinimumQuantity_Click( object sender, EventArgs e )
		{
			// Same pattern as setting quantity on hand, applied to the minimum reorder point.
			List<dsProduct.SearchInventoryItemsRow> rows = GetSelectedRows();
			// get a row
			if ( rows.Count > 0 )
			{
				frmEnterQuantity frm = new frmEnterQuantity();
				if ( rows.Count == 1 )
					frm.Quantity = rows[ 0 ].fMinimumQuantityReorderPoint;
				if ( frm.ShowDialog( this ) == DialogResult.OK )
				{
					foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
					{
						row.fMinimumQuantityReorderPoint = frm.Quantity;
					}
				}
			}
		}
		#endregion

		#region tsbSetMaximumQuantity_Click
		/// <summary>
		/// Handles the Click event of the tsbSetMaximumQuantity control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tsbSetMaximumQuantity_Click( object sender, EventArgs e )
		{
			// Same pattern again, applied to the maximum quantity on hand allowed.
			List<dsProduct.SearchInventoryItemsRow> rows = GetSelectedRows();
			// get a row
			if ( rows.Count > 0 )
			{
				frmEnterQuantity frm = new frmEnterQuantity();
				if ( rows.Count == 1 )
					frm.Quantity = rows[ 0 ].fMaximumQuantityOnHandAllowed;
				if ( frm.ShowDialog( this ) == DialogResult.OK )
				{
					foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
					{
						row.fMaximumQuantityOnHandAllowed = frm.Quantity;
					}
				}
			}
		}
		#endregion

		#region dgvVendorProducts_CellEndEdit
		private void dgvVendorProducts_CellEndEdit( object sender, DataGridViewCellEventArgs e )
		{
			// Only edits to the order-from-this-vendor column have any effect. They reload the
			// row's reference and unit values from the vendor's product list entries for this
			// product.
			dsProduct.SearchInventoryItemsRow row = ( ( DataRowView ) dgvVendorProducts.Rows[ e.RowIndex ].DataBoundItem ).Row as dsProduct.SearchInventoryItemsRow;
			if ( e.ColumnIndex == this.fOrderFromThisVendor.Index )
			{
				foreach ( InventoryData.Manager.tblVendor vendor in CompanyData.ListOfAvailableVendors() )
				{
					// string.Compare is case-sensitive, so a vendor name that differs only in case
					// matches no vendor and leaves the row unchanged.
					if ( string.Compare( vendor.fVendorName, row.fVendorName ) == 0 )
					{
						foreach ( InventoryData.Manager.tblVendorProductList vl in CompanyData.ListOfAvailableVendorProductLists( vendor.VendorId.Value ) )
						{
							InventoryData.Manager.tblVendorProductListProducts.SelectParams where = new InventoryData.Manager.tblVendorProductListProducts.SelectParams();
							where.fkVendorProductListId = vl.VendorProductListId.Value;
							where.fkProductId = row.ProductId;
							// Each matching product list entry overwrites the row's values, so
							// when several lists carry the product, the last one read wins. Cost
							// and price are then recalculated from the new reference values using
							// the row's existing methods.
							foreach ( InventoryData.Manager.tblVendorProductListProducts pl in InventoryData.Manager.tblVendorProductListProducts.Select( where ) )
							{
								row.fReferenceCost = pl.fReferenceCost;
								row.fReferencePrice = pl.fReferencePrice;
								row.fSellUnitOfMeasure = pl.fSellUnitOfMeasure;
								row.fPurchaseUnitOfMeasure = pl.fPurchaseUnitOfMeasure;
								row.fMinimumSellQuantity = pl.fMinimumSellQuantity;
								row.fMinimumPurchaseQuantity = pl.fMinimumPurchaseQuantity;
								row.fNumberOfSellUnitsPerPurchaseUnit = pl.fNumberOfSellUnitsPerPurchaseUnit;
								decimal tempCost = row.fMyCost, tempPrice = row.fMyPrice;
								PriceCalculation.CalculateCostAndPrice( ref tempCost, ref tempPrice,
									row.fMyCost, row.fMyPrice, row.fReferenceCost, row.fReferencePrice, row.fPriceCalculationMethod, row.fCostCalculationMethod );
								row.fMyCost = tempCost;
								row.fMyPrice = tempPrice;
							}
						}
					}
				}
			}
		}
		#endregion

		#region tabControl1_SelectedIndexChanged
		private void tabControl1_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Every branch sets all eleven toolbar buttons, so the logged-in employee's
			// permissions decide visibility afresh on each tab change. A tab outside the six
			// leaves the buttons as they were.
			EmployeeSettings setting = new EmployeeSettings( Session.LoginEmployee );

			// product information, visibility of toolstrip buttons
			if ( tc.SelectedTab == tpProductInformation )
			{
				tsbDeactivateProduct.Visible = setting.CanManageInventory;
				tsbDeleteProduct.Visible = setting.CanAddDeleteInventory;
				tsbChangeVendor.Visible = false;
				tsbChangePriceCalc.Visible = false;
				tsbSetQuantityOnHand.Visible = false;
				tsbSetMinimumQuantity.Visible = false;
				tsbSetMaximumQuantity.Visible = false;
				tsbSetMinimumPurchaseQuantity.Visible = false;
				tsbTaxOnSell.Visible = false;
				tsbTaxOnBuy.Visible = false;
				tsbUncheckAllTaxed.Visible = false;
			}

			// inventory information, visibility of toolstrip buttons
			else if ( tc.SelectedTab == tpInventory )
			{
				tsbDeactivateProduct.Visible = setting.CanManageInventory;
				tsbDeleteProduct.Visible = setting.CanAddDeleteInventory;
				tsbChangeVendor.Visible = false;
				tsbChangePriceCalc.Visible = false;
				tsbSetQuantityOnHand.Visible = setting.CanEditQuantityOnHand;
				// The button shows only for employees allowed to edit quantity on hand, and only
				// while no audit is in progress.
				if ( setting.CanEditQuantityOnHand )
					tsbSetQuantityOnHand.Visible = !Utility.IsAuditInProgress();
				tsbSetMinimumQuantity.Visible = setting.CanEditMinMax;
				tsbSetMaximumQuantity.Visible = setting.CanEditMinMax;
				tsbSetMinimumPurchaseQuantity.Visible = false;
				tsbTaxOnSell.Visible = false;
				tsbTaxOnBuy.Visible = false;
				tsbUncheckAllTaxed.Visible = false;
			}

			// product pricing, visibility of toolstrip buttons
			else if ( tc.SelectedTab == tpPricingInformation )
			{
				tsbDeactivateProduct.Visible = false;
				tsbDeleteProduct.Visible = false;
				tsbChangeVendor.Visible = false;
				tsbChangePriceCalc.Visible = setting.CanManageInventory;
				// Price calculation changes are likewise hidden during an audit, even for
				// employees who can manage inventory.
				if ( setting.CanManageInventory )
					tsbChangePriceCalc.Visible = !Utility.IsAuditInProgress();
				tsbSetQuantityOnHand.Visible = false;
				tsbSetMinimumQuantity.Visible = false;
				tsbSetMaximumQuantity.Visible = false;
				tsbSetMinimumPurchaseQuantity.Visible = false;
				tsbTaxOnSell.Visible = false;
				tsbTaxOnBuy.Visible = false;
				tsbUncheckAllTaxed.Visible = false;
			}

			// purchase volumes & pricing, visibility of toolstrip buttons
			else if ( tc.SelectedTab == tpPurchasingInformation )
			{
				tsbDeactivateProduct.Visible = false;
				tsbDeleteProduct.Visible = false;
				tsbChangeVendor.Visible = false;
				tsbChangePriceCalc.Visible = setting.CanManageInventory;
				if ( setting.CanManageInventory )
					tsbChangePriceCalc.Visible = !Utility.IsAuditInProgress();

				tsbSetQuantityOnHand.Visible = false;
				tsbSetMinimumQuantity.Visible = false;
				tsbSetMaximumQuantity.Visible = false;
				// The purchasing tab is the only tab that shows the minimum purchase quantity
				// button.
				tsbSetMinimumPurchaseQuantity.Visible = setting.CanManageInventory;
				tsbTaxOnSell.Visible = false;
				tsbTaxOnBuy.Visible = false;
				tsbUncheckAllTaxed.Visible = false;
			}

			// vendor volumes & pricing, visibility of toolstrip buttons
			else if ( tc.SelectedTab == tpVendor )
			{
				tsbDeactivateProduct.Visible = false;
				tsbDeleteProduct.Visible = false;
				// Changing vendors is offered only on the vendor tab.
				tsbChangeVendor.Visible = setting.CanManageInventory;
				tsbChangePriceCalc.Visible = false;
				tsbSetQuantityOnHand.Visible = false;
				tsbSetMinimumQuantity.Visible = false;
				tsbSetMaximumQuantity.Visible = false;
				tsbSetMinimumPurchaseQuantity.Visible = false;
				tsbTaxOnSell.Visible = false;
				tsbTaxOnBuy.Visible = false;
				tsbUncheckAllTaxed.Visible = false;
			}
			else if ( tc.SelectedTab == tpTaxes )
			{
				tsbDeactivateProduct.Visible = false;
				tsbDeleteProduct.Visible = false;
				tsbChangeVendor.Visible = false;
				tsbChangePriceCalc.Visible = false;
				tsbSetQuantityOnHand.Visible = false;
				tsbSetMinimumQuantity.Visible = false;
				tsbSetMaximumQuantity.Visible = false;
				tsbSetMinimumPurchaseQuantity.Visible = false;
				// The three tax buttons appear only on the taxes tab, and only for employees who
				// can manage inventory.
				tsbTaxOnSell.Visible = setting.CanManageInventory;
				tsbTaxOnBuy.Visible = setting.CanManageInventory;
				tsbUncheckAllTaxed.Visible = setting.CanManageInventory;
			}
		}
		#endregion

		private void tsbTaxOnSell_Click( object sender, EventArgs e )
		{
			foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
			{
				row.fTaxOnSell = true;
			}
		}

		private void tsbTaxOnBuy_Click( object sender, EventArgs e )
		{
			foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
			{
				row.fTaxOnBuy = true;
			}
		}

		private void tsbUncheckAllTaxed_Click( object sender, EventArgs e )
		{
			// Unlike the other tax buttons, this one clears both flags on every row of
			// InventoryItems, not just the selected rows.
			foreach ( dsProduct.SearchInventoryItemsRow row in InventoryItems )
			{
				row.fTaxOnSell = false;
				row.fTaxOnBuy = false;
			}
		}

		private void tsbDeactivateProduct_Click( object sender, EventArgs e )
		{
			if ( ShowMessageConfirmDeactivation( Translation.Essentials.trx( "Are you sure you want to deactivate all the selected products?" ) ) == DialogResult.Yes )
			{
				foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
				{
					// Deactivation only writes the status description, and DoSave resolves it to a
					// status record when the rows are saved.
					row.fInventoryItemStatusDescription = "In Active";
				}
			}
		}

		private void tsbDeleteProduct_Click( object sender, EventArgs e )
		{
			DialogResult DialogResult = DialogResult.None;
			// OrderSoft configurations word the action as archiving and others as deleting, but
			// both mark the rows the same way below.
			if ( ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.OrderSoft )
			{
				DialogResult = ShowMessageConfirmArchive( Translation.Essentials.trx( "Are you sure you want to ARCHIVE all the selected products?" ) );
			}
			else
			{
				DialogResult = ShowMessageConfirmDelete( Translation.Essentials.trx( "Are you sure you want to DELETE all the selected products?" ) );
			}

			if ( DialogResult == DialogResult.Yes )
			{

				foreach ( dsProduct.SearchInventoryItemsRow row in GetSelectedRows() )
				{
					// A row is marked deleted and inactive only when quantity on hand and quantity
					// on order are both zero or less. Otherwise a warning names the blocking
					// quantity, and when both are positive it reads "Quantity On Hand and Quantity
					// On Order".
					if ( row.fQuantityOnHand <= decimal.Zero && row.fQuantityOnOrder <= decimal.Zero )
					{
						row.fDeleted = true;
						row.fInventoryItemStatusDescription = "In Active";
					}
					else
					{
						string err = string.Empty;
						if ( row.fQuantityOnHand > decimal.Zero )
							err += "Quantity On Hand";
						if ( row.fQuantityOnOrder > decimal.Zero )
							err += err == string.Empty ? "Quantity On Order" : " and Quantity On Order";

						if ( ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.OrderSoft )
						{
							ShowMessage_OK_Warning( Translation.Essentials.trx( "Cannot Archive Product" ), string.Format( Translation.Essentials.trx( "The {0} has a value greater than 0" ), err ) );
						}
						else
						{
							ShowMessage_OK_Warning( Translation.Essentials.trx( "Cannot Delete Product" ), string.Format( Translation.Essentials.trx( "The {0} has a value greater than 0" ), err ) );
						}

					}
				}
			}
		}

		private void tspSelectAllProducts_Click( object sender, EventArgs e )
		{
			// Selects every row in all six grids, so after switching tabs the toolbar actions
			// still see every row selected.
			dgvInventory.SelectAll();
			dgvProductInfo.SelectAll();
			dgvProductPricing.SelectAll();
			dgvProductPurchasing.SelectAll();
			dgvVendorProducts.SelectAll();
			dgvTaxation.SelectAll();
		}

		private void dgvProductPurchasing_CellEndEdit( object sender, DataGridViewCellEventArgs e )
		{
			dsProduct.SearchInventoryItemsRow row = ( ( DataRowView ) dgvProductPurchasing.Rows[ e.RowIndex ].DataBoundItem ).Row as dsProduct.SearchInventoryItemsRow;
			// A sell quantity edit replaces a units-per-purchase-unit value of zero or less with 1
			// on the row, then divides the purchase-unit values down to sell-unit values. Cost 24
			// with 12 units gives a sell cost of 2.
			if ( dgvProductPurchasing.Columns[ e.ColumnIndex ] == this.colPurSellQuantity )
			{
				if ( row.fNumberOfSellUnitsPerPurchaseUnit <= decimal.Zero )
					row.fNumberOfSellUnitsPerPurchaseUnit = decimal.One;
				decimal numberOfSellUnits = row.fNumberOfSellUnitsPerPurchaseUnit;
				// calc pur/sell price from purchase price
				row.fxSellMyCost = row.fMyCost / numberOfSellUnits;
				row.fxSellMyPrice = row.fMyPrice / numberOfSellUnits;
				row.fxSellReferenceCost = row.fReferenceCost / numberOfSellUnits;
				row.fxSellReferencePrice = row.fReferencePrice / numberOfSellUnits;
			}
			else if ( dgvProductPurchasing.Columns[ e.ColumnIndex ] == this.colPurReferencePrice )
			{
				RecalculateCostPrice( row );
			}
			else if ( dgvProductPurchasing.Columns[ e.ColumnIndex ] == this.colPurRefCost )
			{
				RecalculateCostPrice( row );
			}
			else if ( dgvProductPurchasing.Columns[ e.ColumnIndex ] == this.colPurMyCost )
			{
				// Entering My Cost directly switches the cost method to "UOC", the same method
				// under which the price calculation dialog copies a typed cost.
				row.fCostCalculationMethod = "UOC";
				RecalculateCostPrice( row );
			}

			// Redraws the grid so the columns derived from the edit show their new values.
			dgvProductPurchasing.Refresh();
		}

		private void dgvProductPricing_CellEndEdit( object sender, DataGridViewCellEventArgs e )
		{
			dsProduct.SearchInventoryItemsRow row = ( ( DataRowView ) dgvProductPricing.Rows[ e.RowIndex ].DataBoundItem ).Row as dsProduct.SearchInventoryItemsRow;
			DataGridViewColumn col = dgvProductPricing.Columns[ e.ColumnIndex ];
			// Values are entered per sell unit here and multiplied back up to purchase-unit
			// values. A units value of zero or less is first set to 1 on the row itself.
			if ( row.fNumberOfSellUnitsPerPurchaseUnit <= decimal.Zero )
				row.fNumberOfSellUnitsPerPurchaseUnit = decimal.One;
			decimal numberOfSellUnits = row.fNumberOfSellUnitsPerPurchaseUnit;
			if ( col == this.colSellReferencePrice )
			{
				row.fReferencePrice = numberOfSellUnits * row.fxSellReferencePrice;
				RecalculateCostPrice( row );
			}
			else if ( col == this.colSellMyCost )
			{
				row.fCostCalculationMethod = "UOC";
				// For example, a sell cost of 2.50 with 12 units stores My Cost 30.00.
				row.fMyCost = row.fxSellMyCost * numberOfSellUnits;
				RecalculateCostPrice( row );
			}
			else if ( col == this.colSellMyPrice )
			{
				row.fPriceCalculationMethod = "UOP";
				row.fMyPrice = row.fxSellMyPrice * numberOfSellUnits;
				RecalculateCostPrice( row );
			}
			else if ( col == this.colGrossProfitMargin )
			{
				// The margin is entered as a percentage and stored as a fraction, so 35 becomes
				// 0.35, which GetFullOpCode turns into the price method string.
				row.fxGrossProfitMargin = row.fxGrossProfitMargin / 100;
				row.fPriceCalculationMethod = PriceCalculation.GetFullOpCode( "GPM", row.fxGrossProfitMargin );
				RecalculateCostPrice( row );
			}
			dgvProductPricing.Refresh();
		}

		private void RecalculateCostPrice( dsProduct.SearchInventoryItemsRow row )
		{
			// Unlike the other callers, the ref outputs start at zero rather than at the row's
			// values. The row's cost, price, reference values and methods are the inputs.
			decimal tempCost = 0, tempPrice = 0;
			PriceCalculation.CalculateCostAndPrice( ref tempCost, ref tempPrice, row.fMyCost, row.fMyPrice,
				row.fReferenceCost, row.fReferencePrice, row.fPriceCalculationMethod, row.fCostCalculationMethod );
			row.fMyCost = tempCost;
			row.fMyPrice = tempPrice;

			decimal numberOfSellUnits = row.fNumberOfSellUnitsPerPurchaseUnit;
			// Units of zero or less count as 1 only for the divisions below; the row's own value
			// is not changed.
			if ( numberOfSellUnits <= decimal.Zero )
				numberOfSellUnits = decimal.One;

			// The margin is computed from the newly calculated cost and price, then all four
			// per-sell-unit columns are divided down. A price of 36 over 12 units gives 3.
			row.fxGrossProfitMargin = PriceCalculation.CalculateGrossProfitMargin( row.fMyCost, row.fMyPrice );
			row.fxSellMyCost = row.fMyCost / numberOfSellUnits;
			row.fxSellMyPrice = row.fMyPrice / numberOfSellUnits;
			row.fxSellReferenceCost = row.fReferenceCost / numberOfSellUnits;
			row.fxSellReferencePrice = row.fReferencePrice / numberOfSellUnits;
		}
	}
}

/*
 * Handles the product maintenance form's inventory grids and toolbar: it keeps the brand tree in
 * step with brand edits, saves changed rows through a progress dialog, adds products picked in a
 * find-product window (the IAcceptsProduct side), builds search filters, prints barcodes, and
 * controls how grid cells are painted, formatted and edited. The row filter on
 * InventoryItems.DefaultView is shared state. Search rebuilds it, Clear resets it to
 * filterDefault, and saving or adding a product reloads the data under whatever filter is current.
 * Every grid is bound to dsProduct.SearchInventoryItemsRow rows, so the handlers reach the data
 * through each grid row's DataBoundItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Linq;
using InventoryManagement.UIProvider;
using InventoryManagement.Properties;
using System.Xml.Linq;
using Internationalization;
using ApplicationIntegration;
using MixLogicData;

namespace InventoryManagement
{
    partial class frmProductMaintenance : IAcceptsProduct
	{
		/// <summary>
		/// Keeps the brand tree in step with edits to the brand column of any of the six grids. The
		/// value is upper-cased and compared, ignoring case, with each child of the tree's first
		/// root node in turn, and the children are taken to be in order. A match stops with no
		/// change. The first node whose comparison gives 1 gets the new text inserted at its
		/// position. If no node does, the text is appended. Example: children "AB","CD" and edit
		/// "bz" give "BZ", which is inserted at index 1.
		/// </summary>
		private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Sender is the grid that raised the event, so one handler serves the brand columns of
			// every grid.
			DataGridView senderGrid = sender as DataGridView;
			DataGridViewColumn cleu = senderGrid.Columns[e.ColumnIndex];
			if (cleu == colProductBrand || cleu == colInvBrand ||
				cleu == colPurBrand || cleu == colSellBrand ||
				cleu == colVendorBrand || cleu == colTaxBrand)
			{
				object valueOfCell = senderGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
				// A cleared cell leaves the tree unchanged.
				if (valueOfCell != null)
				{
                    String strNewValue = valueOfCell.ToString().ToUpper();                    
					int iBrands = 0;
					foreach (TreeNode node in tvBrands.Nodes[0].Nodes)
                    {
						int i = String.Compare(node.Text, strNewValue, true);
						if (i == 0)
                        {
							return; //node exists already...do nothing
						}
						else if (i == 1)
                        {
							tvBrands.Nodes[0].Nodes.Insert(iBrands, strNewValue);
							return;
						}
                        else
                        {
							iBrands++;//keep looking for a spot
						}
					}
					tvBrands.Nodes[0].Nodes.Add(strNewValue);
				}
            }
		}

		private void dgvInventory_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Saves every changed row after a confirmation, running the save inside a progress dialog.
		/// Setting this.DialogResult to None keeps the form open when the user declines or when the
		/// save does not finish with OK.
		/// </summary>
		private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
		{
			if (ShowMessageAreYouSureYouWantToSave() != DialogResult.Yes)
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			// With no changed rows nothing is saved and no message is shown.
			List<dsProduct.SearchInventoryItemsRow> changedRows = GetChangedRows();
			if (changedRows.Count > 0)
			{
				// DoSave runs inside the progress form and reads lstToSave, so the list must be
				// assigned before the dialog opens.
				lstToSave = changedRows;
				this.frmProgress = new frmProgress(new frmProgress.JustDoIt(DoSave));
				// Preset to OK; any other result when the dialog closes is treated as a failed
				// save.
				this.frmProgress.DialogResult = System.Windows.Forms.DialogResult.OK;
				if (this.frmProgress.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
				{
					this.frmProgress = null;
					// ErrorMessage is shown only when something was recorded, then cleared so a
					// later save starts empty.
					if (this.ErrorMessage.Length > 0)
					{
						this.ShowMessage_OK_Warning(this.Text, this.ErrorMessage);
					}
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					this.ErrorMessage = "";
					return;
				}

				// Reloading with the current row filter keeps the user's search applied to the
				// refreshed data.
				ReloadData(this.InventoryItems.DefaultView.RowFilter);
				this.ShowMessageSaveComplete(Translation.Essentials.trx("You have successfully saved your products."));
			}
		}

		/// <summary>
		/// Opens one find-product window with this form as its product acceptor, so each selection
		/// arrives through AddLineItem and the window stays open afterwards. An existing window is
		/// reused unless it has been disposed, so its state carries over between uses.
		/// </summary>
		private void tsbFindProduct_Click(object sender, EventArgs e)
		{
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.fsp == null || fsp.IsDisposed)
                {
                    fsp = new frmFindProduct();
                    fsp.ProductAcceptor = this;
                    fsp.CloseAfterSelection = false;
                    fsp.ShowQuantity = false;
                    fsp.Show(this);
                }
                else
                {
                    fsp.Visible = false;
                    fsp.Show(this);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
		

		#region IAcceptsProduct Members

		/// <summary>
		/// Called by the find-product window for each product the user picks. If the item is not in
		/// the grid and no audit is active, the stored item is undeleted, set to active status and
		/// committed. The grid is then reloaded under the current filter so the item appears. If
		/// the item is already listed, a warning naming its part number is shown and nothing is
		/// written.
		/// </summary>
		public void AddLineItem(decimal Quantity, int fpkID_InventoryItem)
		{
			var th = InventoryData.Manager.tblInventoryItem.SelectFirst(fpkID_InventoryItem);
			// Searches only the rows loaded in this form for the item id; an empty result means
			// the item is not in the grid.
			var fas = this.InventoryItems.AsEnumerable().Where(invrow => invrow.InventoryItemId == fpkID_InventoryItem);
			if (fas == null || fas.Count() == 0)
			{
				if (!frmMain.IsActiveAudit(Utility.IsAuditInProgress(), false))
				{
					// An id with no stored item still triggers the reload, but nothing is written.
					if (th != null)
					{
						th.fDeleted = false;
						th.fkInventoryItemStatus = AccountData.CreateOrGetInventoryItemStatus(GlobalStrings.InventoryItemStatus_Active);
						th.Commit();
					}
					ReloadData(InventoryItems.DefaultView.RowFilter);
				}
			}
			else if (fas.Count() > 0)
			{
				if (th != null)
				{
					ShowMessage_OK_Warning(this.Text,
						String.Format("{0} is already in the list.",
						th.fkProduct.fPartNumber));
				}
			}
		}

		#endregion

		/// <summary>
		/// The report opens only when frmMain.IsActiveAudit reports that no audit is in progress.
		/// </summary>
		private void tsbInventoryReport_Click(object sender, EventArgs e)
		{
			if (!frmMain.IsActiveAudit(Utility.IsAuditInProgress(), true))
			{
				this.ShowInventoryReport(isCountSheet: false);
			}
		}

		/// <summary>
		/// Sets one minimum purchase quantity on every selected row. The dialog starts from the
		/// row's current value only when exactly one row is selected. Only the in-memory rows are
		/// changed here, and nothing happens if the dialog is cancelled or nothing is selected.
		/// </summary>
		private void tsbSetMinimumPurchaseQuantity_Click(object sender, EventArgs e)
		{
			List<dsProduct.SearchInventoryItemsRow> selectedItems = GetSelectedRows();

			if (selectedItems.Count > 0)
			{
				frmEnterQuantity f = new frmEnterQuantity();
				if (selectedItems.Count == 1)
				{
					f.Quantity = selectedItems[0].fMinimumPurchaseQuantity;
				}
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					// The selection is read again after the dialog closes.
					foreach (dsProduct.SearchInventoryItemsRow invrow in this.GetSelectedRows())
					{
						invrow.fMinimumPurchaseQuantity = f.Quantity;
					}
				}
			}
		}
		/// <summary>
		/// Returns true when every character is a decimal digit. An empty string has no character
		/// to fail, so it returns true. Char.IsDigit accepts any Unicode decimal digit, not only 0
		/// to 9.
		/// </summary>
		private Boolean IsBarcodeValid(String bc)
        {
			for(Int32 i = 0; i < bc.Length; i++)
            {
				if(!Char.IsDigit(bc, i))
                {
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Builds the barcode print list for all selected products and then opens the print dialog.
		/// The barcode lookups for all products share one transaction, which ends before the dialog
		/// is shown.
		/// </summary>
		private void btnPrintBarcodes_Click(object sender, EventArgs e)
		{
			int CaseQuantity = 1;
			frmPrintBarcodes frm = new frmPrintBarcodes();
			InventoryData.Manager.BeginTransaction();
			foreach (dsProduct.SearchInventoryItemsRow inv in this.GetSelectedRows())
            {
				// bclist stops the same barcode text being listed twice for one product. qty holds
				// the represented quantities taken by alternate barcodes. Both lists start fresh
				// for each product.
				List<decimal> qty = new List<decimal>();
				List<String> bclist = new List<string>();

				InventoryData.Manager.SearchBarCodes.SelectParams selParms = new InventoryData.Manager.SearchBarCodes.SelectParams();
				selParms.fPartNumber = inv.fPartNumber;
				var bcodes = InventoryData.Manager.SearchBarCodes.Select(selParms);
				foreach (InventoryData.Manager.SearchBarCodes bc in bcodes)
				{
					// A primary barcode is listed as a single unit with quantity 1. It is skipped
					// if its text or its represented quantity has already been taken.
					if(!String.IsNullOrEmpty(bc.fBarcode) && !bclist.Contains(bc.fBarcode) && !(qty.Contains(bc.fQuantityRepresented.Value)))
					{
						bclist.Add(bc.fBarcode);
						// Shows one unit when the sell and purchase units match ignoring case, and
						// both units otherwise; for example purchase "BX" and sell "EA" give "BX /
						// EA".
						String uom = String.Compare(bc.fSellUnitOfMeasure, bc.fPurchaseUnitOfMeasure, ignoreCase: true) == 0 ? bc.fPurchaseUnitOfMeasure : bc.fPurchaseUnitOfMeasure + " / " + bc.fSellUnitOfMeasure;
						frm.dt.AddBarcodeInfoRow(bc.ProductId, true, bc.fBrandDescription, bc.fPartNumber, bc.fProductDescription, bc.fBarcode, 1, uom, true);
					}
					// An accepted alternate barcode is recorded in bclist and qty even when no row
					// is printed for it, so later barcodes with the same text or quantity are
					// skipped.
					if (!String.IsNullOrEmpty(bc.fAlternateBarCode) && !bclist.Contains(bc.fAlternateBarCode) && !(qty.Contains(bc.fQuantityRepresented.Value)))
					{
						bclist.Add(bc.fAlternateBarCode);
						qty.Add(bc.fQuantityRepresented.Value);
						String uom = String.Compare(bc.fSellUnitOfMeasure, bc.fPurchaseUnitOfMeasure, ignoreCase: true) == 0 ? bc.fPurchaseUnitOfMeasure : bc.fPurchaseUnitOfMeasure + " / " + bc.fSellUnitOfMeasure;
						// Only alternates that represent more than one unit get a row. That row is
						// labelled "Case" and carries the represented quantity, so a quantity of
						// 12 gives a Case row of 12.
						if (bc.fQuantityRepresented > CaseQuantity)
						{
							uom = "Case";
							frm.dt.AddBarcodeInfoRow(bc.ProductId, true, bc.fBrandDescription, bc.fPartNumber, bc.fProductDescription, bc.fAlternateBarCode, bc.fQuantityRepresented.Value, uom, true);
						}
					}

				}
			}
			InventoryData.Manager.EndTransaction();
			frm.ShowDialog(this);
		}
		/// <summary>
		/// Clears the folder filter control and resets the view to filterDefault, which drops any
		/// search or drop-down restriction.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				clearFilter();
				this.InventoryItems.DefaultView.RowFilter = filterDefault;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Rebuilds the view's RowFilter from the search box and the brand, vendor and
		/// quantity-on-hand drop-downs, where index 0 means no restriction. Single quotes are
		/// doubled because that is how DataView filter expressions escape a quote inside a string
		/// literal.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// The grid is unbound while the filter changes and rebound once it is set.
				dgvInventory.DataSource = null;
				dgvInventory.Refresh();

				String strSearch = uiSearchText.TextValue.Replace("'", "''");
				String[] fieldsToSearch = new String[] { "fPartNumber", "fProductCategoryDescription", "fBarcode", "fProductDescription", "fBrandDescription" };
				String fieldBrand = String.Empty, fieldVendor = String.Empty, fieldQoh = String.Empty;
				if (ddSearchBrand.SelectedIndex != 0)
				{
					fieldBrand = String.Format("AND fBrandDescription = '{0}'", ddSearchBrand.TextValue.Replace("'", "''"));
				}
				if (ddSearchVendor.SelectedIndex != 0)
				{
					fieldVendor = String.Format("AND fVendorName = '{0}'", ddSearchVendor.TextValue.Replace("'", "''"));
				}
				if (ddQOH.SelectedIndex != 0)
                {
					// Index 1 keeps positive stock, 2 negative stock and 3 zero stock.
					switch (ddQOH.SelectedIndex)
                    {
						case 1:
							fieldQoh = "AND fQuantityOnHand > 0";
							break;
						case 2:
							fieldQoh = "AND fQuantityOnHand < 0";
							break;
						case 3:
							fieldQoh = "AND fQuantityOnHand = 0";
							break;
						default:
							fieldQoh = String.Empty;
							break;
                    }
                }//else, do nothing is all set to ""
				// Each searched field gets its own clause that carries every drop-down
				// restriction, and the clauses are joined with OR. A row therefore matches when
				// any field contains the text and all restrictions hold. Example: text "ab" with
				// brand "X" gives "fPartNumber like '%ab%' AND fBrandDescription = 'X'  " followed
				// by four more clauses like it.
				List<string> fieldList = new List<string>();
				for (int x = 0; x < fieldsToSearch.Length; x++)
				{
					fieldList.Add(fieldsToSearch[x] + " like '%" + strSearch + "%' "
						+ fieldBrand + " " + fieldVendor + " " + fieldQoh);
				}

				// htAlternateBarcodes is keyed by lower-cased text. A hit adds an exact
				// part-number clause that has no drop-down restrictions, so that product matches
				// whatever the drop-downs say.
				if (htAlternateBarcodes.Contains(strSearch.ToLower()))
				{
					fieldList.Add(String.Format("fPartNumber = '{0}'",
						Convert.ToString(htAlternateBarcodes[strSearch.ToLower()]).Replace("'", "''")));
				}
				ucProductCategoryFolderFilter1.Clear();
				// Both branches give the same filter apart from a trailing space.
				if(!String.IsNullOrEmpty(fieldBrand))
                {
                    this.InventoryItems.DefaultView.RowFilter = filterDefault + " AND (" + String.Join(" OR ", fieldList.ToArray()) + ") ";
				}
                else
                {
					this.InventoryItems.DefaultView.RowFilter = filterDefault + " AND (" + String.Join(" OR ", fieldList.ToArray()) + ")";
				}
					
				
				dgvInventory.DataSource = this.InventoryItems;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Pressing Enter in the search box runs the search, and Handled stops the key from further
		/// default handling.
		/// </summary>
		private void HandleSearchBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				btnSearch.PerformClick();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Custom painting applies only under the vendor management system checked here and only to
		/// data rows, since the header row has index -1. Setting e.Handled stops the grid from
		/// painting the cell itself, so a cell handled here shows only what this code draws.
		/// </summary>
		private void dgvInventory_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{			
			if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.ScandiaNet && e.RowIndex >= 0)
			{
				dsProduct.SearchInventoryItemsRow row = ((dgvInventory.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow);

				// For items with no lockVisible entry, the locked, suggested minimum and suggested
				// maximum cells are blanked. They get a white fill and the right and bottom grid
				// lines, with no value drawn.
				if (lockVisible.ContainsKey(row.InventoryItemId) == false)
				{
					if (e.ColumnIndex == colLocked.Index)
					{
						e.Graphics.FillRectangle(Brushes.White, e.CellBounds);

						RectangleF rect = new RectangleF(e.CellBounds.X + 2,
							e.CellBounds.Y + 2,
							e.CellBounds.Width - 4,
							e.CellBounds.Height - 4);
						StringFormat strFormat = new StringFormat();

						strFormat.Alignment = StringAlignment.Far;
						strFormat.LineAlignment = StringAlignment.Center;

						using (Brush gridBrush = new System.Drawing.SolidBrush(dgvProductPurchasing.GridColor))
						using (Pen gridLinePen = new Pen(gridBrush))
						{
							// Right and Bottom lie one pixel past the cell, hence the -1 that
							// keeps the lines inside it.
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
								e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
								e.CellBounds.Bottom - 1);
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
								e.CellBounds.Top, e.CellBounds.Right - 1,
								e.CellBounds.Bottom);
						}

						e.Handled = true;
					}
					if (e.ColumnIndex == colSuggestedMinQty.Index)
					{
						e.Graphics.FillRectangle(Brushes.White, e.CellBounds);

						RectangleF rect = new RectangleF(e.CellBounds.X + 2,
							e.CellBounds.Y + 2,
							e.CellBounds.Width - 4,
							e.CellBounds.Height - 4);
						StringFormat strFormat = new StringFormat();

						strFormat.Alignment = StringAlignment.Far;
						strFormat.LineAlignment = StringAlignment.Center;

						using (Brush gridBrush = new System.Drawing.SolidBrush(dgvProductPurchasing.GridColor))
						using (Pen gridLinePen = new Pen(gridBrush))
						{
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
								e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
								e.CellBounds.Bottom - 1);
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
								e.CellBounds.Top, e.CellBounds.Right - 1,
								e.CellBounds.Bottom);
						}

						e.Handled = true;
					}
					if (e.ColumnIndex == colSuggestedMaxQty.Index)
					{
						e.Graphics.FillRectangle(Brushes.White, e.CellBounds);

						RectangleF rect = new RectangleF(e.CellBounds.X + 2,
							e.CellBounds.Y + 2,
							e.CellBounds.Width - 4,
							e.CellBounds.Height - 4);
						StringFormat strFormat = new StringFormat();

						strFormat.Alignment = StringAlignment.Far;
						strFormat.LineAlignment = StringAlignment.Center;

						using (Brush gridBrush = new System.Drawing.SolidBrush(dgvProductPurchasing.GridColor))
						using (Pen gridLinePen = new Pen(gridBrush))
						{
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
								e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
								e.CellBounds.Bottom - 1);
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
								e.CellBounds.Top, e.CellBounds.Right - 1,
								e.CellBounds.Bottom);
						}

						e.Handled = true;
					}

				}
				else
				{
					// For items with a lockVisible entry, the minimum and maximum cells are custom
					// painted only when the item is locked by the vendor. They get a light sky
					// blue fill and the value right-aligned to two decimals, so 5 is drawn as
					// "5.00". Otherwise the grid paints them normally.
					if (e.ColumnIndex == colSuggestedMinQty.Index || e.ColumnIndex == colSuggestedMaxQty.Index)
					{
						if (row.fMinMaxLockedByVendor == true)
						{
							e.Graphics.FillRectangle(Brushes.LightSkyBlue, e.CellBounds);

							RectangleF rect = new RectangleF(e.CellBounds.X + 2,
								e.CellBounds.Y + 2,
								e.CellBounds.Width - 4,
								e.CellBounds.Height - 4);
							StringFormat strFormat = new StringFormat();

							strFormat.Alignment = StringAlignment.Far;
							strFormat.LineAlignment = StringAlignment.Center;
							if (e.ColumnIndex == colSuggestedMinQty.Index)
							{
								e.Graphics.DrawString(row.fSuggestedQuantityReorderPoint.ToString("F2"), dgvInventory.Font, Brushes.Black, rect, strFormat);
							}
							else
							{
								e.Graphics.DrawString(row.fSuggestedMaxQuantityOnHand.ToString("F2"), dgvInventory.Font, Brushes.Black, rect, strFormat);
							}

							using (Brush gridBrush = new System.Drawing.SolidBrush(dgvProductPurchasing.GridColor))
							using (Pen gridLinePen = new Pen(gridBrush))
							{
								e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
									e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
									e.CellBounds.Bottom - 1);
								e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
									e.CellBounds.Top, e.CellBounds.Right - 1,
									e.CellBounds.Bottom);
							}
							e.Handled = true;
						}
					}
				}
				//handle dispensing items
				if (row.fDispensingItem)
				{
					if (e.ColumnIndex == colInvMaximumQuantity.Index)
					{
						e.Graphics.FillRectangle(Brushes.White, e.CellBounds);

						RectangleF rect = new RectangleF(e.CellBounds.X + 2,
							e.CellBounds.Y + 2,
							e.CellBounds.Width - 4,
							e.CellBounds.Height - 4);
						StringFormat strFormat = new StringFormat();

						strFormat.Alignment = StringAlignment.Far;
						strFormat.LineAlignment = StringAlignment.Center;

						using (Brush gridBrush = new System.Drawing.SolidBrush(dgvProductPurchasing.GridColor))
						using (Pen gridLinePen = new Pen(gridBrush))
						{
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left,
								e.CellBounds.Bottom - 1, e.CellBounds.Right - 1,
								e.CellBounds.Bottom - 1);
							e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1,
								e.CellBounds.Top, e.CellBounds.Right - 1,
								e.CellBounds.Bottom);
						}

						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// Under the checked vendor management system, a vendor-system part cannot be edited in the
		/// reference cost or own cost columns; the edit is cancelled and a warning is shown.
		/// </summary>
		private void dgvProductPurchasing_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.ScandiaNet)
				{
					var row = (dgvProductPurchasing.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
					if (row.fVendorSystemPart == true)
					{
						if (e.ColumnIndex == colPurRefCost.Index)
						{
							ShowMessage_OK_Warning(this.Text, Translation.Essentials.trx("This part number is a vendor managed part number and therefore not editable"));
							e.Cancel = true;
						}
						if (e.ColumnIndex == colPurMyCost.Index)
						{
							ShowMessage_OK_Warning(this.Text, Translation.Essentials.trx("This part number is a vendor managed part number and therefore not editable"));
							e.Cancel = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the same rule to the reference price and own price columns of the pricing grid.
		/// </summary>
		private void dgvProductPricing_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.ScandiaNet)
				{
					var row = (dgvProductPurchasing.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
					if (row.fVendorSystemPart == true)
					{
						if (e.ColumnIndex == colSellReferencePrice.Index)
						{
							ShowMessage_OK_Warning(this.Text, Translation.Essentials.trx("This part number is a vendor managed part number and therefore not editable"));
							e.Cancel = true;
						}
						if (e.ColumnIndex == colSellMyPrice.Index)
						{
							ShowMessage_OK_Warning(this.Text, Translation.Essentials.trx("This part number is a vendor managed part number and therefore not editable"));
							e.Cancel = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the same rule to the order-from-this-vendor column, except for the logged-in
		/// employee whose id is 1, who can still edit it.
		/// </summary>
		private void dgvVendorProducts_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.ScandiaNet)
				{
					var row = (dgvProductPurchasing.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
					if (row.fVendorSystemPart == true)
					{
						if (Session.LoginEmployee.EmployeeId != 1)
						{
							if (e.ColumnIndex == fOrderFromThisVendor.Index)
							{
								ShowMessage_OK_Warning(this.Text, Translation.Essentials.trx("This part number is a vendor managed part number and therefore not editable"));
								e.Cancel = true;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows the inventory report as a count sheet.
		/// </summary>
		private void tsbCountSheet_Click(object sender, EventArgs e)
		{
			ShowInventoryReport(isCountSheet: true);
		}

		private void dgvAny_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void dgvInventory_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// While IgnoreRowEnter is set, entering a row does not refresh the order history.
			if (!this.IgnoreRowEnter)
			{
				// The row count and index checks stop header or empty-grid events from reaching
				// the cast below, and so does a row with no item: on Mono, when the current row
				// leaves the filtered view the next row is entered by its old index, which may lie
				// past the end of the view. The order history is filtered to the entered product's
				// id and part number.
				if (dgvInventory.Rows.Count > 0 && e.RowIndex >= 0 && dgvInventory.Rows[e.RowIndex].DataBoundItem != null)
				{
					dsProduct.SearchInventoryItemsRow selProductRow =
						((DataRowView)(dgvInventory.Rows[e.RowIndex].DataBoundItem))
						.Row as dsProduct.SearchInventoryItemsRow;
					InventoryManagement.UIProvider.OrderHistory.FilterTable(
						selProductRow.InventoryItemId,
						selProductRow.fPartNumber,
						dgvOrderHistory,
						(DataTable)dgvOrderHistory.DataSource);
				}
			}
		}

		/// <summary>
		/// Changes only the displayed value, not the data. The manual part flag shows a red,
		/// centred "*" when false and nothing when true. The brand shows only the text before the
		/// first hyphen, so "AB-12" shows "AB" and text with no hyphen is shown whole. The QOH
		/// tracking and dispensing columns show an image when true and nitPicky otherwise.
		/// </summary>
		private void dgvInventory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView senderGrid = (DataGridView)sender;
			if (senderGrid.Columns[e.ColumnIndex].Name == "colInvManualPart")
			{
				e.Value = (Boolean)e.Value ? String.Empty : "*";
				e.CellStyle.ForeColor = System.Drawing.Color.Red;
				e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				e.FormattingApplied = true;
			}
			// For items with no lockVisible entry, the locked box is made read-only and shown
			// unchecked.
			if (senderGrid.Columns[e.ColumnIndex].Name == "colLocked")
			{
				var row = (senderGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (!lockVisible.ContainsKey(row.InventoryItemId))
				{
					senderGrid.Rows[e.RowIndex].Cells["colLocked"].ReadOnly = true;
					e.Value = false;
				}
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colInvBrand")
			{
				String[] values = e.Value.ToString().Split(new char[] { '-' });
				e.Value = values[0];
			}
			if(e.ColumnIndex == colQOHTracking.Index)
            {
				var row = (senderGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (row.fQOHTracking)
                {
					e.Value = Resources.DetailDataView;
                }
                else
                {
					e.Value = nitPicky;
                }
            }
			if (senderGrid.Columns[e.ColumnIndex].Name == "colInvDispensing")
			{
				var row = (senderGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (row.fDispensingItem)
				{
					e.Value = Resources.Checkmark_green;
				}
				else
				{
					e.Value = nitPicky;
				}				
			}
		}

		/// <summary>
		/// Formats the purchasing grid's manual part flag, brand and dispensing image the same way
		/// as the inventory grid, using this grid's own column names.
		/// </summary>
		private void dgvProductPurchasing_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView senderGrid = (DataGridView)sender;
			if (senderGrid.Columns[e.ColumnIndex].Name == "colPurManualPart")
			{
				e.Value = (Boolean)e.Value ? String.Empty : "*";
				e.CellStyle.ForeColor = System.Drawing.Color.Red;
				e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				e.FormattingApplied = true;
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colPurBrand")
			{
				String[] values = e.Value.ToString().Split(new char[] { '-' });
				e.Value = values[0];
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colPurDispensingItem")
			{
				var row = (senderGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (row.fDispensingItem)
				{
					e.Value = Resources.Checkmark_green;
				}
				else
				{
					e.Value = nitPicky;
				}
				
			}
		}

		/// <summary>
		/// Formats the pricing grid the same way, using its sell column names.
		/// </summary>
		private void dgvProductPricing_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView senderGrid = (DataGridView)sender;
			if (senderGrid.Columns[e.ColumnIndex].Name == "colSellManualPart")
			{
				e.Value = (Boolean)e.Value ? String.Empty : "*";
				e.CellStyle.ForeColor = System.Drawing.Color.Red;
				e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				e.FormattingApplied = true;
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colSellBrand")
			{
				String[] values = e.Value.ToString().Split(new char[] { '-' });
				e.Value = values[0];
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colSellDispensingItem")
			{
				var row = (senderGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (row.fDispensingItem)
				{
					e.Value = Resources.Checkmark_green;
				}
				else
				{
					e.Value = nitPicky;
				}
			}
		}

		/// <summary>
		/// Formats the vendor products grid the same way, using its vendor column names.
		/// </summary>
		private void dgvVendorProducts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView senderGrid = (DataGridView)sender;
			if (senderGrid.Columns[e.ColumnIndex].Name == "colVendorManualPart")
			{
				e.Value = (Boolean)e.Value ? String.Empty : "*";
				e.CellStyle.ForeColor = System.Drawing.Color.Red;
				e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				e.FormattingApplied = true;
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colVendorBrand")
			{
				String[] values = e.Value.ToString().Split(new char[] { '-' });
				e.Value = values[0];
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colVendorDispensingItem")
			{
				var row = (senderGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (row.fDispensingItem)
				{
					e.Value = Resources.Checkmark_green;
				}
				else
				{
					e.Value = nitPicky;
				}
			}
		}

		/// <summary>
		/// Formats the taxation grid the same way, using its tax column names.
		/// </summary>
		private void dgvTaxation_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView senderGrid = (DataGridView)sender;
			if (senderGrid.Columns[e.ColumnIndex].Name == "colTaxManualPart")
			{
				e.Value = (Boolean)e.Value ? String.Empty : "*";
				e.CellStyle.ForeColor = System.Drawing.Color.Red;
				e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				e.FormattingApplied = true;
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colTaxBrand")
			{
				String[] values = e.Value.ToString().Split(new char[] { '-' });
				e.Value = values[0];
			}
			if (senderGrid.Columns[e.ColumnIndex].Name == "colTaxDispensingItem")
			{
				var row = (senderGrid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row as dsProduct.SearchInventoryItemsRow;
				if (row.fDispensingItem)
				{
					e.Value = Resources.Checkmark_green;
				}
				else
				{
					e.Value = nitPicky;
				}
			}
		}
	}
}

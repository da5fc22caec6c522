/*
 * Handles barcode-driven receiving and creation of purchase order line items, plus the editor's
 * toolbar, grid and barcode-box events. The receive button loads a barcode-to-count dictionary and
 * picks the received or back-order path from the status text. Both paths end in
 * ReadQuantitiesFromDictionary, which adds each count onto a matching row of dt, found either by
 * barcode or through an alternate barcode scaled by its quantity represented. Barcodes that match
 * nothing are gathered and shown together in one dialog. Most toolbar handlers set DialogResult to
 * None and return early while DataGridDataIsBad is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using static InventoryData.Manager;
using InventoryManagement.UIProvider;
using MixLogicData;
using Translate = InventoryManagement.InventoryTranslation;

namespace InventoryManagement {
	public partial class frmEditPurchaseOrder : frmBase, IAcceptsProduct {
		#region Events
		/// <summary>
		/// Quantities are applied only when ReceiveBackOrder returns true; otherwise the file's
		/// counts are dropped.
		/// </summary>
		private void ReadBarcodeFileForBackOrder(Dictionary<string, decimal> ReceiveCount) {
			if(ReceiveBackOrder()) {
				ReadQuantitiesFromDictionary(ReceiveCount);
			}
		}
		private void ReadBarcodeFileForReceived(Dictionary<string, decimal> ReceiveCount) {
			ReceiveAll();
			UpdateMenuButtons();
			//total quantity received will get read from the barcode file
			foreach(dsPurchaseOrders.PurchaseOrderLineItemsRow r in dt) {
				// Zeroing every row after ReceiveAll means a row whose barcode is absent from the
				// file ends with nothing received.
				r.fQuantityReceived = 0;
			}
			ReadQuantitiesFromDictionary(ReceiveCount);
			txtMessage.Focus();
		}
		private void ReadQuantitiesFromDictionary(Dictionary<string, decimal> ReceiveCount) {
			List<string> UnmatchedBarcodes = new List<string>();
			bool IsBackOrder = false;
			// A back-order-received status sends the counts to fQuantityBackOrderReceived instead
			// of fQuantityReceived.
			GlobalStrings.ePurchaseOrderStatus Status = GlobalStrings.GetPurchaseOrderStatus(uiPOStatus.Text);
			if(Status == GlobalStrings.ePurchaseOrderStatus.BackOrderReceived) {
				IsBackOrder = true;
			}
			foreach(string Barcode in ReceiveCount.Keys) {
				bool FoundMatch = false;
				for(int i = 0; (i < 2); i++) {
					// The first pass uses the full barcode and the second drops its last
					// character, so "ABC1234" is searched as "ABC1234" and then "ABC123".
					string SearchString = i == 0 ? Barcode : Barcode.Substring(0, Barcode.Length - 1);
					// A one-character barcode yields an empty search string on the second pass,
					// which ends the search.
					if(SearchString.Length == 0) {
						break;
					}
					foreach(dsPurchaseOrders.PurchaseOrderLineItemsRow r in dt) {
						// The match ignores case, and only the first matching row receives the
						// count.
						if(String.Compare(r.fBarcode, SearchString, true) == 0) {
							FoundMatch = true;
							if(IsBackOrder) {
								r.fQuantityBackOrderReceived += ReceiveCount[Barcode];
							} else {
								r.fQuantityReceived += ReceiveCount[Barcode];
							}
							break;
						}
					}
					if(!FoundMatch) {
						FoundMatch = false;
						//if an item isn't found by the above method see if it's an alternate barcode and search the alternate barcode table.
						tblProductAlternateBarcode.SelectParams p = new tblProductAlternateBarcode.SelectParams();
						p.fBarcode = SearchString;
						// Falls back to alternate barcodes for the current search string, matched
						// to a row by part number.
						foreach(tblProductAlternateBarcode a in tblProductAlternateBarcode.Select(p)) {
							foreach(dsPurchaseOrders.PurchaseOrderLineItemsRow r in dt) {
								if(String.Compare(SearchString, a.fBarcode, true) == 0 && String.Compare(r.fPartNumber, a.fPartNumber, true) == 0) {
									// The scanned count is scaled by the units the alternate
									// barcode represents; for example, 3 scans of an alternate
									// representing 12 add 36.
									decimal FormattedNumber = ReceiveCount[Barcode] * a.fQuantityRepresented;
									if(IsBackOrder) {
										r.fQuantityBackOrderReceived += FormattedNumber;
									} else {
										r.fQuantityReceived += FormattedNumber;
									}
									FoundMatch = true;
									break;
								}
							}
							if(FoundMatch) {
								break;
							}
						}
					}
					if(FoundMatch) {
						break;
					}
				}
				// A barcode counts as unmatched only after both passes fail on direct and
				// alternate lookups.
				if(!FoundMatch) {
					UnmatchedBarcodes.Add(Barcode);
				}
			}
			if(UnmatchedBarcodes.Count > 0) {
				frmCannotMatchBarcode f = new frmCannotMatchBarcode();
				f.UnmatchedBarcodes = UnmatchedBarcodes;
				f.ShowDialog(this);
			}

		}
		#endregion

		#region tsb Events
		private void tsbReceiveViaBarcode_Click(object sender, EventArgs e) {
			txtMessage.Focus();
			if(DataGridDataIsBad) {
				DialogResult = DialogResult.None;
				return;
			}
			Dictionary<string, decimal> ReceiveCount = BarcodeLookup.LoadBarcodeFileWithCount();
			// Any other status leaves the quantities untouched, but the background colours are
			// still refreshed.
			switch(GlobalStrings.GetPurchaseOrderStatus(uiPOStatus.Text)) {
				case GlobalStrings.ePurchaseOrderStatus.Submitted:
					ReadBarcodeFileForReceived(ReceiveCount);
					break;
				case GlobalStrings.ePurchaseOrderStatus.Backordered:
					ReadBarcodeFileForBackOrder(ReceiveCount);
					break;
			}
			UpdateQuantityReceivedBackgroundColor();
		}
		private void tsbViewEDIStatus_Click(object sender, EventArgs e) {
			txtMessage.Focus();
			if(DataGridDataIsBad) {
				DialogResult = DialogResult.None;
				return;
			}
			ShowPerfectionResponse(PerfectionResponse);
		}

		private void uiPurchaseOrderNumber_VisibleChanged(object sender, EventArgs e) {
			if(uiPurchaseOrderNumber.Visible) {
				// The taller panel with the EDI order id appears only when the flag file exists in
				// the working directory and the order has an EDI method.
				if(File.Exists(@"AllowPerfection_Yes.txt") && !String.IsNullOrEmpty(EditItem.fEDIMethod)) {
					pnlTop.Height = 108;
					ucEDIOrderId.Visible = true;
				} else {
					pnlTop.Height = 58;
					ucEDIOrderId.Visible = false;
					ucEDIWebOrderId.Visible = false;
				}
			}
		}
		private void tsbEmailPurchaseOrder_Click(object sender, EventArgs e) {
			txtMessage.Focus();
			List<string> BadQuantities = new List<string>();
			string Message = Translate.PleaseCorrectQuantityOrderedForTheFollowingNWithTrailingCRLFCharacter;
			foreach(dsPurchaseOrders.PurchaseOrderLineItemsRow r in dt) {
				// Any line with zero or negative quantity ordered blocks emailing and is listed by
				// part number.
				if(r.fQuantityOrdered <= 0) {
					BadQuantities.Add(r.fPartNumber);
				}
			}
			if(BadQuantities.Count > 0) {
				foreach(string s in BadQuantities) {
					Message += s + "\r\n";
				}
				ShowMessage_OK_Warning(Translate.IncorrectQuantityOrdered, Message);
				// The flag set here makes the check below return without opening the email dialog.
				DataGridDataIsBad = true;
			}
			if(DataGridDataIsBad) {
				DialogResult = DialogResult.None;
				return;
			}
			frmEmailPurchaseOrder f = new frmEmailPurchaseOrder();
			// Email is sent only when the dialog is confirmed and at least one address was given.
			if(f.ShowDialog(this) == DialogResult.OK && f.EmailAddresses.Count > 0) {
				SendEmail(f.EmailAddresses);
			}
		}

		private void dgvLineItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
			for(int i = 0; i < e.RowCount; i++) {
				// Column 0 of each new row shows the red X image, which dgvLineItems_CellClick
				// treats as a delete button.
				dgvLineItems.Rows[e.RowIndex + i].Cells[0].Value = Properties.Resources.RedX;
			}
		}

		private void dgvLineItems_CellClick(object sender, DataGridViewCellEventArgs e) {
			if(e.ColumnIndex == 0 && e.RowIndex >= 0) {
				// Header clicks have a negative row index and are ignored by the check above.
				dgvLineItems.Rows.RemoveAt(e.RowIndex);
			}
		}
		#endregion

		#region Buttons
		private void btnCancelPurchaseOrder_Click(object sender, EventArgs e) {
			txtMessage.Focus();
			tsbCancelPurchaseOrder.PerformClick();
		}
		private void tsbCreateViaBarcodeFile_Click(object sender, EventArgs e) {
			txtMessage.Focus();

			if(DataGridDataIsBad) {
				DialogResult = DialogResult.None;
				return;
			}
			Dictionary<string, decimal> ReceiveCount = BarcodeLookup.LoadBarcodeFileWithCount();
			List<string> UnmatchedBarcodes = new List<string>();
			List<string> AskQuantityOrdered = new List<string>();
			foreach(KeyValuePair<string, decimal> kvp in ReceiveCount) {
				// One barcode may resolve to several inventory items, each with its own count; an
				// empty result means no match.
				Dictionary<int, decimal> inventoryItemIdCounts = BarcodeLookup.FindInventoryItemsAndCounts(kvp.Key, kvp.Value);
				if(inventoryItemIdCounts.Count == 0) {
					UnmatchedBarcodes.Add(kvp.Key);
				}
				foreach(KeyValuePair<int, decimal> InventoryItem in inventoryItemIdCounts) {
					// The line is added even with a zero or negative count, and the barcode is
					// noted so a single warning follows.
					AddLineItem(InventoryItem.Value, InventoryItem.Key);
					if(InventoryItem.Value <= 0) {
						AskQuantityOrdered.Add(kvp.Key);
					}
				}
			}
			if(UnmatchedBarcodes.Count > 0) {
				frmCannotMatchBarcode f = new frmCannotMatchBarcode();
				f.UnmatchedBarcodes = UnmatchedBarcodes;
				f.ShowDialog(this);
			}
			if(AskQuantityOrdered.Count > 0) {
				ShowMessage_OK_Warning(Translate.PleaseCorrectQuantityOrdered, Translate.QuantityOrderedMustBeGreaterThan0);
			}
		}

		#endregion

		private void dgvLineItems_RowEnter(object sender, DataGridViewCellEventArgs e) {
			// A row with no item is skipped: on Mono, when saving clears the back-ordered
			// quantities the current row leaves the back-order view and the next row is entered
			// by its old index, which may lie past the end of the view.
			if(e.RowIndex >= 0 && dgvLineItems.Rows[e.RowIndex].DataBoundItem != null) {
				dsPurchaseOrders.PurchaseOrderLineItemsRow r = (dsPurchaseOrders.PurchaseOrderLineItemsRow)((DataRowView)dgvLineItems.Rows[e.RowIndex].DataBoundItem).Row;
				if(r != null) {
					// Filters the order history grid to the item on the entered row.
					OrderHistory.FilterTable(r.fkInventoryItemId, r.fPartNumber, dgvOrderHistory, (DataTable)dgvOrderHistory.DataSource);
				}
			}
		}

		private void btnBarcode_Click(object sender, EventArgs e) {
			if(!String.IsNullOrEmpty(uiBarcodeText.TextValue)) {
				// The box is cleared and refocused whether or not a scan was sent, ready for the
				// next entry.
				ScanDataReceived(uiBarcodeText.TextValue);
			}
			uiBarcodeText.TextValue = null;
			uiBarcodeText.Focus();
		}
		private void HandleSearchBox_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				btnBarcode.PerformClick();
				// Marking the key handled stops the Return from being processed further after the
				// barcode button has run.
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

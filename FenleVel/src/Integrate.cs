/*
 * Brings work orders in from the LORRETOR invoice source as ImportData records and writes finished
 * paint mixes back to those invoices. On export, each work order is matched to an invoice header
 * id, the invoice's existing non-paint lines are kept, and each queued mix becomes a header text
 * line plus priced ounce lines built by CreateInvoiceDetails. The header totals and tax totals are
 * then recomputed from both sets of lines. The invoice is written in a fixed order: header, taxes,
 * deletion of all old detail lines, status set to Closed, then the combined lines reinserted with
 * new sort positions.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FenleVel
{
	/// <summary>
	/// Moves work orders between the LORRETOR database and paint mix data, and prices mixes per ounce.
	/// </summary>
	public class Integrate
	{
		/// <summary>
		/// Converts litres to fluid ounces; volumes are first found in litres as grams divided by
		/// (specific gravity × 1000), so 100 g at gravity 1.0 gives 0.1 L, or 3.3814 oz.
		/// </summary>
		static readonly decimal OuncesInALiter = 33.814M;


		/// <summary>
		/// Looking for records that are work in progress
		/// </summary>
		public static List<ImportData> ImportWorkOrdersFromLORRETORDatabase()
		{
			List<ImportData> lstWorkOrders = new List<ImportData>();
			StringBuilder sb = new StringBuilder();

			// A null source returns an empty list, which callers cannot tell apart from having no
			// open invoices.
			LORRETORData.IPMCDataImport lorretor = LORRETORData.LORRETORDataFactory.CreateLORRETORImport();
			if (lorretor == null)
			{
				return lstWorkOrders;
			}

			// When any invoice is locked the method returns null rather than a list, so callers
			// must check for null before using the result.
			if (lorretor.AnyInvoicesLocked())
			{
				sb.Append("Locked\r\n");
				return null;
			}

			// Each invoice in the "Work in progress" status is fetched by id, and ids whose fetch
			// returns null are skipped.
			foreach (int invoiceHeaderId in lorretor.InvoiceIdsWithStatus("Work in progress"))
			{
				ImportData importData = lorretor.InvoiceImportData(invoiceHeaderId);
				if (importData != null)
				{
					lstWorkOrders.Add(importData);
				}
			}

			sb.Append(lstWorkOrders.Count + " Work Orders in LORRETOR\r\n");

			return lstWorkOrders;
		}


		/// <summary>
		/// Returns a text log of what happened instead of throwing; the list entries are changed in
		/// place, since PMCid can be filled, QueueMixes is sorted, and ExportStatus is tagged.
		/// </summary>
		public static string ExportWorkOrderToLORRETOR(List<PaintData.ExportData> lstWorkOrders, List<string> PrimerProducts, string PaintBrand)
		{
			// With no user name, nothing is exported and no work order is touched.
			if (string.IsNullOrEmpty(LORRETORUserSettings.UserName))
			{
				return "No account setup";
			}

			StringBuilder sb = new StringBuilder();
			LORRETORData.IPMCDataExport lorretor = LORRETORData.LORRETORDataFactory.CreateLORRETORExport();
			if (lorretor == null)
			{
				sb.Append("Incomplete LORRETOR user information.");
				return sb.ToString();
			}
			foreach (PaintData.ExportData exportData in lstWorkOrders)
			{
				// A blank PMCid is resolved through the work order number, and only a positive
				// invoice id is accepted; if the id still cannot be found, the work order is
				// logged and skipped.
				if (exportData.PMCid.Trim().Length == 0)
				{
					int invoiceId = lorretor.InvoiceHeaderIdFromWorkOrderNumber(exportData.Number);
					if (invoiceId > 0)
					{
						exportData.PMCid = invoiceId.ToString();
					}
					if (exportData.PMCid.Trim().Length == 0)
					{
						sb.Append("Cannot export " + exportData.Number + " because no PMCid.\r\n");
						continue;
					}
				}

				int invoiceHeaderId = 0;
				// A PMCid that is not an integer makes the work order skip silently, with no log
				// line.
				if (int.TryParse(exportData.PMCid, out invoiceHeaderId))
				{
					// Locked invoices are skipped without a log entry and keep their old lines and
					// status.
					if (lorretor.IsInvoiceHeaderLocked(invoiceHeaderId))
					{
						continue;
					}

					// A null tax list becomes empty, so taxable lines then add nothing to
					// TotalTax.
					List<InvoiceTax> lstTaxSettings = lorretor.InvoiceTaxes(invoiceHeaderId);
					if (lstTaxSettings == null)
					{
						lstTaxSettings = new List<InvoiceTax>();
					}

					// Tax totals restart at zero because they are rebuilt below from every line on
					// the invoice.
					foreach (InvoiceTax tax in lstTaxSettings)
					{
						tax.TaxTotal = 0.0M;
					}

					InvoiceDetail.InvoiceDetailList idList = new InvoiceDetail.InvoiceDetailList();
					List<int> ids = lorretor.InvoiceDetailIds(invoiceHeaderId);
					foreach (int idDetailId in ids)
					{
						InvoiceDetail id = lorretor.InvoiceDetail(idDetailId);
						// Existing lines are kept as service lines only if they are not paint
						// components, their comment carries neither paint marker, and their part
						// number is not a listed primer product; every other old line is lost when
						// all details are deleted later.
						if (id != null && id.fIsPaintComponent == false
							&& id.fTextComment.ToLower().IndexOf("paint water-based") < 0
							&& id.fTextComment.ToLower().IndexOf("paint solvent-based") < 0
							&& PrimerProducts.Contains(id.fPartNumber) == false)
						{
							idList.Add(id);
						}
					}

					// Reorder the QueueMixes so that all Colorcoat components come first.
					// Do not bother with sorting the ingredients
					List<PaintData.QueueMix> lstQueueMixes = exportData.QueueMixes;
					// Sorting by mix number first means each of the two passes below keeps
					// ascending mix-number order; for example, mixes 3 (color), 1 (clear) and 2
					// (color) end up in the order 2, 3, 1.
					lstQueueMixes.Sort(CompareQueueItem);
					List<PaintData.QueueMix> reorderedList = new List<PaintData.QueueMix>();
					foreach (PaintData.QueueMix qm in lstQueueMixes)
					{
						if (qm.MixType.ToString().ToLower().IndexOf("color") >= 0)
						{
							reorderedList.Add(qm);
						}
					}
					foreach (PaintData.QueueMix qm in lstQueueMixes)
					{
						if (qm.MixType.ToString().ToLower().IndexOf("color") < 0)
						{
							reorderedList.Add(qm);
						}
					}
					lstQueueMixes = reorderedList;

					InvoiceDetail.InvoiceDetailList paintIdList = new InvoiceDetail.InvoiceDetailList();
					LORRETORData.PriceAdjustment priceAdjust = null;
					foreach (PaintData.QueueMix qi in lstQueueMixes)
					{
						// The price adjustment is loaded once, from the first mix, so the wave or
						// non-wave choice of that mix applies to every later mix. With no
						// PaintBrand it stays null, and the mixes are priced unadjusted (every
						// factor 100).
						if (priceAdjust == null && string.IsNullOrEmpty(PaintBrand) == false)
						{
							priceAdjust = lorretor.LoadPriceAdjustment(PaintBrand, (qi.MixProduct.ToString().IndexOf("wave", StringComparison.CurrentCultureIgnoreCase) >= 0));
						}

						// Always 1 here, so only the sprayed-to-wasted share in
						// CreateInvoiceDetails scales quantities.
						decimal fMixPercentage = 1.00M;

						paintIdList.AddRange(CreateInvoiceDetails(qi, fMixPercentage, priceAdjust ?? new LORRETORData.PriceAdjustment()));
					}

					// These totals are built from the paint lines (parts and material) and then
					// from the kept lines (service and labor), and are passed in this order to
					// UpdateInvoiceHeader.
					decimal TotalParts = 0.0M;
					decimal TotalService = 0.0M;
					decimal TotalTax = 0.0M;
					decimal SubTotal = 0.0M;
					decimal Total = 0.0M;
					decimal BalanceDue = 0.0M;
					decimal NonChargeableParts = 0.0M;
					decimal NonChargeableService = 0.0M;
					decimal TotalMaterial = 0.0M;
					decimal TotalLabor = 0.0M;
					decimal NonTaxableParts = 0.0M;
					decimal NonTaxableService = 0.0M;
					decimal ServiceCost = 0.0M;
					decimal PartsCost = 0.0M;

					foreach (InvoiceDetail id in paintIdList)
					{
						// Hidden lines, which include every line of a cancelled mix, count toward
						// no total at all.
						if (id.fDontShow)
						{
							continue;
						}
						// Non-chargeable lines add their price to the non-chargeable total and
						// their cost to the cost total, but nothing to the subtotal, tax or
						// balance.
						if (id.fNonChargeable)
						{
							NonChargeableParts += id.fExtendedPrice;
							PartsCost += id.fExtendedCost;
							continue;
						}
						// Each tax rate is a percentage applied to the line; a 50.00 line with
						// rates 5 and 8 adds 2.50 and 4.00, so Total and BalanceDue grow by 56.50.
						if (id.fIsTaxable)
						{
							foreach (InvoiceTax tax in lstTaxSettings)
							{
								tax.TaxTotal += id.fExtendedPrice * (tax.TaxRate / 100.0M);
								TotalTax += id.fExtendedPrice * (tax.TaxRate / 100.0M);
								Total += id.fExtendedPrice * (tax.TaxRate / 100.0M);
								BalanceDue += id.fExtendedPrice * (tax.TaxRate / 100.0M);
							}
						}
						else
						{
							NonTaxableParts += id.fExtendedPrice;
						}
						TotalParts += id.fExtendedPrice;
						PartsCost += id.fExtendedCost;
						TotalMaterial += id.fExtendedPrice;
						SubTotal += id.fExtendedPrice;
						Total += id.fExtendedPrice;
						BalanceDue += id.fExtendedPrice;
					}
					// Same rules as for the paint lines, but the amounts go to the service and
					// labor totals.
					foreach (InvoiceDetail id in idList)
					{
						if (id.fDontShow)
						{
							continue;
						}
						if (id.fNonChargeable)
						{
							NonChargeableService += id.fExtendedPrice;
							ServiceCost += id.fExtendedCost;
							continue;
						}
						if (id.fIsTaxable)
						{
							foreach (InvoiceTax tax in lstTaxSettings)
							{
								tax.TaxTotal += id.fExtendedPrice * (tax.TaxRate / 100.0M);
								TotalTax += id.fExtendedPrice * (tax.TaxRate / 100.0M);
								Total += id.fExtendedPrice * (tax.TaxRate / 100.0M);
								BalanceDue += id.fExtendedPrice * (tax.TaxRate / 100.0M);
							}
						}
						else
						{
							NonTaxableService += id.fExtendedPrice;
						}
						TotalService += id.fExtendedPrice;
						ServiceCost += id.fExtendedCost;
						TotalLabor += id.fExtendedPrice;
						SubTotal += id.fExtendedPrice;
						Total += id.fExtendedPrice;
						BalanceDue += id.fExtendedPrice;
					}

					// Paint lines are placed ahead of the kept lines, so they get the lowest sort
					// positions when the lines are reinserted.
					idList.InsertRange(0, paintIdList);
					lorretor.UpdateInvoiceHeader(invoiceHeaderId, TotalParts,
					  TotalService, TotalTax, SubTotal, Total, BalanceDue, NonChargeableParts, NonChargeableService,
					  TotalMaterial, TotalLabor, NonTaxableParts, NonTaxableService, ServiceCost,
					  PartsCost);

					foreach (InvoiceTax tax in lstTaxSettings)
					{
						lorretor.UpdateInvoiceTax(tax);
					}

					// All old detail lines are removed before reinsertion; the kept lines go back
					// in from idList, so the invoice is not emptied.
					lorretor.DeleteInvoiceDetails(invoiceHeaderId);
					sb.Append(string.Format("Updating status of {0} to {1}\r\n", exportData.Number, "Closed"));
					lorretor.UpdateInvoiceHeaderStatus(invoiceHeaderId, "Closed");

					// Sort positions are renumbered from 0 in list order, replacing whatever
					// positions the kept lines had before.
					int iSortOrder = 0;
					foreach (InvoiceDetail id in idList)
					{
						id.fSortOrder = iSortOrder++;
						lorretor.InsertIntoInvoiceDetail(invoiceHeaderId, id);
					}
					// Removing the tag before appending it keeps exactly one "{Exported}" even
					// when a work order is exported again.
					exportData.ExportStatus = exportData.ExportStatus.Replace("{Exported}", "");
					exportData.ExportStatus = exportData.ExportStatus + "{Exported}";
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Returns, for one mix, a text header line followed by an ounce-priced line for the color
		/// or ready-to-spray product, then one line per ratio ingredient; quantities are scaled by
		/// MixPercentage and by the sprayed share.
		/// </summary>
		private static List<InvoiceDetail> CreateInvoiceDetails(PaintData.QueueMix qi, decimal MixPercentage, LORRETORData.PriceAdjustment priceAdjust)
		{
			decimal fMixPercentage = MixPercentage;
			List<InvoiceDetail> invoiceDetailsToInsert = new List<InvoiceDetail>();
			string sMixType = qi.MixType;
			// Share of the mix that was used; for example, 3 sprayed and 1 wasted gives 3 / 4 =
			// 0.75, and when both are zero the share stays 1.
			decimal fMixPercentageExported = 1.0M;
			// The mix produced. Changes with MixStatus or MixActionType
			if ((qi.AmountSprayed + qi.AmountWasted) != 0)
			{
				fMixPercentageExported = System.Convert.ToDecimal(qi.AmountSprayed / (qi.AmountSprayed + qi.AmountWasted));
			}
			// A cancelled mix is billed in full when anything was wasted and scaled to zero
			// otherwise; its lines are also made hidden and non-chargeable below.
			if (qi.MixStatus.ToString().ToLower() == "cancelled")
			{
				if (qi.AmountWasted != 0)
				{
					fMixPercentageExported = 1.0M;
				}
				else
				{
					fMixPercentageExported = 0.0M;
				}
			}
			// Stays BASECOAT for mixes other than "Product RTS", so their ratio ingredients in the
			// final loop are priced with the primer adjustments.
			string sType = "BASECOAT";

			PaintData.Ratio qr = qi.Formula.Ratio;
			if (sMixType != "Product RTS")
			{
				decimal VolumeOZ = 0;
				decimal SumCost = 0;
				foreach (PaintData.FormulaColorant fc in qi.Formula.Colorants)
				{
					decimal specificGravity = fc.SpecificGravity;
					// Adds each colorant's volume in litres; the cost is grams × price per gram,
					// scaled by the base coat cost factor as a percentage.
					VolumeOZ += fc.ActualGrams / (specificGravity * 1000);
					SumCost = SumCost + fc.ActualGrams * fc.PricePerGram * (priceAdjust.BaseCoatCostAdjustment / 100.0M);
				}
				string sMixProduct = qi.MixProduct;

				VolumeOZ *= OuncesInALiter;

				// Converts the total cost to a cost per ounce; for example, 5.00 over 3.3814 oz is
				// about 1.4787, and with zero volume the total stays as the unit value while the
				// quantity of zero makes the extended amounts zero.
				if (VolumeOZ > 0)
				{
					SumCost = SumCost / VolumeOZ;
				}

				InvoiceDetail id = new InvoiceDetail();
				PaintData.Usage qu = qi.Usage;
				// Only the text before the first comma of the color description is used in the
				// line text and product name.
				string[] colorSegments = qu.ColorDescription.ToString().Split(new char[] { ',' });
				if (qi.MixStatus.ToString().ToLower() == "cancelled")
				{
					id.fDontShow = true;
					id.fTextComment = sMixProduct + " - " + colorSegments[0] + " - Cancelled Mix Number " + qi.MixNumber.ToString();
				}
				else
				{
					id.fTextComment = sMixProduct + " - " + colorSegments[0] + " - Mix Number " + qi.MixNumber.ToString();
				}
				id.fIsText = true;
				id.fShowAsHeader = true;
				invoiceDetailsToInsert.Add(id);
				id = new InvoiceDetail();
				id.fBrand = qi.BrandName;
				// Part number is built as mix number, product and logic code joined by hyphens.
				id.fPartNumber = qi.MixNumber.ToString() + "-" + sMixProduct + "-" + qu.MixLogicCode;
				id.fIsPaintComponent = true;
				id.fDontShow = false;
				id.fProductType = sType;
				id.fProductName = sMixProduct + " - " + colorSegments[0];
				// Unit price and cost both come from the same per-ounce value, so the base coat
				// line carries no separate price adjustment.
				id.fUnitPrice = System.Convert.ToDecimal(SumCost);
				id.fTotalQuantity = System.Convert.ToDecimal(VolumeOZ);
				id.fExtendedPrice = id.fUnitPrice * id.fTotalQuantity;
				id.fCost = System.Convert.ToDecimal(SumCost);
				id.fDefaultQuantity = id.fTotalQuantity;
				id.fExtendedCost = id.fCost * id.fTotalQuantity;
				id.fPackagedAs = "OZ";
				id.fIsTaxable = true;
				if (qi.MixStatus.ToString().ToLower() == "cancelled")
				{
					id.fDontShow = true;
					id.fNonChargeable = true;
					id.fIsTaxable = false;
				}

				// Quantity and the extended amounts are scaled first; then cost, price and
				// quantity are rounded to two places, using the default to-even rounding of
				// decimal.Round, and the extended amounts are recomputed from the rounded values.
				id.fTotalQuantity *= fMixPercentage * fMixPercentageExported;
				id.fExtendedPrice *= fMixPercentage * fMixPercentageExported;
				id.fDefaultQuantity *= fMixPercentage * fMixPercentageExported;
				id.fExtendedCost *= fMixPercentage * fMixPercentageExported;
				id.fCost = decimal.Round(id.fCost, 2);
				id.fUnitPrice = decimal.Round(id.fUnitPrice, 2);
				id.fTotalQuantity = decimal.Round(id.fTotalQuantity, 2);
				id.fDefaultQuantity = id.fTotalQuantity;
				// Example: unit 1.4787 becomes 1.48 and quantity 3.3814 × 0.75 = 2.536 becomes
				// 2.54, giving an extended amount of 3.7592, which is left unrounded.
				id.fExtendedCost = id.fCost * id.fTotalQuantity;
				id.fExtendedPrice = id.fUnitPrice * id.fTotalQuantity;
				invoiceDetailsToInsert.Add(id);
			}
			else
			{
				// A ready-to-spray mix is priced from its single product ingredient instead of
				// from colorants.
				PaintData.RTSIngredient rts = qr.ProductIngredient;
				sType = rts.ProductCategoryDescription;
				if (sType.Length == 0)
				{
					sType = rts.Description;
				}
				// Any "clear" in the category or the description, in any case, makes the mix
				// CLEARCOAT, and every other product becomes SEALER.
				if (sType.ToLower().IndexOf("clear") >= 0 || rts.Description.ToString().ToLower().IndexOf("clear") >= 0)
				{
					sType = "CLEARCOAT";
				}
				else
				{
					sType = "SEALER";
				}
				string sProduct = rts.Description;

				decimal specificGravity = rts.SpecificGravity;
				decimal VolumeOZ = rts.ActualGrams / (specificGravity * 1000.0M);
				// UnitPrice is taken through the cost adjustment and UnitPrice2 through the price
				// adjustment; they later become fCost and fUnitPrice.
				decimal UnitPrice = rts.ActualGrams * rts.PricePerGram;
				decimal UnitPrice2 = rts.ActualGrams * rts.PricePerGram;

				if (sType == "CLEARCOAT")
				{
					UnitPrice *= priceAdjust.ClearCoatCostAdjustment / 100.0M;
					UnitPrice2 *= priceAdjust.ClearCoatPriceAdjustment / 100.0M;
				}
				else if (sType == "SEALER")
				{
					UnitPrice *= priceAdjust.SealerCostAdjustment / 100.0M;
					UnitPrice2 *= priceAdjust.SealerPriceAdjustment / 100.0M;
				}
				else
				{
					UnitPrice *= priceAdjust.PrimerCostAdjustment / 100.0M;
					UnitPrice2 *= priceAdjust.PrimerPriceAdjustment / 100.0M;
				}

				VolumeOZ *= OuncesInALiter;

				if (VolumeOZ > 0)
				{
					UnitPrice = UnitPrice / VolumeOZ;
					// Turns the price-adjusted total into a per-ounce value as well.
					UnitPrice2 = UnitPrice2 / VolumeOZ;
				}

				InvoiceDetail id = new InvoiceDetail();
				id.fIsText = true;
				if (qi.MixStatus.ToString().ToLower() == "cancelled")
				{
					id.fTextComment = sType + " - " + sProduct + " - Cancelled Mix Number " + qi.MixNumber.ToString();
					id.fDontShow = true;
				}
				else
				{
					id.fTextComment = sType + " - " + sProduct + " - Mix Number " + qi.MixNumber.ToString();
				}
				id.fShowAsHeader = true;
				invoiceDetailsToInsert.Add(id);

				id = new InvoiceDetail();
				id.fBrand = qi.BrandName;
				id.fPartNumber = rts.MarketingItemNumber;
				if (id.fPartNumber.Trim().Length == 0)
				{
					id.fPartNumber = rts.IngredientName;
				}
				id.fProductType = sType;
				id.fIsPaintComponent = true;
				id.fDontShow = false;
				id.fProductName = sProduct;
				id.fUnitPrice = System.Convert.ToDecimal(UnitPrice2);
				id.fTotalQuantity = System.Convert.ToDecimal(VolumeOZ);
				id.fExtendedPrice = id.fUnitPrice * id.fTotalQuantity;
				id.fCost = System.Convert.ToDecimal(UnitPrice);
				id.fDefaultQuantity = id.fTotalQuantity;
				id.fExtendedCost = id.fCost * id.fTotalQuantity;
				id.fPackagedAs = "OZ";
				id.fIsTaxable = true;
				if (qi.MixStatus.ToString().ToLower() == "cancelled")
				{
					id.fDontShow = true;
					id.fNonChargeable = true;
					id.fIsTaxable = false;
					// Cancelled lines get a "C" plus mix number prefix on the part number, for
					// example "C12-" followed by the original part number.
					id.fPartNumber = "C" + qi.MixNumber + "-" + id.fPartNumber;
				}

				id.fTotalQuantity *= fMixPercentage * fMixPercentageExported;
				id.fExtendedPrice *= fMixPercentage * fMixPercentageExported;
				id.fDefaultQuantity *= fMixPercentage * fMixPercentageExported;
				id.fExtendedCost *= fMixPercentage * fMixPercentageExported;
				id.fCost = decimal.Round(id.fCost, 2);
				id.fUnitPrice = decimal.Round(id.fUnitPrice, 2);
				id.fTotalQuantity = decimal.Round(id.fTotalQuantity, 2);
				id.fDefaultQuantity = id.fTotalQuantity;
				id.fExtendedCost = id.fCost * id.fTotalQuantity;
				id.fExtendedPrice = id.fUnitPrice * id.fTotalQuantity;
				invoiceDetailsToInsert.Add(id);
			}

			// Every ratio ingredient becomes its own line, typed with the mix's sType and priced
			// by the matching cost and price percentages, then scaled and rounded the same way as
			// the main line.
			foreach (PaintData.RTSIngredient rts in qr.Ingredients)
			{
				string sProduct = rts.Description;

				decimal specificGravity = rts.SpecificGravity;
				decimal VolumeOZ = rts.ActualGrams / (specificGravity * 1000.0M);
				decimal UnitPrice = rts.ActualGrams * rts.PricePerGram;
				decimal UnitPrice2 = rts.ActualGrams * rts.PricePerGram;

				if (sType == "CLEARCOAT")
				{
					UnitPrice *= priceAdjust.ClearCoatCostAdjustment / 100.0M;
					UnitPrice2 *= priceAdjust.ClearCoatPriceAdjustment / 100.0M;
				}
				else if (sType == "SEALER")
				{
					UnitPrice *= priceAdjust.SealerCostAdjustment / 100.0M;
					UnitPrice2 *= priceAdjust.SealerPriceAdjustment / 100.0M;
				}
				else
				{
					UnitPrice *= priceAdjust.PrimerCostAdjustment / 100.0M;
					UnitPrice2 *= priceAdjust.PrimerPriceAdjustment / 100.0M;
				}

				VolumeOZ *= OuncesInALiter;

				if (VolumeOZ > 0)
				{
					UnitPrice = UnitPrice / VolumeOZ;
					UnitPrice2 = UnitPrice2 / VolumeOZ;
				}

				InvoiceDetail id = new InvoiceDetail();
				id.fBrand = qi.BrandName;
				id.fPartNumber = rts.MarketingItemNumber;
				if (id.fPartNumber.Trim().Length == 0)
				{
					// Falls back to the description when the item number is blank.
					id.fPartNumber = sProduct;
				}
				id.fIsPaintComponent = true;
				id.fDontShow = false;
				id.fProductType = sType;
				id.fProductName = sProduct;
				id.fUnitPrice = System.Convert.ToDecimal(UnitPrice2);
				id.fTotalQuantity = System.Convert.ToDecimal(VolumeOZ);
				id.fExtendedPrice = id.fUnitPrice * id.fTotalQuantity;
				id.fCost = System.Convert.ToDecimal(UnitPrice);
				id.fDefaultQuantity = id.fTotalQuantity;
				id.fExtendedCost = id.fCost * id.fDefaultQuantity;
				id.fPackagedAs = "OZ";
				id.fIsTaxable = true;
				if (qi.MixStatus.ToString().ToLower() == "cancelled")
				{
					id.fDontShow = true;
					id.fNonChargeable = true;
					id.fIsTaxable = false;
					id.fPartNumber = "C" + qi.MixNumber + "-" + id.fPartNumber;
				}

				id.fTotalQuantity *= fMixPercentage * fMixPercentageExported;
				id.fExtendedPrice *= fMixPercentage * fMixPercentageExported;
				id.fDefaultQuantity *= fMixPercentage * fMixPercentageExported;
				id.fExtendedCost *= fMixPercentage * fMixPercentageExported;
				id.fCost = decimal.Round(id.fCost, 2);
				id.fUnitPrice = decimal.Round(id.fUnitPrice, 2);
				id.fTotalQuantity = decimal.Round(id.fTotalQuantity, 2);
				id.fDefaultQuantity = id.fTotalQuantity;
				id.fExtendedCost = id.fCost * id.fTotalQuantity;
				id.fExtendedPrice = id.fUnitPrice * id.fTotalQuantity;
				invoiceDetailsToInsert.Add(id);
			}
			return invoiceDetailsToInsert;
		}

		/// <summary>
		/// Orders mixes by ascending mix number, and equal numbers compare as equal.
		/// </summary>
		private static int CompareQueueItem(PaintData.QueueMix q1, PaintData.QueueMix q2)
		{
			if (q1.MixNumber < q2.MixNumber)
			{
				return -1;
			}
			if (q1.MixNumber > q2.MixNumber)
			{
				return 1;
			}
			return 0;
		}

	}
}

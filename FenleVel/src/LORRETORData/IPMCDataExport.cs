/*
 * Declares the operations for writing recalculated invoice data back to storage: checking whether
 * a header is locked, finding a header from a work order number, reading its taxes and detail
 * lines, loading a brand's price adjustment, and then updating totals, status and taxes or
 * replacing detail lines.
 */
using System.Collections.Generic;

namespace FenleVel.LORRETORData
{
    public interface IPMCDataExport
    {
        bool IsInvoiceHeaderLocked(int invoiceheaderid);
        int InvoiceHeaderIdFromWorkOrderNumber(string workordernumber);
        List<InvoiceTax> InvoiceTaxes(int invoiceheaderid);
        bool UpdateInvoiceTax(InvoiceTax it);
        List<int> InvoiceDetailIds(int invoiceheaderid);
        InvoiceDetail InvoiceDetail(int invoicedetailid);
        PriceAdjustment LoadPriceAdjustment(string brandname, bool waterbased);
        /// <summary>
        /// Callers must pass every total on each call, even the values that have not changed.
        /// </summary>
        bool UpdateInvoiceHeader(int invoiceheaderid, decimal TotalPaint, decimal TotalMaterials, decimal TotalTax, decimal SubTotal, decimal GrandTotal, decimal AmountDue, decimal PaintNonChargeable, decimal MaterialsNonChargeable, decimal PaintSubTotal, decimal MaterialsSubTotal, decimal PaintNonTaxable, decimal MaterialsNonTaxable, decimal TotalMaterialsCost, decimal TotalPaintCost);
        bool UpdateInvoiceHeaderStatus(int invoiceheaderid, string newstatus);
        bool DeleteInvoiceDetails(int invoiceheaderid);
        bool InsertIntoInvoiceDetail(int invoiceheaderid, InvoiceDetail invoicedetail);
    }
}

/*
 * Declares reads: a lock check across invoices, invoice ids by status, and import data per
 * invoice.
 */
using System.Collections.Generic;

namespace FenleVel.LORRETORData
{
    public interface IPMCDataImport
    {
        bool AnyInvoicesLocked();
        List<int> InvoiceIdsWithStatus(string status);
        ImportData InvoiceImportData(int invoiceheaderid);
    }
}

/*
 * Builds Microsoft Reporting WinForms RDLC reports from embedded resources, fills their parameters
 * and one data source each, and either shows them in a modal frmInventoryReport viewer or returns
 * a formless LocalReport. Count sheet and inventory reports go through the public
 * ExecuteReportOptions, which chooses the report and its parameters and then calls the private
 * overload to turn the option flags into rows. The qoh list is a bag of string flags that control
 * column visibility, the status filter, the costing method and which quantity signs are included.
 * Audit and QOH-modified reports take a DataTable the caller has already prepared. Every report
 * reads the company name from Session.LoginCompany.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static InventoryData.Manager;
using Microsoft.Reporting.WinForms;

namespace InventoryManagement.InventoryReports
{
    /// <summary>
    /// Static helpers only: each public method builds a fresh report and data source on every call,
    /// and no state is kept between calls.
    /// </summary>
    class ReportManager
    {
        /// <summary>
        /// Chooses which embedded .rdlc and which parameter set the public ExecuteReportOptions
        /// uses; both share the same row builder.
        /// </summary>
        public enum ReportType
        {
            CountSheet,
            InventoryReport
        }

        /// <summary>
        /// Runs the report within the form created here
        /// </summary>
        public static void ExecuteReportOptions(Form parent, ReportType reportType, List<string> qoh, List<string> brands, List<string> vendors, bool saveVisibility, dsInventoryAudit.AuditLineItemsDataTable auditLines = null)
        {
            //Specifies if the chosen report is a countsheet to evaluate item with a zero qoh
            bool qohResult = !qoh.Contains("hideQOH");
            // Each flag is read from the qoh list. qohResult feeds only the count sheet, and
            // headerResult feeds only the inventory report.
            bool headerResult = !qoh.Contains("hideHeaderRow");

            // Both switch cases set this resource name and rpCollection before they are used
            // below.
            var rpFile = String.Empty;

            IEnumerable<ReportParameter> rpCollection = null;

            frmInventoryReport frmReport = new frmInventoryReport();
            // Parameter names must match those declared in the chosen .rdlc, or SetParameters
            // fails. Each report receives three parameters: the two shared ones plus its own
            // visibility flag.
            switch (reportType)
            {
                case ReportType.CountSheet:
                    {
                        rpFile = "InventoryManagement.InventoryReports.CountSheet.rdlc";
                        rpCollection = new[]{ new ReportParameter("CompanyName", Session.LoginCompany.fCompanyName),
                                              new ReportParameter("ReportDate", DateTime.Now.ToShortDateString()),
                                              new ReportParameter("QOHVisibility", qohResult.ToString()) };
                        break;
                    }

                case ReportType.InventoryReport:
                    {
                        rpFile = "InventoryManagement.InventoryReports.Inventory.rdlc";
                        rpCollection = new[]{ new ReportParameter("CompanyName", Session.LoginCompany.fCompanyName ),
                                              new ReportParameter("ReportDate", DateTime.Now.ToShortDateString()),
                                              new ReportParameter("HeaderRowVisibility", headerResult.ToString()) };
                        break;
                    }
            }

            //Generate the file required for the report
            frmReport.ReportViewer.LocalReport.ReportEmbeddedResource = rpFile;
            // The name "DataSet1" must match the dataset defined in both report files. When
            // auditLines is supplied, the rows come from the audit's items and the brands and
            // vendors lists are not consulted.
            ReportDataSource reportData = auditLines != null ? new ReportDataSource("DataSet1", ExecuteReportOptions(qoh, brands, vendors, auditLines)) :
                                                               new ReportDataSource("DataSet1", ExecuteReportOptions(qoh, brands, vendors));

            //Assign the parameters
            frmReport.ReportViewer.LocalReport.SetParameters(rpCollection);
                     
            //Assign the report data
            frmReport.ReportViewer.LocalReport.DataSources.Clear();
            // Clearing first leaves exactly one data source bound, whatever the form's designer
            // may have added.
            frmReport.ReportViewer.LocalReport.DataSources.Add(reportData);

            frmReport.ReportViewer.ProcessingMode = ProcessingMode.Local;
            frmReport.ReportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            frmReport.ReportViewer.ZoomMode = ZoomMode.PageWidth;
            frmReport.ReportViewer.ZoomPercent = 100;
            // One flag controls both the export button and the form's email button, so saving and
            // emailing are offered together or not at all.
            frmReport.ReportViewer.ShowExportButton = saveVisibility;
            frmReport.viewEmailbtn = saveVisibility;
            // Blocks until the user closes the viewer; the form is owned by parent.
            frmReport.ShowDialog(parent);
        }

        /// <summary>
        /// Runs the Inventory Audit Report within the form created here
        /// </summary>
        public static void ExecuteInventoryAuditReport(Form parent, DataTable dsIA, SearchAudits audit, bool headerVisibility, bool saveVisibility, bool varianceVisibility)
        {
            // On-screen counterpart of EmailAuditReport, building the same report and header
            // parameters but also passing VarianceColumnsVisibility.
            frmInventoryReport frmReport = new frmInventoryReport();

            //Inventory Audit specific
            var auditPostedDate = audit.fDateClosed.HasValue ? new DateTime(audit.fDateClosed.Value).ToString() : String.Empty;
            // Audit dates are held as tick counts and formatted with the current culture's full
            // date and time. An audit with no close date gets an empty PostedDate.
            var auditCreatedDate = new DateTime(audit.fDateCreated).ToString();

            //Contact Names
            var createdByFullName = String.Format("{0} {1}", audit.fContactFirstName, audit.fContactLastName).Trim();

            // Looks up the employee who completed the audit; if no contact is found, PostedBy is
            // blank rather than failing.
            var postedEmployeeInfo = glEmployee_tblContactInformation.SelectFirst(audit.fCompletedById);
            var postedByFullName = postedEmployeeInfo != null ? String.Format("{0} {1}", postedEmployeeInfo.fContactFirstName, postedEmployeeInfo.fContactLastName).Trim() :
                                                                String.Empty;

            #region ReportCreation

            //Generate the file required for the report
            frmReport.ReportViewer.LocalReport.ReportEmbeddedResource = "InventoryManagement.InventoryReports.InventoryAudit.rdlc";
            // The source name "dsInventoryAudit" must match the dataset name inside
            // InventoryAudit.rdlc. dsIA is bound as given, without filtering.
            var reportData = new ReportDataSource("dsInventoryAudit", dsIA);
           
            //Assign the parameters
            frmReport.ReportViewer.LocalReport.SetParameters( new[]{ new ReportParameter("CompanyName", Session.LoginCompany.fCompanyName ),
                                                                     new ReportParameter("CreatedDate", auditCreatedDate),
                                                                     new ReportParameter("PostedDate", auditPostedDate),
                                                                     new ReportParameter("CreatedBy", createdByFullName),
                                                                     new ReportParameter("PostedBy", postedByFullName),
                                                                     new ReportParameter("HeaderRowVisibility", headerVisibility.ToString()),
                                                                     new ReportParameter("VarianceColumnsVisibility", varianceVisibility.ToString()) });
            
            //Assign the report data
            frmReport.ReportViewer.LocalReport.DataSources.Clear();
            // Clearing before adding keeps a single data source on the viewer.
            frmReport.ReportViewer.LocalReport.DataSources.Add(reportData);
            #endregion ReportCreation

            frmReport.ReportViewer.ProcessingMode = ProcessingMode.Local;
            frmReport.ReportViewer.SetDisplayMode(DisplayMode.PrintLayout); //PrintLayout
            frmReport.ReportViewer.ZoomMode = ZoomMode.PageWidth; //PageWidth
            frmReport.ReportViewer.ZoomPercent = 100;
            frmReport.ReportViewer.ShowExportButton = saveVisibility;
            frmReport.viewEmailbtn = saveVisibility;
            // Same viewer setup as the other on-screen reports: local processing, print layout,
            // page width, and export/email tied to saveVisibility.
            frmReport.ShowDialog(parent);

        }

        /// <summary>
        /// Extracts the data based on chosen filter options
        /// </summary>
        private static DataTable ExecuteReportOptions(List<string> qoh, List<string> brands, List<string> vendors, dsInventoryAudit.AuditLineItemsDataTable auditLines = null)
        {
            // Typed dataset whose Items table gathers one row per reported item; its contents are
            // copied out at the end.
            dsInventory dInventory = new dsInventory();

            var items = new List<SearchInventoryItems>();
            // Running row number shared by all three quantity branches. It rises only when a row
            // is added, so rows are numbered 1..n in the order they are written.
            int index = 0;

            //Initial extraction filter on Item Status: Active and Inactive options are mutually exclusive
            string itemStatus = null;
            bool useAverageCost = false;

            // If both "active" and "inactive" are present, the later assignment wins and inactive
            // items are selected. If neither is present, itemStatus stays null.
            if (qoh.Contains("active")) { itemStatus = GlobalStrings.InventoryItemStatus_Active; }
            if (qoh.Contains("inactive")) { itemStatus = GlobalStrings.InventoryItemStatus_InActive; }
            if (qoh.Contains("useAverageCost")) { useAverageCost = true; }

            #region ExtractionFilter

            // Audit path: each audit line whose fkInventoryItemId parses as an int is looked up
            // and kept in the view's current order. Rows that fail to parse are skipped, repeated
            // ids give repeated items, and this branch is never re-sorted.
            if (auditLines != null)
            {
                foreach (DataRow row in auditLines.DefaultView.ToTable().Rows)
                {
                    if (Int32.TryParse(row["fkInventoryItemId"].ToString(), out int inventoryItemId))
                    {
                        var item = SearchInventoryItems.SelectFirst(InventoryItemId: inventoryItemId);
                        items.Add(item);
                    }
                }
            }
            else
            {
                //all BRANDS that have NO VENDORS selected
                if (brands.Count > 0)
                {
                    // One query per brand for non-deleted items of that brand and status. An empty
                    // vendors list keeps every item; otherwise only items whose vendor name is in
                    // the list are kept. A brand listed twice adds its items twice.
                    foreach (var brand in brands)
                    {
                        var selectParams = new SearchInventoryItems.SelectParams();
                        selectParams.fDeleted = false;
                        selectParams.fBrandDescription = brand;
                        selectParams.fInventoryItemStatusDescription = itemStatus;

                        foreach (
                            SearchInventoryItems item in
                                SearchInventoryItems.Select(selectParams)
                                    .Where(item => (vendors.Count > 0 && vendors.Contains(item.fVendorName)) || vendors.Count == 0))
                                    {
                                        items.Add(item);
                                    }
                    }

                }
                else
                {
                    // With no brands selected, vendors are ignored entirely. After either branch,
                    // the list is ordered by part number with each run of two or more digits
                    // left-padded with zeros to 20 characters, so X25 sorts before X100 instead of
                    // after it.
                    items = SearchInventoryItems.Select(
                            new SearchInventoryItems.SelectParams()
                            {
                                fDeleted = false,
                                fInventoryItemStatusDescription = itemStatus
                            });
                }

                //Sorting
                items = items.OrderBy(p => Regex.Replace(p.fPartNumber, @"\d\d+", n => n.Value.PadLeft(20, '0'))).ToList();

            }



            #endregion ExtractionFilter

            //Final extraction based on the check box options i.e. QOH > 0, QOH == 0, QOH < 0
            foreach (var item in items)
            {

                // These values are reset for every item, so nothing carries over from the previous
                // row.
                string itemStatusDescription = string.Empty;
                string itemModifiedStatus = string.Empty;
                string itemDispenseStatus = string.Empty;
                Decimal itemCost = 0;
                Decimal itemTotal = 0;

                // The three sign tests exclude one another, so each item adds at most one row, and
                // an item whose sign has no flag in qoh is dropped. Positive quantities are
                // rounded to two places before costing; for example, 3.456 at cost 2.00 gives 3.46
                // and a total of 6.92.
                if (qoh.Contains("pos") && item.fQuantityOnHand > 0)
                {
                    index++;

                    var formattedQOH = Decimal.Round(item.fQuantityOnHand, 2);
                    // "*" marks inactive items and "X" marks dispensing items in the report
                    // columns.
                    itemStatusDescription = (item.fInventoryItemStatusDescription == GlobalStrings.InventoryItemStatus_InActive) ? "*" : "";
                    itemModifiedStatus = ModifiedStatus(item);
                    itemDispenseStatus = (item.fDispensingItem) ? "X" : "";

                    //Costing calculation
                    itemCost = useAverageCost ? Session.CompanyData.GetItemAveragePrice(item.InventoryItemId, item.fQuantityOnHand) : item.fMyCost;
                     

                    // The total uses the rounded quantity, so it matches the quantity printed on
                    // the row.
                    itemTotal = formattedQOH * itemCost;

                    dInventory.Items.AddItemsRow(
                                                    item.fBrandDescription,
                                                    item.fPartNumber,
                                                    item.fProductDescription,
                                                    item.fPurchaseUnitOfMeasure,
                                                    formattedQOH,
                                                    itemCost,
                                                    itemTotal,
                                                    index,
                                                    itemStatusDescription,
                                                    String.Empty,
                                                    itemModifiedStatus,
                                                    itemDispenseStatus
                                                    );
                }
                // For negative stock, the average price is requested for a quantity of 1 rather
                // than the on-hand amount, and the total comes out negative; for example, -2 at
                // cost 5.00 gives -10.00.
                if (qoh.Contains("neg") && item.fQuantityOnHand < 0)
                {
                    index++;

                    var formattedQOH = Decimal.Round(item.fQuantityOnHand, 2);
                    itemStatusDescription = (item.fInventoryItemStatusDescription == GlobalStrings.InventoryItemStatus_InActive) ? "*" : "";
                    itemModifiedStatus = ModifiedStatus(item);
                    itemDispenseStatus = (item.fDispensingItem) ? "X" : "";

                    itemCost = useAverageCost ? Session.CompanyData.GetItemAveragePrice(item.InventoryItemId, 1) :item.fMyCost;                        
                    itemTotal = formattedQOH * itemCost;

                    dInventory.Items.AddItemsRow(
                                                    item.fBrandDescription,
                                                    item.fPartNumber,
                                                    item.fProductDescription,
                                                    item.fPurchaseUnitOfMeasure,
                                                    formattedQOH,
                                                    itemCost,
                                                    itemTotal,
                                                    index,
                                                    itemStatusDescription,
                                                    String.Empty,
                                                    itemModifiedStatus,
                                                    itemDispenseStatus
                                                    );
                }
                // Zero-quantity rows keep the unrounded quantity, and their total is always zero
                // whatever the cost.
                if (qoh.Contains("0") && item.fQuantityOnHand == 0)
                {
                    index++;

                    itemStatusDescription = (item.fInventoryItemStatusDescription == GlobalStrings.InventoryItemStatus_InActive) ? "*" : "";
                    itemModifiedStatus = ModifiedStatus(item);
                    itemDispenseStatus = (item.fDispensingItem) ? "X" : "";

                    itemCost = useAverageCost ? Session.CompanyData.GetItemAveragePrice(item.InventoryItemId, 1) : item.fMyCost;
                    itemTotal = item.fQuantityOnHand * itemCost;

                    dInventory.Items.AddItemsRow(
                                                    item.fBrandDescription,
                                                    item.fPartNumber,
                                                    item.fProductDescription,
                                                    item.fPurchaseUnitOfMeasure,
                                                    item.fQuantityOnHand,
                                                    itemCost,
                                                    itemTotal,
                                                    index,
                                                    itemStatusDescription,
                                                    String.Empty,
                                                    itemModifiedStatus,
                                                    itemDispenseStatus
                                                    );
                }
            }

            // Marks the added rows as unchanged before they are copied.
            dInventory.AcceptChanges();

            // CopyToDataTable throws when the source has no rows, so an empty result returns a new
            // DataTable with no columns instead.
            return dInventory.Items.Count > 0 ? dInventory.Items.CopyToDataTable() : new DataTable();
        }

        /// <summary>
        /// Evaluates the posted modified date for the relevant inventory item
        /// </summary>
        private static String ModifiedStatus(SearchInventoryItems item)
        {
            // Builds a short status string for the report: a date followed by C when the item's
            // posted audit is later than its last change, or by A or M for a change made by an
            // audit or manually. It is empty when neither date exists.
            String status = String.Empty;

            // Runs once for every reported row, so each row costs one status lookup and one audit
            // query.
            var statusId = Session.AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Posted).AuditStatusId.Value;
            // Only the first audit returned for the item in posted status is considered; with
            // none, postedAuditDate is null.
            var latestPostedAudit = SearchAudits.GetAuditFromInventoryItem(item.InventoryItemId, statusId).FirstOrDefault();

            var postedAuditDate = latestPostedAudit?.fDateClosed;
            var itemModifiedDate = item.fDateModified;

            // When the item has a modified date but no posted audit exists, the status is the
            // modified date with "A" or "M".
            if (itemModifiedDate != null)
            {
                if (postedAuditDate != null)
                {
                    // Both dates are tick counts. Days truncates to whole days, so the audit must
                    // be at least 24 hours after the change to win: 36 hours later gives 1 and the
                    // C form, while 20 hours later gives 0 and the modified date with A or M.
                    var dateDiff = (new DateTime(postedAuditDate.Value) - new DateTime(itemModifiedDate.Value)).Days;
                    status = dateDiff > 0 ? String.Format("{0} C", new DateTime(postedAuditDate.Value).ToShortDateString()) :
                        String.Format("{0} {1}", new DateTime(itemModifiedDate.Value).ToShortDateString(), item.fModifiedByAudit ? "A" : "M");
                }
                else
                    status = String.Format("{0} {1}", new DateTime(itemModifiedDate.Value).ToShortDateString(), item.fModifiedByAudit ? "A" : "M");
            }
            else
            {
                // An item never modified shows its posted audit date with C, or nothing if it has
                // no posted audit.
                if (postedAuditDate != null)
                    status = String.Format("{0} C", new DateTime(postedAuditDate.Value).ToShortDateString());
            }

            return status;
        }

        /// <summary>
        /// Produces an invisible report to be saved from Inventory Audits > Over View 
        /// </summary>
        public static LocalReport EmailAuditReport(Form parent, DataTable dsIA, SearchAudits audit, bool headerVisibility)
        {
            // Creates a standalone LocalReport with no viewer, which the caller can render or
            // export itself.
            var frmReport = new LocalReport();

            //Inventory Audit specific
            var auditPostedDate = audit.fDateClosed.HasValue ? new DateTime(audit.fDateClosed.Value).ToString() : String.Empty;
            // Dates are formatted as in ExecuteInventoryAuditReport, so the emailed copy matches
            // the on-screen header.
            var auditCreatedDate = new DateTime(audit.fDateCreated).ToString();

            //Contact Names
            var createdByFullName = String.Format("{0} {1}", audit.fContactFirstName, audit.fContactLastName).Trim();

            // Missing employee contact information leaves PostedBy blank, as in the on-screen
            // version.
            var postedEmployeeInfo = glEmployee_tblContactInformation.SelectFirst(audit.fCompletedById);
            var postedByFullName = postedEmployeeInfo != null ? String.Format("{0} {1}", postedEmployeeInfo.fContactFirstName, postedEmployeeInfo.fContactLastName).Trim() :
                String.Empty;

            #region ReportCreation

            //Generate the file required for the report
            frmReport.ReportEmbeddedResource = "InventoryManagement.InventoryReports.InventoryAudit.rdlc";
            // Uses the same dataset name as the on-screen audit report because both load
            // InventoryAudit.rdlc.
            var reportData = new ReportDataSource("dsInventoryAudit", dsIA);

            //Assign the parameters
            frmReport.SetParameters(new[]{ new ReportParameter("CompanyName", Session.LoginCompany.fCompanyName ),
                                                                     new ReportParameter("CreatedDate", auditCreatedDate),
                                                                     new ReportParameter("PostedDate", auditPostedDate),
                                                                     new ReportParameter("CreatedBy", createdByFullName),
                                                                     new ReportParameter("PostedBy", postedByFullName),
                                                                     new ReportParameter("HeaderRowVisibility", headerVisibility.ToString()) });

            //Assign the report data
            frmReport.DataSources.Clear();
            // The report is returned with one data source bound and its parameters already set.
            frmReport.DataSources.Add(reportData);
            #endregion ReportCreation

            // This parameter set omits VarianceColumnsVisibility, so the report falls back on its
            // own default for that parameter.
            return frmReport;
        }


        /// <summary>
        /// Runs the report within the form created here
        /// </summary>
        public static void ExecuteQOHModifiedReport(Form parent, DataTable dsIQOH, Dictionary<string,string> parameters, bool saveVisibility)
        {
            // Shows the QOH-modified report. Apart from the company name, its parameters come
            // entirely from the caller's dictionary.
            frmInventoryReport frmReport = new frmInventoryReport();
            frmReport.ReportViewer.LocalReport.ReportEmbeddedResource = "InventoryManagement.InventoryReports.InventoryQOHModified.rdlc";
            // The name "dsInventoryTracking" must match the dataset in InventoryQOHModified.rdlc;
            // dsIQOH is bound unchanged.
            var reportData = new ReportDataSource("dsInventoryTracking", dsIQOH);

            var pList = new List<ReportParameter>();
            // This report names its company parameter rpCompanyName, unlike the CompanyName used
            // by the other reports.
            pList.Add(new ReportParameter("rpCompanyName", Session.LoginCompany.fCompanyName));
            foreach (var d in parameters.Keys)
            {
                // Each dictionary key becomes a report parameter name and must be declared in the
                // .rdlc. A key of rpCompanyName would repeat the company parameter added above.
                pList.Add(new ReportParameter(d, parameters[d]));
            }
            //Assign the parameters
            frmReport.ReportViewer.LocalReport.SetParameters(pList.ToArray());

            //Assign the report data
            frmReport.ReportViewer.LocalReport.DataSources.Clear();
            frmReport.ReportViewer.LocalReport.DataSources.Add(reportData);

            frmReport.ReportViewer.ProcessingMode = ProcessingMode.Local;
            frmReport.ReportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            frmReport.ReportViewer.ZoomMode = ZoomMode.PageWidth;
            frmReport.ReportViewer.ZoomPercent = 100;
            frmReport.ReportViewer.ShowExportButton = saveVisibility;
            frmReport.viewEmailbtn = saveVisibility;
            // Modal display with the same viewer settings as the other reports; export and email
            // both follow saveVisibility.
            frmReport.ShowDialog(parent);
        }

    }
}

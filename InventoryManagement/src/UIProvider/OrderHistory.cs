/*
 * Builds a per-part, month-by-month history of one inventory item: quantity received on purchase
 * orders, used on jobs, and changed by inventory adjustments, over the current month and the 12
 * before it. LoadTable creates the DataTable layout, and StyleDataGrid formats a grid bound to
 * that layout. FilterTable refills the table for one item and points its view at that part.
 * partHistory runs the same three lookups but returns only overall sums. StyleDataGrid indexes
 * columns 0–2 and 3 onward, so the grid must already have LoadTable's columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using InventoryManagement.UIProvider;
using InventoryManagement;
using InventoryManagement.Data;
using Internationalization;
using Translation;
using System.Net.Mail;
using static InventoryData.Manager;
using Microsoft.Reporting.WinForms;
using CommunicatorClient;
using InventoryData;


namespace InventoryManagement.UIProvider
{
    internal class OrderHistory
    {
        /// <summary>
        /// Columns 0 and 1 are PartNumber and SortOrder from LoadTable and are hidden. Column 2,
        /// the row label, fills the spare width. Every later column (Average, Total and the months)
        /// is fixed at 60 pixels and cannot be sorted or resized.
        /// </summary>
        public static void StyleDataGrid(DataGridView dgv)
        {
            var cellStyle = dgv.ColumnHeadersDefaultCellStyle.Clone();
            dgv.Columns[0].Visible = false;
            dgv.Columns[1].Visible = false;
            dgv.Columns[2].HeaderCell.Style = cellStyle;
            dgv.Columns[2].Width = 150;
            dgv.Columns[2].MinimumWidth = 150;
            dgv.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cellStyle.BackColor = SystemColors.Highlight;
            cellStyle.ForeColor = SystemColors.HighlightText;
            //other columns width = 60;
            for (int i = 3; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].HeaderCell.Style = cellStyle;
                dgv.Columns[i].MinimumWidth = 60;
                dgv.Columns[i].Width = 60;
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns[i].Resizable = DataGridViewTriState.False;
            }
            // Without this, WinForms draws headers with the visual style and ignores the custom
            // header BackColor.
            dgv.EnableHeadersVisualStyles = false;
        }
        public static System.Data.DataTable LoadTable()
		{
			DataTable t = new DataTable("OrderHistory");
			// Starts at the first day of the current month so AddMonths always steps whole months
			// back.
			DateTime current = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			t.Columns.Add("PartNumber");
			t.Columns.Add("SortOrder");
			t.Columns.Add("History");
			t.Columns.Add("Average");
			t.Columns.Add("Total");
			// Adds 13 month columns, newest first, each named month/two-digit year. Subtracting
			// 2000 gives two digits for years 2000–2099, so January of year Y is followed by
			// 12/(Y-1).
			for (int i = 0, n = 13; i < n; i++)
			{
				t.Columns.Add(string.Format("{0}/{1}", current.Month, current.Year - 2000));
				current = current.AddMonths(-1);
			}
			// SortOrder keeps each part's rows in Received, Used, Adjusted order.
			t.DefaultView.Sort = "PartNumber, SortOrder";
			// An empty-part filter hides every row until FilterTable sets a real part number.
			t.DefaultView.RowFilter = "PartNumber = ''";
			return t;
        }
        /// <summary>
        /// Clears the table first, so it holds only one part's three rows at a time.
        /// </summary>
        public static void FilterTable(int item, string partnumber,DataGridView dgv, DataTable t)
        {
            t.Rows.Clear();
            var statusIdFilter = new List<int>();
            // Looks up the status ids for Received, BackOrderReceived and Backordered. Receipts
            // count only when their purchase order is in one of these statuses.
            var statusId = InventoryData.Manager.tblPurchaseOrderStatus.SelectFirst(new Nullable<int>(), new Nullable<int>(), GlobalStrings.PurchaseOrderStatus_Received, new Nullable<int>()).PurchaseOrderStatusId;
            var recievedId = (int)statusId;
            var statusIdBO = InventoryData.Manager.tblPurchaseOrderStatus.SelectFirst(new Nullable<int>(), new Nullable<int>(), GlobalStrings.PurchaseOrderStatus_BackOrderReceived, new Nullable<int>()).PurchaseOrderStatusId;
            var statusIdBOReceived = (int)statusIdBO;
            var statusIdBOP = InventoryData.Manager.tblPurchaseOrderStatus.SelectFirst(new Nullable<int>(), new Nullable<int>(), GlobalStrings.PurchaseOrderStatus_Backordered, new Nullable<int>()).PurchaseOrderStatusId;
            var statusIdBOPending = (int)statusIdBOP;
            statusIdFilter.Add(recievedId);
            statusIdFilter.Add(statusIdBOPending);
            statusIdFilter.Add(statusIdBOReceived);
            // The window starts at the first day of the month 12 months back and is compared as
            // DateTime ticks. The dates read back below are rebuilt with new DateTime(ticks).
            var yearMonth10 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The ticks value, item id and status ids are written straight into the SQL text as
            // numbers.
            var Query = $@"select r.fDateReceived, rl.fQuantityOrdered, rl.fQuantityReceived from tblPurchaseOrderReceiptLineItem as rl
inner join tblPurchaseOrderReceipt as r on rl.fkPurchaseOrderReceiptId = r.PurchaseOrderReceiptId inner join tblPurchaseOrderLineItem as l on rl.fkPurchaseOrderLineItemId = l.PurchaseOrderLineItemId inner join tblPurchaseOrder as p on l.fkPurchaseOrderId = p.PurchaseOrderId
where r.fDateReceived >= {yearMonth10.AddMonths(-12).Ticks} and l.fkInventoryItemId = {item} and p.fkPurchaseOrderStatusId in ({string.Join(",", statusIdFilter)});";
            string QueryJobUsage = $@"SELECT [DateFrom]
,[Quantity]
FROM
(SELECT b.fDateTimeStamp AS DateFrom, b.fQuantity AS Quantity, b.fkInventoryItemId AS ItemId FROM tblJob AS a INNER JOIN tblJobLineItem AS b ON a.JobId = b.fkJobId INNER JOIN tblInventoryItem AS c ON b.fkInventoryItemId = c.InventoryItemId) A
WHERE
([DateFrom] >= {yearMonth10.AddMonths(-12).Ticks})
 AND([ItemId] = {item})";
            var returnValue = SearchProductPurchaseHistory.SelectWithItemQuery(Query, new Nullable<long>(), new Nullable<decimal>(), new Nullable<decimal>());
            var usage = SearchProductUsage.SelectWithItemQuery(QueryJobUsage, new Nullable<long>(), new Nullable<decimal>());
            var adjustments = SearchInventoryTracking.Select(new SearchInventoryTracking.SelectParams() { DateFrom = new Nullable<long>(yearMonth10.AddMonths(-12).Ticks), fkInventoryItemId = new Nullable<int>(item) });
            // The map keys are year*100+month and the values are slot indexes, newest first. With
            // current month 3 of year Y: Y*100+3→0, +2→1, +1→2. The next step reaches Y*100 and
            // wraps to (Y-1)*100+12→3, and so on down to (Y-1)*100+3→12. Thirteen months cross at
            // most one year boundary, so one wrap is enough.
            int Month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).Month;
            // Slots 0–12 hold the months, 13 the average and 14 the total.
            var received = new decimal[15];
            var used = new decimal[15];
            var adjusted = new decimal[15];
            var monthMap = new Dictionary<int, int>();
            Month += DateTime.Now.Year * 100;
            for (int i = 0; i < 13; i++)
            {
                monthMap.Add(Month, i);
                Month -= 1;
                if (Month == DateTime.Now.Year * 100)
                {
                    Month = ((DateTime.Now.Year - 1) * 100) + 12;
                }
            }
            
            foreach (var f in returnValue)
            {
                var d = new DateTime(f.DateFrom);
                // The (int) cast truncates fractional quantities toward zero before adding.
                received[monthMap[((d.Year * 100) + d.Month)]] += (int)f.QuantityReceived;
            }
            foreach (var f in usage)
            {
                var d = new DateTime(f.DateFrom);
                used[monthMap[((d.Year * 100) + d.Month)]] += (int)f.Quantity;
            }
            foreach (var f in adjustments)
            {
                var d = new DateTime(f.DateFrom);
                adjusted[monthMap[((d.Year * 100) + d.Month)]] += (int)f.fChange;
            }
            //add Avg and Total Column
            var sumreceived = 0M;
            var sumused = 0M;
            var sumadjusted = 0M;
            // Stops at Length-2, so only the 13 month slots are summed and the average and total
            // slots are left out.
            for (int i = 0; i < received.Length-2; i++)
            { 
                sumreceived = sumreceived + (received[i]);
                sumused = sumused + (used[i]);
                sumadjusted = sumadjusted + (adjusted[i]);

            }
            received[received.Length - 1] = sumreceived;
            used[used.Length - 1] = sumused;
            adjusted[adjusted.Length - 1] = sumadjusted;
            // The average always divides by 13 months, including empty ones. A total of 10 gives
            // 10/13 = 0.769…, which rounds to 0.77.
            received[received.Length - 2] = Decimal.Round((sumreceived / 13), 2);
            used[used.Length - 2] = Decimal.Round((sumused / 13), 2);
            adjusted[adjusted.Length - 2] = Decimal.Round((sumadjusted / 13), 2);
            // Values go in LoadTable's column order: part, SortOrder, label, Average, Total, then
            // months newest first.
            t.Rows.Add(new object[] { partnumber, 0, "Received", received[13], received[14], received[0], received[1], received[2], received[3], received[4], received[5],
                        received[6], received[7], received[8], received[9], received[10], received[11], received[12] });
            t.Rows.Add(new object[] { partnumber, 1, "Used", used[13], used[14], used[0], used[1], used[2], used[3], used[4], used[5],
                        used[6], used[7], used[8], used[9], used[10], used[11], used[12] });
            t.Rows.Add(new object[] { partnumber, 2, "Adjusted", adjusted[13], adjusted[14], adjusted[0], adjusted[1], adjusted[2], adjusted[3], adjusted[4], adjusted[5],
                        adjusted[6], adjusted[7], adjusted[8], adjusted[9], adjusted[10], adjusted[11], adjusted[12] });
            // Marks the rebuilt rows as unchanged, so the table shows no pending edits.
            t.AcceptChanges();
            // Doubling single quotes keeps a part number such as O'Ring valid inside the RowFilter
            // string literal.
            t.DefaultView.RowFilter = "PartNumber = '" + partnumber.Replace("'", "''") + "'";
            // Replaces the label column's header with the part number.
            dgv.Columns[2].HeaderText = partnumber;
            t.Columns[2].Caption = partnumber;
        }
        /// <summary>
        /// Returns received, used and adjusted totals over the same 13-month window, with no
        /// monthly split. Quantities are added as decimals without truncation.
        /// </summary>
        public static Dictionary<string,Decimal> partHistory(int item,string partnumber)
        {
            Dictionary<string, Decimal> OrderHistoryDictionary = new Dictionary<string, Decimal>();
            var yearMonth10 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            var statusIdFilter = new List<int>();
            // Gets each status id through the logged-in account. All three ids go into one IN
            // list, so which variable holds which status does not change the result.
            var statusIdintegerReceived = (int)(new InventoryManagement.Data.Account(Session.LoginAccount.AccountId.Value).CreateOrGetPurchaseOrderStatus(InventoryManagement.GlobalStrings.PurchaseOrderStatus_Received).PurchaseOrderStatusId);
            var statusIdintegerBOPending = (int)(new InventoryManagement.Data.Account(Session.LoginAccount.AccountId.Value).CreateOrGetPurchaseOrderStatus(InventoryManagement.GlobalStrings.PurchaseOrderStatus_BackOrderReceived).PurchaseOrderStatusId);
            var statusIdintegerBOReceived = (int)(new InventoryManagement.Data.Account(Session.LoginAccount.AccountId.Value).CreateOrGetPurchaseOrderStatus(InventoryManagement.GlobalStrings.PurchaseOrderStatus_Backordered).PurchaseOrderStatusId);
            statusIdFilter.Add(statusIdintegerReceived);
            statusIdFilter.Add(statusIdintegerBOReceived);
            statusIdFilter.Add(statusIdintegerBOPending);
            var Query = $@"select r.fDateReceived, rl.fQuantityOrdered, rl.fQuantityReceived from tblPurchaseOrderReceiptLineItem as rl
inner join tblPurchaseOrderReceipt as r on rl.fkPurchaseOrderReceiptId = r.PurchaseOrderReceiptId inner join tblPurchaseOrderLineItem as l on rl.fkPurchaseOrderLineItemId = l.PurchaseOrderLineItemId inner join tblPurchaseOrder as p on l.fkPurchaseOrderId = p.PurchaseOrderId
where r.fDateReceived >= {yearMonth10.AddMonths(-12).Ticks} and l.fkInventoryItemId = {item} and p.fkPurchaseOrderStatusId in ({string.Join(",", statusIdFilter)});";
            string QueryJobUsage = $@"SELECT [DateFrom]
,[Quantity]
FROM
(SELECT b.fDateTimeStamp AS DateFrom, b.fQuantity AS Quantity, b.fkInventoryItemId AS ItemId FROM tblJob AS a INNER JOIN tblJobLineItem AS b ON a.JobId = b.fkJobId INNER JOIN tblInventoryItem AS c ON b.fkInventoryItemId = c.InventoryItemId) A
WHERE
([DateFrom] >= {yearMonth10.AddMonths(-12).Ticks})
 AND([ItemId] = {item})";
            // Runs the same three lookups as FilterTable, with the same window and item filter.
            var returnValue = SearchProductPurchaseHistory.SelectWithItemQuery(Query, new Nullable<long>(), new Nullable<decimal>(), new Nullable<decimal>());
            var usage = SearchProductUsage.SelectWithItemQuery(QueryJobUsage, new Nullable<long>(), new Nullable<decimal>());
            var adjustments = SearchInventoryTracking.Select(new SearchInventoryTracking.SelectParams() { DateFrom = new Nullable<long>(yearMonth10.AddMonths(-12).Ticks), fkInventoryItemId = new Nullable<int>(item) });

            decimal received = 0;
            decimal used = 0;
            decimal adjusted = 0;

            foreach (var f in returnValue)
            {
               received = received + f.QuantityReceived;

            }
            foreach (var f in usage)
            { 
                 used = used + f.Quantity;
            }
            foreach (var f in adjustments)
            { 
                 adjusted = adjusted + f.fChange;
            }
            // Callers read the results by these three keys.
            OrderHistoryDictionary.Add("AdjustedTotal", adjusted); 
            OrderHistoryDictionary.Add("ReceivedTotal", received); 
            OrderHistoryDictionary.Add("UsedTotal", used); 
            return OrderHistoryDictionary;
        }
      }
    }

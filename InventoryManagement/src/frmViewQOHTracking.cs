/*
 * Shows the quantity-on-hand history of one inventory item in a read-only grid, newest entry
 * first. The constructor fills the part number and description and loads tracking rows from one
 * year before today, and changing the start date reloads them with the same query. The
 * CellFormatting handler turns the bound rows' raw numbers, tick counts and employee ids into the
 * text shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static InventoryData.Manager;

namespace InventoryManagement
{
    public partial class frmViewQOHTracking : frmBase
    {
        private SearchInventoryItems InventoryItem;
        public frmViewQOHTracking()
        {
            InitializeComponent();

            if (!DesignMode)
                InitializeData();
        }
        public frmViewQOHTracking(SearchInventoryItems item)
        {
            this.InventoryItem = item;

            InitializeComponent();

            if (!DesignMode)
                InitializeData();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            var x = new EmployeeSettings(Session.LoginEmployee);
        }
        private void InitializeData()
        {
            // Without a passed item, a fresh one from CompanyData is used, with cost method "UOC",
            // price method "UOP" and not user-locked.
            if (InventoryItem == null)
            {
                InventoryItem = CompanyData.InitializedSearchInventoryItem();
                InventoryItem.fCostCalculationMethod = "UOC";
                InventoryItem.fPriceCalculationMethod = "UOP";
                InventoryItem.fUserLocked = false;
            }
            var item = InventoryItem;
            // A zero count of sell units per purchase unit is written back to the item as 1.
            if (item.fNumberOfSellUnitsPerPurchaseUnit == 0)
                item.fNumberOfSellUnitsPerPurchaseUnit = 1;

            DateTime startDate = DateTime.Today.AddYears(-1);
            uiTrackDateFrom.DateValue = startDate;

            uiProduct_PartNumber.TextValue = item.fPartNumber;
            uiProduct_Description.TextValue = item.fProductDescription;

            // The start date goes to the query as DateTime ticks, the same unit the rows' DateFrom
            // holds and the Date column turns back into a date.
            List<SearchInventoryTracking> dataItems = SearchInventoryTracking.Select(
                new SearchInventoryTracking.SelectParams
                {
                    fkInventoryItemId = item.InventoryItemId,
                    DateFrom = startDate.Ticks
                }
                );

            List<SearchInventoryTracking> trackingItems =
                dataItems.OrderByDescending(t => t.DateFrom).ToList();

            // Only the designer's columns are shown; their DataPropertyName or the formatting
            // handler supply the values.
            dgQOHTracking.AutoGenerateColumns = false;
            dgQOHTracking.DataSource = trackingItems;
        }
        /// <summary>
        /// Collects every item's part number and sorts them with the default culture-aware string
        /// order; duplicates are kept.
        /// </summary>
        public static List<string> getPartNumbers()
        {
            var inventoryItems = new List<string>();
            var items = SearchInventoryItems.Select(new SearchInventoryItems.SelectParams { });
            foreach (var item in items)
            {
                inventoryItems.Add(item.fPartNumber);
            }
            inventoryItems.Sort();
            return inventoryItems;
        }

        private void dgQOHTracking_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The shown values go to e.Value: setting a cell's Value here makes Mono paint the grid
            // again, and again for ever.
            var SearchTracking = dgQOHTracking.Rows[e.RowIndex].DataBoundItem as SearchInventoryTracking;
            // The Employee column has no data property, so the name is looked up for each painted
            // cell from the row's employee id, with blank name parts trimmed away.
            if (e.ColumnIndex == colChangeBy.Index)
            {
                var employee = SearchEmployees.SelectFirst(
                    EmployeeId: SearchTracking.fkEmployeeId);
                string name = String.Format("{0} {1}",
                    employee.fContactFirstName, employee.fContactLastName).Trim();
                // Under the Simterm vendor system, employee id 1 is shown as "Manager" rather than
                // a name.
                if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Simterm)
                    e.Value = SearchTracking.fkEmployeeId == 1 ? "Manager" : name;
                else
                    e.Value = name;
            }
            if (e.ColumnIndex == colBegQOH.Index)
            {
                // Quantities are shown to two places, e.g. 3.456 as 3.46.
                e.Value = Math.Round(SearchTracking.fBeginQOH, 2);
            }
            if (e.ColumnIndex == colQOHChange.Index)
            {
                e.Value = Math.Round(SearchTracking.fChange, 2);
            }
            if (e.ColumnIndex == colEndQOH.Index)
            {
                e.Value = Math.Round(SearchTracking.fEndQOH, 2);
            }
            if (e.ColumnIndex == colTrackingDate.Index)
            {
                // DateFrom holds ticks, so it is rebuilt into a DateTime and shown in the current
                // culture's format.
                e.Value = new DateTime(SearchTracking.DateFrom).ToString();
            }
        }

        /// <summary>
        /// Runs the same query as InitializeData for the new start date and rebinds the grid,
        /// keeping newest rows first.
        /// </summary>
        private void uiTrackDateFrom_TextChanged(object sender, EventArgs e)
        {
            DateTime startDate = uiTrackDateFrom.DateValue;
            var item = InventoryItem;
            List<SearchInventoryTracking> dataItems = SearchInventoryTracking.Select(
                new SearchInventoryTracking.SelectParams
                {
                    fkInventoryItemId = item.InventoryItemId,
                    DateFrom = startDate.Ticks
                }
                );

            List<SearchInventoryTracking> trackingItems =
                dataItems.OrderByDescending(t => t.DateFrom).ToList();
            dgQOHTracking.DataSource = trackingItems;
        }
    }
}

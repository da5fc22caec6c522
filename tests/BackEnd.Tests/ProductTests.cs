/*
 * Exercises the inventory program's product list on a fresh database per test. Each test upgrades
 * the template into a new temp folder, seeds the first-run company and a login session, opens
 * frmProductMaintenance by reflection and calls its toolbar Click handlers directly. Modal dialogs
 * those handlers open are answered by Answer, which a WinForms timer runs inside the dialogs' own
 * message loops. Messages are recorded and given Yes; other dialogs get the one-shot action stored
 * under their type name in answers. The folder is deleted after the SQLite connections are closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryData;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The product list, driven through frmProductMaintenance's own toolbar handlers on a seeded
    /// inventory database; the dialogs they open are answered as a user would.
    /// </summary>
    [Collection("MixLogic start")]
    public class ProductTests
    {
        /// <summary>
        /// The template database in the test output folder; every test passes it to UpgradeAndInit
        /// along with its own folder.
        /// </summary>
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");
        /// <summary>
        /// The program's assembly, used to reach its internal forms and Session by name.
        /// </summary>
        static readonly Assembly App = typeof(InventoryManagement.Program).Assembly;
        /// <summary>
        /// Covers private and static members, for the forms' fields, their handlers and Session's
        /// properties.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // The next answer for each dialog type, and the texts of the messages shown.
        readonly Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Texts of every message form seen, appended by Answer; the barcode test clears the list
        /// before the check that reads it.
        /// </summary>
        readonly List<string> messages = new List<string>();

        [Fact]
        public void Product_is_added_found_stocked_repriced_and_deactivated_and_its_barcode_is_refused_for_another()
        {
            // A random folder name, so tests never share a database file.
            string folder = Path.Combine(Path.GetTempPath(), "products-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("ProductTests", Template, folder);
            // A WinForms timer ticks on this thread, also while a handler below waits in
            // ShowDialog, which is how modal dialogs get answered.
            Timer user = new Timer { Interval = 200 };
            user.Tick += Answer;
            try
            {
                // Started before Seed, because Seed's answered company prompt comes up during
                // InitializeDatabase.
                user.Start();
                Seed();

                // The true argument allows a non-public constructor.
                Form products = (Form)Activator.CreateInstance(App.GetType("InventoryManagement.frmProductMaintenance"), true);
                products.Show();
                // Lets the form's load and show handlers run before the toolbar is used.
                Application.DoEvents();

                // Add: part, brand, vendor, barcode, cost and price; then Save (through frmProgress).
                answers["frmAddEditProduct"] = f => FillProduct(f, "PX-100");
                // The handler shows frmAddEditProduct modally; Answer fills it and queues its
                // Save, and the call returns once the dialog closes.
                Click(products, "tsbAddNewProduct");
                Save(products);
                // Single also asserts that exactly one item has this barcode.
                Manager.SearchInventoryItems saved = Manager.SearchInventoryItems.Select(new Manager.SearchInventoryItems.SelectParams { fBarcode = "0123456789" }).Single();
                Assert.Equal("PX-100", saved.fPartNumber);
                Assert.Equal(12.5m, saved.fMyCost);
                Assert.Equal(20m, saved.fMyPrice);

                // Found by barcode and by wildcard in frmFindProduct.
                Assert.Equal(new[] { "PX-100" }, Find("0123456789"));
                // The trailing asterisk is the wildcard; only the one product matches.
                Assert.Equal(new[] { "PX-100" }, Find("PX*"));

                // QOH, min and max on the selected row.
                Select(products, saved.InventoryItemId);
                // Answers are used up when they run, so each dialog's answer is set just before
                // the click that opens it.
                answers["frmEnterQuantity"] = f => { Prop(f, "Quantity", 7m); f.DialogResult = DialogResult.OK; };
                Click(products, "tsbSetQuantityOnHand");
                answers["frmEnterQuantity"] = f => { Prop(f, "Quantity", 2m); f.DialogResult = DialogResult.OK; };
                Click(products, "tsbSetMinimumQuantity");
                answers["frmEnterQuantity"] = f => { Prop(f, "Quantity", 10m); f.DialogResult = DialogResult.OK; };
                Click(products, "tsbSetMaximumQuantity");
                // Price recalculated: a 50% markup on the item's own cost.
                Select(products, saved.InventoryItemId, "tpPricingInformation", "dgvProductPricing");
                // The markup applies to the item's cost of 12.5: 12.5 × 1.5 = 18.75, the price
                // asserted below.
                answers["frmEditCostPriceCalculation"] = f => { Prop(f, "fPriceCalculationMethod", "MUC0.5"); f.DialogResult = DialogResult.OK; };
                Click(products, "tsbChangePriceCalc");
                Save(products);
                Manager.tblInventoryItem item = Manager.tblInventoryItem.SelectOne(saved.InventoryItemId);
                // One array comparison covers quantity on hand, minimum, maximum and price, in
                // that order.
                Assert.Equal(new[] { 7m, 2m, 10m, 18.75m }, new[] { item.fQuantityOnHand, item.fMinimumQuantityReorderPoint, item.fMaximumQuantityOnHandAllowed, item.fMyPrice });

                // Deactivated.
                Select(products, saved.InventoryItemId);
                Click(products, "tsbDeactivateProduct");
                Save(products);
                // The status is read as the search view shows it.
                Assert.Equal("In Active", Manager.SearchInventoryItems.Select(new Manager.SearchInventoryItems.SelectParams { InventoryItemId = saved.InventoryItemId }).Single().fInventoryItemStatusDescription);

                // A second product with the same barcode is refused and the dialog cancelled.
                messages.Clear();
                // The first answer fills in PX-200 and installs a Cancel answer for the same
                // dialog; after the refusal message gets Yes, the dialog is still open, and the
                // next tick cancels it.
                answers["frmAddEditProduct"] = f => { FillProduct(f, "PX-200"); answers["frmAddEditProduct"] = g => g.DialogResult = DialogResult.Cancel; };
                Click(products, "tsbAddNewProduct");
                Assert.Contains(messages, m => m.Contains("This barcode is already used for part number: PX-100"));
                // The Cancel answer was used up, which shows the dialog stayed open after the
                // refusal and was then cancelled.
                Assert.False(answers.ContainsKey("frmAddEditProduct"));
                // The list's backing table did not gain the refused row either.
                Assert.DoesNotContain(((System.Data.DataTable)Field(products, "InventoryItems")).Rows.Cast<System.Data.DataRow>(), r => (string)r["fPartNumber"] == "PX-200");
                Assert.Single(Manager.SearchInventoryItems.Select(new Manager.SearchInventoryItems.SelectParams { fBarcode = "0123456789" }));
                products.Close();
            }
            finally
            {
                // The timer is disposed and the connections are closed before the folder is
                // deleted, since open database files could keep it from being removed.
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Deactivating_one_of_several_listed_products_takes_it_off_the_list_and_saves_it()
        {
            string folder = Path.Combine(Path.GetTempPath(), "products-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("ProductTests", Template, folder);
            Timer user = new Timer { Interval = 200 };
            user.Tick += Answer;
            try
            {
                user.Start();
                Seed();
                Form products = (Form)Activator.CreateInstance(App.GetType("InventoryManagement.frmProductMaintenance"), true);
                products.Show();
                Application.DoEvents();
                foreach (string part in new[] { "PX-301", "PX-302", "PX-303" })
                {
                    // Each barcode is 55500 plus the part's digits, so PX-302 gets 55500302, the
                    // barcode looked up below; each answer captures its own part.
                    answers["frmAddEditProduct"] = f => FillProduct(f, part, "55500" + part.Substring(3));
                    Click(products, "tsbAddNewProduct");
                }
                // One Save writes all three new products.
                Save(products);
                int? second = Manager.SearchInventoryItems.Select(new Manager.SearchInventoryItems.SelectParams { fBarcode = "55500302" }).Single().InventoryItemId;

                // The user selects the second product and deactivates it, then saves.
                Select(products, second);
                Click(products, "tsbDeactivateProduct");
                Save(products);

                Assert.Equal("In Active", Manager.SearchInventoryItems.Select(new Manager.SearchInventoryItems.SelectParams { InventoryItemId = second }).Single().fInventoryItemStatusDescription);
                DataGridView grid = (DataGridView)Field(products, "dgvInventory");
                // After the save, only the two products still active remain in the list, read
                // through the grid's bound rows and sorted.
                Assert.Equal(new[] { "PX-301", "PX-303" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)((System.Data.DataRowView)r.DataBoundItem)["fPartNumber"]).OrderBy(p => p));
                products.Close();
            }
            finally
            {
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Two_alternate_barcodes_added_to_a_product_are_both_saved()
        {
            string folder = Path.Combine(Path.GetTempPath(), "products-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("ProductTests", Template, folder);
            Timer user = new Timer { Interval = 200 };
            user.Tick += Answer;
            try
            {
                user.Start();
                Seed();
                Form products = (Form)Activator.CreateInstance(App.GetType("InventoryManagement.frmProductMaintenance"), true);
                products.Show();
                Application.DoEvents();
                answers["frmAddEditProduct"] = f => FillProduct(f, "PX-400");
                Click(products, "tsbAddNewProduct");
                Save(products);
                int? id = Manager.SearchInventoryItems.Select(new Manager.SearchInventoryItems.SelectParams { fBarcode = "0123456789" }).Single().InventoryItemId;

                // Edit: two alternate barcodes entered in the grid, then Save.
                Select(products, id);
                answers["frmAddEditProduct"] = f =>
                {
                    // The dialog's alternate barcode table, reached by its field; rows added to it
                    // stand for rows typed into its grid.
                    var barcodes = ((InventoryManagement.dsProductAlternateBarcode)Field(f, "ProductBarcodes")).ProductBarcode;
                    barcodes.AddProductBarcodeRow("7770001", "PX-400", "Primer", 6m, 0);
                    barcodes.AddProductBarcodeRow("7770002", "PX-400", "Primer", 12m, 0);
                    // Posted so the save runs from the dialog's own message loop after this answer
                    // returns.
                    f.BeginInvoke(new Action(((Button)Field(f, "btnSave")).PerformClick));
                };
                // No Save on the list follows: the barcodes are read from the table as soon as the
                // edit dialog has closed.
                Click(products, "tspEditProduct");

                // Sorted so the order the rows are stored in does not matter.
                Assert.Equal(new[] { "7770001", "7770002" }, Manager.tblProductAlternateBarcode.Select(new Manager.tblProductAlternateBarcode.SelectParams { fkInventoryItemId = id }).Select(b => b.fBarcode).OrderBy(b => b));
                products.Close();
            }
            finally
            {
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void A_new_QOH_keeps_the_stored_average_cost_and_saves_when_and_by_whom_it_changed()
        {
            string folder = Path.Combine(Path.GetTempPath(), "products-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("ProductTests", Template, folder);
            Timer user = new Timer { Interval = 200 };
            user.Tick += Answer;
            try
            {
                user.Start();
                Seed();
                Form products = (Form)Activator.CreateInstance(App.GetType("InventoryManagement.frmProductMaintenance"), true);
                products.Show();
                Application.DoEvents();
                answers["frmAddEditProduct"] = f => FillProduct(f, "PX-400");
                Click(products, "tsbAddNewProduct");
                Save(products);
                Manager.tblInventoryItem stored = Manager.tblInventoryItem.SelectOne(Manager.SearchInventoryItems.Select(new Manager.SearchInventoryItems.SelectParams { fBarcode = "0123456789" }).Single().InventoryItemId);
                // The average cost is set directly in the table and committed, so the test can
                // check that a later quantity change keeps it.
                stored.fAverageCost = 11.25m;
                stored.Commit();

                Select(products, stored.InventoryItemId);
                answers["frmEnterQuantity"] = f => { Prop(f, "Quantity", 7m); f.DialogResult = DialogResult.OK; };
                Click(products, "tsbSetQuantityOnHand");
                // Save writes the new quantity; the asserts then check that the average cost is
                // kept and the change is stamped.
                Save(products);

                Manager.tblInventoryItem item = Manager.tblInventoryItem.SelectOne(stored.InventoryItemId.Value);
                Assert.Equal(7m, item.fQuantityOnHand);
                Assert.Equal(11.25m, item.fAverageCost);
                Assert.NotNull(item.fDateModified);
                // Seed made the single employee the login employee, so that employee is recorded
                // as the modifier.
                Assert.Equal(Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams()).Single().EmployeeId, item.fModifiedById);
                products.Close();
            }
            finally
            {
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        // The first run's company prompt, then the login Program makes.
        void Seed()
        {
            // Set first, since InitializeDatabase brings up the company prompt; the Save is posted
            // so it runs after every field is filled.
            answers["frmCompanyInformation"] = f =>
            {
                Lbl(f, "uiCompanyName").TextValue = "Acme Paint";
                Lbl(f, "uiContactFirstName").TextValue = "Jane";
                Lbl(f, "uiContactLastName").TextValue = "Doe";
                Lbl(f, "uiAddressLine1").TextValue = "1 Main St";
                Lbl(f, "uiPostalCode").TextValue = "12345";
                Lbl(f, "uiState").TextValue = "OH";
                Lbl(f, "uiCity").TextValue = "Springfield";
                Lbl(f, "uiEmailAddress").TextValue = "jane@acme.example";
                ((TELDENO.ucDdl)Lbl(f, "uiCountry")).SelectedIndex = 0;
                f.BeginInvoke(new Action(((Button)Field(f, "btnSave")).PerformClick));
            };
            Type session = App.GetType("InventoryManagement.Session");
            // Cached session data from an earlier test is dropped before the database is
            // initialized.
            session.GetMethod("ClearCache").Invoke(null, null);
            // The asserts and lookups below need the single account and employee that
            // initialization leaves.
            Assert.True(InventoryManagement.Program.InitializeDatabase());
            // Single fails unless seeding left exactly one account, and its primary company id
            // must be set, since .Value is read.
            Manager.tblAccount account = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
            // Session's static properties are set by reflection to stand in for the login Program
            // makes.
            session.GetProperty("LoginAccount").SetValue(null, account);
            session.GetProperty("LoginCompany").SetValue(null, Manager.tblCompany.SelectOne(account.fkPrimaryCompanyId.Value));
            session.GetProperty("LoginEmployee").SetValue(null, Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams()).Single());
        }

        /// <summary>
        /// Every answer that adds a product goes through here; the barcode defaults to the one the
        /// tests look up.
        /// </summary>
        void FillProduct(Form f, string partNumber, string barcode = "0123456789")
        {
            ((DRANEBEX.LabelText)Field(f, "uiProduct_PartNumber")).TextValue = partNumber;
            Lbl(f, "uiProduct_Brand").TextValue = "Acme";
            Lbl(f, "uiProduct_Description").TextValue = "Primer";
            ((TELDENO.ucDdl)Lbl(f, "uiProduct_DefaultVendor")).SelectedItem = "Local";
            Lbl(f, "uiInventory_PurchaseUOM").TextValue = "Quart";
            Lbl(f, "uiPur_PurchaseUOM").TextValue = "Quart";
            Lbl(f, "uiSell_SellingUOM").TextValue = "Quart";
            Lbl(f, "uiInventory_Barcode").TextValue = barcode;
            Lbl(f, "uiPC_MyPurchaseCost").DecimalValue = 12.5m;
            Lbl(f, "uiPC_MyPurchasePrice").DecimalValue = 20m;
            // BeginInvoke queues the click, so btnSave's handler runs once Answer has returned,
            // inside the dialog's loop.
            f.BeginInvoke(new Action(((Button)Field(f, "btnSave")).PerformClick));
        }

        // Save with Yes to the question; frmProgress runs DoSave; OK to the result.
        void Save(Form products)
        {
            // Answer gives Yes to every message, which covers both the question and the result
            // message that Save brings up.
            Click(products, "TheSaveOrSelectButton");
        }

        string[] Find(string text)
        {
            Form find = (Form)Activator.CreateInstance(App.GetType("InventoryManagement.frmFindProduct"), true);
            find.Show();
            Application.DoEvents();
            Lbl(find, "uiSearchText").TextValue = text;
            // Search is called directly instead of through a button, and its results are then read
            // from the grid's data source.
            find.GetType().GetMethod("Search", Any).Invoke(find, null);
            // The data source must be an enumerable of SearchProductWildCard, or the cast throws.
            IEnumerable<Manager.SearchProductWildCard> found = (IEnumerable<Manager.SearchProductWildCard>)((DataGridView)Field(find, "dgvSearchProducts")).DataSource;
            string[] parts = found.Select(p => p.fPartNumber).ToArray();
            find.Close();
            return parts;
        }

        /// <summary>
        /// Defaults to the inventory tab and grid; the pricing step passes its own tab and grid.
        /// </summary>
        static void Select(Form products, int? inventoryItemId, string tab = "tpInventory", string gridName = "dgvInventory")
        {
            ((TabControl)Field(products, "tc")).SelectedTab = (TabPage)Field(products, tab);
            // The tab is switched and its events pumped before its grid is read.
            Application.DoEvents();
            DataGridView grid = (DataGridView)Field(products, gridName);
            // Exactly one row must be bound to this item id.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((System.Data.DataRowView)r.DataBoundItem)["InventoryItemId"] == inventoryItemId);
            grid.ClearSelection();
            // The current cell has to be a visible cell, so the first visible one in the row is
            // used.
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // The row is also marked selected, for handlers that read the selected rows.
            row.Selected = true;
        }

        void Answer(object sender, EventArgs e)
        {
            // Only visible forms count.
            List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            // Messages first; a dialog is answered only once no message stands over it.
            List<Form> shown = open.Where(f => f is DRANEBEX.MessageForm).ToList();
            foreach (Form f in shown)
            {
                // The text of the message form and all its controls, joined with spaces, so a
                // Contains check finds the message wherever on the form it is shown.
                messages.Add(string.Join(" ", All(f).Select(c => c.Text)));
                // Setting DialogResult closes a modal form; every message gets Yes, questions and
                // notices alike.
                f.DialogResult = DialogResult.Yes;
            }
            // Dialogs beneath a message wait for a later tick.
            if (shown.Count > 0)
                return;
            foreach (Form f in open.Where(f => f.Modal))
            {
                Action<Form> answer;
                if (answers.TryGetValue(f.GetType().Name, out answer))
                {
                    // Removed before it runs, so each answer is used once and an answer may
                    // install the next one for the same dialog type.
                    answers.Remove(f.GetType().Name);
                    answer(f);
                }
            }
        }

        static IEnumerable<Control> All(Control c)
        {
            // Pre-order: the control itself, then each child's subtree.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        static void Click(Form form, string name)
        {
            // A missing field, or one that is not a ToolStripItem, gives null and passes the
            // visibility check.
            ToolStripItem button = form.GetType().GetField(name, Any).GetValue(form) as ToolStripItem;
            Assert.True(button == null || button.Visible, name + " is not shown");
            // The handler is called directly with a null sender, so only visibility is checked,
            // not whether the button is enabled.
            form.GetType().GetMethod(name + "_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            // Pumps messages so work the handler queued runs before the test goes on.
            Application.DoEvents();
        }

        static void Prop(object o, string name, object value)
        {
            // Sets whichever of a property or a field has this name; if neither exists, nothing
            // happens.
            o.GetType().GetProperty(name, Any)?.SetValue(o, value);
            o.GetType().GetField(name, Any)?.SetValue(o, value);
        }

        static object Field(object o, string name)
        {
            // Throws if the object has no field of that name.
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        static TELDENO.ucLbl Lbl(Form form, string name)
        {
            return (TELDENO.ucLbl)Field(form, name);
        }
    }
}

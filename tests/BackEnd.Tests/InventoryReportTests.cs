/*
 * Runs InventoryManagement's inventory and invoice reports against a temporary database holding
 * two stocked products, then checks the text rows and the PDF that the report viewer produces.
 * TwoProducts builds that database in a fresh temp folder, answers the first-run company prompt,
 * sets the session login by reflection and commits a brand, a category and two inventory items.
 * Done must run in each test's finally so the folder is removed. Run shows a criteria screen
 * modally and lets a 200 ms Windows Forms timer press its button once, answer message boxes and
 * pass every other visible form to a callback until it accepts one. The invoice test also commits
 * a job with two line items before asking for the report.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using InventoryData;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// InventoryManagement's reports on a first-run database with two products: the criteria
    /// screens are submitted as a user would, and the rows the report viewer laid out are read back.
    /// </summary>
    [Collection("MixLogic start")]
    public class InventoryReportTests
    {
        /// <summary>
        /// Passed to UpgradeAndInit as the starting database, so each test works in its own
        /// temporary folder and no data is shared between tests.
        /// </summary>
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");

        [Fact]
        public void Inventory_report_lists_both_products_with_their_value_and_renders_a_PDF()
        {
            // The products are 3 at cost 10 and 2 at cost 4, so their values are 30 and 8 and the
            // total is 38; the items themselves are not needed here and are discarded.
            string folder = TwoProducts(out _, out _);
            try
            {
                // Both are filled by the callback, which runs on the UI thread inside Run; if the
                // report form never shows, they stay null and the assertions below fail.
                string[] lines = null;
                byte[] pdf = null;
                // The callback ignores every form except the inventory report by returning false,
                // so the timer keeps looking on later ticks.
                Run(new InventoryManagement.Reports.frmCountSheetReportCriteria(false, false), "btnSubmit", f =>
                {
                    if (f.GetType().Name != "frmInventoryReport") return false;
                    var viewer = ((InventoryManagement.InventoryReports.frmInventoryReport)f).ReportViewer;
                    // The rows are read from the one TextBox inside the viewer; Single fails the
                    // test if there is none or more than one.
                    lines = viewer.Controls.OfType<TextBox>().Single().Lines;
                    // Renders the same local report to PDF bytes, whose header is checked below.
                    pdf = viewer.LocalReport.Render("PDF");
                    return true;
                });

                // The "30" is the line value 3 × 10 for the clear coat.
                Assert.Contains(lines, l => l.StartsWith("Acme") && l.Contains("CC-100") && l.Contains("Clear coat") && l.Contains("30"));
                Assert.Contains(lines, l => l.StartsWith("Acme") && l.Contains("HD-200") && l.Contains("Hardener") && l.Contains("8"));
                // The last space-separated token of the Total row is parsed as a decimal: 30 + 8 =
                // 38.
                Assert.Contains(lines, l => l.StartsWith("Total") && decimal.Parse(l.Split(' ').Last()) == 38m);
                // A PDF file begins with the ASCII bytes "%PDF".
                Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            }
            finally { Done(folder); }
        }

        [Fact]
        public void Job_invoice_shows_the_jobs_lines_and_their_total()
        {
            // Kept so the job's line items can point at the two inventory items by their ids.
            Manager.tblInventoryItem clear, hardener;
            string folder = TwoProducts(out clear, out hardener);
            try
            {
                // TwoProducts leaves one employee in the database, so Single fails the test if the
                // setup changes that.
                Manager.tblEmployee employee = Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams()).Single();
                // The first job status in the table is used, whichever it is; the creation date is
                // stored as ticks.
                Manager.tblJob job = new Manager.tblJob
                {
                    fkCompanyId = employee.fkCompanyId, fkEmployeeId = (int)employee.EmployeeId,
                    fkJobStatusId = Manager.tblJobStatus.Select(new Manager.tblJobStatus.SelectParams())[0].JobStatusId.Value,
                    fJobNumber = "RO-7", fJobDescription = "Door", fDateCreated = DateTime.Now.Ticks,
                };
                job.Commit();
                int sequence = 0;
                // Each tuple is (item, quantity, price each): 2 × 12.5 = 25 and 1 × 4 = 4, so the
                // invoice total is 29.
                foreach (var line in new[] { Tuple.Create(clear, 2m, 12.5m), Tuple.Create(hardener, 1m, 4m) })
                    new Manager.tblJobLineItem
                    {
                        fkJobId = (int)job.JobId, fkEmployeeId = (int)employee.EmployeeId, fkInventoryItemId = (int)line.Item1.InventoryItemId,
                        fQuantity = line.Item2, fPriceEach = line.Item3, fCostEach = 1m, fDateTimeStamp = DateTime.Now.Ticks, fSequence = ++sequence,
                    }.Commit();

                string[] lines = null;
                var criteria = new InventoryManagement.Reports.frmInvoiceReportCriteria();
                Run(criteria, "btnSubmit", f =>
                {
                    // The invoice appears in a frmReportViewer, whose ReportViewer is looked up
                    // among the form's direct controls.
                    if (f.GetType().Name != "frmReportViewer") return false;
                    lines = f.Controls.OfType<Microsoft.Reporting.WinForms.ReportViewer>().Single().Controls.OfType<TextBox>().Single().Lines;
                    return true;
                });

                // 25 is the clear coat line, 2 × 12.5.
                Assert.Contains(lines, l => l.Contains("RO-7") && l.Contains("CC-100") && l.Contains("25"));
                Assert.Contains(lines, l => l.Contains("RO-7") && l.Contains("HD-200"));
                // The Total row must add up to 25 + 4 = 29.
                Assert.Contains(lines, l => l.StartsWith("Total") && decimal.Parse(l.Split(' ').Last()) == 29m);
            }
            finally { Done(folder); }
        }

        /// <summary>
        /// Shows the screen, clicks its button once shown, and closes every form once
        /// <paramref name="read"/> has read the one it waits for.
        /// </summary>
        static void Run(Form screen, string button, Func<Form, bool> read)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while ShowDialog's
            // message loop runs and during the DoEvents loop below.
            Timer user = new Timer { Interval = 200 };
            // clicked makes sure the button is pressed once; done stops any further reading after
            // the callback has accepted a form.
            bool clicked = false, done = false;
            user.Tick += (s, e) =>
            {
                // The list is copied because answering or closing forms changes OpenForms while it
                // is being looped over.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Any message box is answered OK so that a prompt raised by the click does not
                    // hold up the flow.
                    if (f is DRANEBEX.MessageForm)
                        f.DialogResult = DialogResult.OK;
                    else if (f == screen && f.Visible && !clicked)
                    {
                        clicked = true;
                        // GetField without FlattenHierarchy finds only fields declared on the
                        // screen's concrete type, so the button must be declared there.
                        Button b = (Button)f.GetType().GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        // BeginInvoke runs the click after this tick returns, not nested inside
                        // the timer handler.
                        f.BeginInvoke(new Action(b.PerformClick));
                    }
                    else if (f != screen && f.Visible && !done && read(f))
                    {
                        done = true;
                        f.Close();
                        // Closing the screen ends its ShowDialog if it is still open.
                        screen.Close();
                    }
                }
            };
            user.Start();
            try
            {
                // Blocks until the criteria dialog closes.
                screen.ShowDialog();
                // Under Mono the criteria dialog ends with its Submit button even when the click
                // shows the report modeless, so the viewer is waited for here.
                for (DateTime end = DateTime.Now.AddSeconds(20); !done && DateTime.Now < end; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
            }
            finally { user.Dispose(); }
        }

        /// <summary>
        /// The returned folder holds the test's database and must be passed to Done; the out
        /// parameters are the two committed inventory items.
        /// </summary>
        static string TwoProducts(out Manager.tblInventoryItem clear, out Manager.tblInventoryItem hardener)
        {
            // The random name keeps each test's folder separate.
            string folder = Path.Combine(Path.GetTempPath(), "inventory-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryReportTests", Template, folder);
            // Answers the first-run prompts that InitializeDatabase raises; it is disposed as soon
            // as that call returns.
            Timer user = new Timer { Interval = 200 };
            bool saved = false;
            user.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes raised during initialization are answered Yes.
                    if (f is DRANEBEX.MessageForm)
                        f.DialogResult = DialogResult.Yes;
                    else if (f.GetType().Name == "frmCompanyInformation" && !saved && f.Visible)
                    {
                        saved = true;
                        // Each of these fields gets "A1", the email gets an address-shaped value
                        // and the country gets the first list entry before Save is pressed.
                        foreach (var field in new[] { "uiCompanyName", "uiContactFirstName", "uiContactLastName", "uiAddressLine1", "uiPostalCode", "uiState", "uiCity" })
                            ((TELDENO.ucLbl)f.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).TextValue = "A1";
                        ((TELDENO.ucLbl)f.GetType().GetField("uiEmailAddress", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).TextValue = "a@b.example";
                        ((TELDENO.ucDdl)f.GetType().GetField("uiCountry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).SelectedIndex = 0;
                        Button save = (Button)f.GetType().GetField("btnSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        f.BeginInvoke(new Action(save.PerformClick));
                    }
                }
            };
            user.Start();
            // InitializeDatabase returns only after the company prompt has been handled, and it
            // must report success.
            try { Assert.True(InventoryManagement.Program.InitializeDatabase()); }
            finally { user.Dispose(); }

            // A first-run database holds exactly one account; its primary company becomes the
            // login company.
            Manager.tblAccount admin = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
            Manager.tblCompany company = Manager.tblCompany.SelectOne(admin.fkPrimaryCompanyId.Value);
            // Who is logged in, as Program.Main sets it: the first account, its company and its one employee.
            Login("LoginAccount", admin);
            Login("LoginCompany", company);
            Login("LoginEmployee", Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams { fkCompanyId = company.CompanyId }).Single());
            // The company's first selected vendor becomes the default vendor of both items.
            Manager.tblCompanySelectedVendors selected = Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: company.CompanyId);
            Manager.tblBrand brand = new Manager.tblBrand((int)admin.AccountId, "Acme");
            brand.Commit();
            Manager.tblProductCategory category = new Manager.tblProductCategory((int)admin.AccountId, "Clear");
            category.Commit();
            // Each call commits a new product under the shared brand and category, then an
            // inventory item for it in "Active" status, using the given quantity on hand and cost.
            Func<string, string, string, decimal, decimal, Manager.tblInventoryItem> item = (part, barcode, name, qoh, cost) =>
            {
                Manager.tblProduct product = new Manager.tblProduct((int)admin.AccountId, (int)brand.BrandId, (int)category.ProductCategoryId, part, barcode, name);
                product.Commit();
                Manager.tblInventoryItem i = new Manager.tblInventoryItem
                {
                    fkCompany = company, fkProduct = product, fkDefaultVendorId = selected.fkVendorId,
                    fkInventoryItemStatus = Manager.tblInventoryItemStatus.Select(new Manager.tblInventoryItemStatus.SelectParams { fInventoryItemStatusDescription = "Active" })[0],
                    fQuantityOnHand = qoh, fMyCost = cost, fPurchaseUnitOfMeasure = "1 Liter", fSellUnitOfMeasure = "Liter",
                    fNumberOfSellUnitsPerPurchaseUnit = 1m, fMinimumPurchaseQuantity = 1m, fMinimumSellQuantity = 1m,
                };
                i.Commit();
                return i;
            };
            // 3 × 10 = 30 and 2 × 4 = 8, the values the inventory test expects.
            clear = item("CC-100", "0123456789", "Clear coat", 3m, 10m);
            hardener = item("HD-200", "0123456790", "Hardener", 2m, 4m);
            return folder;
        }

        static void Login(string property, object value)
        {
            // Session is looked up by name in the InventoryManagement assembly; its properties are
            // static, so the target passed is null.
            typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.Session").GetProperty(property).SetValue(null, value);
        }

        static void Done(string folder)
        {
            // Connections are closed first so the database files are no longer held open when the
            // folder is deleted.
            SQLiteServerLayer.CloseConnections();
            Directory.Delete(folder, true);
        }
    }
}

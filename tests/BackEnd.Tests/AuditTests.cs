/*
 * Drives InventoryManagement's audit form end to end against a throwaway copy of the SL.db
 * template. RunOnSeededDatabase builds the database in a random temp folder and seeds it through
 * Program.InitializeDatabase, while a background timer plays the user answering its dialogs. It
 * then logs in through the internal Session type, adds two inventory items and hands them to the
 * test body, and tears everything down afterwards. The test bodies open frmAudit, call its private
 * handlers by name through Click, and re-read the stored audit with Reload after each step.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryData;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// InventoryManagement's audits on a freshly seeded inventory database: frmAudit counts two
    /// products (one scanned, one through a barcode text file), saves, submits, posts and
    /// unposts, through the form's own handlers.
    /// </summary>
    [Collection("MixLogic start")]
    public class AuditTests
    {
        /// <summary>
        /// Template database shipped beside the test binaries; each run upgrades it into its own
        /// random folder, so no two runs share data.
        /// </summary>
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");
        /// <summary>
        /// Reflection flags that reach private as well as public instance members, used for the
        /// form's event handlers and private fields such as btnSave and dtAuditLines.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// A fresh database seeded by Program.InitializeDatabase (the company prompt answered as a
        /// user would), logged in as its manager, with two products on hand (5 and 3 at cost 2).
        /// A timer answers every message box Yes/OK while the test runs.
        /// </summary>
        static void RunOnSeededDatabase(Action<Manager.tblInventoryItem, Manager.tblInventoryItem> test)
        {
            // A random folder per run keeps runs apart; the finally block deletes it with
            // everything in it.
            string folder = Path.Combine(Path.GetTempPath(), "audit-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("AuditTests", Template, folder);
            // InitializeDatabase shows modal dialogs that would block the test thread, so this
            // step runs every 300 ms on the UI thread (see OnScreen) and answers them.
            System.Threading.Timer user = OnScreen(() =>
            {
                // Any message box (company confirmation, "inventory updated") is answered Yes/OK.
                foreach (DRANEBEX.MessageForm m in Application.OpenForms.OfType<DRANEBEX.MessageForm>().ToList())
                    m.DialogResult = DialogResult.Yes;
                // A null Tag picks only a company form not yet filled; setting Tag next stops
                // later ticks from filling and clicking it again while it is still closing.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "frmCompanyInformation" && x.Visible && x.Tag == null);
                if (f == null) return;
                f.Tag = "saved";
                Field(f, "uiCompanyName").TextValue = "Acme Paint";
                Field(f, "uiContactFirstName").TextValue = "Jane";
                Field(f, "uiContactLastName").TextValue = "Doe";
                Field(f, "uiAddressLine1").TextValue = "1 Main St";
                Field(f, "uiPostalCode").TextValue = "12345";
                Field(f, "uiState").TextValue = "OH";
                Field(f, "uiCity").TextValue = "Springfield";
                Field(f, "uiEmailAddress").TextValue = "jane@acme.example";
                ((TELDENO.ucDdl)Field(f, "uiCountry")).SelectedIndex = 0;
                // The click is queued rather than run here: if it opened a modal message box
                // inside the step, the busy flag in OnScreen would never reset and no later tick
                // could answer that box.
                Button save = (Button)f.GetType().GetField("btnSave", Any).GetValue(f);
                f.BeginInvoke(new Action(save.PerformClick));
            });
            try
            {
                // The seeded database must hold exactly one account and one employee; Single
                // throws on none or on several.
                Assert.True(InventoryManagement.Program.InitializeDatabase());
                Manager.tblAccount account = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
                Manager.tblEmployee employee = Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams()).Single();
                // Session is not public, so it is reached by name; its cache is cleared before the
                // new account and employee are set as the logged-in user.
                Type session = typeof(InventoryManagement.frmBase).Assembly.GetType("InventoryManagement.Session");
                session.GetMethod("ClearCache").Invoke(null, null);
                session.GetProperty("LoginAccount").SetValue(null, account);
                session.GetProperty("LoginEmployee").SetValue(null, employee);

                // First item: part P-1, barcode 111, 5 on hand; second: P-2, barcode 222, 3 on
                // hand; both cost 2 (see NewItem).
                test(NewItem(account, employee.fkCompanyId, "P-1", "111", 5), NewItem(account, employee.fkCompanyId, "P-2", "222", 3));
            }
            finally
            {
                // The timer stops first so no step runs during teardown, and connections close
                // before the folder is removed so no open handle holds the database files.
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void An_audit_counts_by_scan_and_barcode_file_then_posts_and_unposts_the_quantities()
        {
            // Random folder for the barcode import file, removed in the inner finally.
            string scans = Path.Combine(Path.GetTempPath(), "scans-" + Path.GetRandomFileName());
            // The barcode setting is process-wide, so its old value is kept and restored after the
            // test.
            string oldFolder = ConfigurationSettings.BarcodeScanner.BarcodeImportFileFolder;
            RunOnSeededDatabase((first, second) =>
            {
              try
              {
                // The barcode file holds the second product's barcode twice. The program looks for
                // "<drive><folder>\BARCODES.TXT"; with MONO_IOMAP the backslash is a folder separator.
                ConfigurationSettings.BarcodeScanner.BarcodeImportFileFolder = scans.TrimStart('/');
                Directory.CreateDirectory(scans);
                // The same file is written both inside the folder and as a single name ending in a
                // backslash and the file name, so the program finds it however the backslash is
                // resolved; the second copy is deleted in the finally block.
                File.WriteAllText(Path.Combine(scans, ConfigurationSettings.BarcodeScanner.BarcodeImportFileName), "222\n222\n");
                File.WriteAllText(scans + "\\" + ConfigurationSettings.BarcodeScanner.BarcodeImportFileName, "222\n222\n");

                // A new audit (no brand or vendor filter): one scan of the first product, then the file.
                InventoryManagement.frmAudit audit = Open(null);
                // One scan of barcode 111 counts the first product as 1.
                audit.ScanDataReceived("111");
                // The import reads barcode 222 twice, counting the second product as 2.
                Click(audit, "tsbImportViaBarcodeFile_Click");
                // Saving must create exactly one audit row, which starts as a draft.
                Click(audit, "btnSave_Click");
                Manager.SearchAudits saved = Manager.SearchAudits.Select(new Manager.SearchAudits.SelectParams()).Single();
                Assert.Equal(InventoryManagement.GlobalStrings.AuditStatus_Draft, saved.fAuditStatusDescription);

                // Submit and post each run on a freshly opened form of the stored audit, so each
                // handler starts from the status the previous step saved.
                Click(Open(saved), "tsbSubmit_Click");
                Click(Open(Reload(saved)), "tsbPost_Click");

                Assert.Equal(InventoryManagement.GlobalStrings.AuditStatus_Posted, Reload(saved).fAuditStatusDescription);
                // Posting sets on-hand to the counted quantities: 5 becomes 1 and 3 becomes 2.
                Assert.Equal(1m, Manager.tblInventoryItem.SelectOne(first.InventoryItemId.Value).fQuantityOnHand);
                Assert.Equal(2m, Manager.tblInventoryItem.SelectOne(second.InventoryItemId.Value).fQuantityOnHand);
                // Variance: (1-5)*2 + (2-3)*2 = -10, shown on the posted audit's lines.
                InventoryManagement.frmAudit posted = Open(Reload(saved));
                var lines = (InventoryManagement.dsInventoryAudit.AuditLineItemsDataTable)typeof(InventoryManagement.frmAudit).GetField("dtAuditLines", Any).GetValue(posted);
                // Line variance is counted minus on hand: P-1 gives 1-5 = -4 and P-2 gives 2-3 =
                // -1, sorted by part number.
                Assert.Equal(new[] { -4m, -1m }, lines.OrderBy(l => l.fPartNumber).Select(l => l.fVarianceCount));
                Assert.Equal(-10m, Reload(saved).fTotalVariance);
                // Every tracking row written by posting carries the audit's transaction number,
                // and no other number appears.
                Assert.Equal(new[] { "Audit: " + saved.AuditId }, Tracking().Distinct());

                // Unposting returns the audit to draft and restores the quantities on hand to 5
                // and 3.
                Click(posted, "tsbUnPost_Click");

                Assert.Equal(InventoryManagement.GlobalStrings.AuditStatus_Draft, Reload(saved).fAuditStatusDescription);
                Assert.Equal(5m, Manager.tblInventoryItem.SelectOne(first.InventoryItemId.Value).fQuantityOnHand);
                Assert.Equal(3m, Manager.tblInventoryItem.SelectOne(second.InventoryItemId.Value).fQuantityOnHand);
                // Unposting adds one "-UP" tracking row per product, two in all.
                Assert.Equal(2, Tracking().Count(t => t == "Audit: " + saved.AuditId + "-UP"));
              }
              finally
              {
                ConfigurationSettings.BarcodeScanner.BarcodeImportFileFolder = oldFolder;
                if (Directory.Exists(scans)) Directory.Delete(scans, true);
                // Removes the backslash-named copy, which lives outside the scans folder.
                File.Delete(scans + "\\" + ConfigurationSettings.BarcodeScanner.BarcodeImportFileName);
              }
            });
        }

        /// <summary>
        /// A brand audit for "Acme" lists both items because NewItem gives them the same brand.
        /// </summary>
        [Fact]
        public void An_audit_with_uncounted_lines_is_not_submitted()
        {
            RunOnSeededDatabase((first, second) =>
            {
                // A brand audit lists both products uncounted; only the first gets a count.
                InventoryManagement.frmAudit audit = new InventoryManagement.frmAudit(null, new System.Collections.Generic.List<string> { "Acme" }, new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string> { "pos", "neg", "0" });
                audit.Show();
                Application.DoEvents();
                audit.ScanDataReceived("111");

                // Submitting with the second line still uncounted is refused.
                Click(audit, "tsbSubmit_Click");

                // No audit row was written by the refused submit.
                Assert.Empty(Manager.SearchAudits.Select(new Manager.SearchAudits.SelectParams()));
                // The form stays open after the refusal.
                Assert.False(audit.IsDisposed);
                audit.Dispose();
            });
        }

        [Fact]
        public void A_draft_saved_while_a_filter_shows_one_line_keeps_the_totals_of_all_its_lines()
        {
            RunOnSeededDatabase((first, second) =>
            {
                // A brand audit: the first product counted 1 (on hand 5, cost 2), then only the uncounted line shown, and saved.
                InventoryManagement.frmAudit audit = new InventoryManagement.frmAudit(null, new System.Collections.Generic.List<string> { "Acme" }, new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string> { "pos", "neg", "0" });
                audit.Show();
                Application.DoEvents();
                audit.ScanDataReceived("111");
                ((TELDENO.ucDdl)audit.GetType().GetField("uiQOH", Any).GetValue(audit)).SelectedIndex = 3;
                Click(audit, "btnSearch_Click");
                Click(audit, "btnSave_Click");
                Manager.SearchAudits saved = Manager.SearchAudits.Select(new Manager.SearchAudits.SelectParams()).Single();
                // Totals are valued at cost and cover both lines even though only one is shown:
                // old on hand (5+3)*2 = 16 and variance (1-5)*2 = -8, with the uncounted line
                // adding nothing.
                Assert.Equal(16m, saved.fTotalOldQOH);
                Assert.Equal(-8m, saved.fTotalVariance);
            });
        }

        /// <summary>
        /// Creates a product and an active inventory item for the logged-in company, with cost 2,
        /// unit EA and one sell unit per purchase unit; Commit writes each row, and the ids it
        /// yields feed the next row.
        /// </summary>
        static Manager.tblInventoryItem NewItem(Manager.tblAccount account, int companyId, string part, string barcode, decimal qoh)
        {
            // The first existing brand is reused, or an "Acme" brand is created, so both items end
            // up under one brand; each call adds a new category.
            Manager.tblBrand brand = Manager.tblBrand.Select(new Manager.tblBrand.SelectParams()).FirstOrDefault();
            if (brand == null) { brand = new Manager.tblBrand(account.AccountId.Value, "Acme"); brand.Commit(); }
            Manager.tblProductCategory category = new Manager.tblProductCategory(account.AccountId.Value, "Paint");
            category.Commit();
            Manager.tblProduct product = new Manager.tblProduct(account.AccountId.Value, brand.BrandId.Value, category.ProductCategoryId.Value, part, barcode, part + " paint");
            product.Commit();
            // First throws if the seeded database has no "Active" item status.
            Manager.tblInventoryItemStatus active = Manager.tblInventoryItemStatus.Select(new Manager.tblInventoryItemStatus.SelectParams { fInventoryItemStatusDescription = "Active" }).First();
            Manager.tblInventoryItem item = new Manager.tblInventoryItem(companyId, product.ProductId.Value, null, active.InventoryItemStatusId.Value, fMyCost: 2, fQuantityOnHand: qoh, fBarcode: barcode, fPurchaseUnitOfMeasure: "EA", fNumberOfSellUnitsPerPurchaseUnit: 1);
            item.Commit();
            return item;
        }

        /// <summary>
        /// A null audit opens a new audit with all three filter lists empty; otherwise the stored
        /// audit is opened. Showing the form and pumping events lets its load code run before the
        /// test drives it.
        /// </summary>
        static InventoryManagement.frmAudit Open(Manager.SearchAudits audit)
        {
            var form = audit == null
                ? new InventoryManagement.frmAudit(null, new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<string>())
                : new InventoryManagement.frmAudit(audit);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Calls a private handler by its method name with a null sender, then pumps events so work
        /// queued by the handler runs; a wrong name makes GetMethod return null, and Invoke then
        /// throws.
        /// </summary>
        static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Re-reads the audit row by id so assertions see what later handlers stored; indexing
        /// throws if the row is gone.
        /// </summary>
        static Manager.SearchAudits Reload(Manager.SearchAudits audit)
        {
            return Manager.SearchAudits.Select(new Manager.SearchAudits.SelectParams { AuditId = audit.AuditId })[0];
        }

        /// <summary>
        /// Transaction numbers of every inventory tracking row, duplicates included.
        /// </summary>
        static System.Collections.Generic.List<string> Tracking()
        {
            return Manager.tblInventoryTracking.Select(new Manager.tblInventoryTracking.SelectParams()).Select(t => t.fTransactionNumber).ToList();
        }

        /// <summary>
        /// The timer starts after 300 ms and ticks every 300 ms on a pool thread, targeting the
        /// last visible form with a handle. Interlocked.Exchange sets busy to 1 and lets a tick
        /// queue the step only if it was 0; the flag is reset once the step finishes on the UI
        /// thread.
        /// </summary>
        static System.Threading.Timer OnScreen(Action step)
        {
            int busy = 0;
            return new System.Threading.Timer(state =>
            {
                try
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.IsHandleCreated);
                    if (form == null || System.Threading.Interlocked.Exchange(ref busy, 1) == 1) return;
                    form.BeginInvoke(new Action(() => { try { step(); } finally { busy = 0; } }));
                }
                catch (InvalidOperationException)
                {
                    busy = 0;
                }
            }, null, 300, 300);
        }

        /// <summary>
        /// Reads a private field of the form as a ucLbl so its TextValue can be set.
        /// </summary>
        static TELDENO.ucLbl Field(Form form, string name)
        {
            return (TELDENO.ucLbl)form.GetType().GetField(name, Any).GetValue(form);
        }
    }
}

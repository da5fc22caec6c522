/*
 * Drives InventoryManagement's job, QOH tracking, job list and company forms on a fresh database,
 * calling private handlers and reading private fields through reflection. Seed copies a template
 * database into a folder, runs Program.InitializeDatabase while Answer's timer fills in the
 * company prompt, and logs in the company's only employee. Item adds a brand, category, product
 * and inventory item under that company. Each test seeds a database, starts Answer so message
 * forms are answered Yes, builds its items and acts through the forms. It then disposes the timer,
 * asserts, and calls End in its finally block to dispose every form, close both database layers
 * and delete the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventoryData;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// InventoryManagement's job, QOH tracking and company screens, driven through their own
    /// handlers on a database seeded by Program.InitializeDatabase.
    /// </summary>
    [Collection("MixLogic start")]
    public class InventoryJobTests
    {
        /// <summary>
        /// The template database next to the test binaries; UpgradeAndInit builds each seeded
        /// folder from it.
        /// </summary>
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");

        /// <summary>
        /// Saves a job with two lines and checks both QOH drops. It then checks the saved job in
        /// the job list and in QOH Tracking's history, filtered by date.
        /// </summary>
        [Fact]
        public void A_job_with_two_lines_lowers_both_QOH_and_tracking_shows_the_change_from_a_date()
        {
            string folder = Seed();
            try
            {
                // Started before any form opens, so message forms raised while saving are
                // answered.
                Timer user = Answer();
                Manager.tblInventoryItem toner = Item("T100", 10m), clear = Item("C200", 8m);
                InventoryManagement.frmJob job = new InventoryManagement.frmJob();
                job.Show();
                Application.DoEvents();
                // Quantities 2 and 3 give 10 − 2 = 8 for the toner and 8 − 3 = 5 for the clear
                // coat, as asserted below.
                job.AddLineItem(2m, (int)toner.InventoryItemId);
                job.AddLineItem(3m, (int)clear.InventoryItemId);
                Field<TELDENO.ucLbl>(job, "uiDescription").TextValue = "Door panel";
                // The private handler is called with a null sender, as Invoke does for every
                // handler.
                Invoke(job, "btnSave_Click");
                // Disposed before the assertions, so the timer stops answering messages.
                user.Dispose();

                Assert.Equal(8m, Manager.tblInventoryItem.SelectOne((int)toner.InventoryItemId).fQuantityOnHand);
                Assert.Equal(5m, Manager.tblInventoryItem.SelectOne((int)clear.InventoryItemId).fQuantityOnHand);
                // Single requires exactly one saved job.
                Manager.tblJob saved = Manager.tblJob.Select(new Manager.tblJob.SelectParams()).Single();
                Assert.Equal("Door panel", saved.fJobDescription);
                string users = Path.Combine(folder, "MXUserDataV12.db");
                // A user database is copied into the seeded folder and set up before the job list
                // opens, so End's delete removes it with the rest.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), users);
                UserData.SQLiteServerLayer.SetupHandlers(users);
                Form select = (Form)Activator.CreateInstance(typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.frmSelectJob"));
                // Column 6 of the only row must hold the job description.
                DataGridViewRow listed = Assert.Single(Field<DataGridView>(select, "dgvJobList").Rows.Cast<DataGridViewRow>());
                Assert.Equal("Door panel", listed.Cells[6].Value);
                select.Dispose();

                // The hub's QOH Tracking: a search that finds nothing ("Products Not Found"), then
                // Search, the toner's row, View Selected.
                Type qoh = typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.frmQOHTracking");
                // A new hub, separate from the job form above; End disposes it with every other
                // open form.
                var hub = new InventoryManagement.frmMain();
                hub.Show();
                // The first step searches "ZZ*", which finds nothing; the next step closes the
                // "Products Not Found" message.
                ColorSearchTests.Drive(() => InventoryHubTests.Click(hub, "QOH Tracking"),
                    Tuple.Create(qoh, (Action<DRANEBEX.BaseScreen>)(s => { Field<TELDENO.ucLbl>(s, "uiSearchText").TextValue = "ZZ*"; Invoke(s, "btnSearch_Click"); })),
                    ColorSearchTests.On<DRANEBEX.MessageForm>(s => s.Close()),
                    Tuple.Create(qoh, (Action<DRANEBEX.BaseScreen>)(s =>
                    {
                        // An empty search text lists products again, so the toner's row can be
                        // selected.
                        Field<TELDENO.ucLbl>(s, "uiSearchText").TextValue = "";
                        Invoke(s, "btnSearch_Click");
                        DataGridView products = Field<DataGridView>(s, "dgvSearchProducts");
                        products.ClearSelection();
                        // Selection is cleared first, so only the toner's row is selected when
                        // View Selected runs.
                        products.Rows.Cast<DataGridViewRow>().Single(r => ((Manager.QOHTracking)r.DataBoundItem).InventoryItemId == toner.InventoryItemId).Selected = true;
                        Invoke(s, "btnViewQOH_Click");
                        InventoryManagement.frmViewQOHTracking view = Application.OpenForms.OfType<InventoryManagement.frmViewQOHTracking>().Single();
                        DataGridView grid = Field<DataGridView>(view, "dgQOHTracking");
                        // The history is painted, and not again while nothing changes. A grid that paints
                        // itself for ever is hidden at its 100th paint, so that the test ends.
                        int paints = 0;
                        // The counter hides the grid at exactly 100 paints; the assertion below
                        // allows at most 10.
                        grid.Paint += (o, e) => { if (++paints == 100) grid.Visible = false; };
                        // Pumps messages for up to 30 seconds until the first paint, then for
                        // about one more second so repeated paints can add to the count.
                        for (DateTime until = DateTime.Now.AddSeconds(30); paints == 0 && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                            Application.DoEvents();
                        for (int i = 0; i < 20; i++, System.Threading.Thread.Sleep(50))
                            Application.DoEvents();
                        // At least one paint and no more than ten.
                        Assert.InRange(paints, 1, 10);
                        Manager.SearchInventoryTracking row = Assert.Single(((System.Collections.IList)grid.DataSource).Cast<Manager.SearchInventoryTracking>());
                        // The job's line for 2 shows as a change of −2.
                        Assert.Equal(-2m, row.fChange);
                        // With the start date set to tomorrow, today's change is excluded, so the
                        // grid must be empty.
                        Field<DRANEBEX.LabelDate>(view, "uiTrackDateFrom").DateValue = DateTime.Today.AddDays(1);
                        Assert.Empty((System.Collections.IList)grid.DataSource);
                        // The window manager gives the new window the focus (Xvfb alone has none). Mono
                        // took each activation of the history for the QOH screen once that had run the
                        // message, which put the history behind it.
                        using (Process focus = Process.Start(new ProcessStartInfo("xdotool", "windowfocus " + view.Handle) { UseShellExecute = false }))
                            focus.WaitForExit();
                        // Waits up to 30 seconds for the history window to become active, then
                        // pumps for about one more second so a later activation change would show.
                        for (DateTime until = DateTime.Now.AddSeconds(30); Form.ActiveForm != view && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                            Application.DoEvents();
                        for (int i = 0; i < 20; i++, System.Threading.Thread.Sleep(50))
                            Application.DoEvents();
                        Assert.Same(view, Form.ActiveForm);
                        // TheBackButton must dispose the history window.
                        Field<Button>(view, "TheBackButton").PerformClick();
                        Assert.True(view.IsDisposed);
                        // The QOH screen is closed to end this step.
                        s.Close();
                    })));
            }
            finally
            {
                // Runs even if an assertion fails, so the folder and connections are always
                // released.
                End(folder);
            }
        }

        /// <summary>
        /// Feeds a barcode scan twice, key by key, and checks that QOH drops by two.
        /// </summary>
        [Fact]
        public void A_barcode_scanned_twice_by_key_presses_adds_its_product_to_the_job_twice()
        {
            string folder = Seed();
            try
            {
                Timer user = Answer();
                Manager.tblInventoryItem toner = Item("T100", 10m);
                // The barcode is committed before the job form opens.
                toner.fBarcode = "9807000002";
                toner.Commit();
                InventoryManagement.frmJob job = new InventoryManagement.frmJob();
                job.Show();
                Application.DoEvents();
                // The company's scanner prefix 9, 8, Space, the barcode's digit keys, then Enter; twice.
                IMessageFilter filter = Field<IMessageFilter>(job, "MyMessageFilter");
                // Each character's code becomes the key value: '9' is 57, '8' is 56, the space is
                // 32 and '\r' is 13.
                foreach (int key in ("98 " + "9807000002" + "\r" + "98 " + "9807000002" + "\r").Select(c => (int)c))
                {
                    // Each message is addressed to the job form's handle, with the character code
                    // as its WParam.
                    Message down = Message.Create(job.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                    filter.PreFilterMessage(ref down);
                }
                // Both scans must land on a single line for the toner.
                DataGridViewRow row = Assert.Single(Field<DataGridView>(job, "dgvLineItems").Rows.Cast<DataGridViewRow>());
                Assert.Equal((int)toner.InventoryItemId, ((InventoryManagement.dsJobLineItems.JobLineItemsRow)((System.Data.DataRowView)row.DataBoundItem).Row).fkInventoryItemId);
                // The user goes on to the description, which ends the quantity's edit.
                TELDENO.ucLbl description = Field<TELDENO.ucLbl>(job, "uiDescription");
                // Focus moves to the description before its text is set.
                description.Focus();
                description.TextValue = "Hood";
                Invoke(job, "btnSave_Click");
                user.Dispose();

                // Two scans of one unit each: 10 − 2 = 8.
                Assert.Equal(8m, Manager.tblInventoryItem.SelectOne((int)toner.InventoryItemId).fQuantityOnHand);
            }
            finally
            {
                End(folder);
            }
        }

        /// <summary>
        /// Saves a job with no logged-in employee and checks that the tracking row credits the
        /// first employee.
        /// </summary>
        [Fact]
        public void A_job_saved_with_no_employee_logged_in_lowers_QOH_and_credits_the_first_employee()
        {
            string folder = Seed();
            try
            {
                Timer user = Answer();
                Manager.tblInventoryItem toner = Item("T100", 10m);
                // The seeded employee is read before LoginEmployee is cleared, so its id can be
                // compared below.
                Manager.tblEmployee first = (Manager.tblEmployee)SessionProperty("LoginEmployee").GetValue(null);
                // A null LoginEmployee is what this test sets up.
                SessionProperty("LoginEmployee").SetValue(null, null);
                InventoryManagement.frmJob job = new InventoryManagement.frmJob();
                job.Show();
                Application.DoEvents();
                job.AddLineItem(2m, (int)toner.InventoryItemId);
                Field<TELDENO.ucLbl>(job, "uiDescription").TextValue = "Hood";
                Invoke(job, "btnSave_Click");
                user.Dispose();

                Assert.Equal(8m, Manager.tblInventoryItem.SelectOne((int)toner.InventoryItemId).fQuantityOnHand);
                // The only tracking row must carry the id of the employee Seed logged in.
                Assert.Equal(first.EmployeeId, Manager.tblInventoryTracking.Select(new Manager.tblInventoryTracking.SelectParams()).Single().fkEmployeeId);
            }
            finally
            {
                End(folder);
            }
        }

        /// <summary>
        /// Links a saved job to an open MixLogic job with the same repair order number and checks
        /// the job list's vehicle and owner columns.
        /// </summary>
        [Fact]
        public void The_job_list_shows_vehicle_and_owner_of_the_open_MixLogic_job_with_the_same_number()
        {
            string folder = Seed();
            try
            {
                // The user database is copied and set up before the MixLogic job is committed into
                // it.
                string users = Path.Combine(folder, "MXUserDataV12.db");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MXUserData.db"), users);
                UserData.SQLiteServerLayer.SetupHandlers(users);
                // MixLogic stores an open job's status through JobStatus.
                UserData.Manager.Job mixJob = new UserData.Manager.Job { RepairOrderNumber = "RO-31", CreateDate = DateTime.Now, JobStatus = UserData.Manager.Job.eJobStatus.Open };
                mixJob.Owner = new UserData.Manager.Owner { ContactFirstName = "Ana", ContactLastName = "Silva" };
                mixJob.Vehicle = new UserData.Manager.Vehicle { Year = "2019", Make = "Honda", Model = "Accord" };
                // The job, owner and vehicle are stored in the user database, not the inventory
                // one.
                mixJob.Commit();

                Timer user = Answer();
                InventoryManagement.frmJob job = new InventoryManagement.frmJob();
                job.Show();
                Application.DoEvents();
                job.AddLineItem(1m, (int)Item("T100", 10m).InventoryItemId);
                // The job number matches the MixLogic job's repair order number, RO-31.
                Field<TELDENO.ucLbl>(job, "uiJobNumber").TextValue = "RO-31";
                Field<TELDENO.ucLbl>(job, "uiDescription").TextValue = "Hood";
                Invoke(job, "btnSave_Click");
                user.Dispose();

                Form select = (Form)Activator.CreateInstance(typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.frmSelectJob"));
                DataGridViewRow listed = Assert.Single(Field<DataGridView>(select, "dgvJobList").Rows.Cast<DataGridViewRow>());
                // Column 4 joins year, make and model with spaces, and column 5 joins the owner's
                // first and last names.
                Assert.Equal("2019 Honda Accord", listed.Cells[4].Value);
                Assert.Equal("Ana Silva", listed.Cells[5].Value);
                select.Dispose();
            }
            finally
            {
                End(folder);
            }
        }

        /// <summary>
        /// Edits the company name and phone number through the company form's save handler and
        /// reads them back from the database.
        /// </summary>
        [Fact]
        public void Company_information_edits_are_kept()
        {
            string folder = Seed();
            try
            {
                Timer user = Answer();
                // The logged-in company is read from Session and passed to the form's constructor.
                Manager.tblCompany company = (Manager.tblCompany)SessionProperty("LoginCompany").GetValue(null);
                Form form = (Form)Activator.CreateInstance(typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.frmCompanyInformation"), company);
                form.Show();
                Field<TELDENO.ucLbl>(form, "uiCompanyName").TextValue = "Acme Body Shop";
                Field<TELDENO.ucLbl>(form, "uiPhoneNumber").TextValue = "5551234";
                Invoke(form, "btnSave_Click");
                user.Dispose();

                // Read back from the database, so the check covers what the save stored and not
                // the form's object.
                Manager.tblCompany read = Manager.tblCompany.SelectOne(company.CompanyId.Value);
                Assert.Equal("Acme Body Shop", read.fCompanyName);
                // The phone number is stored in the company's contact information record, not in
                // the company record.
                Assert.Equal("5551234", Manager.tblContactInformation.SelectOne(read.fkContactInformationId).fBusinessPhoneNumber);
            }
            finally
            {
                End(folder);
            }
        }

        /// <summary>
        /// Single requires exactly one account in the database. The item uses the first selected
        /// vendor of the account's primary company and the status named "Active". Brand, category
        /// and product are committed first, because the product needs their ids and the item needs
        /// the product's. The part string appears in the brand and category names, so each call
        /// adds its own records.
        /// </summary>
        internal static Manager.tblInventoryItem Item(string part, decimal qoh)
        {
            Manager.tblAccount admin = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
            Manager.tblCompany company = Manager.tblCompany.SelectOne(admin.fkPrimaryCompanyId.Value);
            Manager.tblCompanySelectedVendors selected = Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: company.CompanyId);
            Manager.tblBrand brand = new Manager.tblBrand((int)admin.AccountId, "Acme " + part);
            brand.Commit();
            Manager.tblProductCategory category = new Manager.tblProductCategory((int)admin.AccountId, "Paint " + part);
            category.Commit();
            Manager.tblProduct product = new Manager.tblProduct((int)admin.AccountId, (int)brand.BrandId, (int)category.ProductCategoryId, part, "01234" + part, "Product " + part);
            product.Commit();
            Manager.tblInventoryItem item = new Manager.tblInventoryItem
            {
                fkCompany = company, fkProduct = product, fkDefaultVendorId = selected.fkVendorId,
                fkInventoryItemStatus = Manager.tblInventoryItemStatus.Select(new Manager.tblInventoryItemStatus.SelectParams { fInventoryItemStatusDescription = "Active" })[0],
                fQuantityOnHand = qoh, fNumberOfSellUnitsPerPurchaseUnit = 1, fPurchaseUnitOfMeasure = "1 Liter", fSellUnitOfMeasure = "Liter",
            };
            item.Commit();
            return item;
        }

        /// <summary>
        /// A fresh database through Program.InitializeDatabase (the company prompt answered), with
        /// its Manager employee logged in as Program.Main does; in folder, or in a fresh one.
        /// </summary>
        internal static string Seed(string folder = null)
        {
            // Without a folder, a new random folder under the temp path is used.
            folder = folder ?? Path.Combine(Path.GetTempPath(), "inventory-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryJobTests", Template, folder);
            // ClearCache is called on the type that declares LoginCompany before the new database
            // is initialized.
            SessionProperty("LoginCompany").DeclaringType.GetMethod("ClearCache").Invoke(null, null);
            // Answer with company set fills in and saves the company prompt; the finally block
            // disposes the timer even if InitializeDatabase returns false.
            Timer user = Answer(company: true);
            try { Assert.True(InventoryManagement.Program.InitializeDatabase()); }
            finally { user.Dispose(); }
            Manager.tblAccount admin = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
            // Single requires exactly one employee in the primary company, and that employee
            // becomes LoginEmployee.
            SessionProperty("LoginEmployee").SetValue(null, Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams { fkCompanyId = admin.fkPrimaryCompanyId }).Single());
            return folder;
        }

        /// <summary>Answers Yes to every message; with company, fills and saves the company prompt.</summary>
        static Timer Answer(bool company = false)
        {
            // Ticks come through the UI thread's message pumping, such as DoEvents or a modal
            // form's loop, every 200 ms.
            Timer user = new Timer { Interval = 200 };
            // Without company, saved starts true, so the company prompt branch never runs; with
            // company, the prompt is filled only once.
            bool saved = !company;
            user.Tick += (s, e) =>
            {
                // The list is a copy, because answering a message can close it and change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is DRANEBEX.MessageForm)
                        f.DialogResult = DialogResult.Yes;
                    else if (f.GetType().Name == "frmCompanyInformation" && !saved && f.Visible)
                    {
                        saved = true;
                        // "A1" fills every required text field of the prompt.
                        foreach (var field in new[] { "uiCompanyName", "uiContactFirstName", "uiContactLastName", "uiAddressLine1", "uiPostalCode", "uiState", "uiCity" })
                            Field<TELDENO.ucLbl>(f, field).TextValue = "A1";
                        Field<TELDENO.ucLbl>(f, "uiEmailAddress").TextValue = "a@b.example";
                        Field<TELDENO.ucDdl>(f, "uiCountry").SelectedIndex = 0;
                        Button save = Field<Button>(f, "btnSave");
                        // BeginInvoke queues the save click, so the tick handler returns before
                        // the save runs.
                        f.BeginInvoke(new Action(save.PerformClick));
                    }
                }
            };
            user.Start();
            // The caller must dispose the timer to stop the answers.
            return user;
        }

        /// <summary>
        /// Disposes every open form before closing connections and deleting the folder.
        /// </summary>
        static void End(string folder)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // Both the inventory and user database connections are closed before the folder is
            // deleted.
            SQLiteServerLayer.CloseConnections();
            UserData.SQLiteServerLayer.CloseConnections();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Reaches a public static property of Session by name; an unknown name returns null and
        /// fails when it is used.
        /// </summary>
        internal static PropertyInfo SessionProperty(string name)
        {
            return typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.Session").GetProperty(name, BindingFlags.Public | BindingFlags.Static);
        }

        internal static T Field<T>(object form, string name)
        {
            // Looks up a non-public instance field on the object's runtime type, then casts it to
            // T; a wrong T throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a non-public handler with the usual (sender, EventArgs) signature, passing a null
        /// sender and EventArgs.Empty.
        /// </summary>
        static void Invoke(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}

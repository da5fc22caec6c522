/*
 * Exercises the purchase-order workflow end to end against a fresh database for each test. The
 * tests call the edit and select forms' private click handlers and read their private fields by
 * reflection, then check the stored status, order number and quantity on hand. Each test calls
 * Seed first, builds items with Item, and starts an Answer timer that closes the modal dialogs the
 * handlers open. End then runs in finally to dispose forms, close connections and delete the
 * folder. Method is static state read by Answer's timer; the email and EPO paths change it and set
 * it back to Print afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConfigurationSettings;
using InventoryData;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// InventoryManagement's purchase orders, driven through frmEditPurchaseOrder's own handlers on
    /// a database seeded by Program.InitializeDatabase.
    /// </summary>
    [Collection("MixLogic start")]
    public class PurchaseOrderTests
    {
        /// <summary>
        /// The SL.db beside the test binaries; UpgradeAndInit builds each test's database from it.
        /// </summary>
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");

        [Fact]
        public void An_order_for_Local_is_submitted_by_print_received_in_part_then_in_full_raising_QOH()
        {
            // Seed must run before any Manager call, since it creates the database and sets the
            // logged-in employee the forms rely on.
            string folder = Seed();
            try
            {
                // The timer closes the dialogs that the submit, receive and save handlers open. It
                // is disposed before the final asserts, so no tick runs while they are checked.
                Timer user = Answer();
                // Toner starts at 10 on hand and clear at 8. Item gives both the company's first
                // selected vendor as default, so one order to that vendor can hold both lines.
                Manager.tblInventoryItem toner = Item("T100", 10m), clear = Item("C200", 8m);
                Manager.tblVendor local = Manager.tblVendor.SelectOne(toner.fkDefaultVendorId.Value);
                Assert.Equal("Local", local.fVendorName);
                // Passing a vendor and no order opens a new order; the later constructors pass
                // null and an existing order to reopen it.
                InventoryManagement.frmEditPurchaseOrder edit = new InventoryManagement.frmEditPurchaseOrder(local, false, false);
                edit.Show();
                // Pumps pending messages so whatever the form queues while being shown has run
                // before lines are added.
                Application.DoEvents();
                edit.AddLineItem(4m, (int)toner.InventoryItemId);
                edit.AddLineItem(6m, (int)clear.InventoryItemId);
                // Answer picks Method (Print) and the number PO1, then closes the report viewer,
                // so the order ends Submitted with number PO1.
                Invoke(edit, "tsbSubmit_Click");
                // EditItem is the form's private order record; its id is used to reload the stored
                // row.
                int id = Field<Manager.SearchPurchaseOrders>(edit, "EditItem").PurchaseOrderId;
                Manager.SearchPurchaseOrders order = Manager.SearchPurchaseOrders.SelectFirst(id);
                Assert.Equal("Submitted", order.fPurchaseOrderStatusDescription);
                Assert.Equal("PO1", order.fPurchaseOrderNumber);
                // Baseline count of quantity-changing tracking rows, so later checks count only
                // this test's receipts.
                int tracked = Moves();

                edit = new InventoryManagement.frmEditPurchaseOrder(null, false, false, order);
                edit.Show();
                Application.DoEvents();
                // After switching the form to receiving, the test writes received quantities
                // straight into the form's private dt table rather than through the grid.
                Invoke(edit, "tsbReceive_Click");
                // Both lines are received in part, so both are back-ordered.
                var lines = Field<InventoryManagement.dsPurchaseOrders.PurchaseOrderLineItemsDataTable>(edit, "dt");
                // Toner: 4 ordered, 3 received, so 10 + 3 = 13 on hand. Clear: 6 ordered, 2
                // received, so 8 + 2 = 10. Both lines are short, hence Back Ordered.
                lines.Single(r => r.fPartNumber == "T100").fQuantityReceived = 3m;
                lines.Single(r => r.fPartNumber == "C200").fQuantityReceived = 2m;
                Invoke(edit, "btnSave_Click");
                Assert.Equal("Back Ordered", Manager.SearchPurchaseOrders.SelectFirst(id).fPurchaseOrderStatusDescription);
                Assert.Equal(13m, Manager.tblInventoryItem.SelectOne((int)toner.InventoryItemId).fQuantityOnHand);
                Assert.Equal(10m, Manager.tblInventoryItem.SelectOne((int)clear.InventoryItemId).fQuantityOnHand);
                // Two lines changed quantity, so two new tracking rows with a non-zero change.
                Assert.Equal(tracked + 2, Moves());

                // The order is reloaded so the new form sees the Back Ordered status and the
                // amounts already received.
                edit = new InventoryManagement.frmEditPurchaseOrder(null, false, false, Manager.SearchPurchaseOrders.SelectFirst(id));
                edit.Show();
                Application.DoEvents();
                // Receiving the back order takes the rest: toner 13 + 1 = 14 and clear 10 + 4 =
                // 14, with two more tracking rows for tracked + 4.
                Invoke(edit, "tsbReceiveBackOrder_Click");
                Invoke(edit, "btnSave_Click");
                user.Dispose();
                Assert.Equal("Received", Manager.SearchPurchaseOrders.SelectFirst(id).fPurchaseOrderStatusDescription);
                Assert.Equal(14m, Manager.tblInventoryItem.SelectOne((int)toner.InventoryItemId).fQuantityOnHand);
                Assert.Equal(14m, Manager.tblInventoryItem.SelectOne((int)clear.InventoryItemId).fQuantityOnHand);
                Assert.Equal(tracked + 4, Moves());
            }
            finally
            {
                // End runs even on a failed assert, so the next test does not inherit open forms,
                // connections or the folder.
                End(folder);
            }
        }

        [Fact]
        public void A_submitted_order_is_cancelled_and_a_cancelled_draft_is_deleted()
        {
            string folder = Seed();
            try
            {
                Timer user = Answer();
                Manager.tblInventoryItem toner = Item("T100", 10m);
                Manager.tblVendor local = Manager.tblVendor.SelectOne(toner.fkDefaultVendorId.Value);
                InventoryManagement.frmEditPurchaseOrder edit = new InventoryManagement.frmEditPurchaseOrder(local, false, false);
                edit.Show();
                Application.DoEvents();
                edit.AddLineItem(4m, (int)toner.InventoryItemId);
                // Submitted first, so the order to be cancelled has a number and status Submitted.
                Invoke(edit, "tsbSubmit_Click");
                int submitted = Field<Manager.SearchPurchaseOrders>(edit, "EditItem").PurchaseOrderId;
                edit = new InventoryManagement.frmEditPurchaseOrder(null, false, false, Manager.SearchPurchaseOrders.SelectFirst(submitted));
                edit.Show();
                Application.DoEvents();
                // A submitted order is kept after cancelling, only its status changes to
                // Cancelled.
                Invoke(edit, "tsbCancelPurchaseOrder_Click");
                Assert.Equal("Cancelled", Manager.SearchPurchaseOrders.SelectFirst(submitted).fPurchaseOrderStatusDescription);

                edit = new InventoryManagement.frmEditPurchaseOrder(local, false, false);
                edit.Show();
                Application.DoEvents();
                edit.AddLineItem(1m, (int)toner.InventoryItemId);
                // Saving without submitting stores the order as a draft with no number.
                Invoke(edit, "btnSave_Click");
                // The draft is found as the highest order id; it must differ from the cancelled
                // order's id.
                int draft = Manager.SearchPurchaseOrders.Select(new Manager.SearchPurchaseOrders.SelectParams()).Max(o => o.PurchaseOrderId);
                Assert.NotEqual(submitted, draft);
                edit = new InventoryManagement.frmEditPurchaseOrder(null, false, false, Manager.SearchPurchaseOrders.SelectFirst(draft));
                edit.Show();
                Application.DoEvents();
                // Cancelling a draft removes its row, so SelectFirst returns null below.
                Invoke(edit, "tsbCancelPurchaseOrder_Click");
                user.Dispose();
                Assert.Null(Manager.SearchPurchaseOrders.SelectFirst(draft));
                // With its starting filter, the select form lists nothing, since the only
                // remaining order is cancelled.
                InventoryManagement.frmSelectPurchaseOrder select = new InventoryManagement.frmSelectPurchaseOrder();
                Assert.Empty(Field<DataGridView>(select, "dgvPOList").Rows);
                // Selecting index 1 of the status list reloads the form's dt, which then holds
                // exactly the cancelled PO1.
                Field<TELDENO.ucDdl>(select, "uiPOStatus").SelectedIndex = 1;
                var closed = Field<InventoryManagement.dsPurchaseOrders.PurchaseOrdersDataTable>(select, "dt");
                Assert.Equal("PO1", Assert.Single(closed).fPurchaseOrderNumber);
                select.Dispose();
                // Neither the cancelled order nor the deleted draft changed quantity on hand,
                // still 10.
                Assert.Equal(10m, Manager.tblInventoryItem.SelectOne((int)toner.InventoryItemId).fQuantityOnHand);
            }
            finally
            {
                End(folder);
            }
        }

        [Fact]
        public void An_empty_order_number_is_refused_with_a_message_and_the_order_is_submitted_once_it_is_filled_in()
        {
            string folder = Seed();
            try
            {
                Manager.tblInventoryItem toner = Item("T100", 10m);
                Manager.tblVendor local = Manager.tblVendor.SelectOne(toner.fkDefaultVendorId.Value);
                InventoryManagement.frmEditPurchaseOrder edit = new InventoryManagement.frmEditPurchaseOrder(local, false, false);
                edit.Show();
                Application.DoEvents();
                edit.AddLineItem(4m, (int)toner.InventoryItemId);
                // OK on an empty number first, then on "PO1" once the refusal has been answered.
                string messages = string.Empty;
                // A timer of its own replaces Answer so that the number dialog first gets an empty
                // number, then PO1 once the refusal message has been seen.
                Timer user = new Timer { Interval = 200 };
                user.Tick += (s, e) =>
                {
                    // A visible message form is handled first, and the tick returns after
                    // answering it. Later forms are handled on a following tick, once the message
                    // text is in messages.
                    Form[] shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                    Form message = shown.FirstOrDefault(f => f is DRANEBEX.MessageForm);
                    if (message != null)
                    {
                        // Texts gathers every caption inside the message, so the required-field
                        // text is found whichever child control shows it.
                        messages += Texts(message);
                        message.DialogResult = DialogResult.Yes;
                        return;
                    }
                    foreach (Form f in shown)
                    {
                        if (f is InventoryManagement.frmSubmitPurchaseOrder)
                            ((InventoryManagement.frmSubmitPurchaseOrder)f).PurchaseOrderMethod = Method;
                        else if (f is InventoryManagement.frmEnterPurchaseOrderNumber)
                            ((InventoryManagement.frmEnterPurchaseOrderNumber)f).PurchaseOrderNumber = messages.Contains("Purchase Order Number is a required field") ? "PO1" : string.Empty;
                        else if (!(f is InventoryManagement.frmPOReportViewer))
                            continue;
                        // Posted, as a click comes: the check's message then waits outside this tick.
                        Form answered = f;
                        f.BeginInvoke(new Action(() => answered.DialogResult = DialogResult.OK));
                    }
                };
                user.Start();
                // Returns only after the refusal, the second number prompt and the report viewer
                // have all been answered.
                Invoke(edit, "tsbSubmit_Click");
                user.Dispose();
                Assert.Contains("Purchase Order Number is a required field", messages);
                Manager.SearchPurchaseOrders order = Manager.SearchPurchaseOrders.SelectFirst(Field<Manager.SearchPurchaseOrders>(edit, "EditItem").PurchaseOrderId);
                Assert.Equal("Submitted", order.fPurchaseOrderStatusDescription);
                Assert.Equal("PO1", order.fPurchaseOrderNumber);
            }
            finally
            {
                End(folder);
            }
        }

        [Fact]
        public void An_emailed_order_reaches_the_mail_server_the_settings_name()
        {
            string folder = Seed();
            try
            {
                Timer user = Answer();
                Manager.tblInventoryItem toner = Item("T100", 10m);
                Manager.tblVendor local = Manager.tblVendor.SelectOne(toner.fkDefaultVendorId.Value);
                // Gives the vendor's company settings an email destination for the emailed order
                // to use.
                new InventoryManagement.CompanyVendorSettings(Manager.tblCompanySelectedVendors.SelectFirst(fkVendorId: local.VendorId)).EmailOrFax = "orders@local.example";
                // The sink is opened with port 0, and the port it actually uses is read back from
                // sink.Port; received mail is written as files under folder\Mail.
                using (MailSink.Sink sink = new MailSink.Sink(0, Path.Combine(folder, "Mail")))
                {
                    // The program's Settings class is read by reflection. Its SmtpPortNumber is
                    // pointed at the sink so the order mail is delivered there.
                    var settings = (System.Configuration.SettingsBase)typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.Properties.Settings").GetProperty("Default").GetValue(null);
                    settings["SmtpPortNumber"] = sink.Port;
                    Method = InventoryManagement.GlobalStrings.PurchaseOrderMethod_Email;
                    InventoryManagement.frmEditPurchaseOrder edit = new InventoryManagement.frmEditPurchaseOrder(local, false, false);
                    edit.Show();
                    Application.DoEvents();
                    edit.AddLineItem(4m, (int)toner.InventoryItemId);
                    Invoke(edit, "tsbSubmit_Click");
                    user.Dispose();
                    // Port and method are set back to 25 and Print, so later tests again submit by
                    // print.
                    settings["SmtpPortNumber"] = 25;
                    Method = InventoryManagement.GlobalStrings.PurchaseOrderMethod_Print;
                    // Exactly one mail file must have arrived; Assert.Single fails on none or
                    // several.
                    string mail = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(folder, "Mail"))));
                    Assert.Contains("orders@local.example", mail);
                    Assert.Contains("Purchase Order PO1", mail);
                    int id = Field<Manager.SearchPurchaseOrders>(edit, "EditItem").PurchaseOrderId;
                    Assert.Equal("Submitted", Manager.SearchPurchaseOrders.SelectFirst(id).fPurchaseOrderStatusDescription);
                }
            }
            finally
            {
                End(folder);
            }
        }

        [Fact]
        public void An_EPO_order_is_accepted_by_the_EDI_endpoint_the_working_folder_names()
        {
            string folder = Seed();
            try
            {
                Manager.SearchPurchaseOrders order = SubmitToEndpoint(folder, 4m);
                Assert.Equal("Submitted", order.fPurchaseOrderStatusDescription);
                Assert.Equal("EPO", order.fEDIMethod);
                Assert.Equal("PF-PO1", order.fEDIOrderID);
                // The stored EDI message must equal the xml file written to folder under the
                // order's web order id.
                Assert.Equal(order.fEDIMessage, File.ReadAllText(Path.Combine(folder, order.fEDIWebOrderId + ".xml")));
            }
            finally
            {
                End(folder);
            }
        }

        [Fact]
        public void An_EPO_order_the_endpoint_rejects_stays_a_draft_without_its_number()
        {
            string folder = Seed();
            try
            {
                // Half a unit passes the program's quantity check but is sent cut to a whole 0.
                Manager.SearchPurchaseOrders order = SubmitToEndpoint(folder, 0.5m);
                // The endpoint refuses the order, so it stays a draft without a number or EDI
                // order id.
                Assert.Equal("Draft", order.fPurchaseOrderStatusDescription);
                Assert.True(string.IsNullOrEmpty(order.fPurchaseOrderNumber));
                Assert.True(string.IsNullOrEmpty(order.fEDIOrderID));
                // The file 1.xml in folder holds the endpoint's refusal text.
                Assert.Contains("quantity must be a whole number", File.ReadAllText(Path.Combine(folder, "1.xml")));
            }
            finally
            {
                End(folder);
            }
        }

        /// <summary>
        /// Submits a new order of toner T100 as EPO through tsbSubmit_Click to the stand-in EDI endpoint,
        /// whose address AllowPerfection_Yes.txt in the working folder gives; the EDI files go to folder.
        /// Returns the order as stored.
        /// </summary>
        static Manager.SearchPurchaseOrders SubmitToEndpoint(string folder, decimal quantity)
        {
            // SubmitToPerfection names the running program (the entry assembly) in the order; the test
            // host has none, so an exe is run in this domain first, as a program start would.
            if (Assembly.GetEntryAssembly() == null)
            {
                // While the endpoint exe runs with argument 0, Console.In is an empty reader, so a
                // console read there gets end of input; the test's own reader is restored right
                // after.
                TextReader input = Console.In;
                Console.SetIn(new StringReader(string.Empty));
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(PerfectionEndpoint.Endpoint).Assembly.Location, new[] { "0" });
                Console.SetIn(input);
            }
            string directory = Environment.CurrentDirectory;
            // The three folder paths are saved here and restored in finally.
            string[] kept = { FilesAndFolders.SettingsFolder, FilesAndFolders.EDISubmissionFolder, FilesAndFolders.EDIResponseFolder };
            // All three point at the test folder, so settings and EDI files land where the tests
            // read them and are deleted by End.
            FilesAndFolders.SettingsFolder = FilesAndFolders.EDISubmissionFolder = FilesAndFolders.EDIResponseFolder = folder;
            Timer user = Answer();
            try
            {
                Manager.tblInventoryItem toner = Item("T100", 10m);
                Manager.tblVendor local = Manager.tblVendor.SelectOne(toner.fkDefaultVendorId.Value);
                // The logged-in employee, read from Session by reflection, gets a
                // PerfectionCOL_CODE for the EPO submission.
                new InventoryManagement.EmployeeSettings((Manager.tblEmployee)SessionProperty("LoginEmployee").GetValue(null)).PerfectionCOL_CODE = "COL7";
                // The endpoint is started on port 0 and reports its real port. Disposing it after
                // the submission shuts it down.
                using (PerfectionEndpoint.Endpoint endpoint = new PerfectionEndpoint.Endpoint(0))
                {
                    // The working directory is switched because AllowPerfection_Yes.txt is written
                    // by relative path.
                    Environment.CurrentDirectory = folder;
                    File.WriteAllText("AllowPerfection_Yes.txt", "http://127.0.0.1:" + endpoint.Port + "/\r\n");
                    Method = InventoryManagement.GlobalStrings.PurchaseOrderMethod_SubmitToPerfection;
                    InventoryManagement.frmEditPurchaseOrder edit = new InventoryManagement.frmEditPurchaseOrder(local, false, false);
                    edit.Show();
                    Application.DoEvents();
                    edit.AddLineItem(quantity, (int)toner.InventoryItemId);
                    Invoke(edit, "tsbSubmit_Click");
                    // Returning inside using and try still disposes the endpoint and runs the
                    // finally block before the caller gets the order.
                    return Manager.SearchPurchaseOrders.SelectFirst(Field<Manager.SearchPurchaseOrders>(edit, "EditItem").PurchaseOrderId);
                }
            }
            finally
            {
                // The timer, Method, working directory and folder paths are put back even if
                // submission throws, so later tests start from Print and the original folders.
                user.Dispose();
                Method = InventoryManagement.GlobalStrings.PurchaseOrderMethod_Print;
                Environment.CurrentDirectory = directory;
                FilesAndFolders.SettingsFolder = kept[0];
                FilesAndFolders.EDISubmissionFolder = kept[1];
                FilesAndFolders.EDIResponseFolder = kept[2];
            }
        }

        /// <summary>The tracking rows that changed a quantity (each save writes one per stored line).</summary>
        static int Moves()
        {
            // Only rows with a non-zero fChange are counted; rows that record no change are
            // ignored.
            return Manager.tblInventoryTracking.Select(new Manager.tblInventoryTracking.SelectParams()).Count(t => t.fChange != 0);
        }

        static Manager.tblInventoryItem Item(string part, decimal qoh)
        {
            // Single requires the seeded database to hold exactly one account, and throws
            // otherwise.
            Manager.tblAccount admin = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
            Manager.tblCompany company = Manager.tblCompany.SelectOne(admin.fkPrimaryCompanyId.Value);
            // The company's first selected vendor becomes the item's default vendor, which the
            // tests then use for the order.
            Manager.tblCompanySelectedVendors selected = Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: company.CompanyId);
            // Each call commits its own brand, category and product named after part, so T100 and
            // C200 get separate products.
            Manager.tblBrand brand = new Manager.tblBrand((int)admin.AccountId, "Acme " + part);
            brand.Commit();
            Manager.tblProductCategory category = new Manager.tblProductCategory((int)admin.AccountId, "Paint " + part);
            category.Commit();
            Manager.tblProduct product = new Manager.tblProduct((int)admin.AccountId, (int)brand.BrandId, (int)category.ProductCategoryId, part, "01234" + part, "Product " + part);
            product.Commit();
            // With one sell unit per purchase unit, received quantities add to quantity on hand
            // one for one, which is what the tests' arithmetic expects.
            Manager.tblInventoryItem item = new Manager.tblInventoryItem
            {
                fkCompany = company, fkProduct = product, fkDefaultVendorId = selected.fkVendorId,
                fkInventoryItemStatus = Manager.tblInventoryItemStatus.Select(new Manager.tblInventoryItemStatus.SelectParams { fInventoryItemStatusDescription = "Active" })[0],
                fQuantityOnHand = qoh, fNumberOfSellUnitsPerPurchaseUnit = 1, fPurchaseUnitOfMeasure = "1 Liter", fSellUnitOfMeasure = "Liter",
            };
            // Committing gives the item the InventoryItemId the tests use afterwards.
            item.Commit();
            return item;
        }

        /// <summary>
        /// A fresh database through Program.InitializeDatabase (the company prompt answered), with
        /// its Manager employee logged in as Program.Main does.
        /// </summary>
        static string Seed()
        {
            // A random folder name gives each test its own database folder.
            string folder = Path.Combine(Path.GetTempPath(), "po-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("PurchaseOrderTests", Template, folder);
            // LoginCompany's declaring type clears its cache, so nothing read from an earlier
            // test's database is reused.
            SessionProperty("LoginCompany").DeclaringType.GetMethod("ClearCache").Invoke(null, null);
            // company: true makes Answer fill in and save the company information form that
            // InitializeDatabase shows.
            Timer user = Answer(company: true);
            try { Assert.True(InventoryManagement.Program.InitializeDatabase()); }
            finally { user.Dispose(); }
            Manager.tblAccount admin = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
            // Logs in the single employee of the admin account's primary company.
            SessionProperty("LoginEmployee").SetValue(null, Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams { fkCompanyId = admin.fkPrimaryCompanyId }).Single());
            return folder;
        }

        /// <summary>
        /// Answers the order's dialogs: Method (Print) as the method, "PO1" as the number, "1041" as the
        /// invoice, closes the report viewer, No to the receipt prompts and Yes to every other message.
        /// </summary>
        static string Method = InventoryManagement.GlobalStrings.PurchaseOrderMethod_Print;

        static Timer Answer(bool company = false)
        {
            // Polls every 200 ms for visible dialogs to answer.
            Timer user = new Timer { Interval = 200 };
            // saved starts true unless company is set, so the company form is filled at most once
            // and only during Seed.
            bool saved = !company;
            user.Tick += (s, e) =>
            {
                // The form list is copied because answering a form can close it and change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible)
                        continue;
                    if (f is DRANEBEX.MessageForm)
                        f.DialogResult = Texts(f).Contains("receipt") ? DialogResult.No : DialogResult.Yes;
                    else if (f is InventoryManagement.frmSubmitPurchaseOrder)
                    {
                        ((InventoryManagement.frmSubmitPurchaseOrder)f).PurchaseOrderMethod = Method;
                        // Setting DialogResult on a modal form closes it and returns that result
                        // to the ShowDialog call that opened it.
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (f is InventoryManagement.frmEnterPurchaseOrderNumber)
                    {
                        ((InventoryManagement.frmEnterPurchaseOrderNumber)f).PurchaseOrderNumber = "PO1";
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (f is InventoryManagement.frmEnterInvoiceNumber)
                    {
                        ((InventoryManagement.frmEnterInvoiceNumber)f).uiInvoiceNumber.TextValue = "1041";
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (f is InventoryManagement.frmPOReportViewer)
                        f.DialogResult = DialogResult.OK;
                    else if (f.GetType().Name == "frmCompanyInformation" && !saved)
                    {
                        saved = true;
                        // Each required field is given A1, plus an email address and the first
                        // country, so the save is accepted.
                        foreach (var field in new[] { "uiCompanyName", "uiContactFirstName", "uiContactLastName", "uiAddressLine1", "uiPostalCode", "uiState", "uiCity" })
                            Field<TELDENO.ucLbl>(f, field).TextValue = "A1";
                        Field<TELDENO.ucLbl>(f, "uiEmailAddress").TextValue = "a@b.example";
                        Field<TELDENO.ucDdl>(f, "uiCountry").SelectedIndex = 0;
                        Button save = Field<Button>(f, "btnSave");
                        // The click is posted, so the save and any dialog it opens run after this
                        // tick has returned.
                        f.BeginInvoke(new Action(save.PerformClick));
                    }
                }
            };
            user.Start();
            return user;
        }

        static string Texts(Control c)
        {
            // Depth first, a control's own text followed by the texts of all its descendants.
            return c.Text + string.Concat(c.Controls.Cast<Control>().Select(Texts));
        }

        static void End(string folder)
        {
            // The list is copied because disposing a form removes it from OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // Both SQLite layers close their connections so the database files in folder can be
            // deleted.
            SQLiteServerLayer.CloseConnections();
            UserData.SQLiteServerLayer.CloseConnections();
            Directory.Delete(folder, true);
        }

        static PropertyInfo SessionProperty(string name)
        {
            // Session is looked up by name in the program's assembly; only its public static
            // properties are found.
            return typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.Session").GetProperty(name, BindingFlags.Public | BindingFlags.Static);
        }

        static T Field<T>(object form, string name)
        {
            // Only private instance fields are searched; a wrong name leaves GetField null and the
            // call throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Invoke(object form, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty, and it runs on the test thread.
            // It returns only after the dialogs it opens have been closed by a timer.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}

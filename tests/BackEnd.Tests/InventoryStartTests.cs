/*
 * Runs InventoryManagement's start-up and setup code against a new database in a temp folder, with
 * a WinForms Timer acting as the user. On each tick it scans the open forms, answers any
 * DRANEBEX.MessageForm with Yes, and fills screens by reaching their private controls through
 * reflection. The Tick runs on the UI thread whenever messages are pumped, so it can act while the
 * code under test has its forms open. Each test stops the timer, closes the SQLite connections and
 * deletes its folder in that order.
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
    /// InventoryManagement's first run on an empty database, through Program's own
    /// InitializeDatabase: the company prompt is answered as a user would (fields typed, Save,
    /// Yes to the confirmation), then the seeded rows are read back.
    /// </summary>
    [Collection("MixLogic start")]
    public class InventoryStartTests
    {
        /// <summary>
        /// The same built template the data tests use; UpgradeAndInit copies it into each test's
        /// folder.
        /// </summary>
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");

        [Fact]
        public void First_run_seeds_account_company_manager_and_local_vendor_from_the_company_prompt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "inventory-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryStartTests", Template, folder);
            // Disposed in finally so it cannot keep ticking into the next test.
            Timer user = new Timer { Interval = 200 };
            try
            {
                // Ensures the company form is filled and saved only once; later ticks only answer
                // the confirmation that Save brings up.
                bool saved = false;
                user.Tick += (s, e) =>
                {
                    // ToList copies the open-forms list first, because closing a dialog during the
                    // loop changes Application.OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Setting DialogResult on a shown dialog closes it with that result, the
                        // same as clicking Yes.
                        if (f is DRANEBEX.MessageForm)
                            f.DialogResult = DialogResult.Yes;
                        else if (f.GetType().Name == "frmCompanyInformation" && !saved && f.Visible)
                        {
                            saved = true;
                            Field(f, "uiCompanyName").TextValue = "Acme Paint";
                            Field(f, "uiContactFirstName").TextValue = "Jane";
                            Field(f, "uiContactLastName").TextValue = "Doe";
                            Field(f, "uiAddressLine1").TextValue = "1 Main St";
                            Field(f, "uiPostalCode").TextValue = "12345";
                            Field(f, "uiState").TextValue = "OH";
                            Field(f, "uiCity").TextValue = "Springfield";
                            Field(f, "uiEmailAddress").TextValue = "jane@acme.example";
                            ((TELDENO.ucDdl)Field(f, "uiCountry")).SelectedIndex = 0;
                            // Clicked after this tick returns, so the next ticks can answer the confirmation.
                            Button save = (Button)f.GetType().GetField("btnSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                            f.BeginInvoke(new Action(save.PerformClick));
                        }
                    }
                };
                user.Start();

                // Runs the first-run flow and returns only after the timer has saved the company
                // form and answered its dialogs.
                Assert.True(InventoryManagement.Program.InitializeDatabase());

                // Single proves exactly one account was seeded; its primary company is the one
                // just entered.
                Manager.tblAccount account = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
                Manager.tblCompany company = Manager.tblCompany.SelectOne(account.fkPrimaryCompanyId.Value);
                Assert.Equal("Acme Paint", company.fCompanyName);
                // Exactly one employee, logged in as Manager, is seeded for the company.
                Manager.tblEmployee manager = Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams { fkCompanyId = company.CompanyId }).Single();
                Assert.Equal("Manager", manager.fLoginName);
                Assert.True(new InventoryManagement.EmployeeSettings(manager).CanModifyPricing);
                Assert.Equal("57;56;32", new InventoryManagement.CompanySettings(company).BarcodeScannerPrefix);
                Manager.tblCompanySelectedVendors selected = Manager.tblCompanySelectedVendors.SelectFirst(fkCompanyId: company.CompanyId);
                Assert.Equal("Local", Manager.tblVendor.SelectOne(selected.fkVendorId).fVendorName);
                // One job status row is expected per entry in GlobalStrings.JobStatuses.
                Assert.Equal(InventoryManagement.GlobalStrings.JobStatuses.Length, Manager.tblJobStatus.Select(new Manager.tblJobStatus.SelectParams()).Count);
            }
            finally
            {
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void The_setup_account_screen_saves_nothing_and_stays_shown_when_the_passwords_differ()
        {
            string folder = Path.Combine(Path.GetTempPath(), "inventory-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryStartTests", Template, folder);
            Timer user = new Timer { Interval = 200 };
            user.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.OfType<DRANEBEX.MessageForm>().ToList())
                    f.DialogResult = DialogResult.Yes;
            };
            // frmAccount is created by name from the InventoryManagement assembly rather than
            // referenced as a type.
            Form account = (Form)Activator.CreateInstance(typeof(InventoryManagement.Program).Assembly.GetType("InventoryManagement.SetupWizard.frmAccount"));
            try
            {
                // The timer only answers message boxes here, such as the one the password mismatch
                // raises.
                user.Start();
                account.Show();
                Field(account, "uiAccountName").TextValue = "Acme Paint";
                Field(account, "uiAccountNumber").TextValue = "1001";
                Field(account, "uiAccountPassword").TextValue = "secret";
                Field(account, "uiRetypePassword").TextValue = "secert";
                // Calls the click handler directly with a null sender.
                account.GetType().GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(account, new object[] { null, EventArgs.Empty });

                Assert.Empty(Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()));
                Assert.True(account.Visible);
            }
            finally
            {
                user.Dispose();
                account.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Adding_the_same_alternate_and_superseding_product_twice_links_each_once()
        {
            string folder = Path.Combine(Path.GetTempPath(), "inventory-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryStartTests", Template, folder);
            try
            {
                Manager.tblAccount admin = new Manager.tblAccount { fActive = true };
                admin.Commit();
                // Wraps the committed account's id for the product helpers below.
                InventoryManagement.Data.Account account = new InventoryManagement.Data.Account(admin.AccountId.Value);
                Manager.tblProduct original = account.CreateOrGetProduct("Acme", "Paint", "P-1", "Red");
                for (int i = 0; i < 2; i++)
                {
                    account.CreateOrGetAlternateProduct(original, "Acme", "Paint", "P-2", "Blue");
                    account.CreateOrGetSupercededProduct(original, "Acme", "Paint", "P-3", "Green");
                }

                Assert.Single(Manager.tblAlternateProduct.Select(new Manager.tblAlternateProduct.SelectParams()));
                Assert.Single(Manager.tblSupercededProduct.Select(new Manager.tblSupercededProduct.SelectParams()));
                // A product made earlier with no inventory item yet is found again, not made twice.
                Assert.Equal(3, Manager.tblProduct.Select(new Manager.tblProduct.SelectParams()).Count);
            }
            finally
            {
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Reads a private instance field by name and casts it to ucLbl; an unknown name makes
        /// GetField return null, so the GetValue call throws.
        /// </summary>
        static TELDENO.ucLbl Field(Form form, string name)
        {
            return (TELDENO.ucLbl)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}

/*
 * Tests that open InventoryManagement screens on a temporary copy of the template database and act
 * as the user from a 200 ms Windows Forms timer, which looks at the visible forms on each tick.
 * Each test copies the template into its own folder and lets InitializeDatabase raise the
 * first-run company prompt, which the timer fills in and saves. In finally, each test disposes the
 * timer, closes SQLite connections and deletes the folder. Reflection reaches private members:
 * Field walks up the base types, Lbl casts the result to the label control, and Activated raises
 * OnActivated by hand. All flattens a control tree so the text of a message form can be read.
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
    /// InventoryManagement's screens as dialogs over the screen that opened them: the opener
    /// stays shown when the dialog closes, and a Save whose check fails keeps its form open.
    /// Dialogs are answered as a user would, from a timer; the activation a window manager gives
    /// a shown window is raised by the test.
    /// </summary>
    [Collection("MixLogic start")]
    public class InventoryScreenTests
    {
        static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SL.db");
        /// <summary>
        /// Used to find the application's non-public types by name.
        /// </summary>
        static readonly Assembly App = typeof(InventoryManagement.Program).Assembly;
        /// <summary>
        /// Covers public and non-public instance members, for use with both Field and GetMethod.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void Product_Maintenance_is_shown_again_when_Add_Product_is_left_with_Back()
        {
            string folder = Path.Combine(Path.GetTempPath(), "screens-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryScreenTests", Template, folder);
            Timer user = new Timer { Interval = 200 };
            try
            {
                // Each of these is set the first time its form is seen, so each form is handled
                // only once.
                Form company = null, addProduct = null;
                user.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        // Any message box is answered Yes.
                        if (f is DRANEBEX.MessageForm)
                            f.DialogResult = DialogResult.Yes;
                        else if (f.GetType().Name == "frmCompanyInformation" && company == null)
                        {
                            company = f;
                            FillCompany(f);
                            // Save is pressed after this tick returns, through BeginInvoke.
                            f.BeginInvoke(new Action(((Button)Field(f, "btnSave")).PerformClick));
                        }
                        else if (f.GetType().Name == "frmAddEditProduct" && addProduct == null)
                        {
                            addProduct = f;
                            // The dialog is given its Activated event before Back, as it would get
                            // one when shown under a window manager.
                            Activated(f);
                            f.BeginInvoke(new Action(((Button)Field(f, "TheBackButton")).PerformClick));
                        }
                    }
                };
                user.Start();
                // The timer is already running, so the company prompt raised inside Login is
                // answered.
                Login();

                // Passing true lets Activator use a non-public constructor too.
                Form products = (Form)Activator.CreateInstance(App.GetType("InventoryManagement.frmProductMaintenance"), true);
                products.Show();
                Activated(products);
                // Lets the form finish showing before the handler runs.
                Application.DoEvents();
                // Add Product is shown with ShowDialog over Product Maintenance and returns when Back closes it.
                products.GetType().GetMethod("tsbAddNewProduct_Click", Any).Invoke(products, new object[] { null, EventArgs.Empty });
                Application.DoEvents();

                Assert.NotNull(addProduct);
                // The dialog ran and is closed, while the screen that opened it is still visible.
                Assert.False(addProduct.Visible);
                Assert.True(products.Visible);
                products.Close();
            }
            finally
            {
                // The timer is stopped before the database is closed so it cannot act on forms
                // during cleanup.
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void First_start_company_prompt_stays_open_when_Save_finds_the_company_name_empty()
        {
            string folder = Path.Combine(Path.GetTempPath(), "screens-" + Path.GetRandomFileName());
            InitSupplyLogicDatabase.UpgradeAndInit("InventoryScreenTests", Template, folder);
            Timer user = new Timer { Interval = 200 };
            try
            {
                // The text of every message form, in the order shown: the first is answered OK,
                // any later one Yes.
                List<string> messages = new List<string>();
                int saves = 0;
                bool openAfterRefusal = false;
                user.Tick += (s, e) =>
                {
                    List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    List<Form> shown = open.Where(f => f is DRANEBEX.MessageForm).ToList();
                    foreach (Form f in shown)
                    {
                        messages.Add(string.Join(" ", All(f).Select(c => c.Text)));
                        f.DialogResult = messages.Count == 1 ? DialogResult.OK : DialogResult.Yes;
                    }
                    // Nothing is done to the prompt on a tick where a message is still on screen.
                    if (shown.Count > 0)
                        return;
                    Form company = open.FirstOrDefault(f => f.GetType().Name == "frmCompanyInformation");
                    if (company == null)
                        return;
                    // saves counts the Save presses: the first press has an empty name, and the
                    // second comes only after exactly one message, the refusal, has been answered;
                    // after that the timer does nothing.
                    if (saves == 0)
                    {
                        // Everything but the company name, then Save.
                        FillCompany(company);
                        // FillCompany sets every field, so the name is blanked afterwards.
                        Lbl(company, "uiCompanyName").TextValue = string.Empty;
                    }
                    else if (saves == 1 && messages.Count == 1)
                    {
                        // The refusal was answered and the prompt is still there: name it, Save again.
                        openAfterRefusal = true;
                        Lbl(company, "uiCompanyName").TextValue = "Acme Paint";
                    }
                    else
                        return;
                    saves++;
                    company.BeginInvoke(new Action(((Button)Field(company, "btnSave")).PerformClick));
                };
                user.Start();

                // Returns only once the prompt has been saved successfully.
                Assert.True(InventoryManagement.Program.InitializeDatabase());

                // messages[0] is the text of the refusal raised by the first Save.
                Assert.Contains("Company Name is a required field", messages[0]);
                Assert.True(openAfterRefusal);
                Manager.tblAccount account = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
                // The name from the second Save is the one stored on the account's primary
                // company.
                Assert.Equal("Acme Paint", Manager.tblCompany.SelectOne(account.fkPrimaryCompanyId.Value).fCompanyName);
            }
            finally
            {
                user.Dispose();
                SQLiteServerLayer.CloseConnections();
                Directory.Delete(folder, true);
            }
        }

        // The first run's company prompt (answered by the test's timer), then the login Program makes.
        static void Login()
        {
            Type session = App.GetType("InventoryManagement.Session");
            // Clears cached session data so nothing from an earlier test carries over.
            session.GetMethod("ClearCache").Invoke(null, null);
            Assert.True(InventoryManagement.Program.InitializeDatabase());
            Manager.tblAccount account = Manager.tblAccount.Select(new Manager.tblAccount.SelectParams()).Single();
            session.GetProperty("LoginAccount").SetValue(null, account);
            session.GetProperty("LoginCompany").SetValue(null, Manager.tblCompany.SelectOne(account.fkPrimaryCompanyId.Value));
            // The fresh database holds one employee, so Single fails the test if there are more.
            session.GetProperty("LoginEmployee").SetValue(null, Manager.tblEmployee.Select(new Manager.tblEmployee.SelectParams()).Single());
        }

        // A window manager makes a newly shown window the active one; Mono then raises Activated
        // (Xvfb without a window manager never does).
        static void Activated(Form f)
        {
            // OnActivated is protected on Form, so it is called through reflection to raise the
            // Activated event.
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Sets every field the company prompt asks for, and picks the first country in the list.
        /// </summary>
        static void FillCompany(Form f)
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
        }

        static IEnumerable<Control> All(Control c)
        {
            // Depth first: the control itself, then each child's subtree in Controls order.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        static object Field(object o, string name)
        {
            // GetField on a type does not return private fields declared on its base types, so
            // each base type is tried in turn; null means the name was not found anywhere.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any);
                if (field != null)
                    return field.GetValue(o);
            }
            return null;
        }

        static TELDENO.ucLbl Lbl(Form form, string name)
        {
            // Throws InvalidCastException if the field holds another type, and returns null if it
            // was not found.
            return (TELDENO.ucLbl)Field(form, name);
        }
    }
}

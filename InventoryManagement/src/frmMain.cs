/*
 * Builds the main form: the constructor fills a flow panel with one button per job, and each
 * button opens its screen modally over this form. The purchase order, audit and job handlers show
 * a picker first and open the editor only when the picker returns OK, choosing an existing or new
 * record by the picked id. In the MixLogic configuration, more buttons and any plug-in menu items
 * found by reflection are added, and a one-second timer polls a static flag. IsActiveAudit is a
 * static helper that confirms or blocks changes to quantities on hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using InventoryData;

namespace InventoryManagement
{
    /// <summary>
    /// The hub: one button for each inventory job and, when MixLogic runs in this program, for
    /// each of its launchers, its data migration and the brand plug-in's menu items.
    /// </summary>
    public partial class frmMain : frmBase
    {
        public static bool DisconnectedFromMixLogicBusinessServer;
        /// <summary>
        /// Static, so it can be set without a reference to the hub; the timer below reads it and
        /// clears it.
        /// </summary>
        public static bool isViewSpectroFormulas;

        private IHomeScreenControl homeScreenControl;
        /// <summary>
        /// Job buttons and the home screen control share this panel, which by default flows left to
        /// right and wraps.
        /// </summary>
        private readonly FlowLayoutPanel pnlJobs = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };

        public frmMain()
        {
            ClientSize = new Size(620, 740);
            SaveSelectButton = SaveSelectButtonState.Hidden;
            panel1.Controls.Add(pnlJobs);
            AddJob("Products", (s, e) => new frmProductMaintenance().ShowDialog(this));
            AddJob("Purchase Orders", PurchaseOrders_Click);
            AddJob("Audits", Audits_Click);
            AddJob("Jobs", Jobs_Click);
            AddJob("QOH Tracking", (s, e) => new frmQOHTracking().ShowDialog(this));
            AddJob("Reports", (s, e) => new frmSelectReport().ShowDialog(this));
            AddJob("Company Information", (s, e) => new frmCompanyInformation(Session.LoginCompany).ShowDialog(this));
            if (ConfigurationSettings.Configuration.ProgramConfiguration == ConfigurationSettings.Configuration.eProgramConfiguration.MixLogicSupplyLogic)
            {
                AddJob("Color Search", (s, e) => MixLogic.Automation.ColorSearch_Advanced(this));
                AddJob("Primers / Clears", (s, e) => MixLogic.Automation.PrimersClears(this));
                AddJob("Custom Colors", (s, e) => MixLogic.Automation.CustomColors(this));
                AddJob("MixLogic Jobs", (s, e) => MixLogic.Automation.Jobs(this));
                // The migration adds the old program's users through the requests Program wires.
                AddJob("Migration", (s, e) => ApplicationIntegration.DataMigration.Requests.MigrateData(false));
                // The brand plug-in (it uses this program, so it is found by name) takes its menu items by id.
                Type plugIn = Type.GetType("TALVITOR.IxvaDor.PlugIn, TALVITOR.IxvaDor");
                // The plus sign names a nested type; when the type or assembly is not found, each
                // lookup returns null, and then no plug-in buttons are added.
                Type items = Type.GetType("TALVITOR.IxvaDor.MenuItemHandler+MenuItem, TALVITOR.IxvaDor");
                // Each enum member becomes a button captioned with its name; foreach gives each
                // lambda its own item, so each button passes its own value, cast to int, to the
                // static HandleMenuAction.
                if (plugIn != null && items != null)
                    foreach (object item in Enum.GetValues(items))
                        AddJob(item.ToString(), (s, e) => plugIn.GetMethod("HandleMenuAction").Invoke(null, new object[] { (int)item }));
                // The plug-in's spectro watcher sets isViewSpectroFormulas after an import: the hub, when it is
                // the screen in front, shows the imported formulas.
                Timer spectro = new Timer { Interval = 1000 };
                spectro.Tick += (s, e) =>
                {
                    // Returns while the flag is clear, the hub is hidden, or any owned form is
                    // visible (dialogs opened with ShowDialog(this) are owned); the flag stays
                    // set, so the check repeats on the next tick.
                    if (!isViewSpectroFormulas || !Visible || Array.Exists(OwnedForms, f => f.Visible)) return;
                    // Cleared before the call, because ticks keep firing while a modal screen runs
                    // its message loop, and a set flag would open the formulas again.
                    isViewSpectroFormulas = false;
                    MixLogic.Automation.ImportedFormulas(this);
                };
                spectro.Start();
                // The timer is not in the components container, so it is disposed with the form
                // here.
                Disposed += (s, e) => spectro.Dispose();
            }
        }

        /// <summary>
        /// A control shown on the hub; it is told which form holds it.
        /// </summary>
        public IHomeScreenControl HomeScreenControl
        {
            get { return homeScreenControl; }
            set
            {
                homeScreenControl = value;
                // A null value throws here. A value that is not a Control is kept but not shown.
                homeScreenControl.frmMain = this;
                Control c = value as Control;
                if (c != null) pnlJobs.Controls.Add(c);
            }
        }

        private void AddJob(string caption, EventHandler click)
        {
            // Each button is 260 by 48 with a 10-pixel margin, so it takes a 280 by 68 cell in the
            // flow.
            StandardButton b = new StandardButton { Text = (string)(trx)caption, Width = 260, Height = 48, Margin = new Padding(10) };
            b.Click += click;
            pnlJobs.Controls.Add(b);
        }

        private void PurchaseOrders_Click(object sender, EventArgs e)
        {
            frmSelectPurchaseOrder select = new frmSelectPurchaseOrder();
            if (select.ShowDialog(this) != DialogResult.OK)
                return;
            frmEditPurchaseOrder edit;
            // The sign of the id decides: positive opens that order, negative starts a new order
            // for the picked vendor, and zero opens a blank editor.
            if (select.SelectedPurchaseOrderId > 0)
                edit = new frmEditPurchaseOrder(null, false, false, Manager.SearchPurchaseOrders.SelectFirst(select.SelectedPurchaseOrderId));
            else if (select.SelectedPurchaseOrderId < 0)
                edit = new frmEditPurchaseOrder(Manager.tblVendor.SelectOne(select.SelectedVendor), true, false);
            else
                edit = new frmEditPurchaseOrder();
            edit.ShowDialog(this);
        }

        private void Audits_Click(object sender, EventArgs e)
        {
            frmSelectAudit select = new frmSelectAudit();
            if (select.ShowDialog(this) != DialogResult.OK)
                return;
            if (select.SelectedAuditId > 0)
            {
                // Indexing [0] requires the search to return a row for the picked id.
                new frmAudit(Manager.SearchAudits.Select(new Manager.SearchAudits.SelectParams { AuditId = select.SelectedAuditId })[0]).ShowDialog(this);
                return;
            }
            // A zero or negative id starts a new audit from the brands, vendors and QOH choice;
            // cancelling the brand picker opens nothing.
            frmSelectBrandForAudit brands = new frmSelectBrandForAudit();
            if (brands.ShowDialog(this) == DialogResult.OK)
                new frmAudit(null, brands.Brands, brands.Vendors, brands.QOH).ShowDialog(this);
        }

        private void Jobs_Click(object sender, EventArgs e)
        {
            frmSelectJob select = new frmSelectJob();
            if (select.ShowDialog(this) != DialogResult.OK)
                return;
            if (select.SelectedJobId > 0)
                new frmJob(Manager.tblJob.SelectOne(select.SelectedJobId)).ShowDialog(this);
            else
                new frmJob().ShowDialog(this);
        }

        /// <summary>
        /// True when an audit is in progress. With askToContinue the user may go on anyway (the
        /// result is then false); otherwise a warning is shown.
        /// </summary>
        public static bool IsActiveAudit(bool isAuditInProgress, bool askToContinue)
        {
            // Example: (false, any) gives false with no message; (true, true) gives false on Yes
            // and true on No; (true, false) shows the warning and gives true.
            if (!isAuditInProgress)
                return false;
            if (askToContinue)
                return MessageBox.Show((string)(trx)"An inventory audit is in progress, so quantities on hand may change. Do you want to continue?",
                    (string)(trx)"Audit In Progress", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
            MessageBox.Show((string)(trx)"An inventory audit is in progress. Quantities on hand cannot be changed until it is posted or cancelled.",
                (string)(trx)"Audit In Progress", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }
    }
}

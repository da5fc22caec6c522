/*
 * Main menu window whose buttons each start a separate workflow, by constructing a controller and
 * calling Run with a WorkFlow value, or launch an external inventory program. The form registers
 * itself with DRANEBEX.Renderer while loading, and the C key opens color search through the same
 * handler as its button.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MixLogic.ColorSearch.Controllers;
using MixLogic.ColorSearch.Models;
using MixLogic.CustomColor.Controllers;
using MixLogic.Job.Controllers;
using MixLogic.PrimersClears.Controllers;

namespace MixLogic
{
    public partial class MainForm : Form
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting of all child windows reduces flicker when the buttons redraw
                // over the background.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public MainForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Assigned before base.OnLoad raises the Load event, so Load handlers already see this
            // form.
            DRANEBEX.Renderer.MainForm = this;

            base.OnLoad(e);
        }

        private void ybJobs_Click(object sender, EventArgs e)
        {
            SelectJob selectJob = new SelectJob();
            selectJob.Run(WorkFlow.SearchJobs);
        }

        private void ybColorSearch_Click(object sender, EventArgs e)
        {
            new MixLogic.ColorSearch.Controllers.SearchForm().Run(WorkFlow.ColorSearch, new MixLogic.ColorSearch.Models.SearchForm(), ConfigurationSettings.WorkFlow.SearchFormToUse);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // KeyData includes modifiers, so only an unmodified C matches, and KeyPreview lets the
            // form see it even when a child control has focus.
            if (e.KeyData == Keys.C)
            {
                // The handler ignores both arguments, so nulls are passed.
                ybColorSearch_Click(null, null);
            }
        }

        private void ybPrimers_Click(object sender, EventArgs e)
        {
            new SelectProductCategory().Run(WorkFlow.PrimersClears);
        }

        private void ybExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ybInventory_Click(object sender, EventArgs e)
        {
            // ..\SupplyLogic\InventoryManagement.exe
            String inventoryManagementExe = System.IO.Path.Combine(Environment.CurrentDirectory, "..", "SupplyLogic", "InventoryManagement.exe");
            // The path is built from the process's current working directory; if the file is
            // absent, the click does nothing.
            if (System.IO.File.Exists(inventoryManagementExe) == true)
            {
                Process.Start(inventoryManagementExe);
            }
        }

        private void ybCustomColors_Click(object sender, EventArgs e)
        {
            new SearchCustomColor().Run(WorkFlow.CustomColor);
        }
    }
}

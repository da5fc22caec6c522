/*
 * Builds the workstation settings tab as a single-column stack of captioned grids for label
 * messages, label printers and mixing scales. The lists are filled from Data.WorkStationDevices
 * and saved back to it. LoadSettings loads the three lists into their models and then adds the
 * controls in order, with an Add Message button under the messages grid. SaveSettings passes each
 * model to its matching save call, and the tab applies no checks of its own.
 */
using System.Windows.Forms;
using ApplicationIntegration.SettingsIntegration;

namespace MixLogic.Settings.Views
{
    /// <summary>
    /// Settings tab for this workstation's devices: label messages, label printers and mixing
    /// scales, each an editable grid over Data.WorkStationDevices.
    /// </summary>
    public class WorkStation : UserControl, ISettingUI
    {
        readonly Models.LabelMessage labelMessages = new Models.LabelMessage();
        readonly Models.LabelPrinter labelPrinters = new Models.LabelPrinter();
        readonly Models.Scale scales = new Models.Scale();
        /// <summary>
        /// Seven rows match what LoadSettings adds: a caption and a grid for each of the three
        /// lists, which makes six, plus the Add Message button.
        /// </summary>
        readonly TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 7 };

        public WorkStation()
        {
            Dock = DockStyle.Fill;
            Controls.Add(layout);
        }

        /// <summary>
        /// Adds a caption label and a grid bound to the model's BindingListItems. Each column spec
        /// has the form "Property|Header", so "AutoPrintCopyCount|Copies" gives a text column bound
        /// to AutoPrintCopyCount with the header Copies. Only Selected and AutoPrintAfterMix become
        /// checkbox columns. A spec without a '|' throws IndexOutOfRangeException at c[1].
        /// </summary>
        void AddGrid(string caption, object model, params string[] columns)
        {
            layout.Controls.Add(new Label { Text = (string)(trx)caption, AutoSize = true });
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToDeleteRows = false, Height = 120 };
            foreach (string column in columns)
            {
                string[] c = column.Split('|');
                DataGridViewColumn col = c[0] == "Selected" || c[0] == "AutoPrintAfterMix" ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.DataPropertyName = c[0];
                col.HeaderText = (string)(trx)c[1];
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                grid.Columns.Add(col);
            }
            grid.DataSource = new BindingSource(model, "BindingListItems");
            layout.Controls.Add(grid);
        }

        public void LoadSettings()
        {
            labelMessages.Items.AddRange(Data.WorkStationDevices.LoadLabelMessages());
            labelPrinters.Items.AddRange(Data.WorkStationDevices.LoadLabelPrinters());
            scales.Items.AddRange(Data.WorkStationDevices.LoadMixingScales());
            AddGrid("Label Messages", labelMessages, "Message|Message");
            // A new message has DatabaseId 0, so saving inserts it.
            Button addMessage = new Button { Text = (string)(trx)"Add Message", AutoSize = true };
            // The model type also serves as the type of each entry. Refresh on BindingListItems
            // follows the Add so that the grid bound to it can show the new row.
            addMessage.Click += (s, e) => { labelMessages.Items.Add(new Models.LabelMessage()); labelMessages.BindingListItems.Refresh(); };
            // The order of the AddGrid and Controls.Add calls sets the row order, which is why the
            // button sits directly under the messages grid.
            layout.Controls.Add(addMessage);
            AddGrid("Label Printers", labelPrinters, "Selected|Use", "PrinterName|Printer", "LabelStyle|Label Style", "AutoPrintAfterMix|Print After Mix", "AutoPrintCopyCount|Copies");
            AddGrid("Mixing Scales", scales, "Selected|Use", "Description|Scale", "Communications|Communications", "Params|Port / Address");
        }

        public bool VerifySettings()
        {
            // There is nothing to validate here, so this tab never blocks saving.
            return true;
        }

        public void SaveSettings()
        {
            // Each save call receives the whole model, including any rows added with Add Message.
            Data.WorkStationDevices.SaveLabelMessages(labelMessages);
            Data.WorkStationDevices.SaveLabelPrinters(labelPrinters);
            Data.WorkStationDevices.SaveMixingScales(scales);
        }

        public string TabPageCaption()
        {
            return (string)(trx)"Work Station";
        }
    }
}

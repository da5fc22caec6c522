/*
 * Builds the job-selection screen: three criteria controls bound to ModelBindingSource1 and a
 * read-only jobs grid bound to ModelBindingSource2. Every button, the shared Open button included,
 * only forwards an Actions.SelectJob code through ActionNotify, so searching, clearing, creating,
 * deleting, closing and opening jobs are all left to the handler of those actions. After
 * construction, only UpdateViewState changes the screen, by showing or hiding the total-cost
 * column.
 */
using System;
using System.Windows.Forms;
using DRANEBEX;

namespace MixLogic.Job.Views
{
    /// <summary>
    /// Job list: the search criteria (status, job number, description) are bound to BindingSource1,
    /// the jobs grid to BindingSource2. Buttons send the codes of Actions.SelectJob.
    /// </summary>
    public class SelectJob : BaseScreen
    {
        /// <summary>View-state bits: which cost columns may be shown.</summary>
        [Flags]
        public enum eFields : ulong
        {
            EstimatedCost = 1,
            ActualCost = 2
        }

        readonly LabelCombo lcStatus = new LabelCombo { Caption = "Status", DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        readonly LabelText ltJobNumber = new LabelText { Caption = "Repair Order Number", Width = 180 };
        readonly LabelText ltDescription = new LabelText { Caption = "Description", Width = 180 };
        readonly DRANEBEX.DataGridView dgvJobs = new DRANEBEX.DataGridView();

        public SelectJob()
        {
            Text = "Select Job";

            // Status writes each change back to the model as soon as the value changes; job number
            // and description use the Binding default and write back on validation.
            lcStatus.DataBindings.Add("TextValue", ModelBindingSource1, "Status", true, DataSourceUpdateMode.OnPropertyChanged);
            ltJobNumber.DataBindings.Add("TextValue", ModelBindingSource1, "JobNumber", true);
            ltDescription.DataBindings.Add("TextValue", ModelBindingSource1, "Description", true);

            FlowLayoutPanel criteria = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 100 };
            // Search and Clear send only their codes; the criteria values reach the handler
            // through the bindings above, not as arguments.
            criteria.Controls.AddRange(new Control[] { lcStatus, ltJobNumber, ltDescription, ActionButton("Search", Actions.SelectJob.Search), ActionButton("Clear", Actions.SelectJob.Clear) });

            dgvJobs.AllowUserToAddRows = false;
            dgvJobs.AllowUserToDeleteRows = false;
            dgvJobs.ReadOnly = true;
            dgvJobs.RowHeadersVisible = false;
            dgvJobs.AutoGenerateColumns = false;
            dgvJobs.CommitOnDoubleClick = true;
            dgvJobs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvJobs.Dock = DockStyle.Fill;
            // Each pair is a property name and a header, and the column Name equals the property
            // name, which is how UpdateViewState finds TotalCost.
            foreach (string[] c in new[] {
                new[] { "RepairOrderNumber", "RO #" }, new[] { "CreateDate", "Created" }, new[] { "Status", "Status" },
                new[] { "JobDescription", "Description" }, new[] { "VehicleDescription", "Vehicle" }, new[] { "OwnerDescription", "Owner" },
                new[] { "TotalCost", "Total Cost" } })
            {
                dgvJobs.Columns.Add(new DataGridViewTextBoxColumn { Name = c[0], DataPropertyName = c[0], HeaderText = c[1], AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            }
            dgvJobs.DataSource = ModelBindingSource2;

            // WinForms docks the last-added control first, so adding the Fill grid before the Top
            // criteria strip and the Bottom button row lets the grid take only the space those
            // strips leave.
            WorkPanel.Controls.Add(dgvJobs);
            WorkPanel.Controls.Add(criteria);

            // Under the list: the bottom panel holds the Back/Open/Home row.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            buttons.Controls.Add(ActionButton("New", Actions.SelectJob.NewJob));
            buttons.Controls.Add(ActionButton("Delete", Actions.SelectJob.DeleteJob));
            buttons.Controls.Add(ActionButton("Close Job", Actions.SelectJob.CloseJob));
            WorkPanel.Controls.Add(buttons);

            // The shared button is shown in its Open state and sends JobSelected, so opening a job
            // takes the same ActionNotify path as every other button.
            SaveSelectButton = SaveSelectButtonState.Open;
            TheSaveOrSelectButton.Click += (s, e) => ActionNotify(Actions.SelectJob.JobSelected);
        }

        DRANEBEX.Button ActionButton(string text, int action)
        {
            DRANEBEX.Button b = new DRANEBEX.Button { Text = (string)(trx)text, Width = 90, Height = 30 };
            b.Click += (s, e) => ActionNotify(action);
            return b;
        }

        public TranslationItemValue[] StatusValues
        {
            set { lcStatus.LoadList(value); }
        }

        protected override void UpdateViewState(ulong State)
        {
            // TotalCost is shown only when the ActualCost bit is set: a State of 3 or 2 shows it,
            // and 1 or 0 hides it.
            dgvJobs.Columns["TotalCost"].Visible = (State & (ulong)eFields.ActualCost) != 0;
        }
    }
}

/*
 * Lets the user pick an inventory audit to open, start a new one, or delete a cancelled one, and
 * hands the choice back through SelectedAuditId with a DialogResult of OK. The constructor builds
 * the controls and fills the status drop-down. Selecting its first item fires the change handler,
 * which runs LoadGrid. LoadGrid maps the chosen filter to status strings, asks
 * CompanyData.SearchAudits for matching audits and copies them into one typed table that stays
 * bound to the grid. Cell formatting fills the delete icon and the name columns on each paint. A
 * header click sorts Created By by last name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ConfigurationSettings;
using InventoryManagement.Properties;
using SoftwareSubscription;
using static InventoryData.Manager;
using DRANEBEX;
using Button = System.Windows.Forms.Button;
using DataGridView = System.Windows.Forms.DataGridView;
using InventoryData;
using UserData;

namespace InventoryManagement
{
    public class frmSelectAudit : frmBase
    {
        /// <summary>
        /// Set just before the form closes with OK. New Audit sets 0, and OpenAudit sets the
        /// AuditId of the selected row.
        /// </summary>
        public int SelectedAuditId;
        /// <summary>
        /// These stay -1 until InitializeData adds the status items.
        /// </summary>
        int AllAuditsIndex = -1;
        int CompletedAuditsIndex = -1;
        int CancelledAuditsIndex = -1;
        /// <summary>
        /// One table is reused for every reload. The grid stays bound to it, so its DefaultView
        /// sort is the order the user sees and the row order that Rows[0] refers to.
        /// </summary>
        dsInventoryAudit.AuditsDataTable dt = new dsInventoryAudit.AuditsDataTable();
        /// <summary>
        /// Built once for the logged-in employee. Its CanApproveAudits flag gates both the delete
        /// icon and the delete click.
        /// </summary>
        EmployeeSettings es = new EmployeeSettings(Session.LoginEmployee);

        #region constructors & loaders

        public frmSelectAudit()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // This has to follow InitializeComponent, because InitializeData adds items to
                // uiAuditStatus and relies on that control's SelectedIndexChanged handler already
                // being wired.
                InitializeData();
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        void InitializeData()
        {
            uiAuditStatus.Items.Add(new TranslationItemValue("Open Audits"));
            uiAuditStatus.Items.Add(new TranslationItemValue("Posted Audits"));
            // Each index is read right after its Add, so the filters follow the item order. "Open
            // Audits" is assumed to be index 0 in LoadGrid.
            CompletedAuditsIndex = uiAuditStatus.Items.Count - 1;
            uiAuditStatus.Items.Add(new TranslationItemValue("Cancelled Audits"));
            CancelledAuditsIndex = uiAuditStatus.Items.Count - 1;
            // After the four adds the indices are 0 Open, 1 Posted (CompletedAuditsIndex), 2
            // Cancelled and 3 All (AllAuditsIndex).
            uiAuditStatus.Items.Add(new TranslationItemValue("All Audits"));
            AllAuditsIndex = uiAuditStatus.Items.Count - 1;
            // With auto-generation off, only the designer columns appear, matched to table columns
            // through their DataPropertyName. Binding dt would otherwise add a column for every
            // field in the table.
            dgvAuditList.AutoGenerateColumns = false;

            // LoadGrid is not called directly at startup; the first load depends on the
            // SelectedIndexChanged handler wired in InitializeComponent.
            uiAuditStatus.SelectedIndex=0;
        }
        /// <summary>
        /// Rebuilds dt from the database for the current status filter, rebinds it sorted newest
        /// first, and selects the top row.
        /// </summary>
        void LoadGrid()
        {
            // Clearing and accepting drops every row, including ones marked deleted, before the
            // reload.
            dt.Rows.Clear();
            dt.AcceptChanges();
            // A negative index returns after the clear, so the grid is left empty.
            if (uiAuditStatus.SelectedIndex < 0)
                return;

            // Holds the status descriptions passed to SearchAudits. For example, index 0 gives
            // Draft and Submitted, so both kinds of open audit are listed together.
            List<string> ss= new List<string>();
            if (uiAuditStatus.SelectedIndex == 0)
            {
                ss.Add(GlobalStrings.AuditStatus_Draft);
                ss.Add(GlobalStrings.AuditStatus_Submitted);

            }else if (uiAuditStatus.SelectedIndex == CompletedAuditsIndex)
            {
                ss.Add(GlobalStrings.AuditStatus_Posted);
            }
            else if (uiAuditStatus.SelectedIndex == CancelledAuditsIndex)
            {
                ss.Add(GlobalStrings.AuditStatus_Cancelled);
            }
            else if (uiAuditStatus.SelectedIndex == AllAuditsIndex)
            {
                // "All Audits" passes an empty status array to SearchAudits.
                ss.Clear();
            }
            else if (uiAuditStatus.SelectedIndex > 0 && uiAuditStatus.SelectedIndex != AllAuditsIndex)
            {
                ss.Add(uiAuditStatus.TextValue);
            }
            // Taken once, so every placeholder column in a row holds the same value.
            DateTime now = DateTime.Now;
            var list = CompanyData.SearchAudits(ss.ToArray());
            foreach (var i in list)
            {
                // The three `now` values are placeholders; the date columns are set from the
                // audit's tick counts just below.
                dsInventoryAudit.AuditsRow row = dt.AddAuditsRow(i.AuditId, i.fkCompanyId, i.fkEmployeeId, i.fAuditStatusDescription, now, now, i.fTotalOldQOH, i.fTotalCountValue, i.fTotalVariance, i.fContactFirstName, i.fContactLastName, i.fCompletedById, i.fUnPostById, now);
                // The audit stores dates as tick counts. A missing value becomes DBNull, and the
                // date column shows a blank because its NullValue is null.
                if (!i.fDateClosed.HasValue)
                {
                    row.SetfDateClosedNull();

                }
                else
                {
                    row.fDateClosed = new DateTime(i.fDateClosed.Value);
                }
                if (!i.fDateUnPost.HasValue)
                {
                    row.SetfDateUnPostNull();
                }
                else
                {
                    row.fDateUnPost = new DateTime(i.fDateUnPost.Value);
                }
                // The creation ticks are not nullable, so every row gets a real creation date,
                // which the newest-first sort relies on.
                row.fDateCreated = new DateTime(i.fDateCreated);
                // Accepting each row leaves the table with no pending changes, so a later
                // row.Delete() is the only change the table carries.
                row.AcceptChanges();

            }
            // Assigning the same table again rebinds the grid to it after the rows were replaced.
            dgvAuditList.DataSource = dt;
            // The sort is newest first, so row 0 selected below is the latest audit.
            dt.DefaultView.Sort = "fDateCreated DESC";

            // This guard keeps Rows[0] from being read on an empty list.
            if (list.Count > 0)
            {
                dgvAuditList.Rows[0].Selected = true;
            }
        }

        #endregion



        #region button events

        /// <summary>
        /// The button also has DialogResult OK in the designer, so the form closes with OK either
        /// way.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // An id of 0 tells the caller to start a new audit.
            SelectedAuditId = 0;
            DialogResult = DialogResult.OK;
            Close();
        }
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenAudit();
        }

        #endregion

        #region grid events
        private void uiAuditStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }
        /// <summary>
        /// LoadGrid reads only uiAuditStatus, so a change here reloads the same status filter.
        /// </summary>
        private void uiVendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }
        /// <summary>
        /// Acts on the current selection, the same as the Open button.
        /// </summary>
        private void dgvAuditList_DoubleClick(object sender, EventArgs e)
        {
            OpenAudit();
        }
        void OpenAudit()
        {
            // MultiSelect is off, so there is at most one selected row, and SelectedRows[0] is
            // that row.
            if (dgvAuditList.SelectedRows.Count > 0)
            {
                // The bound item is a DataRowView from dt's default view, so the underlying typed
                // row carries the id whatever the current sort.
                var drv = (System.Data.DataRowView)dgvAuditList.SelectedRows[0].DataBoundItem;
                var row = drv.Row as dsInventoryAudit.AuditsRow;
                SelectedAuditId = row.AuditId;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // btnOpen has DialogResult OK set in the designer, so resetting to None keeps the
                // form open when no row is selected.
                DialogResult = DialogResult.None;
            }
        }
        /// <summary>
        /// Runs for each cell as it is painted. The delete icon and both name columns have no bound
        /// field, so their shown value is produced here every time.
        /// </summary>
        private void dgvAuditList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var drv = (System.Data.DataRowView)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
            var row = drv.Row as dsInventoryAudit.AuditsRow;

            if (e.ColumnIndex == colDelete.Index)
            {
                // The red X appears only for a cancelled audit that was never posted
                // (fCompletedById of 0) and only when the user can approve audits. Every other row
                // gets a blank image. This must match the check in dgvAuditList_CellContentClick.
                e.Value = row.fAuditStatusDescription == GlobalStrings.AuditStatus_Cancelled && es.CanApproveAudits && row.fCompletedById == 0? Resources.RedX : Resources.BackgroundWhite;
            }

            // The names below are given as the shown value: written into the cell, they made Mono
            // paint the list again on each paint, and the panels around it were never drawn.
            if (e.ColumnIndex == colCreatedBy.Index)
            {
                // Trim drops the joining space when one name part is empty. Two empty parts give
                // an empty string.
                string s = string.Format("{0} {1}", row.fContactFirstName, row.fContactLastName).Trim();
                if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Perfection)
                {
                    // In Perfection mode employee 1 is shown as "Manager" rather than by name.
                    e.Value = row.fkEmployeeId == 1 ? "Manager" : s;
                }
                else
                {
                    e.Value = s;
                }
            }
            if (e.ColumnIndex == colPostedBy.Index)
            {
                // A poster id of 0 leaves the cell at its unbound value, so it shows blank.
                if (row.fCompletedById != 0)
                {
                    // This runs two lookups each time a Posted By cell is formatted. The value
                    // read is the employee's contact id, which is used to find the poster's name.
                    int employeeId = InventoryData.Manager.tblEmployee.SelectFirst(row.fCompletedById).fkContactInformationId;
                    // The contact is looked up by the contact id taken from the employee record,
                    // not by the employee id itself.
                    var contact = tblContactInformation.SelectFirst(employeeId);
                    string s = string.Format("{0} {1}", contact.fContactFirstName, contact.fContactLastName).Trim();

                    if (ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.Perfection)
                    {
                        // In Perfection mode, poster id 1 shows as "Manager", the same rule
                        // Created By applies to fkEmployeeId.
                        e.Value = row.fCompletedById == 1 ? "Manager" : s;
                    }
                    else
                    {
                        e.Value = s;
                    }
                }
            }
        }

        /// <summary>
        /// Created By has no bound column, so it sorts by the contact last name. A click on any
        /// other header clears its glyph.
        /// </summary>
        private void dgvAuditList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == colCreatedBy.Index)
            {
                // getSortOrder has already flipped the glyph. For example, the first click turns
                // None into Ascending and sorts by last name A to Z, and the second click turns it
                // into Descending.
                SortOrder so = getSortOrder(e.ColumnIndex);
                if (so == SortOrder.Ascending)
                {
                    dt.DefaultView.Sort = "fContactLastName ASC";

                }
                else
                {
                    dt.DefaultView.Sort = "fContactLastName DESC";
                }
                // This sets the glyph again to the value getSortOrder just stored.
                dgvAuditList.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = so;
            }
            else
            {
                // Resetting the glyph to None means the next Created By click starts again at
                // Ascending.
                dgvAuditList.Columns[colCreatedBy.Index].HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        /// <summary>
        /// Flips the header glyph and returns the new direction: None or Descending becomes
        /// Ascending, and Ascending becomes Descending.
        /// </summary>
        SortOrder getSortOrder(int columnIndex)
        {
            if (dgvAuditList.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None ||
                dgvAuditList.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                dgvAuditList.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                return dgvAuditList.Columns[columnIndex].HeaderCell.SortGlyphDirection;
            }
            else
            {
                dgvAuditList.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                return dgvAuditList.Columns[columnIndex].HeaderCell.SortGlyphDirection;
            }
        }
        #endregion

        private void dgvAuditList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the image column reacts. Clicks on other cells do nothing here.
            if (e.ColumnIndex == colDelete.Index)
            {
                var drv = (System.Data.DataRowView)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem;
                var row = drv.Row as dsInventoryAudit.AuditsRow;
                // This repeats the rule that shows the red X, so a click on a blank cell deletes
                // nothing.
                if (row.fAuditStatusDescription == GlobalStrings.AuditStatus_Cancelled
                    && es.CanApproveAudits
                    && row.fCompletedById==0)
                {
                    // The audit is removed only when the user answers Yes. Any other answer leaves
                    // both the database and the grid unchanged.
                    if (ShowMessageConfirmDelete(string.Format("Confirm Deleting Cancelled Audit {0}",row.AuditId))
                        == DialogResult.Yes)
                    {
                        // The audit is deleted from the database first, then the grid row is
                        // marked deleted so it leaves the view.
                        tblAudit.Delete(row.AuditId);
                        row.Delete();
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvAuditList;
        private Panel pnlBottom;
        private Button btnNew;
        private Button btnOpen;
        private Panel pnlTop;
        private TELDENO.ucDdl uiAuditStatus;
        private TELDENO.ucDdl uiVendor;
        private DataGridViewImageColumn colDelete;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colAuditId;
        private DataGridViewTextBoxColumn colCreatedBy;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colTimeCreated;
        private DataGridViewTextBoxColumn colPostedBy;
        private DataGridViewTextBoxColumn fDateClosed;
        private DataGridViewTextBoxColumn colTimePosted;
        private DataGridViewTextBoxColumn fDateUnPost;
        private DataGridViewTextBoxColumn colTimeUnPosted;
        private DataGridViewTextBoxColumn colTotal;
        private DataGridViewTextBoxColumn colTotalReceived;
        private DataGridViewTextBoxColumn fTotalVariance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each drop-down gets SelectedIndex -1 before its SelectedIndexChanged
        /// handler is attached, so no LoadGrid runs while the controls are being built. The grid's
        /// four event handlers and both button click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.dgvAuditList = new DataGridView();
            this.colDelete = new DataGridViewImageColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.colAuditId = new DataGridViewTextBoxColumn();
            this.colCreatedBy = new DataGridViewTextBoxColumn();
            this.colDate = new DataGridViewTextBoxColumn();
            this.colTimeCreated = new DataGridViewTextBoxColumn();
            this.colPostedBy = new DataGridViewTextBoxColumn();
            this.fDateClosed = new DataGridViewTextBoxColumn();
            this.colTimePosted = new DataGridViewTextBoxColumn();
            this.fDateUnPost = new DataGridViewTextBoxColumn();
            this.colTimeUnPosted = new DataGridViewTextBoxColumn();
            this.colTotal = new DataGridViewTextBoxColumn();
            this.colTotalReceived = new DataGridViewTextBoxColumn();
            this.fTotalVariance = new DataGridViewTextBoxColumn();
            this.pnlBottom = new Panel();
            this.btnNew = new Button();
            this.btnOpen = new Button();
            this.pnlTop = new Panel();
            this.uiVendor = new TELDENO.ucDdl();
            this.uiAuditStatus = new TELDENO.ucDdl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuditList)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvAuditList);
            this.panel1.Controls.Add(this.pnlBottom);
            this.panel1.Controls.Add(this.pnlTop);
            this.panel1.Size = new Size(1174, 541);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new Point(407, 626);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new Point(657, 626);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new Point(532, 626);
            // 
            // dgvAuditList
            // 
            this.dgvAuditList.AllowUserToAddRows = false;
            this.dgvAuditList.AllowUserToDeleteRows = false;
            this.dgvAuditList.AllowUserToResizeRows = false;
            this.dgvAuditList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAuditList.Columns.AddRange(new DataGridViewColumn[] {
            this.colDelete,
            this.colStatus,
            this.colAuditId,
            this.colCreatedBy,
            this.colDate,
            this.colTimeCreated,
            this.colPostedBy,
            this.fDateClosed,
            this.colTimePosted,
            this.fDateUnPost,
            this.colTimeUnPosted,
            this.colTotal,
            this.colTotalReceived,
            this.fTotalVariance});
            this.dgvAuditList.Dock = DockStyle.Fill;
            this.dgvAuditList.Location = new Point(0, 60);
            this.dgvAuditList.MultiSelect = false;
            this.dgvAuditList.Name = "dgvAuditList";
            this.dgvAuditList.ReadOnly = true;
            this.dgvAuditList.RowHeadersVisible = false;
            this.dgvAuditList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAuditList.Size = new Size(1174, 421);
            this.dgvAuditList.TabIndex = 1;
            this.dgvAuditList.CellContentClick += new DataGridViewCellEventHandler(this.dgvAuditList_CellContentClick);
            this.dgvAuditList.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvAuditList_CellFormatting);
            this.dgvAuditList.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvAuditList_ColumnHeaderMouseClick);
            this.dgvAuditList.DoubleClick += new EventHandler(this.dgvAuditList_DoubleClick);
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "";
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            this.colDelete.Resizable = DataGridViewTriState.True;
            this.colDelete.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colDelete.Width = 20;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "fAuditStatusDescription";
            this.colStatus.FillWeight = 15F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colAuditId
            // 
            this.colAuditId.DataPropertyName = "AuditId";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colAuditId.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAuditId.HeaderText = "Audit Id";
            this.colAuditId.Name = "colAuditId";
            this.colAuditId.ReadOnly = true;
            this.colAuditId.Width = 45;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.HeaderText = "Created By";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.ReadOnly = true;
            this.colCreatedBy.Resizable = DataGridViewTriState.True;
            // 
            // colDate
            // 
            this.colDate.DataPropertyName = "fDateCreated";
            dataGridViewCellStyle2.Format = "d";
            this.colDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.colDate.FillWeight = 15F;
            this.colDate.HeaderText = "Date Created";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 85;
            // 
            // colTimeCreated
            // 
            this.colTimeCreated.DataPropertyName = "fDateCreated";
            dataGridViewCellStyle3.Format = "T";
            this.colTimeCreated.DefaultCellStyle = dataGridViewCellStyle3;
            this.colTimeCreated.HeaderText = "Time Created";
            this.colTimeCreated.Name = "colTimeCreated";
            this.colTimeCreated.ReadOnly = true;
            this.colTimeCreated.Width = 85;
            // 
            // colPostedBy
            // 
            this.colPostedBy.HeaderText = "Posted By";
            this.colPostedBy.Name = "colPostedBy";
            this.colPostedBy.ReadOnly = true;
            // 
            // fDateClosed
            // 
            this.fDateClosed.DataPropertyName = "fDateClosed";
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.fDateClosed.DefaultCellStyle = dataGridViewCellStyle4;
            this.fDateClosed.HeaderText = "Date Posted";
            this.fDateClosed.Name = "fDateClosed";
            this.fDateClosed.ReadOnly = true;
            this.fDateClosed.Width = 85;
            // 
            // colTimePosted
            // 
            this.colTimePosted.DataPropertyName = "fDateClosed";
            dataGridViewCellStyle5.Format = "T";
            this.colTimePosted.DefaultCellStyle = dataGridViewCellStyle5;
            this.colTimePosted.HeaderText = "Time Posted";
            this.colTimePosted.Name = "colTimePosted";
            this.colTimePosted.ReadOnly = true;
            this.colTimePosted.Width = 85;
            // 
            // fDateUnPost
            // 
            this.fDateUnPost.DataPropertyName = "fDateUnPost";
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = null;
            this.fDateUnPost.DefaultCellStyle = dataGridViewCellStyle6;
            this.fDateUnPost.HeaderText = "Date UnPosted";
            this.fDateUnPost.Name = "fDateUnPost";
            this.fDateUnPost.ReadOnly = true;
            this.fDateUnPost.Width = 85;
            // 
            // colTimeUnPosted
            // 
            this.colTimeUnPosted.DataPropertyName = "fDateUnPost";
            dataGridViewCellStyle7.Format = "T";
            this.colTimeUnPosted.DefaultCellStyle = dataGridViewCellStyle7;
            this.colTimeUnPosted.HeaderText = "Time UnPosted";
            this.colTimeUnPosted.Name = "colTimeUnPosted";
            this.colTimeUnPosted.ReadOnly = true;
            this.colTimeUnPosted.Width = 85;
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "fTotalOldQOH";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C2";
            this.colTotal.DefaultCellStyle = dataGridViewCellStyle8;
            this.colTotal.HeaderText = "Old QOH Value";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.Width = 85;
            // 
            // colTotalReceived
            // 
            this.colTotalReceived.DataPropertyName = "fTotalCountValue";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "C2";
            this.colTotalReceived.DefaultCellStyle = dataGridViewCellStyle9;
            this.colTotalReceived.HeaderText = "New QOH Value";
            this.colTotalReceived.Name = "colTotalReceived";
            this.colTotalReceived.ReadOnly = true;
            this.colTotalReceived.Width = 85;
            // 
            // fTotalVariance
            // 
            this.fTotalVariance.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.fTotalVariance.DataPropertyName = "fTotalVariance";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.Format = "C2";
            this.fTotalVariance.DefaultCellStyle = dataGridViewCellStyle10;
            this.fTotalVariance.HeaderText = "Total Variance";
            this.fTotalVariance.MinimumWidth = 85;
            this.fTotalVariance.Name = "fTotalVariance";
            this.fTotalVariance.ReadOnly = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnNew);
            this.pnlBottom.Controls.Add(this.btnOpen);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 481);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(1174, 60);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = AnchorStyles.None;
            this.btnNew.BackColor = Color.FromArgb(241, 236, 24);
            this.btnNew.DialogResult = DialogResult.OK;
            this.btnNew.FlatStyle = FlatStyle.Flat;
            this.btnNew.ForeColor = Color.Black;
            this.btnNew.Location = new Point(592, 16);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(143, 28);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "New Audit";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = AnchorStyles.None;
            this.btnOpen.BackColor = Color.FromArgb(241, 236, 24);
            this.btnOpen.DialogResult = DialogResult.OK;
            this.btnOpen.FlatStyle = FlatStyle.Flat;
            this.btnOpen.ForeColor = Color.Black;
            this.btnOpen.Location = new Point(440, 16);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(143, 28);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Open Selected Audit";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.uiVendor);
            this.pnlTop.Controls.Add(this.uiAuditStatus);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1174, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // uiVendor
            // 
            this.uiVendor.AllCaps = false;
            this.uiVendor.BackColor = SystemColors.Control;
            this.uiVendor.Caption = "Vendor";
            this.uiVendor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uiVendor.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiVendor.ForeColor = Color.Black;
            this.uiVendor.IsReadOnly = false;
            this.uiVendor.Location = new Point(189, 6);
            this.uiVendor.Margin = new Padding(0);
            this.uiVendor.MustBeNumeric = false;
            this.uiVendor.Name = "uiVendor";
            this.uiVendor.Padding = new Padding(2);
            this.uiVendor.Required = false;
            this.uiVendor.SelectedIndex = -1;
            this.uiVendor.SelectedItem = "";
            this.uiVendor.Size = new Size(189, 50);
            this.uiVendor.TabIndex = 1;
            this.uiVendor.TextValue = "";
            this.uiVendor.Visible = false;
            this.uiVendor.SelectedIndexChanged += new EventHandler(this.uiVendor_SelectedIndexChanged);
            // 
            // uiAuditStatus
            // 
            this.uiAuditStatus.AllCaps = false;
            this.uiAuditStatus.BackColor = SystemColors.Control;
            this.uiAuditStatus.Caption = "Audit Status";
            this.uiAuditStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.uiAuditStatus.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.uiAuditStatus.ForeColor = Color.Black;
            this.uiAuditStatus.IsReadOnly = false;
            this.uiAuditStatus.Location = new Point(0, 6);
            this.uiAuditStatus.Margin = new Padding(0);
            this.uiAuditStatus.MustBeNumeric = false;
            this.uiAuditStatus.Name = "uiAuditStatus";
            this.uiAuditStatus.Padding = new Padding(2);
            this.uiAuditStatus.Required = false;
            this.uiAuditStatus.SelectedIndex = -1;
            this.uiAuditStatus.SelectedItem = "";
            this.uiAuditStatus.Size = new Size(189, 50);
            this.uiAuditStatus.TabIndex = 0;
            this.uiAuditStatus.TextValue = "";
            this.uiAuditStatus.SelectedIndexChanged += new EventHandler(this.uiAuditStatus_SelectedIndexChanged);
            // 
            // frmSelectAudit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 661);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new Size(1200, 700);
            this.Name = "frmSelectAudit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SelreVex - Copyright © 2022";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuditList)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

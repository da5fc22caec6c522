/*
 * Extends the WinForms grid so that Enter, a double click or a single click on cell content can
 * press the form's AcceptButton, and reports each selection change with its bound item to a
 * BaseScreen host. IsEditGrid puts the grid in edit mode: both commit getters then return false,
 * rows are selected by their header, and Tab moves between cells. Styling and edit mode are
 * applied in OnCreateControl, after the designer has set its properties. When DataSource is a
 * BindingSource, later changes to its list or member rebind the grid by clearing DataSource and
 * setting it again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DRANEBEX
{
    public class DataGridView : System.Windows.Forms.DataGridView
    {
        private bool m_CommitOnContentSingleClick = false;
        /// <summary>
        /// By default a double click commits and a single click on content does not.
        /// </summary>
        private bool m_CommitOnDoubleClick = true;
        private bool m_IsEditGrid = false;
        private bool m_SingleColumnStyle = false;

        public DataGridView()
            :base()
        {
            // Subscribed once per instance. The handler reads CommitOnContentSingleClick on each
            // click, so the flag can change at any time.
            this.CellContentClick += DataGridView_CellContentClick;
        }

        [Category("SelreVex")]
        [Description("Commit On Content Single Click")]
        public bool CommitOnContentSingleClick
        {
            // An edit grid reports false whatever is stored, and the stored value shows again once
            // IsEditGrid is cleared.
            get {
                if (m_IsEditGrid) {
                    return false;
                } else {
                    return m_CommitOnContentSingleClick;
                }
            }
            set { m_CommitOnContentSingleClick = value; }
        }

        [Category("SelreVex")]
        [Description("Commit On Content Single Click")]
        public bool SingleColumnStyle
        {
            get { return m_SingleColumnStyle; }
            set {
                if (value == m_SingleColumnStyle)
                    return;
                m_SingleColumnStyle = value;
            }
        }

        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!CommitOnContentSingleClick)
                return;
            Form f = this.FindForm();
            // Does nothing when the grid has no form or the form has no AcceptButton.
            if (f != null)
            {
                if (f.AcceptButton != null)
                {
                    f.AcceptButton.PerformClick();
                }
            }
        }

        [Category("SelreVex")]
        [Description("Commit On Double Click")]
        public bool CommitOnDoubleClick
        {
            // This flag also governs the Enter key, through ClickAcceptButton.
            get
            {
                if (m_IsEditGrid)
                {
                    return false;
                }
                else
                {
                    return m_CommitOnDoubleClick;
                }
            }
            set { m_CommitOnDoubleClick = value; }
        }

        [Category("SelreVex")]
        [Description("IsEditGrid")]
        public bool IsEditGrid
        {
            get { return m_IsEditGrid; }
            set
            {
                m_IsEditGrid= value;
                if (value)
                {
                    this.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    // This also clears the stored double-click flag. The false branch does not set
                    // it back, so it stays false after edit mode ends unless it is set again.
                    this.CommitOnDoubleClick = false;
                    this.StandardTab = false;
                } else {
                    this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    this.StandardTab = true;
                }
            }
        }

        /// <summary>
        /// Runs from OnCreateControl, so it overrides these properties if the designer set them.
        /// The single-column style centres text in Segoe UI (12 for cells, 14 bold for headers) and
        /// sizes rows to their displayed cells; otherwise cells and headers use the grid's own
        /// Font, aligned left.
        /// </summary>
        private void SetStyle() {

            AutoGenerateColumns = false;
            AllowUserToResizeRows = false;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Control;
            AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            MultiSelect = false;
            
            if (m_SingleColumnStyle) 
            {
                DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DefaultCellStyle.Font = new Font("Segoe UI", 12);

                ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 14, FontStyle.Bold);

                AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            } 
            else 
            {
                DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                DefaultCellStyle.Font = this.Font;

                ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                ColumnHeadersDefaultCellStyle.Font = this.Font;

                // Row auto-sizing is turned off only in the designer; at run time whatever mode is
                // already set is kept.
                if(this.DesignMode)
                {
                    AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
                }
            }

            if(!DesignMode)
            {
                // Outside the designer, a Styles.Theme of 1 gives a white background instead of
                // the control colour.
                if(Styles.Theme == 1)
                {
                    BackgroundColor = Color.White;
                }
            }
            
        }
        
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetStyle();
            // Runs the setter again so the selection mode and Tab behaviour follow a value that
            // was set before creation.
            this.IsEditGrid = m_IsEditGrid;
        }

        // Mono maps the columns to the item properties only when the grid itself is bound, not when
        // its BindingSource gets a list later (as screens do in OnLoad); binding again maps them.
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (this.DataSource is BindingSource bs)
            {
                // Removing each handler before adding it keeps one subscription per handler,
                // however often DataSource is set. Rebind itself sets DataSource twice and passes
                // through here each time.
                bs.DataSourceChanged -= this.Rebind; bs.DataSourceChanged += this.Rebind;
                bs.DataMemberChanged -= this.Rebind; bs.DataMemberChanged += this.Rebind;
            }
        }

        private void Rebind(object sender, EventArgs e)
        {
            object source = this.DataSource;
            // The null pass is skipped by the type check above, and restoring the source
            // subscribes the same BindingSource again.
            this.DataSource = null;
            this.DataSource = source;
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            // Reports only when at least one row is selected. The item bound to the first selected
            // row is passed along with the grid's DataSource and DataMember.
            if (this.SelectedRows.Count > 0)
            {
                Form f = this.FindForm();
                if (f != null)
                {
                    BaseScreen s = f as BaseScreen;
                    if (s != null)
                    {
                        s.SelectionChanged(this.DataSource, this.DataMember, this.SelectedRows[0].DataBoundItem);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a commit actually happened, so callers know whether to swallow
        /// the Enter key or the double click.
        /// </summary>
        private bool ClickAcceptButton() 
        {
      
            if (CommitOnDoubleClick)
            {
                Form f = this.FindForm();
                if (f != null)
                {
                    if (f.AcceptButton != null)
                    {
                        f.AcceptButton.PerformClick();
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ClickAcceptButton())
                {
                    // Returning before the base handler skips the grid's own Enter handling, and
                    // suppressing the key press stops KeyPress from being raised for it.
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            // A double click that commits skips the base handler, so CellDoubleClick subscribers
            // are not notified.
            if (ClickAcceptButton())
            {
                return;
            } else {
                base.OnCellDoubleClick(e);
            }
        }
    }
}

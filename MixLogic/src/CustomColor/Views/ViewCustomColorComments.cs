/*
 * A comments screen built on the shared base screen that lists comments in a grid with two
 * columns: a read-only Sequence column and a Comment column. The grid is bound to
 * CommentBindingSource, which other code reaches through BindingSourceComments. Callers set
 * FormulaNumber before the screen paints. On its first paint, the Paint handler saves the top
 * description as a template and fills the formula number into its "{0}" placeholder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MixLogic.CustomColor.Views
{
    public partial class ViewCustomColorComments : DRANEBEX.BaseScreen
    {
        #region Constructor
        public ViewCustomColorComments()
        {
            this.InitializeComponent();
            // Keeps the grid to the two designer columns bound to Sequence and Comment, rather
            // than one column per property of the bound items.
            this.dgvComments.AutoGenerateColumns = false;
            // This screen only shows comments, so Save and Home are hidden.
            this.TheSaveOrSelectButton.Visible = false;
            this.TheHomeButton.Visible = false;

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #endregion

        #region Data Members
        /// <summary>
        /// Read only by the Paint handler. A null value formats as an empty string.
        /// </summary>
        public string FormulaNumber { get; set; }
        /// <summary>
        /// Set once, on the first paint with a non-empty description, and reused as the format
        /// template.
        /// </summary>
        private string OriginalTopDescription { get; set; }
        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// Each read wraps the same CommentBindingSource in a new MyBindingSource. Callers share
        /// one list but get separate wrapper objects.
        /// </summary>
        public MVC.IBindingSource BindingSourceComments { get { return new MyBindingSource(CommentBindingSource); } }

        /// <summary>
        /// Fills the formula number into a "{0}" placeholder in the top description the first time
        /// it is painted.
        /// </summary>
        private void ViewCustomColorComments_Paint(object sender, PaintEventArgs e)
        {
            // Any exception is dropped and the description stays as it was. An example is the
            // FormatException from a template that holds "{1}".
            try
            {
                // The template is kept so later formatting still has the placeholder after
                // TopDescription has been replaced.
                if (String.IsNullOrEmpty(this.OriginalTopDescription)) this.OriginalTopDescription = this.TopDescription;

                // Once formatted the text has no "{0}", so the refresh below does not repaint in a
                // loop unless the formula number itself holds "{0}".
                if (!string.IsNullOrEmpty(this.TopDescription) && this.TopDescription.Contains("{0}"))
                {
                    // Example: "Comments for {0}" with FormulaNumber "A12" becomes "Comments for
                    // A12".
                    this.TopDescription = String.Format(this.OriginalTopDescription, this.FormulaNumber);
                    // Forces an immediate repaint so the new text shows.
                    this.Refresh();
                }
            }
            catch (Exception) { }
        }

        #region CodeModifiedByUser
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ApplicationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ColorDescriptionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CommentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgvComments = new DRANEBEX.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorDescriptionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComments)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Location = new System.Drawing.Point(5, 212);
            this.ButtonPanel.Size = new System.Drawing.Size(558, 60);
            this.ButtonPanel.Visible = false;
            // 
            // WorkPanel
            // 
            this.WorkPanel.Controls.Add(this.dgvComments);
            this.WorkPanel.Size = new System.Drawing.Size(558, 132);
            // 
            // ModelBindingSource1
            // 
            this.ModelBindingSource1.DataSource = typeof(MixLogic.CustomColor.Models.EditCustomColor);
            // 
            // ModelBindingSource2
            // 
            this.ModelBindingSource2.DataSource = typeof(MixLogic.CustomColor.Models.EditCustomColor_Formula);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(349, 277);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(99, 277);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(224, 277);
            this.TheSaveOrSelectButton.Text = "Save";
            // 
            // dgvComments
            // 
            this.dgvComments.AllowUserToAddRows = false;
            this.dgvComments.AllowUserToDeleteRows = false;
            this.dgvComments.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvComments.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvComments.AutoGenerateColumns = false;
            this.dgvComments.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvComments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvComments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.Column3});
            this.dgvComments.CommitOnContentSingleClick = false;
            this.dgvComments.CommitOnDoubleClick = false;
            this.dgvComments.DataSource = this.CommentBindingSource;
            this.dgvComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComments.IsEditGrid = true;
            this.dgvComments.Location = new System.Drawing.Point(0, 0);
            this.dgvComments.MultiSelect = false;
            this.dgvComments.Name = "dgvComments";
            this.dgvComments.SingleColumnStyle = false;
            this.dgvComments.Size = new System.Drawing.Size(558, 132);
            this.dgvComments.TabIndex = 8;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Sequence";
            this.Column2.HeaderText = "Sequence";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.DataPropertyName = "Comment";
            this.Column3.HeaderText = "Comment";
            this.Column3.Name = "Column3";
            // 
            // ViewCustomColorComments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 45F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 312);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "ViewCustomColorComments";
            this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Save;
            this.Text = "Designs by SelreVex";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewCustomColorComments_Paint);
            this.WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColorDescriptionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComments)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region XtraCode
        #region Dispose
        #endregion

        private BindingSource ColorDescriptionBindingSource;
        /// <summary>
        /// The grid's DataSource, so rows come from whatever list is placed in it.
        /// </summary>
        private BindingSource CommentBindingSource;
        private DRANEBEX.DataGridView dgvComments;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private BindingSource ApplicationBindingSource;
        #endregion
    }
}

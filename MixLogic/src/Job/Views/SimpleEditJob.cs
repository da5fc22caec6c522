/*
 * A Windows Forms screen for editing a job's repair order, status, date, vehicle and owner
 * details, with a read-only grid of the job's paint mixes and two panels of estimated and actual
 * ounces. Its fields are bound to the base screen's model binding sources and to
 * OuncesBindingSource. Button clicks do no work here: each sends an action code through
 * ActionNotify, and most then call PerformUpdateState. UpdateViewState takes a state bit mask that
 * enables the buttons, picks the main button's caption, and sets RepairOrderRequired, which the
 * save click then checks. The constructor fills the year and status lists and reads two optional
 * ini files from the working directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ConfigurationSettings;
using DRANEBEX;
using MVC;
using UserDataFlatModels;

namespace MixLogic.Job.Views
{
	public class SimpleEditJob : DRANEBEX.BaseScreen
	{
		private DRANEBEX.DataGridView dgvPaint;
		private DRANEBEX.LabelText ltRepairOrderNumber;
		private FlowLayoutPanel flowLayoutPanel1;
		private DRANEBEX.LabelCombo lcStatus;
		private DRANEBEX.LabelDate ldDate;
		private DRANEBEX.LabelMaskedText ltOwnerLastName;
		private DRANEBEX.LabelText ltOwnerFirstName;
		private DRANEBEX.Button btnDeleteMix;
		private DRANEBEX.Button btnSaveAsCustom;
		private DRANEBEX.Button btnAddClear;
		private DRANEBEX.Button btnMakeRTS;
		private DRANEBEX.Button btnAddAccentColor;
		private DRANEBEX.Button btnAddColorApplication;
		private DRANEBEX.Button btnPrintMixSheet;
		private DRANEBEX.Button btnPrintLabel;
		private DRANEBEX.Button btnMixNow;
		private DRANEBEX.Button btnChangeMixAmount;
		private DRANEBEX.Button btnSelectVariant;
		private FlowLayoutPanel flowLayoutPanel2;
		private DRANEBEX.LabelCombo lcVehicleYear;
		private DRANEBEX.LabelCombo lcVehicleMake;
		private DRANEBEX.LabelText ltVehicleVIN;
		private DRANEBEX.LabelText ltVehicleColorCode;
		private DRANEBEX.LabelText ltJobDescription;
		private DRANEBEX.LabelText labelText1;
		private DRANEBEX.LabelText labelText2;
		private DRANEBEX.LabelText labelText3;
		private DRANEBEX.LabelText ltColorTool;
		private Panel pnlTop;
		private FlowLayoutPanel flowLayoutPanel3;
		private DRANEBEX.LabelText ltModel;
		private DataGridViewTextBoxColumn colDescription;
		private DataGridViewTextBoxColumn colLayer;
		private DataGridViewTextBoxColumn colAssignedTo;
		private DataGridViewTextBoxColumn colStatus;
		private DataGridViewTextBoxColumn colMixUnits;
		private DataGridViewTextBoxColumn colUOM;
		private DataGridViewTextBoxColumn colMixCost;
		private DataGridViewTextBoxColumn colPrice;
		private Panel panel2;
		private Label lblActualClearcoatOunces;
		private Label lblActualBasecoatOunces;
		private Label lblActualPrimerSealerOunces;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Panel panel1;
		private Label lblClearcoatEstimatedOunces;
		private Label lblBasecoatEstimatedOunces;
		private Label lblPrimerSealerEstimatedOunces;
		private Label label4;
		private Label label3;
		private Label label2;
		private Label label1;
		/// <summary>
		/// Its data source is the EstimatedAndActualOunces type, and it feeds the six ounce labels,
		/// which show values in N2 format.
		/// </summary>
		public System.Windows.Forms.BindingSource OuncesBindingSource;

		/// <summary>
		/// Replaces the make combo's items with the given list; the list must not be null because
		/// ToArray is called on it.
		/// </summary>
		public void LoadMakes( List<string> lst )
		{
			this.lcVehicleMake.LoadList(lst.ToArray());
		}

		public IController Controller { get; set; }

		/// <summary>
		/// Starts as true, so a repair order is required until the first UpdateViewState call;
		/// after that, bit 16 of each state sets it.
		/// </summary>
		private bool RepairOrderRequired = true;
		/// <summary>
		/// Latches after the first state that has bit 14 set, so the title and description are
		/// assigned and repainted only once.
		/// </summary>
		private bool SetTitle = false;
		private System.ComponentModel.IContainer components = null;

		public SimpleEditJob()
		{
			this.InitializeComponent();

			// For this brand configuration, the variant button gets a translated "Select Layer"
			// caption in place of its designer text.
			if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.PPG)
				btnSelectVariant.Text = Translation.Translator.Trx("Select Layer");

			if( !this.DesignMode )
			{
				List<string> MyYears = new List<string>();

				// Counts down from next year to 1901. For a current year Y, that gives Y-1899
				// entries, and the blank inserted below sits ahead of them.
				for( int i = DateTime.Now.Year + 1; i > 1900; i-- )
				{
					MyYears.Add(i.ToString());
				}

				// add an empty item at the top of the list
				MyYears.Insert(0, string.Empty);

				lcVehicleYear.LoadList(MyYears.ToArray());

				// load the status codes for the jobs..
				this.lcStatus.LoadList(new object[] { new TranslationItemValue("Open"), new TranslationItemValue("Closed") });

				this.ltColorTool.Caption = ConfigurationSettings.UserInterface.Nomenclature.Text_For_Color_Chip;

				// Only the file's presence matters; its content is never read.
				if (File.Exists(@"NoColorChip.ini"))
				{
					this.ltColorTool.Visible = false;
				}

				if (File.Exists(@"ManufacturerTitle.ini"))
				{
					using (StreamReader sr = new StreamReader(@"ManufacturerTitle.ini"))
					{
						string sLine = string.Empty;

						// Each line overwrites the caption, so the last line wins; an empty file
						// leaves the designer caption "Make".
						while ((sLine = sr.ReadLine()) != null)
						{
							this.lcVehicleMake.Caption = sLine;
						}
					}
				}
			}
		}

		/// <summary>
		/// When the repair order is required and blank after trimming, the user gets a warning and
		/// the form is kept open. The else-if condition is the exact complement, so every other
		/// case saves.
		/// </summary>
		private void TheSaveOrSelectButton_Click( object sender, EventArgs e )
		{
			// determine if we are proceeding on when the save button has been clicked 
			if (this.RepairOrderRequired == true &&
				 string.IsNullOrEmpty(this.ltRepairOrderNumber.TextValue.Trim()))
			{
				this.ShowMessage_OK_Warning(Translation.Translator.Trx("Repair Order"),
						Translation.Translator.Trx("The Repair Order Number is required."));

				// Setting the dialog result back to None stops the accept button's click from
				// closing the form.
				this.DialogResult = DialogResult.None;
			}
			else if (this.RepairOrderRequired == false ||
					!string.IsNullOrEmpty(this.ltRepairOrderNumber.TextValue.Trim()))
			{
				// Ready to save let it do the save.
				this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_Save);
				// Runs only after the save action code has been sent.
				this.PerformUpdateState();
			}
		}

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad(e);

			// The form is maximized only at 1024x768; other resolutions keep the designer size.
			if (BaseScreen.IsScreenResolutiont1024x768(BaseScreen.GetCurrentScreenResolution(this)))
			{
				this.WindowState = FormWindowState.Maximized;
			}

			this.ltRepairOrderNumber.Focus();
		}

		private void btnMixNow_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_MixNow);

			this.PerformUpdateState();
		}

		private void btnChangeMixAmount_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_ChangeMixAmount);

			this.PerformUpdateState();
		}

		/// <summary>
		/// The print, save-as-custom and cancel handlers send only their action code and do not
		/// call PerformUpdateState.
		/// </summary>
		private void btnPrintMixSheet_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_PrintMixSheet);
		}

		private void btnPrintLabel_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_PrintLabel);
		}

		private void btnAddColorApplication_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_AddColorApplication);

			this.PerformUpdateState();
		}

		
		private void btnAddAccentColor_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_AddAccentColor);

			this.PerformUpdateState();
		}

		private void btnMakeRTS_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_MakeReadyToSpray);

			this.PerformUpdateState();
		}

		private void btnAddClear_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_AddClear);

			this.PerformUpdateState();
		}

        /// <summary>
        /// Reads a state bit mask and applies each bit to the controls. Bits 0-6, 8, 9, 17 and 18
        /// enable buttons; 10 shows the button panel; 11-13 set the caption; 14 sets the title; 15
        /// locks the repair order; 16 requires it; 19 shows the cost column.
        /// </summary>
        protected override void UpdateViewState(ulong State)
        {
            base.UpdateViewState(State);

            Control[] MyButtons = new Control[]{
				this.btnAddAccentColor ,
				this.btnAddClear,
				this.btnAddColorApplication ,
				this.btnChangeMixAmount,
				this.btnMakeRTS,
				this.btnMixNow,
				this.btnPrintLabel,
				this.btnPrintMixSheet,
				this.btnSelectVariant,
				this.btnDeleteMix,
				this.btnSaveAsCustom};
            // This array is parallel to MyButtons, so entry i gates button i. Reordering one array
            // without the other mismatches them. Example: State 0x404 sets bits 2 and 10, which
            // enables only btnMixNow and shows ButtonPanel.
            ulong[] MyStateBits = new ulong[]{
				(1 << 6),//'btnAddAccentColor,
				(1 << 8),//'btnAddClear,
				(1 << 5),//'btnAddColorApplication,
				(1 << 1),//'btnChangeMixAmount,
				(1 << 9),//'btnMakeRTS,
				(1 << 2),//'btnMixNow,
				(1 << 3),//'btnPrintLabel,
				(1 << 4),//'btnPrintMixSheet,
				(1 << 0),//'btnSelectVariant,
				(1 << 17),// 'btnDelete
				(1 << 18)// SaveAsCustom
            };

            for (int i = 0; i < MyButtons.Length; i++)
            {
                MyButtons[i].Enabled = (State & MyStateBits[i]) != 0;
            }

			if ((State & (1 << 10)) != 0)
			{
				this.ButtonPanel.Visible = true;
			}
			else
			{
				this.ButtonPanel.Visible = false;
			}

			// The caption bits are tested in order, so a later set bit wins: bits 11 and 13
			// together give "Save". With none of them set, the caption is left unchanged.
			if( ( State & ( 1 << 11 ) ) != 0 )
			{
				this.TheSaveOrSelectButton.Text = Translation.Translator.Trx( "Mix" );
			}

			if( ( State & ( 1 << 12 ) ) != 0 )
			{
				this.TheSaveOrSelectButton.Text = Translation.Translator.Trx( "Print" );
			}

			if( ( State & ( 1 << 13 ) ) != 0 )
			{
				this.TheSaveOrSelectButton.Text = Translation.Translator.Trx( "Save" );
			}

			if( ( State & ( 1 << 14 ) ) != 0 )
			{
				if( this.SetTitle == false )
				{
					this.SetTitle = true;

					this.TopTitle = Translation.Translator.Trx( "Mix Information" );
					this.TopDescription = Translation.Translator.Trx( "Add relevant information for this mix before continuing.");

					this.Invalidate();
				}
			}

			if( ( State & ( 1 << 16 ) ) != 0 )
			{
				this.RepairOrderRequired = true;
			}
			else
			{
				this.RepairOrderRequired = false;
			}

			// This bit can only make the field read-only; a later state without it does not make
			// the field editable again.
			if( ( State & ( 1 << 15 ) ) != 0 )
			{
				this.ltRepairOrderNumber.ReadOnly = true;
			}

			if( ( State & ( 1 << 19 ) ) != 0 )
			{
				this.colMixCost.Visible = true;
			}
			else
			{
				this.colMixCost.Visible = false;
			}

			// This runs after the state bits, so for this brand both ounce panels are hidden
			// whatever the state.
			if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.PPG)
			{
				panel1.Visible = false;
				panel2.Visible = false;
			}
		}

		
		private void btnCancel_Click( object sender, EventArgs e )
		{
			this.ActionNotify(DRANEBEX.JMActionCode.TitleBar_BackButton);
		}

		// this is the code for 'Delete Mix'
		private void btnDeleteMix_Click(object sender, EventArgs e)
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_DeleteMix);
			this.PerformUpdateState();
		}

		private void btnSaveAsCustom_Click(object sender, EventArgs e)
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_SaveAsCustom);
		}

		private void btnSelectVariant_Click(object sender, EventArgs e)
		{
			this.ActionNotify(DRANEBEX.JMActionCode.SimpleEditJob_Variants);
			this.PerformUpdateState();
		}

		private void ltRepairOrderNumber_Validating( object sender, CancelEventArgs e )
		{
			string PhoneNumber = this.ltRepairOrderNumber.TextValue.Trim();

			if( PhoneNumber.Length == 0 )
			{
			}
		}

		/// <summary>
		/// components owns OuncesBindingSource, so it is released here along with the base screen's
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout and wires every click handler. It also binds the header fields to
		/// ModelBindingSource1, the grid to ModelBindingSource2, the paint-system, formula and
		/// color-tool fields to ModelBindingSource3, and the ounce labels to OuncesBindingSource.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvPaint = new DRANEBEX.DataGridView();
			this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAssignedTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMixUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colUOM = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMixCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ltRepairOrderNumber = new DRANEBEX.LabelText();
			this.ltOwnerLastName = new DRANEBEX.LabelMaskedText();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.labelText1 = new DRANEBEX.LabelText();
			this.labelText2 = new DRANEBEX.LabelText();
			this.labelText3 = new DRANEBEX.LabelText();
			this.ltColorTool = new DRANEBEX.LabelText();
			this.ltJobDescription = new DRANEBEX.LabelText();
			this.lcStatus = new DRANEBEX.LabelCombo();
			this.ldDate = new DRANEBEX.LabelDate();
			this.ltOwnerFirstName = new DRANEBEX.LabelText();
			this.btnDeleteMix = new DRANEBEX.Button();
			this.btnSaveAsCustom = new DRANEBEX.Button();
			this.btnAddClear = new DRANEBEX.Button();
			this.btnMakeRTS = new DRANEBEX.Button();
			this.btnAddAccentColor = new DRANEBEX.Button();
			this.btnAddColorApplication = new DRANEBEX.Button();
			this.btnPrintMixSheet = new DRANEBEX.Button();
			this.btnPrintLabel = new DRANEBEX.Button();
			this.btnMixNow = new DRANEBEX.Button();
			this.btnChangeMixAmount = new DRANEBEX.Button();
			this.btnSelectVariant = new DRANEBEX.Button();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.lcVehicleYear = new DRANEBEX.LabelCombo();
			this.lcVehicleMake = new DRANEBEX.LabelCombo();
			this.ltModel = new DRANEBEX.LabelText();
			this.ltVehicleColorCode = new DRANEBEX.LabelText();
			this.ltVehicleVIN = new DRANEBEX.LabelText();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblActualClearcoatOunces = new System.Windows.Forms.Label();
			this.OuncesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.lblActualBasecoatOunces = new System.Windows.Forms.Label();
			this.lblActualPrimerSealerOunces = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblClearcoatEstimatedOunces = new System.Windows.Forms.Label();
			this.lblBasecoatEstimatedOunces = new System.Windows.Forms.Label();
			this.lblPrimerSealerEstimatedOunces = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.ButtonPanel.SuspendLayout();
			this.WorkPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPaint)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OuncesBindingSource)).BeginInit();
			this.panel1.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnDeleteMix);
			this.ButtonPanel.Controls.Add(this.btnSaveAsCustom);
			this.ButtonPanel.Controls.Add(this.btnAddClear);
			this.ButtonPanel.Controls.Add(this.btnMakeRTS);
			this.ButtonPanel.Controls.Add(this.btnAddAccentColor);
			this.ButtonPanel.Controls.Add(this.btnAddColorApplication);
			this.ButtonPanel.Controls.Add(this.btnPrintMixSheet);
			this.ButtonPanel.Controls.Add(this.btnPrintLabel);
			this.ButtonPanel.Controls.Add(this.btnMixNow);
			this.ButtonPanel.Controls.Add(this.btnChangeMixAmount);
			this.ButtonPanel.Controls.Add(this.btnSelectVariant);
			this.ButtonPanel.Location = new System.Drawing.Point(5, 608);
			this.ButtonPanel.Size = new System.Drawing.Size(1017, 121);
			this.ButtonPanel.TabIndex = 250;
			this.ButtonPanel.Controls.SetChildIndex(this.btnSelectVariant, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnChangeMixAmount, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnMixNow, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnPrintLabel, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnPrintMixSheet, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnAddColorApplication, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnAddAccentColor, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnMakeRTS, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnAddClear, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnSaveAsCustom, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnDeleteMix, 0);
			// 
			// WorkPanel
			// 
			this.WorkPanel.Controls.Add(this.dgvPaint);
			this.WorkPanel.Controls.Add(this.pnlTop);
			this.WorkPanel.Size = new System.Drawing.Size(1017, 528);
			// 
			// ModelBindingSource1
			// 
			this.ModelBindingSource1.DataSource = typeof(UserDataFlatModels.Job);
			// 
			// ModelBindingSource3
			// 
			this.ModelBindingSource3.DataSource = typeof(MixLogic.Job.Models.JobPaintInformation);
			// 
			// TheHomeButton
			// 
			this.TheHomeButton.Location = new System.Drawing.Point(578, 734);
			// 
			// TheBackButton
			// 
			this.TheBackButton.Location = new System.Drawing.Point(328, 734);
			// 
			// TheSaveOrSelectButton
			// 
			this.TheSaveOrSelectButton.Location = new System.Drawing.Point(453, 734);
			this.TheSaveOrSelectButton.Text = "Save";
			this.TheSaveOrSelectButton.Click += new System.EventHandler(this.TheSaveOrSelectButton_Click);
			// 
			// dgvPaint
			// 
			this.dgvPaint.AllowUserToAddRows = false;
			this.dgvPaint.AllowUserToDeleteRows = false;
			this.dgvPaint.AllowUserToResizeRows = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvPaint.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvPaint.AutoGenerateColumns = false;
			this.dgvPaint.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgvPaint.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvPaint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPaint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDescription,
            this.colLayer,
            this.colAssignedTo,
            this.colStatus,
            this.colMixUnits,
            this.colUOM,
            this.colMixCost,
            this.colPrice});
			this.dgvPaint.CommitOnContentSingleClick = false;
			this.dgvPaint.CommitOnDoubleClick = true;
			this.dgvPaint.DataSource = this.ModelBindingSource2;
			this.dgvPaint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPaint.IsEditGrid = false;
			this.dgvPaint.Location = new System.Drawing.Point(0, 253);
			this.dgvPaint.MultiSelect = false;
			this.dgvPaint.Name = "dgvPaint";
			this.dgvPaint.ReadOnly = true;
			this.dgvPaint.RowHeadersVisible = false;
			this.dgvPaint.RowTemplate.Height = 70;
			this.dgvPaint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvPaint.SingleColumnStyle = false;
			this.dgvPaint.Size = new System.Drawing.Size(1017, 275);
			this.dgvPaint.StandardTab = true;
			this.dgvPaint.TabIndex = 1;
			// 
			// colDescription
			// 
			this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDescription.DataPropertyName = "HeaderInformation";
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.colDescription.DefaultCellStyle = dataGridViewCellStyle5;
			this.colDescription.HeaderText = "Mix";
			this.colDescription.Name = "colDescription";
			this.colDescription.ReadOnly = true;
			// 
			// colLayer
			// 
			this.colLayer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colLayer.DataPropertyName = "Layer";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colLayer.DefaultCellStyle = dataGridViewCellStyle6;
			this.colLayer.HeaderText = "Stage";
			this.colLayer.Name = "colLayer";
			this.colLayer.ReadOnly = true;
			this.colLayer.Width = 66;
			// 
			// colAssignedTo
			// 
			this.colAssignedTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colAssignedTo.DataPropertyName = "AssignedTo";
			this.colAssignedTo.HeaderText = "Assigned To";
			this.colAssignedTo.Name = "colAssignedTo";
			this.colAssignedTo.ReadOnly = true;
			this.colAssignedTo.Width = 96;
			// 
			// colStatus
			// 
			this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colStatus.DataPropertyName = "Status";
			this.colStatus.HeaderText = "Status";
			this.colStatus.Name = "colStatus";
			this.colStatus.ReadOnly = true;
			this.colStatus.Width = 68;
			// 
			// colMixUnits
			// 
			this.colMixUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colMixUnits.DataPropertyName = "MixAmount";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "N2";
			this.colMixUnits.DefaultCellStyle = dataGridViewCellStyle7;
			this.colMixUnits.HeaderText = "Units";
			this.colMixUnits.Name = "colMixUnits";
			this.colMixUnits.ReadOnly = true;
			this.colMixUnits.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colMixUnits.Width = 62;
			// 
			// colUOM
			// 
			this.colUOM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colUOM.DataPropertyName = "UnitOfMeasure";
			this.colUOM.HeaderText = "Measure";
			this.colUOM.Name = "colUOM";
			this.colUOM.ReadOnly = true;
			this.colUOM.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colUOM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colUOM.Width = 65;
			// 
			// colMixCost
			// 
			this.colMixCost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colMixCost.DataPropertyName = "MixCost";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "C2";
			this.colMixCost.DefaultCellStyle = dataGridViewCellStyle8;
			this.colMixCost.HeaderText = "Cost";
			this.colMixCost.Name = "colMixCost";
			this.colMixCost.ReadOnly = true;
			this.colMixCost.Width = 59;
			// 
			// colPrice
			// 
			this.colPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.colPrice.DataPropertyName = "MixPrice";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "C2";
			this.colPrice.DefaultCellStyle = dataGridViewCellStyle9;
			this.colPrice.HeaderText = "Price";
			this.colPrice.Name = "colPrice";
			this.colPrice.ReadOnly = true;
			this.colPrice.Width = 61;
			// 
			// ltRepairOrderNumber
			// 
			this.ltRepairOrderNumber.AllCaps = false;
			this.ltRepairOrderNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltRepairOrderNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltRepairOrderNumber.Caption = "Repair Order #";
			this.ltRepairOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_RepairOrderNumber", true));
			this.ltRepairOrderNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltRepairOrderNumber.IsReadOnly = false;
			this.ltRepairOrderNumber.Location = new System.Drawing.Point(3, 4);
			this.ltRepairOrderNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltRepairOrderNumber.MaxLength = 32767;
			this.ltRepairOrderNumber.MustBeNumeric = false;
			this.ltRepairOrderNumber.Name = "ltRepairOrderNumber";
			this.ltRepairOrderNumber.Padding = new System.Windows.Forms.Padding(2);
			this.ltRepairOrderNumber.PasswordCharacter = '\0';
			this.ltRepairOrderNumber.ReadOnly = false;
			this.ltRepairOrderNumber.Required = false;
			this.ltRepairOrderNumber.Size = new System.Drawing.Size(133, 50);
			this.ltRepairOrderNumber.TabIndex = 0;
			this.ltRepairOrderNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Center;
			this.ltRepairOrderNumber.TextValue = "";
			this.ltRepairOrderNumber.Validating += new System.ComponentModel.CancelEventHandler(this.ltRepairOrderNumber_Validating);
			// 
			// ltOwnerLastName
			// 
			this.ltOwnerLastName.Caption = "Owner Last Name";
			this.ltOwnerLastName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_ContactLastName", true));
			this.ltOwnerLastName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltOwnerLastName.IsReadOnly = false;
			this.ltOwnerLastName.Location = new System.Drawing.Point(209, 120);
			this.ltOwnerLastName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltOwnerLastName.Mask = "";
			this.ltOwnerLastName.MustBeNumeric = false;
			this.ltOwnerLastName.Name = "ltOwnerLastName";
			this.ltOwnerLastName.Padding = new System.Windows.Forms.Padding(2);
			this.ltOwnerLastName.ReadOnly = false;
			this.ltOwnerLastName.Required = false;
			this.ltOwnerLastName.Size = new System.Drawing.Size(200, 50);
			this.ltOwnerLastName.TabIndex = 6;
			this.ltOwnerLastName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltOwnerLastName.TextValue = "";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.labelText1);
			this.flowLayoutPanel1.Controls.Add(this.labelText2);
			this.flowLayoutPanel1.Controls.Add(this.labelText3);
			this.flowLayoutPanel1.Controls.Add(this.ltColorTool);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(573, 7);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(215, 238);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// labelText1
			// 
			this.labelText1.AllCaps = false;
			this.labelText1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.labelText1.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.labelText1.Caption = "Color Description";
			this.labelText1.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_ColorDescription", true));
			this.labelText1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelText1.IsReadOnly = false;
			this.labelText1.Location = new System.Drawing.Point(3, 4);
			this.labelText1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelText1.MaxLength = 32767;
			this.labelText1.MustBeNumeric = false;
			this.labelText1.Name = "labelText1";
			this.labelText1.Padding = new System.Windows.Forms.Padding(2);
			this.labelText1.PasswordCharacter = '\0';
			this.labelText1.ReadOnly = true;
			this.labelText1.Required = false;
			this.labelText1.Size = new System.Drawing.Size(200, 50);
			this.labelText1.TabIndex = 0;
			this.labelText1.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.labelText1.TextValue = "";
			// 
			// labelText2
			// 
			this.labelText2.AllCaps = false;
			this.labelText2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.labelText2.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.labelText2.Caption = "Paint System";
			this.labelText2.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource3, "PaintSystem", true));
			this.labelText2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelText2.IsReadOnly = false;
			this.labelText2.Location = new System.Drawing.Point(3, 62);
			this.labelText2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelText2.MaxLength = 32767;
			this.labelText2.MustBeNumeric = false;
			this.labelText2.Name = "labelText2";
			this.labelText2.Padding = new System.Windows.Forms.Padding(2);
			this.labelText2.PasswordCharacter = '\0';
			this.labelText2.ReadOnly = true;
			this.labelText2.Required = false;
			this.labelText2.Size = new System.Drawing.Size(200, 50);
			this.labelText2.TabIndex = 1;
			this.labelText2.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.labelText2.TextValue = "";
			// 
			// labelText3
			// 
			this.labelText3.AllCaps = false;
			this.labelText3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.labelText3.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.labelText3.Caption = "Formula Number";
			this.labelText3.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource3, "FormulaNumber", true));
			this.labelText3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelText3.IsReadOnly = false;
			this.labelText3.Location = new System.Drawing.Point(3, 120);
			this.labelText3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.labelText3.MaxLength = 32767;
			this.labelText3.MustBeNumeric = false;
			this.labelText3.Name = "labelText3";
			this.labelText3.Padding = new System.Windows.Forms.Padding(2);
			this.labelText3.PasswordCharacter = '\0';
			this.labelText3.ReadOnly = true;
			this.labelText3.Required = false;
			this.labelText3.Size = new System.Drawing.Size(200, 50);
			this.labelText3.TabIndex = 2;
			this.labelText3.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.labelText3.TextValue = "";
			// 
			// ltColorTool
			// 
			this.ltColorTool.AllCaps = false;
			this.ltColorTool.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltColorTool.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltColorTool.Caption = "Color Chip";
			this.ltColorTool.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource3, "ColorToolNumber", true));
			this.ltColorTool.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltColorTool.IsReadOnly = false;
			this.ltColorTool.Location = new System.Drawing.Point(3, 178);
			this.ltColorTool.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltColorTool.MaxLength = 32767;
			this.ltColorTool.MustBeNumeric = false;
			this.ltColorTool.Name = "ltColorTool";
			this.ltColorTool.Padding = new System.Windows.Forms.Padding(2);
			this.ltColorTool.PasswordCharacter = '\0';
			this.ltColorTool.ReadOnly = true;
			this.ltColorTool.Required = false;
			this.ltColorTool.Size = new System.Drawing.Size(200, 50);
			this.ltColorTool.TabIndex = 3;
			this.ltColorTool.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltColorTool.TextValue = "";
			// 
			// ltJobDescription
			// 
			this.ltJobDescription.AllCaps = false;
			this.ltJobDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltJobDescription.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltJobDescription.Caption = "Job Description";
			this.ltJobDescription.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_JobDescription", true));
			this.ltJobDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltJobDescription.IsReadOnly = false;
			this.ltJobDescription.Location = new System.Drawing.Point(3, 178);
			this.ltJobDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltJobDescription.MaxLength = 32767;
			this.ltJobDescription.MustBeNumeric = false;
			this.ltJobDescription.Name = "ltJobDescription";
			this.ltJobDescription.Padding = new System.Windows.Forms.Padding(2);
			this.ltJobDescription.PasswordCharacter = '\0';
			this.ltJobDescription.ReadOnly = false;
			this.ltJobDescription.Required = false;
			this.ltJobDescription.Size = new System.Drawing.Size(406, 50);
			this.ltJobDescription.TabIndex = 7;
			this.ltJobDescription.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltJobDescription.TextValue = "";
			// 
			// lcStatus
			// 
			this.lcStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.lcStatus.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
			this.lcStatus.Caption = "Status";
			this.lcStatus.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Status", true));
			this.lcStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcStatus.IsReadOnly = false;
			this.lcStatus.Location = new System.Drawing.Point(3, 62);
			this.lcStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lcStatus.MustBeNumeric = false;
			this.lcStatus.Name = "lcStatus";
			this.lcStatus.Padding = new System.Windows.Forms.Padding(2);
			this.lcStatus.Required = false;
			this.lcStatus.Size = new System.Drawing.Size(133, 50);
			this.lcStatus.TabIndex = 1;
			this.lcStatus.TextValue = "";
			// 
			// ldDate
			// 
			this.ldDate.Caption = "Date";
			this.ldDate.DataBindings.Add(new System.Windows.Forms.Binding("DateValue", this.ModelBindingSource1, "mdl_CreateDate", true));
			this.ldDate.DateValue = new System.DateTime(2014, 5, 7, 0, 0, 0, 0);
			this.flowLayoutPanel3.SetFlowBreak(this.ldDate, true);
			this.ldDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ldDate.Location = new System.Drawing.Point(3, 120);
			this.ldDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ldDate.Name = "ldDate";
			this.ldDate.Padding = new System.Windows.Forms.Padding(2);
			this.ldDate.Required = false;
			this.ldDate.Size = new System.Drawing.Size(133, 50);
			this.ldDate.TabIndex = 2;
			this.ldDate.TextValue = "5/7/2014";
			// 
			// ltOwnerFirstName
			// 
			this.ltOwnerFirstName.AllCaps = false;
			this.ltOwnerFirstName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltOwnerFirstName.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltOwnerFirstName.Caption = "Owner First Name";
			this.ltOwnerFirstName.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Owner_ContactFirstName", true));
			this.ltOwnerFirstName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltOwnerFirstName.IsReadOnly = false;
			this.ltOwnerFirstName.Location = new System.Drawing.Point(3, 120);
			this.ltOwnerFirstName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltOwnerFirstName.MaxLength = 32767;
			this.ltOwnerFirstName.MustBeNumeric = false;
			this.ltOwnerFirstName.Name = "ltOwnerFirstName";
			this.ltOwnerFirstName.Padding = new System.Windows.Forms.Padding(2);
			this.ltOwnerFirstName.PasswordCharacter = '\0';
			this.ltOwnerFirstName.ReadOnly = false;
			this.ltOwnerFirstName.Required = false;
			this.ltOwnerFirstName.Size = new System.Drawing.Size(200, 50);
			this.ltOwnerFirstName.TabIndex = 5;
			this.ltOwnerFirstName.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltOwnerFirstName.TextValue = "";
			// 
			// btnDeleteMix
			// 
			this.btnDeleteMix.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDeleteMix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnDeleteMix.DoubleHeight = false;
			this.btnDeleteMix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDeleteMix.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnDeleteMix.ForeColor = System.Drawing.Color.Black;
			this.btnDeleteMix.Location = new System.Drawing.Point(823, 63);
			this.btnDeleteMix.Name = "btnDeleteMix";
			this.btnDeleteMix.Size = new System.Drawing.Size(150, 50);
			this.btnDeleteMix.TabIndex = 11;
			this.btnDeleteMix.Text = "Delete Mix";
			this.btnDeleteMix.UseStandardStyle = false;
			this.btnDeleteMix.UseVisualStyleBackColor = false;
			this.btnDeleteMix.Click += new System.EventHandler(this.btnDeleteMix_Click);
			// 
			// btnSaveAsCustom
			// 
			this.btnSaveAsCustom.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnSaveAsCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnSaveAsCustom.DoubleHeight = false;
			this.btnSaveAsCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSaveAsCustom.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnSaveAsCustom.ForeColor = System.Drawing.Color.Black;
			this.btnSaveAsCustom.Location = new System.Drawing.Point(199, 63);
			this.btnSaveAsCustom.Name = "btnSaveAsCustom";
			this.btnSaveAsCustom.Size = new System.Drawing.Size(150, 50);
			this.btnSaveAsCustom.TabIndex = 3;
			this.btnSaveAsCustom.Text = "Save as Custom Color";
			this.btnSaveAsCustom.UseStandardStyle = false;
			this.btnSaveAsCustom.UseVisualStyleBackColor = false;
			this.btnSaveAsCustom.Click += new System.EventHandler(this.btnSaveAsCustom_Click);
			// 
			// btnAddClear
			// 
			this.btnAddClear.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnAddClear.DoubleHeight = false;
			this.btnAddClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddClear.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnAddClear.ForeColor = System.Drawing.Color.Black;
			this.btnAddClear.Location = new System.Drawing.Point(823, 8);
			this.btnAddClear.Name = "btnAddClear";
			this.btnAddClear.Size = new System.Drawing.Size(150, 50);
			this.btnAddClear.TabIndex = 10;
			this.btnAddClear.Text = "Add Primer / Clear";
			this.btnAddClear.UseStandardStyle = false;
			this.btnAddClear.UseVisualStyleBackColor = false;
			this.btnAddClear.Click += new System.EventHandler(this.btnAddClear_Click);
			// 
			// btnMakeRTS
			// 
			this.btnMakeRTS.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnMakeRTS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnMakeRTS.DoubleHeight = false;
			this.btnMakeRTS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMakeRTS.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnMakeRTS.ForeColor = System.Drawing.Color.Black;
			this.btnMakeRTS.Location = new System.Drawing.Point(511, 63);
			this.btnMakeRTS.Name = "btnMakeRTS";
			this.btnMakeRTS.Size = new System.Drawing.Size(150, 50);
			this.btnMakeRTS.TabIndex = 7;
			this.btnMakeRTS.Text = "Change RTS";
			this.btnMakeRTS.UseStandardStyle = false;
			this.btnMakeRTS.UseVisualStyleBackColor = false;
			this.btnMakeRTS.Click += new System.EventHandler(this.btnMakeRTS_Click);
			// 
			// btnAddAccentColor
			// 
			this.btnAddAccentColor.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddAccentColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnAddAccentColor.DoubleHeight = false;
			this.btnAddAccentColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddAccentColor.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnAddAccentColor.ForeColor = System.Drawing.Color.Black;
			this.btnAddAccentColor.Location = new System.Drawing.Point(355, 63);
			this.btnAddAccentColor.Name = "btnAddAccentColor";
			this.btnAddAccentColor.Size = new System.Drawing.Size(150, 50);
			this.btnAddAccentColor.TabIndex = 5;
			this.btnAddAccentColor.Text = "Add Accent Item";
			this.btnAddAccentColor.UseStandardStyle = false;
			this.btnAddAccentColor.UseVisualStyleBackColor = false;
			this.btnAddAccentColor.Click += new System.EventHandler(this.btnAddAccentColor_Click);
			// 
			// btnAddColorApplication
			// 
			this.btnAddColorApplication.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAddColorApplication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnAddColorApplication.DoubleHeight = false;
			this.btnAddColorApplication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddColorApplication.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnAddColorApplication.ForeColor = System.Drawing.Color.Black;
			this.btnAddColorApplication.Location = new System.Drawing.Point(667, 8);
			this.btnAddColorApplication.Name = "btnAddColorApplication";
			this.btnAddColorApplication.Size = new System.Drawing.Size(150, 50);
			this.btnAddColorApplication.TabIndex = 8;
			this.btnAddColorApplication.Text = "Color Search";
			this.btnAddColorApplication.UseStandardStyle = false;
			this.btnAddColorApplication.UseVisualStyleBackColor = false;
			this.btnAddColorApplication.Click += new System.EventHandler(this.btnAddColorApplication_Click);
			// 
			// btnPrintMixSheet
			// 
			this.btnPrintMixSheet.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnPrintMixSheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnPrintMixSheet.DoubleHeight = false;
			this.btnPrintMixSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrintMixSheet.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnPrintMixSheet.ForeColor = System.Drawing.Color.Black;
			this.btnPrintMixSheet.Location = new System.Drawing.Point(43, 7);
			this.btnPrintMixSheet.Name = "btnPrintMixSheet";
			this.btnPrintMixSheet.Size = new System.Drawing.Size(150, 50);
			this.btnPrintMixSheet.TabIndex = 0;
			this.btnPrintMixSheet.Text = "Print Mix Sheet";
			this.btnPrintMixSheet.UseStandardStyle = false;
			this.btnPrintMixSheet.UseVisualStyleBackColor = false;
			this.btnPrintMixSheet.Click += new System.EventHandler(this.btnPrintMixSheet_Click);
			// 
			// btnPrintLabel
			// 
			this.btnPrintLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnPrintLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnPrintLabel.DoubleHeight = false;
			this.btnPrintLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrintLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnPrintLabel.ForeColor = System.Drawing.Color.Black;
			this.btnPrintLabel.Location = new System.Drawing.Point(43, 63);
			this.btnPrintLabel.Name = "btnPrintLabel";
			this.btnPrintLabel.Size = new System.Drawing.Size(150, 50);
			this.btnPrintLabel.TabIndex = 1;
			this.btnPrintLabel.Text = "Print Label";
			this.btnPrintLabel.UseStandardStyle = false;
			this.btnPrintLabel.UseVisualStyleBackColor = false;
			this.btnPrintLabel.Click += new System.EventHandler(this.btnPrintLabel_Click);
			// 
			// btnMixNow
			// 
			this.btnMixNow.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnMixNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnMixNow.DoubleHeight = false;
			this.btnMixNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMixNow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnMixNow.ForeColor = System.Drawing.Color.Black;
			this.btnMixNow.Location = new System.Drawing.Point(199, 8);
			this.btnMixNow.Name = "btnMixNow";
			this.btnMixNow.Size = new System.Drawing.Size(150, 50);
			this.btnMixNow.TabIndex = 2;
			this.btnMixNow.Text = "Mix Now";
			this.btnMixNow.UseStandardStyle = false;
			this.btnMixNow.UseVisualStyleBackColor = false;
			this.btnMixNow.Click += new System.EventHandler(this.btnMixNow_Click);
			// 
			// btnChangeMixAmount
			// 
			this.btnChangeMixAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnChangeMixAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnChangeMixAmount.DoubleHeight = false;
			this.btnChangeMixAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChangeMixAmount.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnChangeMixAmount.ForeColor = System.Drawing.Color.Black;
			this.btnChangeMixAmount.Location = new System.Drawing.Point(511, 8);
			this.btnChangeMixAmount.Name = "btnChangeMixAmount";
			this.btnChangeMixAmount.Size = new System.Drawing.Size(150, 50);
			this.btnChangeMixAmount.TabIndex = 6;
			this.btnChangeMixAmount.Text = "Change Mix Amount";
			this.btnChangeMixAmount.UseStandardStyle = false;
			this.btnChangeMixAmount.UseVisualStyleBackColor = false;
			this.btnChangeMixAmount.Click += new System.EventHandler(this.btnChangeMixAmount_Click);
			// 
			// btnSelectVariant
			// 
			this.btnSelectVariant.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnSelectVariant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnSelectVariant.DoubleHeight = false;
			this.btnSelectVariant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectVariant.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnSelectVariant.ForeColor = System.Drawing.Color.Black;
			this.btnSelectVariant.Location = new System.Drawing.Point(355, 8);
			this.btnSelectVariant.Name = "btnSelectVariant";
			this.btnSelectVariant.Size = new System.Drawing.Size(150, 50);
			this.btnSelectVariant.TabIndex = 4;
			this.btnSelectVariant.Text = "Select Variant";
			this.btnSelectVariant.UseStandardStyle = false;
			this.btnSelectVariant.UseVisualStyleBackColor = false;
			this.btnSelectVariant.Click += new System.EventHandler(this.btnSelectVariant_Click);
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.lcVehicleYear);
			this.flowLayoutPanel2.Controls.Add(this.lcVehicleMake);
			this.flowLayoutPanel2.Controls.Add(this.ltModel);
			this.flowLayoutPanel2.Controls.Add(this.ltVehicleColorCode);
			this.flowLayoutPanel2.Controls.Add(this.ltVehicleVIN);
			this.flowLayoutPanel2.Controls.Add(this.ltOwnerFirstName);
			this.flowLayoutPanel2.Controls.Add(this.ltOwnerLastName);
			this.flowLayoutPanel2.Controls.Add(this.ltJobDescription);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(152, 7);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(415, 238);
			this.flowLayoutPanel2.TabIndex = 1;
			// 
			// lcVehicleYear
			// 
			this.lcVehicleYear.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.lcVehicleYear.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
			this.lcVehicleYear.Caption = "Year";
			this.lcVehicleYear.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Year", true));
			this.lcVehicleYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.lcVehicleYear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcVehicleYear.IsReadOnly = false;
			this.lcVehicleYear.Location = new System.Drawing.Point(3, 4);
			this.lcVehicleYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lcVehicleYear.MustBeNumeric = false;
			this.lcVehicleYear.Name = "lcVehicleYear";
			this.lcVehicleYear.Padding = new System.Windows.Forms.Padding(2);
			this.lcVehicleYear.Required = false;
			this.lcVehicleYear.Size = new System.Drawing.Size(114, 50);
			this.lcVehicleYear.TabIndex = 0;
			this.lcVehicleYear.TextValue = "";
			// 
			// lcVehicleMake
			// 
			this.lcVehicleMake.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.lcVehicleMake.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.None;
			this.lcVehicleMake.Caption = "Make";
			this.lcVehicleMake.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Make", true));
			this.lcVehicleMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.lcVehicleMake.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcVehicleMake.IsReadOnly = false;
			this.lcVehicleMake.Location = new System.Drawing.Point(123, 4);
			this.lcVehicleMake.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lcVehicleMake.MustBeNumeric = false;
			this.lcVehicleMake.Name = "lcVehicleMake";
			this.lcVehicleMake.Padding = new System.Windows.Forms.Padding(2);
			this.lcVehicleMake.Required = false;
			this.lcVehicleMake.Size = new System.Drawing.Size(140, 50);
			this.lcVehicleMake.TabIndex = 1;
			this.lcVehicleMake.TextValue = "";
			// 
			// ltModel
			// 
			this.ltModel.AllCaps = false;
			this.ltModel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltModel.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltModel.Caption = "Model";
			this.ltModel.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_Model", true));
			this.ltModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltModel.IsReadOnly = false;
			this.ltModel.Location = new System.Drawing.Point(269, 4);
			this.ltModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltModel.MaxLength = 32767;
			this.ltModel.MustBeNumeric = false;
			this.ltModel.Name = "ltModel";
			this.ltModel.Padding = new System.Windows.Forms.Padding(2);
			this.ltModel.PasswordCharacter = '\0';
			this.ltModel.ReadOnly = false;
			this.ltModel.Required = false;
			this.ltModel.Size = new System.Drawing.Size(140, 50);
			this.ltModel.TabIndex = 2;
			this.ltModel.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltModel.TextValue = "";
			// 
			// ltVehicleColorCode
			// 
			this.ltVehicleColorCode.AllCaps = false;
			this.ltVehicleColorCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltVehicleColorCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltVehicleColorCode.Caption = "Color Code";
			this.ltVehicleColorCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_ColorCode", true));
			this.ltVehicleColorCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltVehicleColorCode.IsReadOnly = false;
			this.ltVehicleColorCode.Location = new System.Drawing.Point(3, 62);
			this.ltVehicleColorCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltVehicleColorCode.MaxLength = 32767;
			this.ltVehicleColorCode.MustBeNumeric = false;
			this.ltVehicleColorCode.Name = "ltVehicleColorCode";
			this.ltVehicleColorCode.Padding = new System.Windows.Forms.Padding(2);
			this.ltVehicleColorCode.PasswordCharacter = '\0';
			this.ltVehicleColorCode.ReadOnly = false;
			this.ltVehicleColorCode.Required = false;
			this.ltVehicleColorCode.Size = new System.Drawing.Size(200, 50);
			this.ltVehicleColorCode.TabIndex = 3;
			this.ltVehicleColorCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltVehicleColorCode.TextValue = "";
			// 
			// ltVehicleVIN
			// 
			this.ltVehicleVIN.AllCaps = false;
			this.ltVehicleVIN.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltVehicleVIN.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltVehicleVIN.Caption = "VIN";
			this.ltVehicleVIN.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "mdl_Vehicle_VIN", true));
			this.ltVehicleVIN.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltVehicleVIN.IsReadOnly = false;
			this.ltVehicleVIN.Location = new System.Drawing.Point(209, 62);
			this.ltVehicleVIN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltVehicleVIN.MaxLength = 32767;
			this.ltVehicleVIN.MustBeNumeric = false;
			this.ltVehicleVIN.Name = "ltVehicleVIN";
			this.ltVehicleVIN.Padding = new System.Windows.Forms.Padding(2);
			this.ltVehicleVIN.PasswordCharacter = '\0';
			this.ltVehicleVIN.ReadOnly = false;
			this.ltVehicleVIN.Required = false;
			this.ltVehicleVIN.Size = new System.Drawing.Size(200, 50);
			this.ltVehicleVIN.TabIndex = 4;
			this.ltVehicleVIN.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltVehicleVIN.TextValue = "";
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.panel2);
			this.pnlTop.Controls.Add(this.panel1);
			this.pnlTop.Controls.Add(this.flowLayoutPanel1);
			this.pnlTop.Controls.Add(this.flowLayoutPanel2);
			this.pnlTop.Controls.Add(this.flowLayoutPanel3);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(1017, 253);
			this.pnlTop.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblActualClearcoatOunces);
			this.panel2.Controls.Add(this.lblActualBasecoatOunces);
			this.panel2.Controls.Add(this.lblActualPrimerSealerOunces);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Location = new System.Drawing.Point(794, 95);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 82);
			this.panel2.TabIndex = 4;
			// 
			// lblActualClearcoatOunces
			// 
			this.lblActualClearcoatOunces.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OuncesBindingSource, "ActualClearcoat", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.lblActualClearcoatOunces.Location = new System.Drawing.Point(131, 59);
			this.lblActualClearcoatOunces.Name = "lblActualClearcoatOunces";
			this.lblActualClearcoatOunces.Size = new System.Drawing.Size(66, 19);
			this.lblActualClearcoatOunces.TabIndex = 6;
			this.lblActualClearcoatOunces.Text = "0.0";
			this.lblActualClearcoatOunces.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// OuncesBindingSource
			// 
			this.OuncesBindingSource.DataSource = typeof(MixLogic.Job.Models.EstimatedAndActualOunces);
			// 
			// lblActualBasecoatOunces
			// 
			this.lblActualBasecoatOunces.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OuncesBindingSource, "ActualBasecoat", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.lblActualBasecoatOunces.Location = new System.Drawing.Point(131, 40);
			this.lblActualBasecoatOunces.Name = "lblActualBasecoatOunces";
			this.lblActualBasecoatOunces.Size = new System.Drawing.Size(66, 19);
			this.lblActualBasecoatOunces.TabIndex = 5;
			this.lblActualBasecoatOunces.Text = "0.0";
			this.lblActualBasecoatOunces.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblActualPrimerSealerOunces
			// 
			this.lblActualPrimerSealerOunces.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OuncesBindingSource, "ActualPrimer", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.lblActualPrimerSealerOunces.Location = new System.Drawing.Point(131, 21);
			this.lblActualPrimerSealerOunces.Name = "lblActualPrimerSealerOunces";
			this.lblActualPrimerSealerOunces.Size = new System.Drawing.Size(66, 19);
			this.lblActualPrimerSealerOunces.TabIndex = 4;
			this.lblActualPrimerSealerOunces.Text = "0.0";
			this.lblActualPrimerSealerOunces.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(3, 59);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 19);
			this.label8.TabIndex = 3;
			this.label8.Text = "Clearcoat";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(3, 40);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 19);
			this.label9.TabIndex = 2;
			this.label9.Text = "Basecoat";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(3, 21);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 19);
			this.label10.TabIndex = 1;
			this.label10.Text = "Primer / Sealer";
			// 
			// label11
			// 
			this.label11.Dock = System.Windows.Forms.DockStyle.Top;
			this.label11.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(200, 21);
			this.label11.TabIndex = 0;
			this.label11.Text = "Actual Ounces";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblClearcoatEstimatedOunces);
			this.panel1.Controls.Add(this.lblBasecoatEstimatedOunces);
			this.panel1.Controls.Add(this.lblPrimerSealerEstimatedOunces);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(794, 7);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 82);
			this.panel1.TabIndex = 3;
			// 
			// lblClearcoatEstimatedOunces
			// 
			this.lblClearcoatEstimatedOunces.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OuncesBindingSource, "EstimatedClearcoat", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.lblClearcoatEstimatedOunces.Location = new System.Drawing.Point(131, 59);
			this.lblClearcoatEstimatedOunces.Name = "lblClearcoatEstimatedOunces";
			this.lblClearcoatEstimatedOunces.Size = new System.Drawing.Size(66, 19);
			this.lblClearcoatEstimatedOunces.TabIndex = 6;
			this.lblClearcoatEstimatedOunces.Text = "0.0";
			this.lblClearcoatEstimatedOunces.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBasecoatEstimatedOunces
			// 
			this.lblBasecoatEstimatedOunces.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OuncesBindingSource, "EstimatedBasecoat", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.lblBasecoatEstimatedOunces.Location = new System.Drawing.Point(131, 40);
			this.lblBasecoatEstimatedOunces.Name = "lblBasecoatEstimatedOunces";
			this.lblBasecoatEstimatedOunces.Size = new System.Drawing.Size(66, 19);
			this.lblBasecoatEstimatedOunces.TabIndex = 5;
			this.lblBasecoatEstimatedOunces.Text = "0.0";
			this.lblBasecoatEstimatedOunces.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrimerSealerEstimatedOunces
			// 
			this.lblPrimerSealerEstimatedOunces.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OuncesBindingSource, "EstimatedPrimer", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
			this.lblPrimerSealerEstimatedOunces.Location = new System.Drawing.Point(131, 21);
			this.lblPrimerSealerEstimatedOunces.Name = "lblPrimerSealerEstimatedOunces";
			this.lblPrimerSealerEstimatedOunces.Size = new System.Drawing.Size(66, 19);
			this.lblPrimerSealerEstimatedOunces.TabIndex = 4;
			this.lblPrimerSealerEstimatedOunces.Text = "0.0";
			this.lblPrimerSealerEstimatedOunces.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(3, 59);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 19);
			this.label4.TabIndex = 3;
			this.label4.Text = "Clearcoat";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 19);
			this.label3.TabIndex = 2;
			this.label3.Text = "Basecoat";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 19);
			this.label2.TabIndex = 1;
			this.label2.Text = "Primer / Sealer";
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 21);
			this.label1.TabIndex = 0;
			this.label1.Text = "Estimated Ounces";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.ltRepairOrderNumber);
			this.flowLayoutPanel3.Controls.Add(this.lcStatus);
			this.flowLayoutPanel3.Controls.Add(this.ldDate);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 7);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(143, 238);
			this.flowLayoutPanel3.TabIndex = 0;
			// 
			// SimpleEditJob
			// 
			this.AcceptButton = this.TheSaveOrSelectButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1027, 769);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Name = "SimpleEditJob";
			this.SaveSelectButton = DRANEBEX.BaseScreen.SaveSelectButtonState.Select;
			this.Text = "Designs by SelreVex";
			this.ButtonPanel.ResumeLayout(false);
			this.WorkPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPaint)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OuncesBindingSource)).EndInit();
			this.panel1.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}

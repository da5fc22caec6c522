/*
 * Builds a custom-color search screen: labelled text fields bound to the search model through
 * ModelBindingSource1, plus a row of action buttons. The constructor creates every control. OnLoad
 * then shows or hides fields based on the ixveTec setting and the configured brand, and outside
 * BeltavikColor it shrinks the panels and the window. Each click handler passes one
 * SearchCustomColorAction value, cast to int, to ActionNotify. Callers supply autocomplete
 * suggestions through write-only list properties.
 */
using MixLogic.CustomColor.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MixLogic.CustomColor.Views
{
    public class SearchCustomColor : DRANEBEX.BaseScreen
    {
        //uses a flow layout control to handle scenarios with varying data field requirements (i.e. Enterprise vs ixveTec)
        private FlowLayoutPanel flowLayoutPanel;
        /// <summary>
        /// InitializeComponent binds each LabelText's TextValue to the model property with the same
        /// name minus the "lt" prefix, for example ltOEMCode to OEMCode.
        /// </summary>
        DRANEBEX.LabelText ltColorDescription;
        DRANEBEX.LabelText ltCustomer;
        DRANEBEX.LabelText ltSprayoutCardNumber;
        DRANEBEX.Button btnSearch;
        DRANEBEX.Button btnClear;
        DRANEBEX.Button btnCreateNew;

        DRANEBEX.Button btnMixNew;
        DRANEBEX.Button btnImportCustomColors;
        DRANEBEX.Button btnExportCustomColors;
        DRANEBEX.LabelText ltMake;
        DRANEBEX.LabelText ltModel;
        DRANEBEX.LabelText ltOEMCode;
        DRANEBEX.LabelText ltAltCode;
        DRANEBEX.LabelText ltFormulaNumber;
        DRANEBEX.LabelText ltPaintSystem;
        DRANEBEX.Button btnEditToners;
        DRANEBEX.LabelText ltLayer;
        DRANEBEX.LabelText ltFormulaPrefix;
        DRANEBEX.LabelText ltLayerDescription;
        DRANEBEX.LabelText ltFormulaSuffix;

        /// <summary>
        /// InitializeComponent must run here, before OnLoad, because OnLoad reads and resizes the
        /// controls it creates.
        /// </summary>
        public SearchCustomColor()
        {
            InitializeComponent();

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The visibility set here overrides the designer's starting values. Inside the flow
            // panel a hidden field takes no space, so the fields after it move up into its slot.
            if (ApplicationIntegration.MixLogix.Settings.IsIxveTec)
            {
                ltMake.Visible = false;
                ltModel.Visible = false;
                ltOEMCode.Visible = false;
                ltAltCode.Visible = false;
                ltPaintSystem.Visible = false;
            }
            else
            {
                // The software itself can change ixveTec to Enterprise, so the spraybooth may have older values stored that are not visible/populated.
                ltMake.Visible = true;
                ltModel.Visible = true;
                ltOEMCode.Visible = true;
                // Paint System is not touched in this branch, so it keeps the hidden state from
                // InitializeComponent unless the brand check below shows it. An Enterprise screen
                // of any other brand therefore has no Paint System field.
                ltAltCode.Visible = true;
            }

            // This brand check runs after the ixveTec check, so for BeltavikColor it shows Paint
            // System again even when ixveTec has hidden it.
            if(ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.BeltavikColor)
            {
                // Layer, Formula Prefix, Layer Description and Formula Suffix also start hidden in
                // InitializeComponent, so this branch is the only place they appear.
                ltPaintSystem.Visible = true;
                ltLayer.Visible = true;
                ltFormulaPrefix.Visible = true;
                ltFormulaSuffix.Visible = true;
                ltLayerDescription.Visible = true;
            }
            else
            {
                // The non-BeltavikColor layout drops the two rows holding Formula Prefix/Layer
                // Description and Formula Suffix. Each row is 58 pixels high (a 50-pixel field
                // plus 4+4 margin), so the panel shrinks from 433 to 317 (433 - 2*58). The work
                // panel and the window shrink with it so the buttons below do not leave a gap.
                flowLayoutPanel.Height = 317;
                // The work panel drops from its designer height of 463 to 361, and the client area
                // from 643 to 500 high while keeping its current width.
                WorkPanel.Height = 361;
                this.ClientSize = new System.Drawing.Size(ClientSize.Width, 500);

            }

        }

        /// <summary>
        /// None of the click handlers does any work itself; each only hands its enum value, as an
        /// int, to ActionNotify.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.Search);
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.Cancel);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.Clear);
        }

        /// <summary>
        /// Each of these setters assigns a new AutoCompleteStringCollection and then adds the
        /// list's entries to it. The list must not be null, because ToArray is called on it
        /// directly.
        /// </summary>
        public List<string> AutoCompleteColorDescriptionList
        {
            set
            {
                ltColorDescription.AutoCompleModeCustomSource = new AutoCompleteStringCollection();

                ltColorDescription.AutoCompleModeCustomSource.AddRange(value.ToArray());


            }

        }
        public List<string> AutoCompleteCustomerList
        {
            set
            {
                ltCustomer.AutoCompleModeCustomSource = new AutoCompleteStringCollection();

                ltCustomer.AutoCompleModeCustomSource.AddRange(value.ToArray());


            }

        }
        public List<string> AutoCompleteSprayoutNumberList
        {
            set
            {
                ltSprayoutCardNumber.AutoCompleModeCustomSource = new AutoCompleteStringCollection();

                ltSprayoutCardNumber.AutoCompleModeCustomSource.AddRange(value.ToArray());

            }
        }
        public List<string> AutoCompletePaintSystemList
        {
            set
            {
                // Unlike the other three setters, a null or empty list sets Paint System's source
                // to null rather than failing on ToArray or installing an empty collection.
                if (value == null || value.Count == 0)
                {
                    ltPaintSystem.AutoCompleModeCustomSource = null;
                }
                else
                {
                    ltPaintSystem.AutoCompleModeCustomSource = new AutoCompleteStringCollection();

                    ltPaintSystem.AutoCompleModeCustomSource.AddRange(value.ToArray());
                }
            }
        }


        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.Create);
        }

        private void btnMixNew_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.MixCustomColor);
        }

        private void btnExportCustomColors_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.Export);
        }

        private void btnImportCustomColors_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.Import);
        }

        private void btnEditToners_Click(object sender, EventArgs e)
        {
            ActionNotify((int)SearchCustomColorAction.EditToners);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the disposing path, while base.Dispose
            // runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ltFormulaNumber = new DRANEBEX.LabelText();
            ltColorDescription = new DRANEBEX.LabelText();
            ltMake = new DRANEBEX.LabelText();
            ltModel = new DRANEBEX.LabelText();
            ltOEMCode = new DRANEBEX.LabelText();
            ltAltCode = new DRANEBEX.LabelText();
            ltCustomer = new DRANEBEX.LabelText();
            ltSprayoutCardNumber = new DRANEBEX.LabelText();
            ltPaintSystem = new DRANEBEX.LabelText();
            ltLayer = new DRANEBEX.LabelText();
            ltFormulaPrefix = new DRANEBEX.LabelText();
            ltLayerDescription = new DRANEBEX.LabelText();
            ltFormulaSuffix = new DRANEBEX.LabelText();
            btnSearch = new DRANEBEX.Button();
            btnClear = new DRANEBEX.Button();
            btnCreateNew = new DRANEBEX.Button();
            btnMixNew = new DRANEBEX.Button();
            btnExportCustomColors = new DRANEBEX.Button();
            btnImportCustomColors = new DRANEBEX.Button();
            btnEditToners = new DRANEBEX.Button();
            ButtonPanel.SuspendLayout();
            WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ModelBindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ModelBindingSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ModelBindingSource3).BeginInit();
            flowLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            ButtonPanel.Controls.Add(btnEditToners);
            ButtonPanel.Controls.Add(btnImportCustomColors);
            ButtonPanel.Controls.Add(btnExportCustomColors);
            ButtonPanel.Controls.Add(btnMixNew);
            ButtonPanel.Controls.Add(btnCreateNew);
            ButtonPanel.Controls.Add(btnSearch);
            ButtonPanel.Controls.Add(btnClear);
            ButtonPanel.Location = new System.Drawing.Point(5, 543);
            ButtonPanel.Size = new System.Drawing.Size(756, 60);
            ButtonPanel.Controls.SetChildIndex(btnClear, 0);
            ButtonPanel.Controls.SetChildIndex(btnSearch, 0);
            ButtonPanel.Controls.SetChildIndex(btnCreateNew, 0);
            ButtonPanel.Controls.SetChildIndex(btnMixNew, 0);
            ButtonPanel.Controls.SetChildIndex(btnExportCustomColors, 0);
            ButtonPanel.Controls.SetChildIndex(btnImportCustomColors, 0);
            ButtonPanel.Controls.SetChildIndex(btnEditToners, 0);
            // 
            // WorkPanel
            // 
            WorkPanel.Controls.Add(flowLayoutPanel);
            WorkPanel.Size = new System.Drawing.Size(756, 463);
            // 
            // ModelBindingSource1
            // 
            ModelBindingSource1.DataSource = typeof(MixLogic.CustomColor.Models.SearchCustomColor);
            //
            // TheHomeButton
            //
            TheHomeButton.Location = new System.Drawing.Point(448, 608);
            //
            //TheBackButton
            //
            TheBackButton.Location = new System.Drawing.Point(198, 608);
            // 
            // TheSaveOrSelectButton
            // 
            TheSaveOrSelectButton.Location = new System.Drawing.Point(323, 608);
            // 
            // flowLayoutPanel
            // 
            flowLayoutPanel.Controls.Add(ltFormulaNumber);
            flowLayoutPanel.Controls.Add(ltColorDescription);
            flowLayoutPanel.Controls.Add(ltMake);
            flowLayoutPanel.Controls.Add(ltModel);
            flowLayoutPanel.Controls.Add(ltOEMCode);
            flowLayoutPanel.Controls.Add(ltAltCode);
            flowLayoutPanel.Controls.Add(ltCustomer);
            flowLayoutPanel.Controls.Add(ltSprayoutCardNumber);
            flowLayoutPanel.Controls.Add(ltPaintSystem);
            flowLayoutPanel.Controls.Add(ltLayer);
            flowLayoutPanel.Controls.Add(ltFormulaPrefix);
            flowLayoutPanel.Controls.Add(ltLayerDescription);
            flowLayoutPanel.Controls.Add(ltFormulaSuffix);
            flowLayoutPanel.Location = new System.Drawing.Point(122, 17);
            flowLayoutPanel.Name = "flowLayoutPanel";
            flowLayoutPanel.Size = new System.Drawing.Size(512, 433);
            flowLayoutPanel.TabIndex = 1;
            // 
            // ltFormulaNumber
            // 
            ltFormulaNumber.AllCaps = false;
            ltFormulaNumber.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltFormulaNumber.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltFormulaNumber.Caption = "Formula Number";
            ltFormulaNumber.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "FormulaNumber", true));
            ltFormulaNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltFormulaNumber.IsReadOnly = false;
            ltFormulaNumber.Location = new System.Drawing.Point(3, 4);
            ltFormulaNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltFormulaNumber.MaxLength = 32767;
            ltFormulaNumber.MustBeNumeric = false;
            ltFormulaNumber.Name = "ltFormulaNumber";
            ltFormulaNumber.Padding = new System.Windows.Forms.Padding(2);
            ltFormulaNumber.PasswordCharacter = '\0';
            ltFormulaNumber.ReadOnly = false;
            ltFormulaNumber.Required = false;
            ltFormulaNumber.Size = new System.Drawing.Size(250, 50);
            ltFormulaNumber.TabIndex = 0;
            ltFormulaNumber.TextAlgin = HorizontalAlignment.Left;
            ltFormulaNumber.TextValue = "";
            // 
            // ltColorDescription
            // 
            ltColorDescription.AllCaps = false;
            ltColorDescription.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltColorDescription.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltColorDescription.Caption = "Color Description";
            ltColorDescription.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "ColorDescription", true));
            ltColorDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltColorDescription.IsReadOnly = false;
            ltColorDescription.Location = new System.Drawing.Point(259, 4);
            ltColorDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltColorDescription.MaxLength = 32767;
            ltColorDescription.MustBeNumeric = false;
            ltColorDescription.Name = "ltColorDescription";
            ltColorDescription.Padding = new System.Windows.Forms.Padding(2);
            ltColorDescription.PasswordCharacter = '\0';
            ltColorDescription.ReadOnly = false;
            ltColorDescription.Required = false;
            ltColorDescription.Size = new System.Drawing.Size(250, 50);
            ltColorDescription.TabIndex = 1;
            ltColorDescription.TextAlgin = HorizontalAlignment.Left;
            ltColorDescription.TextValue = "";
            // 
            // ltMake
            // 
            ltMake.AllCaps = false;
            ltMake.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltMake.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltMake.Caption = "Make";
            ltMake.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "Make", true));
            ltMake.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltMake.IsReadOnly = false;
            ltMake.Location = new System.Drawing.Point(3, 62);
            ltMake.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltMake.MaxLength = 32767;
            ltMake.MustBeNumeric = false;
            ltMake.Name = "ltMake";
            ltMake.Padding = new System.Windows.Forms.Padding(2);
            ltMake.PasswordCharacter = '\0';
            ltMake.ReadOnly = false;
            ltMake.Required = false;
            ltMake.Size = new System.Drawing.Size(250, 50);
            ltMake.TabIndex = 2;
            ltMake.TextAlgin = HorizontalAlignment.Left;
            ltMake.TextValue = "";
            // 
            // ltModel
            // 
            ltModel.AllCaps = false;
            ltModel.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltModel.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltModel.Caption = "Model";
            ltModel.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "Model", true));
            ltModel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltModel.IsReadOnly = false;
            ltModel.Location = new System.Drawing.Point(259, 62);
            ltModel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltModel.MaxLength = 32767;
            ltModel.MustBeNumeric = false;
            ltModel.Name = "ltModel";
            ltModel.Padding = new System.Windows.Forms.Padding(2);
            ltModel.PasswordCharacter = '\0';
            ltModel.ReadOnly = false;
            ltModel.Required = false;
            ltModel.Size = new System.Drawing.Size(250, 50);
            ltModel.TabIndex = 3;
            ltModel.TextAlgin = HorizontalAlignment.Left;
            ltModel.TextValue = "";
            // 
            // ltOEMCode
            // 
            ltOEMCode.AllCaps = false;
            ltOEMCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltOEMCode.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltOEMCode.Caption = "OEM Code";
            ltOEMCode.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "OEMCode", true));
            ltOEMCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltOEMCode.IsReadOnly = false;
            ltOEMCode.Location = new System.Drawing.Point(3, 120);
            ltOEMCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltOEMCode.MaxLength = 32767;
            ltOEMCode.MustBeNumeric = false;
            ltOEMCode.Name = "ltOEMCode";
            ltOEMCode.Padding = new System.Windows.Forms.Padding(2);
            ltOEMCode.PasswordCharacter = '\0';
            ltOEMCode.ReadOnly = false;
            ltOEMCode.Required = false;
            ltOEMCode.Size = new System.Drawing.Size(250, 50);
            ltOEMCode.TabIndex = 4;
            ltOEMCode.TextAlgin = HorizontalAlignment.Left;
            ltOEMCode.TextValue = "";
            // 
            // ltAltCode
            // 
            ltAltCode.AllCaps = false;
            ltAltCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltAltCode.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltAltCode.Caption = "Alt. Code";
            ltAltCode.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "AltCode", true));
            ltAltCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltAltCode.IsReadOnly = false;
            ltAltCode.Location = new System.Drawing.Point(259, 120);
            ltAltCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltAltCode.MaxLength = 32767;
            ltAltCode.MustBeNumeric = false;
            ltAltCode.Name = "ltAltCode";
            ltAltCode.Padding = new System.Windows.Forms.Padding(2);
            ltAltCode.PasswordCharacter = '\0';
            ltAltCode.ReadOnly = false;
            ltAltCode.Required = false;
            ltAltCode.Size = new System.Drawing.Size(250, 50);
            ltAltCode.TabIndex = 5;
            ltAltCode.TextAlgin = HorizontalAlignment.Left;
            ltAltCode.TextValue = "";
            // 
            // ltCustomer
            // 
            ltCustomer.AllCaps = false;
            ltCustomer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltCustomer.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltCustomer.Caption = "Customer";
            ltCustomer.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "Customer", true));
            ltCustomer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltCustomer.IsReadOnly = false;
            ltCustomer.Location = new System.Drawing.Point(3, 178);
            ltCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltCustomer.MaxLength = 32767;
            ltCustomer.MustBeNumeric = false;
            ltCustomer.Name = "ltCustomer";
            ltCustomer.Padding = new System.Windows.Forms.Padding(2);
            ltCustomer.PasswordCharacter = '\0';
            ltCustomer.ReadOnly = false;
            ltCustomer.Required = false;
            ltCustomer.Size = new System.Drawing.Size(250, 50);
            ltCustomer.TabIndex = 6;
            ltCustomer.TextAlgin = HorizontalAlignment.Left;
            ltCustomer.TextValue = "";
            // 
            // ltSprayoutCardNumber
            // 
            ltSprayoutCardNumber.AllCaps = false;
            ltSprayoutCardNumber.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltSprayoutCardNumber.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltSprayoutCardNumber.Caption = "Sprayout Card Number";
            ltSprayoutCardNumber.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "SprayoutCardNumber", true));
            ltSprayoutCardNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltSprayoutCardNumber.IsReadOnly = false;
            ltSprayoutCardNumber.Location = new System.Drawing.Point(259, 178);
            ltSprayoutCardNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltSprayoutCardNumber.MaxLength = 32767;
            ltSprayoutCardNumber.MustBeNumeric = false;
            ltSprayoutCardNumber.Name = "ltSprayoutCardNumber";
            ltSprayoutCardNumber.Padding = new System.Windows.Forms.Padding(2);
            ltSprayoutCardNumber.PasswordCharacter = '\0';
            ltSprayoutCardNumber.ReadOnly = false;
            ltSprayoutCardNumber.Required = false;
            ltSprayoutCardNumber.Size = new System.Drawing.Size(250, 50);
            ltSprayoutCardNumber.TabIndex = 7;
            ltSprayoutCardNumber.TextAlgin = HorizontalAlignment.Left;
            ltSprayoutCardNumber.TextValue = "";
            // 
            // ltPaintSystem
            // 
            ltPaintSystem.AllCaps = false;
            ltPaintSystem.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltPaintSystem.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltPaintSystem.Caption = "Paint System";
            ltPaintSystem.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "PaintSystem", true));
            ltPaintSystem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltPaintSystem.IsReadOnly = false;
            ltPaintSystem.Location = new System.Drawing.Point(3, 236);
            ltPaintSystem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltPaintSystem.MaxLength = 32767;
            ltPaintSystem.MustBeNumeric = false;
            ltPaintSystem.Name = "ltPaintSystem";
            ltPaintSystem.Padding = new System.Windows.Forms.Padding(2);
            ltPaintSystem.PasswordCharacter = '\0';
            ltPaintSystem.ReadOnly = false;
            ltPaintSystem.Required = false;
            ltPaintSystem.Size = new System.Drawing.Size(250, 50);
            ltPaintSystem.TabIndex = 8;
            ltPaintSystem.TextAlgin = HorizontalAlignment.Left;
            ltPaintSystem.TextValue = "";
            ltPaintSystem.Visible = false;
            // 
            // ltLayer
            // 
            ltLayer.AllCaps = false;
            ltLayer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ltLayer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltLayer.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltLayer.Caption = "Layer";
            ltLayer.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "Layer", true));
            ltLayer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltLayer.IsReadOnly = false;
            ltLayer.Location = new System.Drawing.Point(259, 236);
            ltLayer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltLayer.MaxLength = 50;
            ltLayer.MustBeNumeric = false;
            ltLayer.Name = "ltLayer";
            ltLayer.Padding = new System.Windows.Forms.Padding(2);
            ltLayer.PasswordCharacter = '\0';
            ltLayer.ReadOnly = false;
            ltLayer.Required = false;
            ltLayer.Size = new System.Drawing.Size(250, 50);
            ltLayer.TabIndex = 9;
            ltLayer.TextAlgin = HorizontalAlignment.Left;
            ltLayer.TextValue = "";
            ltLayer.Visible = false;
            // 
            // ltFormulaPrefix
            // 
            ltFormulaPrefix.AllCaps = false;
            ltFormulaPrefix.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ltFormulaPrefix.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltFormulaPrefix.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltFormulaPrefix.Caption = "Formula Prefix";
            ltFormulaPrefix.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "FormulaPrefix", true));
            ltFormulaPrefix.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltFormulaPrefix.IsReadOnly = false;
            ltFormulaPrefix.Location = new System.Drawing.Point(3, 294);
            ltFormulaPrefix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltFormulaPrefix.MaxLength = 50;
            ltFormulaPrefix.MustBeNumeric = false;
            ltFormulaPrefix.Name = "ltFormulaPrefix";
            ltFormulaPrefix.Padding = new System.Windows.Forms.Padding(2);
            ltFormulaPrefix.PasswordCharacter = '\0';
            ltFormulaPrefix.ReadOnly = false;
            ltFormulaPrefix.Required = false;
            ltFormulaPrefix.Size = new System.Drawing.Size(250, 50);
            ltFormulaPrefix.TabIndex = 10;
            ltFormulaPrefix.TextAlgin = HorizontalAlignment.Left;
            ltFormulaPrefix.TextValue = "";
            ltFormulaPrefix.Visible = false;
            // 
            // ltLayerDescription
            // 
            ltLayerDescription.AllCaps = false;
            ltLayerDescription.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ltLayerDescription.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltLayerDescription.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltLayerDescription.Caption = "Layer Description";
            ltLayerDescription.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "LayerDescription", true));
            ltLayerDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltLayerDescription.IsReadOnly = false;
            ltLayerDescription.Location = new System.Drawing.Point(259, 294);
            ltLayerDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltLayerDescription.MaxLength = 50;
            ltLayerDescription.MustBeNumeric = false;
            ltLayerDescription.Name = "ltLayerDescription";
            ltLayerDescription.Padding = new System.Windows.Forms.Padding(2);
            ltLayerDescription.PasswordCharacter = '\0';
            ltLayerDescription.ReadOnly = false;
            ltLayerDescription.Required = false;
            ltLayerDescription.Size = new System.Drawing.Size(250, 50);
            ltLayerDescription.TabIndex = 11;
            ltLayerDescription.TextAlgin = HorizontalAlignment.Left;
            ltLayerDescription.TextValue = "";
            ltLayerDescription.Visible = false;
            // 
            // ltFormulaSuffix
            // 
            ltFormulaSuffix.AllCaps = false;
            ltFormulaSuffix.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ltFormulaSuffix.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ltFormulaSuffix.AutoCompleteModeSource = AutoCompleteSource.CustomSource;
            ltFormulaSuffix.Caption = "Formula Suffix";
            ltFormulaSuffix.DataBindings.Add(new Binding("TextValue", ModelBindingSource1, "FormulaSuffix", true));
            ltFormulaSuffix.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ltFormulaSuffix.IsReadOnly = false;
            ltFormulaSuffix.Location = new System.Drawing.Point(3, 352);
            ltFormulaSuffix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ltFormulaSuffix.MaxLength = 50;
            ltFormulaSuffix.MustBeNumeric = false;
            ltFormulaSuffix.Name = "ltFormulaSuffix";
            ltFormulaSuffix.Padding = new System.Windows.Forms.Padding(2);
            ltFormulaSuffix.PasswordCharacter = '\0';
            ltFormulaSuffix.ReadOnly = false;
            ltFormulaSuffix.Required = false;
            ltFormulaSuffix.Size = new System.Drawing.Size(250, 50);
            ltFormulaSuffix.TabIndex = 12;
            ltFormulaSuffix.TextAlgin = HorizontalAlignment.Left;
            ltFormulaSuffix.TextValue = "";
            ltFormulaSuffix.Visible = false;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnSearch.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            btnSearch.DoubleHeight = false;
            btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSearch.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnSearch.ForeColor = System.Drawing.Color.Black;
            btnSearch.Location = new System.Drawing.Point(56, 6);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(87, 49);
            btnSearch.TabIndex = 0;
            btnSearch.Text = "Search";
            btnSearch.UseStandardStyle = false;
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Click += new System.EventHandler(btnSearch_Click);
            // 
            // btnClear
            // 
            btnClear.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnClear.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            btnClear.DoubleHeight = false;
            btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClear.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnClear.ForeColor = System.Drawing.Color.Black;
            btnClear.Location = new System.Drawing.Point(149, 6);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(87, 49);
            btnClear.TabIndex = 1;
            btnClear.Text = "Clear";
            btnClear.UseStandardStyle = false;
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += new System.EventHandler(btnClear_Click);
            // 
            // btnCreateNew
            // 
            btnCreateNew.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnCreateNew.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            btnCreateNew.DoubleHeight = false;
            btnCreateNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCreateNew.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnCreateNew.ForeColor = System.Drawing.Color.Black;
            btnCreateNew.Location = new System.Drawing.Point(242, 6);
            btnCreateNew.Name = "btnCreateNew";
            btnCreateNew.Size = new System.Drawing.Size(87, 49);
            btnCreateNew.TabIndex = 2;
            btnCreateNew.Text = "Create New";
            btnCreateNew.UseStandardStyle = false;
            btnCreateNew.UseVisualStyleBackColor = false;
            btnCreateNew.Click += new System.EventHandler(btnCreateNew_Click);
            // 
            // btnMixNew
            // 
            btnMixNew.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnMixNew.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            btnMixNew.DoubleHeight = false;
            btnMixNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMixNew.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnMixNew.ForeColor = System.Drawing.Color.Black;
            btnMixNew.Location = new System.Drawing.Point(335, 6);
            btnMixNew.Name = "btnMixNew";
            btnMixNew.Size = new System.Drawing.Size(87, 49);
            btnMixNew.TabIndex = 3;
            btnMixNew.Text = "Mix on Scale";
            btnMixNew.UseStandardStyle = false;
            btnMixNew.UseVisualStyleBackColor = false;
            btnMixNew.Click += new System.EventHandler(btnMixNew_Click);
            // 
            // btnExportCustomColors
            // 
            btnExportCustomColors.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnExportCustomColors.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            btnExportCustomColors.DoubleHeight = false;
            btnExportCustomColors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnExportCustomColors.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnExportCustomColors.ForeColor = System.Drawing.Color.Black;
            btnExportCustomColors.Location = new System.Drawing.Point(428, 6);
            btnExportCustomColors.Name = "btnExportCustomColors";
            btnExportCustomColors.Size = new System.Drawing.Size(87, 49);
            btnExportCustomColors.TabIndex = 4;
            btnExportCustomColors.Text = "Export";
            btnExportCustomColors.UseStandardStyle = false;
            btnExportCustomColors.UseVisualStyleBackColor = false;
            btnExportCustomColors.Click += new System.EventHandler(btnExportCustomColors_Click);
            // 
            // btnImportCustomColors
            // 
            btnImportCustomColors.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnImportCustomColors.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            btnImportCustomColors.DoubleHeight = false;
            btnImportCustomColors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnImportCustomColors.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnImportCustomColors.ForeColor = System.Drawing.Color.Black;
            btnImportCustomColors.Location = new System.Drawing.Point(521, 6);
            btnImportCustomColors.Name = "btnImportCustomColors";
            btnImportCustomColors.Size = new System.Drawing.Size(87, 49);
            btnImportCustomColors.TabIndex = 5;
            btnImportCustomColors.Text = "Import";
            btnImportCustomColors.UseStandardStyle = false;
            btnImportCustomColors.UseVisualStyleBackColor = false;
            btnImportCustomColors.Click += new System.EventHandler(btnImportCustomColors_Click);
            // 
            // btnEditToners
            // 
            btnEditToners.Anchor = System.Windows.Forms.AnchorStyles.None;
            btnEditToners.BackColor = System.Drawing.Color.FromArgb(241, 236, 24);
            btnEditToners.DoubleHeight = false;
            btnEditToners.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEditToners.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnEditToners.ForeColor = System.Drawing.Color.Black;
            btnEditToners.Location = new System.Drawing.Point(614, 6);
            btnEditToners.Name = "btnEditToners";
            btnEditToners.Size = new System.Drawing.Size(87, 49);
            btnEditToners.TabIndex = 6;
            btnEditToners.Text = "Add / Edit Toners";
            btnEditToners.UseStandardStyle = false;
            btnEditToners.UseVisualStyleBackColor = false;
            btnEditToners.Click += new System.EventHandler(btnEditToners_Click);
            // 
            // SearchCustomColor
            // 
            AcceptButton = btnSearch;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(766, 643);
            Name = "SearchCustomColor";
            Text = "Designs by SelreVex";
            ButtonPanel.ResumeLayout(false);
            WorkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ModelBindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ModelBindingSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ModelBindingSource3).EndInit();
            flowLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * A search form whose input fields are data-bound to properties of a SearchForm model through
 * ModelBindingSource1. The ISearchForm setters load suggestion lists into those fields: text
 * fields get autocomplete sources, and Manufacturer gets a combo list. The Search and Clear
 * buttons report a controller action through ActionNotify and do no searching themselves. When the
 * form loads, it renumbers the tab order and fills the Year combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MVC;
using MixLogic.ColorSearch.Models;
using DRANEBEX;

namespace MixLogic.ColorSearch.Views
{
	/// <summary>
	/// Landator color search form
	/// </summary>
	public class LandaTorSearchForm : BaseScreen, ISearchForm, IView
	{
		#region Controls

		private DRANEBEX.Button btnClear;
		private DRANEBEX.Button btnSearch;
		private FlowLayoutPanel flowLayoutPanel1;

		private LabelText ltKeyWords;
		private LabelText ltColorChip;
		private LabelText ltColorCode;
		private LabelCombo lcManufacturer;
		private LabelCombo lcYear;
		private LabelText ltDescription;
		private LabelText ltOwnerColorCode_1_CountryOfOrigin;
		private LabelText ltFormulaCode;
		private LabelText ltOwnerColorCode_2_Supplier;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor

		public LandaTorSearchForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Load Options
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Tab order follows the panel's child order rather than the designer TabIndex values:
			// KeyWords 0, ColorChip 1, ColorCode 2 and so on, with Supplier 7 and FormulaCode 8.
			int tabIndex = 0;
			foreach (Control control in this.flowLayoutPanel1.Controls)
			{
				if (control != null)
				{
					control.TabIndex = tabIndex++;
				}
			}
			List<string> yearList = new List<string>();
			// If the current year is Y, the list runs from Y+1 down to 1901, which is Y-1899
			// entries.
			for (int y = DateTime.Now.Year + 1; y > 1900; y--)
			{
				yearList.Add(y.ToString());
			}
			// A blank first entry lets the drop-down-only combo show that no year is chosen.
			yearList.Insert(0, "");
			this.lcYear.LoadList(yearList.ToArray());
		}

		#endregion

		#region ISearchForm Members

		/// <summary>
		/// The list is ignored because this form has no field for it.
		/// </summary>
		public List<string> AutoCompletePaintSystemList
		{
			set
			{
			}
		}

		public List<string> AutoCompleteColorCodeList
		{
			set
			{
				// A null or empty list removes the suggestions; otherwise a new collection
				// replaces the previous one, so the old suggestions do not carry over.
				if (value == null || value.Count == 0)
				{
					ltColorCode.AutoCompleModeCustomSource = null;
				}
				else
				{
					ltColorCode.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
					ltColorCode.AutoCompleModeCustomSource.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AutoCompleteOwnerColorCode_1List
		{
			set
			{
				if (value == null || value.Count == 0)
				{
					ltOwnerColorCode_1_CountryOfOrigin.AutoCompleModeCustomSource = null;
				}
				else
				{
					ltOwnerColorCode_1_CountryOfOrigin.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
					ltOwnerColorCode_1_CountryOfOrigin.AutoCompleModeCustomSource.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AutoCompleteOwnerColorCode_2List
		{
			set
			{
				if (value == null || value.Count == 0)
				{
					ltOwnerColorCode_2_Supplier.AutoCompleModeCustomSource = null;
				}
				else
				{
					ltOwnerColorCode_2_Supplier.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
					ltOwnerColorCode_2_Supplier.AutoCompleModeCustomSource.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AutoCompleteDescription
		{
			set
			{
				if (value == null || value.Count == 0)
				{
					ltDescription.AutoCompleModeCustomSource = null;
				}
				else
				{
					ltDescription.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
					ltDescription.AutoCompleModeCustomSource.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AutoCompleteFormulaCode
		{
			set
			{
				if (value == null || value.Count == 0)
				{
					ltFormulaCode.AutoCompleModeCustomSource = null;
				}
				else
				{
					ltFormulaCode.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
					ltFormulaCode.AutoCompleModeCustomSource.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AutoCompleteLocation
		{
			set
			{
			}
		}

		/// <summary>
		/// The value must not be null; the blank entry is inserted into the caller's own list, so
		/// that list grows by one.
		/// </summary>
		public List<string> AutoCompleteManufacturerList
		{
			set
			{
				value.Insert(0, string.Empty);
                lcManufacturer.LoadList(value.ToArray());
			}
		}

		public List<string> AutoCompleteModelList
		{
			set
			{
			}
		}

		public List<string> AutoCompleteColorFamilyList
		{
			set
			{
			}
		}

		/// <summary>
		/// These values become suggestions for the color chip field, which is captioned WCT Number.
		/// </summary>
		public List<string> AutoCompleteNavigatorNumber
		{
			set
			{
				if (value == null || value.Count == 0)
				{
					ltColorChip.AutoCompleModeCustomSource = null;
				}
				else
				{
					ltColorChip.AutoCompleModeCustomSource = new AutoCompleteStringCollection();
					ltColorChip.AutoCompleModeCustomSource.AddRange(value.ToArray());
				}
			}
		}

		/// <summary>
		/// This passes straight through to the base screen's BindingSource1.
		/// </summary>
		public IBindingSource MainBindingSource
		{
			get { return this.BindingSource1; }
			set { this.BindingSource1 = value; }
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// Search is also the form's AcceptButton, so pressing Enter sends the Default action as
		/// well.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			this.ActionNotify((int)eControllerAction.Default);
		}
		
		/// <summary>
		/// Clear sends the NoData action and leaves resetting the fields to whoever handles the
		/// action.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			this.ActionNotify((int)eControllerAction.NoData);
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// This releases any container-owned components before the base class disposes the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Panels and binding sources are suspended or in BeginInit while the controls are built,
		/// then resumed at the end. Each field binds TextValue to a model property with formatting
		/// enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnClear = new DRANEBEX.Button();
			this.btnSearch = new DRANEBEX.Button();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.ltKeyWords = new DRANEBEX.LabelText();
			this.ltColorChip = new DRANEBEX.LabelText();
			this.ltColorCode = new DRANEBEX.LabelText();
			this.lcManufacturer = new DRANEBEX.LabelCombo();
			this.lcYear = new DRANEBEX.LabelCombo();
			this.ltDescription = new DRANEBEX.LabelText();
			this.ltOwnerColorCode_1_CountryOfOrigin = new DRANEBEX.LabelText();
			this.ltFormulaCode = new DRANEBEX.LabelText();
			this.ltOwnerColorCode_2_Supplier = new DRANEBEX.LabelText();
			this.ButtonPanel.SuspendLayout();
			this.WorkPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnClear);
			this.ButtonPanel.Controls.Add(this.btnSearch);
			this.ButtonPanel.Location = new System.Drawing.Point(5, 417);
			this.ButtonPanel.Size = new System.Drawing.Size(839, 60);
			this.ButtonPanel.Controls.SetChildIndex(this.btnSearch, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnClear, 0);
			// 
			// WorkPanel
			// 
			this.WorkPanel.Controls.Add(this.flowLayoutPanel1);
			this.WorkPanel.Size = new System.Drawing.Size(839, 337);
			// 
			// ModelBindingSource1
			// 
			this.ModelBindingSource1.DataSource = typeof(MixLogic.ColorSearch.Models.SearchForm);
			// 
			// TheHomeButton
			// 
			this.TheHomeButton.Location = new System.Drawing.Point(489, 482);
			// 
			// TheBackButton
			// 
			this.TheBackButton.Location = new System.Drawing.Point(239, 482);
			// 
			// TheSaveOrSelectButton
			// 
			this.TheSaveOrSelectButton.Location = new System.Drawing.Point(364, 482);
			// 
			// btnClear
			// 
			this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnClear.DoubleHeight = false;
			this.btnClear.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnClear.ForeColor = System.Drawing.Color.Black;
			this.btnClear.Location = new System.Drawing.Point(422, 15);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(87, 30);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Clear";
            this.btnClear.UseStandardStyle = false;
			this.btnClear.UseVisualStyleBackColor = false;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
			this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSearch.DoubleHeight = false;
			this.btnSearch.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.btnSearch.ForeColor = System.Drawing.Color.Black;
			this.btnSearch.Location = new System.Drawing.Point(329, 15);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(87, 30);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
            this.btnSearch.UseStandardStyle = false;
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.ltKeyWords);
			this.flowLayoutPanel1.Controls.Add(this.ltColorChip);
			this.flowLayoutPanel1.Controls.Add(this.ltColorCode);
			this.flowLayoutPanel1.Controls.Add(this.lcManufacturer);
			this.flowLayoutPanel1.Controls.Add(this.lcYear);
			this.flowLayoutPanel1.Controls.Add(this.ltDescription);
			this.flowLayoutPanel1.Controls.Add(this.ltOwnerColorCode_1_CountryOfOrigin);
			this.flowLayoutPanel1.Controls.Add(this.ltOwnerColorCode_2_Supplier);
			this.flowLayoutPanel1.Controls.Add(this.ltFormulaCode);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(68, 15);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(702, 303);
			this.flowLayoutPanel1.TabIndex = 1;
			// 
			// ltKeyWords
			// 
			this.ltKeyWords.AllCaps = false;
			this.ltKeyWords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ltKeyWords.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltKeyWords.Caption = "Keywords";
			this.ltKeyWords.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "KeyWords", true));
			this.ltKeyWords.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltKeyWords.IsReadOnly = false;
			this.ltKeyWords.Location = new System.Drawing.Point(3, 4);
			this.ltKeyWords.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltKeyWords.MaxLength = 32767;
			this.ltKeyWords.MustBeNumeric = false;
			this.ltKeyWords.Name = "ltKeyWords";
			this.ltKeyWords.Padding = new System.Windows.Forms.Padding(2);
			this.ltKeyWords.PasswordCharacter = '\0';
			this.ltKeyWords.ReadOnly = false;
			this.ltKeyWords.Required = false;
			this.ltKeyWords.Size = new System.Drawing.Size(340, 50);
			this.ltKeyWords.TabIndex = 1;
			this.ltKeyWords.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltKeyWords.TextValue = "";
			// 
			// ltColorChip
			// 
			this.ltColorChip.AllCaps = true;
			this.ltColorChip.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.ltColorChip.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltColorChip.Caption = "WCT Number";
			this.ltColorChip.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "ColorChipNumber", true));
			this.ltColorChip.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltColorChip.IsReadOnly = false;
			this.ltColorChip.Location = new System.Drawing.Point(349, 4);
			this.ltColorChip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltColorChip.MaxLength = 32767;
			this.ltColorChip.MustBeNumeric = false;
			this.ltColorChip.Name = "ltColorChip";
			this.ltColorChip.Padding = new System.Windows.Forms.Padding(2);
			this.ltColorChip.PasswordCharacter = '\0';
			this.ltColorChip.ReadOnly = false;
			this.ltColorChip.Required = false;
			this.ltColorChip.Size = new System.Drawing.Size(340, 50);
			this.ltColorChip.TabIndex = 7;
			this.ltColorChip.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltColorChip.TextValue = "";
			// 
			// ltColorCode
			// 
			this.ltColorCode.AllCaps = true;
			this.ltColorCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.ltColorCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltColorCode.Caption = "Manufacturer Color Code";
			this.ltColorCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "OwnerColorCode", true));
			this.ltColorCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltColorCode.IsReadOnly = false;
			this.ltColorCode.Location = new System.Drawing.Point(3, 62);
			this.ltColorCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltColorCode.MaxLength = 32767;
			this.ltColorCode.MustBeNumeric = false;
			this.ltColorCode.Name = "ltColorCode";
			this.ltColorCode.Padding = new System.Windows.Forms.Padding(2);
			this.ltColorCode.PasswordCharacter = '\0';
			this.ltColorCode.ReadOnly = false;
			this.ltColorCode.Required = false;
			this.ltColorCode.Size = new System.Drawing.Size(340, 50);
			this.ltColorCode.TabIndex = 0;
			this.ltColorCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltColorCode.TextValue = "";
			// 
			// lcManufacturer
			// 
			this.lcManufacturer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.lcManufacturer.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.lcManufacturer.Caption = "Manufacturer";
			this.lcManufacturer.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Manufacturer", true));
			this.lcManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcManufacturer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcManufacturer.IsReadOnly = false;
			this.lcManufacturer.Location = new System.Drawing.Point(349, 62);
			this.lcManufacturer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lcManufacturer.MustBeNumeric = false;
			this.lcManufacturer.Name = "lcManufacturer";
			this.lcManufacturer.Padding = new System.Windows.Forms.Padding(2);
			this.lcManufacturer.Required = false;
			this.lcManufacturer.Size = new System.Drawing.Size(340, 50);
			this.lcManufacturer.TabIndex = 2;
			this.lcManufacturer.TextValue = "";
			// 
			// lcYear
			// 
			this.lcYear.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.lcYear.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.lcYear.Caption = "Year";
			this.lcYear.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Year", true));
			this.lcYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcYear.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lcYear.IsReadOnly = false;
			this.lcYear.Location = new System.Drawing.Point(3, 120);
			this.lcYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lcYear.MustBeNumeric = false;
			this.lcYear.Name = "lcYear";
			this.lcYear.Padding = new System.Windows.Forms.Padding(2);
			this.lcYear.Required = false;
			this.lcYear.Size = new System.Drawing.Size(340, 50);
			this.lcYear.TabIndex = 3;
			this.lcYear.TextValue = "";
			// 
			// ltDescription
			// 
			this.ltDescription.AllCaps = true;
			this.ltDescription.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.ltDescription.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltDescription.Caption = "Color Description";
			this.ltDescription.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "Description", true));
			this.ltDescription.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltDescription.IsReadOnly = false;
			this.ltDescription.Location = new System.Drawing.Point(349, 120);
			this.ltDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltDescription.MaxLength = 32767;
			this.ltDescription.MustBeNumeric = false;
			this.ltDescription.Name = "ltDescription";
			this.ltDescription.Padding = new System.Windows.Forms.Padding(2);
			this.ltDescription.PasswordCharacter = '\0';
			this.ltDescription.ReadOnly = false;
			this.ltDescription.Required = false;
			this.ltDescription.Size = new System.Drawing.Size(340, 50);
			this.ltDescription.TabIndex = 4;
			this.ltDescription.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltDescription.TextValue = "";
			// 
			// ltOwnerColorCode_1_CountryOfOrigin
			// 
			this.ltOwnerColorCode_1_CountryOfOrigin.AllCaps = true;
			this.ltOwnerColorCode_1_CountryOfOrigin.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.ltOwnerColorCode_1_CountryOfOrigin.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltOwnerColorCode_1_CountryOfOrigin.Caption = "Country of Origin";
			this.ltOwnerColorCode_1_CountryOfOrigin.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "OwnerColorCode_1", true));
			this.ltOwnerColorCode_1_CountryOfOrigin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltOwnerColorCode_1_CountryOfOrigin.IsReadOnly = false;
			this.ltOwnerColorCode_1_CountryOfOrigin.Location = new System.Drawing.Point(3, 178);
			this.ltOwnerColorCode_1_CountryOfOrigin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltOwnerColorCode_1_CountryOfOrigin.MaxLength = 32767;
			this.ltOwnerColorCode_1_CountryOfOrigin.MustBeNumeric = false;
			this.ltOwnerColorCode_1_CountryOfOrigin.Name = "ltOwnerColorCode_1_CountryOfOrigin";
			this.ltOwnerColorCode_1_CountryOfOrigin.Padding = new System.Windows.Forms.Padding(2);
			this.ltOwnerColorCode_1_CountryOfOrigin.PasswordCharacter = '\0';
			this.ltOwnerColorCode_1_CountryOfOrigin.ReadOnly = false;
			this.ltOwnerColorCode_1_CountryOfOrigin.Required = false;
			this.ltOwnerColorCode_1_CountryOfOrigin.Size = new System.Drawing.Size(340, 50);
			this.ltOwnerColorCode_1_CountryOfOrigin.TabIndex = 5;
			this.ltOwnerColorCode_1_CountryOfOrigin.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltOwnerColorCode_1_CountryOfOrigin.TextValue = "";
			// 
			// ltFormulaCode
			// 
			this.ltFormulaCode.AllCaps = true;
			this.ltFormulaCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.ltFormulaCode.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltFormulaCode.Caption = "LandaTor Formula Code";
			this.ltFormulaCode.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "FormulaCode", true));
			this.ltFormulaCode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltFormulaCode.IsReadOnly = false;
			this.ltFormulaCode.Location = new System.Drawing.Point(3, 236);
			this.ltFormulaCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltFormulaCode.MaxLength = 32767;
			this.ltFormulaCode.MustBeNumeric = false;
			this.ltFormulaCode.Name = "ltFormulaCode";
			this.ltFormulaCode.Padding = new System.Windows.Forms.Padding(2);
			this.ltFormulaCode.PasswordCharacter = '\0';
			this.ltFormulaCode.ReadOnly = false;
			this.ltFormulaCode.Required = false;
			this.ltFormulaCode.Size = new System.Drawing.Size(340, 50);
			this.ltFormulaCode.TabIndex = 6;
			this.ltFormulaCode.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltFormulaCode.TextValue = "";
			// 
			// ltOwnerColorCode_2_Supplier
			// 
			this.ltOwnerColorCode_2_Supplier.AllCaps = true;
			this.ltOwnerColorCode_2_Supplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.ltOwnerColorCode_2_Supplier.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.ltOwnerColorCode_2_Supplier.Caption = "Supplier";
			this.ltOwnerColorCode_2_Supplier.DataBindings.Add(new System.Windows.Forms.Binding("TextValue", this.ModelBindingSource1, "OwnerColorCode_2", true));
			this.ltOwnerColorCode_2_Supplier.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ltOwnerColorCode_2_Supplier.IsReadOnly = false;
			this.ltOwnerColorCode_2_Supplier.Location = new System.Drawing.Point(349, 178);
			this.ltOwnerColorCode_2_Supplier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ltOwnerColorCode_2_Supplier.MaxLength = 32767;
			this.ltOwnerColorCode_2_Supplier.MustBeNumeric = false;
			this.ltOwnerColorCode_2_Supplier.Name = "ltOwnerColorCode_2_Supplier";
			this.ltOwnerColorCode_2_Supplier.Padding = new System.Windows.Forms.Padding(2);
			this.ltOwnerColorCode_2_Supplier.PasswordCharacter = '\0';
			this.ltOwnerColorCode_2_Supplier.ReadOnly = false;
			this.ltOwnerColorCode_2_Supplier.Required = false;
			this.ltOwnerColorCode_2_Supplier.Size = new System.Drawing.Size(340, 50);
			this.ltOwnerColorCode_2_Supplier.TabIndex = 8;
			this.ltOwnerColorCode_2_Supplier.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
			this.ltOwnerColorCode_2_Supplier.TextValue = "";
			// 
			// LandaTorSearchForm
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(849, 517);
			this.Name = "LandaTorSearchForm";
			this.Text = "Designs by Contoso";
			this.ButtonPanel.ResumeLayout(false);
			this.WorkPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModelBindingSource3)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

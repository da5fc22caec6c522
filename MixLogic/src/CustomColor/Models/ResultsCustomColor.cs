using System;
using System.Collections.Generic;
//
using Equin.ApplicationFramework; // We want to use System.Data.DataTable options like
//    DataView, BindingListView with WinForm Controls like the DataGridView
//
using MixLogic.CustomColor.Models;
//
namespace MixLogic.CustomColor.Models
{
	/// <summary>
	/// This is one row of a vehicle colour search result. It carries the vehicle, the OEM code and
	/// the year range, plus the formula and layer details shown for the chosen match.
	/// </summary>
	[Serializable()]
	public class ResultsCustomColor : MVC.Model
	{
		private Properties Property = new Properties();
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<ResultsCustomColor> Items;
			/// <summary>
			/// This field is not serialized; the getter rebuilds the view lazily after
			/// deserializing.
			/// </summary>
			[NonSerialized()] public BindingListView<ResultsCustomColor> BindingListItems;
			// From the "Refine COLORS Or OEM Color Codes" form.
			public int DatabaseId = 0;
			public string Make = String.Empty;
			/// <summary>
			/// This field is named Model like the MVC base namespace. Inside the nested class it is
			/// only a string field.
			/// </summary>
			public string Model = String.Empty;
			public string OEMCode = String.Empty;
			public string ColorDescription = String.Empty;
			/// <summary>
			/// Both years default to 0, meaning no year is set. Nothing here checks that StartYear
			/// is not after EndYear.
			/// </summary>
			public int StartYear = 0;
			public int EndYear = 0;
			// Not used so far, but is part of the detail view, we can add these as the form are available.
			public string Usage = String.Empty;
			public string ColorFamily = String.Empty;
			// Now that only the "AA" Table is used for the formula there are more details about "Layers"
			public string Layer = String.Empty;
			public string LayerDescription = String.Empty;
			public string SprayoutCardNumber = String.Empty;
			public string PaintSystemNumber = String.Empty;
			public string PaintSystemDescription = String.Empty;
			/// <summary>
			/// FormulaNumber, FormulaPrefix and FormulaSuffix are held apart. Nothing in this class
			/// joins them, so any combined display is built elsewhere.
			/// </summary>
			public string FormulaNumber = String.Empty;    // These three items make up the final Color Formula Number
			public string FormulaPrefix = String.Empty;
			public string FormulaSuffix = String.Empty;
			public string VehicleInfo = String.Empty;
			public string Customer = String.Empty;
			public string AlternateOEMCode = String.Empty;
			public string ApplicationLocation = String.Empty;
			/// <summary>
			/// This value defaults to 0 when no custom colour number is set.
			/// </summary>
			public int CustomColorNumber = 0;
			public string Notes = String.Empty;
			public string ImportNotes = String.Empty;
			/// <summary>
			/// A null value means the result carries no revision date.
			/// </summary>
			public DateTime? RevisionDate = null;
		}
		public int DatabaseId
		{
			get
			{
				return Property.DatabaseId;
			}
			set
			{
				Property.DatabaseId = value;
				// Every setter raises a notice named after its property. Renaming a property
				// without renaming the string breaks refresh of its bound column.
				OnPropertyChanged("DatabaseId");
			}
		}
		public string Make
		{
			get
			{
				return Property.Make;
			}
			set
			{
				Property.Make = value;
				OnPropertyChanged("Make");
			}
		}
		public string Model
		{
			get
			{
				return Property.Model;
			}
			set
			{
				Property.Model = value;
				OnPropertyChanged("Model");
			}
		}
		public string OEMCode
		{
			get
			{
				return Property.OEMCode;
			}
			set
			{
				Property.OEMCode = value;
				OnPropertyChanged("OEMCode");
			}
		} // 2020-05-06 This was upgrade to alllow 35 Chars.
		public string ColorDescription
		{
			get
			{
				return Property.ColorDescription;
			}
			set
			{
				Property.ColorDescription = value;
				OnPropertyChanged("ColorDescription");
			}
		}
		public int StartYear
		{
			get
			{
				return Property.StartYear;
			}
			set
			{
				Property.StartYear = value;
				// The year range is not validated when set, so a reversed range is stored as
				// given.
				OnPropertyChanged("StartYear");
			}
		}
		public int EndYear
		{
			get
			{
				return Property.EndYear;
			}
			set
			{
				Property.EndYear = value;
				OnPropertyChanged("EndYear");
			}
		}
		public string Usage
		{
			get
			{
				return Property.Usage;
			}
			set
			{
				Property.Usage = value;
				OnPropertyChanged("Usage");
			}
		}
		public string ColorFamily
		{
			get
			{
				return Property.ColorFamily;
			}
			set
			{
				Property.ColorFamily = value;
				OnPropertyChanged("ColorFamily");
			}
		}
		public string Layer
		{
			get
			{
				return Property.Layer;
			}
			set
			{
				Property.Layer = value;
				OnPropertyChanged("Layer");
			}
		}
		public string LayerDescription
		{
			get
			{
				return Property.LayerDescription;
			}
			set
			{
				Property.LayerDescription = value;
				OnPropertyChanged("LayerDescription");
			}
		}
		public string SprayoutCardNumber
		{
			get
			{
				return Property.SprayoutCardNumber;
			}
			set
			{
				Property.SprayoutCardNumber = value;
				OnPropertyChanged("SprayoutCardNumber");
			}
		}
		public string PaintSystemNumber
		{
			get
			{
				return Property.PaintSystemNumber;
			}
			set
			{
				Property.PaintSystemNumber = value;
				OnPropertyChanged("PaintSystemNumber");
			}
		}
		public string PaintSystemDescription
		{
			get
			{
				return Property.PaintSystemDescription;
			}
			set
			{
				Property.PaintSystemDescription = value;
				OnPropertyChanged("PaintSystemDescription");
			}
		}
		public string FormulaNumber
		{
			get
			{
				return Property.FormulaNumber;
			}
			set
			{
				// Changing one formula part raises a notice only for that part; no combined value
				// is signalled.
				Property.FormulaNumber = value;
				OnPropertyChanged("FormulaNumber");
			}
		}
		public string FormulaPrefix
		{
			get
			{
				return Property.FormulaPrefix;
			}
			set
			{
				Property.FormulaPrefix = value;
				OnPropertyChanged("FormulaPrefix");
			}
		}
		public string FormulaSuffix
		{
			get
			{
				return Property.FormulaSuffix;
			}
			set
			{
				Property.FormulaSuffix = value;
				OnPropertyChanged("FormulaSuffix");
			}
		}
		public string VehicleInfo
		{
			get
			{
				return Property.VehicleInfo;
			}
			set
			{
				Property.VehicleInfo = value;
				OnPropertyChanged("VehicleInfo");
			}
		}
		public string Customer
		{
			get
			{
				return Property.Customer;
			}
			set
			{
				Property.Customer = value;
				OnPropertyChanged("Customer");
			}
		}
		public string AlternateOEMCode
		{
			get
			{
				return Property.AlternateOEMCode;
			}
			set
			{
				Property.AlternateOEMCode = value;
				OnPropertyChanged("AlternateOEMCode");
			}
		} // 2020-05-06 This was upgraded to allow 35 Chars
		public string ApplicationLocation
		{
			get
			{
				return Property.ApplicationLocation;
			}
			set
			{
				Property.ApplicationLocation = value;
				OnPropertyChanged("ApplicationLocation");
			}
		}
		public int CustomColorNumber
		{
			get
			{
				return Property.CustomColorNumber;
			}
			set
			{
				Property.CustomColorNumber = value;
				// An int property bound to a grid shows 0 rather than blank when unset.
				OnPropertyChanged("CustomColorNumber");
			}
		}
		public string Notes
		{
			get
			{
				return Property.Notes;
			}
			set
			{
				Property.Notes = value;
				OnPropertyChanged("Notes");
			}
		}
		public string ImportNotes
		{ // General Search Data or "Side Notes" to help with Formula Display
			get
			{
				return Property.ImportNotes;
			}
			set
			{
				Property.ImportNotes = value;
				OnPropertyChanged("ImportNotes");
			}
		}
		public DateTime? RevisionDate
		{
			get
			{
				return Property.RevisionDate;
			}
			set
			{
				Property.RevisionDate = value;
				OnPropertyChanged("RevisionDate");
			}
		}

		public List<ResultsCustomColor> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<ResultsCustomColor>();
				return Property.Items;
			}
		}
		public BindingListView<ResultsCustomColor> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view is built once over Items at first access and then reused for sorting and
				// filtering in the grid.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<ResultsCustomColor>(Items);
				return Property.BindingListItems;
			}
		}
	}// ResultsCustomColor
}

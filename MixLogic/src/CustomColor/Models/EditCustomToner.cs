using System;
using System.Collections.Generic;
//
using Equin.ApplicationFramework; // We want to use System.Data.DataTable options like
//    DataView, BindingListView with WinForm Controls like the DataGridView
//
namespace MixLogic.CustomColor.Models
{
	/// <summary>
	/// This is a toner record with its density, its weight-percent breakdown and its VOC rates,
	/// each exposed with a change notice for grid binding.
	/// </summary>
	[Serializable()]
	public class EditCustomToner : MVC.Model
	{
		private Properties Property = new Properties();
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<EditCustomToner> Items;
			/// <summary>
			/// This field is not serialized, so after deserializing the view is null until the
			/// getter rebuilds it.
			/// </summary>
			[NonSerialized()] public BindingListView<EditCustomToner> BindingListItems;
			public int DatabaseId = 0;
			/// <summary>
			/// Strings start as empty rather than null, so bound text cells and string comparisons
			/// see "" on a new record.
			/// </summary>
			public string ProductNumber = "";
			public string ProductDescription = "";
			/// <summary>
			/// All numeric values default to 0m. No range is enforced here, so percentages are not
			/// checked to stay within 0 to 100 or to sum to 100.
			/// </summary>
			public decimal Density = 0m;
			public decimal WeightPercentWater = 0m;
			public decimal WeightPercentSolidMaterial = 0m;
			public decimal WeightPercentSolvent = 0m;
			public decimal WeightPercentAcetone = 0m;
			public decimal WeightPercentPctbf = 0m;
			public decimal WeightPercentTba = 0m;
			public decimal WeightPercentMa = 0m;
			/// <summary>
			/// The regular and exempt VOC rates are stored independently. Neither is derived from
			/// the weight percentages in this class.
			/// </summary>
			public decimal VOCGramsPerLiterRate = 0m;
			public decimal VOCGramsPerLiterRateExempt = 0m;
		}
		public int DatabaseId
		{ // Keep ID to verify database entry unknown until loading database.
			get
			{
				return Property.DatabaseId;
			}
			set
			{
				Property.DatabaseId = value;
				OnPropertyChanged("DatabaseId");
			}
		}
		public string ProductNumber
		{
			get
			{
				return Property.ProductNumber;
			}
			set
			{
				Property.ProductNumber = value;
				// The notice name must stay equal to the property name for binding to refresh the
				// column.
				OnPropertyChanged("ProductNumber");
			}
		}
		public string ProductDescription
		{ // We need a display that is both a column and key
			get
			{
				return Property.ProductDescription;
			}
			set
			{
				Property.ProductDescription = value;
				OnPropertyChanged("ProductDescription");
			}
		}
		public decimal Density
		{
			get
			{
				return Property.Density;
			}
			set
			{
				Property.Density = value;
				OnPropertyChanged("Density");
			}
		}
		public decimal WeightPercentWater
		{
			get
			{
				return Property.WeightPercentWater;
			}
			set
			{
				Property.WeightPercentWater = value;
				OnPropertyChanged("WeightPercentWater");
			}
		}
		public decimal WeightPercentSolidMaterial
		{
			get
			{
				return Property.WeightPercentSolidMaterial;
			}
			set
			{
				Property.WeightPercentSolidMaterial = value;
				OnPropertyChanged("WeightPercentSolidMaterial");
			}
		}
		public decimal WeightPercentSolvent
		{
			get
			{
				return Property.WeightPercentSolvent;
			}
			set
			{
				Property.WeightPercentSolvent = value;
				OnPropertyChanged("WeightPercentSolvent");
			}
		}
		public decimal WeightPercentAcetone
		{
			get
			{
				return Property.WeightPercentAcetone;
			}
			set
			{
				Property.WeightPercentAcetone = value;
				OnPropertyChanged("WeightPercentAcetone");
			}
		}
		public decimal WeightPercentPctbf
		{
			get
			{
				return Property.WeightPercentPctbf;
			}
			set
			{
				Property.WeightPercentPctbf = value;
				OnPropertyChanged("WeightPercentPctbf");
			}
		}
		public decimal WeightPercentTba
		{
			get
			{
				return Property.WeightPercentTba;
			}
			set
			{
				Property.WeightPercentTba = value;
				OnPropertyChanged("WeightPercentTba");
			}
		}
		public decimal WeightPercentMa
		{
			get
			{
				return Property.WeightPercentMa;
			}
			set
			{
				Property.WeightPercentMa = value;
				OnPropertyChanged("WeightPercentMa");
			}
		}
		public decimal VOCGramsPerLiterRate
		{
			get
			{
				return Property.VOCGramsPerLiterRate;
			}
			set
			{
				Property.VOCGramsPerLiterRate = value;
				OnPropertyChanged("VOCGramsPerLiterRate");
			}
		}
		public decimal VOCGramsPerLiterRateExempt
		{
			get
			{
				return Property.VOCGramsPerLiterRateExempt;
			}
			set
			{
				Property.VOCGramsPerLiterRateExempt = value;
				OnPropertyChanged("VOCGramsPerLiterRateExempt");
			}
		}
		public List<EditCustomToner> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<EditCustomToner>();
				return Property.Items;
			}
		}
		public BindingListView<EditCustomToner> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view is cached after first creation and wraps the list instance held at that
				// time.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<EditCustomToner>(Items);
				return Property.BindingListItems;
			}
		}
	}// EditCustomToner
}

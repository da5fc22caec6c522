using System;
using System.Collections.Generic;
//
using Equin.ApplicationFramework; // We want to use System.Data.DataTable options like
//    DataView, BindingListView with WinForm Controls like the DataGridView
//
namespace MixLogic.CustomColor.Models
{
	/// <summary>
	/// This is a toner entry offered for selection. It carries the product number, its description,
	/// a combined display text and a gram weight.
	/// </summary>
	[Serializable()]
	public class EditCustomColor_Toners : MVC.Model
	{
		private Properties Property = new Properties();
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<EditCustomColor_Toners> Items;
			/// <summary>
			/// This field is not serialized, so after deserializing the view is rebuilt on first
			/// access.
			/// </summary>
			[NonSerialized()] public BindingListView<EditCustomColor_Toners> BindingListItems;
			public int DatabaseId = 0;
			public string ProductNumber = String.Empty;
			public string ProductDescription = String.Empty;
			/// <summary>
			/// CombinedDescription is stored on its own. It is not built from ProductNumber and
			/// ProductDescription here, so changing either of those leaves it unchanged.
			/// </summary>
			public string CombinedDescription = String.Empty;
			/// <summary>
			/// The gram weight defaults to 0m and is not range-checked.
			/// </summary>
			public decimal GramWeight = 0m;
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
				OnPropertyChanged("ProductNumber");
			}
		}
		public string ProductDescription
		{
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
		public string CombinedDescription
		{
			get
			{
				return Property.CombinedDescription;
			}
			set
			{
				Property.CombinedDescription = value;
				// The change notice uses the exact property name, which grid bindings depend on.
				OnPropertyChanged("CombinedDescription");
			}
		}
		public decimal GramWeight
		{
			get
			{
				return Property.GramWeight;
			}
			set
			{
				Property.GramWeight = value;
				OnPropertyChanged("GramWeight");
			}
		}
		public List<EditCustomColor_Toners> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<EditCustomColor_Toners>();
				return Property.Items;
			}
		}
		public BindingListView<EditCustomColor_Toners> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view is cached after first creation over the current Items.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<EditCustomColor_Toners>(Items);
				return Property.BindingListItems;
			}
		}
	}// EditCustomColor_Toners
}

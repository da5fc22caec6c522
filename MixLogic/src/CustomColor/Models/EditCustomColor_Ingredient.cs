using System;
using System.Collections.Generic;
//
using Equin.ApplicationFramework; // We want to use System.Data.DataTable options like
//    DataView, BindingListView with WinForm Controls like the DataGridView
//
namespace MixLogic.CustomColor.Models
{
	/// <summary>
	/// This is one ingredient line of a formula: a product, its gram weight, its position and a
	/// pending-delete flag.
	/// </summary>
	[Serializable()]
	public class EditCustomColor_Ingredient : MVC.Model
	{
		private Properties Property = new Properties();
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<EditCustomColor_Ingredient> Items;
			/// <summary>
			/// This field is not serialized, so the cached view is lost on a round trip and
			/// recreated on demand.
			/// </summary>
			[NonSerialized()] public BindingListView<EditCustomColor_Ingredient> BindingListItems;
			public int DatabaseId = 0;
			public int Sequence = 0;
			/// <summary>
			/// Setting this flag only marks the row and raises a notice. The row stays in any list
			/// that holds it until some other code removes it.
			/// </summary>
			public bool Deleted = false;
			public string ProductNumber = String.Empty;
			public string ProductDescription = String.Empty;
			/// <summary>
			/// The gram value is stored as given. A negative or zero amount is not rejected here.
			/// </summary>
			public decimal Grams = 0m;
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
		public int Sequence
		{ // This value needs to be calculated after comments are gathered.
			get
			{
				return Property.Sequence;
			}
			set
			{
				Property.Sequence = value;
				// The position is never computed inside this class; any ordering by it happens
				// elsewhere.
				OnPropertyChanged("Sequence");
			}
		}
		public bool Deleted
		{ // should be skipped until save.  We need to reAlly delete some formula entries.
			get
			{
				return Property.Deleted;
			}
			set
			{
				Property.Deleted = value;
				OnPropertyChanged("Deleted");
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
		public decimal Grams
		{
			get
			{
				return Property.Grams;
			}
			set
			{
				Property.Grams = value;
				OnPropertyChanged("Grams");
			}
		}
		public List<EditCustomColor_Ingredient> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<EditCustomColor_Ingredient>();
				return Property.Items;
			}
		}
		public BindingListView<EditCustomColor_Ingredient> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view wraps the Items list on first access and is then reused.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<EditCustomColor_Ingredient>(Items);
				return Property.BindingListItems;
			}
		}
	}// EditCustomColor_Ingredient
}

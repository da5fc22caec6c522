/*
 * Holds up to twenty gram weights for one formula row, together with a database id. Every value
 * lives in a nested serializable Properties object, and the public properties read and write that
 * object and pass each change to OnPropertyChanged by name. SetWeight and GetWeight reach the
 * twenty weights by a zero-based index. Items and BindingListItems each create their list or view
 * on first access, and the view wraps that same list.
 */
using System;
using System.Collections.Generic;
//
using Equin.ApplicationFramework; // We want to use System.Data.DataTable options like
//    DataView, BindingListView with WinForm Controls like the DataGridView
//
namespace MixLogic.CustomColor.Models
{
	/// <summary>
	/// Serializing this class also serializes the single Properties object held in the Property
	/// field, because every value is kept there.
	/// </summary>
	[Serializable()]
	public class EditCustomColor_Formula : MVC.Model
	{
		/// <summary>
		/// Created once per instance and never replaced, so all property access on this instance
		/// goes through this one object.
		/// </summary>
		private Properties Property = new Properties();
		/// <summary>
		/// Groups every value of the model, so setters only need to change a field here and then
		/// report the change.
		/// </summary>
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<EditCustomColor_Formula> Items;
			/// <summary>
			/// Left out of serialization, so after deserializing, this field is null and the
			/// BindingListItems getter builds a new view over the restored Items list.
			/// </summary>
			[NonSerialized()] public BindingListView<EditCustomColor_Formula> BindingListItems;
			public int DatabaseId = 0;
			/// <summary>
			/// All twenty weights start at zero, and GetWeight also returns zero for an index
			/// outside 0 to 19, so an unset slot and an unknown index read the same.
			/// </summary>
			public decimal Grams_1 = 0m;
			public decimal Grams_2 = 0m;
			public decimal Grams_3 = 0m;
			public decimal Grams_4 = 0m;
			public decimal Grams_5 = 0m;
			public decimal Grams_6 = 0m;
			public decimal Grams_7 = 0m;
			public decimal Grams_8 = 0m;
			public decimal Grams_9 = 0m;
			public decimal Grams_10 = 0m;
			public decimal Grams_11 = 0m;
			public decimal Grams_12 = 0m;
			public decimal Grams_13 = 0m;
			public decimal Grams_14 = 0m;
			public decimal Grams_15 = 0m;
			public decimal Grams_16 = 0m;
			public decimal Grams_17 = 0m;
			public decimal Grams_18 = 0m;
			public decimal Grams_19 = 0m;
			public decimal Grams_20 = 0m;
		
		}
		/// <summary>
		/// Zero until a value is assigned, for example after the record is loaded from the
		/// database.
		/// </summary>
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
		/// <summary>
		/// Every GramsN property follows this pattern: the setter stores the value and then calls
		/// OnPropertyChanged with the property's own name, so that name must match the property if
		/// it is edited.
		/// </summary>
		public decimal Grams_1
		{
			get
			{
				return Property.Grams_1;
			}
			set
			{
				Property.Grams_1 = value;
				OnPropertyChanged("Grams_1");
			}
		}
		public decimal Grams_2
		{
			get
			{
				return Property.Grams_2;
			}
			set
			{
				Property.Grams_2 = value;
				OnPropertyChanged("Grams_2");
			}
		}
		public decimal Grams_3
		{
			get
			{
				return Property.Grams_3;
			}
			set
			{
				Property.Grams_3 = value;
				OnPropertyChanged("Grams_3");
			}
		}
		public decimal Grams_4
		{
			get
			{
				return Property.Grams_4;
			}
			set
			{
				Property.Grams_4 = value;
				OnPropertyChanged("Grams_4");
			}
		}
		public decimal Grams_5
		{
			get
			{
				return Property.Grams_5;
			}
			set
			{
				Property.Grams_5 = value;
				OnPropertyChanged("Grams_5");
			}
		}
		public decimal Grams_6
		{
			get
			{
				return Property.Grams_6;
			}
			set
			{
				Property.Grams_6 = value;
				OnPropertyChanged("Grams_6");
			}
		}
		public decimal Grams_7
		{
			get
			{
				return Property.Grams_7;
			}
			set
			{
				Property.Grams_7 = value;
				OnPropertyChanged("Grams_7");
			}
		}
		public decimal Grams_8
		{
			get
			{
				return Property.Grams_8;
			}
			set
			{
				Property.Grams_8 = value;
				OnPropertyChanged("Grams_8");
			}
		}
		public decimal Grams_9
		{
			get
			{
				return Property.Grams_9;
			}
			set
			{
				Property.Grams_9 = value;
				OnPropertyChanged("Grams_9");
			}
		}
		public decimal Grams_10
		{
			get
			{
				return Property.Grams_10;
			}
			set
			{
				Property.Grams_10 = value;
				OnPropertyChanged("Grams_10");
			}
		}
		public decimal Grams_11
		{
			get
			{
				return Property.Grams_11;
			}
			set
			{
				Property.Grams_11 = value;
				OnPropertyChanged("Grams_11");
			}
		}
		public decimal Grams_12
		{
			get
			{
				return Property.Grams_12;
			}
			set
			{
				Property.Grams_12 = value;
				OnPropertyChanged("Grams_12");
			}
		}
		public decimal Grams_13
		{
			get
			{
				return Property.Grams_13;
			}
			set
			{
				Property.Grams_13 = value;
				OnPropertyChanged("Grams_13");
			}
		}
		public decimal Grams_14
		{
			get
			{
				return Property.Grams_14;
			}
			set
			{
				Property.Grams_14 = value;
				OnPropertyChanged("Grams_14");
			}
		}
		public decimal Grams_15
		{
			get
			{
				return Property.Grams_15;
			}
			set
			{
				Property.Grams_15 = value;
				OnPropertyChanged("Grams_15");
			}
		}
		public decimal Grams_16
		{
			get
			{
				return Property.Grams_16;
			}
			set
			{
				Property.Grams_16 = value;
				OnPropertyChanged("Grams_16");
			}
		}
		public decimal Grams_17
		{
			get
			{
				return Property.Grams_17;
			}
			set
			{
				Property.Grams_17 = value;
				OnPropertyChanged("Grams_17");
			}
		}
		public decimal Grams_18
		{
			get
			{
				return Property.Grams_18;
			}
			set
			{
				Property.Grams_18 = value;
				OnPropertyChanged("Grams_18");
			}
		}
		public decimal Grams_19
		{
			get
			{
				return Property.Grams_19;
			}
			set
			{
				Property.Grams_19 = value;
				OnPropertyChanged("Grams_19");
			}
		}
		public decimal Grams_20
		{
			get
			{
				return Property.Grams_20;
			}
			set
			{
				Property.Grams_20 = value;
				OnPropertyChanged("Grams_20");
			}
		}
		/// <summary>
		/// Created on first read and then kept, so callers can add rows directly to the returned
		/// list, and a null is never returned.
		/// </summary>
		public List<EditCustomColor_Formula> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<EditCustomColor_Formula>();
				return Property.Items;
			}
		}
		public BindingListView<EditCustomColor_Formula> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view is built only once, over the list the Items getter returns.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<EditCustomColor_Formula>(Items);
				return Property.BindingListItems;
			}
		}
		/// <summary>
		/// Maps the zero-based idx to the one-based GramsN property, so SetWeight(4, 12.5m) sets
		/// Grams_5 to 12.5. Because it goes through the public setter, each call also raises the
		/// change for that property.
		/// </summary>
		public void SetWeight(int idx, decimal value)
		{ // Set the specific weight
			switch (idx)
			{ // We could add a list of layers, and just iterate through all.
				// Case n writes Grams_(n+1). Adding a weight slot needs a new field, a new
				// property and a new case here and in GetWeight.
				case 0:
					Grams_1 = value;
					break;
				case 1:
					Grams_2 = value;
					break;
				case 2:
					Grams_3 = value;
					break;
				case 3:
					Grams_4 = value;
					break;
				case 4:
					Grams_5 = value;
					break;
				case 5:
					Grams_6 = value;
					break;
				case 6:
					Grams_7 = value;
					break;
				case 7:
					Grams_8 = value;
					break;
				case 8:
					Grams_9 = value;
					break;
				case 9:
					Grams_10 = value;
					break;
				case 10:
					Grams_11 = value;
					break;
				case 11:
					Grams_12 = value;
					break;
				case 12:
					Grams_13 = value;
					break;
				case 13:
					Grams_14 = value;
					break;
				case 14:
					Grams_15 = value;
					break;
				case 15:
					Grams_16 = value;
					break;
				case 16:
					Grams_17 = value;
					break;
				case 17:
					Grams_18 = value;
					break;
				case 18:
					Grams_19 = value;
					break;
				case 19:
					Grams_20 = value;
					break;
				// An index below 0 or above 19 matches no case, so the call returns without
				// changing anything or raising a change.
				default:
					break;
			}
		}// SetWeight
		/// <summary>
		/// Reverses SetWeight's mapping: GetWeight(0) reads Grams_1 and GetWeight(19) reads
		/// Grams_20, so a loop from 0 to 19 visits all twenty weights in order.
		/// </summary>
		public decimal GetWeight(int idx)
		{ // This gets a specific ingredient number Min(0) to Max(19)
			switch (idx)
			{
				case 0:
					return Grams_1;
				case 1:
					return Grams_2;
				case 2:
					return Grams_3;
				case 3:
					return Grams_4;
				case 4:
					return Grams_5;
				case 5:
					return Grams_6;
				case 6:
					return Grams_7;
				case 7:
					return Grams_8;
				case 8:
					return Grams_9;
				case 9:
					return Grams_10;
				case 10:
					return Grams_11;
				case 11:
					return Grams_12;
				case 12:
					return Grams_13;
				case 13:
					return Grams_14;
				case 14:
					return Grams_15;
				case 15:
					return Grams_16;
				case 16:
					return Grams_17;
				case 17:
					return Grams_18;
				case 18:
					return Grams_19;
				case 19:
					return Grams_20;
				// An index outside 0 to 19 gives 0m rather than an exception, so the caller cannot
				// tell it apart from a stored zero weight.
				default:
					return 0m;
			}

		}// GetWeight
	}// EditCustomColor_Formula
}

using System;
using System.Collections.Generic;
//
using Equin.ApplicationFramework; // We want to use System.Data.DataTable options like
//    DataView, BindingListView with WinForm Controls like the DataGridView
//
namespace MixLogic.CustomColor.Models
{
	/// <summary>
	/// This is a paint system entry used as a number and description pair, for example to fill a
	/// selection grid.
	/// </summary>
	[Serializable()]
	public class EditCustomColor_PaintSystems : MVC.Model
	{
		private Properties Property = new Properties();
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<EditCustomColor_PaintSystems> Items;
			/// <summary>
			/// This field is excluded from serialization and recreated lazily by the getter.
			/// </summary>
			[NonSerialized()] public BindingListView<EditCustomColor_PaintSystems> BindingListItems;
			public int DatabaseId = 0;
			/// <summary>
			/// Both strings default to empty, so an unfilled entry shows blank cells rather than
			/// null.
			/// </summary>
			public string PaintSystemNumber = String.Empty;
			public string PaintSystemDescription = String.Empty;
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
		public string PaintSystemNumber
		{
			get
			{
				return Property.PaintSystemNumber;
			}
			set
			{
				Property.PaintSystemNumber = value;
				// The notice string must equal the property name, or a bound column will not
				// update.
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
		public List<EditCustomColor_PaintSystems> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<EditCustomColor_PaintSystems>();
				return Property.Items;
			}
		}
		public BindingListView<EditCustomColor_PaintSystems> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view is created once and bound to the list instance present at that time.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<EditCustomColor_PaintSystems>(Items);
				return Property.BindingListItems;
			}
		}
	}// EditCustomColor_PaintSystems
}

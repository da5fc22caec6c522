using System;
using System.Collections.Generic;
//
using Equin.ApplicationFramework; // We want to use System.Data.DataTable options like
//    DataView, BindingListView with WinForm Controls like the DataGridView
//
namespace MixLogic.CustomColor.Models
{
	/// <summary>
	/// The model keeps all its state in one nested Properties object, so the serializer walks a
	/// single graph. The item list lives beside the fields of the model itself.
	/// </summary>
	[Serializable()]
	public class EditCustomColor_Comment : MVC.Model
	{
		private Properties Property = new Properties();
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<EditCustomColor_Comment> Items;
			/// <summary>
			/// This field is left out of serialization, so it is null after deserializing. The
			/// BindingListItems getter rebuilds it on first use.
			/// </summary>
			[NonSerialized()] public BindingListView<EditCustomColor_Comment> BindingListItems;
			public int DatabaseId = 0;
			public string Comment = String.Empty;
			public int Sequence = 0;
			public bool Delete = false;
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
				// The string must match the property name exactly, or bound grid columns will not
				// refresh. The notice is raised even when the new value equals the old one.
				OnPropertyChanged("DatabaseId");
			}
		}
		public string Comment
		{
			get
			{
				return Property.Comment;
			}
			set
			{
				Property.Comment = value;
				OnPropertyChanged("Comment");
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
				OnPropertyChanged("Sequence");
			}
		}
		public bool Delete
		{
			get
			{
				return Property.Delete;
			}
			set
			{
				Property.Delete = value;
				OnPropertyChanged("Delete");
			}
		}
		public List<EditCustomColor_Comment> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<EditCustomColor_Comment>();
				return Property.Items;
			}
		}
		public BindingListView<EditCustomColor_Comment> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view is created once and cached. Later additions to the same list show
				// through it, but a different list never replaces it.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<EditCustomColor_Comment>(Items);
				return Property.BindingListItems;
			}
		}
	}// EditCustomColor_Comment
}

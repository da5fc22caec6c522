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
	/// This is a custom colour formula header. It holds the paint system, layer and formula number
	/// parts, plus its child lists of ingredients, comments and applications.
	/// </summary>
	[Serializable()]
	public class EditCustomColor : MVC.Model
	{
		private Properties Property = new Properties();
		[Serializable()]
		private class Properties
		{ // We use this so we can easily serialize the "Model"
			// Vector based objects for the DataGridView cannot be serialized.
			// Silly, since only a few Collection Types are stored here
			// However, the template we are based on was created for larger Collection Types
			public List<EditCustomColor> Items;
			/// <summary>
			/// This field is not serialized and is rebuilt lazily by BindingListItems.
			/// </summary>
			[NonSerialized()] public BindingListView<EditCustomColor> BindingListItems;
			public int DatabaseId = 0;
			public string PaintSystemNumber = String.Empty;
			public string PaintSystemDescription = String.Empty;
			public string Layer = String.Empty;
			public string LayerDescription = String.Empty;
			public string Notes = String.Empty;
			public string SprayoutCardNumber = String.Empty;
			public string FormulaNumber = String.Empty;
			public string FormulaPrefix = String.Empty;
			public string FormulaSuffix = String.Empty;
			/// <summary>
			/// The child lists start non-empty as objects but hold no items. The public setters can
			/// still replace them with null, since they carry no guard.
			/// </summary>
			public List<EditCustomColor_Ingredient> Ingredients = new List<EditCustomColor_Ingredient>();
			public List<EditCustomColor_Comment> Comments = new List<EditCustomColor_Comment>();
			public List<EditCustomColor_Application> Applications = new List<EditCustomColor_Application>();
			/// <summary>
			/// A null value means no revision date has been set.
			/// </summary>
			public DateTime? RevisionDate = null;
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
		public string FormulaNumber
		{
			get
			{
				return Property.FormulaNumber;
			}
			set
			{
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
		/// <summary>
		/// A notice is raised only when the whole list is replaced. Adding or removing ingredients
		/// inside the list raises none, so any grid bound to it has to be refreshed by the caller.
		/// </summary>
		public List<EditCustomColor_Ingredient> Ingredients
		{
			get
			{
				return Property.Ingredients;
			}
			set
			{
				Property.Ingredients = value;
				OnPropertyChanged("Ingredients");
			}
		}
		public List<EditCustomColor_Comment> Comments
		{
			get
			{
				return Property.Comments;
			}
			set
			{
				// Replacing the list here does not touch the Sequence values held by the comments
				// inside it.
				Property.Comments = value;
				OnPropertyChanged("Comments");
			}
		}
		public List<EditCustomColor_Application> Applications
		{ // A panel may be applicable to multiple items.
			// The Client Version does not support this yet, but it may be in the future.
			// The current version of the software, does not support different Color Formula
			// or Paint System Numbers for different panels.
			// That information for selecting a Color Formula is the Make, Model, and Year.
			// Current Front End does not allow searching on those items beyond the Make and Model.
			// Application location, panel style, and finish are the three options not supported by the Paint Datasource.
			get
			{
				return Property.Applications;
			}
			set
			{
				// As with the other child lists, editing the contents of the list raises no
				// notice; only assigning a new list does.
				Property.Applications = value;
				OnPropertyChanged("Applications");
			}
		} // We do not need a revision number always locked to one year for Custom Formulas.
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
		public List<EditCustomColor> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<EditCustomColor>();
				return Property.Items;
			}
		}
		public BindingListView<EditCustomColor> BindingListItems
		{ // Use this for access to DataGridView, since it is supposed to be better (we do not like it)
			get
			{
				// The view is created once over the list present at that time and is reused
				// afterwards.
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<EditCustomColor>(Items);
				return Property.BindingListItems;
			}
		}
	}// EditCustomColor
}

/*
 * Describes a scale configured for a workstation: its option id, interface class, description,
 * model, category, communications text, maximum weight and a parameter string. Each property
 * stores its value in a private serializable Properties object and calls OnPropertyChanged with
 * the property name after assignment. Items lazily holds a list of Scale records, and
 * BindingListItems wraps that list for binding. Only the list is serialized, so the view is
 * rebuilt over the restored list when next read.
 */
using System;
using System.Collections.Generic;
using MVC;

using Equin.ApplicationFramework;

namespace MixLogic.Settings.Models
{
    [Serializable]
    public class Scale : Model
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        /// <summary>
        /// Held as a string, separate from the integer DatabaseId.
        /// </summary>
        public string ScaleOptionId
        {
            get { return Property.ScaleOptionId; }
            set { Property.ScaleOptionId = value; OnPropertyChanged("ScaleOptionId"); }
        }

        public bool Selected
        {
            get { return Property.Selected; }
            set { Property.Selected = value; OnPropertyChanged("Selected"); }
        }

        public string WorkStation
        {
            get { return Property.WorkStation; }
            set { Property.WorkStation = value; OnPropertyChanged("WorkStation"); }
        }

        public string InterfaceClass
        {
            get { return Property.InterfaceClass; }
            set { Property.InterfaceClass = value; OnPropertyChanged("InterfaceClass"); }
        }

        public string Description
        {
            get { return Property.Description; }
            set { Property.Description = value; OnPropertyChanged("Description"); }
        }

        public string Model
        {
            get { return Property.Model; }
            set { Property.Model = value; OnPropertyChanged("Model"); }
        }

        public string Category
        {
            get { return Property.Category; }
            set { Property.Category = value; OnPropertyChanged("Category"); }
        }

        public string Communications
        {
            get { return Property.Communications; }
            set { Property.Communications = value; OnPropertyChanged("Communications"); }
        }

        /// <summary>
        /// Held as a decimal starting at 0.0; no limit or sign check is applied when it is set.
        /// </summary>
        public decimal MaximumWeight
        {
            get { return Property.MaximumWeight; }
            set { Property.MaximumWeight = value; OnPropertyChanged("MaximumWeight"); }
        }

        /// <summary>
        /// Stored and returned unparsed; nothing in this class checks its content.
        /// </summary>
        public string Params
        {
            get { return Property.Params; }
            set { Property.Params = value; OnPropertyChanged("Params"); }
        }





        /// <summary>
        /// Creates and stores an empty list the first time it is read, then returns that same
        /// instance, so additions through it reach both the binding view and the serialized state.
        /// </summary>
        public List<Scale> Items
		{
			get { 
				if (Property.Items == null) Property.Items = new List<Scale>();	
				return Property.Items; 
			}
		}

        public BindingListView<Scale> BindingListItems
        {
            get
            {
                // Built over the list returned by the Items getter, which creates it when needed.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Scale>(Items);
                return Property.BindingListItems;
            }
        }



        #region Private Variables

        /// <summary>
        /// Initialized per instance, so getters such as Description return the string.Empty
        /// defaults below instead of null before anything is set.
        /// </summary>
        private Properties Property = new Properties();

        [Serializable] private class Properties
        {
			public List<Scale> Items;
			/// <summary>
			/// Marked NonSerialized, so the view is left out when a Scale is serialized, as in
			/// Measure, PrimersClears, Defaults and PaintSystems.
			/// </summary>
			[NonSerialized] public BindingListView<Scale> BindingListItems;

            public int DatabaseId = 0;
            public string ScaleOptionId = string.Empty;
            public bool Selected = false;
            public string WorkStation = string.Empty;
            public string InterfaceClass = string.Empty;
            public string Description = string.Empty;
            public string Model = string.Empty;
            public string Category = string.Empty;
            public string Communications = string.Empty;
            public decimal MaximumWeight = 0.0M;
            public string Params = string.Empty;
        }

        #endregion


    }
}

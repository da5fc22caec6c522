/*
 * Represents one selectable measure with an identifier and a description. Each value is stored in
 * a private serializable Properties object, and OnPropertyChanged is called with the property name
 * after each set. Items lazily holds a list of Measure records, and BindingListItems wraps that
 * list for binding; the view is skipped when serializing and rebuilt on the next read.
 */
using System;
using System.Collections.Generic;
using MVC;

using Equin.ApplicationFramework;

namespace MixLogic.Settings.Models
{
    [Serializable]
    public class Measure : Model
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        public bool Selected
        {
            get { return Property.Selected; }
            set { Property.Selected = value; OnPropertyChanged("Selected"); }
        }

        /// <summary>
        /// Backed by the EnglishValue field rather than a field of the same name, while the change
        /// notification still uses the name MeasureId.
        /// </summary>
        public string MeasureId
        {
            get { return Property.EnglishValue; }
            set { Property.EnglishValue = value; OnPropertyChanged("MeasureId"); }
        }

        public string MeasureDescription
        {
            get { return Property.MeasureDescription; }
            set { Property.MeasureDescription = value; OnPropertyChanged("MeasureDescription"); }
        }

        /// <summary>
        /// Never returns null: an empty list is stored and returned on first read.
        /// </summary>
        public List<Measure> Items
		{
			get { 
				if (Property.Items == null) Property.Items = new List<Measure>();	
				return Property.Items; 
			}
		}

        public BindingListView<Measure> BindingListItems
        {
            get
            {
                // Built over the Items getter, so the list exists before the view is created.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Measure>(Items);
                return Property.BindingListItems;
            }
        }



        #region Private Variables

        private Properties Property = new Properties();

        [Serializable] private class Properties
        {
			public List<Measure> Items;
			[NonSerialized]
            public BindingListView<Measure> BindingListItems;

            public int DatabaseId = 0;
            public bool Selected = false;
            public string EnglishValue = string.Empty;
            public string MeasureDescription = string.Empty;
        }

        #endregion


    }
}

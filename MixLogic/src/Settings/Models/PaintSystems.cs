/*
 * Represents a paint system with a number, a description and a Selected flag. Each property is
 * backed by a private serializable Properties object and followed by OnPropertyChanged with its
 * name. Items lazily holds a list of PaintSystems records, and BindingListItems wraps that same
 * list for binding. The view field is not serialized, so after deserialization it is rebuilt over
 * the restored list on first read.
 */
using System;
using System.Collections.Generic;
using MVC;

using Equin.ApplicationFramework;

namespace MixLogic.Settings.Models
{
    [Serializable]
    public class PaintSystems : Model
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        /// <summary>
        /// Starts false from the Properties field default, and setting it notifies with the name
        /// Selected even if the value is unchanged.
        /// </summary>
        public bool Selected
        {
            get { return Property.Selected; }
            set { Property.Selected = value; OnPropertyChanged("Selected"); }
        }

        public string PaintSystemNumber
        {
            get { return Property.PaintSystemNumber; }
            set { Property.PaintSystemNumber = value; OnPropertyChanged("PaintSystemNumber"); }
        }

        public string PaintSystemDescription
        {
            get { return Property.PaintSystemDescription; }
            set { Property.PaintSystemDescription = value; OnPropertyChanged("PaintSystemDescription"); }
        }

        /// <summary>
        /// Returns the same stored list each time, creating an empty one once if none exists.
        /// </summary>
        public List<PaintSystems> Items
		{
			get { 
				if (Property.Items == null) Property.Items = new List<PaintSystems>();	
				return Property.Items; 
			}
		}

        public BindingListView<PaintSystems> BindingListItems
        {
            get
            {
                // Wraps the list returned by Items, which creates it first if it has not been read yet.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<PaintSystems>(Items);
                return Property.BindingListItems;
            }
        }


        #region Private Variables

        private Properties Property = new Properties();

        [Serializable] private class Properties
        {
			public List<PaintSystems> Items;
			[NonSerialized]
            public BindingListView<PaintSystems> BindingListItems;

            public int DatabaseId = 0;
            public bool Selected = false;
            public string PaintSystemNumber = string.Empty;
            public string PaintSystemDescription = string.Empty;
        }

        #endregion


    }
}

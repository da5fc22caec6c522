/*
 * Represents a product by number and description with a Selected flag. Every property reads and
 * writes a field of a private serializable Properties object and calls OnPropertyChanged with its
 * name after a set. Items lazily holds other PrimersClears records, and BindingListItems is a
 * binding view over that same list, left out of serialization and recreated on first read.
 */
using System;
using System.Collections.Generic;
using MVC;

using Equin.ApplicationFramework;

namespace MixLogic.Settings.Models
{
    [Serializable]
    public class PrimersClears : Model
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
        /// Strings start as empty rather than null, so a new instance can be displayed or compared
        /// without null checks.
        /// </summary>
        public string ProductNumber
        {
            get { return Property.ProductNumber; }
            set { Property.ProductNumber = value; OnPropertyChanged("ProductNumber"); }
        }

        public string ProductDescription
        {
            get { return Property.ProductDescription; }
            set { Property.ProductDescription = value; OnPropertyChanged("ProductDescription"); }
        }

        /// <summary>
        /// Always returns a list: an empty one is created and stored on the first read.
        /// </summary>
        public List<PrimersClears> Items
		{
			get { 
				if (Property.Items == null) Property.Items = new List<PrimersClears>();	
				return Property.Items; 
			}
		}

        public BindingListView<PrimersClears> BindingListItems
        {
            get
            {
                // Wraps the list returned by Items, which creates it first if it has not been read yet.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<PrimersClears>(Items);
                return Property.BindingListItems;
            }
        }



        #region Private Variables

        private Properties Property = new Properties();

        [Serializable] private class Properties
        {
			public List<PrimersClears> Items;
			[NonSerialized]
            public BindingListView<PrimersClears> BindingListItems;

            public int DatabaseId = 0;
            public bool Selected = false;
            public string ProductNumber = string.Empty;
            public string ProductDescription = string.Empty;
        }

        #endregion


    }
}

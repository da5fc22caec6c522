/*
 * Holds default mix settings along with inventory and password options. Each property reads and
 * writes a field of a private serializable Properties object, then calls OnPropertyChanged with
 * its own name after every set. The same type also serves as a container: Items is a lazily
 * created list of Defaults records, and BindingListItems is a view over that list. The view field
 * is not serialized, so a deserialized instance has its list but no view until BindingListItems is
 * read again.
 */
using System;
using System.Collections.Generic;
using MVC;

using Equin.ApplicationFramework;

namespace MixLogic.Settings.Models
{
    [Serializable]
    public class Defaults : Model
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            // The field is assigned before OnPropertyChanged runs, so anything reacting to the
            // notification reads the new value. The call happens even when the value is unchanged.
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        public decimal DefaultMixAmount
        {
            get { return Property.DefaultMixAmount; }
            set { Property.DefaultMixAmount = value; OnPropertyChanged("DefaultMixAmount"); }
        }

        public string DefaultMixUOM
        {
            get { return Property.DefaultMixUOM; }
            set { Property.DefaultMixUOM = value; OnPropertyChanged("DefaultMixUOM"); }
        }

        public string DefaultSolids_Solvent
        {
            get { return Property.DefaultSolids_Solvent; }
            set { Property.DefaultSolids_Solvent = value; OnPropertyChanged("DefaultSolids_Solvent"); }
        }

        public string DefaultSolids_35VOC
        {
            get { return Property.DefaultSolids_35VOC; }
            set { Property.DefaultSolids_35VOC = value; OnPropertyChanged("DefaultSolids_35VOC"); }
        }

        public string PasswordRequirement
        {
            get { return Property.PasswordRequirement; }
            set { Property.PasswordRequirement = value; OnPropertyChanged("PasswordRequirement"); }
        }

        public bool UpdateInventoryAfterMixing
        {
            get { return Property.UpdateInventoryAfterMixing; }
            set { Property.UpdateInventoryAfterMixing = value; OnPropertyChanged("UpdateInventoryAfterMixing"); }
        }



        /// <summary>
        /// Returns the one stored list instance, creating an empty one on first read. Callers add
        /// and remove records through this reference and never see null.
        /// </summary>
        public List<Defaults> Items
		{
			get { 
				if (Property.Items == null) Property.Items = new List<Defaults>();	
				return Property.Items; 
			}
		}

        public BindingListView<Defaults> BindingListItems
        {
            get
            {
                // Built over Items, whose getter creates the list if it is still null.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Defaults>(Items);
                return Property.BindingListItems;
            }
        }


        #region Private Variables

        private Properties Property = new Properties();

        [Serializable] private class Properties
        {
			public List<Defaults> Items;
			/// <summary>
			/// Not serialized, so it is null after deserialization and the BindingListItems getter
			/// rebuilds it over the deserialized Items list.
			/// </summary>
			[NonSerialized]
            public BindingListView<Defaults> BindingListItems;

            public int DatabaseId = 0;
            public decimal DefaultMixAmount = 0.0M;
            public string DefaultMixUOM = string.Empty;
            public string DefaultSolids_Solvent = string.Empty;
            public string DefaultSolids_35VOC = string.Empty;
            public string PasswordRequirement = string.Empty;
            public bool UpdateInventoryAfterMixing = false;
        }

        #endregion


    }
}

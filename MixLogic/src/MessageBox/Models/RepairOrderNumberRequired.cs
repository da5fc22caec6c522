/*
 * Holds one repair order number entry, plus a list of such entries with a filterable view over it,
 * as a serializable model for data binding. Every public property reads and writes one private
 * Properties instance, so serialization captures that object. Setters raise change notifications
 * so bound controls refresh. Items and BindingListItems are created lazily on first read.
 */
#region using
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
#endregion

namespace MixLogic.MessageBox.Models
{
    [Serializable()]
    public class RepairOrderNumberRequired : MVC.Model
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }
        public string RepairOrderNumber
        {
            get { return Property.RepairOrderNumber; }
            set { Property.RepairOrderNumber = value; OnPropertyChanged("RepairOrderNumber"); }
        }
        public List<RepairOrderNumberRequired> Items
        {
            get
            {
                // The list is created on first read, so callers never see null, even after
                // deserializing an instance whose list was never touched.
                if (Property.Items == null)
                    Property.Items = new List<RepairOrderNumberRequired>();

                return Property.Items;
            }
        }
        /// <summary>
        /// Built once over the list the Items getter returns; after deserialization it is rebuilt
        /// on demand because the field is not serialized.
        /// </summary>
        public BindingListView<RepairOrderNumberRequired> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new BindingListView<RepairOrderNumberRequired>(Items);
                
                return Property.BindingListItems;
            }
        }

        [Serializable()]
        private class Properties
        {
            public List<RepairOrderNumberRequired> Items;
            [NonSerialized()]
            public BindingListView<RepairOrderNumberRequired> BindingListItems;
            public Int32 DatabaseId = 0;
            /// <summary>
            /// Starts empty rather than null, so the controller's Trim calls work on a fresh model.
            /// </summary>
            public string RepairOrderNumber = string.Empty;
        }

        /// <summary>
        /// All property values live here, and the public properties only forward to it.
        /// </summary>
        private Properties Property = new Properties();
    }
}

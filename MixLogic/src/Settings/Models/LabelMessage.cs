/*
 * Bindable model for one label message that also holds the list of messages; changes to DatabaseId
 * and Message are raised through OnPropertyChanged. Items creates its list on first read, and
 * BindingListItems wraps that same list in a view, so rows added to Items show in the view. The
 * view is not serialized and is rebuilt on first read after deserializing.
 */
using System;
using System.Collections.Generic;
using MVC;

using Equin.ApplicationFramework;

namespace MixLogic.Settings.Models
{
    /// <summary>
    /// A message printed on mix labels; the settings page edits the list in Items.
    /// </summary>
    [Serializable]
    public class LabelMessage : Model
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        public string Message
        {
            get { return Property.Message; }
            set { Property.Message = value; OnPropertyChanged("Message"); }
        }

        public List<LabelMessage> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new List<LabelMessage>();
                return Property.Items;
            }
        }

        public BindingListView<LabelMessage> BindingListItems
        {
            get
            {
                // Built over the Items getter rather than the field, so the list exists before it
                // is wrapped.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<LabelMessage>(Items);
                return Property.BindingListItems;
            }
        }

        private Properties Property = new Properties();

        [Serializable] private class Properties
        {
            public List<LabelMessage> Items;
            [NonSerialized]
            public BindingListView<LabelMessage> BindingListItems;

            public int DatabaseId = 0;
            public string Message = string.Empty;
        }
    }
}

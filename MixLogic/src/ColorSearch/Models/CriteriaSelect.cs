/*
 * Represents one selectable criterion as a database id, display text and internal value, stored in
 * a private Properties holder. Each set is announced through OnPropertyChanged. Items and
 * BindingListItems lazily build a child list of criteria and a BindingListView over it.
 */
namespace MixLogic.ColorSearch.Models
{
    using System;
    using System.Collections.Generic;

    using Equin.ApplicationFramework;

    using MVC;

    [Serializable]
    public class CriteriaSelect : Model
    {
        private Properties Property = new Properties();
        public int DatabaseId { get { return Property.DatabaseId; } set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); } }
        public string Text { get { return Property.Text; } set { Property.Text = value; OnPropertyChanged("Text"); } }
        public string InternalValue { get { return Property.InternalValue; } set { Property.InternalValue = value; OnPropertyChanged("InternalValue"); } }
        // Required Elements
        // Model Element Containers
        public List<CriteriaSelect> Items { get { if (Property.Items == null) Property.Items = new List<CriteriaSelect>(); return Property.Items; } }
        // List Container
        public BindingListView<CriteriaSelect> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<CriteriaSelect>(Items); return Property.BindingListItems; } }
        [Serializable]
        private class Properties
        {
            public List<CriteriaSelect> Items;  // Model element containers
            /// <summary>
            /// Not serialized. After deserializing, the getter rebuilds the view over Items on
            /// first access.
            /// </summary>
            [NonSerialized]
            public BindingListView<CriteriaSelect> BindingListItems; // List container
            /// <summary>
            /// Zero until assigned, so a fresh instance cannot be told apart by id from one loaded
            /// with id 0.
            /// </summary>
            public int DatabaseId = 0;
            public string Text = string.Empty;
            public string InternalValue = string.Empty;
        }
    }
}

/*
 * Carries a date range as bindable StartDate and EndDate. It uses the same storage as the other
 * models: a private Properties object, an Items list created on the first read, and a cached
 * BindingListView over that list.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace MixLogic.ImportedFormulas.Models
{
    [Serializable]
    public class SelectCriteria : MVC.Model
    {
        public int DatabaseId { get { return Property.DatabaseId; } set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); } }
        public DateTime StartDate { get { return Property.StartDate; } set { Property.StartDate = value; OnPropertyChanged("StartDate"); } }
        public DateTime EndDate { get { return Property.EndDate; } set { Property.EndDate = value; OnPropertyChanged("EndDate"); } }

        public List<SelectCriteria> Items { get { if (Property.Items == null) Property.Items = new List<SelectCriteria>(); return Property.Items; } }
        public  BindingListView<SelectCriteria> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SelectCriteria>(Items);
                return Property.BindingListItems;
            }
        }

        [Serializable]
        class Properties
        {
            public List<SelectCriteria> Items;
            [NonSerialized]
            public  BindingListView<SelectCriteria> BindingListItems;
            public int DatabaseId = 0;
            /// <summary>
            /// Each date takes DateTime.Now, time of day included, when the instance is built, so a
            /// fresh object holds a nearly zero-length range; nothing here keeps StartDate on or
            /// before EndDate.
            /// </summary>
            public DateTime StartDate = DateTime.Now;
            public DateTime EndDate = DateTime.Now;
        }
        Properties Property = new Properties();
    }
}

/******************************************************************************
Purpose: This holds the selection criteria.
******************************************************************************/
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.Job.Models
{
    /// <summary>
    /// Holds search filter values, an id plus status, job number and description as text, in the
    /// same Property-backed shape as the other job models.
    /// </summary>
    [Serializable]
    public class SearchCriteria : Model 
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            // Raises OnPropertyChanged after the store, so listeners see the new id; the string
            // passed must match the property name.
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }
        public string Status
        {
            get { return Property.Status; }
            set { Property.Status = value; OnPropertyChanged("Status"); }
        }
        public string JobNumber
        {
            get { return Property.JobNumber; }
            set { Property.JobNumber = value; OnPropertyChanged("JobNumber"); }
        }
        public string Description
        {
            get { return Property.Description; }
            set { Property.Description = value; OnPropertyChanged("Description"); }
        }
        /// <summary>
        /// Created on first read; since there is no setter, this is the only list the model ever
        /// uses, and BindingListItems wraps it.
        /// </summary>
        public List<SearchCriteria> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new List<SearchCriteria>();
                return Property.Items;
            }
        }
        public BindingListView<SearchCriteria> BindingListItems
        {
            get
            {
                // Wraps the backing list, which the Items getter creates if needed.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SearchCriteria>(Items);
                return Property.BindingListItems;
            }
        }

        #region Private Propertiess
        [Serializable]
        private class Properties
        {
            public List<SearchCriteria> Items;
            /// <summary>
            /// Left out of serialization and rebuilt lazily by its getter on the next read.
            /// </summary>
            [NonSerialized]
            public BindingListView<SearchCriteria> BindingListItems;
            public Int32 DatabaseId = 0;
            /// <summary>
            /// Empty-string defaults mean an untouched criteria object reports empty text for every
            /// field, and no getter returns null unless null was assigned.
            /// </summary>
            public String Status = String.Empty;
            public String JobNumber = String.Empty;
            public String Description = String.Empty;
        }

        private Properties Property = new Properties();
        #endregion
    }
}

/******************************************************************************
Purpose: This model stores the data shown in the results of the search.
******************************************************************************/
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.Job.Models
{
    /// <summary>
    /// One search result row; it shares its name with the action-code class in
    /// MixLogic.Job.Actions, so code that imports both namespaces must qualify it.
    /// </summary>
    [Serializable]
    public class SelectJob : Model 
    {
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }
        public string Status
        {
            get { return Property.Status; }
            set { Property.Status = value; OnPropertyChanged("Status"); }
        }
        public string RepairOrderNumber
        {
            get { return Property.RepairOrderNumber; }
            set { Property.RepairOrderNumber = value; OnPropertyChanged("RepairOrderNumber"); }
        }
        /// <summary>
        /// Unlike the other fields, this has a time-dependent default: the moment the Properties
        /// object was built, which is when the instance was constructed.
        /// </summary>
        public DateTime CreateDate
        {
            get { return Property.CreateDate; }
            set { Property.CreateDate = value; OnPropertyChanged("CreateDate"); }
        }
        public string JobDescription
        {
            get { return Property.JobDescription; }
            set { Property.JobDescription = value; OnPropertyChanged("JobDescription"); }
        }
        public string VehicleDescription
        {
            get { return Property.VehicleDescription; }
            set { Property.VehicleDescription = value; OnPropertyChanged("VehicleDescription"); }
        }
        public string OwnerDescription
        {
            get { return Property.OwnerDescription; }
            set { Property.OwnerDescription = value; OnPropertyChanged("OwnerDescription"); }
        }
        /// <summary>
        /// Decimal keeps the two-place scale of the 0.00M default, so an unset total formats as
        /// 0.00.
        /// </summary>
        public decimal TotalCost
        {
            get { return Property.TotalCost; }
            set { Property.TotalCost = value; OnPropertyChanged("TotalCost"); }
        }
        /// <summary>
        /// Created on first read and kept for the life of the instance; with no setter, rows are
        /// added to the returned list.
        /// </summary>
        public List<SelectJob> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new List<SelectJob>();
                return Property.Items;
            }
        }
        public BindingListView<SelectJob> BindingListItems
        {
            get
            {
                // Wraps the backing list, so adding rows through Items is what makes them appear
                // in this view.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SelectJob>(Items);
                return Property.BindingListItems;
            }
        }

        #region Private Propertiess
        [Serializable]
        private class Properties
        {
            public List<SelectJob> Items;
            /// <summary>
            /// Marked NonSerialized, so a deserialized instance has no view until BindingListItems
            /// is read and rebuilds one over the restored Items.
            /// </summary>
            [NonSerialized]
            public BindingListView<SelectJob> BindingListItems;
            public int DatabaseId = 0;
            public string Status = String.Empty;
            public string RepairOrderNumber = String.Empty;
            /// <summary>
            /// Field initializers do not run when an object is restored through runtime
            /// serialization, so a deserialized row keeps its saved date rather than the current
            /// time.
            /// </summary>
            public DateTime CreateDate = DateTime.Now;
            public string JobDescription = String.Empty;
            public string VehicleDescription = String.Empty;
            public string OwnerDescription = String.Empty;
            public decimal TotalCost = 0.00M;
        }

        /// <summary>
        /// Every property getter and setter goes through this single object.
        /// </summary>
        private Properties Property = new Properties();
        #endregion
    }
}

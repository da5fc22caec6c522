/******************************************************************************
Purpose: This model saves the estimated and actual ounces properties.
******************************************************************************/
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace MixLogic.Job.Models
{
    /// <summary>
    /// All state lives in the single Property field, so serializing an instance carries every value
    /// and the row list with it, minus the view marked NonSerialized.
    /// </summary>
    [Serializable]
    public class EstimatedAndActualOunces : Model 
    {
        /// <summary>
        /// Each setter stores into Property first and then raises OnPropertyChanged with the
        /// property's name as a string, so listeners read the new value; that string must stay
        /// equal to the property name.
        /// </summary>
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }
        public decimal EstimatedBasecoat
        {
            get { return Property.EstimatedBasecoat; }
            set { Property.EstimatedBasecoat = value; OnPropertyChanged("EstimatedBasecoat"); }
        }
        public decimal EstimatedPrimer
        {
            get { return Property.EstimatedPrimer; }
            set { Property.EstimatedPrimer = value; OnPropertyChanged("EstimatedPrimer"); }
        }
        public decimal EstimatedClearcoat
        {
            get { return Property.EstimatedClearcoat; }
            set { Property.EstimatedClearcoat = value; OnPropertyChanged("EstimatedClearcoat"); }
        }
        public decimal ActualBasecoat
        {
            get { return Property.ActualBasecoat; }
            set { Property.ActualBasecoat = value; OnPropertyChanged("ActualBasecoat"); }
        }
        public decimal ActualPrimer
        {
            get { return Property.ActualPrimer; }
            set { Property.ActualPrimer = value; OnPropertyChanged("ActualPrimer"); }
        }
        public decimal ActualClearcoat
        {
            get { return Property.ActualClearcoat; }
            set { Property.ActualClearcoat = value; OnPropertyChanged("ActualClearcoat"); }
        }
        /// <summary>
        /// Created on first read, and the same list is returned afterwards; with no setter, callers
        /// fill it by adding to the returned list, so each model can hold child rows of its own
        /// type.
        /// </summary>
        public List<EstimatedAndActualOunces> Items
        {
            get
            {
                if (Property.Items == null) Property.Items = new List<EstimatedAndActualOunces>();
                return Property.Items;
            }
        }
        /// <summary>
        /// Once built, the view keeps the list instance it was given, which stays valid because
        /// Items never replaces its list.
        /// </summary>
        public BindingListView<EstimatedAndActualOunces> BindingListItems
        {
            get
            {
                // Passes the list the Items getter returns, which creates it if needed.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<EstimatedAndActualOunces>(Items);
                return Property.BindingListItems;
            }
        }

        #region Private Propertiess
        [Serializable]
        private class Properties
        {
            public List<EstimatedAndActualOunces> Items;
            /// <summary>
            /// Skipped during serialization, so it comes back null and the getter above rebuilds it
            /// over the restored Items on the next read.
            /// </summary>
            [NonSerialized]
            public BindingListView<EstimatedAndActualOunces> BindingListItems;
            /// <summary>
            /// Values start at zero, so an instance that was never filled reads 0 for the id and
            /// 0.00 for each amount.
            /// </summary>
            public Int32 DatabaseId = 0;
            public decimal EstimatedBasecoat = 0.00M;
            public decimal EstimatedPrimer = 0.00M;
            public decimal EstimatedClearcoat = 0.00M;
            public decimal ActualBasecoat = 0.00M;
            public decimal ActualPrimer = 0.00M;
            public decimal ActualClearcoat = 0.00M;
        }

        private Properties Property = new Properties();
        #endregion
    }
}

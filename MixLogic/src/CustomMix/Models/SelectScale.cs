using System;
using System.Collections.Generic;
using MVC;
using Equin.ApplicationFramework;


namespace MixLogic.CustomMix.Models
{
    /// <summary>
    /// Interface class that contains a list of available
    /// mixing scales, and the criteria to select a scale.
    /// </summary>
    [Serializable()] 
    public class SelectScale : MVC.Model
    {
        /// <summary>
        /// All scale state lives in this nested object so the outer model serializes as one unit;
        /// the binding view is excluded because it is rebuilt on demand.
        /// </summary>
        [Serializable()] 
        private class Properties
        {
            // For Binding Lists.
            public List<SelectScale> Items;
            [NonSerialized]
            public BindingListView<SelectScale> BindingListItems;

            // Database Values.
            public int DatabaseId = 0;
            public string InterfaceClass = string.Empty;
            public string Model = string.Empty;
            public string Communications = string.Empty;
            public string Params = string.Empty;
            public decimal MaximumGramWeight = 0.0M;
            public string ScaleDescription = string.Empty;
        };
        /// <summary>
        /// Always non-null, so every property getter can read through it without a check.
        /// </summary>
        private Properties Property = new Properties();

        #region Public Properties.
        /// <summary>
        ///     DatabaseId - Id of the record in the Scale table.
        /// </summary>
        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        /// <summary>
        ///     Interface dll that has implementation for this scale.
        /// </summary>
        public string InterfaceClass
        {
            get { return Property.InterfaceClass; }
            set { Property.InterfaceClass = value; OnPropertyChanged("InterfaceClass"); }
        }

        /// <summary>
        ///     Model name of the scale.
        /// </summary>
        public string Model
        {
            get { return Property.Model; }
            set { Property.Model = value; OnPropertyChanged("Model"); }
        }

        /// <summary>
        ///     Communication interface (Comm 01)
        /// </summary>
        public string Communications
        {
            get { return Property.Communications; }
            set { Property.Communications = value; OnPropertyChanged("Communications"); }
        }

        /// <summary>
        ///     Extra params for comuunication 
        /// </summary>
        public string Params
        {
            get { return Property.Params; }
            set { Property.Params = value; OnPropertyChanged("Params"); }
        }

        /// <summary>
        ///     Maximum Weight that the scale can handle.
        /// </summary>
        public decimal MaximumGramWeight
        {
            get { return Property.MaximumGramWeight; }
            set { Property.MaximumGramWeight = value; OnPropertyChanged("MaximumGramWeight"); }
        }

        /// <summary>
        ///     A more detailed description of this mixing scale.
        /// </summary>
        public string ScaleDescription
        {
            get { return Property.ScaleDescription; }
            set { Property.ScaleDescription = value; OnPropertyChanged("ScaleDescription"); }
        }

        #endregion

        #region Binding Lists.

        /// <summary>
        ///     Raw Data List
        ///     Note: Not for binding to UI
        /// </summary>
        public List<SelectScale> Items
        {
            get
            {
                // Created lazily so a freshly constructed or deserialized model still hands out a
                // usable list.
                if (Property.Items == null)
                    Property.Items = new List<SelectScale>();

                return (Property.Items);
            }
        }

        /// <summary>
        ///     BindingListView (for binding to UI)
        /// </summary>
        public BindingListView<SelectScale> BindingListItems
        {
            get
            {
                // Wraps the list returned by Items, which creates it if it has never been read.
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new BindingListView<SelectScale>(Items);

                return (Property.BindingListItems);
            }
        }
        #endregion
    }
}

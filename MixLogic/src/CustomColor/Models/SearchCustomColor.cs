/*
 * Holds one set of custom colour search criteria and, through Items, a list of rows of the same
 * type. All values live in a private serializable Properties object. Each public property reads
 * from that object and writes to it, then raises a change notification with its own name.
 * ResultsCustomColor copies the criteria out of an instance before querying. Items and its
 * BindingListView are created lazily, and the view is built over the same list instance that Items
 * returns.
 */
using Equin.ApplicationFramework;
using MVC;
using System;
using System.Collections.Generic;

namespace MixLogic.CustomColor.Models
{
    /// <summary>
    /// Search result row that doubles as the result container: one instance holds the matches in
    /// Items, each match being another SearchCustomColor.
    /// </summary>
    [Serializable]
    public class SearchCustomColor : Model
    {
        /// <summary>
        /// Every value lives in this one nested object, so serializing the outer instance means
        /// serializing this single field.
        /// </summary>
        [Serializable]
        private class Properties
        {
            /// <summary>
            /// Stays null until the Items getter first runs, so a serialized instance whose list
            /// was never read carries null here.
            /// </summary>
            public List<SearchCustomColor> Items;
            /// <summary>
            /// The view is rebuilt on demand after deserialization, because it is excluded from
            /// serialization.
            /// </summary>
            [NonSerialized]
            public BindingListView<SearchCustomColor> BindingListItems;


            public int DatabaseId = 0;
            /// <summary>
            /// These defaults only hold for a fresh instance: the setters accept null, and
            /// ResultsCustomColor sets empty criteria to null on its copy.
            /// </summary>
            public string FormulaNumber = string.Empty;
            public string ColorDescription = string.Empty;
            public string Make = string.Empty;
            public string Model = string.Empty;
            public string OEMCode = string.Empty;
            public string AltCode = string.Empty;
            public string Customer = string.Empty;
            public string SprayoutCardNumber = string.Empty;
            public string Year = string.Empty;
            public string PaintSystem = string.Empty;
            public string Layer = string.Empty;
            public string LayerDescription = string.Empty;
            public string FormulaPrefix = string.Empty;
            public string FormulaSuffix = string.Empty;
        }


        /// <summary>
        /// Every field starts at 0 or an empty string, so bound grid columns never show null for a
        /// new row.
        /// </summary>
        private Properties Property = new Properties();

        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            set
            {
                Property.DatabaseId = value;
                // The notification is raised on every set, even when the value is unchanged, and
                // the name is a literal string. Renaming a property therefore means changing its
                // string too, and the same holds for every property below.
                OnPropertyChanged("DatabaseId");
            }
        }

        public string FormulaNumber
        {
            get { return Property.FormulaNumber; }
            set
            {
                Property.FormulaNumber = value;
                OnPropertyChanged("FormulaNumber");
            }
        }

        public string ColorDescription
        {
            get { return Property.ColorDescription; }
            set
            {
                Property.ColorDescription = value;
                OnPropertyChanged("ColorDescription");
            }
        }

        public string Make
        {
            get { return Property.Make; }
            set
            {
                Property.Make = value;
                OnPropertyChanged("Make");
            }
        }

        public string Model
        {
            get { return Property.Model; }
            set
            {
                Property.Model = value;
                OnPropertyChanged("Model");
            }
        }

        public string OEMCode
        {
            get { return Property.OEMCode; }
            set
            {
                Property.OEMCode = value;
                OnPropertyChanged("OEMCode");
            }
        }

        public string AltCode
        {
            get { return Property.AltCode; }
            set
            {
                Property.AltCode = value;
                OnPropertyChanged("AltCode");
            }
        }

        public string Customer
        {
            get { return Property.Customer; }
            set
            {
                Property.Customer = value;
                OnPropertyChanged("Customer");
            }
        }

        public string SprayoutCardNumber
        {
            get { return Property.SprayoutCardNumber; }
            set
            {
                Property.SprayoutCardNumber = value;
                OnPropertyChanged("SprayoutCardNumber");
            }
        }

        /// <summary>
        /// ResultsCustomColor does not copy Year into its search, so a year set here has no effect
        /// on the query built there.
        /// </summary>
        public string Year
        {
            get { return Property.Year; }
            set
            {
                Property.Year = value;
                OnPropertyChanged("Year");
            }
        }

        /// <summary>
        /// This property, together with Layer, LayerDescription, FormulaPrefix and FormulaSuffix,
        /// reaches the query only under the Toyota brand configuration.
        /// </summary>
        public string PaintSystem
        {
            get { return Property.PaintSystem; }
            set
            {
                Property.PaintSystem = value;
                OnPropertyChanged("PaintSystem");
            }
        }

        public string Layer
        {
            get { return Property.Layer; }
            set
            {
                Property.Layer = value;
                OnPropertyChanged("Layer");
            }
        }

        public string LayerDescription
        {
            get { return Property.LayerDescription; }
            set
            {
                Property.LayerDescription = value;
                OnPropertyChanged("LayerDescription");
            }
        }

        public string FormulaPrefix
        {
            get { return Property.FormulaPrefix; }
            set
            {
                Property.FormulaPrefix = value;
                OnPropertyChanged("FormulaPrefix");
            }
        }

        public string FormulaSuffix
        {
            get { return Property.FormulaSuffix; }
            set
            {
                Property.FormulaSuffix = value;
                OnPropertyChanged("FormulaSuffix");
            }
        }

        /// <summary>
        /// Created lazily on first read, so callers can add rows without checking for null.
        /// </summary>
        public List<SearchCustomColor> Items
        {
            get
            {
                if (Property.Items == null)
                    Property.Items = new List<SearchCustomColor>();
                // Callers get the stored list itself, not a copy, so adding to it changes this
                // instance's rows.
                return Property.Items;
            }
        }

        /// <summary>
        /// Built over the list the Items getter returns, which creates it if needed.
        /// </summary>
        public BindingListView<SearchCustomColor> BindingListItems
        {
            get
            {
                // The view is built once and then kept, over the same list object that every later
                // read of Items returns.
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new BindingListView<SearchCustomColor>(Items);
                return Property.BindingListItems;
            }
        }
    }
}

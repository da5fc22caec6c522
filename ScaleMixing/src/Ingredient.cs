/*
 * Holds a serializable, bindable record for one ingredient: product identity, target and actual
 * amounts, tolerances, density, status, price per gram and a nested Items list of child
 * ingredients. All state lives in one private nested Properties object. Each public setter writes
 * that object and then raises OnPropertyChanged with the property's name, so bound views refresh.
 * Items and BindingListItems are created lazily on first read. Because the binding view is not
 * serialized, it is rebuilt over Items the first time it is read after deserialization.
 */
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace ScaleMixing
{
    /// <summary>
    /// The Property field is serialized along with the class, so its nested type must carry the
    /// Serializable attribute too.
    /// </summary>
    [System.Serializable]
    public class Ingredient : Model
    {
        [System.Serializable]
        private class Properties
        {
            // Lists are OK
            public List<Ingredient> Items;

            // BindingLists are OK, however they must be marked NonSerialized
            // On Deserialization (in the get block of the associated property) it is 
            // checked for null and recreated as needed.
            [System.NonSerialized()]
            public BindingListView<Ingredient> BindingListItems;

            // Primitives must be initialized
            public int DatabaseId = 0;
            /// <summary>
            /// String fields start empty rather than null, so a freshly created ingredient never
            /// returns null here, although a setter can still store null.
            /// </summary>
            public string ProductNumber = string.Empty;
            public string ProductDescription = string.Empty;
            public string FullDescription = string.Empty;
            public decimal Target = 0;
            public decimal Actual = 0;
            public decimal LowTolerance = 0;
            public decimal HighTolerance = 0;
            public decimal ReferenceGrams = 0;
            public decimal Density = 0;
            public string Status = string.Empty;
            public bool IsRTSComponent = false;
            public decimal PricePerGram = 0;
        }

        #region Properties
        /// <summary>
        /// This single instance holds every value that the public properties expose, so serializing
        /// this field captures the whole ingredient.
        /// </summary>
        private Properties Property = new Properties();

        /// <summary>
        /// Setters do not compare old and new values, so assigning the same value still raises a
        /// change notification.
        /// </summary>
        public int DatabaseId
        {
            get
            {
                return Property.DatabaseId;
            }
            set
            {
                Property.DatabaseId = value;
                // The string must match the property name exactly for bindings to refresh, so
                // renaming a property means updating this literal as well.
                OnPropertyChanged("DatabaseId");
            }
        }

        public string ProductNumber
        {
            get
            {
                return Property.ProductNumber;
            }
            set
            {
                Property.ProductNumber = value;
                OnPropertyChanged("ProductNumber");
            }
        }

        public string ProductDescription
        {
            get
            {
                return Property.ProductDescription;
            }
            set
            {
                Property.ProductDescription = value;
                OnPropertyChanged("ProductDescription");
            }
        }

        public string FullDescription
        {
            get
            {
                return Property.FullDescription;
            }
            set
            {
                Property.FullDescription = value;
                OnPropertyChanged("FullDescription");
            }
        }

        public decimal Target
        {
            get
            {
                return Property.Target;
            }
            set
            {
                Property.Target = value;
                OnPropertyChanged("Target");
            }
        }

        public decimal Actual
        {
            get
            {
                return Property.Actual;
            }
            set
            {
                Property.Actual = value;
                OnPropertyChanged("Actual");
            }
        }

        public decimal LowTolerance
        {
            get
            {
                return Property.LowTolerance;
            }
            set
            {
                Property.LowTolerance = value;
                OnPropertyChanged("LowTolerance");
            }
        }

        public decimal HighTolerance
        {
            get
            {
                return Property.HighTolerance;
            }
            set
            {
                Property.HighTolerance = value;
                OnPropertyChanged("HighTolerance");
            }
        }

        public decimal ReferenceGrams
        {
            get
            {
                return Property.ReferenceGrams;
            }
            set
            {
                Property.ReferenceGrams = value;
                OnPropertyChanged("ReferenceGrams");
            }
        }

        public decimal Density
        {
            get
            {
                return Property.Density;
            }
            set
            {
                Property.Density = value;
                OnPropertyChanged("Density");
            }
        }

        public string Status
        {
            get
            {
                return Property.Status;
            }
            set
            {
                Property.Status = value;
                OnPropertyChanged("Status");
            }
        }

        public bool IsRTSComponent
        {
            get
            {
                return Property.IsRTSComponent;
            }
            set
            {
                Property.IsRTSComponent = value;
                OnPropertyChanged("IsRTSComponent");
            }
        }

        public decimal PricePerGram
        {
            get
            {
                return Property.PricePerGram;
            }
            set
            {
                Property.PricePerGram = value;
                OnPropertyChanged("PricePerGram");
            }
        }

        /// <summary>
        /// There is no setter, so callers change the contents of the returned list rather than
        /// replacing it; a null list is replaced by an empty one on first read.
        /// </summary>
        public List<Ingredient> Items
        {
            get
            {
                if (Property.Items == null)
                    Property.Items = new List<Ingredient>();

                return Property.Items;
            }
        }

        /// <summary>
        /// The view is built over the list returned by Items and then cached, so repeated reads
        /// return the same view over the same list.
        /// </summary>
        public BindingListView<Ingredient> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new BindingListView<Ingredient>(Items);

                return Property.BindingListItems;
            }
        }

        #endregion
    }
}

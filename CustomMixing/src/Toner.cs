/*
 * A serializable model of a toner that keeps its values in a private nested Properties object;
 * each setter stores the value there and then raises OnPropertyChanged with the property's name.
 * The same type also serves as a list holder: Items and BindingListItems are each created on first
 * read, and the binding view wraps the very List that Items returns.
 */
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace CustomMixing
{
    /// <summary>
    /// A toner of the paint system, or (as Program.Toners and Program.MixToners) the list of them
    /// in Items. Grams is what has been poured of it in this mix.
    /// </summary>
    [System.Serializable]
    public class Toner : Model
    {
        [System.Serializable]
        private class Properties
        {
            public List<Toner> Items;

            /// <summary>
            /// Not serialized, so after deserialization it is null and the getter rebuilds it from
            /// Items on the next read.
            /// </summary>
            [System.NonSerialized()]
            public BindingListView<Toner> BindingListItems;

            public string ProductNumber = string.Empty;
            public string ProductDescription = string.Empty;
            public string CombinedDescription = string.Empty;
            /// <summary>
            /// Starts at zero for every toner, so a toner read from the toner list has poured
            /// nothing until a value is set.
            /// </summary>
            public decimal Grams = 0;
        }

        private Properties Property = new Properties();

        public string ProductNumber
        {
            get { return Property.ProductNumber; }
            set
            {
                Property.ProductNumber = value;
                OnPropertyChanged("ProductNumber");
            }
        }

        public string ProductDescription
        {
            get { return Property.ProductDescription; }
            set
            {
                Property.ProductDescription = value;
                OnPropertyChanged("ProductDescription");
            }
        }

        public string CombinedDescription
        {
            get { return Property.CombinedDescription; }
            set
            {
                Property.CombinedDescription = value;
                OnPropertyChanged("CombinedDescription");
            }
        }

        public decimal Grams
        {
            get { return Property.Grams; }
            set
            {
                Property.Grams = value;
                OnPropertyChanged("Grams");
            }
        }

        public List<Toner> Items
        {
            get
            {
                // A list that was null when serialized, or never read, is replaced here by an
                // empty one, so callers never get null.
                if (Property.Items == null)
                    Property.Items = new List<Toner>();

                return Property.Items;
            }
        }

        public BindingListView<Toner> BindingListItems
        {
            get
            {
                // Built once from the current Items list; Items has no setter, so the view cannot
                // come to point at a different list.
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new BindingListView<Toner>(Items);

                return Property.BindingListItems;
            }
        }
    }
}

/*
 * Serializable search-form model whose criteria all live in one nested Properties object. Each
 * public property reads that object and, on set, stores the value and then calls OnPropertyChanged
 * with the property's own name, even when the value is unchanged. Text criteria start as empty
 * strings and DatabaseId starts at 0. Items is a lazily created list of further SearchForm
 * instances, and BindingListItems lazily wraps that same list in a BindingListView. The view is
 * left out of serialization, so after deserialization it is rebuilt on first read.
 */
using System;
using System.Collections.Generic;

namespace MixLogic.ColorSearch.Models
{
    [Serializable()]
    public class SearchForm : MVC.Model
    {
        /// <summary>
        /// Created inline, so the getters and setters can use it without a null check.
        /// </summary>
        private Properties Property = new Properties();

        /// <summary>
        /// Must stay [Serializable] because SearchForm's own data is held here; a non-serializable
        /// field type would make serializing a SearchForm fail.
        /// </summary>
        [Serializable()]
        class Properties
        {
            /// <summary>
            /// Stays null until the Items getter first runs.
            /// </summary>
            public List<SearchForm> Items;

            /// <summary>
            /// Not serialized; after deserialization it is null until the BindingListItems getter
            /// rebuilds it.
            /// </summary>
            [NonSerialized()]
            public Equin.ApplicationFramework.BindingListView<SearchForm> BindingListItems;

            public int DatabaseId = 0;
            /// <summary>
            /// Criteria default to string.Empty, so getters return empty rather than null until a
            /// setter stores null.
            /// </summary>
            public string KeyWords = string.Empty;
            public string Manufacturer = string.Empty;
            public string OwnerColorCode = string.Empty;
            /// <summary>
            /// The five numbered owner codes are separate fields beside OwnerColorCode, each with
            /// its own property and notification name.
            /// </summary>
            public string OwnerColorCode_1 = string.Empty;
            public string OwnerColorCode_2 = string.Empty;
            public string OwnerColorCode_3 = string.Empty;
            public string OwnerColorCode_4 = string.Empty;
            public string OwnerColorCode_5 = string.Empty;
            public string Year = string.Empty;
            public string Description = string.Empty;
            public string Location = string.Empty;
            public string FormulaCode = string.Empty;
            public string ColorChipNumber = string.Empty;
            public string Model = string.Empty;
            public string ColorFamily = string.Empty;
            public string PaintSystem = string.Empty;
            public string PaintSystemNumber = string.Empty;
        }

        public int DatabaseId
        {
            get { return Property.DatabaseId; }
            // The notification name is a string literal, so renaming a property means changing
            // that string too, or listeners keep receiving the old name.
            set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
        }

        public string KeyWords
        {
            get { return Property.KeyWords; }
            set { Property.KeyWords = value; OnPropertyChanged("KeyWords"); }
        }

        public string Manufacturer
        {
            get { return Property.Manufacturer; }
            set { Property.Manufacturer = value; OnPropertyChanged("Manufacturer"); }
        }

        public string OwnerColorCode
        {
            get { return Property.OwnerColorCode; }
            set { Property.OwnerColorCode = value; OnPropertyChanged("OwnerColorCode"); }
        }

        public string OwnerColorCode_1
        {
            get { return Property.OwnerColorCode_1; }
            set { Property.OwnerColorCode_1 = value; OnPropertyChanged("OwnerColorCode_1"); }
        }

        public string OwnerColorCode_2
        {
            get { return Property.OwnerColorCode_2; }
            set { Property.OwnerColorCode_2 = value; OnPropertyChanged("OwnerColorCode_2"); }
        }

        public string OwnerColorCode_3
        {
            get { return Property.OwnerColorCode_3; }
            set { Property.OwnerColorCode_3 = value; OnPropertyChanged("OwnerColorCode_3"); }
        }

        public string OwnerColorCode_4
        {
            get { return Property.OwnerColorCode_4; }
            set { Property.OwnerColorCode_4 = value; OnPropertyChanged("OwnerColorCode_4"); }
        }

        public string OwnerColorCode_5
        {
            get { return Property.OwnerColorCode_5; }
            set { Property.OwnerColorCode_5 = value; OnPropertyChanged("OwnerColorCode_5"); }
        }

        public string Year
        {
            get { return Property.Year; }
            set { Property.Year = value; OnPropertyChanged("Year"); }
        }

        public string Description
        {
            get { return Property.Description; }
            set { Property.Description = value; OnPropertyChanged("Description"); }
        }

        public string Location
        {
            get { return Property.Location; }
            set { Property.Location = value; OnPropertyChanged("Location"); }
        }

        public string FormulaCode
        {
            get { return Property.FormulaCode; }
            set { Property.FormulaCode = value; OnPropertyChanged("FormulaCode"); }
        }

        public string ColorChipNumber
        {
            get { return Property.ColorChipNumber; }
            set { Property.ColorChipNumber = value; OnPropertyChanged("ColorChipNumber"); }
        }

        public string Model
        {
            get { return Property.Model; }
            set { Property.Model = value; OnPropertyChanged("Model"); }
        }

        public string ColorFamily
        {
            get { return Property.ColorFamily; }
            set { Property.ColorFamily = value; OnPropertyChanged("ColorFamily"); }
        }

        /// <summary>
        /// PaintSystem and PaintSystemNumber are independent fields; setting one does not update
        /// the other.
        /// </summary>
        public string PaintSystem
        {
            get { return Property.PaintSystem; }
            set { Property.PaintSystem = value; OnPropertyChanged("PaintSystem"); }
        }

        public string PaintSystemNumber
        {
            get { return Property.PaintSystemNumber; }
            set { Property.PaintSystemNumber = value; OnPropertyChanged("PaintSystemNumber"); }
        }

        public List<SearchForm> Items
        {
            get
            {
                // Created on first read, so Items never returns null and later reads return the
                // same list.
                if (Property.Items == null) Property.Items = new List<SearchForm>();
                return Property.Items;
            }
        }

        /// <summary>
        /// The view is built over the list returned by the Items getter, so the list is created
        /// first if Items has never been read.
        /// </summary>
        public Equin.ApplicationFramework.BindingListView<SearchForm> BindingListItems
        {
            get
            {
                // Built once over the list returned by Items; items added to that list later
                // appear through this same view.
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchForm>(Items);
                return Property.BindingListItems;
            }
        }
    }
}

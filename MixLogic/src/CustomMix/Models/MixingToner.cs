/*
 * Serializable model for one toner line in a custom mix: database id, product number, description
 * and weight in grams. Each scalar property reads and writes one inner Properties instance and
 * raises a change notification on set, so bound views can refresh. Items and its BindingListView
 * are created on first read. The view wraps that same list and is not serialized, so it is rebuilt
 * after deserialization.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace MixLogic.CustomMix.Models
{
    [Serializable]
    public class MixingToner : MVC.Model
    {
        public int DatabaseId
        {
            set
            {
                Property.DatabaseId = value;
                OnPropertyChanged(nameof(DatabaseId));
            }
            get
            {
                return Property.DatabaseId;
            }
        }

        public string ProductNumber
        {
            set
            {
                Property.ProductNumber = value;
                OnPropertyChanged(nameof(ProductNumber));
            }
            get
            {
                return Property.ProductNumber;
            }
        }

        public string ProductDescription
        {
            set
            {
                Property.ProductDescription = value;
                OnPropertyChanged(nameof(ProductDescription));
            }
            get
            {
                return Property.ProductDescription;
            }
        }

        public decimal Grams
        {
            set
            {
                Property.Grams = value;
                OnPropertyChanged(nameof(Grams));
            }
            get
            {
                return Property.Grams;
            }
        }

        public List<MixingToner> Items
        {
            get
            {
                // Created lazily, so callers never receive null; a model with no child toners
                // yields an empty list.
                if (Property.Items == null) Property.Items = new List<MixingToner>();
                return Property.Items;
            }
        }

        public BindingListView<MixingToner> BindingListItems
        {
            get
            {
                // Goes through the Items getter, so the backing list exists before the view is
                // built over it.
                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<MixingToner>(Items);
                return Property.BindingListItems;
            }
        }

        [Serializable]
        class Properties
        {
            public List<MixingToner> Items;

            /// <summary>
            /// Skipped by serialization; after deserializing it is null until the BindingListItems
            /// getter rebuilds it from Items.
            /// </summary>
            [NonSerialized]
            public BindingListView<MixingToner> BindingListItems;

            public int DatabaseId = 0;
            public string ProductNumber = string.Empty;
            public string ProductDescription = string.Empty;
            public decimal Grams = 0;
        }
         
        Properties Property = new Properties();
    }
}

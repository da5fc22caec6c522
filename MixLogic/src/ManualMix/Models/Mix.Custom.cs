/*
 * Holds a mix and its ingredients as bindable models for the manual mix screen. Each public
 * property reads and writes a field of a private, serializable Properties object and raises a
 * property-change notification named after itself. The views bind to these names as strings: the
 * grid columns use ProductNumber, ProductDescription, TargetGrams and ActualGrams, and the
 * description box uses RichTextFormatDescription. Both classes also expose Items, a lazily created
 * list of their own type, and a BindingListView over that same list for grid binding.
 */
using System;
using System.Collections.Generic;
using MVC;
using Equin.ApplicationFramework;

namespace MixLogic.ManualMix.Models
{
    /// <summary>
    /// A mix's own values sit beside Items, which holds further Mix objects, so one instance can
    /// serve as a single record or as a list container.
    /// </summary>
    [Serializable()]
    public class Mix : Model
    {
        /// <summary>
        /// One ingredient row of the mix, with the same lazily created Items and BindingListItems
        /// pattern as the outer class.
        /// </summary>
        [Serializable()]
        public class Ingredient : Model
        {
            public int DatabaseId
            {
                get
                {
                    return Property.DatabaseId;
                }
                set
                {
                    Property.DatabaseId = value;
                    // The name passed must match the property name exactly, because bound controls
                    // look up the changed property by this string; a mismatch leaves the grid
                    // showing stale values.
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
            public decimal TargetGrams
            {
                get
                {
                    return Property.TargetGrams;
                }
                set
                {
                    Property.TargetGrams = value;
                    OnPropertyChanged("TargetGrams");
                }
            }
            /// <summary>
            /// Shown in the Actual column, the only grid column that is not read-only, so user
            /// edits reach this setter.
            /// </summary>
            public decimal ActualGrams
            {
                get
                {
                    return Property.ActualGrams;
                }
                set
                {
                    Property.ActualGrams = value;
                    OnPropertyChanged("ActualGrams");
                }
            }
            public decimal ReferenceGramWeight
            {
                get
                {
                    return Property.ReferenceGramWeight;
                }
                set
                {
                    Property.ReferenceGramWeight = value;
                    OnPropertyChanged("ReferenceGramWeight");
                }
            }
            public bool IsSprayableComponent
            {
                get
                {
                    return Property.IsSprayableComponent;
                }
                set
                {
                    Property.IsSprayableComponent = value;
                    OnPropertyChanged("IsSprayableComponent");
                }
            }
            public decimal Ratio
            {
                get
                {
                    return Property.Ratio;
                }
                set
                {
                    Property.Ratio = value;
                    OnPropertyChanged("Ratio");
                }
            }
            public string QuantitativeMeasure
            {
                get
                {
                    return Property.QuantitativeMeasure;
                }
                set
                {
                    Property.QuantitativeMeasure = value;
                    OnPropertyChanged("QuantitativeMeasure");
                }
            }
            public string ProportionalMeasure
            {
                get
                {
                    return Property.ProportionalMeasure;
                }
                set
                {
                    Property.ProportionalMeasure = value;
                    OnPropertyChanged("ProportionalMeasure");
                }
            }
            public string ComputationRule
            {
                get
                {
                    return Property.ComputationRule;
                }
                set
                {
                    Property.ComputationRule = value;
                    OnPropertyChanged("ComputationRule");
                }
            }
            public string MixStatus
            {
                get
                {
                    return Property.MixStatus;
                }
                set
                {
                    Property.MixStatus = value;
                    OnPropertyChanged("MixStatus");
                }
            }

            /// <summary>
            /// All ingredient state lives in this one object so it can be serialized as a unit;
            /// strings start empty and numbers at zero, so a fresh ingredient shows blank text and
            /// 0 grams rather than nulls.
            /// </summary>
            [Serializable()]
            private class Properties
            {
                public List<Ingredient> Items = null;
                /// <summary>
                /// Not serialized, so after deserialization this is null and the BindingListItems
                /// getter rebuilds it over Items.
                /// </summary>
                [NonSerialized]
                public BindingListView<Ingredient> BindingListItems = null;

                public int DatabaseId = 0;
                public string ProductNumber = string.Empty;
                public string ProductDescription = string.Empty;
                public decimal Density = 0;
                public decimal TargetGrams = 0;
                public decimal ActualGrams = 0;
                public decimal ReferenceGramWeight = 0;
                public bool IsSprayableComponent = false;
                public decimal Ratio = 0;
                public string QuantitativeMeasure = string.Empty;
                public string ProportionalMeasure = string.Empty;
                public string ComputationRule = string.Empty;
                public string MixStatus = string.Empty;

            }
            /// <summary>
            /// Created with the instance; every accessor above reads through it.
            /// </summary>
            private Properties Property = new Properties();

            public List<Ingredient> Items
            {
                get
                {
                    // Items has no setter and is created once, so the binding view built over it
                    // keeps pointing at the same list that callers add to.
                    if (Property.Items == null)
                        Property.Items = new List<Ingredient>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Created on first access over the same list as Items, which it creates if needed.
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
        }

        public int DatabaseId
        {
            get
            {
                return Property.DatabaseId;
            }
            set
            {
                Property.DatabaseId = value;
                OnPropertyChanged("DatabaseId");
            }
        }
        /// <summary>
        /// Unlike Items, this list can be replaced through the setter, which raises a change for
        /// Ingredients; a null assigned here is returned as null.
        /// </summary>
        public List<Ingredient> Ingredients
        {
            get
            {
                return Property.Ingredients;
            }
            set
            {
                Property.Ingredients = value;
                OnPropertyChanged("Ingredients");
            }
        }
        /// <summary>
        /// Bound to the read-only rich text box at the top of the screen, so changing this value
        /// redraws that text.
        /// </summary>
        public string RichTextFormatDescription
        {
            get
            {
                return Property.RichTextFormatDescription;
            }
            set
            {
                Property.RichTextFormatDescription = value;
                OnPropertyChanged("RichTextFormatDescription");
            }
        }

        #region Generic
        /// <summary>
        /// Serializable holder for the mix's state, mirroring the ingredient version.
        /// </summary>
        [Serializable()]
        private class Properties
        {
            public List<Mix> Items = null;
            /// <summary>
            /// Skipped by serialization and recreated on demand by the BindingListItems getter.
            /// </summary>
            [NonSerialized]
            public BindingListView<Mix> BindingListItems = null;

            public int DatabaseId = 0;
            /// <summary>
            /// Created eagerly, so a new Mix starts with an empty ingredient list rather than null.
            /// </summary>
            public List<Ingredient> Ingredients = new List<Ingredient>();
            public string RichTextFormatDescription = string.Empty;

        }
        private Properties Property = new Properties();

        public List<Mix> Items
        {
            get
            {
                // Created on first read and never replaced, so the view built by BindingListItems
                // stays over this list.
                if (Property.Items == null)
                    Property.Items = new List<Mix>();
                return Property.Items;
            }
        }
        /// <summary>
        /// Lazily created over Items, which it creates if needed.
        /// </summary>
        public BindingListView<Mix> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null)
                    Property.BindingListItems = new BindingListView<Mix>(Items);
                return Property.BindingListItems;
            }
        }
        #endregion
    }
}

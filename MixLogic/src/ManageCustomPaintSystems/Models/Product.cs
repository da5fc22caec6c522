/*
 * Carries one product's identity, density, weight-percent breakdown, two VOC figures, an Include
 * flag, a HasChanged flag and two link ids. It can also hold Product rows through Items and a
 * BindingListView built over that list. All values sit in one private Properties object, so
 * serialization copies that object except the view. Each setter stores the value and then calls
 * OnPropertyChanged with the exact property name, which name-based data binding uses to find the
 * property. No setter validates, compares or derives anything.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
namespace MixLogic.ManageCustomPaintSystems.Models
{
        [Serializable()]
        public class Product : MVC.Model
        {
                public int DatabaseId
                {
                        get { return Property.DatabaseId; }
                        set
                        {
                                Property.DatabaseId = value;
                                // The string passed must stay identical to the property name; a
                                // typo, or renaming only one side, leaves bound controls without
                                // the update.
                                OnPropertyChanged("DatabaseId");
                        }
                }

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

                public decimal Density
                {
                        get { return Property.Density; }
                        set
                        {
                                // Stored as given, with no unit, sign or range check, and no other
                                // property is recomputed from it.
                                Property.Density = value;
                                OnPropertyChanged("Density");
                        }
                }

                /// <summary>
                /// Like every WeightPercent property below, this is accepted as is, with no 0 to
                /// 100 check and no check that the set sums to 100. For example, setting 60 here
                /// and 50 on WeightPercentSolvent leaves both values at 60 and 50.
                /// </summary>
                public decimal WeightPercentWater
                {
                        get { return Property.WeightPercentWater; }
                        set
                        {
                                Property.WeightPercentWater = value;
                                OnPropertyChanged("WeightPercentWater");
                        }
                }

                public decimal WeightPercentSolidMaterial
                {
                        get { return Property.WeightPercentSolidMaterial; }
                        set
                        {
                                Property.WeightPercentSolidMaterial = value;
                                OnPropertyChanged("WeightPercentSolidMaterial");
                        }
                }

                public decimal WeightPercentSolvent
                {
                        get { return Property.WeightPercentSolvent; }
                        set
                        {
                                Property.WeightPercentSolvent = value;
                                OnPropertyChanged("WeightPercentSolvent");
                        }
                }

                public decimal WeightPercentAcetone
                {
                        get { return Property.WeightPercentAcetone; }
                        set
                        {
                                Property.WeightPercentAcetone = value;
                                OnPropertyChanged("WeightPercentAcetone");
                        }
                }

                public decimal WeightPercentPctbf
                {
                        get { return Property.WeightPercentPctbf; }
                        set
                        {
                                Property.WeightPercentPctbf = value;
                                OnPropertyChanged("WeightPercentPctbf");
                        }
                }

                public decimal WeightPercentTba
                {
                        get { return Property.WeightPercentTba; }
                        set
                        {
                                Property.WeightPercentTba = value;
                                OnPropertyChanged("WeightPercentTba");
                        }
                }

                public decimal WeightPercentMa
                {
                        get { return Property.WeightPercentMa; }
                        set
                        {
                                Property.WeightPercentMa = value;
                                OnPropertyChanged("WeightPercentMa");
                        }
                }

                /// <summary>
                /// Held independently of Density and the weight percentages. Changing those does
                /// not update this value or VOCPoundPerGallonLessExempt, so whoever fills them must
                /// keep them consistent.
                /// </summary>
                public decimal VOCPoundsPerGallon
                {
                        get { return Property.VOCPoundsPerGallon; }
                        set
                        {
                                Property.VOCPoundsPerGallon = value;
                                OnPropertyChanged("VOCPoundsPerGallon");
                        }
                }

                public decimal VOCPoundPerGallonLessExempt
                {
                        get { return Property.VOCPoundPerGallonLessExempt; }
                        set
                        {
                                Property.VOCPoundPerGallonLessExempt = value;
                                OnPropertyChanged("VOCPoundPerGallonLessExempt");
                        }
                }

                /// <summary>
                /// Plain flag; this class never reads it.
                /// </summary>
                public bool Include
                {
                        get { return Property.Include; }
                        set
                        {
                                Property.Include = value;
                                OnPropertyChanged("Include");
                        }
                }

                /// <summary>
                /// None of the other setters touch this flag, so editing Density or any other value
                /// leaves it as it was until a caller sets it. Assigning it raises its own
                /// HasChanged notification.
                /// </summary>
                public bool HasChanged
                {
                        get { return Property.HasChanged; }
                        set
                        {
                                Property.HasChanged = value;
                                OnPropertyChanged("HasChanged");
                        }
                }

                /// <summary>
                /// Like CustomPaintSystemProductId, this stays 0 from the field initializer until a
                /// caller assigns it; the class never sets it itself.
                /// </summary>
                public int IngredientId
                {
                        get { return Property.IngredientId; }
                        set
                        {
                                Property.IngredientId = value;
                                OnPropertyChanged("IngredientId");
                        }
                }

                public int CustomPaintSystemProductId
                {
                        get { return Property.CustomPaintSystemProductId; }
                        set
                        {
                                Property.CustomPaintSystemProductId = value;
                                OnPropertyChanged("CustomPaintSystemProductId");
                        }
                }

                public List<Product> Items
                {
                        get
                        {
                                // Created on the first read, so Items never returns null,
                                // including after deserializing an instance whose list had never
                                // been read.
                                if (Property.Items == null) Property.Items = new List<Product>();
                                return Property.Items;
                        }
                }

                public BindingListView<Product> BindingListItems
                {
                        get
                        {
                                // Built once over the very list Items returns and then reused. It
                                // is NonSerialized, so after deserialization it is null and gets
                                // rebuilt here from the deserialized list.
                                if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Product>(Items);
                                return Property.BindingListItems;
                        }
                }

                /// <summary>
                /// Sole backing store for every property; it is created with the object, so getters
                /// read its fields without null checks.
                /// </summary>
                private Properties Property = new Properties();

                /// <summary>
                /// Nothing to do here: every starting value comes from the Properties field
                /// initializers.
                /// </summary>
                public Product()
                {
                }

                [Serializable()]
                private class Properties
                {
                        public List<Product> Items;
                        /// <summary>
                        /// Excluded from serialization so the list travels without its view; the
                        /// lazy getter restores it.
                        /// </summary>
                        [NonSerialized()]
                        public BindingListView<Product> BindingListItems;
                        public int DatabaseId = 0;
                        public string ProductNumber = string.Empty;
                        public string ProductDescription = string.Empty;
                        /// <summary>
                        /// Numeric values start at 0m, so a new Product reads as zero density and
                        /// zero percentages until set.
                        /// </summary>
                        public decimal Density = 0m;
                        public decimal WeightPercentWater = 0m;
                        public decimal WeightPercentSolidMaterial = 0m;
                        public decimal WeightPercentSolvent = 0m;
                        public decimal WeightPercentAcetone = 0m;
                        public decimal WeightPercentPctbf = 0m;
                        public decimal WeightPercentTba = 0m;
                        public decimal WeightPercentMa = 0m;
                        public decimal VOCPoundsPerGallon = 0m;
                        public decimal VOCPoundPerGallonLessExempt = 0m;
                        /// <summary>
                        /// A new Product starts neither included nor changed.
                        /// </summary>
                        public bool Include = false;
                        public bool HasChanged = false;
                        public int IngredientId = 0;
                        public int CustomPaintSystemProductId = 0;
                }
        }
}

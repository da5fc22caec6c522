/*
 * Holds one product's mixing-ratio record as an object that UI controls can bind to. Each public
 * property reads and writes a field of a private nested Properties object, and each setter then
 * calls the inherited OnPropertyChanged with the property's name. The nested Additive class
 * follows the same pattern for a single additive line, and the outer record keeps its additives in
 * a list of that type. Both classes also expose an Items list of their own type, created on first
 * read, and a cached BindingListView over that list. CloneMembers copies the scalar values into a
 * fresh instance.
 */
using System;
using System.Collections.Generic;

using Equin.ApplicationFramework;

using MVC;

namespace MixLogic.PrimersClears.Models
{
    /// <summary>
    /// Bindable model for one product's mixing-ratio data: up to four numbered components (suffix
    /// _01 to _04), each with a computation rule, product number, measures, ratio and over/under
    /// tolerance, plus a list of additives. All state lives in the nested Properties object so that
    /// one field holds everything serialized.
    /// </summary>
    [Serializable()]
    class PrimerSearchRatioSelector : Model
    {
        #region Model

        /// <summary>
        /// Every setter in this region writes the backing field and then raises OnPropertyChanged
        /// with the property's own name. The string must match the property name exactly, or bound
        /// controls will not refresh.
        /// </summary>
        public string Ratio
        {
            // Reads straight from the backing object. Until a value is set, this returns
            // string.Empty from the field initializer rather than null, though a caller can still
            // store null through the setter.
            get { return Property.Ratio; }
            set
            {
                // The setter does not compare the new value with the old one, so assigning the
                // same value again still raises a notification.
                Property.Ratio = value;
                // The value is stored before the notification is raised. A listener that reads the
                // property back during the notification therefore sees the new value, not the old
                // one.
                this.OnPropertyChanged("Ratio");
            }
        }

        /// <summary>
        /// Stored as a single free-text string. This model does not split, parse or validate it.
        /// </summary>
        public string Ingredients
        {
            get { return Property.Ingredients; }
            set
            {
                Property.Ingredients = value;
                this.OnPropertyChanged("Ingredients");
            }
        }

        /// <summary>
        /// This is the record-level product number. It is separate from ProductNumber_01 to
        /// ProductNumber_04, and setting one never changes any of the others.
        /// </summary>
        public string ProductNumber
        {
            get { return Property.ProductNumber; }
            set
            {
                Property.ProductNumber = value;
                this.OnPropertyChanged("ProductNumber");
            }
        }

        public string ProductDescription
        {
            get { return Property.ProductDescription; }
            set
            {
                Property.ProductDescription = value;
                this.OnPropertyChanged("ProductDescription");
            }
        }

        public string ProductShortDescription
        {
            get { return Property.ProductShortDescription; }
            set
            {
                Property.ProductShortDescription = value;
                this.OnPropertyChanged("ProductShortDescription");
            }
        }

        /// <summary>
        /// The category number is kept as a string, so a value with leading zeros such as "007"
        /// keeps them. No numeric conversion happens anywhere in this class.
        /// </summary>
        public string ProductCategoryNumber
        {
            get { return Property.ProductCategoryNumber; }
            set
            {
                Property.ProductCategoryNumber = value;
                this.OnPropertyChanged("ProductCategoryNumber");
            }
        }

        public string ProductCategoryDescription
        {
            get { return Property.ProductCategoryDescription; }
            set
            {
                Property.ProductCategoryDescription = value;
                this.OnPropertyChanged("ProductCategoryDescription");
            }
        }

        /// <summary>
        /// Defaults to 0 until set. Additive also carries a BaseRatioNumber of its own.
        /// </summary>
        public int BaseRatioNumber
        {
            get { return Property.BaseRatioNumber; }
            set
            {
                Property.BaseRatioNumber = value;
                this.OnPropertyChanged("BaseRatioNumber");
            }
        }

        public string StandardDescription
        {
            get { return Property.StandardDescription; }
            set
            {
                Property.StandardDescription = value;
                this.OnPropertyChanged("StandardDescription");
            }
        }

        /// <summary>
        /// Because the default is 0, this model alone cannot tell a stored 0 apart from a value
        /// that was never set.
        /// </summary>
        public int CombinationNumber
        {
            get { return Property.CombinationNumber; }
            set
            {
                Property.CombinationNumber = value;
                this.OnPropertyChanged("CombinationNumber");
            }
        }

        /// <summary>
        /// The four rule fields are independent strings. Nothing here ties a component's rule to
        /// its ratio, measures or product number, and an unused component just keeps string.Empty.
        /// </summary>
        public string ComputationRule_01
        {
            get { return Property.ComputationRule_01; }
            set
            {
                Property.ComputationRule_01 = value;
                this.OnPropertyChanged("ComputationRule_01");
            }
        }

        public string ComputationRule_02
        {
            get { return Property.ComputationRule_02; }
            set
            {
                Property.ComputationRule_02 = value;
                this.OnPropertyChanged("ComputationRule_02");
            }
        }

        public string ComputationRule_03
        {
            get { return Property.ComputationRule_03; }
            set
            {
                Property.ComputationRule_03 = value;
                this.OnPropertyChanged("ComputationRule_03");
            }
        }

        public string ComputationRule_04
        {
            get { return Property.ComputationRule_04; }
            set
            {
                Property.ComputationRule_04 = value;
                this.OnPropertyChanged("ComputationRule_04");
            }
        }

        /// <summary>
        /// Components are reached only through their numbered suffix, with no indexed access. Code
        /// that walks all four components has to name each property in turn, for example
        /// ProductNumber_01 through ProductNumber_04.
        /// </summary>
        public string ProductNumber_01
        {
            get { return Property.ProductNumber_01; }
            set
            {
                Property.ProductNumber_01 = value;
                this.OnPropertyChanged("ProductNumber_01");
            }
        }

        public string ProductNumber_02
        {
            get { return Property.ProductNumber_02; }
            set
            {
                Property.ProductNumber_02 = value;
                this.OnPropertyChanged("ProductNumber_02");
            }
        }

        public string ProductNumber_03
        {
            get { return Property.ProductNumber_03; }
            set
            {
                Property.ProductNumber_03 = value;
                this.OnPropertyChanged("ProductNumber_03");
            }
        }

        public string ProductNumber_04
        {
            get { return Property.ProductNumber_04; }
            set
            {
                Property.ProductNumber_04 = value;
                this.OnPropertyChanged("ProductNumber_04");
            }
        }

        /// <summary>
        /// Both the proportional and the quantitative measures are strings. Any arithmetic on them
        /// needs the caller to parse them first, and an unused component returns string.Empty.
        /// </summary>
        public string ProportionalMeasure_01
        {
            get { return Property.ProportionalMeasure_01; }
            set
            {
                Property.ProportionalMeasure_01 = value;
                this.OnPropertyChanged("ProportionalMeasure_01");
            }
        }

        public string ProportionalMeasure_02
        {
            get { return Property.ProportionalMeasure_02; }
            set
            {
                Property.ProportionalMeasure_02 = value;
                this.OnPropertyChanged("ProportionalMeasure_02");
            }
        }

        public string ProportionalMeasure_03
        {
            get { return Property.ProportionalMeasure_03; }
            set
            {
                Property.ProportionalMeasure_03 = value;
                this.OnPropertyChanged("ProportionalMeasure_03");
            }
        }

        public string ProportionalMeasure_04
        {
            get { return Property.ProportionalMeasure_04; }
            set
            {
                Property.ProportionalMeasure_04 = value;
                this.OnPropertyChanged("ProportionalMeasure_04");
            }
        }

        public string QuantitativeMeasure_01
        {
            get { return Property.QuantitativeMeasure_01; }
            set
            {
                Property.QuantitativeMeasure_01 = value;
                this.OnPropertyChanged("QuantitativeMeasure_01");
            }
        }

        public string QuantitativeMeasure_02
        {
            get { return Property.QuantitativeMeasure_02; }
            set
            {
                Property.QuantitativeMeasure_02 = value;
                this.OnPropertyChanged("QuantitativeMeasure_02");
            }
        }

        public string QuantitativeMeasure_03
        {
            get { return Property.QuantitativeMeasure_03; }
            set
            {
                Property.QuantitativeMeasure_03 = value;
                this.OnPropertyChanged("QuantitativeMeasure_03");
            }
        }

        public string QuantitativeMeasure_04
        {
            get { return Property.QuantitativeMeasure_04; }
            set
            {
                Property.QuantitativeMeasure_04 = value;
                this.OnPropertyChanged("QuantitativeMeasure_04");
            }
        }

        /// <summary>
        /// Ratio_01 to Ratio_04 are decimals that default to 0. The string Ratio above is a
        /// separate value and is not derived from them.
        /// </summary>
        public decimal Ratio_01
        {
            // Because the type is decimal, values such as 0.25 and 0.75 are held exactly, so
            // Ratio_01 + Ratio_02 compares equal to 1 with no rounding error, unlike with double.
            get { return Property.Ratio_01; }
            set
            {
                Property.Ratio_01 = value;
                this.OnPropertyChanged("Ratio_01");
            }
        }

        public decimal Ratio_02
        {
            get { return Property.Ratio_02; }
            set
            {
                Property.Ratio_02 = value;
                this.OnPropertyChanged("Ratio_02");
            }
        }

        public decimal Ratio_03
        {
            get { return Property.Ratio_03; }
            set
            {
                Property.Ratio_03 = value;
                this.OnPropertyChanged("Ratio_03");
            }
        }

        public decimal Ratio_04
        {
            get { return Property.Ratio_04; }
            set
            {
                Property.Ratio_04 = value;
                this.OnPropertyChanged("Ratio_04");
            }
        }

        /// <summary>
        /// The tolerance percentages are whole ints that default to 0. The setters apply no range
        /// check, so negative or very large values are stored as given.
        /// </summary>
        public int ToleranceOverPercent_01
        {
            // Over and under values are stored as separate ints per component. For example, 5 over
            // and 3 under on component 01 are simply kept as 5 and 3, and no band is computed from
            // them or from Ratio_01 here.
            get { return Property.ToleranceOverPercent_01; }
            set
            {
                Property.ToleranceOverPercent_01 = value;
                this.OnPropertyChanged("ToleranceOverPercent_01");
            }
        }

        public int ToleranceOverPercent_02
        {
            get { return Property.ToleranceOverPercent_02; }
            set
            {
                Property.ToleranceOverPercent_02 = value;
                this.OnPropertyChanged("ToleranceOverPercent_02");
            }
        }

        public int ToleranceOverPercent_03
        {
            get { return Property.ToleranceOverPercent_03; }
            set
            {
                Property.ToleranceOverPercent_03 = value;
                this.OnPropertyChanged("ToleranceOverPercent_03");
            }
        }

        public int ToleranceOverPercent_04
        {
            get { return Property.ToleranceOverPercent_04; }
            set
            {
                Property.ToleranceOverPercent_04 = value;
                this.OnPropertyChanged("ToleranceOverPercent_04");
            }
        }

        public int ToleranceUnderPercent_01
        {
            get { return Property.ToleranceUnderPercent_01; }
            set
            {
                Property.ToleranceUnderPercent_01 = value;
                this.OnPropertyChanged("ToleranceUnderPercent_01");
            }
        }

        public int ToleranceUnderPercent_02
        {
            get { return Property.ToleranceUnderPercent_02; }
            set
            {
                Property.ToleranceUnderPercent_02 = value;
                this.OnPropertyChanged("ToleranceUnderPercent_02");
            }
        }

        public int ToleranceUnderPercent_03
        {
            get { return Property.ToleranceUnderPercent_03; }
            set
            {
                Property.ToleranceUnderPercent_03 = value;
                this.OnPropertyChanged("ToleranceUnderPercent_03");
            }
        }

        public int ToleranceUnderPercent_04
        {
            get { return Property.ToleranceUnderPercent_04; }
            set
            {
                Property.ToleranceUnderPercent_04 = value;
                this.OnPropertyChanged("ToleranceUnderPercent_04");
            }
        }

        /// <summary>
        /// The setter stores the caller's list reference and does not copy it, so later changes to
        /// that list show through here. Assigning null is accepted, and readers must then handle
        /// null.
        /// </summary>
        public List<PrimerSearchRatioSelector.Additive> Additives
        {
            // The getter hands out the stored list itself. Adding or removing additives through it
            // changes this model without any notification, because only the setter calls
            // OnPropertyChanged.
            get { return Property.Additives; }
            set
            {
                Property.Additives = value;
                // This fires only when the whole list reference is replaced, not when its contents
                // change.
                this.OnPropertyChanged("Additives");
            }
        }

        /// <summary>
        /// This is the last scalar in the model. A new scalar property must be added here, to the
        /// nested Properties class and to CloneMembers, or clones will silently lose its value.
        /// </summary>
        public string ProductRatiosDescription
        {
            get { return Property.ProductRatiosDescription; }
            set
            {
                Property.ProductRatiosDescription = value;
                this.OnPropertyChanged("ProductRatiosDescription");
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// A single backing object holds all field values. Serialization therefore captures the
        /// model as one unit.
        /// </summary>
        Properties Property = new Properties();

        /// <summary>
        /// The list is created on first read, so this getter never returns null.
        /// </summary>
        public List<PrimerSearchRatioSelector> Items
        {
            get
            {
                // After a deserialization, this branch also runs if Items was null when the object
                // was saved, because the list field is serialized as it stood.
                if ((this.Property.Items == null))
                    this.Property.Items = new List<PrimerSearchRatioSelector>();

                // The stored reference is returned, so callers add child records straight into the
                // backing list. The view from BindingListItems wraps this same list instance.
                return this.Property.Items;
            }
        }

        /// <summary>
        /// The view wraps the list returned by the Items getter, so the list is created first if
        /// needed. Once created, the view is cached and is not rebuilt if Items is later replaced.
        /// </summary>
        public BindingListView<PrimerSearchRatioSelector> BindingListItems
        {
            get
            {
                // Going through this.Items rather than Property.Items makes sure the list exists
                // before the view is constructed over it, even on the very first access.
                if ((this.Property.BindingListItems == null))
                    this.Property.BindingListItems = new BindingListView<PrimerSearchRatioSelector>(this.Items);

                // Repeated reads return the same view instance, so any sort or filter applied to
                // it by a bound control persists between accesses.
                return this.Property.BindingListItems;
            }
        }
        #endregion

        /// <summary>
        /// Copies the scalar fields onto a new instance. Additives, Items and BindingListItems are
        /// not copied, so the clone starts with an empty Additives list and no child items. The
        /// property setters raise a change notification for each assignment on the new object.
        /// </summary>
        public PrimerSearchRatioSelector CloneMembers()
        {
            // The new instance gets its own Properties object from the field initializer, so it
            // shares no backing storage with the source. Copied strings are shared references,
            // which is harmless because strings are immutable.
            PrimerSearchRatioSelector Clone = new PrimerSearchRatioSelector();

            // Each value goes through a public setter. No setter reads any other field, so the
            // order of these assignments does not affect the result.
            Clone.BaseRatioNumber = this.BaseRatioNumber;
            Clone.CombinationNumber = this.CombinationNumber;
            Clone.ComputationRule_01 = this.ComputationRule_01;
            Clone.ComputationRule_02 = this.ComputationRule_02;
            Clone.ComputationRule_03 = this.ComputationRule_03;
            Clone.ComputationRule_04 = this.ComputationRule_04;
            Clone.Ingredients = this.Ingredients;
            Clone.ProductCategoryDescription = this.ProductCategoryDescription;
            Clone.ProductCategoryNumber = this.ProductCategoryNumber;
            Clone.ProductDescription = this.ProductDescription;
            Clone.ProductNumber = this.ProductNumber;
            Clone.ProductNumber_01 = this.ProductNumber_01;
            Clone.ProductNumber_02 = this.ProductNumber_02;
            Clone.ProductNumber_03 = this.ProductNumber_03;
            Clone.ProductNumber_04 = this.ProductNumber_04;
            Clone.ProductShortDescription = this.ProductShortDescription;
            Clone.ProportionalMeasure_01 = this.ProportionalMeasure_01;
            Clone.ProportionalMeasure_02 = this.ProportionalMeasure_02;
            Clone.ProportionalMeasure_03 = this.ProportionalMeasure_03;
            Clone.ProportionalMeasure_04 = this.ProportionalMeasure_04;
            Clone.QuantitativeMeasure_01 = this.QuantitativeMeasure_01;
            Clone.QuantitativeMeasure_02 = this.QuantitativeMeasure_02;
            Clone.QuantitativeMeasure_03 = this.QuantitativeMeasure_03;
            Clone.QuantitativeMeasure_04 = this.QuantitativeMeasure_04;
            // The string Ratio and the four decimal ratios are copied one by one. None of them is
            // recomputed from the others, so the clone keeps whatever combination the source held.
            Clone.Ratio = this.Ratio;
            Clone.Ratio_01 = this.Ratio_01;
            Clone.Ratio_02 = this.Ratio_02;
            Clone.Ratio_03 = this.Ratio_03;
            Clone.Ratio_04 = this.Ratio_04;
            Clone.StandardDescription = this.StandardDescription;
            Clone.ToleranceOverPercent_01 = this.ToleranceOverPercent_01;
            Clone.ToleranceOverPercent_02 = this.ToleranceOverPercent_02;
            Clone.ToleranceOverPercent_03 = this.ToleranceOverPercent_03;
            Clone.ToleranceOverPercent_04 = this.ToleranceOverPercent_04;
            Clone.ToleranceUnderPercent_01 = this.ToleranceUnderPercent_01;
            Clone.ToleranceUnderPercent_02 = this.ToleranceUnderPercent_02;
            Clone.ToleranceUnderPercent_03 = this.ToleranceUnderPercent_03;
            Clone.ToleranceUnderPercent_04 = this.ToleranceUnderPercent_04;
            Clone.ProductRatiosDescription = this.ProductRatiosDescription;

            // The clone comes back with the fresh empty Additives list from the initializer.
            // Additives added to the clone later do not appear in the source, and the source's
            // additives must be copied by the caller if they are needed.
            return Clone;
        }

        #region Child Class

        /// <summary>
        /// One additive line of a ratio, ordered by Sequence, with an allowed RangeLow to RangeHigh
        /// band. It uses the same backing-object pattern as its outer class.
        /// </summary>
        [Serializable()]
        public class Additive : Model
        {
            #region Model

            /// <summary>
            /// This is independent of the outer record's BaseRatioNumber. Nothing here copies the
            /// parent's value when an Additive is placed in an Additives list, so callers must set
            /// it themselves.
            /// </summary>
            public int BaseRatioNumber
            {
                get { return Property.BaseRatioNumber; }
                set
                {
                    Property.BaseRatioNumber = value;
                    this.OnPropertyChanged("BaseRatioNumber");
                }
            }

            /// <summary>
            /// These are unsuffixed counterparts of the outer class's numbered component fields,
            /// since each Additive describes exactly one line.
            /// </summary>
            public string ComputationRule
            {
                get { return Property.ComputationRule; }
                set
                {
                    Property.ComputationRule = value;
                    this.OnPropertyChanged("ComputationRule");
                }
            }

            public string ProductNumber
            {
                get { return Property.ProductNumber; }
                set
                {
                    Property.ProductNumber = value;
                    this.OnPropertyChanged("ProductNumber");
                }
            }

            public string ProportionalMeasure
            {
                get { return Property.ProportionalMeasure; }
                set
                {
                    Property.ProportionalMeasure = value;
                    this.OnPropertyChanged("ProportionalMeasure");
                }
            }

            public string QuantitativeMeasure
            {
                get { return Property.QuantitativeMeasure; }
                set
                {
                    Property.QuantitativeMeasure = value;
                    this.OnPropertyChanged("QuantitativeMeasure");
                }
            }

            /// <summary>
            /// RangeHigh and RangeLow default to 0, and no setter checks that RangeLow is at most
            /// RangeHigh.
            /// </summary>
            public int RangeHigh
            {
                get { return Property.RangeHigh; }
                set
                {
                    Property.RangeHigh = value;
                    this.OnPropertyChanged("RangeHigh");
                }
            }

            public int RangeLow
            {
                // With RangeLow 10 and RangeHigh 5, both values are stored as given. Code reading
                // the band should not assume they are in order.
                get { return Property.RangeLow; }
                set
                {
                    Property.RangeLow = value;
                    this.OnPropertyChanged("RangeLow");
                }
            }

            /// <summary>
            /// Here Ratio is a decimal, while the outer class's Ratio is a string. Moving a value
            /// between the two needs an explicit conversion.
            /// </summary>
            public decimal Ratio
            {
                get { return Property.Ratio; }
                set
                {
                    Property.Ratio = value;
                    this.OnPropertyChanged("Ratio");
                }
            }

            /// <summary>
            /// The list keeps insertion order whatever this number holds. Two additives may share a
            /// Sequence, and any ordering by it is left to readers, for example a sort on the
            /// binding view.
            /// </summary>
            public int Sequence
            {
                get { return Property.Sequence; }
                set
                {
                    Property.Sequence = value;
                    this.OnPropertyChanged("Sequence");
                }
            }

            public string ProductDescription
            {
                // Defaults to string.Empty, like the other string fields of Additive.
                get { return Property.ProductDescription; }
                set
                {
                    Property.ProductDescription = value;
                    this.OnPropertyChanged("ProductDescription");
                }
            }
            #endregion

            #region Properties

            /// <summary>
            /// This private field is the only per-instance data Additive holds besides what the
            /// base class carries. All values therefore travel together when an Additive is
            /// serialized.
            /// </summary>
            Properties Property = new Properties();

            /// <summary>
            /// Created lazily on first read, so the list is never null when read through this
            /// getter.
            /// </summary>
            public List<Additive> Items
            {
                get
                {
                    // This is the same lazy pattern as the outer Items. The first read creates the
                    // list, and later reads return that same instance.
                    if ((this.Property.Items == null))
                        this.Property.Items = new List<Additive>();

                    return this.Property.Items;
                }
            }

            /// <summary>
            /// Built over the list returned by the Items getter, which creates it if needed. The
            /// view is cached after it is first created.
            /// </summary>
            public BindingListView<Additive> BindingListItems
            {
                get
                {
                    // Reading through this.Items makes sure the list exists before the view wraps
                    // it.
                    if ((this.Property.BindingListItems == null))
                        this.Property.BindingListItems = new BindingListView<Additive>(this.Items);

                    return this.Property.BindingListItems;
                }
            }
            #endregion

            /// <summary>
            /// The attribute is needed because the Property field holding this object is serialized
            /// along with its Additive. Without it, formatter-based serialization of an Additive
            /// would throw on this nested type.
            /// </summary>
            [Serializable()]
            class Properties
            {
                /// <summary>
                /// Unlike the view, this list is serialized, so child additives survive a save and
                /// load.
                /// </summary>
                public List<Additive> Items;
                /// <summary>
                /// Excluded from serialization. After deserializing, this field is null, and the
                /// getter rebuilds the view on next access.
                /// </summary>
                [NonSerialized()]
                public BindingListView<Additive> BindingListItems;

                public int BaseRatioNumber = 0;
                /// <summary>
                /// The strings start as string.Empty, so bound controls show blank text rather than
                /// null. Formatter-based deserialization writes the saved values back directly and
                /// does not rerun these initializers.
                /// </summary>
                public string ComputationRule = string.Empty;
                public string ProductNumber = string.Empty;
                public string ProportionalMeasure = string.Empty;
                public string QuantitativeMeasure = string.Empty;
                public int RangeHigh = 0;
                public int RangeLow = 0;
                public decimal Ratio = 0;
                public int Sequence = 0;
                public string ProductDescription = string.Empty;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is the outer record's storage type. It is marked serializable for the same reason
        /// as the Additive version, because the Property field holding it is serialized with the
        /// record.
        /// </summary>
        [Serializable()]
        class Properties
        {
            /// <summary>
            /// Child records in this list are serialized with their parent, so the whole nested
            /// tree round-trips together. A child's own Items list is included as well.
            /// </summary>
            public List<PrimerSearchRatioSelector> Items;
            /// <summary>
            /// Like the field in Additive.Properties, this view is excluded from serialization.
            /// After deserializing, this field is null, and the getter rebuilds the view on next
            /// access.
            /// </summary>
            [NonSerialized()]
            public BindingListView<PrimerSearchRatioSelector> BindingListItems;

            /// <summary>
            /// String defaults of string.Empty let CloneMembers and bound controls read every field
            /// without null checks on a freshly constructed record.
            /// </summary>
            public string Ratio = string.Empty;
            public string Ingredients = string.Empty;
            public string ProductNumber = string.Empty;
            public string ProductDescription = string.Empty;
            public string ProductShortDescription = string.Empty;
            public string ProductCategoryNumber = string.Empty;
            public string ProductCategoryDescription = string.Empty;
            public int BaseRatioNumber = 0;
            public string StandardDescription = string.Empty;
            public int CombinationNumber = 0;
            public string ComputationRule_01 = string.Empty;
            public string ComputationRule_02 = string.Empty;
            public string ComputationRule_03 = string.Empty;
            public string ComputationRule_04 = string.Empty;
            public string ProductNumber_01 = string.Empty;
            public string ProductNumber_02 = string.Empty;
            public string ProductNumber_03 = string.Empty;
            public string ProductNumber_04 = string.Empty;
            public string ProportionalMeasure_01 = string.Empty;
            public string ProportionalMeasure_02 = string.Empty;
            public string ProportionalMeasure_03 = string.Empty;
            public string ProportionalMeasure_04 = string.Empty;
            public string QuantitativeMeasure_01 = string.Empty;
            public string QuantitativeMeasure_02 = string.Empty;
            public string QuantitativeMeasure_03 = string.Empty;
            public string QuantitativeMeasure_04 = string.Empty;
            /// <summary>
            /// The decimal ratios and the int tolerances and numbers below all default to 0, so an
            /// untouched component reads as zero rather than as missing.
            /// </summary>
            public decimal Ratio_01 = 0;
            public decimal Ratio_02 = 0;
            public decimal Ratio_03 = 0;
            public decimal Ratio_04 = 0;
            public int ToleranceOverPercent_01 = 0;
            public int ToleranceOverPercent_02 = 0;
            public int ToleranceOverPercent_03 = 0;
            public int ToleranceOverPercent_04 = 0;
            public int ToleranceUnderPercent_01 = 0;
            public int ToleranceUnderPercent_02 = 0;
            public int ToleranceUnderPercent_03 = 0;
            public int ToleranceUnderPercent_04 = 0;
            /// <summary>
            /// Starts as an empty list, so Additives is non-null unless a caller assigns null.
            /// </summary>
            public List<Additive> Additives = new List<Additive>();
            /// <summary>
            /// A new field added here also needs a matching public property and a line in
            /// CloneMembers, or it will be serialized but invisible to bindings and lost by clones.
            /// </summary>
            public string ProductRatiosDescription = string.Empty;
        }
        #endregion
    }
}

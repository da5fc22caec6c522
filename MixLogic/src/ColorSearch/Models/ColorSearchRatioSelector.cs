/*
 * Models one ratio choice from a color search. It holds product and category text, a base ratio
 * and combination number, and four numbered slots each for rule, product number, measures, ratio
 * and over/under tolerance, plus a list of nested Additive rows. As in the other models, every
 * property reads and writes a private Properties holder and raises OnPropertyChanged with its
 * name. CloneMembers copies the scalar values into a new instance. UniqueId flattens those values
 * and the additives into one lowercase comma-joined string, so instances whose listed values
 * format the same yield equal strings.
 */
namespace MixLogic.ColorSearch.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Equin.ApplicationFramework;

    using MVC;

    /// <summary>
    /// The Properties holder is marked Serializable too, so its fields are written along with the
    /// instance.
    /// </summary>
    [Serializable]
    public class ColorSearchRatioSelector : Model
    {
        /// <summary>
        /// Created with the instance, so every getter reads a field already set to empty, zero or
        /// an empty list.
        /// </summary>
        private Properties Property = new Properties();
        /// <summary>
        /// Ratio is free text, separate from the decimal Ratio_01 to Ratio_04 slots and from
        /// Additive.Ratio. UniqueId lists it first.
        /// </summary>
        public string Ratio { get { return Property.Ratio; } set { Property.Ratio = value; OnPropertyChanged("Ratio"); } }
        public string Ingredients { get { return Property.Ingredients; } set { Property.Ingredients = value; OnPropertyChanged("Ingredients"); } }
        public string ProductNumber { get { return Property.ProductNumber; } set { Property.ProductNumber = value; OnPropertyChanged("ProductNumber"); } }
        public string ProductDescription { get { return Property.ProductDescription; } set { Property.ProductDescription = value; OnPropertyChanged("ProductDescription"); } }
        public string ProductShortDescription { get { return Property.ProductShortDescription; } set { Property.ProductShortDescription = value; OnPropertyChanged("ProductShortDescription"); } }
        public string ProductCategoryNumber { get { return Property.ProductCategoryNumber; } set { Property.ProductCategoryNumber = value; OnPropertyChanged("ProductCategoryNumber"); } }
        public string ProductCategoryDescription { get { return Property.ProductCategoryDescription; } set { Property.ProductCategoryDescription = value; OnPropertyChanged("ProductCategoryDescription"); } }
        /// <summary>
        /// BaseRatioNumber and CombinationNumber are ints defaulting to 0, and UniqueId formats
        /// them with ToString.
        /// </summary>
        public int BaseRatioNumber { get { return Property.BaseRatioNumber; } set { Property.BaseRatioNumber = value; OnPropertyChanged("BaseRatioNumber"); } }
        public string StandardDescription { get { return Property.StandardDescription; } set { Property.StandardDescription = value; OnPropertyChanged("StandardDescription"); } }
        public int CombinationNumber { get { return Property.CombinationNumber; } set { Property.CombinationNumber = value; OnPropertyChanged("CombinationNumber"); } }
        /// <summary>
        /// The _01 to _04 suffixes form four parallel slots. Slot n of ComputationRule,
        /// ProductNumber, ProportionalMeasure, QuantitativeMeasure, Ratio and both tolerances
        /// belong together only by their shared suffix. Nothing here links them or checks how many
        /// slots are filled.
        /// </summary>
        public string ComputationRule_01 { get { return Property.ComputationRule_01; } set { Property.ComputationRule_01 = value; OnPropertyChanged("ComputationRule_01"); } }
        public string ComputationRule_02 { get { return Property.ComputationRule_02; } set { Property.ComputationRule_02 = value; OnPropertyChanged("ComputationRule_02"); } }
        public string ComputationRule_03 { get { return Property.ComputationRule_03; } set { Property.ComputationRule_03 = value; OnPropertyChanged("ComputationRule_03"); } }
        public string ComputationRule_04 { get { return Property.ComputationRule_04; } set { Property.ComputationRule_04 = value; OnPropertyChanged("ComputationRule_04"); } }
        public string ProductNumber_01 { get { return Property.ProductNumber_01; } set { Property.ProductNumber_01 = value; OnPropertyChanged("ProductNumber_01"); } }
        public string ProductNumber_02 { get { return Property.ProductNumber_02; } set { Property.ProductNumber_02 = value; OnPropertyChanged("ProductNumber_02"); } }
        public string ProductNumber_03 { get { return Property.ProductNumber_03; } set { Property.ProductNumber_03 = value; OnPropertyChanged("ProductNumber_03"); } }
        public string ProductNumber_04 { get { return Property.ProductNumber_04; } set { Property.ProductNumber_04 = value; OnPropertyChanged("ProductNumber_04"); } }
        public string ProportionalMeasure_01 { get { return Property.ProportionalMeasure_01; } set { Property.ProportionalMeasure_01 = value; OnPropertyChanged("ProportionalMeasure_01"); } }
        public string ProportionalMeasure_02 { get { return Property.ProportionalMeasure_02; } set { Property.ProportionalMeasure_02 = value; OnPropertyChanged("ProportionalMeasure_02"); } }
        public string ProportionalMeasure_03 { get { return Property.ProportionalMeasure_03; } set { Property.ProportionalMeasure_03 = value; OnPropertyChanged("ProportionalMeasure_03"); } }
        public string ProportionalMeasure_04 { get { return Property.ProportionalMeasure_04; } set { Property.ProportionalMeasure_04 = value; OnPropertyChanged("ProportionalMeasure_04"); } }
        public string QuantitativeMeasure_01 { get { return Property.QuantitativeMeasure_01; } set { Property.QuantitativeMeasure_01 = value; OnPropertyChanged("QuantitativeMeasure_01"); } }
        public string QuantitativeMeasure_02 { get { return Property.QuantitativeMeasure_02; } set { Property.QuantitativeMeasure_02 = value; OnPropertyChanged("QuantitativeMeasure_02"); } }
        public string QuantitativeMeasure_03 { get { return Property.QuantitativeMeasure_03; } set { Property.QuantitativeMeasure_03 = value; OnPropertyChanged("QuantitativeMeasure_03"); } }
        public string QuantitativeMeasure_04 { get { return Property.QuantitativeMeasure_04; } set { Property.QuantitativeMeasure_04 = value; OnPropertyChanged("QuantitativeMeasure_04"); } }
        /// <summary>
        /// Decimals keep their scale, so 1.5 and 1.50 are equal numbers but format as 1.5 and 1.50,
        /// giving different UniqueId strings.
        /// </summary>
        public decimal Ratio_01 { get { return Property.Ratio_01; } set { Property.Ratio_01 = value; OnPropertyChanged("Ratio_01"); } }
        public decimal Ratio_02 { get { return Property.Ratio_02; } set { Property.Ratio_02 = value; OnPropertyChanged("Ratio_02"); } }
        public decimal Ratio_03 { get { return Property.Ratio_03; } set { Property.Ratio_03 = value; OnPropertyChanged("Ratio_03"); } }
        public decimal Ratio_04 { get { return Property.Ratio_04; } set { Property.Ratio_04 = value; OnPropertyChanged("Ratio_04"); } }
        /// <summary>
        /// Tolerances are plain ints with no range check here, so negative or very large values are
        /// stored as given.
        /// </summary>
        public int ToleranceOverPercent_01 { get { return Property.ToleranceOverPercent_01; } set { Property.ToleranceOverPercent_01 = value; OnPropertyChanged("ToleranceOverPercent_01"); } }
        public int ToleranceOverPercent_02 { get { return Property.ToleranceOverPercent_02; } set { Property.ToleranceOverPercent_02 = value; OnPropertyChanged("ToleranceOverPercent_02"); } }
        public int ToleranceOverPercent_03 { get { return Property.ToleranceOverPercent_03; } set { Property.ToleranceOverPercent_03 = value; OnPropertyChanged("ToleranceOverPercent_03"); } }
        public int ToleranceOverPercent_04 { get { return Property.ToleranceOverPercent_04; } set { Property.ToleranceOverPercent_04 = value; OnPropertyChanged("ToleranceOverPercent_04"); } }
        public int ToleranceUnderPercent_01 { get { return Property.ToleranceUnderPercent_01; } set { Property.ToleranceUnderPercent_01 = value; OnPropertyChanged("ToleranceUnderPercent_01"); } }
        public int ToleranceUnderPercent_02 { get { return Property.ToleranceUnderPercent_02; } set { Property.ToleranceUnderPercent_02 = value; OnPropertyChanged("ToleranceUnderPercent_02"); } }
        public int ToleranceUnderPercent_03 { get { return Property.ToleranceUnderPercent_03; } set { Property.ToleranceUnderPercent_03 = value; OnPropertyChanged("ToleranceUnderPercent_03"); } }
        public int ToleranceUnderPercent_04 { get { return Property.ToleranceUnderPercent_04; } set { Property.ToleranceUnderPercent_04 = value; OnPropertyChanged("ToleranceUnderPercent_04"); } }
        /// <summary>
        /// The setter accepts any list, including null, and replaces the reference rather than
        /// copying the items. UniqueId enumerates this list, so it must be non-null whenever the
        /// key is read.
        /// </summary>
        public List<Additive> Additives { get { return Property.Additives; } set { Property.Additives = value; OnPropertyChanged("Additives"); } }
        /// <summary>
        /// CloneMembers copies ColorRatiosDescription, but UniqueId leaves it out, so two instances
        /// that differ only here get the same key.
        /// </summary>
        public string ColorRatiosDescription { get { return Property.ColorRatiosDescription; } set { Property.ColorRatiosDescription = value; OnPropertyChanged("ColorRatiosDescription"); } }

        // Required Elements
        // Model Element Containers
        public List<ColorSearchRatioSelector> Items { get { if (Property.Items == null) Property.Items = new List<ColorSearchRatioSelector>(); return Property.Items; } }
        // List Container
        public BindingListView<ColorSearchRatioSelector> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<ColorSearchRatioSelector>(Items); return Property.BindingListItems; } }
        /// <summary>
        /// Plain fields behind every property. The public wrappers add the change notification on
        /// top of them.
        /// </summary>
        [Serializable]
        private class Properties
        {
            /// <summary>
            /// Null until the Items getter creates it. Items has no setter, so the list object
            /// never changes afterward.
            /// </summary>
            public List<ColorSearchRatioSelector> Items;  // Model element containers
            /// <summary>
            /// Built on the first read of BindingListItems as a view over Items, then reused.
            /// </summary>
            public BindingListView<ColorSearchRatioSelector> BindingListItems; // List container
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
            /// The only field initialised to a new collection, so Additives reads as an empty list
            /// rather than null on a fresh instance. A clone gets its own empty list from this
            /// initializer.
            /// </summary>
            public List<Additive> Additives = new List<Additive>();
            public string ColorRatiosDescription = string.Empty;
        }
        /// <summary>
        /// Returns a new instance with each scalar property copied through its setter, so the copy
        /// raises its own change notifications. Additives, Items and the view are not copied, which
        /// leaves the copy with an empty Additives list and no children. Strings are immutable and
        /// the numbers are values, so later edits to either object do not show in the other.
        /// </summary>
        public ColorSearchRatioSelector CloneMembers()
        {
            // The default constructor gives o its own Properties holder, so the assignments below
            // never touch this instance's fields.
            var o = new ColorSearchRatioSelector();
            o.BaseRatioNumber = BaseRatioNumber;
            o.CombinationNumber = CombinationNumber;
            o.ComputationRule_01 = ComputationRule_01;
            o.ComputationRule_02 = ComputationRule_02;
            o.ComputationRule_03 = ComputationRule_03;
            o.ComputationRule_04 = ComputationRule_04;
            o.Ingredients = Ingredients;
            o.ProductCategoryDescription = ProductCategoryDescription;
            o.ProductCategoryNumber = ProductCategoryNumber;
            o.ProductDescription = ProductDescription;
            o.ProductNumber = ProductNumber;
            o.ProductNumber_01 = ProductNumber_01;
            o.ProductNumber_02 = ProductNumber_02;
            o.ProductNumber_03 = ProductNumber_03;
            o.ProductNumber_04 = ProductNumber_04;
            o.ProductShortDescription = ProductShortDescription;
            o.ProportionalMeasure_01 = ProportionalMeasure_01;
            o.ProportionalMeasure_02 = ProportionalMeasure_02;
            o.ProportionalMeasure_03 = ProportionalMeasure_03;
            o.ProportionalMeasure_04 = ProportionalMeasure_04;
            o.QuantitativeMeasure_01 = QuantitativeMeasure_01;
            o.QuantitativeMeasure_02 = QuantitativeMeasure_02;
            o.QuantitativeMeasure_03 = QuantitativeMeasure_03;
            o.QuantitativeMeasure_04 = QuantitativeMeasure_04;
            o.Ratio = Ratio;
            o.Ratio_01 = Ratio_01;
            o.Ratio_02 = Ratio_02;
            o.Ratio_03 = Ratio_03;
            o.Ratio_04 = Ratio_04;
            o.StandardDescription = StandardDescription;
            o.ToleranceOverPercent_01 = ToleranceOverPercent_01;
            o.ToleranceOverPercent_02 = ToleranceOverPercent_02;
            o.ToleranceOverPercent_03 = ToleranceOverPercent_03;
            o.ToleranceOverPercent_04 = ToleranceOverPercent_04;
            o.ToleranceUnderPercent_01 = ToleranceUnderPercent_01;
            o.ToleranceUnderPercent_02 = ToleranceUnderPercent_02;
            o.ToleranceUnderPercent_03 = ToleranceUnderPercent_03;
            o.ToleranceUnderPercent_04 = ToleranceUnderPercent_04;
            // This is the one copied value that UniqueId leaves out.
            o.ColorRatiosDescription = ColorRatiosDescription;
            return o;
        }
        /// <summary>
        /// Recomputed on every read and never cached, so it always reflects the current values,
        /// including the current Additives.
        /// </summary>
        public string UniqueId
        {
            get
            {
                // Collects the 38 scalar values in a fixed order. That order is part of the key,
                // so reordering these entries changes every key produced.
                List<string> list = new List<string>();
                list.AddRange(new string[]
                    {
                        Ratio,
                        Ingredients,
                        ProductNumber,
                        ProductDescription,
                        ProductShortDescription,
                        ProductCategoryNumber,
                        ProductCategoryDescription,
                        BaseRatioNumber.ToString(),
                        StandardDescription,
                        CombinationNumber.ToString(),
                        ComputationRule_01,
                        ComputationRule_02,
                        ComputationRule_03,
                        ComputationRule_04,
                        ProductNumber_01,
                        ProductNumber_02,
                        ProductNumber_03,
                        ProductNumber_04,
                        ProportionalMeasure_01,
                        ProportionalMeasure_02,
                        ProportionalMeasure_03,
                        ProportionalMeasure_04,
                        QuantitativeMeasure_01,
                        QuantitativeMeasure_02,
                        QuantitativeMeasure_03,
                        QuantitativeMeasure_04,
                        Ratio_01.ToString(),
                        Ratio_02.ToString(),
                        Ratio_03.ToString(),
                        Ratio_04.ToString(),
                        ToleranceOverPercent_01.ToString(),
                        ToleranceOverPercent_02.ToString(),
                        ToleranceOverPercent_03.ToString(),
                        ToleranceOverPercent_04.ToString(),
                        ToleranceUnderPercent_01.ToString(),
                        ToleranceUnderPercent_02.ToString(),
                        ToleranceUnderPercent_03.ToString(),
                        ToleranceUnderPercent_04.ToString()
                    });
                // Additives
                foreach (var o in Additives)
                {
                    // Each additive adds ten entries. These are its base ratio number, rule,
                    // product number, both measures, range high then low, ratio and sequence, then
                    // the selector's own ProductDescription rather than the additive's. Additives
                    // are taken in list order, so the same rows in a different order give a
                    // different key.
                    list.AddRange(new string[]
                    {
                        o.BaseRatioNumber.ToString(),
                        o.ComputationRule,
                        o.ProductNumber,
                        o.ProportionalMeasure,
                        o.QuantitativeMeasure,
                        o.RangeHigh.ToString(),
                        o.RangeLow.ToString(),
                        o.Ratio.ToString(),
                        o.Sequence.ToString(),
                        ProductDescription
                    });
                }
                
                // Joins all entries with commas, lowercases the result, then strips carriage
                // returns and line feeds, so "Mix\r\nA" and "MixA" both become "mixa". Null
                // strings join as empty segments. For example, a default instance with no
                // additives begins ",,,,,,,0,,0": seven empty strings, then BaseRatioNumber,
                // StandardDescription and CombinationNumber. Numbers and ToLower use the current
                // culture, so under a comma-decimal culture 1.5 formats as "1,5".
                return String.Join(",", list.ToArray()).ToLower().Replace("\r", "").Replace("\n", "");
            }
        }

        /// <summary>
        /// One row of the selector's Additives list, with the same holder and notification pattern.
        /// The outer UniqueId reads its fields, so changing them changes the selector's key.
        /// </summary>
        [Serializable]
        public class Additive : Model
        {
            /// <summary>
            /// Inside Additive the name Properties resolves to the nested holder declared below,
            /// not the outer selector's, so each additive has its own fields.
            /// </summary>
            private Properties Property = new Properties();
            public int BaseRatioNumber { get { return Property.BaseRatioNumber; } set { Property.BaseRatioNumber = value; OnPropertyChanged("BaseRatioNumber"); } }
            public string ComputationRule { get { return Property.ComputationRule; } set { Property.ComputationRule = value; OnPropertyChanged("ComputationRule"); } }
            public string ProductNumber { get { return Property.ProductNumber; } set { Property.ProductNumber = value; OnPropertyChanged("ProductNumber"); } }
            public string ProportionalMeasure { get { return Property.ProportionalMeasure; } set { Property.ProportionalMeasure = value; OnPropertyChanged("ProportionalMeasure"); } }
            public string QuantitativeMeasure { get { return Property.QuantitativeMeasure; } set { Property.QuantitativeMeasure = value; OnPropertyChanged("QuantitativeMeasure"); } }
            /// <summary>
            /// RangeHigh and RangeLow are independent ints, and nothing here requires RangeLow to
            /// be at most RangeHigh.
            /// </summary>
            public int RangeHigh { get { return Property.RangeHigh; } set { Property.RangeHigh = value; OnPropertyChanged("RangeHigh"); } }
            public int RangeLow { get { return Property.RangeLow; } set { Property.RangeLow = value; OnPropertyChanged("RangeLow"); } }
            /// <summary>
            /// Formatted by UniqueId with ToString, so its decimal scale shows in the key.
            /// </summary>
            public decimal Ratio { get { return Property.Ratio; } set { Property.Ratio = value; OnPropertyChanged("Ratio"); } }
            /// <summary>
            /// Only stored. UniqueId follows the order of the Additives list, not this number.
            /// </summary>
            public int Sequence { get { return Property.Sequence; } set { Property.Sequence = value; OnPropertyChanged("Sequence"); } }
            /// <summary>
            /// Not read by the outer UniqueId, which writes the selector's ProductDescription for
            /// every additive entry instead.
            /// </summary>
            public string ProductDescription { get { return Property.ProductDescription; } set { Property.ProductDescription = value; OnPropertyChanged("ProductDescription"); } }

            // Required Elements
            // Model Element Containers
            public List<Additive> Items { get { if (Property.Items == null) Property.Items = new List<Additive>(); return Property.Items; } }
            // List Container
            public BindingListView<Additive> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Additive>(Items); return Property.BindingListItems; } }
            [Serializable]
            private class Properties
            {
                public List<Additive> Items;  // Model element containers
                /// <summary>
                /// Excluded from serialization. After deserializing, the BindingListItems getter
                /// rebuilds the view over the restored Items.
                /// </summary>
                [NonSerialized]
                public BindingListView<Additive> BindingListItems; // List container
                /// <summary>
                /// With these defaults, a new additive adds "0,,,,,0,0,0,0," to UniqueId, followed
                /// by the lowercased selector ProductDescription.
                /// </summary>
                public int BaseRatioNumber = 0;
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
    }
}

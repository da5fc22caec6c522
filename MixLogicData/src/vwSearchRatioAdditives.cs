/*
 * Maps rows of a ratio-additive search into objects whose values live in a Properties holder.
 * Property setters write to that holder and call OnPropertyChanged, while Select fills the holder
 * directly. Select passes the nullable filters in SelectParams to Manager.Select together with
 * ColumnTypes, then copies each returned object array into a new item, position by position.
 */
using System;
using System.Collections.Generic;

namespace MixLogicData
{
    public partial class Manager
    {
        public partial class vwSearchRatioAdditives
        {
            /// <summary>
            /// Holds the column values behind the public properties; the list and binding-list
            /// fields are marked NonSerialized, so serializing the holder carries only the nine
            /// column values.
            /// </summary>
            [Serializable]
            class Properties
            {
                [NonSerialized] public List<vwSearchRatioAdditives> Items;
                [NonSerialized] public Equin.ApplicationFramework.BindingListView<vwSearchRatioAdditives> BindingListItems;
                public int? BaseRatioNumber;
                public string ProductNumber;
                public string ComputationRule;
                public string ProportionalMeasure;
                public string QuantitativeMeasure;
                public int Sequence;
                public int? RangeLow;
                public int? RangeHigh;
                public decimal Ratio;
            }
            /// <summary>
            /// Readonly, so each object keeps one holder for its whole life; the setters below and
            /// Select both write into it.
            /// </summary>
            readonly Properties Property = new Properties();

            /// <summary>
            /// Nine types in the same order as the Row indexes read in Select, from 0 for
            /// BaseRatioNumber to 8 for Ratio; a change to one needs the same change to the other.
            /// </summary>
            static Type[] ColumnTypes = { typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int?), typeof(int?), typeof(decimal) };

            /// <summary>
            /// Each setter stores into the holder before calling OnPropertyChanged with the
            /// property's own name, so the new value is already in place when that call runs.
            /// </summary>
            public int? BaseRatioNumber { get { return Property.BaseRatioNumber; } set { Property.BaseRatioNumber = value; OnPropertyChanged("BaseRatioNumber"); } }
            public string ProductNumber { get { return Property.ProductNumber; } set { Property.ProductNumber = value; OnPropertyChanged("ProductNumber"); } }
            public string ComputationRule { get { return Property.ComputationRule; } set { Property.ComputationRule = value; OnPropertyChanged("ComputationRule"); } }
            public string ProportionalMeasure { get { return Property.ProportionalMeasure; } set { Property.ProportionalMeasure = value; OnPropertyChanged("ProportionalMeasure"); } }
            public string QuantitativeMeasure { get { return Property.QuantitativeMeasure; } set { Property.QuantitativeMeasure = value; OnPropertyChanged("QuantitativeMeasure"); } }
            public int Sequence { get { return Property.Sequence; } set { Property.Sequence = value; OnPropertyChanged("Sequence"); } }
            public int? RangeLow { get { return Property.RangeLow; } set { Property.RangeLow = value; OnPropertyChanged("RangeLow"); } }
            public int? RangeHigh { get { return Property.RangeHigh; } set { Property.RangeHigh = value; OnPropertyChanged("RangeHigh"); } }
            public decimal Ratio { get { return Property.Ratio; } set { Property.Ratio = value; OnPropertyChanged("Ratio"); } }

            public class SelectParams
            {
                public int? BaseRatioNumber = null;
                public string ProductNumber = null;
                public string ComputationRule = null;
                public string ProportionalMeasure = null;
                public string QuantitativeMeasure = null;
                /// <summary>
                /// Nullable here although the Sequence property is a plain int, so this filter can
                /// be left unset; any field left null is passed to Manager.Select as null.
                /// </summary>
                public int? Sequence = null;
                public int? RangeLow = null;
                public int? RangeHigh = null;
                public decimal? Ratio = null;
            }

            /// <summary>The additives of a ratio, in Sequence order.</summary>
            public static List<vwSearchRatioAdditives> Select(SelectParams sp)
            {
                var List = new List<vwSearchRatioAdditives>();
                foreach (object[] Row in Manager.Select(SelectQuery, ColumnTypes, sp.BaseRatioNumber, sp.ProductNumber, sp.ComputationRule, sp.ProportionalMeasure, sp.QuantitativeMeasure, sp.Sequence, sp.RangeLow, sp.RangeHigh, sp.Ratio))
                {
                    // Values go into Item.Property rather than through the public setters, so
                    // building the list makes no OnPropertyChanged calls.
                    var Item = new vwSearchRatioAdditives();
                    Item.Property.BaseRatioNumber = (int?)Row[0];
                    Item.Property.ProductNumber = (string)Row[1];
                    Item.Property.ComputationRule = (string)Row[2];
                    Item.Property.ProportionalMeasure = (string)Row[3];
                    Item.Property.QuantitativeMeasure = (string)Row[4];
                    // Sequence here and Ratio at index 8 are unboxed to non-nullable types, so
                    // these two columns must hold a value in every row for the casts to succeed.
                    Item.Property.Sequence = (int)Row[5];
                    Item.Property.RangeLow = (int?)Row[6];
                    Item.Property.RangeHigh = (int?)Row[7];
                    Item.Property.Ratio = (decimal)Row[8];
                    List.Add(Item);
                }
                return List;
            }
        }
    }
}

/*
 * Reads the vwSearchColorRatios view into objects, one per row. Select hands SelectQuery,
 * ColumnTypes and the 35 filter values of a SelectParams to Manager.Select, and Read casts each
 * returned object[] into the matching auto-properties. Nothing here inserts, updates or tracks
 * changes, so the objects are plain read results. A filter left null leaves its column
 * unrestricted, and the query orders rows by CombinationNumber.
 */
using System;
using System.Collections.Generic;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>Ready-to-spray mixing ratios of a paint system.</summary>
        [Serializable]
        public partial class vwSearchColorRatios : MVC.Model, IvwSearchColorRatios
        {
            /// <summary>
            /// Each of the 35 columns has a filter of the form ({n} is null OR column = {n}), and
            /// the filters are joined with AND, so a null parameter switches its filter off. With
            /// only PaintSystemNumber set, {8} is the one value that is not null, and only
            /// [PaintSystemNumber] = {8} restricts the rows. A filter that is set also drops rows
            /// whose column is NULL, since a comparison with NULL is never true.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[BaseRatioNumber]
,[StandardDescription]
,[ComputationRule_01]
,[ProportionalMeasure_01]
,[QuantitativeMeasure_01]
,[ToleranceOverPercent_01]
,[ToleranceUnderPercent_01]
,[Ratio_01]
,[PaintSystemNumber]
,[ComputationRule_02]
,[ProportionalMeasure_02]
,[QuantitativeMeasure_02]
,[ToleranceOverPercent_02]
,[ToleranceUnderPercent_02]
,[Ratio_02]
,[ComputationRule_03]
,[ProportionalMeasure_03]
,[QuantitativeMeasure_03]
,[ToleranceOverPercent_03]
,[ToleranceUnderPercent_03]
,[Ratio_03]
,[ProductNumber_03]
,[ComputationRule_04]
,[ProportionalMeasure_04]
,[QuantitativeMeasure_04]
,[ToleranceOverPercent_04]
,[ToleranceUnderPercent_04]
,[Ratio_04]
,[ProductNumber_04]
,[CombinationNumber]
,[ProductNumber_02]
,[PaintSystemShortDescription]
,[PaintSystemDescription]
,[IsSelectable]
,[ColorRatiosDescription]
FROM
[vwSearchColorRatios]
WHERE
({0} is null OR [BaseRatioNumber] = {0})
 AND ({1} is null OR [StandardDescription] = {1})
 AND ({2} is null OR [ComputationRule_01] = {2})
 AND ({3} is null OR [ProportionalMeasure_01] = {3})
 AND ({4} is null OR [QuantitativeMeasure_01] = {4})
 AND ({5} is null OR [ToleranceOverPercent_01] = {5})
 AND ({6} is null OR [ToleranceUnderPercent_01] = {6})
 AND ({7} is null OR [Ratio_01] = {7})
 AND ({8} is null OR [PaintSystemNumber] = {8})
 AND ({9} is null OR [ComputationRule_02] = {9})
 AND ({10} is null OR [ProportionalMeasure_02] = {10})
 AND ({11} is null OR [QuantitativeMeasure_02] = {11})
 AND ({12} is null OR [ToleranceOverPercent_02] = {12})
 AND ({13} is null OR [ToleranceUnderPercent_02] = {13})
 AND ({14} is null OR [Ratio_02] = {14})
 AND ({15} is null OR [ComputationRule_03] = {15})
 AND ({16} is null OR [ProportionalMeasure_03] = {16})
 AND ({17} is null OR [QuantitativeMeasure_03] = {17})
 AND ({18} is null OR [ToleranceOverPercent_03] = {18})
 AND ({19} is null OR [ToleranceUnderPercent_03] = {19})
 AND ({20} is null OR [Ratio_03] = {20})
 AND ({21} is null OR [ProductNumber_03] = {21})
 AND ({22} is null OR [ComputationRule_04] = {22})
 AND ({23} is null OR [ProportionalMeasure_04] = {23})
 AND ({24} is null OR [QuantitativeMeasure_04] = {24})
 AND ({25} is null OR [ToleranceOverPercent_04] = {25})
 AND ({26} is null OR [ToleranceUnderPercent_04] = {26})
 AND ({27} is null OR [Ratio_04] = {27})
 AND ({28} is null OR [ProductNumber_04] = {28})
 AND ({29} is null OR [CombinationNumber] = {29})
 AND ({30} is null OR [ProductNumber_02] = {30})
 AND ({31} is null OR [PaintSystemShortDescription] = {31})
 AND ({32} is null OR [PaintSystemDescription] = {32})
 AND ({33} is null OR [IsSelectable] = {33})
 AND ({34} is null OR [ColorRatiosDescription] = {34})
 ORDER BY [CombinationNumber]
";

            /// <summary>
            /// Holds 35 types, one per selected column in SELECT order, and Read uses the same
            /// positions. BaseRatioNumber and the _02, _03 and _04 tolerances and ratios are
            /// nullable. The _01 tolerances and ratio, CombinationNumber and IsSelectable use plain
            /// int, decimal and bool.
            /// </summary>
            static Type[] ColumnTypes = { typeof(int?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(decimal), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(int?), typeof(decimal?), typeof(string), typeof(int), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(string) };

            public int? BaseRatioNumber { get; set; }
            public string StandardDescription { get; set; }
            public string ComputationRule_01 { get; set; }
            public string ProportionalMeasure_01 { get; set; }
            public string QuantitativeMeasure_01 { get; set; }
            /// <summary>
            /// Not nullable, like ToleranceUnderPercent_01 and Ratio_01. Read unboxes these cells
            /// directly, so a row with NULL in one of them makes the cast throw instead of giving a
            /// default value.
            /// </summary>
            public int ToleranceOverPercent_01 { get; set; }
            public int ToleranceUnderPercent_01 { get; set; }
            public decimal Ratio_01 { get; set; }
            public string PaintSystemNumber { get; set; }
            public string ComputationRule_02 { get; set; }
            public string ProportionalMeasure_02 { get; set; }
            public string QuantitativeMeasure_02 { get; set; }
            /// <summary>
            /// Nullable, like the other _02, _03 and _04 tolerances and ratios, so NULL cells in
            /// these columns read as null rather than throwing.
            /// </summary>
            public int? ToleranceOverPercent_02 { get; set; }
            public int? ToleranceUnderPercent_02 { get; set; }
            public decimal? Ratio_02 { get; set; }
            public string ComputationRule_03 { get; set; }
            public string ProportionalMeasure_03 { get; set; }
            public string QuantitativeMeasure_03 { get; set; }
            public int? ToleranceOverPercent_03 { get; set; }
            public int? ToleranceUnderPercent_03 { get; set; }
            public decimal? Ratio_03 { get; set; }
            public string ProductNumber_03 { get; set; }
            public string ComputationRule_04 { get; set; }
            public string ProportionalMeasure_04 { get; set; }
            public string QuantitativeMeasure_04 { get; set; }
            public int? ToleranceOverPercent_04 { get; set; }
            public int? ToleranceUnderPercent_04 { get; set; }
            public decimal? Ratio_04 { get; set; }
            public string ProductNumber_04 { get; set; }
            /// <summary>
            /// Not nullable, and this is the column the query sorts by.
            /// </summary>
            public int CombinationNumber { get; set; }
            /// <summary>
            /// Selected near the end, after CombinationNumber, rather than with the other _02
            /// columns, so its index in ColumnTypes and Read is 30.
            /// </summary>
            public string ProductNumber_02 { get; set; }
            public string PaintSystemShortDescription { get; set; }
            public string PaintSystemDescription { get; set; }
            /// <summary>
            /// Read as a plain bool, so a NULL cell makes Read throw. SelectParams.IsSelectable is
            /// bool?, so this filter can be left unset.
            /// </summary>
            public bool IsSelectable { get; set; }
            public string ColorRatiosDescription { get; set; }

            /// <summary>
            /// Every field is nullable and null by default, including those whose model property is
            /// not, so any column can be left out of the filter. A value that is set must equal the
            /// column exactly, because SelectQuery has no range or partial match.
            /// </summary>
            public class SelectParams
            {
                public int? BaseRatioNumber = null;
                public string StandardDescription = null;
                public string ComputationRule_01 = null;
                public string ProportionalMeasure_01 = null;
                public string QuantitativeMeasure_01 = null;
                public int? ToleranceOverPercent_01 = null;
                public int? ToleranceUnderPercent_01 = null;
                public decimal? Ratio_01 = null;
                public string PaintSystemNumber = null;
                public string ComputationRule_02 = null;
                public string ProportionalMeasure_02 = null;
                public string QuantitativeMeasure_02 = null;
                public int? ToleranceOverPercent_02 = null;
                public int? ToleranceUnderPercent_02 = null;
                public decimal? Ratio_02 = null;
                public string ComputationRule_03 = null;
                public string ProportionalMeasure_03 = null;
                public string QuantitativeMeasure_03 = null;
                public int? ToleranceOverPercent_03 = null;
                public int? ToleranceUnderPercent_03 = null;
                public decimal? Ratio_03 = null;
                public string ProductNumber_03 = null;
                public string ComputationRule_04 = null;
                public string ProportionalMeasure_04 = null;
                public string QuantitativeMeasure_04 = null;
                public int? ToleranceOverPercent_04 = null;
                public int? ToleranceUnderPercent_04 = null;
                public decimal? Ratio_04 = null;
                public string ProductNumber_04 = null;
                public int? CombinationNumber = null;
                public string ProductNumber_02 = null;
                public string PaintSystemShortDescription = null;
                public string PaintSystemDescription = null;
                public bool? IsSelectable = null;
                public string ColorRatiosDescription = null;
            }

            /// <summary>
            /// Arguments follow the placeholder order {0} to {34}; moving one out of place would
            /// filter a column by another column's value. A SelectParams with no fields set returns
            /// every row of the view, and a null sp throws as soon as its fields are read.
            /// </summary>
            public static List<vwSearchColorRatios> Select(SelectParams sp)
            {
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.BaseRatioNumber, sp.StandardDescription, sp.ComputationRule_01, sp.ProportionalMeasure_01, sp.QuantitativeMeasure_01, sp.ToleranceOverPercent_01, sp.ToleranceUnderPercent_01, sp.Ratio_01, sp.PaintSystemNumber, sp.ComputationRule_02, sp.ProportionalMeasure_02, sp.QuantitativeMeasure_02, sp.ToleranceOverPercent_02, sp.ToleranceUnderPercent_02, sp.Ratio_02, sp.ComputationRule_03, sp.ProportionalMeasure_03, sp.QuantitativeMeasure_03, sp.ToleranceOverPercent_03, sp.ToleranceUnderPercent_03, sp.Ratio_03, sp.ProductNumber_03, sp.ComputationRule_04, sp.ProportionalMeasure_04, sp.QuantitativeMeasure_04, sp.ToleranceOverPercent_04, sp.ToleranceUnderPercent_04, sp.Ratio_04, sp.ProductNumber_04, sp.CombinationNumber, sp.ProductNumber_02, sp.PaintSystemShortDescription, sp.PaintSystemDescription, sp.IsSelectable, sp.ColorRatiosDescription));
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<vwSearchColorRatios> Read(List<object[]> Rows)
            {
                // An empty row list gives an empty result list.
                var List = new List<vwSearchColorRatios>();
                foreach (object[] Row in Rows)
                {
                    // Each cell is cast to the type at the same index of ColumnTypes. Nullable
                    // targets accept null, while plain int, decimal and bool targets throw on
                    // null. A cell of another boxed type throws InvalidCastException, for example
                    // an int where a decimal is expected, and a row with fewer than 35 cells
                    // throws an index error.
                    List.Add(new vwSearchColorRatios
                    {
                        BaseRatioNumber = (int?)Row[0],
                        StandardDescription = (string)Row[1],
                        ComputationRule_01 = (string)Row[2],
                        ProportionalMeasure_01 = (string)Row[3],
                        QuantitativeMeasure_01 = (string)Row[4],
                        ToleranceOverPercent_01 = (int)Row[5],
                        ToleranceUnderPercent_01 = (int)Row[6],
                        Ratio_01 = (decimal)Row[7],
                        PaintSystemNumber = (string)Row[8],
                        ComputationRule_02 = (string)Row[9],
                        ProportionalMeasure_02 = (string)Row[10],
                        QuantitativeMeasure_02 = (string)Row[11],
                        ToleranceOverPercent_02 = (int?)Row[12],
                        ToleranceUnderPercent_02 = (int?)Row[13],
                        Ratio_02 = (decimal?)Row[14],
                        ComputationRule_03 = (string)Row[15],
                        ProportionalMeasure_03 = (string)Row[16],
                        QuantitativeMeasure_03 = (string)Row[17],
                        ToleranceOverPercent_03 = (int?)Row[18],
                        ToleranceUnderPercent_03 = (int?)Row[19],
                        Ratio_03 = (decimal?)Row[20],
                        ProductNumber_03 = (string)Row[21],
                        ComputationRule_04 = (string)Row[22],
                        ProportionalMeasure_04 = (string)Row[23],
                        QuantitativeMeasure_04 = (string)Row[24],
                        ToleranceOverPercent_04 = (int?)Row[25],
                        ToleranceUnderPercent_04 = (int?)Row[26],
                        Ratio_04 = (decimal?)Row[27],
                        ProductNumber_04 = (string)Row[28],
                        CombinationNumber = (int)Row[29],
                        ProductNumber_02 = (string)Row[30],
                        PaintSystemShortDescription = (string)Row[31],
                        PaintSystemDescription = (string)Row[32],
                        IsSelectable = (bool)Row[33],
                        ColorRatiosDescription = (string)Row[34]
                    });
                }
                // Items come out in the same order as Rows.
                return List;
            }
        }
    }
}

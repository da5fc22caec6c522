/*
 * Lists the variant colour codes of a standard colour from the vwSearchUsageVariants view. Select
 * sends six optional equality filters, in placeholder order, to Manager.Select, and Read maps each
 * returned row to an object by index.
 */
using System;
using System.Collections.Generic;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>The variants of a standard colour code.</summary>
        [Serializable]
        public partial class vwSearchUsageVariants : MVC.Model, IvwSearchUsageVariants
        {
            /// <summary>
            /// A null value makes its clause match every row, and a set value keeps only equal
            /// rows. ORDER BY sorts the result by VariantColorCode, so Read and its callers receive
            /// the variants in that order.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[StandardColorCode]
,[VariantDescription]
,[VariantColorCode]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[ColorFlop]
FROM
[vwSearchUsageVariants]
WHERE
({0} is null OR [StandardColorCode] = {0})
 AND ({1} is null OR [VariantDescription] = {1})
 AND ({2} is null OR [VariantColorCode] = {2})
 AND ({3} is null OR [PaintSystemNumber] = {3})
 AND ({4} is null OR [PaintSystemDescription] = {4})
 AND ({5} is null OR [ColorFlop] = {5})
 ORDER BY [VariantColorCode]
";

            /// <summary>
            /// Six string types, one per selected column, in the same order as the indexes used in
            /// Read.
            /// </summary>
            static Type[] ColumnTypes = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };

            public string StandardColorCode { get; set; }
            public string VariantDescription { get; set; }
            public string VariantColorCode { get; set; }
            public string PaintSystemNumber { get; set; }
            public string PaintSystemDescription { get; set; }
            public string ColorFlop { get; set; }

            public class SelectParams
            {
                /// <summary>
                /// All fields start null, so setting StandardColorCode alone lists every variant of
                /// that code across all paint systems.
                /// </summary>
                public string StandardColorCode = null;
                public string VariantDescription = null;
                public string VariantColorCode = null;
                public string PaintSystemNumber = null;
                public string PaintSystemDescription = null;
                public string ColorFlop = null;
            }

            public static List<vwSearchUsageVariants> Select(SelectParams sp)
            {
                // The six values line up with {0} to {5}; reordering them would apply each filter
                // to the wrong column.
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.StandardColorCode, sp.VariantDescription, sp.VariantColorCode, sp.PaintSystemNumber, sp.PaintSystemDescription, sp.ColorFlop));
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<vwSearchUsageVariants> Read(List<object[]> Rows)
            {
                // Rows are added in the order the query returned them, so the list stays sorted by
                // VariantColorCode.
                var List = new List<vwSearchUsageVariants>();
                foreach (object[] Row in Rows)
                {
                    List.Add(new vwSearchUsageVariants
                    {
                        StandardColorCode = (string)Row[0],
                        VariantDescription = (string)Row[1],
                        VariantColorCode = (string)Row[2],
                        PaintSystemNumber = (string)Row[3],
                        PaintSystemDescription = (string)Row[4],
                        ColorFlop = (string)Row[5]
                    });
                }
                return List;
            }
        }
    }
}

/*
 * Queries the vwSearchProductRatioHeader view by exact match on any of its eight columns and maps
 * each row to an object of this class. Select() passes an all-null SelectParams, which makes every
 * WHERE clause true and so returns the whole view. Select(sp) passes the eight fields of sp in
 * column order to Manager.Select together with the query and ColumnTypes, and Read casts the
 * returned rows back into properties. The SELECT list, WHERE slots, ColumnTypes, argument order
 * and Read indexes all follow one column order and must change together.
 */
using System;
using System.Collections.Generic;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>Primers and clears: one row per product and ratio, grouped by category (StandardDescription).</summary>
        [Serializable]
        public partial class vwSearchProductRatioHeader : MVC.Model, IvwSearchProductRatioHeader
        {
            internal const string SelectQuery = @"
SELECT
[ProductNumber]
,[ProductDescription]
,[ProductShortDescription]
,[ProductCategoryNumber]
,[ProductCategoryDescription]
,[BaseRatioNumber]
,[StandardDescription]
,[ProductRatiosDescription]
FROM
[vwSearchProductRatioHeader]
WHERE
({0} is null OR [ProductNumber] = {0})
 AND ({1} is null OR [ProductDescription] = {1})
 AND ({2} is null OR [ProductShortDescription] = {2})
 AND ({3} is null OR [ProductCategoryNumber] = {3})
 AND ({4} is null OR [ProductCategoryDescription] = {4})
 AND ({5} is null OR [BaseRatioNumber] = {5})
 AND ({6} is null OR [StandardDescription] = {6})
 AND ({7} is null OR [ProductRatiosDescription] = {7})
";

            /// <summary>
            /// Entry 5 is int?. Read unboxes Row[5] with (int?), which succeeds only for a boxed
            /// int or null, so BaseRatioNumber must arrive as exactly Int32.
            /// </summary>
            static Type[] ColumnTypes = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(int?), typeof(string), typeof(string) };

            public string ProductNumber { get; set; }
            public string ProductDescription { get; set; }
            public string ProductShortDescription { get; set; }
            public string ProductCategoryNumber { get; set; }
            public string ProductCategoryDescription { get; set; }
            public int? BaseRatioNumber { get; set; }
            public string StandardDescription { get; set; }
            public string ProductRatiosDescription { get; set; }

            public class SelectParams
            {
                public string ProductNumber = null;
                public string ProductDescription = null;
                public string ProductShortDescription = null;
                public string ProductCategoryNumber = null;
                public string ProductCategoryDescription = null;
                public int? BaseRatioNumber = null;
                public string StandardDescription = null;
                public string ProductRatiosDescription = null;
            }

            public static List<vwSearchProductRatioHeader> Select() { return Select(new SelectParams()); }

            /// <summary>
            /// A non-null filter uses SQL equality, so setting BaseRatioNumber to 3 returns only
            /// rows whose BaseRatioNumber is 3, never rows where it is NULL. sp must not be null,
            /// since its fields are read directly.
            /// </summary>
            public static List<vwSearchProductRatioHeader> Select(SelectParams sp)
            {
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.ProductNumber, sp.ProductDescription, sp.ProductShortDescription, sp.ProductCategoryNumber, sp.ProductCategoryDescription, sp.BaseRatioNumber, sp.StandardDescription, sp.ProductRatiosDescription));
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<vwSearchProductRatioHeader> Read(List<object[]> Rows)
            {
                var List = new List<vwSearchProductRatioHeader>();
                foreach (object[] Row in Rows)
                {
                    // Each cast fails with InvalidCastException if the element is neither null nor
                    // of exactly the cast type, and a row with fewer than eight elements throws
                    // IndexOutOfRangeException.
                    List.Add(new vwSearchProductRatioHeader
                    {
                        ProductNumber = (string)Row[0],
                        ProductDescription = (string)Row[1],
                        ProductShortDescription = (string)Row[2],
                        ProductCategoryNumber = (string)Row[3],
                        ProductCategoryDescription = (string)Row[4],
                        BaseRatioNumber = (int?)Row[5],
                        StandardDescription = (string)Row[6],
                        ProductRatiosDescription = (string)Row[7]
                    });
                }
                // An empty Rows list gives an empty list.
                return List;
            }
        }
    }
}

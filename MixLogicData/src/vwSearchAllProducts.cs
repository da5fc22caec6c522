/*
 * Holds parameterized SQL text for the [vwSearchAllProducts] source, along with lazily built
 * per-instance collections of its records. The select, delete and ids texts share one WHERE clause
 * over 21 columns. The insert, update and select texts list those same columns in one fixed order,
 * so placeholder {n} names the same column in every statement. Items and BindingListItems are
 * created on first read and cached in Property, and the binding view is built over the list that
 * Items returns.
 */
using System;
using System.Collections.Generic;

using Equin.ApplicationFramework;

using MVC;

namespace MixLogicData
{
    public partial class Manager
    {
        public partial class vwSearchAllProducts : Model, IvwSearchAllProducts
        {
            #region Queries
            /// <summary>
            /// Placeholders {0} through {20} are filled in by whatever formats these strings, and
            /// each appears twice per condition, so the substituted text must work both in an is
            /// null test and in an equality. A null placeholder makes its condition true and drops
            /// it out of the filter. For example, with only {5} given, the clause keeps just the
            /// rows whose ProductNumber equals that value.
            /// </summary>
            internal const string IdsQuery =
                "\r\nSELECT\r\n" +
                "\r\n" +
                "FROM\r\n" +
                "[vwSearchAllProducts]\r\n" +
                "WHERE\r\n" +
                "({0} is null OR [PaintSystemNumber] = {0})\r\n" +
                " AND ({1} is null OR [PaintSystemShortDescription] = {1})\r\n" +
                " AND ({2} is null OR [PaintSystemDescription] = {2})\r\n" +
                " AND ({3} is null OR [ProductCategoryNumber] = {3})\r\n" +
                " AND ({4} is null OR [ProductCategoryDescription] = {4})\r\n" +
                " AND ({5} is null OR [ProductNumber] = {5})\r\n" +
                " AND ({6} is null OR [ProductDescription] = {6})\r\n" +
                " AND ({7} is null OR [ProductShortDescription] = {7})\r\n" +
                " AND ({8} is null OR [Density] = {8})\r\n" +
                " AND ({9} is null OR [VOCDry] = {9})\r\n" +
                " AND ({10} is null OR [VOCDryME] = {10})\r\n" +
                " AND ({11} is null OR [VOCTotal] = {11})\r\n" +
                " AND ({12} is null OR [VOCTotalME] = {12})\r\n" +
                " AND ({13} is null OR [WeightPercentWater] = {13})\r\n" +
                " AND ({14} is null OR [WeightPercentSolidMaterial] = {14})\r\n" +
                " AND ({15} is null OR [WeightPercentSolvent] = {15})\r\n" +
                " AND ({16} is null OR [ContainsAluminum] = {16})\r\n" +
                " AND ({17} is null OR [WeightPercentAcetone] = {17})\r\n" +
                " AND ({18} is null OR [WeightPercentPctbf] = {18})\r\n" +
                " AND ({19} is null OR [WeightPercentTba] = {19})\r\n" +
                " AND ({20} is null OR [WeightPercentMa] = {20})\r\n";

            /// <summary>
            /// Uses the same filter as SelectQuery; when all 21 placeholders are null, every
            /// condition holds and the WHERE clause matches every row.
            /// </summary>
            internal const string DeleteQuery =
                "\r\nDELETE FROM [vwSearchAllProducts] WHERE\r\n" +
                "({0} is null OR [PaintSystemNumber] = {0})\r\n" +
                " AND ({1} is null OR [PaintSystemShortDescription] = {1})\r\n" +
                " AND ({2} is null OR [PaintSystemDescription] = {2})\r\n" +
                " AND ({3} is null OR [ProductCategoryNumber] = {3})\r\n" +
                " AND ({4} is null OR [ProductCategoryDescription] = {4})\r\n" +
                " AND ({5} is null OR [ProductNumber] = {5})\r\n" +
                " AND ({6} is null OR [ProductDescription] = {6})\r\n" +
                " AND ({7} is null OR [ProductShortDescription] = {7})\r\n" +
                " AND ({8} is null OR [Density] = {8})\r\n" +
                " AND ({9} is null OR [VOCDry] = {9})\r\n" +
                " AND ({10} is null OR [VOCDryME] = {10})\r\n" +
                " AND ({11} is null OR [VOCTotal] = {11})\r\n" +
                " AND ({12} is null OR [VOCTotalME] = {12})\r\n" +
                " AND ({13} is null OR [WeightPercentWater] = {13})\r\n" +
                " AND ({14} is null OR [WeightPercentSolidMaterial] = {14})\r\n" +
                " AND ({15} is null OR [WeightPercentSolvent] = {15})\r\n" +
                " AND ({16} is null OR [ContainsAluminum] = {16})\r\n" +
                " AND ({17} is null OR [WeightPercentAcetone] = {17})\r\n" +
                " AND ({18} is null OR [WeightPercentPctbf] = {18})\r\n" +
                " AND ({19} is null OR [WeightPercentTba] = {19})\r\n" +
                " AND ({20} is null OR [WeightPercentMa] = {20})\r\n";

            /// <summary>
            /// The column list and the VALUES placeholders run in the same order, {0} for
            /// PaintSystemNumber through {20} for WeightPercentMa, so a new column must go at the
            /// same position in both lists.
            /// </summary>
            internal const string InsertQuery =
                "\r\nINSERT INTO vwSearchAllProducts\r\n" +
                "([PaintSystemNumber]\r\n" +
                ",[PaintSystemShortDescription]\r\n" +
                ",[PaintSystemDescription]\r\n" +
                ",[ProductCategoryNumber]\r\n" +
                ",[ProductCategoryDescription]\r\n" +
                ",[ProductNumber]\r\n" +
                ",[ProductDescription]\r\n" +
                ",[ProductShortDescription]\r\n" +
                ",[Density]\r\n" +
                ",[VOCDry]\r\n" +
                ",[VOCDryME]\r\n" +
                ",[VOCTotal]\r\n" +
                ",[VOCTotalME]\r\n" +
                ",[WeightPercentWater]\r\n" +
                ",[WeightPercentSolidMaterial]\r\n" +
                ",[WeightPercentSolvent]\r\n" +
                ",[ContainsAluminum]\r\n" +
                ",[WeightPercentAcetone]\r\n" +
                ",[WeightPercentPctbf]\r\n" +
                ",[WeightPercentTba]\r\n" +
                ",[WeightPercentMa])\r\n" +
                "VALUES\r\n" +
                "(\r\n" +
                "{0}\r\n" +
                ",{1}\r\n" +
                ",{2}\r\n" +
                ",{3}\r\n" +
                ",{4}\r\n" +
                ",{5}\r\n" +
                ",{6}\r\n" +
                ",{7}\r\n" +
                ",{8}\r\n" +
                ",{9}\r\n" +
                ",{10}\r\n" +
                ",{11}\r\n" +
                ",{12}\r\n" +
                ",{13}\r\n" +
                ",{14}\r\n" +
                ",{15}\r\n" +
                ",{16}\r\n" +
                ",{17}\r\n" +
                ",{18}\r\n" +
                ",{19}\r\n" +
                ",{20}\r\n" +
                ")\r\n" +
                "\r\n";

            /// <summary>
            /// Assigns all 21 columns from placeholders {0} through {20}, numbered as in
            /// InsertQuery, so every column is written whenever this text is used.
            /// </summary>
            internal const string UpdateQuery =
                "\r\nUPDATE [vwSearchAllProducts] SET\r\n" +
                "[PaintSystemNumber] = {0}\r\n" +
                ",[PaintSystemShortDescription] = {1}\r\n" +
                ",[PaintSystemDescription] = {2}\r\n" +
                ",[ProductCategoryNumber] = {3}\r\n" +
                ",[ProductCategoryDescription] = {4}\r\n" +
                ",[ProductNumber] = {5}\r\n" +
                ",[ProductDescription] = {6}\r\n" +
                ",[ProductShortDescription] = {7}\r\n" +
                ",[Density] = {8}\r\n" +
                ",[VOCDry] = {9}\r\n" +
                ",[VOCDryME] = {10}\r\n" +
                ",[VOCTotal] = {11}\r\n" +
                ",[VOCTotalME] = {12}\r\n" +
                ",[WeightPercentWater] = {13}\r\n" +
                ",[WeightPercentSolidMaterial] = {14}\r\n" +
                ",[WeightPercentSolvent] = {15}\r\n" +
                ",[ContainsAluminum] = {16}\r\n" +
                ",[WeightPercentAcetone] = {17}\r\n" +
                ",[WeightPercentPctbf] = {18}\r\n" +
                ",[WeightPercentTba] = {19}\r\n" +
                ",[WeightPercentMa] = {20}\r\n" +
                "WHERE\r\n" +
                "\r\n";

            /// <summary>
            /// Columns come back in this order, so a reader takes PaintSystemNumber from index 0
            /// and WeightPercentMa from index 20; the WHERE clause is the same text as in IdsQuery
            /// and DeleteQuery.
            /// </summary>
            internal const string SelectQuery =
                "\r\nSELECT\r\n" +
                "[PaintSystemNumber]\r\n" +
                ",[PaintSystemShortDescription]\r\n" +
                ",[PaintSystemDescription]\r\n" +
                ",[ProductCategoryNumber]\r\n" +
                ",[ProductCategoryDescription]\r\n" +
                ",[ProductNumber]\r\n" +
                ",[ProductDescription]\r\n" +
                ",[ProductShortDescription]\r\n" +
                ",[Density]\r\n" +
                ",[VOCDry]\r\n" +
                ",[VOCDryME]\r\n" +
                ",[VOCTotal]\r\n" +
                ",[VOCTotalME]\r\n" +
                ",[WeightPercentWater]\r\n" +
                ",[WeightPercentSolidMaterial]\r\n" +
                ",[WeightPercentSolvent]\r\n" +
                ",[ContainsAluminum]\r\n" +
                ",[WeightPercentAcetone]\r\n" +
                ",[WeightPercentPctbf]\r\n" +
                ",[WeightPercentTba]\r\n" +
                ",[WeightPercentMa]\r\n" +
                "FROM\r\n" +
                "[vwSearchAllProducts]\r\n" +
                "WHERE\r\n" +
                "({0} is null OR [PaintSystemNumber] = {0})\r\n" +
                " AND ({1} is null OR [PaintSystemShortDescription] = {1})\r\n" +
                " AND ({2} is null OR [PaintSystemDescription] = {2})\r\n" +
                " AND ({3} is null OR [ProductCategoryNumber] = {3})\r\n" +
                " AND ({4} is null OR [ProductCategoryDescription] = {4})\r\n" +
                " AND ({5} is null OR [ProductNumber] = {5})\r\n" +
                " AND ({6} is null OR [ProductDescription] = {6})\r\n" +
                " AND ({7} is null OR [ProductShortDescription] = {7})\r\n" +
                " AND ({8} is null OR [Density] = {8})\r\n" +
                " AND ({9} is null OR [VOCDry] = {9})\r\n" +
                " AND ({10} is null OR [VOCDryME] = {10})\r\n" +
                " AND ({11} is null OR [VOCTotal] = {11})\r\n" +
                " AND ({12} is null OR [VOCTotalME] = {12})\r\n" +
                " AND ({13} is null OR [WeightPercentWater] = {13})\r\n" +
                " AND ({14} is null OR [WeightPercentSolidMaterial] = {14})\r\n" +
                " AND ({15} is null OR [WeightPercentSolvent] = {15})\r\n" +
                " AND ({16} is null OR [ContainsAluminum] = {16})\r\n" +
                " AND ({17} is null OR [WeightPercentAcetone] = {17})\r\n" +
                " AND ({18} is null OR [WeightPercentPctbf] = {18})\r\n" +
                " AND ({19} is null OR [WeightPercentTba] = {19})\r\n" +
                " AND ({20} is null OR [WeightPercentMa] = {20})\r\n";
            #endregion Queries

            #region Set impl
            /// <summary>
            /// Built on first read and cached in Property, so every read returns the same list
            /// object.
            /// </summary>
            public List<vwSearchAllProducts> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<vwSearchAllProducts>();
                    return Property.Items;
                }
            }
            #endregion Set

            #region Equin BindingListView impl
            /// <summary>
            /// Built over the list that Items returns on first read and cached, so the view and
            /// Items share one underlying list.
            /// </summary>
            public BindingListView<vwSearchAllProducts> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<vwSearchAllProducts>(Items);
                    return Property.BindingListItems;
                }
            }
            #endregion Equin BindingListView impl

        }
    }
}

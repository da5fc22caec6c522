/*
 * Looks up rows of the vwSearchMarketingItems view by exact match on any mix of its thirty
 * columns, and turns each row into an object of this class. Select and SelectFirst both pass the
 * same query text, the column type list and thirty filter values in column order to
 * Manager.Select. They then pass the returned rows to Read, which casts each element into the
 * matching property. The SELECT list, the WHERE slots, ColumnTypes, the argument order in both
 * callers and the indexes in Read all share one column order, so a column that is added or moved
 * must change in all five places together.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>Products with their sold items (packaging, barcode, price) per price region.</summary>
        [Serializable]
        public partial class vwSearchMarketingItems : MVC.Model, IvwSearchMarketingItems
        {
            /// <summary>
            /// Slot {n} in the WHERE clause takes the n-th filter value passed to Manager.Select.
            /// Each condition reads "{n} is null OR column = {n}", so a null value makes that
            /// clause true and leaves the column unfiltered; with every value null the whole view
            /// is returned. A non-null value uses plain SQL equality, so it never matches a row
            /// whose column is NULL, and a decimal filter such as Density must equal the stored
            /// number exactly. There is no ORDER BY, so row order is whatever the database returns.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PaintSystemNumber]
,[PaintSystemDescription]
,[ProductCategoryNumber]
,[ProductCategoryDescription]
,[ProductNumber]
,[ProductDescription]
,[ProductShortDescription]
,[Density]
,[VOCDry]
,[VOCDryME]
,[VOCTotal]
,[VOCTotalME]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[ContainsAluminum]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa]
,[RegionName]
,[MarketingItemNumber]
,[Description]
,[BarCode]
,[MSDSNumber]
,[PriceRate]
,[MonetaryCurrency]
,[SellingUnit]
,[SellingUnitOfMeasure]
,[AltPriceRate]
FROM
[vwSearchMarketingItems]
WHERE
({0} is null OR [PaintSystemNumber] = {0})
 AND ({1} is null OR [PaintSystemDescription] = {1})
 AND ({2} is null OR [ProductCategoryNumber] = {2})
 AND ({3} is null OR [ProductCategoryDescription] = {3})
 AND ({4} is null OR [ProductNumber] = {4})
 AND ({5} is null OR [ProductDescription] = {5})
 AND ({6} is null OR [ProductShortDescription] = {6})
 AND ({7} is null OR [Density] = {7})
 AND ({8} is null OR [VOCDry] = {8})
 AND ({9} is null OR [VOCDryME] = {9})
 AND ({10} is null OR [VOCTotal] = {10})
 AND ({11} is null OR [VOCTotalME] = {11})
 AND ({12} is null OR [WeightPercentWater] = {12})
 AND ({13} is null OR [WeightPercentSolidMaterial] = {13})
 AND ({14} is null OR [WeightPercentSolvent] = {14})
 AND ({15} is null OR [ContainsAluminum] = {15})
 AND ({16} is null OR [WeightPercentAcetone] = {16})
 AND ({17} is null OR [WeightPercentPctbf] = {17})
 AND ({18} is null OR [WeightPercentTba] = {18})
 AND ({19} is null OR [WeightPercentMa] = {19})
 AND ({20} is null OR [RegionName] = {20})
 AND ({21} is null OR [MarketingItemNumber] = {21})
 AND ({22} is null OR [Description] = {22})
 AND ({23} is null OR [BarCode] = {23})
 AND ({24} is null OR [MSDSNumber] = {24})
 AND ({25} is null OR [PriceRate] = {25})
 AND ({26} is null OR [MonetaryCurrency] = {26})
 AND ({27} is null OR [SellingUnit] = {27})
 AND ({28} is null OR [SellingUnitOfMeasure] = {28})
 AND ({29} is null OR [AltPriceRate] = {29})
";

            /// <summary>
            /// Gives the expected type of each selected column, in SELECT order, and is passed to
            /// Manager.Select along with the query. Its 30 entries line up with the casts in Read:
            /// entry 15 is bool? and Read casts Row[15] to bool? for ContainsAluminum, and entries
            /// 7 to 14 are decimal? for Density through WeightPercentSolvent. Changing an entry
            /// here without changing the matching cast in Read makes that cast fail.
            /// </summary>
            static Type[] ColumnTypes = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(bool?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(decimal?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?), typeof(string), typeof(decimal?) };

            public string PaintSystemNumber { get; set; }
            public string PaintSystemDescription { get; set; }
            public string ProductCategoryNumber { get; set; }
            public string ProductCategoryDescription { get; set; }
            public string ProductNumber { get; set; }
            public string ProductDescription { get; set; }
            public string ProductShortDescription { get; set; }
            public decimal? Density { get; set; }
            public decimal? VOCDry { get; set; }
            public decimal? VOCDryME { get; set; }
            public decimal? VOCTotal { get; set; }
            public decimal? VOCTotalME { get; set; }
            public decimal? WeightPercentWater { get; set; }
            public decimal? WeightPercentSolidMaterial { get; set; }
            public decimal? WeightPercentSolvent { get; set; }
            public bool? ContainsAluminum { get; set; }
            public decimal? WeightPercentAcetone { get; set; }
            public decimal? WeightPercentPctbf { get; set; }
            public decimal? WeightPercentTba { get; set; }
            public decimal? WeightPercentMa { get; set; }
            public string RegionName { get; set; }
            public string MarketingItemNumber { get; set; }
            public string Description { get; set; }
            public string BarCode { get; set; }
            public string MSDSNumber { get; set; }
            public decimal? PriceRate { get; set; }
            public string MonetaryCurrency { get; set; }
            public decimal? SellingUnit { get; set; }
            public string SellingUnitOfMeasure { get; set; }
            public decimal? AltPriceRate { get; set; }

            /// <summary>
            /// Filter set for Select. Every field starts null, meaning no filter, so a caller sets
            /// only the columns it wants to match. Select reads the fields in declaration order,
            /// which is the slot order of SelectQuery.
            /// </summary>
            public class SelectParams
            {
                public string PaintSystemNumber = null;
                public string PaintSystemDescription = null;
                public string ProductCategoryNumber = null;
                public string ProductCategoryDescription = null;
                public string ProductNumber = null;
                public string ProductDescription = null;
                public string ProductShortDescription = null;
                public decimal? Density = null;
                public decimal? VOCDry = null;
                public decimal? VOCDryME = null;
                public decimal? VOCTotal = null;
                public decimal? VOCTotalME = null;
                public decimal? WeightPercentWater = null;
                public decimal? WeightPercentSolidMaterial = null;
                public decimal? WeightPercentSolvent = null;
                public bool? ContainsAluminum = null;
                public decimal? WeightPercentAcetone = null;
                public decimal? WeightPercentPctbf = null;
                public decimal? WeightPercentTba = null;
                public decimal? WeightPercentMa = null;
                public string RegionName = null;
                public string MarketingItemNumber = null;
                public string Description = null;
                public string BarCode = null;
                public string MSDSNumber = null;
                public decimal? PriceRate = null;
                public string MonetaryCurrency = null;
                public decimal? SellingUnit = null;
                public string SellingUnitOfMeasure = null;
                public decimal? AltPriceRate = null;
            }

            /// <summary>
            /// Returns every matching row as an object, in the order Manager.Select returns them,
            /// or an empty list when nothing matches. sp must not be null, since its fields are
            /// read directly. For example, setting only ProductNumber and RegionName fills slots 4
            /// and 20 and leaves the other 28 null, so only those two columns are compared.
            /// </summary>
            public static List<vwSearchMarketingItems> Select(SelectParams sp)
            {
                return Read(Manager.Select(SelectQuery, ColumnTypes, sp.PaintSystemNumber, sp.PaintSystemDescription, sp.ProductCategoryNumber, sp.ProductCategoryDescription, sp.ProductNumber, sp.ProductDescription, sp.ProductShortDescription, sp.Density, sp.VOCDry, sp.VOCDryME, sp.VOCTotal, sp.VOCTotalME, sp.WeightPercentWater, sp.WeightPercentSolidMaterial, sp.WeightPercentSolvent, sp.ContainsAluminum, sp.WeightPercentAcetone, sp.WeightPercentPctbf, sp.WeightPercentTba, sp.WeightPercentMa, sp.RegionName, sp.MarketingItemNumber, sp.Description, sp.BarCode, sp.MSDSNumber, sp.PriceRate, sp.MonetaryCurrency, sp.SellingUnit, sp.SellingUnitOfMeasure, sp.AltPriceRate));
            }

            /// <summary>
            /// Takes the same filters as Select, given as optional named arguments that each
            /// default to null. It reads every matching row into a list and then takes the first,
            /// returning null when none match. SelectQuery has no ORDER BY, so when several rows
            /// match, the query does not fix which one comes first.
            /// </summary>
            public static vwSearchMarketingItems SelectFirst(string PaintSystemNumber = null, string PaintSystemDescription = null, string ProductCategoryNumber = null, string ProductCategoryDescription = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null, string RegionName = null, string MarketingItemNumber = null, string Description = null, string BarCode = null, string MSDSNumber = null, decimal? PriceRate = null, string MonetaryCurrency = null, decimal? SellingUnit = null, string SellingUnitOfMeasure = null, decimal? AltPriceRate = null)
            {
                return Read(Manager.Select(SelectQuery, ColumnTypes, PaintSystemNumber, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, RegionName, MarketingItemNumber, Description, BarCode, MSDSNumber, PriceRate, MonetaryCurrency, SellingUnit, SellingUnitOfMeasure, AltPriceRate)).FirstOrDefault();
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<vwSearchMarketingItems> Read(List<object[]> Rows)
            {
                var List = new List<vwSearchMarketingItems>();
                // Rows must not be null; a foreach over a null list throws NullReferenceException.
                foreach (object[] Row in Rows)
                {
                    // Each cast unboxes one element and works only when the element is null or a
                    // boxed value of exactly the target type. So Row[7] must be a decimal or null
                    // and Row[15] a bool or null; any other object there, including DBNull, throws
                    // InvalidCastException. A row with fewer than 30 elements throws
                    // IndexOutOfRangeException.
                    List.Add(new vwSearchMarketingItems
                    {
                        PaintSystemNumber = (string)Row[0],
                        PaintSystemDescription = (string)Row[1],
                        ProductCategoryNumber = (string)Row[2],
                        ProductCategoryDescription = (string)Row[3],
                        ProductNumber = (string)Row[4],
                        ProductDescription = (string)Row[5],
                        ProductShortDescription = (string)Row[6],
                        Density = (decimal?)Row[7],
                        VOCDry = (decimal?)Row[8],
                        VOCDryME = (decimal?)Row[9],
                        VOCTotal = (decimal?)Row[10],
                        VOCTotalME = (decimal?)Row[11],
                        WeightPercentWater = (decimal?)Row[12],
                        WeightPercentSolidMaterial = (decimal?)Row[13],
                        WeightPercentSolvent = (decimal?)Row[14],
                        ContainsAluminum = (bool?)Row[15],
                        WeightPercentAcetone = (decimal?)Row[16],
                        WeightPercentPctbf = (decimal?)Row[17],
                        WeightPercentTba = (decimal?)Row[18],
                        WeightPercentMa = (decimal?)Row[19],
                        RegionName = (string)Row[20],
                        MarketingItemNumber = (string)Row[21],
                        Description = (string)Row[22],
                        BarCode = (string)Row[23],
                        MSDSNumber = (string)Row[24],
                        PriceRate = (decimal?)Row[25],
                        MonetaryCurrency = (string)Row[26],
                        SellingUnit = (decimal?)Row[27],
                        SellingUnitOfMeasure = (string)Row[28],
                        AltPriceRate = (decimal?)Row[29]
                    });
                }
                // Holds one object per input row, in input order; an empty Rows list gives an
                // empty list.
                return List;
            }
        }
    }
}

/*
 * Reads rows that join Ingredient, CustomPaintSystemProduct and CustomPaintSystem, and exposes
 * each row as a SearchCustomPaintSystemProducts object whose sixteen values live in a private
 * Properties instance. The static query methods pass sixteen optional filter values to
 * Manager.Select. With them go a SQL text whose placeholders {0} to {15} take those values in the
 * same order, and ColumnTypes describing the result columns. Each returned row becomes a node
 * linked through Next. Select and SelectWithQuery then copy the chain into a list in row order,
 * while SelectFirst returns its head. GetRecordCount and GetRecordCountWithQuery read a single
 * integer instead.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace UserData
{
	public partial class Manager
	{

        /// <summary>
        /// One joined row. Every value property only reads or writes the matching Properties field,
        /// with no validation or conversion.
        /// </summary>
        public class SearchCustomPaintSystemProducts : MVC.Model, ISearchCustomPaintSystemProducts
        {

            /// <summary>
            /// Items and BindingListItems are marked NonSerialized, so serializing a Properties
            /// object carries only the sixteen row values.
            /// </summary>
            [Serializable()]
            private class Properties
            {

                [NonSerialized()]
				public List<SearchCustomPaintSystemProducts> Items = null;
		        [NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<SearchCustomPaintSystemProducts> BindingListItems = null;
				/// <summary>
				/// String fields start as string.Empty and numbers as 0. An object made with the
				/// parameterless constructor therefore returns empty strings and zeros until it is
				/// set or loaded.
				/// </summary>
				public string PaintSystemNumber = string.Empty;
				public string PaintSystemShortDescription = string.Empty;
				public string PaintSystemDescription = string.Empty;
				public int IngredientId = 0;
				public string ProductNumber = string.Empty;
				public string ProductDescription = string.Empty;
				public decimal Density = 0;
				public decimal WeightPercentWater = 0;
				public decimal WeightPercentSolidMaterial = 0;
				public decimal WeightPercentSolvent = 0;
				public decimal WeightPercentAcetone = 0;
				public decimal WeightPercentPctbf = 0;
				public decimal WeightPercentTba = 0;
				public decimal WeightPercentMa = 0;
				public decimal VOCGramsPerLiterRate = 0;
				public decimal VOCGramsPerLiterRateExempt = 0;
            }

            /// <summary>
            /// Each instance owns its own Properties. The query methods write straight into these
            /// fields rather than going through the property setters.
            /// </summary>
            Properties Property = new Properties();

		    /// <summary>
		    /// Creates the list on first read, so this never returns null, and later reads return
		    /// that same list.
		    /// </summary>
		    public List<SearchCustomPaintSystemProducts> Items {
				get {
	                if (Property.Items == null) Property.Items = new List<SearchCustomPaintSystemProducts>();
		            return Property.Items;
		        }
		    }

			public Equin.ApplicationFramework.BindingListView<SearchCustomPaintSystemProducts> BindingListItems {
				get {
		            // The view wraps the list returned by Items, since Property.Items is still null
		            // if Items has never been read. Reading Items first guarantees the view wraps the same list
		            // that Items returns.
		            if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchCustomPaintSystemProducts>(Items);
					return Property.BindingListItems;
				}
			}

			public string PaintSystemNumber {
				get { 
					return Property.PaintSystemNumber; 
				}
				set { 
					Property.PaintSystemNumber = value; 
				}
			}

			public string PaintSystemShortDescription {
				get { 
					return Property.PaintSystemShortDescription; 
				}
				set { 
					Property.PaintSystemShortDescription = value; 
				}
			}

			public string PaintSystemDescription {
				get { 
					return Property.PaintSystemDescription; 
				}
				set { 
					Property.PaintSystemDescription = value; 
				}
			}

			public int IngredientId {
				get { 
					return Property.IngredientId; 
				}
				set { 
					Property.IngredientId = value; 
				}
			}

			public string ProductNumber {
				get { 
					return Property.ProductNumber; 
				}
				set { 
					Property.ProductNumber = value; 
				}
			}

			public string ProductDescription {
				get { 
					return Property.ProductDescription; 
				}
				set { 
					Property.ProductDescription = value; 
				}
			}

			public decimal Density {
				get { 
					return Property.Density; 
				}
				set { 
					Property.Density = value; 
				}
			}

			public decimal WeightPercentWater {
				get { 
					return Property.WeightPercentWater; 
				}
				set { 
					Property.WeightPercentWater = value; 
				}
			}

			public decimal WeightPercentSolidMaterial {
				get { 
					return Property.WeightPercentSolidMaterial; 
				}
				set { 
					Property.WeightPercentSolidMaterial = value; 
				}
			}

			public decimal WeightPercentSolvent {
				get { 
					return Property.WeightPercentSolvent; 
				}
				set { 
					Property.WeightPercentSolvent = value; 
				}
			}

			public decimal WeightPercentAcetone {
				get { 
					return Property.WeightPercentAcetone; 
				}
				set { 
					Property.WeightPercentAcetone = value; 
				}
			}

			public decimal WeightPercentPctbf {
				get { 
					return Property.WeightPercentPctbf; 
				}
				set { 
					Property.WeightPercentPctbf = value; 
				}
			}

			public decimal WeightPercentTba {
				get { 
					return Property.WeightPercentTba; 
				}
				set { 
					Property.WeightPercentTba = value; 
				}
			}

			public decimal WeightPercentMa {
				get { 
					return Property.WeightPercentMa; 
				}
				set { 
					Property.WeightPercentMa = value; 
				}
			}

			public decimal VOCGramsPerLiterRate {
				get { 
					return Property.VOCGramsPerLiterRate; 
				}
				set { 
					Property.VOCGramsPerLiterRate = value; 
				}
			}

			public decimal VOCGramsPerLiterRateExempt {
				get { 
					return Property.VOCGramsPerLiterRateExempt; 
				}
				set { 
					Property.VOCGramsPerLiterRateExempt = value; 
				}
			}

            /// <summary>
            /// The sixteen entries follow the SELECT column order: three strings, an int, two
            /// strings, then ten decimals. Index i must match the col[i] cast in Select,
            /// SelectFirst and SelectWithQuery. Adding or moving a column means changing the query
            /// texts, this array and those casts together.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] {
				typeof(string), typeof(string), typeof(string), typeof(int), typeof(string), typeof(string), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal)
			};

            /// <summary>
            /// Links rows while the query methods build their results. It stays set afterwards, so
            /// each list element still points to the element that follows it.
            /// </summary>
            public SearchCustomPaintSystemProducts Next = null;

            /// <summary>
            /// A call with no arguments binds to this constructor rather than to the one with
            /// all-optional parameters. It keeps the Properties defaults, and the query methods use
            /// it before filling the fields.
            /// </summary>
            public SearchCustomPaintSystemProducts()
            {
            }

            /// <summary>
            /// Assigns all sixteen fields from the arguments. Omitted strings become empty and
            /// omitted numbers become 0, so a partial call such as ProductNumber: "X" leaves the
            /// other fields at those defaults.
            /// </summary>
            public SearchCustomPaintSystemProducts(
				string PaintSystemNumber = "",
				string PaintSystemShortDescription = "",
				string PaintSystemDescription = "",
				int IngredientId = 0,
				string ProductNumber = "",
				string ProductDescription = "",
				decimal Density = 0,
				decimal WeightPercentWater = 0,
				decimal WeightPercentSolidMaterial = 0,
				decimal WeightPercentSolvent = 0,
				decimal WeightPercentAcetone = 0,
				decimal WeightPercentPctbf = 0,
				decimal WeightPercentTba = 0,
				decimal WeightPercentMa = 0,
				decimal VOCGramsPerLiterRate = 0,
				decimal VOCGramsPerLiterRateExempt = 0
			) {
				Property.PaintSystemNumber = PaintSystemNumber;
				Property.PaintSystemShortDescription = PaintSystemShortDescription;
				Property.PaintSystemDescription = PaintSystemDescription;
				Property.IngredientId = IngredientId;
				Property.ProductNumber = ProductNumber;
				Property.ProductDescription = ProductDescription;
				Property.Density = Density;
				Property.WeightPercentWater = WeightPercentWater;
				Property.WeightPercentSolidMaterial = WeightPercentSolidMaterial;
				Property.WeightPercentSolvent = WeightPercentSolvent;
				Property.WeightPercentAcetone = WeightPercentAcetone;
				Property.WeightPercentPctbf = WeightPercentPctbf;
				Property.WeightPercentTba = WeightPercentTba;
				Property.WeightPercentMa = WeightPercentMa;
				Property.VOCGramsPerLiterRate = VOCGramsPerLiterRate;
				Property.VOCGramsPerLiterRateExempt = VOCGramsPerLiterRateExempt;
			}

			/// <summary>
			/// Each WHERE line has the form "{n} is null OR column = {n}", so a null argument drops
			/// that filter. For example, passing only ProductNumber returns that product once for
			/// every paint system linked to it. The inner joins leave out ingredients without a
			/// CustomPaintSystemProduct row, and links whose paint system is absent.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[PaintSystemNumber]
,[PaintSystemShortDescription]
,[PaintSystemDescription]
,[IngredientId]
,[ProductNumber]
,[ProductDescription]
,[Density]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt]
FROM
(SELECT CustomPaintSystem.PaintSystemNumber, CustomPaintSystem.PaintSystemShortDescription, CustomPaintSystem.PaintSystemDescription, Ingredient.IngredientId, Ingredient.ProductNumber, Ingredient.ProductDescription, Ingredient.Density, Ingredient.WeightPercentWater, Ingredient.WeightPercentSolidMaterial, Ingredient.WeightPercentSolvent, Ingredient.WeightPercentAcetone, Ingredient.WeightPercentPctbf, Ingredient.WeightPercentTba, Ingredient.WeightPercentMa, Ingredient.VOCGramsPerLiterRate, Ingredient.VOCGramsPerLiterRateExempt FROM Ingredient INNER JOIN CustomPaintSystemProduct ON Ingredient.ProductNumber = CustomPaintSystemProduct.ProductNumber INNER JOIN CustomPaintSystem ON CustomPaintSystemProduct.PaintSystemNumber = CustomPaintSystem.PaintSystemNumber) A
WHERE
({0} is null OR [PaintSystemNumber] = {0})
 AND ({1} is null OR [PaintSystemShortDescription] = {1})
 AND ({2} is null OR [PaintSystemDescription] = {2})
 AND ({3} is null OR [IngredientId] = {3})
 AND ({4} is null OR [ProductNumber] = {4})
 AND ({5} is null OR [ProductDescription] = {5})
 AND ({6} is null OR [Density] = {6})
 AND ({7} is null OR [WeightPercentWater] = {7})
 AND ({8} is null OR [WeightPercentSolidMaterial] = {8})
 AND ({9} is null OR [WeightPercentSolvent] = {9})
 AND ({10} is null OR [WeightPercentAcetone] = {10})
 AND ({11} is null OR [WeightPercentPctbf] = {11})
 AND ({12} is null OR [WeightPercentTba] = {12})
 AND ({13} is null OR [WeightPercentMa] = {13})
 AND ({14} is null OR [VOCGramsPerLiterRate] = {14})
 AND ({15} is null OR [VOCGramsPerLiterRateExempt] = {15})
";

			/// <summary>
			/// Matches SelectQuery, except that the derived table also yields Ingredient.IsDeleted.
			/// The final condition keeps only rows where that value is null or 0.
			/// </summary>
			internal const string SelectQueryJalroZa = @"
SELECT
[PaintSystemNumber]
,[PaintSystemShortDescription]
,[PaintSystemDescription]
,[IngredientId]
,[ProductNumber]
,[ProductDescription]
,[Density]
,[WeightPercentWater]
,[WeightPercentSolidMaterial]
,[WeightPercentSolvent]
,[WeightPercentAcetone]
,[WeightPercentPctbf]
,[WeightPercentTba]
,[WeightPercentMa]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt]
FROM
(SELECT CustomPaintSystem.PaintSystemNumber, CustomPaintSystem.PaintSystemShortDescription, CustomPaintSystem.PaintSystemDescription, Ingredient.IngredientId, Ingredient.ProductNumber, Ingredient.ProductDescription, Ingredient.Density, Ingredient.WeightPercentWater, Ingredient.WeightPercentSolidMaterial, Ingredient.WeightPercentSolvent, Ingredient.WeightPercentAcetone, Ingredient.WeightPercentPctbf, Ingredient.WeightPercentTba, Ingredient.WeightPercentMa, Ingredient.VOCGramsPerLiterRate, Ingredient.VOCGramsPerLiterRateExempt, Ingredient.IsDeleted FROM Ingredient INNER JOIN CustomPaintSystemProduct ON Ingredient.ProductNumber = CustomPaintSystemProduct.ProductNumber INNER JOIN CustomPaintSystem ON CustomPaintSystemProduct.PaintSystemNumber = CustomPaintSystem.PaintSystemNumber) A
WHERE
({0} is null OR [PaintSystemNumber] = {0})
 AND ({1} is null OR [PaintSystemShortDescription] = {1})
 AND ({2} is null OR [PaintSystemDescription] = {2})
 AND ({3} is null OR [IngredientId] = {3})
 AND ({4} is null OR [ProductNumber] = {4})
 AND ({5} is null OR [ProductDescription] = {5})
 AND ({6} is null OR [Density] = {6})
 AND ({7} is null OR [WeightPercentWater] = {7})
 AND ({8} is null OR [WeightPercentSolidMaterial] = {8})
 AND ({9} is null OR [WeightPercentSolvent] = {9})
 AND ({10} is null OR [WeightPercentAcetone] = {10})
 AND ({11} is null OR [WeightPercentPctbf] = {11})
 AND ({12} is null OR [WeightPercentTba] = {12})
 AND ({13} is null OR [WeightPercentMa] = {13})
 AND ({14} is null OR [VOCGramsPerLiterRate] = {14})
 AND ({15} is null OR [VOCGramsPerLiterRateExempt] = {15})
 AND (IsDeleted is null or IsDeleted = 0)
";

			/// <summary>
			/// Applies the same joins and placeholder filters as SelectQuery and has no IsDeleted
			/// condition. Under the brand that reads with SelectQueryJalroZa, this count can
			/// therefore exceed the number of rows Select returns.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT CustomPaintSystem.PaintSystemNumber, CustomPaintSystem.PaintSystemShortDescription, CustomPaintSystem.PaintSystemDescription, Ingredient.IngredientId, Ingredient.ProductNumber, Ingredient.ProductDescription, Ingredient.Density, Ingredient.WeightPercentWater, Ingredient.WeightPercentSolidMaterial, Ingredient.WeightPercentSolvent, Ingredient.WeightPercentAcetone, Ingredient.WeightPercentPctbf, Ingredient.WeightPercentTba, Ingredient.WeightPercentMa, Ingredient.VOCGramsPerLiterRate, Ingredient.VOCGramsPerLiterRateExempt FROM Ingredient INNER JOIN CustomPaintSystemProduct ON Ingredient.ProductNumber = CustomPaintSystemProduct.ProductNumber INNER JOIN CustomPaintSystem ON CustomPaintSystemProduct.PaintSystemNumber = CustomPaintSystem.PaintSystemNumber) A
WHERE
({0} is null OR [PaintSystemNumber] = {0})
 AND ({1} is null OR [PaintSystemShortDescription] = {1})
 AND ({2} is null OR [PaintSystemDescription] = {2})
 AND ({3} is null OR [IngredientId] = {3})
 AND ({4} is null OR [ProductNumber] = {4})
 AND ({5} is null OR [ProductDescription] = {5})
 AND ({6} is null OR [Density] = {6})
 AND ({7} is null OR [WeightPercentWater] = {7})
 AND ({8} is null OR [WeightPercentSolidMaterial] = {8})
 AND ({9} is null OR [WeightPercentSolvent] = {9})
 AND ({10} is null OR [WeightPercentAcetone] = {10})
 AND ({11} is null OR [WeightPercentPctbf] = {11})
 AND ({12} is null OR [WeightPercentTba] = {12})
 AND ({13} is null OR [WeightPercentMa] = {13})
 AND ({14} is null OR [VOCGramsPerLiterRate] = {14})
 AND ({15} is null OR [VOCGramsPerLiterRateExempt] = {15})
";

            /// <summary>
            /// Sends GetRecordCountQuery with a single int column type and the sixteen filters in
            /// placeholder order. A null argument leaves its column unfiltered.
            /// </summary>
            public static int GetRecordCount(
				string PaintSystemNumber = null,
				string PaintSystemShortDescription = null,
				string PaintSystemDescription = null,
				int? IngredientId = null,
				string ProductNumber = null,
				string ProductDescription = null,
				decimal? Density = null,
				decimal? WeightPercentWater = null,
				decimal? WeightPercentSolidMaterial = null,
				decimal? WeightPercentSolvent = null,
				decimal? WeightPercentAcetone = null,
				decimal? WeightPercentPctbf = null,
				decimal? WeightPercentTba = null,
				decimal? WeightPercentMa = null,
				decimal? VOCGramsPerLiterRate = null,
				decimal? VOCGramsPerLiterRateExempt = null
			) {
				int count = 0;
				List<object[]> cols = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt);
				// COUNT(*) yields one row, so the loop leaves count at that value. If no row came
				// back, count would stay 0.
				foreach (var col in cols) count = (int)col[0];
				return count;
			}

			/// <summary>
			/// The caller's query must use placeholders {0} to {15} in this argument order and
			/// return an int in its first column. When several rows come back, only the last row's
			/// value is returned.
			/// </summary>
			public static int GetRecordCountWithQuery(
				string query,
				string PaintSystemNumber = null,
				string PaintSystemShortDescription = null,
				string PaintSystemDescription = null,
				int? IngredientId = null,
				string ProductNumber = null,
				string ProductDescription = null,
				decimal? Density = null,
				decimal? WeightPercentWater = null,
				decimal? WeightPercentSolidMaterial = null,
				decimal? WeightPercentSolvent = null,
				decimal? WeightPercentAcetone = null,
				decimal? WeightPercentPctbf = null,
				decimal? WeightPercentTba = null,
				decimal? WeightPercentMa = null,
				decimal? VOCGramsPerLiterRate = null,
				decimal? VOCGramsPerLiterRateExempt = null
			) {
				int count = 0;
				List<object[]> cols = Manager.Select(query, new Type[] { typeof(int) }, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt);
				foreach (var col in cols) count = (int)col[0];
				return count;
			}

			/// <summary>
			/// sp must not be null, because its fields are read straight away. Each field left null
			/// disables that filter.
			/// </summary>
			public static List<SearchCustomPaintSystemProducts> Select(SelectParams sp) {
				string PaintSystemNumber = sp.PaintSystemNumber;
				string PaintSystemShortDescription = sp.PaintSystemShortDescription;
				string PaintSystemDescription = sp.PaintSystemDescription;
				int? IngredientId = sp.IngredientId;
				string ProductNumber = sp.ProductNumber;
				string ProductDescription = sp.ProductDescription;
				decimal? Density = sp.Density;
				decimal? WeightPercentWater = sp.WeightPercentWater;
				decimal? WeightPercentSolidMaterial = sp.WeightPercentSolidMaterial;
				decimal? WeightPercentSolvent = sp.WeightPercentSolvent;
				decimal? WeightPercentAcetone = sp.WeightPercentAcetone;
				decimal? WeightPercentPctbf = sp.WeightPercentPctbf;
				decimal? WeightPercentTba = sp.WeightPercentTba;
				decimal? WeightPercentMa = sp.WeightPercentMa;
				decimal? VOCGramsPerLiterRate = sp.VOCGramsPerLiterRate;
				decimal? VOCGramsPerLiterRateExempt = sp.VOCGramsPerLiterRateExempt;
				// Only the MILAVAN_Fire_Retardant brand uses the query that hides deleted
				// ingredients. Every other brand gets all joined rows.
				List<object[]> cols = (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.MILAVAN_Fire_Retardant)
                    ? Manager.Select(SelectQueryJalroZa, ColumnTypes, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt)
                    : Manager.Select(SelectQuery, ColumnTypes, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt);
				// Builds a chain in row order; for example, three rows give first = row 1, row
				// 1.Next = row 2, and row 2.Next = row 3.
				SearchCustomPaintSystemProducts first = null;
				SearchCustomPaintSystemProducts last = null;
				foreach (var col in cols) {
					if (last == null) {
						first = new SearchCustomPaintSystemProducts();
						last = first;
					} else {
						last.Next = new SearchCustomPaintSystemProducts();
						last = last.Next;
					}
					// The casts must agree with ColumnTypes at the same index; col[3] is read as
					// int, and col[6] to col[15] as decimal.
					last.Property.PaintSystemNumber = (string)col[0];
					last.Property.PaintSystemShortDescription = (string)col[1];
					last.Property.PaintSystemDescription = (string)col[2];
					last.Property.IngredientId = (int)col[3];
					last.Property.ProductNumber = (string)col[4];
					last.Property.ProductDescription = (string)col[5];
					last.Property.Density = (decimal)col[6];
					last.Property.WeightPercentWater = (decimal)col[7];
					last.Property.WeightPercentSolidMaterial = (decimal)col[8];
					last.Property.WeightPercentSolvent = (decimal)col[9];
					last.Property.WeightPercentAcetone = (decimal)col[10];
					last.Property.WeightPercentPctbf = (decimal)col[11];
					last.Property.WeightPercentTba = (decimal)col[12];
					last.Property.WeightPercentMa = (decimal)col[13];
					last.Property.VOCGramsPerLiterRate = (decimal)col[14];
					last.Property.VOCGramsPerLiterRateExempt = (decimal)col[15];
				}
				// Walking from first copies the chain in query order. No rows gives an empty list,
				// not null.
				List<SearchCustomPaintSystemProducts> list = new List<SearchCustomPaintSystemProducts>();
				while (first != null) { list.Add(first); first = first.Next; }
				return list;
			}

			/// <summary>
			/// Always runs SelectQuery, so IsDeleted is not considered whatever the brand. It
			/// builds nodes for every matching row but hands back only the head.
			/// </summary>
			public static SearchCustomPaintSystemProducts SelectFirst(
				string PaintSystemNumber = null,
				string PaintSystemShortDescription = null,
				string PaintSystemDescription = null,
				int? IngredientId = null,
				string ProductNumber = null,
				string ProductDescription = null,
				decimal? Density = null,
				decimal? WeightPercentWater = null,
				decimal? WeightPercentSolidMaterial = null,
				decimal? WeightPercentSolvent = null,
				decimal? WeightPercentAcetone = null,
				decimal? WeightPercentPctbf = null,
				decimal? WeightPercentTba = null,
				decimal? WeightPercentMa = null,
				decimal? VOCGramsPerLiterRate = null,
				decimal? VOCGramsPerLiterRateExempt = null
			) {
				List<object[]> cols = Manager.Select(SelectQuery, ColumnTypes, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt);
				SearchCustomPaintSystemProducts first = null;
				SearchCustomPaintSystemProducts last = null;
				foreach (var col in cols) {
					if (last == null) {
						first = new SearchCustomPaintSystemProducts();
						last = first;
					} else {
						last.Next = new SearchCustomPaintSystemProducts();
						last = last.Next;
					}
					last.Property.PaintSystemNumber = (string)col[0];
					last.Property.PaintSystemShortDescription = (string)col[1];
					last.Property.PaintSystemDescription = (string)col[2];
					last.Property.IngredientId = (int)col[3];
					last.Property.ProductNumber = (string)col[4];
					last.Property.ProductDescription = (string)col[5];
					last.Property.Density = (decimal)col[6];
					last.Property.WeightPercentWater = (decimal)col[7];
					last.Property.WeightPercentSolidMaterial = (decimal)col[8];
					last.Property.WeightPercentSolvent = (decimal)col[9];
					last.Property.WeightPercentAcetone = (decimal)col[10];
					last.Property.WeightPercentPctbf = (decimal)col[11];
					last.Property.WeightPercentTba = (decimal)col[12];
					last.Property.WeightPercentMa = (decimal)col[13];
					last.Property.VOCGramsPerLiterRate = (decimal)col[14];
					last.Property.VOCGramsPerLiterRateExempt = (decimal)col[15];
				}
				// first is null only when the query returned no rows, so the caller gets null in
				// that case.
				if (first != null) return first;
				return null;
			}

			/// <summary>
			/// The caller's query must return the sixteen columns in ColumnTypes order and use
			/// placeholders {0} to {15} for the filters in this argument order.
			/// </summary>
			public static List<SearchCustomPaintSystemProducts> SelectWithQuery(
				string query,
				string PaintSystemNumber = null,
				string PaintSystemShortDescription = null,
				string PaintSystemDescription = null,
				int? IngredientId = null,
				string ProductNumber = null,
				string ProductDescription = null,
				decimal? Density = null,
				decimal? WeightPercentWater = null,
				decimal? WeightPercentSolidMaterial = null,
				decimal? WeightPercentSolvent = null,
				decimal? WeightPercentAcetone = null,
				decimal? WeightPercentPctbf = null,
				decimal? WeightPercentTba = null,
				decimal? WeightPercentMa = null,
				decimal? VOCGramsPerLiterRate = null,
				decimal? VOCGramsPerLiterRateExempt = null
			) {
				List<object[]> cols = Manager.Select(query, ColumnTypes, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IngredientId, ProductNumber, ProductDescription, Density, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa, VOCGramsPerLiterRate, VOCGramsPerLiterRateExempt);
				SearchCustomPaintSystemProducts first = null;
				SearchCustomPaintSystemProducts last = null;
				foreach (var col in cols) {
					if (last == null) {
						first = new SearchCustomPaintSystemProducts();
						last = first;
					} else {
						last.Next = new SearchCustomPaintSystemProducts();
						last = last.Next;
					}
					last.Property.PaintSystemNumber = (string)col[0];
					last.Property.PaintSystemShortDescription = (string)col[1];
					last.Property.PaintSystemDescription = (string)col[2];
					last.Property.IngredientId = (int)col[3];
					last.Property.ProductNumber = (string)col[4];
					last.Property.ProductDescription = (string)col[5];
					last.Property.Density = (decimal)col[6];
					last.Property.WeightPercentWater = (decimal)col[7];
					last.Property.WeightPercentSolidMaterial = (decimal)col[8];
					last.Property.WeightPercentSolvent = (decimal)col[9];
					last.Property.WeightPercentAcetone = (decimal)col[10];
					last.Property.WeightPercentPctbf = (decimal)col[11];
					last.Property.WeightPercentTba = (decimal)col[12];
					last.Property.WeightPercentMa = (decimal)col[13];
					last.Property.VOCGramsPerLiterRate = (decimal)col[14];
					last.Property.VOCGramsPerLiterRateExempt = (decimal)col[15];
				}
				List<SearchCustomPaintSystemProducts> list = new List<SearchCustomPaintSystemProducts>();
				while (first != null) { list.Add(first); first = first.Next; }
				return list;
			}

			/// <summary>
			/// Filter values for Select, in the same order as the query placeholders. Every field
			/// defaults to null, so any field left unset matches every row.
			/// </summary>
			public class SelectParams
            {
				public string PaintSystemNumber = null;
				public string PaintSystemShortDescription = null;
				public string PaintSystemDescription = null;
				public int? IngredientId = null;
				public string ProductNumber = null;
				public string ProductDescription = null;
				public decimal? Density = null;
				public decimal? WeightPercentWater = null;
				public decimal? WeightPercentSolidMaterial = null;
				public decimal? WeightPercentSolvent = null;
				public decimal? WeightPercentAcetone = null;
				public decimal? WeightPercentPctbf = null;
				public decimal? WeightPercentTba = null;
				public decimal? WeightPercentMa = null;
				public decimal? VOCGramsPerLiterRate = null;
				public decimal? VOCGramsPerLiterRateExempt = null;
            }

        }

	}

}

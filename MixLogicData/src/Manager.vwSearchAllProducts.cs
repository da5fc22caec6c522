/*
 * Maps rows of a product search result to objects and back. Each instance keeps its column values
 * in a private Properties object, exposes them through change-notifying properties, and tracks
 * whether it is new (IsNewRecord) or changed (NeedsCommit). The static select methods pass a
 * query, the ColumnTypes list and 21 filter values to Manager.Select. They turn each returned
 * object[] into an instance by column position and link the instances through Next. SelectFirst
 * and SelectOne return the head of that chain, while Select and SelectWithQuery walk it into a
 * List. Commit normalises the string columns, then calls the static Insert for a new record or
 * Update for a loaded one; Delete, Insert and Update forward all 21 values to the matching Manager
 * method.
 */
using System;
using System.Collections.Generic;
using SQLite;
using Equin.ApplicationFramework;

namespace MixLogicData
{
    public partial class Manager
    {
        #region DataManager

        [global::System.Serializable]
        public partial class vwSearchAllProducts : MVC.Model, IvwSearchAllProducts
        {
 
            #region Constructors

            /// <summary>
            /// Leaves every column at its Properties initializer, with IsNewRecord and NeedsCommit
            /// both true, so a later Commit inserts the record.
            /// </summary>
            public vwSearchAllProducts()
            {
            
            }
      
            /// <summary>
            /// Writes straight to the backing fields rather than through the property setters, so
            /// no PropertyChanged events fire and NeedsCommit keeps its initial true. The defaults
            /// mirror the Properties initializers: empty strings for the five columns Commit forces
            /// non-null, and null for the short descriptions, ProductNumber and every numeric
            /// column. Because a call with no arguments is a better match for the parameterless
            /// constructor, that call never reaches this one.
            /// </summary>
            public vwSearchAllProducts(string PaintSystemNumber = "", string PaintSystemShortDescription = null, string PaintSystemDescription = "", string ProductCategoryNumber = "", string ProductCategoryDescription = "", string ProductNumber = null, string ProductDescription = "", string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
            {
 
                // Values are stored as given, without the null-to-empty or 50-character rules;
                // only Commit applies those.
                Property.PaintSystemNumber = PaintSystemNumber;
                Property.PaintSystemShortDescription = PaintSystemShortDescription;
                Property.PaintSystemDescription = PaintSystemDescription;
                Property.ProductCategoryNumber = ProductCategoryNumber;
                Property.ProductCategoryDescription = ProductCategoryDescription;
                Property.ProductNumber = ProductNumber;
                Property.ProductDescription = ProductDescription;
                Property.ProductShortDescription = ProductShortDescription;
                Property.Density = Density;
                Property.VOCDry = VOCDry;
                Property.VOCDryME = VOCDryME;
                Property.VOCTotal = VOCTotal;
                Property.VOCTotalME = VOCTotalME;
                Property.WeightPercentWater = WeightPercentWater;
                Property.WeightPercentSolidMaterial = WeightPercentSolidMaterial;
                Property.WeightPercentSolvent = WeightPercentSolvent;
                Property.ContainsAluminum = ContainsAluminum;
                Property.WeightPercentAcetone = WeightPercentAcetone;
                Property.WeightPercentPctbf = WeightPercentPctbf;
                Property.WeightPercentTba = WeightPercentTba;
                Property.WeightPercentMa = WeightPercentMa;
            }

		    #endregion
 
            #region Properties

            /// <summary>
            /// Every column property follows this pattern. The getter reads the backing field. The
            /// setter flags NeedsCommit only when the new value differs, but it stores the value
            /// and raises OnPropertyChanged on every assignment.
            /// </summary>
            public string PaintSystemNumber
            {
                get
                {
                    return Property.PaintSystemNumber;
                }
                set
                {
                    // String != compares contents, so assigning an equal string does not mark the
                    // record dirty; null and empty count as different, so changing "" to null
                    // does.
                    if (Property.PaintSystemNumber != value) NeedsCommit = true;
                    Property.PaintSystemNumber = value;
                    // Raised even when the value was unchanged, so listeners hear every
                    // assignment, not only real changes.
                    OnPropertyChanged("PaintSystemNumber");
                }
            }

            /// <summary>
            /// This column, ProductNumber and ProductShortDescription are the strings Commit leaves
            /// null when they are null; it only caps their length.
            /// </summary>
            public string PaintSystemShortDescription
            {
                get
                {
                    return Property.PaintSystemShortDescription;
                }
                set
                {
                    if (Property.PaintSystemShortDescription != value) NeedsCommit = true;
                    Property.PaintSystemShortDescription = value;
                    OnPropertyChanged("PaintSystemShortDescription");
                }
            }

            public string PaintSystemDescription
            {
                get
                {
                    return Property.PaintSystemDescription;
                }
                set
                {
                    if (Property.PaintSystemDescription != value) NeedsCommit = true;
                    Property.PaintSystemDescription = value;
                    OnPropertyChanged("PaintSystemDescription");
                }
            }

            public string ProductCategoryNumber
            {
                get
                {
                    return Property.ProductCategoryNumber;
                }
                set
                {
                    if (Property.ProductCategoryNumber != value) NeedsCommit = true;
                    Property.ProductCategoryNumber = value;
                    OnPropertyChanged("ProductCategoryNumber");
                }
            }

            public string ProductCategoryDescription
            {
                get
                {
                    return Property.ProductCategoryDescription;
                }
                set
                {
                    if (Property.ProductCategoryDescription != value) NeedsCommit = true;
                    Property.ProductCategoryDescription = value;
                    OnPropertyChanged("ProductCategoryDescription");
                }
            }

            public string ProductNumber
            {
                get
                {
                    return Property.ProductNumber;
                }
                set
                {
                    if (Property.ProductNumber != value) NeedsCommit = true;
                    Property.ProductNumber = value;
                    OnPropertyChanged("ProductNumber");
                }
            }

            public string ProductDescription
            {
                get
                {
                    return Property.ProductDescription;
                }
                set
                {
                    if (Property.ProductDescription != value) NeedsCommit = true;
                    Property.ProductDescription = value;
                    OnPropertyChanged("ProductDescription");
                }
            }

            public string ProductShortDescription
            {
                get
                {
                    return Property.ProductShortDescription;
                }
                set
                {
                    if (Property.ProductShortDescription != value) NeedsCommit = true;
                    Property.ProductShortDescription = value;
                    OnPropertyChanged("ProductShortDescription");
                }
            }

            /// <summary>
            /// The decimal? and bool? properties behave like the string ones, using the lifted
            /// nullable comparison for the change test.
            /// </summary>
            public decimal? Density
            {
                get
                {
                    return Property.Density;
                }
                set
                {
                    // The lifted decimal? comparison treats null as different from every value,
                    // including 0, and ignores scale. For example, replacing 1.0 with 1.00 leaves
                    // NeedsCommit unchanged, while the stored value still takes the new scale.
                    if (Property.Density != value) NeedsCommit = true;
                    Property.Density = value;
                    OnPropertyChanged("Density");
                }
            }

            public decimal? VOCDry
            {
                get
                {
                    return Property.VOCDry;
                }
                set
                {
                    if (Property.VOCDry != value) NeedsCommit = true;
                    Property.VOCDry = value;
                    OnPropertyChanged("VOCDry");
                }
            }

            public decimal? VOCDryME
            {
                get
                {
                    return Property.VOCDryME;
                }
                set
                {
                    if (Property.VOCDryME != value) NeedsCommit = true;
                    Property.VOCDryME = value;
                    OnPropertyChanged("VOCDryME");
                }
            }

            public decimal? VOCTotal
            {
                get
                {
                    return Property.VOCTotal;
                }
                set
                {
                    if (Property.VOCTotal != value) NeedsCommit = true;
                    Property.VOCTotal = value;
                    OnPropertyChanged("VOCTotal");
                }
            }

            public decimal? VOCTotalME
            {
                get
                {
                    return Property.VOCTotalME;
                }
                set
                {
                    if (Property.VOCTotalME != value) NeedsCommit = true;
                    Property.VOCTotalME = value;
                    OnPropertyChanged("VOCTotalME");
                }
            }

            public decimal? WeightPercentWater
            {
                get
                {
                    return Property.WeightPercentWater;
                }
                set
                {
                    if (Property.WeightPercentWater != value) NeedsCommit = true;
                    Property.WeightPercentWater = value;
                    OnPropertyChanged("WeightPercentWater");
                }
            }

            public decimal? WeightPercentSolidMaterial
            {
                get
                {
                    return Property.WeightPercentSolidMaterial;
                }
                set
                {
                    if (Property.WeightPercentSolidMaterial != value) NeedsCommit = true;
                    Property.WeightPercentSolidMaterial = value;
                    OnPropertyChanged("WeightPercentSolidMaterial");
                }
            }

            public decimal? WeightPercentSolvent
            {
                get
                {
                    return Property.WeightPercentSolvent;
                }
                set
                {
                    if (Property.WeightPercentSolvent != value) NeedsCommit = true;
                    Property.WeightPercentSolvent = value;
                    OnPropertyChanged("WeightPercentSolvent");
                }
            }

            /// <summary>
            /// Three states: null, false and true. Moving from null to false counts as a change and
            /// sets NeedsCommit.
            /// </summary>
            public bool? ContainsAluminum
            {
                get
                {
                    return Property.ContainsAluminum;
                }
                set
                {
                    if (Property.ContainsAluminum != value) NeedsCommit = true;
                    Property.ContainsAluminum = value;
                    OnPropertyChanged("ContainsAluminum");
                }
            }

            public decimal? WeightPercentAcetone
            {
                get
                {
                    return Property.WeightPercentAcetone;
                }
                set
                {
                    if (Property.WeightPercentAcetone != value) NeedsCommit = true;
                    Property.WeightPercentAcetone = value;
                    OnPropertyChanged("WeightPercentAcetone");
                }
            }

            public decimal? WeightPercentPctbf
            {
                get
                {
                    return Property.WeightPercentPctbf;
                }
                set
                {
                    if (Property.WeightPercentPctbf != value) NeedsCommit = true;
                    Property.WeightPercentPctbf = value;
                    OnPropertyChanged("WeightPercentPctbf");
                }
            }

            public decimal? WeightPercentTba
            {
                get
                {
                    return Property.WeightPercentTba;
                }
                set
                {
                    if (Property.WeightPercentTba != value) NeedsCommit = true;
                    Property.WeightPercentTba = value;
                    OnPropertyChanged("WeightPercentTba");
                }
            }

            public decimal? WeightPercentMa
            {
                get
                {
                    return Property.WeightPercentMa;
                }
                set
                {
                    if (Property.WeightPercentMa != value) NeedsCommit = true;
                    Property.WeightPercentMa = value;
                    OnPropertyChanged("WeightPercentMa");
                }
            }
            #endregion

		    #region SelectFirst

			/// <summary>
			/// Each argument is a filter value passed by position to Manager.Select with
			/// SelectQuery; what a null filter matches depends on that query's text. Although the
			/// method returns one object, it builds a record for every returned row, and the other
			/// rows stay reachable through Next on the result.
			/// </summary>
			public static vwSearchAllProducts SelectFirst(string PaintSystemNumber = null, string PaintSystemShortDescription = null, string PaintSystemDescription = null, string ProductCategoryNumber = null, string ProductCategoryDescription = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
			{
				// The 21 values must stay in the column order that the casts below and ColumnTypes
				// use. Adding a column means changing this call, the casts, ColumnTypes and
				// SelectParams together.
				List<object[]> l = Manager.Select(SelectQuery, ColumnTypes, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
				
				// first keeps the head of the chain for the return; current is the tail that the
				// next row is appended to.
				vwSearchAllProducts first = null;
				vwSearchAllProducts current = null;

				// The first row becomes the head and later rows are appended through current.Next,
				// so the chain keeps the order of l. For example, three rows give first, then
				// second, then third, with third.Next left null.
				foreach (object[] da in l)
				{
					if (current == null) { first = new vwSearchAllProducts(); current = first; }
					else { current.Next = new vwSearchAllProducts(); current = current.Next; }
				
					// Rows read back are existing rows, so clearing IsNewRecord sends a later
					// Commit to Update instead of Insert.
					current.IsNewRecord = false;
					// Fields are set directly, skipping the setters, so loading raises no change
					// events. Each cast reads one slot by position. A decimal? or bool? slot must
					// hold null or a boxed value of exactly that type, or the unboxing throws
					// InvalidCastException and the load stops.
					current.Property.PaintSystemNumber = (string)da[0];
					current.Property.PaintSystemShortDescription = (string)da[1];
					current.Property.PaintSystemDescription = (string)da[2];
					current.Property.ProductCategoryNumber = (string)da[3];
					current.Property.ProductCategoryDescription = (string)da[4];
					current.Property.ProductNumber = (string)da[5];
					current.Property.ProductDescription = (string)da[6];
					current.Property.ProductShortDescription = (string)da[7];
					current.Property.Density = (decimal?)da[8];
					current.Property.VOCDry = (decimal?)da[9];
					current.Property.VOCDryME = (decimal?)da[10];
					current.Property.VOCTotal = (decimal?)da[11];
					current.Property.VOCTotalME = (decimal?)da[12];
					current.Property.WeightPercentWater = (decimal?)da[13];
					current.Property.WeightPercentSolidMaterial = (decimal?)da[14];
					current.Property.WeightPercentSolvent = (decimal?)da[15];
					// Slot 16 is the only bool? column; every other numeric slot is decimal?.
					current.Property.ContainsAluminum = (bool?)da[16];
					current.Property.WeightPercentAcetone = (decimal?)da[17];
					current.Property.WeightPercentPctbf = (decimal?)da[18];
					current.Property.WeightPercentTba = (decimal?)da[19];
					current.Property.WeightPercentMa = (decimal?)da[20];
				
				}
				// Only the head is marked clean. Records further down the chain keep the initial
				// true, so committing one of them runs Update even when nothing was changed.
				if (first != null) first.NeedsCommit = false;
				
				// When no row comes back, first is still null, so both branches give the same
				// result as returning first.
				if (first != null) return first;
				else return null;

			}
            #endregion

		    #region SelectWithQuery
			/// <summary>
			/// Maps rows the same way as SelectFirst, but runs caller-supplied query text in place
			/// of SelectQuery. That query must return the 21 columns in ColumnTypes order for the
			/// casts to succeed.
			/// </summary>
			public static List<vwSearchAllProducts> SelectWithQuery(string query, string PaintSystemNumber = null, string PaintSystemShortDescription = null, string PaintSystemDescription = null, string ProductCategoryNumber = null, string ProductCategoryDescription = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
			{
				List<object[]> l = Manager.Select(query, ColumnTypes, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
				
				vwSearchAllProducts first = null;
				vwSearchAllProducts current = null;

				// Builds the same Next-linked chain as SelectFirst, one record per row in result
				// order.
				foreach (object[] da in l)
				{
					if (current == null) { first = new vwSearchAllProducts(); current = first; }
					else { current.Next = new vwSearchAllProducts(); current = current.Next; }
				
					// Records from a query are treated as existing rows, so Commit on them runs
					// Update.
					current.IsNewRecord = false;
					current.Property.PaintSystemNumber = (string)da[0];
					current.Property.PaintSystemShortDescription = (string)da[1];
					current.Property.PaintSystemDescription = (string)da[2];
					current.Property.ProductCategoryNumber = (string)da[3];
					current.Property.ProductCategoryDescription = (string)da[4];
					current.Property.ProductNumber = (string)da[5];
					current.Property.ProductDescription = (string)da[6];
					current.Property.ProductShortDescription = (string)da[7];
					current.Property.Density = (decimal?)da[8];
					current.Property.VOCDry = (decimal?)da[9];
					current.Property.VOCDryME = (decimal?)da[10];
					current.Property.VOCTotal = (decimal?)da[11];
					current.Property.VOCTotalME = (decimal?)da[12];
					current.Property.WeightPercentWater = (decimal?)da[13];
					current.Property.WeightPercentSolidMaterial = (decimal?)da[14];
					current.Property.WeightPercentSolvent = (decimal?)da[15];
					current.Property.ContainsAluminum = (bool?)da[16];
					current.Property.WeightPercentAcetone = (decimal?)da[17];
					current.Property.WeightPercentPctbf = (decimal?)da[18];
					current.Property.WeightPercentTba = (decimal?)da[19];
					current.Property.WeightPercentMa = (decimal?)da[20];
				
				}


				// The list is created even when no rows come back, so callers get an empty list,
				// never null.
				List<vwSearchAllProducts> f = new List<vwSearchAllProducts>();

				// Walks the chain into the list and marks every record clean, so unlike
				// SelectFirst each item starts with NeedsCommit false. The Next links are left in
				// place, so each item still points at the one after it.
				while (first != null)
				{
					first.NeedsCommit = false;
					f.Add(first);
					first = first.Next;
				}

				// The list order matches the order of rows from Manager.Select.
				return f;

			}
            #endregion

		    #region SelectOne
			/// <summary>
			/// Passes null for all 21 filters to SelectQuery; what null filters match depends on
			/// that query. Like SelectFirst, it builds the chain for every row and returns its
			/// head, or null when no row comes back.
			/// </summary>
			public static vwSearchAllProducts SelectOne()
			{
				// The 21 nulls fill the filter positions that the other select methods pass by
				// name.
				List<object[]> l = Manager.Select(SelectQuery, ColumnTypes, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
				
				vwSearchAllProducts first = null;
				vwSearchAllProducts current = null;

				foreach (object[] da in l)
				{
					// Same chaining as the other select methods: the head is kept in first and
					// later rows hang off Next.
					if (current == null) { first = new vwSearchAllProducts(); current = first; }
					else { current.Next = new vwSearchAllProducts(); current = current.Next; }
				
					current.IsNewRecord = false;
					current.Property.PaintSystemNumber = (string)da[0];
					current.Property.PaintSystemShortDescription = (string)da[1];
					current.Property.PaintSystemDescription = (string)da[2];
					current.Property.ProductCategoryNumber = (string)da[3];
					current.Property.ProductCategoryDescription = (string)da[4];
					current.Property.ProductNumber = (string)da[5];
					current.Property.ProductDescription = (string)da[6];
					current.Property.ProductShortDescription = (string)da[7];
					current.Property.Density = (decimal?)da[8];
					current.Property.VOCDry = (decimal?)da[9];
					current.Property.VOCDryME = (decimal?)da[10];
					current.Property.VOCTotal = (decimal?)da[11];
					current.Property.VOCTotalME = (decimal?)da[12];
					current.Property.WeightPercentWater = (decimal?)da[13];
					current.Property.WeightPercentSolidMaterial = (decimal?)da[14];
					current.Property.WeightPercentSolvent = (decimal?)da[15];
					current.Property.ContainsAluminum = (bool?)da[16];
					current.Property.WeightPercentAcetone = (decimal?)da[17];
					current.Property.WeightPercentPctbf = (decimal?)da[18];
					current.Property.WeightPercentTba = (decimal?)da[19];
					current.Property.WeightPercentMa = (decimal?)da[20];
				
				}
				// As in SelectFirst, only the head is marked clean; the other records in the chain
				// keep NeedsCommit true.
				if (first != null) first.NeedsCommit = false;
				
				return first;

			}
            #endregion
 
            #region Select

			/// <summary>
			/// Same as SelectWithQuery run with SelectQuery, except that the filter values come
			/// from a SelectParams object; any field left at its null default is passed as null. A
			/// null sp throws NullReferenceException at the first field read.
			/// </summary>
			public static List<vwSearchAllProducts> Select(SelectParams sp)
			{
				// The locals only unpack sp, so the Manager.Select call below has the same shape
				// as in the other select methods.
				string PaintSystemNumber = sp.PaintSystemNumber;
				string PaintSystemShortDescription = sp.PaintSystemShortDescription;
				string PaintSystemDescription = sp.PaintSystemDescription;
				string ProductCategoryNumber = sp.ProductCategoryNumber;
				string ProductCategoryDescription = sp.ProductCategoryDescription;
				string ProductNumber = sp.ProductNumber;
				string ProductDescription = sp.ProductDescription;
				string ProductShortDescription = sp.ProductShortDescription;
				decimal? Density = sp.Density;
				decimal? VOCDry = sp.VOCDry;
				decimal? VOCDryME = sp.VOCDryME;
				decimal? VOCTotal = sp.VOCTotal;
				decimal? VOCTotalME = sp.VOCTotalME;
				decimal? WeightPercentWater = sp.WeightPercentWater;
				decimal? WeightPercentSolidMaterial = sp.WeightPercentSolidMaterial;
				decimal? WeightPercentSolvent = sp.WeightPercentSolvent;
				bool? ContainsAluminum = sp.ContainsAluminum;
				decimal? WeightPercentAcetone = sp.WeightPercentAcetone;
				decimal? WeightPercentPctbf = sp.WeightPercentPctbf;
				decimal? WeightPercentTba = sp.WeightPercentTba;
				decimal? WeightPercentMa = sp.WeightPercentMa;

				List<object[]> l = Manager.Select(SelectQuery, ColumnTypes, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
				
				vwSearchAllProducts first = null;
				vwSearchAllProducts current = null;

				foreach (object[] da in l)
				{
					// Chains the rows through Next exactly as SelectWithQuery does.
					if (current == null) { first = new vwSearchAllProducts(); current = first; }
					else { current.Next = new vwSearchAllProducts(); current = current.Next; }
				
					// Loaded rows commit through Update, not Insert.
					current.IsNewRecord = false;
					current.Property.PaintSystemNumber = (string)da[0];
					current.Property.PaintSystemShortDescription = (string)da[1];
					current.Property.PaintSystemDescription = (string)da[2];
					current.Property.ProductCategoryNumber = (string)da[3];
					current.Property.ProductCategoryDescription = (string)da[4];
					current.Property.ProductNumber = (string)da[5];
					current.Property.ProductDescription = (string)da[6];
					current.Property.ProductShortDescription = (string)da[7];
					current.Property.Density = (decimal?)da[8];
					current.Property.VOCDry = (decimal?)da[9];
					current.Property.VOCDryME = (decimal?)da[10];
					current.Property.VOCTotal = (decimal?)da[11];
					current.Property.VOCTotalME = (decimal?)da[12];
					current.Property.WeightPercentWater = (decimal?)da[13];
					current.Property.WeightPercentSolidMaterial = (decimal?)da[14];
					current.Property.WeightPercentSolvent = (decimal?)da[15];
					current.Property.ContainsAluminum = (bool?)da[16];
					current.Property.WeightPercentAcetone = (decimal?)da[17];
					current.Property.WeightPercentPctbf = (decimal?)da[18];
					current.Property.WeightPercentTba = (decimal?)da[19];
					current.Property.WeightPercentMa = (decimal?)da[20];
				
				}


				// Flattens the chain into a list and clears NeedsCommit on every item. The list is
				// empty when no rows come back.
				List<vwSearchAllProducts> f = new List<vwSearchAllProducts>();

				while (first != null)
				{
					first.NeedsCommit = false;
					f.Add(first);
					first = first.Next;
				}

				return f;

			}
            #endregion
 
            #region Delete

			/// <summary>
			/// Passes all 21 values by position to Manager.Delete with DeleteQuery and returns the
			/// int that call gives back. Which values form the match condition is decided by the
			/// query text.
			/// </summary>
			public static int Delete(string PaintSystemNumber = null, string PaintSystemShortDescription = null, string PaintSystemDescription = null, string ProductCategoryNumber = null, string ProductCategoryDescription = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
			{
				return Manager.Delete(DeleteQuery,PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
			}

		    #endregion
 
            #region Insert

            /// <summary>
            /// Static; every column value is given by the caller, and Commit passes its own
            /// normalised values here. The int from Manager.Insert is returned unchanged, but
            /// Commit discards it.
            /// </summary>
            public static int Insert(string PaintSystemNumber = null, string PaintSystemShortDescription = null, string PaintSystemDescription = null, string ProductCategoryNumber = null, string ProductCategoryDescription = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
			{
				return Manager.Insert(InsertQuery,PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
			}

            #endregion

            #region Update

			/// <summary>
			/// Static and driven only by the 21 values passed. Which of them select the row and
			/// which are written is decided by UpdateQuery's text.
			/// </summary>
			public static int Update(string PaintSystemNumber = null, string PaintSystemShortDescription = null, string PaintSystemDescription = null, string ProductCategoryNumber = null, string ProductCategoryDescription = null, string ProductNumber = null, string ProductDescription = null, string ProductShortDescription = null, decimal? Density = null, decimal? VOCDry = null, decimal? VOCDryME = null, decimal? VOCTotal = null, decimal? VOCTotalME = null, decimal? WeightPercentWater = null, decimal? WeightPercentSolidMaterial = null, decimal? WeightPercentSolvent = null, bool? ContainsAluminum = null, decimal? WeightPercentAcetone = null, decimal? WeightPercentPctbf = null, decimal? WeightPercentTba = null, decimal? WeightPercentMa = null)
			{
				return Manager.Update(UpdateQuery,PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
			}
			
            #endregion

            #region Commit

            /// <summary>
            /// True for records made by either constructor, and false for records built by the
            /// select methods or after a successful Insert. Commit uses it to choose between Insert
            /// and Update.
            /// </summary>
            private bool IsNewRecord = true;
			/// <summary>
			/// Public dirty flag. It is set by any setter that changes a value and cleared by
			/// Commit before writing and by the select methods for clean records. It is restored to
			/// true when the write throws.
			/// </summary>
			public bool NeedsCommit = true;
            /// <summary>
            /// True only while Commit is normalising and writing.
            /// </summary>
            private bool Committing = false;

            public void Commit()
            {
            	// Guards against re-entry while a write is in progress. The flag is cleared when
            	// this method ends, even if Insert or Update throws.
            	if (Committing) return;
            	// A loaded record with no changes is skipped. A new record always goes to Insert,
            	// even when NeedsCommit is false.
            	if (!IsNewRecord && !NeedsCommit) return;
				
				// Cleared before the normalisation below, which assigns through the property
				// setters. If that step turns null into empty or shortens a value, the setter sets
				// NeedsCommit to true again, so the record can stay dirty after a successful
				// Commit. Those setters also raise PropertyChanged, and a handler that calls
				// Commit then hits the Committing guard.
				NeedsCommit = false;
				
				Committing = true;
				try
				{

                // validations
                if (PaintSystemNumber == null) PaintSystemNumber = string.Empty;
                // Strings longer than 50 characters keep only their first 50. For example, a
                // 60-character value is cut to characters 0 through 49. Shorter values and empty
                // strings pass unchanged.
                if (PaintSystemNumber != null && PaintSystemNumber.Length > 50) PaintSystemNumber = PaintSystemNumber.Substring(0,50);
                if (PaintSystemShortDescription != null && PaintSystemShortDescription.Length > 50) PaintSystemShortDescription = PaintSystemShortDescription.Substring(0,50);
                // PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription and
                // ProductDescription are made empty when null, like PaintSystemNumber. The two
                // short descriptions and ProductNumber skip that step and can be written as null.
                if (PaintSystemDescription == null) PaintSystemDescription = string.Empty;
                if (PaintSystemDescription != null && PaintSystemDescription.Length > 50) PaintSystemDescription = PaintSystemDescription.Substring(0,50);
                if (ProductCategoryNumber == null) ProductCategoryNumber = string.Empty;
                if (ProductCategoryNumber != null && ProductCategoryNumber.Length > 50) ProductCategoryNumber = ProductCategoryNumber.Substring(0,50);
                if (ProductCategoryDescription == null) ProductCategoryDescription = string.Empty;
                if (ProductCategoryDescription != null && ProductCategoryDescription.Length > 50) ProductCategoryDescription = ProductCategoryDescription.Substring(0,50);
                if (ProductNumber != null && ProductNumber.Length > 50) ProductNumber = ProductNumber.Substring(0,50);
                if (ProductDescription == null) ProductDescription = string.Empty;
                if (ProductDescription != null && ProductDescription.Length > 50) ProductDescription = ProductDescription.Substring(0,50);
                if (ProductShortDescription != null && ProductShortDescription.Length > 50) ProductShortDescription = ProductShortDescription.Substring(0,50);

                // The write is chosen by IsNewRecord alone; NeedsCommit was already checked above.
                if (IsNewRecord)
                {
                    // Sends the normalised values read back through the getters, so the database
                    // receives the trimmed strings, not the original ones.
                    Insert(PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
                    // Cleared only after Insert returns. If Insert throws, the record stays new,
                    // and a retried Commit inserts again rather than updating.
                    IsNewRecord = false;
                }
                else
                {
                    // Runs for records loaded by a select method or already inserted by an earlier
                    // Commit.
                    Update(PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, ProductCategoryNumber, ProductCategoryDescription, ProductNumber, ProductDescription, ProductShortDescription, Density, VOCDry, VOCDryME, VOCTotal, VOCTotalME, WeightPercentWater, WeightPercentSolidMaterial, WeightPercentSolvent, ContainsAluminum, WeightPercentAcetone, WeightPercentPctbf, WeightPercentTba, WeightPercentMa);
                }
				
				}
				catch
				{
					// Marks the record dirty again so a later Commit retries, then rethrows the
					// original exception with its stack trace.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					// Runs on both success and failure, so one failed write does not block every
					// later Commit on this record.
					Committing = false;
				}
            }
			#endregion
 
            #region Relations
            /// <summary>
            /// Empty private nested class; an instance is held in the Relation field.
            /// </summary>
            [Serializable]
            private class Relations
            {
            }
            #endregion

            #region Fields

            /// <summary>
            /// Holds every column value for one record. The public properties and the constructors
            /// read and write it, and the select methods fill it directly. The string initialisers
            /// match the null-to-empty rule Commit applies: empty for the five required columns,
            /// null for the other three.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public String PaintSystemNumber = string.Empty;
                public String PaintSystemShortDescription = null;
                public String PaintSystemDescription = string.Empty;
                public String ProductCategoryNumber = string.Empty;
                public String ProductCategoryDescription = string.Empty;
                public String ProductNumber = null;
                public String ProductDescription = string.Empty;
                public String ProductShortDescription = null;
                /// <summary>
                /// The numeric and bool columns start null, and Commit does not check or change
                /// them.
                /// </summary>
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
                /// <summary>
                /// NonSerialized keeps these two collections out of binary-serialised state, so
                /// they come back null after deserialisation.
                /// </summary>
                [NonSerialized]
                public List<vwSearchAllProducts> Items;
                [NonSerialized]
                public BindingListView<vwSearchAllProducts> BindingListItems;
            }

            /// <summary>
            /// Link to the following row in a chain built by a select method. It is null for the
            /// last row and for records made by the constructors.
            /// </summary>
            public vwSearchAllProducts Next = null;
            /// <summary>
            /// readonly fixes the reference, not the contents; the one Properties object is changed
            /// in place for the record's whole life.
            /// </summary>
            readonly Properties Property = new Properties();
            readonly Relations Relation = new Relations();
            /// <summary>
            /// One entry per column slot, in the order the casts use: eight strings (0 to 7), eight
            /// decimal? (8 to 15), one bool? (16) and four decimal? (17 to 20), 21 in all. The same
            /// array is passed to every Manager.Select call here.
            /// </summary>
            static Type[] ColumnTypes = new Type[]
            {
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(bool?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
            };

            #endregion

            #region Select Params

            /// <summary>
            /// Filter values for Select(SelectParams). The field names, types and order match the
            /// select methods' parameters.
            /// </summary>
            public class SelectParams
            {
                /// <summary>
                /// Every field starts null, so any filter the caller does not set is passed to
                /// Manager.Select as null.
                /// </summary>
                public string PaintSystemNumber = null;
                public string PaintSystemShortDescription = null;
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
            }
             
            #endregion

        }
        #endregion
    }

}

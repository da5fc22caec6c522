/*
 * Runs filtered searches over rows formed by joining application-to-colour links with their
 * vehicle application and custom colour records, and turns each returned row into a
 * SearchCustomApplicationColor. Every public static method gathers its 25 optional filters into an
 * object array in placeholder order and passes it to Manager.Select, together with one of the
 * query constants and a column-type array; Manager.Select returns raw rows as object arrays.
 * Select and SelectFirst cast each row's columns by position into a new instance's private
 * Property store and chain the instances through Next. Select copies that chain into a list, while
 * SelectFirst returns its head. Only Select reads the brand setting, which decides both the query
 * and whether ImportNotes is read, so the query, its column types and the mapping loop must be
 * changed together. An instance can also hold a result list through Items and BindingListItems.
 */
namespace UserData {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Data;
	using MVC;
	using Equin.ApplicationFramework;

	public partial class Manager {

		// ISearchCustomApplicationColor: repeat of the one in Manager.Interfaces.cs

		public partial class SearchCustomApplicationColor : MVC.Model, ISearchCustomApplicationColor {

			/// <summary>
			/// Placeholders {0} to {24} are filled from the 25-item argument arrays in the order
			/// listed in the WHERE clause, so the order of the object[] passed to Manager.Select
			/// must match this order exactly. A null argument makes its "is null" test true and
			/// drops that filter, so passing all nulls returns every joined row.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[CustomColorApplicationId]
,[Make]
,[Model]
,[OEMCode]
,[ColorDescription]
,[StartYear]
,[EndYear]
,[Usage]
,[ColorFamily]
,[Layer]
,[LayerDescription]
,[SprayoutCardNumber]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[FormulaNumber]
,[FormulaPrefix]
,[FormulaSuffix]
,[CustomColorId]
,[VehicleInfo]
,[ApplicationToColorId]
,[CustomColorDescriptionId]
,[Customer]
,[AlternateOEMCode]
,[ApplicationLocation]
,[Notes]
,[RevisionDate]
FROM
(SELECT CustomColorApplication.CustomColorApplicationId, CustomColorApplication.Make, CustomColorApplication.Model, CustomColorApplication.OEMCode, CustomColorApplication.ColorDescription, CustomColorApplication.StartYear, CustomColorApplication.EndYear, CustomColorApplication.Usage, CustomColorApplication.ColorFamily, CustomColor.Layer, CustomColor.LayerDescription, CustomColor.SprayoutCardNumber, CustomColor.PaintSystemNumber, CustomColor.PaintSystemDescription, CustomColor.FormulaNumber, CustomColor.FormulaPrefix, CustomColor.FormulaSuffix, CustomColor.CustomColorId, CustomColorApplication.VehicleInfo, ApplicationToColor.ApplicationToColorId, 0 AS CustomColorDescriptionId, CustomColorApplication.Customer, CustomColorApplication.AlternateOEMCode, CustomColorApplication.ApplicationLocation, CustomColor.Notes, CustomColor.RevisionDate FROM ApplicationToColor INNER JOIN CustomColorApplication ON ApplicationToColor.CustomColorApplicationId = CustomColorApplication.CustomColorApplicationId INNER JOIN CustomColor ON ApplicationToColor.CustomColorId = CustomColor.CustomColorId) A
WHERE
({0} is null OR [CustomColorApplicationId] = {0})
 AND ({1} is null OR [Make] = {1})
 AND ({2} is null OR [Model] = {2})
 AND ({3} is null OR [OEMCode] = {3})
 AND ({4} is null OR [ColorDescription] = {4})
 AND ({5} is null OR [StartYear] = {5})
 AND ({6} is null OR [EndYear] = {6})
 AND ({7} is null OR [Usage] = {7})
 AND ({8} is null OR [ColorFamily] = {8})
 AND ({9} is null OR [Layer] = {9})
 AND ({10} is null OR [LayerDescription] = {10})
 AND ({11} is null OR [SprayoutCardNumber] = {11})
 AND ({12} is null OR [PaintSystemNumber] = {12})
 AND ({13} is null OR [PaintSystemDescription] = {13})
 AND ({14} is null OR [FormulaNumber] = {14})
 AND ({15} is null OR [FormulaPrefix] = {15})
 AND ({16} is null OR [FormulaSuffix] = {16})
 AND ({17} is null OR [CustomColorId] = {17})
 AND ({18} is null OR [VehicleInfo] = {18})
 AND ({19} is null OR [ApplicationToColorId] = {19})
 AND ({20} is null OR [CustomColorDescriptionId] = {20})
 AND ({21} is null OR [Customer] = {21})
 AND ({22} is null OR [AlternateOEMCode] = {22})
 AND ({23} is null OR [ApplicationLocation] = {23})
 AND ({24} is null OR [Notes] = {24})
";

			/// <summary>
			/// Same columns and filters as SelectQuery, plus ImportNotes as a 27th column, and rows
			/// whose IsDeleted is 1 (or any value other than null or 0) are left out.
			/// </summary>
			internal const string SelectQueryJalroZa = @"
SELECT
[CustomColorApplicationId]
,[Make]
,[Model]
,[OEMCode]
,[ColorDescription]
,[StartYear]
,[EndYear]
,[Usage]
,[ColorFamily]
,[Layer]
,[LayerDescription]
,[SprayoutCardNumber]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[FormulaNumber]
,[FormulaPrefix]
,[FormulaSuffix]
,[CustomColorId]
,[VehicleInfo]
,[ApplicationToColorId]
,[CustomColorDescriptionId]
,[Customer]
,[AlternateOEMCode]
,[ApplicationLocation]
,[Notes]
,[RevisionDate]
,[ImportNotes]
FROM
(SELECT CustomColorApplication.CustomColorApplicationId, CustomColorApplication.Make, CustomColorApplication.Model, CustomColorApplication.OEMCode, CustomColorApplication.ColorDescription, CustomColorApplication.StartYear, CustomColorApplication.EndYear, CustomColorApplication.Usage, CustomColorApplication.ColorFamily, CustomColor.Layer, CustomColor.LayerDescription, CustomColor.SprayoutCardNumber, CustomColor.PaintSystemNumber, CustomColor.PaintSystemDescription, CustomColor.FormulaNumber, CustomColor.FormulaPrefix, CustomColor.FormulaSuffix, CustomColor.CustomColorId, CustomColorApplication.VehicleInfo, ApplicationToColor.ApplicationToColorId, 0 AS CustomColorDescriptionId, CustomColorApplication.Customer, CustomColorApplication.AlternateOEMCode, CustomColorApplication.ApplicationLocation, CustomColor.Notes, CustomColor.RevisionDate, CustomColor.IsDeleted, CustomColor.ImportNotes FROM ApplicationToColor INNER JOIN CustomColorApplication ON ApplicationToColor.CustomColorApplicationId = CustomColorApplication.CustomColorApplicationId INNER JOIN CustomColor ON ApplicationToColor.CustomColorId = CustomColor.CustomColorId) A
WHERE
({0} is null OR [CustomColorApplicationId] = {0})
 AND ({1} is null OR [Make] = {1})
 AND ({2} is null OR [Model] = {2})
 AND ({3} is null OR [OEMCode] = {3})
 AND ({4} is null OR [ColorDescription] = {4})
 AND ({5} is null OR [StartYear] = {5})
 AND ({6} is null OR [EndYear] = {6})
 AND ({7} is null OR [Usage] = {7})
 AND ({8} is null OR [ColorFamily] = {8})
 AND ({9} is null OR [Layer] = {9})
 AND ({10} is null OR [LayerDescription] = {10})
 AND ({11} is null OR [SprayoutCardNumber] = {11})
 AND ({12} is null OR [PaintSystemNumber] = {12})
 AND ({13} is null OR [PaintSystemDescription] = {13})
 AND ({14} is null OR [FormulaNumber] = {14})
 AND ({15} is null OR [FormulaPrefix] = {15})
 AND ({16} is null OR [FormulaSuffix] = {16})
 AND ({17} is null OR [CustomColorId] = {17})
 AND ({18} is null OR [VehicleInfo] = {18})
 AND ({19} is null OR [ApplicationToColorId] = {19})
 AND ({20} is null OR [CustomColorDescriptionId] = {20})
 AND ({21} is null OR [Customer] = {21})
 AND ({22} is null OR [AlternateOEMCode] = {22})
 AND ({23} is null OR [ApplicationLocation] = {23})
 AND ({24} is null OR [Notes] = {24})
 AND (IsDeleted is null or IsDeleted = 0) 
";

			/// <summary>
			/// Same 26 columns as SelectQuery, but rows whose IsDeleted is set to a value other
			/// than null or 0 are left out.
			/// </summary>
			internal const string SelectQuerySW = @"
SELECT
[CustomColorApplicationId]
,[Make]
,[Model]
,[OEMCode]
,[ColorDescription]
,[StartYear]
,[EndYear]
,[Usage]
,[ColorFamily]
,[Layer]
,[LayerDescription]
,[SprayoutCardNumber]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[FormulaNumber]
,[FormulaPrefix]
,[FormulaSuffix]
,[CustomColorId]
,[VehicleInfo]
,[ApplicationToColorId]
,[CustomColorDescriptionId]
,[Customer]
,[AlternateOEMCode]
,[ApplicationLocation]
,[Notes]
,[RevisionDate]
FROM
(SELECT CustomColorApplication.CustomColorApplicationId, CustomColorApplication.Make, CustomColorApplication.Model, CustomColorApplication.OEMCode, CustomColorApplication.ColorDescription, CustomColorApplication.StartYear, CustomColorApplication.EndYear, CustomColorApplication.Usage, CustomColorApplication.ColorFamily, CustomColor.Layer, CustomColor.LayerDescription, CustomColor.SprayoutCardNumber, CustomColor.PaintSystemNumber, CustomColor.PaintSystemDescription, CustomColor.FormulaNumber, CustomColor.FormulaPrefix, CustomColor.FormulaSuffix, CustomColor.CustomColorId, CustomColorApplication.VehicleInfo, ApplicationToColor.ApplicationToColorId, 0 AS CustomColorDescriptionId, CustomColorApplication.Customer, CustomColorApplication.AlternateOEMCode, CustomColorApplication.ApplicationLocation, CustomColor.Notes, CustomColor.RevisionDate, CustomColor.IsDeleted FROM ApplicationToColor INNER JOIN CustomColorApplication ON ApplicationToColor.CustomColorApplicationId = CustomColorApplication.CustomColorApplicationId INNER JOIN CustomColor ON ApplicationToColor.CustomColorId = CustomColor.CustomColorId) A
WHERE
({0} is null OR [CustomColorApplicationId] = {0})
 AND ({1} is null OR [Make] = {1})
 AND ({2} is null OR [Model] = {2})
 AND ({3} is null OR [OEMCode] = {3})
 AND ({4} is null OR [ColorDescription] = {4})
 AND ({5} is null OR [StartYear] = {5})
 AND ({6} is null OR [EndYear] = {6})
 AND ({7} is null OR [Usage] = {7})
 AND ({8} is null OR [ColorFamily] = {8})
 AND ({9} is null OR [Layer] = {9})
 AND ({10} is null OR [LayerDescription] = {10})
 AND ({11} is null OR [SprayoutCardNumber] = {11})
 AND ({12} is null OR [PaintSystemNumber] = {12})
 AND ({13} is null OR [PaintSystemDescription] = {13})
 AND ({14} is null OR [FormulaNumber] = {14})
 AND ({15} is null OR [FormulaPrefix] = {15})
 AND ({16} is null OR [FormulaSuffix] = {16})
 AND ({17} is null OR [CustomColorId] = {17})
 AND ({18} is null OR [VehicleInfo] = {18})
 AND ({19} is null OR [ApplicationToColorId] = {19})
 AND ({20} is null OR [CustomColorDescriptionId] = {20})
 AND ({21} is null OR [Customer] = {21})
 AND ({22} is null OR [AlternateOEMCode] = {22})
 AND ({23} is null OR [ApplicationLocation] = {23})
 AND ({24} is null OR [Notes] = {24})
 AND (IsDeleted is null or IsDeleted = 0) 
";

			/// <summary>
			/// Counts with the same filters as SelectQuery but has no IsDeleted test, so for brands
			/// whose Select hides deleted rows this count can be higher than the number of rows
			/// Select returns.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT CustomColorApplication.CustomColorApplicationId, CustomColorApplication.Make, CustomColorApplication.Model, CustomColorApplication.OEMCode, CustomColorApplication.ColorDescription, CustomColorApplication.StartYear, CustomColorApplication.EndYear, CustomColorApplication.Usage, CustomColorApplication.ColorFamily, CustomColor.Layer, CustomColor.LayerDescription, CustomColor.SprayoutCardNumber, CustomColor.PaintSystemNumber, CustomColor.PaintSystemDescription, CustomColor.FormulaNumber, CustomColor.FormulaPrefix, CustomColor.FormulaSuffix, CustomColor.CustomColorId, CustomColorApplication.VehicleInfo, ApplicationToColor.ApplicationToColorId, 0 AS CustomColorDescriptionId, CustomColorApplication.Customer, CustomColorApplication.AlternateOEMCode, CustomColorApplication.ApplicationLocation, CustomColor.Notes FROM ApplicationToColor INNER JOIN CustomColorApplication ON ApplicationToColor.CustomColorApplicationId = CustomColorApplication.CustomColorApplicationId INNER JOIN CustomColor ON ApplicationToColor.CustomColorId = CustomColor.CustomColorId) A
WHERE
({0} is null OR [CustomColorApplicationId] = {0})
 AND ({1} is null OR [Make] = {1})
 AND ({2} is null OR [Model] = {2})
 AND ({3} is null OR [OEMCode] = {3})
 AND ({4} is null OR [ColorDescription] = {4})
 AND ({5} is null OR [StartYear] = {5})
 AND ({6} is null OR [EndYear] = {6})
 AND ({7} is null OR [Usage] = {7})
 AND ({8} is null OR [ColorFamily] = {8})
 AND ({9} is null OR [Layer] = {9})
 AND ({10} is null OR [LayerDescription] = {10})
 AND ({11} is null OR [SprayoutCardNumber] = {11})
 AND ({12} is null OR [PaintSystemNumber] = {12})
 AND ({13} is null OR [PaintSystemDescription] = {13})
 AND ({14} is null OR [FormulaNumber] = {14})
 AND ({15} is null OR [FormulaPrefix] = {15})
 AND ({16} is null OR [FormulaSuffix] = {16})
 AND ({17} is null OR [CustomColorId] = {17})
 AND ({18} is null OR [VehicleInfo] = {18})
 AND ({19} is null OR [ApplicationToColorId] = {19})
 AND ({20} is null OR [CustomColorDescriptionId] = {20})
 AND ({21} is null OR [Customer] = {21})
 AND ({22} is null OR [AlternateOEMCode] = {22})
 AND ({23} is null OR [ApplicationLocation] = {23})
 AND ({24} is null OR [Notes] = {24})
";

			/// <summary>
			/// Created on first access so callers never get null; BindingListItems wraps this same
			/// list.
			/// </summary>
			public List<UserData.Manager.SearchCustomApplicationColor> Items {
				// Each instance keeps its own list in its own Property store, so separate
				// SearchCustomApplicationColor objects never share a list through this getter.
				get {
					// The null check runs on every read, but only the first read creates a list.
					// Later reads return that same instance, so items added through it are also
					// seen by the view built in BindingListItems.
					if (Property.Items == null) Property.Items = new List<UserData.Manager.SearchCustomApplicationColor>();
					return Property.Items;  
				}   
			}
			/// <summary>
			/// Built over the list returned by the Items getter, so the backing list is created
			/// first if it does not yet exist.
			/// </summary>
			public BindingListView<UserData.Manager.SearchCustomApplicationColor> BindingListItems {
				get {
					 // Passing Items rather than Property.Items goes through the lazy getter
					 // above, so the view is never given null. After the first read, the stored
					 // view is returned instead of a new one.
					 if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<UserData.Manager.SearchCustomApplicationColor>(Items);
					return Property.BindingListItems;  
				}   
			}
			/// <summary>
			/// This is a plain int here but a Nullable&lt;int&gt; in every search method, where
			/// null means "no filter". A search value of 0 is a real match on 0, not a wildcard.
			/// </summary>
			public int CustomColorApplicationId { 
				// Read from column 0, the CustomColorApplication key. An application linked to
				// several colours appears in several rows that share this value but differ in
				// ApplicationToColorId.
				get { return Property.CustomColorApplicationId; } 
				set {
					// The setters only change the in-memory value; nothing in this file writes a
					// changed row back to the database.
					Property.CustomColorApplicationId = value;
				}
			}
			/// <summary>
			/// Make through ColorFamily come from the CustomColorApplication table in the inner
			/// query.
			/// </summary>
			public string Make { 
				get { return Property.Make; } 
				set {
					// A null passed in is stored as is: no trimming or empty-string substitution
					// happens here, unlike the constructor's "" defaults.
					Property.Make = value;
				}
			}
			public string Model { 
				get { return Property.Model; } 
				set {
					Property.Model = value;
				}
			}
			/// <summary>
			/// Filtering is by equality only. AlternateOEMCode is a separate column with its own
			/// filter, so a search on one code does not look in the other.
			/// </summary>
			public string OEMCode { 
				get { return Property.OEMCode; } 
				set {
					Property.OEMCode = value;
				}
			}
			/// <summary>
			/// ColorDescription belongs to the application row, while LayerDescription and
			/// PaintSystemDescription come from the colour; a filter on one does not search the
			/// others.
			/// </summary>
			public string ColorDescription { 
				get { return Property.ColorDescription; } 
				set {
					Property.ColorDescription = value;
				}
			}
			/// <summary>
			/// Search filters on StartYear and EndYear test equality, not a range. Asking for
			/// StartYear 2005 finds only rows whose StartYear is exactly 2005, not a span such as
			/// 2003 to 2008 that covers it.
			/// </summary>
			public int StartYear { 
				get { return Property.StartYear; } 
				set {
					Property.StartYear = value;
				}
			}
			/// <summary>
			/// Loaded with a direct (int) cast, so every returned row needs a value in this column
			/// for the mapping loops to succeed.
			/// </summary>
			public int EndYear { 
				get { return Property.EndYear; } 
				set {
					Property.EndYear = value;
				}
			}
			public string Usage { 
				get { return Property.Usage; } 
				set {
					Property.Usage = value;
				}
			}
			public string ColorFamily { 
				get { return Property.ColorFamily; } 
				set {
					Property.ColorFamily = value;
				}
			}
			/// <summary>
			/// Layer through FormulaSuffix, CustomColorId, Notes, RevisionDate and ImportNotes come
			/// from the CustomColor table rather than from the application.
			/// </summary>
			public string Layer { 
				get { return Property.Layer; } 
				set {
					Property.Layer = value;
				}
			}
			public string LayerDescription { 
				get { return Property.LayerDescription; } 
				set {
					Property.LayerDescription = value;
				}
			}
			/// <summary>
			/// Filled from placeholder {11}. Like the other string filters it compares whole
			/// values, so a partial card number matches nothing.
			/// </summary>
			public string SprayoutCardNumber { 
				get { return Property.SprayoutCardNumber; } 
				set {
					Property.SprayoutCardNumber = value;
				}
			}
			public string PaintSystemNumber { 
				get { return Property.PaintSystemNumber; } 
				set {
					Property.PaintSystemNumber = value;
				}
			}
			public string PaintSystemDescription { 
				get { return Property.PaintSystemDescription; } 
				set {
					Property.PaintSystemDescription = value;
				}
			}
			/// <summary>
			/// FormulaNumber, FormulaPrefix and FormulaSuffix are held and filtered separately;
			/// nothing here joins them into one string.
			/// </summary>
			public string FormulaNumber { 
				get { return Property.FormulaNumber; } 
				set {
					Property.FormulaNumber = value;
				}
			}
			public string FormulaPrefix { 
				get { return Property.FormulaPrefix; } 
				set {
					Property.FormulaPrefix = value;
				}
			}
			public string FormulaSuffix { 
				get { return Property.FormulaSuffix; } 
				set {
					Property.FormulaSuffix = value;
				}
			}
			/// <summary>
			/// The CustomColor key, which ApplicationToColor.CustomColorId joins on. Rows that
			/// share it show one colour used by several applications.
			/// </summary>
			public int CustomColorId { 
				get { return Property.CustomColorId; } 
				set {
					Property.CustomColorId = value;
				}
			}
			/// <summary>
			/// Comes from CustomColorApplication even though it sits between colour columns in the
			/// SELECT list. Its position, 18, is what the mapping loops rely on.
			/// </summary>
			public string VehicleInfo { 
				get { return Property.VehicleInfo; } 
				set {
					Property.VehicleInfo = value;
				}
			}
			/// <summary>
			/// The link table's own key, and the only column shown here that is distinct for each
			/// joined row.
			/// </summary>
			public int ApplicationToColorId { 
				get { return Property.ApplicationToColorId; } 
				set {
					Property.ApplicationToColorId = value;
				}
			}
			/// <summary>
			/// Every query sets this to the constant 0, so a filter of 0 matches every row and any
			/// other value matches none. Rows read back by Select and SelectFirst hold 0 here.
			/// </summary>
			public int CustomColorDescriptionId { 
				get { return Property.CustomColorDescriptionId; } 
				set {
					Property.CustomColorDescriptionId = value;
				}
			}
			/// <summary>
			/// Customer, AlternateOEMCode and ApplicationLocation come from CustomColorApplication,
			/// at positions 21 to 23.
			/// </summary>
			public string Customer { 
				get { return Property.Customer; } 
				set {
					Property.Customer = value;
				}
			}
			public string AlternateOEMCode { 
				get { return Property.AlternateOEMCode; } 
				set {
					Property.AlternateOEMCode = value;
				}
			}
			public string ApplicationLocation { 
				get { return Property.ApplicationLocation; } 
				set {
					Property.ApplicationLocation = value;
				}
			}
			/// <summary>
			/// Notes is the last filter, placeholder {24}. RevisionDate and ImportNotes come after
			/// it, have no placeholder and cannot be searched on.
			/// </summary>
			public string Notes { 
				get { return Property.Notes; } 
				set {
					Property.Notes = value;
				}
			}

			/// <summary>
			/// Not a constructor parameter and not selected by SelectQuery or SelectQuerySW, so it
			/// keeps its Properties default unless Select runs under TCP_GLOBAL or a caller sets
			/// it.
			/// </summary>
			public string ImportNotes
			{
				get { return Property.ImportNotes; }
				set
				{
					Property.ImportNotes = value;
				}
			}

			/// <summary>
			/// Nullable, unlike the int fields, and filled from column 25 by both mapping loops.
			/// The record count query does not select it at all.
			/// </summary>
			public Nullable<System.DateTime> RevisionDate { 
				get { return Property.RevisionDate; } 
				set {
					Property.RevisionDate = value;
				}
			}


			/// <summary>
			/// Links results while Select and SelectFirst build them; once Select has copied them
			/// into a list the links are left in place.
			/// </summary>
			public SearchCustomApplicationColor Next = null;

			/// <summary>
			/// Backing store for every public property. The mapping loops write to Last.Property
			/// directly, which C# allows inside the same class, so the public setters are bypassed
			/// when rows are loaded.
			/// </summary>
			Properties Property = new Properties();

			/// <summary>
			/// Leaves every field at the defaults of Properties. The mapping loops use this
			/// constructor and then assign each column, so none of the other constructor's ""
			/// defaults apply to loaded rows.
			/// </summary>
			public SearchCustomApplicationColor() {
			}

			/// <summary>
			/// Most string fields default to an empty string but SprayoutCardNumber defaults to
			/// null, and ImportNotes and RevisionDate are not set here.
			/// </summary>
			public SearchCustomApplicationColor(
				int CustomColorApplicationId = default(int),
				string Make = "",
				string Model = "",
				string OEMCode = "",
				string ColorDescription = "",
				int StartYear = default(int),
				int EndYear = default(int),
				string Usage = "",
				string ColorFamily = "",
				string Layer = "",
				string LayerDescription = "",
				string SprayoutCardNumber = default(string),
				string PaintSystemNumber = "",
				string PaintSystemDescription = "",
				string FormulaNumber = "",
				string FormulaPrefix = "",
				string FormulaSuffix = "",
				int CustomColorId = default(int),
				string VehicleInfo = "",
				int ApplicationToColorId = default(int),
				int CustomColorDescriptionId = default(int),
				string Customer = "",
				string AlternateOEMCode = "",
				string ApplicationLocation = "",
				string Notes = ""
			) {
				// Named arguments let a caller set only some fields. For example, Make: "X",
				// StartYear: 2005 leaves the other ints at 0 and the other strings at "", except
				// SprayoutCardNumber, which stays null.
				Property.CustomColorApplicationId = CustomColorApplicationId;
				Property.Make = Make;
				Property.Model = Model;
				Property.OEMCode = OEMCode;
				Property.ColorDescription = ColorDescription;
				Property.StartYear = StartYear;
				Property.EndYear = EndYear;
				Property.Usage = Usage;
				Property.ColorFamily = ColorFamily;
				Property.Layer = Layer;
				Property.LayerDescription = LayerDescription;
				Property.SprayoutCardNumber = SprayoutCardNumber;
				Property.PaintSystemNumber = PaintSystemNumber;
				Property.PaintSystemDescription = PaintSystemDescription;
				Property.FormulaNumber = FormulaNumber;
				Property.FormulaPrefix = FormulaPrefix;
				Property.FormulaSuffix = FormulaSuffix;
				Property.CustomColorId = CustomColorId;
				Property.VehicleInfo = VehicleInfo;
				Property.ApplicationToColorId = ApplicationToColorId;
				Property.CustomColorDescriptionId = CustomColorDescriptionId;
				Property.Customer = Customer;
				Property.AlternateOEMCode = AlternateOEMCode;
				Property.ApplicationLocation = ApplicationLocation;
				Property.Notes = Notes;
			}

			/// <summary>
			/// Each argument left null removes that filter, so calling with no arguments counts
			/// every joined application-to-colour row.
			/// </summary>
			public static int GetRecordCount(
				Nullable<int> CustomColorApplicationId = default(Nullable<int>),
				string Make = default(string),
				string Model = default(string),
				string OEMCode = default(string),
				string ColorDescription = default(string),
				Nullable<int> StartYear = default(Nullable<int>),
				Nullable<int> EndYear = default(Nullable<int>),
				string Usage = default(string),
				string ColorFamily = default(string),
				string Layer = default(string),
				string LayerDescription = default(string),
				string SprayoutCardNumber = default(string),
				string PaintSystemNumber = default(string),
				string PaintSystemDescription = default(string),
				string FormulaNumber = default(string),
				string FormulaPrefix = default(string),
				string FormulaSuffix = default(string),
				Nullable<int> CustomColorId = default(Nullable<int>),
				string VehicleInfo = default(string),
				Nullable<int> ApplicationToColorId = default(Nullable<int>),
				Nullable<int> CustomColorDescriptionId = default(Nullable<int>),
				string Customer = default(string),
				string AlternateOEMCode = default(string),
				string ApplicationLocation = default(string),
				string Notes = default(string)
			) {
				int RecordCount = 0;
				// The one-entry type array matches the query's single RecordCount column. The 25
				// values follow placeholders {0} to {24}. A Nullable<int> without a value is boxed
				// as null, which the "is null" test treats as no filter.
				List<object[]> Records = Manager.Select(
				GetRecordCountQuery
				, new Type[] {
					typeof(System.Int32)
				}
				, new object[] {
					CustomColorApplicationId,
					Make,
					Model,
					OEMCode,
					ColorDescription,
					StartYear,
					EndYear,
					Usage,
					ColorFamily,
					Layer,
					LayerDescription,
					SprayoutCardNumber,
					PaintSystemNumber,
					PaintSystemDescription,
					FormulaNumber,
					FormulaPrefix,
					FormulaSuffix,
					CustomColorId,
					VehicleInfo,
					ApplicationToColorId,
					CustomColorDescriptionId,
					Customer,
					AlternateOEMCode,
					ApplicationLocation,
					Notes
					} );
				// The COUNT query yields exactly one row; the loop leaves RecordCount at 0 if no
				// row comes back.
				foreach (var record in Records) RecordCount = (int) record[0];
				return RecordCount;
			}

			/// <summary>
			/// The supplied query must take the same 25 placeholders in the same order and return a
			/// single Int32 in its first column, since only one column type is given and record[0]
			/// is cast to int.
			/// </summary>
			public static int GetRecordCountWithQuery( string query,
				Nullable<int> CustomColorApplicationId = default(Nullable<int>),
				string Make = default(string),
				string Model = default(string),
				string OEMCode = default(string),
				string ColorDescription = default(string),
				Nullable<int> StartYear = default(Nullable<int>),
				Nullable<int> EndYear = default(Nullable<int>),
				string Usage = default(string),
				string ColorFamily = default(string),
				string Layer = default(string),
				string LayerDescription = default(string),
				string SprayoutCardNumber = default(string),
				string PaintSystemNumber = default(string),
				string PaintSystemDescription = default(string),
				string FormulaNumber = default(string),
				string FormulaPrefix = default(string),
				string FormulaSuffix = default(string),
				Nullable<int> CustomColorId = default(Nullable<int>),
				string VehicleInfo = default(string),
				Nullable<int> ApplicationToColorId = default(Nullable<int>),
				Nullable<int> CustomColorDescriptionId = default(Nullable<int>),
				string Customer = default(string),
				string AlternateOEMCode = default(string),
				string ApplicationLocation = default(string),
				string Notes = default(string)
			) {
				// Same flow as GetRecordCount, but the caller supplies the SQL text, for example a
				// count that adds an IsDeleted test.
				int RecordCount = 0;
				List<object[]> Records = Manager.Select(
				query
				, new Type[] {
					typeof(System.Int32)
				}
				, new object[] {
					CustomColorApplicationId,
					Make,
					Model,
					OEMCode,
					ColorDescription,
					StartYear,
					EndYear,
					Usage,
					ColorFamily,
					Layer,
					LayerDescription,
					SprayoutCardNumber,
					PaintSystemNumber,
					PaintSystemDescription,
					FormulaNumber,
					FormulaPrefix,
					FormulaSuffix,
					CustomColorId,
					VehicleInfo,
					ApplicationToColorId,
					CustomColorDescriptionId,
					Customer,
					AlternateOEMCode,
					ApplicationLocation,
					Notes
					} );
				// Each row overwrites RecordCount, so a query returning several rows yields the
				// first column of the last row. With no rows the result stays 0.
				foreach (var record in Records) RecordCount = (int) record[0];
				return RecordCount;
			}
			/// <summary>
			/// The query chosen depends on the brand: TCP_GLOBAL and SPECTRA_ONE hide deleted
			/// colours, other brands see every row. An empty result gives an empty list, not null.
			/// </summary>
			public static List<SearchCustomApplicationColor> Select(SelectParams sp) {
				// A SelectParams field left null acts like an omitted argument in the other
				// methods and drops its filter. Copying into same-named locals keeps the argument
				// arrays below identical to those elsewhere.
				Nullable<int> CustomColorApplicationId = sp.CustomColorApplicationId;
				string Make = sp.Make;
				string Model = sp.Model;
				string OEMCode = sp.OEMCode;
				string ColorDescription = sp.ColorDescription;
				// StartYear and EndYear are nullable on input only; every loaded row gets a plain
				// int.
				Nullable<int> StartYear = sp.StartYear;
				Nullable<int> EndYear = sp.EndYear;
				string Usage = sp.Usage;
				string ColorFamily = sp.ColorFamily;
				string Layer = sp.Layer;
				string LayerDescription = sp.LayerDescription;
				string SprayoutCardNumber = sp.SprayoutCardNumber;
				string PaintSystemNumber = sp.PaintSystemNumber;
				string PaintSystemDescription = sp.PaintSystemDescription;
				string FormulaNumber = sp.FormulaNumber;
				string FormulaPrefix = sp.FormulaPrefix;
				string FormulaSuffix = sp.FormulaSuffix;
				Nullable<int> CustomColorId = sp.CustomColorId;
				string VehicleInfo = sp.VehicleInfo;
				Nullable<int> ApplicationToColorId = sp.ApplicationToColorId;
				// Only null or 0 here can return rows, because the queries produce 0 for this
				// column.
				Nullable<int> CustomColorDescriptionId = sp.CustomColorDescriptionId;
				string Customer = sp.Customer;
				string AlternateOEMCode = sp.AlternateOEMCode;
				string ApplicationLocation = sp.ApplicationLocation;
				string Notes = sp.Notes;

				// Assigned in every branch of the brand test below, so it is set before the
				// mapping loop reads it.
				List<object[]> Records;

				///For TCP use the query with IsDeleted to exlude deleted applications
				if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.TCP_GLOBAL)
				{
					// The TCP_GLOBAL query returns 27 columns with ImportNotes last, so it is
					// paired with ColumnTypesJalroZa rather than ColumnTypes; the row loop below
					// reads record[26] only under the same brand test, and the two must stay in
					// step.
					Records = Manager.Select(SelectQueryJalroZa, ColumnTypesJalroZa
					, new object[] { CustomColorApplicationId
						,Make
						,Model
						,OEMCode
						,ColorDescription
						,StartYear
						,EndYear
						,Usage
						,ColorFamily
						,Layer
						,LayerDescription
						,SprayoutCardNumber
						,PaintSystemNumber
						,PaintSystemDescription
						,FormulaNumber
						,FormulaPrefix
						,FormulaSuffix
						,CustomColorId
						,VehicleInfo
						,ApplicationToColorId
						,CustomColorDescriptionId
						,Customer
						,AlternateOEMCode
						,ApplicationLocation
						,Notes});
				}
				else if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.SPECTRA_ONE)
				{
					// SelectQuerySW hides deleted colours like the TCP_GLOBAL query but returns
					// only the 26 standard columns. It therefore uses ColumnTypes, and ImportNotes
					// is not read for this brand.
					Records = Manager.Select(SelectQuerySW, ColumnTypes
					, new object[] { CustomColorApplicationId
						,Make
						,Model
						,OEMCode
						,ColorDescription
						,StartYear
						,EndYear
						,Usage
						,ColorFamily
						,Layer
						,LayerDescription
						,SprayoutCardNumber
						,PaintSystemNumber
						,PaintSystemDescription
						,FormulaNumber
						,FormulaPrefix
						,FormulaSuffix
						,CustomColorId
						,VehicleInfo
						,ApplicationToColorId
						,CustomColorDescriptionId
						,Customer
						,AlternateOEMCode
						,ApplicationLocation
						,Notes});
				}
				else
				{
					// Any other brand runs SelectQuery, which has no IsDeleted test, so deleted
					// colours are included.
					Records = Manager.Select(SelectQuery, ColumnTypes
					, new object[] { CustomColorApplicationId
						,Make
						,Model
						,OEMCode
						,ColorDescription
						,StartYear
						,EndYear
						,Usage
						,ColorFamily
						,Layer
						,LayerDescription
						,SprayoutCardNumber
						,PaintSystemNumber
						,PaintSystemDescription
						,FormulaNumber
						,FormulaPrefix
						,FormulaSuffix
						,CustomColorId
						,VehicleInfo
						,ApplicationToColorId
						,CustomColorDescriptionId
						,Customer
						,AlternateOEMCode
						,ApplicationLocation
						,Notes});
				}

					// Rows are chained through Next as they arrive and then copied into a list,
					// which keeps the database order.
					SearchCustomApplicationColor First = null, Last = null;
				// With no records the loop body never runs, First stays null, and the list built
				// after the loop is empty.
				foreach (var record in Records) {
					// Last is null only for the first record, which becomes the head of the chain.
					if (Last == null) {
						First = new SearchCustomApplicationColor();
						Last = First;
					}
					else
					{
						// Each later record is appended after the current tail and then becomes
						// the new tail.
						Last.Next = new SearchCustomApplicationColor(); Last = Last.Next;
					}
					// Direct casts to int and string fail if the column types given to
					// Manager.Select do not produce those exact CLR types for each position.
					Last.Property.CustomColorApplicationId = (int)record[0];
					Last.Property.Make = (string)record[1];
					Last.Property.Model = (string)record[2];
					Last.Property.OEMCode = (string)record[3];
					Last.Property.ColorDescription = (string)record[4];
					// The years are unboxed with (int), so each row must carry a value here. The
					// same holds for the id columns at 0, 17, 19 and 20.
					Last.Property.StartYear = (int)record[5];
					Last.Property.EndYear = (int)record[6];
					Last.Property.Usage = (string)record[7];
					Last.Property.ColorFamily = (string)record[8];
					Last.Property.Layer = (string)record[9];
					Last.Property.LayerDescription = (string)record[10];
					Last.Property.SprayoutCardNumber = (string)record[11];
					Last.Property.PaintSystemNumber = (string)record[12];
					Last.Property.PaintSystemDescription = (string)record[13];
					Last.Property.FormulaNumber = (string)record[14];
					Last.Property.FormulaPrefix = (string)record[15];
					Last.Property.FormulaSuffix = (string)record[16];
					Last.Property.CustomColorId = (int)record[17];
					Last.Property.VehicleInfo = (string)record[18];
					Last.Property.ApplicationToColorId = (int)record[19];
					// Column 20 is the constant 0 produced by the query, not a stored value.
					Last.Property.CustomColorDescriptionId = (int)record[20];
					Last.Property.Customer = (string)record[21];
					Last.Property.AlternateOEMCode = (string)record[22];
					Last.Property.ApplicationLocation = (string)record[23];
					Last.Property.Notes = (string)record[24];
					// RevisionDate is the only column read as nullable, so a row with no revision
					// date is accepted here, unlike the int fields.
					Last.Property.RevisionDate = (Nullable<System.DateTime>)record[25];
					// Only the TCP_GLOBAL query selects ImportNotes, so reading index 26 for any
					// other brand would run past the 26 columns the other queries return.
					if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.TCP_GLOBAL)
						Last.Property.ImportNotes = (string)record[26];
				}

				List<SearchCustomApplicationColor> results = new List<SearchCustomApplicationColor>();
				// Walks the chain from the head, reusing First as the cursor, so First is null
				// afterwards. With three records A, B and C, the chain is A.Next = B, B.Next = C
				// and C.Next = null, and the list ends as A, B, C.
				for (; First != null; First = First.Next) results.Add(First);
				// Each call returns a new list of newly built objects, none shared with an earlier
				// result.
				return results;
			}

			/// <summary>
			/// Always runs SelectQuery, so deleted colours are not hidden and ImportNotes is never
			/// filled, whatever the brand.
			/// </summary>
			public static SearchCustomApplicationColor SelectFirst(
				Nullable<int> CustomColorApplicationId = default(Nullable<int>),
				string Make = default(string),
				string Model = default(string),
				string OEMCode = default(string),
				string ColorDescription = default(string),
				Nullable<int> StartYear = default(Nullable<int>),
				Nullable<int> EndYear = default(Nullable<int>),
				string Usage = default(string),
				string ColorFamily = default(string),
				string Layer = default(string),
				string LayerDescription = default(string),
				string SprayoutCardNumber = default(string),
				string PaintSystemNumber = default(string),
				string PaintSystemDescription = default(string),
				string FormulaNumber = default(string),
				string FormulaPrefix = default(string),
				string FormulaSuffix = default(string),
				Nullable<int> CustomColorId = default(Nullable<int>),
				string VehicleInfo = default(string),
				Nullable<int> ApplicationToColorId = default(Nullable<int>),
				Nullable<int> CustomColorDescriptionId = default(Nullable<int>),
				string Customer = default(string),
				string AlternateOEMCode = default(string),
				string ApplicationLocation = default(string),
				string Notes = default(string)
			) {
				// Builds an object for every matching row even though only the head is returned.
				// The other objects stay reachable through its Next links.
				List<object[]> Records = Manager.Select(SelectQuery, ColumnTypes
				, new object[] { CustomColorApplicationId
					,Make
					,Model
					,OEMCode
					,ColorDescription
					,StartYear
					,EndYear
					,Usage
					,ColorFamily
					,Layer
					,LayerDescription
					,SprayoutCardNumber
					,PaintSystemNumber
					,PaintSystemDescription
					,FormulaNumber
					,FormulaPrefix
					,FormulaSuffix
					,CustomColorId
					,VehicleInfo
					,ApplicationToColorId
					,CustomColorDescriptionId
					,Customer
					,AlternateOEMCode
					,ApplicationLocation
					,Notes});
				// Uses the same head-and-tail chaining as Select, but no list is built afterwards.
				SearchCustomApplicationColor First = null, Last = null;
				// If there are no rows the loop is skipped, which leaves First null for the return
				// below.
				foreach (var record in Records) {
					if (Last == null) {
						First = new SearchCustomApplicationColor();
						Last = First;
					}
					else
					{
						Last.Next = new SearchCustomApplicationColor(); Last = Last.Next;
					}
					// Maps columns 0 to 25 exactly as Select does; SelectQuery has no column 26 to
					// read.
					Last.Property.CustomColorApplicationId = (int)record[0];
					Last.Property.Make = (string)record[1];
					Last.Property.Model = (string)record[2];
					Last.Property.OEMCode = (string)record[3];
					Last.Property.ColorDescription = (string)record[4];
					Last.Property.StartYear = (int)record[5];
					Last.Property.EndYear = (int)record[6];
					Last.Property.Usage = (string)record[7];
					Last.Property.ColorFamily = (string)record[8];
					Last.Property.Layer = (string)record[9];
					Last.Property.LayerDescription = (string)record[10];
					Last.Property.SprayoutCardNumber = (string)record[11];
					Last.Property.PaintSystemNumber = (string)record[12];
					Last.Property.PaintSystemDescription = (string)record[13];
					Last.Property.FormulaNumber = (string)record[14];
					Last.Property.FormulaPrefix = (string)record[15];
					Last.Property.FormulaSuffix = (string)record[16];
					Last.Property.CustomColorId = (int)record[17];
					Last.Property.VehicleInfo = (string)record[18];
					Last.Property.ApplicationToColorId = (int)record[19];
					Last.Property.CustomColorDescriptionId = (int)record[20];
					Last.Property.Customer = (string)record[21];
					Last.Property.AlternateOEMCode = (string)record[22];
					Last.Property.ApplicationLocation = (string)record[23];
					Last.Property.Notes = (string)record[24];
					Last.Property.RevisionDate = (Nullable<System.DateTime>)record[25];
				}
				// Null when no row matched. Otherwise this is the first row in the order the
				// database returned, and its Next leads to the remaining matches.
				if (First != null) return First; else return null;
			}
		}
	}
}

using System;
using System.Data;
using System.Data.Common;

using System.Xml.Serialization;

using System.Reflection.Emit;

using System.Collections.Generic;
using MVC;
using System.Linq;
using ConfigurationSettings;
using Equin.ApplicationFramework;
namespace MixLogicData
{
	public partial class Manager
	{
		public partial class vwDistinctMake : MVC.Model, IvwDistinctMake
		{
			#region PROPERTIES ------------------------

			#region MODEL PROPERTIES

			/// <summary>
			/// Holds the column values of one record. Items and BindingListItems are marked
			/// NonSerialized, so serializing a record carries only its column values and never a
			/// result list.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<Manager.vwDistinctMake> Items;
				[NonSerialized]
				public BindingListView<Manager.vwDistinctMake> BindingListItems;
				/// <summary>
				/// Starts as an empty string rather than null, which matches what Commit writes in
				/// place of a null value.
				/// </summary>
				public string Make = string.Empty;
			}

			[Serializable]
			private class Relations
			{
			}

			/// <summary>
			/// A field left null in SelectParams adds no filter, because every query tests "{0} is
			/// null OR [column] = {0}". An all-null SelectParams therefore returns every row of the
			/// view.
			/// </summary>
			public class SelectParams
			{
				public string Make = null;
			}

			#endregion

			#region PARENT PROPERTIES

			#endregion

			#region CHILD PROPERTIES

			#endregion

			#endregion
			#region INTERNAL VARIABLES -------------------------

			//Keep track of whether this is a new record, or one that already exists.
			//---------------------------------------------------------------------
			private bool IsNewRecord = true;
			//---------------------------------------------------------------------
			//Keep track of whether this record needs to be updated.
			//---------------------------------------------------------------------
			public bool NeedsCommit = true;

			//We store the next one in a list linkedlist style if Plurality = HasMany, there's another one
			//---------------------------------------------------------------------
			public Manager.vwDistinctMake Next = null;
			//---------------------------------------------------------------------

			#endregion
			#region REFLECTION DATA ---------------------------

			private static System.Type[] ColumnTypes =
			{
				typeof(string)
			};

			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			//We use this to ensure we don't call commit recursively.
			//---------------------------------------------------------------------
			private bool Committing = false;

			#endregion
			#region HOOKS -------------------------------------

			#endregion
			#region CONSTRUCTOR -------------------------------

			//Constructor
			//-----------------------------------------------
			public vwDistinctMake()
			{
			}

			//Constructor
			//-----------------------------------------------
			public vwDistinctMake(string Make = "")
			{
				// Writes the backing field directly, so no PropertyChanged is raised and
				// NeedsCommit keeps its initial true. A record built this way is inserted by its
				// first Commit.
				Property.Make = Make;
			}

			#endregion
			#region CLIENT METHODS ---------------------------

			#region MODEL METHODS
			#endregion
			#region USER METHODS
			#endregion

			#endregion
			#region GETTER METHODS -------------------------

			#region MODEL GETTERS

			#endregion
			#region LIST GETTERS

			#endregion
			#region COMPOSITE HELPERS FOR GETTERS ---------------------

			#endregion
			#region PARENT GETTERS

			#endregion
			#region CHILD GETTERS

			#endregion
			#region DATA QUERY GETTERS

			#endregion

			#endregion
			#region SETTER METHODS -------------------------

			#region PARENT SETTERS

			//Set the [vwDistinctMake] table of WHERE clause.
			//------------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctMake> Select(Manager.vwDistinctMake.SelectParams sp)
			{
				 string Make;

				Make = sp.Make;

				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, Make );
				// Head and tail of the chain built from the rows. Each row is appended at the
				// tail, so the chain keeps the order in which the query returned the rows.
				Manager.vwDistinctMake item = null;
				Manager.vwDistinctMake last = null;
				foreach(object[] Row in List) {
					// The first row becomes the head. Every later row is linked through Next of
					// the previous one.
					if( last == null ) {
						item = new Manager.vwDistinctMake();
						last = item;
					}
					else {
						last.Next = new Manager.vwDistinctMake();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					// Row[0] is read as a string to match ColumnTypes[0], the single column of the
					// select.
					last.Property.Make = (string)Row[0];
				}

				// Flattens the chain into a list. Next links stay set, so each returned item can
				// still reach the items after it.
				var retList = new System.Collections.Generic.List<Manager.vwDistinctMake>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( item != null) {
					// Values were written through Property, but NeedsCommit still holds its
					// initial true. Clearing it makes a later Commit of an unchanged row return
					// without writing.
					item.NeedsCommit = false;
					retList.Add(item);
					item = item.Next;
				}

				// When no row matched, the loop never runs and an empty list is returned, never
				// null.
				return retList;
			}
			#endregion

			#region STATIC BASIC QUERY METHODS

			//Set the [vwDistinctMake] table of WHERE clause.
			//-----------------------------------------------
			public static Manager.vwDistinctMake SelectFirst(
				 string Make = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, Make );
				// The whole chain is built, but only the head is returned and cleared. Items
				// reached through root.Next keep NeedsCommit true.
				Manager.vwDistinctMake root = null;
				Manager.vwDistinctMake last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctMake();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctMake();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.Make = (string)Row[0];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				// Returns null when no row matched the filter.
				if( root != null ) return root;
				return null;
			}

			//Set the [vwDistinctMake] table of WHERE clause.
			//-----------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctMake> SelectWithQuery( string query,
				 string Make = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( query, ColumnTypes, Make );
				// The caller's query receives the same parameters as SelectQuery. Its columns must
				// come back in ColumnTypes order, because Row[0] is read as Make.
				Manager.vwDistinctMake root = null;
				Manager.vwDistinctMake last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctMake();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctMake();
						last = last.Next;
					}

					last.IsNewRecord = false;
					last.Property.Make = (string)Row[0];

				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctMake>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( root != null) {
					root.NeedsCommit = false;
					retList.Add(root);
					root = root.Next;
				}

				return retList;
			}

			//Select just one row in a database.
			//-----------------------------------------------
			public static Manager.vwDistinctMake SelectOne()
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, new object[] { null } );
				// Passing a single null disables the one filter, so the query matches every row
				// and only the head of the chain is returned.
				Manager.vwDistinctMake root = null;
				Manager.vwDistinctMake last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctMake();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctMake();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.Make = (string)Row[0];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				return root;
			}

			//Delete row from database.
			//-----------------------------------------------
			public static int Delete(
				 string Make = null)
			{
				// A null Make disables the filter in DeleteQuery, so calling Delete() with no
				// argument affects every row of the view. The return value is whatever
				// Manager.Delete reports.
				return Manager.Delete ( DeleteQuery,
					 Make);
			}

			//Insert row into database.
			//-----------------------------------------------
			public static int Insert(
				 string Make = null)
			{
				// Passes Make straight through. No truncation or null replacement happens here;
				// only Commit applies them.
				return Manager.Insert ( InsertQuery,
					 Make);
			}

			//Update row into database.
			//-----------------------------------------------
			public static int Update(
				 string Make = null)
			{
				// Passes Make straight to UpdateQuery. The row that is changed depends solely on
				// that query text.
				return Manager.Update ( UpdateQuery,
					 Make);
			}

			#region OOP Methods
			#endregion

			//Commit object to database.
			//---------------------------------------------------------------------
			public void Commit()
			{
				//Don't call this recursively.
				if(Committing) return;
				
				//without this, we'll just insert a record again.
				if( !IsNewRecord && !NeedsCommit ) return;
				// The flag is cleared before the write. A setter called below that changes a value
				// sets it back to true.
				NeedsCommit = false;
				// Set before the setters and the write, so a PropertyChanged handler that calls
				// Commit during this call returns at the first check instead of writing twice.
				Committing = true;
				try
				{
				
				//Perform string field truncation.
				if( Make == null ) Make = string.Empty;
				// Limits the value to 50 characters. For example, a 60-character value keeps its
				// first 50, and a 50-character value is unchanged.
				if( Make != null && Make.Length > 50 ) Make = Make.Substring(0, 50);

				//New records are inserted, existing ones are updated.
				if( IsNewRecord ) {
					// After the insert, the record counts as existing, so the next Commit updates
					// instead of inserting again.
					Insert(Make);
					IsNewRecord = false;
				}
				else {
					Update(Make);
				}
				
				}
				catch
				{
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}

			#endregion

			#endregion
		}

		/// <summary>
		/// Record over the vwDistinctMakeModel view, with one Make and Model pair per row. Query
		/// placeholders {0} and {1} take Make and Model in that order.
		/// </summary>
		[Serializable]
		public class vwDistinctMakeModel : MVC.Model, IvwDistinctMakeModel
		{
			//Complete query for selecting records.
			internal const string IdsQuery =
@"
SELECT

FROM
[vwDistinctMakeModel]
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
";

			//Delete query.
			internal const string DeleteQuery =
@"
DELETE FROM [vwDistinctMakeModel] WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
";

			//Insert query.
			internal const string InsertQuery =
@"
INSERT INTO vwDistinctMakeModel
([Make]
,[Model])
VALUES
(
{0}
,{1}
)

";

			//Update query.
			internal const string UpdateQuery =
@"
UPDATE [vwDistinctMakeModel] SET
[Make] = {0}
,[Model] = {1}
WHERE

";

			//Complete query for selecting records.
			internal const string SelectQuery =
@"
SELECT
[Make]
,[Model]
FROM
[vwDistinctMakeModel]
WHERE
({0} is null OR [Make] = {0})
 AND ({1} is null OR [Model] = {1})
";

			#region PROPERTIES ------------------------

			/// <summary>
			/// Created on first read. It is not serialized, so after deserialization it starts
			/// again as a new empty list.
			/// </summary>
			public List<Manager.vwDistinctMakeModel> Items
			{
				get
				{
					if( Property.Items == null ) Property.Items = new System.Collections.Generic.List<Manager.vwDistinctMakeModel>();
					return Property.Items;
				}
			}

			public BindingListView<Manager.vwDistinctMakeModel> BindingListItems
			{
				get
				{
					// Wraps the list from the Items getter, which creates it when needed, and keeps
					// that view afterwards; replacing the list later does not change the view.
					if( Property.BindingListItems == null ) Property.BindingListItems = new BindingListView<Manager.vwDistinctMakeModel>(Items);
					return Property.BindingListItems;
				}
			}

			#region MODEL PROPERTIES

			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<Manager.vwDistinctMakeModel> Items;
				[NonSerialized]
				public BindingListView<Manager.vwDistinctMakeModel> BindingListItems;
				/// <summary>
				/// Empty-string defaults match the values Commit substitutes for null.
				/// </summary>
				public string Make = string.Empty;
				public string Model = string.Empty;
			}

			[Serializable]
			private class Relations
			{
			}

			/// <summary>
			/// Each null field leaves its column unfiltered; setting both fields matches the exact
			/// pair.
			/// </summary>
			public class SelectParams
			{
				public string Make = null;
				public string Model = null;
			}

			/// <summary>
			/// Compares by string value. Assigning an equal string leaves NeedsCommit as it was,
			/// but PropertyChanged is still raised.
			/// </summary>
			public string Make
			{
				get 
				{
					return Property.Make;
				}
				set
				{
					if( Property.Make != value ) NeedsCommit = true;
					Property.Make = value;
					// Raised on every assignment, including when the value did not change.
					OnPropertyChanged("Make");
				}
			}
			public string Model
			{
				get 
				{
					return Property.Model;
				}
				set
				{
					if( Property.Model != value ) NeedsCommit = true;
					Property.Model = value;
					OnPropertyChanged("Model");
				}
			}

			#endregion

			#region PARENT PROPERTIES

			#endregion

			#region CHILD PROPERTIES

			#endregion

			#endregion
			#region INTERNAL VARIABLES -------------------------

			//Keep track of whether this is a new record, or one that already exists.
			//---------------------------------------------------------------------
			private bool IsNewRecord = true;
			//---------------------------------------------------------------------
			//Keep track of whether this record needs to be updated.
			//---------------------------------------------------------------------
			public bool NeedsCommit = true;

			//We store the next one in a list linkedlist style if Plurality = HasMany, there's another one
			//---------------------------------------------------------------------
			public Manager.vwDistinctMakeModel Next = null;
			//---------------------------------------------------------------------

			#endregion
			#region REFLECTION DATA ---------------------------

			private static System.Type[] ColumnTypes =
			{
				typeof(string),
				typeof(string)
			};

			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			//We use this to ensure we don't call commit recursively.
			//---------------------------------------------------------------------
			private bool Committing = false;

			#endregion
			#region HOOKS -------------------------------------

			#endregion
			#region CONSTRUCTOR -------------------------------

			//Constructor
			//-----------------------------------------------
			public vwDistinctMakeModel()
			{
			}

			//Constructor
			//-----------------------------------------------
			public vwDistinctMakeModel(string Make = "", string Model = "")
			{
				// Sets the backing fields directly, with no notification; NeedsCommit stays true
				// until the record is selected or committed.
				Property.Make = Make;
				Property.Model = Model;
			}

			#endregion
			#region CLIENT METHODS ---------------------------

			#region MODEL METHODS
			#endregion
			#region USER METHODS
			#endregion

			#endregion
			#region GETTER METHODS -------------------------

			#region MODEL GETTERS

			#endregion
			#region LIST GETTERS

			#endregion
			#region COMPOSITE HELPERS FOR GETTERS ---------------------

			#endregion
			#region PARENT GETTERS

			#endregion
			#region CHILD GETTERS

			#endregion
			#region DATA QUERY GETTERS

			#endregion

			#endregion
			#region SETTER METHODS -------------------------

			#region PARENT SETTERS

			//Set the [vwDistinctMakeModel] table of WHERE clause.
			//------------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctMakeModel> Select(Manager.vwDistinctMakeModel.SelectParams sp)
			{
				 string Make;
				 string Model;

				Make = sp.Make;
				Model = sp.Model;

				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, Make, Model );
				Manager.vwDistinctMakeModel item = null;
				Manager.vwDistinctMakeModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						item = new Manager.vwDistinctMakeModel();
						last = item;
					}
					else {
						last.Next = new Manager.vwDistinctMakeModel();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					// Column order follows SelectQuery: Row[0] is Make and Row[1] is Model,
					// matching ColumnTypes.
					last.Property.Make = (string)Row[0];
					last.Property.Model = (string)Row[1];
				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctMakeModel>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( item != null) {
					item.NeedsCommit = false;
					retList.Add(item);
					item = item.Next;
				}

				return retList;
			}
			#endregion

			#region STATIC BASIC QUERY METHODS

			//Set the [vwDistinctMakeModel] table of WHERE clause.
			//-----------------------------------------------
			public static Manager.vwDistinctMakeModel SelectFirst(
				 string Make = null,
				 string Model = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, Make, Model );
				// Only the head is cleared; the rest of the chain keeps NeedsCommit true.
				Manager.vwDistinctMakeModel root = null;
				Manager.vwDistinctMakeModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctMakeModel();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctMakeModel();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.Make = (string)Row[0];
					last.Property.Model = (string)Row[1];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				if( root != null ) return root;
				return null;
			}

			//Set the [vwDistinctMakeModel] table of WHERE clause.
			//-----------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctMakeModel> SelectWithQuery( string query,
				 string Make = null,
				 string Model = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( query, ColumnTypes, Make, Model );
				// The caller's query must return Make then Model, in that order, for the casts
				// below to read the right columns.
				Manager.vwDistinctMakeModel root = null;
				Manager.vwDistinctMakeModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctMakeModel();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctMakeModel();
						last = last.Next;
					}

					last.IsNewRecord = false;
					last.Property.Make = (string)Row[0];
					last.Property.Model = (string)Row[1];

				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctMakeModel>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( root != null) {
					root.NeedsCommit = false;
					retList.Add(root);
					root = root.Next;
				}

				return retList;
			}

			//Select just one row in a database.
			//-----------------------------------------------
			public static Manager.vwDistinctMakeModel SelectOne()
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, null, null );
				// Two nulls disable both filters, so every row matches and the first one returned
				// becomes the result.
				Manager.vwDistinctMakeModel root = null;
				Manager.vwDistinctMakeModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctMakeModel();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctMakeModel();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.Make = (string)Row[0];
					last.Property.Model = (string)Row[1];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				return root;
			}

			//Delete row from database.
			//-----------------------------------------------
			public static int Delete(
				 string Make = null,
				 string Model = null)
			{
				// Any null argument drops that column from the filter. Delete() affects all rows,
				// and Delete(make) affects every model of that make.
				return Manager.Delete ( DeleteQuery,
					 Make,
					 Model);
			}

			//Insert row into database.
			//-----------------------------------------------
			public static int Insert(
				 string Make = null,
				 string Model = null)
			{
				return Manager.Insert ( InsertQuery,
					 Make,
					 Model);
			}

			//Update row into database.
			//-----------------------------------------------
			public static int Update(
				 string Make = null,
				 string Model = null)
			{
				return Manager.Update ( UpdateQuery,
					 Make,
					 Model);
			}

			#region OOP Methods
			#endregion

			//Commit object to database.
			//---------------------------------------------------------------------
			public void Commit()
			{
				//Don't call this recursively.
				if(Committing) return;
				
				//without this, we'll just insert a record again.
				if( !IsNewRecord && !NeedsCommit ) return;
				// Cleared before truncation; a value shortened by the setters below sets it back
				// to true.
				NeedsCommit = false;
				Committing = true;
				try
				{
				
				//Perform string field truncation.
				if( Make == null ) Make = string.Empty;
				// Both columns are limited to 50 characters each. For example, a 70-character
				// Model keeps its first 50.
				if( Make != null && Make.Length > 50 ) Make = Make.Substring(0, 50);
				if( Model == null ) Model = string.Empty;
				if( Model != null && Model.Length > 50 ) Model = Model.Substring(0, 50);

				//New records are inserted, existing ones are updated.
				if( IsNewRecord ) {
					// Arguments follow the column order of InsertQuery: Make first, then Model.
					Insert(Make, Model);
					IsNewRecord = false;
				}
				else {
					Update(Make, Model);
				}
				
				}
				catch
				{
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}

			#endregion

			#endregion
		}

		/// <summary>
		/// Record over the vwDistinctModel view, with one Model per row.
		/// </summary>
		[Serializable]
		public class vwDistinctModel : MVC.Model, IvwDistinctModel
		{
			//Complete query for selecting records.
			internal const string IdsQuery =
@"
SELECT

FROM
[vwDistinctModel]
WHERE
({0} is null OR [Model] = {0})
";

			//Delete query.
			internal const string DeleteQuery =
@"
DELETE FROM [vwDistinctModel] WHERE
({0} is null OR [Model] = {0})
";

			//Insert query.
			internal const string InsertQuery =
@"
INSERT INTO vwDistinctModel
([Model])
VALUES
(
{0}
)

";

			//Update query.
			internal const string UpdateQuery =
@"
UPDATE [vwDistinctModel] SET
[Model] = {0}
WHERE

";

			//Complete query for selecting records.
			internal const string SelectQuery =
@"
SELECT
[Model]
FROM
[vwDistinctModel]
WHERE
({0} is null OR [Model] = {0})
";

			#region PROPERTIES ------------------------

			public List<Manager.vwDistinctModel> Items
			{
				get
				{
					// Lazily created and not serialized, so it is empty again after
					// deserialization.
					if( Property.Items == null ) Property.Items = new System.Collections.Generic.List<Manager.vwDistinctModel>();
					return Property.Items;
				}
			}

			public BindingListView<Manager.vwDistinctModel> BindingListItems
			{
				get
				{
					// The view wraps the list present on first access and is then kept.
					if( Property.BindingListItems == null ) Property.BindingListItems = new BindingListView<Manager.vwDistinctModel>(Items);
					return Property.BindingListItems;
				}
			}

			#region MODEL PROPERTIES

			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<Manager.vwDistinctModel> Items;
				[NonSerialized]
				public BindingListView<Manager.vwDistinctModel> BindingListItems;
				public string Model = string.Empty;
			}

			[Serializable]
			private class Relations
			{
			}

			/// <summary>
			/// A null Model returns every row.
			/// </summary>
			public class SelectParams
			{
				public string Model = null;
			}

			public string Model
			{
				get 
				{
					return Property.Model;
				}
				set
				{
					// Value comparison; an equal string leaves NeedsCommit unchanged.
					if( Property.Model != value ) NeedsCommit = true;
					Property.Model = value;
					OnPropertyChanged("Model");
				}
			}

			#endregion

			#region PARENT PROPERTIES

			#endregion

			#region CHILD PROPERTIES

			#endregion

			#endregion
			#region INTERNAL VARIABLES -------------------------

			//Keep track of whether this is a new record, or one that already exists.
			//---------------------------------------------------------------------
			private bool IsNewRecord = true;
			//---------------------------------------------------------------------
			//Keep track of whether this record needs to be updated.
			//---------------------------------------------------------------------
			public bool NeedsCommit = true;

			//We store the next one in a list linkedlist style if Plurality = HasMany, there's another one
			//---------------------------------------------------------------------
			public Manager.vwDistinctModel Next = null;
			//---------------------------------------------------------------------

			#endregion
			#region REFLECTION DATA ---------------------------

			private static System.Type[] ColumnTypes =
			{
				typeof(string)
			};

			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			//We use this to ensure we don't call commit recursively.
			//---------------------------------------------------------------------
			private bool Committing = false;

			#endregion
			#region HOOKS -------------------------------------

			#endregion
			#region CONSTRUCTOR -------------------------------

			//Constructor
			//-----------------------------------------------
			public vwDistinctModel()
			{
			}

			//Constructor
			//-----------------------------------------------
			public vwDistinctModel(string Model = "")
			{
				Property.Model = Model;
			}

			#endregion
			#region CLIENT METHODS ---------------------------

			#region MODEL METHODS
			#endregion
			#region USER METHODS
			#endregion

			#endregion
			#region GETTER METHODS -------------------------

			#region MODEL GETTERS

			#endregion
			#region LIST GETTERS

			#endregion
			#region COMPOSITE HELPERS FOR GETTERS ---------------------

			#endregion
			#region PARENT GETTERS

			#endregion
			#region CHILD GETTERS

			#endregion
			#region DATA QUERY GETTERS

			#endregion

			#endregion
			#region SETTER METHODS -------------------------

			#region PARENT SETTERS

			//Set the [vwDistinctModel] table of WHERE clause.
			//------------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctModel> Select(Manager.vwDistinctModel.SelectParams sp)
			{
				 string Model;

				Model = sp.Model;

				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, Model );
				Manager.vwDistinctModel item = null;
				Manager.vwDistinctModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						item = new Manager.vwDistinctModel();
						last = item;
					}
					else {
						last.Next = new Manager.vwDistinctModel();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.Model = (string)Row[0];
				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctModel>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( item != null) {
					item.NeedsCommit = false;
					retList.Add(item);
					item = item.Next;
				}

				return retList;
			}
			#endregion

			#region STATIC BASIC QUERY METHODS

			//Set the [vwDistinctModel] table of WHERE clause.
			//-----------------------------------------------
			public static Manager.vwDistinctModel SelectFirst(
				 string Model = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, Model );
				Manager.vwDistinctModel root = null;
				Manager.vwDistinctModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctModel();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctModel();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.Model = (string)Row[0];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				if( root != null ) return root;
				return null;
			}

			//Set the [vwDistinctModel] table of WHERE clause.
			//-----------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctModel> SelectWithQuery( string query,
				 string Model = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( query, ColumnTypes, Model );
				Manager.vwDistinctModel root = null;
				Manager.vwDistinctModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctModel();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctModel();
						last = last.Next;
					}

					last.IsNewRecord = false;
					last.Property.Model = (string)Row[0];

				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctModel>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( root != null) {
					root.NeedsCommit = false;
					retList.Add(root);
					root = root.Next;
				}

				return retList;
			}

			//Select just one row in a database.
			//-----------------------------------------------
			public static Manager.vwDistinctModel SelectOne()
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, new object[] { null } );
				// The single null disables the filter, so the head of all rows is returned.
				Manager.vwDistinctModel root = null;
				Manager.vwDistinctModel last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctModel();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctModel();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.Model = (string)Row[0];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				return root;
			}

			//Delete row from database.
			//-----------------------------------------------
			public static int Delete(
				 string Model = null)
			{
				// Delete() with no argument matches every row of the view.
				return Manager.Delete ( DeleteQuery,
					 Model);
			}

			//Insert row into database.
			//-----------------------------------------------
			public static int Insert(
				 string Model = null)
			{
				return Manager.Insert ( InsertQuery,
					 Model);
			}

			//Update row into database.
			//-----------------------------------------------
			public static int Update(
				 string Model = null)
			{
				return Manager.Update ( UpdateQuery,
					 Model);
			}

			#region OOP Methods
			#endregion

			//Commit object to database.
			//---------------------------------------------------------------------
			public void Commit()
			{
				//Don't call this recursively.
				if(Committing) return;
				
				//without this, we'll just insert a record again.
				if( !IsNewRecord && !NeedsCommit ) return;
				NeedsCommit = false;
				Committing = true;
				try
				{
				
				//Perform string field truncation.
				if( Model == null ) Model = string.Empty;
				// Model is limited to 50 characters.
				if( Model != null && Model.Length > 50 ) Model = Model.Substring(0, 50);

				//New records are inserted, existing ones are updated.
				if( IsNewRecord ) {
					Insert(Model);
					IsNewRecord = false;
				}
				else {
					Update(Model);
				}
				
				}
				catch
				{
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}

			#endregion

			#endregion
		}

		/// <summary>
		/// Record over the vwDistinctNavigatorNumber view. The navigator number is held and
		/// filtered as a string, so filtering compares text values.
		/// </summary>
		[Serializable]
		public class vwDistinctNavigatorNumber : MVC.Model, IvwDistinctNavigatorNumber
		{
			//Complete query for selecting records.
			internal const string IdsQuery =
@"
SELECT

FROM
[vwDistinctNavigatorNumber]
WHERE
({0} is null OR [NavigatorNumber] = {0})
";

			//Delete query.
			internal const string DeleteQuery =
@"
DELETE FROM [vwDistinctNavigatorNumber] WHERE
({0} is null OR [NavigatorNumber] = {0})
";

			//Insert query.
			internal const string InsertQuery =
@"
INSERT INTO vwDistinctNavigatorNumber
([NavigatorNumber])
VALUES
(
{0}
)

";

			//Update query.
			internal const string UpdateQuery =
@"
UPDATE [vwDistinctNavigatorNumber] SET
[NavigatorNumber] = {0}
WHERE

";

			//Complete query for selecting records.
			internal const string SelectQuery =
@"
SELECT
[NavigatorNumber]
FROM
[vwDistinctNavigatorNumber]
WHERE
({0} is null OR [NavigatorNumber] = {0})
";

			#region PROPERTIES ------------------------

			public List<Manager.vwDistinctNavigatorNumber> Items
			{
				get
				{
					// Lazily created and not serialized.
					if( Property.Items == null ) Property.Items = new System.Collections.Generic.List<Manager.vwDistinctNavigatorNumber>();
					return Property.Items;
				}
			}

			public BindingListView<Manager.vwDistinctNavigatorNumber> BindingListItems
			{
				get
				{
					// The view wraps the list present on first access.
					if( Property.BindingListItems == null ) Property.BindingListItems = new BindingListView<Manager.vwDistinctNavigatorNumber>(Items);
					return Property.BindingListItems;
				}
			}

			#region MODEL PROPERTIES

			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<Manager.vwDistinctNavigatorNumber> Items;
				[NonSerialized]
				public BindingListView<Manager.vwDistinctNavigatorNumber> BindingListItems;
				public string NavigatorNumber = string.Empty;
			}

			[Serializable]
			private class Relations
			{
			}

			public class SelectParams
			{
				/// <summary>
				/// Null matches every navigator number.
				/// </summary>
				public string NavigatorNumber = null;
			}

			public string NavigatorNumber
			{
				get 
				{
					return Property.NavigatorNumber;
				}
				set
				{
					// String comparison, so "007" and "7" count as different values and a change
					// between them marks the record.
					if( Property.NavigatorNumber != value ) NeedsCommit = true;
					Property.NavigatorNumber = value;
					OnPropertyChanged("NavigatorNumber");
				}
			}

			#endregion

			#region PARENT PROPERTIES

			#endregion

			#region CHILD PROPERTIES

			#endregion

			#endregion
			#region INTERNAL VARIABLES -------------------------

			//Keep track of whether this is a new record, or one that already exists.
			//---------------------------------------------------------------------
			private bool IsNewRecord = true;
			//---------------------------------------------------------------------
			//Keep track of whether this record needs to be updated.
			//---------------------------------------------------------------------
			public bool NeedsCommit = true;

			//We store the next one in a list linkedlist style if Plurality = HasMany, there's another one
			//---------------------------------------------------------------------
			public Manager.vwDistinctNavigatorNumber Next = null;
			//---------------------------------------------------------------------

			#endregion
			#region REFLECTION DATA ---------------------------

			private static System.Type[] ColumnTypes =
			{
				typeof(string)
			};

			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			//We use this to ensure we don't call commit recursively.
			//---------------------------------------------------------------------
			private bool Committing = false;

			#endregion
			#region HOOKS -------------------------------------

			#endregion
			#region CONSTRUCTOR -------------------------------

			//Constructor
			//-----------------------------------------------
			public vwDistinctNavigatorNumber()
			{
			}

			//Constructor
			//-----------------------------------------------
			public vwDistinctNavigatorNumber(string NavigatorNumber = "")
			{
				Property.NavigatorNumber = NavigatorNumber;
			}

			#endregion
			#region CLIENT METHODS ---------------------------

			#region MODEL METHODS
			#endregion
			#region USER METHODS
			#endregion

			#endregion
			#region GETTER METHODS -------------------------

			#region MODEL GETTERS

			#endregion
			#region LIST GETTERS

			#endregion
			#region COMPOSITE HELPERS FOR GETTERS ---------------------

			#endregion
			#region PARENT GETTERS

			#endregion
			#region CHILD GETTERS

			#endregion
			#region DATA QUERY GETTERS

			#endregion

			#endregion
			#region SETTER METHODS -------------------------

			#region PARENT SETTERS

			//Set the [vwDistinctNavigatorNumber] table of WHERE clause.
			//------------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctNavigatorNumber> Select(Manager.vwDistinctNavigatorNumber.SelectParams sp)
			{
				 string NavigatorNumber;

				NavigatorNumber = sp.NavigatorNumber;

				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, NavigatorNumber );
				Manager.vwDistinctNavigatorNumber item = null;
				Manager.vwDistinctNavigatorNumber last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						item = new Manager.vwDistinctNavigatorNumber();
						last = item;
					}
					else {
						last.Next = new Manager.vwDistinctNavigatorNumber();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					// The column is read as a string, to match ColumnTypes.
					last.Property.NavigatorNumber = (string)Row[0];
				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctNavigatorNumber>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( item != null) {
					item.NeedsCommit = false;
					retList.Add(item);
					item = item.Next;
				}

				return retList;
			}
			#endregion

			#region STATIC BASIC QUERY METHODS

			//Set the [vwDistinctNavigatorNumber] table of WHERE clause.
			//-----------------------------------------------
			public static Manager.vwDistinctNavigatorNumber SelectFirst(
				 string NavigatorNumber = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, NavigatorNumber );
				Manager.vwDistinctNavigatorNumber root = null;
				Manager.vwDistinctNavigatorNumber last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctNavigatorNumber();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctNavigatorNumber();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.NavigatorNumber = (string)Row[0];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				if( root != null ) return root;
				return null;
			}

			//Set the [vwDistinctNavigatorNumber] table of WHERE clause.
			//-----------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctNavigatorNumber> SelectWithQuery( string query,
				 string NavigatorNumber = null)
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( query, ColumnTypes, NavigatorNumber );
				Manager.vwDistinctNavigatorNumber root = null;
				Manager.vwDistinctNavigatorNumber last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctNavigatorNumber();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctNavigatorNumber();
						last = last.Next;
					}

					last.IsNewRecord = false;
					last.Property.NavigatorNumber = (string)Row[0];

				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctNavigatorNumber>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( root != null) {
					root.NeedsCommit = false;
					retList.Add(root);
					root = root.Next;
				}

				return retList;
			}

			//Select just one row in a database.
			//-----------------------------------------------
			public static Manager.vwDistinctNavigatorNumber SelectOne()
			{
				
				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, new object[] { null } );
				// The single null means no filter, so the first row of the whole view is returned.
				Manager.vwDistinctNavigatorNumber root = null;
				Manager.vwDistinctNavigatorNumber last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						root = new Manager.vwDistinctNavigatorNumber();
						last = root;
					}
					else {
						last.Next = new Manager.vwDistinctNavigatorNumber();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					last.Property.NavigatorNumber = (string)Row[0];
				}

				//Don't notify on items that have just been queried. The commits don't do anything.
				if( root != null) root.NeedsCommit = false;
				return root;
			}

			//Delete row from database.
			//-----------------------------------------------
			public static int Delete(
				 string NavigatorNumber = null)
			{
				// Delete() with no argument matches every row.
				return Manager.Delete ( DeleteQuery,
					 NavigatorNumber);
			}

			//Insert row into database.
			//-----------------------------------------------
			public static int Insert(
				 string NavigatorNumber = null)
			{
				return Manager.Insert ( InsertQuery,
					 NavigatorNumber);
			}

			//Update row into database.
			//-----------------------------------------------
			public static int Update(
				 string NavigatorNumber = null)
			{
				return Manager.Update ( UpdateQuery,
					 NavigatorNumber);
			}

			#region OOP Methods
			#endregion

			//Commit object to database.
			//---------------------------------------------------------------------
			public void Commit()
			{
				//Don't call this recursively.
				if(Committing) return;
				
				//without this, we'll just insert a record again.
				if( !IsNewRecord && !NeedsCommit ) return;
				NeedsCommit = false;
				Committing = true;
				try
				{
				
				//Perform string field truncation.
				if( NavigatorNumber == null ) NavigatorNumber = string.Empty;
				// Limited to 50 characters, like the other view columns.
				if( NavigatorNumber != null && NavigatorNumber.Length > 50 ) NavigatorNumber = NavigatorNumber.Substring(0, 50);

				//New records are inserted, existing ones are updated.
				if( IsNewRecord ) {
					Insert(NavigatorNumber);
					IsNewRecord = false;
				}
				else {
					Update(NavigatorNumber);
				}
				
				}
				catch
				{
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}

			#endregion

			#endregion
		}

		[Serializable]
		public partial class vwDistinctOwnerColorCode : MVC.Model, IvwDistinctOwnerColorCode
		{
			//Complete query for selecting records.
			internal const string IdsQuery =
@"
SELECT

FROM
[vwDistinctOwnerColorCode]
WHERE
({0} is null OR [OwnerColorCode] = {0})
";

			//Delete query.
			internal const string DeleteQuery =
@"
DELETE FROM [vwDistinctOwnerColorCode] WHERE
({0} is null OR [OwnerColorCode] = {0})
";

			//Insert query.
			internal const string InsertQuery =
@"
INSERT INTO vwDistinctOwnerColorCode
([OwnerColorCode])
VALUES
(
{0}
)

";

			//Update query.
			internal const string UpdateQuery =
@"
UPDATE [vwDistinctOwnerColorCode] SET
[OwnerColorCode] = {0}
WHERE

";

			//Complete query for selecting records.
			internal const string SelectQuery =
@"
SELECT
[OwnerColorCode]
FROM
[vwDistinctOwnerColorCode]
WHERE
({0} is null OR [OwnerColorCode] = {0})
";

			#region PROPERTIES ------------------------

			public List<Manager.vwDistinctOwnerColorCode> Items
			{
				get
				{
					// Lazily created and not serialized.
					if( Property.Items == null ) Property.Items = new System.Collections.Generic.List<Manager.vwDistinctOwnerColorCode>();
					return Property.Items;
				}
			}

			public BindingListView<Manager.vwDistinctOwnerColorCode> BindingListItems
			{
				get
				{
					// The view wraps the list present on first access.
					if( Property.BindingListItems == null ) Property.BindingListItems = new BindingListView<Manager.vwDistinctOwnerColorCode>(Items);
					return Property.BindingListItems;
				}
			}

			#region MODEL PROPERTIES

			/// <summary>
			/// Setting a different value marks the record for commit and raises PropertyChanged.
			/// </summary>
			public string OwnerColorCode
			{
				get 
				{
					return Property.OwnerColorCode;
				}
				set
				{
					if( Property.OwnerColorCode != value ) NeedsCommit = true;
					Property.OwnerColorCode = value;
					OnPropertyChanged("OwnerColorCode");
				}
			}

			#endregion

			#region PARENT PROPERTIES

			#endregion

			#region CHILD PROPERTIES

			#endregion

			#endregion
			#region INTERNAL VARIABLES -------------------------

			//Keep track of whether this is a new record, or one that already exists.
			//---------------------------------------------------------------------
			private bool IsNewRecord = true;
			//---------------------------------------------------------------------
			//Keep track of whether this record needs to be updated.
			//---------------------------------------------------------------------
			public bool NeedsCommit = true;

			//We store the next one in a list linkedlist style if Plurality = HasMany, there's another one
			//---------------------------------------------------------------------
			public Manager.vwDistinctOwnerColorCode Next = null;
			//---------------------------------------------------------------------

			#endregion
			#region REFLECTION DATA ---------------------------

			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			//We use this to ensure we don't call commit recursively.
			//---------------------------------------------------------------------
			private bool Committing = false;

			#endregion
			#region HOOKS -------------------------------------

			#endregion
			#region CONSTRUCTOR -------------------------------

			//Constructor
			//-----------------------------------------------
			public vwDistinctOwnerColorCode()
			{
			}

			//Constructor
			//-----------------------------------------------
			public vwDistinctOwnerColorCode(string OwnerColorCode = "")
			{
				// Writes the field directly, with no notification; the record stays new until
				// committed.
				Property.OwnerColorCode = OwnerColorCode;
			}

			#endregion
			#region CLIENT METHODS ---------------------------

			#region MODEL METHODS
			#endregion
			#region USER METHODS
			#endregion

			#endregion
			#region GETTER METHODS -------------------------

			#region MODEL GETTERS

			#endregion
			#region LIST GETTERS

			#endregion
			#region COMPOSITE HELPERS FOR GETTERS ---------------------

			#endregion
			#region PARENT GETTERS

			#endregion
			#region CHILD GETTERS

			#endregion
			#region DATA QUERY GETTERS

			#endregion

			#endregion
			#region SETTER METHODS -------------------------

			#region PARENT SETTERS

			//Set the [vwDistinctOwnerColorCode] table of WHERE clause.
			//------------------------------------------------
			public static System.Collections.Generic.List<Manager.vwDistinctOwnerColorCode> Select(Manager.vwDistinctOwnerColorCode.SelectParams sp)
			{
				 string OwnerColorCode;

				// A null code adds no filter, so all codes are returned.
				OwnerColorCode = sp.OwnerColorCode;

				//Query the database.
				System.Collections.Generic.List<object[]> List = Manager.Select( SelectQuery, ColumnTypes, OwnerColorCode );
				Manager.vwDistinctOwnerColorCode item = null;
				Manager.vwDistinctOwnerColorCode last = null;
				foreach(object[] Row in List) {
					if( last == null ) {
						item = new Manager.vwDistinctOwnerColorCode();
						last = item;
					}
					else {
						last.Next = new Manager.vwDistinctOwnerColorCode();
						last = last.Next;
					}

					//Mark this as NOT being a new record.
					last.IsNewRecord = false;

					// Row[0] holds the OwnerColorCode column named in SelectQuery.
					last.Property.OwnerColorCode = (string)Row[0];
				}

				var retList = new System.Collections.Generic.List<Manager.vwDistinctOwnerColorCode>();

				//Don't notify on items that have just been queried. The commits don't do anything.
				while( item != null) {
					// Queried rows start clean, so Commit on an unchanged row writes nothing.
					item.NeedsCommit = false;
					retList.Add(item);
					item = item.Next;
				}

				return retList;
			}
			#endregion

			#endregion
		}

	}
}

/*
 * Maps rows of the ProductRatioStatus table onto change-tracked model objects and runs
 * parameterised select, delete, insert and update statements against that table through Manager.
 * Each static reader sends a query and a four-slot argument array to Manager.Select, chains the
 * returned rows through Next in read order, then either copies the chain into a List or returns
 * its head. Instance values live in a private Properties object. Property setters mark the object
 * as needing a commit and raise change notifications. In the shared WHERE clauses a null argument
 * switches off that column's test, so callers filter by any mix of the four columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Equin.ApplicationFramework;
using MVC;
namespace UserData
{
	public partial class Manager : MVC.Manager
	{
		[Serializable]
		public partial class ProductRatioStatus : Model, IProductRatioStatus
		{
			/// <summary>
			/// Creates the backing list on first read and keeps it in Property, so every later read
			/// returns the same instance; after deserialization the field is null again and a fresh
			/// empty list is made.
			/// </summary>
			public List<ProductRatioStatus> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<ProductRatioStatus>();
					return Property.Items;
				}
			}

			/// <summary>
			/// Wraps Items in a BindingListView on first read, so the view and Items share one
			/// underlying list for the life of this object; reading this before Items also creates
			/// Items.
			/// </summary>
			public BindingListView<ProductRatioStatus> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<ProductRatioStatus>(Items);
					return Property.BindingListItems;
				}
			}

			public int? ProductRatioStatusId
			{
				get { return Property.ProductRatioStatusId; }
				// Besides change tracking, the id decides IsNewRecord: any non-null id marks the
				// object as stored, and setting it back to null marks it new again; the change
				// event fires even when the value is unchanged.
				set { if (Property.ProductRatioStatusId != value) NeedsCommit = true; Property.ProductRatioStatusId = value; if (value != null) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("ProductRatioStatusId"); }
			}
			public string ProductNumber
			{
				get { return Property.ProductNumber; }
				// NeedsCommit is only ever raised here, never cleared, so assigning a different
				// value and then the original one still leaves the object marked.
				set { if (Property.ProductNumber != value) NeedsCommit = true; Property.ProductNumber = value; OnPropertyChanged("ProductNumber"); }
			}
			public string ProductDescription
			{
				get { return Property.ProductDescription; }
				set { if (Property.ProductDescription != value) NeedsCommit = true; Property.ProductDescription = value; OnPropertyChanged("ProductDescription"); }
			}
			public bool IsActive
			{
				get { return Property.IsActive; }
				set { if (Property.IsActive != value) NeedsCommit = true; Property.IsActive = value; OnPropertyChanged("IsActive"); }
			}
			/// <summary>
			/// Starts true for objects built in code; the readers set it false on every row they
			/// load.
			/// </summary>
			private bool IsNewRecord = true;
			/// <summary>
			/// Public and initially true, so a freshly constructed object counts as uncommitted;
			/// the readers reset it to false after loading.
			/// </summary>
			public bool NeedsCommit = true;
			/// <summary>
			/// Link to the following row of the same query result; the readers leave these links
			/// set on the objects they return.
			/// </summary>
			public ProductRatioStatus Next = null;
			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			public ProductRatioStatus() { }
			/// <summary>
			/// Writes straight into Property, bypassing the setters, so no change events fire and
			/// NeedsCommit keeps its initial true; a bare "new ProductRatioStatus()" binds to the
			/// parameterless constructor, not this one.
			/// </summary>
			public ProductRatioStatus(string ProductNumber = "", string ProductDescription = null, bool IsActive = false)
			{
				this.Property.ProductNumber = ProductNumber;
				this.Property.ProductDescription = ProductDescription;
				this.Property.IsActive = IsActive;
			}
			bool Committing = false;

			#region Static CRUD Functions

			/// <summary>
			/// Slot order in the argument array matches the {0} to {3} placeholders: id, number,
			/// description, active flag, each null when that filter is not set.
			/// </summary>
			public static List<ProductRatioStatus> Select(SelectParams sp)
			{
				var _ProductRatioStatusId = sp.ProductRatioStatusId;
				var _ProductNumber = sp.ProductNumber;
				var _ProductDescription = sp.ProductDescription;
				var _IsActive = sp.IsActive;
				List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object [] {
				_ProductRatioStatusId,_ProductNumber,_ProductDescription,_IsActive});
				ProductRatioStatus f = null, last = null;
				foreach (object[] record in list) {
					// The first row becomes both head and tail; each later row is hung on the
					// tail's Next, which keeps the query's row order.
					if (last == null) f = last = new ProductRatioStatus(); else last = last.Next = new ProductRatioStatus();
					last.IsNewRecord = false;
					last.Property.ProductRatioStatusId = (int)record[0];
					last.Property.ProductNumber = (string)record[1];
					last.Property.ProductDescription = (string)record[2];
					last.Property.IsActive = (bool)record[3];
				}
				List<ProductRatioStatus> result = new List<ProductRatioStatus>();
				// Every loaded item is marked clean before being added, so the returned list
				// starts with no pending commits.
				for (; f != null; f = f.Next) {
					f.NeedsCommit = false;
					result.Add(f);
				}
				return result;
			}
			/// <summary>
			/// Builds the whole chain but returns only its head, the row that sorts first by
			/// ProductNumber, or null when nothing matches; only the head has NeedsCommit cleared.
			/// Example: SelectFirst(ProductNumber: "A1") sends {null, "A1", null, null}.
			/// </summary>
			public static ProductRatioStatus SelectFirst(int? ProductRatioStatusId = null,string ProductNumber = null,string ProductDescription = null,bool? IsActive = null)
			{
				List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object [] {
				ProductRatioStatusId,ProductNumber,ProductDescription,IsActive});
				ProductRatioStatus f = null, last = null;
				foreach (object[] record in list) {
					if (last == null) f = last = new ProductRatioStatus(); else last = last.Next = new ProductRatioStatus();
					last.IsNewRecord = false;
					last.Property.ProductRatioStatusId = (int)record[0];
					last.Property.ProductNumber = (string)record[1];
					last.Property.ProductDescription = (string)record[2];
					last.Property.IsActive = (bool)record[3];
				}
				if (f != null) f.NeedsCommit = false;
				if (f != null) return f;
				return null;
			}
			/// <summary>
			/// The caller's query receives the same four arguments, and its result columns must
			/// come back in SelectQuery's order, because the casts read positions 0 to 3 as int,
			/// string, string, bool.
			/// </summary>
			public static List<ProductRatioStatus> SelectWithQuery(string query, int? ProductRatioStatusId = null,string ProductNumber = null,string ProductDescription = null,bool? IsActive = null)
			{
				List<object[]> list = Manager.Select(query, ColumnTypes, new object [] {
				ProductRatioStatusId,ProductNumber,ProductDescription,IsActive});
				ProductRatioStatus f = null, last = null;
				foreach (object[] record in list) {
					if (last == null) f = last = new ProductRatioStatus(); else last = last.Next = new ProductRatioStatus();
					last.IsNewRecord = false;
					last.Property.ProductRatioStatusId = (int)record[0];
					last.Property.ProductNumber = (string)record[1];
					last.Property.ProductDescription = (string)record[2];
					last.Property.IsActive = (bool)record[3];
				}
				List<ProductRatioStatus> result = new List<ProductRatioStatus>();
				for (; f != null; f = f.Next) {
					f.NeedsCommit = false;
					result.Add(f);
				}
				return result;
			}
			/// <summary>
			/// Filters on the id alone by passing null for the other three slots; returns null when
			/// no row has that id.
			/// </summary>
			public static ProductRatioStatus SelectOne(int ProductRatioStatusId)
			{
				List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object [] {
				ProductRatioStatusId,null,null,null});
				ProductRatioStatus f = null, last = null;
				foreach (object[] record in list) {
					if (last == null) f = last = new ProductRatioStatus(); else last = last.Next = new ProductRatioStatus();
					last.IsNewRecord = false;
					last.Property.ProductRatioStatusId = (int)record[0];
					last.Property.ProductNumber = (string)record[1];
					last.Property.ProductDescription = (string)record[2];
					last.Property.IsActive = (bool)record[3];
				}
				if (f != null) f.NeedsCommit = false;
				return f;
			}
			/// <summary>
			/// Deletes every row matching all non-null arguments; with every argument null each
			/// test passes and all rows qualify. Returns Manager.Delete's count.
			/// </summary>
			public static int Delete(int? ProductRatioStatusId = null,string ProductNumber = null,string ProductDescription = null,bool? IsActive = null)
			{
				return Manager.Delete(DeleteQuery, new object [] {
				ProductRatioStatusId,ProductNumber,ProductDescription,IsActive});
			}
			/// <summary>
			/// Only three values are bound, to {0} to {2}; no id column is written.
			/// </summary>
			public static int Insert(string ProductNumber = null,string ProductDescription = null,bool? IsActive = null)
			{
				return Manager.Insert(InsertQuery, new object [] {
				ProductNumber,ProductDescription,IsActive});
			}
			/// <summary>
			/// {0} carries the id for the WHERE clause and {1} to {3} the new values; unlike the
			/// other statements the id test has no null escape, so an id must be given for a row to
			/// match.
			/// </summary>
			public static int Update(int? ProductRatioStatusId = null,string ProductNumber = null,string ProductDescription = null,bool? IsActive = null)
			{
				return Manager.Update(UpdateQuery, new object [] {
				ProductRatioStatusId,ProductNumber,ProductDescription,IsActive});
			}

			#endregion

			#region SQL Queries
			/// <summary>
			/// Each "{n} is null OR column = {n}" pair makes that filter optional: a null argument
			/// makes the test true for every row.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
ProductRatioStatusId
FROM
[ProductRatioStatus]
WHERE
({0} is null OR [ProductRatioStatusId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [IsActive] = {3})
";
			internal const string DeleteQuery = @"
DELETE FROM [ProductRatioStatus] WHERE
({0} is null OR [ProductRatioStatusId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [IsActive] = {3})
";
			internal const string InsertQuery = @"
INSERT INTO [ProductRatioStatus]
([ProductNumber]
,[ProductDescription]
,[IsActive])
VALUES
(
{0}
,{1}
,{2}
)

";
			internal const string UpdateQuery = @"
UPDATE [ProductRatioStatus] SET
[ProductNumber] = {1}
,[ProductDescription] = {2}
,[IsActive] = {3}
WHERE
([ProductRatioStatusId] = {0})
";
			/// <summary>
			/// Rows come back sorted by ProductNumber, which is what makes SelectFirst return the
			/// lowest number among the matches.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[ProductRatioStatusId]
,[ProductNumber]
,[ProductDescription]
,[IsActive]
FROM
[ProductRatioStatus]
WHERE
({0} is null OR [ProductRatioStatusId] = {0})
 AND ({1} is null OR [ProductNumber] = {1})
 AND ({2} is null OR [ProductDescription] = {2})
 AND ({3} is null OR [IsActive] = {3})
ORDER BY [ProductNumber]
";

			#endregion

			#region Internal Properties

			/// <summary>
			/// The list and view fields are NonSerialized, so serialising a ProductRatioStatus
			/// carries only the four column values.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<ProductRatioStatus> Items = null;
				[NonSerialized]
				public BindingListView<ProductRatioStatus> BindingListItems = null;
				
				public int? ProductRatioStatusId = null;
				/// <summary>
				/// Strings default to empty rather than null, so a constructed object reads as
				/// empty text until set or loaded.
				/// </summary>
				public string ProductNumber = string.Empty;
				public string ProductDescription = string.Empty;
				public bool IsActive = false;
			}

			#endregion
		}
	}
}

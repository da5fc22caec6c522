/*
 * Maps rows of database views onto MVC.Model records, one nested class per view under Manager,
 * each holding its column values in a serializable Properties object. The select methods run SQL
 * text with numbered placeholders through Manager.Select, build one record per returned row, link
 * them through Next, and then return either the head or the chain flattened into a List, with
 * records marked as already stored. Property setters mark a record dirty and raise
 * OnPropertyChanged. Commit then normalises each string value and sends it through Insert or
 * Update, depending on IsNewRecord. In the select and delete texts, a null parameter disables its
 * condition, so a null filter widens the statement to every row.
 */
namespace MixLogicData
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Security.Cryptography;
	using MVC;
	using Equin.ApplicationFramework;

	public partial class Manager
	{
	
		public partial class vwDistinctOwnerColorCode : MVC.Model, IvwDistinctOwnerColorCode
		{
			/// <summary>
			/// Runs SelectQuery with OwnerColorCode bound to the one parameter and turns each
			/// returned row into a record chained through Next. It returns the head, or null when
			/// no row comes back, so callers reach later rows by following Next rather than through
			/// a list.
			/// </summary>
			public static vwDistinctOwnerColorCode SelectFirst(
				string OwnerColorCode = null				)
			{
				List<object[]> objs = Manager.Select(SelectQuery
					, ColumnTypes
					, new object[]{OwnerColorCode});

				// first keeps the head of the chain and last is the tail each new row is appended
				// to, so each append takes one step instead of walking the chain.
				vwDistinctOwnerColorCode first = null;
				vwDistinctOwnerColorCode last = null;

				foreach (object[] row in objs)
				{
					// last is null only before the first row, so that row becomes the head.
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode();
						last = last.Next;
					}
					
					// Loaded rows already exist in the view, so a later Commit on them takes the
					// Update path, not Insert.
					last.IsNewRecord = false;
					
					// Writing to Property directly skips the public setter, so loading raises no
					// change event. Column 0 is read as a string, matching the single entry in
					// ColumnTypes.
					last.Property.OwnerColorCode = (string)row[0];
				}

				// Clearing the head's flag makes an immediate Commit on it return without writing.
				// The null check covers a query that matched nothing.
				if(first != null) first.NeedsCommit = false;
				return first;
			}

			/// <summary>
			/// The caller supplies the SQL text. The single parameter is bound to {0}, and column 0
			/// of each row is read as a string. As in SelectFirst, each record is marked as stored.
			/// </summary>
			public static List<vwDistinctOwnerColorCode> SelectWithQuery(string query, 
				string OwnerColorCode = null				)
			{
				List<object[]> objs = Manager.Select(query
					, ColumnTypes
					, new object[]{OwnerColorCode});

				vwDistinctOwnerColorCode first = null;
				vwDistinctOwnerColorCode last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					last.Property.OwnerColorCode = (string)row[0];
				}

				// Flattens the chain into a List in row order and clears NeedsCommit on each
				// record as it is added. The Next links stay in place, and an empty result gives
				// an empty list rather than null.
				var list = new List<vwDistinctOwnerColorCode>();
				while (first != null)
				{
					first.NeedsCommit = false;
					list.Add(first);
					first = first.Next;
				}
				return list;
			}

			/// <summary>
			/// The one-element array holds null, so a SelectQuery written in the '{0} is null OR'
			/// form applies no filter and the head is the first row of the whole view; an empty
			/// view gives null.
			/// </summary>
			public static vwDistinctOwnerColorCode SelectOne()
			{
				List<object[]> objs = Manager.Select(SelectQuery, ColumnTypes, new object[1]);

				vwDistinctOwnerColorCode first = null;
				vwDistinctOwnerColorCode last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.OwnerColorCode = (string)row[0];
				}

				if(first != null) first.NeedsCommit = false;
				return first;
			}

			/// <summary>
			/// With the default null argument, a DeleteQuery written as '{0} is null OR' matches
			/// every row, so Delete() with no argument removes everything in the view.
			/// </summary>
			public static int Delete(
				string OwnerColorCode = null				)
			{
				return Manager.Delete(DeleteQuery, new object[]{OwnerColorCode});
			}

			/// <summary>
			/// Binds the value to {0} of InsertQuery. Commit calls this after replacing null and
			/// cutting long values, but a direct caller gets none of that handling.
			/// </summary>
			public static int Insert(
				string OwnerColorCode = null				)
			{
				return Manager.Insert(InsertQuery, new object[]{OwnerColorCode});
			}
			/// <summary>
			/// Commit uses this path for records whose IsNewRecord is already false; the value
			/// binds to {0} of UpdateQuery.
			/// </summary>
			public static int Update(
				string OwnerColorCode = null				)
			{
				return Manager.Update(UpdateQuery, new object[]{OwnerColorCode});
			}

			/// <summary>
			/// Writes the record only when it is new or dirty. Example: a record returned by
			/// SelectFirst has both flags false and returns at once; once NeedsCommit becomes true,
			/// the same call goes through Update.
			/// </summary>
			public void Commit()
			{
				if (Committing) return; //if Commit is in the call stack, return
				if (!IsNewRecord && !NeedsCommit) return;
				
				// Cleared before the write; the catch block sets it back if anything below throws.
				NeedsCommit = false;
				// Set before the assignments below; a Commit reached while this one is running
				// stops at the first guard.
				Committing = true;
				try
				{
				// Truncate string properties to fit the maximum length allowed in the database
				if (OwnerColorCode == null) OwnerColorCode = string.Empty;
				// Example: a 60-character code is cut to its first 50 characters, while a
				// 50-character code is left as it is.
				if (OwnerColorCode != null && OwnerColorCode.Length > 50) OwnerColorCode = OwnerColorCode.Substring(0, 50);


				// IsNewRecord is set to false only after Insert returns. If Insert throws, the
				// record stays new and dirty, and Committing is cleared, so a later Commit retries.
				if (IsNewRecord)
				{
					Insert(OwnerColorCode);
					IsNewRecord = false;
				}
				else
				{
					Update(OwnerColorCode);
				}

				}
				catch
				{
					NeedsCommit = true;
					throw;
				}
				finally
				{
					// Runs after success and failure alike, so the guard flag is reset whichever
					// way the write ends.
					Committing = false;
				}
			}

			#region ColumnTypes definition
			/// <summary>
			/// One entry per selected column, in column order. Manager.Select receives it with each
			/// query, and row[0] is cast to string to match.
			/// </summary>
			static Type[] ColumnTypes = {
				typeof(string)							};
			#endregion

			/// <summary>
			/// Keeps the record's values apart from the model. Items and BindingListItems are
			/// NonSerialized, so binary serialization carries only the code, and the other two come
			/// back null afterwards.
			/// </summary>
			[Serializable]
			class Properties
			{
				/// <summary>
				/// Defaults to an empty string rather than null.
				/// </summary>
				public string OwnerColorCode = string.Empty;
				
				[NonSerialized]
				public List<vwDistinctOwnerColorCode> Items;
				
				[NonSerialized]
				public BindingListView<vwDistinctOwnerColorCode> BindingListItems;

				/// <summary>
				/// Constructor which initializes the Properties to default values.
				///</summary>
				public Properties()
				{
				}
			}

			[Serializable]
			class Relations
			{
				/// <summary>
				/// Constructor which initializes the Relations classes to default values.
				///</summary>
				public Relations()
				{
				}
			}

			/// <summary>
			/// Each field is bound as a query parameter; left null, it adds no condition under the
			/// '{0} is null OR' form.
			/// </summary>
			public class SelectParams
			{
				public string OwnerColorCode = null;
			}
		}
	
		/// <summary>
		/// One record of the vwDistinctOwnerColorCode_1 view, which has a single string column.
		/// Every query text takes that value as parameter {0}, and the record serializes together
		/// with its Property and Relation objects.
		/// </summary>
		[Serializable]
		public class vwDistinctOwnerColorCode_1 : MVC.Model, IvwDistinctOwnerColorCode_1
		{
			internal const string IdsQuery = "\r\n"
+"SELECT\r\n"
+"\r\n"
+"FROM\r\n"
+"[vwDistinctOwnerColorCode_1]\r\n"
+"WHERE\r\n"
+"({0} is null OR [OwnerColorCode_1] = {0})\r\n";
			/// <summary>
			/// A null parameter makes the condition true for every row, so Delete() with no
			/// argument removes all rows; a value removes only rows whose code equals it.
			/// </summary>
			internal const string DeleteQuery = "\r\n"
+"DELETE FROM [vwDistinctOwnerColorCode_1] WHERE\r\n"
+"({0} is null OR [OwnerColorCode_1] = {0})\r\n";
			internal const string InsertQuery = "\r\n"
+"INSERT INTO vwDistinctOwnerColorCode_1\r\n"
+"([OwnerColorCode_1])\r\n"
+"VALUES\r\n"
+"(\r\n"
+"{0}\r\n"
+")\r\n\r\n";
			internal const string UpdateQuery = "\r\n"
+"UPDATE [vwDistinctOwnerColorCode_1] SET\r\n"
+"[OwnerColorCode_1] = {0}\r\n"
+"WHERE\r\n"
+"\r\n";
			/// <summary>
			/// Example: with {0} bound to 'Red', only rows whose OwnerColorCode_1 equals 'Red' come
			/// back; with {0} null, the first test is true and every row is returned.
			/// </summary>
			internal const string SelectQuery = "\r\n"
+"SELECT\r\n"
+"[OwnerColorCode_1]\r\n"
+"FROM\r\n"
+"[vwDistinctOwnerColorCode_1]\r\n"
+"WHERE\r\n"
+"({0} is null OR [OwnerColorCode_1] = {0})\r\n";

			/// <summary>
			/// Created on first read, so callers never see null, including after deserialization,
			/// where the NonSerialized field comes back null.
			/// </summary>
			public List<vwDistinctOwnerColorCode_1> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<vwDistinctOwnerColorCode_1>();
					return Property.Items; 
				}
			}
			
			/// <summary>
			/// Cached after the first read, so every later read returns the same view over the same
			/// Items list.
			/// </summary>
			public BindingListView<vwDistinctOwnerColorCode_1> BindingListItems
			{
				get
				{
					// The view wraps the list from the Items getter, which creates it when needed.
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<vwDistinctOwnerColorCode_1>(Items);
					return Property.BindingListItems;
				}
			}
			
			public string OwnerColorCode_1
			{
				get
				{
					return Property.OwnerColorCode_1;
				}
				
				set
				{
					// String != compares contents, so assigning an equal value leaves NeedsCommit
					// as it was, while the change event below is raised either way.
					if (Property.OwnerColorCode_1 != value) NeedsCommit = true;
					Property.OwnerColorCode_1 = value;
					this.OnPropertyChanged( "OwnerColorCode_1");
				}
			}
			

			/// <summary>
			/// True for records made by a constructor, so their first Commit inserts; the select
			/// methods set it false for loaded rows.
			/// </summary>
			bool IsNewRecord = true;
			/// <summary>
			/// Commit skips a stored record only while this is false; setters and a failed Commit
			/// set it true.
			/// </summary>
			public bool NeedsCommit = true;
			/// <summary>
			/// Links records in the order their rows arrived; the select methods build their result
			/// chains through it.
			/// </summary>
			public vwDistinctOwnerColorCode_1 Next = null;
			Properties Property = new Properties();
			Relations Relation = new Relations();
			/// <summary>
			/// True only while a Commit call is running; it makes any nested Commit return at once.
			/// </summary>
			bool Committing = false;
			public vwDistinctOwnerColorCode_1()
			{
			}
			
			/// <summary>
			/// Assigns Property directly, so no change event is raised. IsNewRecord and NeedsCommit
			/// keep their true defaults, so a Commit inserts the value.
			/// </summary>
			public vwDistinctOwnerColorCode_1
			(
			string OwnerColorCode_1 = ""
			)
			{
				Property.OwnerColorCode_1 = OwnerColorCode_1;
			}
			
			/// <summary>
			/// sp must not be null, because its field is read first. A null OwnerColorCode_1 inside
			/// it selects every row, and each loaded record has NeedsCommit cleared as it moves
			/// into the list.
			/// </summary>
			public static List<vwDistinctOwnerColorCode_1> Select(SelectParams sp)
			{
				
				string OwnerColorCode_1 = sp.OwnerColorCode_1;




				List<object[]> objs = Manager.Select(SelectQuery
					, ColumnTypes
					, new object[]{OwnerColorCode_1});

				vwDistinctOwnerColorCode_1 first = null;
				vwDistinctOwnerColorCode_1 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_1();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_1();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.OwnerColorCode_1 = (string)row[0];
				}

				var list = new List<vwDistinctOwnerColorCode_1>();
				while (first != null)
				{
					first.NeedsCommit = false;
					list.Add(first);
					first = first.Next;
				}
				return list;
			}
			
			/// <summary>
			/// Builds the same chain as Select, but returns only the head record, or null when
			/// nothing matched.
			/// </summary>
			public static vwDistinctOwnerColorCode_1 SelectFirst(
				string OwnerColorCode_1 = null				)
			{
				List<object[]> objs = Manager.Select(SelectQuery
					, ColumnTypes
					, new object[]{OwnerColorCode_1});

				vwDistinctOwnerColorCode_1 first = null;
				vwDistinctOwnerColorCode_1 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_1();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_1();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.OwnerColorCode_1 = (string)row[0];
				}

				if(first != null) first.NeedsCommit = false;
				return first;
			}

			/// <summary>
			/// The caller's SQL must return the code as column 0; it may use {0} for the one
			/// parameter.
			/// </summary>
			public static List<vwDistinctOwnerColorCode_1> SelectWithQuery(string query, 
				string OwnerColorCode_1 = null				)
			{
				List<object[]> objs = Manager.Select(query
					, ColumnTypes
					, new object[]{OwnerColorCode_1});

				vwDistinctOwnerColorCode_1 first = null;
				vwDistinctOwnerColorCode_1 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_1();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_1();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					last.Property.OwnerColorCode_1 = (string)row[0];
				}

				var list = new List<vwDistinctOwnerColorCode_1>();
				while (first != null)
				{
					first.NeedsCommit = false;
					list.Add(first);
					first = first.Next;
				}
				return list;
			}

			/// <summary>
			/// The null parameter turns SelectQuery's first test true, so the result is the head of
			/// a chain holding every row of the view.
			/// </summary>
			public static vwDistinctOwnerColorCode_1 SelectOne()
			{
				List<object[]> objs = Manager.Select(SelectQuery, ColumnTypes, new object[1]);

				vwDistinctOwnerColorCode_1 first = null;
				vwDistinctOwnerColorCode_1 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_1();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_1();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.OwnerColorCode_1 = (string)row[0];
				}

				if(first != null) first.NeedsCommit = false;
				return first;
			}

			public static int Delete(
				string OwnerColorCode_1 = null				)
			{
				return Manager.Delete(DeleteQuery, new object[]{OwnerColorCode_1});
			}

			public static int Insert(
				string OwnerColorCode_1 = null				)
			{
				return Manager.Insert(InsertQuery, new object[]{OwnerColorCode_1});
			}
			public static int Update(
				string OwnerColorCode_1 = null				)
			{
				return Manager.Update(UpdateQuery, new object[]{OwnerColorCode_1});
			}

			/// <summary>
			/// Normalises the value, then calls Insert for a new record or Update for a stored one,
			/// under the same guards as the other records.
			/// </summary>
			public void Commit()
			{
				if (Committing) return; //if Commit is in the call stack, return
				if (!IsNewRecord && !NeedsCommit) return;
				
				NeedsCommit = false;
				Committing = true;
				try
				{
				// Truncate string properties to fit the maximum length allowed in the database
				if (OwnerColorCode_1 == null) OwnerColorCode_1 = string.Empty;
				// These assignments go through the setter, so a null or over-long value raises
				// OnPropertyChanged during Commit; the Committing flag makes any Commit reached
				// from that event return early.
				if (OwnerColorCode_1 != null && OwnerColorCode_1.Length > 50) OwnerColorCode_1 = OwnerColorCode_1.Substring(0, 50);


				if (IsNewRecord)
				{
					Insert(OwnerColorCode_1);
					IsNewRecord = false;
				}
				else
				{
					Update(OwnerColorCode_1);
				}

				}
				catch
				{
					// Marks the record dirty again so that a later Commit retries. throw; rethrows
					// the original exception with its stack trace.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}
			
			#region ColumnTypes definition
			/// <summary>
			/// A single string entry, matching the single column read as row[0].
			/// </summary>
			static Type[] ColumnTypes = {
				typeof(string)							};
			#endregion

			/// <summary>
			/// Items and the binding view are NonSerialized, so only the code travels with a
			/// serialized record; the Items and BindingListItems getters create the rest again on
			/// demand.
			/// </summary>
			[Serializable]
			class Properties
			{
				public string OwnerColorCode_1 = string.Empty;
				
				[NonSerialized]
				public List<vwDistinctOwnerColorCode_1> Items;
				
				[NonSerialized]
				public BindingListView<vwDistinctOwnerColorCode_1> BindingListItems;

				/// <summary>
				/// Constructor which initializes the Properties to default values.
				///</summary>
				public Properties()
				{
				}
			}

			[Serializable]
			class Relations
			{
				/// <summary>
				/// Constructor which initializes the Relations classes to default values.
				///</summary>
				public Relations()
				{
				}
			}

			/// <summary>
			/// Left at null, this field makes Select return every row.
			/// </summary>
			public class SelectParams
			{
				public string OwnerColorCode_1 = null;


			}
		}
	
		/// <summary>
		/// Has the same shape as vwDistinctOwnerColorCode_1, for the vwDistinctOwnerColorCode_2
		/// view and its OwnerColorCode_2 column.
		/// </summary>
		[Serializable]
		public class vwDistinctOwnerColorCode_2 : MVC.Model, IvwDistinctOwnerColorCode_2
		{
			internal const string IdsQuery = "\r\n"
+"SELECT\r\n"
+"\r\n"
+"FROM\r\n"
+"[vwDistinctOwnerColorCode_2]\r\n"
+"WHERE\r\n"
+"({0} is null OR [OwnerColorCode_2] = {0})\r\n";
			/// <summary>
			/// A null parameter makes the condition true for every row, so pass a value to limit
			/// the delete to matching codes.
			/// </summary>
			internal const string DeleteQuery = "\r\n"
+"DELETE FROM [vwDistinctOwnerColorCode_2] WHERE\r\n"
+"({0} is null OR [OwnerColorCode_2] = {0})\r\n";
			internal const string InsertQuery = "\r\n"
+"INSERT INTO vwDistinctOwnerColorCode_2\r\n"
+"([OwnerColorCode_2])\r\n"
+"VALUES\r\n"
+"(\r\n"
+"{0}\r\n"
+")\r\n\r\n";
			internal const string UpdateQuery = "\r\n"
+"UPDATE [vwDistinctOwnerColorCode_2] SET\r\n"
+"[OwnerColorCode_2] = {0}\r\n"
+"WHERE\r\n"
+"\r\n";
			/// <summary>
			/// Returns the single column that the loaders read as row[0], filtered by {0} unless it
			/// is null.
			/// </summary>
			internal const string SelectQuery = "\r\n"
+"SELECT\r\n"
+"[OwnerColorCode_2]\r\n"
+"FROM\r\n"
+"[vwDistinctOwnerColorCode_2]\r\n"
+"WHERE\r\n"
+"({0} is null OR [OwnerColorCode_2] = {0})\r\n";

			public List<vwDistinctOwnerColorCode_2> Items
			{
				get
				{
					// Created on first read; it also comes back null after deserialization,
					// because the backing field is NonSerialized.
					if (Property.Items == null) Property.Items = new List<vwDistinctOwnerColorCode_2>();
					return Property.Items; 
				}
			}
			
			public BindingListView<vwDistinctOwnerColorCode_2> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<vwDistinctOwnerColorCode_2>(Items);
					return Property.BindingListItems;
				}
			}
			
			public string OwnerColorCode_2
			{
				get
				{
					return Property.OwnerColorCode_2;
				}
				
				set
				{
					// This line only ever sets NeedsCommit to true; assigning an equal value never
					// clears it.
					if (Property.OwnerColorCode_2 != value) NeedsCommit = true;
					Property.OwnerColorCode_2 = value;
					this.OnPropertyChanged( "OwnerColorCode_2");
				}
			}
			

			/// <summary>
			/// Starts true, so a record built in code is inserted on its first Commit; the loaders
			/// set it false.
			/// </summary>
			bool IsNewRecord = true;
			public bool NeedsCommit = true;
			public vwDistinctOwnerColorCode_2 Next = null;
			Properties Property = new Properties();
			Relations Relation = new Relations();
			bool Committing = false;
			public vwDistinctOwnerColorCode_2()
			{
			}
			
			public vwDistinctOwnerColorCode_2
			(
			string OwnerColorCode_2 = ""
			)
			{
				Property.OwnerColorCode_2 = OwnerColorCode_2;
			}
			
			/// <summary>
			/// Example: a SelectParams with OwnerColorCode_2 = 'Blue' and three matching rows
			/// yields a list of three stored, clean records, still linked through Next in the same
			/// order.
			/// </summary>
			public static List<vwDistinctOwnerColorCode_2> Select(SelectParams sp)
			{
				
				string OwnerColorCode_2 = sp.OwnerColorCode_2;




				List<object[]> objs = Manager.Select(SelectQuery
					, ColumnTypes
					, new object[]{OwnerColorCode_2});

				vwDistinctOwnerColorCode_2 first = null;
				vwDistinctOwnerColorCode_2 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_2();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_2();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.OwnerColorCode_2 = (string)row[0];
				}

				var list = new List<vwDistinctOwnerColorCode_2>();
				while (first != null)
				{
					first.NeedsCommit = false;
					list.Add(first);
					first = first.Next;
				}
				return list;
			}
			
			/// <summary>
			/// Returns the head of the chain, or null when no row matched; the default null
			/// argument matches every row.
			/// </summary>
			public static vwDistinctOwnerColorCode_2 SelectFirst(
				string OwnerColorCode_2 = null				)
			{
				List<object[]> objs = Manager.Select(SelectQuery
					, ColumnTypes
					, new object[]{OwnerColorCode_2});

				vwDistinctOwnerColorCode_2 first = null;
				vwDistinctOwnerColorCode_2 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_2();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_2();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.OwnerColorCode_2 = (string)row[0];
				}

				if(first != null) first.NeedsCommit = false;
				return first;
			}

			public static List<vwDistinctOwnerColorCode_2> SelectWithQuery(string query, 
				string OwnerColorCode_2 = null				)
			{
				List<object[]> objs = Manager.Select(query
					, ColumnTypes
					, new object[]{OwnerColorCode_2});

				vwDistinctOwnerColorCode_2 first = null;
				vwDistinctOwnerColorCode_2 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_2();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_2();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					last.Property.OwnerColorCode_2 = (string)row[0];
				}

				var list = new List<vwDistinctOwnerColorCode_2>();
				while (first != null)
				{
					first.NeedsCommit = false;
					list.Add(first);
					first = first.Next;
				}
				return list;
			}

			/// <summary>
			/// Binds one null parameter, so every row is loaded and only the head is returned.
			/// </summary>
			public static vwDistinctOwnerColorCode_2 SelectOne()
			{
				List<object[]> objs = Manager.Select(SelectQuery, ColumnTypes, new object[1]);

				vwDistinctOwnerColorCode_2 first = null;
				vwDistinctOwnerColorCode_2 last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctOwnerColorCode_2();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctOwnerColorCode_2();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.OwnerColorCode_2 = (string)row[0];
				}

				if(first != null) first.NeedsCommit = false;
				return first;
			}

			public static int Delete(
				string OwnerColorCode_2 = null				)
			{
				return Manager.Delete(DeleteQuery, new object[]{OwnerColorCode_2});
			}

			public static int Insert(
				string OwnerColorCode_2 = null				)
			{
				return Manager.Insert(InsertQuery, new object[]{OwnerColorCode_2});
			}
			public static int Update(
				string OwnerColorCode_2 = null				)
			{
				return Manager.Update(UpdateQuery, new object[]{OwnerColorCode_2});
			}

			public void Commit()
			{
				if (Committing) return; //if Commit is in the call stack, return
				if (!IsNewRecord && !NeedsCommit) return;
				
				NeedsCommit = false;
				Committing = true;
				try
				{
				// Truncate string properties to fit the maximum length allowed in the database
				if (OwnerColorCode_2 == null) OwnerColorCode_2 = string.Empty;
				// Example: a 51-character code becomes its first 50 characters before Insert or
				// Update sees it.
				if (OwnerColorCode_2 != null && OwnerColorCode_2.Length > 50) OwnerColorCode_2 = OwnerColorCode_2.Substring(0, 50);


				if (IsNewRecord)
				{
					Insert(OwnerColorCode_2);
					IsNewRecord = false;
				}
				else
				{
					Update(OwnerColorCode_2);
				}

				}
				catch
				{
					// Restores the dirty flag before rethrowing, so the unsaved value is written
					// by the next Commit.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}
			
			#region ColumnTypes definition
			/// <summary>
			/// Has one string entry because SelectQuery selects one column.
			/// </summary>
			static Type[] ColumnTypes = {
				typeof(string)							};
			#endregion

			[Serializable]
			class Properties
			{
				public string OwnerColorCode_2 = string.Empty;
				
				[NonSerialized]
				public List<vwDistinctOwnerColorCode_2> Items;
				
				[NonSerialized]
				public BindingListView<vwDistinctOwnerColorCode_2> BindingListItems;

				/// <summary>
				/// Constructor which initializes the Properties to default values.
				///</summary>
				public Properties()
				{
				}
			}

			[Serializable]
			class Relations
			{
				/// <summary>
				/// Constructor which initializes the Relations classes to default values.
				///</summary>
				public Relations()
				{
				}
			}

			public class SelectParams
			{
				public string OwnerColorCode_2 = null;


			}
		}
	
		/// <summary>
		/// Has the same pattern, for the vwDistinctPosition view, whose one column is Position.
		/// </summary>
		[Serializable]
		public class vwDistinctPosition : MVC.Model, IvwDistinctPosition
		{
			internal const string IdsQuery = "\r\n"
+"SELECT\r\n"
+"\r\n"
+"FROM\r\n"
+"[vwDistinctPosition]\r\n"
+"WHERE\r\n"
+"({0} is null OR [Position] = {0})\r\n";
			/// <summary>
			/// Binding null deletes every row; binding a position removes only the rows equal to
			/// it.
			/// </summary>
			internal const string DeleteQuery = "\r\n"
+"DELETE FROM [vwDistinctPosition] WHERE\r\n"
+"({0} is null OR [Position] = {0})\r\n";
			internal const string InsertQuery = "\r\n"
+"INSERT INTO vwDistinctPosition\r\n"
+"([Position])\r\n"
+"VALUES\r\n"
+"(\r\n"
+"{0}\r\n"
+")\r\n\r\n";
			internal const string UpdateQuery = "\r\n"
+"UPDATE [vwDistinctPosition] SET\r\n"
+"[Position] = {0}\r\n"
+"WHERE\r\n"
+"\r\n";
			/// <summary>
			/// Example: binding '3' returns only rows whose Position equals '3', and binding null
			/// returns all positions.
			/// </summary>
			internal const string SelectQuery = "\r\n"
+"SELECT\r\n"
+"[Position]\r\n"
+"FROM\r\n"
+"[vwDistinctPosition]\r\n"
+"WHERE\r\n"
+"({0} is null OR [Position] = {0})\r\n";

			public List<vwDistinctPosition> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<vwDistinctPosition>();
					return Property.Items; 
				}
			}
			
			public BindingListView<vwDistinctPosition> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<vwDistinctPosition>(Items);
					return Property.BindingListItems;
				}
			}
			
			public string Position
			{
				get
				{
					return Property.Position;
				}
				
				set
				{
					// Compares by string contents; the change event is raised even when the value
					// is unchanged.
					if (Property.Position != value) NeedsCommit = true;
					Property.Position = value;
					this.OnPropertyChanged( "Position");
				}
			}
			

			bool IsNewRecord = true;
			public bool NeedsCommit = true;
			public vwDistinctPosition Next = null;
			Properties Property = new Properties();
			Relations Relation = new Relations();
			bool Committing = false;
			public vwDistinctPosition()
			{
			}
			
			/// <summary>
			/// Sets the value without a change event. The record stays new and dirty, so Commit
			/// inserts it.
			/// </summary>
			public vwDistinctPosition
			(
			string Position = ""
			)
			{
				Property.Position = Position;
			}
			
			/// <summary>
			/// Throws NullReferenceException if sp is null, because sp.Position is read before any
			/// query runs.
			/// </summary>
			public static List<vwDistinctPosition> Select(SelectParams sp)
			{
				
				string Position = sp.Position;




				List<object[]> objs = Manager.Select(SelectQuery
					, ColumnTypes
					, new object[]{Position});

				vwDistinctPosition first = null;
				vwDistinctPosition last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctPosition();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctPosition();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.Position = (string)row[0];
				}

				var list = new List<vwDistinctPosition>();
				while (first != null)
				{
					first.NeedsCommit = false;
					list.Add(first);
					first = first.Next;
				}
				return list;
			}
			
			public static vwDistinctPosition SelectFirst(
				string Position = null				)
			{
				List<object[]> objs = Manager.Select(SelectQuery
					, ColumnTypes
					, new object[]{Position});

				vwDistinctPosition first = null;
				vwDistinctPosition last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctPosition();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctPosition();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.Position = (string)row[0];
				}

				if(first != null) first.NeedsCommit = false;
				return first;
			}

			public static List<vwDistinctPosition> SelectWithQuery(string query, 
				string Position = null				)
			{
				List<object[]> objs = Manager.Select(query
					, ColumnTypes
					, new object[]{Position});

				vwDistinctPosition first = null;
				vwDistinctPosition last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctPosition();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctPosition();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					last.Property.Position = (string)row[0];
				}

				var list = new List<vwDistinctPosition>();
				while (first != null)
				{
					first.NeedsCommit = false;
					list.Add(first);
					first = first.Next;
				}
				return list;
			}

			/// <summary>
			/// The single null parameter disables the filter, so the head of the full result is
			/// returned, or null for an empty view.
			/// </summary>
			public static vwDistinctPosition SelectOne()
			{
				List<object[]> objs = Manager.Select(SelectQuery, ColumnTypes, new object[1]);

				vwDistinctPosition first = null;
				vwDistinctPosition last = null;

				foreach (object[] row in objs)
				{
					if (last == null)
					{
						first = new vwDistinctPosition();
						last = first;
					}
					else
					{
						last.Next = new vwDistinctPosition();
						last = last.Next;
					}
					
					last.IsNewRecord = false;
					
					last.Property.Position = (string)row[0];
				}

				if(first != null) first.NeedsCommit = false;
				return first;
			}

			public static int Delete(
				string Position = null				)
			{
				return Manager.Delete(DeleteQuery, new object[]{Position});
			}

			public static int Insert(
				string Position = null				)
			{
				return Manager.Insert(InsertQuery, new object[]{Position});
			}
			public static int Update(
				string Position = null				)
			{
				return Manager.Update(UpdateQuery, new object[]{Position});
			}

			public void Commit()
			{
				if (Committing) return; //if Commit is in the call stack, return
				if (!IsNewRecord && !NeedsCommit) return;
				
				NeedsCommit = false;
				Committing = true;
				try
				{
				// Truncate string properties to fit the maximum length allowed in the database
				if (Position == null) Position = string.Empty;
				// Example: a 55-character position is stored as its first 50 characters.
				if (Position != null && Position.Length > 50) Position = Position.Substring(0, 50);


				if (IsNewRecord)
				{
					Insert(Position);
					IsNewRecord = false;
				}
				else
				{
					Update(Position);
				}

				}
				catch
				{
					// Leaves IsNewRecord unchanged when Insert fails, so a retry inserts again
					// rather than updating.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					Committing = false;
				}
			}
			
			#region ColumnTypes definition
			static Type[] ColumnTypes = {
				typeof(string)							};
			#endregion

			[Serializable]
			class Properties
			{
				public string Position = string.Empty;
				
				[NonSerialized]
				public List<vwDistinctPosition> Items;
				
				[NonSerialized]
				public BindingListView<vwDistinctPosition> BindingListItems;

				/// <summary>
				/// Constructor which initializes the Properties to default values.
				///</summary>
				public Properties()
				{
				}
			}

			[Serializable]
			class Relations
			{
				/// <summary>
				/// Constructor which initializes the Relations classes to default values.
				///</summary>
				public Relations()
				{
				}
			}

			public class SelectParams
			{
				public string Position = null;


			}
		}
	
		[Serializable]
		public partial class vwRegionPaintSystemPriceSuffix : MVC.Model, IvwRegionPaintSystemPriceSuffix
		{
			/// <summary>
			/// Returns only the id column under the same eight optional filters as SelectQuery;
			/// each null parameter drops its condition.
			/// </summary>
			internal const string IdsQuery = "\r\n"
+"SELECT\r\n"
+"vwRegionPaintSystemPriceSuffixId\r\n"
+"FROM\r\n"
+"[vwRegionPaintSystemPriceSuffix]\r\n"
+"WHERE\r\n"
+"({0} is null OR [vwRegionPaintSystemPriceSuffixId] = {0})\r\n"
+" AND ({1} is null OR [RegionName] = {1})\r\n"
+" AND ({2} is null OR [PaintSystemNumber] = {2})\r\n"
+" AND ({3} is null OR [PaintSystemShortDescription] = {3})\r\n"
+" AND ({4} is null OR [PriceSuffix] = {4})\r\n"
+" AND ({5} is null OR [UnitOfMeasure] = {5})\r\n"
+" AND ({6} is null OR [PriceBreak] = {6})\r\n"
+" AND ({7} is null OR [Margin] = {7})\r\n";
			/// <summary>
			/// With all eight parameters null, every row matches and the whole view is deleted.
			/// Example: binding only {1} to a region name deletes every row of that region,
			/// whatever its other columns hold.
			/// </summary>
			internal const string DeleteQuery = "\r\n"
+"DELETE FROM [vwRegionPaintSystemPriceSuffix] WHERE\r\n"
+"({0} is null OR [vwRegionPaintSystemPriceSuffixId] = {0})\r\n"
+" AND ({1} is null OR [RegionName] = {1})\r\n"
+" AND ({2} is null OR [PaintSystemNumber] = {2})\r\n"
+" AND ({3} is null OR [PaintSystemShortDescription] = {3})\r\n"
+" AND ({4} is null OR [PriceSuffix] = {4})\r\n"
+" AND ({5} is null OR [UnitOfMeasure] = {5})\r\n"
+" AND ({6} is null OR [PriceBreak] = {6})\r\n"
+" AND ({7} is null OR [Margin] = {7})\r\n";
			/// <summary>
			/// The id column is not listed. The seven values bind to {0} through {6} in column
			/// order, so RegionName is {0} here but {1} in UpdateQuery and SelectQuery.
			/// </summary>
			internal const string InsertQuery = "\r\n"
+"INSERT INTO [vwRegionPaintSystemPriceSuffix]\r\n"
+"([RegionName]\r\n"
+",[PaintSystemNumber]\r\n"
+",[PaintSystemShortDescription]\r\n"
+",[PriceSuffix]\r\n"
+",[UnitOfMeasure]\r\n"
+",[PriceBreak]\r\n"
+",[Margin])\r\n"
+"VALUES\r\n"
+"(\r\n"
+"{0}\r\n"
+",{1}\r\n"
+",{2}\r\n"
+",{3}\r\n"
+",{4}\r\n"
+",{5}\r\n"
+",{6}\r\n"
+")\r\n\r\n";
			/// <summary>
			/// Here {0} is the id in a plain equality, with no null test, so a null id matches no
			/// row under standard SQL comparison rules; {1} to {7} carry the new column values.
			/// </summary>
			internal const string UpdateQuery = "\r\n"
+"UPDATE [vwRegionPaintSystemPriceSuffix] SET\r\n"
+"[RegionName] = {1}\r\n"
+",[PaintSystemNumber] = {2}\r\n"
+",[PaintSystemShortDescription] = {3}\r\n"
+",[PriceSuffix] = {4}\r\n"
+",[UnitOfMeasure] = {5}\r\n"
+",[PriceBreak] = {6}\r\n"
+",[Margin] = {7}\r\n"
+"WHERE\r\n"
+"([vwRegionPaintSystemPriceSuffixId] = {0})\r\n";
			/// <summary>
			/// The column order fixes the row indexes: 0 is the id, 1 is RegionName, and so on up
			/// to 7, Margin. Each filter {n} lines up with the column at index n; for example,
			/// binding {4} to a suffix and leaving the rest null returns every row with that
			/// PriceSuffix.
			/// </summary>
			internal const string SelectQuery = "\r\n"
+"SELECT\r\n"
+"[vwRegionPaintSystemPriceSuffixId]\r\n"
+",[RegionName]\r\n"
+",[PaintSystemNumber]\r\n"
+",[PaintSystemShortDescription]\r\n"
+",[PriceSuffix]\r\n"
+",[UnitOfMeasure]\r\n"
+",[PriceBreak]\r\n"
+",[Margin]\r\n"
+"FROM\r\n"
+"[vwRegionPaintSystemPriceSuffix]\r\n"
+"WHERE\r\n"
+"({0} is null OR [vwRegionPaintSystemPriceSuffixId] = {0})\r\n"
+" AND ({1} is null OR [RegionName] = {1})\r\n"
+" AND ({2} is null OR [PaintSystemNumber] = {2})\r\n"
+" AND ({3} is null OR [PaintSystemShortDescription] = {3})\r\n"
+" AND ({4} is null OR [PriceSuffix] = {4})\r\n"
+" AND ({5} is null OR [UnitOfMeasure] = {5})\r\n"
+" AND ({6} is null OR [PriceBreak] = {6})\r\n"
+" AND ({7} is null OR [Margin] = {7})\r\n";
		}
	}
}

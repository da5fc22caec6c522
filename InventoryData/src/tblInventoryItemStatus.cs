/*
 * Maps rows of the tblInventoryItemStatus table to objects. It holds SQL templates whose {n} slots
 * are filled through Manager, and select methods that build objects from the returned rows. Column
 * setters raise NeedsCommit only when a value actually changes. Lazy getters load and cache the
 * related account and the inventory items that reference this status. Delete first removes the
 * inventory items that point at each matching status, then deletes the statuses themselves.
 */
namespace InventoryData
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using Equin.ApplicationFramework;
	using MVC;
	
	public partial class Manager
	{
		[Serializable]
		public partial class tblInventoryItemStatus : Model, ItblInventoryItemStatus
		{
			/// <summary>
			/// Each `{n} is null OR` clause lets a null argument disable that filter. Passing nulls
			/// for everything but slot 3, for example, matches every status with that fSequence.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
InventoryItemStatusId
FROM
[tblInventoryItemStatus]
WHERE
({0} is null OR [InventoryItemStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fInventoryItemStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";
			internal const string DeleteQuery = @"
DELETE FROM [tblInventoryItemStatus] WHERE
({0} is null OR [InventoryItemStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fInventoryItemStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";
			/// <summary>
			/// The id is not in the column list; only the three data columns are supplied, in slots
			/// {0} to {2}.
			/// </summary>
			internal const string InsertQuery = @"
INSERT INTO [tblInventoryItemStatus]
([fkCreatedByAccountId]
,[fInventoryItemStatusDescription]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
)

";
			/// <summary>
			/// Slot {0} is the row id used in the WHERE clause, and slots {1} to {3} are the new
			/// values. Callers must therefore pass the id first.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [tblInventoryItemStatus] SET
[fkCreatedByAccountId] = {1}
,[fInventoryItemStatusDescription] = {2}
,[fSequence] = {3}
WHERE
([InventoryItemStatusId] = {0})
";
			/// <summary>
			/// The results are ordered by fSequence. SelectFirst and SelectOne therefore return the
			/// row with the lowest sequence among the matches.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[InventoryItemStatusId]
,[fkCreatedByAccountId]
,[fInventoryItemStatusDescription]
,[fSequence]
FROM
[tblInventoryItemStatus]
WHERE
({0} is null OR [InventoryItemStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fInventoryItemStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
 ORDER BY [fSequence]
";
			
			/// <summary>
			/// The list is created on first access and the same instance is returned afterwards.
			/// </summary>
			public List<tblInventoryItemStatus> Items
			{
				get 
				{
					if (Property.Items == null)
						Property.Items = new List<tblInventoryItemStatus>();
					return Property.Items; 
				}
			}

			public BindingListView<tblInventoryItemStatus> BindingListItems
			{
				get 
				{
					// The view wraps the Items list as it stands, creating it if needed.
					if (Property.BindingListItems == null)
						Property.BindingListItems = new BindingListView<tblInventoryItemStatus>(Items);
					return Property.BindingListItems; 
				}
			}

			#region Column Properties
			public int? InventoryItemStatusId
			{
				get {return Property.InventoryItemStatusId;}
				set
				{
					// A change of id marks the row dirty. A null id also marks it as a new record,
					// which will be inserted, while any id value marks it as stored.
					if (Property.InventoryItemStatusId != value)
						NeedsCommit = true;
						
					Property.InventoryItemStatusId = value;

					if (value.HasValue)
						IsNewRecord = false;
					else
						IsNewRecord = true;

					OnPropertyChanged("InventoryItemStatusId");
				}
			}
			
			public int fkCreatedByAccountId
			{
				get {return Property.fkCreatedByAccountId;}
				set
				{
					if (Property.fkCreatedByAccountId != value)
						NeedsCommit = true;
						
					Property.fkCreatedByAccountId = value;
					OnPropertyChanged("fkCreatedByAccountId");
				}
			}
			
			public string fInventoryItemStatusDescription
			{
				get {return Property.fInventoryItemStatusDescription;}
				set
				{
					if (Property.fInventoryItemStatusDescription != value)
						NeedsCommit = true;
						
					Property.fInventoryItemStatusDescription = value;
					OnPropertyChanged("fInventoryItemStatusDescription");
				}
			}
			
			public int fSequence
			{
				get {return Property.fSequence;}
				set
				{
					if (Property.fSequence != value)
						NeedsCommit = true;
						
					Property.fSequence = value;
					OnPropertyChanged("fSequence");
				}
			}
			
			#endregion
	
			/// <summary>
			/// This is a write-only helper that takes the key from an account object. The row is
			/// marked dirty before the check, and a null account or one without an AccountId
			/// throws.
			/// </summary>
			public tblAccount Set_fkCreatedByAccountId
			{
				set
				{
					NeedsCommit = true;
					if (value != null && value.AccountId.HasValue)
						fkCreatedByAccountId = value.AccountId.Value;
					else
						throw new Exception("Assignment of Null Foreign Key");
				}
			}
			
			/// <summary>
			/// The result is loaded once and cached in Relation. A status with no id yet cannot
			/// have stored items, so it gets an empty list instead of a query.
			/// </summary>
			public List<tblInventoryItem> tblInventoryItems
			{
				get {
					if (Relation.tblInventoryItems != null)
						return Relation.tblInventoryItems;

					if (InventoryItemStatusId.HasValue) {
						Relation.tblInventoryItems = tblInventoryItem.Select(new tblInventoryItem.SelectParams() { fkInventoryItemStatusId=InventoryItemStatusId });
						} else {
						Relation.tblInventoryItems = new List<tblInventoryItem>();
					}

					return Relation.tblInventoryItems;
				}
			}
			
			/// <summary>
			/// A key of 0 means no account is linked. In that case a new, unsaved tblAccount is
			/// created and cached rather than returning null.
			/// </summary>
			public tblAccount fkCreatedByAccount
			{
				get {
					if (Relation.fkCreatedByAccount != null)
						return Relation.fkCreatedByAccount;

					if (fkCreatedByAccountId != 0) {
						Relation.fkCreatedByAccount = tblAccount.SelectOne( fkCreatedByAccountId );
						} else {
						Relation.fkCreatedByAccount = new tblAccount();
					}

					return Relation.fkCreatedByAccount;
				}
				// The value must be non-null, because its AccountId is read. An account with no id
				// yet resets the key to 0.
				set {
					if (Relation.fkCreatedByAccount != value)
						NeedsCommit = true;
						
					Relation.fkCreatedByAccount = value;

					if (value.AccountId.HasValue) {
						if (fkCreatedByAccountId != value.AccountId.Value)
							NeedsCommit = true;
						fkCreatedByAccountId = value.AccountId.Value;
						} else {
						fkCreatedByAccountId = 0;
					}
				}
			}

			/// <summary>
			/// Fields start as a new, dirty record. Select methods clear both flags for rows read
			/// from the table.
			/// </summary>
			bool IsNewRecord = true;
			public bool NeedsCommit = true;
			/// <summary>
			/// Links rows during the select methods, which chain them before copying them into a
			/// list.
			/// </summary>
			public tblInventoryItemStatus Next = null;
			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			private Boolean Committing = false;
	
			public tblInventoryItemStatus()
			{
			}
			
			/// <summary>
			/// Values are written straight into Property, bypassing the setters. The object stays
			/// new and dirty until it is committed.
			/// </summary>
			public tblInventoryItemStatus( int fkCreatedByAccountId = 0,
											string fInventoryItemStatusDescription = "",
											int fSequence = 0 )
			{
				Property.fkCreatedByAccountId = fkCreatedByAccountId;
				Property.fInventoryItemStatusDescription = fInventoryItemStatusDescription;
				Property.fSequence = fSequence;
			}
	
			#region Select Methods
			/// <summary>
			/// Rows are first chained through Next and then copied into the list in order.
			/// NeedsCommit is cleared on each row, because the fields were written directly and
			/// would otherwise keep the constructor's default of true.
			/// </summary>
			public static List<tblInventoryItemStatus> Select(SelectParams sp)
			{
				int? InventoryItemStatusId = sp.InventoryItemStatusId;
				int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
				string fInventoryItemStatusDescription = sp.fInventoryItemStatusDescription;
				int? fSequence = sp.fSequence;
				List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, InventoryItemStatusId, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence);

				tblInventoryItemStatus root = null;
				tblInventoryItemStatus last = null;
				foreach(object[] r in result) {
					if (last == null) {
						root = new tblInventoryItemStatus();
						last = root;
						} else {
						last.Next = new tblInventoryItemStatus();
						last = last.Next;
					}
					last.IsNewRecord = false;
					last.Property.InventoryItemStatusId = (int)r[0];
					last.Property.fkCreatedByAccountId = (int)r[1];
					last.Property.fInventoryItemStatusDescription = (string)r[2];
					last.Property.fSequence = (int)r[3];
				}

				List<tblInventoryItemStatus> resultList = new List<tblInventoryItemStatus>();
				while (root != null)
				{
					root.NeedsCommit = false;
					resultList.Add( root );
					root = root.Next;
				}

				return resultList;
			}

			/// <summary>
			/// Builds the whole chain but returns only its first row, or null when nothing matches.
			/// Only that first row has NeedsCommit cleared.
			/// </summary>
			public static tblInventoryItemStatus SelectFirst(int? InventoryItemStatusId = null, int? fkCreatedByAccountId = null, string fInventoryItemStatusDescription = null, int? fSequence = null)
			{
				List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, InventoryItemStatusId, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence);

				tblInventoryItemStatus root = null;
				tblInventoryItemStatus last = null;
				foreach(object[] r in result) {
					if (last == null) {
						root = new tblInventoryItemStatus();
						last = root;
						} else {
						last.Next = new tblInventoryItemStatus();
						last = last.Next;
					}
					last.IsNewRecord = false;
					last.Property.InventoryItemStatusId = (int)r[0];
					last.Property.fkCreatedByAccountId = (int)r[1];
					last.Property.fInventoryItemStatusDescription = (string)r[2];
					last.Property.fSequence = (int)r[3];
				}

				if (root != null) root.NeedsCommit = false;

				if (root != null)
					return root;
				else
					return null;
			}

			/// <summary>
			/// Perform a select operation using a custom query.
			/// To use parameters in the query, use the string substitution indices. For instance: {0}, {1}, {2}, etc.
			/// To use nulls in the query, hardcode as part of the query string.
			/// </summary>
			/// <param name="query">string</param>
			/// <returns>List of tblInventoryItemStatus</returns>
			public static List<tblInventoryItemStatus> SelectWithQuery(string query, int? InventoryItemStatusId = null, int? fkCreatedByAccountId = null, string fInventoryItemStatusDescription = null, int? fSequence = null)
			{
				// The query text is passed to Manager.Select as given, with the four arguments
				// filling {0} to {3}. Its result columns must match ColumnTypes and the indexes 0
				// to 3 read below.
				List<object[]> result = Manager.Select(query, ColumnTypes, InventoryItemStatusId, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence);

				tblInventoryItemStatus root = null;
				tblInventoryItemStatus last = null;
				foreach(object[] r in result) {
					if (last == null) {
						root = new tblInventoryItemStatus();
						last = root;
						} else {
						last.Next = new tblInventoryItemStatus();
						last = last.Next;
					}
					last.IsNewRecord = false;
					last.Property.InventoryItemStatusId = (int)r[0];
					last.Property.fkCreatedByAccountId = (int)r[1];
					last.Property.fInventoryItemStatusDescription = (string)r[2];
					last.Property.fSequence = (int)r[3];
				}

				List<tblInventoryItemStatus> resultList = new List<tblInventoryItemStatus>();
				while (root != null)
				{
					root.NeedsCommit = false;
					resultList.Add( root );
					root = root.Next;
				}

				return resultList;
			}

			/// <summary>
			/// The other three filters are passed as null, so only the id clause applies. The
			/// method returns null when no row has that id.
			/// </summary>
			static public tblInventoryItemStatus SelectOne(int InventoryItemStatusId)
			{
				List<object[]> result = Manager.Select(SelectQuery, ColumnTypes, InventoryItemStatusId, null, null, null);

				tblInventoryItemStatus root = null;
				tblInventoryItemStatus last = null;
				foreach(object[] r in result) {
					if (last == null) {
						root = new tblInventoryItemStatus();
						last = root;
						} else {
						last.Next = new tblInventoryItemStatus();
						last = last.Next;
					}
					last.IsNewRecord = false;
					last.Property.InventoryItemStatusId = (int)r[0];
					last.Property.fkCreatedByAccountId = (int)r[1];
					last.Property.fInventoryItemStatusDescription = (string)r[2];
					last.Property.fSequence = (int)r[3];
				}

				if (root != null) root.NeedsCommit = false;

				return root;
			}
			#endregion

			#region Update and Delete Methods
			public static int Delete(int? InventoryItemStatusId = null, int? fkCreatedByAccountId = null, string fInventoryItemStatusDescription = null, int? fSequence = null)
			{
				//
				// Anytime you delete a tblInventoryItemStatus you need to
				// make sure that any case where field tblInventoryItem.fkInventoryItemStatusId is also deleted.
				//
				if (InventoryItemStatusId != null)
				{
					// With an id given, the dependent items are removed before DeleteQuery runs.
					tblInventoryItem.Delete(fkInventoryItemStatusId: InventoryItemStatusId);
				}
				else
				{
					// Without an id, the id of every matching status is looked up. Each one is
					// deleted through the id branch above, which clears its items, and the final
					// DeleteQuery then removes any rows that still match. The returned count comes
					// from that final statement.
					List<object[]> matches = Manager.Select( IdsQuery, new Type[] { typeof(int) }, InventoryItemStatusId, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence );
					foreach(object[] match in matches) {
						int Id = (int)match[0];
						Delete( Id );
					}
				}
				return Manager.Delete( DeleteQuery, InventoryItemStatusId, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence );
			}

			public static int Insert(int? fkCreatedByAccountId = null, string fInventoryItemStatusDescription = null, int? fSequence = null)
			{
				return Manager.Insert(InsertQuery, fkCreatedByAccountId, fInventoryItemStatusDescription, fSequence);
			}
			#endregion
		}
	}
}

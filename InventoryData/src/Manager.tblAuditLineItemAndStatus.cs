/*
 * Maps rows of the audit line item and audit status tables to in-memory records nested in Manager.
 * Each static reader passes a query, its nullable filter values and an expected column type list
 * to Manager.Select, then builds one record per returned row, linked through Next, and marks it as
 * loaded rather than new. Setters mark a record dirty through NeedsCommit. Commit on a line item
 * first commits any related audit, employee and inventory item so their ids can be copied into its
 * foreign keys, then issues an Update or an Insert. Related records load on first access and are
 * cached in Relation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;
using MVC;
using Equin.ApplicationFramework;

namespace InventoryData
{
public partial class Manager
{
#region tblAuditLineItem
	public partial class tblAuditLineItem : MVC.Model, ItblAuditLineItem
	{
		/// <summary>
		/// The order here must match the casts in every row reader below: indexes 0 to 3 are Int32,
		/// 4 to 10 Decimal, 11 Int64, 12 Int32, and 13 and 14 Boolean. Adding or moving a column
		/// means changing this array, the queries and all four readers together.
		/// </summary>
		private static Type[] ColumnTypes = new Type[] { typeof(Int32),
typeof(Int32),
typeof(Int32),
typeof(Int32),
typeof(Decimal),
typeof(Decimal),
typeof(Decimal),
typeof(Decimal),
typeof(Decimal),
typeof(Decimal),
typeof(Decimal),
typeof(Int64),
typeof(Int32),
typeof(Boolean),
typeof(Boolean),
 };

		/// <summary>
		/// Holds the column values behind the public properties, so the constructors and the row
		/// readers can fill fields directly without raising change notifications or touching
		/// NeedsCommit.
		/// </summary>
		[Serializable]
		class Properties
		{
			/// <summary>
			/// Marked NonSerialized so that serializing a record leaves out the cached item lists
			/// and their binding view.
			/// </summary>
			[NonSerialized]
			public List<tblAuditLineItem> Items;
			[NonSerialized]
			public BindingListView<tblAuditLineItem> BindingListItems;
			public Int32 fkAuditId;
			public Int32 fkEmployeeId;
			public Int32 fkInventoryItemId;
			public Decimal fQOH;
			public Decimal fCount;
			public Decimal fMyCost;
			public Decimal fQOHValue;
			public Decimal fCountValue;
			public Decimal fVariance;
			public Decimal fVarianceCost;
			public Int64 fDateTimeStamp;
			public Int32 fSequence;
			public Boolean fManual;
			public Boolean fDispensingItem;
			/// <summary>
			/// Stays null until the record is read from the table or inserted by Commit, which
			/// stores the id that Insert returns.
			/// </summary>
			public Int32? AuditLineItemId = null;
		}

		/// <summary>
		/// Caches related records once they are loaded or assigned. A null field means nothing has
		/// been loaded yet, and Commit checks these fields directly so that it does not trigger a
		/// load.
		/// </summary>
		[Serializable]
		class Relations
		{
			public tblAudit fkAudit = null;
			public tblEmployee fkEmployee = null;
			public tblInventoryItem fkInventoryItem = null;
		}
		/// <summary>
		/// Starts true for records built in code; the readers set it to false, and Commit uses it
		/// to choose between Insert and Update.
		/// </summary>
		bool IsNewRecord = true;
		/// <summary>
		/// Starts true, so a newly constructed record is written on its first Commit. The readers
		/// clear it after filling a row.
		/// </summary>
		public bool NeedsCommit = true;
		/// <summary>
		/// Links the records of one query result while a reader builds them. It stays set on the
		/// records that are returned.
		/// </summary>
		public tblAuditLineItem Next = null;
		Properties Property = new Properties();
		Relations Relation = new Relations();

		/// <summary>
		/// Set for the duration of Commit so that a nested Commit reaching this same instance
		/// returns without doing any work.
		/// </summary>
		bool Committing = false;

		/// <summary>
		/// The getter loads the related item lazily and caches it. The setter needs a non-null
		/// value, because it reads value.InventoryItemId unconditionally.
		/// </summary>
		public tblInventoryItem fkInventoryItem
		{
			get
			{
				if (Relation.fkInventoryItem != null)
					return Relation.fkInventoryItem;
				// A zero id means no related row yet, so no lookup is made.
				if (this.fkInventoryItemId != 0)
				{
					Relation.fkInventoryItem = tblInventoryItem.SelectOne(this.fkInventoryItemId);
				}
				else
				{
					// An empty item is cached here, so later reads return this same instance
					// instead of a null.
					Relation.fkInventoryItem = new tblInventoryItem();
				}
				return Relation.fkInventoryItem;
			}
			set
			{
				// The comparison is by reference, so assigning a different object that holds the
				// same id still marks this record dirty.
				if (Relation.fkInventoryItem != value)
					NeedsCommit = true;
				Relation.fkInventoryItem = value;
				// An item that has not been saved has no id yet. In that case the foreign key is
				// set to 0, and Commit later commits that item and copies its new id.
				if (value.InventoryItemId != null)
				{
					if (this.fkInventoryItemId != (Int32)value.InventoryItemId)
						NeedsCommit = true;
					this.fkInventoryItemId = (Int32)value.InventoryItemId;
				}
				else
				{
					this.fkInventoryItemId = 0;
				}
			}
		}

		/// <summary>
		/// With both constructors available, a plain "new tblAuditLineItem()" call resolves to this
		/// one. C# prefers the candidate that needs no omitted optional arguments.
		/// </summary>
		public tblAuditLineItem()
		{
		}
		/// <summary>
		/// Writes straight into Property, which bypasses the setters and their notifications.
		/// AuditLineItemId stays null and IsNewRecord stays true, so the first Commit inserts the
		/// record.
		/// </summary>
		public tblAuditLineItem(Int32 fkAuditId = 0, Int32 fkEmployeeId = 0, Int32 fkInventoryItemId = 0, Decimal fQOH = 0.0M, Decimal fCount = 0.0M, Decimal fMyCost = 0.0M, Decimal fQOHValue = 0.0M, Decimal fCountValue = 0.0M, Decimal fVariance = 0.0M, Decimal fVarianceCost = 0.0M, Int64 fDateTimeStamp = 0, Int32 fSequence = 0, Boolean fManual = false, Boolean fDispensingItem = false)
		{
			Property.fkAuditId = fkAuditId;
			Property.fkEmployeeId = fkEmployeeId;
			Property.fkInventoryItemId = fkInventoryItemId;
			Property.fQOH = fQOH;
			Property.fCount = fCount;
			Property.fMyCost = fMyCost;
			Property.fQOHValue = fQOHValue;
			Property.fCountValue = fCountValue;
			Property.fVariance = fVariance;
			Property.fVarianceCost = fVarianceCost;
			Property.fDateTimeStamp = fDateTimeStamp;
			Property.fSequence = fSequence;
			Property.fManual = fManual;
			Property.fDispensingItem = fDispensingItem;
		}
		/// <summary>
		/// Each null field in sp disables its filter. For example, a SelectParams with only
		/// fkAuditId set to 7 returns every line item whose audit id is 7.
		/// </summary>
		public static List<tblAuditLineItem> Select(tblAuditLineItem.SelectParams sp)
		{
			Int32? AuditLineItemId = sp.AuditLineItemId;
			Int32? fkAuditId = sp.fkAuditId;
			Int32? fkEmployeeId = sp.fkEmployeeId;
			Int32? fkInventoryItemId = sp.fkInventoryItemId;
			Decimal? fQOH = sp.fQOH;
			Decimal? fCount = sp.fCount;
			Decimal? fMyCost = sp.fMyCost;
			Decimal? fQOHValue = sp.fQOHValue;
			Decimal? fCountValue = sp.fCountValue;
			Decimal? fVariance = sp.fVariance;
			Decimal? fVarianceCost = sp.fVarianceCost;
			Int64? fDateTimeStamp = sp.fDateTimeStamp;
			Int32? fSequence = sp.fSequence;
			Boolean? fManual = sp.fManual;
			Boolean? fDispensingItem = sp.fDispensingItem;

			// The filter values are passed in the same order as the columns: the id first, then
			// the fourteen data columns.
			List<Object[]> d = Manager.Select(SelectQuery, ColumnTypes, AuditLineItemId, fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fManual, fDispensingItem);
			tblAuditLineItem First = null;
			tblAuditLineItem Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditLineItem();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditLineItem();
					Current = Current.Next;
				}
				// Rows that come from the table are existing records, so a later Commit on them
				// issues an Update.
				Current.IsNewRecord = false;
				Current.Property.AuditLineItemId = (Int32)fa[0];
				Current.Property.fkAuditId = (Int32)fa[1];
				Current.Property.fkEmployeeId = (Int32)fa[2];
				Current.Property.fkInventoryItemId = (Int32)fa[3];
				Current.Property.fQOH = (Decimal)fa[4];
				Current.Property.fCount = (Decimal)fa[5];
				Current.Property.fMyCost = (Decimal)fa[6];
				Current.Property.fQOHValue = (Decimal)fa[7];
				Current.Property.fCountValue = (Decimal)fa[8];
				Current.Property.fVariance = (Decimal)fa[9];
				Current.Property.fVarianceCost = (Decimal)fa[10];
				Current.Property.fDateTimeStamp = (Int64)fa[11];
				Current.Property.fSequence = (Int32)fa[12];
				Current.Property.fManual = (Boolean)fa[13];
				Current.Property.fDispensingItem = (Boolean)fa[14];
			}
			// Turns the Next chain into a list and clears NeedsCommit on each record. The default
			// of true would otherwise make every freshly read record look dirty.
			List<tblAuditLineItem> items = new List<tblAuditLineItem>();
			while (First != null)
			{
				First.NeedsCommit = false;
				items.Add(First);
				First = First.Next;
			}
			return items;
		}
		/// <summary>
		/// Takes its filters as optional arguments instead of a SelectParams. It builds and links
		/// the full result but returns only the head, or null when no row matches.
		/// </summary>
		public static tblAuditLineItem SelectFirst(
		Int32? AuditLineItemId = null,
		Int32? fkAuditId = null,
		Int32? fkEmployeeId = null,
		Int32? fkInventoryItemId = null,
		Decimal? fQOH = null,
		Decimal? fCount = null,
		Decimal? fMyCost = null,
		Decimal? fQOHValue = null,
		Decimal? fCountValue = null,
		Decimal? fVariance = null,
		Decimal? fVarianceCost = null,
		Int64? fDateTimeStamp = null,
		Int32? fSequence = null,
		Boolean? fManual = null,
		Boolean? fDispensingItem = null)
		{
			List<Object[]> d = Manager.Select(
				SelectQuery,
				ColumnTypes,
				AuditLineItemId, fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fManual, fDispensingItem
			);

			tblAuditLineItem First = null;
			tblAuditLineItem Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditLineItem();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditLineItem();
					Current = Current.Next;
				}
				Current.IsNewRecord = false;
				Current.Property.AuditLineItemId = (Int32)fa[0];
				Current.Property.fkAuditId = (Int32)fa[1];
				Current.Property.fkEmployeeId = (Int32)fa[2];
				Current.Property.fkInventoryItemId = (Int32)fa[3];
				Current.Property.fQOH = (Decimal)fa[4];
				Current.Property.fCount = (Decimal)fa[5];
				Current.Property.fMyCost = (Decimal)fa[6];
				Current.Property.fQOHValue = (Decimal)fa[7];
				Current.Property.fCountValue = (Decimal)fa[8];
				Current.Property.fVariance = (Decimal)fa[9];
				Current.Property.fVarianceCost = (Decimal)fa[10];
				Current.Property.fDateTimeStamp = (Int64)fa[11];
				Current.Property.fSequence = (Int32)fa[12];
				Current.Property.fManual = (Boolean)fa[13];
				Current.Property.fDispensingItem = (Boolean)fa[14];
			}
			// Only the returned head has NeedsCommit cleared.
			if (First != null)
				First.NeedsCommit = false;
			if (First != null) return First;
			else return null;
		}

        /// <summary>
        /// Reads rows using the caller's own query text instead of SelectQuery. That query must
        /// return the fifteen columns in ColumnTypes order, because the casts below index them by
        /// position.
        /// </summary>
        public static List<tblAuditLineItem> SelectWithQuery(string query
		, Int32? AuditLineItemId = null
		, Int32? fkAuditId = null
		, Int32? fkEmployeeId = null
		, Int32? fkInventoryItemId = null
		, Decimal? fQOH = null
		, Decimal? fCount = null
		, Decimal? fMyCost = null
		, Decimal? fQOHValue = null
		, Decimal? fCountValue = null
		, Decimal? fVariance = null
		, Decimal? fVarianceCost = null
		, Int64? fDateTimeStamp = null
		, Int32? fSequence = null
		, Boolean? fManual = null
		, Boolean? fDispensingItem = null)
		{
			List<Object[]> d = Manager.Select(
				query,
				ColumnTypes,
				AuditLineItemId, fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fManual, fDispensingItem
				);

			tblAuditLineItem First = null;
			tblAuditLineItem Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditLineItem();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditLineItem();
					Current = Current.Next;
				}
				Current.IsNewRecord = false;
				Current.Property.AuditLineItemId = (Int32)fa[0];
				Current.Property.fkAuditId = (Int32)fa[1];
				Current.Property.fkEmployeeId = (Int32)fa[2];
				Current.Property.fkInventoryItemId = (Int32)fa[3];
				Current.Property.fQOH = (Decimal)fa[4];
				Current.Property.fCount = (Decimal)fa[5];
				Current.Property.fMyCost = (Decimal)fa[6];
				Current.Property.fQOHValue = (Decimal)fa[7];
				Current.Property.fCountValue = (Decimal)fa[8];
				Current.Property.fVariance = (Decimal)fa[9];
				Current.Property.fVarianceCost = (Decimal)fa[10];
				Current.Property.fDateTimeStamp = (Int64)fa[11];
				Current.Property.fSequence = (Int32)fa[12];
				Current.Property.fManual = (Boolean)fa[13];
				Current.Property.fDispensingItem = (Boolean)fa[14];
			}
			List<tblAuditLineItem> items = new List<tblAuditLineItem>();
			while (First != null)
			{
				First.NeedsCommit = false;
				items.Add(First);
				First = First.Next;
			}
			return items;
		}

		/// <summary>
		/// Filters on the id alone, with every other filter null. It returns null when no row has
		/// that id.
		/// </summary>
		public static tblAuditLineItem SelectOne(Int32 AuditLineItemId)
		{
			List<Object[]> d = Manager.Select(
				SelectQuery,
				ColumnTypes,
		AuditLineItemId,
		null,
		null,
		null,
		null,
		null,
		null,
		null,
		null,
		null,
		null,
		null,
		null,
		null,
		null
			);

			tblAuditLineItem First = null;
			tblAuditLineItem Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditLineItem();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditLineItem();
					Current = Current.Next;
				}
				Current.IsNewRecord = false;
				Current.Property.AuditLineItemId = (Int32)fa[0];
				Current.Property.fkAuditId = (Int32)fa[1];
				Current.Property.fkEmployeeId = (Int32)fa[2];
				Current.Property.fkInventoryItemId = (Int32)fa[3];
				Current.Property.fQOH = (Decimal)fa[4];
				Current.Property.fCount = (Decimal)fa[5];
				Current.Property.fMyCost = (Decimal)fa[6];
				Current.Property.fQOHValue = (Decimal)fa[7];
				Current.Property.fCountValue = (Decimal)fa[8];
				Current.Property.fVariance = (Decimal)fa[9];
				Current.Property.fVarianceCost = (Decimal)fa[10];
				Current.Property.fDateTimeStamp = (Int64)fa[11];
				Current.Property.fSequence = (Int32)fa[12];
				Current.Property.fManual = (Boolean)fa[13];
				Current.Property.fDispensingItem = (Boolean)fa[14];
			}
			if (First != null)
				First.NeedsCommit = false;
			return First;
		}

		/// <summary>
		/// Passes the filter values to Manager.Delete with DeleteQuery and returns the Int32 result
		/// from that call.
		/// </summary>
		public static Int32 Delete(
		Int32? AuditLineItemId = null,
		Int32? fkAuditId = null,
		Int32? fkEmployeeId = null,
		Int32? fkInventoryItemId = null,
		Decimal? fQOH = null,
		Decimal? fCount = null,
		Decimal? fMyCost = null,
		Decimal? fQOHValue = null,
		Decimal? fCountValue = null,
		Decimal? fVariance = null,
		Decimal? fVarianceCost = null,
		Int64? fDateTimeStamp = null,
		Int32? fSequence = null,
		Boolean? fManual = null,
		Boolean? fDispensingItem = null)
		{
			return Manager.Delete(
				DeleteQuery,
		AuditLineItemId, fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fManual, fDispensingItem
			);
		}
		/// <summary>
		/// Takes no id argument, because the new row's id comes back as the return value. Commit
		/// stores that value as AuditLineItemId.
		/// </summary>
		public static Int32 Insert(
		Int32? fkAuditId = null,
		Int32? fkEmployeeId = null,
		Int32? fkInventoryItemId = null,
		Decimal? fQOH = null,
		Decimal? fCount = null,
		Decimal? fMyCost = null,
		Decimal? fQOHValue = null,
		Decimal? fCountValue = null,
		Decimal? fVariance = null,
		Decimal? fVarianceCost = null,
		Int64? fDateTimeStamp = null,
		Int32? fSequence = null,
		Boolean? fManual = null,
		Boolean? fDispensingItem = null)
		{
			return Manager.Insert(
				InsertQuery,
		fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fManual, fDispensingItem
			);
		}
		/// <summary>
		/// The first argument identifies the row to change, and the remaining values are written to
		/// the data columns.
		/// </summary>
		public static Int32 Update(
		Int32? AuditLineItemId = null,
		Int32? fkAuditId = null,
		Int32? fkEmployeeId = null,
		Int32? fkInventoryItemId = null,
		Decimal? fQOH = null,
		Decimal? fCount = null,
		Decimal? fMyCost = null,
		Decimal? fQOHValue = null,
		Decimal? fCountValue = null,
		Decimal? fVariance = null,
		Decimal? fVarianceCost = null,
		Int64? fDateTimeStamp = null,
		Int32? fSequence = null,
		Boolean? fManual = null,
		Boolean? fDispensingItem = null)
		{
			return Manager.Update(
				UpdateQuery,
		AuditLineItemId, fkAuditId, fkEmployeeId, fkInventoryItemId, fQOH, fCount, fMyCost, fQOHValue, fCountValue, fVariance, fVarianceCost, fDateTimeStamp, fSequence, fManual, fDispensingItem
			);
		}
		/// <summary>
		/// Writes this record and, before it, the related records it refers to, so that the foreign
		/// key ids are final when the row is inserted or updated.
		/// </summary>
		public void Commit()
		{
			// Guards against recursion when a chain of related commits leads back to this record.
			if (Committing)
				return;
			// A record that is clean itself must still be written when a loaded related record is
			// dirty, because committing that record can change the id copied into this record's
			// foreign key.
			if (!NeedsCommit && Relation.fkAudit != null)
			{
				if (Relation.fkAudit.NeedsCommit)
				{
					NeedsCommit = true;
				}
			}
			if (!NeedsCommit && Relation.fkEmployee != null)
			{
				if (Relation.fkEmployee.NeedsCommit)
				{
					NeedsCommit = true;
				}
			}
			if (!NeedsCommit && Relation.fkInventoryItem != null)
			{
				if (Relation.fkInventoryItem.NeedsCommit)
				{
					NeedsCommit = true;
				}
			}
			// An existing record with nothing dirty, including its loaded related records, needs
			// no write.
			if (!IsNewRecord && !NeedsCommit)
				return;
			// The flag is cleared before the writes. The catch block restores it on failure, so
			// the record is not treated as clean after a failed write.
			NeedsCommit = false;
			Committing = true;
			try
			{

			// The related records are committed first and their ids copied over. The (Int32) casts
			// throw if a related record still has no id after its own Commit.
			if (Relation.fkAudit != null)
			{
				fkAudit.Commit();
				this.fkAuditId = (Int32)fkAudit.AuditId;
			}
			else if (this.fkAuditId == 0 && fkAudit != null)
			{
				fkAudit.Commit();
				this.fkAuditId = (Int32)fkAudit.AuditId;
			}
			if (Relation.fkEmployee != null)
			{
				fkEmployee.Commit();
				this.fkEmployeeId = (Int32)fkEmployee.EmployeeId;
			}
			else if (this.fkEmployeeId == 0 && fkEmployee != null)
			{
				fkEmployee.Commit();
				this.fkEmployeeId = (Int32)fkEmployee.EmployeeId;
			}
			if (Relation.fkInventoryItem != null)
			{
				fkInventoryItem.Commit();
				this.fkInventoryItemId = (Int32)fkInventoryItem.InventoryItemId;
			}
			else if (this.fkInventoryItemId == 0 && fkInventoryItem != null)
			{
				fkInventoryItem.Commit();
				this.fkInventoryItemId = (Int32)fkInventoryItem.InventoryItemId;
			}

			// IsNewRecord picks the statement: records read from the table are updated by id, and
			// records built in code are inserted.
			if (IsNewRecord == false)
			{
				Update(
				this.AuditLineItemId
,this.fkAuditId
,this.fkEmployeeId
,this.fkInventoryItemId
,this.fQOH
,this.fCount
,this.fMyCost
,this.fQOHValue
,this.fCountValue
,this.fVariance
,this.fVarianceCost
,this.fDateTimeStamp
,this.fSequence
,this.fManual
,this.fDispensingItem
				);
			}
			else
			{
				// The id returned by Insert becomes this record's key. Clearing IsNewRecord after
				// that makes any later Commit issue an Update instead of a second Insert.
				Property.AuditLineItemId = Insert(
				this.fkAuditId
				,this.fkEmployeeId
				,this.fkInventoryItemId
				,this.fQOH
				,this.fCount
				,this.fMyCost
				,this.fQOHValue
				,this.fCountValue
				,this.fVariance
				,this.fVarianceCost
				,this.fDateTimeStamp
				,this.fSequence
				,this.fManual
				,this.fDispensingItem
				);
				IsNewRecord = false;
			}
			// Reset whether or not a query above throws, so a failed Commit can be retried.
			Committing = false;
			}
			catch
			{
				// Marks the record dirty again and clears the guard before rethrowing, so the
				// caller sees the error and a later Commit writes the record again.
				NeedsCommit = true;
				Committing = false;
				throw;
			}

		}

		/// <summary>
		/// Holds the filters for Select. A field left null places no condition on its column.
		/// </summary>
		public class SelectParams
		{
			public Int32? AuditLineItemId = null;
			public Int32? fkAuditId = null;
			public Int32? fkEmployeeId = null;
			public Int32? fkInventoryItemId = null;
			public Decimal? fQOH = null;
			public Decimal? fCount = null;
			public Decimal? fMyCost = null;
			public Decimal? fQOHValue = null;
			public Decimal? fCountValue = null;
			public Decimal? fVariance = null;
			public Decimal? fVarianceCost = null;
			public Int64? fDateTimeStamp = null;
			public Int32? fSequence = null;
			public Boolean? fManual = null;
			public Boolean? fDispensingItem = null;

		}

	}

#endregion
#region tblAuditStatus
	[Serializable]
	public partial class tblAuditStatus : MVC.Model, ItblAuditStatus
	{
		/// <summary>
		/// Returns only the ids of the matching rows. Each "{n} is null OR" clause makes a null
		/// filter value match every row.
		/// </summary>
		internal const string IdsQuery = @"
SELECT
AuditStatusId
FROM
[tblAuditStatus]
WHERE
({0} is null OR [AuditStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fAuditStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";
		/// <summary>
		/// With every argument null, each clause is true, so the statement matches every row in the
		/// table.
		/// </summary>
		internal const string DeleteQuery = @"
DELETE FROM [tblAuditStatus] WHERE
({0} is null OR [AuditStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fAuditStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
";
		/// <summary>
		/// The placeholder numbers start at the first data column, because the id is not inserted.
		/// Here {0} is fkCreatedByAccountId, whereas in the other queries {0} is AuditStatusId.
		/// </summary>
		internal const string InsertQuery = @"
INSERT INTO [tblAuditStatus]
([fkCreatedByAccountId]
,[fAuditStatusDescription]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
)

";
		/// <summary>
		/// {0} is used only as the key in WHERE, and {1} to {3} are the new values. All three data
		/// columns are always overwritten.
		/// </summary>
		internal const string UpdateQuery = @"
UPDATE [tblAuditStatus] SET
[fkCreatedByAccountId] = {1}
,[fAuditStatusDescription] = {2}
,[fSequence] = {3}
WHERE
([AuditStatusId] = {0})
";
		/// <summary>
		/// The ORDER BY on fSequence means that SelectFirst returns the matching status with the
		/// lowest fSequence.
		/// </summary>
		internal const string SelectQuery = @"
SELECT
[AuditStatusId]
,[fkCreatedByAccountId]
,[fAuditStatusDescription]
,[fSequence]
FROM
[tblAuditStatus]
WHERE
({0} is null OR [AuditStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fAuditStatusDescription] = {2})
 AND ({3} is null OR [fSequence] = {3})
 ORDER BY [fSequence]
";
		/// <summary>
		/// Plays the same roles as the matching fields in tblAuditLineItem: new versus loaded,
		/// dirty flag, result chain and recursion guard.
		/// </summary>
		bool IsNewRecord = true;
		public bool NeedsCommit = true;
		public tblAuditStatus Next = null;
		Properties Property = new Properties();
		Relations Relation = new Relations();

		bool Committing = false;

		/// <summary>
		/// Creates the list on first access, so callers never receive a null.
		/// </summary>
		public List<tblAuditStatus> Items
		{
			get
			{
				if (Property.Items == null)
					Property.Items = new List<tblAuditStatus>();
				return Property.Items;
			}
		}


		/// <summary>
		/// The view is built over the list that Items returns and is cached, so both properties
		/// work on the same underlying list.
		/// </summary>
		public BindingListView<tblAuditStatus> BindingListItems
		{
			get
			{
				if (Property.BindingListItems == null)
					Property.BindingListItems = new BindingListView<tblAuditStatus>(Items);
				return Property.BindingListItems;
			}
		}


		/// <summary>
		/// Besides changing the key, the setter decides whether the record counts as new.
		/// </summary>
		public Int32? AuditStatusId
		{
			get
			{
				return Property.AuditStatusId;
			}

			set
			{
				if (Property.AuditStatusId != value)
					NeedsCommit = true;
				Property.AuditStatusId = value;
				// A non-null id marks the record as existing, and clearing the id marks it as new
				// again.
				if (value != null)
					IsNewRecord = false;
				else
					IsNewRecord = true;
				OnPropertyChanged("AuditStatusId");
			}
		}


		public Int32 fkCreatedByAccountId
		{
			get
			{
				return Property.fkCreatedByAccountId;
			}

			set
			{
				if (Property.fkCreatedByAccountId != value)
					NeedsCommit = true;
				Property.fkCreatedByAccountId = value;
				OnPropertyChanged("fkCreatedByAccountId");
			}
		}


		public String fAuditStatusDescription
		{
			get
			{
				return Property.fAuditStatusDescription;
			}

			set
			{
				if (Property.fAuditStatusDescription != value)
					NeedsCommit = true;
				Property.fAuditStatusDescription = value;
				OnPropertyChanged("fAuditStatusDescription");
			}
		}


		public Int32 fSequence
		{
			get
			{
				return Property.fSequence;
			}

			set
			{
				if (Property.fSequence != value)
					NeedsCommit = true;
				Property.fSequence = value;
				OnPropertyChanged("fSequence");
			}
		}

		/// <summary>
		/// A write-only shortcut that takes the id from an account. It throws for a null account or
		/// for one that has not been saved and so has no AccountId. It marks the record dirty even
		/// when the id does not change.
		/// </summary>
		public tblAccount Set_fkCreatedByAccountId
		{
			set { NeedsCommit = true; if (value != null && value.AccountId != null) fkCreatedByAccountId = (Int32)value.AccountId; else throw new Exception("Assignment of Null Foreign Key"); }
		}
		/// <summary>
		/// Loads the audits that refer to this status through fkAuditStatusId and caches the list.
		/// A status without an id gets an empty list instead of a query.
		/// </summary>
		public List<tblAudit> tblAudits
		{
			get
			{
				if (Relation.tblAudits != null)
					return Relation.tblAudits;
				if (AuditStatusId != null)
				{
					Relation.tblAudits = tblAudit.Select(new tblAudit.SelectParams{fkAuditStatusId=AuditStatusId});
				}
				else
				{
					Relation.tblAudits = new List<tblAudit>();
				}
				return Relation.tblAudits;
			}
		}

		/// <summary>
		/// Works like fkInventoryItem on the line item. A zero id yields a cached empty account,
		/// and the setter needs a non-null value.
		/// </summary>
		public tblAccount fkCreatedByAccount
		{
			get
			{
				if (Relation.fkCreatedByAccount != null)
					return Relation.fkCreatedByAccount;
				if (this.fkCreatedByAccountId != 0)
				{
					Relation.fkCreatedByAccount = tblAccount.SelectOne(this.fkCreatedByAccountId);
				}
				else
				{
					Relation.fkCreatedByAccount = new tblAccount();
				}
				return Relation.fkCreatedByAccount;
			}
			set
			{
				if (Relation.fkCreatedByAccount != value)
					NeedsCommit = true;
				Relation.fkCreatedByAccount = value;
				if (value.AccountId != null)
				{
					if (this.fkCreatedByAccountId != (Int32)value.AccountId)
						NeedsCommit = true;
					this.fkCreatedByAccountId = (Int32)value.AccountId;
				}
				else
				{
					this.fkCreatedByAccountId = 0;
				}
			}
		}

		/// <summary>
		/// A status built here has IsNewRecord and NeedsCommit both true.
		/// </summary>
		public tblAuditStatus()
		{
		}
		/// <summary>
		/// Writes the fields directly, with no notifications, and leaves AuditStatusId null.
		/// </summary>
		public tblAuditStatus(Int32 fkCreatedByAccountId = 0, String fAuditStatusDescription = "", Int32 fSequence = 0)
		{
			Property.fkCreatedByAccountId = fkCreatedByAccountId;
			Property.fAuditStatusDescription = fAuditStatusDescription;
			Property.fSequence = fSequence;
		}
		/// <summary>
		/// The description filter is a reference type, so a null string already means "no filter"
		/// without needing a nullable wrapper.
		/// </summary>
		public static List<tblAuditStatus> Select(tblAuditStatus.SelectParams sp)
		{
			Int32? AuditStatusId = sp.AuditStatusId;
			Int32? fkCreatedByAccountId = sp.fkCreatedByAccountId;
			String fAuditStatusDescription = sp.fAuditStatusDescription;
			Int32? fSequence = sp.fSequence;

			List<Object[]> d = Manager.Select(SelectQuery, ColumnTypes, AuditStatusId, fkCreatedByAccountId, fAuditStatusDescription, fSequence);
			tblAuditStatus First = null;
			tblAuditStatus Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditStatus();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditStatus();
					Current = Current.Next;
				}
				Current.IsNewRecord = false;
				Current.Property.AuditStatusId = (Int32)fa[0];
				Current.Property.fkCreatedByAccountId = (Int32)fa[1];
				Current.Property.fAuditStatusDescription = (String)fa[2];
				Current.Property.fSequence = (Int32)fa[3];
			}
			List<tblAuditStatus> items = new List<tblAuditStatus>();
			while (First != null)
			{
				First.NeedsCommit = false;
				items.Add(First);
				First = First.Next;
			}
			return items;
		}
		/// <summary>
		/// Returns the head of the result, which is the matching status with the lowest fSequence
		/// because of the ordering in SelectQuery, or null when nothing matches.
		/// </summary>
		public static tblAuditStatus SelectFirst(
		Int32? AuditStatusId = null,
		Int32? fkCreatedByAccountId = null,
		String fAuditStatusDescription = null,
		Int32? fSequence = null)
		{
			List<Object[]> d = Manager.Select(
				SelectQuery,
				ColumnTypes,
				AuditStatusId, fkCreatedByAccountId, fAuditStatusDescription, fSequence
			);

			tblAuditStatus First = null;
			tblAuditStatus Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditStatus();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditStatus();
					Current = Current.Next;
				}
				Current.IsNewRecord = false;
				Current.Property.AuditStatusId = (Int32)fa[0];
				Current.Property.fkCreatedByAccountId = (Int32)fa[1];
				Current.Property.fAuditStatusDescription = (String)fa[2];
				Current.Property.fSequence = (Int32)fa[3];
			}
			if (First != null)
				First.NeedsCommit = false;
			if (First != null) return First;
			else return null;
		}

        /// <summary>
        /// The caller's query must return AuditStatusId, fkCreatedByAccountId,
        /// fAuditStatusDescription and fSequence in that order, because the reader casts them by
        /// position.
        /// </summary>
        public static List<tblAuditStatus> SelectWithQuery(string query
		, Int32? AuditStatusId = null
		, Int32? fkCreatedByAccountId = null
		, String fAuditStatusDescription = null
		, Int32? fSequence = null)
		{
			List<Object[]> d = Manager.Select(
				query,
				ColumnTypes,
				AuditStatusId, fkCreatedByAccountId, fAuditStatusDescription, fSequence
				);

			tblAuditStatus First = null;
			tblAuditStatus Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditStatus();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditStatus();
					Current = Current.Next;
				}
				Current.IsNewRecord = false;
				Current.Property.AuditStatusId = (Int32)fa[0];
				Current.Property.fkCreatedByAccountId = (Int32)fa[1];
				Current.Property.fAuditStatusDescription = (String)fa[2];
				Current.Property.fSequence = (Int32)fa[3];
			}
			List<tblAuditStatus> items = new List<tblAuditStatus>();
			while (First != null)
			{
				First.NeedsCommit = false;
				items.Add(First);
				First = First.Next;
			}
			return items;
		}

		/// <summary>
		/// Filters on the id alone and returns null when no row has that id.
		/// </summary>
		public static tblAuditStatus SelectOne(Int32 AuditStatusId)
		{
			List<Object[]> d = Manager.Select(
				SelectQuery,
				ColumnTypes,
		AuditStatusId,
		null,
		null,
		null
			);

			tblAuditStatus First = null;
			tblAuditStatus Current = null;
			foreach (Object[] fa in d)
			{
				if (Current == null)
				{
					First = new tblAuditStatus();
					Current = First;
				}
				else
				{
					Current.Next = new tblAuditStatus();
					Current = Current.Next;
				}
				Current.IsNewRecord = false;
				Current.Property.AuditStatusId = (Int32)fa[0];
				Current.Property.fkCreatedByAccountId = (Int32)fa[1];
				Current.Property.fAuditStatusDescription = (String)fa[2];
				Current.Property.fSequence = (Int32)fa[3];
			}
			if (First != null)
				First.NeedsCommit = false;
			return First;
		}

	}

#endregion
}
}

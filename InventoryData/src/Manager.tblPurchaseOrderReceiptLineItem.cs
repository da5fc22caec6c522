/*
 * Maps rows of the tblPurchaseOrderReceiptLineItem table to change-tracking model objects and
 * writes them back. Property setters store values in a private Properties holder and raise
 * NeedsCommit when a value changes, while the two relation properties load, create or cache the
 * linked receipt and purchase-order line item. The static select methods run query text through
 * Manager.Select, chain the rows through Next and clear NeedsCommit so loaded rows start clean.
 * Commit first commits cached or newly created parents and copies their ids into the foreign keys,
 * then calls Update for an existing row or Insert for a new one, with Committing blocking nested
 * calls.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace InventoryData
{
	public partial class Manager
	{
		[Serializable]
		public partial class tblPurchaseOrderReceiptLineItem: Model, ItblPurchaseOrderReceiptLineItem
		{
			#region Properties

			/// <summary>
			/// Created empty on first read. The backing field is NonSerialized, so after
			/// deserialization it is null and a fresh empty list is made.
			/// </summary>
			public List<tblPurchaseOrderReceiptLineItem> Items
			{
				get { if (Property.Items == null) Property.Items = new List<tblPurchaseOrderReceiptLineItem>(); return Property.Items; }
			}

			/// <summary>
			/// Built once over the list that Items returns and then reused; like Items, it is not
			/// serialized.
			/// </summary>
			public BindingListView<tblPurchaseOrderReceiptLineItem> BindingListItems
			{
				get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<tblPurchaseOrderReceiptLineItem>(Items); return Property.BindingListItems; }
			}

			public int? PurchaseOrderReceiptLineItemId
			{
				get { return Property.PurchaseOrderReceiptLineItemId; }
				// The id also decides how Commit writes: null marks the object as new so Commit
				// inserts, any value marks it as existing so Commit updates.
				set { if(Property.PurchaseOrderReceiptLineItemId != value)NeedsCommit = true; Property.PurchaseOrderReceiptLineItemId = value; if(value == null)IsNewRecord = true; else IsNewRecord = false; OnPropertyChanged("PurchaseOrderReceiptLineItemId"); }
			}

			public int fkPurchaseOrderReceiptId
			{
				get { return Property.fkPurchaseOrderReceiptId; }
				// As in every scalar setter here, NeedsCommit is raised only when the value
				// differs, but OnPropertyChanged fires on every assignment, even an unchanged one.
				set { if(Property.fkPurchaseOrderReceiptId != value)NeedsCommit = true; Property.fkPurchaseOrderReceiptId = value; OnPropertyChanged("fkPurchaseOrderReceiptId"); }
			}

			public int fkPurchaseOrderLineItemId
			{
				get { return Property.fkPurchaseOrderLineItemId; }
				set { if(Property.fkPurchaseOrderLineItemId != value)NeedsCommit = true; Property.fkPurchaseOrderLineItemId = value; OnPropertyChanged("fkPurchaseOrderLineItemId"); }
			}

			public int fQuantityOrdered
			{
				get { return Property.fQuantityOrdered; }
				set { if(Property.fQuantityOrdered != value)NeedsCommit = true; Property.fQuantityOrdered = value; OnPropertyChanged("fQuantityOrdered"); }
			}

			public int fQuantityReceived
			{
				get { return Property.fQuantityReceived; }
				set { if(Property.fQuantityReceived != value)NeedsCommit = true; Property.fQuantityReceived = value; OnPropertyChanged("fQuantityReceived"); }
			}

			public int fQuantityBackOrdered
			{
				get { return Property.fQuantityBackOrdered; }
				set { if(Property.fQuantityBackOrdered != value)NeedsCommit = true; Property.fQuantityBackOrdered = value; OnPropertyChanged("fQuantityBackOrdered"); }
			}

			public decimal fCostEach
			{
				get { return Property.fCostEach; }
				// Decimal equality ignores scale, so assigning 2.50m over a stored 2.5m does not
				// set NeedsCommit.
				set { if(Property.fCostEach != value)NeedsCommit = true; Property.fCostEach = value; OnPropertyChanged("fCostEach"); }
			}

			public decimal fTotalCost
			{
				get { return Property.fTotalCost; }
				// Stored as given; nothing in this class derives it from fCostEach and the
				// quantities.
				set { if(Property.fTotalCost != value)NeedsCommit = true; Property.fTotalCost = value; OnPropertyChanged("fTotalCost"); }
			}

			public bool fTaxable
			{
				get { return Property.fTaxable; }
				set { if(Property.fTaxable != value)NeedsCommit = true; Property.fTaxable = value; OnPropertyChanged("fTaxable"); }
			}

			public int fSequence
			{
				get { return Property.fSequence; }
				set { if(Property.fSequence != value)NeedsCommit = true; Property.fSequence = value; OnPropertyChanged("fSequence"); }
			}

			[Serializable]
			private partial class Properties
			{
				/// <summary>
				/// Items and its view are left out of serialization; their getters rebuild them on
				/// demand.
				/// </summary>
				[NonSerialized]
				public List<tblPurchaseOrderReceiptLineItem> Items;
				[NonSerialized]
				public BindingListView<tblPurchaseOrderReceiptLineItem> BindingListItems;
				/// <summary>
				/// Null means the row has no database id yet, which matches the initial IsNewRecord
				/// of true.
				/// </summary>
				public int? PurchaseOrderReceiptLineItemId = null;
				public int fkPurchaseOrderReceiptId;
				public int fkPurchaseOrderLineItemId;
				public int fQuantityOrdered;
				public int fQuantityReceived;
				public int fQuantityBackOrdered;
				public decimal fCostEach;
				public decimal fTotalCost;
				public bool fTaxable;
				public int fSequence;
			}

			[Serializable]
			private partial class Relations
			{
				/// <summary>
				/// Cached parent objects; null means nothing is cached yet. Commit inspects these
				/// fields directly, without running the loading getters.
				/// </summary>
				public tblPurchaseOrderReceipt fkPurchaseOrderReceipt = null;
				public tblPurchaseOrderLineItem fkPurchaseOrderLineItem = null;
			}

			/// <summary>
			/// Chooses Insert or Update in Commit; the select methods set it to false and a
			/// successful Insert clears it.
			/// </summary>
			private bool IsNewRecord = true;

			/// <summary>
			/// The select methods reset it to false after loading; Commit clears it before writing
			/// and sets it back if writing throws.
			/// </summary>
			public bool NeedsCommit = true; // When new this needs to be true.
			/// <summary>
			/// Link used by the select methods to chain rows while reading; it stays set on the
			/// returned objects.
			/// </summary>
			public tblPurchaseOrderReceiptLineItem Next = null;
			/// <summary>
			/// All column values live here. The select methods write these fields directly, so
			/// loading bypasses the setters, their change tracking and PropertyChanged.
			/// </summary>
			private Properties Property = new Properties();
			private Relations Relation = new Relations();
			/// <summary>
			/// True only while Commit runs, so a nested Commit on the same object returns at once.
			/// </summary>
			private bool Committing = false;

			/// <summary>
			/// A call with no arguments binds here, not to the all-optional constructor, because C#
			/// prefers the candidate that needs no defaulted parameters.
			/// </summary>
			public tblPurchaseOrderReceiptLineItem()
			{
			}

			/// <summary>
			/// Values go straight into Property, so no PropertyChanged is raised; the id stays null
			/// and the object stays new and pending.
			/// </summary>
			public tblPurchaseOrderReceiptLineItem(int fkPurchaseOrderReceiptId = 0, int fkPurchaseOrderLineItemId = 0, int fQuantityOrdered = 0, int fQuantityReceived = 0, int fQuantityBackOrdered = 0, decimal fCostEach = 0m, decimal fTotalCost = 0m, bool fTaxable = false, int fSequence = 0)
			{
				Property.fkPurchaseOrderReceiptId = fkPurchaseOrderReceiptId;
				Property.fkPurchaseOrderLineItemId = fkPurchaseOrderLineItemId;
				Property.fQuantityOrdered = fQuantityOrdered;
				Property.fQuantityReceived = fQuantityReceived;
				Property.fQuantityBackOrdered = fQuantityBackOrdered;
				Property.fCostEach = fCostEach;
				Property.fTotalCost = fTotalCost;
				Property.fTaxable = fTaxable;
				Property.fSequence = fSequence;
			}

			/// <summary>
			/// Foreign key.
			/// </summary>
			public tblPurchaseOrderReceipt Set_fkPurchaseOrderReceiptId
			{
				// Requires a saved receipt with a non-null id, otherwise it throws. NeedsCommit is
				// set before that check. Only the id is copied; any receipt already cached in
				// Relation stays cached.
				set { NeedsCommit = true; if (value != null && value.PurchaseOrderReceiptId != null)fkPurchaseOrderReceiptId = (int)value.PurchaseOrderReceiptId; else throw new Exception("Assignment of Null Foreign Key"); }
			}

			/// <summary>
			/// Foreign key.
			/// </summary>
			public tblPurchaseOrderLineItem Set_fkPurchaseOrderLineItemId
			{
				// Same rules as Set_fkPurchaseOrderReceiptId, applied to the purchase-order line
				// item.
				set { NeedsCommit = true; if (value != null && value.PurchaseOrderLineItemId != null)fkPurchaseOrderLineItemId = (int)value.PurchaseOrderLineItemId; else throw new Exception("Assignment of Null Foreign Key"); }
			}

			/// <summary>
			/// Foreign key.
			/// </summary>
			public tblPurchaseOrderReceipt fkPurchaseOrderReceipt
			{
				get
				{
					// A cached object wins even if fkPurchaseOrderReceiptId has changed since it
					// was cached.
					if (Relation.fkPurchaseOrderReceipt != null) return Relation.fkPurchaseOrderReceipt;
					// A nonzero id is loaded with SelectOne and cached; if SelectOne returns null,
					// nothing is cached and the next read queries again.
					if (fkPurchaseOrderReceiptId != 0 ) { Relation.fkPurchaseOrderReceipt = tblPurchaseOrderReceipt.SelectOne(fkPurchaseOrderReceiptId); return Relation.fkPurchaseOrderReceipt; }
					// With id 0, a new empty receipt is created and cached, and from then on
					// Commit treats it as a cached parent and commits it.
					Relation.fkPurchaseOrderReceipt = new tblPurchaseOrderReceipt();
					return Relation.fkPurchaseOrderReceipt;
				}
				// The value must not be null, because its PurchaseOrderReceiptId is read after
				// caching it. An unsaved receipt with a null id sets the key to 0, and Commit
				// later commits that receipt and copies its new id.
				set { if (Relation.fkPurchaseOrderReceipt != value) NeedsCommit = true; Relation.fkPurchaseOrderReceipt = value; if (value.PurchaseOrderReceiptId != null) { if (fkPurchaseOrderReceiptId != (int)value.PurchaseOrderReceiptId) NeedsCommit = true; fkPurchaseOrderReceiptId = (int)value.PurchaseOrderReceiptId; } else fkPurchaseOrderReceiptId = 0; }
			}

			/// <summary>
			/// Foreign key.
			/// </summary>
			public tblPurchaseOrderLineItem fkPurchaseOrderLineItem
			{
				get
				{
					if (Relation.fkPurchaseOrderLineItem != null) return Relation.fkPurchaseOrderLineItem;
					if (fkPurchaseOrderLineItemId != 0 ) { Relation.fkPurchaseOrderLineItem = tblPurchaseOrderLineItem.SelectOne(fkPurchaseOrderLineItemId); return Relation.fkPurchaseOrderLineItem; }
					Relation.fkPurchaseOrderLineItem = new tblPurchaseOrderLineItem();
					return Relation.fkPurchaseOrderLineItem;
				}
				// Same rules as the fkPurchaseOrderReceipt setter: a parent with a null id sets
				// the key to 0 until Commit saves the parent.
				set { if (Relation.fkPurchaseOrderLineItem != value) NeedsCommit = true; Relation.fkPurchaseOrderLineItem = value; if (value.PurchaseOrderLineItemId != null) { if (fkPurchaseOrderLineItemId != (int)value.PurchaseOrderLineItemId) NeedsCommit = true; fkPurchaseOrderLineItemId = (int)value.PurchaseOrderLineItemId; } else fkPurchaseOrderLineItemId = 0; }
			}


			#endregion

			#region CRUD

			#region Columns
			/// <summary>
			/// One type per SELECT column in order; index k here matches o[k] in the cast loops
			/// below, with bool at index 8.
			/// </summary>
			private static Type[] ColumnTypes = {
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(decimal),
				typeof(decimal),
				typeof(bool),
				typeof(int)
			};
			#endregion

			/// <summary>
			/// Every filter has the form "{n} is null OR column = {n}", so a null argument turns
			/// that filter off and only the ids of matching rows are returned.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
PurchaseOrderReceiptLineItemId
FROM
[tblPurchaseOrderReceiptLineItem]
WHERE
({0} is null OR [PurchaseOrderReceiptLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderReceiptId] = {1})
 AND ({2} is null OR [fkPurchaseOrderLineItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fCostEach] = {6})
 AND ({7} is null OR [fTotalCost] = {7})
 AND ({8} is null OR [fTaxable] = {8})
 AND ({9} is null OR [fSequence] = {9})
";

			/// <summary>
			/// With every argument null each condition is true, so Delete() with no arguments
			/// matches every row in the table.
			/// </summary>
			internal const string DeleteQuery = @"
DELETE FROM [tblPurchaseOrderReceiptLineItem] WHERE
({0} is null OR [PurchaseOrderReceiptLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderReceiptId] = {1})
 AND ({2} is null OR [fkPurchaseOrderLineItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fCostEach] = {6})
 AND ({7} is null OR [fTotalCost] = {7})
 AND ({8} is null OR [fTaxable] = {8})
 AND ({9} is null OR [fSequence] = {9})
";

			/// <summary>
			/// The id column is not listed. Commit stores the int returned by Manager.Insert as the
			/// new PurchaseOrderReceiptLineItemId.
			/// </summary>
			internal const string InsertQuery = @"
INSERT INTO [tblPurchaseOrderReceiptLineItem]
([fkPurchaseOrderReceiptId]
,[fkPurchaseOrderLineItemId]
,[fQuantityOrdered]
,[fQuantityReceived]
,[fQuantityBackOrdered]
,[fCostEach]
,[fTotalCost]
,[fTaxable]
,[fSequence])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
)

";

			/// <summary>
			/// {0} is the id used only in WHERE; {1} to {9} rewrite every column on each update,
			/// not just the changed ones.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [tblPurchaseOrderReceiptLineItem] SET
[fkPurchaseOrderReceiptId] = {1}
,[fkPurchaseOrderLineItemId] = {2}
,[fQuantityOrdered] = {3}
,[fQuantityReceived] = {4}
,[fQuantityBackOrdered] = {5}
,[fCostEach] = {6}
,[fTotalCost] = {7}
,[fTaxable] = {8}
,[fSequence] = {9}
WHERE
([PurchaseOrderReceiptLineItemId] = {0})
";

			/// <summary>
			/// Uses the same null-means-any filters as IdsQuery and returns rows ordered by
			/// fSequence.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[PurchaseOrderReceiptLineItemId]
,[fkPurchaseOrderReceiptId]
,[fkPurchaseOrderLineItemId]
,[fQuantityOrdered]
,[fQuantityReceived]
,[fQuantityBackOrdered]
,[fCostEach]
,[fTotalCost]
,[fTaxable]
,[fSequence]
FROM
[tblPurchaseOrderReceiptLineItem]
WHERE
({0} is null OR [PurchaseOrderReceiptLineItemId] = {0})
 AND ({1} is null OR [fkPurchaseOrderReceiptId] = {1})
 AND ({2} is null OR [fkPurchaseOrderLineItemId] = {2})
 AND ({3} is null OR [fQuantityOrdered] = {3})
 AND ({4} is null OR [fQuantityReceived] = {4})
 AND ({5} is null OR [fQuantityBackOrdered] = {5})
 AND ({6} is null OR [fCostEach] = {6})
 AND ({7} is null OR [fTotalCost] = {7})
 AND ({8} is null OR [fTaxable] = {8})
 AND ({9} is null OR [fSequence] = {9})
 ORDER BY [fSequence]
";

			#region Parameter
			/// <summary>
			/// A null field applies no filter. For example, setting only fkPurchaseOrderReceiptId =
			/// 7 returns every line of receipt 7 in fSequence order.
			/// </summary>
			public class SelectParams
			{
				public int? PurchaseOrderReceiptLineItemId = null;
				public int? fkPurchaseOrderReceiptId = null;
				public int? fkPurchaseOrderLineItemId = null;
				public int? fQuantityOrdered = null;
				public int? fQuantityReceived = null;
				public int? fQuantityBackOrdered = null;
				public decimal? fCostEach = null;
				public decimal? fTotalCost = null;
				public bool? fTaxable = null;
				public int? fSequence = null;
			}
			#endregion


			/// <summary>
			/// Return all items matched by query parms.
			/// </summary>
			/// <param name="sp"></param>
			/// <returns></returns>
			public static List<tblPurchaseOrderReceiptLineItem> Select(SelectParams sp)
			{

				int? xPurchaseOrderReceiptLineItemId = sp.PurchaseOrderReceiptLineItemId;
				int? xfkPurchaseOrderReceiptId = sp.fkPurchaseOrderReceiptId;
				int? xfkPurchaseOrderLineItemId = sp.fkPurchaseOrderLineItemId;
				int? xfQuantityOrdered = sp.fQuantityOrdered;
				int? xfQuantityReceived = sp.fQuantityReceived;
				int? xfQuantityBackOrdered = sp.fQuantityBackOrdered;
				decimal? xfCostEach = sp.fCostEach;
				decimal? xfTotalCost = sp.fTotalCost;
				bool? xfTaxable = sp.fTaxable;
				int? xfSequence = sp.fSequence;

				// Argument order must follow the placeholders {0} to {9} and the column order in
				// SelectQuery.
				List<object[]> al = Manager.Select(SelectQuery, ColumnTypes, xPurchaseOrderReceiptLineItemId, xfkPurchaseOrderReceiptId, xfkPurchaseOrderLineItemId, xfQuantityOrdered, xfQuantityReceived, xfQuantityBackOrdered, xfCostEach, xfTotalCost, xfTaxable, xfSequence);

				tblPurchaseOrderReceiptLineItem first = null;
				tblPurchaseOrderReceiptLineItem last = null;

				foreach (Object[] o in al)
				{
					// The first row starts the chain; every later row is appended through the
					// previous object's Next.
					if (last == null)
					{
						first = new tblPurchaseOrderReceiptLineItem();
						last = first;
					}
					else
					{
						last.Next = new tblPurchaseOrderReceiptLineItem();
						last = last.Next;
					}
					// Set on the field, not through the id setter, so the loaded object is marked
					// as existing without raising NeedsCommit or PropertyChanged.
					last.IsNewRecord = false;
										last.Property.PurchaseOrderReceiptLineItemId = (int)o[0]; 
					last.Property.fkPurchaseOrderReceiptId = (int)o[1]; 
					last.Property.fkPurchaseOrderLineItemId = (int)o[2]; 
					last.Property.fQuantityOrdered = (int)o[3]; 
					last.Property.fQuantityReceived = (int)o[4]; 
					last.Property.fQuantityBackOrdered = (int)o[5]; 
					last.Property.fCostEach = (decimal)o[6]; 
					last.Property.fTotalCost = (decimal)o[7]; 
					last.Property.fTaxable = (bool)o[8]; 
					last.Property.fSequence = (int)o[9]; 
				}

				List<tblPurchaseOrderReceiptLineItem> l = new List<tblPurchaseOrderReceiptLineItem>();
				while (first != null)
				{
					// The constructor leaves NeedsCommit true, so it is cleared here to make
					// loaded rows start unchanged.
					first.NeedsCommit = false;
					l.Add(first);
					first = first.Next;
				}
				return l;
			}

			/// <summary>
			/// Return first record matched by query parms.
			/// </summary>
			/// <returns></returns>
			public static tblPurchaseOrderReceiptLineItem SelectFirst(int? PurchaseOrderReceiptLineItemId = null, int? fkPurchaseOrderReceiptId = null, int? fkPurchaseOrderLineItemId = null, int? fQuantityOrdered = null, int? fQuantityReceived = null, int? fQuantityBackOrdered = null, decimal? fCostEach = null, decimal? fTotalCost = null, bool? fTaxable = null, int? fSequence = null)
			{

				// All matching rows are read and chained, but only the head is returned, which is
				// the match with the lowest fSequence, or null when nothing matches.
				List<object[]> al = Manager.Select(SelectQuery, ColumnTypes, PurchaseOrderReceiptLineItemId, fkPurchaseOrderReceiptId, fkPurchaseOrderLineItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fCostEach, fTotalCost, fTaxable, fSequence);

				tblPurchaseOrderReceiptLineItem first = null;
				tblPurchaseOrderReceiptLineItem last = null;

				foreach (Object[] o in al)
				{
					if (last == null)
					{
						first = new tblPurchaseOrderReceiptLineItem();
						last = first;
					}
					else
					{
						last.Next = new tblPurchaseOrderReceiptLineItem();
						last = last.Next;
					}
					last.IsNewRecord = false;
										last.Property.PurchaseOrderReceiptLineItemId = (int)o[0]; 
					last.Property.fkPurchaseOrderReceiptId = (int)o[1]; 
					last.Property.fkPurchaseOrderLineItemId = (int)o[2]; 
					last.Property.fQuantityOrdered = (int)o[3]; 
					last.Property.fQuantityReceived = (int)o[4]; 
					last.Property.fQuantityBackOrdered = (int)o[5]; 
					last.Property.fCostEach = (decimal)o[6]; 
					last.Property.fTotalCost = (decimal)o[7]; 
					last.Property.fTaxable = (bool)o[8]; 
					last.Property.fSequence = (int)o[9]; 
				}
				// Only the head is cleared, because the rest of the chain is not returned.
				if (first != null) first.NeedsCommit = false;

				return first;
			}

			/// <summary>
			/// Return all queried items.
			/// </summary>
			/// <param name="query"></param>
			/// <returns></returns>
			public static List<tblPurchaseOrderReceiptLineItem> SelectWithQuery(string query, int? PurchaseOrderReceiptLineItemId = null, int? fkPurchaseOrderReceiptId = null, int? fkPurchaseOrderLineItemId = null, int? fQuantityOrdered = null, int? fQuantityReceived = null, int? fQuantityBackOrdered = null, decimal? fCostEach = null, decimal? fTotalCost = null, bool? fTaxable = null, int? fSequence = null)
			{						

				// The caller's query must return the same ten columns in ColumnTypes order; the
				// ten filter values are passed in placeholder order {0} to {9}.
				List<object[]> al = Manager.Select(query, ColumnTypes, PurchaseOrderReceiptLineItemId, fkPurchaseOrderReceiptId, fkPurchaseOrderLineItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fCostEach, fTotalCost, fTaxable, fSequence);

				tblPurchaseOrderReceiptLineItem first = null;
				tblPurchaseOrderReceiptLineItem last = null;

				foreach (Object[] o in al)
				{
					if (last == null)
					{
						first = new tblPurchaseOrderReceiptLineItem();
						last = first;
					}
					else
					{
						last.Next = new tblPurchaseOrderReceiptLineItem();
						last = last.Next;
					}
					// Loaded rows are existing records, so a later Commit updates them.
					last.IsNewRecord = false;
										last.Property.PurchaseOrderReceiptLineItemId = (int)o[0]; 
					last.Property.fkPurchaseOrderReceiptId = (int)o[1]; 
					last.Property.fkPurchaseOrderLineItemId = (int)o[2]; 
					last.Property.fQuantityOrdered = (int)o[3]; 
					last.Property.fQuantityReceived = (int)o[4]; 
					last.Property.fQuantityBackOrdered = (int)o[5]; 
					last.Property.fCostEach = (decimal)o[6]; 
					last.Property.fTotalCost = (decimal)o[7]; 
					last.Property.fTaxable = (bool)o[8]; 
					last.Property.fSequence = (int)o[9]; 
				}

				List<tblPurchaseOrderReceiptLineItem> l = new List<tblPurchaseOrderReceiptLineItem>();
				while (first != null)
				{
					first.NeedsCommit = false;
					l.Add(first);
					first = first.Next;
				}
				return l;
			}

			public static tblPurchaseOrderReceiptLineItem SelectOne(int PurchaseOrderReceiptLineItemId)
			{
				// Filters on the id alone, so at most the rows with that id are read; the head is
				// returned, or null if there is none.
				List<object[]> al = Manager.Select(SelectQuery, ColumnTypes, PurchaseOrderReceiptLineItemId, null, null, null, null, null, null, null, null, null);

				tblPurchaseOrderReceiptLineItem first = null;
				tblPurchaseOrderReceiptLineItem last = null;

				foreach (Object[] o in al)
				{
					if (last == null)
					{
						first = new tblPurchaseOrderReceiptLineItem();
						last = first;
					}
					else
					{
						last.Next = new tblPurchaseOrderReceiptLineItem();
						last = last.Next;
					}
					last.IsNewRecord = false;
										last.Property.PurchaseOrderReceiptLineItemId = (int)o[0]; 
					last.Property.fkPurchaseOrderReceiptId = (int)o[1]; 
					last.Property.fkPurchaseOrderLineItemId = (int)o[2]; 
					last.Property.fQuantityOrdered = (int)o[3]; 
					last.Property.fQuantityReceived = (int)o[4]; 
					last.Property.fQuantityBackOrdered = (int)o[5]; 
					last.Property.fCostEach = (decimal)o[6]; 
					last.Property.fTotalCost = (decimal)o[7]; 
					last.Property.fTaxable = (bool)o[8]; 
					last.Property.fSequence = (int)o[9]; 
				}
				if (first != null) first.NeedsCommit = false;

				return first;
			}

			/// <summary>
			/// Delete records matching query parms.
			/// </summary>
			public static int Delete(int? PurchaseOrderReceiptLineItemId = null, int? fkPurchaseOrderReceiptId = null, int? fkPurchaseOrderLineItemId = null, int? fQuantityOrdered = null, int? fQuantityReceived = null, int? fQuantityBackOrdered = null, decimal? fCostEach = null, decimal? fTotalCost = null, bool? fTaxable = null, int? fSequence = null)
			{
				// Returns the int result of Manager.Delete unchanged.
				return Manager.Delete(DeleteQuery, PurchaseOrderReceiptLineItemId, fkPurchaseOrderReceiptId, fkPurchaseOrderLineItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fCostEach, fTotalCost, fTaxable, fSequence);
			}

			/// <summary>
			/// Insert a record.
			/// </summary>
			public static int Insert(int? fkPurchaseOrderReceiptId = null, int? fkPurchaseOrderLineItemId = null, int? fQuantityOrdered = null, int? fQuantityReceived = null, int? fQuantityBackOrdered = null, decimal? fCostEach = null, decimal? fTotalCost = null, bool? fTaxable = null, int? fSequence = null)
			{
				// Commit uses this return value as the id of the new row.
				return Manager.Insert(InsertQuery, fkPurchaseOrderReceiptId, fkPurchaseOrderLineItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fCostEach, fTotalCost, fTaxable, fSequence);
			}

			/// <summary>
			/// Update a record.
			/// </summary>
			public static int Update(int? PurchaseOrderReceiptLineItemId = null, int? fkPurchaseOrderReceiptId = null, int? fkPurchaseOrderLineItemId = null, int? fQuantityOrdered = null, int? fQuantityReceived = null, int? fQuantityBackOrdered = null, decimal? fCostEach = null, decimal? fTotalCost = null, bool? fTaxable = null, int? fSequence = null)
			{
				// Every column is sent, including values that did not change.
				return Manager.Update(UpdateQuery, PurchaseOrderReceiptLineItemId, fkPurchaseOrderReceiptId, fkPurchaseOrderLineItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fCostEach, fTotalCost, fTaxable, fSequence);
			}

			/// <summary>
			/// Commit a record.
			/// </summary>
			public void Commit()
			{
				// A nested Commit on this object during its own Commit returns immediately.
				if (Committing) return;

				// An unchanged row is still written when a cached parent has pending changes, so
				// that parent gets saved through this Commit.
				if (NeedsCommit == false)
				{
					if (Relation.fkPurchaseOrderReceipt != null)
					{
						if (Relation.fkPurchaseOrderReceipt.NeedsCommit)
						{
							NeedsCommit = true;
						}
					}
					if (Relation.fkPurchaseOrderLineItem != null)
					{
						if (Relation.fkPurchaseOrderLineItem.NeedsCommit)
						{
							NeedsCommit = true;
						}
					}
				}
				// An existing row with nothing pending is skipped; a new row always continues to
				// be inserted.
				if (IsNewRecord == false && NeedsCommit == false) return;
				// Cleared before writing; the catch block sets it back if any step throws.
				NeedsCommit = false;
				Committing = true;
				try
				{

				// A cached parent is committed first and its id is copied in; the int cast throws
				// if that id is still null after its Commit.
				if (Relation.fkPurchaseOrderReceipt != null)
				{

					fkPurchaseOrderReceipt.Commit();
					fkPurchaseOrderReceiptId = (int)fkPurchaseOrderReceipt.PurchaseOrderReceiptId;


				}
				else if (fkPurchaseOrderReceiptId == 0 && fkPurchaseOrderReceipt != null)
				{
					// When nothing is cached and the key is 0, testing fkPurchaseOrderReceipt runs
					// the getter, which caches a new empty receipt that is then committed and
					// whose id becomes the key. A nonzero key with no cached parent skips both
					// branches.
					fkPurchaseOrderReceipt.Commit();
					fkPurchaseOrderReceiptId = (int)fkPurchaseOrderReceipt.PurchaseOrderReceiptId;
				}

				// Same steps as for the receipt: commit the cached or newly created line item,
				// then copy its id into the key.
				if (Relation.fkPurchaseOrderLineItem != null)
				{

					fkPurchaseOrderLineItem.Commit();
					fkPurchaseOrderLineItemId = (int)fkPurchaseOrderLineItem.PurchaseOrderLineItemId;


				}
				else if (fkPurchaseOrderLineItemId == 0 && fkPurchaseOrderLineItem != null)
				{
					fkPurchaseOrderLineItem.Commit();
					fkPurchaseOrderLineItemId = (int)fkPurchaseOrderLineItem.PurchaseOrderLineItemId;
				}

				// This choice is made after the parents are committed, so the foreign keys written
				// below already hold their ids.
				if (IsNewRecord == false)
				{
					Update(PurchaseOrderReceiptLineItemId, fkPurchaseOrderReceiptId, fkPurchaseOrderLineItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fCostEach, fTotalCost, fTaxable, fSequence);
				}
				else
				{
					// Writing Property directly, not through the setter, keeps NeedsCommit false
					// and raises no PropertyChanged for the new id.
					Property.PurchaseOrderReceiptLineItemId = Insert(fkPurchaseOrderReceiptId, fkPurchaseOrderLineItemId, fQuantityOrdered, fQuantityReceived, fQuantityBackOrdered, fCostEach, fTotalCost, fTaxable, fSequence);
					IsNewRecord = false;
				}
				}
				catch
				{
					// If any step above throws, the record stays pending so a later Commit can retry.
					NeedsCommit = true;
					// A bare rethrow keeps the original exception and its stack trace.
					throw;
				}
				finally
				{
					// Reset even on failure, so a later Commit is not silently skipped.
					Committing = false;
				}
			}
			#endregion
		}
	}
}

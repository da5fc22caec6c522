/*
 * Reads three query results into model objects. The first two classes hold pairs of an account id
 * and a nullable sequence, and the purchase order class's own query takes the highest fSequence
 * per fkCreatedByAccountId from tblPurchaseOrderStatus. rptMaterialUsage counts material usage
 * report rows, built by joining job line items to jobs, inventory items, employees, products,
 * brands, contacts, job statuses and companies. Each static method passes a query, the expected
 * column types and the filter values, in placeholder order, to Manager.Select and reads back a
 * List<object[]>. Count methods keep the first cell of the last row, and select methods chain new
 * instances through Next before copying them into a list. Each instance keeps its values in a
 * private Properties object whose list fields are built lazily and left out of serialization.
 */
using System;
using System.Linq;
using SQLite;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;
using System.Data;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class LastProductStatusSequence : MVC.Model, ILastProductStatusSequence
        {
            #region Variables
            public BindingListView<LastProductStatusSequence> BindingListItems
            {
                get
                {
                    // Created once on first read over the Items list and then cached, so later
                    // changes to Items are not re-wrapped here.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<LastProductStatusSequence>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// Like the other properties, this only forwards to the Properties object, so the value
            /// lives in the serializable state rather than on the model itself.
            /// </summary>
            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set { Property.fkCreatedByAccountId = value; }
            }

            /// <summary>
            /// Nullable so that a row whose sequence cell is null maps to null here, since the
            /// select methods cast that cell with (int?).
            /// </summary>
            public int? LastSequence
            {
                get { return Property.LastSequence; }
                set { Property.LastSequence = value; }
            }

            /// <summary>
            /// The select methods link the rows they read through this field before copying them to
            /// a list; the links stay set afterwards, so each returned object still points at the
            /// one read after it.
            /// </summary>
            public LastProductStatusSequence Next = null; // REQUIRED FOR SELECT()

            /// <summary>
            /// Holds all per-instance state. The two list fields are NonSerialized, so a serialized
            /// copy carries only the column values; BindingListItems checks for null, so it builds
            /// a fresh view when read after deserialization.
            /// </summary>
            [Serializable]
            class Properties
            {
                [NonSerialized] public List<LastProductStatusSequence> Items;
                [NonSerialized] public BindingListView<LastProductStatusSequence> BindingListItems;
                public int fkCreatedByAccountId;
                public int? LastSequence = null;
            }

            Properties Property = new Properties();
            #endregion

            #region Constructors
            /// <summary>
            /// With both constructors present, new LastProductStatusSequence() binds here, because
            /// C# overload resolution prefers a candidate that needs no default arguments; the
            /// select methods then fill Property directly.
            /// </summary>
            public LastProductStatusSequence()
            {
            }

            /// <summary>
            /// Stores the values as given; an omitted account id becomes 0 and an omitted sequence
            /// stays null.
            /// </summary>
            public LastProductStatusSequence(int fkCreatedByAccountId = 0, int? LastSequence = null)
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.LastSequence = LastSequence;
            }
            #endregion

            /// <summary>
            /// Passes the filters to GetRecordCountQuery in the order fkCreatedByAccountId,
            /// LastSequence, with a single int column type for the one count cell. The loop keeps
            /// the first cell of the last row: one COUNT row yields its count, and no rows leave
            /// the result at 0.
            /// </summary>
            public static int GetRecordCount(int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                int RecordCount = 0;
                List<object[]> recs = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[] { fkCreatedByAccountId, LastSequence });
                foreach (Object[] rec in recs)
                    RecordCount = (int)rec[0];
                return RecordCount;
            }

            /// <summary>
            /// The caller's query receives the same two filter values in the same order, must
            /// return the count as an int in the first cell, and only the last row's value is kept.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                int RecordCount = 0;
                List<object[]> recs = Manager.Select(query, new Type[] { typeof(int) }, new object[] { fkCreatedByAccountId, LastSequence });
                foreach (Object[] rec in recs)
                    RecordCount = (int)rec[0];
                return RecordCount;
            }

            /// <summary>
            /// One entry per selected column, in SELECT order: int for the account id and int? for
            /// the sequence. Every select method in this class shares this array.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int?) };

            /// <summary>
            /// Filter holder for Select; a field left null is passed as null for its placeholder.
            /// </summary>
            public class SelectParams
            {
                public int? fkCreatedByAccountId = null;
                public int? LastSequence = null;
            }

            /// <summary>
            /// sp is dereferenced at once, so it must not be null. For rows (7, 5) and (9, null),
            /// the loop builds root (7, 5) with Next pointing to (9, null), and the walk below
            /// yields a two-item list in row order. No rows leave root null, so the result is an
            /// empty list, not null.
            /// </summary>
            public static List<LastProductStatusSequence> Select(SelectParams sp)
            {
                var fkCreatedByAccountId = sp.fkCreatedByAccountId;
                var LastSequence = sp.LastSequence;
                List<object[]> recs = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence});
                LastProductStatusSequence root = null;
                LastProductStatusSequence node = null;
                foreach (Object[] rec in recs)
                {
                    // node is null only before the first row, which creates the head; each later
                    // row is appended after the current tail, so row order is kept.
                    if (node == null)
                    {
                        root = new LastProductStatusSequence();
                        node = root;
                    }
                    else
                    {
                        node.Next = new LastProductStatusSequence();
                        node = node.Next;
                    }

                    // rec[0] must be a non-null boxed int, while (int?)rec[1] turns a null cell
                    // into a null LastSequence.
                    node.Property.fkCreatedByAccountId = (int)rec[0];
                    node.Property.LastSequence = (int?)rec[1];
                }

                // The walk advances the local root only; the Next links on the objects themselves
                // are left in place.
                var results = new List<LastProductStatusSequence>();
                while (root != null)
                {
                    results.Add(root);
                    root = root.Next;
                }
                return results;
            }

            /// <summary>
            /// Reads and links every matching row, not just one, then returns the head: the first
            /// row's object, with the later rows reachable through Next. For rows (7, 5) and (9, 2)
            /// it returns (7, 5) whose Next is (9, 2). With no rows it returns null.
            /// </summary>
            public static LastProductStatusSequence SelectFirst(int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                List<object[]> recs = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence});
                LastProductStatusSequence root = null;
                LastProductStatusSequence node = null;
                foreach (Object[] rec in recs)
                {
                    if (node == null)
                    {
                        root = new LastProductStatusSequence();
                        node = root;
                    }
                    else
                    {
                        node.Next = new LastProductStatusSequence();
                        node = node.Next;
                    }

                    node.Property.fkCreatedByAccountId = (int)rec[0];
                    node.Property.LastSequence = (int?)rec[1];
                }

                return root != null ? root : null;
            }

            /// <summary>
            /// Runs the caller's query with the two filter values and ColumnTypes, so the query
            /// must return the account id and the sequence as its first two columns; only rec[0]
            /// and rec[1] are read from each row.
            /// </summary>
            public static List<LastProductStatusSequence> SelectWithQuery(string query, int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                List<object[]> recs = Manager.Select(query, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence});
                LastProductStatusSequence root = null;
                LastProductStatusSequence node = null;
                foreach (Object[] rec in recs)
                {
                    if (node == null)
                    {
                        root = new LastProductStatusSequence();
                        node = root;
                    }
                    else
                    {
                        node.Next = new LastProductStatusSequence();
                        node = node.Next;
                    }

                    node.Property.fkCreatedByAccountId = (int)rec[0];
                    node.Property.LastSequence = (int?)rec[1];
                }

                var results = new List<LastProductStatusSequence>();
                while (root != null)
                {
                    results.Add(root);
                    root = root.Next;
                }
                return results;
            }
        }

        /// <summary>
        /// Not declared partial, so all of this class's members are in this declaration, including
        /// its own Items list and both queries.
        /// </summary>
        public class LastPurchaseOrderStatusSequence : MVC.Model, ILastPurchaseOrderStatusSequence
        {
            #region Variables
            /// <summary>
            /// Created empty on first read. The static select methods here return new lists and do
            /// not add to this one.
            /// </summary>
            public List<LastPurchaseOrderStatusSequence> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<LastPurchaseOrderStatusSequence>();
                    return Property.Items;
                }
            }

            public BindingListView<LastPurchaseOrderStatusSequence> BindingListItems
            {
                get
                {
                    // Reads the Items getter, which creates the list if Items has not been read
                    // first.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<LastPurchaseOrderStatusSequence>(Items);
                    return Property.BindingListItems;
                }
            }

            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set { Property.fkCreatedByAccountId = value; }
            }

            public int? LastSequence
            {
                get { return Property.LastSequence; }
                set { Property.LastSequence = value; }
            }

            public LastPurchaseOrderStatusSequence Next = null; // REQUIRED FOR SELECT()

            [Serializable]
            class Properties
            {
                [NonSerialized] public List<LastPurchaseOrderStatusSequence> Items;
                [NonSerialized] public BindingListView<LastPurchaseOrderStatusSequence> BindingListItems;
                public int fkCreatedByAccountId;
                public int? LastSequence = null;
            }

            Properties Property = new Properties();
            #endregion

            #region Constructors
            public LastPurchaseOrderStatusSequence()
            {
            }

            public LastPurchaseOrderStatusSequence(int fkCreatedByAccountId = 0, int? LastSequence = null)
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.LastSequence = LastSequence;
            }
            #endregion

            /// <summary>
            /// The derived table groups tblPurchaseOrderStatus by account and keeps MAX(fSequence).
            /// If account 7 has sequences 1, 3 and 5, it yields (7, 5). The {1} filter is applied
            /// after grouping, so LastSequence = 5 returns accounts whose highest sequence is
            /// exactly 5, not every account that has a 5. A null placeholder makes "is null" true
            /// and drops that condition.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[fkCreatedByAccountId]
,[LastSequence]
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblPurchaseOrderStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";
            /// <summary>
            /// Uses the same derived table and WHERE clause as SelectQuery, so for the same filters
            /// the count equals the number of rows Select returns.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblPurchaseOrderStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";

            /// <summary>
            /// With both filters null, both WHERE conditions pass and the result is the number of
            /// distinct fkCreatedByAccountId values in tblPurchaseOrderStatus.
            /// </summary>
            public static int GetRecordCount(int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                int RecordCount = 0;
                List<object[]> recs = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[] { fkCreatedByAccountId, LastSequence });
                foreach (Object[] rec in recs)
                    RecordCount = (int)rec[0];
                return RecordCount;
            }

            /// <summary>
            /// The caller's query gets the two filters in this order and must put an int count in
            /// the first cell of its rows; the last row's value is returned, or 0 when there are
            /// none.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                int RecordCount = 0;
                List<object[]> recs = Manager.Select(query, new Type[] { typeof(int) }, new object[] { fkCreatedByAccountId, LastSequence });
                foreach (Object[] rec in recs)
                    RecordCount = (int)rec[0];
                return RecordCount;
            }

            /// <summary>
            /// Two entries matching the two SELECT columns of SelectQuery, in the same order.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int?) };

            public class SelectParams
            {
                public int? fkCreatedByAccountId = null;
                public int? LastSequence = null;
            }

            /// <summary>
            /// sp must not be null. The rows are linked head to tail through Next, then copied to a
            /// list in row order; no rows give an empty list.
            /// </summary>
            public static List<LastPurchaseOrderStatusSequence> Select(SelectParams sp)
            {
                var fkCreatedByAccountId = sp.fkCreatedByAccountId;
                var LastSequence = sp.LastSequence;
                List<object[]> recs = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence});
                LastPurchaseOrderStatusSequence root = null;
                LastPurchaseOrderStatusSequence node = null;
                foreach (Object[] rec in recs)
                {
                    if (node == null)
                    {
                        root = new LastPurchaseOrderStatusSequence();
                        node = root;
                    }
                    else
                    {
                        node.Next = new LastPurchaseOrderStatusSequence();
                        node = node.Next;
                    }

                    // Unboxing rec[0] needs a non-null int. rec[1] may be null, which happens when
                    // every fSequence in an account's group is null, because MAX then returns
                    // null.
                    node.Property.fkCreatedByAccountId = (int)rec[0];
                    node.Property.LastSequence = (int?)rec[1];
                }

                var results = new List<LastPurchaseOrderStatusSequence>();
                while (root != null)
                {
                    results.Add(root);
                    root = root.Next;
                }
                return results;
            }

            /// <summary>
            /// Builds the whole chain and returns its first object, with the other rows still
            /// linked through Next; returns null when no account matches.
            /// </summary>
            public static LastPurchaseOrderStatusSequence SelectFirst(int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                List<object[]> recs = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence});
                LastPurchaseOrderStatusSequence root = null;
                LastPurchaseOrderStatusSequence node = null;
                foreach (Object[] rec in recs)
                {
                    if (node == null)
                    {
                        root = new LastPurchaseOrderStatusSequence();
                        node = root;
                    }
                    else
                    {
                        node.Next = new LastPurchaseOrderStatusSequence();
                        node = node.Next;
                    }

                    node.Property.fkCreatedByAccountId = (int)rec[0];
                    node.Property.LastSequence = (int?)rec[1];
                }

                return root != null ? root : null;
            }

            /// <summary>
            /// The caller's query must supply the account id and the sequence as its first two
            /// columns; only those two cells of each row are read.
            /// </summary>
            public static List<LastPurchaseOrderStatusSequence> SelectWithQuery(string query, int? fkCreatedByAccountId = null, int? LastSequence = null)
            {
                List<object[]> recs = Manager.Select(query, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence});
                LastPurchaseOrderStatusSequence root = null;
                LastPurchaseOrderStatusSequence node = null;
                foreach (Object[] rec in recs)
                {
                    if (node == null)
                    {
                        root = new LastPurchaseOrderStatusSequence();
                        node = root;
                    }
                    else
                    {
                        node.Next = new LastPurchaseOrderStatusSequence();
                        node = node.Next;
                    }

                    node.Property.fkCreatedByAccountId = (int)rec[0];
                    node.Property.LastSequence = (int?)rec[1];
                }

                var results = new List<LastPurchaseOrderStatusSequence>();
                while (root != null)
                {
                    results.Add(root);
                    root = root.Next;
                }
                return results;
            }
        }

        public partial class rptMaterialUsage : MVC.Model, IrptMaterialUsage
        {
            #region Variables
            /// <summary>
            /// Created empty on first read and shared with BindingListItems, which wraps this same
            /// list.
            /// </summary>
            public List<rptMaterialUsage> Items
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<rptMaterialUsage>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// The view is built over Items once and cached, so later reads return the same view
            /// object.
            /// </summary>
            public BindingListView<rptMaterialUsage> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<rptMaterialUsage>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// CompanyId, EmployeeId, JobId and InventoryItemId mirror the key columns of the
            /// joined tables, and each can filter the count methods by equality.
            /// </summary>
            public int CompanyId
            {
                get { return Property.CompanyId; }
                set { Property.CompanyId = value; }
            }

            public int EmployeeId
            {
                get { return Property.EmployeeId; }
                set { Property.EmployeeId = value; }
            }

            public int JobId
            {
                get { return Property.JobId; }
                set { Property.JobId = value; }
            }

            public int InventoryItemId
            {
                get { return Property.InventoryItemId; }
                set { Property.InventoryItemId = value; }
            }

            /// <summary>
            /// Comes from tblJobLineItem.fDateTimeStamp, so it belongs to the line item rather than
            /// to the job.
            /// </summary>
            public long fDateTimeStamp
            {
                get { return Property.fDateTimeStamp; }
                set { Property.fDateTimeStamp = value; }
            }

            /// <summary>
            /// The contact name fields come from the contact record linked to the employee on the
            /// line item, not from the job.
            /// </summary>
            public string fJobNumber
            {
                get { return Property.fJobNumber; }
                set { Property.fJobNumber = value; }
            }

            public string fContactLastName
            {
                get { return Property.fContactLastName; }
                set { Property.fContactLastName = value; }
            }

            public string fContactFirstName
            {
                get { return Property.fContactFirstName; }
                set { Property.fContactFirstName = value; }
            }

            public string fBrandDescription
            {
                get { return Property.fBrandDescription; }
                set { Property.fBrandDescription = value; }
            }

            public string fPartNumber
            {
                get { return Property.fPartNumber; }
                set { Property.fPartNumber = value; }
            }

            public string fProductDescription
            {
                get { return Property.fProductDescription; }
                set { Property.fProductDescription = value; }
            }

            /// <summary>
            /// The minimum quantity and unit fields come from the inventory item, while fQuantity,
            /// fCostEach and fPriceEach come from the job line item.
            /// </summary>
            public decimal fMinimumSellQuantity
            {
                get { return Property.fMinimumSellQuantity; }
                set { Property.fMinimumSellQuantity = value; }
            }

            public string fSellUnitOfMeasure
            {
                get { return Property.fSellUnitOfMeasure; }
                set { Property.fSellUnitOfMeasure = value; }
            }

            public decimal fMinimumPurchaseQuantity
            {
                get { return Property.fMinimumPurchaseQuantity; }
                set { Property.fMinimumPurchaseQuantity = value; }
            }

            public string fPurchaseUnitOfMeasure
            {
                get { return Property.fPurchaseUnitOfMeasure; }
                set { Property.fPurchaseUnitOfMeasure = value; }
            }

            public decimal fQuantity
            {
                get { return Property.fQuantity; }
                set { Property.fQuantity = value; }
            }

            public decimal fCostEach
            {
                get { return Property.fCostEach; }
                set { Property.fCostEach = value; }
            }

            public decimal fPriceEach
            {
                get { return Property.fPriceEach; }
                set { Property.fPriceEach = value; }
            }

            public string fJobStatusDescription
            {
                get { return Property.fJobStatusDescription; }
                set { Property.fJobStatusDescription = value; }
            }

            /// <summary>
            /// In the queries, DateFrom and DateTo are both tblJob.fDateCreated under other names,
            /// so on a stored row they equal fDateCreated; as filters, DateFrom is a lower bound
            /// and DateTo an upper bound.
            /// </summary>
            public long? DateFrom
            {
                get { return Property.DateFrom; }
                set { Property.DateFrom = value; }
            }

            public long? DateTo
            {
                get { return Property.DateTo; }
                set { Property.DateTo = value; }
            }

            public string fJobDescription
            {
                get { return Property.fJobDescription; }
                set { Property.fJobDescription = value; }
            }

            /// <summary>
            /// The job's creation date; as a filter it matches by equality, unlike the range given
            /// by DateFrom and DateTo.
            /// </summary>
            public long? fDateCreated
            {
                get { return Property.fDateCreated; }
                set { Property.fDateCreated = value; }
            }

            /// <summary>
            /// Link field for chaining instances read from query rows, following the pattern of the
            /// two sequence classes.
            /// </summary>
            public rptMaterialUsage Next = null; // REQUIRED FOR SELECT()

            /// <summary>
            /// Holds every column value for one report row. Items and BindingListItems are
            /// NonSerialized, so a serialized copy carries only the values, and both getters
            /// rebuild after deserialization because they check for null.
            /// </summary>
            [Serializable]
            class Properties
            {
                [NonSerialized] public List<rptMaterialUsage> Items;
                [NonSerialized] public BindingListView<rptMaterialUsage> BindingListItems;
                public int CompanyId;
                public int EmployeeId;
                public int JobId;
                public int InventoryItemId;
                public long fDateTimeStamp;
                public string fJobNumber;
                public string fContactLastName;
                public string fContactFirstName;
                public string fBrandDescription;
                public string fPartNumber;
                public string fProductDescription;
                public decimal fMinimumSellQuantity;
                public string fSellUnitOfMeasure;
                public decimal fMinimumPurchaseQuantity;
                public string fPurchaseUnitOfMeasure;
                public decimal fQuantity;
                public decimal fCostEach;
                public decimal fPriceEach;
                public string fJobStatusDescription;
                public long? DateFrom = null;
                public long? DateTo = null;
                public string fJobDescription;
                public long? fDateCreated = null;
            }

            Properties Property = new Properties();
            #endregion

            #region Constructors
            public rptMaterialUsage()
            {
            }

            /// <summary>
            /// Every parameter is optional: ids and decimals default to 0, strings to "", and the
            /// three nullable dates to null. Values are stored as given, without checks.
            /// </summary>
            public rptMaterialUsage(int CompanyId = 0, int EmployeeId = 0, int JobId = 0, int InventoryItemId = 0, long fDateTimeStamp = 0, string fJobNumber = "", string fContactLastName = "", string fContactFirstName = "", string fBrandDescription = "", string fPartNumber = "", string fProductDescription = "", decimal fMinimumSellQuantity = 0, string fSellUnitOfMeasure = "", decimal fMinimumPurchaseQuantity = 0, string fPurchaseUnitOfMeasure = "", decimal fQuantity = 0, decimal fCostEach = 0, decimal fPriceEach = 0, string fJobStatusDescription = "", long? DateFrom = null, long? DateTo = null, string fJobDescription = "", long? fDateCreated = null)
            {
                Property.CompanyId = CompanyId;
                Property.EmployeeId = EmployeeId;
                Property.JobId = JobId;
                Property.InventoryItemId = InventoryItemId;
                Property.fDateTimeStamp = fDateTimeStamp;
                Property.fJobNumber = fJobNumber;
                Property.fContactLastName = fContactLastName;
                Property.fContactFirstName = fContactFirstName;
                Property.fBrandDescription = fBrandDescription;
                Property.fPartNumber = fPartNumber;
                Property.fProductDescription = fProductDescription;
                Property.fMinimumSellQuantity = fMinimumSellQuantity;
                Property.fSellUnitOfMeasure = fSellUnitOfMeasure;
                Property.fMinimumPurchaseQuantity = fMinimumPurchaseQuantity;
                Property.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;
                Property.fQuantity = fQuantity;
                Property.fCostEach = fCostEach;
                Property.fPriceEach = fPriceEach;
                Property.fJobStatusDescription = fJobStatusDescription;
                Property.DateFrom = DateFrom;
                Property.DateTo = DateTo;
                Property.fJobDescription = fJobDescription;
                Property.fDateCreated = fDateCreated;
            }
            #endregion

            /// <summary>
            /// Each row is one tblJobLineItem joined to its job, inventory item, employee, product,
            /// brand, employee contact, job status and company. Because every join is INNER, a line
            /// item that lacks any of these links is left out of the report. Most filters match by
            /// equality, but {19} and {20} form a range on the job's creation date: with DateFrom
            /// 1000 and DateTo 2000, only jobs with 1000 &lt;= fDateCreated &lt;= 2000 match, and
            /// giving only one bound leaves the other end open.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CompanyId]
,[EmployeeId]
,[JobId]
,[InventoryItemId]
,[fDateTimeStamp]
,[fJobNumber]
,[fContactLastName]
,[fContactFirstName]
,[fBrandDescription]
,[fPartNumber]
,[fProductDescription]
,[fMinimumSellQuantity]
,[fSellUnitOfMeasure]
,[fMinimumPurchaseQuantity]
,[fPurchaseUnitOfMeasure]
,[fQuantity]
,[fCostEach]
,[fPriceEach]
,[fJobStatusDescription]
,[DateFrom]
,[DateTo]
,[fJobDescription]
,[fDateCreated]
FROM
(SELECT tblCompany.CompanyId, tblEmployee.EmployeeId, tblJob.JobId, tblInventoryItem.InventoryItemId, tblJobLineItem.fDateTimeStamp, tblJob.fJobNumber, tblContactInformation.fContactLastName, tblContactInformation.fContactFirstName, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblProduct.fProductDescription, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblJobLineItem.fQuantity, tblJobLineItem.fCostEach, tblJobLineItem.fPriceEach, tblJobStatus.fJobStatusDescription, tblJob.fDateCreated AS DateFrom, tblJob.fDateCreated AS DateTo, tblJob.fJobDescription, tblJob.fDateCreated FROM tblJobLineItem INNER JOIN tblJob ON tblJobLineItem.fkJobId = tblJob.JobId INNER JOIN tblInventoryItem ON tblJobLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblEmployee ON tblJobLineItem.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId INNER JOIN tblJobStatus ON tblJob.fkJobStatusId = tblJobStatus.JobStatusId INNER JOIN tblCompany ON tblJob.fkCompanyId = tblCompany.CompanyId) A
WHERE
({0} is null OR [CompanyId] = {0})
 AND ({1} is null OR [EmployeeId] = {1})
 AND ({2} is null OR [JobId] = {2})
 AND ({3} is null OR [InventoryItemId] = {3})
 AND ({4} is null OR [fDateTimeStamp] = {4})
 AND ({5} is null OR [fJobNumber] = {5})
 AND ({6} is null OR [fContactLastName] = {6})
 AND ({7} is null OR [fContactFirstName] = {7})
 AND ({8} is null OR [fBrandDescription] = {8})
 AND ({9} is null OR [fPartNumber] = {9})
 AND ({10} is null OR [fProductDescription] = {10})
 AND ({11} is null OR [fMinimumSellQuantity] = {11})
 AND ({12} is null OR [fSellUnitOfMeasure] = {12})
 AND ({13} is null OR [fMinimumPurchaseQuantity] = {13})
 AND ({14} is null OR [fPurchaseUnitOfMeasure] = {14})
 AND ({15} is null OR [fQuantity] = {15})
 AND ({16} is null OR [fCostEach] = {16})
 AND ({17} is null OR [fPriceEach] = {17})
 AND ({18} is null OR [fJobStatusDescription] = {18})
 AND ({19} is null OR [DateFrom] >= {19})
 AND ({20} is null OR [DateTo] <= {20})
 AND ({21} is null OR [fJobDescription] = {21})
 AND ({22} is null OR [fDateCreated] = {22})
";
            /// <summary>
            /// Uses the same joined derived table and the same 23 filter conditions as SelectQuery,
            /// so the count matches the number of rows that query returns for the same filters.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblCompany.CompanyId, tblEmployee.EmployeeId, tblJob.JobId, tblInventoryItem.InventoryItemId, tblJobLineItem.fDateTimeStamp, tblJob.fJobNumber, tblContactInformation.fContactLastName, tblContactInformation.fContactFirstName, tblBrand.fBrandDescription, tblProduct.fPartNumber, tblProduct.fProductDescription, tblInventoryItem.fMinimumSellQuantity, tblInventoryItem.fSellUnitOfMeasure, tblInventoryItem.fMinimumPurchaseQuantity, tblInventoryItem.fPurchaseUnitOfMeasure, tblJobLineItem.fQuantity, tblJobLineItem.fCostEach, tblJobLineItem.fPriceEach, tblJobStatus.fJobStatusDescription, tblJob.fDateCreated AS DateFrom, tblJob.fDateCreated AS DateTo, tblJob.fJobDescription, tblJob.fDateCreated FROM tblJobLineItem INNER JOIN tblJob ON tblJobLineItem.fkJobId = tblJob.JobId INNER JOIN tblInventoryItem ON tblJobLineItem.fkInventoryItemId = tblInventoryItem.InventoryItemId INNER JOIN tblEmployee ON tblJobLineItem.fkEmployeeId = tblEmployee.EmployeeId INNER JOIN tblProduct ON tblInventoryItem.fkProductId = tblProduct.ProductId INNER JOIN tblBrand ON tblProduct.fkBrandId = tblBrand.BrandId INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId INNER JOIN tblJobStatus ON tblJob.fkJobStatusId = tblJobStatus.JobStatusId INNER JOIN tblCompany ON tblJob.fkCompanyId = tblCompany.CompanyId) A
WHERE
({0} is null OR [CompanyId] = {0})
 AND ({1} is null OR [EmployeeId] = {1})
 AND ({2} is null OR [JobId] = {2})
 AND ({3} is null OR [InventoryItemId] = {3})
 AND ({4} is null OR [fDateTimeStamp] = {4})
 AND ({5} is null OR [fJobNumber] = {5})
 AND ({6} is null OR [fContactLastName] = {6})
 AND ({7} is null OR [fContactFirstName] = {7})
 AND ({8} is null OR [fBrandDescription] = {8})
 AND ({9} is null OR [fPartNumber] = {9})
 AND ({10} is null OR [fProductDescription] = {10})
 AND ({11} is null OR [fMinimumSellQuantity] = {11})
 AND ({12} is null OR [fSellUnitOfMeasure] = {12})
 AND ({13} is null OR [fMinimumPurchaseQuantity] = {13})
 AND ({14} is null OR [fPurchaseUnitOfMeasure] = {14})
 AND ({15} is null OR [fQuantity] = {15})
 AND ({16} is null OR [fCostEach] = {16})
 AND ({17} is null OR [fPriceEach] = {17})
 AND ({18} is null OR [fJobStatusDescription] = {18})
 AND ({19} is null OR [DateFrom] >= {19})
 AND ({20} is null OR [DateTo] <= {20})
 AND ({21} is null OR [fJobDescription] = {21})
 AND ({22} is null OR [fDateCreated] = {22})
";

            /// <summary>
            /// All 23 filters default to null, which turns off their conditions. The array passes
            /// them in the order of placeholders {0} through {22}, so a column added to the queries
            /// must go in at the same index in both queries and in this array. Decimal filters such
            /// as fCostEach match only exact equal values.
            /// </summary>
            public static int GetRecordCount(int? CompanyId = null, int? EmployeeId = null, int? JobId = null, int? InventoryItemId = null, long? fDateTimeStamp = null, string fJobNumber = null, string fContactLastName = null, string fContactFirstName = null, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fQuantity = null, decimal? fCostEach = null, decimal? fPriceEach = null, string fJobStatusDescription = null, long? DateFrom = null, long? DateTo = null, string fJobDescription = null, long? fDateCreated = null)
            {
                int RecordCount = 0;
                // A single int column type is given for the one COUNT cell that the query returns.
                List<object[]> recs = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[] { CompanyId, EmployeeId, JobId, InventoryItemId, fDateTimeStamp, fJobNumber, fContactLastName, fContactFirstName, fBrandDescription, fPartNumber, fProductDescription, fMinimumSellQuantity, fSellUnitOfMeasure, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fQuantity, fCostEach, fPriceEach, fJobStatusDescription, DateFrom, DateTo, fJobDescription, fDateCreated });
                foreach (Object[] rec in recs)
                    RecordCount = (int)rec[0];
                return RecordCount;
            }

            /// <summary>
            /// The caller's query receives the same 23 values in the same placeholder order and
            /// must return an int count in the first cell; the last row's value is returned, or 0
            /// when there are no rows.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? CompanyId = null, int? EmployeeId = null, int? JobId = null, int? InventoryItemId = null, long? fDateTimeStamp = null, string fJobNumber = null, string fContactLastName = null, string fContactFirstName = null, string fBrandDescription = null, string fPartNumber = null, string fProductDescription = null, decimal? fMinimumSellQuantity = null, string fSellUnitOfMeasure = null, decimal? fMinimumPurchaseQuantity = null, string fPurchaseUnitOfMeasure = null, decimal? fQuantity = null, decimal? fCostEach = null, decimal? fPriceEach = null, string fJobStatusDescription = null, long? DateFrom = null, long? DateTo = null, string fJobDescription = null, long? fDateCreated = null)
            {
                int RecordCount = 0;
                List<object[]> recs = Manager.Select(query, new Type[] { typeof(int) }, new object[] { CompanyId, EmployeeId, JobId, InventoryItemId, fDateTimeStamp, fJobNumber, fContactLastName, fContactFirstName, fBrandDescription, fPartNumber, fProductDescription, fMinimumSellQuantity, fSellUnitOfMeasure, fMinimumPurchaseQuantity, fPurchaseUnitOfMeasure, fQuantity, fCostEach, fPriceEach, fJobStatusDescription, DateFrom, DateTo, fJobDescription, fDateCreated });
                foreach (Object[] rec in recs)
                    RecordCount = (int)rec[0];
                return RecordCount;
            }
        }
    }
}

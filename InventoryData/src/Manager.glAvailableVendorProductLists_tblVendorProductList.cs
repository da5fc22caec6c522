/*
 * Reads the vendor product lists a company has access to, and filters them on any of six columns.
 * The query joins the company-to-product-list link table with the vendor product list table. Each
 * instance keeps one row's values in the private Property object behind its public properties, and
 * Items and BindingListItems are built on first access. The static methods send query text, column
 * types and a six-value filter array to Manager.Select. GetRecordCount reads one count, Select
 * converts rows into tblVendorProductList items without the search columns, and SelectFirst links
 * objects of this class through Next and returns the head.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Provides a strong-typed unit of work for working with the [dbo].[glAvailableVendorProductLists-tblVendorProductList] table/view.
        /// </summary>
        public partial class glAvailableVendorProductLists_tblVendorProductList : MVC.Model, IglAvailableVendorProductLists_tblVendorProductList
        {
            #region Constructors
            /// <summary>
            /// Represents a model class for the [dbo].[glAvailableVendorProductLists-tblVendorProductList] table/view providing strong-typed access to table/view fields.
            /// </summary>
            public glAvailableVendorProductLists_tblVendorProductList() : base() { }
            /// <summary>
            /// Represents a model class for the [dbo].[glAvailableVendorProductLists-tblVendorProductList] table/view providing strong-typed access to table/view fields.
            /// </summary>
            public glAvailableVendorProductLists_tblVendorProductList(int srchfkCompanyId = 0, int srchfkVendorId = 0, int VendorProductListId = 0, int fkCreatedByAccountId = 0, int fkVendorId = 0, string fVendorProductListDescription = "")
            {
                // Stores the arguments as given, so the defaults become ordinary values on the
                // model; the filter methods below use null, not 0, to mean that a column is not
                // filtered.
                Property.srchfkCompanyId = srchfkCompanyId;
                Property.srchfkVendorId = srchfkVendorId;
                Property.VendorProductListId = VendorProductListId;
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkVendorId = fkVendorId;
                Property.fVendorProductListDescription = fVendorProductListDescription;
            }
            #endregion
            #region Collection Properties
            /// <summary>
            /// Contains a collection of items after performing a Select operation, whether Select[glAvailableVendorProductListstblVendorProductList]() or together with filters. Otherwise, is empty.
            /// </summary>
            public List<glAvailableVendorProductLists_tblVendorProductList> Items { get { if (Property.Items == null) Property.Items = new List<glAvailableVendorProductLists_tblVendorProductList>(); return Property.Items; } }
            /// <summary>
            /// Provides a bindable view over the underlying collection of items.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<glAvailableVendorProductLists_tblVendorProductList> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glAvailableVendorProductLists_tblVendorProductList>(Items); return Property.BindingListItems; } }
            #endregion
            #region Supporting Properties
            /// <summary>
            /// WHERE [srchfkCompanyId] = <paramref name="srchfkCompanyId"/>
            /// </summary>
            public int srchfkCompanyId { get { return Property.srchfkCompanyId; } set { Property.srchfkCompanyId = value; } }
            /// <summary>
            /// WHERE [srchfkVendorId] = <paramref name="srchfkVendorId"/>
            /// </summary>
            public int srchfkVendorId { get { return Property.srchfkVendorId; } set { Property.srchfkVendorId = value; } }
            /// <summary>
            /// WHERE [VendorProductListId] = <paramref name="VendorProductListId"/>
            /// </summary>
            public int VendorProductListId { get { return Property.VendorProductListId; } set { Property.VendorProductListId = value; } }
            /// <summary>
            /// WHERE [fkCreatedByAccountId] = <paramref name="fkCreatedByAccountId"/>
            /// </summary>
            public int fkCreatedByAccountId { get { return Property.fkCreatedByAccountId; } set { Property.fkCreatedByAccountId = value; } }
            /// <summary>
            /// WHERE [fkVendorId] = <paramref name="fkVendorId"/>
            /// </summary>
            public int fkVendorId { get { return Property.fkVendorId; } set { Property.fkVendorId = value; } }
            /// <summary>
            /// WHERE [fVendorProductListDescription] = <paramref name="fVendorProductListDescription"/>
            /// </summary>
            public string fVendorProductListDescription { get { return Property.fVendorProductListDescription; } set { Property.fVendorProductListDescription = value; } }
            /// <summary>
            /// Link to next item in a singly-linked list
            /// </summary>
            public glAvailableVendorProductLists_tblVendorProductList Next = null;
            /// <summary>
            /// Every public property reads and writes this one object, and SelectFirst fills it
            /// directly for each row it loads.
            /// </summary>
            private Properties Property = new Properties();
            #endregion
            #region Data Methods

            /// <summary>
            /// srchfkVendorId and fkVendorId both come from tblVendorProductList.fkVendorId, so
            /// filters {1} and {4} test the same column, and giving them different values matches
            /// nothing. The column order fixes cols indexes 0 to 5 and the ColumnTypes entries. A
            /// null filter value lets its 'is null OR' clause pass. A list linked to two companies
            /// appears once per link when no company filter is given.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[srchfkCompanyId]
,[srchfkVendorId]
,[VendorProductListId]
,[fkCreatedByAccountId]
,[fkVendorId]
,[fVendorProductListDescription]
FROM
(SELECT tblCompanyAvailableVendorProductLists.fkCompanyId AS srchfkCompanyId, tblVendorProductList.fkVendorId AS srchfkVendorId, tblVendorProductList.VendorProductListId, tblVendorProductList.fkCreatedByAccountId, tblVendorProductList.fkVendorId, tblVendorProductList.fVendorProductListDescription FROM tblCompanyAvailableVendorProductLists INNER JOIN tblVendorProductList ON tblCompanyAvailableVendorProductLists.fkVendorProductListId = tblVendorProductList.VendorProductListId) A
WHERE
({0} is null OR [srchfkCompanyId] = {0})
 AND ({1} is null OR [srchfkVendorId] = {1})
 AND ({2} is null OR [VendorProductListId] = {2})
 AND ({3} is null OR [fkCreatedByAccountId] = {3})
 AND ({4} is null OR [fkVendorId] = {4})
 AND ({5} is null OR [fVendorProductListDescription] = {5})
";

            /// <summary>
            /// Shares the derived table and WHERE clauses with SelectQuery, so a count agrees with
            /// what Select returns for the same filters only while both texts stay in step.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblCompanyAvailableVendorProductLists.fkCompanyId AS srchfkCompanyId, tblVendorProductList.fkVendorId AS srchfkVendorId, tblVendorProductList.VendorProductListId, tblVendorProductList.fkCreatedByAccountId, tblVendorProductList.fkVendorId, tblVendorProductList.fVendorProductListDescription FROM tblCompanyAvailableVendorProductLists INNER JOIN tblVendorProductList ON tblCompanyAvailableVendorProductLists.fkVendorProductListId = tblVendorProductList.VendorProductListId) A
WHERE
({0} is null OR [srchfkCompanyId] = {0})
 AND ({1} is null OR [srchfkVendorId] = {1})
 AND ({2} is null OR [VendorProductListId] = {2})
 AND ({3} is null OR [fkCreatedByAccountId] = {3})
 AND ({4} is null OR [fkVendorId] = {4})
 AND ({5} is null OR [fVendorProductListDescription] = {5})
";
            /// <summary>
            /// Gets a count of records in [dbo].[glAvailableVendorProductLists-tblVendorProductList] filtered by the given values.
            /// </summary>
            public static int GetRecordCount(int? srchfkCompanyId = null, int? srchfkVendorId = null, int? VendorProductListId = null, int? fkCreatedByAccountId = null, int? fkVendorId = null, string fVendorProductListDescription = null)
            {
                // Stays 0 if no row comes back.
                int count = 0;
                // The six values go in placeholder order {0} to {5}; for example,
                // GetRecordCount(srchfkCompanyId: 3) leaves the other five null and counts the
                // list links for company 3.
                var q = Manager.Select(GetRecordCountQuery, new[] { typeof(int) }, new object[] { srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription });
                // COUNT(*) returns one row, so the loop assigns once and count holds that row's
                // first column.
                foreach (var cols in q)
                    count = (int)cols[0];
                return count;
            }
            /// <summary>
            /// The supplied query must use placeholders {0} to {5} for the same six values and put
            /// an int count in its first column; the last row's value is returned, or 0 when there
            /// are no rows.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? srchfkCompanyId = null, int? srchfkVendorId = null, int? VendorProductListId = null, int? fkCreatedByAccountId = null, int? fkVendorId = null, string fVendorProductListDescription = null)
            {
                int count = 0;
                var q = Manager.Select(query, new[] { typeof(int) }, new object[] { srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription });
                foreach (var cols in q)
                    count = (int)cols[0];
                return count;
            }

            /// <summary>
            /// Provides the strong-typed parameters to Select[glAvailableVendorProductLists-tblVendorProductList] for filtering records.
            /// </summary>
            public class SelectParams
            {
                /// <summary>
                /// Null leaves a filter off; only the fields given a value narrow the result.
                /// </summary>
                public int? srchfkCompanyId = null;
                public int? srchfkVendorId = null;
                public int? VendorProductListId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkVendorId = null;
                public string fVendorProductListDescription = null;
            }
            /// <summary>
            /// Gets the matching records as items of type tblVendorProductList filtered by the given parameters.<para />
            /// If no records were returned, the list will be empty.
            /// </summary>
            public static List<tblVendorProductList> Select(SelectParams sp)
            {
                // Reading sp's fields first means a null sp throws NullReferenceException before
                // any query runs.
                var srchfkCompanyId = sp.srchfkCompanyId;
                var srchfkVendorId = sp.srchfkVendorId;
                var VendorProductListId = sp.VendorProductListId;
                var fkCreatedByAccountId = sp.fkCreatedByAccountId;
                var fkVendorId = sp.fkVendorId;
                var fVendorProductListDescription = sp.fVendorProductListDescription;
                // Passes all six column types because each row carries every selected column,
                // although the loop below reads only indexes 2 to 5.
                var q = Manager.Select(glAvailableVendorProductLists_tblVendorProductList.SelectQuery, glAvailableVendorProductLists_tblVendorProductList.ColumnTypes, new object[] { srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription });
                // build the collection using an in-memory linked list
                tblVendorProductList head = null, tail = null;
                // Appends one new item per row at tail, keeping row order; two rows give head and
                // then head.Next, with tail on the second.
                foreach (var cols in q)
                {
                    if (tail == null)
                    {
                        head = new tblVendorProductList();
                        tail = head;
                    }
                    else
                    {
                        tail.Next = new tblVendorProductList();
                        tail = tail.Next;
                    }
                    // Indexes 0 and 1 are skipped because these items carry no search columns;
                    // index 4 fills fkVendorId, which by the query's definition holds the same
                    // value as the skipped index 1.
                    tail.VendorProductListId = (int?)cols[2];
                    tail.fkCreatedByAccountId = (int)cols[3];
                    tail.fkVendorId = (int)cols[4];
                    tail.fVendorProductListDescription = (string)cols[5];
                }
                // build a new collection for the strong-typed return value
                var ret = new List<tblVendorProductList>();
                // Moves the chain into ret in order; an empty result leaves head null, and the
                // method returns an empty list.
                for (; head != null; head = head.Next)
                {
                    // NeedsCommit is set to false on each item only after all of its fields were
                    // assigned.
                    head.NeedsCommit = false;
                    ret.Add(head);
                }
                return ret;
            }
            /// <summary>
            /// Gets the first Item of type glAvailableVendorProductLists_tblVendorProductList filtered by the given values, or null if none matched.
            /// </summary>
            public static glAvailableVendorProductLists_tblVendorProductList SelectFirst(int? srchfkCompanyId = null, int? srchfkVendorId = null, int? VendorProductListId = null, int? fkCreatedByAccountId = null, int? fkVendorId = null, string fVendorProductListDescription = null)
            {
                // Same query text and column types as Select; calling with no arguments reads
                // every joined row.
                var q = Manager.Select(SelectQuery, ColumnTypes, new object[] { srchfkCompanyId, srchfkVendorId, VendorProductListId, fkCreatedByAccountId, fkVendorId, fVendorProductListDescription });
                // build the collection using an in-memory linked list
                glAvailableVendorProductLists_tblVendorProductList head = null, tail = null;
                // All matching rows are linked, so the returned head reaches the rest through
                // Next.
                foreach (var cols in q)
                {
                    if (tail == null)
                    {
                        head = new glAvailableVendorProductLists_tblVendorProductList();
                        tail = head;
                    }
                    else
                    {
                        tail.Next = new glAvailableVendorProductLists_tblVendorProductList();
                        tail = tail.Next;
                    }

                    // Unlike Select, this keeps the search columns and writes into the private
                    // Property of the new object, which code inside the class may access.
                    tail.Property.srchfkCompanyId = (int)cols[0];
                    tail.Property.srchfkVendorId = (int)cols[1];
                    tail.Property.VendorProductListId = (int)cols[2];
                    tail.Property.fkCreatedByAccountId = (int)cols[3];
                    tail.Property.fkVendorId = (int)cols[4];
                    tail.Property.fVendorProductListDescription = (string)cols[5];
                }
                // head stays null only when no row was read, which gives null for no match.
                if (head != null)
                    return head;
                return null;
            }
            /// <summary>
            /// Five ints followed by one string, following the SelectQuery column order; keep this
            /// list in step with the casts on indexes 0 to 5 in Select and SelectFirst.
            /// </summary>
            private static Type[] ColumnTypes = new[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(string) };
            #endregion
        }
    }
}

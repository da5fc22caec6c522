/*
 * Reads, for each creating account, the highest fSequence in tblAuditStatus and exposes it as
 * LastSequence, either as a count, as a list or as the head of a chain of rows. Both SQL texts
 * filter the grouped rows on two optional parameters, and a null parameter leaves its column
 * unfiltered. Select and SelectFirst load rows the same way: each result row becomes an instance
 * linked to the one before through Next, and Select then walks that chain into a List in result
 * order.
 */
using MVC;
using Equin.ApplicationFramework;
using System.Linq;
using System.Collections.Generic;
using System;

namespace InventoryData
{
    public partial class Manager
    {
    public partial class LastAuditStatusSequence : Model, ILastAuditStatusSequence
    {
        /// <summary>
        /// Created on first read and kept in Property, so every later read, and BindingListItems,
        /// works on the same list instance.
        /// </summary>
        public List<LastAuditStatusSequence> Items
        {
            get
            {
                if (Property.Items == null)
                    Property.Items = new List<LastAuditStatusSequence>();

                return Property.Items;
            }
        }

        /// <summary>
        /// Wraps Items on first read, so reading this first also creates the list it wraps.
        /// </summary>
        public BindingListView<LastAuditStatusSequence> BindingListItems
        {
            get
            {
                if (Property.BindingListItems == null)
                    Property.BindingListItems =
                        new BindingListView<LastAuditStatusSequence>(Items);

                return Property.BindingListItems;
            }
        }

        private Properties Property = new Properties();

        public int fkCreatedByAccountId
        {
            get
            {
                return Property.fkCreatedByAccountId;
            }
            set
            {
                Property.fkCreatedByAccountId = value;
            }
        }

        public int? LastSequence
        {
            get
            {
                return Property.LastSequence;
            }
            set
            {
                Property.LastSequence = value;
            }
        }

        /// <summary>
        /// Link to the following row, set by Select and SelectFirst while they load results; null
        /// marks the last row.
        /// </summary>
        public LastAuditStatusSequence Next = null;

        public LastAuditStatusSequence()
            : base() { }

        public LastAuditStatusSequence(
            int fkCreatedByAccountId = 0
            , int? LastSequence = null
        )
            : base()
        {

            Property.fkCreatedByAccountId = fkCreatedByAccountId;

            Property.LastSequence = LastSequence;

        }

        /// <summary>
        /// The inner query groups tblAuditStatus by account and keeps MAX(fSequence), so each
        /// account appears once. {0} is the account and {1} the sequence, matching the order of the
        /// parameter arrays below. A null parameter makes its test true for every row, so {0}=4
        /// with {1}=null returns only account 4's row, if it has any audit status.
        /// </summary>
        internal const string SelectQuery = @"
SELECT
[fkCreatedByAccountId]
,[LastSequence]
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblAuditStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";

        /// <summary>
        /// Uses the same grouping and filters as SelectQuery, so the count is a number of accounts,
        /// not of audit status rows.
        /// </summary>
        internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblAuditStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";
        public static int GetRecordCount(int? fkCreatedByAccountId = null, int? LastSequence = null)
        {
            int iRecordCount = 0;
            // Only the single count column is typed; with no rows returned, iRecordCount keeps its
            // starting 0.
            List<object[]> items = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, new object[] { fkCreatedByAccountId, LastSequence });
            foreach (object[] values in items)
                iRecordCount = (int)values[0];

            return iRecordCount;
        }

        /// <summary>
        /// The caller's query gets the same two parameters in the same order and must return an int
        /// first column, since values[0] is cast to int.
        /// </summary>
        public static int GetRecordCountWithQuery(string query, int? fkCreatedByAccountId = null, int? LastSequence = null)
        {
            int iRecordCount = 0;
            List<object[]> items = Manager.Select(query, new Type[] { typeof(int) }, new object[] { fkCreatedByAccountId, LastSequence });
            foreach (object[] values in items)
                iRecordCount = (int)values[0];

            return iRecordCount;
        }

        public static List<LastAuditStatusSequence> Select(SelectParams sp)
        {
            int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
            int? LastSequence = sp.LastSequence;
            List<object[]> items = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence });

            LastAuditStatusSequence rv = null;
            LastAuditStatusSequence crv = null;

            // The first row creates the head rv; each later row is appended behind crv, which
            // keeps result order.
            foreach (object[] values in items)
            {
                if (crv == null)
                {
                    rv = new LastAuditStatusSequence();
                    crv = rv;
                }
                else
                {
                    crv.Next = new LastAuditStatusSequence();
                    crv = crv.Next;
                }

                crv.Property.fkCreatedByAccountId = (int)values[0];

                crv.Property.LastSequence = (int?)values[1];

            }
            // Walks the chain from its head; with no rows rv is still null and an empty list comes
            // back.
            List<LastAuditStatusSequence> newItems = new List<LastAuditStatusSequence>();
            while (rv != null)
            {
                newItems.Add(rv);
                rv = rv.Next;
            }
            return newItems;
        }
        /// <summary>
        /// Runs the same query with filters passed directly. The whole result is still chained, so
        /// the returned head's Next reaches the remaining rows; returns null when nothing matches.
        /// </summary>
        public static LastAuditStatusSequence SelectFirst(int? fkCreatedByAccountId = null, int? LastSequence = null)
        {
            List<object[]> items = Manager.Select(SelectQuery, ColumnTypes, new object[] { fkCreatedByAccountId, LastSequence });

            LastAuditStatusSequence rv = null;
            LastAuditStatusSequence crv = null;

            foreach (object[] values in items)
            {
                if (crv == null)
                {
                    rv = new LastAuditStatusSequence();
                    crv = rv;
                }
                else
                {
                    crv.Next = new LastAuditStatusSequence();
                    crv = crv.Next;
                }

                crv.Property.fkCreatedByAccountId = (int)values[0];

                crv.Property.LastSequence = (int?)values[1];

            }

            if (rv != null)
                return rv;

            return null;
        }

    }
    }
}

/*
 * Reports, for each creating account, the highest fSequence recorded in tblEmployeeStatus, with
 * each result row held in a LastEmployeeStatusSequence. Select, SelectFirst and SelectWithQuery
 * each call Manager.Select with a query, ColumnTypes and the two optional filters. They link the
 * rows into a chain through Next, then either copy that chain into a List or return its head.
 * GetRecordCount and GetRecordCountWithQuery run a one-column query and keep the integer it
 * yields. Instance values live in a Serializable Properties object, whose Items and
 * BindingListItems are skipped by serialization and created lazily when first read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MVC;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Model Class
        /// </summary>
        public class LastEmployeeStatusSequence : Model, ILastEmployeeStatusSequence
        {
            #region Private Parameters

            // Simple list of generic Property class we can serialize
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// NonSerialized, so this is null after deserialization until the Items getter
                /// creates it again.
                /// </summary>
                [NonSerialized]
                public System.Collections.Generic.List<LastEmployeeStatusSequence> Items;
                /// <summary>
                /// Also skipped by serialization. The BindingListItems getter builds it over Items
                /// the first time it is read.
                /// </summary>
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<LastEmployeeStatusSequence> BindingListItems;

                /// <summary>
                /// 
                /// </summary>
                public int fkCreatedByAccountId;
                /// <summary>
                /// 
                /// </summary>
                public System.Nullable<int> LastSequence = null;
            }

            // Must use the generic Property class here so we can serialize
            private Properties Property = new Properties();

            #endregion // Private Parameters


            #region Public Members

            /// <summary>
            /// Convenience access to the XXXX for Bindings
            /// </summary>
            public List<LastEmployeeStatusSequence> Items
            {
                get
                {
                    // Created on first read, so callers never get null. The same list instance is
                    // returned afterwards, so callers fill it in place.
                    if (Property.Items == null) Property.Items = new List<LastEmployeeStatusSequence>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// Provides access to binding list support via an Equin.ApplicationFramework.BindingListView, which is sortable.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<LastEmployeeStatusSequence> BindingListItems
            {
                get
                {
                    // Built once over the list from Items, which creates that list if needed.
                    // Every later read returns this cached view.
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<LastEmployeeStatusSequence>(Items);
                    return Property.BindingListItems;
                }
            }
            /// <summary>
            /// 
            /// </summary>
            public int fkCreatedByAccountId
            {
                // Reads and writes go straight to Property, so the value lives inside the
                // serializable object.
                get { return Property.fkCreatedByAccountId; }
                set { Property.fkCreatedByAccountId = value; }
            }
            /// <summary>
            /// 
            /// </summary>
            public System.Nullable<int> LastSequence
            {
                // Nullable to match the second entry of ColumnTypes. The select methods fill it
                // from value[1].
                get { return Property.LastSequence; }
                set { Property.LastSequence = value; }
            }

            /// <summary>
            /// Next entry in the linked list of results
            /// </summary>
            public LastEmployeeStatusSequence Next = null;

            #endregion // Public Members

            #region Linked Members
            #endregion // Linked Members


            #region Constructors

            /// <summary>
            /// Creates a new, empty LastEmployeeStatusSequence
            /// </summary>
            public LastEmployeeStatusSequence()
            {
            } // public LastEmployeeStatusSequence()

            /// <summary>
            /// Create a new instance of the LastEmployeeStatusSequence
            /// </summary>
            public LastEmployeeStatusSequence(int fkCreatedByAccountId = 0, System.Nullable<int> LastSequence = null)
            {
                // Property already exists here because field initializers run before a constructor
                // body. A call with no arguments binds to the parameterless constructor. Both
                // constructors leave fkCreatedByAccountId at 0 and LastSequence at null.
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.LastSequence = LastSequence;
            } // public LastEmployeeStatusSequence()


            #endregion // Constructors


            #region Static Members

            /// <summary>
            /// Filter holder for Select. Any field left null drops its condition from the WHERE
            /// clause of SelectQuery.
            /// </summary>
            public class SelectParams
            {

                /// <summary>
                /// Nullable here, unlike the int property, so that null can mean no account filter.
                /// </summary>
                public System.Nullable<int> fkCreatedByAccountId = null;
                public System.Nullable<int> LastSequence = null;

            } // public class SelectParams


            /// <summary>
            /// Get the number of records that exist
            /// </summary>
            /// <returns></returns>
            public static int GetRecordCount(System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> LastSequence = null)
            {
                // Stays 0 when the query yields no rows.
                int count = 0;
                System.Collections.Generic.List<object[]> values = Manager.Select(GetRecordCountQuery, new System.Type[] { typeof(int) }, fkCreatedByAccountId, LastSequence);
                // Keeps the value of the last row read. COUNT(*) without GROUP BY gives exactly
                // one row, so this is the count. Throws if that column is not a boxed int.
                foreach (object[] row in values) count = (int)row[0];
                return count;
            }

            #region Model Select

            /// <summary>
            /// Get the number of records that exist
            /// </summary>
            /// <returns></returns>
            public static int GetRecordCountWithQuery(string query, System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> LastSequence = null)
            {
                // Counts the same way as GetRecordCount, but runs the caller's SQL. That SQL must
                // put an int in its first column and receives the same two filter values.
                int count = 0;
                System.Collections.Generic.List<object[]> values = Manager.Select(query, new System.Type[] { typeof(int) }, fkCreatedByAccountId, LastSequence);
                foreach (object[] row in values) count = (int)row[0];
                return count;
            }

            /// <summary>
            /// Returns a linked list of matching LastEmployeeStatusSequence objects. Use the Next member to continue through the list.
            /// </summary>
            /// <returns></returns>
            static System.Type[] ColumnTypes = new System.Type[] { typeof(int), typeof(System.Nullable<int>) };

            /// <summary>
            /// Subquery A reduces tblEmployeeStatus to one row per fkCreatedByAccountId holding
            /// MAX(fSequence). Example: account 7 with sequences 1, 3 and 5 plus account 9 with 2
            /// give (7, 5) and (9, 2). Filtering on account 7 returns (7, 5), filtering on
            /// LastSequence 2 returns (9, 2), and with both filters null both rows come back.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[fkCreatedByAccountId]
,[LastSequence]
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblEmployeeStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";

            /// <summary>
            /// Counts the rows that SelectQuery would return under the same filters. In the example
            /// above with no filters, the result is 2.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblEmployeeStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";

            /// <summary>
            /// sp must not be null, because its fields are read directly.
            /// </summary>
            public static System.Collections.Generic.List<LastEmployeeStatusSequence> Select(SelectParams sp)
            {
                // Copies the filters into locals, which are passed in the order the placeholders
                // use: account as {0}, then sequence as {1}.
                System.Nullable<int> fkCreatedByAccountId = sp.fkCreatedByAccountId;
                System.Nullable<int> LastSequence = sp.LastSequence;

                // Each returned row is an object array read by position: index 0 as int and index
                // 1 as int?, matching ColumnTypes.
                System.Collections.Generic.List<object[]> values = Manager.Select(SelectQuery, ColumnTypes, fkCreatedByAccountId, LastSequence);

                // l keeps the head of the chain and lLast the tail.
                LastEmployeeStatusSequence l = null;
                LastEmployeeStatusSequence lLast = null;

                foreach (object[] value in values)
                {
                    // The first row starts the chain. Each later row is linked at lLast.Next, so
                    // the chain follows the order of the rows.
                    if (lLast == null)
                    {
                        l = new LastEmployeeStatusSequence();
                        lLast = l;
                    }
                    else
                    {
                        lLast.Next = new LastEmployeeStatusSequence();
                        lLast = lLast.Next;
                    }
                    // A null value[0], or one that is not a boxed int, throws here. A null
                    // value[1] yields a null LastSequence.
                    lLast.Property.fkCreatedByAccountId = (int)value[0];
                    lLast.Property.LastSequence = (System.Nullable<int>)value[1];
                }

                // Example with rows A, B and C: the loop above sets A.Next = B and B.Next = C, and
                // this walk gives [A, B, C]. With no rows, l is null and the list is empty.
                var list = new System.Collections.Generic.List<LastEmployeeStatusSequence>();
                while (l != null)
                {
                    list.Add(l);
                    l = l.Next;
                }

                // Each element still points to its successor through Next, and the last element's
                // Next is null, so callers can walk either the list or the chain.
                return list;
            }

            /// <summary>
            /// Return the first matching object if it exists (returns only the first)
            /// </summary>
            /// <returns></returns>
            public static LastEmployeeStatusSequence SelectFirst(System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> LastSequence = null)
            {
                // Runs the full SelectQuery, so every matching row is read and turned into an
                // object, even though only the head is returned.
                System.Collections.Generic.List<object[]> values = Manager.Select(SelectQuery, ColumnTypes, fkCreatedByAccountId, LastSequence);

                LastEmployeeStatusSequence l = null;
                LastEmployeeStatusSequence lLast = null;

                foreach (object[] value in values)
                {
                    if (lLast == null)
                    {
                        l = new LastEmployeeStatusSequence();
                        lLast = l;
                    }
                    else
                    {
                        lLast.Next = new LastEmployeeStatusSequence();
                        lLast = lLast.Next;
                    }
                    lLast.Property.fkCreatedByAccountId = (int)value[0];
                    lLast.Property.LastSequence = (System.Nullable<int>)value[1];
                }

                // Returns null when no row matched. Otherwise it returns the head, whose Next
                // still leads to the other matches.
                if (l != null) return l;
                return null;
            }

            /// <summary>
            /// Executes a SQL query and creates a linked list of LastEmployeeStatusSequence objects
            /// </summary>
            /// <returns></returns>
            public static System.Collections.Generic.List<LastEmployeeStatusSequence> SelectWithQuery(string query, System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> LastSequence = null)
            {
                // The caller's query must return the account id as an int in column 0 and the
                // sequence in column 1, because the same ColumnTypes and casts apply.
                System.Collections.Generic.List<object[]> values = Manager.Select(query, ColumnTypes, fkCreatedByAccountId, LastSequence);

                LastEmployeeStatusSequence l = null;
                LastEmployeeStatusSequence lLast = null;

                foreach (object[] value in values)
                {
                    if (lLast == null)
                    {
                        l = new LastEmployeeStatusSequence();
                        lLast = l;
                    }
                    else
                    {
                        lLast.Next = new LastEmployeeStatusSequence();
                        lLast = lLast.Next;
                    }
                    lLast.Property.fkCreatedByAccountId = (int)value[0];
                    lLast.Property.LastSequence = (System.Nullable<int>)value[1];
                }

                // Copies the chain in the same way Select does. An empty result gives an empty
                // list, not null.
                var list = new System.Collections.Generic.List<LastEmployeeStatusSequence>();
                while (l != null)
                {
                    list.Add(l);
                    l = l.Next;
                }

                return list;
            }

            #endregion // Model Select


            #endregion // Static Members
        } // public class LastEmployeeStatusSequence : Model
    } // public partial class Manager
} // namespace InventoryData

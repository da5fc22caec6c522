/*
 * Turns the rows of a caller-supplied query into LastAuditStatusSequence objects. SelectWithQuery
 * passes the query, ColumnTypes and two optional filters to Manager.Select, links each row into a
 * chain through Next, then copies that chain into a List in row order.
 */
using System;
using MVC;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Model Class
        /// </summary>
        public partial class LastAuditStatusSequence : Model, ILastAuditStatusSequence
        {
            #region Private Parameters

            // Simple list of generic Property class we can serialize
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// Skipped by serialization, like BindingListItems below, so a serialized copy
                /// carries only the two column values.
                /// </summary>
                [NonSerialized]
                public System.Collections.Generic.List<LastAuditStatusSequence> Items;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<LastAuditStatusSequence> BindingListItems;

                /// <summary>
                /// 
                /// </summary>
                public int fkCreatedByAccountId;
                /// <summary>
                /// 
                /// </summary>
                public System.Nullable<int> LastSequence = null;
            }

            #endregion // Private Parameters

            #region Linked Members
            #endregion // Linked Members






            #region Static Members

            /// <summary>
            /// Filter holder with nullable fields, so a null field can stand for no filter on that
            /// column.
            /// </summary>
            public class SelectParams
            {

                public System.Nullable<int> fkCreatedByAccountId = null;
                public System.Nullable<int> LastSequence = null;

            } // public class SelectParams


            #region Model Select

            /// <summary>
            /// Executes a SQL query and creates a linked list of LastAuditStatusSequence objects
            /// </summary>
            /// <returns></returns>
            static System.Type[] ColumnTypes = new System.Type[] { typeof(int), typeof(System.Nullable<int>) };
            /// <summary>
            /// The caller's query gets the filters in the order account, then sequence. It must
            /// return an int first column and a nullable int second column to fit ColumnTypes and
            /// the casts below.
            /// </summary>
            public static System.Collections.Generic.List<LastAuditStatusSequence> SelectWithQuery(string query, System.Nullable<int> fkCreatedByAccountId = null, System.Nullable<int> LastSequence = null)
            {
                System.Collections.Generic.List<object[]> values = Manager.Select(query, ColumnTypes, fkCreatedByAccountId, LastSequence);

                // f keeps the head of the chain and fLast its tail, where the next row is
                // attached.
                LastAuditStatusSequence f = null;
                LastAuditStatusSequence fLast = null;

                foreach (object[] value in values)
                {
                    // The first row starts the chain. Every later row is hung on fLast.Next, so
                    // the chain keeps the order of the rows.
                    if (fLast == null)
                    {
                        f = new LastAuditStatusSequence();
                        fLast = f;
                    }
                    else
                    {
                        fLast.Next = new LastAuditStatusSequence();
                        fLast = fLast.Next;
                    }
                    // Throws if value[0] is null or is not a boxed int. A null value[1] becomes a
                    // null LastSequence.
                    fLast.Property.fkCreatedByAccountId = (int)value[0];
                    fLast.Property.LastSequence = (System.Nullable<int>)value[1];
                }

                // Walks the chain from the head into a List. With no rows, f stays null and an
                // empty list is returned rather than null.
                var list = new System.Collections.Generic.List<LastAuditStatusSequence>();
                while (f != null)
                {
                    list.Add(f);
                    f = f.Next;
                }

                return list;
            }

            #endregion // Model Select


            #endregion // Static Members
        } // public partial class LastAuditStatusSequence : Model
    } // public partial class Manager
} // namespace InventoryData

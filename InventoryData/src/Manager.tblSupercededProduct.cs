/*
 * Maps rows of tblSupercededProduct to objects and back; each row links an old product id to a new
 * one and records the creating account. Static methods fill SQL templates whose numbered
 * placeholders follow the order of the values passed to Manager. Instances hold column values in
 * Property, cache the account in Relation, and mark themselves dirty through their setters. Select
 * builds a chain of objects linked through Next and returns it as a list. Commit saves the account
 * before inserting or updating the row.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblSupercededProduct : MVC.Model, ItblSupercededProduct
        {
            /// <summary>
            /// A null value leaves that column unfiltered, so Delete(fkOldProductId: 7) removes
            /// only rows whose old product is 7; no dependent rows are touched.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblSupercededProduct] WHERE
({0} is null OR [SupercededProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkOldProductId] = {2})
 AND ({3} is null OR [fkNewProductId] = {3})
";

            /// <summary>
            /// The key column is left out; Commit stores the int returned by Manager.Insert as
            /// SupercededProductId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblSupercededProduct]
([fkCreatedByAccountId]
,[fkOldProductId]
,[fkNewProductId])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// {0} is the key used in WHERE, and {1} to {3} overwrite every data column in the
            /// argument order of Update.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblSupercededProduct] SET
[fkCreatedByAccountId] = {1}
,[fkOldProductId] = {2}
,[fkNewProductId] = {3}
WHERE
([SupercededProductId] = {0})
";

            internal const string SelectQuery = @"
SELECT
[SupercededProductId]
,[fkCreatedByAccountId]
,[fkOldProductId]
,[fkNewProductId]
FROM
[tblSupercededProduct]
WHERE
({0} is null OR [SupercededProductId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkOldProductId] = {2})
 AND ({3} is null OR [fkNewProductId] = {3})
";

            /// <summary>
            /// A null id marks the object as new so Commit inserts it; any value makes Commit
            /// update the row with that key.
            /// </summary>
            public int? SupercededProductId
            {
                get { return Property.SupercededProductId; }
                set
                {
                    if (Property.SupercededProductId != value) NeedsCommit = true;
                    Property.SupercededProductId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("SupercededProductId");
                }
            }

            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            /// <summary>
            /// NeedsCommit is raised only when the value changes, while the change event fires on
            /// every assignment.
            /// </summary>
            public int fkOldProductId
            {
                get { return Property.fkOldProductId; }
                set
                {
                    if (Property.fkOldProductId != value) NeedsCommit = true;
                    Property.fkOldProductId = value;
                    OnPropertyChanged("fkOldProductId");
                }
            }

            public int fkNewProductId
            {
                get { return Property.fkNewProductId; }
                set
                {
                    if (Property.fkNewProductId != value) NeedsCommit = true;
                    Property.fkNewProductId = value;
                    OnPropertyChanged("fkNewProductId");
                }
            }

            /// <summary>
            /// Returns the cached account, otherwise loads it by id or, for an id of 0, caches a
            /// new empty tblAccount. The setter keeps fkCreatedByAccountId in step with the
            /// account's AccountId, using 0 while the account has no key.
            /// </summary>
            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            private bool IsNewRecord = true;

            public bool NeedsCommit = true;

            /// <summary>
            /// Set only while Select reads results into a chain; null marks the last row.
            /// </summary>
            public tblSupercededProduct Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Raised for the duration of Commit so that a re-entrant call returns without writing.
            /// </summary>
            private bool Committing = false;

            public tblSupercededProduct() { }

            /// <summary>
            /// Fills Property directly, so no change events fire and the object stays new until it
            /// is committed.
            /// </summary>
            public tblSupercededProduct(int fkCreatedByAccountId = default(int), int fkOldProductId = default(int), int fkNewProductId = default(int))
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkOldProductId = fkOldProductId;
                Property.fkNewProductId = fkNewProductId;
            }

            /// <summary>
            /// Each row becomes an object whose fields are written directly, bypassing the setters,
            /// and joins the Next chain. The chain is then copied into the list, clearing each
            /// item's NeedsCommit. No rows gives an empty list, and the int casts require the three
            /// foreign key columns to be non-null.
            /// </summary>
            public static List<tblSupercededProduct> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.SupercededProductId, sp.fkCreatedByAccountId, sp.fkOldProductId, sp.fkNewProductId });
                tblSupercededProduct Items = null;
                tblSupercededProduct Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblSupercededProduct(); Item = Items; }
                    else { Item.Next = new tblSupercededProduct(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.SupercededProductId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkOldProductId = (int)values[2];
                    Item.Property.fkNewProductId = (int)values[3];
                }
                List<tblSupercededProduct> items = new List<tblSupercededProduct>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static int Delete(int? SupercededProductId = null, int? fkCreatedByAccountId = null, int? fkOldProductId = null, int? fkNewProductId = null)
            {
                return Manager.Delete(DeleteQuery, SupercededProductId, fkCreatedByAccountId, fkOldProductId, fkNewProductId);
            }

            public static int Insert(int? fkCreatedByAccountId = null, int? fkOldProductId = null, int? fkNewProductId = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkOldProductId, fkNewProductId);
            }

            public static int Update(int? SupercededProductId = null, int? fkCreatedByAccountId = null, int? fkOldProductId = null, int? fkNewProductId = null)
            {
                return Manager.Update(UpdateQuery, SupercededProductId, fkCreatedByAccountId, fkOldProductId, fkNewProductId);
            }

            /// <summary>
            /// Types of the SelectQuery columns in order; only the key is nullable.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
            };

            [Serializable]
            private class Properties
            {
                public int? SupercededProductId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkOldProductId = default(int);
                public int fkNewProductId = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            public class SelectParams
            {
                public int? SupercededProductId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkOldProductId = null;
                public int? fkNewProductId = null;
            }

            /// <summary>
            /// Returns at once for an existing, unchanged object unless its cached account has
            /// pending changes. Otherwise it clears NeedsCommit and writes the row; on any
            /// exception it sets NeedsCommit back and rethrows.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                // The account is committed before this row so that its key can fill
                // fkCreatedByAccountId. When no account is cached and the id is 0, reading
                // fkCreatedByAccount creates a new account, which is committed here.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (!IsNewRecord)
                    Update(SupercededProductId, fkCreatedByAccountId, fkOldProductId, fkNewProductId);
                else
                {
                    // After the insert, IsNewRecord is cleared so later commits update this row.
                    Property.SupercededProductId = Insert(fkCreatedByAccountId, fkOldProductId, fkNewProductId);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }
        }
    }
}

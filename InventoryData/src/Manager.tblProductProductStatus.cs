/*
 * Maps rows of tblProductProductStatus to change-tracking objects; each row ties a product to a
 * status id and records the creating account. Select returns all matches as a list of clean
 * objects, while Delete, Insert and Update run the SQL templates through Manager. Commit writes
 * the object back after committing the cached account and then the product, copying their keys in.
 * The status id has no navigation property and is written as stored.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProductProductStatus : MVC.Model, ItblProductProductStatus
        {
            /// <summary>
            /// Null arguments drop their filters, so Delete() with no arguments removes every row.
            /// No dependent rows are handled first.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblProductProductStatus] WHERE
({0} is null OR [ProductProductStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fkProductStatusId] = {3})
";

            /// <summary>
            /// The key is omitted so the database assigns it; Commit stores the int that Insert
            /// returns as the new key.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblProductProductStatus]
([fkCreatedByAccountId]
,[fkProductId]
,[fkProductStatusId])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// {0} is the key and is used only in WHERE; {1} to {3} overwrite all three foreign
            /// keys.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblProductProductStatus] SET
[fkCreatedByAccountId] = {1}
,[fkProductId] = {2}
,[fkProductStatusId] = {3}
WHERE
([ProductProductStatusId] = {0})
";

            /// <summary>
            /// The column order must match ColumnTypes and the values[0..3] reads in Select.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductProductStatusId]
,[fkCreatedByAccountId]
,[fkProductId]
,[fkProductStatusId]
FROM
[tblProductProductStatus]
WHERE
({0} is null OR [ProductProductStatusId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkProductId] = {2})
 AND ({3} is null OR [fkProductStatusId] = {3})
";

            public int? ProductProductStatusId
            {
                get { return Property.ProductProductStatusId; }
                set
                {
                    if (Property.ProductProductStatusId != value) NeedsCommit = true;
                    Property.ProductProductStatusId = value;
                    // The key decides between insert and update: a value makes the next Commit
                    // update that row, and null makes it insert.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductProductStatusId");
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

            public int fkProductId
            {
                get { return Property.fkProductId; }
                set
                {
                    if (Property.fkProductId != value) NeedsCommit = true;
                    Property.fkProductId = value;
                    OnPropertyChanged("fkProductId");
                }
            }

            public int fkProductStatusId
            {
                get { return Property.fkProductStatusId; }
                set
                {
                    if (Property.fkProductStatusId != value) NeedsCommit = true;
                    Property.fkProductStatusId = value;
                    OnPropertyChanged("fkProductStatusId");
                }
            }

            /// <summary>
            /// Looks the account up lazily. It returns the cached account if there is one;
            /// otherwise it uses tblAccount.SelectOne for a nonzero id, or a new blank tblAccount
            /// for 0. The result is cached either way.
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
                    // The value must not be null. An account without a key sets the id to 0 until
                    // Commit commits that account and copies its key.
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            /// <summary>
            /// Follows the same lazy rule as fkCreatedByAccount, using tblProduct.SelectOne.
            /// </summary>
            public tblProduct fkProduct
            {
                get
                {
                    if (Relation.fkProduct != null) return Relation.fkProduct;
                    if (fkProductId != default(int)) Relation.fkProduct = tblProduct.SelectOne(fkProductId); else Relation.fkProduct = new tblProduct();
                    return Relation.fkProduct;
                }
                set
                {
                    if (Relation.fkProduct != value) NeedsCommit = true;
                    Relation.fkProduct = value;
                    // The value must not be null; a product without a key leaves fkProductId at 0
                    // until Commit saves it.
                    if (value.ProductId.HasValue)
                    {
                        if (fkProductId != value.ProductId.Value) NeedsCommit = true;
                        fkProductId = value.ProductId.Value;
                    }
                    else fkProductId = 0;
                }
            }

            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so new objects get written; Select clears it on every loaded row.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links the rows while Select builds its result, before they are copied into the list.
            /// </summary>
            public tblProductProductStatus Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Blocks re-entry into Commit while related objects are being committed.
            /// </summary>
            private bool Committing = false;

            public tblProductProductStatus() { }

            /// <summary>
            /// Runs SelectQuery with the filters in sp and chains the rows through Next. It then
            /// copies them into a list and marks each one clean, and no matches gives an empty
            /// list. For example, setting only sp.fkProductId = 4 returns every status row of
            /// product 4.
            /// </summary>
            public static List<tblProductProductStatus> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.ProductProductStatusId, sp.fkCreatedByAccountId, sp.fkProductId, sp.fkProductStatusId });
                tblProductProductStatus Items = null;
                tblProductProductStatus Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProductProductStatus(); Item = Items; }
                    else { Item.Next = new tblProductProductStatus(); Item = Item.Next; }
                    // Values go into Property directly, bypassing the setters, so loading fires no
                    // events. The int casts rely on ColumnTypes.
                    Item.IsNewRecord = false;
                    Item.Property.ProductProductStatusId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkProductId = (int)values[2];
                    Item.Property.fkProductStatusId = (int)values[3];
                }
                List<tblProductProductStatus> items = new List<tblProductProductStatus>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Deletes the rows that match all non-null filters.
            /// </summary>
            public static int Delete(int? ProductProductStatusId = null, int? fkCreatedByAccountId = null, int? fkProductId = null, int? fkProductStatusId = null)
            {
                return Manager.Delete(DeleteQuery, ProductProductStatusId, fkCreatedByAccountId, fkProductId, fkProductStatusId);
            }

            public static int Insert(int? fkCreatedByAccountId = null, int? fkProductId = null, int? fkProductStatusId = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkProductId, fkProductStatusId);
            }

            public static int Update(int? ProductProductStatusId = null, int? fkCreatedByAccountId = null, int? fkProductId = null, int? fkProductStatusId = null)
            {
                return Manager.Update(UpdateQuery, ProductProductStatusId, fkCreatedByAccountId, fkProductId, fkProductStatusId);
            }

            /// <summary>
            /// Lists the key as int? and the three non-nullable foreign keys, in SelectQuery order.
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
                public int? ProductProductStatusId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkProductId = default(int);
                public int fkProductStatusId = default(int);
            }

            /// <summary>
            /// Holds related objects that were lazily loaded or assigned; a non-null entry is
            /// committed with this row.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblProduct fkProduct = null;
            }

            /// <summary>
            /// A field left null leaves its column unfiltered.
            /// </summary>
            public class SelectParams
            {
                public int? ProductProductStatusId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkProductId = null;
                public int? fkProductStatusId = null;
            }

            /// <summary>
            /// Does nothing when re-entered, or when the row exists and is clean. Otherwise it
            /// commits the account, then the product, copying each key, and finally runs Update or
            /// Insert for this row.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A dirty cached account or product makes this row commit too. The second check
                // has effect only if the first did not already set the flag.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkProduct != null && Relation.fkProduct.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before writing; the catch restores it on failure.
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Reached when no account is cached and the id is 0. Reading
                    // fkCreatedByAccount then creates a blank account, which is committed here so
                    // its key can be used; the cast throws if the account still has no key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                if (Relation.fkProduct != null)
                {
                    fkProduct.Commit();
                    fkProductId = (int)fkProduct.ProductId;
                }
                else if (fkProductId == 0 && fkProduct != null)
                {
                    // Applies the same fallback on the product side: a blank product is created,
                    // committed and its key copied in.
                    fkProduct.Commit();
                    fkProductId = (int)fkProduct.ProductId;
                }
                if (!IsNewRecord)
                    Update(ProductProductStatusId, fkCreatedByAccountId, fkProductId, fkProductStatusId);
                else
                {
                    // The new key is stored without going through the setter, and IsNewRecord is
                    // cleared so later commits update this row.
                    Property.ProductProductStatusId = Insert(fkCreatedByAccountId, fkProductId, fkProductStatusId);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Restores the flag before rethrowing so the unsaved state stays visible.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Always released so that later Commit calls run.
                    Committing = false;
                }
            }
        }
    }
}

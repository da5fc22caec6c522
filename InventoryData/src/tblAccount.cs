/*
 * Loads, deletes, inserts, updates and saves rows of the account table, keeping each account's
 * parent references and its dependent rows in step. SelectOne turns the result rows into a chain
 * of records linked through Next. Delete removes, before the account itself, the rows in every
 * dependent table that point at the account through fkCreatedByAccountId. Commit writes a record
 * in dependency order: first its referenced account and company, then the record itself, then
 * every related child list, with each child's foreign key set to this record's AccountId. The
 * Properties and Relations holders keep the field values and the related objects that Commit reads
 * and writes.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblAccount
        {
            /// <summary>
            /// Looks up one account by key and returns the head of a chain of records, or null when
            /// no row matches.
            /// </summary>
            public static tblAccount SelectOne(int AccountId)
            {
                // The argument array holds one slot for each of the seven columns in ColumnTypes
                // order, and only the AccountId slot is set.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { AccountId, null, null, null, null, null, null });
                // Items stays the head of the chain and Item walks to its tail, so with several
                // rows the result is Items, then Items.Next, and so on.
                tblAccount Items = null;
                tblAccount Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblAccount(); Item = Items; }
                    else { Item.Next = new tblAccount(); Item = Item.Next; }
                    // Rows read from the database count as existing records, so a later Commit
                    // runs Update rather than Insert.
                    Item.IsNewRecord = false;
                    // The indexes follow ColumnTypes, so a column added to the query must be added
                    // to both in the same position.
                    Item.Property.AccountId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int?)values[1];
                    Item.Property.fkPrimaryCompanyId = (int?)values[2];
                    Item.Property.fAccountDescription = (string)values[3];
                    Item.Property.fAccountNumber = (string)values[4];
                    Item.Property.fLoginPassword = (string)values[5];
                    Item.Property.fActive = (bool)values[6];
                }
                // The property setters used above may have marked the head dirty, so the flag is
                // cleared after loading. Only the head is reset here.
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Each argument that is given narrows which account rows are removed, and the return
            /// value is what Manager.Delete returns for the final statement.
            /// </summary>
            public static int Delete(int? AccountId = null, int? fkCreatedByAccountId = null, int? fkPrimaryCompanyId = null, string fAccountDescription = null, string fAccountNumber = null, string fLoginPassword = null, bool? fActive = null)
            {
                // With a key, dependent rows go first so that no row still points at the account
                // when its own row is deleted.
                if (AccountId != null)
                {
                    // This recursive call takes the branch below with AccountId null, so accounts
                    // created by this one are each deleted in turn through their own cascade. For
                    // example, Delete(AccountId: 5) finds accounts 7 and 9 created by 5, runs
                    // Delete(7) and Delete(9), and only then removes account 5.
                    tblAccount.Delete(fkCreatedByAccountId: AccountId);
                    // Each remaining call clears the rows in one table whose fkCreatedByAccountId
                    // names this account.
                    tblAlternateProduct.Delete(fkCreatedByAccountId: AccountId);
                    tblAuditStatus.Delete(fkCreatedByAccountId: AccountId);
                    tblBrand.Delete(fkCreatedByAccountId: AccountId);
                    tblCompany.Delete(fkCreatedByAccountId: AccountId);
                    tblCompanyAvailableVendorContacts.Delete(fkCreatedByAccountId: AccountId);
                    tblCompanyAvailableVendorProductLists.Delete(fkCreatedByAccountId: AccountId);
                    tblCompanyAvailableVendors.Delete(fkCreatedByAccountId: AccountId);
                    tblCompanySelectedVendors.Delete(fkCreatedByAccountId: AccountId);
                    tblContactInformation.Delete(fkCreatedByAccountId: AccountId);
                    tblEmployeeStatus.Delete(fkCreatedByAccountId: AccountId);
                    tblEmployeeType.Delete(fkCreatedByAccountId: AccountId);
                    tblInventoryItemStatus.Delete(fkCreatedByAccountId: AccountId);
                    tblJobStatus.Delete(fkCreatedByAccountId: AccountId);
                    tblProduct.Delete(fkCreatedByAccountId: AccountId);
                    tblProductCategory.Delete(fkCreatedByAccountId: AccountId);
                    tblProductProductStatus.Delete(fkCreatedByAccountId: AccountId);
                    tblProductStatus.Delete(fkCreatedByAccountId: AccountId);
                    tblPurchaseOrderStatus.Delete(fkCreatedByAccountId: AccountId);
                    tblSupercededProduct.Delete(fkCreatedByAccountId: AccountId);
                    tblUOM.Delete(fkCreatedByAccountId: AccountId);
                    tblVendor.Delete(fkCreatedByAccountId: AccountId);
                    tblVendorContact.Delete(fkCreatedByAccountId: AccountId);
                    tblVendorProductList.Delete(fkCreatedByAccountId: AccountId);
                }
                else
                {
                    // Without a key, the ids of all matching accounts are fetched first so that
                    // each one gets the full cascade above before the bulk delete below.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, AccountId, fkCreatedByAccountId, fkPrimaryCompanyId, fAccountDescription, fAccountNumber, fLoginPassword, fActive);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                // Runs in both branches and removes the account rows that match the given
                // arguments.
                return Manager.Delete(DeleteQuery, AccountId, fkCreatedByAccountId, fkPrimaryCompanyId, fAccountDescription, fAccountNumber, fLoginPassword, fActive);
            }

            /// <summary>
            /// Takes no AccountId, and the int returned by Manager.Insert is stored by Commit as
            /// the new record's AccountId.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, int? fkPrimaryCompanyId = null, string fAccountDescription = null, string fAccountNumber = null, string fLoginPassword = null, bool? fActive = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkPrimaryCompanyId, fAccountDescription, fAccountNumber, fLoginPassword, fActive);
            }

            /// <summary>
            /// Passes AccountId first, followed by the other fields in column order, just as Insert
            /// does without the key.
            /// </summary>
            public static int Update(int? AccountId = null, int? fkCreatedByAccountId = null, int? fkPrimaryCompanyId = null, string fAccountDescription = null, string fAccountNumber = null, string fLoginPassword = null, bool? fActive = null)
            {
                return Manager.Update(UpdateQuery, AccountId, fkCreatedByAccountId, fkPrimaryCompanyId, fAccountDescription, fAccountNumber, fLoginPassword, fActive);
            }

            /// <summary>
            /// The CLR types of the seven columns, in the order SelectOne reads them by index.
            /// fActive is the only column typed as non-nullable.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(int?),
                typeof(int?),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(Boolean),
            };

            /// <summary>
            /// Backing store for one record's field values.
            /// </summary>
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// The cached lists are left out of serialization, so a serialized record carries
                /// only its own field values.
                /// </summary>
                [NonSerialized]
                public List<tblAccount> Items = null;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<tblAccount> BindingListItems = null;
                /// <summary>
                /// AccountId stays null until the row is loaded or Commit stores the value returned
                /// by Insert.
                /// </summary>
                public int? AccountId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkPrimaryCompanyId = null;
                /// <summary>
                /// Text fields start empty rather than null, the same value Commit substitutes for
                /// null before writing.
                /// </summary>
                public string fAccountDescription = String.Empty;
                public string fAccountNumber = String.Empty;
                public string fLoginPassword = String.Empty;
                public bool fActive = default(bool);
            }

            /// <summary>
            /// Related objects attached to a record; null means that relation was never set. Commit
            /// reads these to decide what to save besides the record itself.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public List<tblAccount> tblAccounts = null;
                public List<tblAlternateProduct> tblAlternateProducts = null;
                public List<tblAuditStatus> tblAuditStatuss = null;
                public List<tblBrand> tblBrands = null;
                public List<tblCompanyAvailableVendorContacts> tblCompanyAvailableVendorContactss = null;
                public List<tblCompanyAvailableVendorProductLists> tblCompanyAvailableVendorProductListss = null;
                public List<tblCompanyAvailableVendors> tblCompanyAvailableVendorss = null;
                public List<tblCompanySelectedVendors> tblCompanySelectedVendorss = null;
                public List<tblCompany> tblCompanys = null;
                public List<tblContactInformation> tblContactInformations = null;
                public List<tblEmployeeStatus> tblEmployeeStatuss = null;
                public List<tblEmployeeType> tblEmployeeTypes = null;
                public List<tblInventoryItemStatus> tblInventoryItemStatuss = null;
                public List<tblJobStatus> tblJobStatuss = null;
                public List<tblProductCategory> tblProductCategorys = null;
                public List<tblProductProductStatus> tblProductProductStatuss = null;
                public List<tblProductStatus> tblProductStatuss = null;
                public List<tblProduct> tblProducts = null;
                public List<tblPurchaseOrderStatus> tblPurchaseOrderStatuss = null;
                public List<tblSupercededProduct> tblSupercededProducts = null;
                public List<tblUOM> tblUOMs = null;
                public List<tblVendorContact> tblVendorContacts = null;
                public List<tblVendorProductList> tblVendorProductLists = null;
                public List<tblVendor> tblVendors = null;
                /// <summary>
                /// The two parent references: Commit saves them before this record and copies their
                /// keys into fkCreatedByAccountId and fkPrimaryCompanyId.
                /// </summary>
                public tblAccount fkCreatedByAccount = null;
                public tblCompany fkPrimaryCompany = null;
            }

            /// <summary>
            /// One nullable field for each column, all null by default, in the same order as the
            /// parameters of Delete and Update.
            /// </summary>
            public class SelectParams
            {
                public int? AccountId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkPrimaryCompanyId = null;
                public string fAccountDescription = null;
                public string fAccountNumber = null;
                public string fLoginPassword = null;
                public bool? fActive = null;
            }

            /// <summary>
            /// Saves this record together with its parents and children. It does nothing when the
            /// record is existing and nothing in its parents changed.
            /// </summary>
            public void Commit()
            {
                // Stops re-entry while this record is already being saved, for example when a
                // child or a parent reference leads back to it.
                if (Committing) return;
                // A parent that still needs saving may receive a new key, so this record is marked
                // dirty in order to store the updated foreign key.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkPrimaryCompany != null && Relation.fkPrimaryCompany.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared before any work starts, so a nested call that reaches this
                // record again sees it as clean. The catch block sets it back if the save fails.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null text is replaced with an empty string before writing, matching the defaults
                // in Properties.
                if (fAccountDescription == null) fAccountDescription = String.Empty;
                if (fAccountNumber == null) fAccountNumber = String.Empty;
                if (fLoginPassword == null) fLoginPassword = String.Empty;
                if (Relation.fkCreatedByAccount != null)
                {
                    // The parent is saved first so that its AccountId exists when it is copied
                    // into this record.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId;
                }
                if (Relation.fkPrimaryCompany != null)
                {
                    fkPrimaryCompany.Commit();
                    fkPrimaryCompanyId = fkPrimaryCompany.CompanyId;
                }
                // An existing record is updated in place. A new record is inserted, then keeps the
                // returned key and is marked as existing so that a second Commit updates it
                // instead.
                if (!IsNewRecord)
                    Update(AccountId, fkCreatedByAccountId, fkPrimaryCompanyId, fAccountDescription, fAccountNumber, fLoginPassword, fActive);
                else
                {
                    Property.AccountId = Insert(fkCreatedByAccountId, fkPrimaryCompanyId, fAccountDescription, fAccountNumber, fLoginPassword, fActive);
                    IsNewRecord = false;
                }
                // Children are saved after this record so that the cast of AccountId reads the key
                // set just above. Each child is pointed at this account before its own Commit
                // runs.
                if (Relation.tblAccounts != null)
                    foreach (var c in Relation.tblAccounts) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblAlternateProducts != null)
                    foreach (var c in Relation.tblAlternateProducts) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblAuditStatuss != null)
                    foreach (var c in Relation.tblAuditStatuss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblBrands != null)
                    foreach (var c in Relation.tblBrands) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblCompanyAvailableVendorContactss != null)
                    foreach (var c in Relation.tblCompanyAvailableVendorContactss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblCompanyAvailableVendorProductListss != null)
                    foreach (var c in Relation.tblCompanyAvailableVendorProductListss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblCompanyAvailableVendorss != null)
                    foreach (var c in Relation.tblCompanyAvailableVendorss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblCompanySelectedVendorss != null)
                    foreach (var c in Relation.tblCompanySelectedVendorss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblCompanys != null)
                    foreach (var c in Relation.tblCompanys) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblContactInformations != null)
                    foreach (var c in Relation.tblContactInformations) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblEmployeeStatuss != null)
                    foreach (var c in Relation.tblEmployeeStatuss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblEmployeeTypes != null)
                    foreach (var c in Relation.tblEmployeeTypes) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblInventoryItemStatuss != null)
                    foreach (var c in Relation.tblInventoryItemStatuss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblJobStatuss != null)
                    foreach (var c in Relation.tblJobStatuss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblProductCategorys != null)
                    foreach (var c in Relation.tblProductCategorys) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblProductProductStatuss != null)
                    foreach (var c in Relation.tblProductProductStatuss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblProductStatuss != null)
                    foreach (var c in Relation.tblProductStatuss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblProducts != null)
                    foreach (var c in Relation.tblProducts) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblPurchaseOrderStatuss != null)
                    foreach (var c in Relation.tblPurchaseOrderStatuss) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblSupercededProducts != null)
                    foreach (var c in Relation.tblSupercededProducts) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblUOMs != null)
                    foreach (var c in Relation.tblUOMs) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblVendorContacts != null)
                    foreach (var c in Relation.tblVendorContacts) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblVendorProductLists != null)
                    foreach (var c in Relation.tblVendorProductLists) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                if (Relation.tblVendors != null)
                    foreach (var c in Relation.tblVendors) { c.fkCreatedByAccountId = (int)AccountId; c.Commit(); }
                }
                catch
                {
                    // On any failure the record is marked dirty again so that a later Commit
                    // retries, and the exception is passed on unchanged.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs on success and on failure, so a record is never left blocked from later
                    // saves.
                    Committing = false;
                }
            }
        }
    }
}

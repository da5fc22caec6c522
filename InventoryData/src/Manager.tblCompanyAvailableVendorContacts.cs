/*
 * Static Delete, Insert and Update pass their SQL text and arguments to the shared Manager
 * methods. Commit writes one record: it commits each related account, company and vendor contact
 * it holds, copies their ids into the foreign-key fields, then either updates the row or inserts
 * it and stores the returned id. Column values and cached related objects live in separate
 * serializable holders. The NeedsCommit, IsNewRecord and Committing flags decide whether Commit
 * does any work.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblCompanyAvailableVendorContacts
        {
            public static int Delete(int? CompanyAvailableVendorContactsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorContactId = null)
            {
                return Manager.Delete(DeleteQuery, CompanyAvailableVendorContactsId, fkCreatedByAccountId, fkCompanyId, fkVendorContactId);
            }

            /// <summary>
            /// No id is passed, because Commit takes the value this returns as the new record's id.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorContactId = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkCompanyId, fkVendorContactId);
            }

            public static int Update(int? CompanyAvailableVendorContactsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorContactId = null)
            {
                return Manager.Update(UpdateQuery, CompanyAvailableVendorContactsId, fkCreatedByAccountId, fkCompanyId, fkVendorContactId);
            }

            /// <summary>
            /// There is one entry per selected column, in query order. Only the id is nullable; the
            /// three foreign keys are plain ints.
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
                /// <summary>
                /// Items and BindingListItems are marked NonSerialized, so a serialized record
                /// carries only the four column values.
                /// </summary>
                [NonSerialized]
                public List<tblCompanyAvailableVendorContacts> Items = null;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<tblCompanyAvailableVendorContacts> BindingListItems = null;
                public int? CompanyAvailableVendorContactsId = null;
                public int fkCreatedByAccountId = default(int);
                public int fkCompanyId = default(int);
                public int fkVendorContactId = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblCompany fkCompany = null;
                public tblVendorContact fkVendorContact = null;
            }

            public class SelectParams
            {
                public int? CompanyAvailableVendorContactsId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkCompanyId = null;
                public int? fkVendorContactId = null;
            }

            public void Commit()
            {
                // While a commit of this record is already running, this returns at once, so a
                // related record that commits back into this one does not recurse.
                if (Committing) return;
                // A clean record is still written when a cached related object has unsaved
                // changes, so that object gets saved and its id copied in.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendorContact != null && Relation.fkVendorContact.NeedsCommit) NeedsCommit = true;
                // For example, a loaded record with IsNewRecord false and no changes returns here,
                // while a new record always goes on to insert.
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared before writing and set back in the catch block, so a failed
                // commit leaves the record marked for another try.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Related objects are committed before this row so that their ids can be copied
                // into the foreign keys. While one is cached, its id overwrites any key that was
                // set directly.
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
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                if (Relation.fkVendorContact != null)
                {
                    fkVendorContact.Commit();
                    fkVendorContactId = (int)fkVendorContact.VendorContactId;
                }
                else if (fkVendorContactId == 0 && fkVendorContact != null)
                {
                    fkVendorContact.Commit();
                    fkVendorContactId = (int)fkVendorContact.VendorContactId;
                }
                // An existing record is updated by its id. A new one is inserted and the returned
                // value becomes its id, so a second Commit updates instead of inserting.
                if (!IsNewRecord)
                    Update(CompanyAvailableVendorContactsId, fkCreatedByAccountId, fkCompanyId, fkVendorContactId);
                else
                {
                    Property.CompanyAvailableVendorContactsId = Insert(fkCreatedByAccountId, fkCompanyId, fkVendorContactId);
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

/*
 * Holds the columns, cached related records and save logic for one row that links a company, a
 * vendor and the account that created the link. Commit first treats the row as dirty if any cached
 * related record is dirty. It then commits each related record and copies that record's id into
 * the matching foreign-key field. Last, it updates the stored row or inserts a new one and keeps
 * the id that comes back.
 */
using Equin.ApplicationFramework;
using MVC;
using System;
using System.Collections.Generic;
using static InventoryData.Manager;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblCompanySelectedVendors : Model, ItblCompanySelectedVendors
        {
            /// <summary>
            /// One nullable slot per column, all null by default, so a caller sets only the columns
            /// it wants to filter on.
            /// </summary>
            public class SelectParams
            {
                public int? CompanySelectedVendorsId = null;
                public int? fkCreatedByAccountId = null;
                public int? fkCompanyId = null;
                public int? fkVendorId = null;
            }

            /// <summary>
            /// Four int types, one per column, in the same order as the id and three foreign keys
            /// in Properties.
            /// </summary>
            private static Type[] ColumnTypes = new Type[]
            {
                typeof(int),
                typeof(int),
                typeof(int),
                typeof(int),
            };

            /// <summary>
            /// Column values for one row. The two list fields are NonSerialized, so serializing a
            /// record skips them, and CompanySelectedVendorsId stays null until an id is assigned.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<tblCompanySelectedVendors> Items;
                [NonSerialized]
                public BindingListView<tblCompanySelectedVendors> BindingListItems;
                public int? CompanySelectedVendorsId = null;
                public int fkCreatedByAccountId;
                public int fkCompanyId;
                public int fkVendorId;
            }

            /// <summary>
            /// Related records held once loaded or assigned. Commit reads them to decide whether
            /// this row is dirty and which records to save first.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
                public tblCompany fkCompany = null;
                public tblVendor fkVendor = null;
            }

            public void Commit()
            {
                // Returns at once if a Commit on this record is already running, so related
                // records that lead back here cannot recurse without end.
                if (Committing) return;

                // A clean row still counts as dirty when a cached related record has unsaved
                // changes, because that record is committed below and its id is copied in.
                if (NeedsCommit == false)
                {
                    if (Relation.fkCreatedByAccount != null)
                    {
                        if (Relation.fkCreatedByAccount.NeedsCommit == true)
                        {
                            NeedsCommit = true;
                        }
                    }
                }

                if (NeedsCommit == false)
                {
                    if (Relation.fkCompany != null)
                    {
                        if (Relation.fkCompany.NeedsCommit == true)
                        {
                            NeedsCommit = true;
                        }
                    }
                }

                if (NeedsCommit == false)
                {
                    if (Relation.fkVendor != null)
                    {
                        if (Relation.fkVendor.NeedsCommit == true)
                        {
                            NeedsCommit = true;
                        }
                    }
                }

                // A stored, clean row needs no write, but a new row is always written.
                if (IsNewRecord == false && NeedsCommit == false) return;

                // The flag is cleared before the writes and set back in the catch, so a failed
                // save leaves the row marked for another Commit.
                NeedsCommit = false;
                Committing = true;
                try
                {

                // Each related record is committed before this row is written, so its id exists
                // and can be copied into the foreign key used by the insert or update.
                if (Relation.fkCreatedByAccount != null)
                {
                   this.fkCreatedByAccount.Commit();
                   this.fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                   this.fkCreatedByAccount.Commit();
                   this.fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }
                
                if (Relation.fkCompany != null)
                {
                   this.fkCompany.Commit();
                   this.fkCompanyId = fkCompany.CompanyId.Value;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                   this.fkCompany.Commit();
                   this.fkCompanyId = fkCompany.CompanyId.Value;
                }
                
                if (Relation.fkVendor != null)
                {
                   this.fkVendor.Commit();
                   this.fkVendorId = fkVendor.VendorId.Value;
                }
                else if (fkVendorId == 0 && fkVendor != null)
                {
                   this.fkVendor.Commit();
                   this.fkVendorId = fkVendor.VendorId.Value;
                }
                

                // A stored row is updated by its id. A new row is inserted, the int that Insert
                // returns becomes its id, and later Commits update it.
                if (IsNewRecord == false)
                {
                    Update(CompanySelectedVendorsId, fkCreatedByAccountId, fkCompanyId, fkVendorId);
                }
                else
                {
                    Property.CompanySelectedVendorsId = Insert(this.fkCreatedByAccountId, this.fkCompanyId, this.fkVendorId);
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

/*
 * Loads and saves one settings row that holds a nullable id, two integer keys and a name and value
 * string, and links two parent records. Commit drives the save. It checks its own dirty flag and
 * those of its loaded parents, then saves the parents first so their ids can be copied into the
 * keys. It then updates the row or inserts it and keeps the new id. The Committing and NeedsCommit
 * flags are shared by every step and by the parent commits.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblCompanyVendorSetting
        {
            /// <summary>
            /// There is one type per column, in the same order as the column fields in Properties;
            /// the id is nullable because a new row has none yet.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
                typeof(String),
            };

            [Serializable]
            private class Properties
            {
                /// <summary>
                /// The item list and its binding view are left out of serialization, so only the
                /// column values travel.
                /// </summary>
                [NonSerialized]
                public List<tblCompanyVendorSetting> Items = null;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<tblCompanyVendorSetting> BindingListItems = null;
                public int? CompanyVendorSettingId = null;
                public int fkCompanyId = default(int);
                public int fkVendorId = default(int);
                public string fSettingName = String.Empty;
                public string fSettingValue = String.Empty;
            }

            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblVendor fkVendor = null;
            }

            /// <summary>
            /// Every field is nullable, even where the record field is a plain int, so null can
            /// stand for a value that was not given.
            /// </summary>
            public class SelectParams
            {
                public int? CompanyVendorSettingId = null;
                public int? fkCompanyId = null;
                public int? fkVendorId = null;
                public string fSettingName = null;
                public string fSettingValue = null;
            }

            public void Commit()
            {
                // A commit that reaches back into this record while it is saving returns at once.
                if (Committing) return;
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendor != null && Relation.fkVendor.NeedsCommit) NeedsCommit = true;
                // A new record goes on to insert even when no flag is set.
                if (!IsNewRecord && !NeedsCommit) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                if (fSettingName == null) fSettingName = String.Empty;
                if (fSettingValue == null) fSettingValue = String.Empty;
                // A loaded parent is saved and its id always overwrites the stored key; a key of 0
                // also takes the parent's id after it is saved.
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
                if (Relation.fkVendor != null)
                {
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                else if (fkVendorId == 0 && fkVendor != null)
                {
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                if (!IsNewRecord)
                    Update(CompanyVendorSettingId, fkCompanyId, fkVendorId, fSettingName, fSettingValue);
                else
                {
                    // The id returned by Insert goes into the backing field, and IsNewRecord is
                    // cleared so the next commit updates.
                    Property.CompanyVendorSettingId = Insert(fkCompanyId, fkVendorId, fSettingName, fSettingValue);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // A failed save leaves the record flagged, so a later Commit tries again.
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

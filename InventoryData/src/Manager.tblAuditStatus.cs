using System;
using System.Collections.Generic;
using System.Data;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Represents the tblAuditStatus table of the SQLite database.
        /// </summary>
        public partial class tblAuditStatus: MVC.Model, ItblAuditStatus
        {
            /// <summary>
            /// Deletes records by matching column/parameter values, i.e. records can be deleted with this call. A DataAccessLayerException excption will be thrown if the record does not exist unless the AuditStatusId parameter is null.
            /// </summary>
            /// <returns>Returns the number of rows affected.</returns>
            public static int Delete(int? AuditStatusId = null, int? fkCreatedByAccountId = null, string fAuditStatusDescription = null, int? fSequence = null)
            {
                // Passing a key deletes the dependent tblAudit rows first, so no audit is left
                // pointing at a removed status.
                if (AuditStatusId.HasValue)
                {
                    // When deleting by primary ID, we get and delete all linked children & then this parent record

                    InventoryData.Manager.tblAudit.Delete(null, null, null, AuditStatusId);
                }
                else
                {
                    // Get all primary keys that match the non-primary filters provided and delete recursively 

                    var keys = Manager.Select(IdsQuery, new Type[] { typeof(int) }, new object[] { AuditStatusId, fkCreatedByAccountId, fAuditStatusDescription, fSequence });
                    // Every matching key goes back through the keyed branch, so each match has its
                    // children removed before its own row.
                    foreach (var keyRecord in keys)
                    {
                        // The ids query returns one int column per row, so index 0 is the key.
                        int AuditStatusIdLocal = (int)keyRecord[0];
                        // The recursive call removes both the children and the row itself, so the
                        // DeleteQuery after this loop mostly finds nothing left and the count it
                        // returns can be zero.
                        Delete(AuditStatusId: AuditStatusIdLocal);
                    }
                }

                // Delete this record
                return Manager.Delete(DeleteQuery, new object[] { AuditStatusId, fkCreatedByAccountId, fAuditStatusDescription, fSequence });
            }

            /// <summary>
            /// Insert a new record using the column values provided, excluding values passed as null, which will cause the default value to be assigned to a field unless a NOT NULL constraint applies. A DataAccessLayerException exception is thrown when errors are incurred.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, string fAuditStatusDescription = null, int? fSequence = null)
            {
                return Manager.Insert(InsertQuery, new object[] { fkCreatedByAccountId, fAuditStatusDescription, fSequence });
            }

            /// <summary>
            /// Updates the specified values, assuming the record exists. A DataAccessLayerException exception is thrown when the record does not exist or errors are incurred.
            /// </summary>
            /// <returns>Returns the number of rows affected.</returns>
            public static int Update(int? AuditStatusId = null, int? fkCreatedByAccountId = null, string fAuditStatusDescription = null, int? fSequence = null)
            {
                return Manager.Update(UpdateQuery, new object[] { AuditStatusId, fkCreatedByAccountId, fAuditStatusDescription, fSequence });
            }

            /// <summary>
            /// Save any changes made to this object to the database; this call checks recursively against linked models to see if a Commit is needed on any linked models. Thus, any linked Models' Commit functions should not be called when using this higher level function.
            /// </summary>
            public void Commit()
            {
                // Guards against re-entry when a child's Commit reaches back to this parent
                // through its own relations.
                if (Committing)
                    return;

                // Commit if any sub-commits are needed
                if (!NeedsCommit && Relation.tblAudits != null)
                {
                    // Only loaded children are checked; if the list was never loaded, no query is
                    // run just to find changes.
                    foreach (var i in Relation.tblAudits)
                    {
                        if (i.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                if (!NeedsCommit && Relation.fkCreatedByAccount != null)
                {
                    if (Relation.fkCreatedByAccount.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }

                // Get out if we don't need to commit
                if (!IsNewRecord && !NeedsCommit)
                    return;
                // The flag is cleared before any writes, so property setters called during the
                // commit leave it false.
                NeedsCommit = false;

                // Committing suppresses NeedsCommit flag
                // and any other operations invoked on this object while committing
                Committing = true;
                try
                {

                // Fix any null values to default ones
                if (fAuditStatusDescription == null)
                {
                    // The column is filled with an empty string rather than null; a null
                    // description is saved as "".
                    fAuditStatusDescription = string.Empty;
                }

                // Fix any out of range values to ok ones
                if (fAuditStatusDescription != null && fAuditStatusDescription.Length > 50)
                    fAuditStatusDescription = fAuditStatusDescription.Substring(0, 50);

                // Satisfy any pending assignments
                if (Relation.fkCreatedByAccount != null)
                {
                    // The related account is saved first so that its generated AccountId exists
                    // before this row stores it.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // A zero key with an account attached is taken as a link to an unsaved account
                    // that must be inserted before this row.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = fkCreatedByAccount.AccountId.Value;
                }

                // Commit this object's record
                if (IsNewRecord == false)
                {
                    // An existing row rewrites every column, because UpdateQuery sets them all
                    // from the current values.
                    Update(AuditStatusId, fkCreatedByAccountId, fAuditStatusDescription, fSequence);
                }
                else
                {
                    // Insert returns the new key, which the children below need as their foreign
                    // key.
                    Property.AuditStatusId = Insert(fkCreatedByAccountId, fAuditStatusDescription, fSequence);
                    IsNewRecord = false;
                }


                // Commit linked children
                if (Relation.tblAudits != null)
                {
                    // Children are committed after the parent so that AuditStatusId already has a
                    // value, even for a new record.
                    foreach (var c in tblAudits)
                    {
                        // This overrides any linking table (p.e. for Many to Many relationships) definitions
                        c.fkAuditStatusId = AuditStatusId.Value;
                        // Each child commit stops early when that child has nothing to save.
                        c.Commit();
                    }
                }
                }
                catch
                {
                    Committing = false;
                    NeedsCommit = true;
                    throw;
                }
                // Resume normal NeedsCommit behaviour
                Committing = false;
            }

        #region Do not modify the following

            /// <summary>
            /// The order must match the column order of SelectQuery: id, account, description,
            /// sequence.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int), typeof(string), typeof(int) };

        #endregion

            /// <summary>
            /// The lists below are not serialized, so after deserializing they are rebuilt empty on
            /// first access.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<Manager.tblAuditStatus> Items;

                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<Manager.tblAuditStatus> BindingListItems;

                // DB Properties

                /// Column, 'AuditStatusId', is the Primary Key
                public int? AuditStatusId = default(int?);
                /// <summary>
                /// Zero stands for "no account linked"; the commit path treats zero as a link still
                /// to be resolved.
                /// </summary>
                public int fkCreatedByAccountId = default(int);
                public string fAuditStatusDescription = string.Empty;
                public int fSequence = default(int);
            }

            // Associations
            [Serializable]
            private class Relations
            {
                // Sets references to related Models
                public List<InventoryData.Manager.tblAudit> tblAudits = null;
                public InventoryData.Manager.tblAccount fkCreatedByAccount = null;
            }

            /// <summary>
            /// Null fields are left out of the filter, because each query clause matches when its
            /// parameter is null.
            /// </summary>
            public class SelectParams
            {
                public int? AuditStatusId = default(int?);
                public int? fkCreatedByAccountId = default(int?);
                public string fAuditStatusDescription = null;
                public int? fSequence = default(int?);
            }
        }
    }
}

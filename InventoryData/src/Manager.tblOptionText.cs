/*
 * Maps rows of the tblOptionText table to objects and back. The static Select, Insert, Update and
 * Delete methods fill the positional placeholders of the SQL templates below, and each instance
 * tracks its own edits and saves itself with Commit. Objects loaded by Select are marked as
 * existing and unchanged, while new ones stay marked for insert. Commit first commits the related
 * company, when one is cached or the key is 0, so its CompanyId can be stored in fkCompanyId, then
 * runs Update or Insert.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblOptionText : MVC.Model, ItblOptionText
        {
            /// <summary>
            /// Each {n} takes the argument at index n, and a null argument skips that condition, so
            /// a call with every argument null matches all rows. Unlike the job status delete, no
            /// dependent rows are removed first.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblOptionText] WHERE
({0} is null OR [OptionTextId] = {0})
 AND ({1} is null OR [fOptionType] = {1})
 AND ({2} is null OR [fOptionText] = {2})
 AND ({3} is null OR [fSortOrder] = {3})
 AND ({4} is null OR [fkCompanyId] = {4})
";

            /// <summary>
            /// OptionTextId is not inserted; Commit keeps the value Insert returns as the new id.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblOptionText]
([fOptionType]
,[fOptionText]
,[fSortOrder]
,[fkCompanyId])
VALUES
(
{0}
,{1}
,{2}
,{3}
)
";

            /// <summary>
            /// {0} appears only in WHERE, so Update takes the id first and the four data values
            /// after it.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblOptionText] SET
[fOptionType] = {1}
,[fOptionText] = {2}
,[fSortOrder] = {3}
,[fkCompanyId] = {4}
WHERE
([OptionTextId] = {0})
";

            /// <summary>
            /// The column order must agree with ColumnTypes and with the values[0..4] casts in
            /// Select.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[OptionTextId]
,[fOptionType]
,[fOptionText]
,[fSortOrder]
,[fkCompanyId]
FROM
[tblOptionText]
WHERE
({0} is null OR [OptionTextId] = {0})
 AND ({1} is null OR [fOptionType] = {1})
 AND ({2} is null OR [fOptionText] = {2})
 AND ({3} is null OR [fSortOrder] = {3})
 AND ({4} is null OR [fkCompanyId] = {4})
";

            public int? OptionTextId
            {
                get { return Property.OptionTextId; }
                // Null marks the object as new, so Commit inserts; a value marks it as existing,
                // so Commit updates that row. NeedsCommit rises only on a real change.
                set
                {
                    if (Property.OptionTextId != value) NeedsCommit = true;
                    Property.OptionTextId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("OptionTextId");
                }
            }

            public string fOptionType
            {
                get { return Property.fOptionType; }
                set
                {
                    if (Property.fOptionType != value) NeedsCommit = true;
                    Property.fOptionType = value;
                    OnPropertyChanged("fOptionType");
                }
            }

            public string fOptionText
            {
                get { return Property.fOptionText; }
                set
                {
                    if (Property.fOptionText != value) NeedsCommit = true;
                    Property.fOptionText = value;
                    OnPropertyChanged("fOptionText");
                }
            }

            public int fSortOrder
            {
                get { return Property.fSortOrder; }
                set
                {
                    if (Property.fSortOrder != value) NeedsCommit = true;
                    Property.fSortOrder = value;
                    OnPropertyChanged("fSortOrder");
                }
            }

            public int fkCompanyId
            {
                get { return Property.fkCompanyId; }
                set
                {
                    if (Property.fkCompanyId != value) NeedsCommit = true;
                    Property.fkCompanyId = value;
                    OnPropertyChanged("fkCompanyId");
                }
            }

            public tblCompany fkCompany
            {
                get
                {
                    // Returns the cached company, or else loads it by fkCompanyId, or caches a new
                    // empty tblCompany when the key is 0. The result is never null, and reading it
                    // fills Relation.
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                set
                {
                    if (Relation.fkCompany != value) NeedsCommit = true;
                    Relation.fkCompany = value;
                    // A company without an id sets the key to 0 until Commit commits that company
                    // and copies its CompanyId.
                    if (value.CompanyId.HasValue)
                    {
                        if (fkCompanyId != value.CompanyId.Value) NeedsCommit = true;
                        fkCompanyId = value.CompanyId.Value;
                    }
                    else fkCompanyId = 0;
                }
            }

            /// <summary>
            /// Commit reads this to choose between Insert and Update; loading or assigning an id
            /// clears it.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// True for new objects; it is cleared on rows loaded by Select and raised again by any
            /// setter that changes a value.
            /// </summary>
            public bool NeedsCommit = true;

            public tblOptionText Next = null;

            /// <summary>
            /// Holds the column values; Select writes them directly, so loading triggers no change
            /// tracking or notifications.
            /// </summary>
            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            private bool Committing = false;

            public tblOptionText() { }

            public static List<tblOptionText> Select(SelectParams sp)
            {
                // The placeholder order is id, type, text, sort order, company; null filters are
                // skipped.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.OptionTextId, sp.fOptionType, sp.fOptionText, sp.fSortOrder, sp.fkCompanyId });
                tblOptionText Items = null;
                tblOptionText Item = null;
                // Rows are first chained through Next in result order, then copied into a list
                // with NeedsCommit cleared on each. For example, rows A and B give [A, B].
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblOptionText(); Item = Items; }
                    else { Item.Next = new tblOptionText(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.OptionTextId = (int?)values[0];
                    Item.Property.fOptionType = (string)values[1];
                    Item.Property.fOptionText = (string)values[2];
                    Item.Property.fSortOrder = (int)values[3];
                    Item.Property.fkCompanyId = (int)values[4];
                }
                List<tblOptionText> items = new List<tblOptionText>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            public static int Delete(int? OptionTextId = null, string fOptionType = null, string fOptionText = null, int? fSortOrder = null, int? fkCompanyId = null)
            {
                return Manager.Delete(DeleteQuery, OptionTextId, fOptionType, fOptionText, fSortOrder, fkCompanyId);
            }

            public static int Insert(string fOptionType = null, string fOptionText = null, int? fSortOrder = null, int? fkCompanyId = null)
            {
                return Manager.Insert(InsertQuery, fOptionType, fOptionText, fSortOrder, fkCompanyId);
            }

            public static int Update(int? OptionTextId = null, string fOptionType = null, string fOptionText = null, int? fSortOrder = null, int? fkCompanyId = null)
            {
                return Manager.Update(UpdateQuery, OptionTextId, fOptionType, fOptionText, fSortOrder, fkCompanyId);
            }

            /// <summary>
            /// Lists the SelectQuery column types in order; the casts in Select depend on it.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(String),
                typeof(String),
                typeof(Int32),
                typeof(Int32),
            };

            [Serializable]
            private class Properties
            {
                public int? OptionTextId = null;
                public string fOptionType = String.Empty;
                public string fOptionText = String.Empty;
                public int fSortOrder = default(int);
                public int fkCompanyId = default(int);
            }

            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
            }

            /// <summary>
            /// Null fields do not filter, so a new SelectParams makes Select return every row.
            /// </summary>
            public class SelectParams
            {
                public int? OptionTextId = null;
                public string fOptionType = null;
                public string fOptionText = null;
                public int? fSortOrder = null;
                public int? fkCompanyId = null;
            }

            public void Commit()
            {
                // Returns at once if called again while a commit of this object is running.
                if (Committing) return;
                // A changed related company makes this record need a commit, so both are saved.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // The catch below sets NeedsCommit back if any step throws, so a later call tries
                // again.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null strings are stored as empty strings before writing.
                if (fOptionType == null) fOptionType = String.Empty;
                if (fOptionText == null) fOptionText = String.Empty;
                // A cached company is committed first so that its CompanyId is set and can be
                // copied into the foreign key.
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    // With no cached company and a key of 0, reading fkCompany creates an empty
                    // tblCompany, which is committed here to obtain an id.
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                // Existing rows are updated by id. New rows are inserted, and the returned value
                // becomes OptionTextId without going through the setter.
                if (!IsNewRecord)
                    Update(OptionTextId, fOptionType, fOptionText, fSortOrder, fkCompanyId);
                else
                {
                    Property.OptionTextId = Insert(fOptionType, fOptionText, fSortOrder, fkCompanyId);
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

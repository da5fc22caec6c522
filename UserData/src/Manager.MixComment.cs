/*
 * Maps rows of the SQLite MixComment table to objects, each holding a MixId, a Sequence and a
 * Comment under a nullable MixCommentId. Every query string takes up to four positional
 * placeholders, and each caller fills them from an object array in the same order: id, MixId,
 * Sequence, Comment. The select methods turn rows into a chain of instances linked through Next,
 * then clear NeedsCommit on what they return. Commit first commits the owning Mix so its id is
 * known, then inserts or updates the comment depending on IsNewRecord.
 */
using System;
using System.Data;
using MVC;
using Equin.ApplicationFramework;
using System.Collections.Generic;

namespace UserData
{
    /// <summary>
    /// A class which contains the Manager for the MixComment out to SQLite.
    /// </summary>
    public partial class Manager
    {
        /// <summary>
        /// A class to contain all instances of MixComment and information about them.
        /// </summary>
        [Serializable]
        public class MixComment:Model, IMixComment
        {
            #region Internal Query Strings

            #region Private Static Query Strings

            #region Select Query
            /// <summary>
            /// Each filter is written as "placeholder is null OR column = placeholder", so a null
            /// value turns that filter off and only non-null values narrow the result; rows come
            /// back ordered by Sequence.
            /// </summary>
            internal const string SelectQuery =
@"
SELECT
[MixCommentId]
,[MixId]
,[Sequence]
,[Comment]
FROM
[MixComment]
WHERE
({0} is null OR [MixCommentId] = {0})
 AND ({1} is null OR [MixId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
 ORDER BY [Sequence]
";
            #endregion

            #region Ids Query
            /// <summary>
            /// Uses the same null-skipping filters as SelectQuery but returns only the id column,
            /// with no ordering.
            /// </summary>
            internal const string IdsQuery =
@"
SELECT
MixCommentId
FROM
[MixComment]
WHERE
({0} is null OR [MixCommentId] = {0})
 AND ({1} is null OR [MixId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
";
            #endregion

            #region Insert Query
            /// <summary>
            /// Has three placeholders, in the order MixId, Sequence, Comment; the id is not written
            /// here, and Commit stores the int that Manager.Insert returns as the new MixCommentId.
            /// </summary>
            internal const string InsertQuery =
@"
INSERT INTO [MixComment]
([MixId]
,[Sequence]
,[Comment])
VALUES
(
{0}
,{1}
,{2}
)

";
            #endregion
            #region Update Query
            /// <summary>
            /// Placeholder {0} is the id matched in the WHERE clause, and {1} to {3} are the new
            /// values, matching the array order built in Update.
            /// </summary>
            internal const string UpdateQuery =
@"
UPDATE [MixComment] SET
[MixId] = {1}
,[Sequence] = {2}
,[Comment] = {3}
WHERE
([MixCommentId] = {0})
";
            #endregion

            #region DeleteQuery
            /// <summary>
            /// With all four parameters null, every filter is true, so every row in the table is
            /// deleted.
            /// </summary>
            internal const string DeleteQuery =
@"
DELETE FROM [MixComment] WHERE
({0} is null OR [MixCommentId] = {0})
 AND ({1} is null OR [MixId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
";
            #endregion

            #endregion
            #endregion

            /// <summary>
            /// Column types of the rows returned by the select queries.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(int), typeof(int), typeof(string) };

            /// <summary>
            /// Indicates this instance is new to SQLite and that an INSERT rather than
            /// an UPDATE will be performed on Commit.
            /// </summary>
            bool IsNewRecord = true;

            /// <summary>
            /// Indicates that this instance needs to be committed.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// The next instance read by the same query.
            /// </summary>
            public MixComment Next = null;

            /// <summary>
            /// Prevents a Commit from being entered again while it is running.
            /// </summary>
            private bool Committing = false;

            #region Class Members - each contains a mirror of the table columns

            /// <summary>
            /// Keeps the column values apart from the instance; Items and BindingListItems are
            /// marked NonSerialized, so only the four column values are serialized.
            /// </summary>
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public List<MixComment> Items;   // Related MixComment Classes
                [NonSerialized]
                public BindingListView<MixComment> BindingListItems;
                /// <summary>
                /// Stays null until the row is read from SQLite or inserted by Commit.
                /// </summary>
                public int? MixCommentId = null;
                public int MixId = 0;
                public int Sequence = 0;
                public string Comment = string.Empty;
            }

            [Serializable]
            private class Relations
            {
                /// <summary>
                /// Cached by the Mix getter on first read and replaced by the Mix setter.
                /// </summary>
                public Mix Mix = null;
            }

            /// <summary>
            /// Properties pertaining to the general values of the class.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// Related records of the class.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// A class for containing select parameters for a MixComment. Any parameter
            /// that is non null will be specified in the Select. You may specify as many
            /// parameters as needed. The parameters are structured to provide easy comparison 
            /// to the specified table.
            /// </summary>
            public new class SelectParams
            {
                /// <summary>
                /// A null field leaves that column out of the filter, so an instance with all
                /// fields null matches every row.
                /// </summary>
                public int? MixCommentId = null;
                public int? MixId = null;
                public int? Sequence = null;
                public string Comment = null;
            }
            #endregion

            #region Constructors
            /// <summary>
            /// Leaves all values at their defaults; ReadRows uses it and fills Property directly.
            /// </summary>
            public MixComment()
            {
            }

            /// <summary>
            /// Writes straight to Property, bypassing the setters, so no change events fire;
            /// NeedsCommit and IsNewRecord keep their initial true values, so the first Commit
            /// inserts.
            /// </summary>
            public MixComment(int MixId = 0, int Sequence = 0, string Comment = "")
            {
                Property.MixId = MixId;
                Property.Sequence = Sequence;
                Property.Comment = Comment;
            }
            #endregion

            #region Properties
            /// <summary>
            /// A list of all MixComment
            /// </summary>
            public List<MixComment> Items
            {
                get
                {
                    // Created on first access and kept for this instance only.
                    if (Property.Items == null)
                        Property.Items = new List<MixComment>();

                    return Property.Items;
                }
            }

            /// <summary>
            /// A bindable copy of the _Items
            /// </summary>
            public BindingListView<MixComment> BindingListItems
            {
                get
                {
                    // Built over Items on first access and cached, so later calls return the same
                    // view.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<MixComment>(Items);

                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// Identity
            /// </summary>
            public int? MixCommentId
            {
                get { return Property.MixCommentId; }
                set
                {
                    // NeedsCommit is only ever set here when the value differs, never cleared.
                    if (Property.MixCommentId != value) NeedsCommit = true;

                    Property.MixCommentId = value;

                    // Decides what Commit does: a non-null id makes it update that row, while
                    // setting null makes the next Commit insert a new row.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;

                    // Raised even when the value did not change.
                    OnPropertyChanged("MixCommentId");
                }
            }

            public int MixId
            {
                get { return Property.MixId; }
                set
                {
                    if (Property.MixId != value) NeedsCommit = true;

                    Property.MixId = value;

                    OnPropertyChanged("MixId");
                }
            }

            public int Sequence
            {
                get { return Property.Sequence; }
                set
                {
                    if (Property.Sequence != value) NeedsCommit = true;

                    Property.Sequence = value;

                    OnPropertyChanged("Sequence");
                }
            }

            public string Comment
            {
                get { return Property.Comment; }
                set
                {
                    // String != compares contents, so assigning an equal string does not flag a
                    // commit.
                    if (Property.Comment != value) NeedsCommit = true;

                    Property.Comment = value;

                    OnPropertyChanged("Comment");
                }
            }
            #endregion

            #region Relationships
            /// <summary>
            /// Sets the MixId from a committed Mix.
            /// </summary>
            public Mix Set_MixId
            {
                set
                {
                    // Flagged before the check, so the instance stays marked even when the
                    // exception is thrown, for example for a Mix whose MixId is still null.
                    NeedsCommit = true;

                    if (value != null && value.MixId.HasValue)
                        MixId = value.MixId.Value;
                    else
                        throw new Exception("Assignment of Null Foreign Key");
                }
            }

            /// <summary>
            /// The Mix this comment belongs to.
            /// </summary>
            public Mix Mix
            {
                get
                {
                    // Loaded only once: with MixId 12 it reads Mix 12, with MixId 0 it creates an
                    // unsaved Mix; later changes to MixId do not reload the cached value.
                    if (Relation.Mix == null)
                    {
                        if (MixId != 0)
                            Relation.Mix = Mix.SelectOne(MixId);
                        else
                            Relation.Mix = new Mix();
                    }

                    return Relation.Mix;
                }
                set
                {
                    if (!ReferenceEquals(Relation.Mix, value)) NeedsCommit = true;

                    Relation.Mix = value;

                    // An unsaved Mix sets MixId to 0; Commit later commits that Mix and copies its
                    // new id.
                    if (value.MixId.HasValue)
                    {
                        if (MixId != value.MixId.Value) NeedsCommit = true;

                        MixId = value.MixId.Value;
                    }
                    else
                        MixId = 0;
                }
            }
            #endregion

            #region Select, Insert, Update and Delete
            /// <summary>
            /// Builds a chain of instances from the rows read by a query.
            /// </summary>
            private static MixComment ReadRows(List<object[]> rows, bool existingRecords)
            {
                // head and tail of the chain; with no rows both stay null and null is returned.
                MixComment first = null;
                MixComment last = null;

                foreach (object[] row in rows)
                {
                    MixComment item = new MixComment();

                    if (last == null)
                        first = item;
                    else
                        last.Next = item;

                    last = item;

                    // Marks instances read from SQLite as stored, so their Commit updates rather
                    // than inserts.
                    if (existingRecords)
                        item.IsNewRecord = false;

                    // Fields are set on Property to avoid change events; the casts rely on row
                    // values already having the types in ColumnTypes.
                    item.Property.MixCommentId = (int)row[0];
                    item.Property.MixId = (int)row[1];
                    item.Property.Sequence = (int)row[2];
                    item.Property.Comment = (string)row[3];
                }

                return first;
            }

            /// <summary>
            /// Turns a chain of instances into a list of unchanged instances.
            /// </summary>
            private static List<MixComment> ToList(MixComment first)
            {
                // Walks the Next links from the head; the links stay in place in the returned
                // instances.
                List<MixComment> items = new List<MixComment>();

                for (MixComment item = first; item != null; item = item.Next)
                {
                    // The instances came from SQLite unchanged, so they must not be written back
                    // on Commit.
                    item.NeedsCommit = false;
                    items.Add(item);
                }

                return items;
            }

            public static List<MixComment> Select(SelectParams sp)
            {
                List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, new object[] { sp.MixCommentId, sp.MixId, sp.Sequence, sp.Comment });

                return ToList(ReadRows(rows, true));
            }

            /// <summary>
            /// Reads every matching row but returns only the head, ordered by Sequence, or null;
            /// only the head has NeedsCommit cleared, so instances reached through Next stay
            /// flagged.
            /// </summary>
            public static MixComment SelectFirst(int? MixCommentId = null, int? MixId = null, int? Sequence = null, string Comment = null)
            {
                List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, new object[] { MixCommentId, MixId, Sequence, Comment });

                MixComment first = ReadRows(rows, true);
                if (first != null)
                    first.NeedsCommit = false;

                return first;
            }

            /// <summary>
            /// The supplied query gets the same four parameters and must return four columns in the
            /// order and types of ColumnTypes.
            /// </summary>
            public static List<MixComment> SelectWithQuery(string query, int? MixCommentId = null, int? MixId = null, int? Sequence = null, string Comment = null)
            {
                List<object[]> rows = Manager.Select(query, ColumnTypes, new object[] { MixCommentId, MixId, Sequence, Comment });

                return ToList(ReadRows(rows, true));
            }

            /// <summary>
            /// Filters on the id alone and returns null when no row has it.
            /// </summary>
            public static MixComment SelectOne(int MixCommentId)
            {
                List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, new object[] { MixCommentId, null, null, null });

                MixComment first = ReadRows(rows, true);
                if (first != null)
                    first.NeedsCommit = false;

                return first;
            }

            /// <summary>
            /// Every null argument is ignored as a filter, so calling it with no arguments clears
            /// the table.
            /// </summary>
            public static int Delete(int? MixCommentId = null, int? MixId = null, int? Sequence = null, string Comment = null)
            {
                return Manager.Delete(DeleteQuery, new object[] { MixCommentId, MixId, Sequence, Comment });
            }

            /// <summary>
            /// The returned int is what Commit treats as the new row's id.
            /// </summary>
            public static int Insert(int? MixId = null, int? Sequence = null, string Comment = null)
            {
                return Manager.Insert(InsertQuery, new object[] { MixId, Sequence, Comment });
            }

            public static int Update(int? MixCommentId = null, int? MixId = null, int? Sequence = null, string Comment = null)
            {
                return Manager.Update(UpdateQuery, new object[] { MixCommentId, MixId, Sequence, Comment });
            }

            /// <summary>
            /// Writes the instance, and the Mix it belongs to, out to SQLite.
            /// </summary>
            public void Commit()
            {
                // Stops a nested Commit on the same instance, such as one reached again while its
                // Mix is being committed, from writing twice.
                if (Committing) return;

                // A pending change in the cached Mix forces this comment through Commit too, so
                // the Mix gets written below.
                if (!NeedsCommit && Relation.Mix != null && Relation.Mix.NeedsCommit)
                    NeedsCommit = true;

                // A new record is always written; a stored one is skipped only when nothing
                // changed.
                if (!IsNewRecord && !NeedsCommit) return;

                NeedsCommit = false;
                Committing = true;
                try
                {

                if (Comment == null) Comment = string.Empty;
                // Trimmed through the setter to at most 100 characters, so a 130-character comment
                // keeps its first 100.
                if (Comment.Length > 100) Comment = Comment.Substring(0, 100);

                if (Relation.Mix != null)
                {
                    // The Mix is committed first so it has an id before this row refers to it.
                    Mix.Commit();
                    MixId = Mix.MixId.Value;
                }
                else if (MixId == 0 && Mix != null)
                {
                    // With no cached Mix and MixId 0, the Mix getter creates a new Mix, which is
                    // committed here and its id copied.
                    Mix.Commit();
                    MixId = Mix.MixId.Value;
                }

                if (!IsNewRecord)
                {
                    Update(MixCommentId, MixId, Sequence, Comment);
                }
                else
                {
                    // Set on Property, so no change event fires, and IsNewRecord is cleared
                    // explicitly so the next Commit updates this row.
                    Property.MixCommentId = Insert(MixId, Sequence, Comment);
                    IsNewRecord = false;
                }

                }
                finally
                {
                    // Cleared even if anything above throws, so later Commits still run.
                    Committing = false;
                }
            }
            #endregion
        }
    }
}

/*
 * Maps rows of database tables to in-memory objects. Each nested entity class loads rows into
 * instances, records edits in a NeedsCommit flag, and writes itself back with an insert or an
 * update. Every statement starts as a format string with numbered placeholders. BuildQuery turns
 * each argument into a SQL literal and substitutes it. The static Select, Delete, Insert and
 * Update wrappers then pass the finished text to delegates the host assigns, which must be set
 * before any load or commit runs; AuditJob also commits its related Job first and copies that
 * Job's key into JobId.
 */
using Equin.ApplicationFramework;
using MVC;
using System;
using System.Data;
using System.Data.SqlTypes;


namespace UserData
{
    public partial class Manager
    {
        /// <summary>
        /// Written in place of a null argument, unquoted, so a clause such as ({0} is null OR ...)
        /// becomes (NULL is null OR ...), which is true and switches that filter off.
        /// </summary>
        private const string sNULL = "NULL";
        /// <summary>
        /// Booleans become the bare digits 1 and 0 rather than a quoted word.
        /// </summary>
        private const string bTrue = "1";
        private const string bFalse = "0";

        /// <summary>
        /// Turns a format string with placeholders {0}, {1}, ... and an argument array into the
        /// final SQL text. Each argument is rendered as a literal by its runtime type: null,
        /// string, bool, DateTime, or anything else through ToString. The rendered strings then
        /// fill the placeholders by position, so criteria[i] must belong to placeholder {i}. Any
        /// literal brace in the query text must be doubled, because string.Format parses the whole
        /// query.
        /// </summary>
        private static string BuildQuery(string query, object[] criteria)
        {
            // Works on a copy of the invariant culture so numbers and dates render with '.'
            // decimals and ',' grouping whatever the caller's thread culture is; a double 1.5 on a
            // thread whose culture uses a comma decimal separator still comes out as 1.5, not 1,5.
            System.Globalization.CultureInfo EnUserCulture = System.Globalization.CultureInfo.InvariantCulture.Clone() as System.Globalization.CultureInfo;
            EnUserCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            EnUserCulture.NumberFormat.CurrencyGroupSeparator = ",";
            EnUserCulture.NumberFormat.NumberDecimalSeparator = ".";
            EnUserCulture.NumberFormat.NumberGroupSeparator = ",";
            EnUserCulture.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
            EnUserCulture.DateTimeFormat.DateSeparator = "/";

            // The thread culture is swapped only while this method runs, because o.ToString() in
            // the default branch reads it; the finally block puts the saved culture back even when
            // formatting throws.
            System.Globalization.CultureInfo cultureRestore = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = EnUserCulture;
            try
            {
                // Trimmed so the test for a leading select finds the keyword at index 0; the
                // stored query constants begin with a line break.
                query = query.Trim();
                // One rendered literal per argument; a query that uses a placeholder index beyond
                // criteria.Length makes string.Format throw FormatException.
                string[] sa = new string[criteria.Length];
                for (int i = 0; i < criteria.Length; i++)
                {
                    object o = criteria[i];
                    if (o == null)
                    {
                        sa[i] = sNULL;
                    }
                    else if (o is string)
                    {
                        string s = o as string;
                        // Wildcard handling applies only to statements that begin with select, in
                        // any case; DELETE and UPDATE text keeps a '*' in a string as an ordinary
                        // character.
                        if (s != null && query.IndexOf("select", 0, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            // A '*' in a string criterion is read as a wildcard and becomes the
                            // SQL '%'.
                            if (s.IndexOf("*") >= 0)
                            {
                                // If the query has no 'Like {i}' yet, every '= {i}' in it is
                                // rewritten to 'Like {i}'. Example: UserName "ad*" at index 4
                                // turns "[UserName] = {4}" into "[UserName] Like {4}" and the
                                // value into 'ad%', while the "{4} is null" test stays as it was.
                                if (query.IndexOf(string.Format("Like {{{0}}}", i)) < 0)
                                {
                                    query = query.Replace(string.Format("= {{{0}}}", i), string.Format("Like {{{0}}}", i));
                                    s = s.Replace("*", "%");
                                    o = s;
                                }
                                else
                                {
                                    // When the query already says 'Like {i}', the stars are
                                    // converted and one trailing '%' is removed: "ad*" becomes
                                    // "ad%" and then "ad", while "*ad" stays "%ad".
                                    s = s.Replace("*", "%");
                                    if (s.LastIndexOf("%") == s.Length - 1)
                                    {
                                        s = s.Substring(0, s.Length - 1);
                                    }
                                    o = s;
                                }
                            }
                        }
                        // Each single quote is doubled so the value stays inside its quoted
                        // literal: O'Neil becomes O''Neil.
                        if (s.IndexOf("'") >= 0)
                        {
                            s = s.Replace("'", "''");
                        }
                        // The literal carries a leading space, giving for example " 'abc'" in the
                        // finished statement.
                        sa[i] = string.Format(" '{0}'", s);
                    }
                    else if (o is bool)
                    {
                        sa[i] = ((bool)o) == false ? bFalse : bTrue;
                    }
                    else if (o is DateTime || o is DateTime?)
                    {
                        // Boxing a DateTime? that has a value yields a boxed DateTime, so both
                        // type tests match the same objects; a null DateTime? boxes to null and
                        // was already handled above. DateTime.Now is overwritten in either branch.
                        DateTime dt = DateTime.Now;
                        if (o is DateTime?)
                        {
                            DateTime? dtParm = o as DateTime?;
                            dt = dtParm.Value;
                        }
                        else
                        {
                            dt = (DateTime)o;
                        }
                        // Clamped into the range of SqlDateTime; an unset DateTime
                        // (DateTime.MinValue) is raised to SqlDateTime.MinValue rather than
                        // producing a literal outside that range.
                        if (dt < SqlDateTime.MinValue.Value)
                        {
                            dt = SqlDateTime.MinValue.Value;
                        }
                        if (dt > SqlDateTime.MaxValue)
                        {
                            dt = SqlDateTime.MaxValue.Value;
                        }
                        // Written as a quoted yyyy-MM-dd HH:mm:ss value in 24-hour form, with
                        // fractional seconds dropped and no leading space.
                        sa[i] = string.Format("'{0}'", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        // Numbers and other types go in unquoted through ToString under the
                        // culture set above; an int 42 becomes 42 and a decimal 2.50m becomes
                        // 2.50.
                        sa[i] = o.ToString();
                    }
                }
                // sa is a string[] and converts to object[], so it becomes the argument array
                // itself and sa[i] fills {i}.
                return string.Format(query, sa);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultureRestore;
            }

        }

        /// <summary>
        /// Builds the SQL and runs it through PerformQuery with the expected column types. The
        /// entity loaders read each returned object[] by index, in the order of the SELECT columns
        /// and of columnTypes.
        /// </summary>
        private static System.Collections.Generic.List<object[]> Select(string query, Type[] columnTypes, params object[] criteria)
        {
            string sql = BuildQuery(query, criteria);
            return PerformQuery(sql, columnTypes);
        }
        /// <summary>
        /// Delete and Update both go through PerformNonQuery and return its int result unchanged.
        /// </summary>
        private static int Delete(string query, params object[] criteria)
        {
            string sql = BuildQuery(query, criteria);
            return PerformNonQuery(sql);
        }
        /// <summary>
        /// The int from PerformInsertQuery is what Commit stores as the new record's key.
        /// </summary>
        private static int Insert(string query, params object[] criteria)
        {
            string sql = BuildQuery(query, criteria);
            return PerformInsertQuery(sql);
        }
        private static int Update(string query, params object[] criteria)
        {
            string sql = BuildQuery(query, criteria);
            return PerformNonQuery(sql);
        }


        // The delegate types: repeats of those in Manager.Interfaces.cs
        public static BeginTransactionHandler BeginTransaction = null;

        public static EndTransactionHandler EndTransaction = null;

        /// <summary>
        /// Static hooks assigned by the host. The wrappers above call PerformQuery, PerformNonQuery
        /// and PerformInsertQuery directly, so a call made while the needed one is still null
        /// throws NullReferenceException.
        /// </summary>
        public static QueryHandler PerformQuery = null;

        public static NonQueryHandler PerformNonQuery = null;

        public static InsertQueryHandler PerformInsertQuery = null;

        #region //_______________________________________________________ApplicationToColor
        /// <summary>
        /// Entity for one ApplicationToColor row: a key that is null until the row is inserted,
        /// plus two integer columns. Values live in the private Properties object; the public
        /// setters record changes in NeedsCommit, and Commit picks insert or update from
        /// IsNewRecord.
        /// </summary>
        [Serializable]
        public class ApplicationToColor : Model, IApplicationToColor
        {
            #region ___________________________________________________________ApplicationToColor Items
            // This could be used to avoid trips to the database
            // Currently not used, but it is serializable.
            // Can be set in the Load Method below.
            [field: NonSerialized]
            public System.Collections.Generic.List<ApplicationToColor> Items
            {
                get
                {
                    // Created on first read and kept; the loaders never fill it, so it holds only
                    // what callers add.
                    if (Property.Items == null) Property.Items = new System.Collections.Generic.List<ApplicationToColor>();
                    return Property.Items;
                }
            }
            #endregion

            #region ___________________________________________________________ApplicationToColor BindingListItems
            // This could be used for Windows Forms data bindings
            // Currently not used, but it is serializable
            // Can be set in the Load method below
            [field: NonSerialized]
            public BindingListView<ApplicationToColor> BindingListItems
            {
                get
                {
                    // Wraps Items on first read, creating Items first if needed, so the view and
                    // the list share the same items.
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<ApplicationToColor>(Items);
                    return Property.BindingListItems;
                }
            }
            #endregion

            #region ___________________________________________________________ApplicationToColorId
            /// <summary>
            /// The row key; null while the object has not been stored.
            /// </summary>
            [field: NonSerialized]
            public int? ApplicationToColorId
            {
                get
                {
                    return Property.ApplicationToColorId;
                }
                set
                {
                    // Comparing before assigning means writing the current value again leaves
                    // NeedsCommit unchanged.
                    if (Property.ApplicationToColorId != value) NeedsCommit = true;
                    Property.ApplicationToColorId = value;
                    // The key doubles as the new-record flag: a non-null id makes Commit issue an
                    // UPDATE against it, and setting null makes the next Commit INSERT a fresh
                    // row.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    // The notification is raised on every assignment, even when the value did not
                    // change.
                    OnPropertyChanged("ApplicationToColorId");
                }
            }
            #endregion
            #region ___________________________________________________________CustomColorId
            [field: NonSerialized]
            public int CustomColorId
            {
                get
                {
                    return Property.CustomColorId;
                }
                set
                {
                    if (Property.CustomColorId != value) NeedsCommit = true;
                    Property.CustomColorId = value;
                    OnPropertyChanged("CustomColorId");
                }
            }
            #endregion
            #region ___________________________________________________________CustomColorApplicationId
            [field: NonSerialized]
            public int CustomColorApplicationId
            {
                get
                {
                    return Property.CustomColorApplicationId;
                }
                set
                {
                    if (Property.CustomColorApplicationId != value) NeedsCommit = true;
                    Property.CustomColorApplicationId = value;
                    OnPropertyChanged("CustomColorApplicationId");
                }
            }
            #endregion

            #region ___________________________________________________________Internal
            /// <summary>
            /// Loaders set this to false on the instances they build, and Commit sets it to false
            /// after a successful insert.
            /// </summary>
            private bool IsNewRecord = true;    // True if not yet saved to database            
            /// <summary>
            /// Starts true so a newly constructed object is written on its first Commit; the
            /// loaders clear it on the objects they return.
            /// </summary>
            public bool NeedsCommit = true;     // True if anything changed
            /// <summary>
            /// Link used while the loaders chain result rows in read order.
            /// </summary>
            public ApplicationToColor Next = null;

            // Hide the data members inside object and expose through the public properties above
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// The cached collections are NonSerialized, so they come back null after
                /// deserialization and their getters rebuild them.
                /// </summary>
                [NonSerialized]
                public System.Collections.Generic.List<ApplicationToColor> Items;
                [NonSerialized]
                public BindingListView<ApplicationToColor> BindingListItems;
                public int? ApplicationToColorId = null;
                public int CustomColorId;
                public int CustomColorApplicationId;
            };
            [Serializable]
            private class Relations
            {
            }
            private Properties Property = new Properties();
            /// <summary>
            /// Empty for this entity, which has no reference properties.
            /// </summary>
            private Relations Relation = new Relations();
            /// <summary>
            /// Set for the span of Commit so a re-entrant call returns at once instead of writing a
            /// second time.
            /// </summary>
            private bool Committing = false;
            #endregion
            #region ___________________________________________________________Standard Constructors
            /// <summary>
            /// Keeps the defaults: a null key, so IsNewRecord and NeedsCommit are both true.
            /// </summary>
            public ApplicationToColor()
            {
            }
            /// <summary>
            /// Writes straight to Property, so no change notification is raised and NeedsCommit
            /// keeps its initial true; the key stays null, so the object is a new record. A call
            /// with no arguments binds to the parameterless constructor above.
            /// </summary>
            public ApplicationToColor(int CustomColorId = 0, int CustomColorApplicationId = 0)
            {
                Property.CustomColorId = CustomColorId;
                Property.CustomColorApplicationId = CustomColorApplicationId;
            }
            #endregion

            #region ___________________________________________________________Load methods
            //_______________________________________________________________________
            // Pass a SelectParams to the Select to have all the criteria broken out into 
            // optional parameters.  It's a nice way to focus on the selection criteria 
            // without need to wade through optional params that aren't of interest.
            public class SelectParams
            {
                /// <summary>
                /// Each null field becomes NULL in the query and drops that condition; a set field
                /// must match exactly.
                /// </summary>
                public int? ApplicationToColorId = null;
                public int? CustomColorId = null;
                public int? CustomColorApplicationId = null;
            }
            /// <summary>
            /// Returns every matching row in the order PerformQuery gave them, or an empty list
            /// when nothing matches; a null sp throws when its fields are read.
            /// </summary>
            public static System.Collections.Generic.List<ApplicationToColor> Select(SelectParams sp)
            {
                int? _ApplicationToColorId = sp.ApplicationToColorId;
                int? _CustomColorId = sp.CustomColorId;
                int? _CustomColorApplicationId = sp.CustomColorApplicationId;
                // Arguments must stay in placeholder order: {0} the key, {1} CustomColorId, {2}
                // CustomColorApplicationId. Example: with only CustomColorId = 7 the WHERE reads
                // (NULL is null OR [ApplicationToColorId] = NULL) AND (7 is null OR
                // [CustomColorId] = 7) AND (NULL is null OR ...), so only the CustomColorId test
                // filters.
                System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object[] { _ApplicationToColorId, _CustomColorId, _CustomColorApplicationId });

                // Linking forward from the head gives out first rows first without need for any re-sorting
                ApplicationToColor Head = null;
                ApplicationToColor Current = null;
                // Each row becomes a new instance appended at the tail through Next while Head
                // keeps the first, so the chain keeps the query's row order.
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new ApplicationToColor();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new ApplicationToColor();
                        Current = Current.Next;
                    }
                    // Fields are written to Property directly, past the setters, so loading raises
                    // no notifications and leaves NeedsCommit alone. Columns are read by position:
                    // row[0] unboxes to int?, row[1] and row[2] to int.
                    Current.IsNewRecord = false;
                    Current.Property.ApplicationToColorId = (int?)row[0];
                    Current.Property.CustomColorId = (int)row[1];
                    Current.Property.CustomColorApplicationId = (int)row[2];
                }
                System.Collections.Generic.List<ApplicationToColor> rList = new System.Collections.Generic.List<ApplicationToColor>();
                // Walks the chain from the head into the result list, clearing NeedsCommit on each
                // item so freshly loaded rows are not written back by Commit unless a setter
                // changes them.
                while (Head != null)
                {
                    Head.NeedsCommit = false;
                    rList.Add(Head);
                    Head = Head.Next;
                }
                return rList;
            }

            //_______________________________________________________________________
            // If the query returns more than one, it only gets the first
            public static ApplicationToColor SelectFirst(int? ApplicationToColorId=null, int? CustomColorId=null, int? CustomColorApplicationId=null)
            {
                // Runs the same query as Select and builds the whole chain; only the head has its
                // NeedsCommit cleared, and later rows stay reachable through its Next.
                System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object[] { ApplicationToColorId, CustomColorId, CustomColorApplicationId });

                // Linking forward from the head gives out first rows first without need for any re-sorting
                ApplicationToColor Head = null;
                ApplicationToColor Current = null;
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new ApplicationToColor();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new ApplicationToColor();
                        Current = Current.Next;
                    }
                    Current.IsNewRecord = false;
                    Current.Property.ApplicationToColorId = (int?)row[0];
                    Current.Property.CustomColorId = (int)row[1];
                    Current.Property.CustomColorApplicationId = (int)row[2];
                }
                if (Head != null) Head.NeedsCommit = false;
                // Null when no row matched.
                if (Head != null) return Head;
                else return null;
            }

            //_______________________________________________________________________
            // The caller will have to import the namespaces List<ApplicationToColor>
            public static System.Collections.Generic.List<ApplicationToColor> SelectWithQuery(string query, int? ApplicationToColorId = null, int? CustomColorId = null, int? CustomColorApplicationId = null)
            {
                // The caller's query must use {0} to {2} for the three arguments in this order and
                // must return the three columns in SelectQuery's order, because rows are read by
                // index. A query that begins with select also gets BuildQuery's '*' to Like
                // rewrite.
                System.Collections.Generic.List<object[]> list = Manager.Select(query, ColumnTypes, new object[] { ApplicationToColorId, CustomColorId, CustomColorApplicationId });

                // Linking forward from the head gives out first rows first without need for any re-sorting
                ApplicationToColor Head = null;
                ApplicationToColor Current = null;
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new ApplicationToColor();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new ApplicationToColor();
                        Current = Current.Next;
                    }
                    Current.IsNewRecord = false;
                    Current.Property.ApplicationToColorId = (int?)row[0];
                    Current.Property.CustomColorId = (int)row[1];
                    Current.Property.CustomColorApplicationId = (int)row[2];
                }
                System.Collections.Generic.List<ApplicationToColor> rList = new System.Collections.Generic.List<ApplicationToColor>();
                while (Head != null)
                {
                    Head.NeedsCommit = false;
                    rList.Add(Head);
                    Head = Head.Next;
                }
                return rList;
            }

            //_______________________________________________________________________
            public static ApplicationToColor SelectOne(int ApplicationToColorId)
            {
                // The int key is boxed and rendered through ToString, and the other two filters
                // become NULL, so only the key decides. Example: SelectOne(5) yields (5 is null OR
                // [ApplicationToColorId] = 5) AND (NULL is null OR ...) AND (NULL is null OR ...).
                System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object[] { ApplicationToColorId, null, null });

                ApplicationToColor Head = null;
                ApplicationToColor Current = null;
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new ApplicationToColor();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new ApplicationToColor();
                        Current = Current.Next;
                    }
                    Current.IsNewRecord = false;
                    Current.Property.ApplicationToColorId = (int?)row[0];
                    Current.Property.CustomColorId = (int)row[1];
                    Current.Property.CustomColorApplicationId = (int)row[2];
                }
                if (Head != null) Head.NeedsCommit = false;
                // Null when no row has that key.
                return Head;
            }

            //_______________________________________________________________________
            public static int Delete(int? ApplicationToColorId = null, int? CustomColorId = null, int? CustomColorApplicationId = null)
            {
                // Any null argument drops its condition, so Delete() with no arguments makes every
                // clause true and matches every row of the table; the result is whatever
                // PerformNonQuery returns.
                return Manager.Delete(DeleteQuery, new object[] { ApplicationToColorId, CustomColorId, CustomColorApplicationId });
            }
            #endregion
            #region ___________________________________________________________Commit methods
            //_______________________________________________________________________
            public static int Insert(int? CustomColorId = null, int? CustomColorApplicationId = null)
            {
                // Arguments fill {0} and {1} of InsertQuery's VALUES list, and a null argument
                // inserts NULL; the key column is not listed, and the returned int comes from
                // PerformInsertQuery.
                return Manager.Insert(InsertQuery, new object[] { CustomColorId, CustomColorApplicationId });
            }
            //_______________________________________________________________________
            // Update does not commit any children, just the direct properties of itself
            public static int Update(int? ApplicationToColorId = null, int? CustomColorId = null, int? CustomColorApplicationId = null)
            {
                // In UpdateQuery, {0} picks the row by key in the WHERE clause, and {1} and {2}
                // are written into the SET list.
                return Manager.Update(UpdateQuery, new object[] { ApplicationToColorId, CustomColorId, CustomColorApplicationId });
            }

            //_______________________________________________________________________
            // Commit this item and all its relations if need be
            public void Commit()
            {
                if (Committing) return;     // Avoids recursion

                // A stored, unchanged object is skipped; a new record is always written, even when
                // NeedsCommit is false.
                if (!IsNewRecord && !NeedsCommit)
                {
                    return;
                }
                // Cleared before the write; the catch restores it when the write throws, so a
                // failed commit can be retried.
                NeedsCommit = false;
                Committing = true;
                try
                {

                if (!IsNewRecord)
                {
                    Update(ApplicationToColorId, CustomColorId, CustomColorApplicationId);
                }
                else
                {
                    // The returned key goes straight into Property, not through the setter, so no
                    // notification is raised and NeedsCommit stays false; the next Commit on this
                    // object issues an update.
                    Property.ApplicationToColorId = Insert(CustomColorId, CustomColorApplicationId);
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
                    // Runs on success and on failure so the object can be committed again later.
                    Committing = false;
                }
            }
            #endregion
            #region ___________________________________________________________DB Queries
            //_______________________________________________________________________
            internal const string IdsQuery = @"
SELECT
ApplicationToColorId
FROM
[ApplicationToColor]
WHERE
({0} is null OR [ApplicationToColorId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [CustomColorApplicationId] = {2})
";

            //_______________________________________________________________________
            internal const string DeleteQuery = @"
DELETE FROM [ApplicationToColor] WHERE
({0} is null OR [ApplicationToColorId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [CustomColorApplicationId] = {2})
";

            //_______________________________________________________________________
            internal const string InsertQuery = @"
INSERT INTO [ApplicationToColor]
([CustomColorId]
,[CustomColorApplicationId])
VALUES
(
{0}
,{1}
)

";

            //_______________________________________________________________________
            internal const string UpdateQuery = @"
UPDATE [ApplicationToColor] SET
[CustomColorId] = {1}
,[CustomColorApplicationId] = {2}
WHERE
([ApplicationToColorId] = {0})
";

            //_______________________________________________________________________
            internal const string SelectQuery = @"
SELECT
[ApplicationToColorId]
,[CustomColorId]
,[CustomColorApplicationId]
FROM
[ApplicationToColor]
WHERE
({0} is null OR [ApplicationToColorId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [CustomColorApplicationId] = {2})
";

            //_______________________________________________________________________
            private static Type[] ColumnTypes = new Type[] 
        { 
            typeof(int), 
            typeof(int), 
            typeof(int)
        };
            #endregion
        }
        #endregion
        #region //_______________________________________________________AuditJob
        /// <summary>
        /// Entity for one AuditJob row: a date, a job reference held as JobId, and two text
        /// columns. It follows the same Property, NeedsCommit and IsNewRecord pattern as
        /// ApplicationToColor. It adds a lazily loaded Job relation, which Commit writes before the
        /// AuditJob itself so that JobId holds a real key.
        /// </summary>
        [Serializable]
        public class AuditJob : Model, IAuditJob
        {
            #region ___________________________________________________________AuditJob Items
            // This could be used to avoid trips to the database
            // Currently not used, but it is serializable.
            // Can be set in the Load Method below.
            [field: NonSerialized]
            public System.Collections.Generic.List<AuditJob> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new System.Collections.Generic.List<AuditJob>();
                    return Property.Items;
                }
            }
            #endregion

            #region ___________________________________________________________AuditJob BindingListItems
            // This could be used for Windows Forms data bindings
            // Currently not used, but it is serializable
            // Can be set in the Load method below
            [field: NonSerialized]
            public BindingListView<AuditJob> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<AuditJob>(Items);
                    return Property.BindingListItems;
                }
            }
            #endregion

            #region ___________________________________________________________AuditJobId
            [field: NonSerialized]
            public int? AuditJobId
            {
                get
                {
                    return Property.AuditJobId;
                }
                set
                {
                    if (Property.AuditJobId != value) NeedsCommit = true;
                    Property.AuditJobId = value;
                    // As with ApplicationToColorId, null marks the object new so Commit inserts,
                    // and any id marks it stored so Commit updates.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    OnPropertyChanged("AuditJobId");
                }
            }
            #endregion
            #region ___________________________________________________________AuditDate
            [field: NonSerialized]
            public DateTime AuditDate
            {
                get
                {
                    return Property.AuditDate;
                }
                set
                {
                    // DateTime != compares values, so assigning an equal date leaves NeedsCommit
                    // as it was.
                    if (Property.AuditDate != value) NeedsCommit = true;
                    Property.AuditDate = value;
                    OnPropertyChanged("AuditDate");
                }
            }
            #endregion
            #region ___________________________________________________________JobId
            [field: NonSerialized]
            public int JobId
            {
                get
                {
                    return Property.JobId;
                }
                set
                {
                    // Changing JobId does not reload or clear a Job already cached in Relation;
                    // the Job getter keeps returning the cached object until Job is assigned
                    // again.
                    if (Property.JobId != value) NeedsCommit = true;
                    Property.JobId = value;
                    OnPropertyChanged("JobId");
                }
            }
            #endregion
            #region ___________________________________________________________ActionResult
            [field: NonSerialized]
            public string ActionResult
            {
                get
                {
                    return Property.ActionResult;
                }
                set
                {
                    // String != compares contents, so assigning text equal to the current value
                    // does not flag a change.
                    if (Property.ActionResult != value) NeedsCommit = true;
                    Property.ActionResult = value;
                    OnPropertyChanged("ActionResult");
                }
            }
            #endregion
            #region ___________________________________________________________UserName
            [field: NonSerialized]
            public string UserName
            {
                get
                {
                    return Property.UserName;
                }
                set
                {
                    if (Property.UserName != value) NeedsCommit = true;
                    Property.UserName = value;
                    OnPropertyChanged("UserName");
                }
            }
            #endregion
            #region Setters Foreign Keys (slogloads: this also sets Property.FKColumnName)
            //_______________________________________________________________________
            // This syntax is seen as Setter.ReferenceProperty here: Set_JobId
            // This will prevent the user from clearing the JobId via a null assignment
            public Job Set_JobId
            {
                // No get accessor
                set
                {
                    // Flags a change even when the id is the same, and assigns through the JobId
                    // setter. A null Job, or one whose JobId is still null, throws instead of
                    // clearing the key.
                    NeedsCommit = true;
                    if (value != null && value.JobId != null)
                        JobId = value.JobId.Value;
                    else
                        throw new Exception("Assignment of Null Foreign Key");
                }
            }
            #endregion
            #region ___________________________________________________________Reference Properties
            //_______________________________________________________________________
            // The security model here is that you can always overwrite a lazy load
            // with your own data.  It will always satisfy the null check on first use
            // of the property and it will therefore never get loaded from the database
            public Job Job
            {
                get
                {
                    // A cached or caller-assigned Job wins; the database is consulted only when
                    // nothing is cached.
                    if (Relation.Job != null) return Relation.Job;

                    // If there's an existing ID, load from db, otherwise create a new one
                    if (JobId != 0)
                    {
                        // A non-zero JobId loads that Job through Job.SelectOne and caches the
                        // result.
                        Relation.Job = Job.SelectOne(JobId);
                    }
                    else
                    {
                        // With JobId 0 a blank Job is created and cached, so just reading this
                        // property leaves Relation.Job non-null and makes the next Commit commit
                        // that Job and take its key.
                        Relation.Job = new Job();
                    }
                    return Relation.Job;
                }
                set
                {
                    // Are we changed?
                    if (Relation.Job != value) NeedsCommit = true;
                    // Expects a Job object: value.JobId is read right after this assignment.
                    Relation.Job = value;
                    // Get the foreign key
                    // Relation.Job.JobId is the set so I don't want to use it to try 
                    // and set monitorable Property.JobId unless it's not null
                    if (value.JobId.HasValue)
                    {
                        // A Job that already has a key copies it into JobId, flagging a change
                        // when it differs.
                        if (JobId != value.JobId.Value) NeedsCommit = true;
                        JobId = value.JobId.Value;
                    }
                    else
                    {
                        // A Job without a key sets JobId to 0; Commit then commits that Job first
                        // and copies its new key.
                        JobId = 0;
                    }

                }
            }
            #endregion


            #region ___________________________________________________________Internal
            private bool IsNewRecord = true;    // True if not yet saved to database            
            public bool NeedsCommit = true;     // True if anything changed
            /// <summary>
            /// Link used while the loaders chain result rows in read order.
            /// </summary>
            public AuditJob Next = null;

            // Hide the data members inside object and expose through the public properties above
            [Serializable]
            private class Properties
            {
                [NonSerialized]
                public System.Collections.Generic.List<AuditJob> Items;
                [NonSerialized]
                public BindingListView<AuditJob> BindingListItems;
                public int? AuditJobId = null;
                /// <summary>
                /// A new object's date is its construction time, and both strings start empty
                /// rather than null.
                /// </summary>
                public DateTime AuditDate = DateTime.Now;
                public int JobId;
                public string ActionResult = string.Empty;
                public string UserName = string.Empty;
            };
            [Serializable]
            private class Relations
            {
                /// <summary>
                /// Cache behind the Job property; null means it has been neither read nor assigned.
                /// </summary>
                public Job Job = null;
            }
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            private bool Committing = false;
            #endregion
            #region ___________________________________________________________Standard Constructors
            public AuditJob()
            {
            }
            /// <summary>
            /// A missing AuditDate falls back to the current time; the other values are copied into
            /// Property without notifications.
            /// </summary>
            public AuditJob(DateTime? AuditDate = null, int JobId = 0, string ActionResult = "", string UserName = "")
            {
                Property.AuditDate = AuditDate == null ? DateTime.Now : AuditDate.Value;
                Property.JobId = JobId;
                Property.ActionResult = ActionResult;
                Property.UserName = UserName;
            }
            #endregion

            #region ___________________________________________________________Load methods
            //_______________________________________________________________________
            // Pass a SelectParams to the Select to have all the criteria broken out into 
            // optional parameters.  It's a nice way to focus on the selection criteria 
            // without need to wade through optional params that aren't of interest.
            public class SelectParams
            {
                /// <summary>
                /// A null field, strings included, drops that condition from the WHERE clause; a
                /// string containing '*' is matched with Like.
                /// </summary>
                public int? AuditJobId = null;
                public DateTime? AuditDate = null;
                public int? JobId = null;
                public string ActionResult = null;
                public string UserName = null;
            }
            public static System.Collections.Generic.List<AuditJob> Select(SelectParams sp)
            {
                int? _AuditJobId = sp.AuditJobId;
                DateTime? _AuditDate = sp.AuditDate;
                int? _JobId = sp.JobId;
                string _ActionResult = sp.ActionResult;
                string _UserName = sp.UserName;
                // Arguments map to {0} through {4} in SelectQuery's column order. Example: setting
                // only UserName "ad*" gives (NULL is null OR [AuditJobId] = NULL) ... AND ( 'ad%'
                // is null OR [UserName] Like  'ad%').
                System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object[] { _AuditJobId, _AuditDate, _JobId, _ActionResult, _UserName });

                // Linking forward from the head gives out first rows first without need for any re-sorting
                AuditJob Head = null;
                AuditJob Current = null;
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new AuditJob();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new AuditJob();
                        Current = Current.Next;
                    }
                    Current.IsNewRecord = false;
                    // Casts are by position: row[1] must be a DateTime, and row[3] and row[4] a
                    // string or null, or the cast throws InvalidCastException.
                    Current.Property.AuditJobId = (int?)row[0];
                    Current.Property.AuditDate = (DateTime)row[1];
                    Current.Property.JobId = (int)row[2];
                    Current.Property.ActionResult = (string)row[3];
                    Current.Property.UserName = (string)row[4];
                }
                // Clearing NeedsCommit while moving each item into the list marks it as matching
                // the database.
                System.Collections.Generic.List<AuditJob> rList = new System.Collections.Generic.List<AuditJob>();
                while (Head != null)
                {
                    Head.NeedsCommit = false;
                    rList.Add(Head);
                    Head = Head.Next;
                }
                return rList;
            }

            //_______________________________________________________________________
            // If the query returns more than one, it only gets the first
            public static AuditJob SelectFirst(int? AuditJobId = null, DateTime? AuditDate = null, int? JobId = null, string ActionResult = null, string UserName = null)
            {
                // Only the first row, which is returned, has NeedsCommit cleared; null when
                // nothing matches.
                System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object[] { AuditJobId, AuditDate, JobId, ActionResult, UserName });

                // Linking forward from the head gives out first rows first without need for any re-sorting
                AuditJob Head = null;
                AuditJob Current = null;
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new AuditJob();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new AuditJob();
                        Current = Current.Next;
                    }
                    Current.IsNewRecord = false;
                    Current.Property.AuditJobId = (int?)row[0];
                    Current.Property.AuditDate = (DateTime)row[1];
                    Current.Property.JobId = (int)row[2];
                    Current.Property.ActionResult = (string)row[3];
                    Current.Property.UserName = (string)row[4];
                }
                if (Head != null) Head.NeedsCommit = false;
                if (Head != null) return Head;
                else return null;
            }

            //_______________________________________________________________________
            // The caller will have to import the namespaces List<AuditJob>
            public static System.Collections.Generic.List<AuditJob> SelectWithQuery(string query, int? AuditJobId = null, DateTime? AuditDate = null, int? JobId = null, string ActionResult = null, string UserName = null)
            {
                // query must take five placeholders, {0} to {4}, for the arguments and must return
                // the five columns in SelectQuery's order.
                System.Collections.Generic.List<object[]> list = Manager.Select(query, ColumnTypes, new object[] { AuditJobId, AuditDate, JobId, ActionResult, UserName });

                // Linking forward from the head gives out first rows first without need for any re-sorting
                AuditJob Head = null;
                AuditJob Current = null;
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new AuditJob();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new AuditJob();
                        Current = Current.Next;
                    }
                    Current.IsNewRecord = false;
                    Current.Property.AuditJobId = (int?)row[0];
                    Current.Property.AuditDate = (DateTime)row[1];
                    Current.Property.JobId = (int)row[2];
                    Current.Property.ActionResult = (string)row[3];
                    Current.Property.UserName = (string)row[4];
                }
                System.Collections.Generic.List<AuditJob> rList = new System.Collections.Generic.List<AuditJob>();
                while (Head != null)
                {
                    Head.NeedsCommit = false;
                    rList.Add(Head);
                    Head = Head.Next;
                }
                return rList;
            }

            //_______________________________________________________________________
            public static AuditJob SelectOne(int AuditJobId)
            {
                // Filters by key alone; the four other filters become NULL.
                System.Collections.Generic.List<object[]> list = Manager.Select(SelectQuery, ColumnTypes, new object[] { AuditJobId, null, null, null, null });

                AuditJob Head = null;
                AuditJob Current = null;
                foreach (object[] row in list)
                {
                    if (Current == null)
                    {
                        Head = new AuditJob();
                        Current = Head;
                    }
                    else
                    {
                        Current.Next = new AuditJob();
                        Current = Current.Next;
                    }
                    Current.IsNewRecord = false;
                    Current.Property.AuditJobId = (int?)row[0];
                    Current.Property.AuditDate = (DateTime)row[1];
                    Current.Property.JobId = (int)row[2];
                    Current.Property.ActionResult = (string)row[3];
                    Current.Property.UserName = (string)row[4];
                }
                if (Head != null) Head.NeedsCommit = false;
                return Head;
            }

            //_______________________________________________________________________
            public static int Delete(int? AuditJobId = null, DateTime? AuditDate = null, int? JobId = null, string ActionResult = null, string UserName = null)
            {
                // Null arguments drop their conditions, so Delete() with no arguments matches
                // every row. A date is compared as a yyyy-MM-dd HH:mm:ss literal, and a '*' in a
                // string is compared literally because the statement starts with DELETE, not
                // select.
                return Manager.Delete(DeleteQuery, new object[] { AuditJobId, AuditDate, JobId, ActionResult, UserName });
            }
            #endregion
            #region ___________________________________________________________Commit methods
            //_______________________________________________________________________
            public static int Insert(DateTime? AuditDate = null, int? JobId = null, string ActionResult = null, string UserName = null)
            {
                // Fills {0} to {3} in VALUES order: AuditDate, JobId, ActionResult, UserName; a
                // null argument inserts NULL.
                return Manager.Insert(InsertQuery, new object[] { AuditDate, JobId, ActionResult, UserName });
            }
            //_______________________________________________________________________
            // Update does not commit any children, just the direct properties of itself
            public static int Update(int? AuditJobId = null, DateTime? AuditDate = null, int? JobId = null, string ActionResult = null, string UserName = null)
            {
                // {0} is the key in the WHERE clause; {1} to {4} are the SET values.
                return Manager.Update(UpdateQuery, new object[] { AuditJobId, AuditDate, JobId, ActionResult, UserName });
            }

            //_______________________________________________________________________
            // Commit this item and all its relations if need be
            public void Commit()
            {
                if (Committing) return;     // Avoids recursion
                //============================================================
                // If the relation property is set, i.e. the member property is not null
                // Then check if the relation NeedsCommit
                // If the parent needs to be commited, this guarantees it has the correct ID to set the FK's for the children being commited
                if (!NeedsCommit && Relation.Job != null)
                {
                    // A stored record whose only change is in its cached Job is still written, so
                    // JobId is refreshed from that Job after it commits.
                    if (Relation.Job.NeedsCommit)
                    {
                        NeedsCommit = true;
                    }
                }

                if (!IsNewRecord && !NeedsCommit)
                {
                    return;
                }
                // Cleared before writing and restored in the catch if anything below throws,
                // including the Job commit.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Fix length violations in string properties
                if (ActionResult == null) ActionResult = string.Empty;
                // Text is capped at 50 characters before writing: a 60-character ActionResult
                // keeps its first 50, and null becomes empty so the column receives '' instead of
                // NULL.
                if (ActionResult != null && ActionResult.Length > 50) ActionResult = ActionResult.Substring(0, 50);
                if (UserName == null) UserName = string.Empty;
                if (UserName != null && UserName.Length > 50) UserName = UserName.Substring(0, 50);


                //============================================================
                if (Relation.Job != null)
                {
                    // The related Job is committed first so that its key exists; JobId.Value
                    // throws InvalidOperationException if the Job still has no key afterwards.
                    Job.Commit();
                    JobId = this.Job.JobId.Value;
                }
                else if (JobId == 0 && this.Job != null)
                {
                    // Reading this.Job here with JobId 0 creates and caches a blank Job. So
                    // whenever no Job was cached and JobId is 0, this branch commits a new Job and
                    // links to it.
                    Job.Commit();
                    JobId = this.Job.JobId.Value;
                }


                // Update writes every column against the key; Insert's returned key goes straight
                // into Property and the object becomes a stored record.
                if (!IsNewRecord)
                {
                    Update(AuditJobId, AuditDate, JobId, ActionResult, UserName);
                }
                else
                {
                    Property.AuditJobId = Insert(AuditDate, JobId, ActionResult, UserName);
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
                    // Cleared on every exit so later Commit calls are not skipped.
                    Committing = false;
                }
            }
            #endregion
            #region ___________________________________________________________DB Queries
            //_______________________________________________________________________
            internal const string IdsQuery = @"
SELECT
AuditJobId
FROM
[AuditJob]
WHERE
({0} is null OR [AuditJobId] = {0})
 AND ({1} is null OR [AuditDate] = {1})
 AND ({2} is null OR [JobId] = {2})
 AND ({3} is null OR [ActionResult] = {3})
 AND ({4} is null OR [UserName] = {4})
";

            //_______________________________________________________________________
            internal const string DeleteQuery = @"
DELETE FROM [AuditJob] WHERE
({0} is null OR [AuditJobId] = {0})
 AND ({1} is null OR [AuditDate] = {1})
 AND ({2} is null OR [JobId] = {2})
 AND ({3} is null OR [ActionResult] = {3})
 AND ({4} is null OR [UserName] = {4})
";

            //_______________________________________________________________________
            internal const string InsertQuery = @"
INSERT INTO [AuditJob]
([AuditDate]
,[JobId]
,[ActionResult]
,[UserName])
VALUES
(
{0}
,{1}
,{2}
,{3}
)

";

            //_______________________________________________________________________
            internal const string UpdateQuery = @"
UPDATE [AuditJob] SET
[AuditDate] = {1}
,[JobId] = {2}
,[ActionResult] = {3}
,[UserName] = {4}
WHERE
([AuditJobId] = {0})
";

            //_______________________________________________________________________
            internal const string SelectQuery = @"
SELECT
[AuditJobId]
,[AuditDate]
,[JobId]
,[ActionResult]
,[UserName]
FROM
[AuditJob]
WHERE
({0} is null OR [AuditJobId] = {0})
 AND ({1} is null OR [AuditDate] = {1})
 AND ({2} is null OR [JobId] = {2})
 AND ({3} is null OR [ActionResult] = {3})
 AND ({4} is null OR [UserName] = {4})
";

            //_______________________________________________________________________
            private static Type[] ColumnTypes = new Type[] 
        { 
            typeof(int), 
            typeof(DateTime), 
            typeof(int), 
            typeof(string), 
            typeof(string)
        };
            #endregion
        }
        #endregion
        #region //_______________________________________________________AuditMix
        [Serializable]
        public partial class AuditMix : Model, IAuditMix
        {
            #region ___________________________________________________________DB Queries
            //_______________________________________________________________________
            internal const string IdsQuery = @"
SELECT
AuditMixId
FROM
[AuditMix]
WHERE
({0} is null OR [AuditMixId] = {0})
 AND ({1} is null OR [AuditDate] = {1})
 AND ({2} is null OR [MixId] = {2})
 AND ({3} is null OR [ActionResult] = {3})
 AND ({4} is null OR [MixerName] = {4})
";

            //_______________________________________________________________________
            internal const string DeleteQuery = @"
DELETE FROM [AuditMix] WHERE
({0} is null OR [AuditMixId] = {0})
 AND ({1} is null OR [AuditDate] = {1})
 AND ({2} is null OR [MixId] = {2})
 AND ({3} is null OR [ActionResult] = {3})
 AND ({4} is null OR [MixerName] = {4})
";

            //_______________________________________________________________________
            internal const string InsertQuery = @"
INSERT INTO [AuditMix]
([AuditDate]
,[MixId]
,[ActionResult]
,[MixerName])
VALUES
(
{0}
,{1}
,{2}
,{3}
)

";

            //_______________________________________________________________________
            internal const string UpdateQuery = @"
UPDATE [AuditMix] SET
[AuditDate] = {1}
,[MixId] = {2}
,[ActionResult] = {3}
,[MixerName] = {4}
WHERE
([AuditMixId] = {0})
";

            //_______________________________________________________________________
            internal const string SelectQuery = @"
SELECT
[AuditMixId]
,[AuditDate]
,[MixId]
,[ActionResult]
,[MixerName]
FROM
[AuditMix]
WHERE
({0} is null OR [AuditMixId] = {0})
 AND ({1} is null OR [AuditDate] = {1})
 AND ({2} is null OR [MixId] = {2})
 AND ({3} is null OR [ActionResult] = {3})
 AND ({4} is null OR [MixerName] = {4})
";
            #endregion
        }
        #endregion
    }
}

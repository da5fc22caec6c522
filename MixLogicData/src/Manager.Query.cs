/*
 * Turns an SQL template with {n} slots and its argument values into one literal SQL string, then
 * hands that string to a backend delegate. Select, Delete, Insert and Update each call BuildQuery
 * first and pass the result to PerformQuery, PerformNonQuery or PerformInsertQuery. These are
 * static fields shared by every table class, and they must be set before any call.
 */
using System;
using System.Data.SqlTypes;

namespace MixLogicData
{
    // The query plumbing the table classes call: values are written into the {n} slots of their SQL, and the
    // statement is run by whichever layer (SQLiteServerLayer, SQLServerLayer) set the static handlers below.
    public partial class Manager
    {
        private const string sNULL = "NULL";
        private const string bTrue = "1";
        private const string bFalse = "0";

        private static string BuildQuery(string query, object[] criteria)
        {
            // InvariantCulture is read-only, so a writable clone is made to pin the separators.
            // Numbers then always format with '.', e.g. 1.5 rather than 1,5.
            System.Globalization.CultureInfo EnUserCulture = System.Globalization.CultureInfo.InvariantCulture.Clone() as System.Globalization.CultureInfo;
            EnUserCulture.NumberFormat.CurrencyDecimalSeparator = ".";
            EnUserCulture.NumberFormat.CurrencyGroupSeparator = ",";
            EnUserCulture.NumberFormat.NumberDecimalSeparator = ".";
            EnUserCulture.NumberFormat.NumberGroupSeparator = ",";
            EnUserCulture.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
            EnUserCulture.DateTimeFormat.DateSeparator = "/";

            // The caller's culture is saved here and restored in finally, even when formatting
            // throws.
            System.Globalization.CultureInfo cultureRestore = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = EnUserCulture;
            try
            {
                // The trim lets templates that begin with a newline still match the "select" test
                // below.
                query = query.Trim();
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
                        // Wildcard handling applies only to queries starting with select. Delete
                        // and Update strings keep '*' literally.
                        if (s != null && query.IndexOf("select", 0, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            if (s.IndexOf("*") >= 0)
                            {
                                // Example: "ab*" in slot 2 turns "= {2}" into "Like {2}" and
                                // becomes "ab%". If the template already says "Like {2}", it
                                // becomes "ab" instead, because a trailing % is dropped.
                                if (query.IndexOf(string.Format("Like {{{0}}}", i)) < 0)
                                {
                                    query = query.Replace(string.Format("= {{{0}}}", i), string.Format("Like {{{0}}}", i));
                                    s = s.Replace("*", "%");
                                    o = s;
                                }
                                else
                                {
                                    s = s.Replace("*", "%");
                                    if (s.LastIndexOf("%") == s.Length - 1)
                                    {
                                        s = s.Substring(0, s.Length - 1);
                                    }
                                    o = s;
                                }
                            }
                        }
                        // Doubling apostrophes keeps the value inside its quotes, e.g. O'Neil
                        // becomes 'O''Neil'.
                        if (s.IndexOf("'") >= 0)
                        {
                            s = s.Replace("'", "''");
                        }
                        sa[i] = string.Format(" '{0}'", s);
                    }
                    else if (o is bool)
                    {
                        sa[i] = ((bool)o) == false ? bFalse : bTrue;
                    }
                    else if (o is DateTime)
                    {
                        DateTime dt = (DateTime)o;
                        // Dates are clamped into SqlDateTime's range, so DateTime.MinValue is
                        // written as that range's minimum rather than being sent unchanged.
                        if (dt < SqlDateTime.MinValue.Value)
                        {
                            dt = SqlDateTime.MinValue.Value;
                        }
                        if (dt > SqlDateTime.MaxValue)
                        {
                            dt = SqlDateTime.MaxValue.Value;
                        }
                        sa[i] = string.Format("'{0}'", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else
                    {
                        // Other types use ToString under the swapped culture, so decimals and
                        // doubles get '.' separators.
                        sa[i] = o.ToString();
                    }
                }
                // A slot number at or above criteria.Length makes string.Format throw
                // FormatException.
                return string.Format(query, sa);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultureRestore;
            }
        }

        private static System.Collections.Generic.List<object[]> Select(string query, Type[] columnTypes, params object[] criteria)
        {
            return PerformQuery(BuildQuery(query, criteria), columnTypes);
        }
        private static int Delete(string query, params object[] criteria)
        {
            return PerformNonQuery(BuildQuery(query, criteria));
        }
        private static int Insert(string query, params object[] criteria)
        {
            // PerformInsertQuery's result is what Commit stores as the new record's key.
            return PerformInsertQuery(BuildQuery(query, criteria));
        }
        private static int Update(string query, params object[] criteria)
        {
            return PerformNonQuery(BuildQuery(query, criteria));
        }

        public static BeginTransactionHandler BeginTransaction = null;
        public static EndTransactionHandler EndTransaction = null;
        /// <summary>
        /// Calling Select, Delete, Insert or Update while the matching handler is null throws
        /// NullReferenceException.
        /// </summary>
        public static QueryHandler PerformQuery = null;
        public static NonQueryHandler PerformNonQuery = null;
        public static InsertQueryHandler PerformInsertQuery = null;
    }
}

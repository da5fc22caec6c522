/*
 * Reads the one-column DBVersion table through Manager.Select, optionally filtered by a version
 * number, and returns the first row found as a DBVersion.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MixLogicData
{
    public partial class Manager
    {
        /// <summary>The version of the paint database.</summary>
        [Serializable]
        public partial class DBVersion : MVC.Model, IDBVersion
        {
            internal const string SelectQuery = @"
SELECT
[VersionNumber]
FROM
[DBVersion]
WHERE
({0} is null OR [VersionNumber] = {0})
";

            static Type[] ColumnTypes = { typeof(long) };

            public long VersionNumber { get; set; }

            public static DBVersion SelectFirst(long? VersionNumber = null)
            {
                // With no filter every row is read. No ORDER BY is given, so when there are
                // several rows the database decides which comes first, and an empty table gives
                // null.
                return Read(Manager.Select(SelectQuery, ColumnTypes, VersionNumber)).FirstOrDefault();
            }

            /// <summary>One object per row, in the order of ColumnTypes.</summary>
            static List<DBVersion> Read(List<object[]> Rows)
            {
                var List = new List<DBVersion>();
                foreach (object[] Row in Rows)
                {
                    List.Add(new DBVersion
                    {
                        VersionNumber = (long)Row[0]
                    });
                }
                return List;
            }
        }
    }
}

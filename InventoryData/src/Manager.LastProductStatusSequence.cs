/*
 * Holds the SQL that reports, per creating account, the highest fSequence in tblProductStatus,
 * together with an Items list created on demand.
 */
using System.Collections.Generic;
using MVC;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Model Class
        /// </summary>
        public partial class LastProductStatusSequence : Model, ILastProductStatusSequence
        {
            /// <summary>
            /// The inner query groups tblProductStatus by account and keeps MAX(fSequence). A null
            /// value for {0} or {1} lets every row through that condition.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[fkCreatedByAccountId]
,[LastSequence]
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblProductStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";

            /// <summary>
            /// Same filtered set as SelectQuery, returned as a single row count.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT fkCreatedByAccountId, MAX(fSequence) AS LastSequence FROM tblProductStatus GROUP BY fkCreatedByAccountId) A
WHERE
({0} is null OR [fkCreatedByAccountId] = {0})
 AND ({1} is null OR [LastSequence] = {1})
";

            #region Public Members

            /// <summary>
            /// Convenience access to the XXXX for Bindings
            /// </summary>
            public List<LastProductStatusSequence> Items
            {
                get
                {
                    // Created empty the first time it is read, so callers never get null and
                    // always share one list.
                    if (Property.Items == null) Property.Items = new List<LastProductStatusSequence>();
                    return Property.Items;
                }
            }

            #endregion // Public Members
        } // public partial class LastProductStatusSequence : Model
    } // public partial class Manager
} // namespace InventoryData

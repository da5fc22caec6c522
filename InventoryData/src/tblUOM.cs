/*
 * Loads the unit-of-measure rows that belong to one account or to no account, narrowed further by
 * optional column filters. SelectAccountAndGlobalUOMs passes its eight arguments, in order, as
 * placeholders {0} to {7} of AccountAndGlobalQuery. It runs the query through Manager.Select and
 * turns each returned row into a tblUOM marked as stored and unchanged.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblUOM
        {
            /// <summary>
            /// {0} keeps the units of that account and the global ones (no owner); the other
            /// arguments filter as in SelectQuery, a null argument turning its filter off.
            /// </summary>
            internal const string AccountAndGlobalQuery = @"
SELECT
[UOMId]
,[fkCreatedByAccountId]
,[fAbbreviation]
,[fDescription]
,[fPluralDescription]
,[fConversionFactor]
,[fMeasurementType]
,[fSortOrder]
FROM
[tblUOM]
WHERE
({0} is null OR [fkCreatedByAccountId] = {0} OR [fkCreatedByAccountId] is null)
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fDescription] = {2})
 AND ({3} is null OR [fSortOrder] = {3})
 AND ({4} is null OR [fAbbreviation] = {4})
 AND ({5} is null OR [fMeasurementType] = {5})
 AND ({6} is null OR [fPluralDescription] = {6})
 AND ({7} is null OR [fConversionFactor] = {7})
";

            /// <summary>
            /// Example: AccountId 5 with every other argument null returns the units created by
            /// account 5 plus those with no owner. A null AccountId drops that condition and
            /// returns every row.
            /// </summary>
            public static List<tblUOM> SelectAccountAndGlobalUOMs(int? AccountId, int? fkCreatedByAccountId, string fDescription, int? fSortOrder, string fAbbreviation, string fMeasurementType, string fPluralDescription, decimal? fConversionFactor)
            {
                List<tblUOM> items = new List<tblUOM>();
                foreach (Object[] values in Manager.Select(AccountAndGlobalQuery, ColumnTypes, AccountId, fkCreatedByAccountId, fDescription, fSortOrder, fAbbreviation, fMeasurementType, fPluralDescription, fConversionFactor))
                {
                    tblUOM Item = new tblUOM();
                    Item.IsNewRecord = false;
                    // Indexes follow the SELECT column order, not the placeholder order, so
                    // fAbbreviation is values[2] while its filter is {4}.
                    Item.Property.UOMId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int?)values[1];
                    Item.Property.fAbbreviation = (string)values[2];
                    Item.Property.fDescription = (string)values[3];
                    Item.Property.fPluralDescription = (string)values[4];
                    Item.Property.fConversionFactor = (decimal)values[5];
                    Item.Property.fMeasurementType = (string)values[6];
                    Item.Property.fSortOrder = (int)values[7];
                    // Cleared last because the row was written straight into Property, so the
                    // object counts as matching the database.
                    Item.NeedsCommit = false;
                    items.Add(Item);
                }
                return items;
            }
        }
    }
}

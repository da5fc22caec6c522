/*
 * Reads tblProvince rows into change-tracked objects. Select filters on any mix of the four
 * columns, where a null field means no filter on that column, and SelectOne filters by id alone.
 * Both build a chain through Next and mark each object as stored.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProvince : MVC.Model, ItblProvince
        {
            /// <summary>
            /// SelectOne passes the id as {0} and null for the other three, so only the id
            /// condition takes effect.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProvinceId]
,[fkCountryId]
,[fName]
,[fAbbreviation]
FROM
[tblProvince]
WHERE
({0} is null OR [ProvinceId] = {0})
 AND ({1} is null OR [fkCountryId] = {1})
 AND ({2} is null OR [fName] = {2})
 AND ({3} is null OR [fAbbreviation] = {3})
";

            /// <summary>
            /// Setting the id also sets IsNewRecord: a value marks the object as stored, null marks
            /// it as new.
            /// </summary>
            public int? ProvinceId
            {
                get { return Property.ProvinceId; }
                set
                {
                    if (Property.ProvinceId != value) NeedsCommit = true;
                    Property.ProvinceId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProvinceId");
                }
            }

            public int fkCountryId
            {
                get { return Property.fkCountryId; }
                set
                {
                    if (Property.fkCountryId != value) NeedsCommit = true;
                    Property.fkCountryId = value;
                    OnPropertyChanged("fkCountryId");
                }
            }

            public string fName
            {
                get { return Property.fName; }
                set
                {
                    // Strings are compared by value, so assigning an equal string leaves
                    // NeedsCommit unchanged, though the change notification still fires.
                    if (Property.fName != value) NeedsCommit = true;
                    Property.fName = value;
                    OnPropertyChanged("fName");
                }
            }

            public string fAbbreviation
            {
                get { return Property.fAbbreviation; }
                set
                {
                    if (Property.fAbbreviation != value) NeedsCommit = true;
                    Property.fAbbreviation = value;
                    OnPropertyChanged("fAbbreviation");
                }
            }

            private bool IsNewRecord = true;

            public bool NeedsCommit = true;

            public tblProvince Next = null;

            private Properties Property = new Properties();

            private bool Committing = false;

            public tblProvince() { }

            /// <summary>
            /// Every returned object has NeedsCommit cleared, because each starts with it set. An
            /// empty result gives an empty list, not null.
            /// </summary>
            public static List<tblProvince> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.ProvinceId, sp.fkCountryId, sp.fName, sp.fAbbreviation });
                tblProvince Items = null;
                tblProvince Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProvince(); Item = Items; }
                    else { Item.Next = new tblProvince(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ProvinceId = (int?)values[0];
                    Item.Property.fkCountryId = (int)values[1];
                    Item.Property.fName = (string)values[2];
                    Item.Property.fAbbreviation = (string)values[3];
                }
                List<tblProvince> items = new List<tblProvince>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Returns null when no row has that id. Only the first object has NeedsCommit cleared;
            /// any further matching rows stay reachable through its Next link with the flag still
            /// set.
            /// </summary>
            public static tblProvince SelectOne(int ProvinceId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ProvinceId, null, null, null });
                tblProvince Items = null;
                tblProvince Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProvince(); Item = Items; }
                    else { Item.Next = new tblProvince(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ProvinceId = (int?)values[0];
                    Item.Property.fkCountryId = (int)values[1];
                    Item.Property.fName = (string)values[2];
                    Item.Property.fAbbreviation = (string)values[3];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// There is one entry per SELECT column, in the same order, and the casts in Select and
            /// SelectOne depend on it. Entry 0, the id, is the only nullable one.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
                typeof(String),
            };

            /// <summary>
            /// Strings start empty and the id starts null, which is the state of a new object that
            /// has not been read.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? ProvinceId = null;
                public int fkCountryId = default(int);
                public string fName = String.Empty;
                public string fAbbreviation = String.Empty;
            }

            /// <summary>
            /// Every field defaults to null, so a new SelectParams applies no filter. Null always
            /// means no filter, so these fields cannot be used to find rows whose column is NULL.
            /// </summary>
            public class SelectParams
            {
                public int? ProvinceId = null;
                public int? fkCountryId = null;
                public string fName = null;
                public string fAbbreviation = null;
            }
        }
    }
}

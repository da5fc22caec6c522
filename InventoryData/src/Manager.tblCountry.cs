/*
 * Reads rows of tblCountry into objects whose setters track changes. Select and SelectOne fill SQL
 * with positional arguments through Manager.Select, where a null argument leaves its column
 * unfiltered. Each row is copied straight into a private Properties bag, the objects are chained
 * through Next, and the returned objects are marked clean.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblCountry : MVC.Model, ItblCountry
        {
            /// <summary>
            /// Column order fixes the result indexes read in Select and SelectOne and must match
            /// ColumnTypes. Each clause passes when its argument is null, so SelectOne(3) passes
            /// {3, null, null} and filters on the id alone.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CountryId]
,[fName]
,[fAbbreviation]
FROM
[tblCountry]
WHERE
({0} is null OR [CountryId] = {0})
 AND ({1} is null OR [fName] = {1})
 AND ({2} is null OR [fAbbreviation] = {2})
";

            /// <summary>
            /// A non-null id sets IsNewRecord to false and null sets it to true. A value different
            /// from the stored id marks the object dirty.
            /// </summary>
            public int? CountryId
            {
                get { return Property.CountryId; }
                set
                {
                    if (Property.CountryId != value) NeedsCommit = true;
                    Property.CountryId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("CountryId");
                }
            }

            /// <summary>
            /// Marks the object dirty only when the new string differs by content, and raises
            /// OnPropertyChanged either way.
            /// </summary>
            public string fName
            {
                get { return Property.fName; }
                set
                {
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

            /// <summary>
            /// True until the object is loaded from a row or given an id.
            /// </summary>
            private bool IsNewRecord = true;

            public bool NeedsCommit = true;

            /// <summary>
            /// Links the objects built from one query's rows in result order.
            /// </summary>
            public tblCountry Next = null;

            private Properties Property = new Properties();

            private bool Committing = false;

            public tblCountry() { }

            /// <summary>
            /// Builds one object per row linked through Next, then walks the chain into the
            /// returned list, clearing NeedsCommit on each. No rows gives an empty list.
            /// </summary>
            public static List<tblCountry> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.CountryId, sp.fName, sp.fAbbreviation });
                tblCountry Items = null;
                tblCountry Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCountry(); Item = Items; }
                    else { Item.Next = new tblCountry(); Item = Item.Next; }
                    // Values go straight into Property, so setters and notifications do not run
                    // during loading.
                    Item.IsNewRecord = false;
                    Item.Property.CountryId = (int?)values[0];
                    Item.Property.fName = (string)values[1];
                    Item.Property.fAbbreviation = (string)values[2];
                }
                List<tblCountry> items = new List<tblCountry>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Returns the head of the chain, or null when no row has that id; only the head has
            /// NeedsCommit cleared.
            /// </summary>
            public static tblCountry SelectOne(int CountryId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { CountryId, null, null });
                tblCountry Items = null;
                tblCountry Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCountry(); Item = Items; }
                    else { Item.Next = new tblCountry(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.CountryId = (int?)values[0];
                    Item.Property.fName = (string)values[1];
                    Item.Property.fAbbreviation = (string)values[2];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Types of the result columns in SelectQuery's order.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(String),
                typeof(String),
            };

            [Serializable]
            private class Properties
            {
                public int? CountryId = null;
                public string fName = String.Empty;
                public string fAbbreviation = String.Empty;
            }

            /// <summary>
            /// Null fields leave their column unfiltered, so an empty SelectParams returns every
            /// country.
            /// </summary>
            public class SelectParams
            {
                public int? CountryId = null;
                public string fName = null;
                public string fAbbreviation = null;
            }
        }
    }
}

/*
 * Maps rows of the tblPostalCode table to objects that raise change notifications through the
 * MVC.Model base. Select runs SelectQuery with the four filter values of a SelectParams. It builds
 * one object per returned row by writing straight into the private Properties holder, and chains
 * the objects through Next before copying them into a list. Public setters write to the same
 * holder but also set NeedsCommit when a value actually changes, so loaded objects start clean and
 * edited ones report themselves as dirty.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblPostalCode : MVC.Model, ItblPostalCode
        {
            /// <summary>
            /// Each placeholder receives one filter value. When that value is null its clause is
            /// true for every row, so only non-null filters narrow the result, and an all-null
            /// SelectParams matches every row.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PostalCodeId]
,[fkProvinceId]
,[fPostalCode]
,[fCity]
FROM
[tblPostalCode]
WHERE
({0} is null OR [PostalCodeId] = {0})
 AND ({1} is null OR [fkProvinceId] = {1})
 AND ({2} is null OR [fPostalCode] = {2})
 AND ({3} is null OR [fCity] = {3})
";

            public int? PostalCodeId
            {
                get { return Property.PostalCodeId; }
                set
                {
                    if (Property.PostalCodeId != value) NeedsCommit = true;
                    Property.PostalCodeId = value;
                    // A null id marks the object as not yet stored; any value marks it as an
                    // existing row.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("PostalCodeId");
                }
            }

            public int fkProvinceId
            {
                get { return Property.fkProvinceId; }
                set
                {
                    if (Property.fkProvinceId != value) NeedsCommit = true;
                    Property.fkProvinceId = value;
                    OnPropertyChanged("fkProvinceId");
                }
            }

            public string fPostalCode
            {
                get { return Property.fPostalCode; }
                set
                {
                    if (Property.fPostalCode != value) NeedsCommit = true;
                    Property.fPostalCode = value;
                    OnPropertyChanged("fPostalCode");
                }
            }

            public string fCity
            {
                get { return Property.fCity; }
                set
                {
                    if (Property.fCity != value) NeedsCommit = true;
                    Property.fCity = value;
                    OnPropertyChanged("fCity");
                }
            }

            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true, so a freshly constructed object counts as unsaved; Select clears it on
            /// loaded rows.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Link to the next row from the same Select call; it stays set on the returned
            /// objects.
            /// </summary>
            public tblPostalCode Next = null;

            private Properties Property = new Properties();

            private bool Committing = false;

            public tblPostalCode() { }

            public static List<tblPostalCode> Select(SelectParams sp)
            {
                // The slot order in this array must match the {0}..{3} placeholders of
                // SelectQuery.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.PostalCodeId, sp.fkProvinceId, sp.fPostalCode, sp.fCity });
                tblPostalCode Items = null;
                tblPostalCode Item = null;
                foreach (Object[] values in Results)
                {
                    // The first row becomes the head of the chain, and each later row is appended
                    // through Next of the previous one.
                    if (Item == null) { Items = new tblPostalCode(); Item = Items; }
                    else { Item.Next = new tblPostalCode(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    // Writing to Property bypasses the setters, so no change events fire and
                    // NeedsCommit keeps its initial true until the loop below.
                    Item.Property.PostalCodeId = (int?)values[0];
                    Item.Property.fkProvinceId = (int)values[1];
                    Item.Property.fPostalCode = (string)values[2];
                    Item.Property.fCity = (string)values[3];
                }
                List<tblPostalCode> items = new List<tblPostalCode>();
                while (Items != null)
                {
                    // Marks each loaded row as matching the database. With no rows, Items stays
                    // null and an empty list is returned.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Expected type of each selected column, in the same order as the SELECT list and the
            /// values[] indexes read in Select.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
                typeof(String),
            };

            [Serializable]
            private class Properties
            {
                public int? PostalCodeId = null;
                public int fkProvinceId = default(int);
                public string fPostalCode = String.Empty;
                public string fCity = String.Empty;
            }

            /// <summary>
            /// Every field defaults to null, which leaves that column unfiltered.
            /// </summary>
            public class SelectParams
            {
                public int? PostalCodeId = null;
                public int? fkProvinceId = null;
                public string fPostalCode = null;
                public string fCity = null;
            }
        }
    }
}

/*
 * Maps rows of tblProductCategoryFolder, a folder table whose rows point to a parent folder, to
 * change-tracking objects. SelectFirst loads matching rows into a Next-linked chain and marks only
 * the head clean. Insert adds a row through Manager.Insert.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblProductCategoryFolder : MVC.Model, ItblProductCategoryFolder
        {
            /// <summary>
            /// The key column is omitted so the database assigns it. The int from Manager.Insert is
            /// returned to the caller unchanged.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblProductCategoryFolder]
([fkParentProductCategoryFolderId]
,[fFolderName]
,[fFolderType])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// A null argument disables its filter. Passing null for the parent id therefore
            /// matches folders with any parent, not only top-level folders whose parent is null.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ProductCategoryFolderId]
,[fkParentProductCategoryFolderId]
,[fFolderName]
,[fFolderType]
FROM
[tblProductCategoryFolder]
WHERE
({0} is null OR [ProductCategoryFolderId] = {0})
 AND ({1} is null OR [fkParentProductCategoryFolderId] = {1})
 AND ({2} is null OR [fFolderName] = {2})
 AND ({3} is null OR [fFolderType] = {3})
";

            public int? ProductCategoryFolderId
            {
                get { return Property.ProductCategoryFolderId; }
                set
                {
                    if (Property.ProductCategoryFolderId != value) NeedsCommit = true;
                    Property.ProductCategoryFolderId = value;
                    // A null key marks the object as new, and a value marks it as existing.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ProductCategoryFolderId");
                }
            }

            /// <summary>
            /// Unlike the other foreign keys in these classes, this one is nullable, so a folder
            /// may have no parent.
            /// </summary>
            public int? fkParentProductCategoryFolderId
            {
                get { return Property.fkParentProductCategoryFolderId; }
                set
                {
                    if (Property.fkParentProductCategoryFolderId != value) NeedsCommit = true;
                    Property.fkParentProductCategoryFolderId = value;
                    OnPropertyChanged("fkParentProductCategoryFolderId");
                }
            }

            public string fFolderName
            {
                get { return Property.fFolderName; }
                set
                {
                    if (Property.fFolderName != value) NeedsCommit = true;
                    Property.fFolderName = value;
                    OnPropertyChanged("fFolderName");
                }
            }

            public string fFolderType
            {
                get { return Property.fFolderType; }
                set
                {
                    if (Property.fFolderType != value) NeedsCommit = true;
                    Property.fFolderType = value;
                    OnPropertyChanged("fFolderType");
                }
            }

            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so a new object counts as unsaved; SelectFirst clears it on the returned
            /// head only.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links the rows loaded by one SelectFirst call.
            /// </summary>
            public tblProductCategoryFolder Next = null;

            private Properties Property = new Properties();

            private bool Committing = false;

            public tblProductCategoryFolder() { }

            /// <summary>
            /// Returns null when nothing matches. Otherwise it returns the first row; any further
            /// matches are reachable through Next and are still flagged NeedsCommit.
            /// </summary>
            public static tblProductCategoryFolder SelectFirst(int? ProductCategoryFolderId = null, int? fkParentProductCategoryFolderId = null, string fFolderName = null, string fFolderType = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ProductCategoryFolderId, fkParentProductCategoryFolderId, fFolderName, fFolderType });
                tblProductCategoryFolder Items = null;
                tblProductCategoryFolder Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblProductCategoryFolder(); Item = Items; }
                    else { Item.Next = new tblProductCategoryFolder(); Item = Item.Next; }
                    // Values go into Property directly so that loading fires no change events.
                    // Both ids are read as int? because the parent may be null.
                    Item.IsNewRecord = false;
                    Item.Property.ProductCategoryFolderId = (int?)values[0];
                    Item.Property.fkParentProductCategoryFolderId = (int?)values[1];
                    Item.Property.fFolderName = (string)values[2];
                    Item.Property.fFolderType = (string)values[3];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            public static int Insert(int? fkParentProductCategoryFolderId = null, string fFolderName = null, string fFolderType = null)
            {
                return Manager.Insert(InsertQuery, fkParentProductCategoryFolderId, fFolderName, fFolderType);
            }

            /// <summary>
            /// Must follow the column order of SelectQuery: key, parent, name, type.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(int?),
                typeof(String),
                typeof(String),
            };

            [Serializable]
            private class Properties
            {
                /// <summary>
                /// Names and types default to empty strings, while both ids default to null.
                /// </summary>
                public int? ProductCategoryFolderId = null;
                public int? fkParentProductCategoryFolderId = null;
                public string fFolderName = String.Empty;
                public string fFolderType = String.Empty;
            }
        }
    }
}

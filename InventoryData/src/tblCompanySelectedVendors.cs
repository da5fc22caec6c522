/*
 * Maps rows of the tblCompanySelectedVendors table, which link a company to a vendor and record
 * the creating account, onto change-tracked objects. The SQL templates are handed with positional
 * arguments to the shared Manager helpers for selecting, inserting, updating and deleting.
 * Property setters write into the Property backing store and raise change notifications. The
 * relation properties lazily load and cache the linked account, company and vendor. Rows read
 * through Select or SelectFirst start with NeedsCommit cleared, and any real change made through a
 * setter sets it again.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblCompanySelectedVendors
        {
            /// <summary>
            /// Each placeholder with a null argument turns its condition into true, so calling with
            /// all four null matches and deletes every row in the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblCompanySelectedVendors] WHERE
({0} is null OR [CompanySelectedVendorsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorId] = {3})
";

            /// <summary>
            /// The identity column is left out of the column list, so placeholders {0} to {2} are
            /// the creating account, the company and the vendor, in that order.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblCompanySelectedVendors]
([fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorId])
VALUES
(
{0}
,{1}
,{2}
)
";

            /// <summary>
            /// Placeholder {0} is the row id used only in WHERE, and {1} to {3} are the new values,
            /// so arguments must be passed with the id first.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblCompanySelectedVendors] SET
[fkCreatedByAccountId] = {1}
,[fkCompanyId] = {2}
,[fkVendorId] = {3}
WHERE
([CompanySelectedVendorsId] = {0})
";

            /// <summary>
            /// The filter works like DeleteQuery: null arguments are ignored, and the column order
            /// here matches the values[0] to values[3] indexes read in Select and SelectFirst.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CompanySelectedVendorsId]
,[fkCreatedByAccountId]
,[fkCompanyId]
,[fkVendorId]
FROM
[tblCompanySelectedVendors]
WHERE
({0} is null OR [CompanySelectedVendorsId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkCompanyId] = {2})
 AND ({3} is null OR [fkVendorId] = {3})
";

            public int? CompanySelectedVendorsId
            {
                get { return Property.CompanySelectedVendorsId; }
                // Assigning an id marks the object as an existing record, and assigning null marks
                // it as new again, whatever it was before.
                set
                {
                    if (Property.CompanySelectedVendorsId != value) NeedsCommit = true;
                    Property.CompanySelectedVendorsId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("CompanySelectedVendorsId");
                }
            }

            public int fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {
                    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            public int fkCompanyId
            {
                get { return Property.fkCompanyId; }
                set
                {
                    if (Property.fkCompanyId != value) NeedsCommit = true;
                    Property.fkCompanyId = value;
                    OnPropertyChanged("fkCompanyId");
                }
            }

            public int fkVendorId
            {
                get { return Property.fkVendorId; }
                set
                {
                    if (Property.fkVendorId != value) NeedsCommit = true;
                    Property.fkVendorId = value;
                    OnPropertyChanged("fkVendorId");
                }
            }

            public tblAccount fkCreatedByAccount
            {
                // The loaded object is cached in Relation and is not cleared when
                // fkCreatedByAccountId later changes. It keeps whatever was first loaded or
                // assigned. An id of 0 caches a fresh empty tblAccount instead of querying.
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                // The value must not be null because AccountId is read from it. An account without
                // an id resets the foreign key to 0, which the getter treats as "not set".
                set
                {
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    if (value.AccountId.HasValue)
                    {
                        if (fkCreatedByAccountId != value.AccountId.Value) NeedsCommit = true;
                        fkCreatedByAccountId = value.AccountId.Value;
                    }
                    else fkCreatedByAccountId = 0;
                }
            }

            public tblCompany fkCompany
            {
                // The getter caches in the same way as fkCreatedByAccount. Once read, the company
                // stays cached even if fkCompanyId is assigned afterwards.
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                // A company whose CompanyId has no value sets fkCompanyId to 0, so an unsaved
                // company cannot supply a real key here.
                set
                {
                    if (Relation.fkCompany != value) NeedsCommit = true;
                    Relation.fkCompany = value;
                    if (value.CompanyId.HasValue)
                    {
                        if (fkCompanyId != value.CompanyId.Value) NeedsCommit = true;
                        fkCompanyId = value.CompanyId.Value;
                    }
                    else fkCompanyId = 0;
                }
            }

            public tblVendor fkVendor
            {
                // With fkVendorId at 0, the getter caches and returns a new empty tblVendor rather
                // than querying for vendor 0.
                get
                {
                    if (Relation.fkVendor != null) return Relation.fkVendor;
                    if (fkVendorId != default(int)) Relation.fkVendor = tblVendor.SelectOne(fkVendorId); else Relation.fkVendor = new tblVendor();
                    return Relation.fkVendor;
                }
                // Assigning a vendor without VendorId sets fkVendorId to 0.
                set
                {
                    if (Relation.fkVendor != value) NeedsCommit = true;
                    Relation.fkVendor = value;
                    if (value.VendorId.HasValue)
                    {
                        if (fkVendorId != value.VendorId.Value) NeedsCommit = true;
                        fkVendorId = value.VendorId.Value;
                    }
                    else fkVendorId = 0;
                }
            }

            private bool IsNewRecord = true;

            /// <summary>
            /// Setters raise this flag only on a real change. Select and SelectFirst are the places
            /// that clear it.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links rows while a query result is being built, so each row can reach the ones read
            /// after it.
            /// </summary>
            public tblCompanySelectedVendors Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            private bool Committing = false;

            public tblCompanySelectedVendors() { }

            /// <summary>
            /// Rows are written straight into Property, which skips the setters' change flags and
            /// notifications. They are chained through Next and then copied into the list. For
            /// example, three matching rows produce a list of three whose Next links also run first
            /// to second to third, and each has NeedsCommit false. No rows produce an empty list.
            /// </summary>
            public static List<tblCompanySelectedVendors> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.CompanySelectedVendorsId, sp.fkCreatedByAccountId, sp.fkCompanyId, sp.fkVendorId });
                tblCompanySelectedVendors Items = null;
                tblCompanySelectedVendors Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCompanySelectedVendors(); Item = Items; }
                    else { Item.Next = new tblCompanySelectedVendors(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.CompanySelectedVendorsId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkCompanyId = (int)values[2];
                    Item.Property.fkVendorId = (int)values[3];
                }
                List<tblCompanySelectedVendors> items = new List<tblCompanySelectedVendors>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// The whole result is still read and chained, but only the head is returned, or null
            /// when nothing matches. Only the head has NeedsCommit cleared, and later rows stay
            /// reachable through Next with the flag still true.
            /// </summary>
            public static tblCompanySelectedVendors SelectFirst(int? CompanySelectedVendorsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorId = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { CompanySelectedVendorsId, fkCreatedByAccountId, fkCompanyId, fkVendorId });
                tblCompanySelectedVendors Items = null;
                tblCompanySelectedVendors Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCompanySelectedVendors(); Item = Items; }
                    else { Item.Next = new tblCompanySelectedVendors(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.CompanySelectedVendorsId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fkCompanyId = (int)values[2];
                    Item.Property.fkVendorId = (int)values[3];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Null arguments widen the match as described for DeleteQuery, so calling this without
            /// arguments deletes all rows.
            /// </summary>
            public static int Delete(int? CompanySelectedVendorsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorId = null)
            {
                return Manager.Delete(DeleteQuery, CompanySelectedVendorsId, fkCreatedByAccountId, fkCompanyId, fkVendorId);
            }

            /// <summary>
            /// The three values fill InsertQuery's placeholders in order, and no id is passed
            /// because the table supplies it.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorId = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fkCompanyId, fkVendorId);
            }

            /// <summary>
            /// Arguments follow UpdateQuery's placeholder order, with the id first and matched only
            /// in WHERE. A null foreign key argument is passed on as-is for that column.
            /// </summary>
            public static int Update(int? CompanySelectedVendorsId = null, int? fkCreatedByAccountId = null, int? fkCompanyId = null, int? fkVendorId = null)
            {
                return Manager.Update(UpdateQuery, CompanySelectedVendorsId, fkCreatedByAccountId, fkCompanyId, fkVendorId);
            }
        }
    }
}

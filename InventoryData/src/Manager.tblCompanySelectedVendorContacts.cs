/*
 * Maps one row of tblCompanySelectedVendorContacts, which pairs a company key with a vendor
 * contact key, onto a change-tracking object that can save itself. The static methods pass the SQL
 * templates and values to Manager's shared Select, Insert, Update and Delete helpers. Select
 * builds clean instances from result rows. Setters mark the object dirty, and the two relation
 * properties load or cache the related company and vendor contact. Commit saves those related
 * objects as needed, copies their ids into the key columns, and then updates or inserts the row
 * depending on whether it has an id.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblCompanySelectedVendorContacts : MVC.Model, ItblCompanySelectedVendorContacts
        {
            /// <summary>
            /// A null argument makes its condition true for every row, so only non-null arguments
            /// filter, joined with AND. With all three null every row matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblCompanySelectedVendorContacts] WHERE
({0} is null OR [CompanySelectedVendorContactsId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorContactId] = {2})
";

            /// <summary>
            /// The id column is omitted so the database assigns it, and Commit stores
            /// Manager.Insert's result as the new id.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblCompanySelectedVendorContacts]
([fkCompanyId]
,[fkVendorContactId])
VALUES
(
{0}
,{1}
)
";

            /// <summary>
            /// {0} is the id used only to pick the row. {1} and {2} overwrite both key columns.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblCompanySelectedVendorContacts] SET
[fkCompanyId] = {1}
,[fkVendorContactId] = {2}
WHERE
([CompanySelectedVendorContactsId] = {0})
";

            /// <summary>
            /// Columns come back in the order ColumnTypes lists and Select reads by index.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CompanySelectedVendorContactsId]
,[fkCompanyId]
,[fkVendorContactId]
FROM
[tblCompanySelectedVendorContacts]
WHERE
({0} is null OR [CompanySelectedVendorContactsId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorContactId] = {2})
";

            /// <summary>
            /// Null makes the object new, so Commit inserts it; a value makes Commit update the row
            /// with that id.
            /// </summary>
            public int? CompanySelectedVendorContactsId
            {
                get { return Property.CompanySelectedVendorContactsId; }
                set
                {
                    if (Property.CompanySelectedVendorContactsId != value) NeedsCommit = true;
                    Property.CompanySelectedVendorContactsId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("CompanySelectedVendorContactsId");
                }
            }

            /// <summary>
            /// A different value marks the object dirty but leaves the cached fkCompany in Relation
            /// as it is.
            /// </summary>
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

            public int fkVendorContactId
            {
                get { return Property.fkVendorContactId; }
                set
                {
                    if (Property.fkVendorContactId != value) NeedsCommit = true;
                    Property.fkVendorContactId = value;
                    OnPropertyChanged("fkVendorContactId");
                }
            }

            /// <summary>
            /// Uses the cached company if any. Otherwise it loads one by nonzero key through
            /// tblCompany.SelectOne, or caches a new empty tblCompany when the key is 0.
            /// </summary>
            public tblCompany fkCompany
            {
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                // Caches the company and copies its CompanyId into the key, marking the object
                // dirty on any change. A company without an id sets the key to 0 until Commit
                // saves it. The value must not be null because its id is read directly.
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

            public tblVendorContact fkVendorContact
            {
                get
                {
                    if (Relation.fkVendorContact != null) return Relation.fkVendorContact;
                    if (fkVendorContactId != default(int)) Relation.fkVendorContact = tblVendorContact.SelectOne(fkVendorContactId); else Relation.fkVendorContact = new tblVendorContact();
                    return Relation.fkVendorContact;
                }
                set
                {
                    if (Relation.fkVendorContact != value) NeedsCommit = true;
                    Relation.fkVendorContact = value;
                    if (value.VendorContactId.HasValue)
                    {
                        if (fkVendorContactId != value.VendorContactId.Value) NeedsCommit = true;
                        fkVendorContactId = value.VendorContactId.Value;
                    }
                    else fkVendorContactId = 0;
                }
            }

            /// <summary>
            /// True until Select loads the row or Commit inserts it.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// True for a new object. Select and Commit clear it, and a failed Commit sets it
            /// again.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Chains rows inside Select before they are copied into the result list.
            /// </summary>
            public tblCompanySelectedVendorContacts Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Guards Commit against a nested call on the same object.
            /// </summary>
            private bool Committing = false;

            public tblCompanySelectedVendorContacts() { }

            /// <summary>
            /// Writes the keys straight to Property, so no notification is raised and NeedsCommit
            /// and IsNewRecord keep their defaults; the next Commit inserts. new T() with no
            /// arguments binds to the parameterless constructor.
            /// </summary>
            public tblCompanySelectedVendorContacts(int fkCompanyId = default(int), int fkVendorContactId = default(int))
            {
                Property.fkCompanyId = fkCompanyId;
                Property.fkVendorContactId = fkVendorContactId;
            }

            /// <summary>
            /// Each SelectParams field left null matches any value. Rows are chained through Next,
            /// then copied in order into the list; no rows gives an empty list.
            /// </summary>
            public static List<tblCompanySelectedVendorContacts> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.CompanySelectedVendorContactsId, sp.fkCompanyId, sp.fkVendorContactId });
                tblCompanySelectedVendorContacts Items = null;
                tblCompanySelectedVendorContacts Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblCompanySelectedVendorContacts(); Item = Items; }
                    else { Item.Next = new tblCompanySelectedVendorContacts(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    // The id is read as int? and may be null, while both keys are unboxed to int
                    // and must be non-null.
                    Item.Property.CompanySelectedVendorContactsId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkVendorContactId = (int)values[2];
                }
                List<tblCompanySelectedVendorContacts> items = new List<tblCompanySelectedVendorContacts>();
                while (Items != null)
                {
                    // Loaded rows start clean because the constructor left the flag true.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Null arguments leave their columns unfiltered.
            /// </summary>
            public static int Delete(int? CompanySelectedVendorContactsId = null, int? fkCompanyId = null, int? fkVendorContactId = null)
            {
                return Manager.Delete(DeleteQuery, CompanySelectedVendorContactsId, fkCompanyId, fkVendorContactId);
            }

            /// <summary>
            /// Its result becomes the row's id in Commit.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, int? fkVendorContactId = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fkVendorContactId);
            }

            public static int Update(int? CompanySelectedVendorContactsId = null, int? fkCompanyId = null, int? fkVendorContactId = null)
            {
                return Manager.Update(UpdateQuery, CompanySelectedVendorContactsId, fkCompanyId, fkVendorContactId);
            }

            /// <summary>
            /// Types for the three selected columns in order.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
            };

            /// <summary>
            /// Column values that Select and Commit set without going through the setters.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? CompanySelectedVendorContactsId = null;
                public int fkCompanyId = default(int);
                public int fkVendorContactId = default(int);
            }

            /// <summary>
            /// Cached related objects; a non-null entry is committed by Commit.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblVendorContact fkVendorContact = null;
            }

            /// <summary>
            /// Filter values for Select; null means no filter on that column.
            /// </summary>
            public class SelectParams
            {
                public int? CompanySelectedVendorContactsId = null;
                public int? fkCompanyId = null;
                public int? fkVendorContactId = null;
            }

            /// <summary>
            /// Does nothing while already committing, or for an existing row when it and its cached
            /// related objects are all clean. A new row is saved regardless.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A dirty cached related object keeps this Commit going so that object is saved
                // through it.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendorContact != null && Relation.fkVendorContact.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared up front and Committing set; the catch block restores the flag if saving
                // throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // A cached related object is committed and its id copied into the key, overriding
                // a directly set key. With nothing cached and key 0, the getter creates an empty
                // object that is committed for its id. A nonzero key with nothing cached is used
                // unchanged. The int cast throws if the id is still null.
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                if (Relation.fkVendorContact != null)
                {
                    fkVendorContact.Commit();
                    fkVendorContactId = (int)fkVendorContact.VendorContactId;
                }
                else if (fkVendorContactId == 0 && fkVendorContact != null)
                {
                    fkVendorContact.Commit();
                    fkVendorContactId = (int)fkVendorContact.VendorContactId;
                }
                if (!IsNewRecord)
                    Update(CompanySelectedVendorContactsId, fkCompanyId, fkVendorContactId);
                else
                {
                    // Stored in Property so the object stays clean; from now on Commit updates
                    // this row.
                    Property.CompanySelectedVendorContactsId = Insert(fkCompanyId, fkVendorContactId);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Marks the object dirty again for a retry, then rethrows.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Cleared on every exit so later commits are not skipped.
                    Committing = false;
                }
            }
        }
    }
}

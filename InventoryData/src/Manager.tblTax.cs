/*
 * Maps rows of the [tblTax] table to change-tracked objects and writes them back. Select runs
 * SelectQuery through Manager.Select, unboxes each row by ColumnTypes into a Properties store, and
 * returns the records with their dirty flag cleared. Property setters write to that store, raise
 * change notifications and set NeedsCommit, and the TaxId setter also decides between insert and
 * update. Commit first commits any cached company or inventory item so their ids can fill the
 * foreign keys. It then calls the static Update or Insert, which pass the field values to the
 * Manager helpers in placeholder order.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblTax : MVC.Model, ItblTax
        {
            /// <summary>
            /// Each {n} is a filter value in the order of the Delete parameters. When one arrives
            /// as NULL its clause is true for every row, so only the supplied values narrow the
            /// delete. For example, Delete(fkCompanyId: 5) removes every tax row of company 5, and
            /// Delete() with no arguments matches all rows.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblTax] WHERE
({0} is null OR [TaxId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fTaxPurpose] = {2})
 AND ({3} is null OR [fTaxRate] = {3})
 AND ({4} is null OR [fkInventoryItemId] = {4})
 AND ({5} is null OR [fCustomTaxRate] = {5})
 AND ({6} is null OR [fFreight] = {6})
 AND ({7} is null OR [fLoss] = {7})
 AND ({8} is null OR [fAdditional] = {8})
 AND ({9} is null OR [fExtraDiscount] = {9})
 AND ({10} is null OR [fModifiedBy] = {10})
 AND ({11} is null OR [fDateModified] = {11})
";

            /// <summary>
            /// Placeholders {0} to {10} follow the Insert parameter order, which leaves out TaxId,
            /// so the key column is not written here.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblTax]
([fkCompanyId]
,[fTaxPurpose]
,[fTaxRate]
,[fkInventoryItemId]
,[fCustomTaxRate]
,[fFreight]
,[fLoss]
,[fAdditional]
,[fExtraDiscount]
,[fModifiedBy]
,[fDateModified])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
,{9}
,{10}
)
";

            /// <summary>
            /// {0} is the key and appears only in the WHERE clause. {1} to {11} follow the
            /// remaining Update parameters, and every column is assigned, so a null argument is
            /// sent for its column rather than skipped.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblTax] SET
[fkCompanyId] = {1}
,[fTaxPurpose] = {2}
,[fTaxRate] = {3}
,[fkInventoryItemId] = {4}
,[fCustomTaxRate] = {5}
,[fFreight] = {6}
,[fLoss] = {7}
,[fAdditional] = {8}
,[fExtraDiscount] = {9}
,[fModifiedBy] = {10}
,[fDateModified] = {11}
WHERE
([TaxId] = {0})
";

            /// <summary>
            /// The column order here must match ColumnTypes and the values[0] to values[11] reads
            /// in Select. The WHERE clause filters like DeleteQuery, with each SelectParams field
            /// as its placeholder.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[TaxId]
,[fkCompanyId]
,[fTaxPurpose]
,[fTaxRate]
,[fkInventoryItemId]
,[fCustomTaxRate]
,[fFreight]
,[fLoss]
,[fAdditional]
,[fExtraDiscount]
,[fModifiedBy]
,[fDateModified]
FROM
[tblTax]
WHERE
({0} is null OR [TaxId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fTaxPurpose] = {2})
 AND ({3} is null OR [fTaxRate] = {3})
 AND ({4} is null OR [fkInventoryItemId] = {4})
 AND ({5} is null OR [fCustomTaxRate] = {5})
 AND ({6} is null OR [fFreight] = {6})
 AND ({7} is null OR [fLoss] = {7})
 AND ({8} is null OR [fAdditional] = {8})
 AND ({9} is null OR [fExtraDiscount] = {9})
 AND ({10} is null OR [fModifiedBy] = {10})
 AND ({11} is null OR [fDateModified] = {11})
";

            /// <summary>
            /// The key also decides how Commit saves. Assigning a value marks the record as
            /// existing, so Commit updates it, and assigning null makes the next Commit insert a
            /// new row.
            /// </summary>
            public int? TaxId
            {
                get { return Property.TaxId; }
                set
                {
                    if (Property.TaxId != value) NeedsCommit = true;
                    Property.TaxId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("TaxId");
                }
            }

            public int fkCompanyId
            {
                get { return Property.fkCompanyId; }
                set
                {
                    // Only a changed value sets NeedsCommit. An equal assignment still raises the
                    // change notification but leaves the flag as it was.
                    if (Property.fkCompanyId != value) NeedsCommit = true;
                    Property.fkCompanyId = value;
                    OnPropertyChanged("fkCompanyId");
                }
            }

            public string fTaxPurpose
            {
                get { return Property.fTaxPurpose; }
                set
                {
                    if (Property.fTaxPurpose != value) NeedsCommit = true;
                    Property.fTaxPurpose = value;
                    OnPropertyChanged("fTaxPurpose");
                }
            }

            public decimal fTaxRate
            {
                get { return Property.fTaxRate; }
                set
                {
                    if (Property.fTaxRate != value) NeedsCommit = true;
                    Property.fTaxRate = value;
                    OnPropertyChanged("fTaxRate");
                }
            }

            public int? fkInventoryItemId
            {
                get { return Property.fkInventoryItemId; }
                set
                {
                    if (Property.fkInventoryItemId != value) NeedsCommit = true;
                    Property.fkInventoryItemId = value;
                    OnPropertyChanged("fkInventoryItemId");
                }
            }

            public decimal? fCustomTaxRate
            {
                get { return Property.fCustomTaxRate; }
                set
                {
                    if (Property.fCustomTaxRate != value) NeedsCommit = true;
                    Property.fCustomTaxRate = value;
                    OnPropertyChanged("fCustomTaxRate");
                }
            }

            public decimal? fFreight
            {
                get { return Property.fFreight; }
                set
                {
                    if (Property.fFreight != value) NeedsCommit = true;
                    Property.fFreight = value;
                    OnPropertyChanged("fFreight");
                }
            }

            public decimal? fLoss
            {
                get { return Property.fLoss; }
                set
                {
                    if (Property.fLoss != value) NeedsCommit = true;
                    Property.fLoss = value;
                    OnPropertyChanged("fLoss");
                }
            }

            public decimal? fAdditional
            {
                get { return Property.fAdditional; }
                set
                {
                    if (Property.fAdditional != value) NeedsCommit = true;
                    Property.fAdditional = value;
                    OnPropertyChanged("fAdditional");
                }
            }

            public decimal? fExtraDiscount
            {
                get { return Property.fExtraDiscount; }
                set
                {
                    if (Property.fExtraDiscount != value) NeedsCommit = true;
                    Property.fExtraDiscount = value;
                    OnPropertyChanged("fExtraDiscount");
                }
            }

            public int? fModifiedBy
            {
                get { return Property.fModifiedBy; }
                set
                {
                    if (Property.fModifiedBy != value) NeedsCommit = true;
                    Property.fModifiedBy = value;
                    OnPropertyChanged("fModifiedBy");
                }
            }

            public DateTime? fDateModified
            {
                get { return Property.fDateModified; }
                set
                {
                    if (Property.fDateModified != value) NeedsCommit = true;
                    Property.fDateModified = value;
                    OnPropertyChanged("fDateModified");
                }
            }

            public tblCompany fkCompany
            {
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    // The company is loaded once and cached in Relation. An id of 0, the int
                    // default, is treated as no company, so a blank tblCompany is cached instead
                    // of querying; Commit relies on this to create the company when the key is
                    // still 0.
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
                set
                {
                    if (Relation.fkCompany != value) NeedsCommit = true;
                    Relation.fkCompany = value;
                    // A company without an id yet leaves fkCompanyId at 0, and Commit later
                    // commits that company and copies its id.
                    if (value.CompanyId.HasValue)
                    {
                        if (fkCompanyId != value.CompanyId.Value) NeedsCommit = true;
                        fkCompanyId = value.CompanyId.Value;
                    }
                    else fkCompanyId = 0;
                }
            }

            public tblInventoryItem fkInventoryItem
            {
                get
                {
                    if (Relation.fkInventoryItem != null) return Relation.fkInventoryItem;
                    // Unlike fkCompany, no placeholder object is made here: with no inventory item
                    // id the getter returns null and caches nothing.
                    if (fkInventoryItemId.HasValue) Relation.fkInventoryItem = tblInventoryItem.SelectOne(fkInventoryItemId.Value);
                    return Relation.fkInventoryItem;
                }
                set
                {
                    if (Relation.fkInventoryItem != value) NeedsCommit = true;
                    Relation.fkInventoryItem = value;
                    // The nullable id is copied as it is, null included, so the key follows
                    // whatever the linked item currently holds until Commit refreshes it.
                    if (fkInventoryItemId != value.InventoryItemId) NeedsCommit = true;
                    fkInventoryItemId = value.InventoryItemId;
                }
            }

            /// <summary>
            /// This is true until the record has a key. It is cleared by Select and by a successful
            /// insert, and the TaxId setter sets it from whether the new key has a value.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// New objects start dirty. Select clears this after loading, and Commit clears it
            /// before saving and sets it again if the save throws.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Select uses this link to chain loaded rows before copying them into a list, and it
            /// is left set on the returned objects.
            /// </summary>
            public tblTax Next = null;

            /// <summary>
            /// This is the backing store for the column values. Select writes it directly, so
            /// loading raises no change notifications and marks nothing dirty.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// This caches related records that were loaded or assigned through the navigation
            /// properties; null means not loaded.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// This flag blocks re-entry: a nested Commit on the same object while one is running
            /// returns at once.
            /// </summary>
            private bool Committing = false;

            public tblTax() { }

            public static List<tblTax> Select(SelectParams sp)
            {
                // Arguments are passed in SelectParams field order to match placeholders {0} to
                // {11}, so a SelectParams with every field null returns the whole table.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.TaxId, sp.fkCompanyId, sp.fTaxPurpose, sp.fTaxRate, sp.fkInventoryItemId, sp.fCustomTaxRate, sp.fFreight, sp.fLoss, sp.fAdditional, sp.fExtraDiscount, sp.fModifiedBy, sp.fDateModified });
                tblTax Items = null;
                tblTax Item = null;
                foreach (Object[] values in Results)
                {
                    // The first row starts the chain in Items, and later rows are appended through
                    // Next, so Item always points at the tail.
                    if (Item == null) { Items = new tblTax(); Item = Items; }
                    else { Item.Next = new tblTax(); Item = Item.Next; }
                    // Loaded rows already have a key, so a later Commit on them updates instead of
                    // inserting.
                    Item.IsNewRecord = false;
                    Item.Property.TaxId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fTaxPurpose = (string)values[2];
                    Item.Property.fTaxRate = (decimal)values[3];
                    Item.Property.fkInventoryItemId = (int?)values[4];
                    Item.Property.fCustomTaxRate = (decimal?)values[5];
                    Item.Property.fFreight = (decimal?)values[6];
                    Item.Property.fLoss = (decimal?)values[7];
                    Item.Property.fAdditional = (decimal?)values[8];
                    Item.Property.fExtraDiscount = (decimal?)values[9];
                    Item.Property.fModifiedBy = (int?)values[10];
                    Item.Property.fDateModified = (DateTime?)values[11];
                }
                // The chain is walked from its head, and the NeedsCommit each new object started
                // with is cleared. With no rows Items stays null and an empty list is returned.
                List<tblTax> items = new List<tblTax>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// The filters are passed in DeleteQuery placeholder order, and the int from
            /// Manager.Delete is returned. Every parameter defaults to null, so unspecified columns
            /// do not filter.
            /// </summary>
            public static int Delete(int? TaxId = null, int? fkCompanyId = null, string fTaxPurpose = null, decimal? fTaxRate = null, int? fkInventoryItemId = null, decimal? fCustomTaxRate = null, decimal? fFreight = null, decimal? fLoss = null, decimal? fAdditional = null, decimal? fExtraDiscount = null, int? fModifiedBy = null, DateTime? fDateModified = null)
            {
                return Manager.Delete(DeleteQuery, TaxId, fkCompanyId, fTaxPurpose, fTaxRate, fkInventoryItemId, fCustomTaxRate, fFreight, fLoss, fAdditional, fExtraDiscount, fModifiedBy, fDateModified);
            }

            /// <summary>
            /// The int returned here is what Commit stores as the new TaxId.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, string fTaxPurpose = null, decimal? fTaxRate = null, int? fkInventoryItemId = null, decimal? fCustomTaxRate = null, decimal? fFreight = null, decimal? fLoss = null, decimal? fAdditional = null, decimal? fExtraDiscount = null, int? fModifiedBy = null, DateTime? fDateModified = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fTaxPurpose, fTaxRate, fkInventoryItemId, fCustomTaxRate, fFreight, fLoss, fAdditional, fExtraDiscount, fModifiedBy, fDateModified);
            }

            /// <summary>
            /// This writes every column of the row whose key is TaxId, in UpdateQuery placeholder
            /// order.
            /// </summary>
            public static int Update(int? TaxId = null, int? fkCompanyId = null, string fTaxPurpose = null, decimal? fTaxRate = null, int? fkInventoryItemId = null, decimal? fCustomTaxRate = null, decimal? fFreight = null, decimal? fLoss = null, decimal? fAdditional = null, decimal? fExtraDiscount = null, int? fModifiedBy = null, DateTime? fDateModified = null)
            {
                return Manager.Update(UpdateQuery, TaxId, fkCompanyId, fTaxPurpose, fTaxRate, fkInventoryItemId, fCustomTaxRate, fFreight, fLoss, fAdditional, fExtraDiscount, fModifiedBy, fDateModified);
            }

            /// <summary>
            /// These are the expected types of the selected columns, in SelectQuery order.
            /// fkCompanyId and fTaxRate are the non-nullable ones, matching their plain casts in
            /// Select.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
                typeof(Decimal),
                typeof(int?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(decimal?),
                typeof(int?),
                typeof(DateTime?),
            };

            [Serializable]
            private class Properties
            {
                public int? TaxId = null;
                /// <summary>
                /// Strings start empty and non-nullable numbers at zero, and the fkCompany getter
                /// treats a zero fkCompanyId as no company.
                /// </summary>
                public int fkCompanyId = default(int);
                public string fTaxPurpose = String.Empty;
                public decimal fTaxRate = default(decimal);
                public int? fkInventoryItemId = null;
                public decimal? fCustomTaxRate = null;
                public decimal? fFreight = null;
                public decimal? fLoss = null;
                public decimal? fAdditional = null;
                public decimal? fExtraDiscount = null;
                public int? fModifiedBy = null;
                public DateTime? fDateModified = null;
            }

            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblInventoryItem fkInventoryItem = null;
            }

            /// <summary>
            /// This is the filter for Select: every field defaults to null, which leaves that
            /// column unfiltered.
            /// </summary>
            public class SelectParams
            {
                public int? TaxId = null;
                public int? fkCompanyId = null;
                public string fTaxPurpose = null;
                public decimal? fTaxRate = null;
                public int? fkInventoryItemId = null;
                public decimal? fCustomTaxRate = null;
                public decimal? fFreight = null;
                public decimal? fLoss = null;
                public decimal? fAdditional = null;
                public decimal? fExtraDiscount = null;
                public int? fModifiedBy = null;
                public DateTime? fDateModified = null;
            }

            public void Commit()
            {
                // If this object is already committing, the nested call returns at once.
                if (Committing) return;
                // A cached related record with unsaved changes makes this record dirty as well, so
                // committing it cascades to them.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkInventoryItem != null && Relation.fkInventoryItem.NeedsCommit) NeedsCommit = true;
                // An existing record with no pending changes is skipped, while a new record is
                // always saved.
                if (!IsNewRecord && !NeedsCommit) return;
                // The flag is cleared before any database work, and the catch below sets it again
                // if a step throws, so the next Commit retries.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Null text is replaced with an empty string before writing.
                if (fTaxPurpose == null) fTaxPurpose = String.Empty;
                // Related records are committed first so that their ids exist before this row's
                // foreign keys are written.
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    // This runs when no company is cached and the key is 0. The getter then caches
                    // a blank tblCompany, which is committed here and whose id becomes the foreign
                    // key.
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                if (Relation.fkInventoryItem != null)
                {
                    // The item id is nullable, so it is copied without a cast.
                    fkInventoryItem.Commit();
                    fkInventoryItemId = fkInventoryItem.InventoryItemId;
                }
                // Existing rows are updated by key, and new rows are inserted with the returned
                // int becoming the key.
                if (!IsNewRecord)
                    Update(TaxId, fkCompanyId, fTaxPurpose, fTaxRate, fkInventoryItemId, fCustomTaxRate, fFreight, fLoss, fAdditional, fExtraDiscount, fModifiedBy, fDateModified);
                else
                {
                    // Property.TaxId is written directly, which bypasses the TaxId setter's dirty
                    // marking and notification.
                    Property.TaxId = Insert(fkCompanyId, fTaxPurpose, fTaxRate, fkInventoryItemId, fCustomTaxRate, fFreight, fLoss, fAdditional, fExtraDiscount, fModifiedBy, fDateModified);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // This runs after both success and failure, so later Commit calls are not
                    // blocked.
                    Committing = false;
                }
            }
        }
    }
}

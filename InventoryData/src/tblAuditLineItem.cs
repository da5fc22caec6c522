/*
 * Holds one audit line item's column values and relations, plus the SQL templates that read and
 * write its table row through positional placeholders. Each column property reads and writes the
 * shared Property store, sets NeedsCommit only when the value really changes, and reports the
 * change through OnPropertyChanged. The key property also drives IsNewRecord, so assigning or
 * clearing it switches the record between new and stored. The audit and employee properties load
 * their related record lazily into the shared Relation store and keep the matching foreign key
 * column in step when assigned.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        public partial class tblAuditLineItem
        {
            /// <summary>
            /// Placeholders {0} to {14} take the key and then the fourteen columns in select order.
            /// A placeholder filled with NULL makes its test true, so that column does not narrow
            /// the match; with all of them NULL, every row matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblAuditLineItem] WHERE
({0} is null OR [AuditLineItemId] = {0})
 AND ({1} is null OR [fkAuditId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkInventoryItemId] = {3})
 AND ({4} is null OR [fQOH] = {4})
 AND ({5} is null OR [fCount] = {5})
 AND ({6} is null OR [fMyCost] = {6})
 AND ({7} is null OR [fQOHValue] = {7})
 AND ({8} is null OR [fCountValue] = {8})
 AND ({9} is null OR [fVariance] = {9})
 AND ({10} is null OR [fVarianceCost] = {10})
 AND ({11} is null OR [fDateTimeStamp] = {11})
 AND ({12} is null OR [fSequence] = {12})
 AND ({13} is null OR [fManual] = {13})
 AND ({14} is null OR [fDispensingItem] = {14})
";

            /// <summary>
            /// The key column is not listed here, so the numbering shifts down by one: {0} is
            /// fkAuditId and {13} is fDispensingItem, unlike the other templates.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblAuditLineItem]
([fkAuditId]
,[fkEmployeeId]
,[fkInventoryItemId]
,[fQOH]
,[fCount]
,[fMyCost]
,[fQOHValue]
,[fCountValue]
,[fVariance]
,[fVarianceCost]
,[fDateTimeStamp]
,[fSequence]
,[fManual]
,[fDispensingItem])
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
,{11}
,{12}
,{13}
)
";

            /// <summary>
            /// {0} is the key and appears only in the WHERE clause. Every other column is
            /// overwritten, so a caller must pass current values for columns it does not mean to
            /// change.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblAuditLineItem] SET
[fkAuditId] = {1}
,[fkEmployeeId] = {2}
,[fkInventoryItemId] = {3}
,[fQOH] = {4}
,[fCount] = {5}
,[fMyCost] = {6}
,[fQOHValue] = {7}
,[fCountValue] = {8}
,[fVariance] = {9}
,[fVarianceCost] = {10}
,[fDateTimeStamp] = {11}
,[fSequence] = {12}
,[fManual] = {13}
,[fDispensingItem] = {14}
WHERE
([AuditLineItemId] = {0})
";

            /// <summary>
            /// Filters work as in DeleteQuery: {0} is the key, and a NULL placeholder leaves its
            /// column unfiltered, so all NULLs return the whole table.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[AuditLineItemId]
,[fkAuditId]
,[fkEmployeeId]
,[fkInventoryItemId]
,[fQOH]
,[fCount]
,[fMyCost]
,[fQOHValue]
,[fCountValue]
,[fVariance]
,[fVarianceCost]
,[fDateTimeStamp]
,[fSequence]
,[fManual]
,[fDispensingItem]
FROM
[tblAuditLineItem]
WHERE
({0} is null OR [AuditLineItemId] = {0})
 AND ({1} is null OR [fkAuditId] = {1})
 AND ({2} is null OR [fkEmployeeId] = {2})
 AND ({3} is null OR [fkInventoryItemId] = {3})
 AND ({4} is null OR [fQOH] = {4})
 AND ({5} is null OR [fCount] = {5})
 AND ({6} is null OR [fMyCost] = {6})
 AND ({7} is null OR [fQOHValue] = {7})
 AND ({8} is null OR [fCountValue] = {8})
 AND ({9} is null OR [fVariance] = {9})
 AND ({10} is null OR [fVarianceCost] = {10})
 AND ({11} is null OR [fDateTimeStamp] = {11})
 AND ({12} is null OR [fSequence] = {12})
 AND ({13} is null OR [fManual] = {13})
 AND ({14} is null OR [fDispensingItem] = {14})
";

            /// <summary>
            /// A null key stands for a row that has not been stored yet.
            /// </summary>
            public int? AuditLineItemId
            {
                get { return Property.AuditLineItemId; }
                set
                {
                    // This is a lifted comparison, so a change from null to 5 or from 5 to null
                    // also counts as a change and marks the record dirty.
                    if (Property.AuditLineItemId != value) NeedsCommit = true;
                    Property.AuditLineItemId = value;
                    // IsNewRecord follows the key on every assignment, even an unchanged one.
                    // Assigning 42 clears it, and assigning null sets it.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("AuditLineItemId");
                }
            }

            public int fkAuditId
            {
                get { return Property.fkAuditId; }
                set
                {
                    // NeedsCommit is only ever set in these setters, never cleared. Assigning the
                    // original value back leaves an earlier change pending.
                    if (Property.fkAuditId != value) NeedsCommit = true;
                    Property.fkAuditId = value;
                    OnPropertyChanged("fkAuditId");
                }
            }

            public int fkEmployeeId
            {
                get { return Property.fkEmployeeId; }
                set
                {
                    if (Property.fkEmployeeId != value) NeedsCommit = true;
                    Property.fkEmployeeId = value;
                    OnPropertyChanged("fkEmployeeId");
                }
            }

            public int fkInventoryItemId
            {
                get { return Property.fkInventoryItemId; }
                set
                {
                    if (Property.fkInventoryItemId != value) NeedsCommit = true;
                    Property.fkInventoryItemId = value;
                    OnPropertyChanged("fkInventoryItemId");
                }
            }

            public decimal fQOH
            {
                get { return Property.fQOH; }
                set
                {
                    if (Property.fQOH != value) NeedsCommit = true;
                    Property.fQOH = value;
                    OnPropertyChanged("fQOH");
                }
            }

            public decimal fCount
            {
                get { return Property.fCount; }
                set
                {
                    if (Property.fCount != value) NeedsCommit = true;
                    Property.fCount = value;
                    OnPropertyChanged("fCount");
                }
            }

            public decimal fMyCost
            {
                get { return Property.fMyCost; }
                set
                {
                    if (Property.fMyCost != value) NeedsCommit = true;
                    Property.fMyCost = value;
                    OnPropertyChanged("fMyCost");
                }
            }

            public decimal fQOHValue
            {
                get { return Property.fQOHValue; }
                set
                {
                    if (Property.fQOHValue != value) NeedsCommit = true;
                    Property.fQOHValue = value;
                    OnPropertyChanged("fQOHValue");
                }
            }

            public decimal fCountValue
            {
                get { return Property.fCountValue; }
                set
                {
                    if (Property.fCountValue != value) NeedsCommit = true;
                    Property.fCountValue = value;
                    OnPropertyChanged("fCountValue");
                }
            }

            public decimal fVariance
            {
                get { return Property.fVariance; }
                set
                {
                    if (Property.fVariance != value) NeedsCommit = true;
                    Property.fVariance = value;
                    OnPropertyChanged("fVariance");
                }
            }

            public decimal fVarianceCost
            {
                get { return Property.fVarianceCost; }
                set
                {
                    if (Property.fVarianceCost != value) NeedsCommit = true;
                    Property.fVarianceCost = value;
                    OnPropertyChanged("fVarianceCost");
                }
            }

            public long fDateTimeStamp
            {
                get { return Property.fDateTimeStamp; }
                set
                {
                    if (Property.fDateTimeStamp != value) NeedsCommit = true;
                    Property.fDateTimeStamp = value;
                    OnPropertyChanged("fDateTimeStamp");
                }
            }

            public int fSequence
            {
                get { return Property.fSequence; }
                set
                {
                    if (Property.fSequence != value) NeedsCommit = true;
                    Property.fSequence = value;
                    OnPropertyChanged("fSequence");
                }
            }

            public bool fManual
            {
                get { return Property.fManual; }
                set
                {
                    if (Property.fManual != value) NeedsCommit = true;
                    Property.fManual = value;
                    OnPropertyChanged("fManual");
                }
            }

            public bool fDispensingItem
            {
                get { return Property.fDispensingItem; }
                set
                {
                    if (Property.fDispensingItem != value) NeedsCommit = true;
                    Property.fDispensingItem = value;
                    OnPropertyChanged("fDispensingItem");
                }
            }

            public tblAudit fkAudit
            {
                get
                {
                    // Later reads return the cached object, so the lookup runs once until the
                    // relation is replaced.
                    if (Relation.fkAudit != null) return Relation.fkAudit;
                    // default(int) is 0, which is read as no related audit. In that case a new,
                    // empty tblAudit is cached instead of querying, so a fkAuditId of 0 yields a
                    // fresh object rather than null.
                    if (fkAuditId != default(int)) Relation.fkAudit = tblAudit.SelectOne(fkAuditId); else Relation.fkAudit = new tblAudit();
                    return Relation.fkAudit;
                }
                set
                {
                    // Replacing the cached object marks the record dirty before the key is looked
                    // at.
                    if (Relation.fkAudit != value) NeedsCommit = true;
                    Relation.fkAudit = value;
                    // A stored audit, for example one with AuditId 7, copies 7 into fkAuditId. An
                    // unsaved audit with no key resets fkAuditId to 0.
                    if (value.AuditId.HasValue)
                    {
                        if (fkAuditId != value.AuditId.Value) NeedsCommit = true;
                        fkAuditId = value.AuditId.Value;
                    }
                    else fkAuditId = 0;
                }
            }

            public tblEmployee fkEmployee
            {
                get
                {
                    // This follows the same lazy rule as fkAudit: the cached object first, then
                    // SelectOne for a nonzero fkEmployeeId, otherwise a new empty tblEmployee.
                    if (Relation.fkEmployee != null) return Relation.fkEmployee;
                    if (fkEmployeeId != default(int)) Relation.fkEmployee = tblEmployee.SelectOne(fkEmployeeId); else Relation.fkEmployee = new tblEmployee();
                    return Relation.fkEmployee;
                }
                set
                {
                    // As with fkAudit, a saved employee's EmployeeId is copied into fkEmployeeId,
                    // and an unsaved one sets it to 0.
                    if (Relation.fkEmployee != value) NeedsCommit = true;
                    Relation.fkEmployee = value;
                    if (value.EmployeeId.HasValue)
                    {
                        if (fkEmployeeId != value.EmployeeId.Value) NeedsCommit = true;
                        fkEmployeeId = value.EmployeeId.Value;
                    }
                    else fkEmployeeId = 0;
                }
            }
        }
    }
}

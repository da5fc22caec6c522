/*
 * Maps the thirty columns of tblPurchaseOrder to a change-tracked object and runs its SQL. The
 * static Select, SelectOne, Delete, Insert and Update pass their arguments to Manager in the order
 * of the numbered placeholders. The id is {0} in every query except InsertQuery, which leaves the
 * id column out and starts its numbering at the company. Each setter raises NeedsCommit when a
 * value differs. Commit then commits any cached company, vendor or employee so their ids fill the
 * foreign keys, and issues an update or an insert depending on IsNewRecord. Delete removes line
 * items and receipts before the order itself.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblPurchaseOrder : MVC.Model, ItblPurchaseOrder
        {
            /// <summary>
            /// Lists the ids that a Delete call without an id will cascade over. The thirty
            /// conditions are the same, and in the same order, as in DeleteQuery and SelectQuery,
            /// because Delete passes one argument list to both. A condition whose value is null
            /// passes for every row.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PurchaseOrderId
FROM
[tblPurchaseOrder]
WHERE
({0} is null OR [PurchaseOrderId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkBillToId] = {3})
 AND ({4} is null OR [fkEmployeeId] = {4})
 AND ({5} is null OR [fkPurchaseOrderStatusId] = {5})
 AND ({6} is null OR [fPurchaseOrderNumber] = {6})
 AND ({7} is null OR [fVendorDescription] = {7})
 AND ({8} is null OR [fMessage] = {8})
 AND ({9} is null OR [fDateCreated] = {9})
 AND ({10} is null OR [fDateSubmitted] = {10})
 AND ({11} is null OR [fDateClosed] = {11})
 AND ({12} is null OR [fDateLastReceipt] = {12})
 AND ({13} is null OR [fTotalCost] = {13})
 AND ({14} is null OR [fTaxRate] = {14})
 AND ({15} is null OR [fTotalTaxes] = {15})
 AND ({16} is null OR [fGrandTotal] = {16})
 AND ({17} is null OR [fTotalReceived] = {17})
 AND ({18} is null OR [fTotalBackOrdered] = {18})
 AND ({19} is null OR [fTotalCancelled] = {19})
 AND ({20} is null OR [fTotalItemCount] = {20})
 AND ({21} is null OR [fTotalLineItemCount] = {21})
 AND ({22} is null OR [fEDIMethod] = {22})
 AND ({23} is null OR [fEDIParameter] = {23})
 AND ({24} is null OR [fEDIPayloadID] = {24})
 AND ({25} is null OR [fEDIOrderID] = {25})
 AND ({26} is null OR [fEDIMessage] = {26})
 AND ({27} is null OR [fEDIWebOrderId] = {27})
 AND ({28} is null OR [fShipper] = {28})
 AND ({29} is null OR [fShipperTrackingNumber] = {29})
";

            /// <summary>
            /// Runs after the per-id cascade in Delete. When only an id is given, as in the cascade
            /// calls, the other twenty-nine conditions are null and only rows with that id are
            /// removed.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblPurchaseOrder] WHERE
({0} is null OR [PurchaseOrderId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkBillToId] = {3})
 AND ({4} is null OR [fkEmployeeId] = {4})
 AND ({5} is null OR [fkPurchaseOrderStatusId] = {5})
 AND ({6} is null OR [fPurchaseOrderNumber] = {6})
 AND ({7} is null OR [fVendorDescription] = {7})
 AND ({8} is null OR [fMessage] = {8})
 AND ({9} is null OR [fDateCreated] = {9})
 AND ({10} is null OR [fDateSubmitted] = {10})
 AND ({11} is null OR [fDateClosed] = {11})
 AND ({12} is null OR [fDateLastReceipt] = {12})
 AND ({13} is null OR [fTotalCost] = {13})
 AND ({14} is null OR [fTaxRate] = {14})
 AND ({15} is null OR [fTotalTaxes] = {15})
 AND ({16} is null OR [fGrandTotal] = {16})
 AND ({17} is null OR [fTotalReceived] = {17})
 AND ({18} is null OR [fTotalBackOrdered] = {18})
 AND ({19} is null OR [fTotalCancelled] = {19})
 AND ({20} is null OR [fTotalItemCount] = {20})
 AND ({21} is null OR [fTotalLineItemCount] = {21})
 AND ({22} is null OR [fEDIMethod] = {22})
 AND ({23} is null OR [fEDIParameter] = {23})
 AND ({24} is null OR [fEDIPayloadID] = {24})
 AND ({25} is null OR [fEDIOrderID] = {25})
 AND ({26} is null OR [fEDIMessage] = {26})
 AND ({27} is null OR [fEDIWebOrderId] = {27})
 AND ({28} is null OR [fShipper] = {28})
 AND ({29} is null OR [fShipperTrackingNumber] = {29})
";

            /// <summary>
            /// Numbering here is one lower than in the other queries: {0} is fkCompanyId, not the
            /// id, to match Insert, which has no id parameter. Adding a column means adding it here
            /// in both the column list and the VALUES block, in every other query, in ColumnTypes,
            /// Properties and SelectParams, and in each method's argument list, all at the same
            /// position.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblPurchaseOrder]
([fkCompanyId]
,[fkVendorId]
,[fkBillToId]
,[fkEmployeeId]
,[fkPurchaseOrderStatusId]
,[fPurchaseOrderNumber]
,[fVendorDescription]
,[fMessage]
,[fDateCreated]
,[fDateSubmitted]
,[fDateClosed]
,[fDateLastReceipt]
,[fTotalCost]
,[fTaxRate]
,[fTotalTaxes]
,[fGrandTotal]
,[fTotalReceived]
,[fTotalBackOrdered]
,[fTotalCancelled]
,[fTotalItemCount]
,[fTotalLineItemCount]
,[fEDIMethod]
,[fEDIParameter]
,[fEDIPayloadID]
,[fEDIOrderID]
,[fEDIMessage]
,[fEDIWebOrderId]
,[fShipper]
,[fShipperTrackingNumber])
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
,{14}
,{15}
,{16}
,{17}
,{18}
,{19}
,{20}
,{21}
,{22}
,{23}
,{24}
,{25}
,{26}
,{27}
,{28}
)
";

            /// <summary>
            /// The SET list uses {1} to {29} and the WHERE clause uses {0}, so Update takes its
            /// arguments in the same order as SelectQuery even though the id comes last in the SQL.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblPurchaseOrder] SET
[fkCompanyId] = {1}
,[fkVendorId] = {2}
,[fkBillToId] = {3}
,[fkEmployeeId] = {4}
,[fkPurchaseOrderStatusId] = {5}
,[fPurchaseOrderNumber] = {6}
,[fVendorDescription] = {7}
,[fMessage] = {8}
,[fDateCreated] = {9}
,[fDateSubmitted] = {10}
,[fDateClosed] = {11}
,[fDateLastReceipt] = {12}
,[fTotalCost] = {13}
,[fTaxRate] = {14}
,[fTotalTaxes] = {15}
,[fGrandTotal] = {16}
,[fTotalReceived] = {17}
,[fTotalBackOrdered] = {18}
,[fTotalCancelled] = {19}
,[fTotalItemCount] = {20}
,[fTotalLineItemCount] = {21}
,[fEDIMethod] = {22}
,[fEDIParameter] = {23}
,[fEDIPayloadID] = {24}
,[fEDIOrderID] = {25}
,[fEDIMessage] = {26}
,[fEDIWebOrderId] = {27}
,[fShipper] = {28}
,[fShipperTrackingNumber] = {29}
WHERE
([PurchaseOrderId] = {0})
";

            /// <summary>
            /// The column order fixes the index of each value in the rows that Select and SelectOne
            /// read; for example, values[13] is fTotalCost. It must agree with ColumnTypes.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[PurchaseOrderId]
,[fkCompanyId]
,[fkVendorId]
,[fkBillToId]
,[fkEmployeeId]
,[fkPurchaseOrderStatusId]
,[fPurchaseOrderNumber]
,[fVendorDescription]
,[fMessage]
,[fDateCreated]
,[fDateSubmitted]
,[fDateClosed]
,[fDateLastReceipt]
,[fTotalCost]
,[fTaxRate]
,[fTotalTaxes]
,[fGrandTotal]
,[fTotalReceived]
,[fTotalBackOrdered]
,[fTotalCancelled]
,[fTotalItemCount]
,[fTotalLineItemCount]
,[fEDIMethod]
,[fEDIParameter]
,[fEDIPayloadID]
,[fEDIOrderID]
,[fEDIMessage]
,[fEDIWebOrderId]
,[fShipper]
,[fShipperTrackingNumber]
FROM
[tblPurchaseOrder]
WHERE
({0} is null OR [PurchaseOrderId] = {0})
 AND ({1} is null OR [fkCompanyId] = {1})
 AND ({2} is null OR [fkVendorId] = {2})
 AND ({3} is null OR [fkBillToId] = {3})
 AND ({4} is null OR [fkEmployeeId] = {4})
 AND ({5} is null OR [fkPurchaseOrderStatusId] = {5})
 AND ({6} is null OR [fPurchaseOrderNumber] = {6})
 AND ({7} is null OR [fVendorDescription] = {7})
 AND ({8} is null OR [fMessage] = {8})
 AND ({9} is null OR [fDateCreated] = {9})
 AND ({10} is null OR [fDateSubmitted] = {10})
 AND ({11} is null OR [fDateClosed] = {11})
 AND ({12} is null OR [fDateLastReceipt] = {12})
 AND ({13} is null OR [fTotalCost] = {13})
 AND ({14} is null OR [fTaxRate] = {14})
 AND ({15} is null OR [fTotalTaxes] = {15})
 AND ({16} is null OR [fGrandTotal] = {16})
 AND ({17} is null OR [fTotalReceived] = {17})
 AND ({18} is null OR [fTotalBackOrdered] = {18})
 AND ({19} is null OR [fTotalCancelled] = {19})
 AND ({20} is null OR [fTotalItemCount] = {20})
 AND ({21} is null OR [fTotalLineItemCount] = {21})
 AND ({22} is null OR [fEDIMethod] = {22})
 AND ({23} is null OR [fEDIParameter] = {23})
 AND ({24} is null OR [fEDIPayloadID] = {24})
 AND ({25} is null OR [fEDIOrderID] = {25})
 AND ({26} is null OR [fEDIMessage] = {26})
 AND ({27} is null OR [fEDIWebOrderId] = {27})
 AND ({28} is null OR [fShipper] = {28})
 AND ({29} is null OR [fShipperTrackingNumber] = {29})
";

            /// <summary>
            /// The id also decides the next Commit: a value means UpdateQuery, null means
            /// InsertQuery. Setting an id on a new object therefore makes Commit update that id
            /// instead of inserting a row.
            /// </summary>
            public int? PurchaseOrderId
            {
                get { return Property.PurchaseOrderId; }
                set
                {
                    if (Property.PurchaseOrderId != value) NeedsCommit = true;
                    Property.PurchaseOrderId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("PurchaseOrderId");
                }
            }

            /// <summary>
            /// Once fkCompany has been read or set, Commit overwrites this value with the cached
            /// company's id.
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

            /// <summary>
            /// Commit leaves this key and fkPurchaseOrderStatusId exactly as set. Unlike the
            /// company, vendor and employee keys, no related object is loaded or committed for
            /// them.
            /// </summary>
            public int fkBillToId
            {
                get { return Property.fkBillToId; }
                set
                {
                    if (Property.fkBillToId != value) NeedsCommit = true;
                    Property.fkBillToId = value;
                    OnPropertyChanged("fkBillToId");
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

            public int fkPurchaseOrderStatusId
            {
                get { return Property.fkPurchaseOrderStatusId; }
                set
                {
                    if (Property.fkPurchaseOrderStatusId != value) NeedsCommit = true;
                    Property.fkPurchaseOrderStatusId = value;
                    OnPropertyChanged("fkPurchaseOrderStatusId");
                }
            }

            /// <summary>
            /// Like the other string columns, this starts as an empty string. A null assigned here
            /// is replaced with an empty string during Commit.
            /// </summary>
            public string fPurchaseOrderNumber
            {
                get { return Property.fPurchaseOrderNumber; }
                set
                {
                    if (Property.fPurchaseOrderNumber != value) NeedsCommit = true;
                    Property.fPurchaseOrderNumber = value;
                    OnPropertyChanged("fPurchaseOrderNumber");
                }
            }

            public string fVendorDescription
            {
                get { return Property.fVendorDescription; }
                set
                {
                    if (Property.fVendorDescription != value) NeedsCommit = true;
                    Property.fVendorDescription = value;
                    OnPropertyChanged("fVendorDescription");
                }
            }

            public string fMessage
            {
                get { return Property.fMessage; }
                set
                {
                    if (Property.fMessage != value) NeedsCommit = true;
                    Property.fMessage = value;
                    OnPropertyChanged("fMessage");
                }
            }

            /// <summary>
            /// This is a non-nullable long, so an order that never had it set passes 0. The three
            /// other dates are nullable and are passed as null until they are assigned.
            /// </summary>
            public long fDateCreated
            {
                get { return Property.fDateCreated; }
                set
                {
                    if (Property.fDateCreated != value) NeedsCommit = true;
                    Property.fDateCreated = value;
                    OnPropertyChanged("fDateCreated");
                }
            }

            /// <summary>
            /// The lifted != on long? treats null and a value as different. Changing null to 5, or
            /// 5 to null, raises NeedsCommit; null to null does not.
            /// </summary>
            public long? fDateSubmitted
            {
                get { return Property.fDateSubmitted; }
                set
                {
                    if (Property.fDateSubmitted != value) NeedsCommit = true;
                    Property.fDateSubmitted = value;
                    OnPropertyChanged("fDateSubmitted");
                }
            }

            public long? fDateClosed
            {
                get { return Property.fDateClosed; }
                set
                {
                    if (Property.fDateClosed != value) NeedsCommit = true;
                    Property.fDateClosed = value;
                    OnPropertyChanged("fDateClosed");
                }
            }

            public long? fDateLastReceipt
            {
                get { return Property.fDateLastReceipt; }
                set
                {
                    if (Property.fDateLastReceipt != value) NeedsCommit = true;
                    Property.fDateLastReceipt = value;
                    OnPropertyChanged("fDateLastReceipt");
                }
            }

            /// <summary>
            /// Decimal != compares numeric value, not scale, so changing 1.0m to 1.00m leaves
            /// NeedsCommit unchanged. The totals are stored as given; nothing here computes
            /// fGrandTotal or fTotalTaxes from the other columns.
            /// </summary>
            public decimal fTotalCost
            {
                get { return Property.fTotalCost; }
                set
                {
                    if (Property.fTotalCost != value) NeedsCommit = true;
                    Property.fTotalCost = value;
                    OnPropertyChanged("fTotalCost");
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

            public decimal fTotalTaxes
            {
                get { return Property.fTotalTaxes; }
                set
                {
                    if (Property.fTotalTaxes != value) NeedsCommit = true;
                    Property.fTotalTaxes = value;
                    OnPropertyChanged("fTotalTaxes");
                }
            }

            public decimal fGrandTotal
            {
                get { return Property.fGrandTotal; }
                set
                {
                    if (Property.fGrandTotal != value) NeedsCommit = true;
                    Property.fGrandTotal = value;
                    OnPropertyChanged("fGrandTotal");
                }
            }

            public decimal fTotalReceived
            {
                get { return Property.fTotalReceived; }
                set
                {
                    if (Property.fTotalReceived != value) NeedsCommit = true;
                    Property.fTotalReceived = value;
                    OnPropertyChanged("fTotalReceived");
                }
            }

            public decimal fTotalBackOrdered
            {
                get { return Property.fTotalBackOrdered; }
                set
                {
                    if (Property.fTotalBackOrdered != value) NeedsCommit = true;
                    Property.fTotalBackOrdered = value;
                    OnPropertyChanged("fTotalBackOrdered");
                }
            }

            public decimal fTotalCancelled
            {
                get { return Property.fTotalCancelled; }
                set
                {
                    if (Property.fTotalCancelled != value) NeedsCommit = true;
                    Property.fTotalCancelled = value;
                    OnPropertyChanged("fTotalCancelled");
                }
            }

            public int fTotalItemCount
            {
                get { return Property.fTotalItemCount; }
                set
                {
                    if (Property.fTotalItemCount != value) NeedsCommit = true;
                    Property.fTotalItemCount = value;
                    OnPropertyChanged("fTotalItemCount");
                }
            }

            public int fTotalLineItemCount
            {
                get { return Property.fTotalLineItemCount; }
                set
                {
                    if (Property.fTotalLineItemCount != value) NeedsCommit = true;
                    Property.fTotalLineItemCount = value;
                    OnPropertyChanged("fTotalLineItemCount");
                }
            }

            /// <summary>
            /// Commit turns a null here back into an empty string before saving, so the insert and
            /// update receive an empty string rather than null.
            /// </summary>
            public string fEDIMethod
            {
                get { return Property.fEDIMethod; }
                set
                {
                    if (Property.fEDIMethod != value) NeedsCommit = true;
                    Property.fEDIMethod = value;
                    OnPropertyChanged("fEDIMethod");
                }
            }

            public string fEDIParameter
            {
                get { return Property.fEDIParameter; }
                set
                {
                    if (Property.fEDIParameter != value) NeedsCommit = true;
                    Property.fEDIParameter = value;
                    OnPropertyChanged("fEDIParameter");
                }
            }

            public string fEDIPayloadID
            {
                get { return Property.fEDIPayloadID; }
                set
                {
                    if (Property.fEDIPayloadID != value) NeedsCommit = true;
                    Property.fEDIPayloadID = value;
                    OnPropertyChanged("fEDIPayloadID");
                }
            }

            public string fEDIOrderID
            {
                get { return Property.fEDIOrderID; }
                set
                {
                    if (Property.fEDIOrderID != value) NeedsCommit = true;
                    Property.fEDIOrderID = value;
                    OnPropertyChanged("fEDIOrderID");
                }
            }

            public string fEDIMessage
            {
                get { return Property.fEDIMessage; }
                set
                {
                    if (Property.fEDIMessage != value) NeedsCommit = true;
                    Property.fEDIMessage = value;
                    OnPropertyChanged("fEDIMessage");
                }
            }

            public string fEDIWebOrderId
            {
                get { return Property.fEDIWebOrderId; }
                set
                {
                    if (Property.fEDIWebOrderId != value) NeedsCommit = true;
                    Property.fEDIWebOrderId = value;
                    OnPropertyChanged("fEDIWebOrderId");
                }
            }

            public string fShipper
            {
                get { return Property.fShipper; }
                set
                {
                    if (Property.fShipper != value) NeedsCommit = true;
                    Property.fShipper = value;
                    OnPropertyChanged("fShipper");
                }
            }

            public string fShipperTrackingNumber
            {
                get { return Property.fShipperTrackingNumber; }
                set
                {
                    if (Property.fShipperTrackingNumber != value) NeedsCommit = true;
                    Property.fShipperTrackingNumber = value;
                    OnPropertyChanged("fShipperTrackingNumber");
                }
            }

            /// <summary>
            /// The getter caches the company in Relation, so later reads skip the query. With
            /// fkCompanyId at 0 it caches a new, empty tblCompany, so just reading this property on
            /// an order with no company leads Commit to commit that empty company and take its id.
            /// The setter stores the company and copies its id, or 0 while it has none.
            /// </summary>
            public tblCompany fkCompany
            {
                get
                {
                    if (Relation.fkCompany != null) return Relation.fkCompany;
                    if (fkCompanyId != default(int)) Relation.fkCompany = tblCompany.SelectOne(fkCompanyId); else Relation.fkCompany = new tblCompany();
                    return Relation.fkCompany;
                }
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

            /// <summary>
            /// Follows the same caching and id-copy rules as fkCompany, with VendorId as the key
            /// that is copied.
            /// </summary>
            public tblVendor fkVendor
            {
                get
                {
                    if (Relation.fkVendor != null) return Relation.fkVendor;
                    if (fkVendorId != default(int)) Relation.fkVendor = tblVendor.SelectOne(fkVendorId); else Relation.fkVendor = new tblVendor();
                    return Relation.fkVendor;
                }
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

            /// <summary>
            /// Follows the same caching and id-copy rules as fkCompany, with EmployeeId as the key
            /// that is copied.
            /// </summary>
            public tblEmployee fkEmployee
            {
                get
                {
                    if (Relation.fkEmployee != null) return Relation.fkEmployee;
                    if (fkEmployeeId != default(int)) Relation.fkEmployee = tblEmployee.SelectOne(fkEmployeeId); else Relation.fkEmployee = new tblEmployee();
                    return Relation.fkEmployee;
                }
                set
                {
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

            /// <summary>
            /// True until an id is assigned or the row is read or inserted. Commit uses it to
            /// choose InsertQuery over UpdateQuery, and to commit a new object even when
            /// NeedsCommit is false.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// True on construction. Select and SelectOne clear it on the objects they return, and
            /// Commit clears it before writing and sets it again on failure.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links the rows during Select and SelectOne; it is not cleared afterwards.
            /// </summary>
            public tblPurchaseOrder Next = null;

            private Properties Property = new Properties();

            private Relations Relation = new Relations();

            /// <summary>
            /// Set only inside Commit, so a Commit call made on this object while one is already
            /// running returns without writing.
            /// </summary>
            private bool Committing = false;

            public tblPurchaseOrder() { }

            /// <summary>
            /// Each non-null field of sp adds an equality filter on its column; the rest pass. For
            /// example, with sp.fkVendorId = 7 and sp.fDateClosed null, every order of vendor 7 is
            /// returned, closed or not. Rows are chained through Next as they arrive and then
            /// walked into the list, clearing NeedsCommit on each one.
            /// </summary>
            public static List<tblPurchaseOrder> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.PurchaseOrderId, sp.fkCompanyId, sp.fkVendorId, sp.fkBillToId, sp.fkEmployeeId, sp.fkPurchaseOrderStatusId, sp.fPurchaseOrderNumber, sp.fVendorDescription, sp.fMessage, sp.fDateCreated, sp.fDateSubmitted, sp.fDateClosed, sp.fDateLastReceipt, sp.fTotalCost, sp.fTaxRate, sp.fTotalTaxes, sp.fGrandTotal, sp.fTotalReceived, sp.fTotalBackOrdered, sp.fTotalCancelled, sp.fTotalItemCount, sp.fTotalLineItemCount, sp.fEDIMethod, sp.fEDIParameter, sp.fEDIPayloadID, sp.fEDIOrderID, sp.fEDIMessage, sp.fEDIWebOrderId, sp.fShipper, sp.fShipperTrackingNumber });
                tblPurchaseOrder Items = null;
                tblPurchaseOrder Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrder(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrder(); Item = Item.Next; }
                    // Marking the object as stored makes a later Commit update the row instead of
                    // inserting a copy.
                    Item.IsNewRecord = false;
                    Item.Property.PurchaseOrderId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkVendorId = (int)values[2];
                    Item.Property.fkBillToId = (int)values[3];
                    Item.Property.fkEmployeeId = (int)values[4];
                    Item.Property.fkPurchaseOrderStatusId = (int)values[5];
                    Item.Property.fPurchaseOrderNumber = (string)values[6];
                    Item.Property.fVendorDescription = (string)values[7];
                    Item.Property.fMessage = (string)values[8];
                    Item.Property.fDateCreated = (long)values[9];
                    // The nullable date columns unbox into long?, so a NULL from the row becomes
                    // null here. The non-nullable casts need a boxed value of the exact type.
                    Item.Property.fDateSubmitted = (long?)values[10];
                    Item.Property.fDateClosed = (long?)values[11];
                    Item.Property.fDateLastReceipt = (long?)values[12];
                    Item.Property.fTotalCost = (decimal)values[13];
                    Item.Property.fTaxRate = (decimal)values[14];
                    Item.Property.fTotalTaxes = (decimal)values[15];
                    Item.Property.fGrandTotal = (decimal)values[16];
                    Item.Property.fTotalReceived = (decimal)values[17];
                    Item.Property.fTotalBackOrdered = (decimal)values[18];
                    Item.Property.fTotalCancelled = (decimal)values[19];
                    Item.Property.fTotalItemCount = (int)values[20];
                    Item.Property.fTotalLineItemCount = (int)values[21];
                    Item.Property.fEDIMethod = (string)values[22];
                    Item.Property.fEDIParameter = (string)values[23];
                    Item.Property.fEDIPayloadID = (string)values[24];
                    Item.Property.fEDIOrderID = (string)values[25];
                    Item.Property.fEDIMessage = (string)values[26];
                    Item.Property.fEDIWebOrderId = (string)values[27];
                    Item.Property.fShipper = (string)values[28];
                    Item.Property.fShipperTrackingNumber = (string)values[29];
                }
                List<tblPurchaseOrder> items = new List<tblPurchaseOrder>();
                while (Items != null)
                {
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Runs the same query as Select with the id as the only non-null value. Returns null
            /// when nothing matches. Only the head object has NeedsCommit cleared, and any further
            /// matches hang off its Next link.
            /// </summary>
            public static tblPurchaseOrder SelectOne(int PurchaseOrderId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { PurchaseOrderId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null });
                tblPurchaseOrder Items = null;
                tblPurchaseOrder Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblPurchaseOrder(); Item = Items; }
                    else { Item.Next = new tblPurchaseOrder(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.PurchaseOrderId = (int?)values[0];
                    Item.Property.fkCompanyId = (int)values[1];
                    Item.Property.fkVendorId = (int)values[2];
                    Item.Property.fkBillToId = (int)values[3];
                    Item.Property.fkEmployeeId = (int)values[4];
                    Item.Property.fkPurchaseOrderStatusId = (int)values[5];
                    Item.Property.fPurchaseOrderNumber = (string)values[6];
                    Item.Property.fVendorDescription = (string)values[7];
                    Item.Property.fMessage = (string)values[8];
                    Item.Property.fDateCreated = (long)values[9];
                    Item.Property.fDateSubmitted = (long?)values[10];
                    Item.Property.fDateClosed = (long?)values[11];
                    Item.Property.fDateLastReceipt = (long?)values[12];
                    Item.Property.fTotalCost = (decimal)values[13];
                    Item.Property.fTaxRate = (decimal)values[14];
                    Item.Property.fTotalTaxes = (decimal)values[15];
                    Item.Property.fGrandTotal = (decimal)values[16];
                    Item.Property.fTotalReceived = (decimal)values[17];
                    Item.Property.fTotalBackOrdered = (decimal)values[18];
                    Item.Property.fTotalCancelled = (decimal)values[19];
                    Item.Property.fTotalItemCount = (int)values[20];
                    Item.Property.fTotalLineItemCount = (int)values[21];
                    Item.Property.fEDIMethod = (string)values[22];
                    Item.Property.fEDIParameter = (string)values[23];
                    Item.Property.fEDIPayloadID = (string)values[24];
                    Item.Property.fEDIOrderID = (string)values[25];
                    Item.Property.fEDIMessage = (string)values[26];
                    Item.Property.fEDIWebOrderId = (string)values[27];
                    Item.Property.fShipper = (string)values[28];
                    Item.Property.fShipperTrackingNumber = (string)values[29];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// With an id, the order's line items and receipts are deleted first, then the order.
            /// With filters only, the ids are read through IdsQuery and each order is deleted by id
            /// through this method, so every match loses its children before the closing
            /// DeleteQuery runs on the same filters. For example, Delete(fkVendorId: 7) deletes
            /// each order of vendor 7 along with its line items and receipts. With no argument at
            /// all, every condition passes and every order is covered.
            /// </summary>
            public static int Delete(int? PurchaseOrderId = null, int? fkCompanyId = null, int? fkVendorId = null, int? fkBillToId = null, int? fkEmployeeId = null, int? fkPurchaseOrderStatusId = null, string fPurchaseOrderNumber = null, string fVendorDescription = null, string fMessage = null, long? fDateCreated = null, long? fDateSubmitted = null, long? fDateClosed = null, long? fDateLastReceipt = null, decimal? fTotalCost = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fGrandTotal = null, decimal? fTotalReceived = null, decimal? fTotalBackOrdered = null, decimal? fTotalCancelled = null, int? fTotalItemCount = null, int? fTotalLineItemCount = null, string fEDIMethod = null, string fEDIParameter = null, string fEDIPayloadID = null, string fEDIOrderID = null, string fEDIMessage = null, string fEDIWebOrderId = null, string fShipper = null, string fShipperTrackingNumber = null)
            {
                if (PurchaseOrderId != null)
                {
                    tblPurchaseOrderLineItem.Delete(fkPurchaseOrderId: PurchaseOrderId);
                    tblPurchaseOrderReceipt.Delete(fkPurchaseOrderId: PurchaseOrderId);
                }
                else
                {
                    // Only the id column is read, so the type list has a single entry and each row
                    // holds one boxed int.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, PurchaseOrderId, fkCompanyId, fkVendorId, fkBillToId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fVendorDescription, fMessage, fDateCreated, fDateSubmitted, fDateClosed, fDateLastReceipt, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIMethod, fEDIParameter, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                return Manager.Delete(DeleteQuery, PurchaseOrderId, fkCompanyId, fkVendorId, fkBillToId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fVendorDescription, fMessage, fDateCreated, fDateSubmitted, fDateClosed, fDateLastReceipt, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIMethod, fEDIParameter, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber);
            }

            /// <summary>
            /// Commit stores the value returned here as the new PurchaseOrderId.
            /// </summary>
            public static int Insert(int? fkCompanyId = null, int? fkVendorId = null, int? fkBillToId = null, int? fkEmployeeId = null, int? fkPurchaseOrderStatusId = null, string fPurchaseOrderNumber = null, string fVendorDescription = null, string fMessage = null, long? fDateCreated = null, long? fDateSubmitted = null, long? fDateClosed = null, long? fDateLastReceipt = null, decimal? fTotalCost = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fGrandTotal = null, decimal? fTotalReceived = null, decimal? fTotalBackOrdered = null, decimal? fTotalCancelled = null, int? fTotalItemCount = null, int? fTotalLineItemCount = null, string fEDIMethod = null, string fEDIParameter = null, string fEDIPayloadID = null, string fEDIOrderID = null, string fEDIMessage = null, string fEDIWebOrderId = null, string fShipper = null, string fShipperTrackingNumber = null)
            {
                return Manager.Insert(InsertQuery, fkCompanyId, fkVendorId, fkBillToId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fVendorDescription, fMessage, fDateCreated, fDateSubmitted, fDateClosed, fDateLastReceipt, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIMethod, fEDIParameter, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber);
            }

            /// <summary>
            /// Every column is rewritten from the arguments, so Commit passes the object's full
            /// current state.
            /// </summary>
            public static int Update(int? PurchaseOrderId = null, int? fkCompanyId = null, int? fkVendorId = null, int? fkBillToId = null, int? fkEmployeeId = null, int? fkPurchaseOrderStatusId = null, string fPurchaseOrderNumber = null, string fVendorDescription = null, string fMessage = null, long? fDateCreated = null, long? fDateSubmitted = null, long? fDateClosed = null, long? fDateLastReceipt = null, decimal? fTotalCost = null, decimal? fTaxRate = null, decimal? fTotalTaxes = null, decimal? fGrandTotal = null, decimal? fTotalReceived = null, decimal? fTotalBackOrdered = null, decimal? fTotalCancelled = null, int? fTotalItemCount = null, int? fTotalLineItemCount = null, string fEDIMethod = null, string fEDIParameter = null, string fEDIPayloadID = null, string fEDIOrderID = null, string fEDIMessage = null, string fEDIWebOrderId = null, string fShipper = null, string fShipperTrackingNumber = null)
            {
                return Manager.Update(UpdateQuery, PurchaseOrderId, fkCompanyId, fkVendorId, fkBillToId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fVendorDescription, fMessage, fDateCreated, fDateSubmitted, fDateClosed, fDateLastReceipt, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIMethod, fEDIParameter, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber);
            }

            /// <summary>
            /// Entry n describes column n of SelectQuery. Only the id and the three optional dates
            /// are nullable, matching the int? and long? casts in Select and SelectOne.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(Int64),
                typeof(long?),
                typeof(long?),
                typeof(long?),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Decimal),
                typeof(Int32),
                typeof(Int32),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
            };

            /// <summary>
            /// This is the initial state of a new order: the id and the optional dates are null,
            /// the other numbers are 0, and the strings are empty.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? PurchaseOrderId = null;
                public int fkCompanyId = default(int);
                public int fkVendorId = default(int);
                public int fkBillToId = default(int);
                public int fkEmployeeId = default(int);
                public int fkPurchaseOrderStatusId = default(int);
                public string fPurchaseOrderNumber = String.Empty;
                public string fVendorDescription = String.Empty;
                public string fMessage = String.Empty;
                public long fDateCreated = default(long);
                public long? fDateSubmitted = null;
                public long? fDateClosed = null;
                public long? fDateLastReceipt = null;
                public decimal fTotalCost = default(decimal);
                public decimal fTaxRate = default(decimal);
                public decimal fTotalTaxes = default(decimal);
                public decimal fGrandTotal = default(decimal);
                public decimal fTotalReceived = default(decimal);
                public decimal fTotalBackOrdered = default(decimal);
                public decimal fTotalCancelled = default(decimal);
                public int fTotalItemCount = default(int);
                public int fTotalLineItemCount = default(int);
                public string fEDIMethod = String.Empty;
                public string fEDIParameter = String.Empty;
                public string fEDIPayloadID = String.Empty;
                public string fEDIOrderID = String.Empty;
                public string fEDIMessage = String.Empty;
                public string fEDIWebOrderId = String.Empty;
                public string fShipper = String.Empty;
                public string fShipperTrackingNumber = String.Empty;
            }

            /// <summary>
            /// Null means the related object has not been read or set yet. Commit checks this
            /// before deciding whether to commit a relation.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblCompany fkCompany = null;
                public tblVendor fkVendor = null;
                public tblEmployee fkEmployee = null;
            }

            /// <summary>
            /// Holds a nullable counterpart of every column, all null by default. A field left null
            /// drops that filter, so these fields cannot be used to find rows where a column is
            /// NULL.
            /// </summary>
            public class SelectParams
            {
                public int? PurchaseOrderId = null;
                public int? fkCompanyId = null;
                public int? fkVendorId = null;
                public int? fkBillToId = null;
                public int? fkEmployeeId = null;
                public int? fkPurchaseOrderStatusId = null;
                public string fPurchaseOrderNumber = null;
                public string fVendorDescription = null;
                public string fMessage = null;
                public long? fDateCreated = null;
                public long? fDateSubmitted = null;
                public long? fDateClosed = null;
                public long? fDateLastReceipt = null;
                public decimal? fTotalCost = null;
                public decimal? fTaxRate = null;
                public decimal? fTotalTaxes = null;
                public decimal? fGrandTotal = null;
                public decimal? fTotalReceived = null;
                public decimal? fTotalBackOrdered = null;
                public decimal? fTotalCancelled = null;
                public int? fTotalItemCount = null;
                public int? fTotalLineItemCount = null;
                public string fEDIMethod = null;
                public string fEDIParameter = null;
                public string fEDIPayloadID = null;
                public string fEDIOrderID = null;
                public string fEDIMessage = null;
                public string fEDIWebOrderId = null;
                public string fShipper = null;
                public string fShipperTrackingNumber = null;
            }

            /// <summary>
            /// The steps run in this order: return if already inside Commit; mark this order dirty
            /// if a cached company, vendor or employee is dirty; return if stored and clean; clear
            /// the flag; replace null strings; commit each relation and copy its id; then update or
            /// insert. If anything throws, NeedsCommit is set again and the exception is rethrown,
            /// and Committing is reset in every case, so a later call can retry.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // Only related objects already cached in Relation are checked, so a relation that
                // was never read does not make the order dirty.
                if (!NeedsCommit && Relation.fkCompany != null && Relation.fkCompany.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkVendor != null && Relation.fkVendor.NeedsCommit) NeedsCommit = true;
                if (!NeedsCommit && Relation.fkEmployee != null && Relation.fkEmployee.NeedsCommit) NeedsCommit = true;
                if (!IsNewRecord && !NeedsCommit) return;
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Replacing null strings with empty ones before saving means the insert and update
                // receive an empty string for any text column that was left null.
                if (fPurchaseOrderNumber == null) fPurchaseOrderNumber = String.Empty;
                if (fVendorDescription == null) fVendorDescription = String.Empty;
                if (fMessage == null) fMessage = String.Empty;
                if (fEDIMethod == null) fEDIMethod = String.Empty;
                if (fEDIParameter == null) fEDIParameter = String.Empty;
                if (fEDIPayloadID == null) fEDIPayloadID = String.Empty;
                if (fEDIOrderID == null) fEDIOrderID = String.Empty;
                if (fEDIMessage == null) fEDIMessage = String.Empty;
                if (fEDIWebOrderId == null) fEDIWebOrderId = String.Empty;
                if (fShipper == null) fShipper = String.Empty;
                if (fShipperTrackingNumber == null) fShipperTrackingNumber = String.Empty;
                // The cached company is committed first so that it has an id, and the cast then
                // requires CompanyId to hold a value.
                if (Relation.fkCompany != null)
                {
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                else if (fkCompanyId == 0 && fkCompany != null)
                {
                    // Reached only when no company is cached and the id is 0. Reading fkCompany
                    // then creates and caches an empty tblCompany, which is committed here so that
                    // its id fills the key.
                    fkCompany.Commit();
                    fkCompanyId = (int)fkCompany.CompanyId;
                }
                // The vendor follows the same two branches as the company, copying VendorId.
                if (Relation.fkVendor != null)
                {
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                else if (fkVendorId == 0 && fkVendor != null)
                {
                    fkVendor.Commit();
                    fkVendorId = (int)fkVendor.VendorId;
                }
                // The employee follows the same two branches, copying EmployeeId.
                if (Relation.fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = (int)fkEmployee.EmployeeId;
                }
                else if (fkEmployeeId == 0 && fkEmployee != null)
                {
                    fkEmployee.Commit();
                    fkEmployeeId = (int)fkEmployee.EmployeeId;
                }
                // IsNewRecord decides the statement, so an order read from the table or given an
                // id always goes through UpdateQuery.
                if (!IsNewRecord)
                    Update(PurchaseOrderId, fkCompanyId, fkVendorId, fkBillToId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fVendorDescription, fMessage, fDateCreated, fDateSubmitted, fDateClosed, fDateLastReceipt, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIMethod, fEDIParameter, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber);
                else
                {
                    // The returned id goes into Property directly, bypassing the setter, so no
                    // change event fires and NeedsCommit stays clear.
                    Property.PurchaseOrderId = Insert(fkCompanyId, fkVendorId, fkBillToId, fkEmployeeId, fkPurchaseOrderStatusId, fPurchaseOrderNumber, fVendorDescription, fMessage, fDateCreated, fDateSubmitted, fDateClosed, fDateLastReceipt, fTotalCost, fTaxRate, fTotalTaxes, fGrandTotal, fTotalReceived, fTotalBackOrdered, fTotalCancelled, fTotalItemCount, fTotalLineItemCount, fEDIMethod, fEDIParameter, fEDIPayloadID, fEDIOrderID, fEDIMessage, fEDIWebOrderId, fShipper, fShipperTrackingNumber);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Restoring the flag keeps the unsaved changes marked, so the next Commit
                    // tries the write again.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }
        }
    }
}

/*
 * Maps rows of the company table to objects and back through SQL templates with numbered
 * placeholders. In the filter templates each condition has the form "{n} is null OR column = {n}",
 * so a null argument leaves that column unconstrained. Column setters change values in the
 * Property store and set NeedsCommit only when the value really changes. Relation getters load
 * related rows by CompanyId on first use and cache them in Relation. The select methods read rows
 * in ColumnTypes order and chain new objects through Next. They then flatten the chain, clearing
 * NeedsCommit so freshly read rows do not count as changed.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;
using System.Data;
using System.Data.SqlClient;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblCompany : Model, ItblCompany
        {
            // Table: tblCompany
            // Columns:
            //   CompanyId integer(9) null primary key
            //   fkCreatedByAccountId integer(10) not null
            //   fkContactInformationId integer(10) not null
            //   fCompanyName longtext not null
            //   fLoginName longtext not null
            //   fLoginPassword longtext not null
            
            internal const string IdsQuery = @"
SELECT
CompanyId
FROM
[tblCompany]
WHERE
({0} is null OR [CompanyId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fCompanyName] = {3})
 AND ({4} is null OR [fLoginName] = {4})
 AND ({5} is null OR [fLoginPassword] = {5})
";
            /// <summary>
            /// With every argument null, each condition is true and the statement deletes every row
            /// of the table; filling one argument, such as {1} = 7, deletes only the rows created
            /// by account 7.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblCompany] WHERE
({0} is null OR [CompanyId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fCompanyName] = {3})
 AND ({4} is null OR [fLoginName] = {4})
 AND ({5} is null OR [fLoginPassword] = {5})
";
            /// <summary>
            /// The key column is not listed, so the insert supplies five values only; here {0} is
            /// the account id, one place lower than in the other templates.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblCompany]
([fkCreatedByAccountId]
,[fkContactInformationId]
,[fCompanyName]
,[fLoginName]
,[fLoginPassword])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
)

";
            /// <summary>
            /// Here {0} must be the key and has no "is null" escape, so the update only touches one
            /// row; a null key compares as unknown in SQL and changes no row.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblCompany] SET
[fkCreatedByAccountId] = {1}
,[fkContactInformationId] = {2}
,[fCompanyName] = {3}
,[fLoginName] = {4}
,[fLoginPassword] = {5}
WHERE
([CompanyId] = {0})
";
            /// <summary>
            /// Column order here must match ColumnTypes and the index casts in every select method
            /// below, since values are read by position.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[CompanyId]
,[fkCreatedByAccountId]
,[fkContactInformationId]
,[fCompanyName]
,[fLoginName]
,[fLoginPassword]
FROM
[tblCompany]
WHERE
({0} is null OR [CompanyId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkContactInformationId] = {2})
 AND ({3} is null OR [fCompanyName] = {3})
 AND ({4} is null OR [fLoginName] = {4})
 AND ({5} is null OR [fLoginPassword] = {5})
";
            
            /// <summary>
            /// Never returns null: the list is created on first read and the same instance is
            /// returned after that.
            /// </summary>
            public List<tblCompany> Items 
            {
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<tblCompany>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// The view is built once over the Items list and cached, so it and Items share the
            /// same underlying list.
            /// </summary>
            public BindingListView<tblCompany> BindingListItems
            {
                get
                {
                    // Items creates the list here if it has not been touched yet.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<tblCompany>(Items);
                    return Property.BindingListItems;
                }
            }

            /// <summary>
            /// Besides the dirty flag, the key decides new versus existing: setting null marks the
            /// object as a new record, and any non-null value marks it as stored.
            /// </summary>
            public Int32? CompanyId
            {
                get { return Property.CompanyId; }
                // PropertyChanged is raised even when the value is unchanged; only NeedsCommit
                // depends on a real change.
                set
                {    if (Property.CompanyId != value) NeedsCommit = true;
                    Property.CompanyId = value;
                    if (value != null) IsNewRecord = false;
                    else IsNewRecord = true;
                    OnPropertyChanged("CompanyId");
                }
            }

            /// <summary>
            /// Like the other column setters, this marks the object dirty only when the value
            /// differs and always raises PropertyChanged.
            /// </summary>
            public Int32 fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {    if (Property.fkCreatedByAccountId != value) NeedsCommit = true;
                    Property.fkCreatedByAccountId = value;
            
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }

            public Int32 fkContactInformationId
            {
                get { return Property.fkContactInformationId; }
                set
                {    if (Property.fkContactInformationId != value) NeedsCommit = true;
                    Property.fkContactInformationId = value;
            
                    OnPropertyChanged("fkContactInformationId");
                }
            }

            /// <summary>
            /// String != compares contents with ordinal comparison, so a change in letter case
            /// alone counts as a change and sets NeedsCommit.
            /// </summary>
            public String fCompanyName
            {
                get { return Property.fCompanyName; }
                set
                {    if (Property.fCompanyName != value) NeedsCommit = true;
                    Property.fCompanyName = value;
            
                    OnPropertyChanged("fCompanyName");
                }
            }

            public String fLoginName
            {
                get { return Property.fLoginName; }
                set
                {    if (Property.fLoginName != value) NeedsCommit = true;
                    Property.fLoginName = value;
            
                    OnPropertyChanged("fLoginName");
                }
            }

            public String fLoginPassword
            {
                get { return Property.fLoginPassword; }
                set
                {    if (Property.fLoginPassword != value) NeedsCommit = true;
                    Property.fLoginPassword = value;
            
                    OnPropertyChanged("fLoginPassword");
                }
            }

            // Assign
            public tblAccount Set_fkCreatedByAccountId
            {
                // NeedsCommit is set before the check, so a rejected assignment still leaves the
                // company flagged; the account must be non-null and already have an AccountId,
                // otherwise an exception is thrown and the id is left as it was.
                set
                { 
                    NeedsCommit = true;
                    if (value != null && value.AccountId != null)
                        fkCreatedByAccountId = (Int32)value.AccountId;
                    else
                        throw new Exception("Assignment of Null Foreign Key");
                }
            }
            // Assign
            public tblContactInformation Set_fkContactInformationId
            {
                // Same rule as the account assignment: the contact record must already have a key,
                // and the flag is set even when the assignment throws.
                set
                { 
                    NeedsCommit = true;
                    if (value != null && value.ContactInformationId != null)
                        fkContactInformationId = (Int32)value.ContactInformationId;
                    else
                        throw new Exception("Assignment of Null Foreign Key");
                }
            }



            /// <summary>
            /// Accounts are matched on their fkPrimaryCompanyId column; an unsaved company gets an
            /// empty list instead of a query. Once cached, the list is not reloaded, even after
            /// CompanyId is later set.
            /// </summary>
            public List<tblAccount> tblAccounts
            {
                get
                {
                    if (Relation.tblAccounts != null)
                        return Relation.tblAccounts;
                    if (CompanyId != null)
                    {
                        Relation.tblAccounts = tblAccount.Select(new tblAccount.SelectParams { fkPrimaryCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblAccounts = new List<tblAccount>();
                    }
                    return Relation.tblAccounts;
                }
            }
            /// <summary>
            /// Each relation getter below follows the same pattern, filtering the child table on
            /// fkCompanyId and caching the result in Relation. The first read queries the database,
            /// and later reads return the cached list.
            /// </summary>
            public List<tblAudit> tblAudits
            {
                get
                {
                    if (Relation.tblAudits != null)
                        return Relation.tblAudits;
                    if (CompanyId != null)
                    {
                        Relation.tblAudits = tblAudit.Select(new tblAudit.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblAudits = new List<tblAudit>();
                    }
                    return Relation.tblAudits;
                }
            }
            /// <summary>
            /// Changes made to the returned list stay in the cache only; nothing here writes them
            /// back.
            /// </summary>
            public List<tblBillTo> tblBillTos
            {
                get
                {
                    if (Relation.tblBillTos != null)
                        return Relation.tblBillTos;
                    if (CompanyId != null)
                    {
                        Relation.tblBillTos = tblBillTo.Select(new tblBillTo.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblBillTos = new List<tblBillTo>();
                    }
                    return Relation.tblBillTos;
                }
            }
            public List<tblCompanyAvailableVendorContacts> tblCompanyAvailableVendorContactss
            {
                get
                {
                    if (Relation.tblCompanyAvailableVendorContactss != null)
                        return Relation.tblCompanyAvailableVendorContactss;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanyAvailableVendorContactss = tblCompanyAvailableVendorContacts.Select(new tblCompanyAvailableVendorContacts.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanyAvailableVendorContactss = new List<tblCompanyAvailableVendorContacts>();
                    }
                    return Relation.tblCompanyAvailableVendorContactss;
                }
            }
            public List<tblCompanyAvailableVendorProductLists> tblCompanyAvailableVendorProductListss
            {
                get
                {
                    if (Relation.tblCompanyAvailableVendorProductListss != null)
                        return Relation.tblCompanyAvailableVendorProductListss;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanyAvailableVendorProductListss = tblCompanyAvailableVendorProductLists.Select(new tblCompanyAvailableVendorProductLists.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanyAvailableVendorProductListss = new List<tblCompanyAvailableVendorProductLists>();
                    }
                    return Relation.tblCompanyAvailableVendorProductListss;
                }
            }
            public List<tblCompanyAvailableVendors> tblCompanyAvailableVendorss
            {
                get
                {
                    if (Relation.tblCompanyAvailableVendorss != null)
                        return Relation.tblCompanyAvailableVendorss;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanyAvailableVendorss = tblCompanyAvailableVendors.Select(new tblCompanyAvailableVendors.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanyAvailableVendorss = new List<tblCompanyAvailableVendors>();
                    }
                    return Relation.tblCompanyAvailableVendorss;
                }
            }
            public List<tblCompanySelectedVendorContacts> tblCompanySelectedVendorContactss
            {
                get
                {
                    if (Relation.tblCompanySelectedVendorContactss != null)
                        return Relation.tblCompanySelectedVendorContactss;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanySelectedVendorContactss = tblCompanySelectedVendorContacts.Select(new tblCompanySelectedVendorContacts.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanySelectedVendorContactss = new List<tblCompanySelectedVendorContacts>();
                    }
                    return Relation.tblCompanySelectedVendorContactss;
                }
            }
            public List<tblCompanySelectedVendorProductLists> tblCompanySelectedVendorProductListss
            {
                get
                {
                    if (Relation.tblCompanySelectedVendorProductListss != null)
                        return Relation.tblCompanySelectedVendorProductListss;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanySelectedVendorProductListss = tblCompanySelectedVendorProductLists.Select(new tblCompanySelectedVendorProductLists.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanySelectedVendorProductListss = new List<tblCompanySelectedVendorProductLists>();
                    }
                    return Relation.tblCompanySelectedVendorProductListss;
                }
            }
            public List<tblCompanySelectedVendors> tblCompanySelectedVendorss
            {
                get
                {
                    if (Relation.tblCompanySelectedVendorss != null)
                        return Relation.tblCompanySelectedVendorss;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanySelectedVendorss = tblCompanySelectedVendors.Select(new tblCompanySelectedVendors.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanySelectedVendorss = new List<tblCompanySelectedVendors>();
                    }
                    return Relation.tblCompanySelectedVendorss;
                }
            }
            /// <summary>
            /// For a company with no key, the empty list is cached like a loaded one, so items
            /// added to it are kept across later reads.
            /// </summary>
            public List<tblCompanySetting> tblCompanySettings
            {
                get
                {
                    if (Relation.tblCompanySettings != null)
                        return Relation.tblCompanySettings;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanySettings = tblCompanySetting.Select(new tblCompanySetting.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanySettings = new List<tblCompanySetting>();
                    }
                    return Relation.tblCompanySettings;
                }
            }
            public List<tblCompanyVendorSetting> tblCompanyVendorSettings
            {
                get
                {
                    if (Relation.tblCompanyVendorSettings != null)
                        return Relation.tblCompanyVendorSettings;
                    if (CompanyId != null)
                    {
                        Relation.tblCompanyVendorSettings = tblCompanyVendorSetting.Select(new tblCompanyVendorSetting.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblCompanyVendorSettings = new List<tblCompanyVendorSetting>();
                    }
                    return Relation.tblCompanyVendorSettings;
                }
            }
            public List<tblEmployee> tblEmployees
            {
                get
                {
                    if (Relation.tblEmployees != null)
                        return Relation.tblEmployees;
                    if (CompanyId != null)
                    {
                        Relation.tblEmployees = tblEmployee.Select(new tblEmployee.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblEmployees = new List<tblEmployee>();
                    }
                    return Relation.tblEmployees;
                }
            }
            /// <summary>
            /// Reads the inventory items whose fkCompanyId equals this company's key, cached the
            /// same way as the other child lists.
            /// </summary>
            public List<tblInventoryItem> tblInventoryItems
            {
                get
                {
                    if (Relation.tblInventoryItems != null)
                        return Relation.tblInventoryItems;
                    if (CompanyId != null)
                    {
                        Relation.tblInventoryItems = tblInventoryItem.Select(new tblInventoryItem.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblInventoryItems = new List<tblInventoryItem>();
                    }
                    return Relation.tblInventoryItems;
                }
            }
            public List<tblJob> tblJobs
            {
                get
                {
                    if (Relation.tblJobs != null)
                        return Relation.tblJobs;
                    if (CompanyId != null)
                    {
                        Relation.tblJobs = tblJob.Select(new tblJob.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblJobs = new List<tblJob>();
                    }
                    return Relation.tblJobs;
                }
            }
            public List<tblOptionText> tblOptionTexts
            {
                get
                {
                    if (Relation.tblOptionTexts != null)
                        return Relation.tblOptionTexts;
                    if (CompanyId != null)
                    {
                        Relation.tblOptionTexts = tblOptionText.Select(new tblOptionText.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblOptionTexts = new List<tblOptionText>();
                    }
                    return Relation.tblOptionTexts;
                }
            }
            public List<tblPurchaseOrder> tblPurchaseOrders
            {
                get
                {
                    if (Relation.tblPurchaseOrders != null)
                        return Relation.tblPurchaseOrders;
                    if (CompanyId != null)
                    {
                        Relation.tblPurchaseOrders = tblPurchaseOrder.Select(new tblPurchaseOrder.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblPurchaseOrders = new List<tblPurchaseOrder>();
                    }
                    return Relation.tblPurchaseOrders;
                }
            }
            /// <summary>
            /// The property name simply appends "s" to the child class name, as for the other
            /// lists.
            /// </summary>
            public List<tblTax> tblTaxs
            {
                get
                {
                    if (Relation.tblTaxs != null)
                        return Relation.tblTaxs;
                    if (CompanyId != null)
                    {
                        Relation.tblTaxs = tblTax.Select(new tblTax.SelectParams { fkCompanyId = CompanyId });
                    }
                    else
                    {
                        Relation.tblTaxs = new List<tblTax>();
                    }
                    return Relation.tblTaxs;
                }
            }
            /// <summary>
            /// An id of 0 means no account is linked, so the getter caches a new blank tblAccount
            /// rather than querying; otherwise it loads the account by id and caches it, or caches
            /// null if SelectOne finds no row.
            /// </summary>
            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null)
                        return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != 0)
                    {
                        Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId);
                    }
                    else
                    {
                        Relation.fkCreatedByAccount = new tblAccount();
                    }
                    return Relation.fkCreatedByAccount;
                }
                // The value must be non-null, since its AccountId is read right away. An account
                // that has no key yet sets the foreign key to 0. The account object stays cached
                // in Relation, so the getter returns it rather than a blank one.
                set
                {
                    if (Relation.fkCreatedByAccount != value)
                        NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    if (value.AccountId != null)
                    {
                        if (fkCreatedByAccountId != value.AccountId) 
                            NeedsCommit = true;
                        fkCreatedByAccountId = (int)value.AccountId;
                    }
                    else
                        fkCreatedByAccountId = 0;
                }
            }
            /// <summary>
            /// Same lazy rule as the account: id 0 yields a new blank record, and a non-zero id is
            /// looked up by key.
            /// </summary>
            public tblContactInformation fkContactInformation
            {
                get
                {
                    if (Relation.fkContactInformation != null)
                        return Relation.fkContactInformation;
                    if (fkContactInformationId != 0)
                    {
                        Relation.fkContactInformation = tblContactInformation.SelectOne(fkContactInformationId);
                    }
                    else
                    {
                        Relation.fkContactInformation = new tblContactInformation();
                    }
                    return Relation.fkContactInformation;
                }
                // Assigning a saved contact record copies its key into fkContactInformationId, and
                // an unsaved one resets that id to 0. Both cases keep the object itself cached in
                // Relation.
                set
                {
                    if (Relation.fkContactInformation != value)
                        NeedsCommit = true;
                    Relation.fkContactInformation = value;
                    if (value.ContactInformationId != null)
                    {
                        if (fkContactInformationId != value.ContactInformationId) 
                            NeedsCommit = true;
                        fkContactInformationId = (int)value.ContactInformationId;
                    }
                    else
                        fkContactInformationId = 0;
                }
            }
            // Data
            bool IsNewRecord = true;

            /// <summary>
            /// Starts true, so a newly constructed company counts as changed; the select methods
            /// clear it for rows they read.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links rows while a select builds its results; after flattening, each object still
            /// points to the row after it.
            /// </summary>
            public tblCompany Next = null;
            /// <summary>
            /// Column values live here, so the setters and the select methods share one store per
            /// object.
            /// </summary>
            private Properties Property = new Properties();
            /// <summary>
            /// Cached related rows, filled lazily by the relation getters.
            /// </summary>
            private Relations Relation = new Relations();


// constructor

            public tblCompany() { }
                // constructor

            public tblCompany(
                int fkCreatedByAccountId = 0,
                int fkContactInformationId = 0,
                String fCompanyName = "",
                String fLoginName = "",
                String fLoginPassword = ""
                )
            {
                // The backing fields are written directly, so no PropertyChanged is raised. The
                // key stays null and IsNewRecord and NeedsCommit keep their initial true values,
                // which marks the object as a new, unsaved record.
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkContactInformationId = fkContactInformationId;
                Property.fCompanyName = fCompanyName;
                Property.fLoginName = fLoginName;
                Property.fLoginPassword = fLoginPassword;
            }

            /// <summary>
            /// The filter fields are passed in placeholder order {0} to {5}; any field left null
            /// does not restrict that column.
            /// </summary>
            public static List<tblCompany> Select(SelectParams sp)
            {
                Int32? CompanyId              = sp.CompanyId             ;
                Int32? fkCreatedByAccountId   = sp.fkCreatedByAccountId  ;
                Int32? fkContactInformationId = sp.fkContactInformationId;
                String fCompanyName           = sp.fCompanyName          ;
                String fLoginName             = sp.fLoginName            ;
                String fLoginPassword         = sp.fLoginPassword        ;
                List<object[]> Values = Manager.Select(SelectQuery, ColumnTypes,
                    CompanyId, 
                    fkCreatedByAccountId, 
                    fkContactInformationId, 
                    fCompanyName, 
                    fLoginName, 
                    fLoginPassword
                );
                tblCompany next = null;
                tblCompany first = null;
                // Each row gets a new object appended to the chain; three rows give first, then
                // first.Next, then first.Next.Next.
                foreach (Object[] columns in Values)
                {
                    if (first == null)
                    {
                        next = new tblCompany();
                        first = next;
                    }
                    else
                    {
                        next.Next = new tblCompany();
                        next = next.Next;
                    }
                    // Values go into Property directly to skip the setters, so reading a row does
                    // not mark it dirty or raise events.
                    next.IsNewRecord = false;
                    // Unboxing needs each value boxed as exactly the listed type, so a DBNull or a
                    // differently typed column would throw InvalidCastException here.
                    next.Property.CompanyId = (Int32)columns[0];
                    next.Property.fkCreatedByAccountId = (Int32)columns[1];
                    next.Property.fkContactInformationId = (Int32)columns[2];
                    next.Property.fCompanyName = (String)columns[3];
                    next.Property.fLoginName = (String)columns[4];
                    next.Property.fLoginPassword = (String)columns[5];
                }
                // Walking the chain gives the rows in query order; with no rows the list is empty,
                // never null.
                var result = new List<tblCompany>();
                while (first != null)
                {
                    // Cleared here because the field initializer set it to true on construction.
                    first.NeedsCommit = false;
                    result.Add(first);
                    first = first.Next;
                }
                return result;
            }

            // Select first
            public static tblCompany SelectFirst(Int32? CompanyId = null, Int32? fkCreatedByAccountId = null, Int32? fkContactInformationId = null, String fCompanyName = null, String fLoginName = null, String fLoginPassword = null)
            {
                // Every matching row is read and turned into an object, but only the first is
                // returned; the others are dropped.
                List<Object[]> Values = Manager.Select(SelectQuery, ColumnTypes, 
                    CompanyId, 
                    fkCreatedByAccountId, 
                    fkContactInformationId, 
                    fCompanyName, 
                    fLoginName, 
                    fLoginPassword
                );
                tblCompany next = null;
                tblCompany first = null;
                foreach (Object[] columns in Values)
                {
                    if (first == null)
                    {
                        next = new tblCompany();
                        first = next;
                    }
                    else
                    {
                        next.Next = new tblCompany();
                        next = next.Next;
                    }
                    next.IsNewRecord = false;
                    next.Property.CompanyId = (Int32)columns[0];
                    next.Property.fkCreatedByAccountId = (Int32)columns[1];
                    next.Property.fkContactInformationId = (Int32)columns[2];
                    next.Property.fCompanyName = (String)columns[3];
                    next.Property.fLoginName = (String)columns[4];
                    next.Property.fLoginPassword = (String)columns[5];
                }
                // Returns null when no row matches; only the returned object has its flag cleared.
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            // Select with query
            public static List<tblCompany> SelectWithQuery(String query,
                Int32? CompanyId = null, 
                Int32? fkCreatedByAccountId = null, 
                Int32? fkContactInformationId = null, 
                String fCompanyName = null, 
                String fLoginName = null, 
                String fLoginPassword = null
            )
            {
                // The caller's query must use the same placeholders {0} to {5} and return the six
                // columns in SelectQuery order, since values are read by position.
                List<Object[]> Values = Manager.Select(query, ColumnTypes,
                    CompanyId, 
                    fkCreatedByAccountId, 
                    fkContactInformationId, 
                    fCompanyName, 
                    fLoginName, 
                    fLoginPassword
                );
                tblCompany next = null;
                tblCompany first = null;
                foreach (Object[] columns in Values)
                {
                    if (first == null)
                    {
                        next = new tblCompany();
                        first = next;
                    }
                    else
                    {
                        next.Next = new tblCompany();
                        next = next.Next;
                    }
                    next.IsNewRecord = false;
                    next.Property.CompanyId = (Int32)columns[0];
                    next.Property.fkCreatedByAccountId = (Int32)columns[1];
                    next.Property.fkContactInformationId = (Int32)columns[2];
                    next.Property.fCompanyName = (String)columns[3];
                    next.Property.fLoginName = (String)columns[4];
                    next.Property.fLoginPassword = (String)columns[5];
                }
                var result = new List<tblCompany>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    result.Add(first);
                    first = first.Next;
                }
                return result;
            }

            // Select One
            public static tblCompany SelectOne(int CompanyId)
            {
                // Only the key is given and the other five filters are null, so the query matches
                // at most the one row with that key.
                List<Object[]> Values = Manager.Select(SelectQuery, ColumnTypes, 
                    CompanyId, 
                    null, 
                    null, 
                    null, 
                    null, 
                    null
                );
                tblCompany next = null;
                tblCompany first = null;
                foreach (Object[] columns in Values)
                {
                    if (first == null)
                    {
                        next = new tblCompany();
                        first = next;
                    }
                    else
                    {
                        next.Next = new tblCompany();
                        next = next.Next;
                    }
                    next.IsNewRecord = false;
                    next.Property.CompanyId = (Int32)columns[0];
                    next.Property.fkCreatedByAccountId = (Int32)columns[1];
                    next.Property.fkContactInformationId = (Int32)columns[2];
                    next.Property.fCompanyName = (String)columns[3];
                    next.Property.fLoginName = (String)columns[4];
                    next.Property.fLoginPassword = (String)columns[5];
                }
                if (first != null) first.NeedsCommit = false;
                // Null when no company has the given key.
                return first;
            }

            // Commit
            private bool Committing = false;

        } // tblCompany
    } // Manager
} // InventoryData

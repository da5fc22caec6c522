/*
 * Turns parameterized SQL templates into literal SQL text and defines an account record type that
 * loads, caches and tracks changes to its rows. BuildQuery fills each {n} placeholder with a SQL
 * literal made from the matching argument. The private Select, Delete, Insert and Update helpers
 * then hand that text to static delegate hooks that do the database work. tblAccount keeps its
 * column values in a Property bag and its loaded related rows in a Relation bag. Its setters mark
 * the record as needing a commit when a value changes, and its static Select fills records
 * straight from query rows with NeedsCommit cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Equin.ApplicationFramework;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Literal text substituted for null arguments, so a template condition like ({0} is null
        /// OR ...) becomes (NULL is null OR ...), which is true and drops that filter.
        /// </summary>
        private const string sNULL = "NULL";
        /// <summary>
        /// Booleans are written as 1 and 0, so a condition such as [fActive] = {6} renders as
        /// [fActive] = 1 or [fActive] = 0.
        /// </summary>
        private const string bTrue = "1";
        private const string bFalse = "0";

        /// <summary>
        /// Replaces each {i} in the template with a SQL literal for criteria[i] and returns the
        /// formatted text. The thread culture is swapped for a fixed one meanwhile, so numbers and
        /// dates convert the same on every machine. Because String.Format does the substitution,
        /// any literal brace in a template must be written doubled, and passing fewer criteria than
        /// the highest placeholder index needs throws FormatException.
        /// </summary>
        private static string BuildQuery(string query, object[] criteria)
        {
            // InvariantCulture itself is read-only, so a clone is taken before its separators are
            // changed; '.' as decimal separator gives SQL numeric literals such as 3.5 rather than
            // 3,5.
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture.Clone() as System.Globalization.CultureInfo;
            ci.NumberFormat.CurrencyDecimalSeparator = ".";
            ci.NumberFormat.CurrencyGroupSeparator = ",";
            ci.NumberFormat.NumberDecimalSeparator = ".";
            ci.NumberFormat.NumberGroupSeparator = ",";

            ci.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
            ci.DateTimeFormat.DateSeparator = "/";

            // The caller's culture is saved here and restored in the finally block, so the swap
            // does not leak even when a conversion throws.
            System.Globalization.CultureInfo curCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;

            try
            {
                // Trimming strips the leading newline that the verbatim templates start with;
                // without it the check below that the text begins with select would fail for every
                // SelectQuery.
                query = query.Trim();

                String[] c = new String[criteria.Length];
                for (int i = 0; i < criteria.Length; i++)
                {
                    Object o = criteria[i];
                    // Null becomes the bare word NULL with no quotes; see sNULL for how this
                    // disables a filter.
                    if (o == null) c[i] = sNULL;
                    else if (o is string)
                    {
                        string s = o as string;
                        // Wildcard handling applies only to queries that start with select, so a
                        // '*' passed to Delete or Update stays a literal character inside the
                        // quoted string.
                        if (s != null && query.IndexOf("select", 0, StringComparison.CurrentCultureIgnoreCase) == 0)
                        {
                            if (s.IndexOf("*") >= 0)
                            {
                                // First case: the template compares with '=', so every '= {i}' is
                                // rewritten to 'Like {i}' and '*' becomes the SQL '%' wildcard.
                                // Example: fAccountNumber "AB*" with '[fAccountNumber] = {4}'
                                // yields '[fAccountNumber] Like  'AB%''; the '{4} is null' test is
                                // untouched because it has no '= ' before it.
                                if (query.IndexOf(String.Format("Like {{{0}}}", i)) < 0)
                                {
                                    query = query.Replace(String.Format("= {{{0}}}", i), String.Format("Like {{{0}}}", i));
                                    s = s.Replace("*", "%");
                                    o = s;
                                }
                                else
                                {
                                    // Second case: the template already uses Like for this slot,
                                    // so only '*' is converted and one trailing '%' is dropped,
                                    // e.g. "AB*" becomes "AB%" and then "AB"; a leading wildcard
                                    // such as "*AB" keeps its '%'.
                                    s = s.Replace("*", "%");
                                    if (s.LastIndexOf("%") == s.Length - 1)
                                        s = s.Substring(0, s.Length - 1);
                                    o = s;
                                }
                            }
                        }
                        // Embedded quotes are doubled so the value stays inside one SQL string
                        // literal, e.g. O'Neil becomes 'O''Neil'.
                        if (s.IndexOf("'") >= 0)
                            s = s.Replace("'", "''");
                        // The literal carries a leading space, so '= {3}' renders as '=  'text'';
                        // SQL ignores the extra space.
                        c[i] = String.Format(" '{0}'", s);
                    }
                    else if (o is Boolean)
                        c[i] = ((bool)o) ? bTrue : bFalse;
                    else if (o is DateTime || o is DateTime?)
                    {
                        DateTime dt = DateTime.Now;
                        // A boxed DateTime? with a value arrives as a plain boxed DateTime, so
                        // this test matches both forms and d.Value reads the date; a null
                        // DateTime? was already turned into NULL above.
                        if (o is DateTime?)
                        {
                            DateTime? d = o as DateTime?;
                            dt = d.Value;
                        }
                        else dt = (DateTime)o;

                        // Dates outside the range SqlDateTime can hold (years 1753 through 9999)
                        // are clamped to its ends, so DateTime.MinValue, for example, is sent as
                        // 1753-01-01 00:00:00.
                        if (dt < System.Data.SqlTypes.SqlDateTime.MinValue)
                            dt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                        if (dt > System.Data.SqlTypes.SqlDateTime.MaxValue)
                            dt = System.Data.SqlTypes.SqlDateTime.MaxValue.Value;

                        // Quoted year-month-day order with a 24-hour clock; milliseconds are
                        // dropped, so 14:05:09.750 is written as 14:05:09.
                        c[i] = String.Format("'{0}'", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    else c[i] = o.ToString();
                }
                // Any other type, such as int or decimal, was written unquoted via ToString under
                // the swapped culture; the string array fills the placeholders in index order.
                return String.Format(query, c);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = curCulture;
            }
        }

        /// <summary>
        /// Builds the text and runs it through PerformQuery with the expected column types; callers
        /// read the result as one object array per row.
        /// </summary>
        private static List<Object[]> Select(String query, Type[] columnTypes, params Object[] criteria)
        {
            return PerformQuery(BuildQuery(query, criteria), columnTypes);
        }

        /// <summary>
        /// Delete and Update share PerformNonQuery and return whatever int it reports.
        /// </summary>
        private static int Delete(String query, params Object[] criteria)
        {
            return PerformNonQuery(BuildQuery(query, criteria));
        }

        /// <summary>
        /// Insert goes through its own hook, PerformInsertQuery, and returns its int.
        /// </summary>
        private static int Insert(String query, params Object[] criteria)
        {
            return PerformInsertQuery(BuildQuery(query, criteria));
        }

        private static int Update(String query, params Object[] criteria)
        {
            return PerformNonQuery(BuildQuery(query, criteria));
        }

        /// <summary>
        /// Static delegate hooks that all database work flows through. They start null, so each
        /// must be assigned before the helper that calls it runs, or the call throws
        /// NullReferenceException. Being static, one assignment serves every record type and every
        /// thread.
        /// </summary>
        public static BeginTransactionHandler BeginTransaction = null;
        public static EndTransactionHandler EndTransaction = null;
        public static QueryHandler PerformQuery = null;
        public static NonQueryHandler PerformNonQuery = null;
        public static InsertQueryHandler PerformInsertQuery = null;

        [Serializable]
        public partial class tblAccount : MVC.Model, ItblAccount
        {
            /// <summary>
            /// Created on first read and kept in the Property bag, so later reads return the same
            /// list; BindingListItems wraps this same list.
            /// </summary>
            public List<tblAccount> Items { get { if (Property.Items == null) Property.Items = new List<tblAccount>(); return Property.Items; } }
            /// <summary>
            /// Built over Items only when no view exists yet, so later reads return the same view.
            /// </summary>
            public BindingListView<tblAccount> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<tblAccount>(Items); return Property.BindingListItems; } }
            public int? AccountId
            {
                get { return Property.AccountId; }
                set
                {
                    // Each setter flags NeedsCommit only when the value differs, then stores it
                    // and raises the change notification even for an unchanged value.
                    if (Property.AccountId != value) { NeedsCommit = true; }
                    Property.AccountId = value;
                    // The key decides new versus existing: assigning a value marks the record as
                    // existing, assigning null marks it new again.
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("AccountId");
                }
            }
            public int? fkCreatedByAccountId
            {
                get { return Property.fkCreatedByAccountId; }
                set
                {
                    if (Property.fkCreatedByAccountId != value) { NeedsCommit = true; }
                    Property.fkCreatedByAccountId = value;
                    OnPropertyChanged("fkCreatedByAccountId");
                }
            }
            public int? fkPrimaryCompanyId
            {
                get { return Property.fkPrimaryCompanyId; }
                set
                {
                    if (Property.fkPrimaryCompanyId != value) { NeedsCommit = true; }
                    Property.fkPrimaryCompanyId = value;
                    OnPropertyChanged("fkPrimaryCompanyId");
                }
            }
            public string fAccountDescription
            {
                get { return Property.fAccountDescription; }
                set
                {
                    if (Property.fAccountDescription != value) NeedsCommit = true;
                    Property.fAccountDescription = value;
                    OnPropertyChanged("fAccountDescription");
                }
            }
            public string fAccountNumber
            {
                get { return Property.fAccountNumber; }
                set
                {
                    if (Property.fAccountNumber != value) NeedsCommit = true;
                    Property.fAccountNumber = value;
                    OnPropertyChanged("fAccountNumber");
                }
            }
            public string fLoginPassword
            {
                get { return Property.fLoginPassword; }
                set
                {
                    if (Property.fLoginPassword != value) NeedsCommit = true;
                    Property.fLoginPassword = value;
                    OnPropertyChanged("fLoginPassword");
                }
            }
            public bool fActive
            {
                get { return Property.fActive; }
                set
                {
                    if (Property.fActive != value) NeedsCommit = true;
                    Property.fActive = value;
                    OnPropertyChanged("fActive");
                }
            }
            /// <summary>
            /// Write-only shortcuts that copy the key of a related record into the foreign-key
            /// column; NeedsCommit is set before the check, so it is true even when a null record
            /// or one without a key makes the setter throw.
            /// </summary>
            public tblAccount Set_fkCreatedByAccountId { set { NeedsCommit = true; if (value != null && value.AccountId.HasValue) fkCreatedByAccountId = value.AccountId.Value; else throw new Exception("Assignment of Null Foreign Key"); } }
            public tblCompany Set_fkPrimaryCompanyId { set { NeedsCommit = true; if (value != null && value.CompanyId.HasValue) fkPrimaryCompanyId = value.CompanyId.Value; else throw new Exception("Assignment of Null Foreign Key"); } }
            /// <summary>
            /// Each relation list is loaded on first read with a query for rows whose
            /// fkCreatedByAccountId equals this AccountId, then cached in Relation. Without a key
            /// an empty list is cached instead. Any cached list, empty or not, is returned as is on
            /// later reads.
            /// </summary>
            public List<tblAccount> tblAccounts { get { if (Relation.tblAccounts != null) return Relation.tblAccounts; else { if (AccountId.HasValue) { Relation.tblAccounts = Select(new tblAccount.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblAccounts = new List<tblAccount>(); } return Relation.tblAccounts; } } }
            public List<tblAlternateProduct> tblAlternateProducts { get { if (Relation.tblAlternateProducts != null) return Relation.tblAlternateProducts; else { if (AccountId.HasValue) { Relation.tblAlternateProducts = tblAlternateProduct.Select(new tblAlternateProduct.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblAlternateProducts = new List<tblAlternateProduct>(); } return Relation.tblAlternateProducts; } } }
            public List<tblAuditStatus> tblAuditStatuss { get { if (Relation.tblAuditStatuss != null) return Relation.tblAuditStatuss; else { if (AccountId.HasValue) { Relation.tblAuditStatuss = tblAuditStatus.Select(new tblAuditStatus.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblAuditStatuss = new List<tblAuditStatus>(); } return Relation.tblAuditStatuss; } } }
            public List<tblBrand> tblBrands { get { if (Relation.tblBrands != null) return Relation.tblBrands; else { if (AccountId.HasValue) { Relation.tblBrands = tblBrand.Select(new tblBrand.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblBrands = new List<tblBrand>(); } return Relation.tblBrands; } } }
            public List<tblCompany> tblCompanys { get { if (Relation.tblCompanys != null) return Relation.tblCompanys; else { if (AccountId.HasValue) { Relation.tblCompanys = tblCompany.Select(new tblCompany.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblCompanys = new List<tblCompany>(); } return Relation.tblCompanys; } } }
            public List<tblCompanyAvailableVendorContacts> tblCompanyAvailableVendorContactss { get { if (Relation.tblCompanyAvailableVendorContactss != null) return Relation.tblCompanyAvailableVendorContactss; else { if (AccountId.HasValue) { Relation.tblCompanyAvailableVendorContactss = tblCompanyAvailableVendorContacts.Select(new tblCompanyAvailableVendorContacts.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblCompanyAvailableVendorContactss = new List<tblCompanyAvailableVendorContacts>(); } return Relation.tblCompanyAvailableVendorContactss; } } }
            public List<tblCompanyAvailableVendorProductLists> tblCompanyAvailableVendorProductListss { get { if (Relation.tblCompanyAvailableVendorProductListss != null) return Relation.tblCompanyAvailableVendorProductListss; else { if (AccountId.HasValue) { Relation.tblCompanyAvailableVendorProductListss = tblCompanyAvailableVendorProductLists.Select(new tblCompanyAvailableVendorProductLists.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblCompanyAvailableVendorProductListss = new List<tblCompanyAvailableVendorProductLists>(); } return Relation.tblCompanyAvailableVendorProductListss; } } }
            public List<tblCompanyAvailableVendors> tblCompanyAvailableVendorss { get { if (Relation.tblCompanyAvailableVendorss != null) return Relation.tblCompanyAvailableVendorss; else { if (AccountId.HasValue) { Relation.tblCompanyAvailableVendorss = tblCompanyAvailableVendors.Select(new tblCompanyAvailableVendors.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblCompanyAvailableVendorss = new List<tblCompanyAvailableVendors>(); } return Relation.tblCompanyAvailableVendorss; } } }
            public List<tblCompanySelectedVendors> tblCompanySelectedVendorss { get { if (Relation.tblCompanySelectedVendorss != null) return Relation.tblCompanySelectedVendorss; else { if (AccountId.HasValue) { Relation.tblCompanySelectedVendorss = tblCompanySelectedVendors.Select(new tblCompanySelectedVendors.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblCompanySelectedVendorss = new List<tblCompanySelectedVendors>(); } return Relation.tblCompanySelectedVendorss; } } }
            public List<tblContactInformation> tblContactInformations { get { if (Relation.tblContactInformations != null) return Relation.tblContactInformations; else { if (AccountId.HasValue) { Relation.tblContactInformations = tblContactInformation.Select(new tblContactInformation.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblContactInformations = new List<tblContactInformation>(); } return Relation.tblContactInformations; } } }
            public List<tblEmployeeStatus> tblEmployeeStatuss { get { if (Relation.tblEmployeeStatuss != null) return Relation.tblEmployeeStatuss; else { if (AccountId.HasValue) { Relation.tblEmployeeStatuss = tblEmployeeStatus.Select(new tblEmployeeStatus.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblEmployeeStatuss = new List<tblEmployeeStatus>(); } return Relation.tblEmployeeStatuss; } } }
            public List<tblEmployeeType> tblEmployeeTypes { get { if (Relation.tblEmployeeTypes != null) return Relation.tblEmployeeTypes; else { if (AccountId.HasValue) { Relation.tblEmployeeTypes = tblEmployeeType.Select(new tblEmployeeType.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblEmployeeTypes = new List<tblEmployeeType>(); } return Relation.tblEmployeeTypes; } } }
            public List<tblInventoryItemStatus> tblInventoryItemStatuss { get { if (Relation.tblInventoryItemStatuss != null) return Relation.tblInventoryItemStatuss; else { if (AccountId.HasValue) { Relation.tblInventoryItemStatuss = tblInventoryItemStatus.Select(new tblInventoryItemStatus.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblInventoryItemStatuss = new List<tblInventoryItemStatus>(); } return Relation.tblInventoryItemStatuss; } } }
            public List<tblJobStatus> tblJobStatuss { get { if (Relation.tblJobStatuss != null) return Relation.tblJobStatuss; else { if (AccountId.HasValue) { Relation.tblJobStatuss = tblJobStatus.Select(new tblJobStatus.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblJobStatuss = new List<tblJobStatus>(); } return Relation.tblJobStatuss; } } }
            public List<tblProduct> tblProducts { get { if (Relation.tblProducts != null) return Relation.tblProducts; else { if (AccountId.HasValue) { Relation.tblProducts = tblProduct.Select(new tblProduct.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblProducts = new List<tblProduct>(); } return Relation.tblProducts; } } }
            public List<tblProductCategory> tblProductCategorys { get { if (Relation.tblProductCategorys != null) return Relation.tblProductCategorys; else { if (AccountId.HasValue) { Relation.tblProductCategorys = tblProductCategory.Select(new tblProductCategory.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblProductCategorys = new List<tblProductCategory>(); } return Relation.tblProductCategorys; } } }
            public List<tblProductProductStatus> tblProductProductStatuss { get { if (Relation.tblProductProductStatuss != null) return Relation.tblProductProductStatuss; else { if (AccountId.HasValue) { Relation.tblProductProductStatuss = tblProductProductStatus.Select(new tblProductProductStatus.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblProductProductStatuss = new List<tblProductProductStatus>(); } return Relation.tblProductProductStatuss; } } }
            public List<tblProductStatus> tblProductStatuss { get { if (Relation.tblProductStatuss != null) return Relation.tblProductStatuss; else { if (AccountId.HasValue) { Relation.tblProductStatuss = tblProductStatus.Select(new tblProductStatus.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblProductStatuss = new List<tblProductStatus>(); } return Relation.tblProductStatuss; } } }
            public List<tblPurchaseOrderStatus> tblPurchaseOrderStatuss { get { if (Relation.tblPurchaseOrderStatuss != null) return Relation.tblPurchaseOrderStatuss; else { if (AccountId.HasValue) { Relation.tblPurchaseOrderStatuss = tblPurchaseOrderStatus.Select(new tblPurchaseOrderStatus.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblPurchaseOrderStatuss = new List<tblPurchaseOrderStatus>(); } return Relation.tblPurchaseOrderStatuss; } } }
            public List<tblSupercededProduct> tblSupercededProducts { get { if (Relation.tblSupercededProducts != null) return Relation.tblSupercededProducts; else { if (AccountId.HasValue) { Relation.tblSupercededProducts = tblSupercededProduct.Select(new tblSupercededProduct.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblSupercededProducts = new List<tblSupercededProduct>(); } return Relation.tblSupercededProducts; } } }
            public List<tblUOM> tblUOMs { get { if (Relation.tblUOMs != null) return Relation.tblUOMs; else { if (AccountId.HasValue) { Relation.tblUOMs = tblUOM.Select(new tblUOM.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblUOMs = new List<tblUOM>(); } return Relation.tblUOMs; } } }
            public List<tblVendor> tblVendors { get { if (Relation.tblVendors != null) return Relation.tblVendors; else { if (AccountId.HasValue) { Relation.tblVendors = tblVendor.Select(new tblVendor.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblVendors = new List<tblVendor>(); } return Relation.tblVendors; } } }
            public List<tblVendorContact> tblVendorContacts { get { if (Relation.tblVendorContacts != null) return Relation.tblVendorContacts; else { if (AccountId.HasValue) { Relation.tblVendorContacts = tblVendorContact.Select(new tblVendorContact.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblVendorContacts = new List<tblVendorContact>(); } return Relation.tblVendorContacts; } } }
            public List<tblVendorProductList> tblVendorProductLists { get { if (Relation.tblVendorProductLists != null) return Relation.tblVendorProductLists; else { if (AccountId.HasValue) { Relation.tblVendorProductLists = tblVendorProductList.Select(new tblVendorProductList.SelectParams() { fkCreatedByAccountId = AccountId }); } else { Relation.tblVendorProductLists = new List<tblVendorProductList>(); } return Relation.tblVendorProductLists; } } }
            /// <summary>
            /// True until a key is assigned or the row is loaded by Select.
            /// </summary>
            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true for fresh records; Select clears it on loaded rows, and any setter that
            /// changes a value sets it again.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Link used by Select to chain records while reading rows, before flattening them into
            /// a list.
            /// </summary>
            public tblAccount Next = null;
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            private bool Committing = false;
            /// <summary>
            /// Loads the referenced account from fkCreatedByAccountId on first read and caches it;
            /// when the key is null nothing is cached, so each read returns null and checks again.
            /// </summary>
            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    else
                    {
                        if (fkCreatedByAccountId.HasValue)
                        {
                            Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId.Value);
                        }
                        return Relation.fkCreatedByAccount;
                    }
                }
                set
                {
                    // Setting the object also copies its AccountId into the key column through
                    // that property's setter, which raises its own notification.
                    if (Relation.fkCreatedByAccount != value) NeedsCommit = true;
                    Relation.fkCreatedByAccount = value;
                    if (fkCreatedByAccountId != value.AccountId) NeedsCommit = true;
                    fkCreatedByAccountId = value.AccountId;
                }
            }

            /// <summary>
            /// Same lazy load and key copy as fkCreatedByAccount, for the company reference via
            /// CompanyId.
            /// </summary>
            public tblCompany fkPrimaryCompany
            {
                get
                {
                    if (Relation.fkPrimaryCompany != null) return Relation.fkPrimaryCompany;
                    else
                    {
                        if (fkPrimaryCompanyId.HasValue)
                        {
                            Relation.fkPrimaryCompany = tblCompany.SelectOne(fkPrimaryCompanyId.Value);
                        }
                        return Relation.fkPrimaryCompany;
                    }
                }
                set
                {
                    if (Relation.fkPrimaryCompany != value) NeedsCommit = true;
                    Relation.fkPrimaryCompany = value;
                    if (fkPrimaryCompanyId != value.CompanyId) NeedsCommit = true;
                    fkPrimaryCompanyId = value.CompanyId;
                }
            }

            public tblAccount() { }
            /// <summary>
            /// Writes straight into the Property bag, so no notifications fire, NeedsCommit and
            /// IsNewRecord keep their initial true values, and AccountId stays null.
            /// </summary>
            public tblAccount(int? fkCreatedByAccountId = null, int? fkPrimaryCompanyId = null, string fAccountDescription = "", string fAccountNumber = "", string fLoginPassword = "", bool fActive = false)
            {
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fkPrimaryCompanyId = fkPrimaryCompanyId;
                Property.fAccountDescription = fAccountDescription;
                Property.fAccountNumber = fAccountNumber;
                Property.fLoginPassword = fLoginPassword;
                Property.fActive = fActive;
            }

            /// <summary>
            /// Placeholders 0 to 6 follow column order AccountId, fkCreatedByAccountId,
            /// fkPrimaryCompanyId, fAccountDescription, fAccountNumber, fLoginPassword, fActive,
            /// and each condition is skipped when its argument is null.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
AccountId
FROM
[tblAccount]
WHERE
({0} is null OR [AccountId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkPrimaryCompanyId] = {2})
 AND ({3} is null OR [fAccountDescription] = {3})
 AND ({4} is null OR [fAccountNumber] = {4})
 AND ({5} is null OR [fLoginPassword] = {5})
 AND ({6} is null OR [fActive] = {6})
";

            /// <summary>
            /// With all seven arguments null, every condition reads NULL is null, so the statement
            /// matches every row of the table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblAccount] WHERE
({0} is null OR [AccountId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkPrimaryCompanyId] = {2})
 AND ({3} is null OR [fAccountDescription] = {3})
 AND ({4} is null OR [fAccountNumber] = {4})
 AND ({5} is null OR [fLoginPassword] = {5})
 AND ({6} is null OR [fActive] = {6})
";

            /// <summary>
            /// Only six placeholders: AccountId is absent, so {0} here is fkCreatedByAccountId and
            /// arguments must be passed starting from that column.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblAccount]
([fkCreatedByAccountId]
,[fkPrimaryCompanyId]
,[fAccountDescription]
,[fAccountNumber]
,[fLoginPassword]
,[fActive])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
)

";

            /// <summary>
            /// {0} is the key in the WHERE clause and {1} to {6} set every other column, so each
            /// call rewrites all six non-key columns and a null argument writes NULL.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblAccount] SET
[fkCreatedByAccountId] = {1}
,[fkPrimaryCompanyId] = {2}
,[fAccountDescription] = {3}
,[fAccountNumber] = {4}
,[fLoginPassword] = {5}
,[fActive] = {6}
WHERE
([AccountId] = {0})
";

            /// <summary>
            /// Same filters as IdsQuery but returning all seven columns in the order Select reads
            /// them by index. Because it starts with SELECT, a string containing '*' turns its '='
            /// into Like, e.g. fAccountNumber "10*" matches every number beginning with 10.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[AccountId]
,[fkCreatedByAccountId]
,[fkPrimaryCompanyId]
,[fAccountDescription]
,[fAccountNumber]
,[fLoginPassword]
,[fActive]
FROM
[tblAccount]
WHERE
({0} is null OR [AccountId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fkPrimaryCompanyId] = {2})
 AND ({3} is null OR [fAccountDescription] = {3})
 AND ({4} is null OR [fAccountNumber] = {4})
 AND ({5} is null OR [fLoginPassword] = {5})
 AND ({6} is null OR [fActive] = {6})
";

            /// <summary>
            /// Runs SelectQuery with the filter values, where a null field in sp means no filter on
            /// that column, and returns the matching accounts as a new list on each call; no rows
            /// gives an empty list.
            /// </summary>
            public static List<tblAccount> Select(SelectParams sp)
            {
                int? AccountId = sp.AccountId;
                int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
                int? fkPrimaryCompanyId = sp.fkPrimaryCompanyId;
                string fAccountDescription = sp.fAccountDescription;
                string fAccountNumber = sp.fAccountNumber;
                string fLoginPassword = sp.fLoginPassword;
                bool? fActive = sp.fActive;

                // Argument order must match the placeholder numbers in SelectQuery; swapping two
                // entries filters the wrong columns without any error.
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { AccountId,fkCreatedByAccountId,fkPrimaryCompanyId,fAccountDescription,fAccountNumber,fLoginPassword,fActive });
                tblAccount Items = null;
                tblAccount Item = null;
                foreach (Object[] values in Results)
                {
                    // The first row starts the chain and later rows are appended through Next,
                    // keeping result order.
                    if (Item == null) { Items = new tblAccount(); Item = Items; }
                    else { Item.Next = new tblAccount(); Item = Item.Next; }

                    // Values go into the Property bag directly, bypassing setters, so loading
                    // raises no notifications; index positions follow the SELECT column list.
                    Item.IsNewRecord = false;
                    Item.Property.AccountId = (int)values[0];
                    Item.Property.fkCreatedByAccountId = (int?)values[1];
                    Item.Property.fkPrimaryCompanyId = (int?)values[2];
                    Item.Property.fAccountDescription = (string)values[3];
                    Item.Property.fAccountNumber = (string)values[4];
                    Item.Property.fLoginPassword = (string)values[5];
                    Item.Property.fActive = (bool)values[6];
                }
                List<tblAccount> items = new List<tblAccount>();
                while (Items != null)
                {
                    // Records start with NeedsCommit true from the field initializer, so it is
                    // cleared here to mark freshly loaded rows as unchanged.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }
        }
    }
}

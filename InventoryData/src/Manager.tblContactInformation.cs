/*
 * Maps rows of the tblContactInformation table to objects that track their own changes and write
 * them back. Static methods fill the SQL templates below with positional arguments through
 * Manager's Select, Delete, Insert and Update calls, and in a filter a null argument matches any
 * value in that column. Rows read back are copied straight into a private Properties bag, chained
 * through Next and then marked clean. Property setters mark the object dirty and raise change
 * notifications. Commit later saves the linked creating account first, then updates the row or
 * inserts it and keeps the returned id.
 */
using System;
using System.Collections.Generic;

namespace InventoryData
{
    public partial class Manager
    {
        [Serializable]
        public partial class tblContactInformation : MVC.Model, ItblContactInformation
        {
            /// <summary>
            /// Returns only the ids of matching rows, and Delete uses it to find each row it must
            /// cascade through when no id is given. Every clause reads "{n} is null OR column =
            /// {n}", so a null argument drops that column from the filter, and with all eighteen
            /// arguments null every row matches.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ContactInformationId
FROM
[tblContactInformation]
WHERE
({0} is null OR [ContactInformationId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fNote] = {2})
 AND ({3} is null OR [fContactTitle] = {3})
 AND ({4} is null OR [fContactJobTitle] = {4})
 AND ({5} is null OR [fContactFirstName] = {5})
 AND ({6} is null OR [fContactLastName] = {6})
 AND ({7} is null OR [fAddress1] = {7})
 AND ({8} is null OR [fAddress2] = {8})
 AND ({9} is null OR [fCity] = {9})
 AND ({10} is null OR [fState] = {10})
 AND ({11} is null OR [fCountry] = {11})
 AND ({12} is null OR [fPostalCode] = {12})
 AND ({13} is null OR [fBusinessPhoneNumber] = {13})
 AND ({14} is null OR [fBusinessPhoneExtension] = {14})
 AND ({15} is null OR [fMobilePhoneNumber] = {15})
 AND ({16} is null OR [fFaxPhoneNumber] = {16})
 AND ({17} is null OR [fEmailAddress] = {17})
";

            /// <summary>
            /// Uses the same null-means-any filter and argument order as IdsQuery, so Delete can
            /// pass one argument list to both queries.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [tblContactInformation] WHERE
({0} is null OR [ContactInformationId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fNote] = {2})
 AND ({3} is null OR [fContactTitle] = {3})
 AND ({4} is null OR [fContactJobTitle] = {4})
 AND ({5} is null OR [fContactFirstName] = {5})
 AND ({6} is null OR [fContactLastName] = {6})
 AND ({7} is null OR [fAddress1] = {7})
 AND ({8} is null OR [fAddress2] = {8})
 AND ({9} is null OR [fCity] = {9})
 AND ({10} is null OR [fState] = {10})
 AND ({11} is null OR [fCountry] = {11})
 AND ({12} is null OR [fPostalCode] = {12})
 AND ({13} is null OR [fBusinessPhoneNumber] = {13})
 AND ({14} is null OR [fBusinessPhoneExtension] = {14})
 AND ({15} is null OR [fMobilePhoneNumber] = {15})
 AND ({16} is null OR [fFaxPhoneNumber] = {16})
 AND ({17} is null OR [fEmailAddress] = {17})
";

            /// <summary>
            /// Takes seventeen arguments, {0} to {16}, because the id column is left out. The
            /// placeholders are therefore shifted down by one against the other queries, so {0}
            /// here is fkCreatedByAccountId.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [tblContactInformation]
([fkCreatedByAccountId]
,[fNote]
,[fContactTitle]
,[fContactJobTitle]
,[fContactFirstName]
,[fContactLastName]
,[fAddress1]
,[fAddress2]
,[fCity]
,[fState]
,[fCountry]
,[fPostalCode]
,[fBusinessPhoneNumber]
,[fBusinessPhoneExtension]
,[fMobilePhoneNumber]
,[fFaxPhoneNumber]
,[fEmailAddress])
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
)
";

            /// <summary>
            /// Sets every column from arguments {1} to {17} with no per-column null guard as in the
            /// filters, so an update always writes all columns. Only the WHERE uses {0}, the row's
            /// id, and it has no null guard either.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [tblContactInformation] SET
[fkCreatedByAccountId] = {1}
,[fNote] = {2}
,[fContactTitle] = {3}
,[fContactJobTitle] = {4}
,[fContactFirstName] = {5}
,[fContactLastName] = {6}
,[fAddress1] = {7}
,[fAddress2] = {8}
,[fCity] = {9}
,[fState] = {10}
,[fCountry] = {11}
,[fPostalCode] = {12}
,[fBusinessPhoneNumber] = {13}
,[fBusinessPhoneExtension] = {14}
,[fMobilePhoneNumber] = {15}
,[fFaxPhoneNumber] = {16}
,[fEmailAddress] = {17}
WHERE
([ContactInformationId] = {0})
";

            /// <summary>
            /// Column order here fixes the index of each value in a result row. The Select methods
            /// read values[0] to values[17] and ColumnTypes lists the types in the same order, so
            /// the three must change together. For example, SelectFirst(fCity: "Paris") passes null
            /// for every argument but {9}, so only the fCity clause filters.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ContactInformationId]
,[fkCreatedByAccountId]
,[fNote]
,[fContactTitle]
,[fContactJobTitle]
,[fContactFirstName]
,[fContactLastName]
,[fAddress1]
,[fAddress2]
,[fCity]
,[fState]
,[fCountry]
,[fPostalCode]
,[fBusinessPhoneNumber]
,[fBusinessPhoneExtension]
,[fMobilePhoneNumber]
,[fFaxPhoneNumber]
,[fEmailAddress]
FROM
[tblContactInformation]
WHERE
({0} is null OR [ContactInformationId] = {0})
 AND ({1} is null OR [fkCreatedByAccountId] = {1})
 AND ({2} is null OR [fNote] = {2})
 AND ({3} is null OR [fContactTitle] = {3})
 AND ({4} is null OR [fContactJobTitle] = {4})
 AND ({5} is null OR [fContactFirstName] = {5})
 AND ({6} is null OR [fContactLastName] = {6})
 AND ({7} is null OR [fAddress1] = {7})
 AND ({8} is null OR [fAddress2] = {8})
 AND ({9} is null OR [fCity] = {9})
 AND ({10} is null OR [fState] = {10})
 AND ({11} is null OR [fCountry] = {11})
 AND ({12} is null OR [fPostalCode] = {12})
 AND ({13} is null OR [fBusinessPhoneNumber] = {13})
 AND ({14} is null OR [fBusinessPhoneExtension] = {14})
 AND ({15} is null OR [fMobilePhoneNumber] = {15})
 AND ({16} is null OR [fFaxPhoneNumber] = {16})
 AND ({17} is null OR [fEmailAddress] = {17})
";

            /// <summary>
            /// Setting the id also decides how Commit saves: a value marks the object as an
            /// existing row to update, and null marks it as new to insert. A value different from
            /// the stored id also marks the object dirty.
            /// </summary>
            public int? ContactInformationId
            {
                get { return Property.ContactInformationId; }
                set
                {
                    if (Property.ContactInformationId != value) NeedsCommit = true;
                    Property.ContactInformationId = value;
                    if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
                    OnPropertyChanged("ContactInformationId");
                }
            }

            /// <summary>
            /// Like the other column properties, the setter raises NeedsCommit only when the value
            /// differs and never clears it, and it raises OnPropertyChanged even when the value is
            /// unchanged. Commit overwrites this key from the account whenever that relation is
            /// cached or the key is 0.
            /// </summary>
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

            /// <summary>
            /// The != operator on strings compares contents, so assigning an equal string does not
            /// mark the object dirty, while null and String.Empty count as different.
            /// </summary>
            public string fNote
            {
                get { return Property.fNote; }
                set
                {
                    if (Property.fNote != value) NeedsCommit = true;
                    Property.fNote = value;
                    OnPropertyChanged("fNote");
                }
            }

            public string fContactTitle
            {
                get { return Property.fContactTitle; }
                set
                {
                    if (Property.fContactTitle != value) NeedsCommit = true;
                    Property.fContactTitle = value;
                    OnPropertyChanged("fContactTitle");
                }
            }

            public string fContactJobTitle
            {
                get { return Property.fContactJobTitle; }
                set
                {
                    if (Property.fContactJobTitle != value) NeedsCommit = true;
                    Property.fContactJobTitle = value;
                    OnPropertyChanged("fContactJobTitle");
                }
            }

            public string fContactFirstName
            {
                get { return Property.fContactFirstName; }
                set
                {
                    if (Property.fContactFirstName != value) NeedsCommit = true;
                    Property.fContactFirstName = value;
                    OnPropertyChanged("fContactFirstName");
                }
            }

            public string fContactLastName
            {
                get { return Property.fContactLastName; }
                set
                {
                    if (Property.fContactLastName != value) NeedsCommit = true;
                    Property.fContactLastName = value;
                    OnPropertyChanged("fContactLastName");
                }
            }

            public string fAddress1
            {
                get { return Property.fAddress1; }
                set
                {
                    if (Property.fAddress1 != value) NeedsCommit = true;
                    Property.fAddress1 = value;
                    OnPropertyChanged("fAddress1");
                }
            }

            public string fAddress2
            {
                get { return Property.fAddress2; }
                set
                {
                    if (Property.fAddress2 != value) NeedsCommit = true;
                    Property.fAddress2 = value;
                    OnPropertyChanged("fAddress2");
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

            public string fState
            {
                get { return Property.fState; }
                set
                {
                    if (Property.fState != value) NeedsCommit = true;
                    Property.fState = value;
                    OnPropertyChanged("fState");
                }
            }

            public string fCountry
            {
                get { return Property.fCountry; }
                set
                {
                    if (Property.fCountry != value) NeedsCommit = true;
                    Property.fCountry = value;
                    OnPropertyChanged("fCountry");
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

            public string fBusinessPhoneNumber
            {
                get { return Property.fBusinessPhoneNumber; }
                set
                {
                    if (Property.fBusinessPhoneNumber != value) NeedsCommit = true;
                    Property.fBusinessPhoneNumber = value;
                    OnPropertyChanged("fBusinessPhoneNumber");
                }
            }

            public string fBusinessPhoneExtension
            {
                get { return Property.fBusinessPhoneExtension; }
                set
                {
                    if (Property.fBusinessPhoneExtension != value) NeedsCommit = true;
                    Property.fBusinessPhoneExtension = value;
                    OnPropertyChanged("fBusinessPhoneExtension");
                }
            }

            public string fMobilePhoneNumber
            {
                get { return Property.fMobilePhoneNumber; }
                set
                {
                    if (Property.fMobilePhoneNumber != value) NeedsCommit = true;
                    Property.fMobilePhoneNumber = value;
                    OnPropertyChanged("fMobilePhoneNumber");
                }
            }

            public string fFaxPhoneNumber
            {
                get { return Property.fFaxPhoneNumber; }
                set
                {
                    if (Property.fFaxPhoneNumber != value) NeedsCommit = true;
                    Property.fFaxPhoneNumber = value;
                    OnPropertyChanged("fFaxPhoneNumber");
                }
            }

            public string fEmailAddress
            {
                get { return Property.fEmailAddress; }
                set
                {
                    if (Property.fEmailAddress != value) NeedsCommit = true;
                    Property.fEmailAddress = value;
                    OnPropertyChanged("fEmailAddress");
                }
            }

            /// <summary>
            /// Loads the creating account on first read and caches it in Relation, so later reads
            /// return the same object. With fkCreatedByAccountId at 0 it caches a new, empty
            /// tblAccount instead of querying; otherwise it caches whatever tblAccount.SelectOne
            /// returns for that id.
            /// </summary>
            public tblAccount fkCreatedByAccount
            {
                get
                {
                    if (Relation.fkCreatedByAccount != null) return Relation.fkCreatedByAccount;
                    if (fkCreatedByAccountId != default(int)) Relation.fkCreatedByAccount = tblAccount.SelectOne(fkCreatedByAccountId); else Relation.fkCreatedByAccount = new tblAccount();
                    return Relation.fkCreatedByAccount;
                }
                // Assigning an account caches it and copies its AccountId into
                // fkCreatedByAccountId through that property's setter. An account with no id yet
                // sets the key to 0, and Commit later commits that account and takes its new id.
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

            /// <summary>
            /// True until the object is read from the database, given an id, or inserted. Commit
            /// uses it to choose between Insert and Update.
            /// </summary>
            private bool IsNewRecord = true;

            /// <summary>
            /// Starts true so a fresh object is written by its first Commit. Setters raise it on
            /// any change, and the Select methods clear it on the objects they return.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Links the objects built from one query's rows in result order. Select turns the
            /// chain into a List, while SelectFirst and SelectOne return only the head, with the
            /// other rows still reachable through Next.
            /// </summary>
            public tblContactInformation Next = null;

            /// <summary>
            /// Holds the column values. The Select methods write it directly, bypassing the
            /// setters, so no change notifications fire while rows are loaded.
            /// </summary>
            private Properties Property = new Properties();

            /// <summary>
            /// Caches the loaded or assigned creating account; null means it has not been read or
            /// set yet.
            /// </summary>
            private Relations Relation = new Relations();

            /// <summary>
            /// Set for the duration of a Commit, so a nested Commit on the same object returns at
            /// once instead of saving twice.
            /// </summary>
            private bool Committing = false;

            public tblContactInformation() { }

            /// <summary>
            /// Runs SelectQuery with the fields of sp as the eighteen filter arguments in column
            /// order, so null fields match anything. Each row becomes a new object linked to the
            /// previous one through Next, and the chain is then walked once to fill the returned
            /// list. An empty result gives an empty list, not null.
            /// </summary>
            public static List<tblContactInformation> Select(SelectParams sp)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { sp.ContactInformationId, sp.fkCreatedByAccountId, sp.fNote, sp.fContactTitle, sp.fContactJobTitle, sp.fContactFirstName, sp.fContactLastName, sp.fAddress1, sp.fAddress2, sp.fCity, sp.fState, sp.fCountry, sp.fPostalCode, sp.fBusinessPhoneNumber, sp.fBusinessPhoneExtension, sp.fMobilePhoneNumber, sp.fFaxPhoneNumber, sp.fEmailAddress });
                tblContactInformation Items = null;
                tblContactInformation Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblContactInformation(); Item = Items; }
                    else { Item.Next = new tblContactInformation(); Item = Item.Next; }
                    // Marks the object as a stored row so a later Commit updates instead of
                    // inserting. The fields below go straight into Property, bypassing the
                    // setters, so NeedsCommit keeps its default true until it is cleared after the
                    // loop.
                    Item.IsNewRecord = false;
                    // Casts follow ColumnTypes index by index; only values[0] is read as a
                    // nullable int.
                    Item.Property.ContactInformationId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fNote = (string)values[2];
                    Item.Property.fContactTitle = (string)values[3];
                    Item.Property.fContactJobTitle = (string)values[4];
                    Item.Property.fContactFirstName = (string)values[5];
                    Item.Property.fContactLastName = (string)values[6];
                    Item.Property.fAddress1 = (string)values[7];
                    Item.Property.fAddress2 = (string)values[8];
                    Item.Property.fCity = (string)values[9];
                    Item.Property.fState = (string)values[10];
                    Item.Property.fCountry = (string)values[11];
                    Item.Property.fPostalCode = (string)values[12];
                    Item.Property.fBusinessPhoneNumber = (string)values[13];
                    Item.Property.fBusinessPhoneExtension = (string)values[14];
                    Item.Property.fMobilePhoneNumber = (string)values[15];
                    Item.Property.fFaxPhoneNumber = (string)values[16];
                    Item.Property.fEmailAddress = (string)values[17];
                }
                List<tblContactInformation> items = new List<tblContactInformation>();
                while (Items != null)
                {
                    // Clears the flag each object was constructed with, so rows just read are not
                    // written back by Commit unless something changes.
                    Items.NeedsCommit = false;
                    items.Add(Items);
                    Items = Items.Next;
                }
                return items;
            }

            /// <summary>
            /// Runs the same query as Select but takes the filters as optional named arguments and
            /// returns the first row's object, or null when nothing matches. Every matching row is
            /// still built and chained through Next, and only the head has NeedsCommit cleared.
            /// </summary>
            public static tblContactInformation SelectFirst(int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });
                tblContactInformation Items = null;
                tblContactInformation Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblContactInformation(); Item = Items; }
                    else { Item.Next = new tblContactInformation(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ContactInformationId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fNote = (string)values[2];
                    Item.Property.fContactTitle = (string)values[3];
                    Item.Property.fContactJobTitle = (string)values[4];
                    Item.Property.fContactFirstName = (string)values[5];
                    Item.Property.fContactLastName = (string)values[6];
                    Item.Property.fAddress1 = (string)values[7];
                    Item.Property.fAddress2 = (string)values[8];
                    Item.Property.fCity = (string)values[9];
                    Item.Property.fState = (string)values[10];
                    Item.Property.fCountry = (string)values[11];
                    Item.Property.fPostalCode = (string)values[12];
                    Item.Property.fBusinessPhoneNumber = (string)values[13];
                    Item.Property.fBusinessPhoneExtension = (string)values[14];
                    Item.Property.fMobilePhoneNumber = (string)values[15];
                    Item.Property.fFaxPhoneNumber = (string)values[16];
                    Item.Property.fEmailAddress = (string)values[17];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Looks a row up by id alone, passing null for the other seventeen filters, and
            /// returns null when no row has that id.
            /// </summary>
            public static tblContactInformation SelectOne(int ContactInformationId)
            {
                List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[] { ContactInformationId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null });
                tblContactInformation Items = null;
                tblContactInformation Item = null;
                foreach (Object[] values in Results)
                {
                    if (Item == null) { Items = new tblContactInformation(); Item = Items; }
                    else { Item.Next = new tblContactInformation(); Item = Item.Next; }
                    Item.IsNewRecord = false;
                    Item.Property.ContactInformationId = (int?)values[0];
                    Item.Property.fkCreatedByAccountId = (int)values[1];
                    Item.Property.fNote = (string)values[2];
                    Item.Property.fContactTitle = (string)values[3];
                    Item.Property.fContactJobTitle = (string)values[4];
                    Item.Property.fContactFirstName = (string)values[5];
                    Item.Property.fContactLastName = (string)values[6];
                    Item.Property.fAddress1 = (string)values[7];
                    Item.Property.fAddress2 = (string)values[8];
                    Item.Property.fCity = (string)values[9];
                    Item.Property.fState = (string)values[10];
                    Item.Property.fCountry = (string)values[11];
                    Item.Property.fPostalCode = (string)values[12];
                    Item.Property.fBusinessPhoneNumber = (string)values[13];
                    Item.Property.fBusinessPhoneExtension = (string)values[14];
                    Item.Property.fMobilePhoneNumber = (string)values[15];
                    Item.Property.fFaxPhoneNumber = (string)values[16];
                    Item.Property.fEmailAddress = (string)values[17];
                }
                if (Items != null) Items.NeedsCommit = false;
                return Items;
            }

            /// <summary>
            /// Deletes matching rows after first deleting rows in tblBillTo, tblCompany,
            /// tblEmployee and tblVendorContact that refer to them through fkContactInformationId.
            /// Given an id, it cascades for that id directly and then deletes by the filter.
            /// Returns what Manager.Delete returns for the final DeleteQuery.
            /// </summary>
            public static int Delete(int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
            {
                if (ContactInformationId != null)
                {
                    tblBillTo.Delete(fkContactInformationId: ContactInformationId);
                    tblCompany.Delete(fkContactInformationId: ContactInformationId);
                    tblEmployee.Delete(fkContactInformationId: ContactInformationId);
                    tblVendorContact.Delete(fkContactInformationId: ContactInformationId);
                }
                else
                {
                    // IdsQuery returns one int column, hence the single-entry type array. Each
                    // recursive call passes only an id, so it takes the branch above, cascades and
                    // removes that row. By the time the DeleteQuery below runs with the original
                    // filter, those rows have already been deleted by the recursive calls.
                    List<Object[]> ids = Manager.Select(IdsQuery, new Type[] { typeof(int), }, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress);
                    foreach (Object[] id in ids) Delete((Int32)id[0]);
                }
                return Manager.Delete(DeleteQuery, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress);
            }

            /// <summary>
            /// Takes every column except the id, in InsertQuery's shifted order, and returns
            /// Manager.Insert's result, which Commit stores as the new row's id.
            /// </summary>
            public static int Insert(int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
            {
                return Manager.Insert(InsertQuery, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress);
            }

            /// <summary>
            /// Every argument is written despite the optional defaults: an argument left out passes
            /// null for that column's placeholder in UpdateQuery.
            /// </summary>
            public static int Update(int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
            {
                return Manager.Update(UpdateQuery, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress);
            }

            /// <summary>
            /// Result column types in SelectQuery's column order: index 0 is the nullable id and
            /// index 1 is the creating account key.
            /// </summary>
            static Type[] ColumnTypes =
            {
                typeof(int?),
                typeof(Int32),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
                typeof(String),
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
            /// Defaults for a new object are no id, account key 0 and empty strings, so its strings
            /// are not null until a caller assigns null.
            /// </summary>
            [Serializable]
            private class Properties
            {
                public int? ContactInformationId = null;
                public int fkCreatedByAccountId = default(int);
                public string fNote = String.Empty;
                public string fContactTitle = String.Empty;
                public string fContactJobTitle = String.Empty;
                public string fContactFirstName = String.Empty;
                public string fContactLastName = String.Empty;
                public string fAddress1 = String.Empty;
                public string fAddress2 = String.Empty;
                public string fCity = String.Empty;
                public string fState = String.Empty;
                public string fCountry = String.Empty;
                public string fPostalCode = String.Empty;
                public string fBusinessPhoneNumber = String.Empty;
                public string fBusinessPhoneExtension = String.Empty;
                public string fMobilePhoneNumber = String.Empty;
                public string fFaxPhoneNumber = String.Empty;
                public string fEmailAddress = String.Empty;
            }

            /// <summary>
            /// Keeps the related object apart from the column values; Commit saves it before this
            /// row.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public tblAccount fkCreatedByAccount = null;
            }

            /// <summary>
            /// Filter for Select. Every field defaults to null, which leaves its column unfiltered,
            /// so a SelectParams with nothing set selects every row.
            /// </summary>
            public class SelectParams
            {
                public int? ContactInformationId = null;
                public int? fkCreatedByAccountId = null;
                public string fNote = null;
                public string fContactTitle = null;
                public string fContactJobTitle = null;
                public string fContactFirstName = null;
                public string fContactLastName = null;
                public string fAddress1 = null;
                public string fAddress2 = null;
                public string fCity = null;
                public string fState = null;
                public string fCountry = null;
                public string fPostalCode = null;
                public string fBusinessPhoneNumber = null;
                public string fBusinessPhoneExtension = null;
                public string fMobilePhoneNumber = null;
                public string fFaxPhoneNumber = null;
                public string fEmailAddress = null;
            }

            /// <summary>
            /// Saves the object when it is new or dirty. The creating account is saved first so its
            /// id can fill fkCreatedByAccountId, and then the row is updated or inserted. On
            /// failure NeedsCommit is set back to true and the exception is rethrown, and
            /// Committing is reset in every case.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A pending change in the cached account counts as a change here, so committing
                // this object also saves the account even when none of its own fields changed.
                if (!NeedsCommit && Relation.fkCreatedByAccount != null && Relation.fkCreatedByAccount.NeedsCommit) NeedsCommit = true;
                // An existing row with no changes needs no database call; a new row is always
                // saved.
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before saving and restored by the catch block if any step throws.
                NeedsCommit = false;
                Committing = true;
                try
                {
                // Replaces null strings with String.Empty through the setters before they are sent
                // to the database.
                if (fNote == null) fNote = String.Empty;
                if (fContactTitle == null) fContactTitle = String.Empty;
                if (fContactJobTitle == null) fContactJobTitle = String.Empty;
                if (fContactFirstName == null) fContactFirstName = String.Empty;
                if (fContactLastName == null) fContactLastName = String.Empty;
                if (fAddress1 == null) fAddress1 = String.Empty;
                if (fAddress2 == null) fAddress2 = String.Empty;
                if (fCity == null) fCity = String.Empty;
                if (fState == null) fState = String.Empty;
                if (fCountry == null) fCountry = String.Empty;
                if (fPostalCode == null) fPostalCode = String.Empty;
                if (fBusinessPhoneNumber == null) fBusinessPhoneNumber = String.Empty;
                if (fBusinessPhoneExtension == null) fBusinessPhoneExtension = String.Empty;
                if (fMobilePhoneNumber == null) fMobilePhoneNumber = String.Empty;
                if (fFaxPhoneNumber == null) fFaxPhoneNumber = String.Empty;
                if (fEmailAddress == null) fEmailAddress = String.Empty;
                // A cached account is committed first, which gives a new account its AccountId,
                // and that id becomes this row's foreign key.
                if (Relation.fkCreatedByAccount != null)
                {
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                else if (fkCreatedByAccountId == 0 && fkCreatedByAccount != null)
                {
                    // Reached when no account is cached and the key is 0. Reading
                    // fkCreatedByAccount here makes the getter cache a new, empty tblAccount,
                    // which is then committed, and its id is used as the key.
                    fkCreatedByAccount.Commit();
                    fkCreatedByAccountId = (int)fkCreatedByAccount.AccountId;
                }
                // IsNewRecord decides the statement: existing rows are updated by id, and new rows
                // are inserted.
                if (!IsNewRecord)
                    Update(ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress);
                else
                {
                    // Writes the returned id into Property directly, bypassing the setter, so no
                    // change notification fires and the new id does not raise NeedsCommit.
                    Property.ContactInformationId = Insert(fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    // Restores the dirty flag so the failed save can be retried.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    // Runs on success and on failure, so the object can be committed again.
                    Committing = false;
                }
            }
        }
    }
}

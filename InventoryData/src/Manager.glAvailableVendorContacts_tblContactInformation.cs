/*
 * Reads the contact records a company has made available from its vendors, and filters them by any
 * mix of column values. The query joins the company-to-vendor-contact link table, the vendor
 * contact table and the contact information table into one derived row set. Each instance keeps
 * one row's values in a private Properties object that the public properties forward to, and Items
 * and BindingListItems are built on first access. The static methods hand query text, column types
 * and a 20-value filter array to Manager.Select. GetRecordCount reads one count, Select turns rows
 * into tblContactInformation items without the two search columns, and SelectFirst chains objects
 * of this class through Next and returns the head.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Provides a strong-typed unit of work for working with the [dbo].[glAvailableVendorContacts-tblContactInformation] table/view.
        /// </summary>
        public class glAvailableVendorContacts_tblContactInformation : MVC.Model, IglAvailableVendorContacts_tblContactInformation
        {
            #region Constructors
            /// <summary>
            /// Represents a model class for the [dbo].[glAvailableVendorContacts-tblContactInformation] table/view providing strong-typed access to table/view fields.
            /// </summary>
            public glAvailableVendorContacts_tblContactInformation() : base() { }
            /// <summary>
            /// Represents a model class for the [dbo].[glAvailableVendorContacts-tblContactInformation] table/view providing strong-typed access to table/view fields.
            /// </summary>
            public glAvailableVendorContacts_tblContactInformation(int srchfkCompanyId = 0, int srchfkVendorId = 0, int ContactInformationId = 0, int fkCreatedByAccountId = 0, string fNote = "", string fContactTitle = "", string fContactJobTitle = "", string fContactFirstName = "", string fContactLastName = "", string fAddress1 = "", string fAddress2 = "", string fCity = "", string fState = "", string fCountry = "", string fPostalCode = "", string fBusinessPhoneNumber = "", string fBusinessPhoneExtension = "", string fMobilePhoneNumber = "", string fFaxPhoneNumber = "", string fEmailAddress = "")
            {
                // Stores each argument as given, without checks, so a default of 0 becomes a real
                // id of 0 on the model; the filter methods below use null, not 0, to mean that a
                // column is not filtered.
                Property.srchfkCompanyId = srchfkCompanyId;
                Property.srchfkVendorId = srchfkVendorId;
                Property.ContactInformationId = ContactInformationId;
                Property.fkCreatedByAccountId = fkCreatedByAccountId;
                Property.fNote = fNote;
                Property.fContactTitle = fContactTitle;
                Property.fContactJobTitle = fContactJobTitle;
                Property.fContactFirstName = fContactFirstName;
                Property.fContactLastName = fContactLastName;
                Property.fAddress1 = fAddress1;
                Property.fAddress2 = fAddress2;
                Property.fCity = fCity;
                Property.fState = fState;
                Property.fCountry = fCountry;
                Property.fPostalCode = fPostalCode;
                Property.fBusinessPhoneNumber = fBusinessPhoneNumber;
                Property.fBusinessPhoneExtension = fBusinessPhoneExtension;
                Property.fMobilePhoneNumber = fMobilePhoneNumber;
                Property.fFaxPhoneNumber = fFaxPhoneNumber;
                Property.fEmailAddress = fEmailAddress;
            }
            #endregion
            #region Collection Properties
            /// <summary>
            /// Contains a collection of items after performing a Select operation, whether Select[glAvailableVendorContactstblContactInformation]() or together with filters. Otherwise, is empty.
            /// </summary>
            public List<glAvailableVendorContacts_tblContactInformation> Items { get { if (Property.Items == null) Property.Items = new List<glAvailableVendorContacts_tblContactInformation>(); return Property.Items; } }
            /// <summary>
            /// Provides a bindable view over the underlying collection of items.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<glAvailableVendorContacts_tblContactInformation> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glAvailableVendorContacts_tblContactInformation>(Items); return Property.BindingListItems; } }
            #endregion
            #region Supporting Properties
            /// <summary>
            /// WHERE [srchfkCompanyId] = <paramref name="srchfkCompanyId"/>
            /// </summary>
            public int srchfkCompanyId { get { return Property.srchfkCompanyId; } set { Property.srchfkCompanyId = value; } }
            /// <summary>
            /// WHERE [srchfkVendorId] = <paramref name="srchfkVendorId"/>
            /// </summary>
            public int srchfkVendorId { get { return Property.srchfkVendorId; } set { Property.srchfkVendorId = value; } }
            /// <summary>
            /// WHERE [ContactInformationId] = <paramref name="ContactInformationId"/>
            /// </summary>
            public int ContactInformationId { get { return Property.ContactInformationId; } set { Property.ContactInformationId = value; } }
            /// <summary>
            /// WHERE [fkCreatedByAccountId] = <paramref name="fkCreatedByAccountId"/>
            /// </summary>
            public int fkCreatedByAccountId { get { return Property.fkCreatedByAccountId; } set { Property.fkCreatedByAccountId = value; } }
            /// <summary>
            /// WHERE [fNote] = <paramref name="fNote"/>
            /// </summary>
            public string fNote { get { return Property.fNote; } set { Property.fNote = value; } }
            /// <summary>
            /// WHERE [fContactTitle] = <paramref name="fContactTitle"/>
            /// </summary>
            public string fContactTitle { get { return Property.fContactTitle; } set { Property.fContactTitle = value; } }
            /// <summary>
            /// WHERE [fContactJobTitle] = <paramref name="fContactJobTitle"/>
            /// </summary>
            public string fContactJobTitle { get { return Property.fContactJobTitle; } set { Property.fContactJobTitle = value; } }
            /// <summary>
            /// WHERE [fContactFirstName] = <paramref name="fContactFirstName"/>
            /// </summary>
            public string fContactFirstName { get { return Property.fContactFirstName; } set { Property.fContactFirstName = value; } }
            /// <summary>
            /// WHERE [fContactLastName] = <paramref name="fContactLastName"/>
            /// </summary>
            public string fContactLastName { get { return Property.fContactLastName; } set { Property.fContactLastName = value; } }
            /// <summary>
            /// WHERE [fAddress1] = <paramref name="fAddress1"/>
            /// </summary>
            public string fAddress1 { get { return Property.fAddress1; } set { Property.fAddress1 = value; } }
            /// <summary>
            /// WHERE [fAddress2] = <paramref name="fAddress2"/>
            /// </summary>
            public string fAddress2 { get { return Property.fAddress2; } set { Property.fAddress2 = value; } }
            /// <summary>
            /// WHERE [fCity] = <paramref name="fCity"/>
            /// </summary>
            public string fCity { get { return Property.fCity; } set { Property.fCity = value; } }
            /// <summary>
            /// WHERE [fState] = <paramref name="fState"/>
            /// </summary>
            public string fState { get { return Property.fState; } set { Property.fState = value; } }
            /// <summary>
            /// WHERE [fCountry] = <paramref name="fCountry"/>
            /// </summary>
            public string fCountry { get { return Property.fCountry; } set { Property.fCountry = value; } }
            /// <summary>
            /// WHERE [fPostalCode] = <paramref name="fPostalCode"/>
            /// </summary>
            public string fPostalCode { get { return Property.fPostalCode; } set { Property.fPostalCode = value; } }
            /// <summary>
            /// WHERE [fBusinessPhoneNumber] = <paramref name="fBusinessPhoneNumber"/>
            /// </summary>
            public string fBusinessPhoneNumber { get { return Property.fBusinessPhoneNumber; } set { Property.fBusinessPhoneNumber = value; } }
            /// <summary>
            /// WHERE [fBusinessPhoneExtension] = <paramref name="fBusinessPhoneExtension"/>
            /// </summary>
            public string fBusinessPhoneExtension { get { return Property.fBusinessPhoneExtension; } set { Property.fBusinessPhoneExtension = value; } }
            /// <summary>
            /// WHERE [fMobilePhoneNumber] = <paramref name="fMobilePhoneNumber"/>
            /// </summary>
            public string fMobilePhoneNumber { get { return Property.fMobilePhoneNumber; } set { Property.fMobilePhoneNumber = value; } }
            /// <summary>
            /// WHERE [fFaxPhoneNumber] = <paramref name="fFaxPhoneNumber"/>
            /// </summary>
            public string fFaxPhoneNumber { get { return Property.fFaxPhoneNumber; } set { Property.fFaxPhoneNumber = value; } }
            /// <summary>
            /// WHERE [fEmailAddress] = <paramref name="fEmailAddress"/>
            /// </summary>
            public string fEmailAddress { get { return Property.fEmailAddress; } set { Property.fEmailAddress = value; } }
            /// <summary>
            /// Link to next item in a singly-linked list
            /// </summary>
            public glAvailableVendorContacts_tblContactInformation Next = null;
            /// <summary>
            /// Holds every per-row value and the two lazily built collections; the public
            /// properties only forward to it, and SelectFirst fills it directly on each new object
            /// it creates.
            /// </summary>
            private Properties Property = new Properties();
            /// <summary>
            /// Contains the properties that are serialized.
            /// </summary>
            [Serializable]
            private class Properties
            {
                /// <summary>
                /// Items and BindingListItems are left out of serialization, so after
                /// deserialization they are null and the getters build fresh, empty ones on the
                /// next access.
                /// </summary>
                [NonSerialized]
                public List<glAvailableVendorContacts_tblContactInformation> Items;
                /// <summary>
                /// Built over the Items list on first access, so the view and Items refer to the
                /// same list of models.
                /// </summary>
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<glAvailableVendorContacts_tblContactInformation> BindingListItems;
                /// <summary>
                /// The four id fields start at 0, so a model made with the parameterless
                /// constructor reports 0 for them until a setter or a load assigns a value.
                /// </summary>
                public int srchfkCompanyId;
                public int srchfkVendorId;
                public int ContactInformationId;
                public int fkCreatedByAccountId;
                /// <summary>
                /// String fields start as empty strings rather than null, so a new model's string
                /// getters return non-null text until something else is assigned.
                /// </summary>
                public string fNote = string.Empty;
                public string fContactTitle = string.Empty;
                public string fContactJobTitle = string.Empty;
                public string fContactFirstName = string.Empty;
                public string fContactLastName = string.Empty;
                public string fAddress1 = string.Empty;
                public string fAddress2 = string.Empty;
                public string fCity = string.Empty;
                public string fState = string.Empty;
                public string fCountry = string.Empty;
                public string fPostalCode = string.Empty;
                public string fBusinessPhoneNumber = string.Empty;
                public string fBusinessPhoneExtension = string.Empty;
                public string fMobilePhoneNumber = string.Empty;
                public string fFaxPhoneNumber = string.Empty;
                public string fEmailAddress = string.Empty;
            }
            #endregion
            #region Data Methods

            /// <summary>
            /// Returns 20 columns in an order that fixes the cols indexes read below and the
            /// ColumnTypes entries: 0 and 1 are the company and vendor search values, and 2 to 19
            /// are the contact information columns. Placeholder {n} pairs with the nth filter
            /// value, and the 'is null OR' form lets a clause pass when its value is null. Values
            /// {5, null, ...} keep only rows with srchfkCompanyId 5. The inner joins yield one row
            /// per link, so a contact linked to two companies appears twice when no company filter
            /// is set.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[srchfkCompanyId]
,[srchfkVendorId]
,[ContactInformationId]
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
(SELECT tblCompanyAvailableVendorContacts.fkCompanyId AS srchfkCompanyId, tblVendorContact.fkVendorId AS srchfkVendorId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblCompanyAvailableVendorContacts INNER JOIN tblVendorContact ON tblCompanyAvailableVendorContacts.fkVendorContactId = tblVendorContact.VendorContactId INNER JOIN tblContactInformation ON tblVendorContact.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [srchfkCompanyId] = {0})
 AND ({1} is null OR [srchfkVendorId] = {1})
 AND ({2} is null OR [ContactInformationId] = {2})
 AND ({3} is null OR [fkCreatedByAccountId] = {3})
 AND ({4} is null OR [fNote] = {4})
 AND ({5} is null OR [fContactTitle] = {5})
 AND ({6} is null OR [fContactJobTitle] = {6})
 AND ({7} is null OR [fContactFirstName] = {7})
 AND ({8} is null OR [fContactLastName] = {8})
 AND ({9} is null OR [fAddress1] = {9})
 AND ({10} is null OR [fAddress2] = {10})
 AND ({11} is null OR [fCity] = {11})
 AND ({12} is null OR [fState] = {12})
 AND ({13} is null OR [fCountry] = {13})
 AND ({14} is null OR [fPostalCode] = {14})
 AND ({15} is null OR [fBusinessPhoneNumber] = {15})
 AND ({16} is null OR [fBusinessPhoneExtension] = {16})
 AND ({17} is null OR [fMobilePhoneNumber] = {17})
 AND ({18} is null OR [fFaxPhoneNumber] = {18})
 AND ({19} is null OR [fEmailAddress] = {19})
";

            /// <summary>
            /// Uses the same derived table and WHERE clauses as SelectQuery but returns one
            /// COUNT(*) row, so a count matches the number of items Select gives for the same
            /// filters only while both texts stay identical.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblCompanyAvailableVendorContacts.fkCompanyId AS srchfkCompanyId, tblVendorContact.fkVendorId AS srchfkVendorId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblCompanyAvailableVendorContacts INNER JOIN tblVendorContact ON tblCompanyAvailableVendorContacts.fkVendorContactId = tblVendorContact.VendorContactId INNER JOIN tblContactInformation ON tblVendorContact.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [srchfkCompanyId] = {0})
 AND ({1} is null OR [srchfkVendorId] = {1})
 AND ({2} is null OR [ContactInformationId] = {2})
 AND ({3} is null OR [fkCreatedByAccountId] = {3})
 AND ({4} is null OR [fNote] = {4})
 AND ({5} is null OR [fContactTitle] = {5})
 AND ({6} is null OR [fContactJobTitle] = {6})
 AND ({7} is null OR [fContactFirstName] = {7})
 AND ({8} is null OR [fContactLastName] = {8})
 AND ({9} is null OR [fAddress1] = {9})
 AND ({10} is null OR [fAddress2] = {10})
 AND ({11} is null OR [fCity] = {11})
 AND ({12} is null OR [fState] = {12})
 AND ({13} is null OR [fCountry] = {13})
 AND ({14} is null OR [fPostalCode] = {14})
 AND ({15} is null OR [fBusinessPhoneNumber] = {15})
 AND ({16} is null OR [fBusinessPhoneExtension] = {16})
 AND ({17} is null OR [fMobilePhoneNumber] = {17})
 AND ({18} is null OR [fFaxPhoneNumber] = {18})
 AND ({19} is null OR [fEmailAddress] = {19})
";
            /// <summary>
            /// Gets a count of records in [dbo].[glAvailableVendorContacts-tblContactInformation] filtered by the given values.
            /// </summary>
            public static int GetRecordCount(int? srchfkCompanyId = null, int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
            {
                // Stays 0 if Manager.Select returns no row.
                int count = 0;
                // The single int type describes the one RecordCount column, and the 20 values must
                // keep the order of placeholders {0} to {19}. For example,
                // GetRecordCount(srchfkVendorId: 7) leaves the other 19 values null, so it counts
                // the joined rows for vendor 7 across all companies.
                var q = Manager.Select(GetRecordCountQuery, new[] { typeof(int) }, new object[] { srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });
                // Keeps the first column of the last row read; COUNT(*) without GROUP BY yields
                // exactly one row, so the loop assigns once.
                foreach (var cols in q)
                    count = (int)cols[0];
                return count;
            }
            /// <summary>
            /// Runs query text supplied by the caller with the same 20 filter values in the same
            /// order. The text must use placeholders {0} to {19} with the same meaning and return
            /// an int count in its first column. The value from the last row is returned, or 0 when
            /// no row comes back.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? srchfkCompanyId = null, int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
            {
                int count = 0;
                var q = Manager.Select(query, new[] { typeof(int) }, new object[] { srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });
                foreach (var cols in q)
                    count = (int)cols[0];
                return count;
            }

            /// <summary>
            /// Provides the strong-typed parameters to Select[glAvailableVendorContacts-tblContactInformation] for filtering records.
            /// </summary>
            public class SelectParams
            {
                /// <summary>
                /// Each filter starts as null, which turns its WHERE clause off; only fields given
                /// a value narrow the result, so setting just srchfkVendorId = 7 selects the
                /// contacts linked to vendor 7 for every company.
                /// </summary>
                public int? srchfkCompanyId = null;
                public int? srchfkVendorId = null;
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
            /// Gets the matching records as items of type tblContactInformation filtered by the given parameters.<para />
            /// If no records were returned, the list will be empty.
            /// </summary>
            public static List<tblContactInformation> Select(SelectParams sp)
            {
                // Reads the filters out of sp one by one, so a null sp throws
                // NullReferenceException here, before any query runs.
                var srchfkCompanyId = sp.srchfkCompanyId;
                var srchfkVendorId = sp.srchfkVendorId;
                var ContactInformationId = sp.ContactInformationId;
                var fkCreatedByAccountId = sp.fkCreatedByAccountId;
                var fNote = sp.fNote;
                var fContactTitle = sp.fContactTitle;
                var fContactJobTitle = sp.fContactJobTitle;
                var fContactFirstName = sp.fContactFirstName;
                var fContactLastName = sp.fContactLastName;
                var fAddress1 = sp.fAddress1;
                var fAddress2 = sp.fAddress2;
                var fCity = sp.fCity;
                var fState = sp.fState;
                var fCountry = sp.fCountry;
                var fPostalCode = sp.fPostalCode;
                var fBusinessPhoneNumber = sp.fBusinessPhoneNumber;
                var fBusinessPhoneExtension = sp.fBusinessPhoneExtension;
                var fMobilePhoneNumber = sp.fMobilePhoneNumber;
                var fFaxPhoneNumber = sp.fFaxPhoneNumber;
                var fEmailAddress = sp.fEmailAddress;
                // Passes all 20 column types because each row carries every selected column, even
                // though the loop below reads only indexes 2 to 19.
                var q = Manager.Select(glAvailableVendorContacts_tblContactInformation.SelectQuery, glAvailableVendorContacts_tblContactInformation.ColumnTypes, new object[] { srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });
                // build the collection using an in-memory linked list
                tblContactInformation head = null, tail = null;
                // Appends one new item per row at tail, so the items keep the order in which the
                // rows are read; with three rows, head is the first item, head.Next is the second,
                // and tail ends at the third.
                foreach (var cols in q)
                {
                    // tail is null only before the first row, which is the point where the head of
                    // the chain must be created.
                    if (tail == null)
                    {
                        head = new tblContactInformation();
                        tail = head;
                    }
                    else
                    {
                        // Links the new item after the current tail before tail moves on, so the
                        // chain from head stays unbroken.
                        tail.Next = new tblContactInformation();
                        tail = tail.Next;
                    }
                    // Columns 0 and 1, the company and vendor search values, are not copied
                    // because the returned tblContactInformation items carry only contact fields.
                    // ContactInformationId is taken as a nullable int, while the other casts unbox
                    // to the int or string named for the same index in ColumnTypes.
                    tail.ContactInformationId = (int?)cols[2];
                    tail.fkCreatedByAccountId = (int)cols[3];
                    tail.fNote = (string)cols[4];
                    tail.fContactTitle = (string)cols[5];
                    tail.fContactJobTitle = (string)cols[6];
                    tail.fContactFirstName = (string)cols[7];
                    tail.fContactLastName = (string)cols[8];
                    tail.fAddress1 = (string)cols[9];
                    tail.fAddress2 = (string)cols[10];
                    tail.fCity = (string)cols[11];
                    tail.fState = (string)cols[12];
                    tail.fCountry = (string)cols[13];
                    tail.fPostalCode = (string)cols[14];
                    tail.fBusinessPhoneNumber = (string)cols[15];
                    tail.fBusinessPhoneExtension = (string)cols[16];
                    tail.fMobilePhoneNumber = (string)cols[17];
                    tail.fFaxPhoneNumber = (string)cols[18];
                    tail.fEmailAddress = (string)cols[19];
                }
                // build a new collection for the strong-typed return value
                var ret = new List<tblContactInformation>();
                // Walks the chain from head and adds each item to ret in row order; when no rows
                // came back, head is null, the loop never runs and an empty list is returned.
                for (; head != null; head = head.Next)
                {
                    // Each item leaves with NeedsCommit set to false, assigned only after all of
                    // its fields were set above.
                    head.NeedsCommit = false;
                    ret.Add(head);
                }
                return ret;
            }
            /// <summary>
            /// Gets the first Item of type glAvailableVendorContacts_tblContactInformation filtered by the given values, or null if none matched.
            /// </summary>
            public static glAvailableVendorContacts_tblContactInformation SelectFirst(int? srchfkCompanyId = null, int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
            {
                // Uses the same query text and column types as Select, but takes the filters as
                // optional arguments, so SelectFirst() with no arguments reads every joined row.
                var q = Manager.Select(SelectQuery, ColumnTypes, new object[] { srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress });
                // build the collection using an in-memory linked list
                glAvailableVendorContacts_tblContactInformation head = null, tail = null;
                // Links every returned row, not only the first, so the returned head still reaches
                // the other matches through Next; for rows A, B and C the result is A, with A.Next
                // = B and B.Next = C.
                foreach (var cols in q)
                {
                    if (tail == null)
                    {
                        head = new glAvailableVendorContacts_tblContactInformation();
                        tail = head;
                    }
                    else
                    {
                        tail.Next = new glAvailableVendorContacts_tblContactInformation();
                        tail = tail.Next;
                    }

                    // Writes straight into the private Properties of the new object, which code
                    // inside the same class may do, and unlike Select it keeps the two search
                    // columns from indexes 0 and 1.
                    tail.Property.srchfkCompanyId = (int)cols[0];
                    tail.Property.srchfkVendorId = (int)cols[1];
                    // Here index 2 is unboxed to a plain int, while Select casts the same column
                    // to int?.
                    tail.Property.ContactInformationId = (int)cols[2];
                    tail.Property.fkCreatedByAccountId = (int)cols[3];
                    tail.Property.fNote = (string)cols[4];
                    tail.Property.fContactTitle = (string)cols[5];
                    tail.Property.fContactJobTitle = (string)cols[6];
                    tail.Property.fContactFirstName = (string)cols[7];
                    tail.Property.fContactLastName = (string)cols[8];
                    tail.Property.fAddress1 = (string)cols[9];
                    tail.Property.fAddress2 = (string)cols[10];
                    tail.Property.fCity = (string)cols[11];
                    tail.Property.fState = (string)cols[12];
                    tail.Property.fCountry = (string)cols[13];
                    tail.Property.fPostalCode = (string)cols[14];
                    tail.Property.fBusinessPhoneNumber = (string)cols[15];
                    tail.Property.fBusinessPhoneExtension = (string)cols[16];
                    tail.Property.fMobilePhoneNumber = (string)cols[17];
                    tail.Property.fFaxPhoneNumber = (string)cols[18];
                    tail.Property.fEmailAddress = (string)cols[19];
                }
                // head stays null only when no row was read, so callers get null for no match and
                // otherwise the model built from the first row.
                if (head != null)
                    return head;
                return null;
            }
            /// <summary>
            /// Four ints followed by sixteen strings, one entry per column in SelectQuery order;
            /// Select and SelectFirst both pass this list, so a column added to or moved in the
            /// query needs the same change here and in the cols indexes.
            /// </summary>
            private static Type[] ColumnTypes = new[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };
            #endregion
        }
    }
}

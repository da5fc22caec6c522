/*
 * Reads the vendor contacts a company has selected by joining the company selection table through
 * vendor contacts to contact information, and keeps each row's values in a private Properties
 * store. SelectQuery and GetRecordCountQuery share the same joined source and the same twenty
 * optional equality filters, so a count and a select given the same arguments cover the same rows.
 * Select, SelectFirst and both count methods pass their arguments to Manager.Select in placeholder
 * order {0} to {19}, and ColumnTypes gives the type of each selected column. Loaded rows are
 * chained through Next before they are returned.
 */
using System;

namespace InventoryData {
	public partial class Manager {
		/// <summary>
		/// Not declared partial, unlike the other classes in these files, so every member of this
		/// class is declared here.
		/// </summary>
		public class glSelectedVendorContacts_tblContactInformation: MVC.Model, IglSelectedVendorContacts_tblContactInformation {
			/// <summary>
			/// The derived table A renames the company and vendor keys to srchfkCompanyId and
			/// srchfkVendorId. Each filter reads "{n} is null OR column = {n}", so a null argument
			/// turns that filter off and any other value needs an exact match; strings are compared
			/// whole, not as patterns. Because the joins are INNER, contact information with no
			/// linking vendor contact and selection row is left out, and a contact selected by two
			/// companies gives two rows when no company is given.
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
					(SELECT tblCompanySelectedVendorContacts.fkCompanyId AS srchfkCompanyId, tblVendorContact.fkVendorId AS srchfkVendorId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblCompanySelectedVendorContacts INNER JOIN tblVendorContact ON tblCompanySelectedVendorContacts.fkVendorContactId = tblVendorContact.VendorContactId INNER JOIN tblContactInformation ON tblVendorContact.fkContactInformationId = tblContactInformation.ContactInformationId) A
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
			/// Uses the same joined source and filters as SelectQuery, so for equal arguments
			/// COUNT(*) equals the number of rows a select would load; a change to the joins or
			/// filters of one query has to be made in the other too.
			/// </summary>
			internal const string GetRecordCountQuery = @"
					SELECT
					COUNT(*) AS RecordCount
					FROM
					(SELECT tblCompanySelectedVendorContacts.fkCompanyId AS srchfkCompanyId, tblVendorContact.fkVendorId AS srchfkVendorId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblCompanySelectedVendorContacts INNER JOIN tblVendorContact ON tblCompanySelectedVendorContacts.fkVendorContactId = tblVendorContact.VendorContactId INNER JOIN tblContactInformation ON tblVendorContact.fkContactInformationId = tblContactInformation.ContactInformationId) A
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
			/// Created on first read, and the same list is returned afterwards; Properties skips it
			/// in serialization, so a deserialized object starts again with an empty list here.
			/// </summary>
			public System.Collections.Generic.List<glSelectedVendorContacts_tblContactInformation> Items {
				get {
					if (Property.Items == null) Property.Items = new System.Collections.Generic.List<glSelectedVendorContacts_tblContactInformation>();
					return Property.Items;
				}
			}
			/// <summary>
			/// Created on first read over the Items backing list so the user interface can sort and
			/// filter the same records. It reads Items, so the backing list already exists when
			/// the view is built.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<glSelectedVendorContacts_tblContactInformation> BindingListItems {
				get {
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<glSelectedVendorContacts_tblContactInformation>(Items);
					return Property.BindingListItems;
				}
			}
			/// <summary>
			/// Like every accessor below, this reads and writes the Properties field directly with
			/// no check; SelectFirst fills it from tblCompanySelectedVendorContacts.fkCompanyId.
			/// </summary>
			public int srchfkCompanyId {
				get {
					return Property.srchfkCompanyId;
				}
				set {
					Property.srchfkCompanyId = value;
				}
			}
			/// <summary>
			/// SelectFirst fills this from tblVendorContact.fkVendorId, not from the company
			/// selection table.
			/// </summary>
			public int srchfkVendorId {
				get {
					return Property.srchfkVendorId;
				}
				set {
					Property.srchfkVendorId = value;
				}
			}
			public int ContactInformationId {
				get {
					return Property.ContactInformationId;
				}
				set {
					Property.ContactInformationId = value;
				}
			}
			public int fkCreatedByAccountId {
				get {
					return Property.fkCreatedByAccountId;
				}
				set {
					Property.fkCreatedByAccountId = value;
				}
			}
			public string fNote {
				get {
					return Property.fNote;
				}
				set {
					Property.fNote = value;
				}
			}
			public string fContactTitle {
				get {
					return Property.fContactTitle;
				}
				set {
					Property.fContactTitle = value;
				}
			}
			public string fContactJobTitle {
				get {
					return Property.fContactJobTitle;
				}
				set {
					Property.fContactJobTitle = value;
				}
			}
			public string fContactFirstName {
				get {
					return Property.fContactFirstName;
				}
				set {
					Property.fContactFirstName = value;
				}
			}
			public string fContactLastName {
				get {
					return Property.fContactLastName;
				}
				set {
					Property.fContactLastName = value;
				}
			}
			public string fAddress1 {
				get {
					return Property.fAddress1;
				}
				set {
					Property.fAddress1 = value;
				}
			}
			public string fAddress2 {
				get {
					return Property.fAddress2;
				}
				set {
					Property.fAddress2 = value;
				}
			}
			public string fCity {
				get {
					return Property.fCity;
				}
				set {
					Property.fCity = value;
				}
			}
			public string fState {
				get {
					return Property.fState;
				}
				set {
					Property.fState = value;
				}
			}
			public string fCountry {
				get {
					return Property.fCountry;
				}
				set {
					Property.fCountry = value;
				}
			}
			public string fPostalCode {
				get {
					return Property.fPostalCode;
				}
				set {
					Property.fPostalCode = value;
				}
			}
			public string fBusinessPhoneNumber {
				get {
					return Property.fBusinessPhoneNumber;
				}
				set {
					Property.fBusinessPhoneNumber = value;
				}
			}
			public string fBusinessPhoneExtension {
				get {
					return Property.fBusinessPhoneExtension;
				}
				set {
					Property.fBusinessPhoneExtension = value;
				}
			}
			public string fMobilePhoneNumber {
				get {
					return Property.fMobilePhoneNumber;
				}
				set {
					Property.fMobilePhoneNumber = value;
				}
			}
			public string fFaxPhoneNumber {
				get {
					return Property.fFaxPhoneNumber;
				}
				set {
					Property.fFaxPhoneNumber = value;
				}
			}
			public string fEmailAddress {
				get {
					return Property.fEmailAddress;
				}
				set {
					Property.fEmailAddress = value;
				}
			}
			//Linklist for internal use only.
			public glSelectedVendorContacts_tblContactInformation Next = null;

			//Private backing fields. Do not use directly.
			private Properties Property = new Properties();
			/// <summary>
			/// A call with no arguments binds to this constructor rather than to the one whose
			/// parameters are all optional, because C# prefers the overload that needs no defaults
			/// filled in; both leave zeros and String.Empty, so the result is the same.
			/// </summary>
			public glSelectedVendorContacts_tblContactInformation() {
			}
			/// <summary>
			/// Every argument is copied as given, so an explicit null string is stored as null even
			/// though the defaults and the Properties initializers use empty strings.
			/// </summary>
			public glSelectedVendorContacts_tblContactInformation(int srchfkCompanyId = 0, int srchfkVendorId = 0, int ContactInformationId = 0, int fkCreatedByAccountId = 0, string fNote = @"", string fContactTitle = @"", string fContactJobTitle = @"", string fContactFirstName = @"", string fContactLastName = @"", string fAddress1 = @"", string fAddress2 = @"", string fCity = @"", string fState = @"", string fCountry = @"", string fPostalCode = @"", string fBusinessPhoneNumber = @"", string fBusinessPhoneExtension = @"", string fMobilePhoneNumber = @"", string fFaxPhoneNumber = @"", string fEmailAddress = @"") {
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
			/// <summary>
			/// Holds every value of one record; Items and BindingListItems are NonSerialized, so
			/// serializing an object carries its column values but not its lists.
			/// </summary>
			[Serializable]
			private class Properties {
				[NonSerialized]
				public System.Collections.Generic.List<glSelectedVendorContacts_tblContactInformation> Items;
				[NonSerialized]
				public Equin.ApplicationFramework.BindingListView<glSelectedVendorContacts_tblContactInformation> BindingListItems;
				public int srchfkCompanyId;
				public int srchfkVendorId;
				public int ContactInformationId;
				public int fkCreatedByAccountId;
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
			/// Runs GetRecordCountQuery with the arguments in placeholder order and a single
			/// expected column of type int. With every argument null no filter applies and every
			/// joined row is counted; with only srchfkCompanyId = 5, only rows for company 5 are
			/// counted. If Manager.Select returned no rows the result would stay 0.
			/// </summary>
			public static int GetRecordCount(int? srchfkCompanyId = null, int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null) {
				int RetVal = 0;
				System.Collections.Generic.List<object[]> Records = Manager.Select(GetRecordCountQuery, 
				new System.Type[]{typeof(int)}
				, new object[]{srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress});
				// Each row overwrites RetVal, so if several rows came back the first column of the
				// last row is the result.
				foreach (var record in Records) RetVal = (int)record[0];
				return RetVal;
			}
			/// <summary>
			/// Works like GetRecordCount but with query text supplied by the caller, which must use
			/// placeholders {0} to {19} with the same meanings and return an int in its first
			/// column; with several rows the last row's value is returned, and with none the result
			/// is 0.
			/// </summary>
			public static int GetRecordCountWithQuery(string query, int? srchfkCompanyId = null, int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null) {
				int RetVal = 0;
				System.Collections.Generic.List<object[]> Records = Manager.Select(query
				, new System.Type[]{typeof(int)}
				, new object[]{srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress});
				foreach (var record in Records) RetVal = (int)record[0];
				return RetVal;
			}
			/// <summary>
			/// Criteria for Select: a field left null turns off its filter in SelectQuery, and a
			/// field that is set must match exactly.
			/// </summary>
			public class SelectParams {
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
			/// sp must not be null, since every field is read from it. Runs SelectQuery and returns
			/// tblContactInformation objects, not objects of this class, in the order the rows came
			/// back; an empty result gives an empty list, never null.
			/// </summary>
			public static System.Collections.Generic.List<tblContactInformation> Select(SelectParams sp) {
				int? srchfkCompanyId = sp.srchfkCompanyId;
				int? srchfkVendorId = sp.srchfkVendorId;
				int? ContactInformationId = sp.ContactInformationId;
				int? fkCreatedByAccountId = sp.fkCreatedByAccountId;
				string fNote = sp.fNote;
				string fContactTitle = sp.fContactTitle;
				string fContactJobTitle = sp.fContactJobTitle;
				string fContactFirstName = sp.fContactFirstName;
				string fContactLastName = sp.fContactLastName;
				string fAddress1 = sp.fAddress1;
				string fAddress2 = sp.fAddress2;
				string fCity = sp.fCity;
				string fState = sp.fState;
				string fCountry = sp.fCountry;
				string fPostalCode = sp.fPostalCode;
				string fBusinessPhoneNumber = sp.fBusinessPhoneNumber;
				string fBusinessPhoneExtension = sp.fBusinessPhoneExtension;
				string fMobilePhoneNumber = sp.fMobilePhoneNumber;
				string fFaxPhoneNumber = sp.fFaxPhoneNumber;
				string fEmailAddress = sp.fEmailAddress;
				System.Collections.Generic.List<object[]> Records = Manager.Select(SelectQuery
				, ColumnTypes
				, new object[]{srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress});
				// Head keeps the first loaded object and Tail the last, and each new row is linked
				// through Next, so the chain keeps query order. For rows R1 and R2 this gives Head
				// = R1, R1.Next = R2 and Tail = R2.
				tblContactInformation HeadLoadVariable = null;
				tblContactInformation TailLoadVariable = null;
				foreach (var data in Records) {
					if (TailLoadVariable == null) {
						TailLoadVariable = new tblContactInformation();
						HeadLoadVariable = TailLoadVariable;
					} else {
						TailLoadVariable.Next = new tblContactInformation();
						TailLoadVariable = TailLoadVariable.Next;
					}
					// Copying starts at index 2: columns 0 and 1, the company and vendor keys,
					// serve only as filters and are not copied. Each index matches the column's
					// position in SelectQuery and in ColumnTypes.
					TailLoadVariable.ContactInformationId = (int)data[2];
					TailLoadVariable.fkCreatedByAccountId = (int)data[3];
					TailLoadVariable.fNote = (string)data[4];
					TailLoadVariable.fContactTitle = (string)data[5];
					TailLoadVariable.fContactJobTitle = (string)data[6];
					TailLoadVariable.fContactFirstName = (string)data[7];
					TailLoadVariable.fContactLastName = (string)data[8];
					TailLoadVariable.fAddress1 = (string)data[9];
					TailLoadVariable.fAddress2 = (string)data[10];
					TailLoadVariable.fCity = (string)data[11];
					TailLoadVariable.fState = (string)data[12];
					TailLoadVariable.fCountry = (string)data[13];
					TailLoadVariable.fPostalCode = (string)data[14];
					TailLoadVariable.fBusinessPhoneNumber = (string)data[15];
					TailLoadVariable.fBusinessPhoneExtension = (string)data[16];
					TailLoadVariable.fMobilePhoneNumber = (string)data[17];
					TailLoadVariable.fFaxPhoneNumber = (string)data[18];
					TailLoadVariable.fEmailAddress = (string)data[19];
				}
				System.Collections.Generic.List<tblContactInformation> RetVal = new System.Collections.Generic.List<tblContactInformation>();
				// Walks the chain from Head and clears NeedsCommit on each object after all its
				// fields have been assigned, so the returned objects start out not marked for
				// commit.
				while (HeadLoadVariable != null) {
					HeadLoadVariable.NeedsCommit = false;
					RetVal.Add(HeadLoadVariable);
					HeadLoadVariable = HeadLoadVariable.Next;
				}
				return RetVal;
			}
			/// <summary>
			/// Runs the same query with the filters passed as direct arguments, loads every
			/// matching row into an object of this class by writing straight to Property instead of
			/// going through the public setters, and returns the head of the chain, or null when
			/// there are no rows. SelectQuery has no ORDER BY, so the first row is whichever the
			/// database returns first, and the remaining rows can be reached by following Next from
			/// the returned object.
			/// </summary>
			public static glSelectedVendorContacts_tblContactInformation SelectFirst(int? srchfkCompanyId = null, int? srchfkVendorId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null) {
				System.Collections.Generic.List<object[]> Records = Manager.Select(SelectQuery
				, ColumnTypes
				, new object[]{srchfkCompanyId, srchfkVendorId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress});
				glSelectedVendorContacts_tblContactInformation HeadLoadVariable = null;
				glSelectedVendorContacts_tblContactInformation TailLoadVariable = null;
				foreach (var data in Records) {
					if (TailLoadVariable == null) {
						TailLoadVariable = new glSelectedVendorContacts_tblContactInformation();
						HeadLoadVariable = TailLoadVariable;
					} else {
						TailLoadVariable.Next = new glSelectedVendorContacts_tblContactInformation();
						TailLoadVariable = TailLoadVariable.Next;
					}
					// Unlike Select, all twenty columns are copied, including the company and
					// vendor keys at indexes 0 and 1.
					TailLoadVariable.Property.srchfkCompanyId = (int)data[0];
					TailLoadVariable.Property.srchfkVendorId = (int)data[1];
					TailLoadVariable.Property.ContactInformationId = (int)data[2];
					TailLoadVariable.Property.fkCreatedByAccountId = (int)data[3];
					TailLoadVariable.Property.fNote = (string)data[4];
					TailLoadVariable.Property.fContactTitle = (string)data[5];
					TailLoadVariable.Property.fContactJobTitle = (string)data[6];
					TailLoadVariable.Property.fContactFirstName = (string)data[7];
					TailLoadVariable.Property.fContactLastName = (string)data[8];
					TailLoadVariable.Property.fAddress1 = (string)data[9];
					TailLoadVariable.Property.fAddress2 = (string)data[10];
					TailLoadVariable.Property.fCity = (string)data[11];
					TailLoadVariable.Property.fState = (string)data[12];
					TailLoadVariable.Property.fCountry = (string)data[13];
					TailLoadVariable.Property.fPostalCode = (string)data[14];
					TailLoadVariable.Property.fBusinessPhoneNumber = (string)data[15];
					TailLoadVariable.Property.fBusinessPhoneExtension = (string)data[16];
					TailLoadVariable.Property.fMobilePhoneNumber = (string)data[17];
					TailLoadVariable.Property.fFaxPhoneNumber = (string)data[18];
					TailLoadVariable.Property.fEmailAddress = (string)data[19];
				}
				if (HeadLoadVariable != null) return HeadLoadVariable; else return null;
			}
			/// <summary>
			/// One type for each column of SelectQuery in select order: four Int32 keys, then
			/// sixteen strings. Select and SelectFirst cast data[i] to match these, so a column
			/// added to the query needs an entry here at the same position.
			/// </summary>
			private static System.Type[] ColumnTypes = new System.Type[] {
				typeof(System.Int32),
				typeof(System.Int32),
				typeof(System.Int32),
				typeof(System.Int32),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string),
				typeof(string)
			};
		}
	}
}

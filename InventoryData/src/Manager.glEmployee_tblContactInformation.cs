/*
 * Reads employee contact records by joining tblEmployee to tblContactInformation and filtering on
 * any mix of the nineteen joined columns. Each query method passes a SQL template, a column-type
 * array and a 19-element argument array to Manager.Select. The arguments sit in the same order as
 * the {0} to {18} placeholders, and a null argument leaves its column unfiltered. Select turns the
 * rows into tblContactInformation objects, SelectFirst turns them into
 * glEmployee_tblContactInformation objects chained through Next, and the count methods read the
 * single COUNT(*) value. Each model instance keeps its values in its own private Properties
 * object, whose list fields are created on first use.
 */
namespace InventoryData
{
using System;
using System.Data;
using MVC;
using System.Collections;
using System.Collections.Generic;
using Equin.ApplicationFramework;
public partial class Manager
{
#region glCompany_tblContactInformation
public partial class glCompany_tblContactInformation : MVC.Model, IglCompany_tblContactInformation
{
private partial class Properties
{
/// <summary>
/// Company-side contact fields start as empty strings, so a new record reads as blank text rather
/// than null until values are assigned.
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
/// <summary>
/// Filter criteria for the company variant. Every field is nullable and starts as null, so an unset
/// criterion stays distinct from an empty string; srchCompanyId stands where the employee version
/// has srchEmployeeId.
/// </summary>
public class SelectParams
{
public int? srchCompanyId = null;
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
}
#endregion
#region glEmployee_tblContactInformation
/// <summary>
/// One instance holds one joined employee/contact row; the static methods run the queries and build
/// instances or tblContactInformation objects from the results.
/// </summary>
public class glEmployee_tblContactInformation : MVC.Model, IglEmployee_tblContactInformation
{
/// <summary>
/// Nineteen entries, three ints then sixteen strings, in the same order as the SELECT column list;
/// Select and SelectFirst cast values[i] by these positions, so adding or moving a column means
/// changing the query, this array and both mapping loops together.
/// </summary>
private static System.Type[] ColumnTypes = new System.Type[]{typeof(int), typeof(int), typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string)
};

/// <summary>
/// The derived table A renames tblEmployee.EmployeeId to srchEmployeeId so the outer WHERE can
/// filter on it. The INNER JOIN drops employees whose fkContactInformationId has no matching
/// contact row. Each filter reads "{n} is null OR column = {n}", so a null argument at position n
/// makes that test true; passing only fCity = "Leeds" (position 10) returns every joined row whose
/// city equals exactly "Leeds". Matching is equality, not a pattern.
/// </summary>
internal const string SelectQuery = @"
SELECT
[srchEmployeeId]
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
(SELECT tblEmployee.EmployeeId AS srchEmployeeId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblEmployee INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [srchEmployeeId] = {0})
 AND ({1} is null OR [ContactInformationId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fNote] = {3})
 AND ({4} is null OR [fContactTitle] = {4})
 AND ({5} is null OR [fContactJobTitle] = {5})
 AND ({6} is null OR [fContactFirstName] = {6})
 AND ({7} is null OR [fContactLastName] = {7})
 AND ({8} is null OR [fAddress1] = {8})
 AND ({9} is null OR [fAddress2] = {9})
 AND ({10} is null OR [fCity] = {10})
 AND ({11} is null OR [fState] = {11})
 AND ({12} is null OR [fCountry] = {12})
 AND ({13} is null OR [fPostalCode] = {13})
 AND ({14} is null OR [fBusinessPhoneNumber] = {14})
 AND ({15} is null OR [fBusinessPhoneExtension] = {15})
 AND ({16} is null OR [fMobilePhoneNumber] = {16})
 AND ({17} is null OR [fFaxPhoneNumber] = {17})
 AND ({18} is null OR [fEmailAddress] = {18})
";

/// <summary>
/// Same derived table and the same nineteen filters as SelectQuery, so for identical arguments the
/// count matches the number of rows SelectQuery returns.
/// </summary>
internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT tblEmployee.EmployeeId AS srchEmployeeId, tblContactInformation.ContactInformationId, tblContactInformation.fkCreatedByAccountId, tblContactInformation.fNote, tblContactInformation.fContactTitle, tblContactInformation.fContactJobTitle, tblContactInformation.fContactFirstName, tblContactInformation.fContactLastName, tblContactInformation.fAddress1, tblContactInformation.fAddress2, tblContactInformation.fCity, tblContactInformation.fState, tblContactInformation.fCountry, tblContactInformation.fPostalCode, tblContactInformation.fBusinessPhoneNumber, tblContactInformation.fBusinessPhoneExtension, tblContactInformation.fMobilePhoneNumber, tblContactInformation.fFaxPhoneNumber, tblContactInformation.fEmailAddress FROM tblEmployee INNER JOIN tblContactInformation ON tblEmployee.fkContactInformationId = tblContactInformation.ContactInformationId) A
WHERE
({0} is null OR [srchEmployeeId] = {0})
 AND ({1} is null OR [ContactInformationId] = {1})
 AND ({2} is null OR [fkCreatedByAccountId] = {2})
 AND ({3} is null OR [fNote] = {3})
 AND ({4} is null OR [fContactTitle] = {4})
 AND ({5} is null OR [fContactJobTitle] = {5})
 AND ({6} is null OR [fContactFirstName] = {6})
 AND ({7} is null OR [fContactLastName] = {7})
 AND ({8} is null OR [fAddress1] = {8})
 AND ({9} is null OR [fAddress2] = {9})
 AND ({10} is null OR [fCity] = {10})
 AND ({11} is null OR [fState] = {11})
 AND ({12} is null OR [fCountry] = {12})
 AND ({13} is null OR [fPostalCode] = {13})
 AND ({14} is null OR [fBusinessPhoneNumber] = {14})
 AND ({15} is null OR [fBusinessPhoneExtension] = {15})
 AND ({16} is null OR [fMobilePhoneNumber] = {16})
 AND ({17} is null OR [fFaxPhoneNumber] = {17})
 AND ({18} is null OR [fEmailAddress] = {18})
";
/// <summary>
/// The two list fields are marked NonSerialized, so after deserialization they are null; the Items
/// and BindingListItems getters recreate them on next access.
/// </summary>
[Serializable]
private class Properties
{
[NonSerialized]
public List<glEmployee_tblContactInformation> Items;
[NonSerialized]
public BindingListView<glEmployee_tblContactInformation> BindingListItems;
/// <summary>
/// Holds tblEmployee.EmployeeId from the join; SelectFirst fills it from column 0.
/// </summary>
public int srchEmployeeId;
public int ContactInformationId;
public int fkCreatedByAccountId;
/// <summary>
/// String fields start empty, matching the defaults of the long constructor, so an instance built
/// either way has no null text until a setter stores one.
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
/// <summary>
/// Created on first read and then reused, so callers always get the same list instance rather than
/// null.
/// </summary>
public List<glEmployee_tblContactInformation> Items
{
get
{
if(Property.Items == null)
Property.Items = new List<glEmployee_tblContactInformation>();
return Property.Items;
}
}
/// <summary>
/// The view is built over the list that Items returns, creating that list first if needed. Because
/// the list instance never changes afterwards, items added to Items appear in the same underlying
/// list the view wraps.
/// </summary>
public BindingListView<glEmployee_tblContactInformation> BindingListItems
{
get
{
if(Property.BindingListItems == null)
Property.BindingListItems = new BindingListView<glEmployee_tblContactInformation>(Items);
return Property.BindingListItems;
}
}
/// <summary>
/// Each property reads and writes the matching field of Property directly, with no validation or
/// change tracking; assigning null through a setter replaces the empty-string default.
/// </summary>
public int srchEmployeeId
{
get
{
return Property.srchEmployeeId;
}
set
{
Property.srchEmployeeId = value;
}
}
public int ContactInformationId
{
get
{
return Property.ContactInformationId;
}
set
{
Property.ContactInformationId = value;
}
}
public int fkCreatedByAccountId
{
get
{
return Property.fkCreatedByAccountId;
}
set
{
Property.fkCreatedByAccountId = value;
}
}
public string fNote
{
get
{
return Property.fNote;
}
set
{
Property.fNote = value;
}
}
public string fContactTitle
{
get
{
return Property.fContactTitle;
}
set
{
Property.fContactTitle = value;
}
}
public string fContactJobTitle
{
get
{
return Property.fContactJobTitle;
}
set
{
Property.fContactJobTitle = value;
}
}
public string fContactFirstName
{
get
{
return Property.fContactFirstName;
}
set
{
Property.fContactFirstName = value;
}
}
public string fContactLastName
{
get
{
return Property.fContactLastName;
}
set
{
Property.fContactLastName = value;
}
}
public string fAddress1
{
get
{
return Property.fAddress1;
}
set
{
Property.fAddress1 = value;
}
}
public string fAddress2
{
get
{
return Property.fAddress2;
}
set
{
Property.fAddress2 = value;
}
}
public string fCity
{
get
{
return Property.fCity;
}
set
{
Property.fCity = value;
}
}
public string fState
{
get
{
return Property.fState;
}
set
{
Property.fState = value;
}
}
public string fCountry
{
get
{
return Property.fCountry;
}
set
{
Property.fCountry = value;
}
}
public string fPostalCode
{
get
{
return Property.fPostalCode;
}
set
{
Property.fPostalCode = value;
}
}
public string fBusinessPhoneNumber
{
get
{
return Property.fBusinessPhoneNumber;
}
set
{
Property.fBusinessPhoneNumber = value;
}
}
public string fBusinessPhoneExtension
{
get
{
return Property.fBusinessPhoneExtension;
}
set
{
Property.fBusinessPhoneExtension = value;
}
}
public string fMobilePhoneNumber
{
get
{
return Property.fMobilePhoneNumber;
}
set
{
Property.fMobilePhoneNumber = value;
}
}
public string fFaxPhoneNumber
{
get
{
return Property.fFaxPhoneNumber;
}
set
{
Property.fFaxPhoneNumber = value;
}
}
public string fEmailAddress
{
get
{
return Property.fEmailAddress;
}
set
{
Property.fEmailAddress = value;
}
}
/// <summary>
/// Link to the next row when SelectFirst chains its results. It stays null on the last row and on
/// instances built directly.
/// </summary>
public glEmployee_tblContactInformation Next = null;
/// <summary>
/// Each instance owns a separate Properties object, so instances never share field values.
/// </summary>
Properties Property = new Properties();
/// <summary>
/// A call with no arguments binds here rather than to the all-optional constructor, keeping the
/// field initialisers: zero ids and empty strings.
/// </summary>
public glEmployee_tblContactInformation()
{
}
/// <summary>
/// Every parameter is optional, with defaults equal to the field initialisers. Naming only some
/// arguments, for example new glEmployee_tblContactInformation(fCity: "Leeds"), leaves the rest at
/// zero or "".
/// </summary>
public glEmployee_tblContactInformation(int srchEmployeeId = 0, int ContactInformationId = 0, int fkCreatedByAccountId = 0, string fNote = "", string fContactTitle = "", string fContactJobTitle = "", string fContactFirstName = "", string fContactLastName = "", string fAddress1 = "", string fAddress2 = "", string fCity = "", string fState = "", string fCountry = "", string fPostalCode = "", string fBusinessPhoneNumber = "", string fBusinessPhoneExtension = "", string fMobilePhoneNumber = "", string fFaxPhoneNumber = "", string fEmailAddress = "")
{
Property.srchEmployeeId = srchEmployeeId;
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
/// Runs GetRecordCountQuery with the given filters and returns the count; leaving every argument
/// null counts all joined employee/contact rows.
/// </summary>
public static int GetRecordCount(int? srchEmployeeId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
{
int _result_ = 0;
// The type array names one int column for COUNT(*). The argument order must stay the same as the
// placeholder numbering in the query.
List<object[]> results = Manager.Select(GetRecordCountQuery, new Type[]{typeof(int)}, new object[]{srchEmployeeId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress});
// COUNT(*) yields a single row, so the loop assigns once. If no row came back, the method returns
// 0 from the initial value.
foreach(object[] values in results)
{
_result_ = (int)values[0];
}
return _result_;
}
/// <summary>
/// Same as GetRecordCount but with a caller-supplied query. The arguments are laid out in the order
/// of GetRecordCountQuery's placeholders, so the query should number its placeholders the same way
/// and return an int in its first column. When several rows come back, the last row's first value
/// is returned.
/// </summary>
public static int GetRecordCountWithQuery(string query, int? srchEmployeeId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
{
int _result_ = 0;
List<object[]> results = Manager.Select(query, new Type[]{typeof(int)}, new object[]{srchEmployeeId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress});
foreach(object[] values in results)
{
_result_ = (int)values[0];
}
return _result_;
}
/// <summary>
/// Nullable bundle of the same nineteen filters; a field left null disables that filter in Select.
/// </summary>
public class SelectParams
{
public int? srchEmployeeId = null;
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
/// Runs SelectQuery with the filters from sp and returns one tblContactInformation per matching
/// row, in result order. A null sp throws NullReferenceException at the first field read. No rows
/// gives an empty list, never null.
/// </summary>
public static List<tblContactInformation> Select(SelectParams sp)
{
int? local_srchEmployeeId = sp.srchEmployeeId;
int? local_ContactInformationId = sp.ContactInformationId;
int? local_fkCreatedByAccountId = sp.fkCreatedByAccountId;
string local_fNote = sp.fNote;
string local_fContactTitle = sp.fContactTitle;
string local_fContactJobTitle = sp.fContactJobTitle;
string local_fContactFirstName = sp.fContactFirstName;
string local_fContactLastName = sp.fContactLastName;
string local_fAddress1 = sp.fAddress1;
string local_fAddress2 = sp.fAddress2;
string local_fCity = sp.fCity;
string local_fState = sp.fState;
string local_fCountry = sp.fCountry;
string local_fPostalCode = sp.fPostalCode;
string local_fBusinessPhoneNumber = sp.fBusinessPhoneNumber;
string local_fBusinessPhoneExtension = sp.fBusinessPhoneExtension;
string local_fMobilePhoneNumber = sp.fMobilePhoneNumber;
string local_fFaxPhoneNumber = sp.fFaxPhoneNumber;
string local_fEmailAddress = sp.fEmailAddress;
// The locals are passed in placeholder order 0 to 18; ColumnTypes tells Manager.Select the
// expected type of each column.
List<object[]> results = Manager.Select(SelectQuery, ColumnTypes, new object[]{local_srchEmployeeId, local_ContactInformationId, local_fkCreatedByAccountId, local_fNote, local_fContactTitle, local_fContactJobTitle, local_fContactFirstName, local_fContactLastName, local_fAddress1, local_fAddress2, local_fCity, local_fState, local_fCountry, local_fPostalCode, local_fBusinessPhoneNumber, local_fBusinessPhoneExtension, local_fMobilePhoneNumber, local_fFaxPhoneNumber, local_fEmailAddress});
tblContactInformation _head_ = null;
tblContactInformation obj = null;
// Builds a singly linked chain: the first row becomes _head_, and each later row is attached to
// the previous one's Next. For three rows this gives head -> r2 -> r3.
foreach(object[] values in results)
{
if(obj == null)
{
_head_ = new tblContactInformation();
obj = _head_;
}
else
{
obj.Next = new tblContactInformation();
obj = obj.Next;
}
// Copying starts at index 1, so the srchEmployeeId in column 0 is not copied onto the
// tblContactInformation object.
obj.ContactInformationId = (int)values[1];
obj.fkCreatedByAccountId = (int)values[2];
obj.fNote = (string)values[3];
obj.fContactTitle = (string)values[4];
obj.fContactJobTitle = (string)values[5];
obj.fContactFirstName = (string)values[6];
obj.fContactLastName = (string)values[7];
obj.fAddress1 = (string)values[8];
obj.fAddress2 = (string)values[9];
obj.fCity = (string)values[10];
obj.fState = (string)values[11];
obj.fCountry = (string)values[12];
obj.fPostalCode = (string)values[13];
obj.fBusinessPhoneNumber = (string)values[14];
obj.fBusinessPhoneExtension = (string)values[15];
obj.fMobilePhoneNumber = (string)values[16];
obj.fFaxPhoneNumber = (string)values[17];
obj.fEmailAddress = (string)values[18];
}
// Walks the chain from _head_ through Next into a list, which keeps the row order; for head -> r2
// -> r3 the list is [head, r2, r3].
List<tblContactInformation> list = new List<tblContactInformation>();
while(_head_ != null)
{
// Each row is marked with NeedsCommit false as it is added, since its values were just read from
// the database.
_head_.NeedsCommit = false;
list.Add(_head_);
_head_ = _head_.Next;
}
return list;
}
/// <summary>
/// Runs the same filtered query as Select but returns glEmployee_tblContactInformation objects,
/// including srchEmployeeId. It returns the first row, and the other rows stay reachable through
/// its Next chain. If nothing matches it returns null, whereas Select returns an empty list.
/// </summary>
public static glEmployee_tblContactInformation SelectFirst(int? srchEmployeeId = null, int? ContactInformationId = null, int? fkCreatedByAccountId = null, string fNote = null, string fContactTitle = null, string fContactJobTitle = null, string fContactFirstName = null, string fContactLastName = null, string fAddress1 = null, string fAddress2 = null, string fCity = null, string fState = null, string fCountry = null, string fPostalCode = null, string fBusinessPhoneNumber = null, string fBusinessPhoneExtension = null, string fMobilePhoneNumber = null, string fFaxPhoneNumber = null, string fEmailAddress = null)
{
// Rows are built for every match, not only the first, so a broad filter still reads and builds the
// whole result set.
List<object[]> results = Manager.Select(SelectQuery, ColumnTypes, new object[]{srchEmployeeId, ContactInformationId, fkCreatedByAccountId, fNote, fContactTitle, fContactJobTitle, fContactFirstName, fContactLastName, fAddress1, fAddress2, fCity, fState, fCountry, fPostalCode, fBusinessPhoneNumber, fBusinessPhoneExtension, fMobilePhoneNumber, fFaxPhoneNumber, fEmailAddress});
glEmployee_tblContactInformation head = null;
glEmployee_tblContactInformation obj = null;
foreach(object[] values in results)
{
if(obj == null)
{
head = new glEmployee_tblContactInformation();
obj = head;
}
else
{
obj.Next = new glEmployee_tblContactInformation();
obj = obj.Next;
}
// Writes through Property directly, so each value lands in this row's own Properties instance.
obj.Property.srchEmployeeId = (int)values[0];
obj.Property.ContactInformationId = (int)values[1];
obj.Property.fkCreatedByAccountId = (int)values[2];
obj.Property.fNote = (string)values[3];
obj.Property.fContactTitle = (string)values[4];
obj.Property.fContactJobTitle = (string)values[5];
obj.Property.fContactFirstName = (string)values[6];
obj.Property.fContactLastName = (string)values[7];
obj.Property.fAddress1 = (string)values[8];
obj.Property.fAddress2 = (string)values[9];
obj.Property.fCity = (string)values[10];
obj.Property.fState = (string)values[11];
obj.Property.fCountry = (string)values[12];
obj.Property.fPostalCode = (string)values[13];
obj.Property.fBusinessPhoneNumber = (string)values[14];
obj.Property.fBusinessPhoneExtension = (string)values[15];
obj.Property.fMobilePhoneNumber = (string)values[16];
obj.Property.fFaxPhoneNumber = (string)values[17];
obj.Property.fEmailAddress = (string)values[18];
}
// head is null exactly when the query returned no rows; otherwise it is the first row, with later
// rows linked through Next.
if(head != null)
return head;
else
return null;
}
}
#endregion
}
}

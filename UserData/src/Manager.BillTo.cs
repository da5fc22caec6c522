/*
 * Maps rows of the BillTo table to BillTo objects and back, as a class nested in Manager. The
 * static methods fill fixed SQL templates that have numbered placeholders and pass them, with
 * argument arrays, to Manager.Select, Insert, Update and Delete. Loaded rows are chained through
 * Next and returned either as a list or as a single head object. Each instance keeps its column
 * values in a private Properties object, and its setters mark changes through NeedsCommit. Commit
 * inserts the row when IsNewRecord is set and updates it otherwise. Related jobs are loaded lazily
 * through Jobs, committed after their parent and deleted before it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MVC;
using SQLite;
using Equin.ApplicationFramework;

//Generated from UserManager_cs.cst v 3.4.10

namespace UserData
{
 public partial class Manager
 {
  /// <summary>
  /// Holds one BillTo row. Column values live in Property and loaded jobs in Relation, while
  /// NeedsCommit, Next and IsNewRecord carry the load and save state that Commit reads.
  /// </summary>
  [Serializable()]
  public class BillTo : Model, IBillTo
  {
	//Generated from Table_cs.cst v 3.4.1
	public BillTo()
	{
	}

	/// <summary>
	/// Fills Property directly rather than through the setters, so no change events fire.
	/// NeedsCommit keeps its initial true and IsNewRecord stays true, so the first Commit inserts
	/// the row. A call with no arguments binds to the parameterless constructor instead, because C#
	/// prefers the overload that omits no optional parameters. Both constructors leave every string
	/// empty.
	/// </summary>
	public BillTo(String CompanyName="", String BillingProfile="", String Title="", String ContactFirstName="", String ContactLastName="", String AddressLine1="", String AddressLine2="", String PostalCode="", String City="", String State="", String Country="", String PrimaryPhone="", String SecondaryPhone="", String FaxNumber="", String EmailAddress="")
	{
		Property.CompanyName = CompanyName;
		Property.BillingProfile = BillingProfile;
		Property.Title = Title;
		Property.ContactFirstName = ContactFirstName;
		Property.ContactLastName = ContactLastName;
		Property.AddressLine1 = AddressLine1;
		Property.AddressLine2 = AddressLine2;
		Property.PostalCode = PostalCode;
		Property.City = City;
		Property.State = State;
		Property.Country = Country;
		Property.PrimaryPhone = PrimaryPhone;
		Property.SecondaryPhone = SecondaryPhone;
		Property.FaxNumber = FaxNumber;
		Property.EmailAddress = EmailAddress;
	}

	/// <summary>
	/// Returns only the ids of the rows that match a filter, for Delete's filter case. Each test is
	/// true when its argument is null, so a null argument leaves that column unfiltered and an
	/// all-null argument array matches every row.
	/// </summary>
	internal const String IdsQuery =
@"
SELECT
BillToId
FROM
[BillTo]
WHERE
({0} is null OR [BillToId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [BillingProfile] = {2})
 AND ({3} is null OR [Title] = {3})
 AND ({4} is null OR [ContactFirstName] = {4})
 AND ({5} is null OR [ContactLastName] = {5})
 AND ({6} is null OR [AddressLine1] = {6})
 AND ({7} is null OR [AddressLine2] = {7})
 AND ({8} is null OR [PostalCode] = {8})
 AND ({9} is null OR [City] = {9})
 AND ({10} is null OR [State] = {10})
 AND ({11} is null OR [Country] = {11})
 AND ({12} is null OR [PrimaryPhone] = {12})
 AND ({13} is null OR [SecondaryPhone] = {13})
 AND ({14} is null OR [FaxNumber] = {14})
 AND ({15} is null OR [EmailAddress] = {15})
";
	/// <summary>
	/// Uses the same null-means-any filter as IdsQuery, so an all-null argument array deletes every
	/// row in the table.
	/// </summary>
	internal const String DeleteQuery =
@"
DELETE FROM [BillTo] WHERE
({0} is null OR [BillToId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [BillingProfile] = {2})
 AND ({3} is null OR [Title] = {3})
 AND ({4} is null OR [ContactFirstName] = {4})
 AND ({5} is null OR [ContactLastName] = {5})
 AND ({6} is null OR [AddressLine1] = {6})
 AND ({7} is null OR [AddressLine2] = {7})
 AND ({8} is null OR [PostalCode] = {8})
 AND ({9} is null OR [City] = {9})
 AND ({10} is null OR [State] = {10})
 AND ({11} is null OR [Country] = {11})
 AND ({12} is null OR [PrimaryPhone] = {12})
 AND ({13} is null OR [SecondaryPhone] = {13})
 AND ({14} is null OR [FaxNumber] = {14})
 AND ({15} is null OR [EmailAddress] = {15})
";
	/// <summary>
	/// Numbers its placeholders from {0} for CompanyName, one lower than in the other queries,
	/// because the id column is left out. Insert's argument array must follow this fifteen-value
	/// order.
	/// </summary>
	internal const String InsertQuery =
@"
INSERT INTO [BillTo]
([CompanyName]
,[BillingProfile]
,[Title]
,[ContactFirstName]
,[ContactLastName]
,[AddressLine1]
,[AddressLine2]
,[PostalCode]
,[City]
,[State]
,[Country]
,[PrimaryPhone]
,[SecondaryPhone]
,[FaxNumber]
,[EmailAddress])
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
)

";
	/// <summary>
	/// Writes all fifteen value columns on each call, not only the changed ones. It matches by {0}
	/// alone, which has no null test, unlike the filters.
	/// </summary>
	internal const String UpdateQuery =
@"
UPDATE [BillTo] SET
[CompanyName] = {1}
,[BillingProfile] = {2}
,[Title] = {3}
,[ContactFirstName] = {4}
,[ContactLastName] = {5}
,[AddressLine1] = {6}
,[AddressLine2] = {7}
,[PostalCode] = {8}
,[City] = {9}
,[State] = {10}
,[Country] = {11}
,[PrimaryPhone] = {12}
,[SecondaryPhone] = {13}
,[FaxNumber] = {14}
,[EmailAddress] = {15}
WHERE
([BillToId] = {0})
";
	/// <summary>
	/// Selects the sixteen columns in the order that ColumnTypes lists and that the loaders read by
	/// index 0 to 15. The WHERE clause is the same null-means-any filter as IdsQuery; for example,
	/// an array with only {9} set to a city returns every row in that city.
	/// </summary>
	internal const String SelectQuery =
@"
SELECT
[BillToId]
,[CompanyName]
,[BillingProfile]
,[Title]
,[ContactFirstName]
,[ContactLastName]
,[AddressLine1]
,[AddressLine2]
,[PostalCode]
,[City]
,[State]
,[Country]
,[PrimaryPhone]
,[SecondaryPhone]
,[FaxNumber]
,[EmailAddress]
FROM
[BillTo]
WHERE
({0} is null OR [BillToId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [BillingProfile] = {2})
 AND ({3} is null OR [Title] = {3})
 AND ({4} is null OR [ContactFirstName] = {4})
 AND ({5} is null OR [ContactLastName] = {5})
 AND ({6} is null OR [AddressLine1] = {6})
 AND ({7} is null OR [AddressLine2] = {7})
 AND ({8} is null OR [PostalCode] = {8})
 AND ({9} is null OR [City] = {9})
 AND ({10} is null OR [State] = {10})
 AND ({11} is null OR [Country] = {11})
 AND ({12} is null OR [PrimaryPhone] = {12})
 AND ({13} is null OR [SecondaryPhone] = {13})
 AND ({14} is null OR [FaxNumber] = {14})
 AND ({15} is null OR [EmailAddress] = {15})
";

	/// <summary>
	/// Loads every row that matches the non-null fields of sp. Rows are first chained through Next,
	/// then walked from the head into a list. Each returned object has IsNewRecord false, so Commit
	/// updates rather than inserts, and NeedsCommit false. An empty result gives an empty list.
	/// </summary>
	public static List<Manager.BillTo> Select(SelectParams sp)
	{

		Int32? _BillToId = sp.BillToId;
		String _CompanyName = sp.CompanyName;
		String _BillingProfile = sp.BillingProfile;
		String _Title = sp.Title;
		String _ContactFirstName = sp.ContactFirstName;
		String _ContactLastName = sp.ContactLastName;
		String _AddressLine1 = sp.AddressLine1;
		String _AddressLine2 = sp.AddressLine2;
		String _PostalCode = sp.PostalCode;
		String _City = sp.City;
		String _State = sp.State;
		String _Country = sp.Country;
		String _PrimaryPhone = sp.PrimaryPhone;
		String _SecondaryPhone = sp.SecondaryPhone;
		String _FaxNumber = sp.FaxNumber;
		String _EmailAddress = sp.EmailAddress;

		// The array order is SelectQuery's placeholder numbering, with {0} as the id, so
		// reordering either side pairs filters with the wrong columns.
		List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[]
				{_BillToId, _CompanyName, _BillingProfile, _Title, _ContactFirstName, _ContactLastName, _AddressLine1, _AddressLine2, _PostalCode, _City, _State, _Country, _PrimaryPhone, _SecondaryPhone, _FaxNumber, _EmailAddress});

		BillTo head_ = null;
		BillTo Current_ = null;
		// Values go into Property directly and bypass the setters, so loading raises no change
		// events. The casts rely on Manager.Select returning each column as the type at the same
		// index of ColumnTypes.
		foreach (Object[] Result_ in Results)
		{
			if (Current_ == null)
			{
				head_ = new BillTo();
				Current_ = head_;
			}else{
				Current_.Next = new BillTo();
				Current_ = Current_.Next;
			}
			Current_.IsNewRecord = false;
	//Generated from Table_Properties_cs.cst v 3.4.4
			Current_.Property.BillToId = (Int32)Result_[0];
			Current_.Property.CompanyName = (String)Result_[1];
			Current_.Property.BillingProfile = (String)Result_[2];
			Current_.Property.Title = (String)Result_[3];
			Current_.Property.ContactFirstName = (String)Result_[4];
			Current_.Property.ContactLastName = (String)Result_[5];
			Current_.Property.AddressLine1 = (String)Result_[6];
			Current_.Property.AddressLine2 = (String)Result_[7];
			Current_.Property.PostalCode = (String)Result_[8];
			Current_.Property.City = (String)Result_[9];
			Current_.Property.State = (String)Result_[10];
			Current_.Property.Country = (String)Result_[11];
			Current_.Property.PrimaryPhone = (String)Result_[12];
			Current_.Property.SecondaryPhone = (String)Result_[13];
			Current_.Property.FaxNumber = (String)Result_[14];
			Current_.Property.EmailAddress = (String)Result_[15];
		}
		List<Manager.BillTo> returnItems =
				new List<Manager.BillTo>();
		while(head_ != null)
		{
			// Cleared here because the field starts true; without this, every loaded row would be
			// written back on its first Commit.
			head_.NeedsCommit = false;
			returnItems.Add(head_);
			head_ = head_.Next;
		}
		return returnItems;
	}

	/// <summary>
	/// Runs the same query as Select and chains every match, but returns only the head, or null
	/// when nothing matches. Only the head's NeedsCommit is cleared, so rows reachable from it
	/// through Next stay marked true. A null argument means any value.
	/// </summary>
	public static BillTo SelectFirst(Int32? BillToId=null, String CompanyName=null, String BillingProfile=null, String Title=null, String ContactFirstName=null, String ContactLastName=null, String AddressLine1=null, String AddressLine2=null, String PostalCode=null, String City=null, String State=null, String Country=null, String PrimaryPhone=null, String SecondaryPhone=null, String FaxNumber=null, String EmailAddress=null)
	{

		List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[]
				{BillToId, CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress});

		BillTo Head_ = null;
		BillTo Current_ = null;
		foreach (Object[] Result_ in Results)
		{
			if (Current_ == null)
			{
				Head_ = new BillTo();
				Current_ = Head_;
			}else{
				Current_.Next = new BillTo();
				Current_ = Current_.Next;
			}
			Current_.IsNewRecord = false;
	//Generated from Table_Properties_cs.cst v 3.4.4
			Current_.Property.BillToId = (Int32)Result_[0];
			Current_.Property.CompanyName = (String)Result_[1];
			Current_.Property.BillingProfile = (String)Result_[2];
			Current_.Property.Title = (String)Result_[3];
			Current_.Property.ContactFirstName = (String)Result_[4];
			Current_.Property.ContactLastName = (String)Result_[5];
			Current_.Property.AddressLine1 = (String)Result_[6];
			Current_.Property.AddressLine2 = (String)Result_[7];
			Current_.Property.PostalCode = (String)Result_[8];
			Current_.Property.City = (String)Result_[9];
			Current_.Property.State = (String)Result_[10];
			Current_.Property.Country = (String)Result_[11];
			Current_.Property.PrimaryPhone = (String)Result_[12];
			Current_.Property.SecondaryPhone = (String)Result_[13];
			Current_.Property.FaxNumber = (String)Result_[14];
			Current_.Property.EmailAddress = (String)Result_[15];
		}
		if (Head_ != null)
				Head_.NeedsCommit = false;
		if (Head_ != null)
			return(Head_);
		return null;
	}


	/// <summary>
	/// Works like Select but with a query the caller supplies. That query gets the same sixteen
	/// arguments as {0} to {15} in SelectQuery's order. It must return the sixteen columns in
	/// ColumnTypes' order, because rows are read by position and cast to those types.
	/// </summary>
	public static List<Manager.BillTo> SelectWithQuery(String query, Int32? BillToId=null, String CompanyName=null, String BillingProfile=null, String Title=null, String ContactFirstName=null, String ContactLastName=null, String AddressLine1=null, String AddressLine2=null, String PostalCode=null, String City=null, String State=null, String Country=null, String PrimaryPhone=null, String SecondaryPhone=null, String FaxNumber=null, String EmailAddress=null)
	{

		List<Object[]> Results = Manager.Select(query, ColumnTypes, new Object[]
				{BillToId, CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress});

		BillTo Head_ = null;
		BillTo Current_ = null;
		foreach (Object[] Result_ in Results)
		{
			if (Current_ == null)
			{
				Head_ = new BillTo();
				Current_ = Head_;
			}else{
				Current_.Next = new BillTo();
				Current_ = Current_.Next;
			}
			Current_.IsNewRecord = false;
	//Generated from Table_Properties_cs.cst v 3.4.4
			Current_.Property.BillToId = (Int32)Result_[0];
			Current_.Property.CompanyName = (String)Result_[1];
			Current_.Property.BillingProfile = (String)Result_[2];
			Current_.Property.Title = (String)Result_[3];
			Current_.Property.ContactFirstName = (String)Result_[4];
			Current_.Property.ContactLastName = (String)Result_[5];
			Current_.Property.AddressLine1 = (String)Result_[6];
			Current_.Property.AddressLine2 = (String)Result_[7];
			Current_.Property.PostalCode = (String)Result_[8];
			Current_.Property.City = (String)Result_[9];
			Current_.Property.State = (String)Result_[10];
			Current_.Property.Country = (String)Result_[11];
			Current_.Property.PrimaryPhone = (String)Result_[12];
			Current_.Property.SecondaryPhone = (String)Result_[13];
			Current_.Property.FaxNumber = (String)Result_[14];
			Current_.Property.EmailAddress = (String)Result_[15];
		}
		List<Manager.BillTo> returnItems =
				new List<Manager.BillTo>();
		while(Head_ != null)
		{
			Head_.NeedsCommit = false;
			returnItems.Add(Head_);
			Head_ = Head_.Next;
		}
		return returnItems;
	}

	/// <summary>
	/// Looks up one row by id, with every other filter null. Returns null when no row has that id.
	/// </summary>
	public static BillTo SelectOne(Int32 BillToId)
	{
		List<Object[]> Results = Manager.Select(SelectQuery, ColumnTypes, new Object[]{BillToId, null,null,null,null,null,null,null,null,null,null,null,null,null,null,null});

		BillTo Head_ = null;
		BillTo Current_ = null;
		foreach (Object[] Result_ in Results)
		{
			if (Current_ == null)
			{
				Head_ = new BillTo();
				Current_ = Head_;
			}else{
				Current_.Next = new BillTo();
				Current_ = Current_.Next;
			}
			Current_.IsNewRecord = false;
	//Generated from Table_Properties_cs.cst v 3.4.4
			Current_.Property.BillToId = (Int32)Result_[0];
			Current_.Property.CompanyName = (String)Result_[1];
			Current_.Property.BillingProfile = (String)Result_[2];
			Current_.Property.Title = (String)Result_[3];
			Current_.Property.ContactFirstName = (String)Result_[4];
			Current_.Property.ContactLastName = (String)Result_[5];
			Current_.Property.AddressLine1 = (String)Result_[6];
			Current_.Property.AddressLine2 = (String)Result_[7];
			Current_.Property.PostalCode = (String)Result_[8];
			Current_.Property.City = (String)Result_[9];
			Current_.Property.State = (String)Result_[10];
			Current_.Property.Country = (String)Result_[11];
			Current_.Property.PrimaryPhone = (String)Result_[12];
			Current_.Property.SecondaryPhone = (String)Result_[13];
			Current_.Property.FaxNumber = (String)Result_[14];
			Current_.Property.EmailAddress = (String)Result_[15];
		}
		if (Head_ != null)
				Head_.NeedsCommit = false;
		return Head_;
	}

	/// <summary>
	/// Deletes the matching contacts together with their jobs, and the jobs are always removed
	/// before their contact. The return value counts the rows removed by the recursive calls
	/// too.
	/// </summary>
	public static int Delete(Int32? BillToId=null, String CompanyName=null, String BillingProfile=null, String Title=null, String ContactFirstName=null, String ContactLastName=null, String AddressLine1=null, String AddressLine2=null, String PostalCode=null, String City=null, String State=null, String Country=null, String PrimaryPhone=null, String SecondaryPhone=null, String FaxNumber=null, String EmailAddress=null)
	{
		int deleted = 0;

		if (BillToId != null)
		{
			// Passes the id as the nineteenth of Job.Delete's twenty-four arguments, with the rest
			// null, so this row's jobs go before the DeleteQuery below runs. The count that
			// Job.Delete returns is not added to deleted.
			Job.Delete(null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null, BillToId,null,null,null,null,null);
		}else{
			// With no id, the matching ids are found first and each one is deleted by a recursive
			// call that takes the id branch. For example, if CompanyName "X" matches ids 3 and 7,
			// the jobs of 3 are deleted, then row 3, then the same for 7. With every argument
			// null, IdsQuery matches all rows, so every row and its jobs are removed.
			List<object[]> Results_ = Manager.Select(IdsQuery, new Type[1]{typeof(Int32)}, new object[]
					{BillToId, CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress});
			foreach (Object[] Result_ in Results_)
			{
				Int32 Id = (Int32)Result_[0];
				deleted += Delete(Id, null,null,null,null,null,null,null,null,null,null,null,null,null,null,null);
			}

		}
		// In the id case this removes the contact itself. In the filter case the matching rows are
		// normally already gone, and the recursive calls' counts are added.
		return deleted +
				Manager.Delete(DeleteQuery, new object[]{BillToId, CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress});
	}


	/// <summary>
	/// Passes the fifteen values in InsertQuery's order; Commit stores the returned value as the
	/// new row's id.
	/// </summary>
	public static int Insert(String CompanyName=null, String BillingProfile=null, String Title=null, String ContactFirstName=null, String ContactLastName=null, String AddressLine1=null, String AddressLine2=null, String PostalCode=null, String City=null, String State=null, String Country=null, String PrimaryPhone=null, String SecondaryPhone=null, String FaxNumber=null, String EmailAddress=null)
	{

		return
				Manager.Insert(InsertQuery, new Object[]{CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress});
	}

	/// <summary>
	/// Unlike in Select, the arguments here are new values, not filters, and every column is set
	/// from them. Commit replaces nulls with empty strings before calling this.
	/// </summary>
	public static int Update(Int32? BillToId=null, String CompanyName=null, String BillingProfile=null, String Title=null, String ContactFirstName=null, String ContactLastName=null, String AddressLine1=null, String AddressLine2=null, String PostalCode=null, String City=null, String State=null, String Country=null, String PrimaryPhone=null, String SecondaryPhone=null, String FaxNumber=null, String EmailAddress=null)
	{

		return
				Manager.Update(UpdateQuery, new object[]{BillToId, CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress});
	}

	/// <summary>
	/// Starts true so that a new object is saved on its first Commit. The loaders clear it, and the
	/// setters set it again on any real change.
	/// </summary>
	public Boolean NeedsCommit = true;
	/// <summary>
	/// Links the rows of one query while the loaders build their results; Commit does not use it.
	/// </summary>
	public Manager.BillTo Next = null;
	/// <summary>
	/// Chooses insert or update in Commit. The loaders and a successful insert clear it, and the
	/// BillToId setter sets it from whether the id is null.
	/// </summary>
	private Boolean IsNewRecord = true;

	/// <summary>
	/// Backing store for the column values and the per-object lists. Strings start empty and the id
	/// starts null until an insert or a load sets it. Items and BindingListItems are not
	/// serialized, so after deserialization the getters rebuild them empty.
	/// </summary>
	[Serializable()]
	private class Properties
	{
//Generated from Table_Properties_cs.cst v 3.4.7
		public Properties()
		{
		}
//Generated from Manager_Items_cs.cst v 3.4.8
		[NonSerialized]
		public List<Manager.BillTo> Items;
		[NonSerialized]
		public BindingListView<Manager.BillTo> BindingListItems;
		public Int32? BillToId = null;
		public String CompanyName = string.Empty;
		public String BillingProfile = string.Empty;
		public String Title = string.Empty;
		public String ContactFirstName = string.Empty;
		public String ContactLastName = string.Empty;
		public String AddressLine1 = string.Empty;
		public String AddressLine2 = string.Empty;
		public String PostalCode = string.Empty;
		public String City = string.Empty;
		public String State = string.Empty;
		public String Country = string.Empty;
		public String PrimaryPhone = string.Empty;
		public String SecondaryPhone = string.Empty;
		public String FaxNumber = string.Empty;
		public String EmailAddress = string.Empty;
	}//Properties

	private Properties Property = new Properties();

	/// <summary>
	/// Caches related rows. Jobs stays null until the Jobs getter first runs, and Commit touches
	/// jobs only once they are loaded.
	/// </summary>
	[Serializable()]
	private class Relations
	{
//Generated from Table_Properties_cs.cst v 3.4.7
		public Relations()
		{
		}
		public List<Manager.Job> Jobs = null;
	}//Relations

	private Relations Relation = new Relations();
	/// <summary>
	/// Set while Commit runs, so a nested Commit on this object returns at once.
	/// </summary>
	bool Committing = false;

	/// <summary>
	/// Saves this row, then its loaded jobs. It proceeds when the row is new, changed, or has a
	/// changed loaded job; otherwise it returns without touching the database.
	/// </summary>
	public void Commit()
	{
		if (Committing) return;
		if (!NeedsCommit)
		{
			// A clean parent is still committed when any loaded job is dirty, because jobs are
			// saved only through the loop at the end.
			if (Relation.Jobs != null)
			{
				foreach (Job Item_ in Relation.Jobs)
				{
					if (Item_.NeedsCommit)
					{
						NeedsCommit = true;
						break;
					}
				}
			}
		}
		// A new record is always written, even if NeedsCommit was cleared.
		if (!IsNewRecord && !NeedsCommit) return;
		// Cleared before writing so that changes made during the save can mark it again; the catch
		// below restores it if the save fails.
		NeedsCommit = false;
		Committing = true;
		try
		{
		// These assignments go through the setters, so replacing a null or cutting a value to its
		// first 50 characters sets NeedsCommit back to true and raises a change event. For
		// example, a 60-character CompanyName is stored and written as its first 50 characters.
		if (CompanyName == null)
			CompanyName = string.Empty;
		if (CompanyName != null && CompanyName.Length > 50)
			CompanyName = CompanyName.Substring(0,50);
		if (BillingProfile == null)
			BillingProfile = string.Empty;
		if (BillingProfile != null && BillingProfile.Length > 50)
			BillingProfile = BillingProfile.Substring(0,50);
		if (Title == null)
			Title = string.Empty;
		if (Title != null && Title.Length > 50)
			Title = Title.Substring(0,50);
		if (ContactFirstName == null)
			ContactFirstName = string.Empty;
		if (ContactFirstName != null && ContactFirstName.Length > 50)
			ContactFirstName = ContactFirstName.Substring(0,50);
		if (ContactLastName == null)
			ContactLastName = string.Empty;
		if (ContactLastName != null && ContactLastName.Length > 50)
			ContactLastName = ContactLastName.Substring(0,50);
		if (AddressLine1 == null)
			AddressLine1 = string.Empty;
		if (AddressLine1 != null && AddressLine1.Length > 50)
			AddressLine1 = AddressLine1.Substring(0,50);
		if (AddressLine2 == null)
			AddressLine2 = string.Empty;
		if (AddressLine2 != null && AddressLine2.Length > 50)
			AddressLine2 = AddressLine2.Substring(0,50);
		if (PostalCode == null)
			PostalCode = string.Empty;
		if (PostalCode != null && PostalCode.Length > 50)
			PostalCode = PostalCode.Substring(0,50);
		if (City == null)
			City = string.Empty;
		if (City != null && City.Length > 50)
			City = City.Substring(0,50);
		if (State == null)
			State = string.Empty;
		if (State != null && State.Length > 50)
			State = State.Substring(0,50);
		if (Country == null)
			Country = string.Empty;
		if (Country != null && Country.Length > 50)
			Country = Country.Substring(0,50);
		if (PrimaryPhone == null)
			PrimaryPhone = string.Empty;
		if (PrimaryPhone != null && PrimaryPhone.Length > 50)
			PrimaryPhone = PrimaryPhone.Substring(0,50);
		if (SecondaryPhone == null)
			SecondaryPhone = string.Empty;
		if (SecondaryPhone != null && SecondaryPhone.Length > 50)
			SecondaryPhone = SecondaryPhone.Substring(0,50);
		if (FaxNumber == null)
			FaxNumber = string.Empty;
		if (FaxNumber != null && FaxNumber.Length > 50)
			FaxNumber = FaxNumber.Substring(0,50);
		if (EmailAddress == null)
			EmailAddress = string.Empty;
		if (EmailAddress != null && EmailAddress.Length > 50)
			EmailAddress = EmailAddress.Substring(0,50);
		// A loaded or previously inserted row is updated by id, and a new one is inserted. The
		// returned value goes straight into Property.BillToId, bypassing the setter, so no change
		// event fires and NeedsCommit is not set.
		if (!IsNewRecord)
		{
			Update(BillToId, CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
		}else{
			Property.BillToId = Insert(CompanyName, BillingProfile, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
			IsNewRecord = false;
		}
		// Jobs are committed after the parent so that a freshly inserted parent already has its
		// id. Each job is given that id before its own Commit.
		if (Relation.Jobs != null)
		{
			foreach (Manager.Job oneManagerJob in Jobs)
			{
			oneManagerJob.BillToId = this.BillToId.Value;
				oneManagerJob.Commit();
			}
		}
		}
		catch
		{
			// Marks the row dirty again so that a later Commit retries, then rethrows the original
			// exception.
			NeedsCommit = true;
			throw;
		}
		finally
		{
			// Always cleared, even on failure, so that a later Commit is not blocked.
			Committing = false;
		}
	}

	/// <summary>
	/// Filter for Select; each field left null places no condition on its column.
	/// </summary>
	public class SelectParams
	{
		public Int32? BillToId = null;
		public String CompanyName = null;
		public String BillingProfile = null;
		public String Title = null;
		public String ContactFirstName = null;
		public String ContactLastName = null;
		public String AddressLine1 = null;
		public String AddressLine2 = null;
		public String PostalCode = null;
		public String City = null;
		public String State = null;
		public String Country = null;
		public String PrimaryPhone = null;
		public String SecondaryPhone = null;
		public String FaxNumber = null;
		public String EmailAddress = null;
	}//SelectParams

	/// <summary>
	/// Types of SelectQuery's sixteen columns, in order, passed to Manager.Select for every load.
	/// It must change together with SelectQuery and the index casts in the loaders.
	/// </summary>
	private static Type[] ColumnTypes = new Type[]
	{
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
		typeof(String)
};
//Generated from Table_Properties_cs.cst v 3.4.1
	//Property Getters/Setters all fields

//Generated from Method_Outer_cs.cst v 3.4.9
	public List<Manager.BillTo> Items 
	{ 
		// Created empty on first access and kept in Property; nothing in this class fills it.
		get 
		{ 
			if (Property.Items == null)
				Property.Items = new List<Manager.BillTo>();
			return Property.Items; 
		}
	}
//Generated from Method_Outer_cs.cst v 3.4.9
	public BindingListView<Manager.BillTo> BindingListItems
	{ 
		get 
		{ 
			// Wraps the list that Items returns when it is created and is then cached, so it keeps
			// viewing that same list.
			if (Property.BindingListItems == null)
				Property.BindingListItems = new BindingListView<Manager.BillTo>(Items);
			return Property.BindingListItems; 
		}
	}
//Generated from Method_Outer_cs.cst v 3.4.9
	public Int32? BillToId
	{
		get
		{
			return Property.BillToId;
		}
		// Besides flagging a change, the id decides between insert and update. Setting null makes
		// the next Commit insert a new row, and setting a value makes it update the row with that
		// id. For example, clearing the id on a loaded object and then committing inserts its
		// values as a new row.
		set
		{
			if (Property.BillToId != value)
				NeedsCommit = true;
			Property.BillToId = value;
			if (value == null)
				IsNewRecord = true;
			else
				IsNewRecord = false;
			// Raised on every assignment, including one that leaves the value unchanged.
			OnPropertyChanged("BillToId");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String CompanyName
	{
		get
		{
			return Property.CompanyName;
		}
		set
		{
			// String setters compare by value, so assigning an equal string leaves NeedsCommit as
			// it is.
			if (Property.CompanyName != value)
				NeedsCommit = true;
			Property.CompanyName = value;
			OnPropertyChanged("CompanyName");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String BillingProfile
	{
		get
		{
			return Property.BillingProfile;
		}
		set
		{
			if (Property.BillingProfile != value)
				NeedsCommit = true;
			Property.BillingProfile = value;
			OnPropertyChanged("BillingProfile");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String Title
	{
		get
		{
			return Property.Title;
		}
		set
		{
			if (Property.Title != value)
				NeedsCommit = true;
			Property.Title = value;
			OnPropertyChanged("Title");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String ContactFirstName
	{
		get
		{
			return Property.ContactFirstName;
		}
		set
		{
			if (Property.ContactFirstName != value)
				NeedsCommit = true;
			Property.ContactFirstName = value;
			OnPropertyChanged("ContactFirstName");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String ContactLastName
	{
		get
		{
			return Property.ContactLastName;
		}
		set
		{
			if (Property.ContactLastName != value)
				NeedsCommit = true;
			Property.ContactLastName = value;
			OnPropertyChanged("ContactLastName");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String AddressLine1
	{
		get
		{
			return Property.AddressLine1;
		}
		set
		{
			if (Property.AddressLine1 != value)
				NeedsCommit = true;
			Property.AddressLine1 = value;
			OnPropertyChanged("AddressLine1");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String AddressLine2
	{
		get
		{
			return Property.AddressLine2;
		}
		set
		{
			if (Property.AddressLine2 != value)
				NeedsCommit = true;
			Property.AddressLine2 = value;
			OnPropertyChanged("AddressLine2");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String PostalCode
	{
		get
		{
			return Property.PostalCode;
		}
		set
		{
			if (Property.PostalCode != value)
				NeedsCommit = true;
			Property.PostalCode = value;
			OnPropertyChanged("PostalCode");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String City
	{
		get
		{
			return Property.City;
		}
		set
		{
			if (Property.City != value)
				NeedsCommit = true;
			Property.City = value;
			OnPropertyChanged("City");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String State
	{
		get
		{
			return Property.State;
		}
		set
		{
			if (Property.State != value)
				NeedsCommit = true;
			Property.State = value;
			OnPropertyChanged("State");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String Country
	{
		get
		{
			return Property.Country;
		}
		set
		{
			if (Property.Country != value)
				NeedsCommit = true;
			Property.Country = value;
			OnPropertyChanged("Country");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String PrimaryPhone
	{
		get
		{
			return Property.PrimaryPhone;
		}
		set
		{
			if (Property.PrimaryPhone != value)
				NeedsCommit = true;
			Property.PrimaryPhone = value;
			OnPropertyChanged("PrimaryPhone");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String SecondaryPhone
	{
		get
		{
			return Property.SecondaryPhone;
		}
		set
		{
			if (Property.SecondaryPhone != value)
				NeedsCommit = true;
			Property.SecondaryPhone = value;
			OnPropertyChanged("SecondaryPhone");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String FaxNumber
	{
		get
		{
			return Property.FaxNumber;
		}
		set
		{
			if (Property.FaxNumber != value)
				NeedsCommit = true;
			Property.FaxNumber = value;
			OnPropertyChanged("FaxNumber");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}
	public String EmailAddress
	{
		get
		{
			return Property.EmailAddress;
		}
		set
		{
			if (Property.EmailAddress != value)
				NeedsCommit = true;
			Property.EmailAddress = value;
			OnPropertyChanged("EmailAddress");
		}
//Generated from Method_Outer_cs.cst v 3.4.9
	}

//Generated from ComplexProperty_cs.cst v 3.4.9
//BillTo Jobs

	public List<Manager.Job> Jobs
	{
		// On first access, loads the jobs whose BillToId equals this id and caches them in
		// Relation, so later calls return the same list even if the table changes. Before the row
		// has an id, it caches an empty list instead; jobs added to it get the id when Commit
		// inserts the parent.
		get
		{
			if (Relation.Jobs != null)
				return Relation.Jobs;
			if (this.BillToId != null)
			{
				Relation.Jobs = Manager.Job.Select(new Manager.Job.SelectParams(){BillToId=this.BillToId});
			}
			else{
				Relation.Jobs = new List<Manager.Job>();
			}
			return Relation.Jobs;
		}
	}
//Generated from Table_cs.cst v 3.4.1
  }
 }// public partial class Manager
}

/*
 * Maps rows of the Owner table to Manager.Owner objects and back. The static Select, SelectFirst,
 * SelectWithQuery and SelectOne methods run a SELECT text through Manager.Select. They link each
 * returned row into a chain through Next, then return either a list or the head of the chain.
 * Delete, Insert and Update pass the other command texts and their arguments to the matching
 * Manager methods. Each instance keeps its column values in Property and its lazily loaded Jobs in
 * Relation. The setters mark NeedsCommit, and Commit then normalizes the strings and chooses
 * Insert or Update by IsNewRecord before writing any loaded jobs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MVC;
using System.Runtime.CompilerServices;
using Equin.ApplicationFramework;

namespace UserData
{
    public partial class Manager
    {
        /// <summary>
        /// <para>Table Name: Owner</para>
        /// </summary>
        [Serializable]
        public class Owner : Model, IOwner
        {
            // Access Methods

            public List<Manager.Owner> Items
            {
                // Creates the list on first read and keeps it in Property, so every later read on
                // this object returns the same instance; each Owner has its own list.
                get
                {
                    // Items is NonSerialized, so after deserialization it is null again and this
                    // check rebuilds an empty list.
                    if (Property.Items == null)
                        Property.Items = new List<Manager.Owner>();
                    return Property.Items;
                }
            }
            public Equin.ApplicationFramework.BindingListView<Manager.Owner> BindingListItems
            {
                // The view is constructed over Items, so reading BindingListItems first also
                // creates Items, and both refer to that same list.
                get
                {
                    // Also NonSerialized, so a deserialized object gets a fresh view on its first
                    // read.
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Manager.Owner>(Items);
                    return Property.BindingListItems;
                }
            }
            /// <summary>
            /// Setting a non-null id marks the object as an existing row, so Commit will Update it;
            /// setting null marks it as new, so Commit will Insert it. NeedsCommit is raised only
            /// when the value differs, but OnPropertyChanged fires on every set.
            /// </summary>
            public int? OwnerId { get { return Property.OwnerId; } set { if (Property.OwnerId != value) NeedsCommit = true; Property.OwnerId = value; if (value != null) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("OwnerId"); } }
            /// <summary>
            /// Every column setter below follows the same pattern: a differing value sets
            /// NeedsCommit, an equal one leaves it as it was, and the change notification is raised
            /// either way. String != is an ordinal comparison, so a change in letter case counts as
            /// a change.
            /// </summary>
            public string CompanyName { get { return Property.CompanyName; } set { if (Property.CompanyName != value) NeedsCommit = true; Property.CompanyName = value; OnPropertyChanged("CompanyName"); } }
            public string Title { get { return Property.Title; } set { if (Property.Title != value) NeedsCommit = true; Property.Title = value; OnPropertyChanged("Title"); } }
            public string ContactFirstName { get { return Property.ContactFirstName; } set { if (Property.ContactFirstName != value) NeedsCommit = true; Property.ContactFirstName = value; OnPropertyChanged("ContactFirstName"); } }
            public string ContactLastName { get { return Property.ContactLastName; } set { if (Property.ContactLastName != value) NeedsCommit = true; Property.ContactLastName = value; OnPropertyChanged("ContactLastName"); } }
            public string AddressLine1 { get { return Property.AddressLine1; } set { if (Property.AddressLine1 != value) NeedsCommit = true; Property.AddressLine1 = value; OnPropertyChanged("AddressLine1"); } }
            public string AddressLine2 { get { return Property.AddressLine2; } set { if (Property.AddressLine2 != value) NeedsCommit = true; Property.AddressLine2 = value; OnPropertyChanged("AddressLine2"); } }
            public string PostalCode { get { return Property.PostalCode; } set { if (Property.PostalCode != value) NeedsCommit = true; Property.PostalCode = value; OnPropertyChanged("PostalCode"); } }
            public string City { get { return Property.City; } set { if (Property.City != value) NeedsCommit = true; Property.City = value; OnPropertyChanged("City"); } }
            public string State { get { return Property.State; } set { if (Property.State != value) NeedsCommit = true; Property.State = value; OnPropertyChanged("State"); } }
            public string Country { get { return Property.Country; } set { if (Property.Country != value) NeedsCommit = true; Property.Country = value; OnPropertyChanged("Country"); } }
            public string PrimaryPhone { get { return Property.PrimaryPhone; } set { if (Property.PrimaryPhone != value) NeedsCommit = true; Property.PrimaryPhone = value; OnPropertyChanged("PrimaryPhone"); } }
            public string SecondaryPhone { get { return Property.SecondaryPhone; } set { if (Property.SecondaryPhone != value) NeedsCommit = true; Property.SecondaryPhone = value; OnPropertyChanged("SecondaryPhone"); } }
            public string FaxNumber { get { return Property.FaxNumber; } set { if (Property.FaxNumber != value) NeedsCommit = true; Property.FaxNumber = value; OnPropertyChanged("FaxNumber"); } }
            public string EmailAddress { get { return Property.EmailAddress; } set { if (Property.EmailAddress != value) NeedsCommit = true; Property.EmailAddress = value; OnPropertyChanged("EmailAddress"); } }

            /// <summary>
            /// Loads the owner's jobs once and caches them in Relation.Jobs; later reads return the
            /// cached list without querying again, even if OwnerId changes afterwards.
            /// </summary>
            public List<Manager.Job> Jobs { get {
                if (Relation.Jobs != null) return Relation.Jobs;
                // An owner without an id has nothing to filter on, so an empty list is cached
                // instead of querying; jobs added to that list are the ones Commit later writes.
                if (OwnerId != null)
                {
                    // Only OwnerId is set in the params, so every other Job filter stays null and
                    // matches any value.
                    Relation.Jobs = Manager.Job.Select(
                        new Manager.Job.SelectParams
                        {
                            OwnerId = OwnerId,
                        }
                    );
                }
                else
                {
                    Relation.Jobs = new List<Manager.Job>();
                }
                return Relation.Jobs;
            }}

            // Member Variables

            private bool IsNewRecord = true;
            /// <summary>
            /// Starts true so that a newly constructed Owner is written by its first Commit; the
            /// select methods clear it after loading a row.
            /// </summary>
            public bool NeedsCommit = true; // This must be public for the use of Bubble-up in the parent Model.  If only members of Manager.Xxx could reference it C# would be more elegant.
            /// <summary>
            /// Links the objects built from one result set in row order; the select methods walk
            /// this chain to build their lists, and SelectFirst returns its head with the rest
            /// still reachable here.
            /// </summary>
            public Manager.Owner Next = null;
            /// <summary>
            /// Holds the raw column values behind the public properties; the select methods and the
            /// constructor write these fields directly, which bypasses the NeedsCommit and
            /// notification side effects of the setters.
            /// </summary>
            [Serializable]
            private class Properties
            {
                // The default values are set to make proper defaults for null reference to non-null enforced types (string since MS C# has no non-nullable reference types).
                [NonSerialized]
                public List<Manager.Owner> Items;
                /// <summary>
                /// Excluded from serialization together with Items, so both are rebuilt lazily by
                /// their getters.
                /// </summary>
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<Manager.Owner> BindingListItems;
                /// <summary>
                /// Null until the row is loaded or assigned an id; the Jobs getter treats null as
                /// an owner with no stored row.
                /// </summary>
                public int? OwnerId = null;
                /// <summary>
                /// Strings default to empty rather than null, the same value Commit substitutes for
                /// a null column.
                /// </summary>
                public string CompanyName = string.Empty;
                public string Title = string.Empty;
                public string ContactFirstName = string.Empty;
                public string ContactLastName = string.Empty;
                public string AddressLine1 = string.Empty;
                public string AddressLine2 = string.Empty;
                public string PostalCode = string.Empty;
                public string City = string.Empty;
                public string State = string.Empty;
                public string Country = string.Empty;
                public string PrimaryPhone = string.Empty;
                public string SecondaryPhone = string.Empty;
                public string FaxNumber = string.Empty;
                public string EmailAddress = string.Empty;
            };
            /// <summary>
            /// Caches rows from related tables; a null entry means the rows are not loaded yet, and
            /// Commit then neither checks nor writes those children.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public List<Manager.Job> Jobs = null;
            };
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            /// <summary>
            /// Re-entry guard: it is set for the duration of Commit, so a second Commit on the same
            /// object during that time returns at once.
            /// </summary>
            private bool Committing = false;

            // Constructor

            public Owner() : base()
            {
            }

            // Constructor with defaults

            public Owner(
                string CompanyName = "",
                string Title = "",
                string ContactFirstName = "",
                string ContactLastName = "",
                string AddressLine1 = "",
                string AddressLine2 = "",
                string PostalCode = "",
                string City = "",
                string State = "",
                string Country = "",
                string PrimaryPhone = "",
                string SecondaryPhone = "",
                string FaxNumber = "",
                string EmailAddress = ""
            ) : base()
            {
                // Values go straight into Property, so no notifications are raised; IsNewRecord
                // and NeedsCommit keep their true defaults, so the first Commit inserts the row.
                // OwnerId is not a parameter because Commit takes it from Insert.
                Property.CompanyName = CompanyName;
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
            /// Filter for Select: each field left null matches any value, so an empty SelectParams
            /// returns every row, while a set field must match exactly.
            /// </summary>
            public class SelectParams
            {
                public int? OwnerId = null;
                public string CompanyName = null;
                public string Title = null;
                public string ContactFirstName = null;
                public string ContactLastName = null;
                public string AddressLine1 = null;
                public string AddressLine2 = null;
                public string PostalCode = null;
                public string City = null;
                public string State = null;
                public string Country = null;
                public string PrimaryPhone = null;
                public string SecondaryPhone = null;
                public string FaxNumber = null;
                public string EmailAddress = null;
            }

            /// <summary>
            /// Placeholder n stands for the n-th value argument, in the column order OwnerId,
            /// CompanyName and so on through EmailAddress. Each clause is true when its argument is
            /// null, so null acts as a wildcard. For example, if only City is set, the filter
            /// reduces to [City] equal to that value.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
OwnerId
FROM
[Owner]
WHERE
({0} is null OR [OwnerId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [Title] = {2})
 AND ({3} is null OR [ContactFirstName] = {3})
 AND ({4} is null OR [ContactLastName] = {4})
 AND ({5} is null OR [AddressLine1] = {5})
 AND ({6} is null OR [AddressLine2] = {6})
 AND ({7} is null OR [PostalCode] = {7})
 AND ({8} is null OR [City] = {8})
 AND ({9} is null OR [State] = {9})
 AND ({10} is null OR [Country] = {10})
 AND ({11} is null OR [PrimaryPhone] = {11})
 AND ({12} is null OR [SecondaryPhone] = {12})
 AND ({13} is null OR [FaxNumber] = {13})
 AND ({14} is null OR [EmailAddress] = {14})
";
            /// <summary>
            /// Uses the same filter as IdsQuery, so if every argument is null, each clause is true
            /// and every row of Owner matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Owner] WHERE
({0} is null OR [OwnerId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [Title] = {2})
 AND ({3} is null OR [ContactFirstName] = {3})
 AND ({4} is null OR [ContactLastName] = {4})
 AND ({5} is null OR [AddressLine1] = {5})
 AND ({6} is null OR [AddressLine2] = {6})
 AND ({7} is null OR [PostalCode] = {7})
 AND ({8} is null OR [City] = {8})
 AND ({9} is null OR [State] = {9})
 AND ({10} is null OR [Country] = {10})
 AND ({11} is null OR [PrimaryPhone] = {11})
 AND ({12} is null OR [SecondaryPhone] = {12})
 AND ({13} is null OR [FaxNumber] = {13})
 AND ({14} is null OR [EmailAddress] = {14})
";
            /// <summary>
            /// Takes only the 14 non-key columns, so its indices are shifted by one from the other
            /// commands: CompanyName is {0} here but {1} in SelectQuery, UpdateQuery and
            /// DeleteQuery.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Owner]
([CompanyName]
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
)

";
            /// <summary>
            /// Assigns the 14 non-key columns from {1} to {14} and picks the row by {0}, so
            /// argument order is the same as for SelectQuery.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Owner] SET
[CompanyName] = {1}
,[Title] = {2}
,[ContactFirstName] = {3}
,[ContactLastName] = {4}
,[AddressLine1] = {5}
,[AddressLine2] = {6}
,[PostalCode] = {7}
,[City] = {8}
,[State] = {9}
,[Country] = {10}
,[PrimaryPhone] = {11}
,[SecondaryPhone] = {12}
,[FaxNumber] = {13}
,[EmailAddress] = {14}
WHERE
([OwnerId] = {0})
";
            /// <summary>
            /// Returns the 15 columns in a fixed order; the loaders read row[0] as OwnerId through
            /// row[14] as EmailAddress, so reordering columns here means reordering those casts and
            /// ColumnTypes too.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[OwnerId]
,[CompanyName]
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
[Owner]
WHERE
({0} is null OR [OwnerId] = {0})
 AND ({1} is null OR [CompanyName] = {1})
 AND ({2} is null OR [Title] = {2})
 AND ({3} is null OR [ContactFirstName] = {3})
 AND ({4} is null OR [ContactLastName] = {4})
 AND ({5} is null OR [AddressLine1] = {5})
 AND ({6} is null OR [AddressLine2] = {6})
 AND ({7} is null OR [PostalCode] = {7})
 AND ({8} is null OR [City] = {8})
 AND ({9} is null OR [State] = {9})
 AND ({10} is null OR [Country] = {10})
 AND ({11} is null OR [PrimaryPhone] = {11})
 AND ({12} is null OR [SecondaryPhone] = {12})
 AND ({13} is null OR [FaxNumber] = {13})
 AND ({14} is null OR [EmailAddress] = {14})
";
            /// <summary>
            /// Holds one type per SelectQuery column in the same order, int for OwnerId and then 14
            /// strings; it is passed to Manager.Select by every full-row query in this class.
            /// </summary>
            static Type[] ColumnTypes = new Type[] { typeof(int), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) };

            /// <summary>
            /// This method Selects all owners that match the given parameters.
            /// The list will be sorted, but the sort is determined by ISAM return order in the DataBase implementation.
            /// Any parameter set to null is left unset and not included in the query.
            /// </summary>
            public static List<Manager.Owner> Select (SelectParams sp)
            {
                // Copies each filter into a local so the argument list to Manager.Select reads in
                // column order; sp must not be null, or this first read throws
                // NullReferenceException.
                var OwnerId = sp.OwnerId;
                var CompanyName = sp.CompanyName;
                var Title = sp.Title;
                var ContactFirstName = sp.ContactFirstName;
                var ContactLastName = sp.ContactLastName;
                var AddressLine1 = sp.AddressLine1;
                var AddressLine2 = sp.AddressLine2;
                var PostalCode = sp.PostalCode;
                var City = sp.City;
                var State = sp.State;
                var Country = sp.Country;
                var PrimaryPhone = sp.PrimaryPhone;
                var SecondaryPhone = sp.SecondaryPhone;
                var FaxNumber = sp.FaxNumber;
                var EmailAddress = sp.EmailAddress;
                // The arguments after ColumnTypes fill placeholders {0} to {14} of SelectQuery, in
                // order.
                List<object[]> rows = Manager.Select( 
                    SelectQuery,
                    ColumnTypes,
                    OwnerId, CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                Manager.Owner first = null;
                Manager.Owner work = null;
                // Builds the chain: the first row becomes first, and each later row is attached to
                // the previous object's Next, so work always points at the tail.
                foreach (object[] row in rows)
               {
                    if (work == null)
                    {
                        first = new Manager.Owner();
                        work = first;
                    }
                    else
                    {
                        work.Next = new Manager.Owner();
                        work = work.Next;
                    }
                    // These rows come from the table with their ids, so the objects are existing
                    // records and a later Commit updates rather than inserts them.
                    work.IsNewRecord = false;
                    // Fields are written through Property rather than the setters, so loading
                    // raises no change notifications.
                    work.Property.OwnerId = (int?) row[0];
                    work.Property.CompanyName = (string) row[1];
                    work.Property.Title = (string) row[2];
                    work.Property.ContactFirstName = (string) row[3];
                    work.Property.ContactLastName = (string) row[4];
                    work.Property.AddressLine1 = (string) row[5];
                    work.Property.AddressLine2 = (string) row[6];
                    work.Property.PostalCode = (string) row[7];
                    work.Property.City = (string) row[8];
                    work.Property.State = (string) row[9];
                    work.Property.Country = (string) row[10];
                    work.Property.PrimaryPhone = (string) row[11];
                    work.Property.SecondaryPhone = (string) row[12];
                    work.Property.FaxNumber = (string) row[13];
                    work.Property.EmailAddress = (string) row[14];
                }
                List<Manager.Owner> ret = new List<Manager.Owner>();
                // Walks the chain from its head and clears the true default of NeedsCommit, so
                // that Commit skips loaded objects that were never edited; with no rows the loop
                // does nothing and an empty list is returned.
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    ret.Add(first);
                }
                return ret;
            }
 
            /// <summary>
            /// This method selects the first owner found in a table scan for names that match the parameters.
            /// The row order might vary by multiple calls even if no change made to the table.
            /// Do not depend on finding a mathematically predictable "first".
            /// Any parameter set to null is left unset and not included in the query.
            /// </summary>
            public static Manager.Owner SelectFirst(
                int? OwnerId = null,
                string CompanyName = null,
                string Title = null,
                string ContactFirstName = null,
                string ContactLastName = null,
                string AddressLine1 = null,
                string AddressLine2 = null,
                string PostalCode = null,
                string City = null,
                string State = null,
                string Country = null,
                string PrimaryPhone = null,
                string SecondaryPhone = null,
                string FaxNumber = null,
                string EmailAddress = null
            )
            {
                // Runs the same query as Select and builds an object for every matching row, not
                // just the first.
                List<object[]> rows = Manager.Select(
                    SelectQuery,
                    ColumnTypes,
                    OwnerId, CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                Manager.Owner first = null;
                Manager.Owner work = null;
                // Builds the chain the same way as Select does.
                foreach (object[] row in rows)
                {
                    if (work == null)
                    {
                        first = new Manager.Owner();
                        work = first;
                    }
                    else
                    {
                        work.Next = new Manager.Owner();
                        work = work.Next;
                    }
                    work.IsNewRecord = false;
                    work.Property.OwnerId = (int?) row[0];
                    work.Property.CompanyName = (string) row[1];
                    work.Property.Title = (string) row[2];
                    work.Property.ContactFirstName = (string) row[3];
                    work.Property.ContactLastName = (string) row[4];
                    work.Property.AddressLine1 = (string) row[5];
                    work.Property.AddressLine2 = (string) row[6];
                    work.Property.PostalCode = (string) row[7];
                    work.Property.City = (string) row[8];
                    work.Property.State = (string) row[9];
                    work.Property.Country = (string) row[10];
                    work.Property.PrimaryPhone = (string) row[11];
                    work.Property.SecondaryPhone = (string) row[12];
                    work.Property.FaxNumber = (string) row[13];
                    work.Property.EmailAddress = (string) row[14];
                }
                // Only the head has NeedsCommit cleared; the objects reachable through its Next
                // keep the default true. Returns null when no row matched.
                if (first != null) first.NeedsCommit = false;
                if (first != null) return first;
                return null;
            }

            /// <summary>
            /// This method Selects all owners which match the given query word for word.
            /// This is the selectWithQuery that which calls Manager.Select!!!
            /// The list will be sorted, but the sort is determined by ISAM return order in the DataBase implementation.
            /// </summary>
            ///
            public static List<Manager.Owner> SelectWithQuery(string query,
                int? OwnerId = null,
                string CompanyName = null,
                string Title = null,
                string ContactFirstName = null,
                string ContactLastName = null,
                string AddressLine1 = null,
                string AddressLine2 = null,
                string PostalCode = null,
                string City = null,
                string State = null,
                string Country = null,
                string PrimaryPhone = null,
                string SecondaryPhone = null,
                string FaxNumber = null,
                string EmailAddress = null
            )
            {
                // The caller's query receives the same 15 arguments as placeholders {0} to {14}.
                // It must return the 15 columns in SelectQuery's order, since rows are read by
                // index and ColumnTypes is reused.
                List<object[]> rows = Manager.Select(
                    query,
                    ColumnTypes,
                    OwnerId, CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                Manager.Owner first = null;
                Manager.Owner work = null;
                foreach (object[] row in rows)
                {
                    if (work == null)
                    {
                        first = new Manager.Owner();
                        work = first;
                    }
                    else
                    {
                        work.Next = new Manager.Owner();
                        work = work.Next;
                    }
                    // IsNewRecord keeps its default true here, so Commit on an object from this
                    // method takes the Insert branch.
                    work.Property.OwnerId = (int?) row[0];
                    work.Property.CompanyName = (string) row[1];
                    work.Property.Title = (string) row[2];
                    work.Property.ContactFirstName = (string) row[3];
                    work.Property.ContactLastName = (string) row[4];
                    work.Property.AddressLine1 = (string) row[5];
                    work.Property.AddressLine2 = (string) row[6];
                    work.Property.PostalCode = (string) row[7];
                    work.Property.City = (string) row[8];
                    work.Property.State = (string) row[9];
                    work.Property.Country = (string) row[10];
                    work.Property.PrimaryPhone = (string) row[11];
                    work.Property.SecondaryPhone = (string) row[12];
                    work.Property.FaxNumber = (string) row[13];
                    work.Property.EmailAddress = (string) row[14];
                }
                // We don't set IsNewRecord because we are not sure we have all the values and some of those values might have changed.
                List<Manager.Owner> ret = new List<Manager.Owner>();
                // As in Select, NeedsCommit is cleared on every object in the chain.
                for (; first != null; first = first.Next)
                {
                    first.NeedsCommit = false;
                    ret.Add(first);
                }
                return ret;
            }

            /// <summary>
            /// This method selects all owner in the Table where its Primary Key is listed in the method argument.
            /// </summary>
            ///
            public static Manager.Owner SelectOne(
                int OwnerId
            )
            {
                // Filters on the key alone, because the 14 nulls make every other clause of
                // SelectQuery true.
                List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, OwnerId, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                Manager.Owner first = null;
                Manager.Owner work = null;
                // Built as in Select; the returned head is the first row, and any further rows
                // would be linked through its Next.
                foreach (object[] row in rows)
                {
                    if (work == null)
                    {
                        first = new Manager.Owner();
                        work = first;
                    }
                    else
                    {
                        work.Next = new Manager.Owner();
                        work = work.Next;
                    }
                    work.IsNewRecord = false;
                    work.Property.OwnerId = (int?) row[0];
                    work.Property.CompanyName = (string) row[1];
                    work.Property.Title = (string) row[2];
                    work.Property.ContactFirstName = (string) row[3];
                    work.Property.ContactLastName = (string) row[4];
                    work.Property.AddressLine1 = (string) row[5];
                    work.Property.AddressLine2 = (string) row[6];
                    work.Property.PostalCode = (string) row[7];
                    work.Property.City = (string) row[8];
                    work.Property.State = (string) row[9];
                    work.Property.Country = (string) row[10];
                    work.Property.PrimaryPhone = (string) row[11];
                    work.Property.SecondaryPhone = (string) row[12];
                    work.Property.FaxNumber = (string) row[13];
                    work.Property.EmailAddress = (string) row[14];
                }
                // Returns null when no row has this id; otherwise returns the loaded object with
                // NeedsCommit cleared.
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            /// <summary>
            /// This method deletes owners which match the given parameters.
            /// Any parameter set to null is left unset and not included in the command text.
            /// </summary>
            ///
            public static int Delete (
                int? OwnerId = null,
                string CompanyName = null,
                string Title = null,
                string ContactFirstName = null,
                string ContactLastName = null,
                string AddressLine1 = null,
                string AddressLine2 = null,
                string PostalCode = null,
                string City = null,
                string State = null,
                string Country = null,
                string PrimaryPhone = null,
                string SecondaryPhone = null,
                string FaxNumber = null,
                string EmailAddress = null
            )
            {
                // This function exists for use when there is a cascading delete between a table and a parent table.
                int deleted = 0;
                // With an id, only that owner's jobs are deleted here, through Manager.Job.Delete
                // with OwnerId passed and every other argument default or null; the owner row
                // itself is removed by the final command below.
                if (OwnerId != null)
                {
                    Manager.Job.Delete(default, default, default, null, null, null, null, null, null, null, null, default, default, default, default,
                        default, OwnerId, default, default, default, null, default, default, null);
                }
                else
                {
                    // Without an id, the ids of all owners matching the other filters are fetched
                    // first, using a single int column type.
                    List<object[]> rows = Manager.Select(IdsQuery, new Type[]{ typeof(int) },
                        OwnerId, CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                    foreach (object[] row in rows)
                    {
                        int id = (int) row[0];
                        // This recursive call passes only the id, so it takes the branch above: it
                        // removes that owner's jobs and then the owner row, and adds its count to
                        // deleted. For example, filters matching owners 4 and 9 lead to Delete(4)
                        // and Delete(9) before the final command runs with the original filters.
                        deleted += Delete(
                            id);
                    }
                }
                // Intended for single DELETE command on parent table, deleting all one to many children either with ON DELETE CASCADE or as separate control of foreign key id list.
                return deleted + Manager.Delete( 
                    DeleteQuery,
                    OwnerId, CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
            }

            /// <summary>
            /// This method Inserts an owner with the given parameters as its values.
            /// Auto number or Guid can NOT be set in database so they don't have parameters in the method call.
            /// </summary>
            public static int Insert(
                string CompanyName = null,
                string Title = null,
                string ContactFirstName = null,
                string ContactLastName = null,
                string AddressLine1 = null,
                string AddressLine2 = null,
                string PostalCode = null,
                string City = null,
                string State = null,
                string Country = null,
                string PrimaryPhone = null,
                string SecondaryPhone = null,
                string FaxNumber = null,
                string EmailAddress = null
            )
            {
                // Passes the 14 values into {0} to {13} of InsertQuery; Commit stores the returned
                // int as the new OwnerId.
                return Manager.Insert( 
                    InsertQuery,
                    CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
            }

            /// <summary>
            /// This method updates owners that match the given parameters.
            /// Any parameter set to null is left unset and not included in the command text.
            /// </summary>
            ///
            public static int Update(
                int? OwnerId = null,
                string CompanyName = null,
                string Title = null,
                string ContactFirstName = null,
                string ContactLastName = null,
                string AddressLine1 = null,
                string AddressLine2 = null,
                string PostalCode = null,
                string City = null,
                string State = null,
                string Country = null,
                string PrimaryPhone = null,
                string SecondaryPhone = null,
                string FaxNumber = null,
                string EmailAddress = null
            )
            {
                // OwnerId fills {0}, which selects the row; the other values fill {1} to {14} in
                // column order.
                return Manager.Update( 
                    UpdateQuery,
                    OwnerId, CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
            }

            /// <summary>
            /// This method generates an SQL update command basedupon the current state of the object.
            /// </summary>
            ///
            public void Commit()
            {
                if (Committing) return; // This is needed for two way hierachical structures.
                // Bubble-up: if this owner is unchanged but a loaded job has pending changes, the
                // owner is marked too, so the method goes on to commit the jobs. Jobs that were
                // never loaded are not checked.
                if (!NeedsCommit && Relation.Jobs != null)
                {
                    foreach(Job work in Relation.Jobs)
                    {
                        if (work.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                // Nothing is written when the row exists and neither it nor any loaded job
                // changed; a new record is always written, even if NeedsCommit is false.
                if (!IsNewRecord && !NeedsCommit) return;
                // NeedsCommit is cleared and Committing is set before any write, so a nested
                // Commit on this object during the writes returns at the guard.
                NeedsCommit = false;
                Committing = true;
                try
                {

                // Normalizes each column before writing: null becomes empty, and a value over 50
                // characters keeps only its first 50, so a 60-character CompanyName is stored as
                // characters 0 to 49. These assignments go through the public setters, so they
                // raise change notifications.
                if (CompanyName == null) CompanyName = string.Empty;
                if (CompanyName != null && CompanyName.Length > 50) CompanyName = CompanyName.Substring(0,50);
                if (Title == null) Title = string.Empty;
                if (Title != null && Title.Length > 50) Title = Title.Substring(0,50);
                if (ContactFirstName == null) ContactFirstName = string.Empty;
                if (ContactFirstName != null && ContactFirstName.Length > 50) ContactFirstName = ContactFirstName.Substring(0,50);
                if (ContactLastName == null) ContactLastName = string.Empty;
                if (ContactLastName != null && ContactLastName.Length > 50) ContactLastName = ContactLastName.Substring(0,50);
                if (AddressLine1 == null) AddressLine1 = string.Empty;
                if (AddressLine1 != null && AddressLine1.Length > 50) AddressLine1 = AddressLine1.Substring(0,50);
                if (AddressLine2 == null) AddressLine2 = string.Empty;
                if (AddressLine2 != null && AddressLine2.Length > 50) AddressLine2 = AddressLine2.Substring(0,50);
                if (PostalCode == null) PostalCode = string.Empty;
                if (PostalCode != null && PostalCode.Length > 50) PostalCode = PostalCode.Substring(0,50);
                if (City == null) City = string.Empty;
                if (City != null && City.Length > 50) City = City.Substring(0,50);
                if (State == null) State = string.Empty;
                if (State != null && State.Length > 50) State = State.Substring(0,50);
                if (Country == null) Country = string.Empty;
                if (Country != null && Country.Length > 50) Country = Country.Substring(0,50);
                if (PrimaryPhone == null) PrimaryPhone = string.Empty;
                if (PrimaryPhone != null && PrimaryPhone.Length > 50) PrimaryPhone = PrimaryPhone.Substring(0,50);
                if (SecondaryPhone == null) SecondaryPhone = string.Empty;
                if (SecondaryPhone != null && SecondaryPhone.Length > 50) SecondaryPhone = SecondaryPhone.Substring(0,50);
                if (FaxNumber == null) FaxNumber = string.Empty;
                if (FaxNumber != null && FaxNumber.Length > 50) FaxNumber = FaxNumber.Substring(0,50);
                if (EmailAddress == null) EmailAddress = string.Empty;
                if (EmailAddress != null && EmailAddress.Length > 50) EmailAddress = EmailAddress.Substring(0,50);
                // IsNewRecord picks the command: an existing row is updated by OwnerId, and a new
                // one is inserted.
                if (!IsNewRecord)
                {
                    Update(
                        OwnerId, CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                }
                else
                {
                    // Assigned through Property rather than the setter, so no notification is
                    // raised; IsNewRecord is then cleared explicitly, which the setter would
                    // otherwise have done.
                    Property.OwnerId = Insert(
                        CompanyName, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                    IsNewRecord = false;
                }
                // Children are written only when their list was already loaded; reading Jobs here
                // does not query, because Relation.Jobs is non-null.
                if (Relation.Jobs != null)
                {
                    foreach(Job work in Jobs)
                    {
                        // Each job gets this owner's id before its own Commit, so jobs added while
                        // the owner was new receive the id just returned by Insert. The cast
                        // throws InvalidOperationException if OwnerId is still null.
                        work.OwnerId = (int) OwnerId;
                        work.Commit();
                    }
                }
                }
                catch
                {
                    // Restores the pending flag so that a later Commit tries the writes again,
                    // then rethrows the original exception.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                // This flag is cleared whether the writes complete or throw, so later Commit
                // calls on this object still save.
                Committing = false;
                }
            }
        }
    }
}

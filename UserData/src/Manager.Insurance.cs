/*
 * Maps insurer records and job records between database rows and objects that track their own
 * changes. Static methods pass positional argument arrays to Manager.Select, Insert, Update and
 * Delete, and the select methods turn each sixteen-column result row into an Insurance marked as
 * stored and unchanged. Instances record edits in NeedsCommit. Commit cleans up the strings,
 * inserts or updates the insurer, then hands its id to each job already loaded through the cached
 * Jobs list and commits that job. Deleting an insurer removes its jobs first. The Job part holds
 * the SQL text for the [Job] table and property setters that track changes the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UserData;
using MVC;
using Equin.ApplicationFramework;

namespace UserData
{
    public partial class Manager
    {
        #region Insurance
        public partial class Insurance : Model, IInsurance
        {
            #region Variables
            /// <summary>
            /// One entry per column of a result row, in row order. Index 0 is read as an int
            /// (InsuranceId) and indexes 1 to 15 as strings, matching the casts in the select
            /// methods. Select, SelectFirst, SelectWithQuery and SelectOne all pass this array, so
            /// a query given to SelectWithQuery must return these sixteen columns in this order.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String), typeof(String) };

            /// <summary>
            /// Holds the column values of one record. The public setters and the parametrized
            /// constructor write here. The select methods fill it directly from row values, which
            /// bypasses the setters, so loading raises no change notifications. The string fields
            /// start as empty strings, not null.
            /// </summary>
            [Serializable]
            private class Properties 
            {
                /// <summary>
                /// Marked NonSerialized, so serializing the holder leaves this list out, and a
                /// deserialized copy has it null.
                /// </summary>
                [NonSerialized]
                public List<Insurance> Items;
                /// <summary>
                /// Also left out of serialization, so a deserialized copy starts with no view.
                /// </summary>
                [NonSerialized]
                public BindingListView<Insurance> BindingListItems;

                /// <summary>
                /// Null until the record is loaded by a select method or inserted by Commit, which
                /// stores the value returned by Insert here.
                /// </summary>
                public int? InsuranceId = null;
                public String CompanyName = String.Empty;
                public String InsuranceGroup = String.Empty;
                public String Title = String.Empty;
                public String ContactFirstName = String.Empty;
                public String ContactLastName = String.Empty;
                public String AddressLine1 = String.Empty;
                public String AddressLine2 = String.Empty;
                public String PostalCode = String.Empty;
                public String City = String.Empty;
                public String State = String.Empty;
                public String Country = String.Empty;
                public String PrimaryPhone = String.Empty;
                public String SecondaryPhone = String.Empty;
                public String FaxNumber = String.Empty;
                public String EmailAddress = String.Empty;
            }

            /// <summary>
            /// True for objects built by either constructor. The select methods set it to false,
            /// and Commit sets it to false after a successful Insert. Commit uses it to choose
            /// between Insert and Update, and it writes a new record even when NeedsCommit is
            /// false.
            /// </summary>
            private bool IsNewRecord = true;
            Properties Property = new Properties();

            /// <summary>
            /// Cache of related records loaded on demand. Jobs stays null until the Jobs property
            /// is first read, and Commit uses that null to tell whether any jobs need handling.
            /// </summary>
            [Serializable]
            private class Relations
            {
                public List<Job> Jobs = null;
            }

            /// <summary>
            /// Created with the object, so Relation itself is never null. Only its Jobs list starts
            /// out unset.
            /// </summary>
            Relations Relation = new Relations();

            #region Properties

            
            /// <summary>
            /// NeedsCommit is set only when the value differs by ordinal string comparison. The
            /// assignment and the PropertyChanged notification happen on every set, even when the
            /// value is the same. A setter never clears NeedsCommit; only the select methods and
            /// Commit do.
            /// </summary>
            public String SecondaryPhone
            {
                get { return Property.SecondaryPhone; }
                set { if (Property.SecondaryPhone != value) NeedsCommit = true; Property.SecondaryPhone = value; OnPropertyChanged("SecondaryPhone"); }
            }
            public String FaxNumber
            {
                get { return Property.FaxNumber; }
                set { if (Property.FaxNumber != value) NeedsCommit = true; Property.FaxNumber = value; OnPropertyChanged("FaxNumber"); }
            }
            /// <summary>
            /// Commit passes values through this setter when it cuts them to 50 characters. For
            /// example, a 60-character address is changed to its first 50 characters, which sets
            /// NeedsCommit again and raises PropertyChanged.
            /// </summary>
            public String EmailAddress
            {
                get { return Property.EmailAddress; }
                set { if (Property.EmailAddress != value) NeedsCommit = true; Property.EmailAddress = value; OnPropertyChanged("EmailAddress"); }
            }


            #endregion

            #region Relationships

            /// <summary>
            /// Loaded on first read and then cached in Relation.Jobs. Later reads return the same
            /// list object even if the stored jobs change, because nothing here clears the cache.
            /// </summary>
            public List<Job> Jobs
            {
                get
                {
                    if (Relation.Jobs != null) return Relation.Jobs; else
                    {
                        // A record without an id has no stored jobs to find, so an empty list is
                        // cached and no query is run. Jobs added to that list get this record's id
                        // and are committed when Commit runs.
                        if (InsuranceId.HasValue)
                        {

                            // Only InsuranceId is set in the parameters. Every other filter of
                            // Job.SelectParams keeps its default.
                            Relation.Jobs = Job.Select(
                            new Job.SelectParams
                            {
                                InsuranceId = this.InsuranceId
                            });
                        }
                        else
                        {
                            Relation.Jobs = new List<Job>();
                        }
                        return Relation.Jobs;
                    }
                }
            }

            #endregion

            #endregion

            #region Constructors
            /// <summary>
            /// Leaves every string empty, InsuranceId null, and IsNewRecord and NeedsCommit both
            /// true, so the first Commit inserts the record.
            /// </summary>
            public Insurance()
            {

            }
            /// <summary>
            /// Writes the arguments straight to the backing fields, so no PropertyChanged events
            /// fire. The record stays new with NeedsCommit true, and nothing is stored until Commit
            /// runs. An explicit null argument is kept as null here, and Commit later turns it into
            /// an empty string.
            /// </summary>
            public Insurance(
                String CompanyName = "",
                String InsuranceGroup = "",
                String Title = "",
                String ContactFirstName = "",
                String ContactLastName = "",
                String AddressLine1 = "",
                String AddressLine2 = "",
                String PostalCode = "",
                String City = "",
                String State = "",
                String Country = "",
                String PrimaryPhone = "",
                String SecondaryPhone = "",
                String FaxNumber = "",
                String EmailAddress = ""
                  )
            {

                Property.CompanyName = CompanyName;
                Property.InsuranceGroup = InsuranceGroup;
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
            #endregion

            #region Methods

            #region Select
            
            /// <summary>
            /// Filter values for Select, copied into the query arguments by position. Each one
            /// starts as null and is passed to Manager.Select unchanged. Set only the fields you
            /// want to filter on.
            /// </summary>
            public class SelectParams
            {
                public int? InsuranceId = null;
                public String CompanyName = null;
                public String InsuranceGroup = null;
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
            }

            /// <summary>
            /// Copies each filter into an argument array in ColumnTypes order, then turns each
            /// result row into an Insurance. The objects are first chained through Next and then
            /// gathered into the list in row order. An empty result gives an empty list, never
            /// null. A null sp throws NullReferenceException at the first field read.
            /// </summary>
            public static List<Insurance> Select(
            SelectParams sp)
            {
                int? InsuranceId = sp.InsuranceId;
                String CompanyName = sp.CompanyName;
                String InsuranceGroup = sp.InsuranceGroup;
                String Title = sp.Title;
                String ContactFirstName = sp.ContactFirstName;
                String ContactLastName = sp.ContactLastName;
                String AddressLine1 = sp.AddressLine1;
                String AddressLine2 = sp.AddressLine2;
                String PostalCode = sp.PostalCode;
                String City = sp.City;
                String State = sp.State;
                String Country = sp.Country;
                String PrimaryPhone = sp.PrimaryPhone;
                String SecondaryPhone = sp.SecondaryPhone;
                String FaxNumber = sp.FaxNumber;
                String EmailAddress = sp.EmailAddress;
                // The arguments are matched by position. Swapping two entries would send one
                // filter value to the other's placeholder without raising any error.
                List<object[]> rows = Manager.Select(SelectQuery,
                ColumnTypes,
                new object[] {
                    InsuranceId,
                    CompanyName,
                    InsuranceGroup,
                    Title,
                    ContactFirstName,
                    ContactLastName,
                    AddressLine1,
                    AddressLine2,
                    PostalCode,
                    City,
                    State,
                    Country,
                    PrimaryPhone,
                    SecondaryPhone,
                    FaxNumber,
                    EmailAddress
				});

                Insurance first = null;
                Insurance current = null;
                foreach (object[] row in rows)
                {
                    // The first row starts the chain, and each later row is linked behind the
                    // previous one through Next. Those links are left in place on the returned
                    // objects.
                    if (current == null)
                    {
                        first = new Insurance();
                        current = first;
                    }
                    else
                    {
                        current.Next = new Insurance();
                        current = current.Next;
                    }
                    // Marks the object as stored, so Commit will Update it rather than Insert it.
                    current.IsNewRecord = false;
					// Each cast needs the exact boxed type. Index 0 must hold an int, and the
					// other indexes must hold strings or null. Any other boxed value, such as a
					// long at index 0 or a DBNull, throws InvalidCastException.
					current.Property.InsuranceId = (int)row[0];
					current.Property.CompanyName = (String)row[1];
					current.Property.InsuranceGroup = (String)row[2];
					current.Property.Title = (String)row[3];
					current.Property.ContactFirstName = (String)row[4];
					current.Property.ContactLastName = (String)row[5];
					current.Property.AddressLine1 = (String)row[6];
					current.Property.AddressLine2 = (String)row[7];
					current.Property.PostalCode = (String)row[8];
					current.Property.City = (String)row[9];
					current.Property.State = (String)row[10];
					current.Property.Country = (String)row[11];
					current.Property.PrimaryPhone = (String)row[12];
					current.Property.SecondaryPhone = (String)row[13];
					current.Property.FaxNumber = (String)row[14];
					current.Property.EmailAddress = (String)row[15];
                }

                List<Insurance> results = new List<Insurance>();
                while (first != null)
                {
                    // Filling the fields left NeedsCommit at its initial true. Clearing it here
                    // keeps a freshly loaded record from being written back by the next Commit.
                    // Example: two rows build the chain A then B, this loop clears both flags, and
                    // the result is the list A, B.
                    first.NeedsCommit = false;
                    results.Add(first);
                    first = first.Next;
                }
                return results;
            }

            /// <summary>
            /// Runs the same query as Select but takes each filter as an optional argument. It
            /// still reads every matching row and builds an object for each, then returns only the
            /// first, or null when nothing matches.
            /// </summary>
            public static Insurance SelectFirst(
            int? InsuranceId = null,
            String CompanyName = null,
            String InsuranceGroup = null,
            String Title = null,
            String ContactFirstName = null,
            String ContactLastName = null,
            String AddressLine1 = null,
            String AddressLine2 = null,
            String PostalCode = null,
            String City = null,
            String State = null,
            String Country = null,
            String PrimaryPhone = null,
            String SecondaryPhone = null,
            String FaxNumber = null,
            String EmailAddress = null)
            {
                List<object[]> rows = Manager.Select(SelectQuery,
                ColumnTypes,
                new object[] {
                    InsuranceId,
                    CompanyName,
                    InsuranceGroup,
                    Title,
                    ContactFirstName,
                    ContactLastName,
                    AddressLine1,
                    AddressLine2,
                    PostalCode,
                    City,
                    State,
                    Country,
                    PrimaryPhone,
                    SecondaryPhone,
                    FaxNumber,
                    EmailAddress
				});

                Insurance first = null;
                Insurance current = null;
                foreach (object[] row in rows)
                {
                    if (current == null)
                    {
                        first = new Insurance();
                        current = first;
                    }
                    else
                    {
                        current.Next = new Insurance();
                        current = current.Next;
                    }
                    current.IsNewRecord = false;
					current.Property.InsuranceId = (int)row[0];
					current.Property.CompanyName = (String)row[1];
					current.Property.InsuranceGroup = (String)row[2];
					current.Property.Title = (String)row[3];
					current.Property.ContactFirstName = (String)row[4];
					current.Property.ContactLastName = (String)row[5];
					current.Property.AddressLine1 = (String)row[6];
					current.Property.AddressLine2 = (String)row[7];
					current.Property.PostalCode = (String)row[8];
					current.Property.City = (String)row[9];
					current.Property.State = (String)row[10];
					current.Property.Country = (String)row[11];
					current.Property.PrimaryPhone = (String)row[12];
					current.Property.SecondaryPhone = (String)row[13];
					current.Property.FaxNumber = (String)row[14];
					current.Property.EmailAddress = (String)row[15];
                }

                // Only the first object has NeedsCommit cleared. The rest of the chain, still
                // reachable through first.Next, keeps it true.
                if (first != null)
                    first.NeedsCommit = false;

                if (first != null)
                    return first;
                else
                    return null;
            }

            /// <summary>
            /// Runs query text supplied by the caller with the same sixteen arguments, and converts
            /// the rows exactly as Select does. The query must return its columns in ColumnTypes
            /// order, and any placeholders it uses receive the arguments by position.
            /// </summary>
            public static List<Insurance> SelectWithQuery(string query,
            int? InsuranceId = null,
            String CompanyName = null,
            String InsuranceGroup = null,
            String Title = null,
            String ContactFirstName = null,
            String ContactLastName = null,
            String AddressLine1 = null,
            String AddressLine2 = null,
            String PostalCode = null,
            String City = null,
            String State = null,
            String Country = null,
            String PrimaryPhone = null,
            String SecondaryPhone = null,
            String FaxNumber = null,
            String EmailAddress = null)
            {
                List<object[]> rows = Manager.Select(query,
                ColumnTypes,
                new object[] {
                    InsuranceId,
                    CompanyName,
                    InsuranceGroup,
                    Title,
                    ContactFirstName,
                    ContactLastName,
                    AddressLine1,
                    AddressLine2,
                    PostalCode,
                    City,
                    State,
                    Country,
                    PrimaryPhone,
                    SecondaryPhone,
                    FaxNumber,
                    EmailAddress
				});

                Insurance first = null;
                Insurance current = null;
                foreach (object[] row in rows)
                {
                    if (current == null)
                    {
                        first = new Insurance();
                        current = first;
                    }
                    else
                    {
                        current.Next = new Insurance();
                        current = current.Next;
                    }
                    current.IsNewRecord = false;
					current.Property.InsuranceId = (int)row[0];
					current.Property.CompanyName = (String)row[1];
					current.Property.InsuranceGroup = (String)row[2];
					current.Property.Title = (String)row[3];
					current.Property.ContactFirstName = (String)row[4];
					current.Property.ContactLastName = (String)row[5];
					current.Property.AddressLine1 = (String)row[6];
					current.Property.AddressLine2 = (String)row[7];
					current.Property.PostalCode = (String)row[8];
					current.Property.City = (String)row[9];
					current.Property.State = (String)row[10];
					current.Property.Country = (String)row[11];
					current.Property.PrimaryPhone = (String)row[12];
					current.Property.SecondaryPhone = (String)row[13];
					current.Property.FaxNumber = (String)row[14];
					current.Property.EmailAddress = (String)row[15];
                }

                List<Insurance> results = new List<Insurance>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    results.Add(first);
                    first = first.Next;
                }
                return results;
            }

            /// <summary>
            /// Looks up a record by a required id, with every other argument null. If more than one
            /// row comes back, only the first is returned. If none comes back, the result is null.
            /// </summary>
            public static Insurance SelectOne(int InsuranceId)
			{
                List<object[]> rows = Manager.Select(SelectQuery,
                ColumnTypes,
                new object[] {
                    InsuranceId,
                    null,//CompanyName,
                    null,//InsuranceGroup,
                    null,//Title,
                    null,//ContactFirstName,
                    null,//ContactLastName,
                    null,//AddressLine1,
                    null,//AddressLine2,
                    null,//PostalCode,
                    null,//City,
                    null,//State,
                    null,//Country,
                    null,//PrimaryPhone,
                    null,//SecondaryPhone,
                    null,//FaxNumber,
                    null//EmailAddress
				});

                Insurance first = null;
                Insurance current = null;
                foreach (object[] row in rows)
                {
                    if (current == null)
                    {
                        first = new Insurance();
                        current = first;
                    }
                    else
                    {
                        current.Next = new Insurance();
                        current = current.Next;
                    }
                    current.IsNewRecord = false;
					current.Property.InsuranceId = (int)row[0];
					current.Property.CompanyName = (String)row[1];
					current.Property.InsuranceGroup = (String)row[2];
					current.Property.Title = (String)row[3];
					current.Property.ContactFirstName = (String)row[4];
					current.Property.ContactLastName = (String)row[5];
					current.Property.AddressLine1 = (String)row[6];
					current.Property.AddressLine2 = (String)row[7];
					current.Property.PostalCode = (String)row[8];
					current.Property.City = (String)row[9];
					current.Property.State = (String)row[10];
					current.Property.Country = (String)row[11];
					current.Property.PrimaryPhone = (String)row[12];
					current.Property.SecondaryPhone = (String)row[13];
					current.Property.FaxNumber = (String)row[14];
					current.Property.EmailAddress = (String)row[15];
                }

                if (first != null)
                    first.NeedsCommit = false;
                return first;
			}

			#endregion Select

			#region Delete
			
            /// <summary>
            /// Removes the matching insurers, and their jobs before them, and returns a count made
            /// from the Manager.Delete results. With an id, the jobs carrying that InsuranceId go
            /// first, and their count is not added to the result. Without an id, the branch below
            /// handles each matching insurer by its id.
            /// </summary>
            public static int Delete(
            int? InsuranceId = null,
            String CompanyName = null,
            String InsuranceGroup = null,
            String Title = null,
            String ContactFirstName = null,
            String ContactLastName = null,
            String AddressLine1 = null,
            String AddressLine2 = null,
            String PostalCode = null,
            String City = null,
            String State = null,
            String Country = null,
            String PrimaryPhone = null,
            String SecondaryPhone = null,
            String FaxNumber = null,
            String EmailAddress = null)
            {
                int deleted = 0;
                #region Delete foreign objects.
                if (InsuranceId != null)
                {
                    // Removes the jobs before the insurer row, so no job row with this InsuranceId
                    // is left once the insurer is gone. The number that Job.Delete returns is
                    // discarded.
                    Job.Delete(
                    InsuranceId: InsuranceId);
                }
                else
                {
                    // Without an id, the matching insurer ids are looked up first. Each one is
                    // passed back in here, which removes that insurer's jobs and then that
                    // insurer. Their counts are added to that of the delete below.
                    List<object[]> rows = Manager.Select(IdsQuery,
                    new Type[] { typeof(int) },
                    new object[] {
                        InsuranceId,
                        CompanyName,
                        InsuranceGroup,
                        Title,
                        ContactFirstName,
                        ContactLastName,
                        AddressLine1,
                        AddressLine2,
                        PostalCode,
                        City,
                        State,
                        Country,
                        PrimaryPhone,
                        SecondaryPhone,
                        FaxNumber,
                        EmailAddress
				});
                    foreach (object[] row in rows)
                    {
                        // Each recursive call has an id, so it takes the first branch and never
                        // recurses again. Example: if the filters match ids 3 and 8, the jobs of 3
                        // are deleted, then insurer 3, then the jobs of 8 and insurer 8. The two
                        // counts are added to deleted.
                        int insuranceId = (int)row[0];
                        deleted += Delete(InsuranceId: insuranceId);
                    }
                }
                #endregion Delete foreign objects.

                #region Delete this object.
                // Runs with the caller's original filters even after the loop above. Rows the loop
                // already removed no longer exist, so they cannot be matched a second time.
                return deleted + Manager.Delete(DeleteQuery,
                new object[] {
                    InsuranceId,
                    CompanyName,
                    InsuranceGroup,
                    Title,
                    ContactFirstName,
                    ContactLastName,
                    AddressLine1,
                    AddressLine2,
                    PostalCode,
                    City,
                    State,
                    Country,
                    PrimaryPhone,
                    SecondaryPhone,
                    FaxNumber,
                    EmailAddress
				});
                #endregion Delete this object.
            }

            #endregion Delete

            #region Insert

            /// <summary>
            /// Takes no id. Commit stores the value Manager.Insert returns as the record's
            /// InsuranceId. The arguments are positional and start with CompanyName.
            /// </summary>
            public static int Insert(
            String CompanyName = null,
            String InsuranceGroup = null,
            String Title = null,
            String ContactFirstName = null,
            String ContactLastName = null,
            String AddressLine1 = null,
            String AddressLine2 = null,
            String PostalCode = null,
            String City = null,
            String State = null,
            String Country = null,
            String PrimaryPhone = null,
            String SecondaryPhone = null,
            String FaxNumber = null,
            String EmailAddress = null
            )
            {
                return Manager.Insert(InsertQuery,
                new object[] {
                    CompanyName,
                    InsuranceGroup,
                    Title,
                    ContactFirstName,
                    ContactLastName,
                    AddressLine1,
                    AddressLine2,
                    PostalCode,
                    City,
                    State,
                    Country,
                    PrimaryPhone,
                    SecondaryPhone,
                    FaxNumber,
                    EmailAddress
				});
            }

            #endregion Insert

            #region Update
            /// <summary>
            /// Passes the id first and then every column value. All sixteen values are always sent,
            /// so any optional argument left out goes to the query as null.
            /// </summary>
            public static int Update(
            int? InsuranceId = null,
            String CompanyName = null,
            String InsuranceGroup = null,
            String Title = null,
            String ContactFirstName = null,
            String ContactLastName = null,
            String AddressLine1 = null,
            String AddressLine2 = null,
            String PostalCode = null,
            String City = null,
            String State = null,
            String Country = null,
            String PrimaryPhone = null,
            String SecondaryPhone = null,
            String FaxNumber = null,
            String EmailAddress = null)
            {
                return Manager.Update(UpdateQuery,
                new object[] {
                    InsuranceId,
                    CompanyName,
                    InsuranceGroup,
                    Title,
                    ContactFirstName,
                    ContactLastName,
                    AddressLine1,
                    AddressLine2,
                    PostalCode,
                    City,
                    State,
                    Country,
                    PrimaryPhone,
                    SecondaryPhone,
                    FaxNumber,
                    EmailAddress
				});
            }

            #endregion Update

            /// <summary>
            /// Writes this insurer and then its loaded jobs. It returns early when a commit of this
            /// object is already running. It also returns early when the record is stored and
            /// neither it nor any loaded job is marked as changed. The insurer is written before
            /// the jobs so that a newly inserted id can be handed to them.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A change in any loaded job marks the insurer as changed, so the job loop below
                // runs even when the insurer's own fields are unchanged. If Jobs was never read,
                // this check is skipped.
                if (!NeedsCommit && Relation.Jobs != null)
                {

                    foreach (Job row in Relation.Jobs)
                    {
                        if (row.NeedsCommit)
                        {
                            NeedsCommit = true;
                            break;
                        }
                    }
                }
                if (!IsNewRecord && !NeedsCommit) return;
                // Cleared before the writes. If any later step throws, the catch block sets it
                // back, so a failed commit leaves the record marked as changed.
                NeedsCommit = false;

                // While the writes below run, another Commit call on this same object returns at
                // once instead of writing twice.
                Committing = true;
                try
                {
                // Each string is set to empty when it is null and cut to its first 50 characters
                // when it is longer. For example, a 62-character value keeps characters 0 to 49.
                // These assignments go through the public setters, so a value changed here raises
                // PropertyChanged and, for the setters shown, sets NeedsCommit again after it was
                // cleared.
                if (CompanyName == null) CompanyName = String.Empty;
                if (CompanyName != null && CompanyName.Length > 50) CompanyName = CompanyName.Substring(0, 50);
                if (InsuranceGroup == null) InsuranceGroup = String.Empty;
                if (InsuranceGroup != null && InsuranceGroup.Length > 50) InsuranceGroup = InsuranceGroup.Substring(0, 50);
                if (Title == null) Title = String.Empty;
                if (Title != null && Title.Length > 50) Title = Title.Substring(0, 50);
                if (ContactFirstName == null) ContactFirstName = String.Empty;
                if (ContactFirstName != null && ContactFirstName.Length > 50) ContactFirstName = ContactFirstName.Substring(0, 50);
                if (ContactLastName == null) ContactLastName = String.Empty;
                if (ContactLastName != null && ContactLastName.Length > 50) ContactLastName = ContactLastName.Substring(0, 50);
                if (AddressLine1 == null) AddressLine1 = String.Empty;
                if (AddressLine1 != null && AddressLine1.Length > 50) AddressLine1 = AddressLine1.Substring(0, 50);
                if (AddressLine2 == null) AddressLine2 = String.Empty;
                if (AddressLine2 != null && AddressLine2.Length > 50) AddressLine2 = AddressLine2.Substring(0, 50);
                if (PostalCode == null) PostalCode = String.Empty;
                if (PostalCode != null && PostalCode.Length > 50) PostalCode = PostalCode.Substring(0, 50);
                if (City == null) City = String.Empty;
                if (City != null && City.Length > 50) City = City.Substring(0, 50);
                if (State == null) State = String.Empty;
                if (State != null && State.Length > 50) State = State.Substring(0, 50);
                if (Country == null) Country = String.Empty;
                if (Country != null && Country.Length > 50) Country = Country.Substring(0, 50);
                if (PrimaryPhone == null) PrimaryPhone = String.Empty;
                if (PrimaryPhone != null && PrimaryPhone.Length > 50) PrimaryPhone = PrimaryPhone.Substring(0, 50);
                if (SecondaryPhone == null) SecondaryPhone = String.Empty;
                if (SecondaryPhone != null && SecondaryPhone.Length > 50) SecondaryPhone = SecondaryPhone.Substring(0, 50);
                if (FaxNumber == null) FaxNumber = String.Empty;
                if (FaxNumber != null && FaxNumber.Length > 50) FaxNumber = FaxNumber.Substring(0, 50);
                if (EmailAddress == null) EmailAddress = String.Empty;
                if (EmailAddress != null && EmailAddress.Length > 50) EmailAddress = EmailAddress.Substring(0, 50);
                // IsNewRecord decides which write runs. An existing record is updated by its
                // InsuranceId, and the row count that Update returns is not checked.
                if (!IsNewRecord)
                {
                    Update(InsuranceId, CompanyName, InsuranceGroup, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                }
                else
                {
                    // IsNewRecord is set only after Insert returns. If the insert throws, the
                    // record stays new and a later Commit tries the insert again. Committing is
                    // cleared in that case as well, so a later Commit on this object runs again.
                    Property.InsuranceId = Insert(CompanyName, InsuranceGroup, Title, ContactFirstName, ContactLastName, AddressLine1, AddressLine2, PostalCode, City, State, Country, PrimaryPhone, SecondaryPhone, FaxNumber, EmailAddress);
                    IsNewRecord = false;
                }

                // Writes only jobs that are already loaded. If Jobs was never read, no job query
                // is made here. Each job gets this insurer's id before its own Commit, which links
                // jobs added to a new insurer to the id just inserted.
                if (Relation.Jobs != null)
                {
                    foreach (Job row in Jobs)
                    {
                        row.InsuranceId = InsuranceId.Value;
                        row.Commit();
                    }
                }
                }
                catch
                {
                    // Restores the changed flag so a later Commit tries again, then rethrows the
                    // original exception.
                    NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }
            /// <summary>
            /// True only while Commit is writing. The finally block clears it on both success and
            /// failure.
            /// </summary>
            private bool Committing = false;

            #endregion Methods
            /// <summary>
            /// Starts true and is set by the setters when a value changes. The select methods clear
            /// it for loaded records, and Commit clears it before writing.
            /// </summary>
            public bool NeedsCommit = true;
            /// <summary>
            /// Links the objects that the select methods build from consecutive rows. The link
            /// stays set on the objects they return.
            /// </summary>
            public Insurance Next = null;
        }
        #endregion
        #region Job
        [Serializable]
        public partial class Job : Model, IJob
        {
            #region Variables

            #region Queries

            /// <summary>
            /// Returns only JobId for the rows that match the filters. Each condition has the form
            /// "({n} is null OR [column] = {n})", so a null in position n removes that condition.
            /// Placeholders 0 to 23 follow the column order of SelectQuery.
            /// </summary>
            internal const string IdsQuery = "\r\nSELECT\r\nJobId\r\nFROM\r\n[Job]\r\nWHERE\r\n({0} is null OR [JobId] = {0})\r\n AND ({1} is null OR [CreateDate] = {1})\r\n AND ({2} is null OR [CloseDate] = {2})\r\n AND ({3} is null OR [RepairOrderNumber] = {3})\r\n AND ({4} is null OR [OwnerClaim] = {4})\r\n AND ({5} is null OR [Status] = {5})\r\n AND ({6} is null OR [EMSType] = {6})\r\n AND ({7} is null OR [EstimateID] = {7})\r\n AND ({8} is null OR [InvoiceId] = {8})\r\n AND ({9} is null OR [CreatedBy] = {9})\r\n AND ({10} is null OR [LastModifiedBy] = {10})\r\n AND ({11} is null OR [RefinishHours] = {11})\r\n AND ({12} is null OR [RepairHours] = {12})\r\n AND ({13} is null OR [PaymentAmount] = {13})\r\n AND ({14} is null OR [Allowance] = {14})\r\n AND ({15} is null OR [VehicleId] = {15})\r\n AND ({16} is null OR [OwnerId] = {16})\r\n AND ({17} is null OR [InsuranceId] = {17})\r\n AND ({18} is null OR [BillToId] = {18})\r\n AND ({19} is null OR [PanelSelectorId] = {19})\r\n AND ({20} is null OR [JobDescription] = {20})\r\n AND ({21} is null OR [TotalCost] = {21})\r\n AND ({22} is null OR [TotalPrice] = {22})\r\n AND ({23} is null OR [AssignedTo] = {23})\r\n";
            /// <summary>
            /// Uses the same conditions as IdsQuery. When every argument is null, each condition is
            /// true, and the statement matches every row of [Job].
            /// </summary>
            internal const string DeleteQuery = "\r\nDELETE FROM [Job] WHERE\r\n({0} is null OR [JobId] = {0})\r\n AND ({1} is null OR [CreateDate] = {1})\r\n AND ({2} is null OR [CloseDate] = {2})\r\n AND ({3} is null OR [RepairOrderNumber] = {3})\r\n AND ({4} is null OR [OwnerClaim] = {4})\r\n AND ({5} is null OR [Status] = {5})\r\n AND ({6} is null OR [EMSType] = {6})\r\n AND ({7} is null OR [EstimateID] = {7})\r\n AND ({8} is null OR [InvoiceId] = {8})\r\n AND ({9} is null OR [CreatedBy] = {9})\r\n AND ({10} is null OR [LastModifiedBy] = {10})\r\n AND ({11} is null OR [RefinishHours] = {11})\r\n AND ({12} is null OR [RepairHours] = {12})\r\n AND ({13} is null OR [PaymentAmount] = {13})\r\n AND ({14} is null OR [Allowance] = {14})\r\n AND ({15} is null OR [VehicleId] = {15})\r\n AND ({16} is null OR [OwnerId] = {16})\r\n AND ({17} is null OR [InsuranceId] = {17})\r\n AND ({18} is null OR [BillToId] = {18})\r\n AND ({19} is null OR [PanelSelectorId] = {19})\r\n AND ({20} is null OR [JobDescription] = {20})\r\n AND ({21} is null OR [TotalCost] = {21})\r\n AND ({22} is null OR [TotalPrice] = {22})\r\n AND ({23} is null OR [AssignedTo] = {23})\r\n";
            /// <summary>
            /// Lists only the 23 columns after JobId, so its placeholders run from 0 to 22, shifted
            /// by one from the other queries. For example, CreateDate is {0} here but {1} in
            /// SelectQuery and UpdateQuery. This text supplies no JobId.
            /// </summary>
            internal const string InsertQuery = "\r\nINSERT INTO [Job]\r\n([CreateDate]\r\n,[CloseDate]\r\n,[RepairOrderNumber]\r\n,[OwnerClaim]\r\n,[Status]\r\n,[EMSType]\r\n,[EstimateID]\r\n,[InvoiceId]\r\n,[CreatedBy]\r\n,[LastModifiedBy]\r\n,[RefinishHours]\r\n,[RepairHours]\r\n,[PaymentAmount]\r\n,[Allowance]\r\n,[VehicleId]\r\n,[OwnerId]\r\n,[InsuranceId]\r\n,[BillToId]\r\n,[PanelSelectorId]\r\n,[JobDescription]\r\n,[TotalCost]\r\n,[TotalPrice]\r\n,[AssignedTo])\r\nVALUES\r\n(\r\n{0}\r\n,{1}\r\n,{2}\r\n,{3}\r\n,{4}\r\n,{5}\r\n,{6}\r\n,{7}\r\n,{8}\r\n,{9}\r\n,{10}\r\n,{11}\r\n,{12}\r\n,{13}\r\n,{14}\r\n,{15}\r\n,{16}\r\n,{17}\r\n,{18}\r\n,{19}\r\n,{20}\r\n,{21}\r\n,{22}\r\n)\r\n\r\n";
            /// <summary>
            /// Sets all 23 non-key columns from placeholders 1 to 23 and finds the row only by
            /// JobId in placeholder 0. There is no "is null" shortcut, so a null id does not widen
            /// the match to every row as it does in the filter queries.
            /// </summary>
            internal const string UpdateQuery = "\r\nUPDATE [Job] SET\r\n[CreateDate] = {1}\r\n,[CloseDate] = {2}\r\n,[RepairOrderNumber] = {3}\r\n,[OwnerClaim] = {4}\r\n,[Status] = {5}\r\n,[EMSType] = {6}\r\n,[EstimateID] = {7}\r\n,[InvoiceId] = {8}\r\n,[CreatedBy] = {9}\r\n,[LastModifiedBy] = {10}\r\n,[RefinishHours] = {11}\r\n,[RepairHours] = {12}\r\n,[PaymentAmount] = {13}\r\n,[Allowance] = {14}\r\n,[VehicleId] = {15}\r\n,[OwnerId] = {16}\r\n,[InsuranceId] = {17}\r\n,[BillToId] = {18}\r\n,[PanelSelectorId] = {19}\r\n,[JobDescription] = {20}\r\n,[TotalCost] = {21}\r\n,[TotalPrice] = {22}\r\n,[AssignedTo] = {23}\r\nWHERE\r\n([JobId] = {0})\r\n";
            /// <summary>
            /// Returns all 24 columns, JobId first and AssignedTo last, filtered by the same
            /// conditions as IdsQuery.
            /// </summary>
            internal const string SelectQuery = "\r\nSELECT\r\n[JobId]\r\n,[CreateDate]\r\n,[CloseDate]\r\n,[RepairOrderNumber]\r\n,[OwnerClaim]\r\n,[Status]\r\n,[EMSType]\r\n,[EstimateID]\r\n,[InvoiceId]\r\n,[CreatedBy]\r\n,[LastModifiedBy]\r\n,[RefinishHours]\r\n,[RepairHours]\r\n,[PaymentAmount]\r\n,[Allowance]\r\n,[VehicleId]\r\n,[OwnerId]\r\n,[InsuranceId]\r\n,[BillToId]\r\n,[PanelSelectorId]\r\n,[JobDescription]\r\n,[TotalCost]\r\n,[TotalPrice]\r\n,[AssignedTo]\r\nFROM\r\n[Job]\r\nWHERE\r\n({0} is null OR [JobId] = {0})\r\n AND ({1} is null OR [CreateDate] = {1})\r\n AND ({2} is null OR [CloseDate] = {2})\r\n AND ({3} is null OR [RepairOrderNumber] = {3})\r\n AND ({4} is null OR [OwnerClaim] = {4})\r\n AND ({5} is null OR [Status] = {5})\r\n AND ({6} is null OR [EMSType] = {6})\r\n AND ({7} is null OR [EstimateID] = {7})\r\n AND ({8} is null OR [InvoiceId] = {8})\r\n AND ({9} is null OR [CreatedBy] = {9})\r\n AND ({10} is null OR [LastModifiedBy] = {10})\r\n AND ({11} is null OR [RefinishHours] = {11})\r\n AND ({12} is null OR [RepairHours] = {12})\r\n AND ({13} is null OR [PaymentAmount] = {13})\r\n AND ({14} is null OR [Allowance] = {14})\r\n AND ({15} is null OR [VehicleId] = {15})\r\n AND ({16} is null OR [OwnerId] = {16})\r\n AND ({17} is null OR [InsuranceId] = {17})\r\n AND ({18} is null OR [BillToId] = {18})\r\n AND ({19} is null OR [PanelSelectorId] = {19})\r\n AND ({20} is null OR [JobDescription] = {20})\r\n AND ({21} is null OR [TotalCost] = {21})\r\n AND ({22} is null OR [TotalPrice] = {22})\r\n AND ({23} is null OR [AssignedTo] = {23})\r\n";

            #endregion Queries

            #region Enum-esque Data

            /// <summary>
            /// Private to Job, so only Job's own code can use these status texts.
            /// </summary>
            const string strJobStatus_Open = "Open";
            const string strJobStatus_Closed = "Closed";
            const string strJobStatus_Deleted = "Deleted";

            #endregion Enum-esque Data

            #region List Management

            public List<Job> Items
            {
                get
                {
                    // Created the first time it is read. BindingListItems reads Items, so the
                    // view is always built over a real list.
                    if (Property.Items == null) Property.Items = new List<Job>();

                    return Property.Items;
                }
            }
            /// <summary>
            /// Built once over the list that Items returns and then cached in Property. Later reads
            /// return the same view object.
            /// </summary>
            public BindingListView<Job> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new BindingListView<Job>(Items);
                    return Property.BindingListItems;
                }
            }

            #endregion List Management

            /// <summary>
            /// Uses nullable comparison: null equals null, but null and 5 are not equal, so only a
            /// real change sets NeedsCommit. Setting the id also sets IsNewRecord every time,
            /// whether or not the value changed. Any value marks the job as stored, and null marks
            /// it as new.
            /// </summary>
            public int? JobId
            {
                get { return Property.JobId; }
                set
                {
                    int? n = Property.JobId;
                    int? v = value;
                    if (n != v) NeedsCommit = true;
                    Property.JobId = value;
                    if (value.HasValue)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    OnPropertyChanged("JobId");
                }
            }
            /// <summary>
            /// A plain DateTime compared by value. It can never be null, unlike CloseDate.
            /// </summary>
            public System.DateTime CreateDate
            {
                get { return Property.CreateDate; }
                set { if (Property.CreateDate != value) NeedsCommit = true; Property.CreateDate = value; OnPropertyChanged("CreateDate"); }
            }
            /// <summary>
            /// Compared through nullable locals, so changing from null to a date, or from a date to
            /// null, counts as a change.
            /// </summary>
            public System.DateTime? CloseDate
            {
                get { return Property.CloseDate; }
                set
                {
                    System.DateTime? n = Property.CloseDate;
                    System.DateTime? v = value;
                    if (n != v) NeedsCommit = true;
                    Property.CloseDate = value;
                    OnPropertyChanged("CloseDate");
                }
            }
            public String RepairOrderNumber
            {
                get { return Property.RepairOrderNumber; }
                set { if (Property.RepairOrderNumber != value) NeedsCommit = true; Property.RepairOrderNumber = value; OnPropertyChanged("RepairOrderNumber"); }
            }
            public string OwnerClaim
            {
                get { return Property.OwnerClaim; }
                set { if (Property.OwnerClaim != value) NeedsCommit = true; Property.OwnerClaim = value; OnPropertyChanged("OwnerClaim"); }
            }
            /// <summary>
            /// Stored as given. The status texts above are not checked here, so any string can be
            /// set.
            /// </summary>
            public String Status
            {
                get { return Property.Status; }
                set { if (Property.Status != value) NeedsCommit = true; Property.Status = value; OnPropertyChanged("Status"); }
            }
            public String EMSType
            {
                get { return Property.EMSType; }
                set { if (Property.EMSType != value) NeedsCommit = true; Property.EMSType = value; OnPropertyChanged("EMSType"); }
            }
            public String EstimateID
            {
                get { return Property.EstimateID; }
                set { if (Property.EstimateID != value) NeedsCommit = true; Property.EstimateID = value; OnPropertyChanged("EstimateID"); }
            }
            public String InvoiceId
            {
                get { return Property.InvoiceId; }
                set { if (Property.InvoiceId != value) NeedsCommit = true; Property.InvoiceId = value; OnPropertyChanged("InvoiceId"); }
            }
            public String CreatedBy
            {
                get { return Property.CreatedBy; }
                set { if (Property.CreatedBy != value) NeedsCommit = true; Property.CreatedBy = value; OnPropertyChanged("CreatedBy"); }
            }
            public String LastModifiedBy
            {
                get { return Property.LastModifiedBy; }
                set { if (Property.LastModifiedBy != value) NeedsCommit = true; Property.LastModifiedBy = value; OnPropertyChanged("LastModifiedBy"); }
            }
            /// <summary>
            /// Compared as decimal values, so 1.5 and 1.50 are equal and do not set NeedsCommit.
            /// </summary>
            public decimal RefinishHours
            {
                get { return Property.RefinishHours; }
                set { if (Property.RefinishHours != value) NeedsCommit = true; Property.RefinishHours = value; OnPropertyChanged("RefinishHours"); }
            }

            #endregion Variables
        }
        #endregion
    }
}

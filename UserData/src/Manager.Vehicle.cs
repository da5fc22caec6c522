/*
 * Maps a Vehicle table row to an observable object nested in Manager, with static helpers that
 * read, insert, update and delete rows through Manager.Select, Insert, Update and Delete, using
 * SQL templates whose numbered placeholders are filled in argument order. Property setters track
 * unsaved edits in NeedsCommit, while IsNewRecord decides whether Commit runs an insert or an
 * update. Query results are first chained through Next into a linked list, then copied into a List
 * with their dirty flags cleared. A vehicle's jobs load lazily and, once loaded, are saved by
 * Commit after the vehicle row, each receiving its id.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace UserData
{
    public partial class Manager
    {

        [Serializable]
	    public partial class Vehicle : Model, IVehicle
	    {

		    #region Base

		    /// <summary>
		    /// Set when the object is loaded from a query, given a non-null VehicleId, or inserted;
		    /// Commit inserts while it is true and updates otherwise.
		    /// </summary>
		    bool IsNewRecord = true;
			/// <summary>
			/// Starts true, so a freshly constructed vehicle is saved by Commit; the select helpers
			/// clear it after filling rows, and each setter raises it again when a value actually
			/// changes.
			/// </summary>
			public bool NeedsCommit = true;
			/// <summary>
			/// Links rows while a select helper builds its result; the list-returning helpers copy
			/// the chain into a List but leave the links in place.
			/// </summary>
			public Vehicle Next = null;

            #endregion Base

            #region Properties

                #region Collections

                /// <summary>
                /// Created on first read and kept in Property; because that field is not
                /// serialized, a deserialized vehicle gets a new empty list on its next access.
                /// </summary>
                public List<Vehicle> Items
                {
                    get
                    {
                        if (Property.Items == null) Property.Items = new List<Vehicle>();
                        return Property.Items;
                    }
                }
                /// <summary>
                /// Cached after the first read, so later reads return the same view over the same
                /// list.
                /// </summary>
                public BindingListView<Vehicle> BindingListItems
                {
                    get
                    {
                        // Wraps the list from the Items getter, which creates it when needed.
                        if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Vehicle>(Items);
                        return Property.BindingListItems;
                    }
                }
                
            #endregion Collections

                #region Value

                /// <summary>
                /// Besides tracking dirtiness, this setter sets IsNewRecord: assigning null makes
                /// the next Commit insert, and any id makes it update the row with that id.
                /// </summary>
                public int? VehicleId
                {
                    get { return Property.VehicleId; }
                    set
                    {
                        if (Property.VehicleId != value)
                            NeedsCommit = true;
                        Property.VehicleId = value;
                        // For example, setting VehicleId to 12 on a new vehicle makes the next
                        // Commit run UpdateQuery against id 12 instead of inserting.
                        IsNewRecord = (value == null) ? true : false;
                        // The change event is raised even when the value is unchanged; only
                        // NeedsCommit depends on the comparison, and the other setters follow the
                        // same pattern.
                        OnPropertyChanged("VehicleId");
                    }
                }
                public string VIN
                {
                    get { return Property.VIN; }
                    set
                    {
                        // String comparison is by value, so assigning an equal string does not
                        // mark the vehicle dirty; Commit later trims VIN to 50 characters.
                        if (Property.VIN != value)
                            NeedsCommit = true;
                        Property.VIN = value;
                        OnPropertyChanged("VIN");
                    }
                }
                /// <summary>
                /// Kept as a string; Commit cuts it to its first 4 characters before saving.
                /// </summary>
                public string Year
                {
                    get { return Property.Year; }
                    set
                    {
                        if (Property.Year != value)
                            NeedsCommit = true;
                        Property.Year = value;
                        OnPropertyChanged("Year");
                    }
                }
                public string Type
                {
                    get { return Property.Type; }
                    set
                    {
                        if (Property.Type != value)
                            NeedsCommit = true;
                        Property.Type = value;
                        OnPropertyChanged("Type");
                    }
                }
                public string Make
                {
                    get { return Property.Make; }
                    set
                    {
                        if (Property.Make != value)
                            NeedsCommit = true;
                        Property.Make = value;
                        OnPropertyChanged("Make");
                    }
                }
                public string Model
                {
                    get { return Property.Model; }
                    set
                    {
                        if (Property.Model != value)
                            NeedsCommit = true;
                        Property.Model = value;
                        OnPropertyChanged("Model");
                    }
                }
                public string Description
                {
                    get { return Property.Description; }
                    set
                    {
                        if (Property.Description != value)
                            NeedsCommit = true;
                        Property.Description = value;
                        OnPropertyChanged("Description");
                    }
                }
                public string License
                {
                    get { return Property.License; }
                    set
                    {
                        if (Property.License != value)
                            NeedsCommit = true;
                        Property.License = value;
                        OnPropertyChanged("License");
                    }
                }
                public string State
                {
                    get { return Property.State; }
                    set
                    {
                        if (Property.State != value)
                            NeedsCommit = true;
                        Property.State = value;
                        OnPropertyChanged("State");
                    }
                }
                /// <summary>
                /// The only non-string value; Commit saves it without normalizing, and SelectParams
                /// filters on it through a nullable decimal.
                /// </summary>
                public decimal Mileage
                {
                    get { return Property.Mileage; }
                    set
                    {
                        if (Property.Mileage != value)
                            NeedsCommit = true;
                        Property.Mileage = value;
                        OnPropertyChanged("Mileage");
                    }
                }
                public string ColorDescription
                {
                    get { return Property.ColorDescription; }
                    set
                    {
                        if (Property.ColorDescription != value)
                            NeedsCommit = true;
                        Property.ColorDescription = value;
                        OnPropertyChanged("ColorDescription");
                    }
                }
                public string ColorFamily
                {
                    get { return Property.ColorFamily; }
                    set
                    {
                        if (Property.ColorFamily != value)
                            NeedsCommit = true;
                        Property.ColorFamily = value;
                        OnPropertyChanged("ColorFamily");
                    }
                }
                public string ColorCode
                {
                    get { return Property.ColorCode; }
                    set
                    {
                        if (Property.ColorCode != value)
                            NeedsCommit = true;
                        Property.ColorCode = value;
                        OnPropertyChanged("ColorCode");
                    }
                }
                /// <summary>
                /// Commit allows up to 150 characters here, three times the 50 used for the other
                /// text columns.
                /// </summary>
                public string Notes
                {
                    get { return Property.Notes; }
                    set
                    {
                        if (Property.Notes != value)
                            NeedsCommit = true;
                        Property.Notes = value;
                        OnPropertyChanged("Notes");
                    }
                }

	            /// <summary>
	            /// Raw storage behind the public properties; the select helpers and the constructor
	            /// write it directly, which skips change events and dirty tracking.
	            /// </summary>
	            [Serializable]
	            class Properties
	            {
                    /// <summary>
                    /// Not serialized, so both collections are null after deserialization and the
                    /// getters recreate them on demand.
                    /// </summary>
                    [NonSerialized]
                    public List<Vehicle> Items;
                    [NonSerialized]
                    public BindingListView<Vehicle> BindingListItems;
                    /// <summary>
                    /// Null marks a vehicle with no database row yet; text fields default to empty
                    /// strings and Mileage to zero, matching how Commit turns null text into empty
                    /// strings.
                    /// </summary>
                    public int? VehicleId = null;
                    public string VIN = String.Empty;
                    public string Year = String.Empty;
                    public string Type = String.Empty;
                    public string Make = String.Empty;
                    public string Model = String.Empty;
                    public string Description = String.Empty;
                    public string License = String.Empty;
                    public string State = String.Empty;
                    public decimal Mileage = 0m;
                    public string ColorDescription = String.Empty;
                    public string ColorFamily = String.Empty;
                    public string ColorCode = String.Empty;
                    public string Notes = String.Empty;
                }
                /// <summary>
                /// One instance per vehicle, created with the object and never replaced.
                /// </summary>
                Properties Property = new Properties();

            #endregion Value
            #endregion Properties
            #region Submodel

                /// <summary>
                /// Loaded once and cached: with an id, the jobs whose VehicleId matches are
                /// fetched; without one, an empty list is made so jobs can be added before the
                /// vehicle is saved. Once this has been read, Commit saves every job in the list.
                /// </summary>
                public List<Job> Jobs
                {
                    get
                    {
                        // Returns the cached list whenever it exists, even if VehicleId has
                        // changed since it was loaded.
                        if (Relation.Jobs != null) return Relation.Jobs;
                        if (VehicleId != null)
                            Relation.Jobs = Manager.Job.Select(new Manager.Job.SelectParams() { VehicleId = VehicleId });
                        else
                            Relation.Jobs = new List<Job>();
                        return Relation.Jobs;
                    }
                }
            
            #endregion Submodel

            #region Relations

                /// <summary>
                /// Holds loaded child collections; a null Jobs means the jobs were never read, and
                /// Commit then leaves them alone.
                /// </summary>
                [Serializable]
                class Relations
                {
                    public List<Job> Jobs = null;
                }
                Relations Relation = new Relations();

            #endregion Relations

            #region Constructors
		            
	            /// <summary>
	            /// Leaves every field at its default, so the vehicle is a new, dirty record with no
	            /// id.
	            /// </summary>
	            public Vehicle()
	            {
	            }

                /// <summary>
                /// Writes straight to Property, so no change events fire; IsNewRecord and
                /// NeedsCommit stay true and the first Commit inserts the row.
                /// </summary>
                public Vehicle(
                    string VIN = "",
                    string Year = "",
                    string Type = "",
                    string Make = "",
                    string Model = "",
                    string Description = "",
                    string License = "",
                    string State = "",
                    decimal Mileage = 0m,
                    string ColorDescription = "",
                    string ColorFamily = "",
                    string ColorCode = "",
                    string Notes = "")
	            {
	                Property.VIN = VIN;
	                Property.Year = Year;
	                Property.Type = Type;
	                Property.Make = Make;
	                Property.Model = Model;
	                Property.Description = Description;
	                Property.License = License;
	                Property.State = State;
	                Property.Mileage = Mileage;
	                Property.ColorDescription = ColorDescription;
	                Property.ColorFamily = ColorFamily;
	                Property.ColorCode = ColorCode;
	                Property.Notes = Notes;
		        }

            #endregion Constructors

            #region Functions

                #region Selection

                    /// <summary>
                    /// Expected type of each result column in SelectQuery's order from VehicleId to
                    /// Notes; the select helpers cast each row by the same indexes, so index 9 is
                    /// the decimal Mileage.
                    /// </summary>
                    private static System.Type[] ColumnTypes = new Type[]
                    {
                        typeof(int),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(decimal),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                        typeof(string),
                    };

	            #region Params

	            /// <summary>
	            /// Null means no filter on that column; setting only Make to "X" selects every
	            /// vehicle whose Make equals "X".
	            /// </summary>
	            public class SelectParams
	            {
                    public int? VehicleId = null;
			        public string VIN = null;
			        public string Year = null;
			        public string Type = null;
			        public string Make = null;
			        public string Model = null;
			        public string Description = null;
			        public string License = null;
			        public string State = null;
			        public decimal? Mileage = null;
			        public string ColorDescription = null;
			        public string ColorFamily = null;
			        public string ColorCode = null;
			        public string Notes = null;
                }

		        #endregion Params

	            #region Queries

	            /// <summary>
	            /// Placeholder {n} takes the n-th filter argument; each clause is true when its
	            /// argument is null, so with all arguments null every id in the table matches.
	            /// </summary>
	            internal const string IdsQuery = @"
SELECT
VehicleId
FROM
[Vehicle]
WHERE
({0} is null OR [VehicleId] = {0})
 AND ({1} is null OR [VIN] = {1})
 AND ({2} is null OR [Year] = {2})
 AND ({3} is null OR [Type] = {3})
 AND ({4} is null OR [Make] = {4})
 AND ({5} is null OR [Model] = {5})
 AND ({6} is null OR [Description] = {6})
 AND ({7} is null OR [License] = {7})
 AND ({8} is null OR [State] = {8})
 AND ({9} is null OR [Mileage] = {9})
 AND ({10} is null OR [ColorDescription] = {10})
 AND ({11} is null OR [ColorFamily] = {11})
 AND ({12} is null OR [ColorCode] = {12})
 AND ({13} is null OR [Notes] = {13})
";
	            /// <summary>
	            /// Same filter pattern as IdsQuery, so with all arguments null it matches every
	            /// row.
	            /// </summary>
	            internal const string DeleteQuery = @"
DELETE FROM [Vehicle] WHERE
({0} is null OR [VehicleId] = {0})
 AND ({1} is null OR [VIN] = {1})
 AND ({2} is null OR [Year] = {2})
 AND ({3} is null OR [Type] = {3})
 AND ({4} is null OR [Make] = {4})
 AND ({5} is null OR [Model] = {5})
 AND ({6} is null OR [Description] = {6})
 AND ({7} is null OR [License] = {7})
 AND ({8} is null OR [State] = {8})
 AND ({9} is null OR [Mileage] = {9})
 AND ({10} is null OR [ColorDescription] = {10})
 AND ({11} is null OR [ColorFamily] = {11})
 AND ({12} is null OR [ColorCode] = {12})
 AND ({13} is null OR [Notes] = {13})
";
	            /// <summary>
	            /// VehicleId is not listed, so the database supplies it; {0} to {12} take VIN
	            /// through Notes in that order.
	            /// </summary>
	            internal const string InsertQuery =
		            @"
INSERT INTO [Vehicle]
([VIN]
,[Year]
,[Type]
,[Make]
,[Model]
,[Description]
,[License]
,[State]
,[Mileage]
,[ColorDescription]
,[ColorFamily]
,[ColorCode]
,[Notes])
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
)

";
	            /// <summary>
	            /// {0} is the id and appears only in the WHERE clause; {1} to {13} overwrite all
	            /// thirteen other columns.
	            /// </summary>
	            internal const string UpdateQuery =
		            @"
UPDATE [Vehicle] SET
[VIN] = {1}
,[Year] = {2}
,[Type] = {3}
,[Make] = {4}
,[Model] = {5}
,[Description] = {6}
,[License] = {7}
,[State] = {8}
,[Mileage] = {9}
,[ColorDescription] = {10}
,[ColorFamily] = {11}
,[ColorCode] = {12}
,[Notes] = {13}
WHERE
([VehicleId] = {0})
";
	            /// <summary>
	            /// Returns the fourteen columns in the order ColumnTypes and the row readers
	            /// expect, filtered the same way as IdsQuery.
	            /// </summary>
	            internal const string SelectQuery = @"
SELECT
[VehicleId]
,[VIN]
,[Year]
,[Type]
,[Make]
,[Model]
,[Description]
,[License]
,[State]
,[Mileage]
,[ColorDescription]
,[ColorFamily]
,[ColorCode]
,[Notes]
FROM
[Vehicle]
WHERE
({0} is null OR [VehicleId] = {0})
 AND ({1} is null OR [VIN] = {1})
 AND ({2} is null OR [Year] = {2})
 AND ({3} is null OR [Type] = {3})
 AND ({4} is null OR [Make] = {4})
 AND ({5} is null OR [Model] = {5})
 AND ({6} is null OR [Description] = {6})
 AND ({7} is null OR [License] = {7})
 AND ({8} is null OR [State] = {8})
 AND ({9} is null OR [Mileage] = {9})
 AND ({10} is null OR [ColorDescription] = {10})
 AND ({11} is null OR [ColorFamily] = {11})
 AND ({12} is null OR [ColorCode] = {12})
 AND ({13} is null OR [Notes] = {13})
";

	            #endregion Queries


	            #region Functions


                /// <summary>
                /// sp must be non-null; its fields are unpacked and passed in placeholder order.
                /// Rows are chained with Next, then copied to a List in query order with
                /// NeedsCommit cleared, so no match gives an empty list.
                /// </summary>
                public static List<Vehicle> Select(SelectParams sp)
                {
                    int? VehicleId = sp.VehicleId;
                    string VIN = sp.VIN;
                    string Year = sp.Year;
                    string Type = sp.Type;
                    string Make = sp.Make;
                    string Model = sp.Model;
                    string Description = sp.Description;
                    string License = sp.License;
                    string State = sp.State;
                    decimal? Mileage = sp.Mileage;
                    string ColorDescription = sp.ColorDescription;
                    string ColorFamily = sp.ColorFamily;
                    string ColorCode = sp.ColorCode;
                    string Notes = sp.Notes;
                    List<object[]> ldr = Manager.Select(
                       SelectQuery,
                       ColumnTypes,
                       VehicleId, VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
                    // FirstRow keeps the head while LastRow follows the tail, so each new row is
                    // appended in query order.
                    Vehicle FirstRow = null, LastRow = null;
                    foreach (object[] fr in ldr)
                    {
                        if (LastRow == null)
                        {
                            FirstRow = new Vehicle(); ;
                            LastRow = FirstRow;
                        }
                        else
                        {
                            LastRow.Next = new Vehicle(); ;
                            LastRow = LastRow.Next;
                        }
                        // Writing Property directly bypasses the setters, so no change events fire
                        // and IsNewRecord is set explicitly; each cast relies on the matching
                        // ColumnTypes entry.
                        LastRow.IsNewRecord = false;
                        LastRow.Property.VehicleId = (int)(fr[0]);
                        LastRow.Property.VIN = (string)(fr[1]);
                        LastRow.Property.Year = (string)(fr[2]);
                        LastRow.Property.Type = (string)(fr[3]);
                        LastRow.Property.Make = (string)(fr[4]);
                        LastRow.Property.Model = (string)(fr[5]);
                        LastRow.Property.Description = (string)(fr[6]);
                        LastRow.Property.License = (string)(fr[7]);
                        LastRow.Property.State = (string)(fr[8]);
                        LastRow.Property.Mileage = (decimal)(fr[9]);
                        LastRow.Property.ColorDescription = (string)(fr[10]);
                        LastRow.Property.ColorFamily = (string)(fr[11]);
                        LastRow.Property.ColorCode = (string)(fr[12]);
                        LastRow.Property.Notes = (string)(fr[13]);
                    }
                    // Vehicles start with NeedsCommit true, so it is cleared here for every loaded
                    // row; three matching rows give a list of three clean, non-new objects.
                    List<Vehicle> l = new List<Vehicle>();
                    while (FirstRow != null)
                    {
                        FirstRow.NeedsCommit = false;
                        l.Add(FirstRow);
                        FirstRow = FirstRow.Next;
                    }
                    return l;
                }

                /// <summary>
                /// Runs the full filter and builds every matching row, but returns only the head,
                /// or null when none match; further rows stay reachable through Next.
                /// </summary>
                public static Vehicle SelectFirst(
                    int? VehicleId = null,
                    string VIN = null,
                    string Year = null,
                    string Type = null,
                    string Make = null,
                    string Model = null,
                    string Description = null,
                    string License = null,
                    string State = null,
                    decimal? Mileage = null,
                    string ColorDescription = null,
                    string ColorFamily = null,
                    string ColorCode = null,
                    string Notes = null)
                {
                    List<object[]> ldr = Manager.Select(
                       SelectQuery,
                       ColumnTypes,
                       VehicleId
                       , VIN
                       , Year
                       , Type
                       , Make
                       , Model
                       , Description
                       , License
                       , State
                       , Mileage
                       , ColorDescription
                       , ColorFamily
                       , ColorCode
                       , Notes);
                    Vehicle FirstRow = null, LastRow = null;
                    foreach (object[] fr in ldr)
                    {
                        if (LastRow == null)
                        {
                            FirstRow = new Vehicle(); ;
                            LastRow = FirstRow;
                        }
                        else
                        {
                            LastRow.Next = new Vehicle(); ;
                            LastRow = LastRow.Next;
                        }
                        LastRow.IsNewRecord = false;
                        LastRow.Property.VehicleId = (int)(fr[0]);
                        LastRow.Property.VIN = (string)(fr[1]);
                        LastRow.Property.Year = (string)(fr[2]);
                        LastRow.Property.Type = (string)(fr[3]);
                        LastRow.Property.Make = (string)(fr[4]);
                        LastRow.Property.Model = (string)(fr[5]);
                        LastRow.Property.Description = (string)(fr[6]);
                        LastRow.Property.License = (string)(fr[7]);
                        LastRow.Property.State = (string)(fr[8]);
                        LastRow.Property.Mileage = (decimal)(fr[9]);
                        LastRow.Property.ColorDescription = (string)(fr[10]);
                        LastRow.Property.ColorFamily = (string)(fr[11]);
                        LastRow.Property.ColorCode = (string)(fr[12]);
                        LastRow.Property.Notes = (string)(fr[13]);
                    }
                    // Only the returned head is marked clean; rows behind it on Next keep
                    // NeedsCommit true.
                    if (FirstRow != null) FirstRow.NeedsCommit = false;
                    return FirstRow;
                }

                /// <summary>
                /// The caller's query must return the same fourteen columns in ColumnTypes order,
                /// since rows are read by index, and it receives the fourteen filter values for
                /// placeholders {0} to {13}.
                /// </summary>
                public static List<Vehicle> SelectWithQuery(string query,
                    int? VehicleId = null,
                    string VIN = null,
                    string Year = null,
                    string Type = null,
                    string Make = null,
                    string Model = null,
                    string Description = null,
                    string License = null,
                    string State = null,
                    decimal? Mileage = null,
                    string ColorDescription = null,
                    string ColorFamily = null,
                    string ColorCode = null,
                    string Notes = null)
                {
                    List<object[]> ldr = Manager.Select(
                       query,
                       ColumnTypes,
                       VehicleId, VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
                    Vehicle FirstRow = null, LastRow = null;
                    foreach (object[] fr in ldr)
                    {
                        if (LastRow == null)
                        {
                            FirstRow = new Vehicle(); ;
                            LastRow = FirstRow;
                        }
                        else
                        {
                            LastRow.Next = new Vehicle(); ;
                            LastRow = LastRow.Next;
                        }
                        LastRow.IsNewRecord = false;
                        LastRow.Property.VehicleId = (int)(fr[0]);
                        LastRow.Property.VIN = (string)(fr[1]);
                        LastRow.Property.Year = (string)(fr[2]);
                        LastRow.Property.Type = (string)(fr[3]);
                        LastRow.Property.Make = (string)(fr[4]);
                        LastRow.Property.Model = (string)(fr[5]);
                        LastRow.Property.Description = (string)(fr[6]);
                        LastRow.Property.License = (string)(fr[7]);
                        LastRow.Property.State = (string)(fr[8]);
                        LastRow.Property.Mileage = (decimal)(fr[9]);
                        LastRow.Property.ColorDescription = (string)(fr[10]);
                        LastRow.Property.ColorFamily = (string)(fr[11]);
                        LastRow.Property.ColorCode = (string)(fr[12]);
                        LastRow.Property.Notes = (string)(fr[13]);
                    }
                    List<Vehicle> l = new List<Vehicle>();
                    while (FirstRow != null)
                    {
                        FirstRow.NeedsCommit = false;
                        l.Add(FirstRow);
                        FirstRow = FirstRow.Next;
                    }
                    return l;
                }

	            /// <summary>
	            /// Filters on the id alone by passing null for the thirteen other placeholders;
	            /// returns null when no row has that id.
	            /// </summary>
	            public static Vehicle SelectOne(int VehicleId)
	            {
	                List<object[]> ldr = Manager.Select(
	                    SelectQuery, 
	                    ColumnTypes,
	                    VehicleId, null, null, null, null, null, null, null, null, null, null, null, null, null);
	                Vehicle FirstRow = null, LastRow = null;
	                foreach (object[] fr in ldr)
	                {
	                    if (LastRow == null)
	                    {
	                        FirstRow = new Vehicle();;
	                        LastRow = FirstRow;
	                    }
	                    else
	                    {
	                        LastRow.Next = new Vehicle();;
	                        LastRow = LastRow.Next;
	                    }
	                    LastRow.IsNewRecord = false;
	                    LastRow.Property.VehicleId = (int)(fr[0]);
				                    LastRow.Property.VIN = (string)(fr[1]);
				                    LastRow.Property.Year = (string)(fr[2]);
				                    LastRow.Property.Type = (string)(fr[3]);
				                    LastRow.Property.Make = (string)(fr[4]);
				                    LastRow.Property.Model = (string)(fr[5]);
				                    LastRow.Property.Description = (string)(fr[6]);
				                    LastRow.Property.License = (string)(fr[7]);
				                    LastRow.Property.State = (string)(fr[8]);
				                    LastRow.Property.Mileage = (decimal)(fr[9]);
				                    LastRow.Property.ColorDescription = (string)(fr[10]);
				                    LastRow.Property.ColorFamily = (string)(fr[11]);
				                    LastRow.Property.ColorCode = (string)(fr[12]);
				                    LastRow.Property.Notes = (string)(fr[13]);
		            }
		            if (FirstRow != null) FirstRow.NeedsCommit = false;
		            return FirstRow;
		            }

	            /// <summary>
	            /// With an id, that vehicle's jobs are deleted before its row. Otherwise matching
	            /// ids come from IdsQuery and each is deleted through this method by id, so jobs go
	            /// first for every vehicle; filters matching ids 3 and 7 call Delete(VehicleId: 3)
	            /// and then Delete(VehicleId: 7).
	            /// </summary>
	            public static int Delete(
                    int? VehicleId = null,
		            string VIN = null,
		            string Year = null,
		            string Type = null,
		            string Make = null,
		            string Model = null,
		            string Description = null,
		            string License = null,
		            string State = null,
		            decimal? Mileage = null,
		            string ColorDescription = null,
		            string ColorFamily = null,
		            string ColorCode = null,
		            string Notes = null)
	            {
                    int deleted = 0;
                    if (VehicleId != null)
                    {
                        // The number of deleted jobs is not part of the returned count.
                        Job.Delete(VehicleId:VehicleId);
                    }
                    else
                    {
                        // Only the id column is read, so a single int column type is given.
                        List<object[]> ids = Manager.Select(
                            IdsQuery,
                            new System.Type[] { typeof(int) },
                            VehicleId, VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
                        foreach (object[] id in ids)
                        {
                            // Each recursive call passes only an id, so it takes the id branch
                            // above.
                            int RowId = (int)(id[0]);
                            deleted += Delete(VehicleId: RowId);
                        }
                    }
                    // Vehicles already removed in the loop above are added to this statement's count.
                    return deleted + Manager.Delete(
		                    DeleteQuery,
		                    VehicleId, VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
		            }

	            /// <summary>
	            /// Arguments fill {0} to {12} of InsertQuery; Commit stores the returned int as the
	            /// new VehicleId.
	            /// </summary>
	            public static int Insert(
		            string VIN = null,
		            string Year = null,
		            string Type = null,
		            string Make = null,
		            string Model = null,
		            string Description = null,
		            string License = null,
		            string State = null,
		            decimal? Mileage = null,
		            string ColorDescription = null,
		            string ColorFamily = null,
		            string ColorCode = null,
		            string Notes = null)
	            {
		            return Manager.Insert(
		                    InsertQuery,
		                    VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
		        }

	            /// <summary>
	            /// Arguments fill {0} to {13} of UpdateQuery, VehicleId first.
	            /// </summary>
	            public static int Update(
                    int? VehicleId = null,
		            string VIN = null,
		            string Year = null,
		            string Type = null,
		            string Make = null,
		            string Model = null,
		            string Description = null,
		            string License = null,
		            string State = null,
		            decimal? Mileage = null,
		            string ColorDescription = null,
		            string ColorFamily = null,
		            string ColorCode = null,
		            string Notes = null)
	            {
		            return Manager.Update(
		                    UpdateQuery,
		                    VehicleId, VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
		        }

	            #endregion Functions 

                #endregion

                #region Commit

		        /// <summary>
		        /// Set for the length of a Commit, so a nested call on the same vehicle returns at
		        /// once instead of saving it twice.
		        /// </summary>
		        bool Committing = false;
		        /// <summary>
		        /// Saves the vehicle only when it is new or dirty, then saves any loaded jobs under
		        /// its id; an exception from any save propagates to the caller.
		        /// </summary>
		        public void Commit()
		        {
		            if (Committing) return;
	                // A clean vehicle with a dirty loaded job becomes dirty, so the vehicle row is
	                // written again and the job loop below runs.
	                if (!(NeedsCommit ) && Relation.Jobs != null)
	                {
	                    foreach (Job x in Relation.Jobs)
	                    {
	                        if (x.NeedsCommit)
	                        {
	                            NeedsCommit = true;
	                            break;
	                        }
	                    }
	                }
	                // Cleared before saving; a failed save marks the row dirty again.
	                if (!IsNewRecord && !NeedsCommit) return;
					NeedsCommit = false;
		            Committing = true;
		            try
		            {
		// Nulls become empty strings and long texts are cut to their limits, so a 60-character VIN
		// keeps its first 50 characters; these go through the setters, so change events fire for
		// altered values.
		if (VIN == null) VIN = String.Empty;
		if (VIN != null && VIN.Length > 50) VIN = VIN.Substring(0,50);
		if (Year == null) Year = String.Empty;
		if (Year != null && Year.Length > 4) Year = Year.Substring(0,4);
		if (Type == null) Type = String.Empty;
		if (Type != null && Type.Length > 50) Type = Type.Substring(0,50);
		if (Make == null) Make = String.Empty;
		if (Make != null && Make.Length > 50) Make = Make.Substring(0,50);
		if (Model == null) Model = String.Empty;
		if (Model != null && Model.Length > 50) Model = Model.Substring(0,50);
		if (Description == null) Description = String.Empty;
		if (Description != null && Description.Length > 50) Description = Description.Substring(0,50);
		if (License == null) License = String.Empty;
		if (License != null && License.Length > 50) License = License.Substring(0,50);
		if (State == null) State = String.Empty;
		if (State != null && State.Length > 50) State = State.Substring(0,50);
		if (ColorDescription == null) ColorDescription = String.Empty;
		if (ColorDescription != null && ColorDescription.Length > 50) ColorDescription = ColorDescription.Substring(0,50);
		if (ColorFamily == null) ColorFamily = String.Empty;
		if (ColorFamily != null && ColorFamily.Length > 50) ColorFamily = ColorFamily.Substring(0,50);
		if (ColorCode == null) ColorCode = String.Empty;
		if (ColorCode != null && ColorCode.Length > 50) ColorCode = ColorCode.Substring(0,50);
		if (Notes == null) Notes = String.Empty;
		if (Notes != null && Notes.Length > 150) Notes = Notes.Substring(0,150);

		            // IsNewRecord chooses the statement: update by the current id, or insert and
		            // keep the returned id.
		            if (!IsNewRecord)
			        {
			            Update(
		                    VehicleId, VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
			        }
			        else
			        {
			            // Set through Property, so no change event fires for the new id, and
			            // IsNewRecord is set by hand on the next line.
			            Property.VehicleId = Insert(
		                    VIN, Year, Type, Make, Model, Description, License, State, Mileage, ColorDescription, ColorFamily, ColorCode, Notes);
			            // From here on, later Commit calls update the inserted row.
			            IsNewRecord = false;
			        }

	                // Only jobs that were read through the Jobs property are saved; unloaded jobs
	                // are left untouched.
	                if (Relation.Jobs != null)
	                {
	                    foreach (Manager.Job x in Jobs)
	                    {
	                        // Each job gets this vehicle's id before its own Commit, which links
	                        // jobs created while the vehicle had no id yet.
	                        x.VehicleId = (int)(VehicleId);
	                        x.Commit();
	                    }
	                }
		            }
		            catch
		            {
		                NeedsCommit = true;
		                throw;
		            }
		            finally
		            {
		                // Reset even if a save throws, so later Commit calls on this instance run.
		                Committing = false;
		            }
		        }
            
            #endregion Commit

            #endregion Functions
        }
    }
}

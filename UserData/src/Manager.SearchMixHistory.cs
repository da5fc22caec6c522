/*
 * Represents one row of mix history and counts matching rows, with a separate partial class
 * holding job-search fields and filters. The SQL flattens Mix joined to Job and Owner into 41
 * columns, and each column has an optional filter numbered {0} to {40}. Each SearchMixHistory
 * object keeps its values, its result list and its binding view in its own private Properties
 * object, which the public properties read and write directly. GetRecordCount runs the built-in
 * count query through Manager.Select, and GetRecordCountWithQuery runs SQL supplied by the caller.
 * Both pass their 41 nullable arguments in placeholder order and return the first column of the
 * last row returned.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using MVC;
using Equin.ApplicationFramework;
using UserData;

namespace UserData {
	public partial class Manager {
		//*******************************************************************************************
		// Search procedures
		//*******************************************************************************************
        public partial class SearchJobsWithDateRange : Model, ISearchJobsWithDateRange {
            partial class Properties {
                /// <summary>
                /// CreateDate defaults to the time the object is created, not to a value loaded
                /// from the database.
                /// </summary>
                public DateTime CreateDate = DateTime.Now;
                /// <summary>
                /// CloseDate starts as null, unlike CreateDate, so a newly created object has no
                /// close date until one is assigned.
                /// </summary>
                public DateTime? CloseDate = null;
                /// <summary>
                /// The string fields here start as empty strings rather than null, so reading one
                /// on a new object gives "" until something assigns another value.
                /// </summary>
                public string RepairOrderNumber = string.Empty;
                public string OwnerClaim = string.Empty;
                public string Status = string.Empty;
                public string EMSType = string.Empty;
                public string EstimateID = string.Empty;
                public string InvoiceId = string.Empty;
                public string CreatedBy = string.Empty;
                public string LastModifiedBy = string.Empty;
                public string JobDescription = string.Empty;
                /// <summary>
                /// A null DateFrom or DateTo leaves that end of the range open.
                /// </summary>
                public DateTime? DateFrom = null;
                public DateTime? DateTo = null;
                /// <summary>
                /// AssignedTo follows the same empty-string default as the other text fields,
                /// whereas the matching field in SelectParams starts as null.
                /// </summary>
                public string AssignedTo = string.Empty;
            }

            /// <summary>
            /// A null field here means "no filter" for that column. This differs from the
            /// Properties defaults, where strings start empty and CreateDate starts at the current
            /// time.
            /// </summary>
            public class SelectParams {
                /// <summary>
                /// JobId is int? so that null can mean "no filter" while 0 stays a real value to
                /// match. A plain int could not tell the two apart.
                /// </summary>
                public int? JobId = null;
                /// <summary>
                /// CreateDate is nullable here, unlike Properties.CreateDate, which defaults to the
                /// current time. A fresh SelectParams therefore adds no create-date condition.
                /// </summary>
                public DateTime? CreateDate = null;
                public DateTime? CloseDate = null;
                public string RepairOrderNumber = null;
                public string OwnerClaim = null;
                public string Status = null;
                public string EMSType = null;
                public string EstimateID = null;
                public string InvoiceId = null;
                public string CreatedBy = null;
                public string LastModifiedBy = null;
                /// <summary>
                /// The decimal filters are nullable for the same reason as the ids: a value of 0 is
                /// a real amount, and only null leaves the condition out.
                /// </summary>
                public decimal? RefinishHours = null;
                public decimal? RepairHours = null;
                public decimal? PaymentAmount = null;
                public decimal? Allowance = null;
                /// <summary>
                /// The id filters are int?, so a default SelectParams constrains none of the
                /// related records.
                /// </summary>
                public int? VehicleId = null;
                public int? OwnerId = null;
                public int? InsuranceId = null;
                public int? BillToId = null;
                public int? PanelSelectorId = null;
                public string JobDescription = null;
                public decimal? TotalCost = null;
                public decimal? TotalPrice = null;
                /// <summary>
                /// DateFrom and DateTo form a range on the job date and are not matched for
                /// equality.
                /// </summary>
                public DateTime? DateFrom = null;
                /// <summary>
                /// DateTo can be set without DateFrom, and the reverse is also allowed. Either end
                /// may stay null on its own.
                /// </summary>
                public DateTime? DateTo = null;
                /// <summary>
                /// An empty string is not null, so setting AssignedTo to "" would be a real value
                /// to match and would not mean "no filter".
                /// </summary>
                public string AssignedTo = null;
            }
        }

        public partial class SearchMixHistory : Model, ISearchMixHistory {

            /// <summary>
            /// Each filter {n} is compared only when its argument is non-null, so passing null for
            /// a field drops that condition. The placeholders {0}..{40} are positional: their order
            /// must match the argument order passed to Select in GetRecordCount, and any column
            /// added here needs a matching argument at the same index.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[MixId]
,[OwnerId]
,[Owner_CompanyName]
,[Owner_FirstName]
,[Owner_LastNmae]
,[JobId]
,[Job_CreateDate]
,[Job_CloseDate]
,[Job_RepairOrderNumber]
,[ColorDescription]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[Make]
,[Model]
,[OEMCode]
,[Years]
,[ColorBookNumber]
,[FormulaCode]
,[Position]
,[HeaderInformation]
,[Variant]
,[Layer]
,[Solids]
,[PriceSuffix]
,[Status]
,[IsPrimerClear]
,[LiterAmount]
,[MixAmount]
,[UnitOfMeasure]
,[MixCost]
,[MixPrice]
,[RatioDescription]
,[VOCGramsPerLiterRate]
,[VOCGramsPerLiterRateExempt]
,[VOCSprayedGrams]
,[VOCLessExemptSprayedGrams]
,[MixedBy]
,[MixDate]
,[AssignedTo]
,[DateFrom]
,[DateTo]
FROM
(SELECT Mix.MixId, Owner.OwnerId, Owner.CompanyName AS Owner_CompanyName, Owner.ContactFirstName AS Owner_FirstName, Owner.ContactLastName AS Owner_LastNmae, Job.JobId, Job.CreateDate AS Job_CreateDate, Job.CloseDate AS Job_CloseDate, Job.RepairOrderNumber AS Job_RepairOrderNumber, Mix.ColorDescription, Mix.PaintSystemNumber, Mix.PaintSystemDescription, Mix.Make, Mix.Model, Mix.OEMCode, Mix.Years, Mix.ColorBookNumber, Mix.FormulaCode, Mix.Position, Mix.HeaderInformation, Mix.Variant, Mix.Layer, Mix.Solids, Mix.PriceSuffix, Mix.Status, Mix.IsPrimerClear, Mix.LiterAmount, Mix.MixAmount, Mix.UnitOfMeasure, Mix.MixCost, Mix.MixPrice, Mix.RatioDescription, Mix.VOCGramsPerLiterRate, Mix.VOCGramsPerLiterRateExempt, Mix.VOCSprayedGrams, Mix.VOCLessExemptSprayedGrams, Mix.MixedBy, Mix.MixDate, Mix.AssignedTo, Mix.MixDate AS DateFrom, Mix.MixDate AS DateTo FROM Mix INNER JOIN Job ON Mix.JobId = Job.JobId INNER JOIN Owner ON Job.OwnerId = Owner.OwnerId) A
WHERE
({0} is null OR [MixId] = {0})
 AND ({1} is null OR [OwnerId] = {1})
 AND ({2} is null OR [Owner_CompanyName] = {2})
 AND ({3} is null OR [Owner_FirstName] = {3})
 AND ({4} is null OR [Owner_LastNmae] = {4})
 AND ({5} is null OR [JobId] = {5})
 AND ({6} is null OR [Job_CreateDate] = {6})
 AND ({7} is null OR [Job_CloseDate] = {7})
 AND ({8} is null OR [Job_RepairOrderNumber] = {8})
 AND ({9} is null OR [ColorDescription] = {9})
 AND ({10} is null OR [PaintSystemNumber] = {10})
 AND ({11} is null OR [PaintSystemDescription] = {11})
 AND ({12} is null OR [Make] = {12})
 AND ({13} is null OR [Model] = {13})
 AND ({14} is null OR [OEMCode] = {14})
 AND ({15} is null OR [Years] = {15})
 AND ({16} is null OR [ColorBookNumber] = {16})
 AND ({17} is null OR [FormulaCode] = {17})
 AND ({18} is null OR [Position] = {18})
 AND ({19} is null OR [HeaderInformation] = {19})
 AND ({20} is null OR [Variant] = {20})
 AND ({21} is null OR [Layer] = {21})
 AND ({22} is null OR [Solids] = {22})
 AND ({23} is null OR [PriceSuffix] = {23})
 AND ({24} is null OR [Status] = {24})
 AND ({25} is null OR [IsPrimerClear] = {25})
 AND ({26} is null OR [LiterAmount] = {26})
 AND ({27} is null OR [MixAmount] = {27})
 AND ({28} is null OR [UnitOfMeasure] = {28})
 AND ({29} is null OR [MixCost] = {29})
 AND ({30} is null OR [MixPrice] = {30})
 AND ({31} is null OR [RatioDescription] = {31})
 AND ({32} is null OR [VOCGramsPerLiterRate] = {32})
 AND ({33} is null OR [VOCGramsPerLiterRateExempt] = {33})
 AND ({34} is null OR [VOCSprayedGrams] = {34})
 AND ({35} is null OR [VOCLessExemptSprayedGrams] = {35})
 AND ({36} is null OR [MixedBy] = {36})
 AND ({37} is null OR [MixDate] = {37})
 AND ({38} is null OR [AssignedTo] = {38})
 AND ({39} is null OR [DateFrom] >= {39})
 AND ({40} is null OR [DateTo] <= {40})
";

            /// <summary>
            /// This WHERE clause must stay identical to the one in SelectQuery. Otherwise the count
            /// will disagree with the number of rows the search returns for the same arguments.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT Mix.MixId, Owner.OwnerId, Owner.CompanyName AS Owner_CompanyName, Owner.ContactFirstName AS Owner_FirstName, Owner.ContactLastName AS Owner_LastNmae, Job.JobId, Job.CreateDate AS Job_CreateDate, Job.CloseDate AS Job_CloseDate, Job.RepairOrderNumber AS Job_RepairOrderNumber, Mix.ColorDescription, Mix.PaintSystemNumber, Mix.PaintSystemDescription, Mix.Make, Mix.Model, Mix.OEMCode, Mix.Years, Mix.ColorBookNumber, Mix.FormulaCode, Mix.Position, Mix.HeaderInformation, Mix.Variant, Mix.Layer, Mix.Solids, Mix.PriceSuffix, Mix.Status, Mix.IsPrimerClear, Mix.LiterAmount, Mix.MixAmount, Mix.UnitOfMeasure, Mix.MixCost, Mix.MixPrice, Mix.RatioDescription, Mix.VOCGramsPerLiterRate, Mix.VOCGramsPerLiterRateExempt, Mix.VOCSprayedGrams, Mix.VOCLessExemptSprayedGrams, Mix.MixedBy, Mix.MixDate, Mix.AssignedTo, Mix.MixDate AS DateFrom, Mix.MixDate AS DateTo FROM Mix INNER JOIN Job ON Mix.JobId = Job.JobId INNER JOIN Owner ON Job.OwnerId = Owner.OwnerId) A
WHERE
({0} is null OR [MixId] = {0})
 AND ({1} is null OR [OwnerId] = {1})
 AND ({2} is null OR [Owner_CompanyName] = {2})
 AND ({3} is null OR [Owner_FirstName] = {3})
 AND ({4} is null OR [Owner_LastNmae] = {4})
 AND ({5} is null OR [JobId] = {5})
 AND ({6} is null OR [Job_CreateDate] = {6})
 AND ({7} is null OR [Job_CloseDate] = {7})
 AND ({8} is null OR [Job_RepairOrderNumber] = {8})
 AND ({9} is null OR [ColorDescription] = {9})
 AND ({10} is null OR [PaintSystemNumber] = {10})
 AND ({11} is null OR [PaintSystemDescription] = {11})
 AND ({12} is null OR [Make] = {12})
 AND ({13} is null OR [Model] = {13})
 AND ({14} is null OR [OEMCode] = {14})
 AND ({15} is null OR [Years] = {15})
 AND ({16} is null OR [ColorBookNumber] = {16})
 AND ({17} is null OR [FormulaCode] = {17})
 AND ({18} is null OR [Position] = {18})
 AND ({19} is null OR [HeaderInformation] = {19})
 AND ({20} is null OR [Variant] = {20})
 AND ({21} is null OR [Layer] = {21})
 AND ({22} is null OR [Solids] = {22})
 AND ({23} is null OR [PriceSuffix] = {23})
 AND ({24} is null OR [Status] = {24})
 AND ({25} is null OR [IsPrimerClear] = {25})
 AND ({26} is null OR [LiterAmount] = {26})
 AND ({27} is null OR [MixAmount] = {27})
 AND ({28} is null OR [UnitOfMeasure] = {28})
 AND ({29} is null OR [MixCost] = {29})
 AND ({30} is null OR [MixPrice] = {30})
 AND ({31} is null OR [RatioDescription] = {31})
 AND ({32} is null OR [VOCGramsPerLiterRate] = {32})
 AND ({33} is null OR [VOCGramsPerLiterRateExempt] = {33})
 AND ({34} is null OR [VOCSprayedGrams] = {34})
 AND ({35} is null OR [VOCLessExemptSprayedGrams] = {35})
 AND ({36} is null OR [MixedBy] = {36})
 AND ({37} is null OR [MixDate] = {37})
 AND ({38} is null OR [AssignedTo] = {38})
 AND ({39} is null OR [DateFrom] >= {39})
 AND ({40} is null OR [DateTo] <= {40})
";

            //===============================================================================================
            //  List memebers
            //===============================================================================================
            public List<SearchMixHistory> Items { get { if (Property.Items == null) Property.Items = new List<SearchMixHistory>(); return Property.Items; } }
            /// <summary>
            /// The view wraps the list that Items returns, and the view is built only once. The
            /// view sees later additions to that list. If this property is read first, the list
            /// is created through Items before the view is built.
            /// </summary>
            public BindingListView<SearchMixHistory> BindingListItems { get { if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SearchMixHistory>(Items); return Property.BindingListItems; } }
            /// <summary>
            /// Like every accessor down to DateTo, this one reads and writes the matching field of
            /// Property directly, with no checks and no change notification.
            /// </summary>
            public int MixId { get { return Property.MixId; } set { Property.MixId = value; } }
            /// <summary>
            /// OwnerId is a plain int on a result row, but GetRecordCount takes it as int? so that
            /// the owner filter can be left out.
            /// </summary>
            public int OwnerId { get { return Property.OwnerId; } set { Property.OwnerId = value; } }
            public string Owner_CompanyName { get { return Property.Owner_CompanyName; } set { Property.Owner_CompanyName = value; } }
            public string Owner_FirstName { get { return Property.Owner_FirstName; } set { Property.Owner_FirstName = value; } }
            public string Owner_LastNmae { get { return Property.Owner_LastNmae; } set { Property.Owner_LastNmae = value; } }
            /// <summary>
            /// JobId comes from Job.JobId through the join. A mix whose job or owner row is missing
            /// never reaches this object, because both joins are inner joins.
            /// </summary>
            public int JobId { get { return Property.JobId; } set { Property.JobId = value; } }
            /// <summary>
            /// Job_CreateDate cannot be null, while Job_CloseDate can. The constructor turns a
            /// missing create date into the current time.
            /// </summary>
            public DateTime Job_CreateDate { get { return Property.Job_CreateDate; } set { Property.Job_CreateDate = value; } }
            public DateTime? Job_CloseDate { get { return Property.Job_CloseDate; } set { Property.Job_CloseDate = value; } }
            /// <summary>
            /// Job_RepairOrderNumber comes from the job row, not the mix row. Every mix of the same
            /// job therefore shows the same number.
            /// </summary>
            public string Job_RepairOrderNumber { get { return Property.Job_RepairOrderNumber; } set { Property.Job_RepairOrderNumber = value; } }
            public string ColorDescription { get { return Property.ColorDescription; } set { Property.ColorDescription = value; } }
            public string PaintSystemNumber { get { return Property.PaintSystemNumber; } set { Property.PaintSystemNumber = value; } }
            public string PaintSystemDescription { get { return Property.PaintSystemDescription; } set { Property.PaintSystemDescription = value; } }
            public string Make { get { return Property.Make; } set { Property.Make = value; } }
            public string Model { get { return Property.Model; } set { Property.Model = value; } }
            public string OEMCode { get { return Property.OEMCode; } set { Property.OEMCode = value; } }
            /// <summary>
            /// Years is held as a string, so a count filter on it is a text equality match, not a
            /// numeric range.
            /// </summary>
            public string Years { get { return Property.Years; } set { Property.Years = value; } }
            public string ColorBookNumber { get { return Property.ColorBookNumber; } set { Property.ColorBookNumber = value; } }
            public string FormulaCode { get { return Property.FormulaCode; } set { Property.FormulaCode = value; } }
            public string Position { get { return Property.Position; } set { Property.Position = value; } }
            public string HeaderInformation { get { return Property.HeaderInformation; } set { Property.HeaderInformation = value; } }
            public string Variant { get { return Property.Variant; } set { Property.Variant = value; } }
            public string Layer { get { return Property.Layer; } set { Property.Layer = value; } }
            public string Solids { get { return Property.Solids; } set { Property.Solids = value; } }
            public string PriceSuffix { get { return Property.PriceSuffix; } set { Property.PriceSuffix = value; } }
            /// <summary>
            /// Status maps to Mix.Status, the mix's own status. The joined job's status is not
            /// among the query's columns.
            /// </summary>
            public string Status { get { return Property.Status; } set { Property.Status = value; } }
            /// <summary>
            /// IsPrimerClear is bool here, but the count methods take bool? so that the filter can
            /// be skipped.
            /// </summary>
            public bool IsPrimerClear { get { return Property.IsPrimerClear; } set { Property.IsPrimerClear = value; } }
            /// <summary>
            /// The amount and money filters in the count query use equality. Filtering MixAmount at
            /// 1.5 matches only rows whose stored amount equals 1.5, not a range around it.
            /// </summary>
            public decimal LiterAmount { get { return Property.LiterAmount; } set { Property.LiterAmount = value; } }
            public decimal MixAmount { get { return Property.MixAmount; } set { Property.MixAmount = value; } }
            public string UnitOfMeasure { get { return Property.UnitOfMeasure; } set { Property.UnitOfMeasure = value; } }
            public decimal MixCost { get { return Property.MixCost; } set { Property.MixCost = value; } }
            public decimal MixPrice { get { return Property.MixPrice; } set { Property.MixPrice = value; } }
            public string RatioDescription { get { return Property.RatioDescription; } set { Property.RatioDescription = value; } }
            /// <summary>
            /// The four VOC values are stored as given. Nothing in this class derives one from
            /// another, such as the less-exempt grams from the sprayed grams.
            /// </summary>
            public decimal VOCGramsPerLiterRate { get { return Property.VOCGramsPerLiterRate; } set { Property.VOCGramsPerLiterRate = value; } }
            public decimal VOCGramsPerLiterRateExempt { get { return Property.VOCGramsPerLiterRateExempt; } set { Property.VOCGramsPerLiterRateExempt = value; } }
            public decimal VOCSprayedGrams { get { return Property.VOCSprayedGrams; } set { Property.VOCSprayedGrams = value; } }
            public decimal VOCLessExemptSprayedGrams { get { return Property.VOCLessExemptSprayedGrams; } set { Property.VOCLessExemptSprayedGrams = value; } }
            /// <summary>
            /// MixedBy and AssignedTo both come from the Mix row and are filtered independently,
            /// each by exact text.
            /// </summary>
            public string MixedBy { get { return Property.MixedBy; } set { Property.MixedBy = value; } }
            /// <summary>
            /// MixDate is nullable. A row with no mix date also has null DateFrom and DateTo in the
            /// SQL, so any date-range filter excludes it.
            /// </summary>
            public DateTime? MixDate { get { return Property.MixDate; } set { Property.MixDate = value; } }
            public string AssignedTo { get { return Property.AssignedTo; } set { Property.AssignedTo = value; } }
            /// <summary>
            /// In the SQL, DateFrom and DateTo are both aliases of Mix.MixDate, so the range
            /// filters the mix date. Both bounds are inclusive. With DateTo at midnight starting
            /// some day, a mix at noon that same day fails the &lt;= test and is left out.
            /// </summary>
            public DateTime? DateFrom { get { return Property.DateFrom; } set { Property.DateFrom = value; } }
            public DateTime? DateTo { get { return Property.DateTo; } set { Property.DateTo = value; } }
            /// <summary>
            /// This field holds a link to another result. It is not filled in by anything in this
            /// class.
            /// </summary>
            public SearchMixHistory Next = null;
            /// <summary>
            /// Each SearchMixHistory owns one Properties instance. Items and BindingListItems are
            /// stored there too, so every object has its own list and view rather than sharing one.
            /// </summary>
            Properties Property = new Properties();

            /// <summary>
            /// Leaves every field at the default set in Properties.
            /// </summary>
            public SearchMixHistory() {}

            /// <summary>
            /// A null Job_CreateDate becomes the current time, because the backing field is a
            /// non-nullable DateTime. Job_CloseDate, MixDate, DateFrom and DateTo keep null.
            /// </summary>
            public SearchMixHistory(int MixId = 0, int OwnerId = 0, string Owner_CompanyName = "", string Owner_FirstName = "", string Owner_LastNmae = "", int JobId = 0, DateTime? Job_CreateDate = null, DateTime? Job_CloseDate = null, string Job_RepairOrderNumber = "", string ColorDescription = "", string PaintSystemNumber = "", string PaintSystemDescription = "", string Make = "", string Model = "", string OEMCode = "", string Years = "", string ColorBookNumber = "", string FormulaCode = "", string Position = "", string HeaderInformation = "", string Variant = "", string Layer = "", string Solids = "", string PriceSuffix = "", string Status = "", bool IsPrimerClear = false, decimal LiterAmount = 0.0M, decimal MixAmount = 0.0M, string UnitOfMeasure = "", decimal MixCost = 0.0M, decimal MixPrice = 0.0M, string RatioDescription = "", decimal VOCGramsPerLiterRate = 0.0M, decimal VOCGramsPerLiterRateExempt = 0.0M, decimal VOCSprayedGrams = 0.0M, decimal VOCLessExemptSprayedGrams = 0.0M, string MixedBy = "", DateTime? MixDate = null, string AssignedTo = "", DateTime? DateFrom = null, DateTime? DateTo = null) {
                // Each parameter is copied to the field of the same name. The string parameters
                // default to "", so a constructed object holds empty strings unless the caller
                // explicitly passes null.
                Property.MixId = MixId;
                Property.OwnerId = OwnerId;
                Property.Owner_CompanyName = Owner_CompanyName;
                Property.Owner_FirstName = Owner_FirstName;
                Property.Owner_LastNmae = Owner_LastNmae;
                Property.JobId = JobId;
                // Passing null, or leaving the argument out, stores the time of construction. Two
                // objects built a moment apart therefore get different create dates.
                Property.Job_CreateDate = Job_CreateDate == null ? DateTime.Now : Job_CreateDate.Value;
                // Job_CloseDate is stored as given, so null stays null.
                Property.Job_CloseDate = Job_CloseDate;
                Property.Job_RepairOrderNumber = Job_RepairOrderNumber;
                Property.ColorDescription = ColorDescription;
                Property.PaintSystemNumber = PaintSystemNumber;
                Property.PaintSystemDescription = PaintSystemDescription;
                Property.Make = Make;
                Property.Model = Model;
                Property.OEMCode = OEMCode;
                Property.Years = Years;
                Property.ColorBookNumber = ColorBookNumber;
                Property.FormulaCode = FormulaCode;
                Property.Position = Position;
                Property.HeaderInformation = HeaderInformation;
                Property.Variant = Variant;
                Property.Layer = Layer;
                Property.Solids = Solids;
                Property.PriceSuffix = PriceSuffix;
                Property.Status = Status;
                // IsPrimerClear defaults to false, so a caller who omits it gets a row marked as
                // not primer or clear.
                Property.IsPrimerClear = IsPrimerClear;
                // The decimal amounts default to 0.0M. A zero here cannot be told apart from an
                // amount that was never supplied.
                Property.LiterAmount = LiterAmount;
                Property.MixAmount = MixAmount;
                Property.UnitOfMeasure = UnitOfMeasure;
                Property.MixCost = MixCost;
                Property.MixPrice = MixPrice;
                Property.RatioDescription = RatioDescription;
                Property.VOCGramsPerLiterRate = VOCGramsPerLiterRate;
                Property.VOCGramsPerLiterRateExempt = VOCGramsPerLiterRateExempt;
                Property.VOCSprayedGrams = VOCSprayedGrams;
                Property.VOCLessExemptSprayedGrams = VOCLessExemptSprayedGrams;
                Property.MixedBy = MixedBy;
                // MixDate passes through unchanged. Unlike Job_CreateDate, a null does not become
                // the current time.
                Property.MixDate = MixDate;
                Property.AssignedTo = AssignedTo;
                // DateFrom and DateTo are stored as passed in, independently of MixDate. The
                // constructor does not copy MixDate into them, even though the SQL derives both
                // from it.
                Property.DateFrom = DateFrom;
                Property.DateTo = DateTo;
            }

            /// <summary>
            /// Counts the mix-history rows that match every non-null argument, using
            /// GetRecordCountQuery. With no arguments it counts every mix that has both a job and
            /// an owner.
            /// </summary>
            public static int GetRecordCount(int? MixId = null, int? OwnerId = null, string Owner_CompanyName = null, string Owner_FirstName = null, string Owner_LastNmae = null, int? JobId = null, DateTime? Job_CreateDate = null, DateTime? Job_CloseDate = null, string Job_RepairOrderNumber = null, string ColorDescription = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode = null, string Years = null, string ColorBookNumber = null, string FormulaCode = null, string Position = null, string HeaderInformation = null, string Variant = null, string Layer = null, string Solids = null, string PriceSuffix = null, string Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, string UnitOfMeasure = null, decimal? MixCost = null, decimal? MixPrice = null, string RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, string MixedBy = null, DateTime? MixDate = null, string AssignedTo = null, DateTime? DateFrom = null, DateTime? DateTo = null) { // Source Table: Mix

                // count is the method's only state. The loop below overwrites it, and it starts at
                // 0 so that a method that reads no rows still returns a number.
                int count = 0;

                // The arguments follow the same order as placeholders {0}..{40}, and the single
                // result column is read as int. Reordering, inserting or removing an argument
                // shifts every later filter onto the wrong column.
                List<object[]> retReturnType = Manager.Select(GetRecordCountQuery,
                    new Type[] { typeof(int) }
                    , MixId
                    , OwnerId
                    , Owner_CompanyName
                    , Owner_FirstName
                    , Owner_LastNmae
                    , JobId
                    , Job_CreateDate
                    , Job_CloseDate
                    , Job_RepairOrderNumber
                    , ColorDescription
                    , PaintSystemNumber
                    , PaintSystemDescription
                    , Make
                    , Model
                    , OEMCode
                    , Years
                    , ColorBookNumber
                    , FormulaCode
                    , Position
                    , HeaderInformation
                    , Variant
                    , Layer
                    , Solids
                    , PriceSuffix
                    , Status
                    , IsPrimerClear
                    , LiterAmount
                    , MixAmount
                    , UnitOfMeasure
                    , MixCost
                    , MixPrice
                    , RatioDescription
                    , VOCGramsPerLiterRate
                    , VOCGramsPerLiterRateExempt
                    , VOCSprayedGrams
                    , VOCLessExemptSprayedGrams
                    , MixedBy
                    , MixDate
                    , AssignedTo
                    , DateFrom
                    , DateTo
                );
                // COUNT(*) always yields exactly one row, so this loop runs once. If the result
                // were ever empty, the method would return 0.
                foreach (var row in retReturnType) {
                    // The cast assumes Select has already converted the value to int, as the Type
                    // array requests. If it returned a long instead, the unboxing cast would
                    // throw.
                    count = (int) row[0];
                }

                // Nothing here catches exceptions, so any failure inside Manager.Select passes
                // straight to the caller instead of turning into a count of 0.
                return count;
            }

            /// <summary>
            /// Same as GetRecordCount, except that the caller supplies the SQL. The query must use
            /// placeholders {0}..{40} in the same order as the arguments, and its first column in
            /// the first row must be the count.
            /// </summary>
            public static int GetRecordCountWithQuery(string query, int? MixId = null, int? OwnerId = null, string Owner_CompanyName = null, string Owner_FirstName = null, string Owner_LastNmae = null, int? JobId = null, DateTime? Job_CreateDate = null, DateTime? Job_CloseDate = null, string Job_RepairOrderNumber = null, string ColorDescription = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode = null, string Years = null, string ColorBookNumber = null, string FormulaCode = null, string Position = null, string HeaderInformation = null, string Variant = null, string Layer = null, string Solids = null, string PriceSuffix = null, string Status = null, bool? IsPrimerClear = null, decimal? LiterAmount = null, decimal? MixAmount = null, string UnitOfMeasure = null, decimal? MixCost = null, decimal? MixPrice = null, string RatioDescription = null, decimal? VOCGramsPerLiterRate = null, decimal? VOCGramsPerLiterRateExempt = null, decimal? VOCSprayedGrams = null, decimal? VOCLessExemptSprayedGrams = null, string MixedBy = null, DateTime? MixDate = null, string AssignedTo = null, DateTime? DateFrom = null, DateTime? DateTo = null) { // Source Query

                // count starts at 0 for the same reason as in GetRecordCount: a query that yields
                // no rows returns 0 rather than failing.
                int count = 0;

                // All 41 arguments are passed whether or not the caller's query references them.
                // The placeholder numbers used in the query decide which filters take effect, so a
                // query that uses only {5} filters on the JobId argument alone.
                List<object[]> retReturnType = Manager.Select(query,
                    new Type[] { typeof(int) }
                    , MixId
                    , OwnerId
                    , Owner_CompanyName
                    , Owner_FirstName
                    , Owner_LastNmae
                    , JobId
                    , Job_CreateDate
                    , Job_CloseDate
                    , Job_RepairOrderNumber
                    , ColorDescription
                    , PaintSystemNumber
                    , PaintSystemDescription
                    , Make
                    , Model
                    , OEMCode
                    , Years
                    , ColorBookNumber
                    , FormulaCode
                    , Position
                    , HeaderInformation
                    , Variant
                    , Layer
                    , Solids
                    , PriceSuffix
                    , Status
                    , IsPrimerClear
                    , LiterAmount
                    , MixAmount
                    , UnitOfMeasure
                    , MixCost
                    , MixPrice
                    , RatioDescription
                    , VOCGramsPerLiterRate
                    , VOCGramsPerLiterRateExempt
                    , VOCSprayedGrams
                    , VOCLessExemptSprayedGrams
                    , MixedBy
                    , MixDate
                    , AssignedTo
                    , DateFrom
                    , DateTo
                );
                // If the query returns several rows, the value from the last row wins. If it
                // returns none, the method returns 0.
                foreach (var row in retReturnType) {
                    // This cast unboxes to int, so a count column of another numeric type, or a
                    // null or DBNull value, throws instead of giving 0.
                    count = (int) row[0];
                }

                // The result is the value from the last row read, or 0 if there was none. The
                // query text is not checked to be a count.
                return count;
            }
        }
    }
}

/*
 * Reads job rows that match optional filters and turns them into in-memory SearchJobsWithDateRange
 * objects, or counts those rows. Each static query method passes a SQL template and 26 filter
 * values, in a fixed slot order, to Manager.Select. The returned rows are read by position into a
 * new instance's Properties holder, linked through Next, and then copied into a List. The default
 * template joins Job to Mix, so the date range applies to mix dates and a job appears once for
 * each matching Mix row. Instances keep their own row values, can build a Job from themselves, and
 * expose a lazily created Items list and a binding view over it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
#pragma warning disable CS0169 // The field is never used
#pragma warning disable CS1591 // XML comments

namespace UserData
{
    public partial class Manager
    {
        /// <summary>
        /// Results of the SearchJobsWithDateRange queryFields
        /// </summary>
        public partial class SearchJobsWithDateRange : MVC.Model, ISearchJobsWithDateRange
        {
            /// <summary>
            /// Template for the default search. Slots {0} to {25} line up with the output columns
            /// in order. Every filter has the form ({n} is null OR column test), so a slot whose
            /// value is null makes that condition true for every row and switches the filter off.
            /// DateFrom and DateTo both carry Mix.MixDate. With slot 23 set to D1 and slot 24 to
            /// D2, a row passes only when D1 &lt;= MixDate &lt;= D2, and either end can be left
            /// null for an open range. All other slots test equality, so JobDescription needs an
            /// exact match. Because the join is INNER, a job with no Mix row never appears, and a
            /// job with three Mix rows comes back as three rows.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[JobId]
,[CreateDate]
,[CloseDate]
,[RepairOrderNumber]
,[OwnerClaim]
,[Status]
,[EMSType]
,[EstimateID]
,[InvoiceId]
,[CreatedBy]
,[LastModifiedBy]
,[RefinishHours]
,[RepairHours]
,[PaymentAmount]
,[Allowance]
,[VehicleId]
,[OwnerId]
,[InsuranceId]
,[BillToId]
,[PanelSelectorId]
,[JobDescription]
,[TotalCost]
,[TotalPrice]
,[DateFrom]
,[DateTo]
,[AssignedTo]
FROM
(SELECT Job.JobId, Job.CreateDate, Job.CloseDate, Job.RepairOrderNumber, Job.OwnerClaim, Job.Status, Job.EMSType, Job.EstimateID, Job.InvoiceId, Job.CreatedBy, Job.LastModifiedBy, Job.RefinishHours, Job.RepairHours, Job.PaymentAmount, Job.Allowance, Job.VehicleId, Job.OwnerId, Job.InsuranceId, Job.BillToId, Job.PanelSelectorId, Job.JobDescription, Job.TotalCost, Job.TotalPrice, Mix.MixDate AS DateFrom, Mix.MixDate AS DateTo, Job.AssignedTo FROM Job INNER JOIN Mix ON Job.JobId = Mix.JobId) A
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [CreateDate] = {1})
 AND ({2} is null OR [CloseDate] = {2})
 AND ({3} is null OR [RepairOrderNumber] = {3})
 AND ({4} is null OR [OwnerClaim] = {4})
 AND ({5} is null OR [Status] = {5})
 AND ({6} is null OR [EMSType] = {6})
 AND ({7} is null OR [EstimateID] = {7})
 AND ({8} is null OR [InvoiceId] = {8})
 AND ({9} is null OR [CreatedBy] = {9})
 AND ({10} is null OR [LastModifiedBy] = {10})
 AND ({11} is null OR [RefinishHours] = {11})
 AND ({12} is null OR [RepairHours] = {12})
 AND ({13} is null OR [PaymentAmount] = {13})
 AND ({14} is null OR [Allowance] = {14})
 AND ({15} is null OR [VehicleId] = {15})
 AND ({16} is null OR [OwnerId] = {16})
 AND ({17} is null OR [InsuranceId] = {17})
 AND ({18} is null OR [BillToId] = {18})
 AND ({19} is null OR [PanelSelectorId] = {19})
 AND ({20} is null OR [JobDescription] = {20})
 AND ({21} is null OR [TotalCost] = {21})
 AND ({22} is null OR [TotalPrice] = {22})
 AND ({23} is null OR [DateFrom] >= {23})
 AND ({24} is null OR [DateTo] <= {24})
 AND ({25} is null OR [AssignedTo] = {25})
";

            /// <summary>
            /// Same columns, slots and filters as SelectQuery, but built from Job alone. DateFrom
            /// and DateTo both come from Job.CreateDate, so the range filter checks the creation
            /// date and each job yields at most one row. Its columns match ColumnTypes in order and
            /// type, so it fits the query argument of SelectWithQuery.
            /// </summary>
            public const string SelectQueryRO = @"
SELECT
[JobId]
,[CreateDate]
,[CloseDate]
,[RepairOrderNumber]
,[OwnerClaim]
,[Status]
,[EMSType]
,[EstimateID]
,[InvoiceId]
,[CreatedBy]
,[LastModifiedBy]
,[RefinishHours]
,[RepairHours]
,[PaymentAmount]
,[Allowance]
,[VehicleId]
,[OwnerId]
,[InsuranceId]
,[BillToId]
,[PanelSelectorId]
,[JobDescription]
,[TotalCost]
,[TotalPrice]
,[DateFrom]
,[DateTo]
,[AssignedTo]
FROM
(SELECT Job.JobId, Job.CreateDate, Job.CloseDate, Job.RepairOrderNumber, Job.OwnerClaim, Job.Status, Job.EMSType, Job.EstimateID, Job.InvoiceId, Job.CreatedBy, Job.LastModifiedBy, Job.RefinishHours, Job.RepairHours, Job.PaymentAmount, Job.Allowance, Job.VehicleId, Job.OwnerId, Job.InsuranceId, Job.BillToId, Job.PanelSelectorId, Job.JobDescription, Job.TotalCost, Job.TotalPrice, Job.CreateDate AS DateFrom, Job.CreateDate AS DateTo, Job.AssignedTo FROM Job) A
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [CreateDate] = {1})
 AND ({2} is null OR [CloseDate] = {2})
 AND ({3} is null OR [RepairOrderNumber] = {3})
 AND ({4} is null OR [OwnerClaim] = {4})
 AND ({5} is null OR [Status] = {5})
 AND ({6} is null OR [EMSType] = {6})
 AND ({7} is null OR [EstimateID] = {7})
 AND ({8} is null OR [InvoiceId] = {8})
 AND ({9} is null OR [CreatedBy] = {9})
 AND ({10} is null OR [LastModifiedBy] = {10})
 AND ({11} is null OR [RefinishHours] = {11})
 AND ({12} is null OR [RepairHours] = {12})
 AND ({13} is null OR [PaymentAmount] = {13})
 AND ({14} is null OR [Allowance] = {14})
 AND ({15} is null OR [VehicleId] = {15})
 AND ({16} is null OR [OwnerId] = {16})
 AND ({17} is null OR [InsuranceId] = {17})
 AND ({18} is null OR [BillToId] = {18})
 AND ({19} is null OR [PanelSelectorId] = {19})
 AND ({20} is null OR [JobDescription] = {20})
 AND ({21} is null OR [TotalCost] = {21})
 AND ({22} is null OR [TotalPrice] = {22})
 AND ({23} is null OR [DateFrom] >= {23})
 AND ({24} is null OR [DateTo] <= {24})
 AND ({25} is null OR [AssignedTo] = {25})
";

            /// <summary>
            /// Counts rows using exactly the FROM and WHERE of SelectQuery. For the same filter
            /// values, the count therefore equals the number of items Select would return, counting
            /// a job once per matching Mix row. The single RecordCount column is read back as an
            /// int.
            /// </summary>
            internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT Job.JobId, Job.CreateDate, Job.CloseDate, Job.RepairOrderNumber, Job.OwnerClaim, Job.Status, Job.EMSType, Job.EstimateID, Job.InvoiceId, Job.CreatedBy, Job.LastModifiedBy, Job.RefinishHours, Job.RepairHours, Job.PaymentAmount, Job.Allowance, Job.VehicleId, Job.OwnerId, Job.InsuranceId, Job.BillToId, Job.PanelSelectorId, Job.JobDescription, Job.TotalCost, Job.TotalPrice, Mix.MixDate AS DateFrom, Mix.MixDate AS DateTo, Job.AssignedTo FROM Job INNER JOIN Mix ON Job.JobId = Mix.JobId) A
WHERE
({0} is null OR [JobId] = {0})
 AND ({1} is null OR [CreateDate] = {1})
 AND ({2} is null OR [CloseDate] = {2})
 AND ({3} is null OR [RepairOrderNumber] = {3})
 AND ({4} is null OR [OwnerClaim] = {4})
 AND ({5} is null OR [Status] = {5})
 AND ({6} is null OR [EMSType] = {6})
 AND ({7} is null OR [EstimateID] = {7})
 AND ({8} is null OR [InvoiceId] = {8})
 AND ({9} is null OR [CreatedBy] = {9})
 AND ({10} is null OR [LastModifiedBy] = {10})
 AND ({11} is null OR [RefinishHours] = {11})
 AND ({12} is null OR [RepairHours] = {12})
 AND ({13} is null OR [PaymentAmount] = {13})
 AND ({14} is null OR [Allowance] = {14})
 AND ({15} is null OR [VehicleId] = {15})
 AND ({16} is null OR [OwnerId] = {16})
 AND ({17} is null OR [InsuranceId] = {17})
 AND ({18} is null OR [BillToId] = {18})
 AND ({19} is null OR [PanelSelectorId] = {19})
 AND ({20} is null OR [JobDescription] = {20})
 AND ({21} is null OR [TotalCost] = {21})
 AND ({22} is null OR [TotalPrice] = {22})
 AND ({23} is null OR [DateFrom] >= {23})
 AND ({24} is null OR [DateTo] <= {24})
 AND ({25} is null OR [AssignedTo] = {25})
";

            /// <summary>
            /// Created on first read and kept in this instance's Properties, so repeated reads
            /// return the same list object. The static Select methods build and return their own
            /// new lists rather than filling this one.
            /// </summary>
            public List<SearchJobsWithDateRange> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<SearchJobsWithDateRange>();
                    return Property.Items;
                }
            }

            /// <summary>
            /// Wraps Items in a BindingListView the first time it is read. Because the view is
            /// built over the list from Items, reading it also creates Items when that list does
            /// not exist yet.
            /// </summary>
            public Equin.ApplicationFramework.BindingListView<SearchJobsWithDateRange> BindingListItems
            {
                get
                {
                    // The view is built once and then reused from Properties on every later read.
                    if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<SearchJobsWithDateRange>(Items);
                    return Property.BindingListItems;
                }
            }

            [Serializable]
            private partial class Properties
            {
                /// <summary>
                /// Both collections are NonSerialized, so serializing a Properties object leaves
                /// them out. After deserialization they are null, and the Items and
                /// BindingListItems getters build fresh empty ones.
                /// </summary>
                [NonSerialized]
                public List<SearchJobsWithDateRange> Items = null;
                [NonSerialized]
                public Equin.ApplicationFramework.BindingListView<SearchJobsWithDateRange> BindingListItems = null;
                /// <summary>
                /// These value-type columns start at zero, matching the defaults the parameterized
                /// constructor uses for the same columns.
                /// </summary>
                public int JobId = 0;
                public decimal RefinishHours = 0;
                public decimal RepairHours = 0;
                public decimal PaymentAmount = 0;
                public decimal Allowance = 0;
                public int VehicleId = 0;
                public int OwnerId = 0;
                public int InsuranceId = 0;
                public int BillToId = 0;
                public int PanelSelectorId = 0;
                public decimal TotalCost = 0;
                public decimal TotalPrice = 0;
            }

            /// <summary>
            /// JobId Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public int JobId { get { return Property.JobId; } set { Property.JobId = value; } }

            /// <summary>
            /// CreateDate Column from Job Table
            /// </summary>
            public DateTime CreateDate { get { return Property.CreateDate; } set { Property.CreateDate = value; } }

            /// <summary>
            /// CloseDate Column from Job Table
            /// </summary>
            public DateTime? CloseDate { get { return Property.CloseDate; } set { Property.CloseDate = value; } }

            /// <summary>
            /// RepairOrderNumber Column from Job Table
            /// </summary>
            public string RepairOrderNumber { get { return Property.RepairOrderNumber; } set { Property.RepairOrderNumber = value; } }

            /// <summary>
            /// OwnerClaim Column from Job Table
            /// </summary>
            public string OwnerClaim { get { return Property.OwnerClaim; } set { Property.OwnerClaim = value; } }

            /// <summary>
            /// Status Column from Job Table
            /// </summary>
            public string Status { get { return Property.Status; } set { Property.Status = value; } }

            /// <summary>
            /// EMSType Column from Job Table
            /// </summary>
            public string EMSType { get { return Property.EMSType; } set { Property.EMSType = value; } }

            /// <summary>
            /// EstimateID Column from Job Table
            /// </summary>
            public string EstimateID { get { return Property.EstimateID; } set { Property.EstimateID = value; } }

            /// <summary>
            /// InvoiceId Column from Job Table
            /// </summary>
            public string InvoiceId { get { return Property.InvoiceId; } set { Property.InvoiceId = value; } }

            /// <summary>
            /// CreatedBy Column from Job Table
            /// </summary>
            public string CreatedBy { get { return Property.CreatedBy; } set { Property.CreatedBy = value; } }

            /// <summary>
            /// LastModifiedBy Column from Job Table
            /// </summary>
            public string LastModifiedBy { get { return Property.LastModifiedBy; } set { Property.LastModifiedBy = value; } }

            /// <summary>
            /// RefinishHours Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public decimal RefinishHours { get { return Property.RefinishHours; } set { Property.RefinishHours = value; } }

            /// <summary>
            /// RepairHours Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public decimal RepairHours { get { return Property.RepairHours; } set { Property.RepairHours = value; } }

            /// <summary>
            /// PaymentAmount Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public decimal PaymentAmount { get { return Property.PaymentAmount; } set { Property.PaymentAmount = value; } }

            /// <summary>
            /// Allowance Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public decimal Allowance { get { return Property.Allowance; } set { Property.Allowance = value; } }

            /// <summary>
            /// VehicleId Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public int VehicleId { get { return Property.VehicleId; } set { Property.VehicleId = value; } }

            /// <summary>
            /// OwnerId Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public int OwnerId { get { return Property.OwnerId; } set { Property.OwnerId = value; } }

            /// <summary>
            /// InsuranceId Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public int InsuranceId { get { return Property.InsuranceId; } set { Property.InsuranceId = value; } }

            /// <summary>
            /// BillToId Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public int BillToId { get { return Property.BillToId; } set { Property.BillToId = value; } }

            /// <summary>
            /// PanelSelectorId Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public int PanelSelectorId { get { return Property.PanelSelectorId; } set { Property.PanelSelectorId = value; } }

            /// <summary>
            /// JobDescription Column from Job Table
            /// </summary>
            public string JobDescription { get { return Property.JobDescription; } set { Property.JobDescription = value; } }

            /// <summary>
            /// TotalCost Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public decimal TotalCost { get { return Property.TotalCost; } set { Property.TotalCost = value; } }

            /// <summary>
            /// TotalPrice Column from Job Table
            /// </summary>
            /// <remarks>
            /// This setter will not mark the column as updated.
            /// </remarks>     
            public decimal TotalPrice { get { return Property.TotalPrice; } set { Property.TotalPrice = value; } }

            /// <summary>
            /// DateFrom Column from Mix Table
            /// </summary>
            public DateTime? DateFrom { get { return Property.DateFrom; } set { Property.DateFrom = value; } }

            /// <summary>
            /// DateTo Column from Mix Table
            /// </summary>
            public DateTime? DateTo { get { return Property.DateTo; } set { Property.DateTo = value; } }

            /// <summary>
            /// AssignedTo Column from Job Table
            /// </summary>
            public string AssignedTo { get { return Property.AssignedTo; } set { Property.AssignedTo = value; } }

            /// <summary>
            /// Leaves every column at its Properties default. The Select methods use this
            /// constructor and then write each column from the result row.
            /// </summary>
            public SearchJobsWithDateRange()
            {
            }

            /// <summary>
            /// Fills every column from its argument, so callers can name only the columns they care
            /// about. String columns default to empty strings rather than null, numbers to zero,
            /// and CloseDate, DateFrom and DateTo to null.
            /// </summary>
            public SearchJobsWithDateRange
            (int JobId = 0, DateTime? CreateDate = null, DateTime? CloseDate = null, string RepairOrderNumber = "", string OwnerClaim = "", string Status = "", string EMSType = "", string EstimateID = "", string InvoiceId = "", string CreatedBy = "", string LastModifiedBy = "", decimal RefinishHours = 0, decimal RepairHours = 0, decimal PaymentAmount = 0, decimal Allowance = 0, int VehicleId = 0, int OwnerId = 0, int InsuranceId = 0, int BillToId = 0, int PanelSelectorId = 0, string JobDescription = "", decimal TotalCost = 0, decimal TotalPrice = 0, DateTime? DateFrom = null, DateTime? DateTo = null, string AssignedTo = ""
            )
            {
                Property.JobId = JobId;
                // CreateDate is non-nullable on this type, so an omitted or null argument is
                // replaced with the local current time at the moment of construction.
                Property.CreateDate = CreateDate ?? DateTime.Now;
                Property.CloseDate = CloseDate;
                Property.RepairOrderNumber = RepairOrderNumber;
                Property.OwnerClaim = OwnerClaim;
                Property.Status = Status;
                Property.EMSType = EMSType;
                Property.EstimateID = EstimateID;
                Property.InvoiceId = InvoiceId;
                Property.CreatedBy = CreatedBy;
                Property.LastModifiedBy = LastModifiedBy;
                Property.RefinishHours = RefinishHours;
                Property.RepairHours = RepairHours;
                Property.PaymentAmount = PaymentAmount;
                Property.Allowance = Allowance;
                Property.VehicleId = VehicleId;
                Property.OwnerId = OwnerId;
                Property.InsuranceId = InsuranceId;
                Property.BillToId = BillToId;
                Property.PanelSelectorId = PanelSelectorId;
                Property.JobDescription = JobDescription;
                Property.TotalCost = TotalCost;
                Property.TotalPrice = TotalPrice;
                Property.DateFrom = DateFrom;
                Property.DateTo = DateTo;
                Property.AssignedTo = AssignedTo;
            }

            /// <summary>
            /// Returns how many rows the default search would return for the given filters. Every
            /// argument left null disables its filter, so calling it with no arguments counts every
            /// joined Job/Mix row.
            /// </summary>
            public static int GetRecordCount
            (int? JobId = null, DateTime? CreateDate = null, DateTime? CloseDate = null, string RepairOrderNumber = null, string OwnerClaim = null, string Status = null, string EMSType = null, string EstimateID = null, string InvoiceId = null, string CreatedBy = null, string LastModifiedBy = null, decimal? RefinishHours = null, decimal? RepairHours = null, decimal? PaymentAmount = null, decimal? Allowance = null, int? VehicleId = null, int? OwnerId = null, int? InsuranceId = null, int? BillToId = null, int? PanelSelectorId = null, string JobDescription = null, decimal? TotalCost = null, decimal? TotalPrice = null, DateTime? DateFrom = null, DateTime? DateTo = null, string AssignedTo = null
            )
            {
                // Stays 0 when the query yields no rows.
                var record = 0;
                // The 26 filter values must follow the slot order of GetRecordCountQuery, from {0}
                // JobId to {25} AssignedTo; swapping two arguments would test a column against the
                // wrong value. A single column type is given because the query returns one column.
                var result = Manager.Select(GetRecordCountQuery, new Type[] { typeof(int) }, JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, DateFrom, DateTo, AssignedTo);
                // Keeps the first column of the last row; a COUNT query gives a single row, so
                // this is the count. The cast needs that value to arrive as a boxed int.
                foreach (var row in result)
                    record = (int)row[0];
                return record;
            }

            /// <summary>
            /// Same as GetRecordCount, but with a caller-supplied template. That template must use
            /// placeholders {0} to {25} in the same order as these arguments and put an int count
            /// in the first column of its result.
            /// </summary>
            public static int GetRecordCountWithQuery
            (string query, int? JobId = null, DateTime? CreateDate = null, DateTime? CloseDate = null, string RepairOrderNumber = null, string OwnerClaim = null, string Status = null, string EMSType = null, string EstimateID = null, string InvoiceId = null, string CreatedBy = null, string LastModifiedBy = null, decimal? RefinishHours = null, decimal? RepairHours = null, decimal? PaymentAmount = null, decimal? Allowance = null, int? VehicleId = null, int? OwnerId = null, int? InsuranceId = null, int? BillToId = null, int? PanelSelectorId = null, string JobDescription = null, decimal? TotalCost = null, decimal? TotalPrice = null, DateTime? DateFrom = null, DateTime? DateTo = null, string AssignedTo = null
            )
            {
                var record = 0;
                // The returned value is the first column of the last row, or 0 when the query
                // yields no rows.
                var result = Manager.Select(query, new Type[] { typeof(int) }, JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, DateFrom, DateTo, AssignedTo);
                foreach (var row in result)
                    record = (int)row[0];
                return record;
            }

            /// <summary>
            /// Returns a Job object built from the SearchJobsWithDateRange instance.
            /// </summary>
            /// <returns>
            /// The Job instance.
            /// </returns>
            public Job CreateJob
            ()
            {
                // Copies every Job column across from this instance's properties. DateFrom and
                // DateTo are left out because they come from the Mix join (or from CreateDate in
                // SelectQueryRO) rather than from Job columns of their own.
                var data = new Job
                {
                    JobId = JobId,
                    CreateDate = CreateDate,
                    CloseDate = CloseDate,
                    RepairOrderNumber = RepairOrderNumber,
                    OwnerClaim = OwnerClaim,
                    Status = Status,
                    EMSType = EMSType,
                    EstimateID = EstimateID,
                    InvoiceId = InvoiceId,
                    CreatedBy = CreatedBy,
                    LastModifiedBy = LastModifiedBy,
                    RefinishHours = RefinishHours,
                    RepairHours = RepairHours,
                    PaymentAmount = PaymentAmount,
                    Allowance = Allowance,
                    VehicleId = VehicleId,
                    OwnerId = OwnerId,
                    InsuranceId = InsuranceId,
                    BillToId = BillToId,
                    PanelSelectorId = PanelSelectorId,
                    JobDescription = JobDescription,
                    TotalCost = TotalCost,
                    TotalPrice = TotalPrice,
                    AssignedTo = AssignedTo
                };
                return data;
            }
            /// <summary>
            /// Expected type of each result column by position: index 0 is JobId, 1 CreateDate, 2
            /// CloseDate, 23 and 24 DateFrom and DateTo, and 25 AssignedTo. It must stay in the
            /// column order of SelectQuery and of the row[] casts in the readers below, so adding
            /// or reordering a column means changing the query, this array and every reader
            /// together.
            /// </summary>
            private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(DateTime), typeof(DateTime?), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(decimal), typeof(decimal), typeof(decimal), typeof(decimal), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(string), typeof(decimal), typeof(decimal), typeof(DateTime?), typeof(DateTime?), typeof(string) };

            /// <summary>
            /// Runs SelectQuery with the filter values held by sp and returns one item per result
            /// row, in the order the rows arrive. When no rows match, the result is an empty list.
            /// </summary>
            public static List<SearchJobsWithDateRange> Select(SelectParams sp)
            {
                // Each SelectParams value is copied into a local of the same name, so the
                // Manager.Select call below lists the 26 values in slot order.
                var JobId = sp.JobId;
                var CreateDate = sp.CreateDate;
                var CloseDate = sp.CloseDate;
                var RepairOrderNumber = sp.RepairOrderNumber;
                var OwnerClaim = sp.OwnerClaim;
                var Status = sp.Status;
                var EMSType = sp.EMSType;
                var EstimateID = sp.EstimateID;
                var InvoiceId = sp.InvoiceId;
                var CreatedBy = sp.CreatedBy;
                var LastModifiedBy = sp.LastModifiedBy;
                var RefinishHours = sp.RefinishHours;
                var RepairHours = sp.RepairHours;
                var PaymentAmount = sp.PaymentAmount;
                var Allowance = sp.Allowance;
                var VehicleId = sp.VehicleId;
                var OwnerId = sp.OwnerId;
                var InsuranceId = sp.InsuranceId;
                var BillToId = sp.BillToId;
                var PanelSelectorId = sp.PanelSelectorId;
                var JobDescription = sp.JobDescription;
                var TotalCost = sp.TotalCost;
                var TotalPrice = sp.TotalPrice;
                var DateFrom = sp.DateFrom;
                var DateTo = sp.DateTo;
                var AssignedTo = sp.AssignedTo;
                // ColumnTypes is passed along with the query so that each of the 26 result columns
                // is described to Manager.Select in the same order as the casts below.
                var result = Manager.Select(SelectQuery, ColumnTypes, JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, DateFrom, DateTo, AssignedTo);
                // Head is the first item built and Prev the most recent one; together they chain
                // the rows through Next while reading.
                SearchJobsWithDateRange Head = null;
                SearchJobsWithDateRange Prev = null;
                foreach (var row in result)
                {
                    // On the first row Prev is null, so the new instance becomes the head; on
                    // later rows it is appended after Prev. For three rows this yields Head, then
                    // the second item, then the third, whose Next stays null.
                    if (Prev == null)
                    {
                        Head = new SearchJobsWithDateRange();
                        Prev = Head;
                    }
                    else
                    {
                        // Linking through Next before moving Prev keeps the chain unbroken, so the
                        // list walk below reaches every row.
                        Prev.Next = new SearchJobsWithDateRange();
                        Prev = Prev.Next;
                    }
                    // Columns are read by position and written straight into the Properties
                    // holder. Each cast must match the ColumnTypes entry at that index, or the
                    // unboxing throws InvalidCastException.
                    Prev.Property.JobId = (int)row[0];
                    Prev.Property.CreateDate = (DateTime)row[1];
                    // CloseDate, DateFrom and DateTo are nullable, so a null in the row becomes a
                    // null property. CreateDate and the numeric columns are unboxed to
                    // non-nullable types and need a value.
                    Prev.Property.CloseDate = (DateTime?)row[2];
                    Prev.Property.RepairOrderNumber = (string)row[3];
                    Prev.Property.OwnerClaim = (string)row[4];
                    Prev.Property.Status = (string)row[5];
                    Prev.Property.EMSType = (string)row[6];
                    Prev.Property.EstimateID = (string)row[7];
                    Prev.Property.InvoiceId = (string)row[8];
                    Prev.Property.CreatedBy = (string)row[9];
                    Prev.Property.LastModifiedBy = (string)row[10];
                    Prev.Property.RefinishHours = (decimal)row[11];
                    Prev.Property.RepairHours = (decimal)row[12];
                    Prev.Property.PaymentAmount = (decimal)row[13];
                    Prev.Property.Allowance = (decimal)row[14];
                    Prev.Property.VehicleId = (int)row[15];
                    Prev.Property.OwnerId = (int)row[16];
                    Prev.Property.InsuranceId = (int)row[17];
                    Prev.Property.BillToId = (int)row[18];
                    Prev.Property.PanelSelectorId = (int)row[19];
                    Prev.Property.JobDescription = (string)row[20];
                    Prev.Property.TotalCost = (decimal)row[21];
                    Prev.Property.TotalPrice = (decimal)row[22];
                    Prev.Property.DateFrom = (DateTime?)row[23];
                    Prev.Property.DateTo = (DateTime?)row[24];
                    Prev.Property.AssignedTo = (string)row[25];
                }
                // Walks the Next chain from Head and adds each item to the list, so list order is
                // row order. The items keep their Next links, so each returned item still points
                // to the one after it.
                var data = new List<SearchJobsWithDateRange>();
                while (Head != null)
                {
                    data.Add(Head);
                    Head = Head.Next;
                }
                return data;
            }

            /// <summary>
            /// Runs the same search as Select but returns only the head of the chain: the first
            /// row's item, or null when nothing matches. Every matching row is still read and
            /// built, and the head's Next leads to the rest, so the query itself is not limited to
            /// one row.
            /// </summary>
            public static SearchJobsWithDateRange SelectFirst
            (int? JobId = null, DateTime? CreateDate = null, DateTime? CloseDate = null, string RepairOrderNumber = null, string OwnerClaim = null, string Status = null, string EMSType = null, string EstimateID = null, string InvoiceId = null, string CreatedBy = null, string LastModifiedBy = null, decimal? RefinishHours = null, decimal? RepairHours = null, decimal? PaymentAmount = null, decimal? Allowance = null, int? VehicleId = null, int? OwnerId = null, int? InsuranceId = null, int? BillToId = null, int? PanelSelectorId = null, string JobDescription = null, decimal? TotalCost = null, decimal? TotalPrice = null, DateTime? DateFrom = null, DateTime? DateTo = null, string AssignedTo = null
            )
            {
                // Arguments go in the slot order SelectQuery expects, from {0} JobId to {25}
                // AssignedTo. Because they are named optional parameters, any left out are null
                // and their filters are off.
                var result = Manager.Select(SelectQuery, ColumnTypes, JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, DateFrom, DateTo, AssignedTo);
                SearchJobsWithDateRange Head = null;
                SearchJobsWithDateRange Prev = null;
                // Same chaining as in Select: the first row starts the chain and each later row is
                // linked after the previous one.
                foreach (var row in result)
                {
                    if (Prev == null)
                    {
                        Head = new SearchJobsWithDateRange();
                        Prev = Head;
                    }
                    else
                    {
                        Prev.Next = new SearchJobsWithDateRange();
                        Prev = Prev.Next;
                    }
                    // Columns are read by index with the same casts as in Select, so this block
                    // and ColumnTypes must change together.
                    Prev.Property.JobId = (int)row[0];
                    Prev.Property.CreateDate = (DateTime)row[1];
                    Prev.Property.CloseDate = (DateTime?)row[2];
                    Prev.Property.RepairOrderNumber = (string)row[3];
                    Prev.Property.OwnerClaim = (string)row[4];
                    Prev.Property.Status = (string)row[5];
                    Prev.Property.EMSType = (string)row[6];
                    Prev.Property.EstimateID = (string)row[7];
                    Prev.Property.InvoiceId = (string)row[8];
                    Prev.Property.CreatedBy = (string)row[9];
                    Prev.Property.LastModifiedBy = (string)row[10];
                    Prev.Property.RefinishHours = (decimal)row[11];
                    Prev.Property.RepairHours = (decimal)row[12];
                    Prev.Property.PaymentAmount = (decimal)row[13];
                    Prev.Property.Allowance = (decimal)row[14];
                    Prev.Property.VehicleId = (int)row[15];
                    Prev.Property.OwnerId = (int)row[16];
                    Prev.Property.InsuranceId = (int)row[17];
                    Prev.Property.BillToId = (int)row[18];
                    Prev.Property.PanelSelectorId = (int)row[19];
                    Prev.Property.JobDescription = (string)row[20];
                    Prev.Property.TotalCost = (decimal)row[21];
                    Prev.Property.TotalPrice = (decimal)row[22];
                    Prev.Property.DateFrom = (DateTime?)row[23];
                    Prev.Property.DateTo = (DateTime?)row[24];
                    Prev.Property.AssignedTo = (string)row[25];
                }
                // Head is null only when the query returned no rows.
                return Head;
            }

            /// <summary>
            /// Like Select, but with a caller-supplied template. It must take the 26 values in the
            /// slot order of SelectQuery and return 26 columns whose types and order match
            /// ColumnTypes, because rows are read by index. SelectQueryRO meets these rules.
            /// </summary>
            public static List<SearchJobsWithDateRange> SelectWithQuery
            (string query, int? JobId = null, DateTime? CreateDate = null, DateTime? CloseDate = null, string RepairOrderNumber = null, string OwnerClaim = null, string Status = null, string EMSType = null, string EstimateID = null, string InvoiceId = null, string CreatedBy = null, string LastModifiedBy = null, decimal? RefinishHours = null, decimal? RepairHours = null, decimal? PaymentAmount = null, decimal? Allowance = null, int? VehicleId = null, int? OwnerId = null, int? InsuranceId = null, int? BillToId = null, int? PanelSelectorId = null, string JobDescription = null, decimal? TotalCost = null, decimal? TotalPrice = null, DateTime? DateFrom = null, DateTime? DateTo = null, string AssignedTo = null
            )
            {
                // Filter values arrive as named optional parameters, so any left out are null and
                // the matching ({n} is null OR ...) conditions pass every row.
                var result = Manager.Select(query, ColumnTypes, JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, DateFrom, DateTo, AssignedTo);
                SearchJobsWithDateRange Head = null;
                SearchJobsWithDateRange Prev = null;
                // Rows are chained through Next exactly as in Select and SelectFirst.
                foreach (var row in result)
                {
                    if (Prev == null)
                    {
                        Head = new SearchJobsWithDateRange();
                        Prev = Head;
                    }
                    else
                    {
                        Prev.Next = new SearchJobsWithDateRange();
                        Prev = Prev.Next;
                    }
                    // Reading by index means the caller's query decides which column lands in
                    // which property. A column list in a different order would fill the wrong
                    // properties or fail the casts.
                    Prev.Property.JobId = (int)row[0];
                    Prev.Property.CreateDate = (DateTime)row[1];
                    Prev.Property.CloseDate = (DateTime?)row[2];
                    Prev.Property.RepairOrderNumber = (string)row[3];
                    Prev.Property.OwnerClaim = (string)row[4];
                    Prev.Property.Status = (string)row[5];
                    Prev.Property.EMSType = (string)row[6];
                    Prev.Property.EstimateID = (string)row[7];
                    Prev.Property.InvoiceId = (string)row[8];
                    Prev.Property.CreatedBy = (string)row[9];
                    Prev.Property.LastModifiedBy = (string)row[10];
                    Prev.Property.RefinishHours = (decimal)row[11];
                    Prev.Property.RepairHours = (decimal)row[12];
                    Prev.Property.PaymentAmount = (decimal)row[13];
                    Prev.Property.Allowance = (decimal)row[14];
                    Prev.Property.VehicleId = (int)row[15];
                    Prev.Property.OwnerId = (int)row[16];
                    Prev.Property.InsuranceId = (int)row[17];
                    Prev.Property.BillToId = (int)row[18];
                    Prev.Property.PanelSelectorId = (int)row[19];
                    Prev.Property.JobDescription = (string)row[20];
                    Prev.Property.TotalCost = (decimal)row[21];
                    Prev.Property.TotalPrice = (decimal)row[22];
                    Prev.Property.DateFrom = (DateTime?)row[23];
                    Prev.Property.DateTo = (DateTime?)row[24];
                    Prev.Property.AssignedTo = (string)row[25];
                }
                // Flattened the same way as in Select; an empty result gives an empty list.
                var data = new List<SearchJobsWithDateRange>();
                while (Head != null)
                {
                    data.Add(Head);
                    Head = Head.Next;
                }
                return data;
            }

            /// <summary>
            /// Link to the next row's item, set while the readers build results. It stays set on
            /// items returned by Select, SelectFirst and SelectWithQuery, while instances built by
            /// the constructors start with it null.
            /// </summary>
            public SearchJobsWithDateRange Next = null;
            /// <summary>
            /// Holds every column value plus the lazy collections for this instance. Each instance
            /// gets its own Properties object, and all the public properties read and write through
            /// it.
            /// </summary>
            private Properties Property = new Properties();
        }
    }
}
#pragma warning restore CS0169 // The field is never used
#pragma warning restore CS1591 // XML comments

/*
 * Maps one table of repair jobs to objects and back. Column values live in a private Property
 * store. Each setter compares the old and new value, raises NeedsCommit on a real change and fires
 * OnPropertyChanged. Linked rows and child lists load on first read and are cached in Relation.
 * The static Select methods run a query through Manager.Select, build a Job for each returned row
 * and link them through Next, then copy that chain into a list and clear NeedsCommit. Delete
 * removes child rows before the job rows. Insert and Update send positional value arrays and never
 * touch a Job instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

// [ONLY_CUSTOM_BEGIN]
using MVC;

namespace UserData
{
  public partial class Manager
  {
    // [DEFINITION_BEGIN( Job )]
    public partial class Job : Model,
      IJob
    {
      // [PROPERTIES_BEGIN( PrimaryKey = JobId, AutoIncrement = true, DataMembers = False, ListView = True, )]
      public decimal RepairHours
      {
        // The getter reads the Property store directly. The setter below compares, then stores,
        // then notifies. The string passed to OnPropertyChanged must match the property name, or
        // bound views will not refresh.
        get { return this.Property.RepairHours; }
        set
        {
          // The comparison runs before the store, so only a real change raises the flag. For
          // example, 2.5 to 3.0 sets NeedsCommit, while 3.0 to 3.0 leaves it as it was. No setter
          // ever clears it.
          if( this.Property.RepairHours != value )
            this.NeedsCommit = true;
          this.Property.RepairHours = value;
          // Raised on every assignment, even when the value did not change, so listeners also hear
          // assignments that change nothing.
          OnPropertyChanged("RepairHours");
        }
      }
      /// <summary>
      /// Same compare, flag, store, notify sequence as RepairHours. The decimal equality used here
      /// ignores scale, so 5.0 and 5.00 count as equal and do not raise NeedsCommit.
      /// </summary>
      public decimal PaymentAmount
      {
        get { return this.Property.PaymentAmount; }
        set
        {
          if( this.Property.PaymentAmount != value )
            this.NeedsCommit = true;
          this.Property.PaymentAmount = value;
          OnPropertyChanged("PaymentAmount");
        }
      }
      /// <summary>
      /// Same change-tracking sequence as the other decimal columns.
      /// </summary>
      public decimal Allowance
      {
        get { return this.Property.Allowance; }
        set
        {
          if( this.Property.Allowance != value )
            this.NeedsCommit = true;
          this.Property.Allowance = value;
          OnPropertyChanged("Allowance");
        }
      }
      /// <summary>
      /// A foreign key held as a plain int, where 0 means no linked Vehicle; the Vehicle getter
      /// skips its query in that case. This setter does not touch Relation.Vehicle, so a Vehicle
      /// cached earlier stays cached after the id changes.
      /// </summary>
      public int VehicleId
      {
        get { return this.Property.VehicleId; }
        set
        {
          if( this.Property.VehicleId != value )
            this.NeedsCommit = true;
          this.Property.VehicleId = value;
          OnPropertyChanged("VehicleId");
        }
      }
      /// <summary>
      /// Foreign key to Owner, where 0 means no link, as in the Owner getter. Changing it leaves
      /// any cached Relation.Owner in place.
      /// </summary>
      public int OwnerId
      {
        get { return this.Property.OwnerId; }
        set
        {
          if( this.Property.OwnerId != value )
            this.NeedsCommit = true;
          this.Property.OwnerId = value;
          OnPropertyChanged("OwnerId");
        }
      }
      /// <summary>
      /// Foreign key to Insurance, where 0 means no link. Changing it leaves any cached
      /// Relation.Insurance in place.
      /// </summary>
      public int InsuranceId
      {
        get { return this.Property.InsuranceId; }
        set
        {
          if( this.Property.InsuranceId != value )
            this.NeedsCommit = true;
          this.Property.InsuranceId = value;
          OnPropertyChanged("InsuranceId");
        }
      }
      /// <summary>
      /// Foreign key to BillTo, where 0 means no link. Changing it leaves any cached
      /// Relation.BillTo in place.
      /// </summary>
      public int BillToId
      {
        get { return this.Property.BillToId; }
        set
        {
          if( this.Property.BillToId != value )
            this.NeedsCommit = true;
          this.Property.BillToId = value;
          OnPropertyChanged("BillToId");
        }
      }
      /// <summary>
      /// Foreign key to PanelSelector, where 0 means no link. Changing it leaves any cached
      /// Relation.PanelSelector in place.
      /// </summary>
      public int PanelSelectorId
      {
        get { return this.Property.PanelSelectorId; }
        set
        {
          if( this.Property.PanelSelectorId != value )
            this.NeedsCommit = true;
          this.Property.PanelSelectorId = value;
          OnPropertyChanged("PanelSelectorId");
        }
      }
      /// <summary>
      /// The string != compares text, not references, so assigning equal text does not raise
      /// NeedsCommit. Going from null to "" does count as a change.
      /// </summary>
      public string JobDescription
      {
        get { return this.Property.JobDescription; }
        set
        {
          if( this.Property.JobDescription != value )
            this.NeedsCommit = true;
          this.Property.JobDescription = value;
          OnPropertyChanged("JobDescription");
        }
      }
      /// <summary>
      /// A stored value with the usual change tracking. Nothing here derives it from the hours or
      /// amounts, so callers must keep it current themselves.
      /// </summary>
      public decimal TotalCost
      {
        get { return this.Property.TotalCost; }
        set
        {
          if( this.Property.TotalCost != value )
            this.NeedsCommit = true;
          this.Property.TotalCost = value;
          OnPropertyChanged("TotalCost");
        }
      }
      /// <summary>
      /// Stored like TotalCost and not recalculated here. It changes only when assigned.
      /// </summary>
      public decimal TotalPrice
      {
        get { return this.Property.TotalPrice; }
        set
        {
          if( this.Property.TotalPrice != value )
            this.NeedsCommit = true;
          this.Property.TotalPrice = value;
          OnPropertyChanged("TotalPrice");
        }
      }
      /// <summary>
      /// Same compare, flag, store, notify sequence as JobDescription. String equality decides
      /// whether NeedsCommit is raised.
      /// </summary>
      public string AssignedTo
      {
        get { return this.Property.AssignedTo; }
        set
        {
          if( this.Property.AssignedTo != value )
            this.NeedsCommit = true;
          this.Property.AssignedTo = value;
          OnPropertyChanged("AssignedTo");
        }
      }
      /// <summary>
      /// A write-only way to link a Vehicle by object. It copies the Vehicle's key through the
      /// VehicleId setter, so change tracking and notification still run. NeedsCommit is set before
      /// the check, so a rejected assignment still leaves the job marked.
      /// </summary>
      public Vehicle Set_VehicleId
      {
        set
        {
          this.NeedsCommit = true;
          // A null Vehicle, or one whose VehicleId is null, throws here instead of writing 0. Only
          // a Vehicle that already has a key can be linked this way.
          if( value != null && value.VehicleId != null )
            this.VehicleId = (int)value.VehicleId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
      /// <summary>
      /// Same shape as Set_VehicleId. It flags the job first, then copies the Owner's key or throws
      /// when the Owner or its key is null.
      /// </summary>
      public Owner Set_OwnerId
      {
        set
        {
          this.NeedsCommit = true;
          if( value != null && value.OwnerId != null )
            this.OwnerId = (int)value.OwnerId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
      /// <summary>
      /// Same shape as Set_VehicleId, but for Insurance. A null Insurance or key throws after
      /// NeedsCommit is already set.
      /// </summary>
      public Insurance Set_InsuranceId
      {
        set
        {
          this.NeedsCommit = true;
          if( value != null && value.InsuranceId != null )
            this.InsuranceId = (int)value.InsuranceId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
      /// <summary>
      /// Same shape as Set_VehicleId, but for BillTo. A null BillTo or key throws after NeedsCommit
      /// is already set.
      /// </summary>
      public BillTo Set_BillToId
      {
        set
        {
          this.NeedsCommit = true;
          if( value != null && value.BillToId != null )
            this.BillToId = (int)value.BillToId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
      /// <summary>
      /// Same shape as Set_VehicleId, but for PanelSelector. A null PanelSelector or key throws
      /// after NeedsCommit is already set.
      /// </summary>
      public PanelSelector Set_PanelSelectorId
      {
        set
        {
          this.NeedsCommit = true;
          if( value != null && value.PanelSelectorId != null )
            this.PanelSelectorId = (int)value.PanelSelectorId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
      /// <summary>
      /// Lazily loads the AuditJob rows whose JobId equals this job's, and caches the list in
      /// Relation.
      /// </summary>
      public List<AuditJob> AuditJobs
      {
        get
        {
          // Once cached, the same list is returned on every read, so this instance does not see
          // rows added in the database later. Edits to the returned list are not written back
          // here.
          if( this.Relation.AuditJobs != null )
            return this.Relation.AuditJobs;
          // A job without a JobId gets an empty list instead of a query. That empty list is cached
          // too, so the child rows stay unseen even after a key is assigned.
          if(this.JobId != null )
            this.Relation.AuditJobs = AuditJob.Select(new AuditJob.SelectParams() { JobId = this.JobId });
          else
            this.Relation.AuditJobs = new List<AuditJob>();
          return this.Relation.AuditJobs;
        }
      }
      /// <summary>
      /// Same lazy, cached load as AuditJobs, but filtered on JobPanel's JobId.
      /// </summary>
      public List<JobPanel> JobPanels
      {
        get
        {
          if( this.Relation.JobPanels != null )
            return this.Relation.JobPanels;
          if(this.JobId != null )
            this.Relation.JobPanels = JobPanel.Select(new JobPanel.SelectParams() { JobId = this.JobId });
          else
            this.Relation.JobPanels = new List<JobPanel>();
          return this.Relation.JobPanels;
        }
      }
      /// <summary>
      /// Same lazy, cached load as AuditJobs, for Mix rows with this JobId.
      /// </summary>
      public List<Mix> Mixs
      {
        get
        {
          if( this.Relation.Mixs != null )
            return this.Relation.Mixs;
          if(this.JobId != null )
            this.Relation.Mixs = Mix.Select(new Mix.SelectParams() { JobId = this.JobId });
          else
            this.Relation.Mixs = new List<Mix>();
          return this.Relation.Mixs;
        }
      }
      /// <summary>
      /// Same lazy, cached load as AuditJobs, for ProductUsage rows with this JobId.
      /// </summary>
      public List<ProductUsage> ProductUsages
      {
        get
        {
          if( this.Relation.ProductUsages != null )
            return this.Relation.ProductUsages;
          if(this.JobId != null )
            this.Relation.ProductUsages = ProductUsage.Select(new ProductUsage.SelectParams() { JobId = this.JobId });
          else
            this.Relation.ProductUsages = new List<ProductUsage>();
          return this.Relation.ProductUsages;
        }
      }
      /// <summary>
      /// Same lazy, cached load as AuditJobs, for SuggestedQuantity rows with this JobId.
      /// </summary>
      public List<SuggestedQuantity> SuggestedQuantitys
      {
        get
        {
          if( this.Relation.SuggestedQuantitys != null )
            return this.Relation.SuggestedQuantitys;
          if(this.JobId != null )
            this.Relation.SuggestedQuantitys = SuggestedQuantity.Select(new SuggestedQuantity.SelectParams() { JobId = this.JobId });
          else
            this.Relation.SuggestedQuantitys = new List<SuggestedQuantity>();
          return this.Relation.SuggestedQuantitys;
        }
      }
      /// <summary>
      /// Returns the linked Vehicle, loading it by VehicleId on first read. With no link, it caches
      /// a fresh empty Vehicle, so this getter does not itself hand out null for that case.
      /// </summary>
      public Vehicle Vehicle
      {
        get
        {
          if( this.Relation.Vehicle != null )
            return this.Relation.Vehicle;
          // 0 is the no-link value. For example, VehicleId 0 yields new Vehicle() with no query,
          // while VehicleId 12 runs Vehicle.SelectOne(12).
          if( this.VehicleId != 0 )
            this.Relation.Vehicle = Vehicle.SelectOne(this.VehicleId);
          else
            this.Relation.Vehicle = new Vehicle();
          return this.Relation.Vehicle;
        }
        // Caches the given object and then keeps VehicleId in line with it. A Vehicle without a
        // key resets VehicleId to 0.
        set
        {
          if( this.Relation.Vehicle != value )
            this.NeedsCommit = true;
          this.Relation.Vehicle = value;
          // The value must not be null, because its VehicleId is read right after it has been
          // cached.
          if( value.VehicleId != null )
          {
            if( this.VehicleId != (int)value.VehicleId ) 
              this.NeedsCommit = true;
            // Going through the VehicleId property, not Property, also raises OnPropertyChanged
            // for the key.
            this.VehicleId = (int)value.VehicleId;
          }
          else
            this.VehicleId = 0;
        }
      }
      /// <summary>
      /// Returns the linked Owner, loading it by OwnerId the first time. An OwnerId of 0 gives a
      /// cached empty Owner.
      /// </summary>
      public Owner Owner
      {
        get
        {
          if( this.Relation.Owner != null )
            return this.Relation.Owner;
          if( this.OwnerId != 0 )
            this.Relation.Owner = Owner.SelectOne(this.OwnerId);
          else
            this.Relation.Owner = new Owner();
          return this.Relation.Owner;
        }
        // Caches the Owner and copies its key into OwnerId, or 0 when the Owner has no key. The
        // value must not be null.
        set
        {
          if( this.Relation.Owner != value )
            this.NeedsCommit = true;
          this.Relation.Owner = value;
          if( value.OwnerId != null )
          {
            if( this.OwnerId != (int)value.OwnerId ) 
              this.NeedsCommit = true;
            this.OwnerId = (int)value.OwnerId;
          }
          else
            this.OwnerId = 0;
        }
      }
      /// <summary>
      /// Returns the linked Insurance, loading it by InsuranceId the first time. An InsuranceId of
      /// 0 gives a cached empty Insurance.
      /// </summary>
      public Insurance Insurance
      {
        get
        {
          if( this.Relation.Insurance != null )
            return this.Relation.Insurance;
          if( this.InsuranceId != 0 )
            this.Relation.Insurance = Insurance.SelectOne(this.InsuranceId);
          else
            this.Relation.Insurance = new Insurance();
          return this.Relation.Insurance;
        }
        // Caches the Insurance and syncs InsuranceId with its key, or 0 when the key is null. The
        // value must not be null.
        set
        {
          if( this.Relation.Insurance != value )
            this.NeedsCommit = true;
          this.Relation.Insurance = value;
          if( value.InsuranceId != null )
          {
            if( this.InsuranceId != (int)value.InsuranceId ) 
              this.NeedsCommit = true;
            this.InsuranceId = (int)value.InsuranceId;
          }
          else
            this.InsuranceId = 0;
        }
      }
      /// <summary>
      /// Returns the linked BillTo, loading it by BillToId the first time. A BillToId of 0 gives a
      /// cached empty BillTo.
      /// </summary>
      public BillTo BillTo
      {
        get
        {
          if( this.Relation.BillTo != null )
            return this.Relation.BillTo;
          if( this.BillToId != 0 )
            this.Relation.BillTo = BillTo.SelectOne(this.BillToId);
          else
            this.Relation.BillTo = new BillTo();
          return this.Relation.BillTo;
        }
        // Caches the BillTo and syncs BillToId with its key, or 0 when the key is null. The value
        // must not be null.
        set
        {
          if( this.Relation.BillTo != value )
            this.NeedsCommit = true;
          this.Relation.BillTo = value;
          if( value.BillToId != null )
          {
            if( this.BillToId != (int)value.BillToId ) 
              this.NeedsCommit = true;
            this.BillToId = (int)value.BillToId;
          }
          else
            this.BillToId = 0;
        }
      }
      /// <summary>
      /// Returns the linked PanelSelector, loading it by PanelSelectorId the first time. A
      /// PanelSelectorId of 0 gives a cached empty PanelSelector.
      /// </summary>
      public PanelSelector PanelSelector
      {
        get
        {
          if( this.Relation.PanelSelector != null )
            return this.Relation.PanelSelector;
          if( this.PanelSelectorId != 0 )
            this.Relation.PanelSelector = PanelSelector.SelectOne(this.PanelSelectorId);
          else
            this.Relation.PanelSelector = new PanelSelector();
          return this.Relation.PanelSelector;
        }
        // Caches the PanelSelector and syncs PanelSelectorId with its key, or 0 when the key is
        // null. The value must not be null.
        set
        {
          if( this.Relation.PanelSelector != value )
            this.NeedsCommit = true;
          this.Relation.PanelSelector = value;
          if( value.PanelSelectorId != null )
          {
            if( this.PanelSelectorId != (int)value.PanelSelectorId ) 
              this.NeedsCommit = true;
            this.PanelSelectorId = (int)value.PanelSelectorId;
          }
          else
            this.PanelSelectorId = 0;
        }
      }
      // [PROPERTIES_END]

      private bool IsNewRecord = true;
      /// <summary>
      /// True for a newly built object. The Select methods clear it after loading, and any setter
      /// that sees a real change sets it again.
      /// </summary>
      public bool NeedsCommit = true;
      /// <summary>
      /// The forward link the query methods use to chain rows as they read them. It stays set on
      /// returned objects, so a Job from SelectFirst still reaches the other rows through it.
      /// </summary>
      public Job Next = null;

      /// <summary>
      /// Backing store for every column value. The constructor and the Select methods write it
      /// directly, skipping change tracking and notifications.
      /// </summary>
      private Properties Property = new Properties();
      /// <summary>
      /// Cache for loaded parent objects and child lists. An entry is filled on first read and then
      /// reused.
      /// </summary>
      private Relations Relation = new Relations();

      private bool Committing = false;


      /// <summary>
      /// Leaves Property at its own defaults. The query methods use this constructor before filling
      /// the fields from a row.
      /// </summary>
      public Job() { }

      /// <summary>
      /// Builds a new, unsaved job with no JobId. CreateDate falls back to DateTime.Now when it is
      /// omitted. Values go straight into Property, so no notifications fire and NeedsCommit stays
      /// true.
      /// </summary>
      public Job(DateTime? CreateDate = null,
        DateTime? CloseDate = null,
        string RepairOrderNumber = "",
        string OwnerClaim = "",
        string Status = "",
        string EMSType = "",
        string EstimateID = "",
        string InvoiceId = "",
        string CreatedBy = "",
        string LastModifiedBy = "",
        decimal RefinishHours = 0,
        decimal RepairHours = 0,
        decimal PaymentAmount = 0,
        decimal Allowance = 0,
        int VehicleId = 0,
        int OwnerId = 0,
        int InsuranceId = 0,
        int BillToId = 0,
        int PanelSelectorId = 0,
        string JobDescription = "",
        decimal TotalCost = 0,
        decimal TotalPrice = 0,
        string AssignedTo = "")
      {
        // [CONSTRUCTOR_BEGIN()]
        Property.CreateDate = CreateDate == null ? DateTime.Now : (DateTime)CreateDate;
        // CloseDate stays null unless given, unlike CreateDate, which always gets a value.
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
        Property.AssignedTo = AssignedTo;
        // [CONSTRUCTOR_END]
      }

      /// <summary>
      /// Unpacks the filter object into locals in column order and hands them to Manager.Select
      /// positionally. It returns the matching jobs in the order the rows come back, with
      /// NeedsCommit cleared.
      /// </summary>
      public static List<Job> Select( SelectParams sp )
      {
        int? JobId = sp.JobId;
        DateTime? CreateDate = sp.CreateDate;
        DateTime? CloseDate = sp.CloseDate;
        string RepairOrderNumber = sp.RepairOrderNumber;
        string OwnerClaim = sp.OwnerClaim;
        string Status = sp.Status;
        string EMSType = sp.EMSType;
        string EstimateID = sp.EstimateID;
        string InvoiceId = sp.InvoiceId;
        string CreatedBy = sp.CreatedBy;
        string LastModifiedBy = sp.LastModifiedBy;
        decimal? RefinishHours = sp.RefinishHours;
        decimal? RepairHours = sp.RepairHours;
        decimal? PaymentAmount = sp.PaymentAmount;
        decimal? Allowance = sp.Allowance;
        int? VehicleId = sp.VehicleId;
        int? OwnerId = sp.OwnerId;
        int? InsuranceId = sp.InsuranceId;
        int? BillToId = sp.BillToId;
        int? PanelSelectorId = sp.PanelSelectorId;
        string JobDescription = sp.JobDescription;
        decimal? TotalCost = sp.TotalCost;
        decimal? TotalPrice = sp.TotalPrice;
        string AssignedTo = sp.AssignedTo;

        // The array order must match both the parameters SelectQuery expects and the column order
        // ColumnTypes describes. Shifting one entry misaligns every later filter.
        List<object[]> records =
          Manager.Select(SelectQuery, ColumnTypes, new object[] { JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo });

        // First and last build a singly linked chain through Next as rows arrive. The chain is
        // copied into a list afterwards.
        Job first = null;
        Job last = null;

        foreach( object[] fields in records )
        {
          // The first row creates the head. Each later row is appended after the current tail.
          if( last == null )
          {
            first = new Job();
            last = first;
          }
          else
          {
            last.Next = new Job();
            last = last.Next;
          }
          // Marks the object as loaded from the database, not newly built.
          last.IsNewRecord = false;
          // Fields are read by position. Unboxing to int, decimal or DateTime fails on a null, so
          // those columns must come back with values. Only CloseDate is read as nullable.
          last.Property.JobId = (int)fields[0];
          last.Property.CreateDate = (DateTime)fields[1];
          last.Property.CloseDate = (DateTime?)fields[2];
          last.Property.RepairOrderNumber = (string)fields[3];
          last.Property.OwnerClaim = (string)fields[4];
          last.Property.Status = (string)fields[5];
          last.Property.EMSType = (string)fields[6];
          last.Property.EstimateID = (string)fields[7];
          last.Property.InvoiceId = (string)fields[8];
          last.Property.CreatedBy = (string)fields[9];
          last.Property.LastModifiedBy = (string)fields[10];
          last.Property.RefinishHours = (decimal)fields[11];
          last.Property.RepairHours = (decimal)fields[12];
          last.Property.PaymentAmount = (decimal)fields[13];
          last.Property.Allowance = (decimal)fields[14];
          last.Property.VehicleId = (int)fields[15];
          last.Property.OwnerId = (int)fields[16];
          last.Property.InsuranceId = (int)fields[17];
          last.Property.BillToId = (int)fields[18];
          last.Property.PanelSelectorId = (int)fields[19];
          last.Property.JobDescription = (string)fields[20];
          last.Property.TotalCost = (decimal)fields[21];
          last.Property.TotalPrice = (decimal)fields[22];
          last.Property.AssignedTo = (string)fields[23];
        } // for each record returned from Select method

        List<Job> retList = new List<Job>();

        // Walks the chain into the list. For example, 3 rows give a 3-item list in query order,
        // and an empty result gives an empty list, not null.
        while( first != null )
        {
          // The fields were written directly into Property, so each object already matches its row
          // and is marked clean.
          first.NeedsCommit = false;
          retList.Add(first);
          first = first.Next;
        }
        return retList;
      } // public static List<Job> Select( SelectParams sp )

      /// <summary>
      /// Runs the same query as Select but with loose optional filters. It builds an object for
      /// every row yet returns only the head, or null when nothing matches.
      /// </summary>
      public static Job SelectFirst(
        int? JobId = null,
        DateTime? CreateDate = null,
        DateTime? CloseDate = null,
        string RepairOrderNumber = null,
        string OwnerClaim = null,
        string Status = null,
        string EMSType = null,
        string EstimateID = null,
        string InvoiceId = null,
        string CreatedBy = null,
        string LastModifiedBy = null,
        decimal? RefinishHours = null,
        decimal? RepairHours = null,
        decimal? PaymentAmount = null,
        decimal? Allowance = null,
        int? VehicleId = null,
        int? OwnerId = null,
        int? InsuranceId = null,
        int? BillToId = null,
        int? PanelSelectorId = null,
        string JobDescription = null,
        decimal? TotalCost = null,
        decimal? TotalPrice = null,
        string AssignedTo = null)
      {
        List<object[]> records =
          Manager.Select(SelectQuery, ColumnTypes, new object[] { JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo });

        Job first = null;
        Job last = null;

        foreach( object[] fields in records )
        {
          if( last == null )
          {
            first = new Job();
            last = first;
          }
          else
          {
            last.Next = new Job();
            last = last.Next;
          }
          last.IsNewRecord = false;
          last.Property.JobId = (int)fields[0];
          last.Property.CreateDate = (DateTime)fields[1];
          last.Property.CloseDate = (DateTime?)fields[2];
          last.Property.RepairOrderNumber = (string)fields[3];
          last.Property.OwnerClaim = (string)fields[4];
          last.Property.Status = (string)fields[5];
          last.Property.EMSType = (string)fields[6];
          last.Property.EstimateID = (string)fields[7];
          last.Property.InvoiceId = (string)fields[8];
          last.Property.CreatedBy = (string)fields[9];
          last.Property.LastModifiedBy = (string)fields[10];
          last.Property.RefinishHours = (decimal)fields[11];
          last.Property.RepairHours = (decimal)fields[12];
          last.Property.PaymentAmount = (decimal)fields[13];
          last.Property.Allowance = (decimal)fields[14];
          last.Property.VehicleId = (int)fields[15];
          last.Property.OwnerId = (int)fields[16];
          last.Property.InsuranceId = (int)fields[17];
          last.Property.BillToId = (int)fields[18];
          last.Property.PanelSelectorId = (int)fields[19];
          last.Property.JobDescription = (string)fields[20];
          last.Property.TotalCost = (decimal)fields[21];
          last.Property.TotalPrice = (decimal)fields[22];
          last.Property.AssignedTo = (string)fields[23];
        } // for each record returned from Select method

        // Only the head is marked clean. The objects after it, still reachable through first.Next,
        // keep NeedsCommit true.
        if( first != null )
          first.NeedsCommit = false;
        if( first != null )
          return first;
        else
          return null;
      } // SelectFirst

      /// <summary>
      /// Runs caller-supplied query text with the same 24 positional parameters. The query must
      /// return the same 24 columns in the same order, because ColumnTypes and the index casts
      /// below are shared.
      /// </summary>
      public static List<Job> SelectWithQuery(string query,
        int? JobId = null,
        DateTime? CreateDate = null,
        DateTime? CloseDate = null,
        string RepairOrderNumber = null,
        string OwnerClaim = null,
        string Status = null,
        string EMSType = null,
        string EstimateID = null,
        string InvoiceId = null,
        string CreatedBy = null,
        string LastModifiedBy = null,
        decimal? RefinishHours = null,
        decimal? RepairHours = null,
        decimal? PaymentAmount = null,
        decimal? Allowance = null,
        int? VehicleId = null,
        int? OwnerId = null,
        int? InsuranceId = null,
        int? BillToId = null,
        int? PanelSelectorId = null,
        string JobDescription = null,
        decimal? TotalCost = null,
        decimal? TotalPrice = null,
        string AssignedTo = null)
      {
        List<object[]> records =
          Manager.Select(query, ColumnTypes, new object[] { JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo });

        Job first = null;
        Job last = null;

        foreach( object[] fields in records )
        {
          if( last == null )
          {
            first = new Job();
            last = first;
          }
          else
          {
            last.Next = new Job();
            last = last.Next;
          }
          last.IsNewRecord = false;
          last.Property.JobId = (int)fields[0];
          last.Property.CreateDate = (DateTime)fields[1];
          last.Property.CloseDate = (DateTime?)fields[2];
          last.Property.RepairOrderNumber = (string)fields[3];
          last.Property.OwnerClaim = (string)fields[4];
          last.Property.Status = (string)fields[5];
          last.Property.EMSType = (string)fields[6];
          last.Property.EstimateID = (string)fields[7];
          last.Property.InvoiceId = (string)fields[8];
          last.Property.CreatedBy = (string)fields[9];
          last.Property.LastModifiedBy = (string)fields[10];
          last.Property.RefinishHours = (decimal)fields[11];
          last.Property.RepairHours = (decimal)fields[12];
          last.Property.PaymentAmount = (decimal)fields[13];
          last.Property.Allowance = (decimal)fields[14];
          last.Property.VehicleId = (int)fields[15];
          last.Property.OwnerId = (int)fields[16];
          last.Property.InsuranceId = (int)fields[17];
          last.Property.BillToId = (int)fields[18];
          last.Property.PanelSelectorId = (int)fields[19];
          last.Property.JobDescription = (string)fields[20];
          last.Property.TotalCost = (decimal)fields[21];
          last.Property.TotalPrice = (decimal)fields[22];
          last.Property.AssignedTo = (string)fields[23];
        } // for each record returned from Select method

        List<Job> retList = new List<Job>();

        while( first != null )
        {
          first.NeedsCommit = false;
          retList.Add(first);
          first = first.Next;
        }
        return retList;
      } // SelectWithQuery

      /// <summary>
      /// Passes JobId plus 23 nulls, the form used here for a single-key lookup. It returns null
      /// when no row matches, or the first row's object when several do.
      /// </summary>
      public static Job SelectOne(int JobId )
      {
        List<object[]> records =
          Manager.Select(SelectQuery, ColumnTypes, new object[] { JobId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null });

        Job first = null;
        Job last = null;

        foreach( object[] fields in records )
        {
          if( last == null )
          {
            first = new Job();
            last = first;
          }
          else
          {
            last.Next = new Job();
            last = last.Next;
          }
          last.IsNewRecord = false;
          last.Property.JobId = (int)fields[0];
          last.Property.CreateDate = (DateTime)fields[1];
          last.Property.CloseDate = (DateTime?)fields[2];
          last.Property.RepairOrderNumber = (string)fields[3];
          last.Property.OwnerClaim = (string)fields[4];
          last.Property.Status = (string)fields[5];
          last.Property.EMSType = (string)fields[6];
          last.Property.EstimateID = (string)fields[7];
          last.Property.InvoiceId = (string)fields[8];
          last.Property.CreatedBy = (string)fields[9];
          last.Property.LastModifiedBy = (string)fields[10];
          last.Property.RefinishHours = (decimal)fields[11];
          last.Property.RepairHours = (decimal)fields[12];
          last.Property.PaymentAmount = (decimal)fields[13];
          last.Property.Allowance = (decimal)fields[14];
          last.Property.VehicleId = (int)fields[15];
          last.Property.OwnerId = (int)fields[16];
          last.Property.InsuranceId = (int)fields[17];
          last.Property.BillToId = (int)fields[18];
          last.Property.PanelSelectorId = (int)fields[19];
          last.Property.JobDescription = (string)fields[20];
          last.Property.TotalCost = (decimal)fields[21];
          last.Property.TotalPrice = (decimal)fields[22];
          last.Property.AssignedTo = (string)fields[23];
        } // for each record returned from Select method

        // Only the returned object is cleared, as in SelectFirst.
        if( first != null ) first.NeedsCommit = false;
        return first;
      }


      /// <summary>
      /// Removes matching jobs together with their child rows. With a JobId, it clears that job's
      /// children and then runs DeleteQuery. Without one, it finds the matching ids and deletes
      /// each one recursively before running DeleteQuery with the original filters.
      /// </summary>
      public static int Delete( int? JobId = null,
        DateTime? CreateDate = null,
        DateTime? CloseDate = null,
        string RepairOrderNumber = null,
        string OwnerClaim = null,
        string Status = null,
        string EMSType = null,
        string EstimateID = null,
        string InvoiceId = null,
        string CreatedBy = null,
        string LastModifiedBy = null,
        decimal? RefinishHours = null,
        decimal? RepairHours = null,
        decimal? PaymentAmount = null,
        decimal? Allowance = null,
        int? VehicleId = null,
        int? OwnerId = null,
        int? InsuranceId = null,
        int? BillToId = null,
        int? PanelSelectorId = null,
        string JobDescription = null,
        decimal? TotalCost = null,
        decimal? TotalPrice = null,
        string AssignedTo = null )
      {
        int deleted = 0;
        // [DELETE_CHILD_ITEMS_BEGIN( Remote Properties )]
        if( JobId != null )
        {
          // Each child type takes JobId at its own position: third for AuditJob, second for
          // JobPanel and Mix, fourth for ProductUsage, fifth for SuggestedQuantity. Their return
          // values are dropped, so child rows are not counted in the result.
          AuditJob.Delete( default,  default,  JobId,  default(string),  default(string));
          JobPanel.Delete( default, JobId,  default,  default);
          Mix.Delete( default, JobId,  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(DateTime?),  default(string),  default(string),  default(string),  default(bool?),  default(decimal?),  default(decimal?),  default(string),  default(decimal?),  default(decimal?),  default(decimal?),  default(decimal?),  default(decimal?),  default(decimal?),  default(decimal?),  default(string),  default(decimal?),  default(decimal?),  default(decimal?),  default(decimal?),  default(string),  default(DateTime?),  default(string));
          ProductUsage.Delete( default,  default,  default, JobId,  default,  default(DateTime?),  default(decimal?),  default(decimal?),  default(string));
          SuggestedQuantity.Delete( default,  default(string),  default(decimal?),  default(decimal?), JobId,  default);
        }
        else
        {
          // Fetches only the keys of matching jobs, as one int column per row, so each can go
          // through the JobId branch.
          List<object[]> ids = Manager.Select(
                            IdsQuery,
                            new Type[] { typeof( int ) },
                            new object[] { JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo });
          // For example, if a Status filter matches ids 4 and 9, Delete(4) and Delete(9) each
          // clear their children and their row. The deleted total adds both returns before the
          // final DeleteQuery runs with the original filters.
          for( int i = 0; i < ids.Count; i++ )
          {
            int id0 = (int)ids[i][0];
            // id0 is never null, so the recursive call always takes the JobId branch and goes only
            // one level deep.
            deleted += Delete( id0, default(DateTime?),  default(DateTime?),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(string),  default(decimal?),  default(decimal?),  default(decimal?),  default(decimal?),  default(int?),  default(int?),  default(int?),  default(int?),  default(int?),  default(string),  default(decimal?),  default(decimal?),  default(string));
          }
        }
        // [DELETE_CHILD_ITEMS_END]


        return deleted + Manager.Delete(DeleteQuery, new object[] { JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo });
      } // public static int Delete(...)

      /// <summary>
      /// Sends 23 values with no JobId and returns what Manager.Insert returns. It works on no Job
      /// instance, so no object's IsNewRecord or NeedsCommit changes.
      /// </summary>
      public static int Insert( DateTime? CreateDate = null,
        DateTime? CloseDate = null,
        string RepairOrderNumber = null,
        string OwnerClaim = null,
        string Status = null,
        string EMSType = null,
        string EstimateID = null,
        string InvoiceId = null,
        string CreatedBy = null,
        string LastModifiedBy = null,
        decimal? RefinishHours = null,
        decimal? RepairHours = null,
        decimal? PaymentAmount = null,
        decimal? Allowance = null,
        int? VehicleId = null,
        int? OwnerId = null,
        int? InsuranceId = null,
        int? BillToId = null,
        int? PanelSelectorId = null,
        string JobDescription = null,
        decimal? TotalCost = null,
        decimal? TotalPrice = null,
        string AssignedTo = null )
      {
        return Manager.Insert(InsertQuery, new object[] { CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo });
      } // public static int Insert(...)

      /// <summary>
      /// Sends JobId first, then the 23 column values, in the order UpdateQuery expects. It is
      /// static and leaves every loaded Job and its NeedsCommit untouched.
      /// </summary>
      public static int Update( int? JobId = null,
        DateTime? CreateDate = null,
        DateTime? CloseDate = null,
        string RepairOrderNumber = null,
        string OwnerClaim = null,
        string Status = null,
        string EMSType = null,
        string EstimateID = null,
        string InvoiceId = null,
        string CreatedBy = null,
        string LastModifiedBy = null,
        decimal? RefinishHours = null,
        decimal? RepairHours = null,
        decimal? PaymentAmount = null,
        decimal? Allowance = null,
        int? VehicleId = null,
        int? OwnerId = null,
        int? InsuranceId = null,
        int? BillToId = null,
        int? PanelSelectorId = null,
        string JobDescription = null,
        decimal? TotalCost = null,
        decimal? TotalPrice = null,
        string AssignedTo = null )
      {
        return Manager.Update(UpdateQuery, new object[] { JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo });
      } // public static int Update(...)

    } // public class Job : Model
    // [DEFINITION_END]

  } // partial class Manager
} // namespace UserData

// [ONLY_CUSTOM_END]

/*
 * Saves a job and its related records, reads and writes the status as an enum, and totals mix
 * costs and prices. Commit first decides whether anything is dirty by checking the job and each
 * loaded child list and parent reference. It then trims text fields to their column widths,
 * commits parent records to get their keys, inserts or updates the job row, and finally stamps the
 * job's key on each loaded child before committing it. Only relations already loaded into
 * Relations take part; an unloaded one stays null and is skipped. UpdatePriceCost recalculates
 * every mix before adding it in, and CreateJob copies listed field values into a new Job.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Equin.ApplicationFramework;

namespace UserData
{
	public partial class Manager
	{
		public partial class Job : MVC.Model, IJob
		{
			#region Persistance Methods
			public void Commit()
			{
				// Committing is true while a Commit on this job is running. When a child's Commit
				// commits its Job again, as JobPanel.Commit does, that call returns here at once
				// instead of looping back into the children.
				if (Committing) return;
				// A clean job still needs saving when any loaded child or parent is dirty. Each
				// check runs only while NeedsCommit is still false, so the first dirty relation
				// found ends the search.
				if (!NeedsCommit && Relation.AuditJobs != null)
				{
					foreach (var audit_job in Relation.AuditJobs)
					{
						if (audit_job.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				if (!NeedsCommit && Relation.JobPanels != null)
				{
					foreach (var job_panel in Relation.JobPanels)
					{
						if (job_panel.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				if (!NeedsCommit && Relation.Mixs != null)
				{
					foreach (var mix in Relation.Mixs)
					{
						if (mix.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				if (!NeedsCommit && Relation.ProductUsages != null)
				{
					foreach (var product_usage in Relation.ProductUsages)
					{
						if (product_usage.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				if (!NeedsCommit && Relation.SuggestedQuantitys != null)
				{
					foreach (var suggested_quantity in Relation.SuggestedQuantitys)
					{
						if (suggested_quantity.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				// Parent references are checked the same way as the child lists, one object each.
				if (!NeedsCommit && Relation.Vehicle != null)
				{
					if (Relation.Vehicle.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				if (!NeedsCommit && Relation.Owner != null)
				{
					if (Relation.Owner.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				if (!NeedsCommit && Relation.Insurance != null)
				{
					if (Relation.Insurance.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				if (!NeedsCommit && Relation.BillTo != null)
				{
					if (Relation.BillTo.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				if (!NeedsCommit && Relation.PanelSelector != null)
				{
					if (Relation.PanelSelector.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				// A stored record with nothing dirty stops here; a new record always goes on to
				// Insert, even when NeedsCommit is false.
				if (!IsNewRecord && !NeedsCommit) return;
				NeedsCommit = false;
				// Set before any nested Commit runs, so calls that come back to this job during
				// the pass are ignored.
				Committing = true;
				try
				{
				// Each text field becomes empty when null and is cut to its column width: 50
				// characters, or 150 for JobDescription. A 60-character RepairOrderNumber keeps
				// its first 50 characters, and a null Status is saved as an empty string.
				if (RepairOrderNumber == null) RepairOrderNumber = string.Empty;
				if (RepairOrderNumber != null && RepairOrderNumber.Length > 50) RepairOrderNumber = RepairOrderNumber.Substring(0, 50);
				if (OwnerClaim == null) OwnerClaim = string.Empty;
				if (OwnerClaim != null && OwnerClaim.Length > 50) OwnerClaim = OwnerClaim.Substring(0, 50);
				if (Status == null) Status = string.Empty;
				if (Status != null && Status.Length > 50) Status = Status.Substring(0, 50);
				if (EMSType == null) EMSType = string.Empty;
				if (EMSType != null && EMSType.Length > 50) EMSType = EMSType.Substring(0, 50);
				if (EstimateID == null) EstimateID = string.Empty;
				if (EstimateID != null && EstimateID.Length > 50) EstimateID = EstimateID.Substring(0, 50);
				if (InvoiceId == null) InvoiceId = string.Empty;
				if (InvoiceId != null && InvoiceId.Length > 50) InvoiceId = InvoiceId.Substring(0, 50);
				if (CreatedBy == null) CreatedBy = string.Empty;
				if (CreatedBy != null && CreatedBy.Length > 50) CreatedBy = CreatedBy.Substring(0, 50);
				if (LastModifiedBy == null) LastModifiedBy = string.Empty;
				if (LastModifiedBy != null && LastModifiedBy.Length > 50) LastModifiedBy = LastModifiedBy.Substring(0, 50);
				if (JobDescription == null) JobDescription = string.Empty;
				if (JobDescription != null && JobDescription.Length > 150) JobDescription = JobDescription.Substring(0, 150);
				if (AssignedTo == null) AssignedTo = string.Empty;
				if (AssignedTo != null && AssignedTo.Length > 50) AssignedTo = AssignedTo.Substring(0, 50);
				// Parent records are committed before the job row because the job stores their
				// keys. A loaded parent is committed and its key copied. An unloaded one is
				// reached through its property only when the stored key is still 0.
				if (Relation.Vehicle != null)
				{
					Vehicle.Commit();
					VehicleId = Vehicle.VehicleId.Value;
				}
				else if (VehicleId == 0)
				{
					if (Vehicle != null)
					{
						Vehicle.Commit();
						VehicleId = Vehicle.VehicleId.Value;
					}
				}
				if (Relation.Owner != null)
				{
					Owner.Commit();
					OwnerId = Owner.OwnerId.Value;
				}
				else if (OwnerId == 0)
				{
					if (Owner != null)
					{
						Owner.Commit();
						OwnerId = Owner.OwnerId.Value;
					}
				}
				if (Relation.Insurance != null)
				{
					Insurance.Commit();
					InsuranceId = Insurance.InsuranceId.Value;
				}
				else if (InsuranceId == 0)
				{
					if (Insurance != null)
					{
						Insurance.Commit();
						InsuranceId = Insurance.InsuranceId.Value;
					}
				}
				if (Relation.BillTo != null)
				{
					BillTo.Commit();
					BillToId = BillTo.BillToId.Value;
				}
				else if (BillToId == 0)
				{
					if (BillTo != null)
					{
						BillTo.Commit();
						BillToId = BillTo.BillToId.Value;
					}
				}
				if (Relation.PanelSelector != null)
				{
					PanelSelector.Commit();
					PanelSelectorId = PanelSelector.PanelSelectorId.Value;
				}
				else if (PanelSelectorId == 0)
				{
					if (PanelSelector != null)
					{
						PanelSelector.Commit();
						PanelSelectorId = PanelSelector.PanelSelectorId.Value;
					}
				}
				// IsNewRecord picks the statement. A stored job is updated by its JobId; a new one
				// is inserted, and the value Insert returns becomes its JobId, so later Commits
				// update that row.
				if (!IsNewRecord)
				{
					Update(JobId, CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo);
				}
				else
				{
					Property.JobId = Insert(CreateDate, CloseDate, RepairOrderNumber, OwnerClaim, Status, EMSType, EstimateID, InvoiceId, CreatedBy, LastModifiedBy, RefinishHours, RepairHours, PaymentAmount, Allowance, VehicleId, OwnerId, InsuranceId, BillToId, PanelSelectorId, JobDescription, TotalCost, TotalPrice, AssignedTo);
					IsNewRecord = false;
				}
				// Children are saved after the job row so that JobId has a value. Each child is
				// given this job's key before its own Commit, which lets a new job's children
				// point at the row just inserted. Only lists already loaded are walked.
				if (Relation.AuditJobs != null)
				{
					foreach (var audit_job in AuditJobs)
					{
						audit_job.JobId = JobId.Value;
						audit_job.Commit();
					}
				}
				if (Relation.JobPanels != null)
				{
					foreach (var job_panel in JobPanels)
					{
						job_panel.JobId = JobId.Value;
						job_panel.Commit();
					}
				}
				if (Relation.Mixs != null)
				{
					foreach (var mix in Mixs)
					{
						mix.JobId = JobId.Value;
						mix.Commit();
					}
				}
				if (Relation.ProductUsages != null)
				{
					foreach (var product_usage in ProductUsages)
					{
						product_usage.JobId = JobId.Value;
						product_usage.Commit();
					}
				}
				if (Relation.SuggestedQuantitys != null)
				{
					foreach (var suggested_quantity in SuggestedQuantitys)
					{
						suggested_quantity.JobId = JobId.Value;
						suggested_quantity.Commit();
					}
				}
				}
				catch
				{
					// A failed pass leaves the job marked dirty so that a later Commit retries it.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					// Committing is cleared even if any step above throws, so later Commit calls
					// can run again.
					Committing = false;
				}
			}
			#endregion
			/// <summary>
			/// Unknown covers any Status text that matches none of the three status constants.
			/// </summary>
			public enum eJobStatus
			{
				Unknown,
				Open,
				Closed,
				Deleted
			}
			public eJobStatus JobStatus
			{
				get
				{
					var ret_val = eJobStatus.Unknown;
					// The comparison ignores case, so a Status that differs from
					// strJobStatus_Closed only in letter case still reads as Closed. An empty or
					// unrecognised Status gives Unknown.
					if (string.Compare(strJobStatus_Closed, Status, true) == 0)
					{
						ret_val = eJobStatus.Closed;
					}
					else if (string.Compare(strJobStatus_Deleted, Status, true) == 0)
					{
						ret_val = eJobStatus.Deleted;
					}
					else if (string.Compare(strJobStatus_Open, Status, true) == 0)
					{
						ret_val = eJobStatus.Open;
					}
					else ret_val = eJobStatus.Unknown;
					return ret_val;
				}
				set
				{
					// Assigning Unknown matches no case and leaves Status as it was.
					switch (value)
					{
						case eJobStatus.Closed:
							Status = strJobStatus_Closed;
							break;
						case eJobStatus.Open:
							Status = strJobStatus_Open;
							break;
						case eJobStatus.Deleted:
							Status = strJobStatus_Deleted;
							break;
					}
				}
			}
			/// <summary>
			/// Rebuilds TotalCost and TotalPrice from the job's mixes, recalculating each mix
			/// before its amounts are added; with no mixes both totals stay zero.
			/// </summary>
			public void UpdatePriceCost()
			{
				TotalCost = decimal.Zero;
				TotalPrice = decimal.Zero;
				foreach (var mix in Mixs)
				{
					if (mix.MixStatus == Mix.eMixStatus.NotMixed)
					{
						mix.ReCalculateCostAndPrice(false);
					}
					else
					{
						mix.ReCalculateCostAndPrice(false);
					}
					// Cost and price are rounded to two places by formatting with F2 and parsing
					// back. Both steps use the current culture, so the text round-trips: a MixCost
					// of 12.3456 becomes 12.35. If a parse fails, the out value is 0, which the
					// check below treats as a zero amount.
					Decimal cost = default(Decimal), price = default(Decimal);
					Decimal.TryParse(mix.MixCost.ToString("F2"), out cost);
					Decimal.TryParse(mix.MixPrice.ToString("F2"), out price);
					// One mix whose cost or price rounds to zero makes both totals zero and stops
					// the loop. With mixes costing 10.00 and 0.004, the second rounds to 0.00, so
					// TotalCost ends at 0 rather than 10.00.
					if (price == 0M || cost == 0M)
					{
						TotalCost = decimal.Zero;
						TotalPrice = decimal.Zero;
						break;
					}
					TotalCost += cost;
					TotalPrice += price;
				}
			}
			/// <summary>
			/// Builds a new Job through its property setters from the field values listed below;
			/// nothing from Relations is copied.
			/// </summary>
			public Job CreateJob()
			{
				return new Job()
				{
					JobId = JobId
					, CreateDate = CreateDate
					, CloseDate = CloseDate
					, RepairOrderNumber = RepairOrderNumber
					, OwnerClaim = OwnerClaim
					, Status = Status
					, EMSType = EMSType
					, EstimateID = EstimateID
					, InvoiceId = InvoiceId
					, CreatedBy = CreatedBy
					, LastModifiedBy = LastModifiedBy
					, RefinishHours = RefinishHours
					, RepairHours = RepairHours
					, PaymentAmount = PaymentAmount
					, Allowance = Allowance
					, VehicleId = VehicleId
					, OwnerId = OwnerId
					, InsuranceId = InsuranceId
					, BillToId = BillToId
					, PanelSelectorId = PanelSelectorId
					, JobDescription = JobDescription
					, TotalCost = TotalCost
					, TotalPrice = TotalPrice
				};
			}
			#region Properties
			/// <summary>
			/// Per-record field storage. The list and binding view are marked NonSerialized, so
			/// serializing a job's fields leaves them out. CreateDate defaults to the time the
			/// object is built.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized()]
				public List<Job> Items;
				[NonSerialized()]
				public BindingListView<Job> BindingListItems;
				public System.Int32? JobId = null;
				public System.DateTime CreateDate = System.DateTime.Now;
				public System.DateTime? CloseDate = null;
				public System.String RepairOrderNumber = string.Empty;
				public System.String OwnerClaim = string.Empty;
				public System.String Status = string.Empty;
				public System.String EMSType = string.Empty;
				public System.String EstimateID = string.Empty;
				public System.String InvoiceId = string.Empty;
				public System.String CreatedBy = string.Empty;
				public System.String LastModifiedBy = string.Empty;
				public System.Decimal RefinishHours = default(System.Decimal);
				public System.Decimal RepairHours = default(System.Decimal);
				public System.Decimal PaymentAmount = default(System.Decimal);
				public System.Decimal Allowance = default(System.Decimal);
				public System.Int32 VehicleId = default(System.Int32);
				public System.Int32 OwnerId = default(System.Int32);
				public System.Int32 InsuranceId = default(System.Int32);
				public System.Int32 BillToId = default(System.Int32);
				public System.Int32 PanelSelectorId = default(System.Int32);
				public System.String JobDescription = string.Empty;
				public System.Decimal TotalCost = default(System.Decimal);
				public System.Decimal TotalPrice = default(System.Decimal);
				public System.String AssignedTo = string.Empty;
			}
			/// <summary>
			/// Holds related records loaded on demand. Null means not yet loaded, and Commit only
			/// checks and saves relations that are non-null here.
			/// </summary>
			[Serializable]
			private class Relations
			{
				public List<AuditJob> AuditJobs = null;
				public List<JobPanel> JobPanels = null;
				public List<Mix> Mixs = null;
				public List<ProductUsage> ProductUsages = null;
				public List<SuggestedQuantity> SuggestedQuantitys = null;
				public Vehicle Vehicle = null;
				public Owner Owner = null;
				public Insurance Insurance = null;
				public BillTo BillTo = null;
				public PanelSelector PanelSelector = null;
			}
			/// <summary>
			/// Search values for a job query, each nullable so any field can be left unset.
			/// </summary>
			public class SelectParams
			{
				public System.Int32? JobId = null;
				public System.DateTime? CreateDate = null;
				public System.DateTime? CloseDate = null;
				public System.String RepairOrderNumber = null;
				public System.String OwnerClaim = null;
				public System.String Status = null;
				public System.String EMSType = null;
				public System.String EstimateID = null;
				public System.String InvoiceId = null;
				public System.String CreatedBy = null;
				public System.String LastModifiedBy = null;
				public System.Decimal? RefinishHours = null;
				public System.Decimal? RepairHours = null;
				public System.Decimal? PaymentAmount = null;
				public System.Decimal? Allowance = null;
				public System.Int32? VehicleId = null;
				public System.Int32? OwnerId = null;
				public System.Int32? InsuranceId = null;
				public System.Int32? BillToId = null;
				public System.Int32? PanelSelectorId = null;
				public System.String JobDescription = null;
				public System.Decimal? TotalCost = null;
				public System.Decimal? TotalPrice = null;
				public System.String AssignedTo = null;
			}
			/// <summary>
			/// Column types in row order, matching the argument order of Update: key, the two
			/// dates, eight text fields, four decimals, five foreign keys, JobDescription, the two
			/// totals and AssignedTo, 24 in all.
			/// </summary>
			private static System.Type[] ColumnTypes = new System.Type[]{typeof(System.Int32),typeof(System.DateTime),typeof(System.DateTime?),typeof(System.String),typeof(System.String),typeof(System.String),typeof(System.String),typeof(System.String),typeof(System.String),typeof(System.String),typeof(System.String),typeof(System.Decimal),typeof(System.Decimal),typeof(System.Decimal),typeof(System.Decimal),typeof(System.Int32),typeof(System.Int32),typeof(System.Int32),typeof(System.Int32),typeof(System.Int32),typeof(System.String),typeof(System.Decimal),typeof(System.Decimal),typeof(System.String),};
			#endregion
		}
	}
}

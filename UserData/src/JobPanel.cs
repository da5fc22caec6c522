/*
 * Maps rows of the JobPanel table, which links a job to a panel and a panel operation, to objects
 * that can be queried, deleted, inserted and saved. SQL templates with positional placeholders are
 * passed to Manager's Select, Delete, Insert and Update along with the filter or column values.
 * The static select methods turn result rows into objects marked as stored and clean, and the
 * properties lazily load the related Job, Panel, PanelOperation and JobPanelTemplate list. Commit
 * saves the parents first to get their keys, writes this row, then gives each loaded template this
 * row's key and commits it.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Equin.ApplicationFramework;

namespace UserData
{
	public partial class Manager
	{
		[Serializable]
		public partial class JobPanel : MVC.Model, IJobPanel
		{
			/// <summary>
			/// Each filter is written as "({n} is null OR column = {n})", so a filter that reaches
			/// the query as null matches every row. Placeholders 0 to 3 take JobPanelId, JobId,
			/// PanelId and PanelOperationId, in that order.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
JobPanelId
FROM
[JobPanel]
WHERE
({0} is null OR [JobPanelId] = {0})
 AND ({1} is null OR [JobId] = {1})
 AND ({2} is null OR [PanelId] = {2})
 AND ({3} is null OR [PanelOperationId] = {3})
";
			/// <summary>
			/// Uses the same four filters as IdsQuery; with all of them null it removes every row
			/// in the table.
			/// </summary>
			internal const string DeleteQuery = @"
DELETE FROM [JobPanel] WHERE
({0} is null OR [JobPanelId] = {0})
 AND ({1} is null OR [JobId] = {1})
 AND ({2} is null OR [PanelId] = {2})
 AND ({3} is null OR [PanelOperationId] = {3})
";
			/// <summary>
			/// JobPanelId is left out, so the database assigns it; Commit stores the value Insert
			/// returns as the new key.
			/// </summary>
			internal const string InsertQuery = @"
INSERT INTO [JobPanel]
([JobId]
,[PanelId]
,[PanelOperationId])
VALUES
(
{0}
,{1}
,{2}
)

";
			/// <summary>
			/// Placeholder 0 is the key used in WHERE, and 1 to 3 are the new column values, in the
			/// argument order of Update.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [JobPanel] SET
[JobId] = {1}
,[PanelId] = {2}
,[PanelOperationId] = {3}
WHERE
([JobPanelId] = {0})
";
			/// <summary>
			/// Returns the four columns in the order the select methods read them by index and
			/// ColumnTypes lists them.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[JobPanelId]
,[JobId]
,[PanelId]
,[PanelOperationId]
FROM
[JobPanel]
WHERE
({0} is null OR [JobPanelId] = {0})
 AND ({1} is null OR [JobId] = {1})
 AND ({2} is null OR [PanelId] = {2})
 AND ({3} is null OR [PanelOperationId] = {3})
";
			/// <summary>
			/// The list is created on first read and kept in Property, so later reads return the
			/// same list.
			/// </summary>
			public List<JobPanel> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<JobPanel>();
					return Property.Items;
				}
			}
			public BindingListView<JobPanel> BindingListItems
			{
				get
				{
					// Wraps the list through the Items getter, so the list is created first if
					// it does not exist yet.
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<JobPanel>(Items);
					return Property.BindingListItems;
				}
			}
			public System.Int32? JobPanelId
			{
				get { return this.Property.JobPanelId; }
				// A change marks the panel dirty. A non-null key marks the object as a stored row,
				// so Commit updates it; setting null makes the next Commit insert a new row.
				set
				{
					if (this.Property.JobPanelId != value) NeedsCommit = true;
					Property.JobPanelId = value;
					if (value != null) IsNewRecord = false;
					else IsNewRecord = true;
					OnPropertyChanged("JobPanelId");
				}
			}
			/// <summary>
			/// Each column setter marks the panel dirty only when the value changes, but raises the
			/// change notification on every assignment.
			/// </summary>
			public System.Int32 JobId
			{
				get { return this.Property.JobId; }
				set
				{
					if (this.Property.JobId != value) NeedsCommit = true;
					Property.JobId = value;
					OnPropertyChanged("JobId");
				}
			}
			public System.Int32 PanelId
			{
				get { return this.Property.PanelId; }
				set
				{
					if (this.Property.PanelId != value) NeedsCommit = true;
					Property.PanelId = value;
					OnPropertyChanged("PanelId");
				}
			}
			public System.Int32 PanelOperationId
			{
				get { return this.Property.PanelOperationId; }
				set
				{
					if (this.Property.PanelOperationId != value) NeedsCommit = true;
					Property.PanelOperationId = value;
					OnPropertyChanged("PanelOperationId");
				}
			}
			/// <summary>
			/// Write-only helpers that take the key from a related object. NeedsCommit is set
			/// before the null check, so an assignment that throws for a null object or null key
			/// still leaves the panel dirty.
			/// </summary>
			public Job Set_JobId
			{
				set { NeedsCommit = true; if (value != null && value.JobId != null) JobId = value.JobId.Value; else throw new Exception("Assignment of Null Foreign Key"); }
			}
			public Panel Set_PanelId
			{
				set { NeedsCommit = true; if (value != null && value.PanelId != null) PanelId = value.PanelId.Value; else throw new Exception("Assignment of Null Foreign Key"); }
			}
			public PanelOperation Set_PanelOperationId
			{
				set { NeedsCommit = true; if (value != null && value.PanelOperationId != null) PanelOperationId = value.PanelOperationId.Value; else throw new Exception("Assignment of Null Foreign Key"); }
			}
			/// <summary>
			/// The list is loaded once and cached in Relation. A panel without a key gets an empty
			/// list instead of a query, and later reads return the cached list without querying
			/// again.
			/// </summary>
			public List<JobPanelTemplate> JobPanelTemplates
			{
				get
				{
					if (Relation.JobPanelTemplates != null) return Relation.JobPanelTemplates;
					else
					{
						if (JobPanelId != null)
						{
							Relation.JobPanelTemplates = JobPanelTemplate.Select(new JobPanelTemplate.SelectParams() { JobPanelId = JobPanelId });
						}
						else
						{
							Relation.JobPanelTemplates = new List<JobPanelTemplate>();
						}
						return Relation.JobPanelTemplates;
					}
				}
			}
			/// <summary>
			/// IsNewRecord chooses between insert and update in Commit. NeedsCommit starts true, so
			/// a newly built panel is saved.
			/// </summary>
			private bool IsNewRecord = true;
			public bool NeedsCommit = true;
			/// <summary>
			/// Next links the objects built by the select methods before they are copied into a
			/// list.
			/// </summary>
			public JobPanel Next = null;
			private Properties Property = new Properties();
			private Relations Relation = new Relations();
			/// <summary>
			/// On first read the job is loaded by JobId; with JobId 0, a new, unsaved Job is cached
			/// instead.
			/// </summary>
			public Job Job
			{
				get
				{
					if (this.Relation.Job != null) return Relation.Job;
					else
					{
						if (JobId != 0)
						{
							this.Relation.Job = Job.SelectOne(JobId);
						}
						else
						{
							Relation.Job = new Job();
						}
						return Relation.Job;
					}
				}
				// The value must not be null, since its JobId is read. Assigning a saved job
				// copies its key. An unsaved one sets JobId to 0, and Commit later commits that
				// job and takes the key it gets.
				set
				{
					if (Relation.Job != value) NeedsCommit = true;
					Relation.Job = value;
					if (value.JobId != null)
					{
						if (JobId != value.JobId.Value) NeedsCommit = true;
						JobId = value.JobId.Value;
					}
					else
					{
						JobId = 0;
					}
				}
			}
			/// <summary>
			/// Panel and PanelOperation follow the same load and assign rules as Job, keyed by
			/// PanelId and PanelOperationId.
			/// </summary>
			public Panel Panel
			{
				get
				{
					if (this.Relation.Panel != null) return Relation.Panel;
					else
					{
						if (PanelId != 0)
						{
							this.Relation.Panel = Panel.SelectOne(PanelId);
						}
						else
						{
							Relation.Panel = new Panel();
						}
						return Relation.Panel;
					}
				}
				set
				{
					if (Relation.Panel != value) NeedsCommit = true;
					Relation.Panel = value;
					if (value.PanelId != null)
					{
						if (PanelId != value.PanelId.Value) NeedsCommit = true;
						PanelId = value.PanelId.Value;
					}
					else
					{
						PanelId = 0;
					}
				}
			}
			public PanelOperation PanelOperation
			{
				get
				{
					if (this.Relation.PanelOperation != null) return Relation.PanelOperation;
					else
					{
						if (PanelOperationId != 0)
						{
							this.Relation.PanelOperation = PanelOperation.SelectOne(PanelOperationId);
						}
						else
						{
							Relation.PanelOperation = new PanelOperation();
						}
						return Relation.PanelOperation;
					}
				}
				set
				{
					if (Relation.PanelOperation != value) NeedsCommit = true;
					Relation.PanelOperation = value;
					if (value.PanelOperationId != null)
					{
						if (PanelOperationId != value.PanelOperationId.Value) NeedsCommit = true;
						PanelOperationId = value.PanelOperationId.Value;
					}
					else
					{
						PanelOperationId = 0;
					}
				}
			}
			#region Methods
			/// <summary>
			/// Called for new JobPanel() with no arguments, since C# prefers the overload without
			/// optional parameters; fields keep their defaults.
			/// </summary>
			public JobPanel()
			{
			}
			/// <summary>
			/// Writes the three keys straight into Property, bypassing the setters; the panel stays
			/// new and dirty from the field defaults.
			/// </summary>
			public JobPanel(System.Int32 JobId = 0, System.Int32 PanelId = 0, System.Int32 PanelOperationId = 0)
			{
				Property.JobId = JobId;
				Property.PanelId = PanelId;
				Property.PanelOperationId = PanelOperationId;
			}
			/// <summary>
			/// Runs SelectQuery with the filters from sp. Rows are first chained through Next and
			/// then copied into the result list. Fields are written into Property directly, so
			/// NeedsCommit keeps its initial true until the second loop clears it, leaving each
			/// loaded panel clean. No rows gives an empty list.
			/// </summary>
			public static List<JobPanel> Select(SelectParams sp)
			{
				var JobPanelId = sp.JobPanelId;
				var JobId = sp.JobId;
				var PanelId = sp.PanelId;
				var PanelOperationId = sp.PanelOperationId;
				var query_results = Manager.Select(SelectQuery, ColumnTypes, JobPanelId, JobId, PanelId, PanelOperationId);
				JobPanel first_item = null;
				JobPanel item = null;
				foreach (var query_row in query_results)
				{
					if (item == null)
					{
						first_item = new JobPanel();
						item = first_item;
					}
					else
					{
						item.Next = new JobPanel();
						item = item.Next;
					}
					item.IsNewRecord = false;
					// The foreign-key columns are unboxed to int, so each row must hold non-null
					// values there.
					item.Property.JobPanelId = (int?)query_row[0];
					item.Property.JobId = (int)query_row[1];
					item.Property.PanelId = (int)query_row[2];
					item.Property.PanelOperationId = (int)query_row[3];
				}
				var ret_val = new List<JobPanel>();
				while (first_item != null)
				{
					first_item.NeedsCommit = false;
					ret_val.Add(first_item);
					first_item = first_item.Next;
				}
				return ret_val;
			}
			/// <summary>
			/// Builds an object for every matching row but returns only the first in the order the
			/// rows come back, or null when nothing matches.
			/// </summary>
			public static JobPanel SelectFirst(System.Int32? JobPanelId = null, System.Int32? JobId = null, System.Int32? PanelId = null, System.Int32? PanelOperationId = null)
			{
				var query_results = Manager.Select(SelectQuery, ColumnTypes, JobPanelId, JobId, PanelId, PanelOperationId);
				JobPanel first_item = null;
				JobPanel item = null;
				foreach (var query_row in query_results)
				{
					if (item == null)
					{
						first_item = new JobPanel();
						item = first_item;
					}
					else
					{
						item.Next = new JobPanel();
						item = item.Next;
					}
					item.IsNewRecord = false;
					item.Property.JobPanelId = (int?)query_row[0];
					item.Property.JobId = (int)query_row[1];
					item.Property.PanelId = (int)query_row[2];
					item.Property.PanelOperationId = (int)query_row[3];
				}
				if (first_item != null) first_item.NeedsCommit = false;
				if (first_item != null) return first_item;
				return null;
			}
			/// <summary>
			/// Runs a caller-supplied query, which must return the four columns in ColumnTypes
			/// order. The items count as stored rows, so their Commit updates these.
			/// </summary>
			public static List<JobPanel> SelectWithQuery(string query, System.Int32? JobPanelId = null, System.Int32? JobId = null, System.Int32? PanelId = null, System.Int32? PanelOperationId = null)
			{
				var query_results = Manager.Select(query, ColumnTypes, JobPanelId, JobId, PanelId, PanelOperationId);
				JobPanel first_item = null;
				JobPanel item = null;
				foreach (var query_row in query_results)
				{
					if (item == null)
					{
						first_item = new JobPanel();
						item = first_item;
					}
					else
					{
						item.Next = new JobPanel();
						item = item.Next;
					}
					item.IsNewRecord = false;
					item.Property.JobPanelId = (int?)query_row[0];
					item.Property.JobId = (int)query_row[1];
					item.Property.PanelId = (int)query_row[2];
					item.Property.PanelOperationId = (int)query_row[3];
				}
				var ret_val = new List<JobPanel>();
				while (first_item != null)
				{
					first_item.NeedsCommit = false;
					ret_val.Add(first_item);
					first_item = first_item.Next;
				}
				return ret_val;
			}
			/// <summary>
			/// Filters by key alone and returns null when no row has that id.
			/// </summary>
			public static JobPanel SelectOne(System.Int32 JobPanelId)
			{
				var query_results = Manager.Select(SelectQuery, ColumnTypes, JobPanelId, null, null, null);
				JobPanel first_item = null;
				JobPanel item = null;
				foreach (var query_row in query_results)
				{
					if (item == null)
					{
						first_item = new JobPanel();
						item = first_item;
					}
					else
					{
						item.Next = new JobPanel();
						item = item.Next;
					}
					item.IsNewRecord = false;
					item.Property.JobPanelId = (int?)query_row[0];
					item.Property.JobId = (int)query_row[1];
					item.Property.PanelId = (int)query_row[2];
					item.Property.PanelOperationId = (int)query_row[3];
				}
				if (first_item != null) first_item.NeedsCommit = false;
				return first_item;
			}
			/// <summary>
			/// With a key, that panel's JobPanelTemplate rows are deleted first and then the panel
			/// row. Without one, IdsQuery finds each matching key and each is deleted through this
			/// method, so templates go before their panel. For example, Delete(JobId: 7) finding
			/// panels 3 and 5 calls Delete(3) and Delete(5) before running the filtered DELETE.
			/// </summary>
			public static int Delete(System.Int32? JobPanelId = null, System.Int32? JobId = null, System.Int32? PanelId = null, System.Int32? PanelOperationId = null)
			{
				if (JobPanelId != null)
				{
					JobPanelTemplate.Delete(null, JobPanelId, null);
				}
				else
				{
					// Reads only the key column, typed as int.
					var ids_rows = Manager.Select(IdsQuery, new Type[] { typeof(int) }, JobPanelId, JobId, PanelId, PanelOperationId);
					foreach (var ids_row in ids_rows)
					{
						var current_jobpanelid = (int)ids_row[0];
						Delete(current_jobpanelid, null, null, null);
					}
				}
				return Manager.Delete(DeleteQuery, JobPanelId, JobId, PanelId, PanelOperationId);
			}
			/// <summary>
			/// Insert and Update pass values to Manager in the order of the InsertQuery and
			/// UpdateQuery placeholders; Update needs the key as its first argument.
			/// </summary>
			public static int Insert(System.Int32? JobId = null, System.Int32? PanelId = null, System.Int32? PanelOperationId = null)
			{
				return Manager.Insert(InsertQuery, JobId, PanelId, PanelOperationId);
			}
			public static int Update(System.Int32? JobPanelId = null, System.Int32? JobId = null, System.Int32? PanelId = null, System.Int32? PanelOperationId = null)
			{
				return Manager.Update(UpdateQuery, JobPanelId, JobId, PanelId, PanelOperationId);
			}
			#endregion
			#region Persistance Methods
			/// <summary>
			/// True while this panel's Commit is running. Job.Commit commits each loaded panel, and
			/// each panel commits its Job; the job's own Committing flag turns that inner call into
			/// an immediate return.
			/// </summary>
			private bool Committing = false;
			public void Commit()
			{
				if (Committing) return;
				// Dirty templates, or a dirty loaded Job, Panel or PanelOperation, make this panel
				// need saving too.
				if (!NeedsCommit && Relation.JobPanelTemplates != null)
				{
					foreach (JobPanelTemplate job_panel_template in Relation.JobPanelTemplates)
					{
						if (job_panel_template.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				if (!NeedsCommit && Relation.Job != null)
				{
					if (Relation.Job.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				if (!NeedsCommit && Relation.Panel != null)
				{
					if (Relation.Panel.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				if (!NeedsCommit && Relation.PanelOperation != null)
				{
					if (Relation.PanelOperation.NeedsCommit)
					{
						NeedsCommit = true;
					}
				}
				// A stored, clean panel returns here; a new one is always inserted.
				if (!IsNewRecord && !NeedsCommit) return;
				NeedsCommit = false;
				Committing = true;
				try
				{
				// Parents are committed first because this row stores their keys. When JobId is 0
				// and no Job is loaded, the Job getter caches a new empty Job, so this branch
				// commits that job and takes its new key.
				if (Relation.Job != null)
				{
					Job.Commit();
					JobId = Job.JobId.Value;
				}
				else if (JobId == 0)
				{
					if (Job != null)
					{
						Job.Commit();
						JobId = Job.JobId.Value;
					}
				}
				if (Relation.Panel != null)
				{
					Panel.Commit();
					PanelId = Panel.PanelId.Value;
				}
				else if (PanelId == 0)
				{
					if (Panel != null)
					{
						Panel.Commit();
						PanelId = Panel.PanelId.Value;
					}
				}
				if (Relation.PanelOperation != null)
				{
					PanelOperation.Commit();
					PanelOperationId = PanelOperation.PanelOperationId.Value;
				}
				else if (PanelOperationId == 0)
				{
					if (PanelOperation != null)
					{
						PanelOperation.Commit();
						PanelOperationId = PanelOperation.PanelOperationId.Value;
					}
				}
				// A stored row is updated by JobPanelId. Otherwise the key returned by Insert is
				// kept, and the panel counts as stored.
				if (!IsNewRecord)
				{
					Update(JobPanelId, JobId, PanelId, PanelOperationId);
				}
				else
				{
					Property.JobPanelId = Insert(JobId, PanelId, PanelOperationId);
					IsNewRecord = false;
				}
				// Only a loaded template list is saved. Each template is given this panel's key
				// first, which a new panel has only after the insert above.
				if (Relation.JobPanelTemplates != null)
				{
					foreach (var job_panel_template in JobPanelTemplates)
					{
						job_panel_template.JobPanelId = JobPanelId.Value;
						job_panel_template.Commit();
					}
				}
				}
				catch
				{
					// Restores the dirty mark so a failed pass can be retried, then rethrows.
					NeedsCommit = true;
					throw;
				}
				finally
				{
					// Cleared in every case so that later Commit calls are not ignored.
					Committing = false;
				}
			}
			#endregion
			#region Properties
			/// <summary>
			/// Same layout as the table row; the list and binding view are NonSerialized.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized()]
				public List<JobPanel> Items;
				[NonSerialized()]
				public BindingListView<JobPanel> BindingListItems;
				public System.Int32? JobPanelId = null;
				public System.Int32 JobId = default(System.Int32);
				public System.Int32 PanelId = default(System.Int32);
				public System.Int32 PanelOperationId = default(System.Int32);
			}
			// SelectParams: repeat of the one in JobPanel.NestedTypes.cs
			private static System.Type[] ColumnTypes = new System.Type[]{typeof(System.Int32),typeof(System.Int32),typeof(System.Int32),typeof(System.Int32),};
			#endregion
		}
	}
}

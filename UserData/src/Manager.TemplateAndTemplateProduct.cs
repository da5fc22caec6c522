/*
 * Maps the Template and TemplateProduct tables to change-tracking model objects, and adds the
 * query and commit half of SuggestedQuantity. Each type passes SQL text with numbered placeholders
 * to the shared Manager.Select, Insert, Update and Delete helpers. It turns result rows into
 * objects marked as existing and unchanged, and records edits through setters that set NeedsCommit
 * and raise OnPropertyChanged. Commit writes an object by insert or update. A TemplateProduct or
 * SuggestedQuantity first commits the parent rows it points at so their ids exist, while a
 * Template writes itself and then stamps its id onto its loaded child rows and commits them. A
 * per-object Committing flag stops these mutual calls from looping.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
using MVC;

namespace UserData
{
	public partial class Manager
	{
		#region Template

		/// <summary>
		/// A Template row: an id that stays null until loaded or inserted, a description that
		/// Commit keeps to at most 50 characters, and lazily loaded lists of the JobPanelTemplate
		/// and TemplateProduct rows that carry its id.
		/// </summary>
		[Serializable]
		public class Template : Model, ITemplate
		{
			#region DatabaseGeneratedProperties

			/// <summary>
			/// Created on first read and kept in Property. The field is NonSerialized, so it is
			/// null again after deserialization, and this getter then makes a fresh empty list.
			/// </summary>
			public List<Template> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<Template>();
					return Property.Items;
				}
			}

			/// <summary>
			/// The view wraps the same list that Items returns, so edits to either are seen by
			/// both. Items is read here, so the list is created first if it does not exist yet.
			/// </summary>
			public BindingListView<Template> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Template>(Items);
					return Property.BindingListItems;
				}
			}

			/// <summary>
			/// Holds the column values apart from the change-tracking fields. Serialization skips
			/// the two list fields but keeps the column values.
			/// </summary>
			[Serializable]
			private class Properties
			{
				[NonSerialized]
				public List<Template> Items;

				[NonSerialized]
				public BindingListView<Template> BindingListItems;

				public int? TemplateId = null;

				public string TemplateDescription = String.Empty;
			}

			#endregion

			#region DatabaseGeneratedRelationships

			/// <summary>
			/// Each list stays null until the matching property getter loads it. Commit treats null
			/// as not loaded and leaves those children alone.
			/// </summary>
			[Serializable]
			private class Relations
			{
				public List<JobPanelTemplate> JobPanelTemplates = null;
				public List<TemplateProduct> TemplateProducts = null;
			}

			#endregion

			#region DatabaseGeneratedConstructors

			/// <summary>
			/// Leaves IsNewRecord and NeedsCommit at true, so the first Commit inserts the row.
			/// </summary>
			public Template()
			{
			}

			public Template(string TemplateDescription = "")
			{
				Property.TemplateDescription = TemplateDescription;
			}

			#endregion

			#region DatabaseGeneratedDisplayMembers

			#region TemplateId
			public int? TemplateId
			{
				get
				{
				    return Property.TemplateId;
				}

				set
				{
					// Only a real change marks the object dirty; assigning the id it already has
					// leaves NeedsCommit as it was.
					if (Property.TemplateId != value) NeedsCommit = true;

                    Property.TemplateId = value;
					// Having an id makes the object an existing record, so Commit runs UpdateQuery
					// instead of inserting. For example, TemplateId = 12 followed by Commit
					// updates row 12, while setting null makes the next Commit insert a new row.
					if (value.HasValue) IsNewRecord = false;
					else IsNewRecord = true;

					OnPropertyChanged("TemplateId");
				}
			}
			#endregion

			#region TemplateDescription
			public string TemplateDescription
			{
				get
				{
				    return Property.TemplateDescription;
				}

				set
				{
					if (Property.TemplateDescription != value) NeedsCommit = true;

                    Property.TemplateDescription = value;

					OnPropertyChanged("TemplateDescription");
				}
			}
			#endregion

			#endregion

			#region DatabaseGeneratedInstanceRetrievalMethods

			/// <summary>
			/// Runs SelectQuery with the two filters, where a null filter matches every row. Rows
			/// are first chained through Next and then walked into a list. Values go straight into
			/// Property, so no setter or change event runs.
			/// </summary>
			public static List<Template> Select(SelectParams sp)
			{
				var TemplateId = sp.TemplateId;
				var TemplateDescription = sp.TemplateDescription;

				var l = Manager.Select(SelectQuery, ColumnTypes, TemplateId, TemplateDescription);
				Template root = null;
				Template cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new Template();
						cur = root;
					}
					else
					{
						cur.Next = new Template();
						cur = cur.Next;
					}
					// Set before the columns are copied, so Commit treats this row as existing.
					// The columns are read in ColumnTypes order: id, then description.
					cur.IsNewRecord = false;
					cur.Property.TemplateId = (int)o[0];
					cur.Property.TemplateDescription = (string)o[1];
				}
				List<Template> li = new List<Template>();
				// Walks the Next chain in row order. NeedsCommit starts true on a new object, so
				// it is cleared here to mark each loaded row as unchanged.
				while (root != null)
				{
					root.NeedsCommit = false;
					li.Add(root);
					root = root.Next;
				}
				return li;
			}

			/// <summary>
			/// Builds and links every matching row, just like Select, but returns only the first in
			/// result order, or null when nothing matches. Only that first object has NeedsCommit
			/// cleared.
			/// </summary>
			public static Template SelectFirst(int? TemplateId = null, string TemplateDescription = null)
			{
				var l = Manager.Select(SelectQuery, ColumnTypes, TemplateId, TemplateDescription);
				Template root = null;
				Template cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new Template();
						cur = root;
					}
					else
					{
						cur.Next = new Template();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.TemplateId = (int)o[0];
					cur.Property.TemplateDescription = (string)o[1];
				}
				if (root != null) root.NeedsCommit = false;

				if (root != null) return root;
				else return null;
			}
			/// <summary>
			/// The caller's query must return the same four-parameter shape and the same column
			/// order as SelectQuery. These rows are marked as existing records.
			/// </summary>
			public static List<Template> SelectWithQuery(string query, int? TemplateId = null, string TemplateDescription = null)
			{
				var l = Manager.Select(query, ColumnTypes, TemplateId, TemplateDescription);
				Template root = null;
				Template cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new Template();
						cur = root;
					}
					else
					{
						cur.Next = new Template();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.TemplateId = (int)o[0];
					cur.Property.TemplateDescription = (string)o[1];
				}
				List<Template> li = new List<Template>();
				while (root != null)
				{
					root.NeedsCommit = false;
					li.Add(root);
					root = root.Next;
				}
				return li;
			}

			/// <summary>
			/// Filters on the id alone by passing null for the description; returns the first
			/// matching row, or null.
			/// </summary>
			public static Template SelectOne(int TemplateId)
			{
				var l = Manager.Select(SelectQuery, ColumnTypes, TemplateId ,null);
				Template root = null;
				Template cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new Template();
						cur = root;
					}
					else
					{
						cur.Next = new Template();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.TemplateId = (int)o[0];
					cur.Property.TemplateDescription = (string)o[1];
				}
				if (root != null) root.NeedsCommit = false;

				return root;
			}

			/// <summary>
			/// With an id, it deletes the JobPanelTemplate and TemplateProduct rows tied to that id
			/// before the Template row itself. Without an id, it looks up the ids matching the
			/// description (every row when both arguments are null). It then calls itself for each
			/// id, so every template's children go first, and finally runs DeleteQuery with the
			/// same filters.
			/// </summary>
			public static int Delete(int? TemplateId = null, string TemplateDescription = null)
			{
				if (TemplateId != null)
				{

						JobPanelTemplate.Delete(null, null, TemplateId);
						TemplateProduct.Delete(null, TemplateId, null, null);

				}
				else
				{
					var l = Manager.Select(IdsQuery, new Type[] { typeof(int) }, TemplateId, TemplateDescription);
					foreach (var o in l)
					{
						int id = (int)o[0];
						// The named argument sends this call down the id branch above, so each
						// template found has its children removed before its own row.
						Delete(TemplateId: id);
					}
				}
				return Manager.Delete(DeleteQuery, TemplateId, TemplateDescription);
			}

			/// <summary>
			/// Commit stores the value returned here as the new TemplateId.
			/// </summary>
			public static int Insert(string TemplateDescription = null)
			{
				return Manager.Insert(InsertQuery, TemplateDescription);
			}

			/// <summary>
			/// UpdateQuery rewrites only the description, on the row whose id equals TemplateId.
			/// </summary>
			public static int Update(int? TemplateId = null, string TemplateDescription = null)
			{
				return Manager.Update(UpdateQuery, TemplateId, TemplateDescription);
			}
			#endregion

			#region DatabaseGeneratedInstanceCommitMethod

			/// <summary>
			/// Writes this template and any child lists already loaded. A clean existing template
			/// still goes through when a loaded JobPanelTemplate or TemplateProduct needs a commit,
			/// because children are committed only from here, after the parent. The parent is
			/// written first so its id is known before the children are stamped and committed.
			/// </summary>
			public void Commit()
			{
				// Re-entry guard: a child's Commit can call back into this template's Commit while
				// it runs, and that inner call returns at once.
				if (Committing) return;
				#region NeedsCommitScripts

				if (!NeedsCommit)
				{
					if (Relation.JobPanelTemplates != null)
					{
						foreach (JobPanelTemplate t in Relation.JobPanelTemplates)
						{
							if (t.NeedsCommit)
							{
								NeedsCommit = true;
								break;
							}
						}
					}
				}

				if (!NeedsCommit)
				{
					if (Relation.TemplateProducts != null)
					{
						foreach (TemplateProduct t in Relation.TemplateProducts)
						{
							if (t.NeedsCommit)
							{
								NeedsCommit = true;
								break;
							}
						}
					}
				}

				#endregion
				// Nothing to write for a loaded, unchanged row with no dirty loaded child. A new
				// record always continues on to the insert.
				if (!IsNewRecord && !NeedsCommit) return;
				// Cleared before any writes, so a nested TemplateProduct commit that checks this
				// template's NeedsCommit sees it as already handled.
				NeedsCommit = false;
				Committing = true;
				try
				{

				#region NullDisplayMembersReplacements

	             // Goes through the setter so a null never reaches the database.
	             if (TemplateDescription == null) TemplateDescription = string.Empty;

				#endregion
				#region DisplayMemberSizingTruncations
	             // Keeps at most 50 characters; for example, a 60-character description keeps its
	             // first 50.
	             if (TemplateDescription != null && TemplateDescription.Length > 50) TemplateDescription = TemplateDescription.Substring(0, 50);

				#endregion

				#region ManyToOneRelationshipCommitScripts

				#endregion

				// IsNewRecord picks the statement: existing rows are updated by id, while new ones
				// are inserted and take the id that Insert returns.
				if (!IsNewRecord)
				{
	                Update(TemplateId, TemplateDescription);
	            }
				else
				{
	                Property.TemplateId = Insert(TemplateDescription);
	                IsNewRecord = false;
	            }

				#region OneToManyRelationshipCommitScripts

				// Only lists already loaded are touched. The property read below returns that same
				// cached list, because Relation.JobPanelTemplates is not null.
				if (Relation.JobPanelTemplates != null)
				{
					foreach (JobPanelTemplate t in JobPanelTemplates)
					{
						#region ImpliedRelationships
						// The child takes the parent id just written. This matters for a new
						// template, whose id did not exist until the insert above.
						t.TemplateId = TemplateId.Value;
						#endregion
						t.Commit();
					}
				}

				if (Relation.TemplateProducts != null)
				{
					foreach (TemplateProduct t in TemplateProducts)
					{
						#region ImpliedRelationships
						// Same stamping as for JobPanelTemplates, so every loaded TemplateProduct
						// refers to this template's current id before it commits.
						t.TemplateId = TemplateId.Value;
						#endregion
						t.Commit();
					}
				}

				#endregion

				}
				finally
				{
				// Cleared on every exit, including an exception, so later Commit calls run again.
				Committing = false;
				}
			}

			#endregion

			#region DatabaseGeneratedOneToManyRelationships

			#region JobPanelTemplates

			/// <summary>
			/// Loaded once and cached. With an id, it selects the rows whose TemplateId matches;
			/// for a template not yet inserted, it starts an empty list that Commit later stamps
			/// with the new id.
			/// </summary>
			public List<JobPanelTemplate> JobPanelTemplates
			{
				get
				{
					if (Relation.JobPanelTemplates != null) return Relation.JobPanelTemplates;
					if (TemplateId != null)
					{
						Relation.JobPanelTemplates = JobPanelTemplate.Select(new JobPanelTemplate.SelectParams { TemplateId = TemplateId.Value });
					}
					else Relation.JobPanelTemplates = new List<JobPanelTemplate> { };
					return Relation.JobPanelTemplates;
				}
			}
			#endregion

			#region TemplateProducts

			/// <summary>
			/// Same lazy load and cache as JobPanelTemplates, using TemplateProduct.Select filtered
			/// by this template's id.
			/// </summary>
			public List<TemplateProduct> TemplateProducts
			{
				get
				{
					if (Relation.TemplateProducts != null) return Relation.TemplateProducts;
					if (TemplateId != null)
					{
						Relation.TemplateProducts = TemplateProduct.Select(new TemplateProduct.SelectParams { TemplateId = TemplateId.Value });
					}
					else Relation.TemplateProducts = new List<TemplateProduct> { };
					return Relation.TemplateProducts;
				}
			}
			#endregion

			#endregion
			#region DatabaseGeneratedManyToOneRelationships

			#endregion

			#region DatabaseGeneratedFields
			/// <summary>
			/// Decides between insert and update in Commit; cleared by the retrieval methods, by
			/// the TemplateId setter and after an insert.
			/// </summary>
			private bool IsNewRecord = true;
			public bool NeedsCommit = true;
			/// <summary>
			/// Link the retrieval methods use to chain rows before building the returned list.
			/// </summary>
			public Template Next = null;
			private Properties Property = new Properties();
			private Relations Relation = new Relations();
			private bool Committing = false;
			/// <summary>
			/// Expected type of each selected column, in SelectQuery order. The retrieval methods
			/// cast o[0] and o[1] to match, so a SelectWithQuery query must return the same shape.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {
			typeof(int),
			typeof(string),
			};
			#endregion

			#region DatabaseGeneratedAccessorMethods

			#endregion

			#region DatabaseGeneratedQueryAndConnectionInformation

			#region SqlQueries

			/// <summary>
			/// Each filter reads ({n} is null OR column = {n}), so a null argument switches that
			/// filter off. With {0} null and {1} set to a description, only rows with that
			/// description match; with both null, every row matches.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
TemplateId
FROM
[Template]
WHERE
({0} is null OR [TemplateId] = {0})
 AND ({1} is null OR [TemplateDescription] = {1})
";

			/// <summary>
			/// Same filter shape as IdsQuery, so Delete with every argument null ends up removing
			/// all Template rows.
			/// </summary>
			internal const string DeleteQuery = @"
DELETE FROM [Template] WHERE
({0} is null OR [TemplateId] = {0})
 AND ({1} is null OR [TemplateDescription] = {1})
";

			/// <summary>
			/// Only the description is written; the id is not supplied here, and Commit stores the
			/// value Insert returns as the id.
			/// </summary>
			internal const string InsertQuery = @"
INSERT INTO [Template]
([TemplateDescription])
VALUES
(
{0}
)

";

			/// <summary>
			/// {0} is the id and {1} the description, matching the argument order of Update.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [Template] SET
[TemplateDescription] = {1}
WHERE
([TemplateId] = {0})
";

			/// <summary>
			/// Column order here must match ColumnTypes and the o[0], o[1] casts in the retrieval
			/// methods.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[TemplateId]
,[TemplateDescription]
FROM
[Template]
WHERE
({0} is null OR [TemplateId] = {0})
 AND ({1} is null OR [TemplateDescription] = {1})
";

			#endregion

			#region DatabaseGeneratedInnerClasses

			/// <summary>
			/// Filter values for Select; any field left null does not restrict the query.
			/// </summary>
			public class SelectParams
			{
				public int? TemplateId = null;

				public string TemplateDescription = null;
			}

			#endregion


			#endregion
		}
		#endregion

		#region TemplateProduct

		[Serializable]
		public partial class TemplateProduct : Model, ITemplateProduct
		{
			#region DatabaseGeneratedProperties

			public List<TemplateProduct> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<TemplateProduct>();
					return Property.Items;
				}
			}

			/// <summary>
			/// As in Template, the view wraps the list that Items returns, so Items creates that
			/// list first if it is missing.
			/// </summary>
			public BindingListView<TemplateProduct> BindingListItems
			{
				get
				{
					if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<TemplateProduct>(Items);
					return Property.BindingListItems;
				}
			}

			[Serializable]
			private partial class Properties
			{
				[NonSerialized]
				public List<TemplateProduct> Items;

				[NonSerialized]
				public BindingListView<TemplateProduct> BindingListItems;

				/// <summary>
				/// 0 stands for no template: the Template getter and Commit both treat 0 as unset.
				/// </summary>
				public int TemplateId;

				public int ProductId;

				public decimal Quantity;
			}

			#endregion

			#region DatabaseGeneratedConstructors

			public TemplateProduct()
			{
			}

			/// <summary>
			/// Writes the fields directly, so no change events fire; NeedsCommit is already true
			/// for a new object.
			/// </summary>
			public TemplateProduct(int TemplateId = 0, int ProductId = 0, decimal Quantity = 0)
			{
				Property.TemplateId = TemplateId;
				Property.ProductId = ProductId;
				Property.Quantity = Quantity;
			}

			#endregion

			#region DatabaseGeneratedDisplayMembers

			#region TemplateProductId
			public int? TemplateProductId
			{
				get
				{
				    return Property.TemplateProductId;
				}

				set
				{
					if (Property.TemplateProductId != value) NeedsCommit = true;

                    Property.TemplateProductId = value;
					// Same rule as Template.TemplateId: having an id means Commit updates, and
					// null means it inserts.
					if (value.HasValue) IsNewRecord = false;
					else IsNewRecord = true;

					OnPropertyChanged("TemplateProductId");
				}
			}
			#endregion

			#region TemplateId
			public int TemplateId
			{
				get
				{
				    return Property.TemplateId;
				}

				set
				{
					// Changing the key marks the row dirty but does not replace a Template already
					// cached in the relation.
					if (Property.TemplateId != value) NeedsCommit = true;

                    Property.TemplateId = value;

					OnPropertyChanged("TemplateId");
				}
			}
			#endregion

			#region ProductId
			public int ProductId
			{
				get
				{
				    return Property.ProductId;
				}

				set
				{
					if (Property.ProductId != value) NeedsCommit = true;

                    Property.ProductId = value;

					OnPropertyChanged("ProductId");
				}
			}
			#endregion

			#region Quantity
			public decimal Quantity
			{
				get
				{
				    return Property.Quantity;
				}

				set
				{
					if (Property.Quantity != value) NeedsCommit = true;

                    Property.Quantity = value;

					OnPropertyChanged("Quantity");
				}
			}
			#endregion

			#region Template
			/// <summary>
			/// Write-only way to point at a saved Template by copying its id. It throws when the
			/// Template is null or has no id yet, and it leaves the cached Template relation
			/// unchanged.
			/// </summary>
			public Template Set_TemplateId
			{
				set
				{
					NeedsCommit = true;
					if (value != null && value.TemplateId != null) TemplateId = value.TemplateId.Value;
					else throw new Exception("Assignment of Null Foreign Key");
				}
			}			
			#endregion
			#region Product
			/// <summary>
			/// Same as Set_TemplateId, for a saved Product and ProductId.
			/// </summary>
			public Product Set_ProductId
			{
				set
				{
					NeedsCommit = true;
					if (value != null && value.ProductId != null) ProductId = value.ProductId.Value;
					else throw new Exception("Assignment of Null Foreign Key");
				}
			}			
			#endregion

			#endregion

			#region DatabaseGeneratedInstanceRetrievalMethods

			/// <summary>
			/// Runs SelectQuery with four filters, each ignored when null, and builds objects just
			/// as Template.Select does.
			/// </summary>
			public static List<TemplateProduct> Select(SelectParams sp)
			{
				var TemplateProductId = sp.TemplateProductId;
				var TemplateId = sp.TemplateId;
				var ProductId = sp.ProductId;
				var Quantity = sp.Quantity;

				var l = Manager.Select(SelectQuery, ColumnTypes, TemplateProductId, TemplateId, ProductId, Quantity);
				TemplateProduct root = null;
				TemplateProduct cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new TemplateProduct();
						cur = root;
					}
					else
					{
						cur.Next = new TemplateProduct();
						cur = cur.Next;
					}
					// Columns arrive as row id, template id, product id and quantity, matching
					// ColumnTypes.
					cur.IsNewRecord = false;
					cur.Property.TemplateProductId = (int)o[0];
					cur.Property.TemplateId = (int)o[1];
					cur.Property.ProductId = (int)o[2];
					cur.Property.Quantity = (decimal)o[3];
				}
				List<TemplateProduct> li = new List<TemplateProduct>();
				while (root != null)
				{
					root.NeedsCommit = false;
					li.Add(root);
					root = root.Next;
				}
				return li;
			}

			/// <summary>
			/// Returns only the first matching row, or null; only that object has NeedsCommit
			/// cleared.
			/// </summary>
			public static TemplateProduct SelectFirst(int? TemplateProductId = null, int? TemplateId = null, int? ProductId = null, decimal? Quantity = null)
			{
				var l = Manager.Select(SelectQuery, ColumnTypes, TemplateProductId, TemplateId, ProductId, Quantity);
				TemplateProduct root = null;
				TemplateProduct cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new TemplateProduct();
						cur = root;
					}
					else
					{
						cur.Next = new TemplateProduct();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.TemplateProductId = (int)o[0];
					cur.Property.TemplateId = (int)o[1];
					cur.Property.ProductId = (int)o[2];
					cur.Property.Quantity = (decimal)o[3];
				}
				if (root != null) root.NeedsCommit = false;

				if (root != null) return root;
				else return null;
			}
			/// <summary>
			/// The caller's query must take the same four placeholders and return the same four
			/// columns in the same order as SelectQuery.
			/// </summary>
			public static List<TemplateProduct> SelectWithQuery(string query, int? TemplateProductId = null, int? TemplateId = null, int? ProductId = null, decimal? Quantity = null)
			{
				var l = Manager.Select(query, ColumnTypes, TemplateProductId, TemplateId, ProductId, Quantity);
				TemplateProduct root = null;
				TemplateProduct cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new TemplateProduct();
						cur = root;
					}
					else
					{
						cur.Next = new TemplateProduct();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.TemplateProductId = (int)o[0];
					cur.Property.TemplateId = (int)o[1];
					cur.Property.ProductId = (int)o[2];
					cur.Property.Quantity = (decimal)o[3];
				}
				List<TemplateProduct> li = new List<TemplateProduct>();
				while (root != null)
				{
					root.NeedsCommit = false;
					li.Add(root);
					root = root.Next;
				}
				return li;
			}

			public static TemplateProduct SelectOne(int TemplateProductId)
			{
				// Filters on the row id alone; the other three filters are passed as null.
				var l = Manager.Select(SelectQuery, ColumnTypes, TemplateProductId ,null ,null ,null);
				TemplateProduct root = null;
				TemplateProduct cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new TemplateProduct();
						cur = root;
					}
					else
					{
						cur.Next = new TemplateProduct();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.TemplateProductId = (int)o[0];
					cur.Property.TemplateId = (int)o[1];
					cur.Property.ProductId = (int)o[2];
					cur.Property.Quantity = (decimal)o[3];
				}
				if (root != null) root.NeedsCommit = false;

				return root;
			}

			/// <summary>
			/// Deletes only TemplateProduct rows; Template.Delete calls this with its id in the
			/// TemplateId position. With no arguments, every filter is off and the whole table
			/// matches.
			/// </summary>
			public static int Delete(int? TemplateProductId = null, int? TemplateId = null, int? ProductId = null, decimal? Quantity = null)
			{
				return Manager.Delete(DeleteQuery, TemplateProductId, TemplateId, ProductId, Quantity);
			}

			/// <summary>
			/// Commit stores the returned value as the new TemplateProductId.
			/// </summary>
			public static int Insert(int? TemplateId = null, int? ProductId = null, decimal? Quantity = null)
			{
				return Manager.Insert(InsertQuery, TemplateId, ProductId, Quantity);
			}

			public static int Update(int? TemplateProductId = null, int? TemplateId = null, int? ProductId = null, decimal? Quantity = null)
			{
				return Manager.Update(UpdateQuery, TemplateProductId, TemplateId, ProductId, Quantity);
			}
			#endregion

			#region DatabaseGeneratedInstanceCommitMethod

			/// <summary>
			/// Writes this row after making sure the Template and Product it refers to exist. The
			/// row counts as dirty when its own fields changed, or when a cached Template or
			/// Product is dirty. Parents are committed before the insert or update, so their ids
			/// can be copied into TemplateId and ProductId.
			/// </summary>
			public void Commit()
			{
				// Template.Commit commits its loaded TemplateProducts, which can lead back here
				// through this.Template.Commit; this flag makes that inner call return.
				if (Committing) return;
				#region NeedsCommitScripts

				if (!NeedsCommit)
				{
					if (Relation.Template != null)
					{
						if (Relation.Template.NeedsCommit)
						{
							NeedsCommit = true;
						}
					}
				}

				if (!NeedsCommit)
				{
					if (Relation.Product != null)
					{
						if (Relation.Product.NeedsCommit)
						{
							NeedsCommit = true;
						}
					}
				}

				#endregion
				if (!IsNewRecord && !NeedsCommit) return;
				NeedsCommit = false;
				Committing = true;
				try
				{

				#region NullDisplayMembersReplacements

				#endregion
				#region DisplayMemberSizingTruncations

				#endregion

				#region ManyToOneRelationshipCommitScripts

				// A cached Template is committed first so that a newly created one has an id.
				// Because Relation.Template is set, this.Template returns that object without a
				// query.
				if (Relation.Template != null)
				{
					this.Template.Commit();
				    TemplateId = this.Template.TemplateId.Value;
				}
				else if (TemplateId == 0 && this.Template != null)
				{
					// Reached only when no Template is cached and TemplateId is 0. The getter then
					// creates a new blank Template, which this commit inserts and whose generated
					// id is copied in.
					this.Template.Commit();
				    TemplateId = this.Template.TemplateId.Value;
				}

				// Same parent-first pattern for Product and ProductId.
				if (Relation.Product != null)
				{
					this.Product.Commit();
				    ProductId = this.Product.ProductId.Value;
				}
				else if (ProductId == 0 && this.Product != null)
				{
					this.Product.Commit();
				    ProductId = this.Product.ProductId.Value;
				}

				#endregion

				// Existing rows are updated by TemplateProductId, while new rows are inserted and
				// take the id that Insert returns.
				if (!IsNewRecord)
				{
	                Update(TemplateProductId, TemplateId, ProductId, Quantity);
	            }
				else
				{
	                Property.TemplateProductId = Insert(TemplateId, ProductId, Quantity);
	                IsNewRecord = false;
	            }

				#region OneToManyRelationshipCommitScripts

				#endregion

				}
				finally
				{
				Committing = false;
				}
			}

			#endregion

			#region DatabaseGeneratedOneToManyRelationships

			#endregion
			#region DatabaseGeneratedManyToOneRelationships

			#region Template

			/// <summary>
			/// Cached after the first read. It loads the row by TemplateId, or creates an unsaved
			/// Template when TemplateId is 0. If SelectOne finds no row it returns null, nothing is
			/// cached, and the next read queries again.
			/// </summary>
			public Template Template
			{
				get
				{
					if (Relation.Template != null) return Relation.Template;
					if (TemplateId != 0)
					{
						Relation.Template = Template.SelectOne(TemplateId);
					}
					else Relation.Template = new Template();
					return Relation.Template;
				}
				
				// Caches the given Template and copies its id. An unsaved Template, one with no
				// id, sets TemplateId to 0, and Commit later inserts it and copies the generated
				// id.
				set
				{
					if (Relation.Template != value) NeedsCommit = true;
					Relation.Template = value;
					
					if (value.TemplateId != null)
					{
					    if (TemplateId != value.TemplateId.Value) NeedsCommit = true;
					    TemplateId = value.TemplateId.Value;
					}
					else
					{
					    TemplateId = 0;
					}
				}
			}
			#endregion
			#region Product

			/// <summary>
			/// Same lazy load and cache as Template, using ProductId and Product.SelectOne.
			/// </summary>
			public Product Product
			{
				get
				{
					if (Relation.Product != null) return Relation.Product;
					if (ProductId != 0)
					{
						Relation.Product = Product.SelectOne(ProductId);
					}
					else Relation.Product = new Product();
					return Relation.Product;
				}
				
				set
				{
					if (Relation.Product != value) NeedsCommit = true;
					Relation.Product = value;
					
					if (value.ProductId != null)
					{
					    if (ProductId != value.ProductId.Value) NeedsCommit = true;
					    ProductId = value.ProductId.Value;
					}
					else
					{
					    ProductId = 0;
					}
				}
			}
			#endregion

			#endregion

			#region DatabaseGeneratedFields
			private bool IsNewRecord = true;
			/// <summary>
			/// Starts true so a new object is written; the retrieval methods clear it and the
			/// setters set it on change.
			/// </summary>
			public bool NeedsCommit = true;
			public TemplateProduct Next = null;
			private Properties Property = new Properties();
			private Relations Relation = new Relations();
			private bool Committing = false;
			/// <summary>
			/// Four columns in SelectQuery order; Quantity is read as decimal.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {
			typeof(int),
			typeof(int),
			typeof(int),
			typeof(decimal),
			};
			#endregion

			#region DatabaseGeneratedAccessorMethods

			#endregion

			#region DatabaseGeneratedQueryAndConnectionInformation

			#region SqlQueries

			/// <summary>
			/// Same null-disables-filter pattern as Template's queries, over four columns.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
TemplateProductId
FROM
[TemplateProduct]
WHERE
({0} is null OR [TemplateProductId] = {0})
 AND ({1} is null OR [TemplateId] = {1})
 AND ({2} is null OR [ProductId] = {2})
 AND ({3} is null OR [Quantity] = {3})
";

			internal const string DeleteQuery = @"
DELETE FROM [TemplateProduct] WHERE
({0} is null OR [TemplateProductId] = {0})
 AND ({1} is null OR [TemplateId] = {1})
 AND ({2} is null OR [ProductId] = {2})
 AND ({3} is null OR [Quantity] = {3})
";

			/// <summary>
			/// {0} to {2} take TemplateId, ProductId and Quantity; the row id is not supplied.
			/// </summary>
			internal const string InsertQuery = @"
INSERT INTO [TemplateProduct]
([TemplateId]
,[ProductId]
,[Quantity])
VALUES
(
{0}
,{1}
,{2}
)

";

			/// <summary>
			/// {0} is the row id and is used only in WHERE; the other three columns are all
			/// rewritten.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [TemplateProduct] SET
[TemplateId] = {1}
,[ProductId] = {2}
,[Quantity] = {3}
WHERE
([TemplateProductId] = {0})
";

			internal const string SelectQuery = @"
SELECT
[TemplateProductId]
,[TemplateId]
,[ProductId]
,[Quantity]
FROM
[TemplateProduct]
WHERE
({0} is null OR [TemplateProductId] = {0})
 AND ({1} is null OR [TemplateId] = {1})
 AND ({2} is null OR [ProductId] = {2})
 AND ({3} is null OR [Quantity] = {3})
";

			#endregion

			#endregion
		}
		#endregion

		#region SuggestedQuantity

		public partial class SuggestedQuantity : Model, ISuggestedQuantity
		{
			// Properties and Relations: repeats of those in Manager.ScaleAndSuggestedQuantity.cs

			#region DatabaseGeneratedInstanceRetrievalMethods

			public static List<SuggestedQuantity> SelectWithQuery(string query, int? SuggestedQuantityId = null, string ProductType = null, decimal? QuantitySuggested = null, decimal? ActualQuantity = null, int? JobId = null, int? MixId = null)
			{
				// Builds objects the same way as the other SelectWithQuery methods, over six
				// columns; MixId is cast to int?, so it can come back empty.
				var l = Manager.Select(query, ColumnTypes, SuggestedQuantityId, ProductType, QuantitySuggested, ActualQuantity, JobId, MixId);
				SuggestedQuantity root = null;
				SuggestedQuantity cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new SuggestedQuantity();
						cur = root;
					}
					else
					{
						cur.Next = new SuggestedQuantity();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.SuggestedQuantityId = (int)o[0];
					cur.Property.ProductType = (string)o[1];
					cur.Property.QuantitySuggested = (decimal)o[2];
					cur.Property.ActualQuantity = (decimal)o[3];
					cur.Property.JobId = (int)o[4];
					cur.Property.MixId = (int?)o[5];
				}
				List<SuggestedQuantity> li = new List<SuggestedQuantity>();
				while (root != null)
				{
					root.NeedsCommit = false;
					li.Add(root);
					root = root.Next;
				}
				return li;
			}

			public static SuggestedQuantity SelectOne(int SuggestedQuantityId)
			{
				// Filters on the id alone, passing null for the other five filters.
				var l = Manager.Select(SelectQuery, ColumnTypes, SuggestedQuantityId ,null ,null ,null ,null ,null);
				SuggestedQuantity root = null;
				SuggestedQuantity cur = null;
				foreach (var o in l)
				{
					if (cur == null)
					{
						root = new SuggestedQuantity();
						cur = root;
					}
					else
					{
						cur.Next = new SuggestedQuantity();
						cur = cur.Next;
					}
					cur.IsNewRecord = false;
					cur.Property.SuggestedQuantityId = (int)o[0];
					cur.Property.ProductType = (string)o[1];
					cur.Property.QuantitySuggested = (decimal)o[2];
					cur.Property.ActualQuantity = (decimal)o[3];
					cur.Property.JobId = (int)o[4];
					cur.Property.MixId = (int?)o[5];
				}
				if (root != null) root.NeedsCommit = false;

				return root;
			}

			/// <summary>
			/// Null arguments leave their column unfiltered, so no arguments at all match every
			/// row.
			/// </summary>
			public static int Delete(int? SuggestedQuantityId = null, string ProductType = null, decimal? QuantitySuggested = null, decimal? ActualQuantity = null, int? JobId = null, int? MixId = null)
			{
				return Manager.Delete(DeleteQuery, SuggestedQuantityId, ProductType, QuantitySuggested, ActualQuantity, JobId, MixId);
			}

			public static int Insert(string ProductType = null, decimal? QuantitySuggested = null, decimal? ActualQuantity = null, int? JobId = null, int? MixId = null)
			{
				return Manager.Insert(InsertQuery, ProductType, QuantitySuggested, ActualQuantity, JobId, MixId);
			}

			public static int Update(int? SuggestedQuantityId = null, string ProductType = null, decimal? QuantitySuggested = null, decimal? ActualQuantity = null, int? JobId = null, int? MixId = null)
			{
				return Manager.Update(UpdateQuery, SuggestedQuantityId, ProductType, QuantitySuggested, ActualQuantity, JobId, MixId);
			}
			#endregion

			#region DatabaseGeneratedInstanceCommitMethod

			/// <summary>
			/// Follows the same flow as TemplateProduct.Commit, with Job and Mix as the parents,
			/// plus the null and 50-character rules for ProductType.
			/// </summary>
			public void Commit()
			{
				if (Committing) return;
				#region NeedsCommitScripts

				if (!NeedsCommit)
				{
					if (Relation.Job != null)
					{
						if (Relation.Job.NeedsCommit)
						{
							NeedsCommit = true;
						}
					}
				}

				if (!NeedsCommit)
				{
					if (Relation.Mix != null)
					{
						if (Relation.Mix.NeedsCommit)
						{
							NeedsCommit = true;
						}
					}
				}

				#endregion
				if (!IsNewRecord && !NeedsCommit) return;
				NeedsCommit = false;
				Committing = true;
				try
				{

				#region NullDisplayMembersReplacements

	             // A null ProductType becomes empty and one longer than 50 characters is cut, as
	             // with Template's description.
	             if (ProductType == null) ProductType = string.Empty;

				#endregion
				#region DisplayMemberSizingTruncations
	             if (ProductType != null && ProductType.Length > 50) ProductType = ProductType.Substring(0, 50);

				#endregion

				#region ManyToOneRelationshipCommitScripts

				if (Relation.Job != null)
				{
					this.Job.Commit();
				    JobId = this.Job.JobId.Value;
				}
				else if (JobId == 0 && this.Job != null)
				{
					this.Job.Commit();
				    JobId = this.Job.JobId.Value;
				}

				// MixId is nullable. When no Mix is cached, the else branch runs only if MixId
				// equals 0, because a null MixId does not compare equal to 0.
				if (Relation.Mix != null)
				{
					this.Mix.Commit();
				    MixId = this.Mix.MixId.Value;
				}
				else if (MixId == 0 && this.Mix != null)
				{
					this.Mix.Commit();
				    MixId = this.Mix.MixId.Value;
				}

				#endregion

				if (!IsNewRecord)
				{
	                Update(SuggestedQuantityId, ProductType, QuantitySuggested, ActualQuantity, JobId, MixId);
	            }
				else
				{
	                Property.SuggestedQuantityId = Insert(ProductType, QuantitySuggested, ActualQuantity, JobId, MixId);
	                IsNewRecord = false;
	            }

				#region OneToManyRelationshipCommitScripts

				#endregion

				}
				finally
				{
				Committing = false;
				}
			}

			#endregion

			#region DatabaseGeneratedFields
			/// <summary>
			/// The sixth entry is int?, matching the nullable MixId column.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {
			typeof(int),
			typeof(string),
			typeof(decimal),
			typeof(decimal),
			typeof(int),
			typeof(int?),
			};
			#endregion

			#region DatabaseGeneratedInnerClasses

			/// <summary>
			/// Filter values where a null field leaves that column unfiltered.
			/// </summary>
			public class SelectParams
			{
				public int? SuggestedQuantityId = null;

				public string ProductType = null;

				public decimal? QuantitySuggested = null;

				public decimal? ActualQuantity = null;

				public int? JobId = null;

				public int? MixId = null;
			}

			#endregion
		}
		#endregion
	}
}

/*
 * Maps rows of three tables to editable record objects (color applications, color comments and
 * color descriptions) and writes them back. Every select method passes an array of filter values
 * whose order matches the numbered placeholders in the query text, reads each returned row into a
 * new record, links the records through Next, and then returns either a list or the first record.
 * Property setters set NeedsCommit when a value changes, and the id setter switches IsNewRecord.
 * Commit normalizes string lengths and then chooses between Update and Insert by IsNewRecord; on
 * failure it marks the record dirty again. A comment commits its parent CustomColor before its own
 * write, so that the foreign key it stores is current.
 */
#pragma warning disable 1591

namespace UserData {
    using System;
    using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using Mvc = MVC;
	
	public partial class Manager {
        
        public partial class CustomColorApplication: MVC.Model, ICustomColorApplication {
            
            /// <summary>
            /// Runs a caller-supplied query with the thirteen filter values bound in column order.
            /// The rows are chained through Next and then flattened into a list with NeedsCommit
            /// cleared. IsNewRecord is cleared here, as in SelectOne, so committing a returned
            /// item goes through the update path.
            /// </summary>
            public static List<CustomColorApplication> SelectWithQuery(string query, int? CustomColorApplicationId=null, string Make=null, string Model=null, string OEMCode=null, string ColorDescription=null, int? StartYear=null, int? EndYear=null, string Usage=null, string ColorFamily=null, string VehicleInfo=null, string Customer=null, string AlternateOEMCode=null, string ApplicationLocation=null) {
                // The thirteen values go in the same order as the returned columns, and
                // ColumnTypes tells Manager.Select how to type each of those thirteen columns.
                List<object[]> dataList = Manager.Select(query, ColumnTypes, new object[] {CustomColorApplicationId,Make,Model,OEMCode,ColorDescription,StartYear,EndYear,Usage,ColorFamily,VehicleInfo,Customer,AlternateOEMCode,ApplicationLocation});
                CustomColorApplication first = null;
				CustomColorApplication item = null;
				foreach (object[] data in dataList) {
					// The first row becomes the head of the chain, and each later row is appended
					// after the tail that item points to, so the chain keeps the order of the
					// rows.
					if (item == null) {
						first = new CustomColorApplication();
						item = first;
					} else {
						item.Next = new CustomColorApplication();
						item = item.Next;
					}
					item.IsNewRecord=false;
					// Indexes 0 to 12 follow the ColumnTypes order. Unboxing a null into one of
					// the int columns (0, 5 or 6) would throw here.
					item.Property.CustomColorApplicationId=(int)data[0];
					item.Property.Make=(string)data[1];
					item.Property.Model=(string)data[2];
					item.Property.OEMCode=(string)data[3];
					item.Property.ColorDescription=(string)data[4];
					item.Property.StartYear=(int)data[5];
					item.Property.EndYear=(int)data[6];
					item.Property.Usage=(string)data[7];
					item.Property.ColorFamily=(string)data[8];
					item.Property.VehicleInfo=(string)data[9];
					item.Property.Customer=(string)data[10];
					item.Property.AlternateOEMCode=(string)data[11];
					item.Property.ApplicationLocation=(string)data[12];
				}
				
				List<CustomColorApplication> items = new List<CustomColorApplication>();
				// The chain is walked from its head, and each record is marked clean and added in
				// row order. When no rows come back, the result is an empty list rather than null.
				while (first != null) {
					first.NeedsCommit = false;
					items.Add(first);
					first = first.Next;
				}

				return items;
			}
			
            /// <summary>
            /// Only the id filter is given and the other twelve are null. If several rows come
            /// back, the head is returned and the rest stay reachable through Next. With no rows,
            /// the result is null.
            /// </summary>
            public static CustomColorApplication SelectOne(int CustomColorApplicationId) {
                List<object[]> dataList = Manager.Select(SelectQuery, ColumnTypes, new object[] {CustomColorApplicationId, null, null, null, null, null, null, null, null, null, null, null, null});
                CustomColorApplication first = null;
				CustomColorApplication item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorApplication();
						item = first;
					} else {
						item.Next = new CustomColorApplication();
						item = item.Next;
					}
					item.IsNewRecord=false;
					item.Property.CustomColorApplicationId=(int)data[0];
					item.Property.Make=(string)data[1];
					item.Property.Model=(string)data[2];
					item.Property.OEMCode=(string)data[3];
					item.Property.ColorDescription=(string)data[4];
					item.Property.StartYear=(int)data[5];
					item.Property.EndYear=(int)data[6];
					item.Property.Usage=(string)data[7];
					item.Property.ColorFamily=(string)data[8];
					item.Property.VehicleInfo=(string)data[9];
					item.Property.Customer=(string)data[10];
					item.Property.AlternateOEMCode=(string)data[11];
					item.Property.ApplicationLocation=(string)data[12];
				}
				// Only the head that is returned is marked clean here.
				if (first != null) first.NeedsCommit = false;
				return first;
            }
			
            /// <summary>
            /// The arguments follow the same column order as the select filters, and the result is
            /// the int that Manager.Delete returns.
            /// </summary>
            public static int Delete(int? CustomColorApplicationId=null, string Make=null, string Model=null, string OEMCode=null, string ColorDescription=null, int? StartYear=null, int? EndYear=null, string Usage=null, string ColorFamily=null, string VehicleInfo=null, string Customer=null, string AlternateOEMCode=null, string ApplicationLocation=null) {
                return Manager.Delete(DeleteQuery, new object[] {CustomColorApplicationId,Make,Model,OEMCode,ColorDescription,StartYear,EndYear,Usage,ColorFamily,VehicleInfo,Customer,AlternateOEMCode,ApplicationLocation});
            }
            
            /// <summary>
            /// The id is not passed. Commit stores the int returned here as the new record's
            /// CustomColorApplicationId.
            /// </summary>
            public static int Insert(string Make=null, string Model=null, string OEMCode=null, string ColorDescription=null, int? StartYear=null, int? EndYear=null, string Usage=null, string ColorFamily=null, string VehicleInfo=null, string Customer=null, string AlternateOEMCode=null, string ApplicationLocation=null) {
                return Manager.Insert(InsertQuery, new object[] {Make,Model,OEMCode,ColorDescription,StartYear,EndYear,Usage,ColorFamily,VehicleInfo,Customer,AlternateOEMCode,ApplicationLocation});
            }
            
            /// <summary>
            /// The id comes first, followed by the twelve columns in the same order as Insert.
            /// </summary>
            public static int Update(int? CustomColorApplicationId=null, string Make=null, string Model=null, string OEMCode=null, string ColorDescription=null, int? StartYear=null, int? EndYear=null, string Usage=null, string ColorFamily=null, string VehicleInfo=null, string Customer=null, string AlternateOEMCode=null, string ApplicationLocation=null) {
                return Manager.Update(UpdateQuery, new object[] {CustomColorApplicationId,Make,Model,OEMCode,ColorDescription,StartYear,EndYear,Usage,ColorFamily,VehicleInfo,Customer,AlternateOEMCode,ApplicationLocation});
            }
			
			/// <summary>
			/// There are thirteen entries, id first. StartYear and EndYear are the ints at indexes
			/// 5 and 6, and the rest are strings.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(int),typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string)};
			
			/// <summary>
			/// This holds one more int than ColumnTypes. SelectForExport reads that extra column,
			/// at index 13, into CustomColorId.
			/// </summary>
			private static Type[] ColumnTypesForExport = new Type[] {typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(int),typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(int)};
            
            /// <summary>
            /// These are the backing fields for a record. A new record starts with a null id, empty
            /// strings and zero ints, and the two lists are marked NonSerialized so they are not
            /// carried when a record is serialized.
            /// </summary>
            [Serializable()]
            private class Properties {
                [NonSerialized()]
                public List<CustomColorApplication> Items;
                [NonSerialized()]
                public Equin.ApplicationFramework.BindingListView<CustomColorApplication> BindingListItems;
				public int? CustomColorApplicationId = null;
				public string Make = string.Empty;
				public string Model = string.Empty;
				public string OEMCode = string.Empty;
				public string ColorDescription = string.Empty;
				public int StartYear = 0;
				public int EndYear = 0;
				public string Usage = string.Empty;
				public string ColorFamily = string.Empty;
				public string VehicleInfo = string.Empty;
				public string Customer = string.Empty;
				public string AlternateOEMCode = string.Empty;
				public string ApplicationLocation = string.Empty;
                /// <summary>
                /// SelectForExport fills this from column 13, and it is not among the values that
                /// Insert or Update send.
                /// </summary>
                public int CustomColorId = 0;
            }
            
            [Serializable()]
            private class Relations {
            }
			
			/// <summary>
			/// A null field leaves its column unfiltered.
			/// </summary>
			public class SelectParams {
				public int? CustomColorApplicationId = null;
				public string Make = null;
				public string Model = null;
				public string OEMCode = null;
				public string ColorDescription = null;
				public int? StartYear = null;
				public int? EndYear = null;
				public string Usage = null;
				public string ColorFamily = null;
				public string VehicleInfo = null;
				public string Customer = null;
				public string AlternateOEMCode = null;
				public string ApplicationLocation = null;
			}

			/// <summary>
			/// Committing makes a nested call on the same record return at once. A record that is
			/// neither new nor dirty is not written.
			/// </summary>
			public void Commit() {
				if (Committing) return;
				if ((!IsNewRecord)&&(!NeedsCommit)) return;
				// The flag is cleared before the write; an exception from Update or Insert marks
				// the record dirty again and clears Committing, so a later Commit retries.
				NeedsCommit = false;
				Committing = true;
				try {
				// Each string is normalized before the write: null becomes empty, and text longer
				// than 50 characters is cut to its first 50. For example, a Customer of 57
				// characters is saved as its first 50.
				if (Make == null) Make = string.Empty; if (Make != null) if (Make.Length > 50) Make = Make.Substring(0, 50);
				if (Model == null) Model = string.Empty; if (Model != null) if (Model.Length > 50) Model = Model.Substring(0, 50);
				if (OEMCode == null) OEMCode = string.Empty; if (OEMCode != null) if (OEMCode.Length > 50) OEMCode = OEMCode.Substring(0, 50);
				if (ColorDescription == null) ColorDescription = string.Empty; if (ColorDescription != null) if (ColorDescription.Length > 50) ColorDescription = ColorDescription.Substring(0, 50);
				if (Usage == null) Usage = string.Empty; if (Usage != null) if (Usage.Length > 50) Usage = Usage.Substring(0, 50);
				if (ColorFamily == null) ColorFamily = string.Empty; if (ColorFamily != null) if (ColorFamily.Length > 50) ColorFamily = ColorFamily.Substring(0, 50);
				if (VehicleInfo == null) VehicleInfo = string.Empty; if (VehicleInfo != null) if (VehicleInfo.Length > 50) VehicleInfo = VehicleInfo.Substring(0, 50);
				if (Customer == null) Customer = string.Empty; if (Customer != null) if (Customer.Length > 50) Customer = Customer.Substring(0, 50);
				if (AlternateOEMCode == null) AlternateOEMCode = string.Empty; if (AlternateOEMCode != null) if (AlternateOEMCode.Length > 50) AlternateOEMCode = AlternateOEMCode.Substring(0, 50);
				if (ApplicationLocation == null) ApplicationLocation = string.Empty; if (ApplicationLocation != null) if (ApplicationLocation.Length > 50) ApplicationLocation = ApplicationLocation.Substring(0, 50);
				// IsNewRecord decides the path: an existing record is updated by its id, and a new
				// one is inserted.
				if (!IsNewRecord) {
					Update(CustomColorApplicationId, Make, Model, OEMCode, ColorDescription, StartYear, EndYear, Usage, ColorFamily, VehicleInfo, Customer, AlternateOEMCode, ApplicationLocation);
				} else {
					// The id from Insert is stored directly in the backing field. Clearing
					// IsNewRecord sends the next Commit through Update.
					Property.CustomColorApplicationId = Insert(Make, Model, OEMCode, ColorDescription, StartYear, EndYear, Usage, ColorFamily, VehicleInfo, Customer, AlternateOEMCode, ApplicationLocation);
					IsNewRecord = false;
				}
				} catch {
					NeedsCommit = true;
					throw;
				} finally {
					Committing = false;
				}
			}
            
            /// <summary>
            /// No filter values are passed, so the query's own text decides which rows come back.
            /// </summary>
            public static List<CustomColorApplication> SelectForExport() {
                List<object[]> dataList = Manager.Select(SelectQueryForExport, ColumnTypesForExport, new object[] {});
                CustomColorApplication first = null;
				CustomColorApplication item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorApplication();
						item = first;
					} else {
						item.Next = new CustomColorApplication();
						item = item.Next;
					}
					item.IsNewRecord=false;
					item.Property.CustomColorApplicationId=(int)data[0];
					item.Property.Make=(string)data[1];
					item.Property.Model=(string)data[2];
					item.Property.OEMCode=(string)data[3];
					item.Property.ColorDescription=(string)data[4];
					item.Property.StartYear=(int)data[5];
					item.Property.EndYear=(int)data[6];
					item.Property.Usage=(string)data[7];
					item.Property.ColorFamily=(string)data[8];
					item.Property.VehicleInfo=(string)data[9];
					item.Property.Customer=(string)data[10];
					item.Property.AlternateOEMCode=(string)data[11];
					item.Property.ApplicationLocation=(string)data[12];
					// The export query returns a fourteenth column, and it is kept here.
					item.Property.CustomColorId=(int)data[13];
				}
				
				List<CustomColorApplication> items = new List<CustomColorApplication>();
				while (first != null) {
					first.NeedsCommit = false;
					items.Add(first);
					first = first.Next;
				}
				return items;
			}
        }

		[Serializable()]
		public class CustomColorComment: MVC.Model, ICustomColorComment {
			
			/// <summary>
			/// This uses the same filters as SelectQuery but returns only the id. Each filter has
			/// the form "{n} is null OR column = {n}", so a null value leaves that column
			/// unfiltered.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
CustomColorCommentId
FROM
[CustomColorComment]
WHERE
({0} is null OR [CustomColorCommentId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
";
			
			/// <summary>
			/// With every argument null, each condition is true and every row of the table is
			/// deleted.
			/// </summary>
			internal const string DeleteQuery = @"
DELETE FROM [CustomColorComment] WHERE
({0} is null OR [CustomColorCommentId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
";
			
			/// <summary>
			/// The id column is not listed, and the three placeholders take Insert's arguments in
			/// order.
			/// </summary>
			internal const string InsertQuery = @"
INSERT INTO [CustomColorComment]
([CustomColorId]
,[Sequence]
,[Comment])
VALUES
(
{0}
,{1}
,{2}
)

";
			
			/// <summary>
			/// Placeholder {0} appears only in the WHERE clause, with no null escape, so each call
			/// targets one id and the argument list starts with that id.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [CustomColorComment] SET
[CustomColorId] = {1}
,[Sequence] = {2}
,[Comment] = {3}
WHERE
([CustomColorCommentId] = {0})
";
			
			/// <summary>
			/// ORDER BY [Sequence] makes Select return comments in ascending Sequence, and
			/// SelectFirst and SelectOne return the lowest Sequence among the matches.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[CustomColorCommentId]
,[CustomColorId]
,[Sequence]
,[Comment]
FROM
[CustomColorComment]
WHERE
({0} is null OR [CustomColorCommentId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
 ORDER BY [Sequence]
";
			
			/// <summary>
			/// These types follow the select column order: id, CustomColorId, Sequence and then
			/// Comment.
			/// </summary>
			private static Type[] ColumnTypes = new Type[] {typeof(int),typeof(int),typeof(int),typeof(string)};
			
			public class SelectParams {
				public int? CustomColorCommentId = null;
				public int? CustomColorId = null;
				public int? Sequence = null;
				public string Comment = null;
			}
			
			/// <summary>
			/// A new comment has a null id, a zero CustomColorId and Sequence, and an empty
			/// Comment.
			/// </summary>
			[Serializable()]
			private class Properties {
				[NonSerialized()]
				public List<CustomColorComment> Items;
				[NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<CustomColorComment> BindingListItems;
				public int? CustomColorCommentId = null;
				public int CustomColorId = 0;
				public int Sequence = 0;
				public string Comment = "";
			}
			
			/// <summary>
			/// This caches the parent color once it has been loaded or assigned. The field is not
			/// marked NonSerialized.
			/// </summary>
			[Serializable()]
			private class Relations {
				public CustomColor CustomColor = null;
			}
			
			/// <summary>
			/// A new record starts out needing an insert and counted as dirty.
			/// </summary>
			private bool IsNewRecord = true;
			public bool NeedsCommit = true;
			/// <summary>
			/// Select methods use this link while building their results.
			/// </summary>
			public CustomColorComment Next = null;
			
			private Properties Property = new Properties();
			
			private Relations Relation = new Relations();
			
			/// <summary>
			/// The list is created on first access, including after deserialization, because the
			/// field is not serialized.
			/// </summary>
			public List<CustomColorComment> Items {
				get {
					if (Property.Items == null) Property.Items = new List<CustomColorComment>();
					return Property.Items;
				}
			}
			
			public Equin.ApplicationFramework.BindingListView<CustomColorComment> BindingListItems {
				get {
					// This wraps the list from the Items getter, which creates it when needed.
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<CustomColorComment>(Items);
					return Property.BindingListItems;
				}
			}
			
			/// <summary>
			/// Assigning an id switches the record to the update path, and assigning null switches
			/// it back to insert.
			/// </summary>
			public int? CustomColorCommentId {
				get {
					return Property.CustomColorCommentId;
				}
				set {
					// NeedsCommit is set only when the value really changes, but PropertyChanged
					// is raised on every assignment.
					if (Property.CustomColorCommentId != value) NeedsCommit = true;
					Property.CustomColorCommentId = value;
					if (value != null) IsNewRecord = false; else IsNewRecord = true;
					OnPropertyChanged("CustomColorCommentId");
				}
			}
			
			public int CustomColorId {
				get {
					return Property.CustomColorId;
				}
				set {
					if (Property.CustomColorId != value) NeedsCommit = true;
					Property.CustomColorId = value;
					OnPropertyChanged("CustomColorId");
				}
			}
			
			public int Sequence {
				get {
					return Property.Sequence;
				}
				set {
					if (Property.Sequence != value) NeedsCommit = true;
					Property.Sequence = value;
					OnPropertyChanged("Sequence");
				}
			}
			
			public string Comment {
				get {
					return Property.Comment;
				}
				set {
					// String inequality compares the text, so assigning the same text again does
					// not mark the record dirty.
					if (Property.Comment != value) NeedsCommit = true;
					Property.Comment = value;
					OnPropertyChanged("Comment");
				}
			}
			
			#region Set-Only Properties
			/// <summary>
			/// This takes a CustomColor and copies its id into the foreign key. A null color, or a
			/// color with a null id, throws.
			/// </summary>
			public CustomColor Set_CustomColorId {
				set {
					NeedsCommit = true;
					if (value != null && value.CustomColorId != null) CustomColorId = (int)value.CustomColorId; else throw new Exception("Assignment of Null Foreign Key");
				}
			}
			#endregion
			
			/// <summary>
			/// On first read the parent is loaded by CustomColorId, or, when that id is 0, a blank
			/// CustomColor is created. After that the cached object is returned, even if
			/// CustomColorId is later changed through its setter.
			/// </summary>
			public CustomColor CustomColor {
				get {
					if (Relation.CustomColor != null) return Relation.CustomColor;
					if (CustomColorId != 0) {
						Relation.CustomColor = CustomColor.SelectOne(CustomColorId);
					} else {
						Relation.CustomColor = new CustomColor();
					}
					return Relation.CustomColor;
				}
				// The relation is replaced and CustomColorId follows the new parent's id, or
				// becomes 0 when that id is null.
				set {
					if (Relation.CustomColor != value) NeedsCommit = true;
					Relation.CustomColor = value;
					if (value.CustomColorId != null) {
						if (CustomColorId != (int)value.CustomColorId) NeedsCommit = true;
	                    CustomColorId = (int)value.CustomColorId;
					} else {
	                    CustomColorId = 0;
					}
				}
			}
			
			/// <summary>
			/// C# chooses this constructor for new CustomColorComment(), because it needs no
			/// omitted optional arguments.
			/// </summary>
			public CustomColorComment() {
			}
			
			/// <summary>
			/// This writes the backing fields directly, so no PropertyChanged is raised. The record
			/// stays new and dirty, and its first Commit inserts it.
			/// </summary>
			public CustomColorComment(int CustomColorId=0, int Sequence=0, string Comment="") {
				Property.CustomColorId = CustomColorId;
				Property.Sequence = Sequence;
				Property.Comment = Comment;
			}
			
			
			/// <summary>
			/// The fields of sp become the four filter values, and a null field leaves its column
			/// unfiltered.
			/// </summary>
			public static List<CustomColorComment> Select(SelectParams sp) {
				int? CustomColorCommentId = sp.CustomColorCommentId;
				int? CustomColorId = sp.CustomColorId;
				int? Sequence = sp.Sequence;
				string Comment = sp.Comment;
				List<object[]> dataList = Manager.Select(SelectQuery, ColumnTypes, new object[] {CustomColorCommentId,CustomColorId,Sequence,Comment});
				CustomColorComment first = null;
				CustomColorComment item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorComment();
						item = first;
					} else {
						item.Next = new CustomColorComment();
						item = item.Next;
					}
					item.IsNewRecord=false;
					item.Property.CustomColorCommentId=(int)data[0];
					item.Property.CustomColorId=(int)data[1];
					item.Property.Sequence=(int)data[2];
					item.Property.Comment=(string)data[3];
				}
				
				List<CustomColorComment> items = new List<CustomColorComment>();
				while (first != null) {
					first.NeedsCommit = false;
					items.Add(first);
					first = first.Next;
				}

				return items;
			}
			
			/// <summary>
			/// Every matching row is read, but only the head is returned, which is the lowest
			/// Sequence. For example, rows with Sequence 3, 1 and 2 for CustomColorId 7 give the
			/// Sequence 1 row. With no match, the result is null.
			/// </summary>
			public static CustomColorComment SelectFirst(int? CustomColorCommentId=null, int? CustomColorId=null, int? Sequence=null, string Comment=null) {
				List<object[]> dataList = Manager.Select(SelectQuery, ColumnTypes, new object[] {CustomColorCommentId,CustomColorId,Sequence,Comment});
				CustomColorComment first = null;
				CustomColorComment item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorComment();
						item = first;
					} else {
						item.Next = new CustomColorComment();
						item = item.Next;
					}
					item.IsNewRecord=false;
					item.Property.CustomColorCommentId=(int)data[0];
					item.Property.CustomColorId=(int)data[1];
					item.Property.Sequence=(int)data[2];
					item.Property.Comment=(string)data[3];
				}
				if (first != null) first.NeedsCommit = false;
				if (first != null) return first; else return null;
			}
			
			/// <summary>
			/// The caller's query must return the same four columns in ColumnTypes order and use
			/// placeholders {0} to {3} for the filters.
			/// </summary>
			public static List<CustomColorComment> SelectWithQuery(string query, int? CustomColorCommentId=null, int? CustomColorId=null, int? Sequence=null, string Comment=null) {
				List<object[]> dataList = Manager.Select(query, ColumnTypes, new object[] {CustomColorCommentId,CustomColorId,Sequence,Comment});
				CustomColorComment first = null;
				CustomColorComment item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorComment();
						item = first;
					} else {
						item.Next = new CustomColorComment();
						item = item.Next;
					}
					// IsNewRecord is cleared for these rows, so committing one of them updates it.
					item.IsNewRecord=false;
					item.Property.CustomColorCommentId=(int)data[0];
					item.Property.CustomColorId=(int)data[1];
					item.Property.Sequence=(int)data[2];
					item.Property.Comment=(string)data[3];
				}
				
				List<CustomColorComment> items = new List<CustomColorComment>();
				while (first != null) {
					first.NeedsCommit = false;
					items.Add(first);
					first = first.Next;
				}

				return items;
			}
			
			/// <summary>
			/// This filters by id alone. The head of the chain is returned, or null when no row
			/// matches.
			/// </summary>
			public static CustomColorComment SelectOne(int CustomColorCommentId) {
				List<object[]> dataList = Manager.Select(SelectQuery, ColumnTypes, new object[] {CustomColorCommentId,null,null,null});
				CustomColorComment first = null;
				CustomColorComment item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorComment();
						item = first;
					} else {
						item.Next = new CustomColorComment();
						item = item.Next;
					}
					item.IsNewRecord=false;
					item.Property.CustomColorCommentId=(int)data[0];
					item.Property.CustomColorId=(int)data[1];
					item.Property.Sequence=(int)data[2];
					item.Property.Comment=(string)data[3];
				}
				if (first != null) first.NeedsCommit = false;
				return first;
			}
			
			/// <summary>
			/// Each null argument drops its filter, so calling this with no arguments deletes every
			/// comment.
			/// </summary>
			public static int Delete(int? CustomColorCommentId=null, int? CustomColorId=null, int? Sequence=null, string Comment=null) {
				return Manager.Delete(DeleteQuery, new object[] {CustomColorCommentId,CustomColorId,Sequence,Comment});
			}
			
			/// <summary>
			/// The result is the int that Commit stores as the new CustomColorCommentId.
			/// </summary>
			public static int Insert(int? CustomColorId=null, int? Sequence=null, string Comment=null) {
				return Manager.Insert(InsertQuery, new object[] {CustomColorId,Sequence,Comment});
			}
			
			/// <summary>
			/// The id is the WHERE value, and the other three values overwrite the row's columns.
			/// </summary>
			public static int Update(int? CustomColorCommentId=null, int? CustomColorId=null, int? Sequence=null, string Comment=null) {
				return Manager.Update(UpdateQuery, new object[] {CustomColorCommentId,CustomColorId,Sequence,Comment});
			}
			/// <summary>
			/// This is true while Commit is running, so a Commit reached again on the same record
			/// through the parent returns at once.
			/// </summary>
			bool Committing = false;
			public void Commit() {
				if (Committing) return; 
				// A clean comment whose cached parent has unsaved changes is marked dirty, so the
				// parent is saved through this Commit.
				if ((!NeedsCommit)&&(Relation.CustomColor != null)) {
					if (Relation.CustomColor.NeedsCommit) {
						NeedsCommit = true;
					}
				}
				// A new record is always written, while an existing one is written only when it is
				// dirty.
				if ((!IsNewRecord)&&(!NeedsCommit)) return;
				NeedsCommit = false;
				Committing = true;
				try {
				// A null Comment becomes empty, and text longer than 100 characters is cut to its
				// first 100.
				if (Comment == null) Comment = string.Empty; if (Comment != null) if (Comment.Length > 100) Comment = Comment.Substring(0, 100);
				// A cached parent is committed first and its id is copied into the foreign key.
				// Casting a null id to int throws InvalidOperationException, which the catch below
				// handles.
				if (Relation.CustomColor != null) {
					this.CustomColor.Commit();
					CustomColorId = (int)this.CustomColor.CustomColorId;
				} else {
					// With no cached parent and a zero foreign key, reading CustomColor creates a
					// blank parent. That parent is committed and its id is used as the foreign
					// key.
					if ((CustomColorId == 0) && (this.CustomColor != null)) {
						this.CustomColor.Commit();
						CustomColorId = (int)this.CustomColor.CustomColorId;
					}
				}
				// IsNewRecord chooses between updating by id and inserting.
				if (!IsNewRecord) {
					Update(CustomColorCommentId, CustomColorId, Sequence, Comment);
				} else {
					Property.CustomColorCommentId = Insert(CustomColorId, Sequence, Comment);
					IsNewRecord = false;
				}
				} catch {
					// The record is marked dirty again and the exception is rethrown, so a later
					// Commit can try again.
					NeedsCommit = true;
					throw;
				} finally {
					// Clearing the flag in finally lets later commits run whether the write
					// succeeded or failed.
					Committing = false;
				}
			}
		}

		[Serializable()]
		public partial class CustomColorDescription: MVC.Model, ICustomColorDescription {
			
			/// <summary>
			/// This returns only ids, with the same null-means-any filters as SelectQuery.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
CustomColorDescriptionId
FROM
[CustomColorDescription]
WHERE
({0} is null OR [CustomColorDescriptionId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
";
			
			/// <summary>
			/// With every argument null, every row of the table matches and is deleted.
			/// </summary>
			internal const string DeleteQuery = @"
DELETE FROM [CustomColorDescription] WHERE
({0} is null OR [CustomColorDescriptionId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
";
			
			internal const string InsertQuery = @"
INSERT INTO [CustomColorDescription]
([CustomColorId]
,[ColorDescription])
VALUES
(
{0}
,{1}
)

";
			
			/// <summary>
			/// The id is used only in the WHERE clause. {1} and {2} give the new CustomColorId and
			/// ColorDescription.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [CustomColorDescription] SET
[CustomColorId] = {1}
,[ColorDescription] = {2}
WHERE
([CustomColorDescriptionId] = {0})
";
			
			/// <summary>
			/// This query has no ORDER BY, so which matching row comes first is left to the
			/// database.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[CustomColorDescriptionId]
,[CustomColorId]
,[ColorDescription]
FROM
[CustomColorDescription]
WHERE
({0} is null OR [CustomColorDescriptionId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [ColorDescription] = {2})
";
			
			/// <summary>
			/// A new description starts out needing an insert and counted as dirty.
			/// </summary>
			private bool IsNewRecord = true;
			public bool NeedsCommit = true;
			public CustomColorDescription Next = null;
			
			private Properties Property = new Properties();
			
			private Relations Relation = new Relations();
			
			private bool Committing = false;
			
			public List<CustomColorDescription> Items {
				get {
					if (Property.Items == null) Property.Items = new List<CustomColorDescription>();
					return Property.Items;
				}
			}
			
			public Equin.ApplicationFramework.BindingListView<CustomColorDescription> BindingListItems {
				get {
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<CustomColorDescription>(Items);
					return Property.BindingListItems;
				}
			}
			
			/// <summary>
			/// Setting an id moves the record to the update path, and setting null moves it back to
			/// insert.
			/// </summary>
			public int? CustomColorDescriptionId {
				get {
					return Property.CustomColorDescriptionId;
				}
				set {
					if (Property.CustomColorDescriptionId != value) NeedsCommit = true;
					Property.CustomColorDescriptionId = value;
					if (value != null) IsNewRecord = false; else IsNewRecord = true;
					OnPropertyChanged("CustomColorDescriptionId");
				}
			}
			
			public int CustomColorId {
				get {
					return Property.CustomColorId;
				}
				set {
					if (Property.CustomColorId != value) NeedsCommit = true;
					Property.CustomColorId = value;
					OnPropertyChanged("CustomColorId");
				}
			}
			
			public string ColorDescription {
				get {
					return Property.ColorDescription;
				}
				set {
					// Text is compared by value, so assigning equal text leaves NeedsCommit
					// unchanged.
					if (Property.ColorDescription != value) NeedsCommit = true;
					Property.ColorDescription = value;
					OnPropertyChanged("ColorDescription");
				}
			}
			
			public CustomColorDescription() {
			}
			
			/// <summary>
			/// This writes the backing fields directly, so no change notification is raised and the
			/// record stays new.
			/// </summary>
			public CustomColorDescription(int CustomColorId=0, string ColorDescription="") {
				Property.CustomColorId = CustomColorId;
				Property.ColorDescription = ColorDescription;
			}
			
			/// <summary>
			/// Null fields in sp leave their columns unfiltered, and the rows come back as a list
			/// in the order the database returns them.
			/// </summary>
			public static List<CustomColorDescription> Select(SelectParams sp) {
				int? CustomColorDescriptionId = sp.CustomColorDescriptionId;
				int? CustomColorId = sp.CustomColorId;
				string ColorDescription = sp.ColorDescription;
				List<object[]> dataList = Manager.Select(SelectQuery, ColumnTypes, new object[] {CustomColorDescriptionId,CustomColorId,ColorDescription});
				CustomColorDescription first = null;
				CustomColorDescription item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorDescription();
						item = first;
					} else {
						item.Next = new CustomColorDescription();
						item = item.Next;
					}
					item.IsNewRecord=false;
					item.Property.CustomColorDescriptionId=(int)data[0];
					item.Property.CustomColorId=(int)data[1];
					item.Property.ColorDescription=(string)data[2];
				}
				
				List<CustomColorDescription> items = new List<CustomColorDescription>();
				while (first != null) {
					first.NeedsCommit = false;
					items.Add(first);
					first = first.Next;
				}

				return items;
			}
			
			/// <summary>
			/// Every matching row is read into the chain, and the head is returned, or null when
			/// nothing matches.
			/// </summary>
			public static CustomColorDescription SelectFirst(int? CustomColorDescriptionId=null, int? CustomColorId=null, string ColorDescription=null) {
				List<object[]> dataList = Manager.Select(SelectQuery, ColumnTypes, new object[] {CustomColorDescriptionId,CustomColorId,ColorDescription});
				CustomColorDescription first = null;
				CustomColorDescription item = null;
				foreach (object[] data in dataList) {
					if (item == null) {
						first = new CustomColorDescription();
						item = first;
					} else {
						item.Next = new CustomColorDescription();
						item = item.Next;
					}
					item.IsNewRecord=false;
					item.Property.CustomColorDescriptionId=(int)data[0];
					item.Property.CustomColorId=(int)data[1];
					item.Property.ColorDescription=(string)data[2];
				}
				if (first != null) first.NeedsCommit = false;
				if (first != null) return first; else return null;
			}
			
		}
	}
}

#pragma warning restore 1591

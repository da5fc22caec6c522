/*
 * Reads rows of the CustomColorComment table into SearchCustomColorComment objects and counts
 * them, filtering by id, color, sequence or exact comment text. Each object keeps its four values
 * in a private Properties instance exposed through plain get/set properties, plus a Next field
 * that the select methods use to chain results while reading. Select, SelectFirst and
 * SelectWithQuery all pass four filter values in the same order to Manager.Select and fill one
 * object per row by column position. Select and SelectWithQuery return the whole chain as a List,
 * while SelectFirst returns only its head. CreateCustomColorComment copies the values into a
 * CustomColorComment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using System.Data;

namespace UserData
{
	public partial class Manager 
	{		
		// BEGIN SearchCustomColorComment
		public partial class SearchCustomColorComment : MVC.Model, ISearchCustomColorComment
		{
			#region Data
			// All data is defined in the Properties serialized class.
			// This is a trick used by MVCGenerator to allow the data to appear 
			// block at the top of the class definition. For example, people can
			// look at the class definition and see the interface and the data.
			[Serializable]
			class Properties
			{
				// ReadOnly Data -- only a 'get' method is available
				[NonSerialized] public List<SearchCustomColorComment> Items;
				/// <summary>
				/// Both collections are NonSerialized: only the four read/write fields are written,
				/// and a deserialized instance gets fresh collections from the getters below.
				/// </summary>
				[NonSerialized] public Equin.ApplicationFramework.BindingListView<SearchCustomColorComment> BindingListItems;
				
				// Read/Write Data
				public int CustomColorCommentId = 0;
				public int CustomColorId = 0;
				public int Sequence = 0;
				public string Comment = string.Empty;
			} //End of internal Properties class

			/// <summary>
			/// Created on first read and kept, so every call on the same instance returns the same
			/// list; after deserialization it is null again and is recreated empty.
			/// </summary>
			public List<SearchCustomColorComment> Items
			{
				get
				{
					if (Property.Items == null) Property.Items = new List<SearchCustomColorComment>();
					return Property.Items;
				}
			}
	
			public Equin.ApplicationFramework.BindingListView<SearchCustomColorComment> BindingListItems
			{
				get {
					// The view wraps the list from the Items getter, which creates it if it
					// has not been created yet.
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Manager.SearchCustomColorComment>(Items);
					return Property.BindingListItems;
				}
			}
		
			public int CustomColorCommentId	
			{ 
				get
				{
					return Property.CustomColorCommentId;
				}
				set
				{
					Property.CustomColorCommentId = value;
				}
			} //End of CustomColorCommentId Property

			public int CustomColorId	
			{ 
				get
				{
					return Property.CustomColorId;
				}
				set
				{
					Property.CustomColorId = value;
				}
			} //End of CustomColorId Property

			public int Sequence	
			{ 
				get
				{
					return Property.Sequence;
				}
				set
				{
					Property.Sequence = value;
				}
			} //End of Sequence Property

			public string Comment	
			{ 
				get
				{
					return Property.Comment;
				}
				set
				{
					Property.Comment = value;
				}
			} //End of Comment Property

			#endregion Data
			
			#region Constructors

			/// <summary>
			/// Next links objects built from consecutive rows inside the select methods, and it
			/// stays set on the objects they return.
			/// </summary>
			public SearchCustomColorComment Next = null;
			/// <summary>
			/// Every field starts at its Properties default: 0 for the ids and Sequence, and an
			/// empty string for Comment.
			/// </summary>
			private Properties Property = new Properties();

			// Default Constructor: Auto Linking on False
			public SearchCustomColorComment()
			{
			}

			// Constructior to Populate Fields: Auto Linking on False
            public SearchCustomColorComment(
					int CustomColorCommentId = 0
					,int CustomColorId = 0
					,int Sequence = 0
					,string Comment = ""
			)
			{
					// Named optional arguments let callers set any subset. For example, new
					// SearchCustomColorComment(CustomColorId: 7) leaves the other ids and Sequence
					// at 0 and Comment as an empty string.
					Property.CustomColorCommentId = CustomColorCommentId;
					Property.CustomColorId = CustomColorId;
					Property.Sequence = Sequence;
					Property.Comment = Comment;
			}

			#endregion Constructors
			
			#region Query Methods
			/// <summary>
			/// Every field defaults to null, and Select passes each one straight into a condition
			/// that a null value disables, so a fresh SelectParams matches every comment.
			/// </summary>
			public class SelectParams
			{
				public int? CustomColorCommentId = null;
				public int? CustomColorId = null;
				public int? Sequence = null;
				public string Comment = null; 
			}
			
			#region SelectCount Methods
			/// <summary>
			/// Each condition is true when its value is null, so a null argument drops that filter.
			/// With CustomColorId=12 and the rest null, the query counts all comments of color 12.
			/// {0} to {3} line up with the values passed in the order id, color id, sequence,
			/// comment.
			/// </summary>
			internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT   CustomColorCommentId, CustomColorId, Sequence, Comment FROM CustomColorComment ORDER BY Sequence) A
WHERE
({0} is null OR [CustomColorCommentId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
";

			/// <summary>
			/// Reads column 0 of each returned row into recordCount, so with one row it returns
			/// that count, and with no rows it returns 0.
			/// </summary>
			public static int GetRecordCount(
					int? CustomColorCommentId = null, 
					int? CustomColorId = null,
					int? Sequence = null,
					string Comment = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					GetRecordCountQuery,
					new Type[]{
						typeof(int)
						},
					new object[]{
						CustomColorCommentId,
						CustomColorId,
						Sequence,
						Comment
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}

			/// <summary>
			/// Works like GetRecordCount but with the caller's query, which must return an int in
			/// its first column and receives the four values in the same positional order.
			/// </summary>
			public static int GetRecordCountWithQuery(
					string query,
					int? CustomColorCommentId = null, 
					int? CustomColorId = null,
					int? Sequence = null,
					string Comment = null 
				)
			{
				int recordCount = 0;
				List<object[]> rows = Manager.Select(
					query,
					new Type[]{
						typeof(int)
						},
					new object[]{
						CustomColorCommentId,
						CustomColorId,
						Sequence,
						Comment
					}
				);
				foreach(object[] row in rows)
					recordCount = (Int32)row[0];
				return recordCount;
			}
			#endregion SelectCount Methods

			/// <summary>
			/// Builds a new CustomColorComment from this object's four values through an object
			/// initializer.
			/// </summary>
			public CustomColorComment CreateCustomColorComment()
			{
				CustomColorComment customColorComment = new CustomColorComment
				{
					CustomColorCommentId = this.CustomColorCommentId,
					CustomColorId = this.CustomColorId,
					Sequence = this.Sequence,
					Comment = this.Comment
				};
				return customColorComment;
			}

			#region Select Methods
			/// <summary>
			/// Uses the same filters as GetRecordCountQuery but returns the four columns in the
			/// order the select methods cast them: id, color id, sequence, comment.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[CustomColorCommentId]
,[CustomColorId]
,[Sequence]
,[Comment]
FROM
(SELECT   CustomColorCommentId, CustomColorId, Sequence, Comment FROM CustomColorComment ORDER BY Sequence) A
WHERE
({0} is null OR [CustomColorCommentId] = {0})
 AND ({1} is null OR [CustomColorId] = {1})
 AND ({2} is null OR [Sequence] = {2})
 AND ({3} is null OR [Comment] = {3})
";

			/// <summary>
			/// Indexes 0 to 2 are ints and index 3 is a string, matching the casts of row[0] to
			/// row[3].
			/// </summary>
			static Type[] ColumnTypes = new Type[]{
				typeof(int),
				typeof(int),
				typeof(int),
				typeof(string)
			};

			/// <summary>
			/// sp must not be null: its fields are read before any query runs, so a null sp throws
			/// a NullReferenceException.
			/// </summary>
			public static List<SearchCustomColorComment> Select(SelectParams sp)
			{ 
				int? CustomColorCommentId = sp.CustomColorCommentId; 
				int? CustomColorId = sp.CustomColorId; 
				int? Sequence = sp.Sequence; 
				string Comment = sp.Comment; 

				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						CustomColorCommentId,
						CustomColorId,
						Sequence,
						Comment
					}
				);

				// first holds the head of the chain and last its tail. With no rows both stay null
				// and the result is an empty list.
				SearchCustomColorComment first = null;
				SearchCustomColorComment last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorComment();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorComment();
						last = last.Next;
					}
					last.Property.CustomColorCommentId = (Int32)row[0];
					last.Property.CustomColorId = (Int32)row[1];
					last.Property.Sequence = (Int32)row[2];
					last.Property.Comment = (String)row[3];
				}

				List<SearchCustomColorComment> list = new List<SearchCustomColorComment>();
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			/// <summary>
			/// Builds the same chain as Select, then returns only its head: the first row the query
			/// yields, or null when no row matches. All later rows are still read and built.
			/// </summary>
			public static SearchCustomColorComment SelectFirst(
					int? CustomColorCommentId = null, 
					int? CustomColorId = null,
					int? Sequence = null,
					string Comment = null 
				)
			{
				List<object[]> rows = Manager.Select(
					SelectQuery,
					ColumnTypes,
					new object[]{
						CustomColorCommentId,
						CustomColorId,
						Sequence,
						Comment
					}
				);

				SearchCustomColorComment first = null;
				SearchCustomColorComment last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorComment();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorComment();
						last = last.Next;
					}
					last.Property.CustomColorCommentId = (Int32)row[0];
					last.Property.CustomColorId = (Int32)row[1];
					last.Property.Sequence = (Int32)row[2];
					last.Property.Comment = (String)row[3];
				}

				if (first != null)
					return first;
				return null;
			}

			/// <summary>
			/// Runs the caller's query with the same four values and ColumnTypes, so the query must
			/// return id, color id, sequence and comment in that order.
			/// </summary>
			public static List<SearchCustomColorComment> SelectWithQuery(
				string query,
					int? CustomColorCommentId = null, 
					int? CustomColorId = null,
					int? Sequence = null,
					string Comment = null 
				)
			{
				List<object[]> rows = Manager.Select(
					query,
					ColumnTypes,
					new object[]{
						CustomColorCommentId,
						CustomColorId,
						Sequence,
						Comment
					}
				);

				SearchCustomColorComment first = null;
				SearchCustomColorComment last = null;
				foreach(object[] row in rows)
				{
					if (last == null)
					{
						first = new SearchCustomColorComment();
						last = first;
					}
					else
					{
						last.Next = new SearchCustomColorComment();
						last = last.Next;
					}
					last.Property.CustomColorCommentId = (Int32)row[0];
					last.Property.CustomColorId = (Int32)row[1];
					last.Property.Sequence = (Int32)row[2];
					last.Property.Comment = (String)row[3];
				}

				// Copies the chain into a list by walking Next, which keeps the row order.
				List<SearchCustomColorComment> list = new List<SearchCustomColorComment>();
				for (; first != null; first = first.Next)
				{
					list.Add(first);
				}
				return list;
			}

			#endregion Select Methods
			#endregion Query Methods

		}
		// END SearchCustomColorComment
	}
}

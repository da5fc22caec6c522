/*
 * Looks up company and job-number pairs from tblJob, returning them either as objects or as a
 * count. SelectQuery and GetRecordCountQuery share one WHERE clause whose two slots take the
 * company id and the job number. Select, SelectFirst and SelectWithQuery map each result row into
 * a SearchJobNumber chained through Next, while the GetRecordCount methods read back a single int.
 * All state of an object sits in its Property instance.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace InventoryData
{
  public partial class Manager
  {
    public partial class SearchJobNumber : MVC.Model, ISearchJobNumber
    {
		  /// <summary>
		  /// Each condition is written as ({n} is null OR column = {n}), so a slot given null drops
		  /// that filter. With both slots null every job row is returned; with only {0} set to 7,
		  /// only rows whose fkCompanyId is 7 come back.
		  /// </summary>
		  internal const string SelectQuery = @"
SELECT
[fkCompanyId]
,[fJobNumber]
FROM
(SELECT fkCompanyId, fJobNumber FROM tblJob) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [fJobNumber] = {1})
";

      /// <summary>
      /// Must keep the same FROM and WHERE as SelectQuery so the count matches what Select returns
      /// for the same arguments.
      /// </summary>
      internal const string GetRecordCountQuery = @"
SELECT
COUNT(*) AS RecordCount
FROM
(SELECT fkCompanyId, fJobNumber FROM tblJob) A
WHERE
({0} is null OR [fkCompanyId] = {0})
 AND ({1} is null OR [fJobNumber] = {1})
";

      /// <summary>
      /// Matches the two selected columns in order: fkCompanyId as int, then fJobNumber as string.
      /// </summary>
      private static Type[] ColumnTypes =
      {
        typeof(int),
        typeof(string),
      };

      /// <summary>
      /// Only fkCompanyId and fJobNumber are serialized; the two collection fields are
      /// NonSerialized.
      /// </summary>
      [Serializable]
      class Properties
      {
        [NonSerialized] public List<SearchJobNumber> Items;
        [NonSerialized] public BindingListView<SearchJobNumber> BindingListItems;
        public int fkCompanyId;
        public string fJobNumber = string.Empty;
      }//end of Properties

      /// <summary>
      /// The list is created on first read, so this getter never returns null.
      /// </summary>
      public List<SearchJobNumber> Items
      {
        get
        {
          if (Property.Items == null) Property.Items = new List<SearchJobNumber>();
          return Property.Items;
        }
      }//end Items

      public BindingListView<SearchJobNumber> BindingListItems
      {
        get
        {
          // Wraps the list from Items at the first read; Items creates it if needed.
          if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SearchJobNumber>(Items);
          return Property.BindingListItems;
        }
      }//end BindingListItems

      public int fkCompanyId
      {
        get => Property.fkCompanyId;
        set => Property.fkCompanyId = value;
      }//end property 

      public string fJobNumber
      {
        get => Property.fJobNumber;
        set => Property.fJobNumber = value;
      }//end property 

      //This is used by Select Queries as a linked list where first node is considered the root.
      public SearchJobNumber Next = null;
      /// <summary>
      /// Every property getter and setter reads or writes through this instance, and the Select
      /// methods fill it directly.
      /// </summary>
      private Properties Property = new Properties();

      public SearchJobNumber()
      {
      }//end of constructor

      /// <summary>
      /// A call with no arguments binds to the parameterless constructor above, since C# prefers
      /// the overload that needs no default arguments, so these defaults apply only when at least
      /// one argument is given.
      /// </summary>
      public SearchJobNumber(int fkCompanyId = 0, string fJobNumber = "")
      {
        Property.fkCompanyId = fkCompanyId;
        Property.fJobNumber = fJobNumber;
      }//end of constructor

      /// <summary>
      /// Reads every returned row and keeps the first column of the last one; COUNT(*) yields a
      /// single row, so that value is the count. The result stays 0 if no row comes back, and the
      /// cast needs the value to be a boxed int.
      /// </summary>
      public static int GetRecordCount(int? fkCompanyId = null, string fJobNumber = null)
      {
        int count = 0;
        var list = Manager.Select(GetRecordCountQuery, new Type[]{ typeof(int)}, 
          new object[] 
          { 
            fkCompanyId,
            fJobNumber
          }
        );

        foreach (var row in list)
          count = (int)row[0];

        return count;
      }//end of GetRecordCount()

      /// <summary>
      /// Runs the caller's count query with the same two slots; its first column must be an int.
      /// </summary>
      public static int GetRecordCountWithQuery(string query, int? fkCompanyId = null, string fJobNumber = null)
      {
        int count = 0;
        var list = Manager.Select(query, new Type[]{ typeof(int)}, 
          new object[] 
          { 
            fkCompanyId,
            fJobNumber
          }
        );

        foreach (var row in list)
          count = (int)row[0];

        return count;
      }//end of GetRecordCountWithQuery()

      /// <summary>
      /// Each field left null makes its slot null in the query, which drops that filter.
      /// </summary>
      public class SelectParams
      {
        public int? fkCompanyId = null;
        public string fJobNumber = null;
      }//end of SelectParams

      /// <summary>
      /// sp must not be null. Rows are chained through Next in returned order and then copied into
      /// a List; no rows gives an empty list.
      /// </summary>
      public static List<SearchJobNumber> Select(SelectParams sp)
      {
        int? fkCompanyId = sp.fkCompanyId;
        string fJobNumber = sp.fJobNumber;

        var list = Manager.Select(SelectQuery, ColumnTypes, 
          new object[] 
          { 
            fkCompanyId,
            fJobNumber
          }
        );

        SearchJobNumber first = null;
        SearchJobNumber item = null;
        foreach (object[] row in list)
        {
          if (item == null) 
          {
            first = new SearchJobNumber();
            item = first;
          }
          else
          {
            item.Next = new SearchJobNumber();
            item = item.Next;
          }
          item.Property.fkCompanyId = (int)row[0];
          item.Property.fJobNumber = (string)row[1];
        }

        List<SearchJobNumber> items = new List<SearchJobNumber>();
        while (first != null)
        {
          items.Add(first);
          first = first.Next;
        }
        return items;
      }//end of Select()

      /// <summary>
      /// Returns the head of the full chain, or null when nothing matches; later rows hang off its
      /// Next.
      /// </summary>
      public static SearchJobNumber SelectFirst
      (
        int? fkCompanyId = null,
        string fJobNumber = null
      )
      {
        var list = Manager.Select(SelectQuery, ColumnTypes, 
          new object[] 
          { 
            fkCompanyId,
            fJobNumber
          }
        );

        SearchJobNumber first = null;
        SearchJobNumber item = null;
        foreach (object[] row in list)
        {
          if (item == null) 
          {
            first = new SearchJobNumber();
            item = first;
          }
          else
          {
            item.Next = new SearchJobNumber();
            item = item.Next;
          }
          item.Property.fkCompanyId = (int)row[0];
          item.Property.fJobNumber = (string)row[1];
        }
        return first;
      }//end of SelectFirst()

      /// <summary>
      /// Runs the caller's query, which must use slots {0} and {1} and return fkCompanyId and then
      /// fJobNumber.
      /// </summary>
      public static List<SearchJobNumber> SelectWithQuery
      (
        string query,
        int? fkCompanyId = null,
        string fJobNumber = null
      )
      {
        var list = Manager.Select(query, ColumnTypes, 
          new object[] 
          { 
            fkCompanyId,
            fJobNumber
          }
        );

        SearchJobNumber first = null;
        SearchJobNumber item = null;
        foreach (object[] row in list)
        {
          if (item == null) 
          {
            first = new SearchJobNumber();
            item = first;
          }
          else
          {
            item.Next = new SearchJobNumber();
            item = item.Next;
          }
          item.Property.fkCompanyId = (int)row[0];
          item.Property.fJobNumber = (string)row[1];
        }

        List<SearchJobNumber> items = new List<SearchJobNumber>();
        while (first != null)
        {
          items.Add(first);
          first = first.Next;
        }
        return items;
      }//end of SelectWithQuery()
    }//end of SearchJobNumber
  }//end of Manager
}//end of namespace InventoryData

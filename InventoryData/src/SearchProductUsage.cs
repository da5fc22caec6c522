/*
 * Turns rows from Manager.Select into SearchProductUsage objects, copying each row's columns by
 * position into Property fields. Each method first links the new objects through Next in row
 * order. It then either returns the head of that chain or walks the chain into a List. The type
 * array passed to Select must match the casts that follow; the item variant reads only two
 * columns.
 */
using System;
using System.Collections.Generic;
using MVC;


namespace InventoryData
{
  public partial class Manager
  {
    public partial class SearchProductUsage : Model, ISearchProductUsage
    {


      #region static Class Methods

      /// <summary>
      /// Order matters: Record[0] is cast to long DateFrom, Record[1] to decimal Quantity and
      /// Record[2] to string PartNumber.
      /// </summary>
      private static Type[] ColumnTypes = {
typeof(long),
typeof(decimal),
typeof(string)
 };

      private static Type[] ItemColumnTypes = {
typeof(long),
typeof(decimal)
 };

      /// <summary>
      /// Runs the fixed SelectQuery. It returns only the head, but it builds an object for every
      /// row and links them through Next, so callers can walk the rest. With no rows it returns
      /// null.
      /// </summary>
      public static SearchProductUsage SelectFirst(long? DateFrom = null, decimal? Quantity = null, string PartNumber = null)
      {
        var Records = Manager.Select(SelectQuery, ColumnTypes, DateFrom, Quantity, PartNumber);

        SearchProductUsage First = null;
        SearchProductUsage Obj = null;
        foreach (var Record in Records)
        {
          if (Obj == null)
          {
            First = new SearchProductUsage();
            Obj = First;
          }
          else
          {
            Obj.Next = new SearchProductUsage();
            Obj = Obj.Next;
          }
          
Obj.Property.DateFrom = (long) Record[0];
Obj.Property.Quantity = (decimal) Record[1];
Obj.Property.PartNumber = (string) Record[2];
        }

        if (First != null)
          return First;

        return null;
      }

      public static List<SearchProductUsage> SelectWithQuery(string query, long? DateFrom = null, decimal? Quantity = null, string PartNumber = null)
      {
        var Records = Manager.Select(query, ColumnTypes, DateFrom, Quantity, PartNumber);

        SearchProductUsage First = null;
        SearchProductUsage Obj = null;
        foreach (var Record in Records)
        {
          if (Obj == null)
          {
            First = new SearchProductUsage();
            Obj = First;
          }
          else
          {
            Obj.Next = new SearchProductUsage();
            Obj = Obj.Next;
          }
          
Obj.Property.DateFrom = (long) Record[0];
Obj.Property.Quantity = (decimal) Record[1];
Obj.Property.PartNumber = (string) Record[2];
        }

        var Items = new List<SearchProductUsage>();

        // Follows Next from the head, so three rows give a list of three in row order. No rows
        // give an empty list, not null.
        while (First != null)
        {
          Items.Add(First);
          First = First.Next;
        }

        return Items;
      }

      public static List<SearchProductUsage> SelectWithItemQuery(string query, long? DateFrom = null, decimal? Quantity = null)
      {
        var Records = Manager.Select(query, ItemColumnTypes, DateFrom, Quantity);

        SearchProductUsage First = null;
        SearchProductUsage Obj = null;
        foreach (var Record in Records)
        {
          if (Obj == null)
          {
            First = new SearchProductUsage();
            Obj = First;
          }
          else
          {
            Obj.Next = new SearchProductUsage();
            Obj = Obj.Next;
          }
          
// PartNumber stays unset here because ItemColumnTypes lists only two columns.
Obj.Property.DateFrom = (long) Record[0];
Obj.Property.Quantity = (decimal) Record[1];
        }

        var Items = new List<SearchProductUsage>();

        while (First != null)
        {
          Items.Add(First);
          First = First.Next;
        }

        return Items;
      }

      #endregion
    }
  }
}

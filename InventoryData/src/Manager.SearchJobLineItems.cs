/*
 * Runs a filtered search for job line item rows and turns each result row into a
 * SearchJobLineItems object. Select, SelectFirst and SelectWithQuery each pass twelve filter
 * values, always in one fixed order, together with ColumnTypes to Manager.Select. Each then walks
 * the returned rows, fills item.Property field by field and links the new objects through Next.
 * Select and SelectWithQuery flatten that chain into a List, while SelectFirst returns only its
 * head. The order of the filter values, of ColumnTypes and of the row indexes 0 to 11 must stay
 * the same in every method.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;

namespace InventoryData
{
  public partial class Manager
  {
    public partial class SearchJobLineItems : MVC.Model, ISearchJobLineItems
    {
      /// <summary>
      /// Expected types of the twelve result columns, in the order the row casts read them: index 3
      /// is long, index 7 is decimal, and the rest are int or string. Adding, removing or
      /// reordering a column means changing this array and every cast block in step.
      /// </summary>
      private static Type[] ColumnTypes =
      {
        typeof(int),
        typeof(int),
        typeof(int),
        typeof(long),
        typeof(string),
        typeof(string),
        typeof(string),
        typeof(decimal),
        typeof(string),
        typeof(int),
        typeof(string),
        typeof(string),
      };

      /// <summary>
      /// Holds the per-object values; the class is marked Serializable, and the two collection
      /// fields are excluded from that with NonSerialized.
      /// </summary>
      [Serializable]
      class Properties
      {
        [NonSerialized] public List<SearchJobLineItems> Items;
        [NonSerialized] public BindingListView<SearchJobLineItems> BindingListItems;
        public int fkJobId;
        public int JobLineItemId;
        public int fkInventoryItemId;
        public long fDateTimeStamp;
        /// <summary>
        /// String fields start as string.Empty rather than null, but a row cast that reads a null
        /// value still stores null here.
        /// </summary>
        public string fBrandDescription = string.Empty;
        public string fPartNumber = string.Empty;
        public string fProductDescription = string.Empty;
        public decimal fQuantity;
        public string fSellUnitOfMeasure = string.Empty;
        public int fSequence;
        public string fBarcode = string.Empty;
        public string fEmployeeName = string.Empty;
      }//end of Properties

      
      /// <summary>
      /// Filter bag for Select: the fields map one to one onto the twelve values passed to
      /// Manager.Select, and a field left null supplies null for its slot.
      /// </summary>
      public class SelectParams
      {
        public int? fkJobId = null;
        public int? JobLineItemId = null;
        public int? fkInventoryItemId = null;
        public long? fDateTimeStamp = null;
        public string fBrandDescription = null;
        public string fPartNumber = null;
        public string fProductDescription = null;
        public decimal? fQuantity = null;
        public string fSellUnitOfMeasure = null;
        public int? fSequence = null;
        public string fBarcode = null;
        public string fEmployeeName = null;
      }//end of SelectParams

      /// <summary>
      /// Throws NullReferenceException at the first field read when sp itself is null, and returns
      /// an empty list, not null, when the query yields no rows.
      /// </summary>
      public static List<SearchJobLineItems> Select(SelectParams sp)
      {
        int? fkJobId                              = sp.fkJobId;                                     
        int? JobLineItemId                        = sp.JobLineItemId;                               
        int? fkInventoryItemId                    = sp.fkInventoryItemId;                           
        long? fDateTimeStamp                      = sp.fDateTimeStamp;                              
        string fBrandDescription                  = sp.fBrandDescription;                           
        string fPartNumber                        = sp.fPartNumber;                                 
        string fProductDescription                = sp.fProductDescription;                         
        decimal? fQuantity                        = sp.fQuantity;                                   
        string fSellUnitOfMeasure                 = sp.fSellUnitOfMeasure;                          
        int? fSequence                            = sp.fSequence;                                   
        string fBarcode                           = sp.fBarcode;                                    
        string fEmployeeName                      = sp.fEmployeeName;

        // Values go in by position, so this array must follow the order of the query's
        // placeholders; swapping two entries would filter on the wrong columns without any compile
        // error, since the array holds object.
        var list = Manager.Select(SelectQuery, ColumnTypes,
        new object[]
        {
          fkJobId,         
          JobLineItemId,         
          fkInventoryItemId,         
          fDateTimeStamp,         
          fBrandDescription,         
          fPartNumber,         
          fProductDescription,         
          fQuantity,         
          fSellUnitOfMeasure,         
          fSequence,         
          fBarcode,         
          fEmployeeName
        }
      );

        // first keeps the head of the chain for the return, while item tracks the tail so each new
        // row is appended without walking the chain.
        SearchJobLineItems first = null;
        SearchJobLineItems item = null;
        foreach (object[] row in list)
        {
          // The first row starts the chain and every later row hangs off the previous item's Next,
          // so rows keep the order in which Manager.Select returned them.
          if (item == null)
          {
            first = new SearchJobLineItems();
            item = first;
          }
          else
          {
            item.Next = new SearchJobLineItems();
            item = item.Next;
          }
          // These are unboxing casts: each value must be boxed as exactly the listed type, so a
          // null in an int, long or decimal column throws NullReferenceException and a differently
          // typed value throws InvalidCastException.
          item.Property.fkJobId              = (int)row[0];
          item.Property.JobLineItemId        = (int)row[1];
          item.Property.fkInventoryItemId    = (int)row[2];
          item.Property.fDateTimeStamp       = (long)row[3];
          item.Property.fBrandDescription    = (string)row[4];
          item.Property.fPartNumber          = (string)row[5];
          item.Property.fProductDescription  = (string)row[6];
          item.Property.fQuantity            = (decimal)row[7];
          item.Property.fSellUnitOfMeasure   = (string)row[8];
          item.Property.fSequence            = (int)row[9];
          item.Property.fBarcode             = (string)row[10];
          item.Property.fEmployeeName        = (string)row[11];
        }

        // Copies the chain from the head into a List; with three rows they land at positions 0, 1
        // and 2, and each item's Next still points to the following one.
        List<SearchJobLineItems> items = new List<SearchJobLineItems>();
        while (first != null)
        {
          items.Add(first);
          first = first.Next;
        }
        return items;
      }//end of Select()

      /// <summary>
      /// Still reads and chains every matching row, but returns only the head, so the rest stay
      /// reachable through its Next. Returns null when nothing matches. The parameters go to
      /// Manager.Select in the same order as in Select.
      /// </summary>
      public static SearchJobLineItems SelectFirst
      (
        int? fkJobId = null,
        int? JobLineItemId = null,
        int? fkInventoryItemId = null,
        long? fDateTimeStamp = null,
        string fBrandDescription = null,
        string fPartNumber = null,
        string fProductDescription = null,
        decimal? fQuantity = null,
        string fSellUnitOfMeasure = null,
        int? fSequence = null,
        string fBarcode = null,
        string fEmployeeName = null
      )
      {
        var list = Manager.Select(SelectQuery, ColumnTypes, 
          new object[]
          { 
            fkJobId,
            JobLineItemId,
            fkInventoryItemId,
            fDateTimeStamp,
            fBrandDescription,
            fPartNumber,
            fProductDescription,
            fQuantity,
            fSellUnitOfMeasure,
            fSequence,
            fBarcode,
            fEmployeeName
          }
        );

        SearchJobLineItems first = null;
        SearchJobLineItems item = null;
        foreach (object[] row in list)
        {
          if (item == null) 
          {
            first = new SearchJobLineItems();
            item = first;
          }
          else
          {
            item.Next = new SearchJobLineItems();
            item = item.Next;
          }
          item.Property.fkJobId              = (int)row[0];
          item.Property.JobLineItemId        = (int)row[1];
          item.Property.fkInventoryItemId    = (int)row[2];
          item.Property.fDateTimeStamp       = (long)row[3];
          item.Property.fBrandDescription    = (string)row[4];
          item.Property.fPartNumber          = (string)row[5];
          item.Property.fProductDescription  = (string)row[6];
          item.Property.fQuantity            = (decimal)row[7];
          item.Property.fSellUnitOfMeasure   = (string)row[8];
          item.Property.fSequence            = (int)row[9];
          item.Property.fBarcode             = (string)row[10];
          item.Property.fEmployeeName        = (string)row[11];
        }
        // Still null when the loop never ran.
        return first;
      }//end of SelectFirst()

      /// <summary>
      /// Works like Select but runs the caller's query text, which must use the same twelve
      /// placeholders in this order and return the twelve columns in ColumnTypes order, or the
      /// casts below fail.
      /// </summary>
      public static List<SearchJobLineItems> SelectWithQuery
      (
        string query,
        int? fkJobId = null,
        int? JobLineItemId = null,
        int? fkInventoryItemId = null,
        long? fDateTimeStamp = null,
        string fBrandDescription = null,
        string fPartNumber = null,
        string fProductDescription = null,
        decimal? fQuantity = null,
        string fSellUnitOfMeasure = null,
        int? fSequence = null,
        string fBarcode = null,
        string fEmployeeName = null
      )
      {
        var list = Manager.Select(query, ColumnTypes, 
          new object[]
          { 
            fkJobId,
            JobLineItemId,
            fkInventoryItemId,
            fDateTimeStamp,
            fBrandDescription,
            fPartNumber,
            fProductDescription,
            fQuantity,
            fSellUnitOfMeasure,
            fSequence,
            fBarcode,
            fEmployeeName
          }
        );

        SearchJobLineItems first = null;
        SearchJobLineItems item = null;
        foreach (object[] row in list)
        {
          if (item == null) 
          {
            first = new SearchJobLineItems();
            item = first;
          }
          else
          {
            item.Next = new SearchJobLineItems();
            item = item.Next;
          }
          item.Property.fkJobId              = (int)row[0];
          item.Property.JobLineItemId        = (int)row[1];
          item.Property.fkInventoryItemId    = (int)row[2];
          item.Property.fDateTimeStamp       = (long)row[3];
          item.Property.fBrandDescription    = (string)row[4];
          item.Property.fPartNumber          = (string)row[5];
          item.Property.fProductDescription  = (string)row[6];
          item.Property.fQuantity            = (decimal)row[7];
          item.Property.fSellUnitOfMeasure   = (string)row[8];
          item.Property.fSequence            = (int)row[9];
          item.Property.fBarcode             = (string)row[10];
          item.Property.fEmployeeName        = (string)row[11];
        }

        // Flattening is the same as in Select; an empty result gives an empty list.
        List<SearchJobLineItems> items = new List<SearchJobLineItems>();
        while (first != null)
        {
          items.Add(first);
          first = first.Next;
        }
        return items;
      }//end of SelectWithQuery()
    }//end of SearchJobLineItems
  }//end of Manager
}//end of namespace InventoryData

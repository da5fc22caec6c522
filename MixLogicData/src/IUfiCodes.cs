/*
 * Adds loading by id and committing to the partial UfiCodes model. SelectOne fetches the rows for
 * one UfiCodesId, chains them through Next and returns the first. Commit turns null strings into
 * empty ones and cuts each string to its length limit. It then updates a stored record, or inserts
 * a new one and keeps the int that the insert returns as its id. The static Delete, Insert and
 * Update methods pass their arguments straight to the matching Manager calls.
 */
using System;
using System.Collections.Generic;    // List
using System.Data;        // IDbCommand
using Equin.ApplicationFramework;   // BindingListView

namespace MixLogicData
{
  public partial class Manager
  {
    public interface IUfiCodes {
      int? UfiCodesId {
        get;
        set;
      }
      string Brand {
        get;
        set;
      }
      string ProductNumber {
        get;
        set;
      }
      string ProductDescription {
        get;
        set;
      }
      string UfiCode {
        get;
        set;
      }
    }

    public partial class UfiCodes : MVC.Model, IUfiCodes
    {
      public static UfiCodes SelectOne(int UfiCodesId)
      {
        // Only the id is given, and the other four filter slots are passed as null. Columns are
        // read in order: id, brand, product number, description, code.
        List<object[]> records = Manager.Select(SelectQuery, ColumnTypes, new object[] { UfiCodesId, null, null, null, null });
        UfiCodes result = null;
        UfiCodes current = null;
        foreach(object[] record in records) {
          if (current == null) {
            result = new UfiCodes();
            current = result;
          } else {
            current.Next = new UfiCodes();
            current = current.Next;
          }
          current.IsNewRecord = false;
          current.Property.UfiCodesId = (int)record[0];
          current.Property.Brand = (string)record[1];
          current.Property.ProductNumber = (string)record[2];
          current.Property.ProductDescription = (string)record[3];
          current.Property.UfiCode = (string)record[4];
        }
        // Only the returned object is marked as not needing a commit; any further rows chained
        // through Next keep the NeedsCommit value they were created with. The result is null when
        // no row matches.
        if (result != null)
        result.NeedsCommit = false;
        return result;
      }
      public static int Delete(int? UfiCodesId = null, string Brand = null, string ProductNumber = null, string ProductDescription = null, string UfiCode = null)
      {
        return Manager.Delete(DeleteQuery, new object[] { UfiCodesId, Brand, ProductNumber, ProductDescription, UfiCode });
      }
      /// <summary>
      /// Takes no id. Commit stores the int it returns as the new record's UfiCodesId.
      /// </summary>
      public static int Insert(string Brand = null, string ProductNumber = null, string ProductDescription = null, string UfiCode = null)
      {
        return Manager.Insert(InsertQuery, new object[] { Brand, ProductNumber, ProductDescription, UfiCode });
      }
      public static int Update(int? UfiCodesId = null, string Brand = null, string ProductNumber = null, string ProductDescription = null, string UfiCode = null)
      {
        return Manager.Update(UpdateQuery, new object[] { UfiCodesId, Brand, ProductNumber, ProductDescription, UfiCode });
      }
      public void Commit()
      {
        if (Committing)
          return;
        if (!IsNewRecord && !NeedsCommit)
          return;
        // Cleared before the write; a failing write marks the record dirty again and clears
        // Committing.
        NeedsCommit = false;
        Committing = true;
        try {
        // Nulls are replaced with empty strings before the length caps are applied. Each string is
        // then cut to its limit; for example, a 120-character Brand keeps its first 100
        // characters, and a 19-character UfiCode is left as it is.
        if (Brand == null)
          Brand = string.Empty;
        if (Brand != null && Brand.Length > 100)
          Brand = Brand.Substring(0, 100);
        if (ProductNumber == null)
          ProductNumber = string.Empty;
        if (ProductNumber != null && ProductNumber.Length > 50)
          ProductNumber = ProductNumber.Substring(0, 50);
        if (ProductDescription == null)
          ProductDescription = string.Empty;
        if (ProductDescription != null && ProductDescription.Length > 150)
          ProductDescription = ProductDescription.Substring(0, 150);
        if (UfiCode == null)
          UfiCode = string.Empty;
        if (UfiCode != null && UfiCode.Length > 19)
          UfiCode = UfiCode.Substring(0, 19);
        // A stored record passes its id with every field to Update. A new record counts as stored
        // only once Insert returns, so a failed insert is tried again as an insert.
        if (!IsNewRecord) {
          Update(UfiCodesId, Brand, ProductNumber, ProductDescription, UfiCode);
        } else {
          Property.UfiCodesId = Insert(Brand, ProductNumber, ProductDescription, UfiCode);
          IsNewRecord = false;
        }
        } catch {
          NeedsCommit = true;
          throw;
        } finally {
          Committing = false;
        }
      }
    }
  }
}

using System;
using Equin.ApplicationFramework;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UserData {
public partial class Manager
{
  public partial class ProductRatioStatus : MVC.Model, Manager.IProductRatioStatus
  {
    /// <summary>
    /// Column types in field order: id, product number, description, active flag.
    /// </summary>
    private static Type[] ColumnTypes = new Type[] { typeof(int), typeof(string), typeof(string), typeof(bool) };
    // Properties: repeat of the one in ProductRatioStatus.cs
    // Relations that can be Serialized
    [Serializable]
    private class Relations {
    }

    // IsNewRecord, NeedsCommit, Property: repeats of those in ProductRatioStatus.cs
    public class SelectParams {
      /// <summary>
      /// Sets or returns the filter parameter for the select statement.
      /// </summary>
      public int? ProductRatioStatusId = null;
      /// <summary>
      /// Sets or returns the filter parameter for the select statement.
      /// </summary>
      public string ProductNumber = null;
      /// <summary>
      /// Sets or returns the filter parameter for the select statement.
      /// </summary>
      public string ProductDescription = null;
      /// <summary>
      /// Sets or returns the filter parameter for the select statement.
      /// </summary>
      public bool? IsActive = null;
    }
    // ProductRatioStatusId, ProductNumber, ProductDescription, IsActive, Committing: repeats of those in ProductRatioStatus.cs
    /// <summary>
    /// Writes the record only when it is new or flagged with NeedsCommit. A new record is inserted
    /// once, and every later commit is an update.
    /// </summary>
    public void Commit() {
      // Guards against re-entry while a commit is in progress, for example from a change raised
      // during the write.
      if (Committing) return;
      if (!IsNewRecord && !NeedsCommit) return;
      // The flag is cleared before the write, so changes made during the write need the flag set
      // again.
      NeedsCommit = false;
      Committing = true;
      try {
        // A null product number is stored as empty, so it is never written as null. A null
        // description stays null.
        if (ProductNumber == null) ProductNumber = string.Empty;
        // Cuts to the 50- and 150-character limits, so an 80-character number is saved as its
        // first 50 characters.
        if (ProductNumber != null && ProductNumber.Length > 50) ProductNumber = ProductNumber.Substring(0, 50);
        if (ProductDescription != null && ProductDescription.Length > 150) ProductDescription = ProductDescription.Substring(0, 150);
      if (!IsNewRecord) {
      Update( ProductRatioStatusId, ProductNumber, ProductDescription, IsActive);
      } else {
        // Insert returns the new row id. It is kept in Property, and the record counts as existing
        // from then on.
        Property.ProductRatioStatusId = Insert( ProductNumber, ProductDescription, IsActive);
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

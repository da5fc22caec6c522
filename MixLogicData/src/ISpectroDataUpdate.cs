/*
 * Maps a one-column table of DateTime values to SpectroDataUpdate objects. The static select
 * methods run a query through Manager.Select, chain the rows through Next, mark each as stored and
 * return them. Commit writes a new or changed object back through the static Insert or Update
 * wrappers. The DataUpdate setter marks an object dirty, and the Committing flag stops a nested
 * Commit on the same object. Items and BindingListItems are created lazily for each object and are
 * left out of serialization.
 */
using System;
using System.Collections;              // IList
using System.Collections.Generic;    // List
using Equin.ApplicationFramework;   // BindingListView

namespace MixLogicData
{
  public partial class Manager
  {
    public interface ISpectroDataUpdate {
      DateTime DataUpdate {
        get;
        set;
      }
    }

    [Serializable()]
    public class SpectroDataUpdate : MVC.Model, ISpectroDataUpdate
    {
      internal const string IdsQuery = @"
SELECT

FROM
[SpectroDataUpdate]
WHERE
({0} is null OR [DataUpdate] = {0})
";
      /// <summary>
      /// The filter is true for every row when the argument is null, so a null date deletes all
      /// rows and a given date deletes only exact matches.
      /// </summary>
      internal const string DeleteQuery = @"
DELETE FROM [SpectroDataUpdate] WHERE
({0} is null OR [DataUpdate] = {0})
";
      internal const string InsertQuery = @"
INSERT INTO SpectroDataUpdate
([DataUpdate])
VALUES
(
{0}
)

";
      /// <summary>
      /// The table has no id column, so this statement sets the date on every row.
      /// </summary>
      internal const string UpdateQuery = @"
UPDATE [SpectroDataUpdate] SET
[DataUpdate] = {0}

";
      /// <summary>
      /// Reads the single column that ColumnTypes describes. A null argument lists every row.
      /// </summary>
      internal const string SelectQuery = @"
SELECT
[DataUpdate]
FROM
[SpectroDataUpdate]
WHERE
({0} is null OR [DataUpdate] = {0})
";
      /// <summary>
      /// Created on first read and kept in Property, so later reads return the same list. The field
      /// is not serialized, so after deserialization it is null and the next read makes a new empty
      /// list.
      /// </summary>
      public List<SpectroDataUpdate> Items
      {
        get {
          if (Property.Items == null)
            Property.Items = new List<SpectroDataUpdate>();
          return Property.Items;
        }
      }
      /// <summary>
      /// Also created lazily and not serialized. Reading it forces Items to be created first.
      /// </summary>
      public BindingListView<SpectroDataUpdate> BindingListItems
      {
        get {
          // Wraps Items directly, so edits to Items appear in the view.
          if (Property.BindingListItems == null)
            Property.BindingListItems = new BindingListView<SpectroDataUpdate>(Items);
          return Property.BindingListItems;
        }
      }
      public DateTime DataUpdate
      {
        get {
          return Property.DataUpdate;
        }
        // Only raises NeedsCommit, and only when the value differs. OnPropertyChanged is called on
        // every set, including one that leaves the value unchanged.
        set {
          if (Property.DataUpdate != value)
            NeedsCommit = true;
          Property.DataUpdate = value;
          OnPropertyChanged("DataUpdate");
        }
      }
      /// <summary>
      /// Starts true, so Commit inserts a freshly built object. The select methods and a successful
      /// insert set it to false, and later commits update instead.
      /// </summary>
      private bool IsNewRecord = true;
      /// <summary>
      /// Public and starts true. Commit clears it before writing. SelectFirst and SelectOne clear
      /// it only on the object they return, so objects reached through that object's Next chain
      /// still read as needing a commit.
      /// </summary>
      public bool NeedsCommit = true;
      public SpectroDataUpdate Next = null;
      private Properties Property = new Properties();
      private Relations Relation = new Relations();
      /// <summary>
      /// Set while a write runs, so a Commit called again on the same object during that write
      /// returns without writing.
      /// </summary>
      private bool Committing = false;
      public SpectroDataUpdate()
      {
      }
      /// <summary>
      /// A null or omitted argument stores DateTime.Now. A bare new SpectroDataUpdate() binds to
      /// the parameterless constructor instead, which gets the same default from the Properties
      /// initializer.
      /// </summary>
      public SpectroDataUpdate(DateTime? DataUpdate = null)
      {
        Property.DataUpdate = (!DataUpdate.HasValue) ? DateTime.Now : DataUpdate.Value;
      }
      /// <summary>
      /// sp must not be null. Rows are chained first and then walked into the list. For three rows
      /// a, b and c the result is [a, b, c] with a.Next == b and b.Next == c, each stored and not
      /// needing a commit.
      /// </summary>
      public static List<SpectroDataUpdate> Select(SelectParams sp)
      {
        DateTime? dataUpdate = sp.DataUpdate;
        List<object[]> records = Manager.Select(SelectQuery, ColumnTypes, new object[] { dataUpdate });
        SpectroDataUpdate first = null;
        SpectroDataUpdate current = null;
        List<SpectroDataUpdate> result;
        foreach(object[] record in records) {
          if (current == null) {
            first = new SpectroDataUpdate();
            current = first;
          } else {
            current.Next = new SpectroDataUpdate();
            current = current.Next;
          }
          current.IsNewRecord = false;
          current.Property.DataUpdate = (DateTime)record[0];
        }
        result = new List<SpectroDataUpdate>();
        for (; first != null; first = first.Next) {
          first.NeedsCommit = false;
          result.Add(first);
        }
        return result;
      }
      /// <summary>
      /// Loads every matching row but returns only the first, or null when none match. The
      /// remaining rows hang off its Next chain.
      /// </summary>
      public static SpectroDataUpdate SelectFirst(DateTime? DataUpdate = null)
      {
        List<object[]> records = Manager.Select(SelectQuery, ColumnTypes, new object[] { DataUpdate });
        SpectroDataUpdate result = null;
        SpectroDataUpdate current = null;
        foreach(object[] record in records) {
          if (current == null) {
            result = new SpectroDataUpdate();
            current = result;
          } else {
            current.Next = new SpectroDataUpdate();
            current = current.Next;
          }
          current.IsNewRecord = false;
          current.Property.DataUpdate = (DateTime)record[0];
        }
        if (result != null)
          result.NeedsCommit = false;
        if (result != null)
          return result;
        else
          return null;
      }
      /// <summary>
      /// Runs caller-supplied SQL with DataUpdate as its only argument. The query's first column
      /// must be a DateTime, because rows are read with ColumnTypes and record[0] is cast to
      /// DateTime.
      /// </summary>
      public static List<SpectroDataUpdate> SelectWithQuery(string query, DateTime? DataUpdate = null)
      {
        List<object[]> records = Manager.Select(query, ColumnTypes, new object[] { DataUpdate });
        SpectroDataUpdate first = null;
        SpectroDataUpdate current = null;
        List<SpectroDataUpdate> result;
        foreach(object[] record in records) {
          if (current == null) {
            first = new SpectroDataUpdate();
            current = first;
          } else {
            current.Next = new SpectroDataUpdate();
            current = current.Next;
          }
          current.IsNewRecord = false;
          current.Property.DataUpdate = (DateTime)record[0];
        }
        result = new List<SpectroDataUpdate>();
        for (; first != null; first = first.Next) {
          first.NeedsCommit = false;
          result.Add(first);
        }
        return result;
      }
      public static SpectroDataUpdate SelectOne()
      {
        // The array holds a single null, so the filter matches every row and the first row
        // returned wins; the result is null when the table is empty.
        List<object[]> records = Manager.Select(SelectQuery, ColumnTypes, new object[1]);
        SpectroDataUpdate result = null;
        SpectroDataUpdate current = null;
        foreach(object[] record in records) {
          if (current == null) {
            result = new SpectroDataUpdate();
            current = result;
          } else {
            current.Next = new SpectroDataUpdate();
            current = current.Next;
          }
          current.IsNewRecord = false;
          current.Property.DataUpdate = (DateTime)record[0];
        }
        if (result != null)
          result.NeedsCommit = false;
        return result;
      }
      public static int Delete(DateTime? DataUpdate = null)
      {
        return Manager.Delete(DeleteQuery, new object[] { DataUpdate });
      }
      public static int Insert(DateTime? DataUpdate = null)
      {
        return Manager.Insert(InsertQuery, new object[] { DataUpdate });
      }
      public static int Update(DateTime? DataUpdate = null)
      {
        return Manager.Update(UpdateQuery, new object[] { DataUpdate });
      }
      public void Commit()
      {
        if (Committing)
          return;
        // A stored, unchanged object is skipped; a new object is written whatever NeedsCommit
        // says.
        if (!IsNewRecord && !NeedsCommit)
          return;
        // Cleared before the write; a failing insert or update marks the record dirty again and
        // clears Committing.
        NeedsCommit = false;
        Committing = true;
        try {
        if (IsNewRecord) {
          Insert(DataUpdate);
          // Set only after Insert returns, so if Insert throws, the object stays new and the next
          // Commit tries the insert again.
          IsNewRecord = false;
        } else {
          Update(DataUpdate);
        }
        } catch {
          NeedsCommit = true;
          throw;
        } finally {
          Committing = false;
        }
      }
      private static Type[] ColumnTypes = {typeof(DateTime)};

      [Serializable()]
      private class Properties
      {
        [NonSerialized()]
        public List<SpectroDataUpdate> Items;
        [NonSerialized()]
        public BindingListView<SpectroDataUpdate> BindingListItems;
        public DateTime DataUpdate = DateTime.Now;
      }

      [Serializable()]
      private class Relations
      {
      }

      public class SelectParams
      {
        public DateTime? DataUpdate = null;
      }
    }
  }
}

/*
 * Maps three database tables to change-tracking record objects: InternalNote, PaintSystems and
 * ProductPrices. Each class keeps SQL text with numbered placeholders. Its static readers pass
 * filter values to Manager.Select in placeholder order and turn each returned row into an object,
 * linking the objects through Next while reading. Property setters mark an object dirty through
 * NeedsCommit when a value changes. Commit then trims string fields, and either updates the row by
 * its key or inserts a new row and stores the returned int as the key. A record counts as new
 * until it has a key.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace MixLogicData {
public partial class Manager {
  /// <summary>
  /// Holds one InternalNote row. Its values live in a Properties instance, so setters and readers
  /// share one store. IsNewRecord and NeedsCommit decide what Commit writes.
  /// </summary>
  [Serializable] public class InternalNote : MVC.Model, IInternalNote {
    /// <summary>
    /// Each clause is true when its placeholder value is null, so a null argument leaves that
    /// column unfiltered. For example, values (null, 7, null, null) match every note whose
    /// FormulasId is 7.
    /// </summary>
    internal const string IdsQuery = 
@"
SELECT
InternalNoteId
FROM
[InternalNote]
WHERE
({0} is null OR [InternalNoteId] = {0})
 AND ({1} is null OR [FormulasId] = {1})
 AND ({2} is null OR [Note] = {2})
 AND ({3} is null OR [Sequence] = {3})
";

    /// <summary>
    /// Index i is the expected type of result column i in SelectQuery: key, FormulasId, Note,
    /// Sequence. The readers' casts on Row[0] to Row[3] depend on this order.
    /// </summary>
    static Type[] ColumnTypes = new Type[] {
      typeof(Int32),
      typeof(Int32),
      typeof(String),
      typeof(Int32)
    };

    /// <summary>
    /// Uses the same null-means-any filter as the readers, so a Delete call with no arguments
    /// passes four nulls and every row matches.
    /// </summary>
    internal const string DeleteQuery = 
@"
DELETE FROM [InternalNote] WHERE
({0} is null OR [InternalNoteId] = {0})
 AND ({1} is null OR [FormulasId] = {1})
 AND ({2} is null OR [Note] = {2})
 AND ({3} is null OR [Sequence] = {3})
";

    /// <summary>
    /// Only the three non-key columns are written, so placeholders {0} to {2} line up with Insert's
    /// FormulasId, Note and Sequence arguments.
    /// </summary>
    internal const string InsertQuery = 
@"
INSERT INTO [InternalNote]
([FormulasId]
,[Note]
,[Sequence])
VALUES
(
{0}
,{1}
,{2}
)

";

    /// <summary>
    /// {0} is the key and appears only in WHERE. {1} to {3} follow Update's argument order after
    /// the key.
    /// </summary>
    internal const string UpdateQuery = 
@"
UPDATE [InternalNote] SET
[FormulasId] = {1}
,[Note] = {2}
,[Sequence] = {3}
WHERE
([InternalNoteId] = {0})
";

    /// <summary>
    /// Rows come back ordered by Sequence, so list readers return notes in that order and
    /// SelectFirst returns the one with the lowest Sequence.
    /// </summary>
    internal const string SelectQuery = 
@"
SELECT
[InternalNoteId]
,[FormulasId]
,[Note]
,[Sequence]
FROM
[InternalNote]
WHERE
({0} is null OR [InternalNoteId] = {0})
 AND ({1} is null OR [FormulasId] = {1})
 AND ({2} is null OR [Note] = {2})
 AND ({3} is null OR [Sequence] = {3})
 ORDER BY [Sequence]
";

    /// <summary>
    /// Backing store for the record's values. Items and BindingListItems are excluded from
    /// serialization, so they are null after deserializing, and the lazy getters rebuild them.
    /// </summary>
    [Serializable] class Properties {
      [NonSerialized] public List<InternalNote> Items;
      [NonSerialized] public Equin.ApplicationFramework.BindingListView<InternalNote> BindingListItems;
      public Int32? InternalNoteId = null;
      public Int32 FormulasId = 0;
      public String Note = String.Empty;
      public Int32 Sequence = 0;
    }

    /// <summary>
    /// Created on first read, so the getter never returns null. Later reads return the same list.
    /// </summary>
    public List<InternalNote> Items {
      get {
        if (Property.Items == null) Property.Items = new List<InternalNote>();
        return Property.Items; 
      }
    }

    /// <summary>
    /// Built once over Items, so the view and Items share one list. Items added later go into the
    /// list this view was built on.
    /// </summary>
    public Equin.ApplicationFramework.BindingListView<InternalNote> BindingListItems {
      get {
        if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<InternalNote>(Items);
        return Property.BindingListItems; 
      }
    }

    /// <summary>
    /// The key also sets the record state. Assigning null makes the next Commit insert, and
    /// assigning a value makes it update the row with that key.
    /// </summary>
    public Int32? InternalNoteId {
      get { return Property.InternalNoteId; }
      set { 
        if (Property.InternalNoteId != value) NeedsCommit = true;
        Property.InternalNoteId = value;
        if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
        OnPropertyChanged("InternalNoteId");
      }
    }

    /// <summary>
    /// NeedsCommit is set only when the value actually changes. The change notice is raised on
    /// every assignment, even when the value is the same.
    /// </summary>
    public Int32 FormulasId {
      get { return Property.FormulasId; }
      set { 
        if (Property.FormulasId != value) NeedsCommit = true;
        Property.FormulasId = value;
        OnPropertyChanged("FormulasId");
      }
    }

    /// <summary>
    /// String inequality here compares contents, so assigning an equal string does not mark the
    /// record dirty.
    /// </summary>
    public String Note {
      get { return Property.Note; }
      set { 
        if (Property.Note != value) NeedsCommit = true;
        Property.Note = value;
        OnPropertyChanged("Note");
      }
    }

    public Int32 Sequence {
      get { return Property.Sequence; }
      set { 
        if (Property.Sequence != value) NeedsCommit = true;
        Property.Sequence = value;
        OnPropertyChanged("Sequence");
      }
    }

    /// <summary>
    /// True for objects built in code. The readers set it false, and Commit clears it after an
    /// insert.
    /// </summary>
    bool IsNewRecord = true;
    /// <summary>
    /// Starts true, so a new object is dirty. The readers clear it on the objects they return.
    /// </summary>
    public bool NeedsCommit = true;
    /// <summary>
    /// Chains rows while a reader builds them. The link stays set on returned objects.
    /// </summary>
    public InternalNote Next = null;
    [Serializable] class Relations { public Relations() { } }
    Properties Property = new Properties();
    Relations Relation = new Relations();

    public InternalNote() {}
    /// <summary>
    /// Writes straight to Property, so no change notices are raised. The object stays new and
    /// dirty, and its first Commit inserts it.
    /// </summary>
    public InternalNote(
        Int32 FormulasId = 0,
        String Note = "",
        Int32 Sequence = 0
      ) {
      Property.FormulasId = FormulasId;
      Property.Note = Note;
      Property.Sequence = Sequence;
    }

    /// <summary>
    /// Uses the SelectParams fields as filters. For three rows, the loop builds the chain A→B→C.
    /// The walk then clears NeedsCommit on each node and returns [A, B, C], or an empty list when
    /// no row matches.
    /// </summary>
    public static List<InternalNote> Select(SelectParams sp) {
      List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes
        , sp.InternalNoteId, sp.FormulasId, sp.Note, sp.Sequence
      );
      InternalNote First = null;
      InternalNote Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new InternalNote();
          Last = First;
        } else {
          Last.Next = new InternalNote();
          Last = Last.Next;
        }
        // Fields are filled through Property rather than the setters, so filling an object neither
        // marks it dirty nor raises change notices.
        Last.IsNewRecord = false;
        Last.Property.InternalNoteId = (Int32?)Row[0];
        Last.Property.FormulasId = (Int32)Row[1];
        Last.Property.Note = (String)Row[2];
        Last.Property.Sequence = (Int32)Row[3];
      }

      // The chain is walked from its head to turn it into the returned list. First ends up null
      // after the walk.
      var List = new List<InternalNote>();
      while (First != null) { First.NeedsCommit = false; List.Add(First); First = First.Next; }
      return List;
    }

    /// <summary>
    /// Builds a node for every matching row but returns only the head. Only the head has
    /// NeedsCommit cleared, and the nodes after it stay reachable through Next. Returns null when
    /// nothing matches.
    /// </summary>
    public static InternalNote SelectFirst(
          Int32? InternalNoteId = null
        , Int32? FormulasId = null
        , String Note = null
        , Int32? Sequence = null
    ) {
      List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes, InternalNoteId, FormulasId, Note, Sequence);
      InternalNote First = null;
      InternalNote Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new InternalNote();
          Last = First;
        } else {
          Last.Next = new InternalNote();
          Last = Last.Next;
        }
        Last.IsNewRecord = false;
        Last.Property.InternalNoteId = (Int32?)Row[0];
        Last.Property.FormulasId = (Int32)Row[1];
        Last.Property.Note = (String)Row[2];
        Last.Property.Sequence = (Int32)Row[3];
      }

      if (First != null) First.NeedsCommit = false;
      if (First != null) return First; else return null;
    }

    /// <summary>
    /// Filter values for Select. Any field left null does not filter its column.
    /// </summary>
    public class SelectParams {
        public Int32? InternalNoteId = null;
        public Int32? FormulasId = null;
        public String Note = null;
        public Int32? Sequence = null;
    }

    /// <summary>
    /// Runs caller-supplied SQL. The four values fill placeholders {0} to {3} in that order, as
    /// they do in SelectQuery.
    /// </summary>
    public static List<InternalNote> SelectWithQuery(string query, 
          Int32? InternalNoteId = null
        , Int32? FormulasId = null
        , String Note = null
        , Int32? Sequence = null
    ) {
      List<object[]> Rows = Manager.Select(query, ColumnTypes, InternalNoteId, FormulasId, Note, Sequence);
      InternalNote First = null;
      InternalNote Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new InternalNote();
          Last = First;
        } else {
          Last.Next = new InternalNote();
          Last = Last.Next;
        }
        // Rows come from the database, so Commit updates them, as in the other readers. The
        // supplied query must return the four columns in SelectQuery's order so these casts hold.
        Last.IsNewRecord = false;
        Last.Property.InternalNoteId = (Int32?)Row[0];
        Last.Property.FormulasId = (Int32)Row[1];
        Last.Property.Note = (String)Row[2];
        Last.Property.Sequence = (Int32)Row[3];
      }

      var List = new List<InternalNote>();
      while (First != null) { First.NeedsCommit = false; List.Add(First); First = First.Next; }
      return List;

    }

    /// <summary>
    /// Filters by key only, passing nulls for the other three placeholders. Returns the first node,
    /// or null when no row has that key.
    /// </summary>
    public static InternalNote SelectOne(Int32 InternalNoteId) {
      List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes, InternalNoteId, null, null, null);
      InternalNote First = null;
      InternalNote Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new InternalNote();
          Last = First;
        } else {
          Last.Next = new InternalNote();
          Last = Last.Next;
        }
        Last.IsNewRecord = false;
        Last.Property.InternalNoteId = (Int32?)Row[0];
        Last.Property.FormulasId = (Int32)Row[1];
        Last.Property.Note = (String)Row[2];
        Last.Property.Sequence = (Int32)Row[3];
      }

      if (First != null) First.NeedsCommit = false;
      return First;
    }

    /// <summary>
    /// Passes the filters straight to DeleteQuery and returns the int from Manager.Delete.
    /// </summary>
    public static int Delete(
          Int32? InternalNoteId = null
        , Int32? FormulasId = null
        , String Note = null
        , Int32? Sequence = null
    ) {
      return Manager.Delete(DeleteQuery, InternalNoteId, FormulasId, Note, Sequence );
    }

    /// <summary>
    /// Commit stores the int returned here as the new record's key.
    /// </summary>
    public static int Insert(
          Int32? FormulasId = null
        , String Note = null
        , Int32? Sequence = null
    ) {
      return Manager.Insert(InsertQuery, FormulasId, Note, Sequence );
    }

    /// <summary>
    /// The key comes first because it fills {0} in UpdateQuery's WHERE clause.
    /// </summary>
    public static int Update(
          Int32? InternalNoteId = null
        , Int32? FormulasId = null
        , String Note = null
        , Int32? Sequence = null
    ) {
      return Manager.Update(UpdateQuery, InternalNoteId, FormulasId, Note, Sequence );
    }

    /// <summary>
    /// Set while Commit runs. A Commit call made during that time returns at once.
    /// </summary>
    bool Committing = false;

    /// <summary>
    /// A record that has a key and no changes is skipped. A new record is written even when
    /// NeedsCommit is false.
    /// </summary>
    public void Commit() {
      if (Committing) return;
      if (!IsNewRecord && !NeedsCommit) return;
      // NeedsCommit is cleared before the write, so the Note normalisation below, which sets it to
      // true again through the setter, does not leave the record marked dirty. If the write
      // throws, the record is marked dirty again and Committing is cleared, so a later call retries.
      NeedsCommit = false;
      Committing = true;
      try {
      // These steps go through the setters, so they raise change notices. NeedsCommit was already
      // cleared above.
      if (Note == null) Note = String.Empty;

      // A 60-character note is cut to its first 50 characters before the write. Because this goes
      // through the setter, the object keeps the shortened text.
      if (Note != null && Note.Length > 50) Note = Note.Substring(0, 50);
      if (!IsNewRecord) {
        Update(InternalNoteId, FormulasId, Note, Sequence);
      } else {
        // The key is written through Property, so NeedsCommit stays false. Clearing IsNewRecord
        // makes later commits update this row instead of inserting again.
        Property.InternalNoteId = Insert(FormulasId, Note, Sequence);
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

  /// <summary>
  /// Holds one PaintSystems row. It follows the same read, track and commit pattern as
  /// InternalNote, with five columns including a Boolean flag.
  /// </summary>
  [Serializable] public class PaintSystems : MVC.Model, IPaintSystems {
    internal const string IdsQuery = 
@"
SELECT
PaintSystemsId
FROM
[PaintSystems]
WHERE
({0} is null OR [PaintSystemsId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [PaintSystemShortDescription] = {2})
 AND ({3} is null OR [PaintSystemDescription] = {3})
 AND ({4} is null OR [IsSelectable] = {4})
";

    /// <summary>
    /// Types in SelectQuery column order. The Boolean at index 4 backs the cast of Row[4] in the
    /// readers.
    /// </summary>
    static Type[] ColumnTypes = new Type[] {
      typeof(Int32),
      typeof(String),
      typeof(String),
      typeof(String),
      typeof(Boolean)
    };

    /// <summary>
    /// A null IsSelectable leaves that column unfiltered, so Delete() with no arguments matches
    /// every row.
    /// </summary>
    internal const string DeleteQuery = 
@"
DELETE FROM [PaintSystems] WHERE
({0} is null OR [PaintSystemsId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [PaintSystemShortDescription] = {2})
 AND ({3} is null OR [PaintSystemDescription] = {3})
 AND ({4} is null OR [IsSelectable] = {4})
";

    /// <summary>
    /// Placeholders {0} to {3} follow Insert's four non-key arguments.
    /// </summary>
    internal const string InsertQuery = 
@"
INSERT INTO [PaintSystems]
([PaintSystemNumber]
,[PaintSystemShortDescription]
,[PaintSystemDescription]
,[IsSelectable])
VALUES
(
{0}
,{1}
,{2}
,{3}
)

";

    /// <summary>
    /// {0} is the key in WHERE. {1} to {4} are the new column values.
    /// </summary>
    internal const string UpdateQuery = 
@"
UPDATE [PaintSystems] SET
[PaintSystemNumber] = {1}
,[PaintSystemShortDescription] = {2}
,[PaintSystemDescription] = {3}
,[IsSelectable] = {4}
WHERE
([PaintSystemsId] = {0})
";

    /// <summary>
    /// There is no ORDER BY here, so the order of returned rows, and so which row SelectFirst
    /// returns, is whatever the database yields.
    /// </summary>
    internal const string SelectQuery = 
@"
SELECT
[PaintSystemsId]
,[PaintSystemNumber]
,[PaintSystemShortDescription]
,[PaintSystemDescription]
,[IsSelectable]
FROM
[PaintSystems]
WHERE
({0} is null OR [PaintSystemsId] = {0})
 AND ({1} is null OR [PaintSystemNumber] = {1})
 AND ({2} is null OR [PaintSystemShortDescription] = {2})
 AND ({3} is null OR [PaintSystemDescription] = {3})
 AND ({4} is null OR [IsSelectable] = {4})
";

    /// <summary>
    /// PaintSystemShortDescription starts as null, while the number and the long description start
    /// empty. Commit keeps this difference.
    /// </summary>
    [Serializable] class Properties {
      [NonSerialized] public List<PaintSystems> Items;
      [NonSerialized] public Equin.ApplicationFramework.BindingListView<PaintSystems> BindingListItems;
      public Int32? PaintSystemsId = null;
      public String PaintSystemNumber = String.Empty;
      public String PaintSystemShortDescription = null;
      public String PaintSystemDescription = String.Empty;
      public Boolean IsSelectable = false;
    }

    public List<PaintSystems> Items {
      get {
        if (Property.Items == null) Property.Items = new List<PaintSystems>();
        return Property.Items; 
      }
    }

    public Equin.ApplicationFramework.BindingListView<PaintSystems> BindingListItems {
      get {
        if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<PaintSystems>(Items);
        return Property.BindingListItems; 
      }
    }

    public Int32? PaintSystemsId {
      get { return Property.PaintSystemsId; }
      set { 
        if (Property.PaintSystemsId != value) NeedsCommit = true;
        Property.PaintSystemsId = value;
        if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
        OnPropertyChanged("PaintSystemsId");
      }
    }

    public String PaintSystemNumber {
      get { return Property.PaintSystemNumber; }
      set { 
        if (Property.PaintSystemNumber != value) NeedsCommit = true;
        Property.PaintSystemNumber = value;
        OnPropertyChanged("PaintSystemNumber");
      }
    }

    public String PaintSystemShortDescription {
      get { return Property.PaintSystemShortDescription; }
      set { 
        if (Property.PaintSystemShortDescription != value) NeedsCommit = true;
        Property.PaintSystemShortDescription = value;
        OnPropertyChanged("PaintSystemShortDescription");
      }
    }

    public String PaintSystemDescription {
      get { return Property.PaintSystemDescription; }
      set { 
        if (Property.PaintSystemDescription != value) NeedsCommit = true;
        Property.PaintSystemDescription = value;
        OnPropertyChanged("PaintSystemDescription");
      }
    }

    public Boolean IsSelectable {
      get { return Property.IsSelectable; }
      set { 
        if (Property.IsSelectable != value) NeedsCommit = true;
        Property.IsSelectable = value;
        OnPropertyChanged("IsSelectable");
      }
    }

    bool IsNewRecord = true;
    public bool NeedsCommit = true;
    public PaintSystems Next = null;
    [Serializable] class Relations { public Relations() { } }
    Properties Property = new Properties();
    Relations Relation = new Relations();

    public PaintSystems() {}
    /// <summary>
    /// Stores the values without notices. The object stays new and dirty until its first Commit
    /// inserts it.
    /// </summary>
    public PaintSystems(
        String PaintSystemNumber = "",
        String PaintSystemShortDescription = null,
        String PaintSystemDescription = "",
        Boolean IsSelectable = false
      ) {
      Property.PaintSystemNumber = PaintSystemNumber;
      Property.PaintSystemShortDescription = PaintSystemShortDescription;
      Property.PaintSystemDescription = PaintSystemDescription;
      Property.IsSelectable = IsSelectable;
    }

    /// <summary>
    /// Same chain-then-list build as InternalNote.Select. It returns an empty list when nothing
    /// matches.
    /// </summary>
    public static List<PaintSystems> Select(SelectParams sp) {
      List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes
        , sp.PaintSystemsId, sp.PaintSystemNumber, sp.PaintSystemShortDescription, sp.PaintSystemDescription, sp.IsSelectable
      );
      PaintSystems First = null;
      PaintSystems Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new PaintSystems();
          Last = First;
        } else {
          Last.Next = new PaintSystems();
          Last = Last.Next;
        }
        Last.IsNewRecord = false;
        Last.Property.PaintSystemsId = (Int32?)Row[0];
        Last.Property.PaintSystemNumber = (String)Row[1];
        Last.Property.PaintSystemShortDescription = (String)Row[2];
        Last.Property.PaintSystemDescription = (String)Row[3];
        // The cast assumes the column value is a Boolean, as ColumnTypes declares.
        Last.Property.IsSelectable = (Boolean)Row[4];
      }

      var List = new List<PaintSystems>();
      while (First != null) { First.NeedsCommit = false; List.Add(First); First = First.Next; }
      return List;
    }

    /// <summary>
    /// Returns the head of the chain, or null when nothing matches. Only the head has NeedsCommit
    /// cleared.
    /// </summary>
    public static PaintSystems SelectFirst(
          Int32? PaintSystemsId = null
        , String PaintSystemNumber = null
        , String PaintSystemShortDescription = null
        , String PaintSystemDescription = null
        , Boolean? IsSelectable = null
    ) {
      // IsSelectable is nullable here, so a caller can leave the flag unfiltered. false filters
      // for unselectable rows.
      List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes, PaintSystemsId, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IsSelectable);
      PaintSystems First = null;
      PaintSystems Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new PaintSystems();
          Last = First;
        } else {
          Last.Next = new PaintSystems();
          Last = Last.Next;
        }
        Last.IsNewRecord = false;
        Last.Property.PaintSystemsId = (Int32?)Row[0];
        Last.Property.PaintSystemNumber = (String)Row[1];
        Last.Property.PaintSystemShortDescription = (String)Row[2];
        Last.Property.PaintSystemDescription = (String)Row[3];
        Last.Property.IsSelectable = (Boolean)Row[4];
      }

      if (First != null) First.NeedsCommit = false;
      if (First != null) return First; else return null;
    }

    /// <summary>
    /// Null fields leave their columns unfiltered. IsSelectable is nullable for that reason.
    /// </summary>
    public class SelectParams {
        public Int32? PaintSystemsId = null;
        public String PaintSystemNumber = null;
        public String PaintSystemShortDescription = null;
        public String PaintSystemDescription = null;
        public Boolean? IsSelectable = null;
    }

    /// <summary>
    /// The supplied query gets five values for {0} to {4}. The casts need its result columns in
    /// SelectQuery's order.
    /// </summary>
    public static List<PaintSystems> SelectWithQuery(string query, 
          Int32? PaintSystemsId = null
        , String PaintSystemNumber = null
        , String PaintSystemShortDescription = null
        , String PaintSystemDescription = null
        , Boolean? IsSelectable = null
    ) {
      List<object[]> Rows = Manager.Select(query, ColumnTypes, PaintSystemsId, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IsSelectable);
      PaintSystems First = null;
      PaintSystems Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new PaintSystems();
          Last = First;
        } else {
          Last.Next = new PaintSystems();
          Last = Last.Next;
        }
        Last.IsNewRecord = false;
        Last.Property.PaintSystemsId = (Int32?)Row[0];
        Last.Property.PaintSystemNumber = (String)Row[1];
        Last.Property.PaintSystemShortDescription = (String)Row[2];
        Last.Property.PaintSystemDescription = (String)Row[3];
        Last.Property.IsSelectable = (Boolean)Row[4];
      }

      var List = new List<PaintSystems>();
      while (First != null) { First.NeedsCommit = false; List.Add(First); First = First.Next; }
      return List;

    }

    public static PaintSystems SelectOne(Int32 PaintSystemsId) {
      // Four nulls fill placeholders {1} to {4}, so only the key filters.
      List<object[]> Rows = Manager.Select(SelectQuery, ColumnTypes, PaintSystemsId, null, null, null, null);
      PaintSystems First = null;
      PaintSystems Last = null;
      foreach (object[] Row in Rows) {
        if (Last == null) {
          First = new PaintSystems();
          Last = First;
        } else {
          Last.Next = new PaintSystems();
          Last = Last.Next;
        }
        Last.IsNewRecord = false;
        Last.Property.PaintSystemsId = (Int32?)Row[0];
        Last.Property.PaintSystemNumber = (String)Row[1];
        Last.Property.PaintSystemShortDescription = (String)Row[2];
        Last.Property.PaintSystemDescription = (String)Row[3];
        Last.Property.IsSelectable = (Boolean)Row[4];
      }

      if (First != null) First.NeedsCommit = false;
      return First;
    }

    /// <summary>
    /// Returns the int from Manager.Delete for DeleteQuery with these five filters.
    /// </summary>
    public static int Delete(
          Int32? PaintSystemsId = null
        , String PaintSystemNumber = null
        , String PaintSystemShortDescription = null
        , String PaintSystemDescription = null
        , Boolean? IsSelectable = null
    ) {
      return Manager.Delete(DeleteQuery, PaintSystemsId, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IsSelectable );
    }

    /// <summary>
    /// Commit stores the returned int as PaintSystemsId.
    /// </summary>
    public static int Insert(
          String PaintSystemNumber = null
        , String PaintSystemShortDescription = null
        , String PaintSystemDescription = null
        , Boolean? IsSelectable = null
    ) {
      return Manager.Insert(InsertQuery, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IsSelectable );
    }

    public static int Update(
          Int32? PaintSystemsId = null
        , String PaintSystemNumber = null
        , String PaintSystemShortDescription = null
        , String PaintSystemDescription = null
        , Boolean? IsSelectable = null
    ) {
      return Manager.Update(UpdateQuery, PaintSystemsId, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IsSelectable );
    }

    bool Committing = false;

    /// <summary>
    /// Same guards and error handling as InternalNote.Commit. A null number or description becomes
    /// empty, but a null short description stays null. Each of the three strings is cut to 50
    /// characters when longer, so a 70-character description is saved as its first 50 characters.
    /// </summary>
    public void Commit() {
      if (Committing) return;
      if (!IsNewRecord && !NeedsCommit) return;
      NeedsCommit = false;
      Committing = true;
      try {
      if (PaintSystemNumber == null) PaintSystemNumber = String.Empty;

      if (PaintSystemNumber != null && PaintSystemNumber.Length > 50) PaintSystemNumber = PaintSystemNumber.Substring(0, 50);
      if (PaintSystemShortDescription != null && PaintSystemShortDescription.Length > 50) PaintSystemShortDescription = PaintSystemShortDescription.Substring(0, 50);
      if (PaintSystemDescription == null) PaintSystemDescription = String.Empty;

      if (PaintSystemDescription != null && PaintSystemDescription.Length > 50) PaintSystemDescription = PaintSystemDescription.Substring(0, 50);
      if (!IsNewRecord) {
        Update(PaintSystemsId, PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IsSelectable);
      } else {
        // The key is set through Property, so NeedsCommit stays false after a successful insert.
        Property.PaintSystemsId = Insert(PaintSystemNumber, PaintSystemShortDescription, PaintSystemDescription, IsSelectable);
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

  [Serializable] public partial class ProductPrices : MVC.Model, IProductPrices {
    /// <summary>
    /// Twelve placeholders match the key plus eleven columns. A null value drops its clause, as in
    /// the other tables.
    /// </summary>
    internal const string IdsQuery = 
@"
SELECT
ProductPricesId
FROM
[ProductPrices]
WHERE
({0} is null OR [ProductPricesId] = {0})
 AND ({1} is null OR [RegionName] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [MarketingItemNumber] = {3})
 AND ({4} is null OR [Description] = {4})
 AND ({5} is null OR [BarCode] = {5})
 AND ({6} is null OR [MSDSNumber] = {6})
 AND ({7} is null OR [PriceRate] = {7})
 AND ({8} is null OR [MonetaryCurrency] = {8})
 AND ({9} is null OR [SellingUnit] = {9})
 AND ({10} is null OR [SellingUnitOfMeasure] = {10})
 AND ({11} is null OR [AltPriceRate] = {11})
";

    /// <summary>
    /// With every argument null, each clause is true and every row matches.
    /// </summary>
    internal const string DeleteQuery = 
@"
DELETE FROM [ProductPrices] WHERE
({0} is null OR [ProductPricesId] = {0})
 AND ({1} is null OR [RegionName] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [MarketingItemNumber] = {3})
 AND ({4} is null OR [Description] = {4})
 AND ({5} is null OR [BarCode] = {5})
 AND ({6} is null OR [MSDSNumber] = {6})
 AND ({7} is null OR [PriceRate] = {7})
 AND ({8} is null OR [MonetaryCurrency] = {8})
 AND ({9} is null OR [SellingUnit] = {9})
 AND ({10} is null OR [SellingUnitOfMeasure] = {10})
 AND ({11} is null OR [AltPriceRate] = {11})
";

    /// <summary>
    /// Eleven placeholders {0} to {10} cover the non-key columns in the listed order. The key is
    /// not written.
    /// </summary>
    internal const string InsertQuery = 
@"
INSERT INTO [ProductPrices]
([RegionName]
,[ProductNumber]
,[MarketingItemNumber]
,[Description]
,[BarCode]
,[MSDSNumber]
,[PriceRate]
,[MonetaryCurrency]
,[SellingUnit]
,[SellingUnitOfMeasure]
,[AltPriceRate])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
,{6}
,{7}
,{8}
,{9}
,{10}
)

";

    /// <summary>
    /// Placeholders are shifted by one from InsertQuery: {0} is the key in WHERE, and {1} to {11}
    /// are the eleven columns.
    /// </summary>
    internal const string UpdateQuery = 
@"
UPDATE [ProductPrices] SET
[RegionName] = {1}
,[ProductNumber] = {2}
,[MarketingItemNumber] = {3}
,[Description] = {4}
,[BarCode] = {5}
,[MSDSNumber] = {6}
,[PriceRate] = {7}
,[MonetaryCurrency] = {8}
,[SellingUnit] = {9}
,[SellingUnitOfMeasure] = {10}
,[AltPriceRate] = {11}
WHERE
([ProductPricesId] = {0})
";

    /// <summary>
    /// Result columns come in this order, key first. Readers of this table have to cast by the same
    /// positions.
    /// </summary>
    internal const string SelectQuery = 
@"
SELECT
[ProductPricesId]
,[RegionName]
,[ProductNumber]
,[MarketingItemNumber]
,[Description]
,[BarCode]
,[MSDSNumber]
,[PriceRate]
,[MonetaryCurrency]
,[SellingUnit]
,[SellingUnitOfMeasure]
,[AltPriceRate]
FROM
[ProductPrices]
WHERE
({0} is null OR [ProductPricesId] = {0})
 AND ({1} is null OR [RegionName] = {1})
 AND ({2} is null OR [ProductNumber] = {2})
 AND ({3} is null OR [MarketingItemNumber] = {3})
 AND ({4} is null OR [Description] = {4})
 AND ({5} is null OR [BarCode] = {5})
 AND ({6} is null OR [MSDSNumber] = {6})
 AND ({7} is null OR [PriceRate] = {7})
 AND ({8} is null OR [MonetaryCurrency] = {8})
 AND ({9} is null OR [SellingUnit] = {9})
 AND ({10} is null OR [SellingUnitOfMeasure] = {10})
 AND ({11} is null OR [AltPriceRate] = {11})
";

    /// <summary>
    /// Created on first read and reused afterwards.
    /// </summary>
    public List<ProductPrices> Items {
      get {
        if (Property.Items == null) Property.Items = new List<ProductPrices>();
        return Property.Items; 
      }
    }

    /// <summary>
    /// Wraps Items on first read, so the view and Items share one list.
    /// </summary>
    public Equin.ApplicationFramework.BindingListView<ProductPrices> BindingListItems {
      get {
        if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<ProductPrices>(Items);
        return Property.BindingListItems; 
      }
    }

    /// <summary>
    /// Assigning null makes the record new again, and assigning a value marks it as stored under
    /// that key.
    /// </summary>
    public Int32? ProductPricesId {
      get { return Property.ProductPricesId; }
      set { 
        if (Property.ProductPricesId != value) NeedsCommit = true;
        Property.ProductPricesId = value;
        if (value.HasValue) IsNewRecord = false; else IsNewRecord = true;
        OnPropertyChanged("ProductPricesId");
      }
    }

    /// <summary>
    /// Like every setter below, it marks the record dirty only on a real change, and raises the
    /// change notice on every assignment.
    /// </summary>
    public String RegionName {
      get { return Property.RegionName; }
      set { 
        if (Property.RegionName != value) NeedsCommit = true;
        Property.RegionName = value;
        OnPropertyChanged("RegionName");
      }
    }

    public String ProductNumber {
      get { return Property.ProductNumber; }
      set { 
        if (Property.ProductNumber != value) NeedsCommit = true;
        Property.ProductNumber = value;
        OnPropertyChanged("ProductNumber");
      }
    }

    public String MarketingItemNumber {
      get { return Property.MarketingItemNumber; }
      set { 
        if (Property.MarketingItemNumber != value) NeedsCommit = true;
        Property.MarketingItemNumber = value;
        OnPropertyChanged("MarketingItemNumber");
      }
    }

    /// <summary>
    /// String inequality compares contents, so re-assigning the same text leaves NeedsCommit as it
    /// is.
    /// </summary>
    public String Description {
      get { return Property.Description; }
      set { 
        if (Property.Description != value) NeedsCommit = true;
        Property.Description = value;
        OnPropertyChanged("Description");
      }
    }

    public String BarCode {
      get { return Property.BarCode; }
      set { 
        if (Property.BarCode != value) NeedsCommit = true;
        Property.BarCode = value;
        OnPropertyChanged("BarCode");
      }
    }

    /// <summary>
    /// Same pattern as the setters above. Assigning an equal value leaves NeedsCommit unchanged but
    /// still raises the notice.
    /// </summary>
    public String MSDSNumber {
      get { return Property.MSDSNumber; }
      set { 
        if (Property.MSDSNumber != value) NeedsCommit = true;
        Property.MSDSNumber = value;
        OnPropertyChanged("MSDSNumber");
      }
    }
  }

}
}

/*
 * Stores and loads audit rows for mixes and for mix ingredients, one class per kind of row. Each
 * class keeps its column values in a private Properties object, tracks unsaved edits with
 * NeedsCommit and tracks whether its row exists yet with IsNewRecord. The static Select methods
 * pass a query to Manager.Select, fill new objects straight from the returned records and hand
 * them back as stored, unchanged records. Commit normalises the text fields and first commits any
 * cached parent Mix or MixIngredient to get its id. It then runs Update for a stored row or Insert
 * for a new one.
 */
using System;
using System.Collections.Generic;
using Equin.ApplicationFramework;
namespace UserData
{
    public partial class Manager
    {
        public partial class AuditMix : MVC.Model, IAuditMix
{
/// <summary>
/// Decides between Update and Insert in Commit. The Select methods set it to false when they read a
/// row, a successful insert sets it to false, and the AuditMixId setter sets it from whether the id
/// is null.
/// </summary>
private bool IsNewRecord = true;
/// <summary>
/// Set by any setter whose value actually changes, cleared by the Select methods and at the start
/// of Commit, and set again if Commit throws.
/// </summary>
public bool NeedsCommit = true;
/// <summary>
/// Used by the Select methods to chain records while reading. The returned objects keep this link.
/// </summary>
public AuditMix Next = null;
private Properties Property = new Properties();
private Relations Relation = new Relations();
/// <summary>
/// Set for the duration of Commit, so a nested Commit on the same object returns at once instead of
/// saving twice.
/// </summary>
private bool Committing = false;
/// <summary>
/// One type per column, in the order of record indices 0 to 4 that the Select methods read. It is
/// passed to Manager.Select with every query.
/// </summary>
private static Type[] ColumnTypes = new Type[]{typeof(Int32), typeof(DateTime), typeof(int), typeof(String), typeof(String)};
public AuditMix() {
}
/// <summary>
/// A null AuditDate becomes the current local time. AuditMixId stays null, so the first Commit
/// inserts a row.
/// </summary>
public AuditMix(DateTime? AuditDate = null, int MixId = default, String ActionResult = "", String MixerName = "")
{
Property.AuditDate = !AuditDate.HasValue ? DateTime.Now : AuditDate.Value;
Property.MixId = MixId;
Property.ActionResult = ActionResult;
Property.MixerName = MixerName;
}
/// <summary>
/// Holds the column values apart from the public setters, so the Select methods can fill them
/// without marking the object dirty or raising PropertyChanged.
/// </summary>
[Serializable]
private class Properties
{
/// <summary>
/// Both list fields are skipped when the object is serialized, so they are rebuilt on first read
/// afterwards.
/// </summary>
[NonSerialized]
public List<AuditMix> Items;
[NonSerialized]
public BindingListView<AuditMix> BindingListItems;
public Int32?  AuditMixId = null;
public DateTime AuditDate = DateTime.Now;
public int MixId = default;
public String ActionResult = string.Empty;
public String MixerName = string.Empty;
}
/// <summary>
/// Holds the parent Mix once it has been loaded or assigned; null means none is cached.
/// </summary>
[Serializable]
private class Relations
{
public Mix Mix = null;
}
/// <summary>
/// Created empty on first read, after which the same list object is returned every time.
/// </summary>
public List<AuditMix> Items
{
get
{
if (Property.Items == null) Property.Items = new List<AuditMix>();
return Property.Items;
}
}
public BindingListView<AuditMix> BindingListItems
{
get
{
// Wraps the current Items list, creating that list first if it has not been read yet.
if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<AuditMix>(Items);
return Property.BindingListItems;
}
}
public Int32?  AuditMixId
{
get
{
return Property.AuditMixId;
}
// A non-null id marks the object as stored, so Commit will Update that row. Setting null makes the
// next Commit Insert a new row.
set
{
var old = Property.AuditMixId;
if (old != value) NeedsCommit = true;
Property.AuditMixId = value;
if (value != null) IsNewRecord = false; else IsNewRecord = true;
OnPropertyChanged("AuditMixId");
}
}

public DateTime AuditDate
{
get
{
return Property.AuditDate;
}
set
{
if (Property.AuditDate != value) NeedsCommit = true;
Property.AuditDate = value;
OnPropertyChanged("AuditDate");
}
}
public int MixId
{
get
{
return Property.MixId;
}
set
{
// The cached Mix is kept only if its id matches the new value, with a null Mix id counting as 0.
// With an unsaved Mix cached, setting MixId to 0 keeps it, while setting 7 drops it.
if (Property.MixId != value) NeedsCommit = true;
if (Relation.Mix != null && Relation.Mix.MixId.GetValueOrDefault() != value) Relation.Mix = null;
Property.MixId = value;
OnPropertyChanged("MixId");
}
}

public String ActionResult
{
get
{
return Property.ActionResult;
}
set
{
if (Property.ActionResult != value) NeedsCommit = true;
Property.ActionResult = value;
OnPropertyChanged("ActionResult");
}
}

public String MixerName
{
get
{
return Property.MixerName;
}
set
{
if (Property.MixerName != value) NeedsCommit = true;
Property.MixerName = value;
OnPropertyChanged("MixerName");
}
}
/// <summary>
/// Write-only way to take the id from a Mix that already has one. It marks the object dirty even
/// when the id is unchanged, and it throws for a null Mix or one without an id.
/// </summary>
public Mix Set_MixId {set{NeedsCommit=true; if (value != null && value.MixId.HasValue) MixId = value.MixId.Value; 
else throw new Exception("Assignment of Null Foreign Key");}}
public Mix Mix
{
get
{
// The first read loads the Mix by MixId and caches it. With MixId at its default, a new empty Mix
// is created instead, and it is saved on the next Commit. The cache is dropped when MixId
// is later changed to a different id.
if (Relation.Mix != null) return Relation.Mix;
else
{
if (this.MixId != default)
{
Relation.Mix = Mix.SelectOne(this.MixId);
}
else
{
Relation.Mix = new Mix();
}
return Relation.Mix;
}
}
// The value's MixId is read, so value must not be null. For an unsaved Mix, MixId becomes 0 and
// the cache is kept, because the MixId setter treats its null id as 0. The next Commit then saves
// that Mix first and takes its new id.
set
{
if (Relation.Mix != value) NeedsCommit = true;
Relation.Mix = value;
if (value.MixId.HasValue)
{
if (this.MixId != value.MixId.Value) NeedsCommit = true;
this.MixId = value.MixId.Value;
}
else
{
this.MixId = default;
}
}
}
/// <summary>
/// Fields of sp left null are passed to the query as null. The result is empty when no record comes
/// back.
/// </summary>
public static List<AuditMix> Select(SelectParams sp)
{
var AuditMixId_ = sp.AuditMixId;
var AuditDate_ = sp.AuditDate;
var MixId_ = sp.MixId;
var ActionResult_ = sp.ActionResult;
var MixerName_ = sp.MixerName;
var temp = Manager.Select(SelectQuery,ColumnTypes, AuditMixId_, AuditDate_, MixId_, ActionResult_, MixerName_);
AuditMix start = null;
AuditMix cursor = null;
// The first record starts the chain, and each later one is linked to the previous through Next.
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMix();
cursor = start;
}
else
{
cursor.Next = new AuditMix();
cursor = cursor.Next;
}
// Values go into Property directly, so no change events fire. The cast order must follow
// ColumnTypes and the query's column order.
cursor.IsNewRecord = false;
cursor.Property.AuditMixId = (Int32?  )record[0];
cursor.Property.AuditDate = (DateTime)record[1];
cursor.Property.MixId = (int)record[2];
cursor.Property.ActionResult = (String)record[3];
cursor.Property.MixerName = (String)record[4];
}
// New objects start with NeedsCommit true, so it is cleared while the chain is copied into the
// list; otherwise a Commit right after reading would rewrite each row.
var returnValue = new List<AuditMix>();
while (start != null)
{
start.NeedsCommit = false;
returnValue.Add(start);
start = start.Next;
}
return returnValue;
}

/// <summary>
/// Builds the whole chain but returns only its head, or null when nothing matched. Only the head is
/// marked clean.
/// </summary>
public static AuditMix SelectFirst(Int32?  AuditMixId = null, DateTime? AuditDate = null, int? MixId = null, String ActionResult = null, String MixerName = null)
{
var temp = Manager.Select(SelectQuery,ColumnTypes, AuditMixId, AuditDate, MixId, ActionResult, MixerName);
AuditMix start = null;
AuditMix cursor = null;
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMix();
cursor = start;
}
else
{
cursor.Next = new AuditMix();
cursor = cursor.Next;
}
cursor.IsNewRecord = false;
cursor.Property.AuditMixId = (Int32?  )record[0];
cursor.Property.AuditDate = (DateTime)record[1];
cursor.Property.MixId = (int)record[2];
cursor.Property.ActionResult = (String)record[3];
cursor.Property.MixerName = (String)record[4];
}
if (start != null) start.NeedsCommit = false;
if (start != null) return start;
return null;
}
/// <summary>
/// The query must return the five columns in the order of ColumnTypes. As in the other Select
/// methods, returned records count as stored, so committing one updates the row it came from.
/// </summary>
public static List<AuditMix> SelectWithQuery(String query, Int32?  AuditMixId = null, DateTime? AuditDate = null, int? MixId = null, String ActionResult = null, String MixerName = null)
{
var temp = Manager.Select(query,ColumnTypes, AuditMixId, AuditDate, MixId, ActionResult, MixerName);
AuditMix start = null;
AuditMix cursor = null;
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMix();
cursor = start;
}
else
{
cursor.Next = new AuditMix();
cursor = cursor.Next;
}
cursor.IsNewRecord = false;
cursor.Property.AuditMixId = (Int32?  )record[0];
cursor.Property.AuditDate = (DateTime)record[1];
cursor.Property.MixId = (int)record[2];
cursor.Property.ActionResult = (String)record[3];
cursor.Property.MixerName = (String)record[4];
}
var returnvalue = new List<AuditMix>();
while (start != null)
{
start.NeedsCommit = false;
returnvalue.Add(start);
start = start.Next;
}
return returnvalue;
}
/// <summary>
/// Filters by id alone, with every other filter null. Returns null when no row matches, and the
/// first record if several come back.
/// </summary>
public static AuditMix SelectOne(int AuditMixId)
{
var temp = Manager.Select(SelectQuery,ColumnTypes,(Int32?  )AuditMixId,null,null,null,null);
AuditMix start = null;
AuditMix cursor = null;
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMix();
cursor = start;
}
else
{
cursor.Next = new AuditMix();
cursor = cursor.Next;
}
cursor.IsNewRecord = false;
cursor.Property.AuditMixId = (Int32?  )record[0];
cursor.Property.AuditDate = (DateTime)record[1];
cursor.Property.MixId = (int)record[2];
cursor.Property.ActionResult = (String)record[3];
cursor.Property.MixerName = (String)record[4];
}
if (start != null) start.NeedsCommit = false;
return start;
}
/// <summary>
/// Passes the filters to DeleteQuery and returns the Int32 that Manager.Delete gives back.
/// </summary>
public static Int32 Delete(Int32?  AuditMixId = null, DateTime? AuditDate = null, int? MixId = null, String ActionResult = null, String MixerName = null)
{
return Manager.Delete(DeleteQuery, AuditMixId, AuditDate, MixId, ActionResult, MixerName);
}
/// <summary>
/// The id is not passed. Commit stores the value returned here as AuditMixId.
/// </summary>
public static Int32 Insert(DateTime? AuditDate = null, int? MixId = null, String ActionResult = null, String MixerName = null)
{
return Manager.Insert(InsertQuery, AuditDate, MixId, ActionResult, MixerName);
}
public static Int32 Update(Int32?  AuditMixId = null, DateTime? AuditDate = null, int? MixId = null, String ActionResult = null, String MixerName = null)
{
return Manager.Update(UpdateQuery, AuditMixId, AuditDate, MixId, ActionResult, MixerName);
}
/// <summary>
/// Stops early when already committing, or when the row is stored and neither it nor its cached Mix
/// has unsaved changes.
/// </summary>
public void Commit()
{
// A loaded Mix with unsaved changes makes this record dirty too, so that Mix gets saved and its id
// is copied in.
if (Committing) return; if (!NeedsCommit && Relation.Mix != null) { if (Relation.Mix.NeedsCommit) { NeedsCommit = true;}}if (IsNewRecord == false && NeedsCommit == false) return;
// Cleared before saving rather than after, so an assignment made during Commit that changes a
// value sets it again.
NeedsCommit = false;
Committing = true;
try
{
     // Null text becomes empty, and longer text is cut to its first 50 characters. These
     // assignments go through the setters, so a value that changes here sets NeedsCommit again and
     // raises PropertyChanged.
     if (this.ActionResult == null) this.ActionResult = string.Empty;
     if (this.ActionResult != null) { 
          if (this.ActionResult.Length > 50)
          {
               this.ActionResult = this.ActionResult.Substring(0,50);
          }}
     if (this.MixerName == null) this.MixerName = string.Empty;
     if (this.MixerName != null) { 
          if (this.MixerName.Length > 50)
          {
               this.MixerName = this.MixerName.Substring(0,50);
          }}
	// A cached Mix is committed and its id copied in. With no cache and MixId at 0, reading
	// this.Mix creates a new Mix, which is committed so its id can be used; with any other MixId,
	// no Mix is touched.
	if (Relation.Mix != null) {this.Mix.Commit();this.MixId = this.Mix.MixId.Value;}
	else if (this.MixId == default && this.Mix != null) {this.Mix.Commit();this.MixId = this.Mix.MixId.Value;}
// The arguments are passed in the order of the query's placeholders, with the id first for Update.
if (IsNewRecord == false)
{
Update(
 AuditMixId
, this.AuditDate
, this.MixId
, this.ActionResult
, this.MixerName
);
}
else
{
// Written through Property, so setting the new id neither marks the object dirty nor raises
// PropertyChanged.
this.Property.AuditMixId = Insert(
 this.AuditDate
, this.MixId
, this.ActionResult
, this.MixerName
);
// Set only after Insert returns, so a failed insert leaves the object new and a retry inserts
// again.
IsNewRecord = false;
}
}
catch
{
// Restores the dirty flag so a later Commit tries again, then rethrows the original exception.
NeedsCommit = true;
throw;
}
finally
{
// Always clears the guard, even when saving failed.
Committing = false;
}

}
        /// <summary>
        /// Filter values for Select; a null field passes a null filter for that column.
        /// </summary>
        public class SelectParams
{
public Int32?  AuditMixId  = null;
public DateTime?  AuditDate  = null;
public int?  MixId  = null;
public String ActionResult = null;
public String MixerName = null;
}
}
        /// <summary>
        /// Marked serializable along with Properties and Relations, while Items and
        /// BindingListItems are skipped.
        /// </summary>
        [Serializable]
        public class AuditMixIngredient : MVC.Model, IAuditMixIngredient
{
private bool IsNewRecord = true;
public bool NeedsCommit = true;
public AuditMixIngredient Next = null;
private Properties Property = new Properties();
private Relations Relation = new Relations();
private bool Committing = false;
/// <summary>
/// Seven column types, in the order of SelectQuery's column list and of record indices 0 to 6.
/// </summary>
private static Type[] ColumnTypes = new Type[]{typeof(Int32), typeof(int), typeof(decimal), typeof(decimal), typeof(String), typeof(String), typeof(DateTime)};
public AuditMixIngredient() {
}
/// <summary>
/// AuditDate comes last here, unlike in AuditMix, and defaults to the current local time when null.
/// </summary>
public AuditMixIngredient(int MixIngredientId = default, decimal TargetGrams = default, decimal ActualGrams = default, String ActionResult = "", String MixerName = "", DateTime? AuditDate = null)
{
Property.MixIngredientId = MixIngredientId;
Property.TargetGrams = TargetGrams;
Property.ActualGrams = ActualGrams;
Property.ActionResult = ActionResult;
Property.MixerName = MixerName;
Property.AuditDate = !AuditDate.HasValue ? DateTime.Now : AuditDate.Value;
}
[Serializable]
private class Properties
{
[NonSerialized]
public List<AuditMixIngredient> Items;
[NonSerialized]
public BindingListView<AuditMixIngredient> BindingListItems;
/// <summary>
/// Stays null until the row is read or inserted. A null id is what makes Commit insert.
/// </summary>
public Int32?  AuditMixIngredientId = null;
public int MixIngredientId = default;
public decimal TargetGrams = default;
public decimal ActualGrams = default;
public String ActionResult = string.Empty;
public String MixerName = string.Empty;
public DateTime AuditDate = DateTime.Now;
}
[Serializable]
private class Relations
{
public MixIngredient MixIngredient = null;
}
public List<AuditMixIngredient> Items
{
get
{
if (Property.Items == null) Property.Items = new List<AuditMixIngredient>();
return Property.Items;
}
}
public BindingListView<AuditMixIngredient> BindingListItems
{
get
{
// The view is built over the list from Items, so both work on the same list of records.
if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<AuditMixIngredient>(Items);
return Property.BindingListItems;
}
}
public Int32?  AuditMixIngredientId
{
get
{
return Property.AuditMixIngredientId;
}
set
{
var old = Property.AuditMixIngredientId;
if (old != value) NeedsCommit = true;
Property.AuditMixIngredientId = value;
// Setting an id turns the next Commit into an Update of that row, and setting null turns it into
// an Insert.
if (value != null) IsNewRecord = false; else IsNewRecord = true;
OnPropertyChanged("AuditMixIngredientId");
}
}

public int MixIngredientId
{
get
{
return Property.MixIngredientId;
}
set
{
if (Property.MixIngredientId != value) NeedsCommit = true;
// A cached MixIngredient without an id counts as id 0. Setting MixIngredientId to 0 keeps it, and
// setting 12 drops it so the next read loads id 12.
if (Relation.MixIngredient != null && Relation.MixIngredient.MixIngredientId.GetValueOrDefault() != value) Relation.MixIngredient = null;
Property.MixIngredientId = value;
OnPropertyChanged("MixIngredientId");
}
}

public decimal TargetGrams
{
get
{
return Property.TargetGrams;
}
set
{
if (Property.TargetGrams != value) NeedsCommit = true;
Property.TargetGrams = value;
OnPropertyChanged("TargetGrams");
}
}

public decimal ActualGrams
{
get
{
return Property.ActualGrams;
}
set
{
if (Property.ActualGrams != value) NeedsCommit = true;
Property.ActualGrams = value;
OnPropertyChanged("ActualGrams");
}
}

public String ActionResult
{
get
{
return Property.ActionResult;
}
set
{
if (Property.ActionResult != value) NeedsCommit = true;
Property.ActionResult = value;
OnPropertyChanged("ActionResult");
}
}

public String MixerName
{
get
{
return Property.MixerName;
}
set
{
if (Property.MixerName != value) NeedsCommit = true;
Property.MixerName = value;
OnPropertyChanged("MixerName");
}
}

public DateTime AuditDate
{
get
{
return Property.AuditDate;
}
set
{
if (Property.AuditDate != value) NeedsCommit = true;
Property.AuditDate = value;
OnPropertyChanged("AuditDate");
}
}
/// <summary>
/// Write-only. It copies the id of a MixIngredient that already has one and always marks the object
/// dirty; a null or unsaved value throws.
/// </summary>
public MixIngredient Set_MixIngredientId {set{NeedsCommit=true; if (value != null && value.MixIngredientId.HasValue) MixIngredientId = value.MixIngredientId.Value; 
else throw new Exception("Assignment of Null Foreign Key");}}
public MixIngredient MixIngredient
{
get
{
// The MixIngredient is loaded on first read and then cached. The cache is dropped when
// MixIngredientId is later changed to a different id.
if (Relation.MixIngredient != null) return Relation.MixIngredient;
else
{
if (this.MixIngredientId != default)
{
Relation.MixIngredient = MixIngredient.SelectOne(this.MixIngredientId);
}
else
{
Relation.MixIngredient = new MixIngredient();
}
return Relation.MixIngredient;
}
}
// Reads value.MixIngredientId, so value must not be null. An unsaved value sets the id to 0 while
// staying cached, and Commit then saves it first and copies its new id.
set
{
if (Relation.MixIngredient != value) NeedsCommit = true;
Relation.MixIngredient = value;
if (value.MixIngredientId.HasValue)
{
if (this.MixIngredientId != value.MixIngredientId.Value) NeedsCommit = true;
this.MixIngredientId = value.MixIngredientId.Value;
}
else
{
this.MixIngredientId = default;
}
}
}
/// <summary>
/// Each field of sp fills the matching placeholder of SelectQuery, and a null field makes its
/// condition true. Setting only MixIngredientId = 3 returns every audit row for ingredient 3.
/// </summary>
public static List<AuditMixIngredient> Select(SelectParams sp)
{
var AuditMixIngredientId_ = sp.AuditMixIngredientId;
var MixIngredientId_ = sp.MixIngredientId;
var TargetGrams_ = sp.TargetGrams;
var ActualGrams_ = sp.ActualGrams;
var ActionResult_ = sp.ActionResult;
var MixerName_ = sp.MixerName;
var AuditDate_ = sp.AuditDate;
var temp = Manager.Select(SelectQuery,ColumnTypes, AuditMixIngredientId_, MixIngredientId_, TargetGrams_, ActualGrams_, ActionResult_, MixerName_, AuditDate_);
AuditMixIngredient start = null;
AuditMixIngredient cursor = null;
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMixIngredient();
cursor = start;
}
else
{
cursor.Next = new AuditMixIngredient();
cursor = cursor.Next;
}
// Filled through Property, so these objects raise no events while being read.
cursor.IsNewRecord = false;
cursor.Property.AuditMixIngredientId = (Int32?  )record[0];
cursor.Property.MixIngredientId = (int)record[1];
cursor.Property.TargetGrams = (decimal)record[2];
cursor.Property.ActualGrams = (decimal)record[3];
cursor.Property.ActionResult = (String)record[4];
cursor.Property.MixerName = (String)record[5];
cursor.Property.AuditDate = (DateTime)record[6];
}
var returnValue = new List<AuditMixIngredient>();
while (start != null)
{
start.NeedsCommit = false;
returnValue.Add(start);
start = start.Next;
}
return returnValue;
}

/// <summary>
/// Returns the first matching record, or null when none match. The rest of the chain is built and
/// then dropped, and only the returned record is marked clean.
/// </summary>
public static AuditMixIngredient SelectFirst(Int32?  AuditMixIngredientId = null, int? MixIngredientId = null, decimal? TargetGrams = null, decimal? ActualGrams = null, String ActionResult = null, String MixerName = null, DateTime? AuditDate = null)
{
var temp = Manager.Select(SelectQuery,ColumnTypes, AuditMixIngredientId, MixIngredientId, TargetGrams, ActualGrams, ActionResult, MixerName, AuditDate);
AuditMixIngredient start = null;
AuditMixIngredient cursor = null;
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMixIngredient();
cursor = start;
}
else
{
cursor.Next = new AuditMixIngredient();
cursor = cursor.Next;
}
cursor.IsNewRecord = false;
cursor.Property.AuditMixIngredientId = (Int32?  )record[0];
cursor.Property.MixIngredientId = (int)record[1];
cursor.Property.TargetGrams = (decimal)record[2];
cursor.Property.ActualGrams = (decimal)record[3];
cursor.Property.ActionResult = (String)record[4];
cursor.Property.MixerName = (String)record[5];
cursor.Property.AuditDate = (DateTime)record[6];
}
if (start != null) start.NeedsCommit = false;
if (start != null) return start;
return null;
}
/// <summary>
/// Records returned here count as stored, so committing one updates the row it was read from. The
/// query must return the seven columns in the order of ColumnTypes.
/// </summary>
public static List<AuditMixIngredient> SelectWithQuery(String query, Int32?  AuditMixIngredientId = null, int? MixIngredientId = null, decimal? TargetGrams = null, decimal? ActualGrams = null, String ActionResult = null, String MixerName = null, DateTime? AuditDate = null)
{
var temp = Manager.Select(query,ColumnTypes, AuditMixIngredientId, MixIngredientId, TargetGrams, ActualGrams, ActionResult, MixerName, AuditDate);
AuditMixIngredient start = null;
AuditMixIngredient cursor = null;
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMixIngredient();
cursor = start;
}
else
{
cursor.Next = new AuditMixIngredient();
cursor = cursor.Next;
}
cursor.IsNewRecord = false;
cursor.Property.AuditMixIngredientId = (Int32?  )record[0];
cursor.Property.MixIngredientId = (int)record[1];
cursor.Property.TargetGrams = (decimal)record[2];
cursor.Property.ActualGrams = (decimal)record[3];
cursor.Property.ActionResult = (String)record[4];
cursor.Property.MixerName = (String)record[5];
cursor.Property.AuditDate = (DateTime)record[6];
}
var returnvalue = new List<AuditMixIngredient>();
while (start != null)
{
start.NeedsCommit = false;
returnvalue.Add(start);
start = start.Next;
}
return returnvalue;
}
/// <summary>
/// Looks up one row by id with every other filter null. Returns null when the id is not found.
/// </summary>
public static AuditMixIngredient SelectOne(int AuditMixIngredientId)
{
var temp = Manager.Select(SelectQuery,ColumnTypes,(Int32?  )AuditMixIngredientId,null,null,null,null,null,null);
AuditMixIngredient start = null;
AuditMixIngredient cursor = null;
foreach (var record in temp)
{
if (cursor == null)
{
start = new AuditMixIngredient();
cursor = start;
}
else
{
cursor.Next = new AuditMixIngredient();
cursor = cursor.Next;
}
cursor.IsNewRecord = false;
cursor.Property.AuditMixIngredientId = (Int32?  )record[0];
cursor.Property.MixIngredientId = (int)record[1];
cursor.Property.TargetGrams = (decimal)record[2];
cursor.Property.ActualGrams = (decimal)record[3];
cursor.Property.ActionResult = (String)record[4];
cursor.Property.MixerName = (String)record[5];
cursor.Property.AuditDate = (DateTime)record[6];
}
if (start != null) start.NeedsCommit = false;
return start;
}
/// <summary>
/// Null arguments drop their conditions from DeleteQuery, so a call with no arguments matches every
/// row in the table. Delete(MixIngredientId: 5) removes all rows for ingredient 5.
/// </summary>
public static Int32 Delete(Int32?  AuditMixIngredientId = null, int? MixIngredientId = null, decimal? TargetGrams = null, decimal? ActualGrams = null, String ActionResult = null, String MixerName = null, DateTime? AuditDate = null)
{
return Manager.Delete(DeleteQuery, AuditMixIngredientId, MixIngredientId, TargetGrams, ActualGrams, ActionResult, MixerName, AuditDate);
}
/// <summary>
/// The id column is filled by the database, not passed here. Commit stores the returned Int32 as
/// AuditMixIngredientId.
/// </summary>
public static Int32 Insert(int? MixIngredientId = null, decimal? TargetGrams = null, decimal? ActualGrams = null, String ActionResult = null, String MixerName = null, DateTime? AuditDate = null)
{
return Manager.Insert(InsertQuery, MixIngredientId, TargetGrams, ActualGrams, ActionResult, MixerName, AuditDate);
}
/// <summary>
/// Every column is written, so a null argument sets that column from null rather than leaving it as
/// it was.
/// </summary>
public static Int32 Update(Int32?  AuditMixIngredientId = null, int? MixIngredientId = null, decimal? TargetGrams = null, decimal? ActualGrams = null, String ActionResult = null, String MixerName = null, DateTime? AuditDate = null)
{
return Manager.Update(UpdateQuery, AuditMixIngredientId, MixIngredientId, TargetGrams, ActualGrams, ActionResult, MixerName, AuditDate);
}
/// <summary>
/// Saves the cached parent MixIngredient first, then updates or inserts this row, keeping
/// NeedsCommit true again if anything throws.
/// </summary>
public void Commit()
{
// A loaded MixIngredient with unsaved changes marks this record dirty too. A stored, clean record
// with a clean parent is skipped.
if (Committing) return; if (!NeedsCommit && Relation.MixIngredient != null) { if (Relation.MixIngredient.NeedsCommit) { NeedsCommit = true;}}if (IsNewRecord == false && NeedsCommit == false) return;
NeedsCommit = false;
Committing = true;
try
{
     // Null becomes empty and text over 50 characters keeps its first 50. These assignments go
     // through the setters and set NeedsCommit again when they change a value.
     if (this.ActionResult == null) this.ActionResult = string.Empty;
     if (this.ActionResult != null) { 
          if (this.ActionResult.Length > 50)
          {
               this.ActionResult = this.ActionResult.Substring(0,50);
          }}
     if (this.MixerName == null) this.MixerName = string.Empty;
     if (this.MixerName != null) { 
          if (this.MixerName.Length > 50)
          {
               this.MixerName = this.MixerName.Substring(0,50);
          }}
	// Commits the cached MixIngredient, or a newly created one when the id is 0, and copies its id
	// here before this row is saved.
	if (Relation.MixIngredient != null) {this.MixIngredient.Commit();this.MixIngredientId = this.MixIngredient.MixIngredientId.Value;}
	else if (this.MixIngredientId == default && this.MixIngredient != null) {this.MixIngredient.Commit();this.MixIngredientId = this.MixIngredient.MixIngredientId.Value;}
// The argument order matches UpdateQuery, whose placeholder {0} is the id used in WHERE.
if (IsNewRecord == false)
{
Update(
 AuditMixIngredientId
, this.MixIngredientId
, this.TargetGrams
, this.ActualGrams
, this.ActionResult
, this.MixerName
, this.AuditDate
);
}
else
{
// The returned value becomes the id without going through the setter, so nothing is marked dirty.
this.Property.AuditMixIngredientId = Insert(
 this.MixIngredientId
, this.TargetGrams
, this.ActualGrams
, this.ActionResult
, this.MixerName
, this.AuditDate
);
IsNewRecord = false;
}
}
catch
{
// The object stays dirty after a failed save so it can be committed again; the exception still
// reaches the caller.
NeedsCommit = true;
throw;
}
finally
{
Committing = false;
}

}
/// <summary>
/// Uses the same filter as SelectQuery but returns only the id column.
/// </summary>
internal const string IdsQuery = @"
SELECT
AuditMixIngredientId
FROM
[AuditMixIngredient]
WHERE
({0} is null OR [AuditMixIngredientId] = {0})
 AND ({1} is null OR [MixIngredientId] = {1})
 AND ({2} is null OR [TargetGrams] = {2})
 AND ({3} is null OR [ActualGrams] = {3})
 AND ({4} is null OR [ActionResult] = {4})
 AND ({5} is null OR [MixerName] = {5})
 AND ({6} is null OR [AuditDate] = {6})
";
/// <summary>
/// Each placeholder left null removes its condition, so the more filters are null, the more rows
/// are deleted.
/// </summary>
internal const string DeleteQuery = @"
DELETE FROM [AuditMixIngredient] WHERE
({0} is null OR [AuditMixIngredientId] = {0})
 AND ({1} is null OR [MixIngredientId] = {1})
 AND ({2} is null OR [TargetGrams] = {2})
 AND ({3} is null OR [ActualGrams] = {3})
 AND ({4} is null OR [ActionResult] = {4})
 AND ({5} is null OR [MixerName] = {5})
 AND ({6} is null OR [AuditDate] = {6})
";
/// <summary>
/// The id column is left out, and {0} to {5} follow the order of Insert's arguments.
/// </summary>
internal const string InsertQuery = @"
INSERT INTO [AuditMixIngredient]
([MixIngredientId]
,[TargetGrams]
,[ActualGrams]
,[ActionResult]
,[MixerName]
,[AuditDate])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
,{5}
)

";
/// <summary>
/// {0} appears only in WHERE, so just the row with that id changes, and every other column is
/// overwritten.
/// </summary>
internal const string UpdateQuery = @"
UPDATE [AuditMixIngredient] SET
[MixIngredientId] = {1}
,[TargetGrams] = {2}
,[ActualGrams] = {3}
,[ActionResult] = {4}
,[MixerName] = {5}
,[AuditDate] = {6}
WHERE
([AuditMixIngredientId] = {0})
";
/// <summary>
/// The column order here must match ColumnTypes and the record indices the Select methods read.
/// </summary>
internal const string SelectQuery = @"
SELECT
[AuditMixIngredientId]
,[MixIngredientId]
,[TargetGrams]
,[ActualGrams]
,[ActionResult]
,[MixerName]
,[AuditDate]
FROM
[AuditMixIngredient]
WHERE
({0} is null OR [AuditMixIngredientId] = {0})
 AND ({1} is null OR [MixIngredientId] = {1})
 AND ({2} is null OR [TargetGrams] = {2})
 AND ({3} is null OR [ActualGrams] = {3})
 AND ({4} is null OR [ActionResult] = {4})
 AND ({5} is null OR [MixerName] = {5})
 AND ({6} is null OR [AuditDate] = {6})
";
        /// <summary>
        /// Each null field removes the matching condition from SelectQuery when passed to Select.
        /// </summary>
        public class SelectParams
{
public Int32?  AuditMixIngredientId  = null;
public int?  MixIngredientId  = null;
public decimal?  TargetGrams  = null;
public decimal?  ActualGrams  = null;
public String ActionResult = null;
public String MixerName = null;
public DateTime?  AuditDate  = null;
}
}
        
    }
}

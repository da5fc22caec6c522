/*
 * Maps rows of the Scale and SuggestedQuantity tables, and the PriceRegion and VOCOnlyWaterExempt
 * values of RegionalSettings, onto objects that track unsaved edits and write themselves back.
 * Each class keeps its column values in a serializable Properties object that the public
 * properties wrap. Setters flag NeedsCommit and raise change events, while the static select
 * methods fill Properties directly from rows returned by Manager.Select, casting each value by
 * position. SQL text uses numbered placeholders filled from object arrays in the same order, and a
 * null filter value turns its WHERE condition into a wildcard. Commit normalizes strings, then
 * calls Update or Insert depending on IsNewRecord, and stores Insert's result as the new id.
 */
using System;
using System.Collections.Generic;

namespace UserData
{
    using Equin.ApplicationFramework;
    using MVC;
    using System.Linq;

    public partial class Manager
    {
        public partial class RegionalSettings : Model, IRegionalSettings
        {
            /// <summary>
            /// Filter values for this settings record, all null by default; VOCOnlyWaterExempt is
            /// bool? here while the stored field is a plain bool, so a filter can leave it unset.
            /// </summary>
            public class SelectParams
            {
                public int? RegionalSettingsId = null;
                public string PriceRegion = null;
                public bool? VOCOnlyWaterExempt = null;
            }
            /// <summary>
            /// Column values of one settings record; the Items list and its view are NonSerialized,
            /// so serialization skips them and they come back null after deserialization.
            /// </summary>
            [Serializable]
            class Properties
            {
              public int? RegionalSettingsId = null;
              public string PriceRegion = string.Empty;
              [NonSerialized]
                public List<RegionalSettings> Items;
              [NonSerialized]
                public BindingListView<RegionalSettings> BindingListItems;
              public bool VOCOnlyWaterExempt;
            }
            

            [Serializable]
            class Relations
            {
            }


            /// <summary>
            /// Column types in column order: the int id, PriceRegion, then VOCOnlyWaterExempt.
            /// </summary>
            static Type[] ColumnTypes = new Type[] {
                typeof(int),
                typeof(string),
                typeof(bool)};
            

            /// <summary>
            /// Writes the record: Update when it already has an id, Insert when it is new, with
            /// Insert's return value kept as RegionalSettingsId.
            /// </summary>
            public void Commit()
            {
                // Committing is set only while a write runs, so a nested call on the same instance
                // returns at once instead of writing twice.
                if (Committing) return;
                // A new record is written even when NeedsCommit is false, so a freshly built
                // object always reaches Insert on its first Commit.
                if (IsNewRecord == false && NeedsCommit == false) return; // we are committed

                // The flag is cleared before the write; a write that throws marks the record dirty
                // again and clears Committing, so a later Commit retries.
                this.NeedsCommit = false;
                Committing = true;
                try
                {
                // Null becomes empty, and longer text is cut to its first 50 characters; a
                // 62-character region is stored as characters 0 to 49.
                if (PriceRegion == null) PriceRegion = string.Empty;
                if (PriceRegion != null && PriceRegion.Length > 50)
                    PriceRegion = PriceRegion.Substring(0, 50);

                if (IsNewRecord == false)
                {
                    Update(
                        RegionalSettingsId,
                        PriceRegion,
                        VOCOnlyWaterExempt);
                }
                else
                {
                    // The returned number goes straight into the backing field as the id, and the
                    // record then takes the update path on later commits.
                    Property.RegionalSettingsId = Insert(
                        PriceRegion,
                        VOCOnlyWaterExempt);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    this.NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }
            
        }
        /// <summary>
        /// One Scale row as an editable object: values sit in Property, IsNewRecord chooses Insert
        /// or Update in Commit, and Next chains instances while the static selects read rows.
        /// </summary>
        [Serializable]
        public class Scale : Model, IScale
        {
            /// <summary>
            /// Leaves every column at its Properties default: null id, empty strings, zero weight.
            /// new Scale() binds here rather than to the constructor whose parameters are all
            /// optional.
            /// </summary>
            public Scale()
            {
            }
            /// <summary>
            /// Writes the arguments straight to the backing fields, so no change event fires;
            /// NeedsCommit and IsNewRecord keep their initial true, and the first Commit inserts.
            /// </summary>
            public Scale(string          Workstation  = "",
                string          ScaleOptionCode  = "",
                string          InterfaceClass  = "",
                string          ScaleDescription  = "",
                string          Model  = "",
                string          Category  = "",
                string          Communications  = "",
                decimal          MaximumGramWeight = 0,
                string          Params  = "")
            {
                Property.Workstation  = Workstation;
                Property.ScaleOptionCode  = ScaleOptionCode;
                Property.InterfaceClass  = InterfaceClass;
                Property.ScaleDescription  = ScaleDescription;
                Property.Model  = Model;
                Property.Category  = Category;
                Property.Communications  = Communications;
                Property.MaximumGramWeight  = MaximumGramWeight;
                Property.Params  = Params;
            }
            /// <summary>
            /// Same filter as SelectQuery but returns ids only. Placeholder n takes element n of
            /// the argument array, and a null argument makes its 'is null OR' test true, so that
            /// column is not filtered.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
ScaleId
FROM
[Scale]
WHERE
({0} is null OR [ScaleId] = {0})
 AND ({1} is null OR [Workstation] = {1})
 AND ({2} is null OR [ScaleOptionCode] = {2})
 AND ({3} is null OR [InterfaceClass] = {3})
 AND ({4} is null OR [ScaleDescription] = {4})
 AND ({5} is null OR [Model] = {5})
 AND ({6} is null OR [Category] = {6})
 AND ({7} is null OR [Communications] = {7})
 AND ({8} is null OR [MaximumGramWeight] = {8})
 AND ({9} is null OR [Params] = {9})
";

            /// <summary>
            /// With every argument null, all ten conditions hold and every row of the table
            /// matches, so Delete called with no arguments matches the whole table.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Scale] WHERE
({0} is null OR [ScaleId] = {0})
 AND ({1} is null OR [Workstation] = {1})
 AND ({2} is null OR [ScaleOptionCode] = {2})
 AND ({3} is null OR [InterfaceClass] = {3})
 AND ({4} is null OR [ScaleDescription] = {4})
 AND ({5} is null OR [Model] = {5})
 AND ({6} is null OR [Category] = {6})
 AND ({7} is null OR [Communications] = {7})
 AND ({8} is null OR [MaximumGramWeight] = {8})
 AND ({9} is null OR [Params] = {9})
";
            /// <summary>
            /// There is no ScaleId column; placeholders 0 to 8 take the nine values in the order
            /// Insert passes them.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Scale]
([Workstation]
,[ScaleOptionCode]
,[InterfaceClass]
,[ScaleDescription]
,[Model]
,[Category]
,[Communications]
,[MaximumGramWeight]
,[Params])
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
)

";

            /// <summary>
            /// Placeholder 0 is the id in the WHERE clause and 1 to 9 are the new values, the order
            /// Update and Commit use. The id has no null wildcard, and in SQL a null id equals no
            /// row.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Scale] SET
[Workstation] = {1}
,[ScaleOptionCode] = {2}
,[InterfaceClass] = {3}
,[ScaleDescription] = {4}
,[Model] = {5}
,[Category] = {6}
,[Communications] = {7}
,[MaximumGramWeight] = {8}
,[Params] = {9}
WHERE
([ScaleId] = {0})
";

            /// <summary>
            /// This column order must match ColumnTypes and the row[0] to row[9] casts in every
            /// select method, which read values by position.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[ScaleId]
,[Workstation]
,[ScaleOptionCode]
,[InterfaceClass]
,[ScaleDescription]
,[Model]
,[Category]
,[Communications]
,[MaximumGramWeight]
,[Params]
FROM
[Scale]
WHERE
({0} is null OR [ScaleId] = {0})
 AND ({1} is null OR [Workstation] = {1})
 AND ({2} is null OR [ScaleOptionCode] = {2})
 AND ({3} is null OR [InterfaceClass] = {3})
 AND ({4} is null OR [ScaleDescription] = {4})
 AND ({5} is null OR [Model] = {5})
 AND ({6} is null OR [Category] = {6})
 AND ({7} is null OR [Communications] = {7})
 AND ({8} is null OR [MaximumGramWeight] = {8})
 AND ({9} is null OR [Params] = {9})
";

            /// <summary>
            /// Created on first read and kept per instance; because it is NonSerialized, it is null
            /// after deserialization and this getter builds a new empty list.
            /// </summary>
            public List<Scale> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<Scale>();
                    return Property.Items;
                }
            }
            /// <summary>
            /// The view wraps the list from the Items getter, which creates it when needed.
            /// </summary>
            public BindingListView<Scale> BindingListItems
            {
                get
                {
                    // The view is built once, so every caller shares one view over the same Items
                    // list.
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<Scale>(Items);
                    return Property.BindingListItems;
                }
            }
            public int?  ScaleId
            {
                get {return Property.ScaleId;}
                set {
                    // NeedsCommit is raised only on a real change; assigning 5 when the id is
                    // already 5 leaves it unchanged, and int? equality treats two nulls as equal.
                    if (Property.ScaleId != value) this.NeedsCommit = true;
                    Property.ScaleId = value;
                    // A non-null id makes Commit update that row; null makes the next Commit
                    // insert and replace the id with Insert's result.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    OnPropertyChanged("ScaleId");
                }
            }
            public string Workstation
            {
                get {return Property.Workstation;}
                set {
                    // Strings compare by value, so assigning an equal string does not flag the
                    // record, while the change event fires on every assignment, changed or not.
                    if (Property.Workstation != value) this.NeedsCommit = true;
                    Property.Workstation = value;
                    OnPropertyChanged("Workstation");
                }
            }
            public string ScaleOptionCode
            {
                get {return Property.ScaleOptionCode;}
                set {
                    if (Property.ScaleOptionCode != value) this.NeedsCommit = true;
                    Property.ScaleOptionCode = value;
                    OnPropertyChanged("ScaleOptionCode");
                }
            }
            public string InterfaceClass
            {
                get {return Property.InterfaceClass;}
                set
                {
                    if (Property.InterfaceClass != value) this.NeedsCommit = true;
                    Property.InterfaceClass = value;
                    OnPropertyChanged("InterfaceClass");
                }
            }
            public string ScaleDescription
            {
                get { return Property.ScaleDescription; }
                set
                {
                    if (Property.ScaleDescription != value) this.NeedsCommit = true;
                    Property.ScaleDescription = value;
                    OnPropertyChanged("ScaleDescription");
                }
            }
            public string Model
            {
                get {return Property.Model;}
                set {
                    if (Property.Model != value) this.NeedsCommit = true;
                    Property.Model = value;
                    OnPropertyChanged("Model");
                }
            }
            public string Category
            {
                get {return Property.Category;}
                set {
                    if (Property.Category != value) this.NeedsCommit = true;
                    Property.Category = value;
                    OnPropertyChanged("Category");
                }
            }
            public string Communications
            {
                get {return Property.Communications;}
                set {
                    if (Property.Communications != value) this.NeedsCommit = true;
                    Property.Communications = value;
                    OnPropertyChanged("Communications");
                }
            }
            /// <summary>
            /// Decimal equality ignores trailing zeros, so assigning 1.00 over 1.0 does not flag a
            /// change.
            /// </summary>
            public decimal MaximumGramWeight
            {
                get {return Property.MaximumGramWeight;}
                set {
                    if (Property.MaximumGramWeight != value) this.NeedsCommit = true;
                    Property.MaximumGramWeight = value;
                    OnPropertyChanged("MaximumGramWeight");
                }
            }
            public string Params
            {
                get {return Property.Params;}
                set {
                    if (Property.Params != value) this.NeedsCommit = true;
                    Property.Params = value;
                    OnPropertyChanged("Params");
                }
            }
            /// <summary>
            /// Starts true so a constructed object inserts on its first Commit; the select methods
            /// set it false for loaded rows, and the ScaleId setter switches it.
            /// </summary>
            bool IsNewRecord = true;
            /// <summary>
            /// Public flag for unsaved edits: setters raise it, the selects clear it after loading,
            /// and Commit clears it before writing.
            /// </summary>
            public bool NeedsCommit = true;

            /// <summary>
            /// Link to the following row while a select builds its chain; the links stay in place
            /// after Select copies the chain into a list.
            /// </summary>
            public Scale Next = null;
            /// <summary>
            /// Backing values for one row; strings start empty rather than null and the weight
            /// starts at 0.
            /// </summary>
            [Serializable]
            class Properties
            {
                public int?  ScaleId = null;
                public string Workstation = string.Empty;
                public string ScaleOptionCode = string.Empty;
                public string InterfaceClass = string.Empty;
                public string ScaleDescription = string.Empty;
                public string Model = string.Empty;
                public string Category = string.Empty;
                public string Communications = string.Empty;
                [NonSerialized]
                public List<Scale> Items;
                [NonSerialized]
                public BindingListView<Scale> BindingListItems;
                public decimal  MaximumGramWeight;
                public string Params = string.Empty;
            }
            /// <summary>
            /// Types of the ten SelectQuery columns in order, passed to Manager.Select with each
            /// query.
            /// </summary>
            static Type[] ColumnTypes = new Type[] {
                typeof(int),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(string),
                typeof(decimal),
                typeof(string)};

            /// <summary>
            /// Scale has no related objects, so this holder has no members.
            /// </summary>
            [Serializable]
            class Relations
            {
            }
            /// <summary>
            /// Keeping values here lets the select methods and constructors fill them without going
            /// through the notifying setters.
            /// </summary>
            Properties Property = new Properties();

            Relations Relation = new Relations();

            /// <summary>
            /// Runs SelectQuery with the SelectParams fields as filters for placeholders 0 to 9;
            /// fields left null do not filter.
            /// </summary>
            public static List<Scale> Select(SelectParams sp)
            {
                int?    ScaleId         = sp.ScaleId;
                string  Workstation         = sp.Workstation;
                string  ScaleOptionCode         = sp.ScaleOptionCode;
                string  InterfaceClass         = sp.InterfaceClass;
                string  ScaleDescription         = sp.ScaleDescription;
                string  Model         = sp.Model;
                string  Category         = sp.Category;
                string  Communications         = sp.Communications;
                decimal ?   MaximumGramWeight         = sp.MaximumGramWeight;
                string  Params         = sp.Params;
                List<object[]> results = Manager.Select(SelectQuery, ColumnTypes, new object[] {
                    ScaleId,
                    Workstation,
                    ScaleOptionCode,
                    InterfaceClass,
                    ScaleDescription,
                    Model,
                    Category,
                    Communications,
                    MaximumGramWeight,
                    Params});
                // Rows are first chained through Next: the first row becomes first, and each later
                // row is appended after last.
                Scale first = null;
                Scale last = null;
                foreach (object[] row in results)
				{
                    if (last == null)
                    {
                        first = new Scale();
                        last = first;
                    }
                    else
                    {
                        last.Next = new Scale();
                        last = last.Next;
                    }

                    // Loaded rows are marked as existing, and values go to the backing fields
                    // directly, so no setter flags them or raises events; each cast must match the
                    // column's type in ColumnTypes.
                    last.IsNewRecord = false;
                    last.Property.ScaleId = (int)row[0];
                    last.Property.Workstation = (string)row[1];
                    last.Property.ScaleOptionCode = (string)row[2];
                    last.Property.InterfaceClass = (string)row[3];
                    last.Property.ScaleDescription = (string)row[4];
                    last.Property.Model = (string)row[5];
                    last.Property.Category = (string)row[6];
                    last.Property.Communications = (string)row[7];
                    last.Property.MaximumGramWeight = (decimal)row[8];
                    last.Property.Params = (string)row[9];

                }
                // Walks the chain into a list and clears NeedsCommit on each record. Three rows
                // give first, second, third and a list of three; zero rows leave first null and
                // return an empty list.
                List<Scale> fList = new List<Scale>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    fList.Add(first);
                    first = first.Next;
                }
                return fList;
            }
            public static Scale SelectFirst(
                int?    ScaleId = null,
                string  Workstation = null,
                string  ScaleOptionCode = null,
                string  InterfaceClass = null,
                string  ScaleDescription = null,
                string  Model = null,
                string  Category = null,
                string  Communications = null,
                decimal ?   MaximumGramWeight = null,
                string  Params = null)
            {
                // Each argument left null is a wildcard, so calling with none returns the first
                // row of the whole table in whatever order the query yields.
                List<object[]> results = Manager.Select(SelectQuery, ColumnTypes, new object[]{
                    ScaleId,
                    Workstation,
                    ScaleOptionCode,
                    InterfaceClass,
                    ScaleDescription,
                    Model,
                    Category,
                    Communications,
                    MaximumGramWeight,
                    Params});
                Scale first = null;
                Scale last = null;
                // Every matching row is still read and chained, and the returned head keeps its
                // Next links to the others.
                foreach (object[] row in results)
				{
                    if (last == null)
                    {
                        first = new Scale();
                        last = first;
                    }
                    else
                    {
                        last.Next = new Scale();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;
                    last.Property.ScaleId = (int)row[0];
                    last.Property.Workstation = (string)row[1];
                    last.Property.ScaleOptionCode = (string)row[2];
                    last.Property.InterfaceClass = (string)row[3];
                    last.Property.ScaleDescription = (string)row[4];
                    last.Property.Model = (string)row[5];
                    last.Property.Category = (string)row[6];
                    last.Property.Communications = (string)row[7];
                    last.Property.MaximumGramWeight = (decimal)row[8];
                    last.Property.Params = (string)row[9];

                }
                // Only the returned head has NeedsCommit cleared; the result is null when no row
                // matched.
                if (first != null) first.NeedsCommit = false;
                if (first !=null)
                    return first;
                else
                    return null;
            }

            public static List<Scale> SelectWithQuery(string query,
                int?    ScaleId = null,
                string  Workstation = null,
                string  ScaleOptionCode = null,
                string  InterfaceClass = null,
                string  ScaleDescription = null,
                string  Model = null,
                string  Category = null,
                string  Communications = null,
                decimal ?   MaximumGramWeight = null,
                string  Params = null)
            {
                // The caller's query gets the ten filter values as placeholders 0 to 9 and must
                // return the same ten columns in ColumnTypes order, since each row is cast by
                // position.
                List<object[]> results = Manager.Select(query, ColumnTypes, new object[]{
                    ScaleId,
                    Workstation,
                    ScaleOptionCode,
                    InterfaceClass,
                    ScaleDescription,
                    Model,
                    Category,
                    Communications,
                    MaximumGramWeight,
                    Params});
                Scale first = null;
                Scale last = null;
                foreach (object[] row in results)
				{
                    if (last == null)
                    {
                        first = new Scale();
                        last = first;
                    }
                    else
                    {
                        last.Next = new Scale();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;
                    last.Property.ScaleId = (int)row[0];
                    last.Property.Workstation = (string)row[1];
                    last.Property.ScaleOptionCode = (string)row[2];
                    last.Property.InterfaceClass = (string)row[3];
                    last.Property.ScaleDescription = (string)row[4];
                    last.Property.Model = (string)row[5];
                    last.Property.Category = (string)row[6];
                    last.Property.Communications = (string)row[7];
                    last.Property.MaximumGramWeight = (decimal)row[8];
                    last.Property.Params = (string)row[9];

                }
                List<Scale> fList = new List<Scale>();
                while (first != null)
                {
                    first.NeedsCommit = false;
                    fList.Add(first);
                    first = first.Next;
                }
                return fList;
            }

            public static Scale SelectOne(int ScaleId)
            {
                // Filters on the id alone; the nine nulls turn off the other conditions, and an
                // unknown id leaves first null, which is returned.
                List<object[]> results = Manager.Select(SelectQuery, ColumnTypes, new object[] {
                    ScaleId,
                    null,null,null,null,null,null,null,null,null});
                Scale first = null;
                Scale last = null;
                foreach (object[] row in results)
				{
                    if (last == null)
                    {
                        first = new Scale();
                        last = first;
                    }
                    else
                    {
                        last.Next = new Scale();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;
                    last.Property.ScaleId = (int)row[0];
                    last.Property.Workstation = (string)row[1];
                    last.Property.ScaleOptionCode = (string)row[2];
                    last.Property.InterfaceClass = (string)row[3];
                    last.Property.ScaleDescription = (string)row[4];
                    last.Property.Model = (string)row[5];
                    last.Property.Category = (string)row[6];
                    last.Property.Communications = (string)row[7];
                    last.Property.MaximumGramWeight = (decimal)row[8];
                    last.Property.Params = (string)row[9];

                }
                if (first != null) first.NeedsCommit = false;
                return first;
            }

            public static int Delete(
                int?    ScaleId = null,
                string  Workstation = null,
                string  ScaleOptionCode = null,
                string  InterfaceClass = null,
                string  ScaleDescription = null,
                string  Model = null,
                string  Category = null,
                string  Communications = null,
                decimal ?   MaximumGramWeight = null,
                string  Params = null)
            {
                // Each non-null argument narrows the match and null arguments match any value; the
                // result is what Manager.Delete returns for DeleteQuery.
                return Manager.Delete(DeleteQuery, new object[] {
                    ScaleId,
                    Workstation,
                    ScaleOptionCode,
                    InterfaceClass,
                    ScaleDescription,
                    Model,
                    Category,
                    Communications,
                    MaximumGramWeight,
                    Params});
            }

            public static int Insert(
                string  Workstation = null,
                string  ScaleOptionCode = null,
                string  InterfaceClass = null,
                string  ScaleDescription = null,
                string  Model = null,
                string  Category = null,
                string  Communications = null,
                decimal ?   MaximumGramWeight = null,
                string  Params = null)
            {
                // The nine column values fill placeholders 0 to 8; Commit stores the returned int
                // as the new ScaleId.
                return Manager.Insert(InsertQuery, new object[] {
                Workstation,
                ScaleOptionCode,
                InterfaceClass,
                ScaleDescription,
                Model,
                Category,
                Communications,
                MaximumGramWeight,
                Params});
            }
            public static int Update(
                int?    ScaleId = null,
                string  Workstation = null,
                string  ScaleOptionCode = null,
                string  InterfaceClass = null,
                string  ScaleDescription = null,
                string  Model = null,
                string  Category = null,
                string  Communications = null,
                decimal ?   MaximumGramWeight = null,
                string  Params = null)
            {
                // The row is chosen by ScaleId alone and every other column is set from its
                // argument, so arguments left out are sent as null.
                return Manager.Update(UpdateQuery, new object[] {
                    ScaleId,
                    Workstation,
                    ScaleOptionCode,
                    InterfaceClass,
                    ScaleDescription,
                    Model,
                    Category,
                    Communications,
                    MaximumGramWeight,
                    Params});
            }
            /// <summary>
            /// True only while Commit runs; the finally block in Commit resets it even when the
            /// write throws.
            /// </summary>
            bool Committing = false;
            /// <summary>
            /// Makes the stored row match this object: normalize the strings, then Update when
            /// IsNewRecord is false, or Insert otherwise.
            /// </summary>
            public void Commit()
            {
                if (Committing) return;
                // A new record is always written; an existing one is written only when it has
                // unsaved edits.
                if (IsNewRecord == false && NeedsCommit == false) return; // we are committed
                this.NeedsCommit = false;
                Committing = true;
                try
                {
                // Strings pass through the public setters, so null becomes empty and over-long
                // text is cut to the column length, raising NeedsCommit and a change event.
                // Committing stops a handler that calls Commit again. Limits are 50 for
                // Workstation, ScaleOptionCode, Model and Category, 250 for InterfaceClass and
                // ScaleDescription, and 150 for Communications and Params.
                if (Workstation == null) Workstation = string.Empty;
                if (Workstation != null && Workstation.Length > 50)
                    Workstation = Workstation.Substring(0, 50);
                if (ScaleOptionCode == null) ScaleOptionCode = string.Empty;
                if (ScaleOptionCode != null && ScaleOptionCode.Length > 50)
                    ScaleOptionCode = ScaleOptionCode.Substring(0, 50);
                if (InterfaceClass == null) InterfaceClass = string.Empty;
                // For example, a 300-character InterfaceClass keeps characters 0 to 249.
                if (InterfaceClass != null && InterfaceClass.Length > 250)
                    InterfaceClass = InterfaceClass.Substring(0, 250);
                if (ScaleDescription == null) ScaleDescription = string.Empty;
                if (ScaleDescription != null && ScaleDescription.Length > 250)
                    ScaleDescription = ScaleDescription.Substring(0, 250);
                if (Model == null) Model = string.Empty;
                if (Model != null && Model.Length > 50)
                    Model = Model.Substring(0, 50);
                if (Category == null) Category = string.Empty;
                if (Category != null && Category.Length > 50)
                    Category = Category.Substring(0, 50);
                if (Communications == null) Communications = string.Empty;
                if (Communications != null && Communications.Length > 150)
                    Communications = Communications.Substring(0, 150);
                if (Params == null) Params = string.Empty;
                if (Params != null && Params.Length > 150)
                    Params = Params.Substring(0, 150);

                // The id comes from ScaleId, which both the selects and the insert branch fill.
                if (IsNewRecord == false)
                {
                    Update(
                        ScaleId,
                        Workstation,
                        ScaleOptionCode,
                        InterfaceClass,
                        ScaleDescription,
                        Model,
                        Category,
                        Communications,
                        MaximumGramWeight,
                        Params);
                }
                else
                {
                    // The id is written to the backing field, not through the ScaleId setter, so
                    // no event fires; the next line clears IsNewRecord instead.
                    Property.ScaleId = Insert(
                        Workstation,
                        ScaleOptionCode,
                        InterfaceClass,
                        ScaleDescription,
                        Model,
                        Category,
                        Communications,
                        MaximumGramWeight,
                        Params);
                    IsNewRecord = false;
                }
                }
                catch
                {
                    this.NeedsCommit = true;
                    throw;
                }
                finally
                {
                    Committing = false;
                }
            }
            /// <summary>
            /// Filter for Select; every field defaults to null, so new SelectParams() matches all
            /// rows.
            /// </summary>
            public class SelectParams
            {
                public int?    ScaleId = null;
                public string  Workstation = null;
                public string  ScaleOptionCode = null;
                public string  InterfaceClass = null;
                public string  ScaleDescription = null;
                public string  Model = null;
                public string  Category = null;
                public string  Communications = null;
                public decimal ?   MaximumGramWeight = null;
                public string  Params = null;
            }
            
        }
        [Serializable]
        public partial class SuggestedQuantity : Model, ISuggestedQuantity
        {

            /// <summary>
            /// SuggestedQuantity uses the same query pattern as Scale over six columns, with a null
            /// argument acting as a wildcard for its condition; this query returns only
            /// SuggestedQuantityId.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
SuggestedQuantityId
FROM
[SuggestedQuantity]
WHERE
({0} is null OR [SuggestedQuantityId] = {0})
 AND ({1} is null OR [ProductType] = {1})
 AND ({2} is null OR [QuantitySuggested] = {2})
 AND ({3} is null OR [ActualQuantity] = {3})
 AND ({4} is null OR [JobId] = {4})
 AND ({5} is null OR [MixId] = {5})
";

            /// <summary>
            /// With all six arguments null, every row matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [SuggestedQuantity] WHERE
({0} is null OR [SuggestedQuantityId] = {0})
 AND ({1} is null OR [ProductType] = {1})
 AND ({2} is null OR [QuantitySuggested] = {2})
 AND ({3} is null OR [ActualQuantity] = {3})
 AND ({4} is null OR [JobId] = {4})
 AND ({5} is null OR [MixId] = {5})
";
            /// <summary>
            /// Placeholders 0 to 4 take the five values in order; the id column is not inserted.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [SuggestedQuantity]
([ProductType]
,[QuantitySuggested]
,[ActualQuantity]
,[JobId]
,[MixId])
VALUES
(
{0}
,{1}
,{2}
,{3}
,{4}
)

";

            /// <summary>
            /// Placeholder 0 is the id in WHERE and 1 to 5 are the new values; a null id matches no
            /// row.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [SuggestedQuantity] SET
[ProductType] = {1}
,[QuantitySuggested] = {2}
,[ActualQuantity] = {3}
,[JobId] = {4}
,[MixId] = {5}
WHERE
([SuggestedQuantityId] = {0})
";

            /// <summary>
            /// The row[0] to row[5] casts in the select methods depend on this column order.
            /// </summary>
            internal const string SelectQuery = @"
SELECT
[SuggestedQuantityId]
,[ProductType]
,[QuantitySuggested]
,[ActualQuantity]
,[JobId]
,[MixId]
FROM
[SuggestedQuantity]
WHERE
({0} is null OR [SuggestedQuantityId] = {0})
 AND ({1} is null OR [ProductType] = {1})
 AND ({2} is null OR [QuantitySuggested] = {2})
 AND ({3} is null OR [ActualQuantity] = {3})
 AND ({4} is null OR [JobId] = {4})
 AND ({5} is null OR [MixId] = {5})
";

            #region Table Properties

            /// <summary>
            /// Created lazily per instance like Scale.Items; it is NonSerialized, so it is rebuilt
            /// empty after deserialization.
            /// </summary>
            public List<SuggestedQuantity> Items
            {
                get
                {
                    if (Property.Items == null) Property.Items = new List<SuggestedQuantity>();
                    return Property.Items;
                }
            }

            public BindingListView<SuggestedQuantity> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null) Property.BindingListItems = new BindingListView<SuggestedQuantity>(Items);
                    return Property.BindingListItems;
                }
            }
            public int?  SuggestedQuantityId
            {
                get { return Property.SuggestedQuantityId; }
                set
                {
                    if (Property.SuggestedQuantityId != value) this.NeedsCommit = true;
                    Property.SuggestedQuantityId = value;
                    // A non-null id marks an existing record for Commit, and null marks a new one.
                    if (value != null)
                        IsNewRecord = false;
                    else
                        IsNewRecord = true;
                    OnPropertyChanged("SuggestedQuantityId");
                }
            }
            public string ProductType
            {
                get { return Property.ProductType; }
                set
                {
                    if (Property.ProductType != value) this.NeedsCommit = true;
                    Property.ProductType = value;
                    OnPropertyChanged("ProductType"); }
            }
            public decimal QuantitySuggested
            {
                get { return Property.QuantitySuggested; }
                set
                {
                    if (Property.QuantitySuggested != value) this.NeedsCommit = true;
                    Property.QuantitySuggested = value;
                    OnPropertyChanged("QuantitySuggested"); }
            }
            public decimal ActualQuantity
            {
                get { return Property.ActualQuantity; }
                set
                {
                    if (Property.ActualQuantity != value) this.NeedsCommit = true;
                    Property.ActualQuantity = value;
                    OnPropertyChanged("ActualQuantity"); }
            }
            /// <summary>
            /// JobId is a plain int, so 0 stands for no job; the Job getter then caches an empty
            /// Job instead of reading one.
            /// </summary>
            public int JobId
            {
                get { return Property.JobId; }
                set
                {
                    if (Property.JobId != value) this.NeedsCommit = true;
                    Property.JobId = value;
                    OnPropertyChanged("JobId"); }
            }
            /// <summary>
            /// MixId is nullable, unlike JobId; null means no mix, and the Mix getter then returns
            /// null.
            /// </summary>
            public int?  MixId
            {
                get { return Property.MixId; }
                set
                {
                    if (Property.MixId != value) this.NeedsCommit = true;
                    Property.MixId = value;
                    OnPropertyChanged("MixId"); }
            }
            /// <summary>
            /// Write-only way to copy the id from a Job. NeedsCommit is raised before the check, so
            /// a null Job, or one with no JobId, still flags the record and then throws.
            /// </summary>
            public Job Set_JobId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.JobId != null)
                        JobId = (int)value.JobId;
                    else
                        throw new System.Exception("Assignment of Null Foreign Key");
                }
            }
            /// <summary>
            /// Same as Set_JobId for Mix: the record is flagged first, and the setter throws when
            /// the Mix or its MixId is null.
            /// </summary>
            public Mix Set_MixId
            {
                set
                {
                    NeedsCommit = true;
                    if (value != null && value.MixId != null)
                        MixId = (int)value.MixId;
                    else
                        throw new System.Exception("Assignment of Null Foreign Key");
                }
            }
            #endregion

            #region Relation Properties

            public Job Job
               {
                   get
                   {
                       // Once a Job is cached, it is returned without rereading, even if JobId has
                       // changed since.
                       if (Relation.Job != null) //lazy load
                           return Relation.Job;
                       // JobId 0 is treated as no job, and a new empty Job is cached instead;
                       // JobId 12 calls Job.SelectOne(12) once and reuses its result afterwards.
                       if (JobId != default(int))
                           Relation.Job = Job.SelectOne(JobId);
                       else
                           Relation.Job = new Job();

                       return Relation.Job;
                   }
                   set
                   {
                       if (Relation.Job != value) NeedsCommit = true; 
                       Relation.Job = value;
                       // The value must not be null, since its JobId is read right after it is
                       // stored. A Job with no id resets JobId to 0, the value used for no job.
                       if (value.JobId.HasValue)
                       {
                           if (JobId != value.JobId.Value) NeedsCommit = true;
                           JobId = value.JobId.Value;
                       }
                       else
                       {
                           JobId = default(int);
                       }
                   }
               }
            /// <summary>
            /// Loads by MixId and caches the result; while MixId is null nothing is cached and null
            /// is returned, so each later read checks again.
            /// </summary>
            public Mix Mix
               {
                   get
                   {
                       if (Relation.Mix != null) //lazy load
                           return Relation.Mix;
                       if (MixId != null)
                           Relation.Mix = Mix.SelectOne((int)MixId);

                       return Relation.Mix;
                   }
                   set
                   {
                       if (Relation.Mix != value) NeedsCommit = true; 
                       // The value must not be null; its MixId, null included, is copied into
                       // MixId through the notifying setter.
                       Relation.Mix = value;
                       if (MixId != value.MixId) NeedsCommit = true;
                       MixId = value.MixId;
                   }
               }
            #endregion
            /// <summary>
            /// Starts true; Select and SelectFirst clear it for loaded rows, and the property, Set_
            /// and relation setters raise it.
            /// </summary>
            public bool NeedsCommit = true;
            bool IsNewRecord = true;

            /// <summary>
            /// Chain link used by the select methods while reading rows, in the same way as
            /// Scale.Next.
            /// </summary>
            public SuggestedQuantity Next = null;
            
            #region Nested Classes

            /// <summary>
            /// JobId defaults to 0 and MixId to null, matching how the relation getters recognise
            /// no job and no mix.
            /// </summary>
            [Serializable]
            class Properties
            {
                #region Members

                public int?    SuggestedQuantityId = null;
                public string  ProductType = string.Empty;
                public decimal QuantitySuggested = default(decimal);
                public decimal ActualQuantity = default(decimal);
                public int  JobId = default(int);
                public int? MixId = null;
                [NonSerialized]
                public List<SuggestedQuantity> Items;

                [NonSerialized]
                public BindingListView<SuggestedQuantity> BindingListItems;
                #endregion
            }

            /// <summary>
            /// Caches for the Job and Mix getters; each stays null until it is first read or
            /// assigned.
            /// </summary>
            [Serializable]
            class Relations
            {

                #region Members
                public Job Job;
                public Mix Mix;
                #endregion

            }
            #endregion

            Properties Property = new Properties();

            Relations Relation = new Relations();

            bool Committing = false;

            /// <summary>
            /// new SuggestedQuantity() binds here: empty ProductType, zero quantities, JobId 0 and
            /// no MixId.
            /// </summary>
            public SuggestedQuantity()
            {
            }

            /// <summary>
            /// Writes the backing fields directly, so no event fires and the record stays new and
            /// flagged for its first commit.
            /// </summary>
            public SuggestedQuantity(string          ProductType  = "",
                decimal          QuantitySuggested = 0,
                decimal          ActualQuantity = 0,
                int          JobId  = 0,
                int?         MixId = null)
            {

                Property.ProductType  = ProductType;
                Property.QuantitySuggested  = QuantitySuggested;
                Property.ActualQuantity  = ActualQuantity;
                Property.JobId  = JobId;
                Property.MixId  = MixId;
            }

            /// <summary>
            /// Select query
            /// </summary>
            /// <returns>A new list of records from the database</returns>

            public static List<SuggestedQuantity> Select(SelectParams sp)
            {
                // The SelectParams fields become the six filter values in placeholder order; nulls
                // do not filter.
                int?    SuggestedQuantityId         = sp.SuggestedQuantityId;
                string  ProductType                 = sp.ProductType;
                decimal? QuantitySuggested = sp.QuantitySuggested;
                decimal? ActualQuantity = sp.ActualQuantity;
                int? JobId = sp.JobId;
                int? MixId = sp.MixId;
                List<object[]> results = Manager.Select(SelectQuery, ColumnTypes, new object[] {
                    SuggestedQuantityId,
                    ProductType,
                    QuantitySuggested,
                    ActualQuantity,
                    JobId,
                    MixId});
                // Rows are chained through Next and then copied into the list, as in Scale.Select.
                SuggestedQuantity first = null;
                SuggestedQuantity last = null;
                foreach (object[] row in results)
				{
                    if (last == null)
                    {
                        first = new SuggestedQuantity();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SuggestedQuantity();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;
                    last.Property.SuggestedQuantityId = (int)row[0];
                    last.Property.ProductType = (string)row[1];
                    last.Property.QuantitySuggested = (decimal)row[2];
                    last.Property.ActualQuantity = (decimal)row[3];
                    last.Property.JobId = (int)row[4];
                    // The (int?) cast keeps MixId nullable; the other casts need values of exactly
                    // the listed types.
                    last.Property.MixId = (int?)row[5];

                }
                List<SuggestedQuantity> fList = new List<SuggestedQuantity>();
                while (first != null)
                {
                    // Loaded values went to the backing fields, so only this line clears the
                    // initial NeedsCommit of each record.
                    first.NeedsCommit = false;
                    fList.Add(first);
                    first = first.Next;
                }
                return fList;
            }
            /// <summary>
            /// SelectFirst query
            /// </summary>
            public static SuggestedQuantity SelectFirst(
                int?    SuggestedQuantityId = null,
                string  ProductType = null,
                decimal ?   QuantitySuggested = null,
                decimal ?   ActualQuantity = null,
                int?    JobId = null,
                int?    MixId = null)
            {
                // All matching rows are read and chained; the head is returned with NeedsCommit
                // cleared, or null when no row matched.
                List<object[]> results = Manager.Select(SelectQuery, ColumnTypes, new object[]{
                    SuggestedQuantityId,
                    ProductType,
                    QuantitySuggested,
                    ActualQuantity,
                    JobId,
                    MixId});
                SuggestedQuantity first = null;
                SuggestedQuantity last = null;
                foreach (object[] row in results)
				{
                    if (last == null)
                    {
                        first = new SuggestedQuantity();
                        last = first;
                    }
                    else
                    {
                        last.Next = new SuggestedQuantity();
                        last = last.Next;
                    }

                    last.IsNewRecord = false;
                    last.Property.SuggestedQuantityId = (int)row[0];
                    last.Property.ProductType = (string)row[1];
                    last.Property.QuantitySuggested = (decimal)row[2];
                    last.Property.ActualQuantity = (decimal)row[3];
                    last.Property.JobId = (int)row[4];
                    last.Property.MixId = (int?)row[5];

                }
                if (first != null) first.NeedsCommit = false;
                if (first !=null)
                    return first;
                else
                    return null;
            }
        }
    }
}

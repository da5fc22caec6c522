// This file was automatically generated.
namespace UserData
{
 public partial class Manager
 {
  [System.Serializable]
  public partial class CustomColor :  MVC.Model, ICustomColor
  {
   /// <summary>
   /// Created on first read and kept in Property, so every later read returns the same list
   /// instance; BindingListItems wraps this same instance, so items added here also show through
   /// the view.
   /// </summary>
   public System.Collections.Generic.List<CustomColor> Items 
   {
    get
    {
     if (Property.Items == null) Property.Items = new System.Collections.Generic.List<CustomColor>();
     return Property.Items;
    }
   }
   /// <summary>
   /// Built once, over the list that Items returns, and cached in Property; since Items always
   /// hands back that one instance, the view and Items keep sharing their contents.
   /// </summary>
   public Equin.ApplicationFramework.BindingListView<CustomColor> BindingListItems 
   {
    get
    {
     if(Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<CustomColor>(Items) ;
     return Property.BindingListItems;
    }
   }
   public System.Nullable<System.Int32> CustomColorId 
   {
    get 
    {
     return Property.CustomColorId;
    }
    set 
    {
     // NeedsCommit is only ever raised by the setters, never cleared, so assigning the current
     // value leaves it as it was; nothing in this class sets it back to false except ToList and
     // SelectFirst.
     if (Property.CustomColorId != value) NeedsCommit = true;
     Property.CustomColorId = value;
     // IsNewRecord follows the key: setting 42 marks the object as an existing row, and setting
     // null marks it new again.
     if (value != null)IsNewRecord = false;
     else IsNewRecord = true;
     // PropertyChanged is raised on every assignment, even when the value did not change.
     OnPropertyChanged("CustomColorId");
    }
   }
   public string ColorDescription 
   {
    get 
    {
     return Property.ColorDescription;
    }
    set 
    {
     // The string setters compare with string equality, so changing "" to null, or null to "",
     // counts as a change and raises NeedsCommit.
     if (Property.ColorDescription != value) NeedsCommit = true;
     Property.ColorDescription = value;
     OnPropertyChanged("ColorDescription");
    }
   }
   public string Layer 
   {
    get 
    {
     return Property.Layer;
    }
    set 
    {
     if (Property.Layer != value) NeedsCommit = true;
     Property.Layer = value;
     OnPropertyChanged("Layer");
    }
   }
   public string LayerDescription 
   {
    get 
    {
     return Property.LayerDescription;
    }
    set 
    {
     if (Property.LayerDescription != value) NeedsCommit = true;
     Property.LayerDescription = value;
     OnPropertyChanged("LayerDescription");
    }
   }
   public string Customer 
   {
    get 
    {
     return Property.Customer;
    }
    set 
    {
     if (Property.Customer != value) NeedsCommit = true;
     Property.Customer = value;
     OnPropertyChanged("Customer");
    }
   }
   public string SprayoutCardNumber 
   {
    get 
    {
     return Property.SprayoutCardNumber;
    }
    set 
    {
     if (Property.SprayoutCardNumber != value) NeedsCommit = true;
     Property.SprayoutCardNumber = value;
     OnPropertyChanged("SprayoutCardNumber");
    }
   }
   public string Notes 
   {
    get 
    {
     return Property.Notes;
    }
    set 
    {
     if (Property.Notes != value) NeedsCommit = true;
     Property.Notes = value;
     OnPropertyChanged("Notes");
    }
   }
   public string PaintSystemNumber 
   {
    get 
    {
     return Property.PaintSystemNumber;
    }
    set 
    {
     if (Property.PaintSystemNumber != value) NeedsCommit = true;
     Property.PaintSystemNumber = value;
     OnPropertyChanged("PaintSystemNumber");
    }
   }
   public string PaintSystemDescription 
   {
    get 
    {
     return Property.PaintSystemDescription;
    }
    set 
    {
     if (Property.PaintSystemDescription != value) NeedsCommit = true;
     Property.PaintSystemDescription = value;
     OnPropertyChanged("PaintSystemDescription");
    }
   }
   public string Make 
   {
    get 
    {
     return Property.Make;
    }
    set 
    {
     if (Property.Make != value) NeedsCommit = true;
     Property.Make = value;
     OnPropertyChanged("Make");
    }
   }
   public string Model 
   {
    get 
    {
     return Property.Model;
    }
    set 
    {
     if (Property.Model != value) NeedsCommit = true;
     Property.Model = value;
     OnPropertyChanged("Model");
    }
   }
   public string OEMCode_1 
   {
    get 
    {
     return Property.OEMCode_1;
    }
    set 
    {
     if (Property.OEMCode_1 != value) NeedsCommit = true;
     Property.OEMCode_1 = value;
     OnPropertyChanged("OEMCode_1");
    }
   }
   public string OEMCode_2 
   {
    get 
    {
     return Property.OEMCode_2;
    }
    set 
    {
     if (Property.OEMCode_2 != value) NeedsCommit = true;
     Property.OEMCode_2 = value;
     OnPropertyChanged("OEMCode_2");
    }
   }
   public string FormulaNumber 
   {
    get 
    {
     return Property.FormulaNumber;
    }
    set 
    {
     if (Property.FormulaNumber != value) NeedsCommit = true;
     Property.FormulaNumber = value;
     OnPropertyChanged("FormulaNumber");
    }
   }
   public string FormulaPrefix 
   {
    get 
    {
     return Property.FormulaPrefix;
    }
    set 
    {
     if (Property.FormulaPrefix != value) NeedsCommit = true;
     Property.FormulaPrefix = value;
     OnPropertyChanged("FormulaPrefix");
    }
   }
   public string FormulaSuffix 
   {
    get 
    {
     return Property.FormulaSuffix;
    }
    set 
    {
     if (Property.FormulaSuffix != value) NeedsCommit = true;
     Property.FormulaSuffix = value;
     OnPropertyChanged("FormulaSuffix");
    }
   }
   public string ApplicationLocation 
   {
    get 
    {
     return Property.ApplicationLocation;
    }
    set 
    {
     if (Property.ApplicationLocation != value) NeedsCommit = true;
     Property.ApplicationLocation = value;
     OnPropertyChanged("ApplicationLocation");
    }
   }
   public System.Nullable<System.DateTime> RevisionDate 
   {
    get 
    {
     return Property.RevisionDate;
    }
    set 
    {
     // Nullable comparison counts null against a date as a change, while null against null, or two
     // equal dates, leaves NeedsCommit alone.
     if (Property.RevisionDate != value) NeedsCommit = true;
     Property.RevisionDate = value;
     OnPropertyChanged("RevisionDate");
    }
   }
   public bool IsDeleted 
   {
    get 
    {
     return Property.IsDeleted;
    }
    set 
    {
     // This only changes the in-memory flag; MarkAsDeleteQuery is the statement that sets the
     // column on a stored row by key.
     if (Property.IsDeleted != value) NeedsCommit = true;
     Property.IsDeleted = value;
     OnPropertyChanged("IsDeleted");
    }
   }
   public System.Collections.Generic.List<CustomColorComment>  CustomColorComments 
   {
    get
    {
     // Once Relation holds a list, it is returned as is, so it is not reloaded when CustomColorId
     // changes later.
     if (Relation.CustomColorComments != null) return Relation.CustomColorComments;
     // With no key, an empty list is cached and no query runs; because that list is then non-null,
     // assigning a key afterwards still returns the cached empty list.
     if(CustomColorId != null)
      {
       // Only the key is set on the params, so any other filters are whatever SelectParams sets by
       // default.
       Relation.CustomColorComments = UserData.Manager.CustomColorComment.Select(new UserData.Manager.CustomColorComment.SelectParams()
             { 
              CustomColorId = CustomColorId,
              }
            );
      }
      else Relation.CustomColorComments = new System.Collections.Generic.List<CustomColorComment>();
     return Relation.CustomColorComments;
    }
   }
   public System.Collections.Generic.List<CustomColorIngredient>  CustomColorIngredients 
   {
    get
    {
     // Loaded and cached the same way as CustomColorComments: the first read queries by
     // CustomColorId, and a null key caches an empty list.
     if (Relation.CustomColorIngredients != null) return Relation.CustomColorIngredients;
     if(CustomColorId != null)
      {
       Relation.CustomColorIngredients = UserData.Manager.CustomColorIngredient.Select(new UserData.Manager.CustomColorIngredient.SelectParams()
             { 
              CustomColorId = CustomColorId,
              }
            );
      }
      else Relation.CustomColorIngredients = new System.Collections.Generic.List<CustomColorIngredient>();
     return Relation.CustomColorIngredients;
    }
   }
   /// <summary>
   /// Starts true, so a newly built object counts as having unsaved changes; rows loaded through
   /// ToList or SelectFirst have it cleared.
   /// </summary>
   public bool NeedsCommit = true;
   /// <summary>
   /// Links the objects built from one result set into a chain, in row order; ToList walks this
   /// chain, and the last object's Next stays null.
   /// </summary>
   public CustomColor Next = null;
   /// <summary>
   /// Holds the column values; the property setters and ReadRows both write here, but ReadRows
   /// writes directly and so raises no PropertyChanged.
   /// </summary>
   private CustomColor.Properties Property = new CustomColor.Properties();
   /// <summary>
   /// Caches the related lists loaded by CustomColorComments and CustomColorIngredients.
   /// </summary>
   private CustomColor.Relations Relation = new CustomColor.Relations();
   private bool Committing = false;
   public CustomColor() {}
   /// <summary>
   /// Starts true; ReadRows clears it for loaded rows, and the CustomColorId setter keeps it in
   /// step with the key.
   /// </summary>
   bool IsNewRecord = true;
   /// <summary>
   /// Sets only Property, so no change events fire and CustomColorId stays null; the object
   /// therefore remains a new record with NeedsCommit true. SprayoutCardNumber defaults to null
   /// while the other strings default to "".
   /// </summary>
   public CustomColor(string ColorDescription = "", string Layer = "", string LayerDescription = "", string Customer = "", string SprayoutCardNumber = null, string Notes = "", string PaintSystemNumber = "", string PaintSystemDescription = "", string Make = "", string Model = "", string OEMCode_1 = "", string OEMCode_2 = "", string FormulaNumber = "", string FormulaPrefix = "", string FormulaSuffix = "", string ApplicationLocation = "", System.Nullable<System.DateTime> RevisionDate = null, bool IsDeleted = false )
   {
    Property.ColorDescription = ColorDescription;
    Property.Layer = Layer;
    Property.LayerDescription = LayerDescription;
    Property.Customer = Customer;
    Property.SprayoutCardNumber = SprayoutCardNumber;
    Property.Notes = Notes;
    Property.PaintSystemNumber = PaintSystemNumber;
    Property.PaintSystemDescription = PaintSystemDescription;
    Property.Make = Make;
    Property.Model = Model;
    Property.OEMCode_1 = OEMCode_1;
    Property.OEMCode_2 = OEMCode_2;
    Property.FormulaNumber = FormulaNumber;
    Property.FormulaPrefix = FormulaPrefix;
    Property.FormulaSuffix = FormulaSuffix;
    Property.ApplicationLocation = ApplicationLocation;
    Property.RevisionDate = RevisionDate;
    Property.IsDeleted = IsDeleted;
   }
   /// <summary>
   /// The JalroZa brand reads through SelectQueryJalroZa, and every other brand uses SelectQuery.
   /// The parameter array order must match the {0}..{18} placeholders and the column order that
   /// ReadRows reads.
   /// </summary>
   public static System.Collections.Generic.List<CustomColor> Select(CustomColor.SelectParams sp)
   {
    // Index n in this array fills placeholder {n}; a null entry turns that clause into "null is
    // null OR ...", which drops the filter, so a params object with every field null would match
    // all rows.
    object[] parameters = new object[] { sp.CustomColorId, sp.ColorDescription, sp.Layer, sp.LayerDescription, sp.Customer, sp.SprayoutCardNumber, sp.Notes, sp.PaintSystemNumber, sp.PaintSystemDescription, sp.Make, sp.Model, sp.OEMCode_1, sp.OEMCode_2, sp.FormulaNumber, sp.FormulaPrefix, sp.FormulaSuffix, sp.ApplicationLocation, sp.RevisionDate, sp.IsDeleted };
    System.Collections.Generic.List<object[]> rows;
    if (ConfigurationSettings.Configuration.BrandConfiguration == ConfigurationSettings.Configuration.eBrandConfiguration.JalroZa)
     rows = Manager.Select(SelectQueryJalroZa, ColumnTypes, parameters);
    else
     rows = Manager.Select(SelectQuery, ColumnTypes, parameters);
    // ToList clears NeedsCommit on every loaded object; with no rows ReadRows returns null and the
    // result is an empty list.
    return ToList(ReadRows(rows, true));
   }
   /// <summary>
   /// Uses SelectQuery for every brand. IsDeleted is a plain bool defaulting to false, so unlike
   /// the other arguments it cannot be passed as null.
   /// </summary>
   public static CustomColor SelectFirst(System.Nullable<System.Int32> CustomColorId = null, string ColorDescription = null, string Layer = null, string LayerDescription = null, string Customer = null, string SprayoutCardNumber = null, string Notes = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode_1 = null, string OEMCode_2 = null, string FormulaNumber = null, string FormulaPrefix = null, string FormulaSuffix = null, string ApplicationLocation = null, System.Nullable<System.DateTime> RevisionDate = null, bool IsDeleted = false)
   {
    System.Collections.Generic.List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, new object[] { CustomColorId, ColorDescription, Layer, LayerDescription, Customer, SprayoutCardNumber, Notes, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode_1, OEMCode_2, FormulaNumber, FormulaPrefix, FormulaSuffix, ApplicationLocation, RevisionDate, IsDeleted });
    // ReadRows builds objects for all matching rows, not just one; the rest stay reachable through
    // Next.
    CustomColor first = ReadRows(rows, true);
    // Only the returned head has NeedsCommit cleared; objects further along its Next chain keep
    // the default true.
    if (first != null) first.NeedsCommit = false;
    return first;
   }
   /// <summary>
   /// The caller's query gets the same 19 arguments as {0}..{18} and must return its columns in the
   /// order ReadRows reads them, CustomColorId first and IsDeleted last.
   /// </summary>
   public static System.Collections.Generic.List<CustomColor> SelectWithQuery(string query, System.Nullable<System.Int32> CustomColorId = null, string ColorDescription = null, string Layer = null, string LayerDescription = null, string Customer = null, string SprayoutCardNumber = null, string Notes = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode_1 = null, string OEMCode_2 = null, string FormulaNumber = null, string FormulaPrefix = null, string FormulaSuffix = null, string ApplicationLocation = null, System.Nullable<System.DateTime> RevisionDate = null, bool IsDeleted = false)
   {
    System.Collections.Generic.List<object[]> rows = Manager.Select(query, ColumnTypes, new object[] { CustomColorId, ColorDescription, Layer, LayerDescription, Customer, SprayoutCardNumber, Notes, PaintSystemNumber, PaintSystemDescription, Make, Model, OEMCode_1, OEMCode_2, FormulaNumber, FormulaPrefix, FormulaSuffix, ApplicationLocation, RevisionDate, IsDeleted });
    return ToList(ReadRows(rows, true));
   }
   /// <summary>
   /// Returns the head of a Next-linked chain, or null when rows is empty. Values go straight into
   /// Property, so the setters' NeedsCommit and IsNewRecord logic does not run here.
   /// </summary>
   private static CustomColor ReadRows(System.Collections.Generic.List<object[]> rows, bool markExisting)
   {
    CustomColor first = null;
    CustomColor last = null;
    foreach (object[] row in rows)
    {
     CustomColor item = new CustomColor();
     // The first object becomes the head; each later one is linked from the previous object's
     // Next, so row order is kept.
     if (last == null) first = item;
     else last.Next = item;
     last = item;
     // Select, SelectFirst and SelectWithQuery pass true here: their rows came from the database.
     if (markExisting) item.IsNewRecord = false;
     // Unboxing into int throws if row[0] is null, so every row must carry a key.
     item.Property.CustomColorId = (int)row[0];
     item.Property.ColorDescription = (string)row[1];
     item.Property.Layer = (string)row[2];
     item.Property.LayerDescription = (string)row[3];
     item.Property.Customer = (string)row[4];
     item.Property.SprayoutCardNumber = (string)row[5];
     item.Property.Notes = (string)row[6];
     item.Property.PaintSystemNumber = (string)row[7];
     item.Property.PaintSystemDescription = (string)row[8];
     item.Property.Make = (string)row[9];
     item.Property.Model = (string)row[10];
     item.Property.OEMCode_1 = (string)row[11];
     item.Property.OEMCode_2 = (string)row[12];
     item.Property.FormulaNumber = (string)row[13];
     item.Property.FormulaPrefix = (string)row[14];
     item.Property.FormulaSuffix = (string)row[15];
     item.Property.ApplicationLocation = (string)row[16];
     // The cast to a nullable date lets a null in this column come through as null.
     item.Property.RevisionDate = (System.Nullable<System.DateTime>)row[17];
     // A null IsDeleted value reads as false, so only a stored true marks the object deleted.
     item.Property.IsDeleted = ((System.Nullable<bool>)row[18]) ?? false;
    }
    return first;
   }
   private static System.Collections.Generic.List<CustomColor> ToList(CustomColor first)
   {
    System.Collections.Generic.List<CustomColor> result = new System.Collections.Generic.List<CustomColor>();
    // Follows Next until it reaches null, so a null head gives an empty list.
    for (CustomColor item = first; item != null; item = item.Next)
    {
     item.NeedsCommit = false;
     result.Add(item);
    }
    return result;
   }
   /// <summary>
   /// Uses the same optional filters as SelectQuery but returns only the key column.
   /// </summary>
   internal const string IdsQuery = @"
SELECT
CustomColorId
FROM
[CustomColor]
WHERE
({0} is null OR [CustomColorId] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [Layer] = {2})
 AND ({3} is null OR [LayerDescription] = {3})
 AND ({4} is null OR [Customer] = {4})
 AND ({5} is null OR [SprayoutCardNumber] = {5})
 AND ({6} is null OR [Notes] = {6})
 AND ({7} is null OR [PaintSystemNumber] = {7})
 AND ({8} is null OR [PaintSystemDescription] = {8})
 AND ({9} is null OR [Make] = {9})
 AND ({10} is null OR [Model] = {10})
 AND ({11} is null OR [OEMCode_1] = {11})
 AND ({12} is null OR [OEMCode_2] = {12})
 AND ({13} is null OR [FormulaNumber] = {13})
 AND ({14} is null OR [FormulaPrefix] = {14})
 AND ({15} is null OR [FormulaSuffix] = {15})
 AND ({16} is null OR [ApplicationLocation] = {16})
 AND ({17} is null OR [RevisionDate] = {17})
 AND ({18} is null OR IsDeleted = {18})
";
   /// <summary>
   /// A null parameter drops its filter here too, so passing null for all 19 parameters matches,
   /// and deletes, every row.
   /// </summary>
   internal const string DeleteQuery = @"
DELETE FROM [CustomColor] WHERE
({0} is null OR [CustomColorId] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [Layer] = {2})
 AND ({3} is null OR [LayerDescription] = {3})
 AND ({4} is null OR [Customer] = {4})
 AND ({5} is null OR [SprayoutCardNumber] = {5})
 AND ({6} is null OR [Notes] = {6})
 AND ({7} is null OR [PaintSystemNumber] = {7})
 AND ({8} is null OR [PaintSystemDescription] = {8})
 AND ({9} is null OR [Make] = {9})
 AND ({10} is null OR [Model] = {10})
 AND ({11} is null OR [OEMCode_1] = {11})
 AND ({12} is null OR [OEMCode_2] = {12})
 AND ({13} is null OR [FormulaNumber] = {13})
 AND ({14} is null OR [FormulaPrefix] = {14})
 AND ({15} is null OR [FormulaSuffix] = {15})
 AND ({16} is null OR [ApplicationLocation] = {16})
 AND ({17} is null OR [RevisionDate] = {17})
 AND ({18} is null OR IsDeleted = {18})
";
   /// <summary>
   /// CustomColorId is left out of the column list, so the numbering shifts: {0} is
   /// ColorDescription and {17} is IsDeleted, one lower than in the select and update statements.
   /// </summary>
   internal const string InsertQuery = @"
INSERT INTO [CustomColor]
([ColorDescription]
,[Layer]
,[LayerDescription]
,[Customer]
,[SprayoutCardNumber]
,[Notes]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[Make]
,[Model]
,[OEMCode_1]
,[OEMCode_2]
,[FormulaNumber]
,[FormulaPrefix]
,[FormulaSuffix]
,[ApplicationLocation]
,[RevisionDate]
,IsDeleted)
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
,{11}
,{12}
,{13}
,{14}
,{15}
,{16}
,{17}
)

";
   /// <summary>
   /// Keeps the Select parameter order: {0} is the key used only in the WHERE clause, and {1}..{18}
   /// set the other columns, so every column is written, changed or not.
   /// </summary>
   internal const string UpdateQuery = @"
UPDATE [CustomColor] SET
[ColorDescription] = {1}
,[Layer] = {2}
,[LayerDescription] = {3}
,[Customer] = {4}
,[SprayoutCardNumber] = {5}
,[Notes] = {6}
,[PaintSystemNumber] = {7}
,[PaintSystemDescription] = {8}
,[Make] = {9}
,[Model] = {10}
,[OEMCode_1] = {11}
,[OEMCode_2] = {12}
,[FormulaNumber] = {13}
,[FormulaPrefix] = {14}
,[FormulaSuffix] = {15}
,[ApplicationLocation] = {16}
,[RevisionDate] = {17}
,IsDeleted = {18}
WHERE
([CustomColorId] = {0})
";
   /// <summary>
   /// Takes only the key as {0} and sets the flag on that row without removing it.
   /// </summary>
   internal const string MarkAsDeleteQuery = @"UPDATE CustomColor SET IsDeleted = 1 where CustomColorId = {0}";
   /// <summary>
   /// The column order here fixes the indexes ReadRows reads: 0 is CustomColorId and 18 is
   /// IsDeleted.
   /// </summary>
   internal const string SelectQuery = @"
SELECT
[CustomColorId]
,[ColorDescription]
,[Layer]
,[LayerDescription]
,[Customer]
,[SprayoutCardNumber]
,[Notes]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[Make]
,[Model]
,[OEMCode_1]
,[OEMCode_2]
,[FormulaNumber]
,[FormulaPrefix]
,[FormulaSuffix]
,[ApplicationLocation]
,[RevisionDate]
,IsDeleted
FROM
[CustomColor]
WHERE
({0} is null OR [CustomColorId] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [Layer] = {2})
 AND ({3} is null OR [LayerDescription] = {3})
 AND ({4} is null OR [Customer] = {4})
 AND ({5} is null OR [SprayoutCardNumber] = {5})
 AND ({6} is null OR [Notes] = {6})
 AND ({7} is null OR [PaintSystemNumber] = {7})
 AND ({8} is null OR [PaintSystemDescription] = {8})
 AND ({9} is null OR [Make] = {9})
 AND ({10} is null OR [Model] = {10})
 AND ({11} is null OR [OEMCode_1] = {11})
 AND ({12} is null OR [OEMCode_2] = {12})
 AND ({13} is null OR [FormulaNumber] = {13})
 AND ({14} is null OR [FormulaPrefix] = {14})
 AND ({15} is null OR [FormulaSuffix] = {15})
 AND ({16} is null OR [ApplicationLocation] = {16})
 AND ({17} is null OR [RevisionDate] = {17})
 AND ({18} is null or IsDeleted = {18})
";
   /// <summary>
   /// Chosen by Select when BrandConfiguration is JalroZa; its column list and filters are the same
   /// as SelectQuery's, so ReadRows reads its rows with the same indexes.
   /// </summary>
   internal const string SelectQueryJalroZa = @"
SELECT
[CustomColorId]
,[ColorDescription]
,[Layer]
,[LayerDescription]
,[Customer]
,[SprayoutCardNumber]
,[Notes]
,[PaintSystemNumber]
,[PaintSystemDescription]
,[Make]
,[Model]
,[OEMCode_1]
,[OEMCode_2]
,[FormulaNumber]
,[FormulaPrefix]
,[FormulaSuffix]
,[ApplicationLocation]
,[RevisionDate]
,IsDeleted
FROM
[CustomColor]
WHERE
({0} is null OR [CustomColorId] = {0})
 AND ({1} is null OR [ColorDescription] = {1})
 AND ({2} is null OR [Layer] = {2})
 AND ({3} is null OR [LayerDescription] = {3})
 AND ({4} is null OR [Customer] = {4})
 AND ({5} is null OR [SprayoutCardNumber] = {5})
 AND ({6} is null OR [Notes] = {6})
 AND ({7} is null OR [PaintSystemNumber] = {7})
 AND ({8} is null OR [PaintSystemDescription] = {8})
 AND ({9} is null OR [Make] = {9})
 AND ({10} is null OR [Model] = {10})
 AND ({11} is null OR [OEMCode_1] = {11})
 AND ({12} is null OR [OEMCode_2] = {12})
 AND ({13} is null OR [FormulaNumber] = {13})
 AND ({14} is null OR [FormulaPrefix] = {14})
 AND ({15} is null OR [FormulaSuffix] = {15})
 AND ({16} is null OR [ApplicationLocation] = {16})
 AND ({17} is null OR [RevisionDate] = {17})
 AND ({18} is null or IsDeleted = {18})
";
  }
 }
}

/*
 * Maps two tables to objects, CustomColor and CustomColorApplication, each keeping its field
 * values in a private Properties object along with new-record and dirty flags and a Next link.
 * Static methods turn loose filter arguments into parameter arrays whose positions match the {n}
 * placeholders of the SQL text. A null argument drops that condition, and the Manager helpers run
 * the text. Reads chain objects through Next in row order and clear the dirty flag on what they
 * hand back. CustomColor.Commit trims its strings, writes the record by Update or Insert, then
 * stamps and commits its child comment and ingredient lists.
 */
using System;
using System.Data;

namespace UserData{
	public partial class Manager {
		public partial class CustomColor : MVC.Model, ICustomColor {
			/// <summary>
			/// Only the id is passed. Every other slot, IsDeleted included, is null, so those
			/// conditions are all true and the row matches whether or not it is flagged deleted.
			/// Returns null when nothing matches. If several rows come back, they hang off the
			/// result through Next, but only the head has NeedsCommit cleared.
			/// </summary>
			public static CustomColor SelectOne(int CustomColorId){
				// Each condition reads ({n} is null OR column = {n}). Slot n of the array below
				// fills it, and a null slot turns the condition off. The selected column order is
				// the order of ColumnTypes and of the row indices read below.
				global::System.Collections.Generic.List<object[]> rows = Manager.Select(@"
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
", ColumnTypes, new object[]{ CustomColorId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null });

				CustomColor firstItem = null;
				CustomColor prevItem = null;

				// The first row makes the head, and each later row is appended through the
				// previous item's Next, so prevItem always points at the tail.
				foreach(object[] row in rows){
					if(prevItem == null){
						firstItem = new CustomColor();
						prevItem  = firstItem;
					}else{
						prevItem.Next = new CustomColor();
						prevItem = prevItem.Next;
					}

					// Marked as existing so that a later Commit takes the Update branch instead of
					// inserting. Values are written straight into Property.
					prevItem.IsNewRecord = false;
					prevItem.Property.CustomColorId = (int)row[0];
					prevItem.Property.ColorDescription = (string)row[1];
					prevItem.Property.Layer = (string)row[2];
					prevItem.Property.LayerDescription = (string)row[3];
					prevItem.Property.Customer = (string)row[4];
					prevItem.Property.SprayoutCardNumber = (string)row[5];
					prevItem.Property.Notes = (string)row[6];
					prevItem.Property.PaintSystemNumber = (string)row[7];
					prevItem.Property.PaintSystemDescription = (string)row[8];
					prevItem.Property.Make = (string)row[9];
					prevItem.Property.Model = (string)row[10];
					prevItem.Property.OEMCode_1 = (string)row[11];
					prevItem.Property.OEMCode_2 = (string)row[12];
					prevItem.Property.FormulaNumber = (string)row[13];
					prevItem.Property.FormulaPrefix = (string)row[14];
					prevItem.Property.FormulaSuffix = (string)row[15];
					prevItem.Property.ApplicationLocation = (string)row[16];
					prevItem.Property.RevisionDate = (DateTime?)row[17];
					// A null IsDeleted in the row becomes false.
					prevItem.Property.IsDeleted = (bool?)row[18] ?? false;

				}

				if(firstItem != null) firstItem.NeedsCommit = false;

				return firstItem;
			}

			/// <summary>
			/// With an id, this deletes that color's comments and ingredients (the id goes in the
			/// second position of their Delete) before the color row itself. Without one, it first
			/// looks up the ids matching the filter and deletes each of them, children first,
			/// through a recursive call with only the id; the filtered delete then runs. IsDeleted
			/// is a plain bool, so it is always sent as a value and never switches its condition
			/// off. The count returned is the one from the final Manager.Delete call.
			/// </summary>
			public static int Delete(int? CustomColorId = null, string ColorDescription = null, string Layer = null, string LayerDescription = null, string Customer = null, string SprayoutCardNumber = null, string Notes = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode_1 = null, string OEMCode_2 = null, string FormulaNumber = null, string FormulaPrefix = null, string FormulaSuffix = null, string ApplicationLocation = null, DateTime? RevisionDate = null, bool IsDeleted = false){
				if(CustomColorId != null){
					UserData.Manager.CustomColorComment.Delete(null, CustomColorId, null, null);
					UserData.Manager.CustomColorIngredient.Delete(null, CustomColorId, null, null, null, null);
				}else{
					// The id lookup receives the same nineteen-slot array as the final delete, so
					// both use the same filter; its single column is read as int.
					global::System.Collections.Generic.List<object[]> ids = Manager.Select(IdsQuery, new Type[]{typeof(int)}, new object[]{ CustomColorId,ColorDescription,Layer,LayerDescription,Customer,SprayoutCardNumber,Notes,PaintSystemNumber,PaintSystemDescription,Make,Model,OEMCode_1,OEMCode_2,FormulaNumber,FormulaPrefix,FormulaSuffix,ApplicationLocation,RevisionDate,IsDeleted });
					foreach(object[] id in ids){
						int CustomColorIdDel = (int)id[0];
						// Only the id is named, so this call takes the branch above, and IsDeleted
						// stays at its default false.
						Delete(CustomColorId: CustomColorIdDel);
					}
				}
				// The slot order must match the placeholders: id first, then the fields in table
				// order, and IsDeleted last.
				return Manager.Delete(DeleteQuery, new object[]{ CustomColorId,ColorDescription,Layer,LayerDescription,Customer,SprayoutCardNumber,Notes,PaintSystemNumber,PaintSystemDescription,Make,Model,OEMCode_1,OEMCode_2,FormulaNumber,FormulaPrefix,FormulaSuffix,ApplicationLocation,RevisionDate,IsDeleted });
			}

			/// <summary>
			/// There is no id slot here, so the array starts at ColorDescription. Commit stores the
			/// returned int as the new CustomColorId, so whatever Manager.Insert returns is treated
			/// as the generated key.
			/// </summary>
			public static int Insert(string ColorDescription = null, string Layer = null, string LayerDescription = null, string Customer = null, string SprayoutCardNumber = null, string Notes = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode_1 = null, string OEMCode_2 = null, string FormulaNumber = null, string FormulaPrefix = null, string FormulaSuffix = null, string ApplicationLocation = null, DateTime? RevisionDate = null, bool IsDeleted = false){
				return Manager.Insert(InsertQuery, new object[]{ ColorDescription,Layer,LayerDescription,Customer,SprayoutCardNumber,Notes,PaintSystemNumber,PaintSystemDescription,Make,Model,OEMCode_1,OEMCode_2,FormulaNumber,FormulaPrefix,FormulaSuffix,ApplicationLocation,RevisionDate,IsDeleted });
			}

			/// <summary>
			/// The id comes first, then every field in the same order Delete uses. Commit passes
			/// all current values, not just the changed ones.
			/// </summary>
			public static int Update(int? CustomColorId = null, string ColorDescription = null, string Layer = null, string LayerDescription = null, string Customer = null, string SprayoutCardNumber = null, string Notes = null, string PaintSystemNumber = null, string PaintSystemDescription = null, string Make = null, string Model = null, string OEMCode_1 = null, string OEMCode_2 = null, string FormulaNumber = null, string FormulaPrefix = null, string FormulaSuffix = null, string ApplicationLocation = null, DateTime? RevisionDate = null, bool IsDeleted = false){
				return Manager.Update(UpdateQuery, new object[]{ CustomColorId,ColorDescription,Layer,LayerDescription,Customer,SprayoutCardNumber,Notes,PaintSystemNumber,PaintSystemDescription,Make,Model,OEMCode_1,OEMCode_2,FormulaNumber,FormulaPrefix,FormulaSuffix,ApplicationLocation,RevisionDate,IsDeleted });
			}
			
			/// <summary>
			/// Runs MarkAsDeleteQuery with the id as its only slot, {0}.
			/// </summary>
			public static int MarkAsDelete(int? CustomColorId){
				return Manager.Update(MarkAsDeleteQuery, new object[]{ CustomColorId });
			}

			/// <summary>
			/// One type per selected column, in SELECT order: index 0 is int, 17 is DateTime, 18 is
			/// bool, and the strings lie between. Adding or moving a column means changing the
			/// query, this array and the row indices in SelectOne together.
			/// </summary>
			private static Type[] ColumnTypes = new Type[]{ typeof(int),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),typeof(DateTime),typeof(bool) };
			[global::System.Serializable]
			private class Properties {
				public int? CustomColorId = null;
				public string ColorDescription = string.Empty;
				public string Layer = string.Empty;
				public string LayerDescription = string.Empty;
				public string Customer = string.Empty;
				public string SprayoutCardNumber = null;
				public string Notes = string.Empty;
				public string PaintSystemNumber = string.Empty;
				public string PaintSystemDescription = string.Empty;
				public string Make = string.Empty;
				public string Model = string.Empty;
				public string OEMCode_1 = string.Empty;
				public string OEMCode_2 = string.Empty;
				public string FormulaNumber = string.Empty;
				public string FormulaPrefix = string.Empty;
				public string FormulaSuffix = string.Empty;
				public string ApplicationLocation = string.Empty;
				public DateTime? RevisionDate = null;
				public bool IsDeleted = false;
				/// <summary>
				/// Items and BindingListItems are left out of serialization, so a deserialized copy
				/// has them null.
				/// </summary>
				[NonSerialized]
				public global::System.Collections.Generic.List<UserData.Manager.CustomColor> Items;
				[NonSerialized]
				public Equin.ApplicationFramework.BindingListView<CustomColor> BindingListItems;
			}

			[global::System.Serializable]
			private class Relations {
					public global::System.Collections.Generic.List<UserData.Manager.CustomColorComment> CustomColorComments = null;
					public global::System.Collections.Generic.List<UserData.Manager.CustomColorIngredient> CustomColorIngredients = null;
			}
			public class SelectParams {
				public int? CustomColorId = null;
				public string ColorDescription = null;
				public string Layer = null;
				public string LayerDescription = null;
				public string Customer = null;
				public string SprayoutCardNumber = null;
				public string Notes = null;
				public string PaintSystemNumber = null;
				public string PaintSystemDescription = null;
				public string Make = null;
				public string Model = null;
				public string OEMCode_1 = null;
				public string OEMCode_2 = null;
				public string FormulaNumber = null;
				public string FormulaPrefix = null;
				public string FormulaSuffix = null;
				public string ApplicationLocation = null;
				public DateTime? RevisionDate = null;
				public bool IsDeleted = false;
			}
			/// <summary>
			/// Guards against re-entry: a Commit reached while this one is running returns at once.
			/// </summary>
			public void Commit(){
				if(Committing) return;

				// A clean record still commits if any loaded child is dirty. The first dirty
				// comment or ingredient found sets NeedsCommit and stops the scan.
				if(NeedsCommit == false && Relation.CustomColorComments != null)
				{
					foreach(UserData.Manager.CustomColorComment item in Relation.CustomColorComments)
					{
						if(item.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				if(NeedsCommit == false && Relation.CustomColorIngredients != null)
				{
					foreach(UserData.Manager.CustomColorIngredient item in Relation.CustomColorIngredients)
					{
						if(item.NeedsCommit)
						{
							NeedsCommit = true;
							break;
						}
					}
				}
				// An existing, clean record with no dirty children has nothing to write. A new
				// record always goes on.
				if(IsNewRecord == false && NeedsCommit == false ) return;

				// The flag is cleared before the writes; a write that throws marks the record dirty
				// again and resets Committing, so a later Commit can retry.
				NeedsCommit = false;
				Committing = true;
				try{

				// Strings are fitted before writing. Null becomes empty, and longer values are cut
				// to 50 characters, or 150 for Customer and 250 for Notes. For example, a
				// 60-character Make keeps its first 50. The fitted values are assigned back to the
				// object's own properties, so they remain after the write.
				if(ColorDescription == null) ColorDescription = string.Empty;
				if(ColorDescription != null && ColorDescription.Length > 50) ColorDescription = ColorDescription.Substring(0, 50);
				if(Layer == null) Layer = string.Empty;
				if(Layer != null && Layer.Length > 50) Layer = Layer.Substring(0, 50);
				if(LayerDescription == null) LayerDescription = string.Empty;
				if(LayerDescription != null && LayerDescription.Length > 50) LayerDescription = LayerDescription.Substring(0, 50);
				if(Customer == null) Customer = string.Empty;
				if(Customer != null && Customer.Length > 150) Customer = Customer.Substring(0, 150);
				// SprayoutCardNumber is only cut; it is never turned from null into empty.
				if(SprayoutCardNumber != null && SprayoutCardNumber.Length > 50) SprayoutCardNumber = SprayoutCardNumber.Substring(0, 50);
				if(Notes == null) Notes = string.Empty;
				if(Notes != null && Notes.Length > 250) Notes = Notes.Substring(0, 250);
				if(PaintSystemNumber == null) PaintSystemNumber = string.Empty;
				if(PaintSystemNumber != null && PaintSystemNumber.Length > 50) PaintSystemNumber = PaintSystemNumber.Substring(0, 50);
				if(PaintSystemDescription == null) PaintSystemDescription = string.Empty;
				if(PaintSystemDescription != null && PaintSystemDescription.Length > 50) PaintSystemDescription = PaintSystemDescription.Substring(0, 50);
				if(Make == null) Make = string.Empty;
				if(Make != null && Make.Length > 50) Make = Make.Substring(0, 50);
				if(Model == null) Model = string.Empty;
				if(Model != null && Model.Length > 50) Model = Model.Substring(0, 50);
				if(OEMCode_1 == null) OEMCode_1 = string.Empty;
				if(OEMCode_1 != null && OEMCode_1.Length > 50) OEMCode_1 = OEMCode_1.Substring(0, 50);
				if(OEMCode_2 == null) OEMCode_2 = string.Empty;
				if(OEMCode_2 != null && OEMCode_2.Length > 50) OEMCode_2 = OEMCode_2.Substring(0, 50);
				if(FormulaNumber == null) FormulaNumber = string.Empty;
				if(FormulaNumber != null && FormulaNumber.Length > 50) FormulaNumber = FormulaNumber.Substring(0, 50);
				if(FormulaPrefix == null) FormulaPrefix = string.Empty;
				if(FormulaPrefix != null && FormulaPrefix.Length > 50) FormulaPrefix = FormulaPrefix.Substring(0, 50);
				if(FormulaSuffix == null) FormulaSuffix = string.Empty;
				if(FormulaSuffix != null && FormulaSuffix.Length > 50) FormulaSuffix = FormulaSuffix.Substring(0, 50);
				if(ApplicationLocation == null) ApplicationLocation = string.Empty;
				if(ApplicationLocation != null && ApplicationLocation.Length > 50) ApplicationLocation = ApplicationLocation.Substring(0, 50);
				// An existing record is updated by id. A new one is inserted and takes the
				// returned value as its CustomColorId, which the child loops below need.
				if(IsNewRecord == false){
					Update(CustomColorId: CustomColorId, ColorDescription: ColorDescription, Layer: Layer, LayerDescription: LayerDescription, Customer: Customer, SprayoutCardNumber: SprayoutCardNumber, Notes: Notes, PaintSystemNumber: PaintSystemNumber, PaintSystemDescription: PaintSystemDescription, Make: Make, Model: Model, OEMCode_1: OEMCode_1, OEMCode_2: OEMCode_2, FormulaNumber: FormulaNumber, FormulaPrefix: FormulaPrefix, FormulaSuffix: FormulaSuffix, ApplicationLocation: ApplicationLocation, RevisionDate: RevisionDate, IsDeleted: IsDeleted);
				}else{
					Property.CustomColorId = Insert(ColorDescription: ColorDescription, Layer: Layer, LayerDescription: LayerDescription, Customer: Customer, SprayoutCardNumber: SprayoutCardNumber, Notes: Notes, PaintSystemNumber: PaintSystemNumber, PaintSystemDescription: PaintSystemDescription, Make: Make, Model: Model, OEMCode_1: OEMCode_1, OEMCode_2: OEMCode_2, FormulaNumber: FormulaNumber, FormulaPrefix: FormulaPrefix, FormulaSuffix: FormulaSuffix, ApplicationLocation: ApplicationLocation, RevisionDate: RevisionDate, IsDeleted: IsDeleted);
					// This is set before the children are committed. If a child write throws, a
					// retried Commit updates this row instead of inserting it a second time.
					IsNewRecord = false;
				}
				// Each child gets this record's id before its own Commit, so the children of a
				// newly inserted color point at the new key.
				if(Relation.CustomColorComments != null)
				{
					foreach(UserData.Manager.CustomColorComment item in CustomColorComments)
					{
						item.CustomColorId = (int)CustomColorId;
						item.Commit();
					}
				}
				if(Relation.CustomColorIngredients != null)
				{
					foreach(UserData.Manager.CustomColorIngredient item in CustomColorIngredients)
					{
						item.CustomColorId = (int)CustomColorId;
						item.Commit();
					}
				}
				// This flag is reset whether the writes succeed or throw.
				}catch{
					NeedsCommit = true;
					throw;
				}finally{
					Committing = false;
				}
			}

		}
		[global::System.Serializable]
		public partial class CustomColorApplication : MVC.Model, ICustomColorApplication {
			/// <summary>
			/// A call to new CustomColorApplication() binds to this constructor, because C# prefers
			/// a candidate that needs no default arguments; Property keeps its initial values. The
			/// other constructor is chosen only when at least one argument is given.
			/// </summary>
			public CustomColorApplication(){}
			/// <summary>
			/// Fills Property directly, so no change events are raised. The object stays new and
			/// dirty from its field initializers, and a later write inserts it.
			/// </summary>
			public CustomColorApplication(string Make = "", string Model = "", string OEMCode = "", string ColorDescription = "", int StartYear = 0, int EndYear = 0, string Usage = "", string ColorFamily = "", string VehicleInfo = "", string Customer = "", string AlternateOEMCode = "", string ApplicationLocation = "", int CustomColorId = 0){
				Property.Make = Make;
				Property.Model = Model;
				Property.OEMCode = OEMCode;
				Property.ColorDescription = ColorDescription;
				Property.StartYear = StartYear;
				Property.EndYear = EndYear;
				Property.Usage = Usage;
				Property.ColorFamily = ColorFamily;
				Property.VehicleInfo = VehicleInfo;
				Property.Customer = Customer;
				Property.AlternateOEMCode = AlternateOEMCode;
				Property.ApplicationLocation = ApplicationLocation;
				Property.CustomColorId = CustomColorId;
			}

			/// <summary>
			/// IdsQuery, DeleteQuery and SelectQuery share this filter. Slot 0 is the id and slots
			/// 1 to 12 are the fields in table order, and a null slot switches its condition off.
			/// Passing all nulls matches every row.
			/// </summary>
			internal const string IdsQuery = @"
SELECT
CustomColorApplicationId
FROM
[CustomColorApplication]
WHERE
({0} is null OR [CustomColorApplicationId] = {0})
 AND ({1} is null OR [Make] = {1})
 AND ({2} is null OR [Model] = {2})
 AND ({3} is null OR [OEMCode] = {3})
 AND ({4} is null OR [ColorDescription] = {4})
 AND ({5} is null OR [StartYear] = {5})
 AND ({6} is null OR [EndYear] = {6})
 AND ({7} is null OR [Usage] = {7})
 AND ({8} is null OR [ColorFamily] = {8})
 AND ({9} is null OR [VehicleInfo] = {9})
 AND ({10} is null OR [Customer] = {10})
 AND ({11} is null OR [AlternateOEMCode] = {11})
 AND ({12} is null OR [ApplicationLocation] = {12})
";
			/// <summary>
			/// With every slot null, this deletes every row of the table.
			/// </summary>
			internal const string DeleteQuery = @"
DELETE FROM [CustomColorApplication] WHERE
({0} is null OR [CustomColorApplicationId] = {0})
 AND ({1} is null OR [Make] = {1})
 AND ({2} is null OR [Model] = {2})
 AND ({3} is null OR [OEMCode] = {3})
 AND ({4} is null OR [ColorDescription] = {4})
 AND ({5} is null OR [StartYear] = {5})
 AND ({6} is null OR [EndYear] = {6})
 AND ({7} is null OR [Usage] = {7})
 AND ({8} is null OR [ColorFamily] = {8})
 AND ({9} is null OR [VehicleInfo] = {9})
 AND ({10} is null OR [Customer] = {10})
 AND ({11} is null OR [AlternateOEMCode] = {11})
 AND ({12} is null OR [ApplicationLocation] = {12})
";
			/// <summary>
			/// There is no id column, so slots 0 to 11 are the twelve fields, one lower than in the
			/// other queries. The insert array must therefore leave the id out.
			/// </summary>
			internal const string InsertQuery = @"
INSERT INTO [CustomColorApplication]
([Make]
,[Model]
,[OEMCode]
,[ColorDescription]
,[StartYear]
,[EndYear]
,[Usage]
,[ColorFamily]
,[VehicleInfo]
,[Customer]
,[AlternateOEMCode]
,[ApplicationLocation])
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
)

";
			/// <summary>
			/// Uses the same slot layout as the select: the id in slot 0 for the WHERE and the
			/// fields in 1 to 12. Every listed column is set from its slot, so a partial change
			/// still needs the current values of the other fields.
			/// </summary>
			internal const string UpdateQuery = @"
UPDATE [CustomColorApplication] SET
[Make] = {1}
,[Model] = {2}
,[OEMCode] = {3}
,[ColorDescription] = {4}
,[StartYear] = {5}
,[EndYear] = {6}
,[Usage] = {7}
,[ColorFamily] = {8}
,[VehicleInfo] = {9}
,[Customer] = {10}
,[AlternateOEMCode] = {11}
,[ApplicationLocation] = {12}
WHERE
([CustomColorApplicationId] = {0})
";
			/// <summary>
			/// The column order here fixes the row indices read in Select and SelectFirst.
			/// </summary>
			internal const string SelectQuery = @"
SELECT
[CustomColorApplicationId]
,[Make]
,[Model]
,[OEMCode]
,[ColorDescription]
,[StartYear]
,[EndYear]
,[Usage]
,[ColorFamily]
,[VehicleInfo]
,[Customer]
,[AlternateOEMCode]
,[ApplicationLocation]
FROM
[CustomColorApplication]
WHERE
({0} is null OR [CustomColorApplicationId] = {0})
 AND ({1} is null OR [Make] = {1})
 AND ({2} is null OR [Model] = {2})
 AND ({3} is null OR [OEMCode] = {3})
 AND ({4} is null OR [ColorDescription] = {4})
 AND ({5} is null OR [StartYear] = {5})
 AND ({6} is null OR [EndYear] = {6})
 AND ({7} is null OR [Usage] = {7})
 AND ({8} is null OR [ColorFamily] = {8})
 AND ({9} is null OR [VehicleInfo] = {9})
 AND ({10} is null OR [Customer] = {10})
 AND ({11} is null OR [AlternateOEMCode] = {11})
 AND ({12} is null OR [ApplicationLocation] = {12})
";

			/// <summary>
			/// Takes no slots. The inner join adds the CustomColorId of each ApplicationToColor
			/// link, so an application linked to several colors comes back once per link, and one
			/// with no link does not come back at all.
			/// </summary>
			internal const string SelectQueryForExport = @"
        SELECT
        cca.[CustomColorApplicationId]
        ,[Make]
        ,[Model]
        ,[OEMCode]
        ,[ColorDescription]
        ,[StartYear]
        ,[EndYear]
        ,[Usage]
        ,[ColorFamily]
        ,[VehicleInfo]
        ,[Customer]
        ,[AlternateOEMCode]
        ,[ApplicationLocation]
        ,ac.CustomColorId
        FROM [CustomColorApplication] cca
        join ApplicationToColor ac
          on cca.CustomColorApplicationId = ac.CustomColorApplicationId";

			/// <summary>
			/// Created on first access and kept in Property, so repeated calls return the same
			/// list.
			/// </summary>
			public global::System.Collections.Generic.List<UserData.Manager.CustomColorApplication> Items{ get{ if(Property.Items == null) Property.Items = new global::System.Collections.Generic.List<UserData.Manager.CustomColorApplication>(); return Property.Items; } }
			/// <summary>
			/// Built on first access over the Items list, then reused on every later call.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<CustomColorApplication> BindingListItems{ get{ if(Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<CustomColorApplication>(Items); return Property.BindingListItems; } }
			public int? CustomColorApplicationId{ 
				get{
					return Property.CustomColorApplicationId;
				} 
				set{
					// Marks the record dirty only when the value differs. The id also decides new
					// versus existing: a non-null id marks the record as existing, and null marks
					// it new. The change event is raised even when the value is the same.
					if(Property.CustomColorApplicationId != value) NeedsCommit = true;
					Property.CustomColorApplicationId = value;
					if(value != null) IsNewRecord = false; else IsNewRecord = true; 
					OnPropertyChanged("CustomColorApplicationId");
				} 
			}
			public string Make{ 
				get{
					return Property.Make;
				} 
				set{
					// Same pattern as the setters below: a differing value sets NeedsCommit, an
					// equal one does not, and OnPropertyChanged runs either way. Strings compare
					// by content.
					if(Property.Make != value) NeedsCommit = true;
					Property.Make = value;
					 
					OnPropertyChanged("Make");
				} 
			}
			public string Model{ 
				get{
					return Property.Model;
				} 
				set{
					if(Property.Model != value) NeedsCommit = true;
					Property.Model = value;
					 
					OnPropertyChanged("Model");
				} 
			}
			public string OEMCode{ 
				get{
					return Property.OEMCode;
				} 
				set{
					if(Property.OEMCode != value) NeedsCommit = true;
					Property.OEMCode = value;
					 
					OnPropertyChanged("OEMCode");
				} 
			}
			public string ColorDescription{ 
				get{
					return Property.ColorDescription;
				} 
				set{
					if(Property.ColorDescription != value) NeedsCommit = true;
					Property.ColorDescription = value;
					 
					OnPropertyChanged("ColorDescription");
				} 
			}
			public int StartYear{ 
				get{
					return Property.StartYear;
				} 
				set{
					// Year values are plain ints, and 0 is the constructor default.
					if(Property.StartYear != value) NeedsCommit = true;
					Property.StartYear = value;
					 
					OnPropertyChanged("StartYear");
				} 
			}
			public int EndYear{ 
				get{
					return Property.EndYear;
				} 
				set{
					if(Property.EndYear != value) NeedsCommit = true;
					Property.EndYear = value;
					 
					OnPropertyChanged("EndYear");
				} 
			}
			public string Usage{ 
				get{
					return Property.Usage;
				} 
				set{
					if(Property.Usage != value) NeedsCommit = true;
					Property.Usage = value;
					 
					OnPropertyChanged("Usage");
				} 
			}
			public string ColorFamily{ 
				get{
					return Property.ColorFamily;
				} 
				set{
					if(Property.ColorFamily != value) NeedsCommit = true;
					Property.ColorFamily = value;
					 
					OnPropertyChanged("ColorFamily");
				} 
			}
			public string VehicleInfo{ 
				get{
					return Property.VehicleInfo;
				} 
				set{
					if(Property.VehicleInfo != value) NeedsCommit = true;
					Property.VehicleInfo = value;
					 
					OnPropertyChanged("VehicleInfo");
				} 
			}
			public string Customer{ 
				get{
					return Property.Customer;
				} 
				set{
					if(Property.Customer != value) NeedsCommit = true;
					Property.Customer = value;
					 
					OnPropertyChanged("Customer");
				} 
			}
			public string AlternateOEMCode{ 
				get{
					return Property.AlternateOEMCode;
				} 
				set{
					if(Property.AlternateOEMCode != value) NeedsCommit = true;
					Property.AlternateOEMCode = value;
					 
					OnPropertyChanged("AlternateOEMCode");
				} 
			}
			public string ApplicationLocation{ 
				get{
					return Property.ApplicationLocation;
				} 
				set{
					if(Property.ApplicationLocation != value) NeedsCommit = true;
					Property.ApplicationLocation = value;
					 
					OnPropertyChanged("ApplicationLocation");
				} 
			}
			public int CustomColorId{ 
				get{
					return Property.CustomColorId;
				} 
				set{
					// CustomColorId is not a column of the table or its queries. Only the
					// constructor or this setter sets it; Select never does.
					if(Property.CustomColorId != value) NeedsCommit = true;
					Property.CustomColorId = value;
					 
					OnPropertyChanged("CustomColorId");
				} 
			}

			/// <summary>
			/// Reads its filters from sp, where a null field leaves that column unfiltered. Rows
			/// are chained through Next, then flattened into a list in row order, each item with
			/// NeedsCommit cleared. No match gives an empty list, not null, and the items keep
			/// their Next links.
			/// </summary>
			public static global::System.Collections.Generic.List<UserData.Manager.CustomColorApplication> Select(SelectParams sp)
			{
				int? CustomColorApplicationId = sp.CustomColorApplicationId;
				string Make = sp.Make;
				string Model = sp.Model;
				string OEMCode = sp.OEMCode;
				string ColorDescription = sp.ColorDescription;
				int? StartYear = sp.StartYear;
				int? EndYear = sp.EndYear;
				string Usage = sp.Usage;
				string ColorFamily = sp.ColorFamily;
				string VehicleInfo = sp.VehicleInfo;
				string Customer = sp.Customer;
				string AlternateOEMCode = sp.AlternateOEMCode;
				string ApplicationLocation = sp.ApplicationLocation;
				// The array follows the shared slot layout: the id, then the twelve fields in
				// table order.
				global::System.Collections.Generic.List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, new object[]{ CustomColorApplicationId,Make,Model,OEMCode,ColorDescription,StartYear,EndYear,Usage,ColorFamily,VehicleInfo,Customer,AlternateOEMCode,ApplicationLocation });
				CustomColorApplication firstItem = null;
				CustomColorApplication prevItem = null;
				foreach(object[] row in rows){
					if(prevItem == null){
						firstItem = new CustomColorApplication();
						prevItem  = firstItem;
					}else{
						prevItem.Next = new CustomColorApplication();
						prevItem = prevItem.Next;
					}

					prevItem.IsNewRecord = false;
					prevItem.Property.CustomColorApplicationId = (int)row[0];
					prevItem.Property.Make = (string)row[1];
					prevItem.Property.Model = (string)row[2];
					prevItem.Property.OEMCode = (string)row[3];
					prevItem.Property.ColorDescription = (string)row[4];
					prevItem.Property.StartYear = (int)row[5];
					prevItem.Property.EndYear = (int)row[6];
					prevItem.Property.Usage = (string)row[7];
					prevItem.Property.ColorFamily = (string)row[8];
					prevItem.Property.VehicleInfo = (string)row[9];
					prevItem.Property.Customer = (string)row[10];
					prevItem.Property.AlternateOEMCode = (string)row[11];
					prevItem.Property.ApplicationLocation = (string)row[12];

				}
				global::System.Collections.Generic.List<CustomColorApplication> items = new global::System.Collections.Generic.List<CustomColorApplication>();
				// Walks the chain from the head, reusing firstItem as the cursor, so it ends null.
				while(firstItem != null){
					firstItem.NeedsCommit = false;
					items.Add(firstItem);firstItem = firstItem.Next;
				}
				return items;
			}

			/// <summary>
			/// Same query and row mapping as Select, but only the head is returned, and only its
			/// NeedsCommit is cleared; every matching row is still built and chained behind it.
			/// Returns null when nothing matches. For example, SelectFirst(Make: m) with everything
			/// else null filters on Make alone.
			/// </summary>
			public static CustomColorApplication SelectFirst(int? CustomColorApplicationId = null, string Make = null, string Model = null, string OEMCode = null, string ColorDescription = null, int? StartYear = null, int? EndYear = null, string Usage = null, string ColorFamily = null, string VehicleInfo = null, string Customer = null, string AlternateOEMCode = null, string ApplicationLocation = null)
			{
				global::System.Collections.Generic.List<object[]> rows = Manager.Select(SelectQuery, ColumnTypes, new object[]{ CustomColorApplicationId,Make,Model,OEMCode,ColorDescription,StartYear,EndYear,Usage,ColorFamily,VehicleInfo,Customer,AlternateOEMCode,ApplicationLocation });
				CustomColorApplication firstItem = null;
				CustomColorApplication prevItem = null;
				foreach(object[] row in rows){
					if(prevItem == null){
						firstItem = new CustomColorApplication();
						prevItem  = firstItem;
					}else{
						prevItem.Next = new CustomColorApplication();
						prevItem = prevItem.Next;
					}

					prevItem.IsNewRecord = false;
					prevItem.Property.CustomColorApplicationId = (int)row[0];
					prevItem.Property.Make = (string)row[1];
					prevItem.Property.Model = (string)row[2];
					prevItem.Property.OEMCode = (string)row[3];
					prevItem.Property.ColorDescription = (string)row[4];
					prevItem.Property.StartYear = (int)row[5];
					prevItem.Property.EndYear = (int)row[6];
					prevItem.Property.Usage = (string)row[7];
					prevItem.Property.ColorFamily = (string)row[8];
					prevItem.Property.VehicleInfo = (string)row[9];
					prevItem.Property.Customer = (string)row[10];
					prevItem.Property.AlternateOEMCode = (string)row[11];
					prevItem.Property.ApplicationLocation = (string)row[12];

				}
				if(firstItem != null) firstItem.NeedsCommit = false;
				if(firstItem != null) return firstItem; else return null;
			}

			/// <summary>
			/// Starts true, so an object built in code counts as new until a loaded row or a
			/// non-null id marks it otherwise.
			/// </summary>
			bool IsNewRecord = true;
			/// <summary>
			/// Starts true, so a fresh object counts as changed; the select methods clear it on the
			/// objects they return.
			/// </summary>
			public bool NeedsCommit = true;
			/// <summary>
			/// Link to the next object of the same query result, set by the select methods.
			/// </summary>
			public UserData.Manager.CustomColorApplication Next = null;

			private Properties Property = new Properties();
			private Relations Relation = new Relations();

			bool Committing = false;
		}
	}
}

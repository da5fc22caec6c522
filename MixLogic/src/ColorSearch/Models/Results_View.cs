/*
 * Defines serializable data models for color-search results: mix amounts with their amounts and
 * ingredients, usage results for a color, formula variants with their own ingredient type, and two
 * small selection models holding a region name or a solids value. Every class follows one pattern.
 * Its values sit in a private nested Properties object, and each property setter writes that
 * object and then passes its own name to OnPropertyChanged from the Model base. Items and
 * BindingListItems give a lazily created list of the same type and a cached view over it. No class
 * here reads or writes a database; callers fill the objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MVC;
using UserData;
using UserDataFlatModels;

namespace MixLogic.ColorSearch.Models
{
	/// <summary>
	/// Groups one mixing amount record with one ingredient record. The Amount and Ingredient types
	/// it uses are the nested classes declared below, not Variants.Ingredient, which is a separate
	/// type with the same short name.
	/// </summary>
	[Serializable()]
	public class MixAmount : Model
	{
		/// <summary>
		/// All state lives in this one object, so serializing a MixAmount stores the fields of
		/// Properties. Field initializers run only on construction; an instance rebuilt by
		/// deserialization gets the stored Properties instead.
		/// </summary>
		private Properties Property = new Properties();
		
		/// <summary>
		/// Properties must itself be marked serializable because the outer class keeps an instance
		/// of it in a field; without the attribute, serializing the outer model would fail.
		/// </summary>
		[Serializable()]
		private class Properties
		{
			/// <summary>
			/// Left null until the Items getter first reads it, so a model that never uses its list
			/// carries no list object.
			/// </summary>
			public List<MixAmount> Items;
			/// <summary>
			/// Excluded from serialization, so after deserialization this is null and the
			/// BindingListItems getter builds a fresh view over the restored Items list on the next
			/// read.
			/// </summary>
			[NonSerialized()]
			public Equin.ApplicationFramework.BindingListView<MixAmount> BindingListItems;
			
			/// <summary>
			/// A new instance starts with a zero id and fresh empty Amount and Ingredient objects,
			/// so the MixingAmount and MixIngredients getters return non-null values unless a
			/// caller assigns null.
			/// </summary>
			public int DatabaseId = 0;
			public Amount MixingAmount = new Amount();
			public Ingredient MixIngredients = new Ingredient();
		}
		
		public int DatabaseId
		{
			get { return Property.DatabaseId; }
			// Each setter stores first and notifies second, so a handler that reads the property
			// during the notification sees the new value. No equality check is made, so assigning
			// the same id again still raises the notification.
			set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
		}
		
		public Amount MixingAmount
		{
			get { return Property.MixingAmount; }
			// Assigning a new Amount replaces the reference only; later edits to fields inside
			// that Amount go through the Amount's own setters and do not pass through this setter.
			set { Property.MixingAmount = value; OnPropertyChanged("MixingAmount"); }
		}
		
		public Ingredient MixIngredients
		{
			get { return Property.MixIngredients; }
			set { Property.MixIngredients = value; OnPropertyChanged("MixIngredients"); }
		}
		
		/// <summary>
		/// The first read makes an empty list and every later read returns that same list, so
		/// callers add or remove rows through the returned object. With no setter the list can't be
		/// swapped out, which keeps the cached BindingListItems view pointed at the list Items
		/// returns.
		/// </summary>
		public List<MixAmount> Items
		{
			get {
				if (Property.Items == null) Property.Items = new List<MixAmount>();
				return Property.Items;
			}
		}
		
		/// <summary>
		/// Built once and cached. It wraps the list object that the Items getter returns,
		/// creating it if needed. Later changes to the list go through the same list object,
		/// and no new view is built.
		/// </summary>
		public Equin.ApplicationFramework.BindingListView<MixAmount> BindingListItems
		{
			get{
				// This reads through the Items getter, so the list is created here if Items has
				// not been read before.
				if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<MixAmount>(Items);
				return Property.BindingListItems;
			}
		}
		
		/// <summary>
		/// Amount carries the quantity for one mix, Units as a decimal with its UnitOfMeasure
		/// string, plus header, assignment, repair-order and formula comment strings.
		/// </summary>
		[Serializable()]
		public class Amount : Model
		{
			private Properties Property = new Properties();
			
			[Serializable()]
			private class Properties
			{
				public List<Amount> Items;
				[NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<Amount> BindingListItems;
				
				/// <summary>
				/// String fields start as empty strings rather than null, so code reading a new
				/// Amount gets text without null checks, unless a caller later assigns null.
				/// </summary>
				public int DatabaseId = 0;
				public decimal Units = 0;
				public string UnitOfMeasure = string.Empty;
				public string HeaderInformation = string.Empty;
				public string AssignedTo = string.Empty;
				public string RepairOrderNumber = string.Empty;
				public string FormulaComments = string.Empty;
			}
			
			public int DatabaseId
			{
				get { return Property.DatabaseId; }
				set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
			}
			
			public decimal Units
			{
				get { return Property.Units; }
				// Units is decimal, so a value such as 0.1 is stored exactly rather than rounded
				// as a binary floating-point value would be.
				set { Property.Units = value; OnPropertyChanged("Units"); }
			}
			
			public string UnitOfMeasure
			{
				get { return Property.UnitOfMeasure; }
				set { Property.UnitOfMeasure = value; OnPropertyChanged("UnitOfMeasure"); }
			}
			
			public string HeaderInformation
			{
				get { return Property.HeaderInformation; }
				set { Property.HeaderInformation = value; OnPropertyChanged("HeaderInformation"); }
			}
			
			public string AssignedTo
			{
				get { return Property.AssignedTo; }
				set { Property.AssignedTo = value; OnPropertyChanged("AssignedTo"); }
			}
			
			public string RepairOrderNumber
			{
				get { return Property.RepairOrderNumber; }
				set { Property.RepairOrderNumber = value; OnPropertyChanged("RepairOrderNumber"); }
			}
			
			public string FormulaComments
			{
				get { return Property.FormulaComments; }
				set { Property.FormulaComments = value; OnPropertyChanged("FormulaComments"); }
			}
			
			public List<Amount> Items
			{
				get {
					// Same lazy pattern as MixAmount.Items: created on first read, then the one
					// list for this Amount's lifetime.
					if (Property.Items == null) Property.Items = new List<Amount>();
					return Property.Items;
				}
			}
			
			/// <summary>
			/// The cached view is tied to the list the Items getter returns on first access.
			/// </summary>
			public Equin.ApplicationFramework.BindingListView<Amount> BindingListItems
			{
				get{
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Amount>(Items);
					return Property.BindingListItems;
				}
			}
		}
		
		/// <summary>
		/// Ingredient records weighed and poured quantities for one product line of a mix. It
		/// differs from Variants.Ingredient, which has no Poured, Volume or CumulativeGrams and
		/// adds IsSprayableComponent.
		/// </summary>
		[Serializable()]
		public class Ingredient : Model
		{
			private Properties Property = new Properties();
			
			[Serializable()]
			private class Properties
			{
				public List<Ingredient> Items;
				[NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<Ingredient> BindingListItems;
				
				public int DatabaseId = 0;
				/// <summary>
				/// Grams, CumulativeGrams, Poured, Density, ReferenceGramWeight and Volume are
				/// independent stored decimals. No property here computes one from another, so
				/// setting Grams leaves CumulativeGrams unchanged, and whoever fills the object
				/// keeps them consistent.
				/// </summary>
				public decimal Grams = 0;
				public decimal CumulativeGrams = 0;
				public decimal Poured = 0;
				public string Product = string.Empty;
				public decimal Density = 0;
				public decimal ReferenceGramWeight = 0;
				public decimal Volume = 0;
				/// <summary>
				/// Every new Ingredient constructs its own MixIngredient here, so
				/// OriginalIngredient is non-null by default. It is not marked NonSerialized, so it
				/// is serialized with the rest of Properties and its type must be serializable as
				/// well.
				/// </summary>
				public UserData.Manager.MixIngredient OriginalIngredient = new UserData.Manager.MixIngredient();
			}
			
			public int DatabaseId
			{
				get { return Property.DatabaseId; }
				set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
			}
			
			public decimal Grams
			{
				get { return Property.Grams; }
				set { Property.Grams = value; OnPropertyChanged("Grams"); }
			}
			
			public decimal CumulativeGrams
			{
				get { return Property.CumulativeGrams; }
				set { Property.CumulativeGrams = value; OnPropertyChanged("CumulativeGrams"); }
			}
			
			public decimal Poured
			{
				get { return Property.Poured; }
				set { Property.Poured = value; OnPropertyChanged("Poured"); }
			}
			
			public string Product
			{
				get { return Property.Product; }
				set { Property.Product = value; OnPropertyChanged("Product"); }
			}
			
			public decimal Density
			{
				get { return Property.Density; }
				set { Property.Density = value; OnPropertyChanged("Density"); }
			}
			
			public decimal ReferenceGramWeight
			{
				get { return Property.ReferenceGramWeight; }
				set { Property.ReferenceGramWeight = value; OnPropertyChanged("ReferenceGramWeight"); }
			}
			
			public decimal Volume
			{
				get { return Property.Volume; }
				set { Property.Volume = value; OnPropertyChanged("Volume"); }
			}
			
			public UserData.Manager.MixIngredient OriginalIngredient
			{
				get { return Property.OriginalIngredient; }
				// Replacing OriginalIngredient swaps the reference only; no other field of this
				// Ingredient is refreshed from it.
				set { Property.OriginalIngredient = value; OnPropertyChanged("OriginalIngredient"); }
			}
			
			public List<Ingredient> Items
			{
				get {
					if (Property.Items == null) Property.Items = new List<Ingredient>();
					return Property.Items;
				}
			}
			
			public Equin.ApplicationFramework.BindingListView<Ingredient> BindingListItems
			{
				get{
					// Built on the first read over Items and reused after that; it is built only
					// while the field is null, which is the case on a new or a deserialized
					// instance.
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Ingredient>(Items);
					return Property.BindingListItems;
				}
			}
		}
	}
	
	/// <summary>
	/// Describes one usage match for a color: descriptive strings for paint system, make, model,
	/// owner color codes, years, formula, variant and region, flags for multi-tone and accent
	/// colors, an image for grid display and an optional revision date.
	/// </summary>
	[Serializable()]
	public class UsageResults : Model
	{
		private Properties Property = new Properties();
		
		[Serializable()]
		private class Properties
		{
			public List<UsageResults> Items;
			[NonSerialized()]
			public Equin.ApplicationFramework.BindingListView<UsageResults> BindingListItems;
			
			/// <summary>
			/// DatabaseId defaults to zero in every model here, and no code in these classes
			/// assigns it, so zero stays until a caller sets an id.
			/// </summary>
			public int DatabaseId = 0;
			
			/// <summary>
			/// Text fields from here down start empty, both flags start false, and GridImage and
			/// RevisionDate start null, so a new record reads as blank values.
			/// </summary>
			public string ColorDescription = string.Empty;
			public string PaintSystemNumber = string.Empty;
			public string PaintSystemShortDescription = string.Empty;
			public string PaintSystemDescription = string.Empty;
			public string Make = string.Empty;
			public string Model = string.Empty;
			public string OwnerColorCode = string.Empty;
			/// <summary>
			/// OwnerColorCode plus the five numbered slots _1 to _5 hold up to six codes as
			/// separate fields. Each starts as an empty string, and nothing in this class fills
			/// them or orders them.
			/// </summary>
			public string OwnerColorCode_1 = string.Empty;
			public string OwnerColorCode_2 = string.Empty;
			public string OwnerColorCode_3 = string.Empty;
			public string OwnerColorCode_4 = string.Empty;
			public string OwnerColorCode_5 = string.Empty;
			public string Years = string.Empty;
			public string NavigatorNumber = string.Empty;
			public string FormulaCode = string.Empty;
			public string Position = string.Empty;
			public string Notes = string.Empty;
			public string CombinedDescription = string.Empty;
			public string HeaderInformation = string.Empty;
			public string AccentHeaderInformation = string.Empty;
			public bool MultiTone = false;
			public bool HasAccentColors = false;
			public string VariantType = string.Empty;
			public string ColorFamily = string.Empty;
			/// <summary>
			/// GridImage is held by reference. The model neither copies nor disposes it, so whoever
			/// assigns it decides its lifetime. It is not marked NonSerialized, so it is serialized
			/// with the record.
			/// </summary>
			public System.Drawing.Image GridImage = null;
			public string ChipNumber = string.Empty;
			public string ColorFlop = string.Empty;
			public string Finish = string.Empty;
			public string PowderOption = string.Empty;
			public string HyperBaseColor = string.Empty;
			public string HyperColor = string.Empty;
			public string TopcoatClearcoat = string.Empty;
			public string ColorStatus = string.Empty;
			/// <summary>
			/// Nullable, with null meaning no revision date. Variants.RevisionDate, by contrast, is
			/// non-nullable and is set from the clock when a Variants is constructed.
			/// </summary>
			public DateTime? RevisionDate;
			public string RegionName = string.Empty;
		}
		
		public int DatabaseId
		{
			get { return Property.DatabaseId; }
			set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
		}
		
		public string ColorDescription
		{
			get { return Property.ColorDescription; }
			set { Property.ColorDescription = value; OnPropertyChanged("ColorDescription"); }
		}
		
		public string PaintSystemNumber
		{
			get { return Property.PaintSystemNumber; }
			set { Property.PaintSystemNumber = value; OnPropertyChanged("PaintSystemNumber"); }
		}
		
		public string PaintSystemDescription
		{
			get { return Property.PaintSystemDescription; }
			set { Property.PaintSystemDescription = value; OnPropertyChanged("PaintSystemDescription"); }
		}
		
		public string PaintSystemShortDescription
		{
			get { return Property.PaintSystemShortDescription; }
			set { Property.PaintSystemShortDescription = value; OnPropertyChanged("PaintSystemShortDescription"); }
		}
		
		public string Make
		{
			get { return Property.Make; }
			set { Property.Make = value; OnPropertyChanged("Make"); }
		}
		
		/// <summary>
		/// Inside UsageResults, the bare name Model used in an expression refers to this property,
		/// not to the base class of the same name.
		/// </summary>
		public string Model
		{
			get { return Property.Model; }
			set { Property.Model = value; OnPropertyChanged("Model"); }
		}
		
		public string OwnerColorCode
		{
			get { return Property.OwnerColorCode; }
			set { Property.OwnerColorCode = value; OnPropertyChanged("OwnerColorCode"); }
		}
		
		public string OwnerColorCode_1
		{
			get { return Property.OwnerColorCode_1; }
			set { Property.OwnerColorCode_1 = value; OnPropertyChanged("OwnerColorCode_1"); }
		}
		
		public string OwnerColorCode_2
		{
			get { return Property.OwnerColorCode_2; }
			set { Property.OwnerColorCode_2 = value; OnPropertyChanged("OwnerColorCode_2"); }
		}
		
		public string OwnerColorCode_3
		{
			get { return Property.OwnerColorCode_3; }
			set { Property.OwnerColorCode_3 = value; OnPropertyChanged("OwnerColorCode_3"); }
		}
		
		public string OwnerColorCode_4
		{
			get { return Property.OwnerColorCode_4; }
			set { Property.OwnerColorCode_4 = value; OnPropertyChanged("OwnerColorCode_4"); }
		}
		
		public string OwnerColorCode_5
		{
			get { return Property.OwnerColorCode_5; }
			set { Property.OwnerColorCode_5 = value; OnPropertyChanged("OwnerColorCode_5"); }
		}
		
		public string Years
		{
			get { return Property.Years; }
			set { Property.Years = value; OnPropertyChanged("Years"); }
		}
		
		public string NavigatorNumber
		{
			get { return Property.NavigatorNumber; }
			set { Property.NavigatorNumber = value; OnPropertyChanged("NavigatorNumber"); }
		}
		
		public string FormulaCode
		{
			get { return Property.FormulaCode; }
			set { Property.FormulaCode = value; OnPropertyChanged("FormulaCode"); }
		}
		
		public string Position
		{
			get { return Property.Position; }
			set { Property.Position = value; OnPropertyChanged("Position"); }
		}
		
		public string Notes
		{
			get { return Property.Notes; }
			set { Property.Notes = value; OnPropertyChanged("Notes"); }
		}
		
		public string CombinedDescription
		{
			get { return Property.CombinedDescription; }
			set { Property.CombinedDescription = value; OnPropertyChanged("CombinedDescription"); }
		}
		
		public string HeaderInformation
		{
			get { return Property.HeaderInformation; }
			set { Property.HeaderInformation = value; OnPropertyChanged("HeaderInformation"); }
		}
		
		public string AccentHeaderInformation
		{
			get { return Property.AccentHeaderInformation; }
			set { Property.AccentHeaderInformation = value; OnPropertyChanged("AccentHeaderInformation"); }
		}
		
		public bool MultiTone
		{
			get { return Property.MultiTone; }
			set { Property.MultiTone = value; OnPropertyChanged("MultiTone"); }
		}
		
		/// <summary>
		/// HasAccentColors is stored on its own; nothing here ties it to AccentHeaderInformation
		/// being non-empty, or MultiTone to any other field.
		/// </summary>
		public bool HasAccentColors
		{
			get { return Property.HasAccentColors; }
			set { Property.HasAccentColors = value; OnPropertyChanged("HasAccentColors"); }
		}
		
		public string VariantType
		{
			get { return Property.VariantType; }
			set { Property.VariantType = value; OnPropertyChanged("VariantType"); }
		}
		
		public string ColorFamily
		{
			get { return Property.ColorFamily; }
			set { Property.ColorFamily = value; OnPropertyChanged("ColorFamily"); }
		}
		
		public System.Drawing.Image GridImage
		{
			get { return Property.GridImage; }
			set { Property.GridImage = value; OnPropertyChanged("GridImage"); }
		}
		
		public string ChipNumber
		{
			get { return Property.ChipNumber; }
			set { Property.ChipNumber = value; OnPropertyChanged("ChipNumber"); }
		}
		
		public string ColorFlop
		{
			get { return Property.ColorFlop; }
			set { Property.ColorFlop = value; OnPropertyChanged("ColorFlop"); }
		}
		
		public string Finish
		{
			get { return Property.Finish; }
			set { Property.Finish = value; OnPropertyChanged("Finish"); }
		}
		
		public string PowderOption
		{
			get { return Property.PowderOption; }
			set { Property.PowderOption = value; OnPropertyChanged("PowderOption"); }
		}
		
		public string HyperBaseColor
		{
			get { return Property.HyperBaseColor; }
			set { Property.HyperBaseColor = value; OnPropertyChanged("HyperBaseColor"); }
		}
		
		public string HyperColor
		{
			get { return Property.HyperColor; }
			set { Property.HyperColor = value; OnPropertyChanged("HyperColor"); }
		}
		
		public string TopcoatClearcoat
		{
			get { return Property.TopcoatClearcoat; }
			set { Property.TopcoatClearcoat = value; OnPropertyChanged("TopcoatClearcoat"); }
		}
		
		public string ColorStatus
		{
			get { return Property.ColorStatus; }
			set { Property.ColorStatus = value; OnPropertyChanged("ColorStatus"); }
		}
		
		/// <summary>
		/// Assigning null clears the date and still raises the notification.
		/// </summary>
		public DateTime? RevisionDate
		{
			get { return Property.RevisionDate; }
			set { Property.RevisionDate = value; OnPropertyChanged("RevisionDate"); }
		}
		
		public string RegionName
		{
			get { return Property.RegionName; }
			set { Property.RegionName = value; OnPropertyChanged("RegionName"); }
		}
		
		/// <summary>
		/// Lets one instance carry a list of other UsageResults; the container's own fields are
		/// independent of what the list holds.
		/// </summary>
		public List<UsageResults> Items
		{
			get {
				if (Property.Items == null) Property.Items = new List<UsageResults>();
				return Property.Items;
			}
		}
		
		/// <summary>
		/// The same lazy, cached view as the other models, over the list the Items getter
		/// returns.
		/// </summary>
		public Equin.ApplicationFramework.BindingListView<UsageResults> BindingListItems
		{
			get{
				if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<UsageResults>(Items);
				return Property.BindingListItems;
			}
		}
	}
	
	/// <summary>
	/// Represents one formula variant: codes, layer and version text, a revision date, solids and
	/// price text, a link to a UsageResults record, its ingredient list and comments, an optional
	/// ingredient image and an optional reference color id.
	/// </summary>
	[Serializable()]
	public class Variants : Model
	{
		private Properties Property = new Properties();
		
		[Serializable()]
		private class Properties
		{
			public List<Variants> Items;
			[NonSerialized()]
			public Equin.ApplicationFramework.BindingListView<Variants> BindingListItems;
			
			public int DatabaseId = 0;
			public string HeaderInfo = string.Empty;
			public string StandardFormulaCode = string.Empty;
			public string FormulaCode = string.Empty;
			public string Variant = string.Empty;
			public string LayerNumber = string.Empty;
			public string Version = string.Empty;
			/// <summary>
			/// Evaluated when Properties is constructed, so each new Variants gets the local clock
			/// time of its creation. A deserialized instance keeps the stored value instead.
			/// </summary>
			public DateTime RevisionDate = DateTime.Now;
			public string Solids = string.Empty;
			public string Notes = string.Empty;
			public string PriceSuffix = string.Empty;
			public string NavigatorNumber = string.Empty;
			public string RatioDescription = string.Empty;
			/// <summary>
			/// Every new Variants also creates a fresh, empty UsageResults with its own Properties
			/// object, so UsageResult is non-null until a caller assigns something else.
			/// </summary>
			public UsageResults UsageResult = new UsageResults();
			/// <summary>
			/// Ingredients uses Variants.Ingredient, the nested type declared at the end of this
			/// class. Unlike Items, it starts as an empty list right away and has a setter.
			/// </summary>
			public List<Ingredient> Ingredients = new List<Ingredient>();
			public System.Drawing.Bitmap IngredientImage = null;
			public string PriceInfo = string.Empty;
			public string TrxSolids = string.Empty;
			public bool IsMultiLayer = false;
			/// <summary>
			/// Adding to Comments changes the list in place and raises no notification; only
			/// assigning a new list through the setter does.
			/// </summary>
			public List<string> Comments = new List<string>();
			public string ColorFlop = string.Empty;
			/// <summary>
			/// Null means no reference color. Zero is a distinct stored value, so code testing for
			/// "no reference" should check HasValue rather than compare with zero.
			/// </summary>
			public int? RefColorId = null;
			public string PaintSystemNumber = string.Empty;
		}
		
		public int DatabaseId
		{
			get { return Property.DatabaseId; }
			set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
		}
		
		public string HeaderInfo
		{
			get { return Property.HeaderInfo; }
			set { Property.HeaderInfo = value; OnPropertyChanged("HeaderInfo"); }
		}
		
		public string StandardFormulaCode
		{
			get { return Property.StandardFormulaCode; }
			set { Property.StandardFormulaCode = value; OnPropertyChanged("StandardFormulaCode"); }
		}
		
		public string FormulaCode
		{
			get { return Property.FormulaCode; }
			set { Property.FormulaCode = value; OnPropertyChanged("FormulaCode"); }
		}
		
		public string Variant
		{
			get { return Property.Variant; }
			set { Property.Variant = value; OnPropertyChanged("Variant"); }
		}
		
		public string LayerNumber
		{
			get { return Property.LayerNumber; }
			set { Property.LayerNumber = value; OnPropertyChanged("LayerNumber"); }
		}
		
		public string Version
		{
			get { return Property.Version; }
			set { Property.Version = value; OnPropertyChanged("Version"); }
		}
		
		public DateTime RevisionDate
		{
			get { return Property.RevisionDate; }
			set { Property.RevisionDate = value; OnPropertyChanged("RevisionDate"); }
		}
		
		public string Solids
		{
			get { return Property.Solids; }
			set { Property.Solids = value; OnPropertyChanged("Solids"); }
		}
		
		public string Notes
		{
			get { return Property.Notes; }
			set { Property.Notes = value; OnPropertyChanged("Notes"); }
		}
		
		public string PriceSuffix
		{
			get { return Property.PriceSuffix; }
			set { Property.PriceSuffix = value; OnPropertyChanged("PriceSuffix"); }
		}
		
		public string NavigatorNumber
		{
			get { return Property.NavigatorNumber; }
			set { Property.NavigatorNumber = value; OnPropertyChanged("NavigatorNumber"); }
		}
		
		public string RatioDescription
		{
			get { return Property.RatioDescription; }
			set { Property.RatioDescription = value; OnPropertyChanged("RatioDescription"); }
		}
		
		public UsageResults UsageResult
		{
			get { return Property.UsageResult; }
			set { Property.UsageResult = value; OnPropertyChanged("UsageResult"); }
		}
		
		public List<Ingredient> Ingredients
		{
			get { return Property.Ingredients; }
			// Assigning replaces the whole list and notifies. Null is accepted, and the getter
			// then returns null, unlike Items, which recreates its list when empty.
			set { Property.Ingredients = value; OnPropertyChanged("Ingredients"); }
		}
		
		public System.Drawing.Bitmap IngredientImage
		{
			get { return Property.IngredientImage; }
			set { Property.IngredientImage = value; OnPropertyChanged("IngredientImage"); }
		}
		
		public string PriceInfo
		{
			get { return Property.PriceInfo; }
			set { Property.PriceInfo = value; OnPropertyChanged("PriceInfo"); }
		}
		
		public string TrxSolids
		{
			get { return Property.TrxSolids; }
			set { Property.TrxSolids = value; OnPropertyChanged("TrxSolids"); }
		}
		
		public bool IsMultiLayer
		{
			get { return Property.IsMultiLayer; }
			set { Property.IsMultiLayer = value; OnPropertyChanged("IsMultiLayer"); }
		}
		
		public List<string> Comments
		{
			get { return Property.Comments; }
			set { Property.Comments = value; OnPropertyChanged("Comments"); }
		}
		
		public string ColorFlop
		{
			get { return Property.ColorFlop; }
			set { Property.ColorFlop = value; OnPropertyChanged("ColorFlop"); }
		}
		
		public int? RefColorId
		{
			get { return Property.RefColorId; }
			set { Property.RefColorId = value; OnPropertyChanged("RefColorId"); }
		}
		
		public string PaintSystemNumber
		{
			get { return Property.PaintSystemNumber; }
			set { Property.PaintSystemNumber = value; OnPropertyChanged("PaintSystemNumber"); }
		}
		
		/// <summary>
		/// Items and Ingredients are separate lists: Items holds Variants objects, while
		/// Ingredients holds Variants.Ingredient rows for this variant.
		/// </summary>
		public List<Variants> Items
		{
			get {
				if (Property.Items == null) Property.Items = new List<Variants>();
				return Property.Items;
			}
		}
		
		public Equin.ApplicationFramework.BindingListView<Variants> BindingListItems
		{
			get{
				if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Variants>(Items);
				return Property.BindingListItems;
			}
		}
		
		/// <summary>
		/// Keeps product, grams, density and reference weight for each line plus an
		/// IsSprayableComponent flag. Its property set differs from MixAmount.Ingredient, so one
		/// cannot stand in for the other.
		/// </summary>
		[Serializable()]
		public class Ingredient : Model
		{
			private Properties Property = new Properties();
			
			[Serializable()]
			private class Properties
			{
				public List<Ingredient> Items;
				[NonSerialized()]
				public Equin.ApplicationFramework.BindingListView<Ingredient> BindingListItems;
				
				public int DatabaseId = 0;
				public string Product = string.Empty;
				public decimal Grams = 0;
				/// <summary>
				/// Starts false, so an ingredient counts as not sprayable until a caller sets it.
				/// </summary>
				public bool IsSprayableComponent = false;
				public decimal Density = 0;
				public decimal ReferenceGramWeight = 0;
			}
			
			public int DatabaseId
			{
				get { return Property.DatabaseId; }
				set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
			}
			
			public string Product
			{
				get { return Property.Product; }
				set { Property.Product = value; OnPropertyChanged("Product"); }
			}
			
			public decimal Grams
			{
				get { return Property.Grams; }
				set { Property.Grams = value; OnPropertyChanged("Grams"); }
			}
			
			public bool IsSprayableComponent
			{
				get { return Property.IsSprayableComponent; }
				set { Property.IsSprayableComponent = value; OnPropertyChanged("IsSprayableComponent"); }
			}
			
			public decimal Density
			{
				get { return Property.Density; }
				set { Property.Density = value; OnPropertyChanged("Density"); }
			}
			
			public decimal ReferenceGramWeight
			{
				get { return Property.ReferenceGramWeight; }
				set { Property.ReferenceGramWeight = value; OnPropertyChanged("ReferenceGramWeight"); }
			}
			
			public List<Ingredient> Items
			{
				get {
					if (Property.Items == null) Property.Items = new List<Ingredient>();
					return Property.Items;
				}
			}
			
			public Equin.ApplicationFramework.BindingListView<Ingredient> BindingListItems
			{
				get{
					if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Ingredient>(Items);
					return Property.BindingListItems;
				}
			}
		}
	}
	
	/// <summary>
	/// A small selection row carrying only an id and a region name, the same kind of text that
	/// UsageResults.RegionName holds. A list of these can be bound through BindingListItems as a
	/// set of choices.
	/// </summary>
	[Serializable()]
	public class UsageResults_RegionNamesSelect : Model
	{
		private Properties Property = new Properties();
		
		[Serializable()]
		private class Properties
		{
			public List<UsageResults_RegionNamesSelect> Items;
			[NonSerialized()]
			public Equin.ApplicationFramework.BindingListView<UsageResults_RegionNamesSelect> BindingListItems;
			
			public int DatabaseId = 0;
			public string RegionName = string.Empty;
		}
		
		public int DatabaseId
		{
			get { return Property.DatabaseId; }
			set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
		}
		
		public string RegionName
		{
			get { return Property.RegionName; }
			set { Property.RegionName = value; OnPropertyChanged("RegionName"); }
		}
		
		public List<UsageResults_RegionNamesSelect> Items
		{
			get {
				if (Property.Items == null) Property.Items = new List<UsageResults_RegionNamesSelect>();
				return Property.Items;
			}
		}
		
		public Equin.ApplicationFramework.BindingListView<UsageResults_RegionNamesSelect> BindingListItems
		{
			get{
				// Same lazy view as the other models; reading it also creates Items if that list
				// was still null.
				if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<UsageResults_RegionNamesSelect>(Items);
				return Property.BindingListItems;
			}
		}
	}
	
	/// <summary>
	/// Mirrors the region selection model for the Solids text that Variants stores: an id and one
	/// string per row.
	/// </summary>
	[Serializable()]
	public class Variants_SolidsSelect : Model
	{
		private Properties Property = new Properties();
		
		[Serializable()]
		private class Properties
		{
			public List<Variants_SolidsSelect> Items;
			[NonSerialized()]
			public Equin.ApplicationFramework.BindingListView<Variants_SolidsSelect> BindingListItems;
			
			public int DatabaseId = 0;
			/// <summary>
			/// Solids is kept as text, matching Variants.Solids, so sorting by this property
			/// compares strings, which places "10" before "9".
			/// </summary>
			public string Solids = string.Empty;
		}
		
		public int DatabaseId
		{
			get { return Property.DatabaseId; }
			set { Property.DatabaseId = value; OnPropertyChanged("DatabaseId"); }
		}
		
		public string Solids
		{
			get { return Property.Solids; }
			set { Property.Solids = value; OnPropertyChanged("Solids"); }
		}
		
		public List<Variants_SolidsSelect> Items
		{
			get {
				if (Property.Items == null) Property.Items = new List<Variants_SolidsSelect>();
				return Property.Items;
			}
		}
		
		public Equin.ApplicationFramework.BindingListView<Variants_SolidsSelect> BindingListItems
		{
			get{
				// Returns the same view object on every read of this instance, so code that keeps
				// a reference to it and code that reads the property again share one view.
				if (Property.BindingListItems == null) Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Variants_SolidsSelect>(Items);
				return Property.BindingListItems;
			}
		}
	}
}

/*
 * Maps rows of the MixIngredient table to MixIngredient objects and back, through positional calls
 * to UserData.Manager. The select methods send 29 criteria in a fixed order and receive rows as
 * object arrays. Each row is cast into a Properties store, linked into a chain through Next, then
 * handed back either as a list or as the head of the chain. The instance properties wrap that
 * store: they raise NeedsCommit when a value changes and fire OnPropertyChanged on each write. The
 * related Mix, Ingredient, Product and AuditMixIngredient records are loaded on first read and
 * cached in Relation. Delete removes each record's audit rows before the record itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace UserData
{
  public partial class Manager
  {
    /// <summary>
    /// Object that represents records in the MixIngredient table.
    /// </summary>
    public partial class MixIngredient : MVC.Model, IMixIngredient
    {
      /// <summary>
      /// Constructor
      /// </summary>
      public MixIngredient()
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="MixId">MixId</param>
      /// <param name="IngredientId">IngredientId</param>
      /// <param name="ProductId">ProductId</param>
      /// <param name="MixStatus">MixStatus</param>
      /// <param name="Sequence">Sequence</param>
      /// <param name="TargetGrams">TargetGrams</param>
      /// <param name="TargetLiters">TargetLiters</param>
      /// <param name="ActualGrams">ActualGrams</param>
      /// <param name="ActualLiters">ActualLiters</param>
      /// <param name="TintedGrams">TintedGrams</param>
      /// <param name="TintedLiters">TintedLiters</param>
      /// <param name="WasteGrams">WasteGrams</param>
      /// <param name="WasteLiters">WasteLiters</param>
      /// <param name="CostPerGram">CostPerGram</param>
      /// <param name="PricePerGram">PricePerGram</param>
      /// <param name="MixCost">MixCost</param>
      /// <param name="MixPrice">MixPrice</param>
      /// <param name="WasteCost">WasteCost</param>
      /// <param name="Ratio">Ratio</param>
      /// <param name="QuantitativeMeasure">QuantitativeMeasure</param>
      /// <param name="ProportionalMeasure">ProportionalMeasure</param>
      /// <param name="ComputationRule">ComputationRule</param>
      /// <param name="VOCSprayedGrams">VOCSprayedGrams</param>
      /// <param name="VOCLessExemptSprayedGrams">VOCLessExemptSprayedGrams</param>
      /// <param name="MixedBy">MixedBy</param>
      /// <param name="MixedDate">MixedDate</param>
      /// <param name="IsSprayableComponent">IsSprayableComponent</param>
      /// <param name="ReferenceGramWeight">ReferenceGramWeight</param>
      public MixIngredient(
        int MixId = 0
        , int IngredientId = 0
        , int ProductId = 0
        , string MixStatus = ""
        , int Sequence = 0
        , decimal TargetGrams = 0M
        , decimal TargetLiters = 0M
        , decimal ActualGrams = 0M
        , decimal ActualLiters = 0M
        , decimal TintedGrams = 0M
        , decimal TintedLiters = 0M
        , decimal WasteGrams = 0M
        , decimal WasteLiters = 0M
        , decimal CostPerGram = 0M
        , decimal PricePerGram = 0M
        , decimal MixCost = 0M
        , decimal MixPrice = 0M
        , decimal WasteCost = 0M
        , decimal Ratio = 0M
        , string QuantitativeMeasure = ""
        , string ProportionalMeasure = ""
        , string ComputationRule = ""
        , decimal VOCSprayedGrams = 0M
        , decimal VOCLessExemptSprayedGrams = 0M
        , string MixedBy = ""
        , DateTime? MixedDate = null 
        , bool IsSprayableComponent = false
        , decimal ReferenceGramWeight = 0M
    )
      {
        // Field initializers run before the constructor body, so Property already exists here.
        // Values go straight into the Property store rather than through the public setters.
        // NeedsCommit therefore keeps its initial true, IsNewRecord stays true and no change
        // events fire, so an object built this way counts as an unsaved record. MixIngredientId is
        // not a parameter and is not set here.
        Property.MixId = MixId;
        Property.IngredientId = IngredientId;
        Property.ProductId = ProductId;
        Property.MixStatus = MixStatus;
        Property.Sequence = Sequence;
        Property.TargetGrams = TargetGrams;
        Property.TargetLiters = TargetLiters;
        Property.ActualGrams = ActualGrams;
        Property.ActualLiters = ActualLiters;
        Property.TintedGrams = TintedGrams;
        Property.TintedLiters = TintedLiters;
        Property.WasteGrams = WasteGrams;
        Property.WasteLiters = WasteLiters;
        Property.CostPerGram = CostPerGram;
        Property.PricePerGram = PricePerGram;
        Property.MixCost = MixCost;
        Property.MixPrice = MixPrice;
        Property.WasteCost = WasteCost;
        Property.Ratio = Ratio;
        Property.QuantitativeMeasure = QuantitativeMeasure;
        Property.ProportionalMeasure = ProportionalMeasure;
        Property.ComputationRule = ComputationRule;
        Property.VOCSprayedGrams = VOCSprayedGrams;
        Property.VOCLessExemptSprayedGrams = VOCLessExemptSprayedGrams;
        Property.MixedBy = MixedBy;
        Property.MixedDate = MixedDate;
        Property.IsSprayableComponent = IsSprayableComponent;
        Property.ReferenceGramWeight = ReferenceGramWeight;
      } 

      /// <summary>
      /// Selects records from the database into a list of MixIngredient objects.
      /// </summary>
      /// <param name="sp">A record containing the selection parameters.</param>
      /// <returns>A List of MixIngredient objects.</returns>
      public static List<MixIngredient> Select(
        SelectParams sp)
      {
        // Each criterion is copied from the SelectParams record into a local so the array below
        // can list them by position. The key MixIngredientId comes first, followed by the 28
        // column values in the same order as the constructor parameters.
        int? MixIngredientId = sp.MixIngredientId;
        int? MixId = sp.MixId;
        int? IngredientId = sp.IngredientId;
        int? ProductId = sp.ProductId;
        string MixStatus = sp.MixStatus;
        int? Sequence = sp.Sequence;
        decimal? TargetGrams = sp.TargetGrams;
        decimal? TargetLiters = sp.TargetLiters;
        decimal? ActualGrams = sp.ActualGrams;
        decimal? ActualLiters = sp.ActualLiters;
        decimal? TintedGrams = sp.TintedGrams;
        decimal? TintedLiters = sp.TintedLiters;
        decimal? WasteGrams = sp.WasteGrams;
        decimal? WasteLiters = sp.WasteLiters;
        decimal? CostPerGram = sp.CostPerGram;
        decimal? PricePerGram = sp.PricePerGram;
        decimal? MixCost = sp.MixCost;
        decimal? MixPrice = sp.MixPrice;
        decimal? WasteCost = sp.WasteCost;
        decimal? Ratio = sp.Ratio;
        string QuantitativeMeasure = sp.QuantitativeMeasure;
        string ProportionalMeasure = sp.ProportionalMeasure;
        string ComputationRule = sp.ComputationRule;
        decimal? VOCSprayedGrams = sp.VOCSprayedGrams;
        decimal? VOCLessExemptSprayedGrams = sp.VOCLessExemptSprayedGrams;
        string MixedBy = sp.MixedBy;
        DateTime? MixedDate = sp.MixedDate;
        bool? IsSprayableComponent = sp.IsSprayableComponent;
        decimal? ReferenceGramWeight = sp.ReferenceGramWeight;
        // UserData.Manager.Select receives the query, the ColumnTypes list for the returned
        // columns and exactly 29 parameter values. Adding, removing or reordering an entry shifts
        // every later parameter, so this array, SelectQuery and the other select methods must
        // change together.
        List<object[]> recs = UserData.Manager.Select(SelectQuery, ColumnTypes, new object[] 
        {
          MixIngredientId
          , MixId
          , IngredientId
          , ProductId
          , MixStatus
          , Sequence
          , TargetGrams
          , TargetLiters
          , ActualGrams
          , ActualLiters
          , TintedGrams
          , TintedLiters
          , WasteGrams
          , WasteLiters
          , CostPerGram
          , PricePerGram
          , MixCost
          , MixPrice
          , WasteCost
          , Ratio
          , QuantitativeMeasure
          , ProportionalMeasure
          , ComputationRule
          , VOCSprayedGrams
          , VOCLessExemptSprayedGrams
          , MixedBy
          , MixedDate
          , IsSprayableComponent
          , ReferenceGramWeight
        });

        // first holds the head of the chain built from the result rows and last holds its tail.
        // Both stay null when no row comes back, which makes the method return an empty list.
        MixIngredient first = null;
        MixIngredient last = null;

        foreach (object[] rec in recs)
        {
          // The first row creates the head, and every later row is appended to the tail through
          // Next, so the chain keeps the order in which the query returned the rows. Example: with
          // three rows, the chain is first, then second, then third, and last ends on the third.
          if (last == null)
          {
            first = new MixIngredient();
            last = first;
          }
          else
          {            
            last.Next = new MixIngredient();
            last = last.Next;
          }

          // Marks the object as loaded from the database rather than new. A constructed
          // MixIngredient starts with IsNewRecord true.
          last.IsNewRecord = false;
          // Positions 0 to 28 of rec follow the column order that the query selects. Each cast is
          // an unboxing cast, so it succeeds only when the element is a boxed value of exactly
          // that type. A value boxed as a different numeric type, or a null in a non-nullable
          // position, throws here.
          last.Property.MixIngredientId = (int)rec[0];
          last.Property.MixId = (int)rec[1];
          last.Property.IngredientId = (int)rec[2];
          last.Property.ProductId = (int)rec[3];
          last.Property.MixStatus = (string)rec[4];
          last.Property.Sequence = (int)rec[5];
          last.Property.TargetGrams = (decimal)rec[6];
          last.Property.TargetLiters = (decimal)rec[7];
          last.Property.ActualGrams = (decimal)rec[8];
          last.Property.ActualLiters = (decimal)rec[9];
          last.Property.TintedGrams = (decimal)rec[10];
          last.Property.TintedLiters = (decimal)rec[11];
          last.Property.WasteGrams = (decimal)rec[12];
          last.Property.WasteLiters = (decimal)rec[13];
          last.Property.CostPerGram = (decimal)rec[14];
          last.Property.PricePerGram = (decimal)rec[15];
          last.Property.MixCost = (decimal)rec[16];
          last.Property.MixPrice = (decimal)rec[17];
          last.Property.WasteCost = (decimal)rec[18];
          last.Property.Ratio = (decimal)rec[19];
          last.Property.QuantitativeMeasure = (string)rec[20];
          last.Property.ProportionalMeasure = (string)rec[21];
          last.Property.ComputationRule = (string)rec[22];
          last.Property.VOCSprayedGrams = (decimal)rec[23];
          last.Property.VOCLessExemptSprayedGrams = (decimal)rec[24];
          last.Property.MixedBy = (string)rec[25];
          // MixedDate is the only column read through a nullable cast, so it is the only one here
          // that may come back as null.
          last.Property.MixedDate = (DateTime?)rec[26];
          last.Property.IsSprayableComponent = (bool)rec[27];
          last.Property.ReferenceGramWeight = (decimal)rec[28];
        }

        // The chain is walked from its head into a List, so ret holds the rows in query order.
        // Each element keeps its Next link to the one after it.
        List<MixIngredient> ret = new List<MixIngredient>();

        while (first != null)
        {
          // Cleared because the object was just filled from its row and so matches the database.
          // NeedsCommit starts true on every new instance, and the Property writes above leave it
          // unchanged.
          first.NeedsCommit = false;
          ret.Add(first);

          first = first.Next;
        }

        return ret;
      }

      /// <summary>
      /// Selects the first record in the database into an MixIngredient object.
      /// </summary>
      /// <param name="MixIngredientId">The key selection parameter.</param>
      /// <param name="MixId">MixId.</param>
      /// <param name="IngredientId">IngredientId.</param>
      /// <param name="ProductId">ProductId.</param>
      /// <param name="MixStatus">MixStatus.</param>
      /// <param name="Sequence">Sequence.</param>
      /// <param name="TargetGrams">TargetGrams.</param>
      /// <param name="TargetLiters">TargetLiters.</param>
      /// <param name="ActualGrams">ActualGrams.</param>
      /// <param name="ActualLiters">ActualLiters.</param>
      /// <param name="TintedGrams">TintedGrams.</param>
      /// <param name="TintedLiters">TintedLiters.</param>
      /// <param name="WasteGrams">WasteGrams.</param>
      /// <param name="WasteLiters">WasteLiters.</param>
      /// <param name="CostPerGram">CostPerGram.</param>
      /// <param name="PricePerGram">PricePerGram.</param>
      /// <param name="MixCost">MixCost.</param>
      /// <param name="MixPrice">MixPrice.</param>
      /// <param name="WasteCost">WasteCost.</param>
      /// <param name="Ratio">Ratio.</param>
      /// <param name="QuantitativeMeasure">QuantitativeMeasure.</param>
      /// <param name="ProportionalMeasure">ProportionalMeasure.</param>
      /// <param name="ComputationRule">ComputationRule.</param>
      /// <param name="VOCSprayedGrams">VOCSprayedGrams.</param>
      /// <param name="VOCLessExemptSprayedGrams">VOCLessExemptSprayedGrams.</param>
      /// <param name="MixedBy">MixedBy.</param>
      /// <param name="MixedDate">MixedDate.</param>
      /// <param name="IsSprayableComponent">IsSprayableComponent.</param>
      /// <param name="ReferenceGramWeight">ReferenceGramWeight.</param>
      /// <returns>An MixIngredient object.</returns>
      public static MixIngredient SelectFirst(
        int? MixIngredientId = null
        , int? MixId = null
        , int? IngredientId = null
        , int? ProductId = null
        , string MixStatus = null
        , int? Sequence = null
        , decimal? TargetGrams = null
        , decimal? TargetLiters = null
        , decimal? ActualGrams = null
        , decimal? ActualLiters = null
        , decimal? TintedGrams = null
        , decimal? TintedLiters = null
        , decimal? WasteGrams = null
        , decimal? WasteLiters = null
        , decimal? CostPerGram = null
        , decimal? PricePerGram = null
        , decimal? MixCost = null
        , decimal? MixPrice = null
        , decimal? WasteCost = null
        , decimal? Ratio = null
        , string QuantitativeMeasure = null
        , string ProportionalMeasure = null
        , string ComputationRule = null
        , decimal? VOCSprayedGrams = null
        , decimal? VOCLessExemptSprayedGrams = null
        , string MixedBy = null
        , DateTime? MixedDate = null
        , bool? IsSprayableComponent = null
        , decimal? ReferenceGramWeight = null)
      {
        // Runs the same SelectQuery as Select, but the 29 values come directly from the optional
        // arguments. Any argument that is left out is passed as null.
        List<object[]> recs = UserData.Manager.Select(SelectQuery, ColumnTypes, new object[] 
        {
          MixIngredientId
          , MixId
          , IngredientId
          , ProductId
          , MixStatus
          , Sequence
          , TargetGrams
          , TargetLiters
          , ActualGrams
          , ActualLiters
          , TintedGrams
          , TintedLiters
          , WasteGrams
          , WasteLiters
          , CostPerGram
          , PricePerGram
          , MixCost
          , MixPrice
          , WasteCost
          , Ratio
          , QuantitativeMeasure
          , ProportionalMeasure
          , ComputationRule
          , VOCSprayedGrams
          , VOCLessExemptSprayedGrams
          , MixedBy
          , MixedDate
          , IsSprayableComponent
          , ReferenceGramWeight
        });

        // Same head and tail pair as in Select. Both stay null when nothing matches.
        MixIngredient first = null;
        MixIngredient last = null;

        // Every returned row is built and linked, not only the first. The caller receives the
        // head, and the other rows can be reached through its Next chain.
        foreach (object[] rec in recs)
        {
          if (last == null)
          {
            first = new MixIngredient();
            last = first;
          }
          else
          {            
            last.Next = new MixIngredient();
            last = last.Next;
          }

          // Same position-to-property mapping as in Select, so the two must be kept identical.
          last.IsNewRecord = false;
          last.Property.MixIngredientId = (int)rec[0];
          last.Property.MixId = (int)rec[1];
          last.Property.IngredientId = (int)rec[2];
          last.Property.ProductId = (int)rec[3];
          last.Property.MixStatus = (string)rec[4];
          last.Property.Sequence = (int)rec[5];
          last.Property.TargetGrams = (decimal)rec[6];
          last.Property.TargetLiters = (decimal)rec[7];
          last.Property.ActualGrams = (decimal)rec[8];
          last.Property.ActualLiters = (decimal)rec[9];
          last.Property.TintedGrams = (decimal)rec[10];
          last.Property.TintedLiters = (decimal)rec[11];
          last.Property.WasteGrams = (decimal)rec[12];
          last.Property.WasteLiters = (decimal)rec[13];
          last.Property.CostPerGram = (decimal)rec[14];
          last.Property.PricePerGram = (decimal)rec[15];
          last.Property.MixCost = (decimal)rec[16];
          last.Property.MixPrice = (decimal)rec[17];
          last.Property.WasteCost = (decimal)rec[18];
          last.Property.Ratio = (decimal)rec[19];
          last.Property.QuantitativeMeasure = (string)rec[20];
          last.Property.ProportionalMeasure = (string)rec[21];
          last.Property.ComputationRule = (string)rec[22];
          last.Property.VOCSprayedGrams = (decimal)rec[23];
          last.Property.VOCLessExemptSprayedGrams = (decimal)rec[24];
          last.Property.MixedBy = (string)rec[25];
          last.Property.MixedDate = (DateTime?)rec[26];
          last.Property.IsSprayableComponent = (bool)rec[27];
          last.Property.ReferenceGramWeight = (decimal)rec[28];
        }

        // NeedsCommit is cleared only on the head; the nodes behind it through Next keep the true
        // they were created with. When no rows match, first is null and null is returned.
        if (first != null)
          first.NeedsCommit = false;

        return first;
      }

      /// <summary>
      /// Selects records from the database into an List of MixIngredient objects given the selection query.
      /// </summary>
      /// <param name="query">The selection query.</param>
      /// <param name="MixIngredientId">MixIngredientId.</param>
      /// <param name="MixId">MixId.</param>
      /// <param name="IngredientId">IngredientId.</param>
      /// <param name="ProductId">ProductId.</param>
      /// <param name="MixStatus">MixStatus.</param>
      /// <param name="Sequence">Sequence.</param>
      /// <param name="TargetGrams">TargetGrams.</param>
      /// <param name="TargetLiters">TargetLiters.</param>
      /// <param name="ActualGrams">ActualGrams.</param>
      /// <param name="ActualLiters">ActualLiters.</param>
      /// <param name="TintedGrams">TintedGrams.</param>
      /// <param name="TintedLiters">TintedLiters.</param>
      /// <param name="WasteGrams">WasteGrams.</param>
      /// <param name="WasteLiters">WasteLiters.</param>
      /// <param name="CostPerGram">CostPerGram.</param>
      /// <param name="PricePerGram">PricePerGram.</param>
      /// <param name="MixCost">MixCost.</param>
      /// <param name="MixPrice">MixPrice.</param>
      /// <param name="WasteCost">WasteCost.</param>
      /// <param name="Ratio">Ratio.</param>
      /// <param name="QuantitativeMeasure">QuantitativeMeasure.</param>
      /// <param name="ProportionalMeasure">ProportionalMeasure.</param>
      /// <param name="ComputationRule">ComputationRule.</param>
      /// <param name="VOCSprayedGrams">VOCSprayedGrams.</param>
      /// <param name="VOCLessExemptSprayedGrams">VOCLessExemptSprayedGrams.</param>
      /// <param name="MixedBy">MixedBy.</param>
      /// <param name="MixedDate">MixedDate.</param>
      /// <param name="IsSprayableComponent">IsSprayableComponent.</param>
      /// <param name="ReferenceGramWeight">ReferenceGramWeight.</param>
      /// <returns>An List of MixIngredient objects.</returns>
      public static List<MixIngredient> SelectWithQuery(
        string query
        , int? MixIngredientId = null
        , int? MixId = null
        , int? IngredientId = null
        , int? ProductId = null
        , string MixStatus = null
        , int? Sequence = null
        , decimal? TargetGrams = null
        , decimal? TargetLiters = null
        , decimal? ActualGrams = null
        , decimal? ActualLiters = null
        , decimal? TintedGrams = null
        , decimal? TintedLiters = null
        , decimal? WasteGrams = null
        , decimal? WasteLiters = null
        , decimal? CostPerGram = null
        , decimal? PricePerGram = null
        , decimal? MixCost = null
        , decimal? MixPrice = null
        , decimal? WasteCost = null
        , decimal? Ratio = null
        , string QuantitativeMeasure = null
        , string ProportionalMeasure = null
        , string ComputationRule = null
        , decimal? VOCSprayedGrams = null
        , decimal? VOCLessExemptSprayedGrams = null
        , string MixedBy = null
        , DateTime? MixedDate = null
        , bool? IsSprayableComponent = null
        , decimal? ReferenceGramWeight = null)
      {
        // The caller's query replaces SelectQuery. It is still read with ColumnTypes and still
        // receives the same 29 positional values, so it must accept its parameters in that order
        // and return columns in the positions cast below.
        List<object[]> recs = UserData.Manager.Select(query, ColumnTypes, new object[] 
        {
          MixIngredientId
          , MixId
          , IngredientId
          , ProductId
          , MixStatus
          , Sequence
          , TargetGrams
          , TargetLiters
          , ActualGrams
          , ActualLiters
          , TintedGrams
          , TintedLiters
          , WasteGrams
          , WasteLiters
          , CostPerGram
          , PricePerGram
          , MixCost
          , MixPrice
          , WasteCost
          , Ratio
          , QuantitativeMeasure
          , ProportionalMeasure
          , ComputationRule
          , VOCSprayedGrams
          , VOCLessExemptSprayedGrams
          , MixedBy
          , MixedDate
          , IsSprayableComponent
          , ReferenceGramWeight
        });

        // An empty result leaves both references null, and the method then returns an empty list.
        MixIngredient first = null;
        MixIngredient last = null;

        foreach (object[] rec in recs)
        {
          // The rows are chained exactly as in Select, so the list keeps the order in which the
          // caller's query returned them.
          if (last == null)
          {
            first = new MixIngredient();
            last = first;
          }
          else
          {            
            last.Next = new MixIngredient();
            last = last.Next;
          }
                    
          // rec positions 0 to 28 must match ColumnTypes; a custom query that returns fewer
          // columns fails on the first missing index.
          last.IsNewRecord = false;
          last.Property.MixIngredientId = (int)rec[0];
          last.Property.MixId = (int)rec[1];
          last.Property.IngredientId = (int)rec[2];
          last.Property.ProductId = (int)rec[3];
          last.Property.MixStatus = (string)rec[4];
          last.Property.Sequence = (int)rec[5];
          last.Property.TargetGrams = (decimal)rec[6];
          last.Property.TargetLiters = (decimal)rec[7];
          last.Property.ActualGrams = (decimal)rec[8];
          last.Property.ActualLiters = (decimal)rec[9];
          last.Property.TintedGrams = (decimal)rec[10];
          last.Property.TintedLiters = (decimal)rec[11];
          last.Property.WasteGrams = (decimal)rec[12];
          last.Property.WasteLiters = (decimal)rec[13];
          last.Property.CostPerGram = (decimal)rec[14];
          last.Property.PricePerGram = (decimal)rec[15];
          last.Property.MixCost = (decimal)rec[16];
          last.Property.MixPrice = (decimal)rec[17];
          last.Property.WasteCost = (decimal)rec[18];
          last.Property.Ratio = (decimal)rec[19];
          last.Property.QuantitativeMeasure = (string)rec[20];
          last.Property.ProportionalMeasure = (string)rec[21];
          last.Property.ComputationRule = (string)rec[22];
          last.Property.VOCSprayedGrams = (decimal)rec[23];
          last.Property.VOCLessExemptSprayedGrams = (decimal)rec[24];
          last.Property.MixedBy = (string)rec[25];
          last.Property.MixedDate = (DateTime?)rec[26];
          last.Property.IsSprayableComponent = (bool)rec[27];
          last.Property.ReferenceGramWeight = (decimal)rec[28];
        }

        // The chain is copied into a list in head-to-tail order. Every element is marked clean on
        // the way.
        List<MixIngredient> ret = new List<MixIngredient>();

        while (first != null)
        {
          // Each loaded object is marked as matching the database, as in Select.
          first.NeedsCommit = false;
          ret.Add(first);

          first = first.Next;
        }

        return ret;
      }

            /// <summary>
      /// Selects an MixIngredient object from the database given the key selection parameter.
      /// </summary>
      /// <param name="MixIngredientId">MixIngredientId</param>
      /// <returns>An MixIngredient object.</returns>
      public static MixIngredient SelectOne(
        int MixIngredientId)
      {
        // Only the key is supplied, and the other 28 positions get null, the same value
        // SelectFirst's optional arguments default to. The key is a plain int, so 0 is sent as a
        // real value and not as null.
        List<object[]> recs = UserData.Manager.Select(SelectQuery, ColumnTypes, new object[] 
        {
          MixIngredientId
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
          , null
        });

        // Every returned row is chained as in SelectFirst, even though a key lookup is expected to
        // match at most one row.
        MixIngredient first = null;
        MixIngredient last = null;

        foreach (object[] rec in recs)
        {
          if (last == null)
          {
            first = new MixIngredient();
            last = first;
          }
          else
          {            
            last.Next = new MixIngredient();
            last = last.Next;
          }

          // The loaded object is flagged as existing in the database before its columns are copied
          // in.
          last.IsNewRecord = false;
          last.Property.MixIngredientId = (int)rec[0];
          last.Property.MixId = (int)rec[1];
          last.Property.IngredientId = (int)rec[2];
          last.Property.ProductId = (int)rec[3];
          last.Property.MixStatus = (string)rec[4];
          last.Property.Sequence = (int)rec[5];
          last.Property.TargetGrams = (decimal)rec[6];
          last.Property.TargetLiters = (decimal)rec[7];
          last.Property.ActualGrams = (decimal)rec[8];
          last.Property.ActualLiters = (decimal)rec[9];
          last.Property.TintedGrams = (decimal)rec[10];
          last.Property.TintedLiters = (decimal)rec[11];
          last.Property.WasteGrams = (decimal)rec[12];
          last.Property.WasteLiters = (decimal)rec[13];
          last.Property.CostPerGram = (decimal)rec[14];
          last.Property.PricePerGram = (decimal)rec[15];
          last.Property.MixCost = (decimal)rec[16];
          last.Property.MixPrice = (decimal)rec[17];
          last.Property.WasteCost = (decimal)rec[18];
          last.Property.Ratio = (decimal)rec[19];
          last.Property.QuantitativeMeasure = (string)rec[20];
          last.Property.ProportionalMeasure = (string)rec[21];
          last.Property.ComputationRule = (string)rec[22];
          last.Property.VOCSprayedGrams = (decimal)rec[23];
          last.Property.VOCLessExemptSprayedGrams = (decimal)rec[24];
          last.Property.MixedBy = (string)rec[25];
          last.Property.MixedDate = (DateTime?)rec[26];
          last.Property.IsSprayableComponent = (bool)rec[27];
          last.Property.ReferenceGramWeight = (decimal)rec[28];
        }

        // Returns the head of the chain, or null when no row matches the key. If more than one row
        // came back, the others hang off Next with NeedsCommit still true.
        if (first != null)
          first.NeedsCommit = false;

        return first;
      }

      /// <summary>
      /// Deletes records from the database that match the criteria of the given parameters.
      /// </summary>
      /// <param name="MixIngredientId">MixIngredientId.</param>
      /// <param name="MixId">MixId.</param>
      /// <param name="IngredientId">IngredientId.</param>
      /// <param name="ProductId">ProductId.</param>
      /// <param name="MixStatus">MixStatus.</param>
      /// <param name="Sequence">Sequence.</param>
      /// <param name="TargetGrams">TargetGrams.</param>
      /// <param name="TargetLiters">TargetLiters.</param>
      /// <param name="ActualGrams">ActualGrams.</param>
      /// <param name="ActualLiters">ActualLiters.</param>
      /// <param name="TintedGrams">TintedGrams.</param>
      /// <param name="TintedLiters">TintedLiters.</param>
      /// <param name="WasteGrams">WasteGrams.</param>
      /// <param name="WasteLiters">WasteLiters.</param>
      /// <param name="CostPerGram">CostPerGram.</param>
      /// <param name="PricePerGram">PricePerGram.</param>
      /// <param name="MixCost">MixCost.</param>
      /// <param name="MixPrice">MixPrice.</param>
      /// <param name="WasteCost">WasteCost.</param>
      /// <param name="Ratio">Ratio.</param>
      /// <param name="QuantitativeMeasure">QuantitativeMeasure.</param>
      /// <param name="ProportionalMeasure">ProportionalMeasure.</param>
      /// <param name="ComputationRule">ComputationRule.</param>
      /// <param name="VOCSprayedGrams">VOCSprayedGrams.</param>
      /// <param name="VOCLessExemptSprayedGrams">VOCLessExemptSprayedGrams.</param>
      /// <param name="MixedBy">MixedBy.</param>
      /// <param name="MixedDate">MixedDate.</param>
      /// <param name="IsSprayableComponent">IsSprayableComponent.</param>
      /// <param name="ReferenceGramWeight">ReferenceGramWeight.</param>
      /// <returns>The number of records deleted.</returns>
      public static int Delete(
        int? MixIngredientId = null
        , int? MixId = null
        , int? IngredientId = null
        , int? ProductId = null
        , string MixStatus = null
        , int? Sequence = null
        , decimal? TargetGrams = null
        , decimal? TargetLiters = null
        , decimal? ActualGrams = null
        , decimal? ActualLiters = null
        , decimal? TintedGrams = null
        , decimal? TintedLiters = null
        , decimal? WasteGrams = null
        , decimal? WasteLiters = null
        , decimal? CostPerGram = null
        , decimal? PricePerGram = null
        , decimal? MixCost = null
        , decimal? MixPrice = null
        , decimal? WasteCost = null
        , decimal? Ratio = null
        , string QuantitativeMeasure = null
        , string ProportionalMeasure = null
        , string ComputationRule = null
        , decimal? VOCSprayedGrams = null
        , decimal? VOCLessExemptSprayedGrams = null
        , string MixedBy = null
        , DateTime? MixedDate = null
        , bool? IsSprayableComponent = null
        , decimal? ReferenceGramWeight = null
      )
      {
        // deleted accumulates the counts returned by the recursive per-id calls. In the path that
        // deletes by key it stays 0.
        int deleted = 0;
        // With a key, the method deletes directly. Without one, it first resolves the other
        // criteria to ids. Example: Delete(MixId: 5) runs IdsQuery with MixId 5 and nulls
        // elsewhere, then calls Delete(MixIngredientId: id) for each match before the final
        // DeleteQuery.
        if (MixIngredientId != null)
        {
          // The audit rows that reference this id are deleted before the MixIngredient row, which
          // the DeleteQuery call at the end removes. The count returned by
          // AuditMixIngredient.Delete is not added to the result.
          AuditMixIngredient.Delete(
              MixIngredientId: MixIngredientId
          );
        }
        else
        {
          // If deleting by parameter, then we must first get the MixIngredient IDs so that we can
          // delete each one together with its AuditMixIngredients.
          List<object[]> idrecs = UserData.Manager.Select(IdsQuery, new Type[] { typeof(int) },
            new object[] 
            {
              MixIngredientId
              , MixId
              , IngredientId
              , ProductId
              , MixStatus
              , Sequence
              , TargetGrams
              , TargetLiters
              , ActualGrams
              , ActualLiters
              , TintedGrams
              , TintedLiters
              , WasteGrams
              , WasteLiters
              , CostPerGram
              , PricePerGram
              , MixCost
              , MixPrice
              , WasteCost
              , Ratio
              , QuantitativeMeasure
              , ProportionalMeasure
              , ComputationRule
              , VOCSprayedGrams
              , VOCLessExemptSprayedGrams
              , MixedBy
              , MixedDate
              , IsSprayableComponent
              , ReferenceGramWeight
            }
          );
        
          // Each matched id goes back through this method with only the key set. Each one
          // therefore takes the branch above and loses its audit rows plus its own row. The counts
          // returned by these inner calls are added to the result.
          foreach(object[] rec in idrecs)
          {
            // IdsQuery returns a single int column, described by the one-entry Type array, so
            // rec[0] is the id. Example: if the ids are 7 and 9 and each inner call returns 1,
            // deleted reaches 2 before the final DeleteQuery adds its own count.
            int Id = (int)rec[0];
            deleted += Delete(
              MixIngredientId: Id
              );
          }
        }

        // The final delete uses the same 29 parameters as the selection. In the by-parameter
        // path, rows already removed by the inner calls are gone before this runs and are
        // counted above.
        return deleted + UserData.Manager.Delete(DeleteQuery, new object[] 
          {
            MixIngredientId
            , MixId
            , IngredientId
            , ProductId
            , MixStatus
            , Sequence
            , TargetGrams
            , TargetLiters
            , ActualGrams
            , ActualLiters
            , TintedGrams
            , TintedLiters
            , WasteGrams
            , WasteLiters
            , CostPerGram
            , PricePerGram
            , MixCost
            , MixPrice
            , WasteCost
            , Ratio
            , QuantitativeMeasure
            , ProportionalMeasure
            , ComputationRule
            , VOCSprayedGrams
            , VOCLessExemptSprayedGrams
            , MixedBy
            , MixedDate
            , IsSprayableComponent
            , ReferenceGramWeight
          }
        );
      }

      /// <summary>
      /// Inserts an MixIngredient record into the database, without regard for duplicates.
      /// </summary>
      /// <param name="MixId">MixId</param>
      /// <param name="IngredientId">IngredientId</param>
      /// <param name="ProductId">ProductId</param>
      /// <param name="MixStatus">MixStatus</param>
      /// <param name="Sequence">Sequence</param>
      /// <param name="TargetGrams">TargetGrams</param>
      /// <param name="TargetLiters">TargetLiters</param>
      /// <param name="ActualGrams">ActualGrams</param>
      /// <param name="ActualLiters">ActualLiters</param>
      /// <param name="TintedGrams">TintedGrams</param>
      /// <param name="TintedLiters">TintedLiters</param>
      /// <param name="WasteGrams">WasteGrams</param>
      /// <param name="WasteLiters">WasteLiters</param>
      /// <param name="CostPerGram">CostPerGram</param>
      /// <param name="PricePerGram">PricePerGram</param>
      /// <param name="MixCost">MixCost</param>
      /// <param name="MixPrice">MixPrice</param>
      /// <param name="WasteCost">WasteCost</param>
      /// <param name="Ratio">Ratio</param>
      /// <param name="QuantitativeMeasure">QuantitativeMeasure</param>
      /// <param name="ProportionalMeasure">ProportionalMeasure</param>
      /// <param name="ComputationRule">ComputationRule</param>
      /// <param name="VOCSprayedGrams">VOCSprayedGrams</param>
      /// <param name="VOCLessExemptSprayedGrams">VOCLessExemptSprayedGrams</param>
      /// <param name="MixedBy">MixedBy</param>
      /// <param name="MixedDate">MixedDate</param>
      /// <param name="IsSprayableComponent">IsSprayableComponent</param>
      /// <param name="ReferenceGramWeight">ReferenceGramWeight</param>
      /// <returns>The number of records inserted.</returns>
      public static int Insert(
        int? MixId = null
        , int? IngredientId = null
        , int? ProductId = null
        , string MixStatus = null
        , int? Sequence = null
        , decimal? TargetGrams = null
        , decimal? TargetLiters = null
        , decimal? ActualGrams = null
        , decimal? ActualLiters = null
        , decimal? TintedGrams = null
        , decimal? TintedLiters = null
        , decimal? WasteGrams = null
        , decimal? WasteLiters = null
        , decimal? CostPerGram = null
        , decimal? PricePerGram = null
        , decimal? MixCost = null
        , decimal? MixPrice = null
        , decimal? WasteCost = null
        , decimal? Ratio = null
        , string QuantitativeMeasure = null
        , string ProportionalMeasure = null
        , string ComputationRule = null
        , decimal? VOCSprayedGrams = null
        , decimal? VOCLessExemptSprayedGrams = null
        , string MixedBy = null
        , DateTime? MixedDate = null
        , bool? IsSprayableComponent = null
        , decimal? ReferenceGramWeight = null
      )
      {
        // Sends 28 values to InsertQuery in the order of this method's parameters; no
        // MixIngredientId is supplied. Arguments that are left out are passed as null, not as the
        // zero and empty-string defaults that the constructor uses. No duplicate check is made
        // here, and the result is whatever count UserData.Manager.Insert returns.
        return UserData.Manager.Insert(InsertQuery, new object[] 
          {
            MixId
            , IngredientId
            , ProductId
            , MixStatus
            , Sequence
            , TargetGrams
            , TargetLiters
            , ActualGrams
            , ActualLiters
            , TintedGrams
            , TintedLiters
            , WasteGrams
            , WasteLiters
            , CostPerGram
            , PricePerGram
            , MixCost
            , MixPrice
            , WasteCost
            , Ratio
            , QuantitativeMeasure
            , ProportionalMeasure
            , ComputationRule
            , VOCSprayedGrams
            , VOCLessExemptSprayedGrams
            , MixedBy
            , MixedDate
            , IsSprayableComponent
            , ReferenceGramWeight
          }
        );
      }

      /// <summary>
      /// The MixPrice property.
      /// </summary>
      public decimal MixPrice
      {
        // Reads straight from the Property store. Like every column property here, it never loads
        // from the database.
        get { return Property.MixPrice; }
        set 
        {
          // NeedsCommit is raised only when the value differs, and it is never lowered here.
          // OnPropertyChanged fires on every assignment, even one that leaves the value unchanged.
          // The same pattern holds for each column property below.
          if (Property.MixPrice != value)
            NeedsCommit = true; 
          Property.MixPrice = value;
          OnPropertyChanged("MixPrice");
        }
      }
            
      /// <summary>
      /// The WasteCost property.
      /// </summary>
      public decimal WasteCost
      {
        get { return Property.WasteCost; }
        set 
        {
          // Decimal equality compares numeric value, so replacing 1.0M with 1.00M does not raise
          // NeedsCommit. The new value is still stored, though, so its scale changes.
          if (Property.WasteCost != value)
            NeedsCommit = true; 
          Property.WasteCost = value;
          OnPropertyChanged("WasteCost");
        }
      }
            
      /// <summary>
      /// The Ratio property.
      /// </summary>
      public decimal Ratio
      {
        get { return Property.Ratio; }
        set 
        {
          // The same change check as MixPrice applies. A Ratio of 0 is the constructor default and
          // counts as an ordinary value.
          if (Property.Ratio != value)
            NeedsCommit = true; 
          Property.Ratio = value;
          OnPropertyChanged("Ratio");
        }
      }
            
      /// <summary>
      /// The QuantitativeMeasure property.
      /// </summary>
      public string QuantitativeMeasure
      {
        get { return Property.QuantitativeMeasure; }
        set 
        {
          // String != compares contents, so assigning an equal string held by another instance
          // does not raise NeedsCommit. Null and the empty string count as different.
          if (Property.QuantitativeMeasure != value)
            NeedsCommit = true; 
          Property.QuantitativeMeasure = value;
          OnPropertyChanged("QuantitativeMeasure");
        }
      }
            
      /// <summary>
      /// The ProportionalMeasure property.
      /// </summary>
      public string ProportionalMeasure
      {
        get { return Property.ProportionalMeasure; }
        set 
        {
          // Same string comparison as QuantitativeMeasure, so null and empty are distinct values
          // here.
          if (Property.ProportionalMeasure != value)
            NeedsCommit = true; 
          Property.ProportionalMeasure = value;
          OnPropertyChanged("ProportionalMeasure");
        }
      }
            
      /// <summary>
      /// The ComputationRule property.
      /// </summary>
      public string ComputationRule
      {
        get { return Property.ComputationRule; }
        set 
        {
          // Same string comparison: only a change in content marks the record dirty.
          if (Property.ComputationRule != value)
            NeedsCommit = true; 
          Property.ComputationRule = value;
          OnPropertyChanged("ComputationRule");
        }
      }
            
      /// <summary>
      /// The VOCSprayedGrams property.
      /// </summary>
      public decimal VOCSprayedGrams
      {
        get { return Property.VOCSprayedGrams; }
        set 
        {
          // Decimal comparison by value, as for WasteCost.
          if (Property.VOCSprayedGrams != value)
            NeedsCommit = true; 
          Property.VOCSprayedGrams = value;
          OnPropertyChanged("VOCSprayedGrams");
        }
      }
            
      /// <summary>
      /// The VOCLessExemptSprayedGrams property.
      /// </summary>
      public decimal VOCLessExemptSprayedGrams
      {
        get { return Property.VOCLessExemptSprayedGrams; }
        set 
        {
          // Decimal comparison by value, as for WasteCost.
          if (Property.VOCLessExemptSprayedGrams != value)
            NeedsCommit = true; 
          Property.VOCLessExemptSprayedGrams = value;
          OnPropertyChanged("VOCLessExemptSprayedGrams");
        }
      }
            
      /// <summary>
      /// The MixedBy property.
      /// </summary>
      public string MixedBy
      {
        get { return Property.MixedBy; }
        set 
        {
          // String comparison by content. The property change event is still raised when the same
          // name is assigned again.
          if (Property.MixedBy != value)
            NeedsCommit = true; 
          Property.MixedBy = value;
          OnPropertyChanged("MixedBy");
        }
      }
            
      /// <summary>
      /// The MixedDate property.
      /// </summary>
      public DateTime? MixedDate
      {
        get { return Property.MixedDate; }
        set 
        {
          // The lifted != on DateTime? treats two nulls as equal and a null and a date as
          // different. Clearing a date that is already null therefore does not raise NeedsCommit,
          // while setting the first date does.
          if (Property.MixedDate != value)
            NeedsCommit = true; 
          Property.MixedDate = value;
          OnPropertyChanged("MixedDate");
        }
      }
            
      /// <summary>
      /// The IsSprayableComponent property.
      /// </summary>
      public bool IsSprayableComponent
      {
        get { return Property.IsSprayableComponent; }
        set 
        {
          // A bool has only two states, so this raises NeedsCommit exactly when the flag flips.
          if (Property.IsSprayableComponent != value)
            NeedsCommit = true; 
          Property.IsSprayableComponent = value;
          OnPropertyChanged("IsSprayableComponent");
        }
      }
            
      /// <summary>
      /// The ReferenceGramWeight property.
      /// </summary>
      public decimal ReferenceGramWeight
      {
        get { return Property.ReferenceGramWeight; }
        set 
        {
          // Decimal comparison by value, as for WasteCost.
          if (Property.ReferenceGramWeight != value)
            NeedsCommit = true; 
          Property.ReferenceGramWeight = value;
          OnPropertyChanged("ReferenceGramWeight");
        }
      }
            
      /// <summary>
      /// Assigns the MixId foreign key.
      /// </summary>
      public Mix Set_MixId
      {
        set 
        { 
          // The setter is write-only. NeedsCommit is raised before the argument is checked, so it
          // stays true even when the assignment throws. A null Mix, or a Mix whose MixId is null,
          // throws, so this setter cannot clear the foreign key; the Mix property setter maps a
          // missing id to 0 instead.
          NeedsCommit = true; 
          // The id is cast from the nullable MixId of the Mix and stored through this class's
          // MixId member. Relation.Mix is not updated, so a Mix already cached by the Mix getter
          // is still returned by it.
          if (value != null && value.MixId != null)
            MixId = (int)value.MixId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
            
      /// <summary>
      /// Assigns the IngredientId foreign key.
      /// </summary>
      public Ingredient Set_IngredientId
      {
        set 
        { 
          // Same rules as Set_MixId: NeedsCommit is raised first, an Ingredient that is null or
          // has no id throws, and the cached Relation.Ingredient is left as it was.
          NeedsCommit = true; 
          if (value != null && value.IngredientId != null)
            IngredientId = (int)value.IngredientId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
            
      /// <summary>
      /// Assigns the ProductId foreign key.
      /// </summary>
      public Product Set_ProductId
      {
        set 
        { 
          // Same rules as Set_MixId: NeedsCommit is raised first, a Product that is null or has no
          // id throws, and the cached Relation.Product is left as it was.
          NeedsCommit = true; 
          if (value != null && value.ProductId != null)
            ProductId = (int)value.ProductId;
          else
            throw new Exception("Assignment of Null Foreign Key");
        }
      }
            
      /// <summary>
      /// As the list of AuditMixIngredients that are children of this instance.
      /// </summary>
      public List<AuditMixIngredient> AuditMixIngredients
      {
        get
        {          
          // The list is loaded once and cached in Relation. Later reads return the same List
          // instance, so audit rows written to the table afterwards do not appear through this
          // property.
          if (Relation.AuditMixIngredients != null)
            return Relation.AuditMixIngredients;

          // MixIngredientId is compared with null, so a record without a key gets an empty list
          // instead of a query. That empty list is then cached just like a loaded one.
          if (MixIngredientId != null)
          {
            // Select is given a SelectParams with only MixIngredientId set, so the children are
            // the audit rows whose MixIngredientId equals this record's.
            Relation.AuditMixIngredients = AuditMixIngredient.Select(
new AuditMixIngredient.SelectParams()
{
              MixIngredientId = MixIngredientId
}
            );
          }
          else
          {            
            Relation.AuditMixIngredients = new List<AuditMixIngredient>();
          }
          
          return Relation.AuditMixIngredients;
        }
      }

      /// <summary>
      /// The Mix property.
      /// </summary>
      public Mix Mix
      {
        get
        {
          // Loads the parent lazily. A cached Mix is returned as it is. Otherwise a MixId of 0,
          // the value a constructed record starts with, is taken to mean no parent and yields a
          // new empty Mix.
          if (Relation.Mix != null)
            return Relation.Mix;

          if (MixId != 0)
          {
            // If Mix.SelectOne returns null, nothing is cached, and the next read queries again.
            Relation.Mix = Mix.SelectOne(MixId);
          }
          else
          {
            // The empty Mix is cached, and later reads return that same object without checking
            // MixId again.
            Relation.Mix = new Mix();
          }

          return Relation.Mix;
        }
        set 
        { 
          // value must not be null, because value.MixId is read below without a check. Assigning a
          // different object raises NeedsCommit even when its MixId is the same.
          if (Relation.Mix != value)
            NeedsCommit = true;
          Relation.Mix = value;

          // A Mix with no id sets MixId to 0, which the getter treats as no parent. Relation.Mix
          // still holds the assigned object, so the getter returns it. Example: assigning a new
          // unsaved Mix gives MixId 0, and Mix then returns that same object.
          if (value.MixId != null)
          {
            // A changed id raises NeedsCommit on its own, even when the same Mix object is
            // assigned again after its id changed.
            if (MixId != (int)value.MixId)
              NeedsCommit = true;
            MixId = (int)value.MixId;
          }
          else
          {
            MixId = 0;
          }
        }
      }
            
      /// <summary>
      /// The Ingredient property.
      /// </summary>
      public Ingredient Ingredient
      {
        get
        {
          // Same lazy loading as Mix. An IngredientId of 0 yields a new empty Ingredient, which is
          // cached.
          if (Relation.Ingredient != null)
            return Relation.Ingredient;

          if (IngredientId != 0)
          {
            // If Ingredient.SelectOne returns null, nothing is cached, and the next read queries
            // again.
            Relation.Ingredient = Ingredient.SelectOne(IngredientId);
          }
          else
          {
            Relation.Ingredient = new Ingredient();
          }

          return Relation.Ingredient;
        }
        set 
        { 
          // value must not be null. NeedsCommit is raised on a different object, and again below
          // on a different id.
          if (Relation.Ingredient != value)
            NeedsCommit = true;
          Relation.Ingredient = value;

          // An Ingredient with no id stores 0 as IngredientId, while the object itself stays
          // cached in Relation.
          if (value.IngredientId != null)
          {
            if (IngredientId != (int)value.IngredientId)
              NeedsCommit = true;
            IngredientId = (int)value.IngredientId;
          }
          else
          {
            IngredientId = 0;
          }
        }
      }
            
      /// <summary>
      /// The Product property.
      /// </summary>
      public Product Product
      {
        get
        {
          // Same lazy loading as Mix. A ProductId of 0 yields a new empty Product, which is
          // cached.
          if (Relation.Product != null)
            return Relation.Product;

          if (ProductId != 0)
          {
            // If Product.SelectOne returns null, nothing is cached, and the next read queries
            // again.
            Relation.Product = Product.SelectOne(ProductId);
          }
          else
          {
            Relation.Product = new Product();
          }

          return Relation.Product;
        }
        set 
        { 
          // value must not be null. NeedsCommit is raised on a different object, and again below
          // on a different id.
          if (Relation.Product != value)
            NeedsCommit = true;
          Relation.Product = value;

          // A Product with no id stores 0 as ProductId, while the object itself stays cached in
          // Relation.
          if (value.ProductId != null)
          {
            if (ProductId != (int)value.ProductId)
              NeedsCommit = true;
            ProductId = (int)value.ProductId;
          }
          else
          {
            ProductId = 0;
          }
        }
      }
            
      /// <summary>
      /// Is this instance new (not yet committed)?
      /// </summary>
      private bool IsNewRecord = true;

      /// <summary>
      /// Does this instance need a commit because of changes?
      /// </summary>
      public bool NeedsCommit = true;

      /// <summary>
      /// This instance represents a forward-linked list, so that GetChanges can be called on the chain.
      /// </summary>
      public MixIngredient Next = null;

      /// <summary>
      /// The column values of this instance.
      /// </summary>
      private Properties Property = new Properties();

      /// <summary>
      /// The related records of this instance.
      /// </summary>
      private Relations Relation = new Relations();

      /// <summary>
      /// Is this instance already committing?
      /// </summary>
      private bool Committing = false;

      /// <summary>
      /// The tolerance for a value less than the target value.
      /// </summary>
      decimal m_LowTolerance = 0;
      
      /// <summary>
      /// The tolerance for a value greater than the target value.
      /// </summary>
      decimal m_HighTolerance = 0;
    }
  }
}

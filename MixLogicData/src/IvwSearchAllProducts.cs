/*
 * Declares a flat record of paint system, product category and product fields with no id member.
 * The members from ProductNumber on repeat those of IProducts, except ProductsId, with the same
 * names and nullable types.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchAllProducts {
      /// <summary>
      /// The paint system and category fields come first, as plain strings.
      /// </summary>
      string PaintSystemNumber {
        get;
        set;
      }
      string PaintSystemShortDescription {
        get;
        set;
      }
      string PaintSystemDescription {
        get;
        set;
      }
      string ProductCategoryNumber {
        get;
        set;
      }
      string ProductCategoryDescription {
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
      string ProductShortDescription {
        get;
        set;
      }
      decimal? Density {
        get;
        set;
      }
      decimal? VOCDry {
        get;
        set;
      }
      decimal? VOCDryME {
        get;
        set;
      }
      decimal? VOCTotal {
        get;
        set;
      }
      decimal? VOCTotalME {
        get;
        set;
      }
      decimal? WeightPercentWater {
        get;
        set;
      }
      decimal? WeightPercentSolidMaterial {
        get;
        set;
      }
      decimal? WeightPercentSolvent {
        get;
        set;
      }
      /// <summary>
      /// Nullable bool, so null here means no value is held, not false.
      /// </summary>
      bool? ContainsAluminum {
        get;
        set;
      }
      decimal? WeightPercentAcetone {
        get;
        set;
      }
      decimal? WeightPercentPctbf {
        get;
        set;
      }
      decimal? WeightPercentTba {
        get;
        set;
      }
      decimal? WeightPercentMa {
        get;
        set;
      }
    }
  }
}

/*
 * Declares a flat record that combines paint system and category strings, the product fields of
 * IProducts without its id, and the price fields of IProductPrices without its id.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchMarketingItems {
      string PaintSystemNumber {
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
      /// <summary>
      /// A single ProductNumber serves both the product fields and the price fields.
      /// </summary>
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
      /// <summary>
      /// Price fields start here. PriceRate, SellingUnit and AltPriceRate are nullable decimals, so
      /// each can be absent regardless of the product measures above.
      /// </summary>
      string RegionName {
        get;
        set;
      }
      string MarketingItemNumber {
        get;
        set;
      }
      string Description {
        get;
        set;
      }
      string BarCode {
        get;
        set;
      }
      string MSDSNumber {
        get;
        set;
      }
      decimal? PriceRate {
        get;
        set;
      }
      string MonetaryCurrency {
        get;
        set;
      }
      decimal? SellingUnit {
        get;
        set;
      }
      string SellingUnitOfMeasure {
        get;
        set;
      }
      decimal? AltPriceRate {
        get;
        set;
      }
    }
  }
}

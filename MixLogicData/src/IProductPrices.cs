/*
 * Declares a product price record carrying RegionName: a nullable id, text identifiers and
 * descriptions, and nullable decimal amounts.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IProductPrices {
      int? ProductPricesId {
        get;
        set;
      }
      string RegionName {
        get;
        set;
      }
      string ProductNumber {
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
      /// <summary>
      /// Nullable decimal, as are SellingUnit and AltPriceRate, so each can be absent on its own;
      /// currency and selling unit of measure are held as separate strings.
      /// </summary>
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

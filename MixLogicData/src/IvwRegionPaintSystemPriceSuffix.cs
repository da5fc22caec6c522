/*
 * Declares a record holding a region name and paint system number with a price suffix and unit of
 * measure, plus a nullable id and nullable decimal PriceBreak and Margin values.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwRegionPaintSystemPriceSuffix {
      int? vwRegionPaintSystemPriceSuffixId {
        get;
        set;
      }
      string RegionName {
        get;
        set;
      }
      string PaintSystemNumber {
        get;
        set;
      }
      string PaintSystemShortDescription {
        get;
        set;
      }
      string PriceSuffix {
        get;
        set;
      }
      string UnitOfMeasure {
        get;
        set;
      }
      decimal? PriceBreak {
        get;
        set;
      }
      decimal? Margin {
        get;
        set;
      }
    }
  }
}

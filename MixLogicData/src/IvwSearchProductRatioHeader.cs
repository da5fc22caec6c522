/*
 * Declares a header record that pairs product and category strings with a nullable base ratio
 * number, its standard description and a product ratios description, without the numbered groups
 * of IvwSearchProductRatios.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchProductRatioHeader {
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
      string ProductCategoryNumber {
        get;
        set;
      }
      string ProductCategoryDescription {
        get;
        set;
      }
      int? BaseRatioNumber {
        get;
        set;
      }
      string StandardDescription {
        get;
        set;
      }
      string ProductRatiosDescription {
        get;
        set;
      }
    }
  }
}

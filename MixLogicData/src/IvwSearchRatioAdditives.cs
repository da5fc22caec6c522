/*
 * Declares a ratio additive record: a nullable base ratio number, product number, rule and measure
 * strings, an integer Sequence, nullable RangeLow and RangeHigh, and a non-nullable decimal Ratio.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchRatioAdditives {
      int? BaseRatioNumber {
        get;
        set;
      }
      string ProductNumber {
        get;
        set;
      }
      string ComputationRule {
        get;
        set;
      }
      string ProportionalMeasure {
        get;
        set;
      }
      string QuantitativeMeasure {
        get;
        set;
      }
      int Sequence {
        get;
        set;
      }
      int? RangeLow {
        get;
        set;
      }
      int? RangeHigh {
        get;
        set;
      }
      decimal Ratio {
        get;
        set;
      }
    }
  }
}

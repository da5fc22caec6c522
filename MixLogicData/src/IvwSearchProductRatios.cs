/*
 * Declares a flat product ratio record: a nullable base ratio number and description, then four
 * numbered groups. Each group holds a computation rule, proportional and quantitative measure
 * strings, over and under tolerance percentages, a ratio and a product number. CombinationNumber
 * and a description follow. Group 01's tolerances and ratio are non-nullable, while those of
 * groups 02 to 04 are nullable.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchProductRatios {
      int? BaseRatioNumber {
        get;
        set;
      }
      string StandardDescription {
        get;
        set;
      }
      string ComputationRule_01 {
        get;
        set;
      }
      string ProportionalMeasure_01 {
        get;
        set;
      }
      string QuantitativeMeasure_01 {
        get;
        set;
      }
      int ToleranceOverPercent_01 {
        get;
        set;
      }
      int ToleranceUnderPercent_01 {
        get;
        set;
      }
      /// <summary>
      /// Non-nullable, so the first group always has a ratio value, 0 if an implementation never
      /// sets it; Ratio_02 to Ratio_04 can be null.
      /// </summary>
      decimal Ratio_01 {
        get;
        set;
      }
      string ProductNumber_01 {
        get;
        set;
      }
      string ComputationRule_02 {
        get;
        set;
      }
      string ProportionalMeasure_02 {
        get;
        set;
      }
      string QuantitativeMeasure_02 {
        get;
        set;
      }
      int? ToleranceOverPercent_02 {
        get;
        set;
      }
      int? ToleranceUnderPercent_02 {
        get;
        set;
      }
      decimal? Ratio_02 {
        get;
        set;
      }
      string ProductNumber_02 {
        get;
        set;
      }
      string ComputationRule_03 {
        get;
        set;
      }
      string ProportionalMeasure_03 {
        get;
        set;
      }
      string QuantitativeMeasure_03 {
        get;
        set;
      }
      int? ToleranceOverPercent_03 {
        get;
        set;
      }
      int? ToleranceUnderPercent_03 {
        get;
        set;
      }
      decimal? Ratio_03 {
        get;
        set;
      }
      string ProductNumber_03 {
        get;
        set;
      }
      string ComputationRule_04 {
        get;
        set;
      }
      string ProportionalMeasure_04 {
        get;
        set;
      }
      string QuantitativeMeasure_04 {
        get;
        set;
      }
      int? ToleranceOverPercent_04 {
        get;
        set;
      }
      int? ToleranceUnderPercent_04 {
        get;
        set;
      }
      decimal? Ratio_04 {
        get;
        set;
      }
      string ProductNumber_04 {
        get;
        set;
      }
      /// <summary>
      /// Non-nullable int, unlike the nullable BaseRatioNumber at the top of the record.
      /// </summary>
      int CombinationNumber {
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

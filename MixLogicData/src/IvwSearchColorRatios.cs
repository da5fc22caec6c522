/*
 * Declares a flat color ratio record: a base ratio number and description, then four numbered
 * groups. Each group has a computation rule, proportional and quantitative measure strings, over
 * and under tolerance percentages, and a ratio. Paint system fields and a description follow.
 * Group 01 uses non-nullable int and decimal values and groups 02 to 04 use nullable ones, so only
 * the first group always carries numbers.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchColorRatios {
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
      /// <summary>
      /// Non-nullable like Ratio_01, so the first group's tolerance cannot be null; an int left
      /// unset defaults to 0.
      /// </summary>
      int ToleranceOverPercent_01 {
        get;
        set;
      }
      int ToleranceUnderPercent_01 {
        get;
        set;
      }
      decimal Ratio_01 {
        get;
        set;
      }
      /// <summary>
      /// Unlike IvwSearchProductRatios, this record has product numbers only for groups 02 to 04,
      /// plus this paint system number.
      /// </summary>
      string PaintSystemNumber {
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
      int CombinationNumber {
        get;
        set;
      }
      string ProductNumber_02 {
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
      bool IsSelectable {
        get;
        set;
      }
      string ColorRatiosDescription {
        get;
        set;
      }
    }
  }
}

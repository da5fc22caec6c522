/*
 * Declares a flat color lookup record with make and model, color description, and six owner color
 * codes from the unnumbered one to _5. It also holds a nullable year range, main and related
 * codes, position, color code, paint system fields, notes, a nullable variant count and a
 * navigator number.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchRelatedColors {
      string Make {
        get;
        set;
      }
      string Model {
        get;
        set;
      }
      string ColorDescription {
        get;
        set;
      }
      string OwnerColorCode {
        get;
        set;
      }
      string OwnerColorCode_1 {
        get;
        set;
      }
      string OwnerColorCode_2 {
        get;
        set;
      }
      string OwnerColorCode_3 {
        get;
        set;
      }
      string OwnerColorCode_4 {
        get;
        set;
      }
      string OwnerColorCode_5 {
        get;
        set;
      }
      /// <summary>
      /// YearMinimum and YearMaximum are both nullable, so either can be null, and nothing here
      /// requires the minimum not to exceed the maximum.
      /// </summary>
      int? YearMinimum {
        get;
        set;
      }
      int? YearMaximum {
        get;
        set;
      }
      string MainMixLogicCode {
        get;
        set;
      }
      string RelatedMixLogicCode {
        get;
        set;
      }
      string Position {
        get;
        set;
      }
      string ColorCode {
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
      string PaintSystemDescription {
        get;
        set;
      }
      string Notes {
        get;
        set;
      }
      int? VariantCount {
        get;
        set;
      }
      string NavigatorNumber {
        get;
        set;
      }
    }
  }
}

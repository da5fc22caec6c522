/*
 * Declares a flat record of five strings: variant description, navigator number, paint system
 * number and description, and color code.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwSearchNavigatorNumber {
      string VariantDescription {
        get;
        set;
      }
      string NavigatorNumber {
        get;
        set;
      }
      string PaintSystemNumber {
        get;
        set;
      }
      string ColorCode {
        get;
        set;
      }
      string PaintSystemDescription {
        get;
        set;
      }
    }
  }
}

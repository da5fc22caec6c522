/*
 * Declares a contract nested in Manager: a nullable integer id plus read-write strings for color
 * code, make, notes and paint system number.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IColorUsageNotes {
      int? ColorUsageNotesId {
        get;
        set;
      }
      string ColorCode {
        get;
        set;
      }
      string Make {
        get;
        set;
      }
      string Notes {
        get;
        set;
      }
      string PaintSystemNumber {
        get;
        set;
      }
    }
  }
}

/*
 * Declares a contract with two nullable integer ids, ColorsSWId and ColorId, plus read-write
 * ColorCode and ColorName strings.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IColorsSW {
      int? ColorsSWId {
        get;
        set;
      }
      int? ColorId {
        get;
        set;
      }
      string ColorCode {
        get;
        set;
      }
      string ColorName {
        get;
        set;
      }
    }
  }
}

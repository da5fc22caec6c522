/*
 * Declares one read-write string, NavigatorNumber, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctNavigatorNumber {
      string NavigatorNumber {
        get;
        set;
      }
    }
  }
}

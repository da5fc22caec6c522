/*
 * Declares one read-write string, MainMixLogicCode, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctMainMixLogicCode {
      string MainMixLogicCode {
        get;
        set;
      }
    }
  }
}

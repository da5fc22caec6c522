/*
 * Declares one read-write string, Make, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctMake {
      string Make {
        get;
        set;
      }
    }
  }
}

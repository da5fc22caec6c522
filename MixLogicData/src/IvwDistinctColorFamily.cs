/*
 * Declares one read-write string, ColorFamily, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctColorFamily {
      string ColorFamily {
        get;
        set;
      }
    }
  }
}

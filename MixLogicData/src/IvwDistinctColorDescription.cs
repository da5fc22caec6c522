/*
 * Declares one read-write string, ColorDescription, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctColorDescription {
      string ColorDescription {
        get;
        set;
      }
    }
  }
}

/*
 * Declares one read-write string, Model, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctModel {
      string Model {
        get;
        set;
      }
    }
  }
}

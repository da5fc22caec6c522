/*
 * Declares a read-write pair of strings, Make and Model.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctMakeModel {
      string Make {
        get;
        set;
      }
      string Model {
        get;
        set;
      }
    }
  }
}

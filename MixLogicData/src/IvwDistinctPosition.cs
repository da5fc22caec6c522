/*
 * Declares one read-write string, Position, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctPosition {
      string Position {
        get;
        set;
      }
    }
  }
}

/*
 * Declares one read-write string, OwnerColorCode_1, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctOwnerColorCode_1 {
      string OwnerColorCode_1 {
        get;
        set;
      }
    }
  }
}

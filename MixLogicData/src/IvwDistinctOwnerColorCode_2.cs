/*
 * Declares one read-write string, OwnerColorCode_2, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctOwnerColorCode_2 {
      string OwnerColorCode_2 {
        get;
        set;
      }
    }
  }
}

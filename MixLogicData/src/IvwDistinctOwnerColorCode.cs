/*
 * Declares one read-write string, OwnerColorCode, nested in Manager.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IvwDistinctOwnerColorCode {
      string OwnerColorCode {
        get;
        set;
      }
    }
  }
}

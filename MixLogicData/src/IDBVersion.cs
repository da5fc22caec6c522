/*
 * Declares a single read-write VersionNumber, held as a 64-bit long.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IDBVersion {
      long VersionNumber {
        get;
        set;
      }
    }
  }
}

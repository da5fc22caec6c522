namespace MixLogicData
{
  public partial class Manager
  {
    /// <summary>
    /// Row shape whose presence marks a market database; the single column is nullable.
    /// </summary>
    public interface IThisIsAMarketDatabase {
      int? CheckTable {
        get;
        set;
      }
    }
  }
}

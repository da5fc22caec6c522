/*
 * Declares a color family record: a nullable id and a ColorFamilyDescription string.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IancColorFamily {
      int? ancColorFamilyId {
        get;
        set;
      }
      string ColorFamilyDescription {
        get;
        set;
      }
    }
  }
}

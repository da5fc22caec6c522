/*
 * Declares a paint system record with a nullable id, a number, short and long description strings,
 * and a non-nullable IsSelectable flag.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IPaintSystems {
      int? PaintSystemsId {
        get;
        set;
      }
      string PaintSystemNumber {
        get;
        set;
      }
      string PaintSystemShortDescription {
        get;
        set;
      }
      string PaintSystemDescription {
        get;
        set;
      }
      bool IsSelectable {
        get;
        set;
      }
    }
  }
}

/*
 * Declares a note record: a nullable own id, non-nullable FormulasId and Sequence integers, and
 * the Note text.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IInternalNote {
      int? InternalNoteId {
        get;
        set;
      }
      int FormulasId {
        get;
        set;
      }
      string Note {
        get;
        set;
      }
      int Sequence {
        get;
        set;
      }
    }
  }
}

/*
 * Declares a schema version record: a nullable integer id and a non-nullable integer
 * VersionNumber.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface ISchemaVersion {
      int? SchemaVersionId {
        get;
        set;
      }
      int VersionNumber {
        get;
        set;
      }
    }
  }
}

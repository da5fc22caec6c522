// Stands in for ApplicationIntegration's data-migration state, written to Settings\MigrationStatus.ini by 003.
namespace ApplicationIntegration.DataMigration
{
    public enum MigrationStatus
    {
        None,
        Copy,
        NoCopy
    }
}

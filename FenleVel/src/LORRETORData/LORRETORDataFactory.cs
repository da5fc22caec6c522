// Stands in for the access to the LORRETOR shop-invoicing database, which can't be had here:
// there is no such database, so no importer or exporter is made (Integrate reports that).
namespace FenleVel.LORRETORData
{
    public static class LORRETORDataFactory
    {
        public static IPMCDataImport CreateLORRETORImport()
        {
            return null;
        }

        public static IPMCDataExport CreateLORRETORExport()
        {
            return null;
        }
    }
}

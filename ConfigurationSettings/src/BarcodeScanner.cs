/*
 * Holds shared settings for importing scanned barcodes: a folder, a file name and a browse flag.
 */
namespace ConfigurationSettings
{
    public class BarcodeScanner
    {
        public static bool AlwaysBrowseForBarcodeTextFile = false;
        public static string BarcodeImportFileFolder = "Scanned Barcodes";
        public static string BarcodeImportFileName = "BARCODES.TXT";
    }
}

/*
 * Turns scanned barcode text into inventory item ids, either alone or paired with a quantity per
 * item. It does this by querying the inventory item search and the product alternate barcode
 * tables. Each lookup first tries the trimmed barcode and, only when that pass finds nothing,
 * tries once more with the last character removed. A separate method reads a barcode text file and
 * counts how often each lowercased line appears. The file is taken from the first ready drive that
 * holds the configured folder and name, or else chosen through a dialog. The last method checks
 * the barcode search table by primary barcode and then by alternate barcode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using static InventoryData.Manager;

namespace InventoryManagement
{
    class BarcodeLookup
    {
        /// <summary>
        /// Returns distinct inventory item ids. Null, empty or whitespace-only input gives an empty
        /// list. Matches come from the item search and from every inventory item linked to a
        /// product that has the barcode as an alternate.
        /// </summary>
        public static List<int> FindInventoryItemIds(string barcode)
        {
            var inventoryItemIds = new List<int>();

            if (!String.IsNullOrEmpty(barcode))
            {
                barcode = barcode.Trim();
                if (barcode.Length > 0)
                {
                    //search for the barcode; if nothing was found,
                    //   strip off last character and check again
                    for (int i = 0; i < (barcode.Length > 1 ? 2 : 1); i++)
                    {
                        // The second pass runs only when the first found nothing and the barcode
                        // has at least two characters. For example, "12345X" with no matches is
                        // searched again as "12345". A one-character barcode gets a single pass,
                        // so it is never cut to an empty string.
                        if ((i == 1) && (inventoryItemIds.Count > 0))
                            break;
                        if (i == 1)
                            barcode = barcode.Substring(0, barcode.Length - 1);

                        //find inventory items that match the barcode in inventory item table
                        {
                            var p = new SearchInventoryItems.SelectParams();
                            p.fBarcode = barcode;
                            foreach (var ii in SearchInventoryItems.Select(p))
                            {
                                //add inventory item to list
                                if (!inventoryItemIds.Contains(ii.InventoryItemId))
                                    inventoryItemIds.Add(ii.InventoryItemId);
                            }
                        }
                        //find inventory items that match product alternate barcode
                        {
                            var p2 = new tblProductAlternateBarcode.SelectParams();
                            p2.fBarcode = barcode;
                            foreach (var altBarcode in tblProductAlternateBarcode.Select(p2))
                            {
                                //check if product is linked to inventory item
                                var p3 = new tblInventoryItem.SelectParams();
                                p3.fkProductId = altBarcode.fkProductId;
                                // An alternate barcode points at a product, so all inventory items
                                // for that product are added, skipping ids already in the list.
                                foreach (var ii in tblInventoryItem.Select(p3))
                                {
                                    //add inventory item to list
                                    if (!inventoryItemIds.Contains(ii.InventoryItemId.Value))
                                        inventoryItemIds.Add(ii.InventoryItemId.Value);
                                }
                            }
                        }
                    }
                }
            }
            
            return inventoryItemIds;
        }

        /// <summary>
        /// Uses the same two-pass search but maps each item id to a count. Here an alternate
        /// barcode points directly at one inventory item rather than at a product.
        /// </summary>
        public static Dictionary<int, decimal> FindInventoryItemsAndCounts(string barcode, decimal quantity)
        {
            var inventoryItemCounts = new Dictionary<int, decimal>();
            if (!String.IsNullOrEmpty(barcode))
            {
                bool found = false;
                barcode = barcode.Trim();
                if (barcode.Length > 0)
                {
                    //search for the barcode; if nothing was found,
                    //   strip off last character and check again
                    for (int i = 0; i < (barcode.Length > 1 ? 2 : 1); i++)
                    {
                        if ((i == 1) && (inventoryItemCounts.Count > 0))
                            break;
                        if (i == 1)
                            barcode = barcode.Substring(0, barcode.Length - 1);
                        
                        {
                            //find inventory items that match the barcode in inventory item table
                            var p = new SearchInventoryItems.SelectParams();
                            p.fBarcode = barcode;
                            foreach (var ii in SearchInventoryItems.Select(p))
                            {
                                //add inventory item to list
                                if (!inventoryItemCounts.Keys.Contains(ii.InventoryItemId))
                                {
                                    // The count is the minimum purchase quantity times the scanned
                                    // quantity, with a zero minimum treated as 1. For example,
                                    // minimum 12 and quantity 2 gives 24, while minimum 0 and
                                    // quantity 2 gives 2.
                                    inventoryItemCounts.Add(ii.InventoryItemId, (ii.fMinimumPurchaseQuantity == 0.0m) ? (1.0m * quantity) : (ii.fMinimumPurchaseQuantity * quantity));
                                    found = true;
                                }
                            }
                        }
                        // Alternate barcodes are searched only when the direct search added no new
                        // item, so a direct match always takes precedence.
                        if (!found)
                        {
                            var p2 = new tblProductAlternateBarcode.SelectParams();
                            p2.fBarcode = barcode;
                            foreach (var altBarcode in tblProductAlternateBarcode.Select(p2))
                            {
                                //look up the inventory item the alternate barcode belongs to
                                var ii = tblInventoryItem.SelectFirst(InventoryItemId: altBarcode.fkInventoryItemId);
                                // SelectFirst can return null when no item has that id, and such
                                // rows are skipped. An item already in the dictionary keeps its
                                // first count.
                                if ((ii != null) && !inventoryItemCounts.Keys.Contains(ii.InventoryItemId.Value))
                                {
                                    // The count is the units the alternate barcode represents
                                    // times the quantity; for example, a code representing 6
                                    // scanned with quantity 3 gives 18.
                                    inventoryItemCounts.Add(ii.InventoryItemId.Value, altBarcode.fQuantityRepresented * quantity);
                                }
                            }
                        }
                    }
                }
            }

            return inventoryItemCounts;
        }

        /// <summary>
        /// Returns each distinct non-blank line of the barcode file with its number of occurrences.
        /// The result is empty when no file is found, the dialog is cancelled or the chosen file
        /// does not exist.
        /// </summary>
        public static Dictionary<string, decimal> LoadBarcodeFileWithCount()
        {
            var barcodeTextCounts = new Dictionary<string, decimal>();

            //load barcode import file
            FileInfo barcodeImportFile = null;
            if (!ConfigurationSettings.BarcodeScanner.AlwaysBrowseForBarcodeTextFile)
            {
                // Drives are scanned in order and the first ready one holding the configured file
                // wins. The path is the drive root, then the folder, a backslash and the file
                // name. An exception on one drive is swallowed so the scan moves on to the next
                // drive.
                foreach (var driveInfo in DriveInfo.GetDrives())
                {
                    if (driveInfo.IsReady)
                    {
                        try
                        {
                            var tempBarcodeFile = new FileInfo(String.Format("{0}{1}\\{2}", driveInfo.Name, ConfigurationSettings.BarcodeScanner.BarcodeImportFileFolder, 
                                ConfigurationSettings.BarcodeScanner.BarcodeImportFileName));
                            if (tempBarcodeFile.Exists)
                            {
                                barcodeImportFile = tempBarcodeFile;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // The dialog is the fallback when no drive matched or the configuration forces
            // browsing. An empty selection leaves the file unset.
            if (barcodeImportFile == null)
            {
                var dlgImportFile = new RemoteFileDialog.SaveOpenFileDialog();
                dlgImportFile.SetForOpen();
                dlgImportFile.Filter = "*.txt";
                if (dlgImportFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (!String.IsNullOrEmpty(dlgImportFile.SelectedFile))
                    {
                        barcodeImportFile = new FileInfo(dlgImportFile.SelectedFile);
                    }
                }
            }

            if (barcodeImportFile != null)
            {
                // Existence is checked again because a path chosen in the dialog has not been
                // checked yet.
                if (barcodeImportFile.Exists)
                {
                    using (var s = new StreamReader(barcodeImportFile.FullName))
                    {
                        string line = null;
                        while ((line = s.ReadLine()) != null)
                        {
                            var trimedLine = line.Trim();
                            if (trimedLine.Length > 0)
                            {
                                // Lowercasing merges differently cased scans of the same code; for
                                // example, lines "abc", " ABC " and "" give {"abc": 2}.
                                trimedLine = trimedLine.ToLower();
                                if (!barcodeTextCounts.ContainsKey(trimedLine))
                                    barcodeTextCounts.Add(trimedLine, 0);
                                barcodeTextCounts[trimedLine] = barcodeTextCounts[trimedLine] + 1;
                            }
                        }
                    }
                }
            }

            return barcodeTextCounts;
        }
        /// <summary>
        /// Searches by primary barcode and falls back to the alternate barcode column only when the
        /// first query returns no rows. The input is passed as given, with no trimming or null
        /// check.
        /// </summary>
        public static List<SearchBarCodes> checkBarcodeExists(string barcode)
        {
            List<SearchBarCodes> searchBarcode = SearchBarCodes.Select(new SearchBarCodes.SelectParams { fBarcode = barcode });
            if(searchBarcode.Count <= 0)
                searchBarcode = SearchBarCodes.Select(new SearchBarCodes.SelectParams { fAlternateBarCode = barcode });

            return searchBarcode;
        }
    }
}

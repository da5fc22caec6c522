/*
 * Runs inventory jobs from the command line. HandleCommandLineAutomation finds the word after a
 * marker argument and starts either a file-driven job adjustment or a scheduled purchase order
 * pass. AdjustInventory reads a tab-separated file and loads or initialises a job into EditJob and
 * LineItems. It records each loaded line's quantity in StartingQuantities, applies the file's
 * signed quantities and then calls SaveJob. SaveJob saves line items, moves each product's
 * quantity on hand by the change since loading, logs tracking rows and commits the job, so it
 * relies on the fields AdjustInventory filled in the same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using InventoryManagement.Data;

namespace InventoryManagement {
    /// <summary>
    /// Instances carry the job being edited, its line items and the load-time quantities from
    /// AdjustInventory into SaveJob; lstDeletedItems is only ever appended to in this class.
    /// </summary>
    class Automation {
        private InventoryData.Manager.tblJob EditJob = null;
        private dsJobLineItems LineItems = null;
        /// <summary>
        /// Maps each loaded line item id to its quantity before the file's changes, so SaveJob
        /// moves stock only by the difference; cleared at the start of each AdjustInventory.
        /// </summary>
        private Dictionary<int, decimal> StartingQuantities = new Dictionary<int, decimal>();
        /// <summary>
        /// Holds brand and part number joined with no separator, for rows whose quantity reached
        /// zero; SaveJob deletes matching rows instead of saving them.
        /// </summary>
        private List<string> lstDeletedItems = new List<string>();
        private InventoryData.Manager.tblEmployee employee = null;
        public Automation() {
            // With no logged-in employee, the record from SelectFirst(1) is used; this employee is
            // stamped on new line items and tracking rows.
            employee = Session.LoginEmployee ??
                InventoryData.Manager.tblEmployee.SelectFirst( 1 );
        }

        public void HandleCommandLineAutomation() {
            // Index 0 is the executable path, so the marker is searched for among the arguments.
            string[] commands = Environment.GetCommandLineArgs();
            // If the marker is absent, commandIndex stays 0 and the executable path is read as the
            // command, which falls to the default case; for arguments exe, marker,
            // adjustinventory, path, commandIndex becomes 2.
            int commandIndex = 0;
            for( int i = 0; i < commands.Length; i++ ) {
                if( string.Compare( commands[i], "supplylogic", true ) == 0 ) {
                    commandIndex = i + 1;
                    break;
                }
            }

            // Returns when the marker is the last argument, leaving no command to read.
            if( !(commands.Length > commandIndex) )
                return;

            // Lower-casing makes the command names below match regardless of case.
            string automationCommand = commands[commandIndex].ToLower();

            switch( automationCommand ) {
                case "adjustinventory":
                    // Without a following file argument the command does nothing.
                    if( commands.Length > commandIndex + 1 ) {
                        string importFile = commands[commandIndex + 1];
                        AdjustInventory( importFile );
                    }
                    break;
                case "scheduledpurchaseorder":
                    DoScheduledPurchaseOrder();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// File format: line one is LorretorId, JobNumber, Status, RONumber split by tabs; every later
        /// line is Brand, PartNumber, signed Quantity. The file is always archived (when Archive
        /// exists) and deleted, even after an error.
        /// </summary>
        private void AdjustInventory( string filename ) {
            // These defaults end up in the archive and error log names when line one can't be
            // parsed, giving names such as NA-0-input.txt.
            string strLorretorId = "0";
            int intLorretorId = 0;
            string strJobNumber = "NA";
            string strJobStatus = "Work in Progress";
            string strRONumber = string.Empty;
            StringBuilder sbError = new StringBuilder();

            StartingQuantities.Clear();
            FileInfo fi = new FileInfo( filename );
            DirectoryInfo di = fi.Directory;
            if( fi.Exists ) {
                using( StreamReader sr = new StreamReader( filename ) ) {
                    string line;
                    if( (line = sr.ReadLine()) != null ) {
                        var vals = line.Split( '\t' );
                        // Line one must split into exactly four fields; anything else is logged
                        // and no job is touched.
                        if( vals.Length == 4 ) {
                            strLorretorId = vals[0];
                            strJobNumber = vals[1];
                            // Only the status is trimmed, so a padded Closed still matches the
                            // case-insensitive compares here and in SaveJob.
                            strJobStatus = vals[2].Trim();
                            strRONumber = vals[3];
                            // Only a numeric LorretorId with a non-empty job number and status leads to
                            // a job being loaded or created.
                            if( int.TryParse( vals[0], out intLorretorId ) &&
                                !string.IsNullOrEmpty( strJobNumber ) &&
                                !string.IsNullOrEmpty( strJobStatus ) ) {
                                var jobs = InventoryData.Manager.tblJob.Select( new InventoryData.Manager.tblJob.SelectParams {
                                    fLorretorId = intLorretorId
                                } );
                                // The first job with this LorretorId is edited. If none exists, EditJob
                                // stays as it was, and InitJobData is relied on to fill it and
                                // LineItems.
                                if( jobs != null && jobs.Count > 0 )
                                    EditJob = jobs[0];
                                // Both references are passed by ref, so InitJobData may replace
                                // the job and line item set that the rest of this method edits.
                                JobHelper.InitJobData( ref EditJob,
                                                 ref LineItems,
                                                 null );
                                EditJob.fLorretorId = intLorretorId;
                                EditJob.fJobNumber = strJobNumber;
                                EditJob.fJobDescription = strRONumber;

                                // Closed maps to the completed status row's id, or 1 when that id
                                // is null; any other status leaves the job's status id unchanged.
                                if( string.Compare( strJobStatus, "Closed", true ) == 0 ) {
                                    EditJob.fkJobStatusId = InventoryData.Manager.tblJobStatus.Select(
                                            new InventoryData.Manager.tblJobStatus.SelectParams {
                                                fJobStatusDescription = GlobalStrings.JobStatus_Completed
                                            } )[0].JobStatusId ?? 1;
                                }
                                // Accepting changes makes the loaded rows the baseline before
                                // their quantities are captured and altered.
                                LineItems.AcceptChanges();
                                foreach( var li in LineItems.JobLineItems )
                                    StartingQuantities.Add( li.JobLineItemId, li.fQuantity );
                                while( (line = sr.ReadLine()) != null ) {
                                    vals = line.Split( '\t' );
                                    // Lines without exactly three fields are logged and skipped; a
                                    // third field that doesn't parse as a decimal is skipped with
                                    // no log entry.
                                    if( vals.Length == 3 ) {
                                        string brand = vals[0];
                                        string partnbr = vals[1];
                                        decimal qty = decimal.Zero;
                                        if( decimal.TryParse( vals[2], out qty ) ) {
                                            bool found = false;
                                            foreach( var dr in LineItems.JobLineItems ) {
                                                // Brand and part number must match exactly,
                                                // including case; only the first matching row is
                                                // changed.
                                                if( dr.fBrandDescription == brand && dr.fPartNumber == partnbr ) {
                                                    // The file's quantity is signed: a row at 5 with a
                                                    // line of -5 reaches zero and is marked for deletion
                                                    // in SaveJob.
                                                    dr.fQuantity += qty;
                                                    if( dr.fQuantity == decimal.Zero ) {
                                                        lstDeletedItems.Add( brand + partnbr );
                                                    }
                                                    found = true;
                                                    break;
                                                }
                                            }
                                            // A part not yet on the job is looked up in inventory;
                                            // the first search result with stock above zero
                                            // becomes a new row, and if none has stock the line is
                                            // dropped.
                                            if( !found ) {
                                                InventoryData.Manager.SearchInventoryItems.SelectParams sp = new InventoryData.Manager.SearchInventoryItems.SelectParams();
                                                sp.fBrandDescription = brand;
                                                sp.fPartNumber = partnbr;
                                                var sih = InventoryData.Manager.SearchInventoryItems.Select( sp );
                                                foreach( var si in sih ) {
                                                    if( si.fQuantityOnHand > decimal.Zero ) {
                                                        // The last name is stored, or the first name when
                                                        // the last name is empty.
                                                        string name = string.IsNullOrEmpty( employee.fkContactInformation.fContactLastName )
                                                                        ? employee.fkContactInformation.fContactFirstName
                                                                        : employee.fkContactInformation.fContactLastName;
                                                        // The current row count becomes the new row's
                                                        // sequence value.
                                                        LineItems.JobLineItems.AddJobLineItemsRow( 0,
                                                                                           0,
                                                                                           si.InventoryItemId,
                                                                                           DateTime.Now,
                                                                                           si.fBrandDescription,
                                                                                           si.fPartNumber,
                                                                                           si.fProductDescription,
                                                                                           qty,
                                                                                           si.fSellUnitOfMeasure,
                                                                                           LineItems.JobLineItems.Rows.Count,
                                                                                           si.fBarcode,
                                                                                           name
                                                                                           );
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    } else {
                                        sbError.AppendLine( "Invalid product line. Must be Brand\tPartNumber\tQuantity in file: " + filename );
                                    }
                                }
                                // Accepting changes again clears row states before SaveJob walks
                                // the rows.
                                LineItems.AcceptChanges();
                                // The raw status text is passed on so SaveJob can set the close
                                // date.
                                SaveJob( strJobStatus );
                            } else {
                                sbError.AppendLine( "Missing RONumber or Status on line one of file: " + filename );
                            }
                        } else {
                            sbError.AppendLine( "Invalid line one. Must be: RONumber\tStatus\tJobDescription in file: " + filename );
                        }
                    } else {
                        sbError.AppendLine( "Empty Input file: " + filename );
                    }
                }
                // The copy is named JobNumber-LorretorId-original name and overwrites an older copy of
                // the same name.
                if( Directory.Exists( di.FullName + @"\Archive" ) ) {
                    fi.CopyTo( PathInFolder( di.FullName + @"\Archive", strJobNumber + "-" + strLorretorId + "-" + fi.Name ), true );
                }
                // The input is deleted after reading and archiving whether or not its contents
                // were valid.
                File.Delete( filename );
            } else {
                sbError.AppendLine( "File not found - " + filename );
            }
            // Errors are written only when an ErrorLog folder exists beside the input; the file is
            // named JobNumber-original name and replaces any older file of that name.
            if( sbError.Length > 0 && Directory.Exists( di.FullName + @"\ErrorLog" ) ) {
                using( StreamWriter sw = new StreamWriter( PathInFolder( di.FullName + @"\ErrorLog", strJobNumber + "-" + fi.Name ) ) ) {
                    sw.Write( sbError.ToString() );
                }
            }
        }

        /// <summary>
        /// Builds a path for fileName inside folder; if the combined path resolves outside folder,
        /// only the file name part is kept, so folder C:\in\Archive with ..\x.txt gives
        /// C:\in\Archive\x.txt.
        /// </summary>
        private static string PathInFolder( string folder, string fileName ) {
            string baseDir = Path.GetFullPath( folder ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath( Path.Combine( baseDir, fileName ) );
            if( !full.StartsWith( baseDir, StringComparison.OrdinalIgnoreCase ) ) {
                full = Path.Combine( baseDir, Path.GetFileName( fileName ) );
            }
            return full;
        }

        /// <summary>
        /// Builds a Company from the logged-in company's id and constructs a frmEditPurchaseOrder
        /// for each vendor it lists, passing true, true and null.
        /// </summary>
        private void DoScheduledPurchaseOrder() {
            var vendors = new Company( Session.LoginCompany.CompanyId.Value ).ListOfAvailableVendors();
            if( vendors.Count >= 0 ) {
                foreach( var v in vendors ) {
                    new frmEditPurchaseOrder( v, true, true, null );
                }
            }
        }

        /// <summary>
        /// Saves the job from LineItems: each row with a known product is saved or deleted, stock
        /// moves by the change since loading, and totals are rebuilt from the kept rows.
        /// </summary>
        private void SaveJob( string roStatus ) {
            // The close date is stored as ticks and only set once, so a job that is already closed
            // keeps its first date.
            if( string.Compare( roStatus, "Closed", true ) == 0 && EditJob.fDateClosed == null ) {
                EditJob.fDateClosed = DateTime.Now.Ticks;
            }

            decimal fTotalCost = 0, fTotalPrice = 0;
            var lineItems = new List<InventoryData.Manager.tblJobLineItem>();
            int iCount = 0;
            foreach( var row in LineItems.JobLineItems ) {
                // Rows whose product can't be found are skipped entirely: no line item, no stock
                // change and no part in the totals.
                var prod = InventoryData.Manager.tblInventoryItem.SelectOne( row.fkInventoryItemId );
                if( prod != null ) {
                    // Quantity on hand is captured before UpdateCostAndPrice and then adjusted in
                    // place below.
                    decimal qoh = prod.fQuantityOnHand;
                    PriceCalculation.UpdateCostAndPrice( prod );
                    if( lstDeletedItems.FindIndex( s => s == row.fBrandDescription + row.fPartNumber ) < 0 ) {
                        var li = (InventoryData.Manager.tblJobLineItem)null;
                        // A units-per-purchase value of zero or less is set to 1 so the divisions
                        // below can't divide by zero.
                        if( prod.fNumberOfSellUnitsPerPurchaseUnit <= 0 ) {
                            prod.fNumberOfSellUnitsPerPurchaseUnit = 1;
                        }
                        // Totals are per purchase unit: cost 12, quantity 3 and 4 units per
                        // purchase unit add 9 to fTotalCost.
                        fTotalCost += (prod.fMyCost * row.fQuantity) / prod.fNumberOfSellUnitsPerPurchaseUnit;
                        fTotalPrice += (prod.fMyPrice * row.fQuantity) / prod.fNumberOfSellUnitsPerPurchaseUnit;
                        // An id of 0 marks a row added from the file, so a new database line item
                        // is created for it.
                        if( row.JobLineItemId != 0 ) {
                            li = InventoryData.Manager.tblJobLineItem.SelectOne( row.JobLineItemId );
                        }
                        if( li == null ) {
                            li = new InventoryData.Manager.tblJobLineItem();
                            li.fkEmployee = employee;
                        }
                        li.fkInventoryItem = prod;
                        // Sequences are renumbered from 0 in row order over the kept rows only.
                        li.fSequence = iCount++;
                        li.fDateTimeStamp = row.fDateTimeStamp.Ticks;
                        li.fCostEach = (prod.fMyCost / prod.fNumberOfSellUnitsPerPurchaseUnit);
                        li.fPriceEach = (prod.fMyPrice / prod.fNumberOfSellUnitsPerPurchaseUnit);
                        li.fQuantity = row.fQuantity;

                        // Loaded rows move stock by the change: starting 5, now 8, units 4 lowers
                        // on-hand by 0.75; new rows lower it by their full quantity.
                        if( StartingQuantities.ContainsKey( row.JobLineItemId ) ) {
                            qoh -= (row.fQuantity - StartingQuantities[row.JobLineItemId]) / prod.fNumberOfSellUnitsPerPurchaseUnit;
                        } else {
                            qoh -= row.fQuantity / prod.fNumberOfSellUnitsPerPurchaseUnit;
                        }

                        lineItems.Add( li );
                    } else {
                        // A deleted row that came from the database returns its starting quantity
                        // to stock and is removed; a deleted row with id 0 is simply not saved.
                        if( row.JobLineItemId != 0 ) {
                            if( StartingQuantities.ContainsKey( row.JobLineItemId ) ) {
                                qoh += StartingQuantities[row.JobLineItemId] / prod.fNumberOfSellUnitsPerPurchaseUnit;
                            }
                            InventoryData.Manager.tblJobLineItem.Delete( row.JobLineItemId );
                        }
                    }
                    // A tracking row is written only when on-hand actually changed, with the
                    // change rounded to two decimals.
                    if( qoh != prod.fQuantityOnHand ) {
                        var invTrack = new InventoryData.Manager.tblInventoryTracking();
                        invTrack.fkInventoryItemId = prod.InventoryItemId.Value;
                        invTrack.fBeginQOH = prod.fQuantityOnHand;
                        invTrack.fEndQOH = qoh;
                        invTrack.fChange = decimal.Round( invTrack.fEndQOH - invTrack.fBeginQOH, 2 );
                        invTrack.fDateTimeStamp = DateTime.Now.Ticks;
                        invTrack.fkEmployeeId = employee.EmployeeId.Value;
                        invTrack.fTransactionNumber = string.Format( "Job: {0}", EditJob.fJobNumber );
                        invTrack.Commit();
                    }
                    // The product is committed even when on-hand is unchanged, which also keeps
                    // the cost and price updates.
                    prod.fQuantityOnHand = qoh;
                    prod.Commit();
                }
            }

            EditJob.fTotalCost = fTotalCost;
            EditJob.fTotalPrice = fTotalPrice;
            // The job is committed before its line items so each item can be linked to it below.
            EditJob.Commit();

            foreach( var li in lineItems ) {
                li.fkJob = EditJob;
                li.Commit();
            }

            LineItems.JobLineItems.AcceptChanges();

            // After saving, a job with no line items left in the database is deleted.
            var jobLineItems = InventoryData.Manager.tblJobLineItem.Select(
                new InventoryData.Manager.tblJobLineItem.SelectParams {
                    fkJobId = EditJob.JobId
                } );
            if( jobLineItems == null || jobLineItems.Count == 0 ) {
                InventoryData.Manager.tblJob.Delete( EditJob.JobId );
            }
        }
    }
}

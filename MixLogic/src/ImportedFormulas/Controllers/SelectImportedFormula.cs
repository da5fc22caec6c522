/*
 * Drives the screen that lists formulas loaded from XML files in the configured import folder. Run
 * fills a fresh model from the data loader, binds the grid to its BindingListItems view and tracks
 * the row the user picks. The action handler then hands a converted formula on to the ratio
 * selector, deletes its file, copies files out to or in from a folder the user picks, or reloads
 * the list. The last folders chosen for export and import are kept in static fields, so they carry
 * across every instance for the life of the process.
 */
using MixLogic.ColorSearch;
using MixLogic.ColorSearch.Controllers;
using MixLogic.ColorSearch.Data;
using MixLogic.ColorSearch.Models;
using MVC;
using System;
using System.IO;
using System.Linq;

namespace MixLogic.ImportedFormulas.Controllers
{
    class SelectImportedFormula : Controller
    {
        /// <summary>
        /// Last export folder picked; it is reused as the dialog's starting folder only if it still
        /// exists.
        /// </summary>
        private static string previousExportedPath = string.Empty;

        private static string previousImportedPath = string.Empty;

        /// <summary>
        /// Set from the grid's selection events; null until a row is chosen, and reset to null
        /// after the last row is deleted.
        /// </summary>
        public Models.ImportedFormula SelectedFormula { get; set; }

        public WorkFlow WorkFlow { get; set; }

        public ControllerStatus Run(WorkFlow workflow)
        {
            this.WorkFlow = workflow;

            Views.SelectImportedFormula view = new Views.SelectImportedFormula();
            View = view;
            View.OnAction += new ActionEventHandler(View_OnAction);

            Models.ImportedFormula model = new Models.ImportedFormula();
            Model = model;
            // Loads the current date range's formulas before binding, so the grid shows them on
            // first render.
            model.Items.AddRange(Data.ImportedFormula.LoadImportedFormulas());

            view.BindingSource1.DataSource = model;
            view.BindingSource1.DataMember = "BindingListItems";
            // Tracks the picked row; Select and Delete act on it, and Export depends on the grid
            // having rows.
            view.OnSelectionChanged += v_OnSelectionChanged;

            DRANEBEX.Renderer.RenderView(view);

            return Status;
        }

        void View_OnAction(IView ViewSource, int ActionId)
        {
            // When the base controller handles the id itself, the switch below is skipped.
            if (HandleStandardAction(ActionId)) return;

            switch (ActionId)
            {
                case Actions.SelectImportedFormula.Select:
                    // With no row selected, the action does nothing here and falls through to the
                    // status check after the switch.
                    if (SelectedFormula != null)
                    {
                        // Converts the imported formula into a single-layer, version-1 variant
                        // that the ratio selector accepts.
                        ColorSearch.Models.Variants variant = new ColorSearch.Models.Variants();
                        // assign ingredients
                        foreach (var ingredient in SelectedFormula.Ingredients)
                        {
                            // Density is grams per liter divided by 1000, so 1250 becomes 1.25.
                            // Both the reference weight and the starting weight are the target
                            // grams.
                            variant.Ingredients.Add(new ColorSearch.Models.Variants.Ingredient()
                            {
                                Density = ingredient.GramsPerLiter / 1000,
                                Product = ingredient.ProductNumber,
                                IsSprayableComponent = false,
                                ReferenceGramWeight = ingredient.TargetGrams,
                                Grams = ingredient.TargetGrams
                            });
                        }
                        foreach (var comment in SelectedFormula.Comments)
                        {
                            variant.Comments.Add(comment);
                        }
                        // set other properies
                        variant.FormulaCode = SelectedFormula.FormulaNumber;
                        variant.IsMultiLayer = false;
                        variant.LayerNumber = "1";
                        // The revision date is the moment of selection, not a date read from the
                        // file.
                        variant.RevisionDate = DateTime.Now;
                        variant.StandardFormulaCode = SelectedFormula.FormulaNumber;
                        variant.Version = "1";
                        // set usage result
                        variant.UsageResult.ColorDescription = SelectedFormula.Description;
                        variant.UsageResult.FormulaCode = SelectedFormula.FormulaNumber;
                        variant.UsageResult.Make = SelectedFormula.Make;
                        variant.UsageResult.Model = SelectedFormula.Model;
                        variant.UsageResult.OwnerColorCode = SelectedFormula.ColorCode;
                        variant.UsageResult.PaintSystemDescription = SelectedFormula.QualityDescription;
                        variant.UsageResult.PaintSystemNumber = SelectedFormula.QualityCode;
                        variant.UsageResult.Years = SelectedFormula.Year;
                        // set detail informations for usage result
                        string headerInfo = SelectedFormula.Make + " " + SelectedFormula.Model + " " + SelectedFormula.Year + " " + SelectedFormula.ColorCode + "\r\n" +
                                            SelectedFormula.QualityDescription;
                        variant.UsageResult.HeaderInformation = headerInfo;
                        variant.UsageResult.CombinedDescription = headerInfo;

                        // The ratio selector's status replaces this controller's status, so its
                        // outcome decides what the standard status check does next.
                        Status = new ColorSearch.Controllers.ColorSearchRatioSelector().Run(WorkFlow.ColorSearch, variant, UISettings.SkipColorRts);

                        // A status the base class can't process is treated as an error; after the
                        // break, the same check runs again below the switch.
                        if (!ProcessStandardStatus())
                        {
                            throw new Exception(string.Format((trx)"Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
                        }
                    }
                    break;
                // The file is removed first; the row is dropped from the grid only when the file
                // delete succeeded.
                case Actions.SelectImportedFormula.Delete:
                    if (DeleteImportedFormula())
                    {
                        Views.SelectImportedFormula tView = (Views.SelectImportedFormula)View;
                        tView.DeleteSelectedRow();
                        // Clears the selection once no rows remain so later actions don't use the
                        // removed formula.
                        if (tView.isGridViewEmpty)
                            this.SelectedFormula = null;
                    }
                    // Returns without the status check, so the screen stays open; Import and
                    // Filter do the same.
                    return;
                case Actions.SelectImportedFormula.Export:
                    // Nothing is exported while the grid has no rows.
                    if (!((Views.SelectImportedFormula)View).isGridViewEmpty)
                        ExportFormulas();
                    break;
                case Actions.SelectImportedFormula.Import:
                    ImportFormulas();
                    return;
                // An id of -2 closes the view and then goes through the status check like the
                // other actions that break.
                case -2:
                    View.CloseView();
                    break;
                case Actions.SelectImportedFormula.Filter:
                    FilterFormulas();
                    return;
            }

            if (!ProcessStandardStatus())
            {
                throw new Exception(string.Format((trx)"Unexpected work flow status {0}", Status.WorkFlowStatus.ToString()));
            }
        }

        void v_OnSelectionChanged(IView ViewSource, object DataSource, string DataMember, object SelectedItem)
        {
            // Selection events that report the model itself carry no row and are ignored.
            if (Model == SelectedItem)
                return;
            // Rows arrive wrapped by the binding list view, and the wrapped object is the formula.
            // Any other item type makes this cast throw.
            this.SelectedFormula = ((Equin.ApplicationFramework.ObjectView<Models.ImportedFormula>)SelectedItem).Object;
        }

        /// <summary>
        /// Returns true only when a row is selected, the user confirms and deleting its file
        /// succeeds. The whole file at the formula's path is deleted, including any other formulas
        /// parsed from it.
        /// </summary>
        bool DeleteImportedFormula()
        {
            if (this.SelectedFormula == null)
                return false;

            var res = new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Are you sure you want to delete this formula?", (trx)"Click Yes to delete and can not be retrieved, or No to cancel.", System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No);
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    File.Delete(SelectedFormula.PathFileName);
                    return true;
                }
                catch (Exception ex)
                {
                    // A failed delete is shown with the exception message and reported as false,
                    // so the row stays in the grid.
                    new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Delete formula", ex.Message, System.Windows.Forms.DialogResult.Abort);
                }
            }
            return false;
        }

        /// <summary>
        /// Copies every file in the import folder into a folder the user picks. It asks before
        /// continuing if that folder already has XML files, asks per file before overwriting, and
        /// then reports how many were copied and how many failed.
        /// </summary>
        void ExportFormulas()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (!string.IsNullOrEmpty(previousExportedPath) && Directory.Exists(previousExportedPath))
                {
                    dialog.SelectedPath = previousExportedPath;
                }
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    previousExportedPath = dialog.SelectedPath;
                    System.Windows.Forms.DialogResult res = System.Windows.Forms.DialogResult.Yes;

                    // Only XML files at the top level of the target folder trigger the not-empty
                    // warning.
                    string[] existingFiles = Directory.GetFiles(dialog.SelectedPath, "*.xml", SearchOption.TopDirectoryOnly);
                    if (existingFiles != null && existingFiles.Length > 0)
                    {
                        res = new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"The selected folder is not empty. Are you sure you want to export?", (trx)"Click Yes to export, or No to cancel.", System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No);
                    }
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Unlike the check above, this lists all files in the import folder with
                        // no extension filter.
                        string[] files = Directory.GetFiles(ConfigurationSettings.FilesAndFolders.FormulaImportFolder);
                        int exportedCnt = 0;
                        int failedCnt = 0;
                        foreach (string file in files)
                        {
                            try
                            {
                                // Reset per file so a No given for one overwrite doesn't skip the
                                // files after it.
                                res = System.Windows.Forms.DialogResult.Yes;
                                string newFile = Path.Combine(previousExportedPath, Path.GetFileName(file));
                                if (File.Exists(newFile))
                                {
                                    res = new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Export formula", string.Format((trx)"This file {0} is existing. Click Yes to overwrite, or No to cancel.", Path.GetFileName(file)), System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No);
                                }
                                // Files the user declines to overwrite count neither as exported
                                // nor as failed.
                                if (res == System.Windows.Forms.DialogResult.Yes)
                                {
                                    File.Copy(file, newFile, true);
                                    exportedCnt++;
                                }
                            }
                            catch (Exception ex)
                            {
                                new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Export formula", ex.Message, System.Windows.Forms.DialogResult.Abort);
                                failedCnt++;
                            }
                        }
                        string failedText = "";
                        if (failedCnt > 0)
                            failedText = string.Format((trx)"Export failed {0} formula(s)", failedCnt);
                        // For example, 5 files with one declined overwrite and one copy error
                        // report 3 exported and 1 failed.
                        new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Export formula", string.Format((trx)"Exported {0} formula(s) successfully to {1}. {2}", exportedCnt, previousExportedPath, failedText), System.Windows.Forms.DialogResult.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Copies XML files from a user-picked folder into the import folder, asking before
        /// overwriting each existing file. Each file is parsed first and copied only if parsing
        /// succeeds, and the list is reloaded when at least one file was copied.
        /// </summary>
        void ImportFormulas()
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (!string.IsNullOrEmpty(previousImportedPath) && Directory.Exists(previousImportedPath))
                    dialog.SelectedPath = previousImportedPath;
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    previousImportedPath = dialog.SelectedPath;
                    int importedCnt = 0;
                    int failedCnt = 0;

                    string[] files = Directory.GetFiles(dialog.SelectedPath, "*.xml", SearchOption.TopDirectoryOnly);
                    foreach (string file in files)
                    {
                        try
                        {
                            string newFile = Path.Combine(ConfigurationSettings.FilesAndFolders.FormulaImportFolder, Path.GetFileName(file));
                            System.Windows.Forms.DialogResult res = System.Windows.Forms.DialogResult.Yes;
                            if (File.Exists(newFile))
                            {
                                res = new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Import formula", string.Format((trx)"This file {0} is existing. Click Yes to overwrite, or No to cancel.", Path.GetFileName(file)), System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No);
                            }
                            if (res == System.Windows.Forms.DialogResult.Yes)
                            {
                                try
                                {
                                    // Parsed only as a check and the result is discarded; an
                                    // exception counts the file as failed and moves on to the next
                                    // one.
                                    FormulaImport.XMLProcessing.LoadFormulas(file);
                                }
                                catch
                                {
                                    new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Import formula", string.Format((trx)"This file {0} is invalid format!", Path.GetFileName(file)), System.Windows.Forms.DialogResult.Abort);
                                    failedCnt++;
                                    continue;
                                }
                                // Overwrite is allowed here because the user already confirmed any
                                // existing target file above.
                                File.Copy(file, newFile, true);
                                importedCnt++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors outside parsing, such as a failed copy, are shown and counted
                            // as failures without stopping the loop.
                            new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Import formula", ex.Message, System.Windows.Forms.DialogResult.Abort);
                            failedCnt++;
                        }
                    }

                    string failedText = "";
                    if (failedCnt > 0)
                        failedText = string.Format((trx)"Import failed {0} formula(s)", failedCnt);
                    new DRANEBEX.BaseScreen().ShowMessageBox((trx)"Imported Formula", (trx)"Import formula", string.Format((trx)"Imported {0} formula(s) successfully from {1}. {2}", importedCnt, dialog.SelectedPath, failedText), System.Windows.Forms.DialogResult.OK);

                    // Reload only when something was copied, so the grid picks up the new files.
                    if (importedCnt > 0)
                    {
                        FilterFormulas();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the formula list as its own workflow step and, if it ends in success with a
        /// callback set, runs that callback.
        /// </summary>
        public static void ImportedFormulas()
        {
            ControllerStatus status = new SelectImportedFormula().Run(WorkFlow.ImportedFormulas);
            if (status.WorkFlowStatus == ControllerStatus.eStatus.Success && status.Callback != null)
            {
                status.Callback();
            }
        }

        void SelectCriteria()
        {
            ControllerStatus status = new SelectCriteria().Run(WorkFlow.ImportedFormulas);
            if (status.WorkFlowStatus == ControllerStatus.eStatus.Success && status.Callback != null)
            {
                status.Callback();
            }
        }

        /// <summary>
        /// Replaces the model with a freshly loaded one and rebinds the view to it, which picks up
        /// file changes and the current date range.
        /// </summary>
        void FilterFormulas()
        {
            Models.ImportedFormula model = new Models.ImportedFormula();
            Model = model;
            model.Items.AddRange(Data.ImportedFormula.LoadImportedFormulas());

            View.BindingSource1.DataSource = model;
            View.BindingSource1.DataMember = "BindingListItems";
        }
    }
}

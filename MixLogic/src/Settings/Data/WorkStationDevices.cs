/*
 * Loads and saves the current workstation's label messages, label printers and mixing scales,
 * moving data between database rows and the settings models. Each Load method builds a list of
 * model items. Each Save method walks the Items of the model it is given and updates, deletes or
 * inserts rows based on DatabaseId and Selected. A DatabaseId of 0 marks an item that has no row
 * yet. LoadLabelPrinters also deletes this workstation's stored printer rows that match no
 * installed printer and label style.
 */
using System;
using static UserData.Manager;

using UI = System.Drawing;

namespace MixLogic.Settings.Data
{
    public class WorkStationDevices
    {
        #region Label Message Functions

        /// <summary>
        /// Returns one model per stored message row, turning each {~N~} token back into
        /// Environment.NewLine so multi-line text shows as typed; SaveLabelMessages does the
        /// reverse.
        /// </summary>
        public static System.Collections.Generic.List<Models.LabelMessage> LoadLabelMessages()
        {
            System.Collections.Generic.List<Models.LabelMessage> model = new System.Collections.Generic.List<Models.LabelMessage>();
            foreach (UserData.Manager.LabelMessage row in UserData.Manager.LabelMessage.Select(new LabelMessage.SelectParams()))
            {
                model.Add(new Models.LabelMessage()
                {
                    DatabaseId = row.LabelMessageId.Value,
                    Message = row.Message.Replace("{~N~}", Environment.NewLine)
                });
            }

            return model;
        }

        /// <summary>
        /// Writes every item in message.Items, not the message argument itself. Items with a
        /// DatabaseId are updated in place and the rest are inserted, so nothing is deleted here.
        /// </summary>
        public static void SaveLabelMessages(Models.LabelMessage message)
        {
            foreach (Models.LabelMessage labelMessage in message.Items)
            {
                // A nonzero DatabaseId came from a loaded row, so that row is fetched and
                // overwritten; zero means the message was added in the UI.
                if (labelMessage.DatabaseId != 0)
                {
                    UserData.Manager.LabelMessage label = UserData.Manager.LabelMessage.SelectOne(labelMessage.DatabaseId);
                    // Line breaks are stored as the {~N~} token, e.g. "A\r\nB" on Windows is
                    // stored as "A{~N~}B".
                    label.Message = labelMessage.Message.Replace(Environment.NewLine, "{~N~}");
                    label.Commit();
                    continue;
                }

                UserData.Manager.LabelMessage newLabel = new UserData.Manager.LabelMessage
                {
                    Message = labelMessage.Message.Replace(Environment.NewLine, "{~N~}")
                };
                newLabel.Commit();
            }
        }

        #endregion

        #region Label Printer Functions

        /// <summary>
        /// Builds one unselected entry for each pair of installed printer and label style, so 2
        /// printers and 3 styles give 6 entries. It then marks the pairs already stored for this
        /// workstation as selected.
        /// </summary>
        public static System.Collections.Generic.List<Models.LabelPrinter> LoadLabelPrinters()
        {
            System.Collections.Generic.List<Models.LabelPrinter> model = new System.Collections.Generic.List<Models.LabelPrinter>();
            using (new Internationalization.SoftwareCulture())
            {
                foreach (string printerName in UI::Printing.PrinterSettings.InstalledPrinters)
                {
                    foreach (SettingsClasses.LabelStyleOption labelStyle in Reports.Labels.LabelStyles)
                    {
                        model.Add(new Models.LabelPrinter
                        {
                            AutoPrintAfterMix = false,
                            AutoPrintCopyCount = 0,
                            DatabaseId = 0,
                            LabelStyle = labelStyle.LabelStyle,
                            LabelInformation = labelStyle.Information,
                            PrinterName = printerName,
                            Selected = false,
                            WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName
                        });
                    }
                }
            }

            UserData.Manager.Printer.SelectParams sp = new Printer.SelectParams();
            sp.WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName;

            // Now check if the label printers are in the database and mark them as active
            foreach (UserData.Manager.Printer selectedPrinter in UserData.Manager.Printer.Select(sp))
            {
                bool added = false;
                // Enumerates a copy because a match is removed and reinserted into model inside
                // the loop; changing a List while enumerating it directly throws
                // InvalidOperationException.
                foreach (Models.LabelPrinter labelPrinter in model.ToArray())
                {
                    // Name and style are compared ignoring case, so a stored "PRINTER1" row
                    // matches an installed "Printer1".
                    if (string.Compare(selectedPrinter.PrinterName, labelPrinter.PrinterName, true) == 0
                        && String.Compare(selectedPrinter.LabelStyle, labelPrinter.LabelStyle, true) == 0)
                    {
                        labelPrinter.DatabaseId = (int)selectedPrinter.PrinterId;
                        labelPrinter.Selected = true;
                        labelPrinter.AutoPrintAfterMix = selectedPrinter.AutoPrintAfterMix;
                        labelPrinter.AutoPrintCopyCount = selectedPrinter.AutoPrintCopyCount;
                        // Moving the match to index 0 lists stored printers ahead of the rest;
                        // since each later match goes in front, they end up in reverse query
                        // order.
                        model.Remove(labelPrinter);
                        model.Insert(0, labelPrinter);
                        added = true;
                        break;
                    }
                }

                // printer no longer in list of printers
                if (added == false)
                {
                    UserData.Manager.Printer.Delete(selectedPrinter.PrinterId);
                }
            }
            return model;
        }

        /// <summary>
        /// A stored, still-selected item has its auto-print options updated, and a stored but
        /// unselected one is deleted. A new selected one is inserted for this workstation. A new
        /// item left unselected is ignored.
        /// </summary>
        public static void SaveLabelPrinters(Models.LabelPrinter model)
        {
            foreach (Models.LabelPrinter labelPrinter in model.Items)
            {
                if (labelPrinter.DatabaseId != 0)
                {
                    if (labelPrinter.Selected)
                    {
                        UserData.Manager.Printer printer =
                            UserData.Manager.Printer.SelectOne(labelPrinter.DatabaseId);
                        // The row may have been removed since loading; the update is then skipped
                        // rather than recreated.
                        if (printer != null)
                        {
                            printer.AutoPrintAfterMix = labelPrinter.AutoPrintAfterMix;
                            printer.AutoPrintCopyCount = labelPrinter.AutoPrintCopyCount;
                            printer.Commit();
                        }
                    }
                    else
                    {
                        UserData.Manager.Printer.Delete(labelPrinter.DatabaseId);
                    }
                }
                else if (labelPrinter.Selected)
                {
                    UserData.Manager.Printer printerRow =
                        new UserData.Manager.Printer(ConfigurationSettings.ProgramEnvironment.WorkStationName, labelPrinter.PrinterName, labelPrinter.LabelStyle, labelPrinter.AutoPrintAfterMix, labelPrinter.AutoPrintCopyCount);
                    printerRow.Commit();
                }
            }
        }

        #endregion

        #region Mixing Scales Functions

        /// <summary>
        /// Returns the workstation's stored scales first, marked Selected, followed by every scale
        /// option from application settings, unselected and with DatabaseId 0. A stored scale whose
        /// option is also configured therefore appears twice.
        /// </summary>
        public static System.Collections.Generic.List<Models.Scale> LoadMixingScales()
        {
            System.Collections.Generic.List<Models.Scale> model = new System.Collections.Generic.List<Models.Scale>();

            UserData.Manager.Scale.SelectParams sp = new UserData.Manager.Scale.SelectParams();
            sp.Workstation = ConfigurationSettings.ProgramEnvironment.WorkStationName;
            foreach (UserData.Manager.Scale scale in UserData.Manager.Scale.Select(sp))
            {
                model.Add(new Models.Scale
                {
                    Category = scale.Category,
                    Communications = scale.Communications,
                    DatabaseId = (int)scale.ScaleId,
                    Description = scale.ScaleDescription,
                    InterfaceClass = scale.InterfaceClass,
                    MaximumWeight = scale.MaximumGramWeight,
                    Model = scale.Model,
                    Params = scale.Params,
                    ScaleOptionId = scale.ScaleOptionCode,
                    Selected = true,
                    WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName
                });
            }

            using (new Internationalization.SoftwareCulture())
            {
                foreach (SettingsClasses.ScaleOption scaleOption in MixLogic.Properties.Settings.Default.MixingScales)
                {
                    model.Add(new Models.Scale
                    {
                        Category = scaleOption.Category,
                        Communications = scaleOption.Communications,
                        DatabaseId = 0,
                        Description = scaleOption.Description,
                        InterfaceClass = scaleOption.InterfaceClass,
                        MaximumWeight = (decimal)scaleOption.MaximumWeight,
                        Model = scaleOption.Model,
                        Params = scaleOption.Params,
                        ScaleOptionId = scaleOption.ScaleOptionId,
                        Selected = false,
                        WorkStation = ConfigurationSettings.ProgramEnvironment.WorkStationName
                    });
                }
            }
            return model;
        }

        /// <summary>
        /// Applies the same reconciliation as SaveLabelPrinters to scales. A selected stored scale
        /// gets every editable field copied back, unselected stored scales are deleted, and new
        /// selected ones are inserted with the workstation name.
        /// </summary>
        public static void SaveMixingScales(Models.Scale model)
        {
            foreach (Models.Scale scale in model.Items)
            {
                // Configured options arrive with DatabaseId 0, so selecting one inserts a new row
                // even if an equal scale is already stored.
                if (scale.DatabaseId != 0)
                {
                    if (scale.Selected)
                    {
                        UserData.Manager.Scale printer =
                            UserData.Manager.Scale.SelectOne(scale.DatabaseId);
                        // A row deleted since loading is skipped, not recreated.
                        if (printer != null)
                        {
                            printer.Params = scale.Params;
                            printer.ScaleDescription = scale.Description;
                            printer.ScaleOptionCode = scale.ScaleOptionId;
                            printer.Communications = scale.Communications;
                            printer.Category = scale.Category;
                            printer.InterfaceClass = scale.InterfaceClass;
                            printer.MaximumGramWeight = scale.MaximumWeight;
                            printer.Model = scale.Model;
                            printer.Commit();
                        }
                    }
                    else
                    {
                        UserData.Manager.Scale.Delete(scale.DatabaseId);
                    }
                }
                else if (scale.Selected)
                {
                    UserData.Manager.Scale printer =
                        new UserData.Manager.Scale(ConfigurationSettings.ProgramEnvironment.WorkStationName, scale.ScaleOptionId, scale.InterfaceClass, scale.Description, scale.Model, scale.Category, scale.Communications, scale.MaximumWeight, scale.Params);
                    printer.Commit();
                }
            }
        }

        #endregion
    }
}

/*
 * Static bridge between the settings page models and stored settings: getters build option lists,
 * model lists or a Defaults object from UserWorkStationSettings, the application's measure
 * settings, the paint system table and the product ratio table, and setters write the edited
 * models back. Option strings are wrapped as TranslationItemValue for display. Measures and paint
 * systems store only the identifiers of ticked rows, while PrimersClears writes every row back to
 * the database. Each getter builds a new list or object on every call, so edits to a returned
 * value are kept only when it is assigned back through the matching setter.
 */
using System;
using System.Collections.Generic;
using DRANEBEX;
using ApplicationIntegration;

namespace MixLogic.Settings.Data
{
    internal class Preferences
    {
        /// <summary>
        /// Copies each option string except index 4 into a new list in order, so with six options
        /// the result holds five, taken from indexes 0, 1, 2, 3 and 5.
        /// </summary>
        public static List<TranslationItemValue> PasswordRequirementOptions()
        {
            List<TranslationItemValue> Items = new List<TranslationItemValue>();
            
            for (int i = 0; i < UserWorkStationSettings.PasswordRequirementOptions.Length; i++)
            {
                // Option index 4 is never offered in this list.
                if (i == 4)
                    continue;

                Items.Add(new TranslationItemValue(UserWorkStationSettings.PasswordRequirementOptions[i]));
            }

            return (Items);
        }

        /// <summary>
        /// Lists every configured measure by singular name in stored order; unlike Measures, it
        /// carries no selection state.
        /// </summary>
        public static List<TranslationItemValue> UnitOfMeasureOptions()
        {
            List<TranslationItemValue> Items = new List<TranslationItemValue>();

            using (new Internationalization.SoftwareCulture())
            {
                // Measures are read under the software culture so the names match the stored
                // selections.
                foreach (SettingsClasses.Measure measure in MixLogic.Properties.Settings.Default.Measures)
                {
                    Items.Add(new TranslationItemValue(measure.Singular));
                }
            }
            return (Items);
        }

        /// <summary>
        /// MeasureId is set to the singular name, so the setter stores the same strings this getter
        /// later matches against SelectedMeasures; an empty saved selection leaves every measure
        /// unticked.
        /// </summary>
        public static List<Models.Measure> Measures
        {
            get
            {
                List<Models.Measure> Items = new List<Models.Measure>();

                using (new Internationalization.SoftwareCulture())
                {
                    foreach (SettingsClasses.Measure measure in MixLogic.Properties.Settings.Default.Measures)
                    {
                        Models.Measure model = new Models.Measure()
                        {
                            MeasureDescription = measure.Singular,
                            MeasureId = measure.Singular,
                            Selected = false 
                        };

                        Items.Add(model);

                        // A measure is ticked only if its name is in the saved selection, which is
                        // matched by its singular name.
                        if(UserWorkStationSettings.SelectedMeasures.Contains(measure.Singular))
                        {
                            model.Selected = true;    
                        }
                    }
                }
                return (Items);
            }
            set
            {
                // Save the Selection.
                List<string> Selections = new List<string>();

                // Only ticked rows are kept, in the order of the incoming list, and an
                // all-unticked list saves an empty selection.
                foreach(Models.Measure measure in value)
                {
                    if(measure.Selected)
                    {
                        Selections.Add(measure.MeasureId);
                    }
                }

                UserWorkStationSettings.SelectedMeasures = Selections;
            }

        }

        /// <summary>
        /// Returns the solids options for one paint system as display items, in the order
        /// SolidsOptionsList gives them.
        /// </summary>
        public static List<TranslationItemValue> SolidsOptions(UserWorkStationSettings.eSolidsPaintSystem sps)
        {
            List<TranslationItemValue> Items = new List<TranslationItemValue>();

            // SolidsOptionsList is called again for every item and on every loop check.
            for (int i = 0; i < UserWorkStationSettings.SolidsOptionsList(sps).Length; i++)
            {
                Items.Add(new TranslationItemValue(UserWorkStationSettings.SolidsOptionsList(sps)[i]));
            }
            return (Items);
        }

        /// <summary>
        /// The 35VOC value is read from and written to the high-solids slot when
        /// IxveTec_Allow35VOCHighSolids is true, and the plain 35VOC slot otherwise; if that flag
        /// changes between a read and a write, the value lands in the other slot.
        /// </summary>
        public static Models.Defaults Defaults
        {
            get
            {
                Models.Defaults d = new Models.Defaults()
                {
                    DefaultMixAmount = UserWorkStationSettings.DefaultMixUnits,
                    DefaultMixUOM = UserWorkStationSettings.DefaultMixMeasure,
                    DefaultSolids_35VOC = UserWorkStationSettings.Get_DefaultSolidsString(ApplicationIntegration.MixLogix.Settings.IxveTec_Allow35VOCHighSolids ? UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids : UserWorkStationSettings.eSolidsPaintSystem.PS35VOC),
                    DefaultSolids_Solvent = UserWorkStationSettings.Get_DefaultSolidsString(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent),
                    PasswordRequirement = UserWorkStationSettings.PasswordRequirementsString,
                    UpdateInventoryAfterMixing = UserWorkStationSettings.UpdateInventoryAferMixing
                };

                return (d);
            }
            set
            {
                UserWorkStationSettings.DefaultMixUnits = value.DefaultMixAmount;
                UserWorkStationSettings.DefaultMixMeasure = value.DefaultMixUOM;
                UserWorkStationSettings.Set_DefaultSolidsString(ApplicationIntegration.MixLogix.Settings.IxveTec_Allow35VOCHighSolids ? UserWorkStationSettings.eSolidsPaintSystem.PS35VOCWithHighSolids : UserWorkStationSettings.eSolidsPaintSystem.PS35VOC, value.DefaultSolids_35VOC);
                UserWorkStationSettings.Set_DefaultSolidsString(UserWorkStationSettings.eSolidsPaintSystem.PSSolvent, value.DefaultSolids_Solvent);
                UserWorkStationSettings.PasswordRequirementsString = value.PasswordRequirement;
                UserWorkStationSettings.UpdateInventoryAferMixing = value.UpdateInventoryAfterMixing;
            }
        }

        public static List<Models.PaintSystems> PaintSystems
        {
            get
            {
                // Only paint systems marked selectable are listed, so a saved number with no
                // selectable row drops out once this list is assigned back, because the setter
                // stores only listed rows.
                List<MixLogicData.Manager.PaintSystems> db = MixLogicData.Manager.PaintSystems.Select(new MixLogicData.Manager.PaintSystems.SelectParams() { IsSelectable = true });
                List<Models.PaintSystems> Items = new List<Models.PaintSystems>();
                // Read once before the loop, so every row is checked against the same saved list.
                List<string> SelectedNumbers = UserWorkStationSettings.SelectedPaintSystemNumbers;

                foreach (MixLogicData.Manager.PaintSystems ps in db)
                {
                    bool Selected = false;
                    // An empty saved selection means every paint system is selected.
                    if (SelectedNumbers.Count == 0 || SelectedNumbers.Contains(ps.PaintSystemNumber))
                    {
                        Selected = true;
                    }

                    Items.Add(new Models.PaintSystems()
                    {
                        PaintSystemDescription = ps.PaintSystemDescription,
                        PaintSystemNumber = ps.PaintSystemNumber,
                        Selected = Selected
                    });
                }

                return (Items);
            }
            // Because an empty saved list reads as all selected, saving with every row unticked
            // reads back with every row ticked.
            set
            {
                // Save the Selection.
                List<string> Selections = new List<string>();

                foreach (Models.PaintSystems ps in value)
                {
                    if (ps.Selected)
                    {
                        Selections.Add(ps.PaintSystemNumber);
                    }
                }

                UserWorkStationSettings.SelectedPaintSystemNumbers = Selections;
            }
        }

        public static List<Models.PrimersClears> PrimersClears
        {
            get
            {
                // Every ProductRatioStatus row is listed, with IsActive shown as the tick and a
                // null id turned into 0.
                List<Models.PrimersClears> Items = new List<Models.PrimersClears>();

                // Select from Data.ProductRatioStatus
                List<UserData.Manager.ProductRatioStatus> db = UserData.Manager.ProductRatioStatus.Select(new UserData.Manager.ProductRatioStatus.SelectParams());

                foreach (var d in db)
                {
                    Items.Add(new Models.PrimersClears()
                    {
                        Selected = d.IsActive,
                        DatabaseId = d.ProductRatioStatusId.HasValue ? d.ProductRatioStatusId.Value : 0,
                        ProductNumber = d.ProductNumber,
                        ProductDescription = d.ProductDescription,
                    });
                }
                 
                return (Items);
            }
            // Each row is written back whether or not it changed, passing DatabaseId as read,
            // which is 0 for rows whose id was null.
            set
            {
                /* Update the Database.*/
                foreach (var Value in value)
                {
                    UserData.Manager.ProductRatioStatus.Update(Value.DatabaseId,
                                                                    Value.ProductNumber,
                                                                    Value.ProductDescription, 
                                                                    Value.Selected);
                }
            }
        }
    }
}

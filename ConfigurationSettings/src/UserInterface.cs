/*
 * Holds the static, process-wide defaults that shape the user interface: home screen style, web
 * links, menu texts, replaceable words and per-screen grid settings. Nested classes group the
 * settings by screen. Every setting is static, so the public constructors create objects with no
 * state of their own, and values are read and changed through the class names. The grid settings
 * pair Show flags with header texts and add an optional column order list that stays null until it
 * is assigned.
 */
using System;
using System.Collections.Generic;

namespace ConfigurationSettings
{
    public class UserInterface
    {
        /// <summary>
        /// Normal is the zero value and also the explicit default of HomeScreenStyle.
        /// </summary>
        public enum eHomeScreenStyle
        {
            Normal,
            HTML,
        }


        public UserInterface()
        {
        }

        public static eHomeScreenStyle HomeScreenStyle { get; set; } = eHomeScreenStyle.Normal;
        /// <summary>
        /// Both file names default to empty strings rather than null, so callers can test for
        /// emptiness without a null check.
        /// </summary>
        public static string HTMLFileName { get; set; } = string.Empty;
        public static string HTMLTranslateFileName { get; set; } = string.Empty;

        public static string CustomerWebURL { get; set; } = string.Empty;

        /// <summary>
        /// Unlike CustomerWebURL, this link has a fixed, non-empty default address.
        /// </summary>
        public static string CustomerSDSURL { get; set; } = "https://www.paintdocs.com/";

        /// <summary>
        /// The SDS menu item has a default caption, while the other menu text starts empty.
        /// </summary>
        public static string SDSToolStripMenuItemText { get; set; } = "SDS & PDS";
        public static string ToolStripMenuItemText { get; set; } = string.Empty;


        /// <summary>
        /// Words shown for a few standard terms and buttons, each with an English default that
        /// startup code may replace.
        /// </summary>
        public class Nomenclature
        {
            public Nomenclature()
            {
            }

            public static string Text_For_Standard_Variant { get; set; } = "Standard";
            public static string Text_For_Color_Chip { get; set; } = "Color Chip";
            public static string Text_For_Jobs_Button { get; set; } = "Jobs";
            public static string Text_For_Exit_Button { get; set; } = "Exit";
        }


        public class MixLogic
        {
            public MixLogic()
            {
            }


            /// <summary>
            /// Both input-box ordering flags default to false.
            /// </summary>
            public class SearchForm
            {
                public SearchForm()
                {
                }

                public static bool KeywordsAreFirstInputBox { get; set; } = false;
                public static bool ColorChipIsSecondInputBox { get; set; } = false;
            }

            /// <summary>
            /// Settings for the usage results grid. Most Show flags have a matching HeaderTextFor
            /// property named after the same column. The details button and details status flags
            /// have no header, and the paint system short description, navigator, chip number and
            /// color flop headers have no Show flag here.
            /// </summary>
            public class UsageResultsGridSettings
            {
                public UsageResultsGridSettings()
                {
                }
                /// <summary>
                /// No image folder or default image is set by default, and the image column itself
                /// starts hidden.
                /// </summary>
                public static string ImageFolder { get; set; } = null;
                public static System.Drawing.Image DefaultImage { get; set; } = null;
                public static bool ShowImageColumn { get; set; } = false;
                public static bool ShowFinishColumn { get; set; } = false;
                public static bool ShowColorFamilyColumn { get; set; } = false;
                public static bool UseColorFamilyAsHexValue { get; set; } = false;
                /// <summary>
                /// Shown by default: color description, variant, manufacturer, color code, years,
                /// location, paint system, formula code, color chip and notes. Every other Show
                /// flag in this class starts false.
                /// </summary>
                public static bool ShowColorDescriptionColumn { get; set; } = true;
                public static bool ShowVariantColumn { get; set; } = true;
                public static bool ShowVariantTypeColumn { get; set; } = false;
                public static bool ShowManufacturerColumn { get; set; } = true;
                public static bool ShowModelColumn { get; set; } = false;
                public static bool ShowColorCodeColumn { get; set; } = true;
                public static bool ShowOwnerColorCode_1Column { get; set; } = false;
                public static bool ShowOwnerColorCode_2Column { get; set; } = false;
                public static bool ShowYearsColumn { get; set; } = true;
                public static bool ShowLocationColumn { get; set; } = true;
                public static bool ShowPaintSystemColumn { get; set; } = true;
                public static bool ShowFormulaCodeColumn { get; set; } = true;
                public static bool ShowColorChipColumn { get; set; } = true;
                public static bool ShowNotesColumn { get; set; } = true;
                public static bool ShowPowderOptionColumn { get; set; } = false;
                public static bool ShowHyperBaseColorColumn { get; set; } = false;
                public static bool ShowHyperColorColumn { get; set; } = false;
                public static bool ShowTopcoatClearcoatColumn { get; set; } = false;
                public static bool ShowColorStatusColumn { get; set; } = false;
                public static bool ShowRevisionDateColumn { get; set; } = false;
                public static bool ShowRegionNameColumn { get; set; } = false;
                public static bool ShowDetailsButton { get; set; } = false;
                public static bool ShowDetailsStatus { get; set; } = false;
                /// <summary>
                /// ListEmptyFormulas is off by default. Its identifier text keeps its NA default
                /// whether or not the flag is on.
                /// </summary>
                public static bool ListEmptyFormulas { get; set; } = false;
                public static string ListEmptyFormulasIdentifier { get; set; } = "NA";

                /// <summary>
                /// The image column header defaults to empty, the only blank header in this grid.
                /// </summary>
                public static string HeaderTextForImageColumn { get; set; } = string.Empty;
                public static string HeaderTextForFinishColumn { get; set; } = "Finish";
                public static string HeaderTextForColorFamilyColumn { get; set; } = "Color Family";
                public static string HeaderTextForColorDescriptionColumn { get; set; } = "Color Description";
                public static string HeaderTextForVariantColumn { get; set; } = "Variant";
                public static string HeaderTextForVariantTypeColumn { get; set; } = "Variant Type";
                public static string HeaderTextForManufacturerColumn { get; set; } = "Manufacturer";
                public static string HeaderTextForModelColumn { get; set; } = "Model";
                public static string HeaderTextForColorCodeColumn { get; set; } = "Color Code";
                /// <summary>
                /// Some headers differ from their property names: the owner color codes show as OEM
                /// Code and Other Code, location as Position, revision date as Revision and region
                /// name as Region.
                /// </summary>
                public static string HeaderTextForOwnerColorCode_1Column { get; set; } = "OEM Code";
                public static string HeaderTextForOwnerColorCode_2Column { get; set; } = "Other Code";
                public static string HeaderTextForYearsColumn { get; set; } = "Years";
                public static string HeaderTextForLocationColumn { get; set; } = "Position";
                public static string HeaderTextForPaintSystemColumn { get; set; } = "Paint System";
                /// <summary>
                /// Shares its default text with the paint system header, so both columns read Paint
                /// System unless one of them is changed.
                /// </summary>
                public static string HeaderTextForPaintSystemShortDescriptionColumn { get; set; } = "Paint System";
                public static string HeaderTextForFormulaCodeColumn { get; set; } = "Formula Code";
                /// <summary>
                /// The navigator header defaults to Color Chip. The color chip column has a Show
                /// flag but no header property of its own in this class.
                /// </summary>
                public static string HeaderTextForNavigatorColumn { get; set; } = "Color Chip";
                public static string HeaderTextForChipNumberColumn { get; set; } = "Chip Number";
                public static string HeaderTextForColorFlopColumn { get; set; } = "Variant Face/Flop";
                public static string HeaderTextForNotesColumn { get; set; } = "Notes";
                public static string HeaderTextForPowderOptionColumn { get; set; } = "Powder Option";
                public static string HeaderTextForHyperBaseColorColumn { get; set; } = "Hyper Base Color";
                public static string HeaderTextForHyperColorColumn { get; set; } = "Hyper Color";
                public static string HeaderTextForTopcoatClearcoatColumn { get; set; } = "Topcoat / Clearcoat";
                public static string HeaderTextForColorStatusColumn { get; set; } = "Color Status";
                public static string HeaderTextForRevisionDateColumn { get; set; } = "Revision";
                public static string HeaderTextForRegionNameColumn { get; set; } = "Region";

                /// <summary>
                /// Column order and widths, held as a list of (headertext, width) tuples; it is
                /// null by default. The tuple element names exist only at compile time. Because the
                /// list is one shared object, a change made through any reference is seen
                /// everywhere.
                /// </summary>
                public static System.Collections.Generic.List<(string headertext, int width)> GridColumnOrder { get; set; } = null;
            }


            /// <summary>
            /// Settings for the variant screen grid, kept apart from the usage grid. Its flags
            /// default to true except ShowColorFamily, and its color family header reads Color
            /// rather than Color Family.
            /// </summary>
            public class VariantScreenGridSettings
            {
                public VariantScreenGridSettings()
                {
                }


                public static bool ShowColorFamily { get; set; } = false;
                public static bool ShowPriceSuffix { get; set; } = true;
                public static bool ShowColorTool { get; set; } = true;
                public static bool ShowVariant { get; set; } = true;
                public static bool ShowLayer { get; set; } = true;
                public static bool ShowStageRevision { get; set; } = true;
                public static bool ShowSolids { get; set; } = true;
                public static bool ShowNotes { get; set; } = true;

                public static string HeaderTextForColorFamily { get; set; } = "Color";
                public static string HeaderTextForPriceSuffix { get; set; } = "Price";
                public static string HeaderTextForColorTool { get; set; } = "Color Tool";
                public static string HeaderTextForVariant { get; set; } = "Variant";
                public static string HeaderTextForLayer { get; set; } = "Layer";
                public static string HeaderTextForStageRevision { get; set; } = "Revision";
                public static string HeaderTextForSolids { get; set; } = "Solids";
                public static string HeaderTextForNotes { get; set; } = "Notes";
                /// <summary>
                /// This header has no matching Show flag in this class.
                /// </summary>
                public static string HeaderTextForColorFlopColumn { get; set; } = "Variant Face/Flop";

                /// <summary>
                /// A separate order list from the usage grid's, so setting one leaves the other
                /// unchanged.
                /// </summary>
                public static System.Collections.Generic.List<(string headertext, int width)> GridColumnOrder { get; set; } = null;
            }

            public class MixAmountScreen
            {
                public MixAmountScreen()
                {
                }

                /// <summary>
                /// Saving as custom is allowed unless startup code sets this to false.
                /// </summary>
                public static bool AllowSaveAsCustom { get; set; } = true;
            }
        }

        /// <summary>
        /// Inventory screen options; all five default to false.
        /// </summary>
        public class InventoryManagement
        {
            public InventoryManagement()
            {
            }
            public static bool UseTrackingNumberForPurchaseOrders { get; set; } = false;
            public static bool UseProductCategoryTree { get; set; } = false;
            public static bool ShowOrderHistoryOnFindProduct { get; set; } = false;
            public static bool ShowOrderHistoryOnProductMaintenance { get; set; } = false;
            public static bool ShowOrderHistoryOnPurchaseOrder { get; set; } = false;
        }
    }
}

/*
 * Maps the product line configuration held in the shared static
 * ProductLines.ProductLinesConfiguration field to a brand name and a default vendor name. Neither
 * property caches anything: each get switches on the field afresh, so the values follow whatever
 * GetProductLinesConfiguration or any other writer last stored there. The two switches currently
 * give the same string for every configuration, so changing a label in one without the other makes
 * the brand and vendor names diverge.
 */
using ApplicationIntegration.Branding;
using TALVITOR.IxvaDor;

namespace TALVITOR.IxvaDor
{
    /// <summary>
    /// Carries no state of its own and answers IBrandInformation purely from the ProductLines
    /// setting.
    /// </summary>
    class BrandInformation : IBrandInformation
    {
        /// <summary>
        /// Display name for the current product line; regional members are grouped under one label,
        /// so the region never appears in the returned text.
        /// </summary>
        public string BrandName
        {
            get
            {
                // Regional variants of one brand share one name; a new enum member that is not
                // listed here falls to the default and shows as "IxvaDor".
                switch (ProductLines.ProductLinesConfiguration)
                {
                    case ProductLines.eProductLinesConfiguration.MatrixEDGE:
                    case ProductLines.eProductLinesConfiguration.MatrixEDGE_Canada:
                        return "MatrixEDGE";
                    case ProductLines.eProductLinesConfiguration.Octoral:
                        return "Octoral";
                    case ProductLines.eProductLinesConfiguration.Ultra9K_Brazil:
                    case ProductLines.eProductLinesConfiguration.Ultra9K_China:
                        return "Ultra9K";
                    case ProductLines.eProductLinesConfiguration.DeBeer_Brazil:
                    case ProductLines.eProductLinesConfiguration.DeBeer_Canada:
                    case ProductLines.eProductLinesConfiguration.DeBeer_China:
                    case ProductLines.eProductLinesConfiguration.DeBeer_USA:
                        return "DeBeer";
                    case ProductLines.eProductLinesConfiguration.Ixvetec_USA:
                    case ProductLines.eProductLinesConfiguration.Ixvetec_Canada:
                        return "Ixvetec";
                    // Labels need not match the member text: SunfirePro_USA yields "Sunfire Pro",
                    // with a space and no region suffix, and UltraBC8_USA yields "Ultra BC8".
                    case ProductLines.eProductLinesConfiguration.SunfirePro_USA:
                        return "Sunfire Pro";
                    case ProductLines.eProductLinesConfiguration.UltraBC8_USA:
                        return "Ultra BC8";
                    // All five FormulaExpressGP members, the MLSL_USA variant included, return
                    // "FormulaExpress GP", which is what gets reported once
                    // GetProductLinesConfiguration has run.
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_USA:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_Canada:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_EU:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_ANZ:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_MLSL_USA:
                        return "FormulaExpress GP";
                    case ProductLines.eProductLinesConfiguration.Accushade_USA:
                        return "Accushade";
                    // The IxvaDor member itself has no case of its own and lands here.
                    default:
                        return "IxvaDor";
                }
            }
        }
        /// <summary>
        /// Vendor name offered by default; its case list and strings mirror BrandName one for one,
        /// so each configuration gets the same text from both, e.g. Ultra9K_China gives "Ultra9K".
        /// </summary>
        public string DefaultVendorName
        {
            // Evaluated on each get, like BrandName, so no refresh is needed after the
            // configuration changes.
            get
            {
                switch (ProductLines.ProductLinesConfiguration)
                {
                    case ProductLines.eProductLinesConfiguration.MatrixEDGE:
                    case ProductLines.eProductLinesConfiguration.MatrixEDGE_Canada:
                        return "MatrixEDGE";
                    case ProductLines.eProductLinesConfiguration.Octoral:
                        return "Octoral";
                    case ProductLines.eProductLinesConfiguration.Ultra9K_Brazil:
                    case ProductLines.eProductLinesConfiguration.Ultra9K_China:
                        return "Ultra9K";
                    case ProductLines.eProductLinesConfiguration.DeBeer_Brazil:
                    case ProductLines.eProductLinesConfiguration.DeBeer_Canada:
                    case ProductLines.eProductLinesConfiguration.DeBeer_China:
                    case ProductLines.eProductLinesConfiguration.DeBeer_USA:
                        return "DeBeer";
                    case ProductLines.eProductLinesConfiguration.Ixvetec_USA:
                    case ProductLines.eProductLinesConfiguration.Ixvetec_Canada:
                        return "Ixvetec";
                    case ProductLines.eProductLinesConfiguration.SunfirePro_USA:
                        return "Sunfire Pro";
                    case ProductLines.eProductLinesConfiguration.UltraBC8_USA:
                        return "Ultra BC8";
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_USA:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_Canada:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_EU:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_ANZ:
                    case ProductLines.eProductLinesConfiguration.FormulaExpressGP_MLSL_USA:
                        return "FormulaExpress GP";
                    case ProductLines.eProductLinesConfiguration.Accushade_USA:
                        return "Accushade";
                    // Unlisted configurations, including IxvaDor itself, get the "IxvaDor" vendor
                    // name.
                    default:
                        return "IxvaDor";                        
                }

            }
        }
    }
}

/*
 * Sets the shared window title and the shared icon from the configured brand and sub-brand, and
 * changes nothing unless the brand configuration is BD. SetBrandedAppTitle writes a static title
 * only when a sub-brand maps to a non-empty string. SetBrandedAppIcon writes
 * BaseScreen.BrandedIcon, which screen constructors such as PlaceContainerOnScale read once to set
 * their own Icon. It must therefore run before those screens are constructed, or they keep their
 * default icon.
 */
using ConfigurationSettings;
using System.Windows.Forms;
using Translation;

namespace ScaleMixing
{
    public class BrandInformation
    {
        public static void SetBrandedAppTitle()
		{
            // An empty string means "no change": it stays empty for non-BD brands and for unlisted
            // sub-brands, and the guard below then skips the assignment.
            string newTitle = string.Empty;

            if (Configuration.BrandConfiguration == Configuration.eBrandConfiguration.BD)
            {
                switch (Configuration.SubBrandConfiguration)
                {
                    case Configuration.eSubBrandConfiguration.DeBeer:
                        newTitle = "DeBeer";
                        break;
                    // Ultra9K_FreeMix falls through and gets the same title as FormulaExpressGP.
                    case Configuration.eSubBrandConfiguration.Ultra9K_FreeMix:
                    case Configuration.eSubBrandConfiguration.FormulaExpressGP:
                        newTitle = "FormulaExpress GP";
                        break;
                    case Configuration.eSubBrandConfiguration.MatrixEDGE:
                        newTitle = "MatrixEDGE";
                        break;
                    case Configuration.eSubBrandConfiguration.Octoral:
                        newTitle = "Octoral";
                        break;
                    case Configuration.eSubBrandConfiguration.Ixvetec:
                        newTitle = "Ixvetec 2.0";
                        break;
                    case Configuration.eSubBrandConfiguration.SunfirePro:
                        newTitle = "Sunfire Pro";
                        break;
                    case Configuration.eSubBrandConfiguration.Ultra9K:
                        newTitle = "Ultra9K";
                        break;
                    case Configuration.eSubBrandConfiguration.Ultra_BC8:
                        newTitle = "Ultra BC8";
                        break;
                    // Any other sub-brand leaves newTitle empty, so the existing title bar text is
                    // kept.
                    default:
                        break;
                }
            }

            // Skipping empty values keeps whatever title was already set instead of blanking it.
            if (!string.IsNullOrEmpty(newTitle))
                DRANEBEX.FormTitlesDescriptions.WindowTitleBarText = newTitle;
        }

        public static void SetBrandedAppIcon()
        {
            // For other brands BrandedIcon keeps whatever value it already holds, and screens
            // assign it only when it is non-null.
            if (Configuration.BrandConfiguration != Configuration.eBrandConfiguration.BD)
                return;

            // The icon groups differ from the title groups: for example, DeBeer gets its own title
            // but shares ColorFocus2 with MatrixEDGE.
            switch (Configuration.SubBrandConfiguration)
            {
                case Configuration.eSubBrandConfiguration.MatrixEDGE:
                case Configuration.eSubBrandConfiguration.Octoral:
                case Configuration.eSubBrandConfiguration.Ixvetec:
                case Configuration.eSubBrandConfiguration.DeBeer:
                    DRANEBEX.BaseScreen.BrandedIcon = Properties.Resources.ColorFocus2;
                    break;
                case Configuration.eSubBrandConfiguration.Ultra9K:
                case Configuration.eSubBrandConfiguration.SunfirePro:
                case Configuration.eSubBrandConfiguration.Ultra_BC8:
                case Configuration.eSubBrandConfiguration.Ultra9K_FreeMix:
                case Configuration.eSubBrandConfiguration.FormulaExpressGP:
                    DRANEBEX.BaseScreen.BrandedIcon = Properties.Resources.FormulaExpressGP;
                    break;
                // An unlisted BD sub-brand still gets ColorFocus2, so under BD an icon is always
                // assigned, unlike the title.
                default:
                    DRANEBEX.BaseScreen.BrandedIcon = Properties.Resources.ColorFocus2;
                    break;
            }
        }
	}
}

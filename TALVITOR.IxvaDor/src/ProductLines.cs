/*
 * Keeps the product line choice in one public static field that BrandInformation reads on each
 * brand lookup.
 */
namespace TALVITOR.IxvaDor
{
    public class ProductLines
    {
        /// <summary>
        /// Defaults to IxvaDor until GetProductLinesConfiguration runs. Until then, both brand
        /// names report "IxvaDor".
        /// </summary>
        public static eProductLinesConfiguration ProductLinesConfiguration = eProductLinesConfiguration.IxvaDor;

        /// <summary>
        /// Takes no input and stores FormulaExpressGP_USA, overwriting any earlier value, then
        /// returns it; afterwards both brand properties report "FormulaExpress GP".
        /// </summary>
        public static eProductLinesConfiguration GetProductLinesConfiguration()
        {
            ProductLinesConfiguration = eProductLinesConfiguration.FormulaExpressGP_USA;

            return ProductLinesConfiguration;
        }

        /// <summary>
        /// Declaration order sets the underlying values, from IxvaDor = 0 to Accushade_USA = 19, so
        /// reordering members changes any number stored or cast from them.
        /// </summary>
        public enum eProductLinesConfiguration
        {
            IxvaDor,
            MatrixEDGE,
            MatrixEDGE_Canada,
            Octoral,
            Ultra9K_Brazil,
            Ultra9K_China,
            DeBeer_Brazil,
            DeBeer_Canada,
            DeBeer_China,
            DeBeer_USA,
            Ixvetec_USA,
            Ixvetec_Canada,
            SunfirePro_USA,
            UltraBC8_USA,
            FormulaExpressGP_USA,
            FormulaExpressGP_Canada,
            FormulaExpressGP_EU,
            FormulaExpressGP_ANZ,
            FormulaExpressGP_MLSL_USA,
            Accushade_USA
        }

    }
}

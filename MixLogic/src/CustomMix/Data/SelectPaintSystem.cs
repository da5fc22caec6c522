/*
 * Loads the lists the custom-mix paint-system screen needs: the selectable paint systems, and for
 * a chosen system the toners sent to the mixing step.
 */
using System.Collections.Generic;
using System.Linq;
using static MixLogicData.Manager;
using ConfigurationSettings;

namespace MixLogic.CustomMix.Data
{
    internal class SelectPaintSystem
    {
        /// <summary>
        /// Maps each paint system flagged selectable to a model holding just its number and
        /// description.
        /// </summary>
        public static List<Models.SelectPaintSystem> GetPaintSystems()
        {
            List<Models.SelectPaintSystem> Items = new List<Models.SelectPaintSystem>();

            MixLogicData.Manager.PaintSystems.SelectParams selectParams = new MixLogicData.Manager.PaintSystems.SelectParams();
            selectParams.IsSelectable = true;

            foreach (MixLogicData.Manager.PaintSystems paintSystem in MixLogicData.Manager.PaintSystems.Select(selectParams))
            {
                Items.Add(new Models.SelectPaintSystem()
                {
                    PaintSystemDescription = paintSystem.PaintSystemDescription,
                    PaintSystemNumber = paintSystem.PaintSystemNumber
                });
            }

            return (Items);
        }

        /// <summary>
        /// ps must not be null, since its PaintSystemNumber filters the query. The result is the
        /// system's own products followed by every intermix product, each with Grams zero; the
        /// sources are not merged, so a product found in both appears twice.
        /// </summary>
        public static List<Models.MixingToner> GetToners(Models.SelectPaintSystem ps)
        {
            List<Models.MixingToner> Items = new List<Models.MixingToner>();

            MixLogicData.Manager.vwSearchAllProducts.SelectParams selectParams = new MixLogicData.Manager.vwSearchAllProducts.SelectParams();
            selectParams.PaintSystemNumber = ps.PaintSystemNumber;

            // Normal Toners in Paint System
            foreach (MixLogicData.Manager.vwSearchAllProducts toner in MixLogicData.Manager.vwSearchAllProducts.Select(selectParams))
            {
                Items.Add(new Models.MixingToner()
                {
                    Grams = 0.0M,
                    ProductDescription = toner.ProductDescription,
                    ProductNumber = toner.ProductNumber
                });
            }

            // Select Intermix Sizes.
            foreach (MixLogicData.Manager.vwSearchAllProducts item in CrossOver.Data.InterMixProducts)
            {
                // Intermix products are added whatever paint system was chosen.
                Items.Add(new Models.MixingToner()
                {
                    Grams = 0.0M,
                    ProductDescription = item.ProductDescription,
                    ProductNumber = item.ProductNumber,
                });
            }

            return Items;
        }
    }
}

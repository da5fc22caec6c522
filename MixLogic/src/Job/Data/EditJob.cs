/*
 * Static helpers used while editing a job: they update its cost, total suggested and actual ounces
 * by product type, copy a mix as a new unstarted mix, and list vehicle makes.
 */
using System.Collections.Generic;
using static UserData.Manager;
using MixLogic.Job.Models;

namespace MixLogic.Job.Data
{
    class EditJob
    {
        public static void SetJobCost(UserData.Manager.Job job)
        {
            job.UpdatePriceCost();
        }

        /// <summary>
        /// Product types are matched case-insensitively to "color" (basecoat), "clearcoat" and
        /// "primer / sealer", and others are skipped; for example, two color rows suggesting 10 and
        /// 5 give EstimatedBasecoat 15.
        /// </summary>
        public static EstimatedAndActualOunces GetEstimatedAndActualOunces(UserData.Manager.Job job)
        {
            EstimatedAndActualOunces r = new EstimatedAndActualOunces();
            foreach (SuggestedQuantity sq in job.SuggestedQuantitys)
            {
                if (string.Compare(sq.ProductType, "color", true) == 0)
                {
                    r.EstimatedBasecoat += sq.QuantitySuggested;
                    r.ActualBasecoat += sq.ActualQuantity;
                } else if (string.Compare(sq.ProductType, "clearcoat", true) == 0)
                {
                    r.EstimatedClearcoat += sq.QuantitySuggested;
                    r.ActualClearcoat += sq.ActualQuantity;
                } else if (string.Compare(sq.ProductType, "primer / sealer", true) == 0)
                {
                    r.EstimatedPrimer += sq.QuantitySuggested;
                    r.ActualPrimer += sq.ActualQuantity;
                }
            }
            return r;
        }

        /// <summary>
        /// The copy keeps the recipe but drops the ids, mixed and waste amounts and mixing status,
        /// so it starts as an unstarted mix; it is committed before it is returned.
        /// </summary>
        public static Mix CloneAsNewMix(Mix Mix)
        {
            Mix clonedMix = ObjectCopier.Clone(Mix);

            clonedMix.MixId = null;
            foreach (var mixIngredient in clonedMix.MixIngredients)
            {
                mixIngredient.ActualGrams = 0;
                mixIngredient.MixingStatus = UserData.Manager.MixIngredient.eMixStatus.Unstarted;
                mixIngredient.WasteCost = 0;
                mixIngredient.WasteGrams = 0;
                mixIngredient.WasteLiters = 0;
                mixIngredient.MixIngredientId = null;
            }
            clonedMix.Commit();
            return clonedMix;
        }

        /// <summary>
        /// Makes are read from the distinct-make view, so duplicates are not expected, and then
        /// sorted with the default string comparison.
        /// </summary>
        public static List<string> Makes()
        {
            List<string> makes = new List<string>();
            foreach (MixLogicData.Manager.vwDistinctMake value in MixLogicData.Manager.vwDistinctMake.Select(new MixLogicData.Manager.vwDistinctMake.SelectParams()))
            {
                makes.Add(value.Make);
            }

            //
            // Sort for easier viewing
            //
            makes.Sort();

            return makes;
        }
    }
}

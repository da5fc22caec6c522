/*
 * Returns the distinct standard descriptions of the product ratio header rows, sorted, each
 * wrapped in a category model whose ProductCategory can be passed to SearchProducts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MixLogic.PrimersClears.Data
{
    class SelectProductCategory
    {
        static public List<MixLogic.PrimersClears.Models.SelectProductCategory> SearchProductCategories()
        {
            List<Models.SelectProductCategory> Items = new List<Models.SelectProductCategory>();
            List<string> checkdup = new List<string>();

            foreach (MixLogicData.Manager.vwSearchProductRatioHeader en in MixLogicData.Manager.vwSearchProductRatioHeader.Select(new MixLogicData.Manager.vwSearchProductRatioHeader.SelectParams()))
            {
                // Each distinct value is kept once, whatever the number of rows carrying it.
                if (!checkdup.Contains(en.StandardDescription))
                {
                    checkdup.Add(en.StandardDescription);
                }
            }

            // Sorting after collecting orders the list by the default string comparer, independent
            // of row order; duplicates are already gone.
            checkdup.Sort();
            foreach (string productCategory in checkdup)
            {
                MixLogic.PrimersClears.Models.SelectProductCategory item = new Models.SelectProductCategory()
                {
                    ProductCategory = productCategory,
                };
                Items.Add(item);
            }

            return Items;
        }
    }
}

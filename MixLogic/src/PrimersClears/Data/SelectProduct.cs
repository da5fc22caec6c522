/*
 * Builds lists of product models for selection from product ratio header rows, keeping one model
 * per product number. SearchProducts narrows the rows to one category, passing the category
 * model's ProductCategory as the standard description. GetAllProducts reads every header row but
 * keeps only product numbers that have a ProductRatioStatus row selected with IsActive set. Both
 * fill each model from the first row seen for a number, so results follow the order in which the
 * rows are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MixLogic.PrimersClears.Data
{
    class SelectProduct
    {
        static public List<MixLogic.PrimersClears.Models.SelectProduct> SearchProducts(MixLogic.PrimersClears.Models.SelectProductCategory productcategory)
        {
            List<Models.SelectProduct> Items = new List<Models.SelectProduct>();
            // Product numbers already turned into models; a later row with the same number is
            // skipped, even if its other columns differ.
            List<string> checkdup = new List<string>();

            MixLogicData.Manager.vwSearchProductRatioHeader.SelectParams Params = new MixLogicData.Manager.vwSearchProductRatioHeader.SelectParams();
            // The category string is passed as the standard description filter, the same value
            // SearchProductCategories collects from these rows.
            Params.StandardDescription = productcategory.ProductCategory;

            foreach (MixLogicData.Manager.vwSearchProductRatioHeader en in MixLogicData.Manager.vwSearchProductRatioHeader.Select(Params))
            {
                if (!checkdup.Contains(en.ProductNumber))
                {
                    checkdup.Add(en.ProductNumber);

                    // CombinedDescription joins number and description with one space, so number
                    // A100 with description Clear Coat gives "A100 Clear Coat".
                    MixLogic.PrimersClears.Models.SelectProduct item = new Models.SelectProduct()
                    {
                        CombinedDescription = string.Format("{0} {1}", en.ProductNumber, en.ProductDescription),
                        ProductDescription = en.ProductDescription,
                        ProductNumber = en.ProductNumber,
                        ProductCategoryDescription = en.ProductCategoryDescription,
                        ProductCategoryNumber = en.ProductCategoryNumber,
                        ProductShortDescription = en.ProductShortDescription,
                        StandardDescription = en.StandardDescription,
                        ProductRatiosDescription = en.ProductRatiosDescription
                    };
                    Items.Add(item);
                }
            }

            return Items;
        }

        static public List<MixLogic.PrimersClears.Models.SelectProduct> GetAllProducts()
        {
            List<Models.SelectProduct> Items = new List<Models.SelectProduct>();
            List<string> checkdup = new List<string>();
            // Product numbers that have a matching active status row, each held once.
            List<string> products = new List<string>();

            UserData.Manager.ProductRatioStatus.SelectParams isactiveparams = new UserData.Manager.ProductRatioStatus.SelectParams();
            isactiveparams.IsActive = true;

            foreach (UserData.Manager.ProductRatioStatus en in UserData.Manager.ProductRatioStatus.Select(isactiveparams))
            {
                if (!products.Contains(en.ProductNumber)) products.Add(en.ProductNumber);
            }

            // Rows are read without select parameters, then filtered here against the active
            // product numbers.
            foreach (MixLogicData.Manager.vwSearchProductRatioHeader en in MixLogicData.Manager.vwSearchProductRatioHeader.Select())
            {
                if (!checkdup.Contains(en.ProductNumber) && products.Contains(en.ProductNumber))
                {
                    checkdup.Add(en.ProductNumber);

                    MixLogic.PrimersClears.Models.SelectProduct item = new Models.SelectProduct()
                    {
                        CombinedDescription = string.Format("{0} {1}", en.ProductNumber, en.ProductDescription),
                        ProductDescription = en.ProductDescription,
                        ProductNumber = en.ProductNumber,
                        ProductCategoryDescription = en.ProductCategoryDescription,
                        ProductCategoryNumber = en.ProductCategoryNumber,
                        ProductShortDescription = en.ProductShortDescription,
                        StandardDescription = en.StandardDescription,
                        ProductRatiosDescription = en.ProductRatiosDescription
                    };
                    Items.Add(item);
                }
            }

            // Empty when no status row is active or when none of the active numbers appear in the
            // header rows.
            return Items;
        }
    }
}

/*
 * Maps between the user's ingredients and the Product model of one custom paint system. Select
 * joins every ingredient with the system's CustomPaintSystemProduct links by product number and
 * converts VOC from g/L to lb/gal. Save converts VOC back, inserts or updates the ingredient, and
 * then calls SaveInclude, which inserts or deletes the link to match Include. The link id kept on
 * the model is how SaveInclude tells whether a link already exists.
 */
using System.Collections.Generic;
using System.Linq;
using UserData;

namespace MixLogic.ManageCustomPaintSystems.Data
{
    /// <summary>
    /// The user's toners (UserData Ingredient) as products of one custom paint system: Include tells
    /// whether a CustomPaintSystemProduct row links the toner to the system. VOC is stored in g/L and
    /// shown in lb/gal.
    /// </summary>
    class Products
    {
        /// <summary>
        /// This is about 119.83 g/L per lb/gal (453.592 g per pound over 3.78541 L per gallon);
        /// dividing 419.4 g/L by it gives about 3.5 lb/gal.
        /// </summary>
        const decimal GramsPerLiterPerPoundsPerGallon = 453.592m / 3.78541m;

        public static List<Models.Product> Select(string paintSystemNumber)
        {
            // The links are read once and searched for each ingredient, so every ingredient is
            // listed whether or not it is linked.
            List<Manager.CustomPaintSystemProduct> links = Manager.CustomPaintSystemProduct.Select(new Manager.CustomPaintSystemProduct.SelectParams { PaintSystemNumber = paintSystemNumber });
            return Manager.Ingredient.Select(new Manager.Ingredient.SelectParams()).Select(i =>
            {
                // Product numbers are compared ignoring case. The first matching link sets Include
                // and supplies the link id, which is 0 when there is no link.
                Manager.CustomPaintSystemProduct link = links.FirstOrDefault(l => string.Compare(l.ProductNumber, i.ProductNumber, true) == 0);
                return new Models.Product
                {
                    IngredientId = i.IngredientId.Value,
                    ProductNumber = i.ProductNumber,
                    ProductDescription = i.ProductDescription,
                    Density = i.Density,
                    WeightPercentWater = i.WeightPercentWater,
                    WeightPercentSolidMaterial = i.WeightPercentSolidMaterial,
                    WeightPercentSolvent = i.WeightPercentSolvent,
                    WeightPercentAcetone = i.WeightPercentAcetone,
                    WeightPercentPctbf = i.WeightPercentPctbf,
                    WeightPercentTba = i.WeightPercentTba,
                    WeightPercentMa = i.WeightPercentMa,
                    VOCPoundsPerGallon = i.VOCGramsPerLiterRate / GramsPerLiterPerPoundsPerGallon,
                    VOCPoundPerGallonLessExempt = i.VOCGramsPerLiterRateExempt / GramsPerLiterPerPoundsPerGallon,
                    Include = link != null,
                    CustomPaintSystemProductId = link == null ? 0 : link.CustomPaintSystemProductId.Value
                };
            }).ToList();
        }

        /// <summary>Stores the toner (a new one when IngredientId is 0) and its link to the paint system.</summary>
        public static void Save(string paintSystemNumber, Models.Product p)
        {
            // Both VOC values are converted back to g/L before storing; for example, 3.5 lb/gal
            // becomes about 419.4 g/L.
            decimal voc = p.VOCPoundsPerGallon * GramsPerLiterPerPoundsPerGallon, vocExempt = p.VOCPoundPerGallonLessExempt * GramsPerLiterPerPoundsPerGallon;
            // An IngredientId of 0 or less marks a new toner. The id returned by Insert is written
            // back, so later saves update that row instead of inserting another.
            if (p.IngredientId <= 0)
            {
                p.IngredientId = Manager.Ingredient.Insert(p.ProductNumber, p.ProductDescription, p.Density, p.WeightPercentWater, p.WeightPercentSolidMaterial, p.WeightPercentSolvent,
                    p.WeightPercentAcetone, p.WeightPercentPctbf, p.WeightPercentTba, p.WeightPercentMa, voc, vocExempt);
            }
            else
            {
                Manager.Ingredient i = Manager.Ingredient.SelectOne(p.IngredientId);
                i.ProductNumber = p.ProductNumber;
                i.ProductDescription = p.ProductDescription;
                i.Density = p.Density;
                i.WeightPercentWater = p.WeightPercentWater;
                i.WeightPercentSolidMaterial = p.WeightPercentSolidMaterial;
                i.WeightPercentSolvent = p.WeightPercentSolvent;
                i.WeightPercentAcetone = p.WeightPercentAcetone;
                i.WeightPercentPctbf = p.WeightPercentPctbf;
                i.WeightPercentTba = p.WeightPercentTba;
                i.WeightPercentMa = p.WeightPercentMa;
                i.VOCGramsPerLiterRate = voc;
                i.VOCGramsPerLiterRateExempt = vocExempt;
                if (i.NeedsCommit) i.Commit();
            }
            SaveInclude(paintSystemNumber, p);
        }

        /// <summary>Adds or removes the product's link to the paint system as Include says.</summary>
        public static void SaveInclude(string paintSystemNumber, Models.Product p)
        {
            // Only a mismatch causes a write. A tick with no link inserts one and stores its id,
            // and a cleared tick with a link deletes it and resets the id to 0. Matching states
            // are left alone, so repeated calls add no duplicates.
            if (p.Include && p.CustomPaintSystemProductId <= 0)
                p.CustomPaintSystemProductId = Manager.CustomPaintSystemProduct.Insert(paintSystemNumber, p.ProductNumber);
            else if (!p.Include && p.CustomPaintSystemProductId > 0)
            {
                Manager.CustomPaintSystemProduct.Delete(p.CustomPaintSystemProductId);
                p.CustomPaintSystemProductId = 0;
            }
        }
    }
}

/*
 * Reads and writes the user's own toners (ingredients) in the user database.
 * Models.EditCustomToner is both the container, through Items, and the type of each entry.
 * LoadCustomToners copies every ingredient row into one entry. SaveCustomToners writes the entries
 * back inside one BeginTransaction/EndTransaction bracket, inserting those with no matching stored
 * row and updating the rest. Deletions are not handled here; the edit controller marks rows
 * deleted directly.
 */
using System.Linq;

namespace MixLogic.CustomColor.Data
{
    class EditCustomToner
    {
        public static Models.EditCustomToner LoadCustomToners()
        {
            var lnew = new Models.EditCustomToner();
            var lootSelect = UserData.Manager.Ingredient.Select(new UserData.Manager.Ingredient.SelectParams());


            foreach (var row in lootSelect)
            {
                lnew.Items.Add
                    (
                        new Models.EditCustomToner()
                        {
                            DatabaseId = row.IngredientId.Value,
                            Density = row.Density,
                            ProductDescription = row.ProductDescription,
                            ProductNumber = row.ProductNumber,
                            VOCGramsPerLiterRate = row.VOCGramsPerLiterRate,
                            VOCGramsPerLiterRateExempt = row.VOCGramsPerLiterRateExempt,
                            WeightPercentAcetone = row.WeightPercentAcetone,
                            WeightPercentMa = row.WeightPercentMa,
                            WeightPercentPctbf = row.WeightPercentPctbf,
                            WeightPercentSolidMaterial = row.WeightPercentSolidMaterial,
                            WeightPercentSolvent = row.WeightPercentSolvent,
                            WeightPercentTba = row.WeightPercentTba,
                            WeightPercentWater = row.WeightPercentWater
                        }
                    );
            }

            return lnew;
        }

        public static void SaveCustomToners(Models.EditCustomToner lst)
        {
            // All ingredient rows are read once before the loop and searched per entry, so rows
            // inserted during this save are not in this list.
            var lootSelect = UserData.Manager.Ingredient.Select(new UserData.Manager.Ingredient.SelectParams());

            UserData.Manager.BeginTransaction.Invoke();
            try
            {

            foreach (var item in lst.Items)
            {
                // Entries with a blank product number or description, or a density of zero or
                // less, are skipped without any error, so incomplete grid rows are neither
                // inserted nor updated.
                if (item.ProductNumber.Trim().Length <= 0)
                    continue;

                if (item.ProductDescription.Trim().Length <= 0)
                    continue;

                if (item.Density <= 0)
                    continue;

                UserData.Manager.Ingredient lobjIngredient = null;

                // An entry with a positive DatabaseId that matches no selected row falls through
                // to the insert branch, as does any entry with DatabaseId <= 0.
                if (item.DatabaseId > 0)
                {
                    // find in database by id
                    foreach (var row in lootSelect)
                    {
                        if (row.IngredientId.Value == item.DatabaseId)
                        {
                            lobjIngredient = row;
                            break;
                        }
                    }
                }

                if (lobjIngredient == null)
                {
                    // Insert's result is written back to the entry, so the in-memory list then
                    // refers to the stored row.
                    item.DatabaseId = UserData.Manager.Ingredient.Insert
                    (
                        item.ProductNumber,
                        item.ProductDescription,
                        item.Density,
                        item.WeightPercentWater,
                        item.WeightPercentSolidMaterial,
                        item.WeightPercentSolvent,
                        item.WeightPercentAcetone,
                        item.WeightPercentPctbf,
                        item.WeightPercentTba,
                        item.WeightPercentMa,
                        item.VOCGramsPerLiterRate,
                        item.VOCGramsPerLiterRateExempt
                    );

                    // add this toner to all custom paint systems
                    var loot = UserData.Manager.CustomPaintSystem.Select(new UserData.Manager.CustomPaintSystem.SelectParams());
                    // Each existing custom paint system gets a link to the new toner's product
                    // number. Links are written only here; the update branch does not touch them.
                    foreach (var row in loot)
                        UserData.Manager.CustomPaintSystemProduct.Insert(row.PaintSystemNumber, item.ProductNumber);
                }
                else
                {
                    // check if modified
                    lobjIngredient.ProductDescription = item.ProductDescription;
                    lobjIngredient.ProductNumber = item.ProductNumber;
                    lobjIngredient.Density = item.Density;
                    lobjIngredient.VOCGramsPerLiterRate = item.VOCGramsPerLiterRate;
                    lobjIngredient.VOCGramsPerLiterRateExempt = item.VOCGramsPerLiterRateExempt;
                    lobjIngredient.WeightPercentAcetone = item.WeightPercentAcetone;
                    lobjIngredient.WeightPercentMa = item.WeightPercentMa;
                    lobjIngredient.WeightPercentPctbf = item.WeightPercentPctbf;
                    lobjIngredient.WeightPercentSolidMaterial = item.WeightPercentSolidMaterial;
                    lobjIngredient.WeightPercentSolvent = item.WeightPercentSolvent;
                    lobjIngredient.WeightPercentTba = item.WeightPercentTba;
                    lobjIngredient.WeightPercentWater = item.WeightPercentWater;

                    // Every field is copied first, and Commit is called only when the row then
                    // reports NeedsCommit.
                    if (lobjIngredient.NeedsCommit)
                    {
                        lobjIngredient.Commit();
                    }
                }
            }

            }
            finally
            {
                // EndTransaction runs in finally, so the transaction is closed even when an insert
                // or commit throws.
                UserData.Manager.EndTransaction.Invoke();
            }
        }

        /// <summary>
        /// Orders entries by product number with culture-sensitive string.Compare.
        /// </summary>
        static int CompareCustomToner(Models.EditCustomToner a, Models.EditCustomToner b)
        {
            return string.Compare(a.ProductNumber, b.ProductNumber);
        }
    }
}

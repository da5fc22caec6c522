/*
 * Builds the pick lists for the custom color editor: the paint systems, and the toners for one
 * paint system. Each list starts with the user's own entries from UData. Unless
 * UseOnlyUserIngredientsForCustomColor is on, entries from the master database and from
 * tab-separated text files under .\CustomColorTranslate are added next; that path resolves against
 * the current working directory. Entries from the different sources are appended without removing
 * duplicates, and each list is sorted before it is returned.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MixLogic.CustomColor.Data
{
    class EditCustomColor
    {
        public static List<Models.EditCustomColor_PaintSystems> PaintSystems()
        {
            var lret = new List<Models.EditCustomColor_PaintSystems>();

            var loot = UData.EditCustomColor.PaintSystems();
            lret.AddRange(loot);

            var lbUseOnlyCustomItems = ApplicationIntegration.MixLogix.Settings.UseOnlyUserIngredientsForCustomColor;
            if (!lbUseOnlyCustomItems)
            {

                var loot1 = MixLogicData.Manager.PaintSystems.Select(new MixLogicData.Manager.PaintSystems.SelectParams());
                foreach (var row in loot1)
                {
                    // Only master paint systems whose numbers are among the workstation's selected
                    // paint systems are offered.
                    if (UserWorkStationSettings.SelectedPaintSystemNumbers.Contains(row.PaintSystemNumber))
                    {
                        lret.Add
                        (
                            new Models.EditCustomColor_PaintSystems()
                            {
                                PaintSystemDescription = row.PaintSystemDescription,
                                PaintSystemNumber = row.PaintSystemNumber
                            }
                        );
                    }
                }

                // Each line is number, tab, description; for example "12<tab>Clear" yields number
                // 12 and description Clear. Lines with fewer than two fields are skipped and extra
                // fields are ignored.
                var lstrFile = string.Format(@".\CustomColorTranslate\CustomPaintSystems.txt");
                if (File.Exists(lstrFile))
                {
                    using (var sr = new StreamReader(lstrFile))
                    {
                        string lstrLine = null;
                        while ((lstrLine = sr.ReadLine()) != null)
                        {
                            var larr = lstrLine.Split('\t');
                            if (larr.Length < 2)
                                continue;
                            lret.Add
                            (
                                new Models.EditCustomColor_PaintSystems()
                                {
                                    PaintSystemDescription = larr[1],
                                    PaintSystemNumber = larr[0]
                                }
                            );
                        }
                    }
                }
            }

            lret.Sort(ComparePaintSystems);
            return lret;
        }

        /// <summary>
        /// Returns the toners offered for one paint system, sorted by product number. Entries added
        /// here set CombinedDescription to "number - description", so 100 and Black give "100 -
        /// Black".
        /// </summary>
        public static List<Models.EditCustomColor_Toners> GetToners(string PaintSystemNumber)
        {
            var lret = new List<Models.EditCustomColor_Toners>();
            var loot = UData.EditCustomColor.GetToners(PaintSystemNumber);
            lret.AddRange(loot);

            var lbUseOnlyCustomItems = ApplicationIntegration.MixLogix.Settings.UseOnlyUserIngredientsForCustomColor;
            if (!lbUseOnlyCustomItems)
            {
                var loot1 = MixLogicData.Manager.vwSearchAllProducts.Select(new MixLogicData.Manager.vwSearchAllProducts.SelectParams() { PaintSystemNumber = PaintSystemNumber });
                foreach (var row in loot1)
                {
                    lret.Add
                    (
                        new Models.EditCustomColor_Toners()
                        {
                            CombinedDescription = string.Format("{0} - {1}", row.ProductNumber, row.ProductDescription),
                            ProductDescription = row.ProductDescription,
                            ProductNumber = row.ProductNumber
                        }
                    );
                }

                // The count includes the user toners added first, so the text file is read only
                // when neither the user nor the master database has any toner for this paint
                // system.
                if (lret.Count == 0)
                {
                    // The file name carries the paint system number, e.g. CustomToners_7.txt for
                    // number 7. Its lines use the same number-tab-description layout as the paint
                    // system file.
                    var lstrFile = string.Format(@".\CustomColorTranslate\CustomToners_{0}.txt", PaintSystemNumber);
                    if (File.Exists(lstrFile))
                    {
                        using (var sr = new StreamReader(lstrFile))
                        {
                            string lstrLine = null;
                            while ((lstrLine = sr.ReadLine()) != null)
                            {
                                var larr = lstrLine.Split('\t');
                                if (larr.Length < 2)
                                    continue;
                                lret.Add
                                (
                                    new Models.EditCustomColor_Toners()
                                    {
                                        CombinedDescription = string.Format("{0} - {1}", larr[0], larr[1]),
                                        ProductDescription = larr[1],
                                        ProductNumber = larr[0]
                                    }
                                );
                            }
                        }
                    }
                }
                else
                {
                    // add the Intermix Toners created by importing from CrossOver
                    foreach (var row in CrossOver.Data.InterMixProducts)
                    {
                        // The CrossOver intermix products are added as a whole, not filtered by
                        // PaintSystemNumber, and only when the list already holds toners.
                        lret.Add
                        (
                            new Models.EditCustomColor_Toners()
                            {
                                CombinedDescription = string.Format("{0} - {1}", row.ProductNumber, row.ProductDescription),
                                ProductDescription = row.ProductDescription,
                                ProductNumber = row.ProductNumber
                            }
                        );
                    }
                }
            }

            lret.Sort(CompareToners);
            return lret;
        }

        /// <summary>
        /// string.Compare here is culture-sensitive and sorts a null description before any
        /// non-null one.
        /// </summary>
        static int ComparePaintSystems(Models.EditCustomColor_PaintSystems a, Models.EditCustomColor_PaintSystems b)
        {
            return string.Compare(a.PaintSystemDescription, b.PaintSystemDescription);
        }

        /// <summary>
        /// Product numbers are compared as text, so "10" sorts before "9".
        /// </summary>
        static int CompareToners(Models.EditCustomColor_Toners a, Models.EditCustomColor_Toners b)
        {
            return string.Compare(a.ProductNumber, b.ProductNumber);
        }
    }
}

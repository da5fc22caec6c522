/*
 * Groups one product ingredient with its RTSIngredient list, a ratio value, a color flag and a
 * product name. The constructor stores every argument, so the ProductRatio default of 1 applies
 * only before it runs.
 */
using System.Collections.Generic;

namespace MixLogic.Reports.PaintObject
{
    class Ratio
    {
        public decimal ProductRatio = 1m;
        public Ingredient ProductIngredient { get; set; }
        public List<RTSIngredient> RTSIngredients { get; set; }
        public bool IsColorRatio { get; set; }
        public string ProductName { get; set; }
        public Ratio(decimal ProductRatio, Ingredient ProductIngredient, List<RTSIngredient> RTSIngredients, bool IsColorRatio, string ProductName)
        {
            this.ProductRatio = ProductRatio;
            this.ProductIngredient = ProductIngredient;
            this.RTSIngredients = RTSIngredients;
            this.IsColorRatio = IsColorRatio;
            this.ProductName = ProductName;
        }
    }
}

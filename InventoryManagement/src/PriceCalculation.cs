using System;
using System.Collections.Generic;
using System.Globalization;

namespace InventoryManagement
{
    /// <summary>
    /// How an item's cost and price follow from its reference cost and price. A method is stored as
    /// a code, followed for the percentage methods by the fraction it uses ("GPM0.25" is a 25% gross
    /// profit margin). UOC and UOP keep the item's own cost and price.
    /// </summary>
    public static class PriceCalculation
    {
        public const string DefaultOwnCostCalculationMethod = "UOC";
        public const string DefaultOwnPriceCalculationMethod = "UOP";

        private static readonly Dictionary<string, string> uiTexts = new Dictionary<string, string>
        {
            { "UOC", "My Cost" },
            { "RCD", "Reference Cost Less Discount" },
            { "UOP", "My Price" },
            { "RPD", "Reference Price Less Discount" },
            { "MUC", "Markup On Cost" },
            { "GPM", "Gross Profit Margin" },
        };

        public static List<string> GetUICostSelections { get { return new List<string> { uiTexts["UOC"], uiTexts["RCD"] }; } }
        public static List<string> GetUIPriceSelections { get { return new List<string> { uiTexts["UOP"], uiTexts["RPD"], uiTexts["MUC"], uiTexts["GPM"] }; } }

        private static string OpOf(string method)
        {
            return string.IsNullOrEmpty(method) || method.Length < 3 ? string.Empty : method.Substring(0, 3);
        }

        public static bool IsCalculationUsingPercentage(string method)
        {
            string op = OpOf(method);
            return op != "UOC" && op != "UOP" && uiTexts.ContainsKey(op);
        }

        public static string GetUIText(string method)
        {
            string text;
            return uiTexts.TryGetValue(OpOf(method), out text) ? text : string.Empty;
        }

        public static string GetFullOpCode(string op, decimal percentage)
        {
            return op + percentage.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetOpCodeFromUIText(string uiText, decimal percentage)
        {
            foreach (KeyValuePair<string, string> t in uiTexts)
                if (string.Compare(t.Value, uiText, true) == 0)
                    return IsCalculationUsingPercentage(t.Key) ? GetFullOpCode(t.Key, percentage) : t.Key;
            return string.Empty;
        }

        public static decimal GetCostPricePercentage(string method)
        {
            decimal percentage;
            return IsCalculationUsingPercentage(method) && decimal.TryParse(method.Substring(3), NumberStyles.Any, CultureInfo.InvariantCulture, out percentage) ? percentage : 0M;
        }

        /// <summary>
        /// Gross profit as a fraction of the price; 0 when there is no price.
        /// </summary>
        public static decimal CalculateGrossProfitMargin(decimal cost, decimal price)
        {
            return price == 0M ? 0M : (price - cost) / price;
        }

        /// <summary>
        /// The cost by its method first, then the price by its method from that cost. An unknown
        /// method keeps the own value.
        /// </summary>
        public static void CalculateCostAndPrice(ref decimal cost, ref decimal price, decimal myCost, decimal myPrice, decimal referenceCost, decimal referencePrice, string priceMethod, string costMethod)
        {
            cost = OpOf(costMethod) == "RCD" ? referenceCost * (1M - GetCostPricePercentage(costMethod)) : myCost;
            decimal p = GetCostPricePercentage(priceMethod);
            switch (OpOf(priceMethod))
            {
                case "RPD": price = referencePrice * (1M - p); break;
                case "MUC": price = cost * (1M + p); break;
                case "GPM": price = p < 1M ? cost / (1M - p) : myPrice; break;
                default: price = myPrice; break;
            }
        }

        public static void UpdateCostAndPrice(InventoryData.Manager.tblInventoryItem item)
        {
            decimal cost = 0M, price = 0M;
            CalculateCostAndPrice(ref cost, ref price, item.fMyCost, item.fMyPrice, item.fReferenceCost, item.fReferencePrice, item.fPriceCalculationMethod, item.fCostCalculationMethod);
            item.fMyCost = cost;
            item.fMyPrice = price;
        }
    }
}

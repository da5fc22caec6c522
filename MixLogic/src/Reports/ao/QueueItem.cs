/*
 * Bundles one entry of a mix queue: the formula, its codes and numbers, mix type, brand and
 * status, amounts as UOM values, a usage result, and who mixed it and when. It holds data only;
 * every property has a public setter and the constructor copies each argument in.
 */
using System;
using MixLogic.Reports.UniversalObject;
using MixLogic.Reports.PaintObject;

namespace MixLogic.Reports.ao
{
    class QueueItem
    {
        public DateTime LocaleColorMixedDate { get; set; }
        public string ColorMixedBy { get; set; }
        public UOM AmountPoured { get; set; }
        public UsageResult Usage { get; set; }
        public Formula Formula { get; set; }
        public string PaintSystemNumber { get; set; }
        public string MixLogicCode { get; set; }
        public DateTime LastMixedDate { get; set; }
        public int MixNumber { get; set; }
        public string BillingNumber { get; set; }
        public string MixType { get; set; }
        public string BrandName { get; set; }
        public string MixStatus { get; set; }
        public UOM Amount { get; set; }
        public string MixProduct { get; set; }
        /// <summary>
        /// Builds a queue item, storing every value passed in, including MixProduct.
        /// </summary>
        public QueueItem(Formula Formula, string PaintSystemNumber, string MixLogicCode, DateTime LastMixedDate, int MixNumber, 
                string BillingNumber, string MixType, string BrandName, string MixStatus, UOM Amount, 
                UsageResult UsageResult, string MixProduct, UOM AmountPoured, string ColorMixedBy, DateTime LocaleColorMixedDate)
        {
            this.LocaleColorMixedDate = LocaleColorMixedDate;
            this.ColorMixedBy = ColorMixedBy;
            this.Formula = Formula;
            this.PaintSystemNumber = PaintSystemNumber;
            this.MixLogicCode = MixLogicCode;
            this.LastMixedDate = LastMixedDate;
            this.MixNumber = MixNumber;
            this.BillingNumber = BillingNumber;
            this.MixType = MixType;
            this.BrandName = BrandName;
            this.MixStatus = MixStatus;
            this.Amount = Amount;
            this.Usage = UsageResult;
            this.AmountPoured = AmountPoured;
            this.MixProduct = MixProduct;
        }
    }
}

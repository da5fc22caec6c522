/*
 * Holds one colour-usage record as plain strings, filled once by the constructor and still
 * writable afterwards through public setters.
 */
using System;

namespace MixLogic.Reports.PaintObject
{
    /// <summary>
    /// One vehicle-usage record for a colour: make, code, years in use and variant.
    /// </summary>
    class UsageResult
    {
        public string MixLogicCode { get; set; }
        public string KindOfVariation { get; set; }
        public string ColorMap { get; set; }
        /// <summary>
        /// Both years are kept as text with no parsing or range check, so whatever format the
        /// caller passes is stored unchanged.
        /// </summary>
        public string YearFirstUsed { get; set; }
        public string YearLastUsed { get; set; }
        public string Make { get; set; }
        public string ColorCode { get; set; }
        public string trxVariantDescription { get; set; }
        public string ColorDescription { get; set; }

        /// <summary>
        /// Parameters arrive in a different order from the properties, with ColorMap first and
        /// MixLogicCode last, so positional callers must follow this order; each value is copied
        /// across without validation.
        /// </summary>
        public UsageResult(string ColorMap, string YearFirstUsed, string YearLastUsed, string Make, string ColorCode,
            string trxVariantDescription, string ColorDescription, String KindOfVariation, String MixLogicCode)
        {
            this.ColorCode = ColorCode;
            this.ColorDescription = ColorDescription;
            this.ColorMap = ColorMap;
            this.Make = Make;
            this.trxVariantDescription = trxVariantDescription;
            this.YearFirstUsed = YearFirstUsed;
            this.YearLastUsed = YearLastUsed;
            this.KindOfVariation = KindOfVariation;
            this.MixLogicCode = MixLogicCode;
        }
    }
}

/*
 * Declares the read-write shape of one formula record nested in Manager: identity and versioning
 * fields, fifteen product-and-weight slots, then reference and description fields. The only
 * nullable value types are the id, the weight percentages and RefColorId, so LayerNumber, Version
 * and RevisionDate always carry a value.
 */
using System;

namespace MixLogicData
{
    public partial class Manager
    {
        public interface IFormulas
        {
            /// <summary>
            /// Nullable, so an implementation can hold a formula whose id has no value.
            /// </summary>
            int? FormulasId { get; set; }
            string PaintSystemNumber { get; set; }
            string ColorCode { get; set; }
            int LayerNumber { get; set; }
            decimal Version { get; set; }
            DateTime RevisionDate { get; set; }
            string AlternateCode { get; set; }
            /// <summary>
            /// Slots _01 to _15 each pair a product number string with a nullable decimal weight
            /// percentage; the interface puts no rule on how many slots are filled or what the
            /// weights add up to.
            /// </summary>
            string ProductNumber_01 { get; set; }
            decimal? WeightPercentage_01 { get; set; }
            string ProductNumber_02 { get; set; }
            decimal? WeightPercentage_02 { get; set; }
            string ProductNumber_03 { get; set; }
            decimal? WeightPercentage_03 { get; set; }
            string ProductNumber_04 { get; set; }
            decimal? WeightPercentage_04 { get; set; }
            string ProductNumber_05 { get; set; }
            decimal? WeightPercentage_05 { get; set; }
            string ProductNumber_06 { get; set; }
            decimal? WeightPercentage_06 { get; set; }
            string ProductNumber_07 { get; set; }
            decimal? WeightPercentage_07 { get; set; }
            string ProductNumber_08 { get; set; }
            decimal? WeightPercentage_08 { get; set; }
            string ProductNumber_09 { get; set; }
            decimal? WeightPercentage_09 { get; set; }
            string ProductNumber_10 { get; set; }
            decimal? WeightPercentage_10 { get; set; }
            string ProductNumber_11 { get; set; }
            decimal? WeightPercentage_11 { get; set; }
            string ProductNumber_12 { get; set; }
            decimal? WeightPercentage_12 { get; set; }
            string ProductNumber_13 { get; set; }
            decimal? WeightPercentage_13 { get; set; }
            string ProductNumber_14 { get; set; }
            decimal? WeightPercentage_14 { get; set; }
            string ProductNumber_15 { get; set; }
            decimal? WeightPercentage_15 { get; set; }
            string NavigatorNumber { get; set; }
            int? RefColorId { get; set; }
            string SolidType { get; set; }
            string FormulasDescription { get; set; }

        }
    }
}

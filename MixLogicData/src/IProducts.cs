/*
 * Declares a product record: a nullable id, a number and two descriptions, then physical and
 * composition measures. Every numeric measure is a nullable decimal and ContainsAluminum is a
 * nullable bool, so any of them can be absent for a product.
 */
namespace MixLogicData
{
  public partial class Manager
  {
    public interface IProducts {
      int? ProductsId {
        get;
        set;
      }
      string ProductNumber {
        get;
        set;
      }
      string ProductDescription {
        get;
        set;
      }
      string ProductShortDescription {
        get;
        set;
      }
      decimal? Density {
        get;
        set;
      }
      decimal? VOCDry {
        get;
        set;
      }
      decimal? VOCDryME {
        get;
        set;
      }
      decimal? VOCTotal {
        get;
        set;
      }
      decimal? VOCTotalME {
        get;
        set;
      }
      decimal? WeightPercentWater {
        get;
        set;
      }
      decimal? WeightPercentSolidMaterial {
        get;
        set;
      }
      decimal? WeightPercentSolvent {
        get;
        set;
      }
      /// <summary>
      /// Three-state: true, false, or null when no value is held, so callers must handle null
      /// rather than read it as false.
      /// </summary>
      bool? ContainsAluminum {
        get;
        set;
      }
      decimal? WeightPercentAcetone {
        get;
        set;
      }
      decimal? WeightPercentPctbf {
        get;
        set;
      }
      decimal? WeightPercentTba {
        get;
        set;
      }
      decimal? WeightPercentMa {
        get;
        set;
      }
    }
  }
}

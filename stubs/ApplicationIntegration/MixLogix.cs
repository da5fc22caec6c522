// Stands in for the hub's MixLogic display and feature settings: plain values, none set by the host
// here. NeverExpireSubscription stays false: the subscription check stays in force.
namespace ApplicationIntegration
{
    public static class MixLogix
    {
        public static class Settings
        {
            public enum WhenShowingProduct
            {
                UseProductNumberAndProductDescription,
                UseProductDescription,
                UseProductNumber,
                UseProductNumberAndProductDescriptionWith2Dots
            }

            public static WhenShowingProduct HowToDisplayProductName = WhenShowingProduct.UseProductNumberAndProductDescription;
            public static bool UseVOCGramsPerLiter;
            public static bool ShowVOC;
            public static bool DisplayMaterialVOC;
            public static bool IsIxveTec;
            public static bool IxveTec_Allow35VOCHighSolids;
            public static bool ShowVolumeOnMixAmount;
            public static bool UseOnlyUserIngredientsForCustomColor;
            public static readonly bool NeverExpireSubscription = false;
        }
    }
}

namespace ConfigurationSettings
{
    /// <summary>
    /// Static switches read by the rest of the program; each defaults to off, so product setups
    /// behave normally until a caller sets one.
    /// </summary>
    public class Features
    {
        //
        //  These are used to drastically change product setups.
        // 
        public static bool RestrictInventoryProducts = false;
        public static bool LockVendorInformation = false;
        public static bool ShowMixCostAndMixPrice = false;
    }
}

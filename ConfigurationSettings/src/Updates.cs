/*
 * Holds one shared flag, off by default, marking that prices need updating.
 */
namespace ConfigurationSettings
{
    public class Updates
    {
        public static bool NeedsPriceUpdate = false;
    }
}

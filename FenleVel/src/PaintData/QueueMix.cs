/*
 * Holds the data for one queued paint mix; its formula and usage objects are created up front, so
 * neither is null after construction.
 */
namespace FenleVel.PaintData
{
    public class QueueMix
    {
        public string BrandName = string.Empty;
        public int MixNumber;
        public string MixType = string.Empty;
        public string MixProduct = string.Empty;
        /// <summary>
        /// A new mix is Completed unless this is set.
        /// </summary>
        public string MixStatus = "Completed";
        public string MixDescription = string.Empty;
        public decimal AmountSprayed;
        public decimal AmountWasted;
        public Formula Formula = new Formula();
        public Usage Usage = new Usage();
    }
}

/*
 * Each property builds its message on every read by casting the English text to trx and back to
 * string, so nothing is cached between reads.
 */
namespace InventoryManagement
{
    /// <summary>
    /// Translated messages of the purchase order screen.
    /// </summary>
    public static class InventoryTranslation
    {
        /// <summary>
        /// The CRLF is appended after the casts, so only the sentence passes through trx and the
        /// line break is added unchanged.
        /// </summary>
        public static string PleaseCorrectQuantityOrderedForTheFollowingNWithTrailingCRLFCharacter { get { return (string)(trx)"Please correct the quantity ordered for the following:" + "\r\n"; } }
        public static string IncorrectQuantityOrdered { get { return (string)(trx)"Incorrect Quantity Ordered"; } }
        public static string PleaseCorrectQuantityOrdered { get { return (string)(trx)"Please Correct Quantity Ordered"; } }
        public static string QuantityOrderedMustBeGreaterThan0 { get { return (string)(trx)"Quantity ordered must be greater than 0."; } }
    }
}

/*
 * Turns an eError value into the text shown to users. The enum's integer value is used as an index
 * into a fixed string array, and the enum member's own name is the fallback when no entry exists
 * at that position. DataException reads its ErrorMessage through this method.
 */
namespace InventoryManagement.Data
{
    public class DataErrorMessages
    {
        /// <summary>
        /// Example: a value of 2 returns "Company name is required.", and any value of 44 or more
        /// falls back to Error.ToString(). The two "{0}" entries are returned as they stand;
        /// nothing here fills in the placeholder.
        /// </summary>
        public static string GetErrorMessage(eError Error)
        {
            int nError = (int)Error;
            // The array holds 44 entries, indices 0 to 43, so this test sends every higher value
            // to the fallback branch.
            if (ErrorMessages.Length > nError)
            {
                return ErrorMessages[nError];
            }
            else
            {
                return Error.ToString();
            }
        }

        /// <summary>
        /// Position is the only link between a message and its eError value. An entry has to sit at
        /// the index equal to that member's integer value, and inserting or removing a string
        /// shifts the text returned for every later value.
        /// </summary>
        static string[] ErrorMessages = new string[] {
            "Account number is required.",
            "Brand is required.",
            "Company name is required.",
            "Employee type is required.",
            "Original Product is required.",
            "Part number is required.",
            "Product category is required.",
            "Product description is required.",
            "Vendor name is required.",
            "Back order status is required.",
            "Employee status is required.",
            "Inventory item status is required.",
            "Job status is required.",
            "Product status is required.",
            "Purchase order status is required.",
            "Audit status is required.",
            "Reference Cost is required.",
            "Reference Price is required.",
            "My Cost is required.",
            "My Price is required.",
            "Purchase Quantity is required.",
            "Purchase UOM is required.",
            "Sell Quantity is required.",
            "Sell UOM is required.",
            "Sell Units Per Purchase Unit is required.",
            "Minimum Quantity is required.",
            "Maximum Quantity is required",
            "Reference Cost must be numeric.",
            "Reference Price must be numeric.",
            "My Cost must be numeric.",
            "My Price must be numeric.",
            "Purchase Quantity must be numeric.",
            "Sell Quantity must be numeric.",
            "Sell Units Per Purchase Unit must be numeric.",
            "Minimum Quantity must be numeric.",
            "Maximum Quantity must be numeric.",
            "For example, {0} is a required field.",
            "For example, {0} must be a numeric value.",
            "Unit of Measure description is required.",
            "Unit of Measure abbreviation is required.",
            "Unit of Measure measurement type is required.",
            "Unit of Measure plural description is required.",
            "Quantity must be numeric.",
            "The quantity must be greater than 0."
        };
    }
}

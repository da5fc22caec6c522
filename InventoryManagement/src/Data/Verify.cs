/*
 * Validates and normalizes required fields before they are stored. Most checks pass a ref string
 * to CheckString, which trims surrounding whitespace in place and throws a DataException carrying
 * the field's eError when nothing remains. A caller therefore holds the trimmed value after a
 * check passes. BarCode is the one optional text field and turns null into an empty string;
 * OriginalProduct checks an object rather than text.
 */
using System;

namespace InventoryManagement.Data
{
    public class Verify
    {
        /// <summary>
        /// The string is replaced only when its first or last character is whitespace, so values
        /// without edge whitespace keep the same instance. Example: "  abc " becomes "abc", "   "
        /// becomes "" and throws, and null throws without trimming.
        /// </summary>
        private static void CheckString(eError ErrorType, ref string ValueToCheck)
        {
            if (ValueToCheck != null && ValueToCheck.Length > 0)
            {
                if (char.IsWhiteSpace(ValueToCheck[0]) || char.IsWhiteSpace(ValueToCheck[ValueToCheck.Length - 1]))
                {
                    ValueToCheck = ValueToCheck.Trim();
                }
            }
            // The emptiness test runs after trimming, so a whitespace-only value counts as
            // missing.
            if (string.IsNullOrEmpty(ValueToCheck))
            {
                throw new DataException(ErrorType);
            }
        }

        public static void AccountNumber(ref string AccountNumber)
        {
            Verify.CheckString(eError.AccountNumberRequired, ref AccountNumber);
        }
        /// <summary>
        /// Never throws; null becomes an empty string, and any other value, including whitespace,
        /// is kept as is.
        /// </summary>
        public static void BarCode(ref string BarCode)
        {
            if (string.IsNullOrEmpty(BarCode))
            {
                BarCode = string.Empty;
            }
        }
        public static void BrandDescription(ref string BrandDescription)
        {
            Verify.CheckString(eError.BrandRequired, ref BrandDescription);
        }
        public static void CompanyName(ref string CompanyName)
        {
            Verify.CheckString(eError.CompanyNameRequired, ref CompanyName);
        }
        public static void EmployeeTypeDescription(ref string EmployeeTypeDescription)
        {
            Verify.CheckString(eError.EmployeeTypeRequired, ref EmployeeTypeDescription);
        }
        /// <summary>
        /// A product object whose id equals 0 counts as missing, the same as a null product.
        /// </summary>
        public static void OriginalProduct(InventoryData.Manager.tblProduct Product)
        {
            if (Product == null || Product.ProductId == 0)
                throw new DataException(eError.OriginalProductRequired);
        }
        public static void PartNumber(ref string PartNumber)
        {
            Verify.CheckString(eError.PartNumberRequired, ref PartNumber);
        }
        public static void ProductCategoryDescription(ref string ProductCategoryDescription)
        {
            Verify.CheckString(eError.ProductCategoryRequired, ref ProductCategoryDescription);
        }
        public static void ProductDescription(ref string ProductDescription)
        {
            Verify.CheckString(eError.ProductDescriptionRequired, ref ProductDescription);
        }
        public static void VendorName(ref string VendorName)
        {
            Verify.CheckString(eError.VendorNameRequired, ref VendorName);
        }

        public static void BackOrderStatus(ref string BackOrderStatus)
        {
            Verify.CheckString(eError.BackOrderStatusRequired, ref BackOrderStatus);
        }
        public static void EmployeeStatus(ref string EmployeeStatus)
        {
            Verify.CheckString(eError.EmployeeStatusRequired, ref EmployeeStatus);
        }
        public static void InventoryItemStatus(ref string InventoryItemStatus)
        {
            Verify.CheckString(eError.InventoryItemStatusRequired, ref InventoryItemStatus);
        }
        public static void JobStatus(ref string JobStatus)
        {
            Verify.CheckString(eError.JobStatusRequired, ref JobStatus);
        }
        public static void ProductStatus(ref string ProductStatus)
        {
            Verify.CheckString(eError.ProductStatusRequired, ref ProductStatus);
        }
        public static void PurchaseOrderStatus(ref string PurchaseOrderStatus)
        {
            Verify.CheckString(eError.PurchaseOrderStatusRequired, ref PurchaseOrderStatus);
        }
        public static void AuditStatus(ref string AuditStatus)
        {
            Verify.CheckString(eError.AuditStatusRequired, ref AuditStatus);
        }

        /// <summary>
        /// The four unit-of-measure checks follow the same trim-then-require rule, each with its
        /// own error code.
        /// </summary>
        public static void UOMDescription(ref string UOMDescription)
        {
            Verify.CheckString(eError.UOMDescriptionRequired, ref UOMDescription);
        }
        public static void UOMAbbreviation(ref string UOMAbbreviation)
        {
            Verify.CheckString(eError.UOMAbbreviationRequired, ref UOMAbbreviation);
        }
        public static void UOMMeasurementType(ref string UOMMeasurementType)
        {
            Verify.CheckString(eError.UOMMeasurementTypeRequired, ref UOMMeasurementType);
        }
        public static void UOMPluralDescription(ref string UOMPluralDescription)
        {
            Verify.CheckString(eError.UOMPluralDescriptionRequired, ref UOMPluralDescription);
        }
    }
}

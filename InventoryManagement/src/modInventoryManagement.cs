/*
 * Declares the contracts shared by forms and the data layer. IAcceptsProduct is for anything that
 * takes a quantity of an inventory item as a new line item. IHomeScreenControl is for controls
 * that hold a reference to the main form. eError is a flat list of validation error codes.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

using UserData;

using ApplicationIntegration;

using static InventoryData.Manager;

namespace InventoryManagement
{
    public interface IAcceptsProduct
    {
        /// <summary>
        /// The quantity is a decimal, so fractional amounts can be passed along with the inventory
        /// item's id.
        /// </summary>
        void AddLineItem(decimal Quantity, int fpkID_InventoryItem);
    }

    public interface IHomeScreenControl
    {
        frmMain frmMain { get; set; }
    }
}

namespace InventoryManagement.Data
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so inserting one in the middle
    /// shifts the number of every member after it.
    /// </summary>
    public enum eError
    {
        AccountNumberRequired,
        BrandRequired,
        CompanyNameRequired,
        EmployeeTypeRequired,
        OriginalProductRequired,
        PartNumberRequired,
        ProductCategoryRequired,
        ProductDescriptionRequired,
        VendorNameRequired,
        BackOrderStatusRequired,
        EmployeeStatusRequired,
        InventoryItemStatusRequired,
        JobStatusRequired,
        ProductStatusRequired,
        PurchaseOrderStatusRequired,
        AuditStatusRequired,
        ReferenceCostRequired,
        ReferencePriceRequired,
        MyCostRequired,
        MyPriceRequired,
        PurchaseQuantityRequired,
        PurchaseUOMRequired,
        SellQuantityRequired,
        SellUOMRequired,
        SellUnitsPerPurchaseUnitRequired,
        MinimumQuantityRequired,
        MaximumQuantityRequired,
        ReferenceCostMustBeNumeric,
        ReferencePriceMustBeNumeric,
        MyCostMustBeNumeric,
        MyPriceMustBeNumeric,
        PurchaseQuantityMustBeNumeric,
        SellQuantityMustBeNumeric,
        SellUnitsPerPurchaseUnitMustBeNumeric,
        MinimumQuantityMustBeNumeric,
        MaximumQuantityMustBeNumeric,
        GenericRequired,
        GenericMustBeNumeric,
        UOMDescriptionRequired,
        UOMAbbreviationRequired,
        UOMMeasurementTypeRequired,
        UOMPluralDescriptionRequired,
        QuantityMustBeNumeric,
        QuantityMustBeGreaterThanZero
    }
}

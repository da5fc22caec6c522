/*
 * Declares plain enums for account, contact owner, inventory item status and action, login, and
 * product cost and price settings. None gives explicit values, so each member's number is its
 * position counted from zero, and inserting or reordering a member shifts the number of every
 * member after it.
 */
namespace InventoryData
{

    #region Manager Enums

    #region Account Table
    public enum AccountType { Account, ExternalUser, InternalUser }
    #endregion Account Table

    #region ContactInformation Table
    public enum ContactInformationOwnerType { Unspecified, Account, ExternalUser, Customer, Employee, Vendor }
    #endregion ContactInformation Table

    #region InventoryItemStatus Table
    /// <summary>
    /// Status of intems can be set to Active or Discontinued
    /// This status indicates whether product is purchased from vendor or charged to job
    /// </summary>
    public enum InventoryItemStatus { Active, Discontinued }
    #endregion InventoryItemStatus Table

    #region InventoryItemAction Table
    public enum InventoryItemActionType { Unspecified, Add, Update, Delete }
    #endregion InventoryItemAction Table

    #region Login Table
    public enum LoginType { Employee, Customer, Vendor }
    #endregion Login Table

    #region Product Table
    /// <summary>
    /// Where Unspecified comes first, it is 0, which is also the default value of an unset field of
    /// that enum type.
    /// </summary>
    public enum AverageCostReturnType { Unspecified, Default, LIFO, FIFO }
    public enum CostCalculationMethod { Unspecified, Default, MyCostEqualsVendorCost, MyCostPlusPercentageIncrease, MyCostPlusFixedAmountIncrease, Average }
    /// <summary>
    /// The numbers run from Unspecified = 0 to MySellPriceMarkup = 7.
    /// </summary>
    public enum PriceCalculationMethod { Unspecified, Default, MySellPriceEqualsVendor, MySellPricePlusFixedAmount, MySellPricePlusByCostPercentage, MySellPricePlusByPricePercentage, MySellPricePlusAmountByCostPercentage, MySellPriceMarkup }
    #endregion Product Table
    #endregion Manager Enums
}

/*
 * Declares, nested inside the partial Manager class, interfaces made only of get/set properties,
 * plus one delegate, so every type here is named through Manager, as in Manager.ItblJob. The
 * tbl-prefixed interfaces give their own key as System.Nullable<int>, so an implementer can hold a
 * record whose key has no value yet. The gl-prefixed interfaces repeat the columns of one tbl
 * interface with a plain int key and add srch-prefixed or DateFrom/DateTo members that the
 * matching tbl interface lacks. IrptMaterialUsage gathers columns named after several tables into
 * one flat shape. Nothing here has behaviour; an implementing class must supply both accessors for
 * every member.
 */
namespace InventoryData
{
    public partial class Manager
    {
        /// <summary>
        /// Carries every member of ItblContactInformation under the same names and types, except
        /// that ContactInformationId is a plain int here. It adds srchEmployeeId, so an implementer
        /// cannot leave either key without a value.
        /// </summary>
        public interface IglEmployee_tblContactInformation
        {
            /// <summary>
            /// Has no counterpart in ItblContactInformation; it is the only member that ties this
            /// shape to an employee.
            /// </summary>
            int srchEmployeeId { get; set; }
            int ContactInformationId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fNote { get; set; }
            string fContactTitle { get; set; }
            string fContactJobTitle { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            string fAddress1 { get; set; }
            string fAddress2 { get; set; }
            string fCity { get; set; }
            string fState { get; set; }
            string fCountry { get; set; }
            string fPostalCode { get; set; }
            string fBusinessPhoneNumber { get; set; }
            string fBusinessPhoneExtension { get; set; }
            string fMobilePhoneNumber { get; set; }
            string fFaxPhoneNumber { get; set; }
            string fEmailAddress { get; set; }
        }
        /// <summary>
        /// Unlike the other tbl interfaces, the creator key here is nullable as well as the row
        /// key, so an account record can exist with no creator value.
        /// </summary>
        public interface ItblAccount
        {                //explictly define nullable keys
            System.Nullable<int> AccountId { get; set; }
            System.Nullable<int> fkCreatedByAccountId { get; set; }
            /// <summary>
            /// Nullable like the two keys above it, so an account need not point to a company;
            /// every other company key in this file is a plain int.
            /// </summary>
            System.Nullable<int> fkPrimaryCompanyId { get; set; }
            string fAccountDescription { get; set; }      //string is always nullable
            string fAccountNumber { get; set; }
            string fLoginPassword { get; set; }
            bool fActive { get; set; }                     //everything not explicitly null is not nullable
        }
        /// <summary>
        /// Both product keys are plain int and point at the same kind of record, so one row pairs
        /// two products; their order decides which product is the original and which is the
        /// alternate.
        /// </summary>
        public interface ItblAlternateProduct
        {                //explictly define nullable keys
            System.Nullable<int> AlternateProductId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkOriginalProductId { get; set; }
            int fkAlternateProductId { get; set; }
        }
        /// <summary>
        /// Matches the first part of ItblInventoryItem with a plain int key and four srch-prefixed
        /// strings placed among the columns. It stops at fMinPurchaseQtyLockedByVendor, so the
        /// vendor-system, dispensing, barcode and modified-by members of ItblInventoryItem have no
        /// place here.
        /// </summary>
        public interface IglInventoryItems_tblInventoryItem
        {
            int InventoryItemId { get; set; }
            int fkCompanyId { get; set; }
            int fkProductId { get; set; }
            /// <summary>
            /// The one nullable foreign key in this shape, so an item may have no default vendor
            /// while company, product and status keys always hold a number.
            /// </summary>
            int? fkDefaultVendorId { get; set; }
            int fkInventoryItemStatusId { get; set; }
            decimal fMyCost { get; set; }
            decimal fMyPrice { get; set; }
            string fCostCalculationMethod { get; set; }
            string fPriceCalculationMethod { get; set; }
            decimal fQuantityOnHand { get; set; }
            decimal fMinimumQuantityReorderPoint { get; set; }
            decimal fMaximumQuantityOnHandAllowed { get; set; }
            decimal fAverageCost { get; set; }
            decimal fReferenceCost { get; set; }
            decimal fReferencePrice { get; set; }
            decimal fMinimumPurchaseQuantity { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            decimal fMinimumSellQuantity { get; set; }
            string fSellUnitOfMeasure { get; set; }
            decimal fNumberOfSellUnitsPerPurchaseUnit { get; set; }
            /// <summary>
            /// These four strings hold product, barcode and category text that ItblInventoryItem
            /// does not declare, so a class that implements both interfaces must supply them from
            /// somewhere other than the inventory item columns.
            /// </summary>
            string srchPartNumber { get; set; }
            string srchBarcode { get; set; }
            string srchProductDescription { get; set; }
            string srchProductCategoryDescription { get; set; }
            bool fTaxOnSell { get; set; }
            bool fTaxOnBuy { get; set; }
            bool fDeleted { get; set; }
            decimal fSuggestedQuantityReorderPoint { get; set; }
            decimal fSuggestedMaxQuantityOnHand { get; set; }
            bool fUserLocked { get; set; }
            decimal fCaseQuantity { get; set; }
            bool fMinMaxLockedByVendor { get; set; }
            bool fMinPurchaseQtyLockedByVendor { get; set; }
        }
        /// <summary>
        /// Creation time is a plain long, so every audit carries one, while close and unpost times
        /// are nullable. Like every date in this file it is a long, not a DateTime, and nothing
        /// here fixes its unit.
        /// </summary>
        public interface ItblAudit
        {
            System.Nullable<int> AuditId { get; set; }
            int fkCompanyId { get; set; }
            int fkEmployeeId { get; set; }
            int fkAuditStatusId { get; set; }
            long fDateCreated { get; set; }
            /// <summary>
            /// Nullable, so an audit with no close time can be told apart from one closed at time
            /// zero.
            /// </summary>
            System.Nullable<long> fDateClosed { get; set; }
            decimal fTotalOldQOH { get; set; }
            decimal fTotalCountValue { get; set; }
            decimal fTotalVariance { get; set; }
            /// <summary>
            /// The completing and unposting employee ids are plain int even though their matching
            /// dates may be empty, so these two keys cannot mark "not yet" with null.
            /// </summary>
            int fCompletedById { get; set; }
            int fUnPostById { get; set; }
            System.Nullable<long> fDateUnPost { get; set; }
        }
        /// <summary>
        /// Each line ties an audit, an employee and an inventory item and stores quantity, count,
        /// cost and variance figures side by side. These interfaces do not compute or check them
        /// against one another, so implementers must keep them consistent.
        /// </summary>
        public interface ItblAuditLineItem
        {
            System.Nullable<int> AuditLineItemId { get; set; }
            int fkAuditId { get; set; }
            int fkEmployeeId { get; set; }
            int fkInventoryItemId { get; set; }
            decimal fQOH { get; set; }
            decimal fCount { get; set; }
            decimal fMyCost { get; set; }
            decimal fQOHValue { get; set; }
            decimal fCountValue { get; set; }
            decimal fVariance { get; set; }
            decimal fVarianceCost { get; set; }
            long fDateTimeStamp { get; set; }
            int fSequence { get; set; }
            bool fManual { get; set; }
            bool fDispensingItem { get; set; }
        }
        /// <summary>
        /// Follows the same lookup shape as the employee status, employee type, inventory item
        /// status, job status and product status interfaces: nullable key, creator account,
        /// description text and an int fSequence.
        /// </summary>
        public interface ItblAuditStatus
        {
            System.Nullable<int> AuditStatusId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fAuditStatusDescription { get; set; }
            int fSequence { get; set; }
        }
        /// <summary>
        /// A bill-to entry belongs to one company and points to one contact information record;
        /// ItblPurchaseOrder refers back to it through fkBillToId.
        /// </summary>
        public interface ItblBillTo
        {
            System.Nullable<int> BillToId { get; set; }
            int fkCompanyId { get; set; }
            int fkContactInformationId { get; set; }
            string fBillToName { get; set; }
        }
        /// <summary>
        /// The smallest lookup shape in the file: key, creator and description, with no fSequence
        /// member, unlike the status and type lookups.
        /// </summary>
        public interface ItblBrand
        {
            System.Nullable<int> BrandId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fBrandDescription { get; set; }
        }
        /// <summary>
        /// Company, employee and account each declare their own fLoginPassword as a plain string;
        /// nothing here ties the three together.
        /// </summary>
        public interface ItblCompany
        {
            System.Nullable<int> CompanyId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkContactInformationId { get; set; }
            string fCompanyName { get; set; }
            string fLoginName { get; set; }
            string fLoginPassword { get; set; }
        }
        /// <summary>
        /// The three CompanyAvailable interfaces share one shape, a nullable key, the creator, the
        /// company and one foreign key to a vendor, vendor contact or vendor product list.
        /// </summary>
        public interface ItblCompanyAvailableVendorContacts
        {
            System.Nullable<int> CompanyAvailableVendorContactsId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorContactId { get; set; }
        }
        public interface ItblCompanyAvailableVendorProductLists
        {
            System.Nullable<int> CompanyAvailableVendorProductListsId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorProductListId { get; set; }
        }
        public interface ItblCompanyAvailableVendors
        {
            System.Nullable<int> CompanyAvailableVendorsId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorId { get; set; }
        }
        /// <summary>
        /// Unlike the Available link shapes, this one and CompanySelectedVendorProductLists carry
        /// no fkCreatedByAccountId, while CompanySelectedVendors does. Code that copies an
        /// Available row into a Selected one must drop that member for these two.
        /// </summary>
        public interface ItblCompanySelectedVendorContacts
        {
            System.Nullable<int> CompanySelectedVendorContactsId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorContactId { get; set; }
        }
        public interface ItblCompanySelectedVendorProductLists
        {
            System.Nullable<int> CompanySelectedVendorProductListsId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorProductListId { get; set; }
        }
        public interface ItblCompanySelectedVendors
        {
            System.Nullable<int> CompanySelectedVendorsId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorId { get; set; }
        }
        /// <summary>
        /// Settings are free name/value string pairs on a company. The vendor and employee setting
        /// interfaces below use the same pair, keyed additionally by vendor or only by employee.
        /// </summary>
        public interface ItblCompanySetting
        {
            System.Nullable<int> CompanySettingId { get; set; }
            int fkCompanyId { get; set; }
            string fSettingName { get; set; }
            string fSettingValue { get; set; }
        }
        public interface ItblCompanyVendorSetting
        {
            System.Nullable<int> CompanyVendorSettingId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorId { get; set; }
            string fSettingName { get; set; }
            string fSettingValue { get; set; }
        }
        /// <summary>
        /// The base contact shape that the employee, vendor contact and selected vendor contact gl
        /// interfaces copy member for member, with the key changed to a plain int.
        /// </summary>
        public interface ItblContactInformation
        {
            System.Nullable<int> ContactInformationId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fNote { get; set; }
            string fContactTitle { get; set; }
            string fContactJobTitle { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            string fAddress1 { get; set; }
            string fAddress2 { get; set; }
            string fCity { get; set; }
            string fState { get; set; }
            string fCountry { get; set; }
            string fPostalCode { get; set; }
            string fBusinessPhoneNumber { get; set; }
            string fBusinessPhoneExtension { get; set; }
            string fMobilePhoneNumber { get; set; }
            string fFaxPhoneNumber { get; set; }
            string fEmailAddress { get; set; }
        }
        /// <summary>
        /// Countries, provinces and postal codes form a chain: a postal code holds fkProvinceId and
        /// a province holds fkCountryId, while a country holds no foreign key.
        /// </summary>
        public interface ItblCountry
        {
            System.Nullable<int> CountryId { get; set; }
            string fName { get; set; }
            string fAbbreviation { get; set; }
        }
        /// <summary>
        /// An employee belongs to one company and points to its own contact information, status and
        /// type records through four plain int keys.
        /// </summary>
        public interface ItblEmployee
        {
            System.Nullable<int> EmployeeId { get; set; }
            int fkCompanyId { get; set; }
            int fkContactInformationId { get; set; }
            int fkEmployeeStatusId { get; set; }
            int fkEmployeeTypeId { get; set; }
            string fEmployeeNumber { get; set; }
            string fLoginName { get; set; }
            string fLoginPassword { get; set; }
        }
        /// <summary>
        /// Same name/value pair as the company settings, keyed only by employee.
        /// </summary>
        public interface ItblEmployeeSetting
        {
            System.Nullable<int> EmployeeSettingId { get; set; }
            int fkEmployeeId { get; set; }
            string fSettingName { get; set; }
            string fSettingValue { get; set; }
        }
        /// <summary>
        /// Status lookup with an fSequence member for ordering, shaped like the audit, job and
        /// product status interfaces.
        /// </summary>
        public interface ItblEmployeeStatus
        {
            System.Nullable<int> EmployeeStatusId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fEmployeeStatusDescription { get; set; }
            int fSequence { get; set; }
        }
        public interface ItblEmployeeType
        {
            System.Nullable<int> EmployeeTypeId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fEmployeeTypeDescription { get; set; }
            int fSequence { get; set; }
        }
        /// <summary>
        /// The full inventory item record, a superset of IglInventoryItems_tblInventoryItem apart
        /// from its srch members. Every member from fVendorSystemPart on exists only here.
        /// </summary>
        public interface ItblInventoryItem
        {
            System.Nullable<int> InventoryItemId { get; set; }
            int fkCompanyId { get; set; }
            int fkProductId { get; set; }
            /// <summary>
            /// Nullable, so an item may have no default vendor; the company, product and status
            /// keys are plain int and always hold a number.
            /// </summary>
            int? fkDefaultVendorId { get; set; }
            int fkInventoryItemStatusId { get; set; }
            decimal fMyCost { get; set; }
            decimal fMyPrice { get; set; }
            string fCostCalculationMethod { get; set; }
            string fPriceCalculationMethod { get; set; }
            decimal fQuantityOnHand { get; set; }
            decimal fMinimumQuantityReorderPoint { get; set; }
            decimal fMaximumQuantityOnHandAllowed { get; set; }
            decimal fAverageCost { get; set; }
            decimal fReferenceCost { get; set; }
            decimal fReferencePrice { get; set; }
            decimal fMinimumPurchaseQuantity { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            decimal fMinimumSellQuantity { get; set; }
            string fSellUnitOfMeasure { get; set; }
            decimal fNumberOfSellUnitsPerPurchaseUnit { get; set; }
            bool fTaxOnSell { get; set; }
            bool fTaxOnBuy { get; set; }
            bool fDeleted { get; set; }
            decimal fSuggestedQuantityReorderPoint { get; set; }
            decimal fSuggestedMaxQuantityOnHand { get; set; }
            bool fUserLocked { get; set; }
            decimal fCaseQuantity { get; set; }
            bool fMinMaxLockedByVendor { get; set; }
            bool fMinPurchaseQtyLockedByVendor { get; set; }
            /// <summary>
            /// Members from here to the end are absent from IglInventoryItems_tblInventoryItem.
            /// Moving data from this shape into that one loses them, and moving it back leaves them
            /// at whatever the target held.
            /// </summary>
            bool fVendorSystemPart { get; set; }
            bool fUserLockVisible { get; set; }
            decimal fDispensingQuantity { get; set; }
            string fDispensingUnitOfMeasure { get; set; }
            string fBarcode { get; set; }
            /// <summary>
            /// Nullable like fDateModified below, so an item never modified can carry no modifier,
            /// while fModifiedByAudit is a plain bool that is always true or false.
            /// </summary>
            int? fModifiedById { get; set; }
            bool fModifiedByAudit { get; set; }
            /// <summary>
            /// A long like the other dates in this file, made nullable so that a missing
            /// modification time is distinct from time zero.
            /// </summary>
            long? fDateModified { get; set; }
            bool fDispensingItem { get; set; }
        }
        public interface ItblInventoryItemStatus
        {
            System.Nullable<int> InventoryItemStatusId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fInventoryItemStatusDescription { get; set; }
            int fSequence { get; set; }
        }
        /// <summary>
        /// Each tracking row records one quantity change for one inventory item by one employee,
        /// with begin, end and change amounts held separately. Nothing here checks that they agree.
        /// </summary>
        public interface ItblInventoryTracking
        {
            System.Nullable<int> ITrackingId { get; set; }
            int fkEmployeeId { get; set; }
            int fkInventoryItemId { get; set; }
            decimal fBeginQOH { get; set; }
            decimal fEndQOH { get; set; }
            decimal fChange { get; set; }
            string fTransactionNumber { get; set; }
            long fDateTimeStamp { get; set; }
        }
        /// <summary>
        /// Joins the main job columns with srchJobStatusDescription and four nullable date bounds
        /// that ItblJob lacks. It omits the tax, grand total and fLorretorId members of ItblJob.
        /// </summary>
        public interface IglJob_tblJob
        {
            int JobId { get; set; }
            int fkCompanyId { get; set; }
            int fkEmployeeId { get; set; }
            int fkJobStatusId { get; set; }
            string fJobNumber { get; set; }
            string fJobDescription { get; set; }
            decimal fTotalCost { get; set; }
            decimal fTotalPrice { get; set; }
            /// <summary>
            /// Nullable here and in ItblJob, so a job's creation and close times may both be empty,
            /// unlike audits and purchase orders, whose creation time is a plain long.
            /// </summary>
            long? fDateCreated { get; set; }
            long? fDateClosed { get; set; }
            string srchJobStatusDescription { get; set; }
            /// <summary>
            /// Four nullable bounds in From/To pairs for the creation and close dates. Any pair may
            /// be left empty on its own, so code reading them must test HasValue on each bound
            /// separately.
            /// </summary>
            long? DateFromCreated { get; set; }
            long? DateToCreated { get; set; }
            long? DateFromClosed { get; set; }
            long? DateToClosed { get; set; }
        }
        /// <summary>
        /// The full job record with nullable key and dates; its money members are plain decimals,
        /// so they always hold a value.
        /// </summary>
        public interface ItblJob
        {
            System.Nullable<int> JobId { get; set; }
            int fkCompanyId { get; set; }
            int fkEmployeeId { get; set; }
            int fkJobStatusId { get; set; }
            string fJobNumber { get; set; }
            string fJobDescription { get; set; }
            System.Nullable<long> fDateCreated { get; set; }
            System.Nullable<long> fDateClosed { get; set; }
            decimal fTaxRate { get; set; }
            decimal fTotalTaxes { get; set; }
            decimal fTotalPrice { get; set; }
            decimal fGrandTotal { get; set; }
            decimal fTotalCost { get; set; }
            int fLorretorId { get; set; }
        }
        /// <summary>
        /// A job line item ties one job, one employee and one inventory item, with cost and price
        /// given per unit and an fSequence member for ordering within the job.
        /// </summary>
        public interface ItblJobLineItem
        {
            System.Nullable<int> JobLineItemId { get; set; }
            int fkJobId { get; set; }
            int fkEmployeeId { get; set; }
            int fkInventoryItemId { get; set; }
            decimal fCostEach { get; set; }
            decimal fPriceEach { get; set; }
            decimal fQuantity { get; set; }
            long fDateTimeStamp { get; set; }
            int fSequence { get; set; }
        }
        public interface ItblJobStatus
        {
            System.Nullable<int> JobStatusId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fJobStatusDescription { get; set; }
            int fSequence { get; set; }
        }
        /// <summary>
        /// A plain link between one job and one vehicle; no vehicle interface is declared in this
        /// file.
        /// </summary>
        public interface ItblJobVehicle
        {
            System.Nullable<int> JobVehicleId { get; set; }
            int fkJobId { get; set; }
            int fkVehicleId { get; set; }
        }
        /// <summary>
        /// Option text entries group by fOptionType, order by fSortOrder and belong to a company
        /// through fkCompanyId, the last member.
        /// </summary>
        public interface ItblOptionText
        {
            System.Nullable<int> OptionTextId { get; set; }
            string fOptionType { get; set; }
            string fOptionText { get; set; }
            int fSortOrder { get; set; }
            int fkCompanyId { get; set; }
        }
        /// <summary>
        /// Each postal code points to exactly one province through a plain int key and carries its
        /// own city text.
        /// </summary>
        public interface ItblPostalCode
        {
            System.Nullable<int> PostalCodeId { get; set; }
            int fkProvinceId { get; set; }
            string fPostalCode { get; set; }
            string fCity { get; set; }
        }
        /// <summary>
        /// The base product shape; IglSupercedingProducts_tblProduct and
        /// IglVendorProductListProducts_tblProduct copy these columns with a plain int key.
        /// </summary>
        public interface ItblProduct
        {
            System.Nullable<int> ProductId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkBrandId { get; set; }
            int fkProductCategoryId { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
        }
        /// <summary>
        /// An alternate barcode points both to a product and to an inventory item, and carries its
        /// own part number, description and fQuantityRepresented amount.
        /// </summary>
        public interface ItblProductAlternateBarcode
        {
            System.Nullable<int> ProductAlternateBarcodeId { get; set; }
            int fkProductId { get; set; }
            string fBarcode { get; set; }
            string fPartNumber { get; set; }
            string fDescription { get; set; }
            decimal fQuantityRepresented { get; set; }
            /// <summary>
            /// A second key beside fkProductId; these declarations do not require the two to refer
            /// to matching records.
            /// </summary>
            int fkInventoryItemId { get; set; }
        }
        public interface ItblProductCategory
        {
            System.Nullable<int> ProductCategoryId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fProductCategoryDescription { get; set; }
        }
        /// <summary>
        /// Folders point to a parent folder of the same type, forming a tree.
        /// </summary>
        public interface ItblProductCategoryFolder
        {
            System.Nullable<int> ProductCategoryFolderId { get; set; }
            /// <summary>
            /// The only nullable foreign key among the product interfaces, so a folder may have no
            /// parent value, and such folders are where the tree starts.
            /// </summary>
            System.Nullable<int> fkParentProductCategoryFolderId { get; set; }
            string fFolderName { get; set; }
            string fFolderType { get; set; }
        }
        /// <summary>
        /// Links one product into one folder; a product may appear in several folders through
        /// several such rows.
        /// </summary>
        public interface ItblProductCategoryFolderProduct
        {
            System.Nullable<int> ProductCategoryFolderProductId { get; set; }
            int fkProductCategoryFolderId { get; set; }
            int fkProductId { get; set; }
        }
        /// <summary>
        /// Links a product to a status record, so one product can carry several statuses through
        /// several rows.
        /// </summary>
        public interface ItblProductProductStatus
        {
            System.Nullable<int> ProductProductStatusId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkProductId { get; set; }
            int fkProductStatusId { get; set; }
        }
        public interface ItblProductStatus
        {
            System.Nullable<int> ProductStatusId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fProductStatusDescription { get; set; }
            int fSequence { get; set; }
        }
        /// <summary>
        /// Sits between country and postal code in the location chain.
        /// </summary>
        public interface ItblProvince
        {
            System.Nullable<int> ProvinceId { get; set; }
            int fkCountryId { get; set; }
            string fName { get; set; }
            string fAbbreviation { get; set; }
        }
        /// <summary>
        /// The full purchase order: header keys, dates, money totals, counts, EDI strings and
        /// shipper details.
        /// </summary>
        public interface ItblPurchaseOrder
        {
            System.Nullable<int> PurchaseOrderId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorId { get; set; }
            int fkBillToId { get; set; }
            int fkEmployeeId { get; set; }
            int fkPurchaseOrderStatusId { get; set; }
            string fPurchaseOrderNumber { get; set; }
            string fVendorDescription { get; set; }
            string fMessage { get; set; }
            long fDateCreated { get; set; }
            /// <summary>
            /// Submitted, closed and last-receipt times are nullable while fDateCreated is a plain
            /// long, so every order has a creation time but may lack the others.
            /// </summary>
            System.Nullable<long> fDateSubmitted { get; set; }
            System.Nullable<long> fDateClosed { get; set; }
            System.Nullable<long> fDateLastReceipt { get; set; }
            decimal fTotalCost { get; set; }
            decimal fTaxRate { get; set; }
            decimal fTotalTaxes { get; set; }
            decimal fGrandTotal { get; set; }
            decimal fTotalReceived { get; set; }
            decimal fTotalBackOrdered { get; set; }
            decimal fTotalCancelled { get; set; }
            int fTotalItemCount { get; set; }
            int fTotalLineItemCount { get; set; }
            /// <summary>
            /// Six EDI strings live here; IglPurchaseOrders_tblPurchaseOrder carries only
            /// fEDIMethod and fEDIParameter.
            /// </summary>
            string fEDIMethod { get; set; }
            string fEDIParameter { get; set; }
            string fEDIPayloadID { get; set; }
            string fEDIOrderID { get; set; }
            string fEDIMessage { get; set; }
            string fEDIWebOrderId { get; set; }
            string fShipper { get; set; }
            string fShipperTrackingNumber { get; set; }
        }
        /// <summary>
        /// Each line holds ordered, received and back-ordered quantities for one inventory item,
        /// with its own copy of part number, description and shipper fields.
        /// </summary>
        public interface ItblPurchaseOrderLineItem
        {
            System.Nullable<int> PurchaseOrderLineItemId { get; set; }
            int fkPurchaseOrderId { get; set; }
            int fkInventoryItemId { get; set; }
            decimal fQuantityOrdered { get; set; }
            decimal fQuantityReceived { get; set; }
            decimal fQuantityBackOrdered { get; set; }
            int fSequence { get; set; }
            decimal fCostEach { get; set; }
            bool fTaxable { get; set; }
            string fPartNumber { get; set; }
            string fDescription { get; set; }
            string fShipper { get; set; }
            string fShipperTrackingNumber { get; set; }
        }
        /// <summary>
        /// A receipt belongs to one purchase order and repeats its total, tax, received,
        /// back-ordered, cancelled and count members per receipt.
        /// </summary>
        public interface ItblPurchaseOrderReceipt
        {
            System.Nullable<int> PurchaseOrderReceiptId { get; set; }
            int fkPurchaseOrderId { get; set; }
            int fkEmployeeId { get; set; }
            string fInvoiceNumber { get; set; }
            long fDateReceived { get; set; }
            decimal fTotalCost { get; set; }
            decimal fTaxRate { get; set; }
            decimal fTotalTaxes { get; set; }
            decimal fGrandTotal { get; set; }
            decimal fTotalReceived { get; set; }
            decimal fTotalBackOrdered { get; set; }
            decimal fTotalCancelled { get; set; }
            int fTotalLineItemCount { get; set; }
            int fTotalItemCount { get; set; }
        }
        /// <summary>
        /// A plain int key plus srchPurchaseOrderStatusDescription and four date bounds on top of
        /// most ItblPurchaseOrder columns. It lacks fEDIPayloadID, fEDIOrderID, fEDIMessage and
        /// fEDIWebOrderId.
        /// </summary>
        public interface IglPurchaseOrders_tblPurchaseOrder
        {
            int PurchaseOrderId { get; set; }
            int fkCompanyId { get; set; }
            int fkVendorId { get; set; }
            int fkEmployeeId { get; set; }
            int fkPurchaseOrderStatusId { get; set; }
            string fPurchaseOrderNumber { get; set; }
            long fDateCreated { get; set; }
            long? fDateClosed { get; set; }
            string srchPurchaseOrderStatusDescription { get; set; }
            /// <summary>
            /// Unlike ItblJob's matching pair, the creation bounds here are plain long, so both
            /// always hold a number, and only the closed bounds below may be empty.
            /// </summary>
            long DateFromCreated { get; set; }
            long DateToCreated { get; set; }
            /// <summary>
            /// Nullable, so either closed bound can be left without a value on its own.
            /// </summary>
            long? DateFromClosed { get; set; }
            long? DateToClosed { get; set; }
            string fMessage { get; set; }
            decimal fTotalCost { get; set; }
            decimal fTaxRate { get; set; }
            decimal fTotalTaxes { get; set; }
            decimal fGrandTotal { get; set; }
            string fEDIMethod { get; set; }
            string fEDIParameter { get; set; }
            int fkBillToId { get; set; }
            string fVendorDescription { get; set; }
            long? fDateSubmitted { get; set; }
            long? fDateLastReceipt { get; set; }
            decimal fTotalReceived { get; set; }
            decimal fTotalBackOrdered { get; set; }
            decimal fTotalCancelled { get; set; }
            int fTotalItemCount { get; set; }
            int fTotalLineItemCount { get; set; }
            string fShipper { get; set; }
            string fShipperTrackingNumber { get; set; }
        }
        /// <summary>
        /// Contact columns with a plain int key plus two srch keys, company and vendor;
        /// IglVendorContacts_tblContactInformation keeps only the vendor one.
        /// </summary>
        public interface IglSelectedVendorContacts_tblContactInformation
        {
            int srchfkCompanyId { get; set; }
            int srchfkVendorId { get; set; }
            int ContactInformationId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fNote { get; set; }
            string fContactTitle { get; set; }
            string fContactJobTitle { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            string fAddress1 { get; set; }
            string fAddress2 { get; set; }
            string fCity { get; set; }
            string fState { get; set; }
            string fCountry { get; set; }
            string fPostalCode { get; set; }
            string fBusinessPhoneNumber { get; set; }
            string fBusinessPhoneExtension { get; set; }
            string fMobilePhoneNumber { get; set; }
            string fFaxPhoneNumber { get; set; }
            string fEmailAddress { get; set; }
        }
        /// <summary>
        /// Vendor product list columns with a plain int key, preceded by company and vendor srch
        /// keys.
        /// </summary>
        public interface IglSelectedVendorProductLists_tblVendorProductList
        {
            int srchfkCompanyId { get; set; }
            int srchfkVendorId { get; set; }
            int VendorProductListId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fVendorProductListDescription { get; set; }
        }
        /// <summary>
        /// Vendor columns with a plain int key and one srch company key.
        /// </summary>
        public interface IglSelectedVendors_tblVendor
        {
            int srchfkCompanyId { get; set; }
            int VendorId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fVendorName { get; set; }
        }
        /// <summary>
        /// Product columns identical to ItblProduct except for the plain int key, plus a creator
        /// srch key and an old part number string.
        /// </summary>
        public interface IglSupercedingProducts_tblProduct
        {
            int srchfkCreatedByAccountId { get; set; }
            /// <summary>
            /// The only srch member in this file that is a string rather than an id besides the
            /// description and part-number srch fields.
            /// </summary>
            string srchOldPartNumber { get; set; }
            int ProductId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkBrandId { get; set; }
            int fkProductCategoryId { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
        }
        /// <summary>
        /// Same contact columns as the selected vendor contact shape, with only the vendor srch
        /// key.
        /// </summary>
        public interface IglVendorContacts_tblContactInformation
        {
            int srchfkVendorId { get; set; }
            int ContactInformationId { get; set; }
            int fkCreatedByAccountId { get; set; }
            string fNote { get; set; }
            string fContactTitle { get; set; }
            string fContactJobTitle { get; set; }
            string fContactFirstName { get; set; }
            string fContactLastName { get; set; }
            string fAddress1 { get; set; }
            string fAddress2 { get; set; }
            string fCity { get; set; }
            string fState { get; set; }
            string fCountry { get; set; }
            string fPostalCode { get; set; }
            string fBusinessPhoneNumber { get; set; }
            string fBusinessPhoneExtension { get; set; }
            string fMobilePhoneNumber { get; set; }
            string fFaxPhoneNumber { get; set; }
            string fEmailAddress { get; set; }
        }
        /// <summary>
        /// Product columns with a plain int key plus the id of one vendor product list.
        /// </summary>
        public interface IglVendorProductListProducts_tblProduct
        {
            int srchVendorProductListId { get; set; }
            int ProductId { get; set; }
            int fkCreatedByAccountId { get; set; }
            int fkBrandId { get; set; }
            int fkProductCategoryId { get; set; }
            string fPartNumber { get; set; }
            string fBarcode { get; set; }
            string fProductDescription { get; set; }
        }
        /// <summary>
        /// Takes a query string and returns an int; any method with that signature can be assigned,
        /// and nothing here fixes what the int means.
        /// </summary>
        public delegate int InsertQueryHandler(string query);
        /// <summary>
        /// A flat shape carrying company, employee, job and inventory item ids with job, contact,
        /// brand, product, unit and line-item columns. Every id is a plain int.
        /// </summary>
        public interface IrptMaterialUsage
        {
            int CompanyId { get; set; }
            int EmployeeId { get; set; }
            int JobId { get; set; }
            int InventoryItemId { get; set; }
            long fDateTimeStamp { get; set; }
            string fJobNumber { get; set; }
            string fContactLastName { get; set; }
            string fContactFirstName { get; set; }
            string fBrandDescription { get; set; }
            string fPartNumber { get; set; }
            string fProductDescription { get; set; }
            decimal fMinimumSellQuantity { get; set; }
            string fSellUnitOfMeasure { get; set; }
            decimal fMinimumPurchaseQuantity { get; set; }
            string fPurchaseUnitOfMeasure { get; set; }
            decimal fQuantity { get; set; }
            decimal fCostEach { get; set; }
            decimal fPriceEach { get; set; }
            string fJobStatusDescription { get; set; }
            /// <summary>
            /// An optional date range, each bound nullable, beside the fDateTimeStamp and
            /// fDateCreated values; no member ties them together.
            /// </summary>
            long? DateFrom { get; set; }
            long? DateTo { get; set; }
            string fJobDescription { get; set; }
            long? fDateCreated { get; set; }
        }
    }
}

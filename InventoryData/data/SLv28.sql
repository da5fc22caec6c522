-- SupplyLogic inventory database, version 28: the empty template that InitSupplyLogicDatabase copies to SLv28.db.
-- Built into SL.db by InventoryData.csproj with the sqlite3 tool. Keys are INTEGER PRIMARY KEY (inserts read
-- last_insert_rowid), dates are INTEGER ticks, bools INTEGER 0/1; columns the code reads as non-null have defaults.

CREATE TABLE tblAccount (
    AccountId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER,
    fkPrimaryCompanyId INTEGER,
    fAccountDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fAccountNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fLoginPassword NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fActive INTEGER DEFAULT (0)
);
CREATE TABLE tblAlternateProduct (
    AlternateProductId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkOriginalProductId INTEGER DEFAULT (0),
    fkAlternateProductId INTEGER DEFAULT (0)
);
CREATE TABLE tblAudit (
    AuditId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkEmployeeId INTEGER DEFAULT (0),
    fkAuditStatusId INTEGER DEFAULT (0),
    fDateCreated INTEGER DEFAULT (0),
    fDateClosed INTEGER,
    fTotalOldQOH NUMERIC DEFAULT (0),
    fTotalCountValue NUMERIC DEFAULT (0),
    fTotalVariance NUMERIC DEFAULT (0),
    fCompletedById INTEGER DEFAULT (0),
    fUnPostById INTEGER DEFAULT (0),
    fDateUnPost INTEGER
);
CREATE TABLE tblAuditLineItem (
    AuditLineItemId INTEGER PRIMARY KEY,
    fkAuditId INTEGER DEFAULT (0),
    fkEmployeeId INTEGER DEFAULT (0),
    fkInventoryItemId INTEGER DEFAULT (0),
    fQOH NUMERIC DEFAULT (0),
    fCount NUMERIC DEFAULT (0),
    fMyCost NUMERIC DEFAULT (0),
    fQOHValue NUMERIC DEFAULT (0),
    fCountValue NUMERIC DEFAULT (0),
    fVariance NUMERIC DEFAULT (0),
    fVarianceCost NUMERIC DEFAULT (0),
    fDateTimeStamp INTEGER DEFAULT (0),
    fSequence INTEGER DEFAULT (0),
    fManual INTEGER DEFAULT (0),
    fDispensingItem INTEGER DEFAULT (0)
);
CREATE TABLE tblAuditStatus (
    AuditStatusId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fAuditStatusDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblBillTo (
    BillToId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkContactInformationId INTEGER DEFAULT (0),
    fBillToName NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblBrand (
    BrandId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fBrandDescription NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblCompany (
    CompanyId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkContactInformationId INTEGER DEFAULT (0),
    fCompanyName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fLoginName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fLoginPassword NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblCompanyAvailableVendorContacts (
    CompanyAvailableVendorContactsId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorContactId INTEGER DEFAULT (0)
);
CREATE TABLE tblCompanyAvailableVendorProductLists (
    CompanyAvailableVendorProductListsId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorProductListId INTEGER DEFAULT (0)
);
CREATE TABLE tblCompanyAvailableVendors (
    CompanyAvailableVendorsId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorId INTEGER DEFAULT (0)
);
CREATE TABLE tblCompanySelectedVendorContacts (
    CompanySelectedVendorContactsId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorContactId INTEGER DEFAULT (0)
);
CREATE TABLE tblCompanySelectedVendorProductLists (
    CompanySelectedVendorProductListsId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorProductListId INTEGER DEFAULT (0)
);
CREATE TABLE tblCompanySelectedVendors (
    CompanySelectedVendorsId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorId INTEGER DEFAULT (0)
);
CREATE TABLE tblCompanySetting (
    CompanySettingId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fSettingName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSettingValue NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblCompanyVendorSetting (
    CompanyVendorSettingId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorId INTEGER DEFAULT (0),
    fSettingName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSettingValue NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblContactInformation (
    ContactInformationId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fNote NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fContactTitle NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fContactJobTitle NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fContactFirstName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fContactLastName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fAddress1 NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fAddress2 NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fCity NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fState NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fCountry NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fPostalCode NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fBusinessPhoneNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fBusinessPhoneExtension NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fMobilePhoneNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fFaxPhoneNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fEmailAddress NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblCountry (
    CountryId INTEGER PRIMARY KEY,
    fName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fAbbreviation NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblEmployee (
    EmployeeId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkContactInformationId INTEGER DEFAULT (0),
    fkEmployeeStatusId INTEGER DEFAULT (0),
    fkEmployeeTypeId INTEGER DEFAULT (0),
    fEmployeeNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fLoginName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fLoginPassword NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblEmployeeSetting (
    EmployeeSettingId INTEGER PRIMARY KEY,
    fkEmployeeId INTEGER DEFAULT (0),
    fSettingName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSettingValue NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblEmployeeStatus (
    EmployeeStatusId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fEmployeeStatusDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblEmployeeType (
    EmployeeTypeId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fEmployeeTypeDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblInventoryItem (
    InventoryItemId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkProductId INTEGER DEFAULT (0),
    fkDefaultVendorId INTEGER,
    fkInventoryItemStatusId INTEGER DEFAULT (0),
    fMyCost NUMERIC DEFAULT (0),
    fMyPrice NUMERIC DEFAULT (0),
    fCostCalculationMethod NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fPriceCalculationMethod NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fQuantityOnHand NUMERIC DEFAULT (0),
    fMinimumQuantityReorderPoint NUMERIC DEFAULT (0),
    fMaximumQuantityOnHandAllowed NUMERIC DEFAULT (0),
    fAverageCost NUMERIC DEFAULT (0),
    fReferenceCost NUMERIC DEFAULT (0),
    fReferencePrice NUMERIC DEFAULT (0),
    fMinimumPurchaseQuantity NUMERIC DEFAULT (0),
    fPurchaseUnitOfMeasure NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fMinimumSellQuantity NUMERIC DEFAULT (0),
    fSellUnitOfMeasure NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fNumberOfSellUnitsPerPurchaseUnit NUMERIC DEFAULT (0),
    fTaxOnSell INTEGER DEFAULT (0),
    fTaxOnBuy INTEGER DEFAULT (0),
    fDeleted INTEGER DEFAULT (0),
    fSuggestedQuantityReorderPoint NUMERIC DEFAULT (0),
    fSuggestedMaxQuantityOnHand NUMERIC DEFAULT (0),
    fUserLocked INTEGER DEFAULT (0),
    fCaseQuantity NUMERIC DEFAULT (0),
    fMinMaxLockedByVendor INTEGER DEFAULT (0),
    fMinPurchaseQtyLockedByVendor INTEGER DEFAULT (0),
    fVendorSystemPart INTEGER DEFAULT (0),
    fUserLockVisible INTEGER DEFAULT (0),
    fDispensingQuantity NUMERIC DEFAULT (0),
    fDispensingUnitOfMeasure NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fBarcode NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fModifiedById INTEGER,
    fModifiedByAudit INTEGER DEFAULT (0),
    fDateModified INTEGER,
    fDispensingItem INTEGER DEFAULT (0)
);
CREATE TABLE tblInventoryItemStatus (
    InventoryItemStatusId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fInventoryItemStatusDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblInventoryTracking (
    ITrackingId INTEGER PRIMARY KEY,
    fkEmployeeId INTEGER DEFAULT (0),
    fkInventoryItemId INTEGER DEFAULT (0),
    fBeginQOH NUMERIC DEFAULT (0),
    fEndQOH NUMERIC DEFAULT (0),
    fChange NUMERIC DEFAULT (0),
    fTransactionNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fDateTimeStamp INTEGER DEFAULT (0)
);
CREATE TABLE tblJob (
    JobId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkEmployeeId INTEGER DEFAULT (0),
    fkJobStatusId INTEGER DEFAULT (0),
    fJobNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fJobDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fDateCreated INTEGER,
    fDateClosed INTEGER,
    fTaxRate NUMERIC DEFAULT (0),
    fTotalTaxes NUMERIC DEFAULT (0),
    fTotalPrice NUMERIC DEFAULT (0),
    fGrandTotal NUMERIC DEFAULT (0),
    fTotalCost NUMERIC DEFAULT (0),
    fLorretorId INTEGER DEFAULT (0)
);
CREATE TABLE tblJobLineItem (
    JobLineItemId INTEGER PRIMARY KEY,
    fkJobId INTEGER DEFAULT (0),
    fkEmployeeId INTEGER DEFAULT (0),
    fkInventoryItemId INTEGER DEFAULT (0),
    fCostEach NUMERIC DEFAULT (0),
    fPriceEach NUMERIC DEFAULT (0),
    fQuantity NUMERIC DEFAULT (0),
    fDateTimeStamp INTEGER DEFAULT (0),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblJobStatus (
    JobStatusId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fJobStatusDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblOptionText (
    OptionTextId INTEGER PRIMARY KEY,
    fOptionType NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fOptionText NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSortOrder INTEGER DEFAULT (0),
    fkCompanyId INTEGER DEFAULT (0)
);
CREATE TABLE tblPostalCode (
    PostalCodeId INTEGER PRIMARY KEY,
    fkProvinceId INTEGER DEFAULT (0),
    fPostalCode NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fCity NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblProduct (
    ProductId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkBrandId INTEGER DEFAULT (0),
    fkProductCategoryId INTEGER DEFAULT (0),
    fPartNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fBarcode NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fProductDescription NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblProductAlternateBarcode (
    ProductAlternateBarcodeId INTEGER PRIMARY KEY,
    fkProductId INTEGER DEFAULT (0),
    fBarcode NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fPartNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fDescription NVARCHAR (100) COLLATE nocase DEFAULT (''),
    fQuantityRepresented NUMERIC DEFAULT (0),
    fkInventoryItemId INTEGER DEFAULT (0)
);
CREATE TABLE tblProductCategory (
    ProductCategoryId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fProductCategoryDescription NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblProductCategoryFolder (
    ProductCategoryFolderId INTEGER PRIMARY KEY,
    fkParentProductCategoryFolderId INTEGER,
    fFolderName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fFolderType NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblProductCategoryFolderProduct (
    ProductCategoryFolderProductId INTEGER PRIMARY KEY,
    fkProductCategoryFolderId INTEGER DEFAULT (0),
    fkProductId INTEGER DEFAULT (0)
);
CREATE TABLE tblProductProductStatus (
    ProductProductStatusId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkProductId INTEGER DEFAULT (0),
    fkProductStatusId INTEGER DEFAULT (0)
);
CREATE TABLE tblProductStatus (
    ProductStatusId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fProductStatusDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblProvince (
    ProvinceId INTEGER PRIMARY KEY,
    fkCountryId INTEGER DEFAULT (0),
    fName NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fAbbreviation NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblPurchaseOrder (
    PurchaseOrderId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fkVendorId INTEGER DEFAULT (0),
    fkBillToId INTEGER DEFAULT (0),
    fkEmployeeId INTEGER DEFAULT (0),
    fkPurchaseOrderStatusId INTEGER DEFAULT (0),
    fPurchaseOrderNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fVendorDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fMessage NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fDateCreated INTEGER DEFAULT (0),
    fDateSubmitted INTEGER,
    fDateClosed INTEGER,
    fDateLastReceipt INTEGER,
    fTotalCost NUMERIC DEFAULT (0),
    fTaxRate NUMERIC DEFAULT (0),
    fTotalTaxes NUMERIC DEFAULT (0),
    fGrandTotal NUMERIC DEFAULT (0),
    fTotalReceived NUMERIC DEFAULT (0),
    fTotalBackOrdered NUMERIC DEFAULT (0),
    fTotalCancelled NUMERIC DEFAULT (0),
    fTotalItemCount INTEGER DEFAULT (0),
    fTotalLineItemCount INTEGER DEFAULT (0),
    fEDIMethod NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fEDIParameter NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fEDIPayloadID NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fEDIOrderID NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fEDIMessage NVARCHAR (250) COLLATE nocase DEFAULT (''),
    fEDIWebOrderId NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fShipper NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fShipperTrackingNumber NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblPurchaseOrderLineItem (
    PurchaseOrderLineItemId INTEGER PRIMARY KEY,
    fkPurchaseOrderId INTEGER DEFAULT (0),
    fkInventoryItemId INTEGER DEFAULT (0),
    fQuantityOrdered NUMERIC DEFAULT (0),
    fQuantityReceived NUMERIC DEFAULT (0),
    fQuantityBackOrdered NUMERIC DEFAULT (0),
    fSequence INTEGER DEFAULT (0),
    fCostEach NUMERIC DEFAULT (0),
    fTaxable INTEGER DEFAULT (0),
    fPartNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fDescription NVARCHAR (150) COLLATE nocase DEFAULT (''),
    fShipper NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fShipperTrackingNumber NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblPurchaseOrderReceipt (
    PurchaseOrderReceiptId INTEGER PRIMARY KEY,
    fkPurchaseOrderId INTEGER DEFAULT (0),
    fkEmployeeId INTEGER DEFAULT (0),
    fInvoiceNumber NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fDateReceived INTEGER DEFAULT (0),
    fTotalCost NUMERIC DEFAULT (0),
    fTaxRate NUMERIC DEFAULT (0),
    fTotalTaxes NUMERIC DEFAULT (0),
    fGrandTotal NUMERIC DEFAULT (0),
    fTotalReceived NUMERIC DEFAULT (0),
    fTotalBackOrdered NUMERIC DEFAULT (0),
    fTotalCancelled NUMERIC DEFAULT (0),
    fTotalLineItemCount INTEGER DEFAULT (0),
    fTotalItemCount INTEGER DEFAULT (0)
);
CREATE TABLE tblPurchaseOrderReceiptLineItem (
    PurchaseOrderReceiptLineItemId INTEGER PRIMARY KEY,
    fkPurchaseOrderReceiptId INTEGER DEFAULT (0),
    fkPurchaseOrderLineItemId INTEGER DEFAULT (0),
    fQuantityOrdered INTEGER DEFAULT (0),
    fQuantityReceived INTEGER DEFAULT (0),
    fQuantityBackOrdered INTEGER DEFAULT (0),
    fCostEach NUMERIC DEFAULT (0),
    fTotalCost NUMERIC DEFAULT (0),
    fTaxable INTEGER DEFAULT (0),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblPurchaseOrderStatus (
    PurchaseOrderStatusId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fPurchaseOrderStatusDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSequence INTEGER DEFAULT (0)
);
CREATE TABLE tblSupercededProduct (
    SupercededProductId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkOldProductId INTEGER DEFAULT (0),
    fkNewProductId INTEGER DEFAULT (0)
);
CREATE TABLE tblTax (
    TaxId INTEGER PRIMARY KEY,
    fkCompanyId INTEGER DEFAULT (0),
    fTaxPurpose NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fTaxRate NUMERIC DEFAULT (0),
    fkInventoryItemId INTEGER,
    fCustomTaxRate NUMERIC,
    fFreight NUMERIC,
    fLoss NUMERIC,
    fAdditional NUMERIC,
    fExtraDiscount NUMERIC,
    fModifiedBy INTEGER,
    fDateModified DATETIME
);
CREATE TABLE tblUOM (
    UOMId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER,
    fAbbreviation NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fPluralDescription NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fConversionFactor NUMERIC DEFAULT (0),
    fMeasurementType NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fSortOrder INTEGER DEFAULT (0)
);
CREATE TABLE tblVendor (
    VendorId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fVendorName NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblVendorContact (
    VendorContactId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkVendorId INTEGER DEFAULT (0),
    fkContactInformationId INTEGER DEFAULT (0)
);
CREATE TABLE tblVendorProductList (
    VendorProductListId INTEGER PRIMARY KEY,
    fkCreatedByAccountId INTEGER DEFAULT (0),
    fkVendorId INTEGER DEFAULT (0),
    fVendorProductListDescription NVARCHAR (50) COLLATE nocase DEFAULT ('')
);
CREATE TABLE tblVendorProductListProducts (
    VendorProductListProductsId INTEGER PRIMARY KEY,
    fkVendorProductListId INTEGER DEFAULT (0),
    fkProductId INTEGER DEFAULT (0),
    fReferenceCost NUMERIC DEFAULT (0),
    fReferencePrice NUMERIC DEFAULT (0),
    fMinimumPurchaseQuantity NUMERIC DEFAULT (0),
    fPurchaseUnitOfMeasure NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fMinimumSellQuantity NUMERIC DEFAULT (0),
    fSellUnitOfMeasure NVARCHAR (50) COLLATE nocase DEFAULT (''),
    fNumberOfSellUnitsPerPurchaseUnit NUMERIC DEFAULT (0)
);
INSERT INTO tblCountry (fName, fAbbreviation) VALUES ('United States', 'US');
INSERT INTO tblCountry (fName, fAbbreviation) VALUES ('Canada', 'CA');
INSERT INTO tblUOM (fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder) VALUES ('ea', 'Each', 'Each', 1, 'Count', 1);
INSERT INTO tblUOM (fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder) VALUES ('pt', 'Pint', 'Pints', 0.473176, 'Volume', 2);
INSERT INTO tblUOM (fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder) VALUES ('qt', 'Quart', 'Quarts', 0.946353, 'Volume', 3);
INSERT INTO tblUOM (fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder) VALUES ('gal', 'Gallon', 'Gallons', 3.78541, 'Volume', 4);
INSERT INTO tblUOM (fAbbreviation, fDescription, fPluralDescription, fConversionFactor, fMeasurementType, fSortOrder) VALUES ('l', 'Liter', 'Liters', 1, 'Volume', 5);

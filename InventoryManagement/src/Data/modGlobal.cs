/*
 * Gives one account a find-or-create layer over the InventoryData tables. The Account class holds
 * the account id and uses it as the creator filter in most lookups and as the owner of each row it
 * builds. The ListOf methods only read, filtering by that id plus an optional value. Most
 * CreateOrGet methods look for a matching row and return the first one found, and otherwise build,
 * Commit and return a new row. Lookups for statuses and employee types give a new row a sequence
 * one past the account's last. The product helpers chain brand, category, product and link lookups
 * in that order. The Initialized methods return unsaved rows stamped with the id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using UserData;

using ApplicationIntegration;

using static InventoryData.Manager;

using Microsoft.Win32;

namespace InventoryManagement.Data
{
    /// <summary>
    /// Each instance reads and writes only through the one account id it was built with, and holds
    /// no other state.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// This value is stamped as the creator on new rows and used as the fkCreatedByAccountId or
        /// srchfkCreatedByAccountId filter. Only the constructor sets it.
        /// </summary>
        private int AccountId;

        public Account(int AccountId)
        {
            this.AccountId = AccountId;
        }

        /// <summary>
        /// Returns the first row the primary-company view yields for this account, or null when it
        /// yields none; any further rows are ignored.
        /// </summary>
        public tblCompany GetPrimaryCompany()
        {
            foreach (var oCompany in glAccountPrimaryCompany_tblCompany.Select(new glAccountPrimaryCompany_tblCompany.SelectParams() { srchAccountId = AccountId }))
                return oCompany;
            return null;
        }

        public List<tblUOM> ListOfUOMs(string Description)
        {
            // Only this account's id is given, in the first slot; every other filter argument is
            // null.
            return tblUOM.SelectAccountAndGlobalUOMs(this.AccountId, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// The ListOf methods from here on share one pattern: rows created by this account,
        /// narrowed by one optional value whose default null is passed straight into SelectParams.
        /// </summary>
        public List<tblAccount> ListOfAccounts(string AccountNumber = null)
        {
            return tblAccount.Select(new tblAccount.SelectParams() { fkCreatedByAccountId = AccountId, fAccountNumber = AccountNumber });
        }

        public List<tblBrand> ListOfBrands(string BrandDescription = null)
        {
            return tblBrand.Select(new tblBrand.SelectParams() { fkCreatedByAccountId = AccountId, fBrandDescription = BrandDescription });
        }

        public List<tblCompany> ListOfCompanies(string CompanyName = null)
        {
            return tblCompany.Select(new tblCompany.SelectParams() { fkCreatedByAccountId = AccountId, fCompanyName = CompanyName });
        }

        public List<tblProduct> ListOfAlternateProducts(string OriginalPartNumber = null)
        {
            // Reads through the alternate-products view, filtered by this account and the original
            // part number rather than by a product id.
            return glAlternateProducts_tblProduct.Select(new glAlternateProducts_tblProduct.SelectParams() { srchfkCreatedByAccountId = AccountId, srchOriginalPartNumber = OriginalPartNumber });
        }

        public List<tblEmployeeStatus> ListOftEmployeeStatuses(string EmployeeStatusDescription = null)
        {
            return tblEmployeeStatus.Select(new tblEmployeeStatus.SelectParams() { fkCreatedByAccountId = this.AccountId, fEmployeeStatusDescription = EmployeeStatusDescription });
        }

        public List<tblEmployeeType> ListOfEmployeeTypes(string EmployeeTypeDescription = null)
        {
            return tblEmployeeType.Select(new tblEmployeeType.SelectParams() { fkCreatedByAccountId = this.AccountId, fEmployeeTypeDescription = EmployeeTypeDescription });
        }

        public List<tblInventoryItemStatus> ListOfInventoryItemStatuses(string InventoryItemStatusDescription = null)
        {
            return tblInventoryItemStatus.Select(new tblInventoryItemStatus.SelectParams() { fkCreatedByAccountId = AccountId, fInventoryItemStatusDescription = InventoryItemStatusDescription });
        }

        public List<tblJobStatus> ListOfJobStatuses(string JobStatusDescription = null)
        {
            return tblJobStatus.Select(new tblJobStatus.SelectParams() { fkCreatedByAccountId = this.AccountId, fJobStatusDescription = JobStatusDescription });
        }

        public List<tblProductCategory> ListOfProductCatgegories(string ProductCategoryDescription = null)
        {
            return tblProductCategory.Select(new tblProductCategory.SelectParams() { fkCreatedByAccountId = AccountId, fProductCategoryDescription = ProductCategoryDescription });
        }

        public List<tblProductStatus> ListOfProductStatuses(string ProductStatusDescription = null)
        {
            return tblProductStatus.Select(new tblProductStatus.SelectParams() { fkCreatedByAccountId = AccountId, fProductStatusDescription = ProductStatusDescription });
        }

        public List<tblPurchaseOrderStatus> ListOfPurchaseOrderStatuses(string PurchaseOrderStatusDescription = null)
        {
            return tblPurchaseOrderStatus.Select(new tblPurchaseOrderStatus.SelectParams() { fkCreatedByAccountId = AccountId, fPurchaseOrderStatusDescription = PurchaseOrderStatusDescription });
        }

        public List<tblProduct> ListOfSupercededProducts(string OldPartNumber = null)
        {
            // Reads through the superceding-products view, filtered by this account and the old
            // part number.
            return glSupercedingProducts_tblProduct.Select(new glSupercedingProducts_tblProduct.SelectParams() { srchfkCreatedByAccountId = AccountId, srchOldPartNumber = OldPartNumber });
        }

        public List<tblVendor> ListOfVendors(string VendorName = null)
        {
            return tblVendor.Select(new tblVendor.SelectParams() { fkCreatedByAccountId = AccountId, fVendorName = VendorName });
        }

        public List<tblProduct> ListOFProducts(string BrandDescription = null, string PartNumber = null, string BarCode = null, string ProductDescription = null)
        {
            // Searches the account-products view on up to four optional fields, with each null
            // argument passed through as a null filter.
            return glAccountProducts_tblProduct.Select(new glAccountProducts_tblProduct.SelectParams() { srchfkCreatedByAccountId = AccountId, srchBarCode = BarCode, srchBrandDescription = BrandDescription, srchPartNumber = PartNumber, srchProductDescription = ProductDescription });
        }

        public List<tblAuditStatus> ListOfAuditStatuses(string AuditStatusDescription = null)
        {
            return tblAuditStatus.Select(new tblAuditStatus.SelectParams() { fkCreatedByAccountId = AccountId, fAuditStatusDescription = AuditStatusDescription });
        }

        /// <summary>
        /// Verify.CompanyName takes the name by ref, so whatever value it leaves is the one
        /// searched and stored. A new company gets 0 and two empty strings in the constructor slots
        /// not given here. The steps are identical to CreateOrGetCompany.
        /// </summary>
        public tblCompany CreateOrGetPrimaryCompany(string CompanyName)
        {
            Verify.CompanyName(ref CompanyName);
            var oCompany = tblCompany.Select(new tblCompany.SelectParams() { fkCreatedByAccountId = AccountId, fCompanyName = CompanyName });
            foreach (var o in oCompany)
            {
                return o;
            }
            //
            // If we're still here then we create a new entry
            //
            var oNewCompany = new tblCompany(AccountId, 0, CompanyName, "", "");
            // Commit runs before the return, so the caller never receives an uncommitted new
            // company.
            oNewCompany.Commit();
            return oNewCompany;
        }

        /// <summary>
        /// Uses the same find-or-create shape for accounts created by this account. A new account
        /// gets null, empty strings and false in the constructor slots not supplied here.
        /// </summary>
        public tblAccount CreateOrGetAccount(string AccountNumber)
        {
            Verify.AccountNumber(ref AccountNumber);
            var oAccount = tblAccount.Select(new tblAccount.SelectParams() { fkCreatedByAccountId = AccountId, fAccountNumber = AccountNumber });
            foreach (tblAccount o in oAccount)
            {
                return o;
            }
            //
            // If we're still here then we create a new entry
            //
            var oNewAccount = new tblAccount(AccountId, null, "", AccountNumber, "", false);
            oNewAccount.Commit();
            return oNewAccount;
        }

        /// <summary>
        /// Unlike the other lookups, this scans every brand that Select returns with no creator
        /// filter set, comparing trimmed descriptions, so " Acme " matches a stored "Acme".
        /// BrandDescription must not be null, because Trim is called on it. The result is a
        /// one-element list: the first match, or a newly committed brand.
        /// </summary>
        public List<tblBrand> CreateOrGetBrand(string BrandDescription)
        {
            List<tblBrand> _CreateOrGetBrand = new List<tblBrand>();

            foreach (tblBrand bra in tblBrand.Select(new tblBrand.SelectParams()))
            {
                if (bra.fBrandDescription.Trim() == BrandDescription.Trim())
                {
                    _CreateOrGetBrand.Add(bra);
                    return _CreateOrGetBrand;
                }
            }

            // This branch is reached only when no match returned early. The new brand keeps the
            // description exactly as passed, untrimmed.
            if (_CreateOrGetBrand.Count == 0)
            {
                var oBrand = new tblBrand(this.AccountId, BrandDescription);
                oBrand.Commit();
                _CreateOrGetBrand.Add(oBrand);
            }
            return _CreateOrGetBrand;
        }

        /// <summary>
        /// Uses the same steps as CreateOrGetPrimaryCompany: verify the name, return the first
        /// match for this account, or commit a new company.
        /// </summary>
        public tblCompany CreateOrGetCompany(string CompanyName)
        {
            Verify.CompanyName(ref CompanyName);
            var oCompany = tblCompany.Select(new tblCompany.SelectParams() { fkCreatedByAccountId = AccountId, fCompanyName = CompanyName });
            foreach (var o in oCompany)
            {
                return o;
            }
            //
            // If we're still here then we create a new entry
            //
            var oNewCompany = new tblCompany(AccountId, 0, CompanyName, "", "");
            oNewCompany.Commit();
            return oNewCompany;
        }

        /// <summary>
        /// Returns the alternate product itself, found or created by CreateOrGetProduct, and
        /// records the original-to-alternate link as a side effect.
        /// </summary>
        public tblProduct CreateOrGetAlternateProduct(tblProduct OriginalProduct, string AlternateBrandDescription, string AlternateProductCategory, string AlternatePartNumber, string AlternateProductDescription, string AlternateBarCode = null)
        {
            Verify.OriginalProduct(OriginalProduct);
            // The alternate bar code reaches only a product that CreateOrGetProduct has to create;
            // an existing product is returned unchanged.
            var Alt = CreateOrGetProduct(AlternateBrandDescription, AlternateProductCategory, AlternatePartNumber, AlternateProductDescription, AlternateBarCode);
            // The link is committed only when this account has no link for the same pair yet.
            // ProductId.Value throws if either product has no key.
            foreach (var o in tblAlternateProduct.Select(new tblAlternateProduct.SelectParams() { fkCreatedByAccountId = AccountId, fkOriginalProductId = OriginalProduct.ProductId.Value, fkAlternateProductId = Alt.ProductId.Value }))
                return Alt;
            // The link row is committed at once and is neither kept nor returned.
            new tblAlternateProduct(AccountId, OriginalProduct.ProductId.Value, Alt.ProductId.Value).Commit();
            return Alt;
        }

        /// <summary>
        /// Looks up the verified description for this account. If it is absent, a new status is
        /// committed with the next sequence number.
        /// </summary>
        public tblEmployeeStatus CreateOrGetEmployeeStatus(string EmployeeStatusDescription)
        {
            Verify.EmployeeStatus(ref EmployeeStatusDescription);
            var oEmployeeStatus = tblEmployeeStatus.Select(new tblEmployeeStatus.SelectParams() { fkCreatedByAccountId = AccountId, fEmployeeStatusDescription = EmployeeStatusDescription });
            foreach (var o in oEmployeeStatus)
            {
                return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            Int32 Sequence = 1;
            // Sequence stays 1 when the view returns no row. Each returned row overwrites it with
            // LastSequence + 1, so the last row wins; a last sequence of 4 gives 5. A null
            // LastSequence makes .Value throw.
            foreach (var o in LastEmployeeStatusSequence.Select(new LastEmployeeStatusSequence.SelectParams() { fkCreatedByAccountId = AccountId }))
                Sequence = o.LastSequence.Value + 1;
            var oNewEmployeeStatus = new tblEmployeeStatus(AccountId, EmployeeStatusDescription, Sequence);
            oNewEmployeeStatus.Commit();
            return oNewEmployeeStatus;
        }

        /// <summary>
        /// Uses the same find-or-create and next-sequence steps as CreateOrGetEmployeeStatus,
        /// applied to employee types.
        /// </summary>
        public tblEmployeeType CreateOrGetEmployeeType(string EmployeeTypeDescription)
        {
            Verify.EmployeeTypeDescription(ref EmployeeTypeDescription);
            var oEmployeeType = tblEmployeeType.Select(new tblEmployeeType.SelectParams() { fkCreatedByAccountId = AccountId, fEmployeeTypeDescription = EmployeeTypeDescription });
            foreach (var o in oEmployeeType)
            {
                return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            Int32 Sequence = 1;
            // Yields 1 for the account's first employee type, otherwise one past the last sequence
            // the view reports.
            foreach (var o in LastEmployeeTypeSequence.Select(new LastEmployeeTypeSequence.SelectParams() { fkCreatedByAccountId = AccountId }))
                Sequence = o.LastSequence.Value + 1;
            var oNewEmployeeType = new tblEmployeeType(AccountId, EmployeeTypeDescription, Sequence);
            oNewEmployeeType.Commit();
            return oNewEmployeeType;
        }

        /// <summary>
        /// Uses the same find-or-create and next-sequence steps as CreateOrGetEmployeeStatus,
        /// applied to inventory item statuses.
        /// </summary>
        public tblInventoryItemStatus CreateOrGetInventoryItemStatus(string InventoryItemStatusDescription)
        {
            Verify.InventoryItemStatus(ref InventoryItemStatusDescription);
            var oInventoryItemStatus = tblInventoryItemStatus.Select(new tblInventoryItemStatus.SelectParams() { fkCreatedByAccountId = AccountId, fInventoryItemStatusDescription = InventoryItemStatusDescription });
            foreach (var o in oInventoryItemStatus)
            {
                return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            Int32 Sequence = 1;
            foreach (var o in LastInventoryItemStatusSequence.Select(new LastInventoryItemStatusSequence.SelectParams() { fkCreatedByAccountId = AccountId }))
                Sequence = o.LastSequence.Value + 1;
            var oNewInventoryItemStatus = new tblInventoryItemStatus(AccountId, InventoryItemStatusDescription, Sequence);
            oNewInventoryItemStatus.Commit();
            return oNewInventoryItemStatus;
        }

        /// <summary>
        /// Uses the same find-or-create and next-sequence steps as CreateOrGetEmployeeStatus,
        /// applied to job statuses.
        /// </summary>
        public tblJobStatus CreateOrGetJobStatus(string JobStatusDescription)
        {
            Verify.JobStatus(ref JobStatusDescription);
            var oJobStatus = tblJobStatus.Select(new tblJobStatus.SelectParams() { fkCreatedByAccountId = AccountId, fJobStatusDescription = JobStatusDescription });
            foreach (var o in oJobStatus)
            {
                return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            Int32 Sequence = 1;
            foreach (var o in LastJobStatusSequence.Select(new LastJobStatusSequence.SelectParams() { fkCreatedByAccountId = AccountId }))
                Sequence = o.LastSequence.Value + 1;
            var oNewJobStatus = new tblJobStatus(AccountId, JobStatusDescription, Sequence);
            oNewJobStatus.Commit();
            return oNewJobStatus;
        }

        /// <summary>
        /// No Verify call is made here. The first category matching the given description for this
        /// account is returned; if its stored description is null or empty, it is first renamed to
        /// "Ancillary Product" and committed.
        /// </summary>
        public tblProductCategory CreateOrGetProductCatgegory(string ProductCategoryDescription)
        {
            var oProductCatgegory = tblProductCategory.Select(new tblProductCategory.SelectParams() { fkCreatedByAccountId = AccountId, fProductCategoryDescription = ProductCategoryDescription });
            foreach (var o in oProductCatgegory)
            {
                if (string.IsNullOrEmpty(o.fProductCategoryDescription))
                {
                    o.fProductCategoryDescription = "Ancillary Product";
                    o.Commit();
                }
                return o;
            }
            // A null or empty request falls back to "Ancillary Product". An existing category with
            // that name is returned; otherwise the code below creates one. For example, "" with no
            // match ends by committing an "Ancillary Product" category.
            if (string.IsNullOrEmpty(ProductCategoryDescription))
            {
                ProductCategoryDescription = "Ancillary Product";
                oProductCatgegory = tblProductCategory.Select(new tblProductCategory.SelectParams() { fkCreatedByAccountId = AccountId, fProductCategoryDescription = ProductCategoryDescription });
                foreach (var o in oProductCatgegory)
                    return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            var oNewProductCatgegory = new tblProductCategory(AccountId, ProductCategoryDescription);
            oNewProductCatgegory.Commit();
            return oNewProductCatgegory;
        }

        /// <summary>
        /// Uses the same find-or-create and next-sequence steps as CreateOrGetEmployeeStatus,
        /// applied to product statuses.
        /// </summary>
        public tblProductStatus CreateOrGetProductStatus(string ProductStatusDescription)
        {
            Verify.ProductStatus(ref ProductStatusDescription);
            var oProductStatus = tblProductStatus.Select(new tblProductStatus.SelectParams() { fkCreatedByAccountId = AccountId, fProductStatusDescription = ProductStatusDescription });
            foreach (var o in oProductStatus)
            {
                return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            Int32 Sequence = 1;
            foreach (var o in LastProductStatusSequence.Select(new LastProductStatusSequence.SelectParams() { fkCreatedByAccountId = AccountId }))
                Sequence = o.LastSequence.Value + 1;
            var oNewProductStatus = new tblProductStatus(AccountId, ProductStatusDescription, Sequence);
            oNewProductStatus.Commit();
            return oNewProductStatus;
        }

        /// <summary>
        /// Uses the same find-or-create and next-sequence steps as CreateOrGetEmployeeStatus,
        /// applied to purchase order statuses.
        /// </summary>
        public tblPurchaseOrderStatus CreateOrGetPurchaseOrderStatus(string PurchaseOrderStatusDescription)
        {
            Verify.PurchaseOrderStatus(ref PurchaseOrderStatusDescription);
            var oPurchaseOrderStatus = tblPurchaseOrderStatus.Select(new tblPurchaseOrderStatus.SelectParams() { fkCreatedByAccountId = AccountId, fPurchaseOrderStatusDescription = PurchaseOrderStatusDescription });
            foreach (var o in oPurchaseOrderStatus)
            {
                return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            Int32 Sequence = 1;
            foreach (var o in LastPurchaseOrderStatusSequence.Select(new LastPurchaseOrderStatusSequence.SelectParams() { fkCreatedByAccountId = AccountId }))
                Sequence = o.LastSequence.Value + 1;
            var oNewPurchaseOrderStatus = new tblPurchaseOrderStatus(AccountId, PurchaseOrderStatusDescription, Sequence);
            oNewPurchaseOrderStatus.Commit();
            return oNewPurchaseOrderStatus;
        }

        public tblAuditStatus CreateOrGetAuditStatus(string AuditStatusDescription)
        {
            // Seeding happens only when Select with empty parameters returns no audit status at
            // all. Every entry of GlobalStrings.AuditStatuses is then committed under this account
            // with sequences 0, 1, 2 and so on, between BeginTransaction and EndTransaction.
            if (tblAuditStatus.Select(new tblAuditStatus.SelectParams()).Count == 0)
            {
                BeginTransaction.Invoke();
                Int32 Sequence = 0;
                foreach (var o in GlobalStrings.AuditStatuses)
                {
                    new tblAuditStatus() { fkCreatedByAccountId = AccountId, fAuditStatusDescription = o, fSequence = Sequence++ }.Commit();
                }
                EndTransaction.Invoke();
            }
            // After any seeding, the usual verify and find-or-create steps run for the requested
            // description.
            Verify.AuditStatus(ref AuditStatusDescription);
            var oAuditStatus = tblAuditStatus.Select(new tblAuditStatus.SelectParams() { fkCreatedByAccountId = AccountId, fAuditStatusDescription = AuditStatusDescription });
            foreach (var o in oAuditStatus)
            {
                return o;
            }
            //
            // If we're still here the we need to create a new entry
            //
            Int32 Sequence2 = 1;
            // Sequence2 is separate from the seeding counter. It is 1 when the view returns
            // nothing, otherwise LastSequence + 1, so a reported last sequence of 2 gives 3.
            foreach (var o in LastAuditStatusSequence.Select(new LastAuditStatusSequence.SelectParams() { fkCreatedByAccountId = AccountId }))
                Sequence2 = o.LastSequence.Value + 1;
            var oNewAuditStatus = new tblAuditStatus(AccountId, AuditStatusDescription, Sequence2);
            oNewAuditStatus.Commit();
            return oNewAuditStatus;
        }

        /// <summary>
        /// Works as the superceding counterpart of CreateOrGetAlternateProduct. It returns the new
        /// product and records an old-to-new link once per pair for this account.
        /// </summary>
        public tblProduct CreateOrGetSupercededProduct(tblProduct OldProduct, string SupercedingBrandDescription, string SupercedingProductCategory, string SupercedingPartNumber, string SupercedingProductDescription, string SupercedingBarCode = null)
        {
            Verify.OriginalProduct(OldProduct);
            var Alt = CreateOrGetProduct(SupercedingBrandDescription, SupercedingProductCategory, SupercedingPartNumber, SupercedingProductDescription, SupercedingBarCode);
            // Like alternates, the link is recorded only when this account has no link for the
            // same pair yet.
            foreach (var o in tblSupercededProduct.Select(new tblSupercededProduct.SelectParams() { fkCreatedByAccountId = AccountId, fkOldProductId = OldProduct.ProductId.Value, fkNewProductId = Alt.ProductId.Value }))
                return Alt;
            new tblSupercededProduct(AccountId, OldProduct.ProductId.Value, Alt.ProductId.Value).Commit();
            return Alt;
        }

        public tblVendor CreateOrGetVendor(string VendorName)
        {
            // Looks up the verified vendor name for this account and returns the first match, or
            // commits a new vendor under this account.
            Verify.VendorName(ref VendorName);
            var oVendors = tblVendor.Select(new tblVendor.SelectParams() { fkCreatedByAccountId = AccountId, fVendorName = VendorName });
            foreach (var o in oVendors)
            {
                return o;
            }
            //
            // If we're still here the new entry will need to be created
            //
            var oNewVendor = new tblVendor(AccountId, VendorName);
            oNewVendor.Commit();
            return oNewVendor;
        }

        /// <summary>
        /// Matches on brand, part number and description for this account; category and bar code
        /// are not part of the match. Brand and category are found or created before the product,
        /// so they can be committed even when an existing product is then returned.
        /// </summary>
        public tblProduct CreateOrGetProduct(string BrandDescription, string ProductCategoryDescription, string PartNumber, string ProductDescription, string BarCode = null)
        {
            Verify.PartNumber(ref PartNumber);
            var oProduct = glAccountProducts_tblProduct.Select(new glAccountProducts_tblProduct.SelectParams() { srchfkCreatedByAccountId = AccountId, srchBrandDescription = BrandDescription, srchPartNumber = PartNumber, srchProductDescription = ProductDescription });
            foreach (var o in oProduct)
                return o;
            // CreateOrGetBrand returns a list with exactly one element in every path, so index 0
            // always exists.
            tblBrand oBrand = CreateOrGetBrand(BrandDescription)[0];
            tblProductCategory oProductCategory = CreateOrGetProductCatgegory(ProductCategoryDescription);
            // The view above lists only products that have an inventory item, so a product made
            // here earlier is looked up in tblProduct before a new one is created.
            foreach (var o in tblProduct.Select(new tblProduct.SelectParams() { fkCreatedByAccountId = AccountId, fkBrandId = oBrand.BrandId, fPartNumber = PartNumber, fProductDescription = ProductDescription }))
                return o;
            // BrandId and ProductCategoryId must hold values here, since .Value throws otherwise.
            // The bar code is used only on this new row.
            var oNewProduct = new tblProduct(AccountId, oBrand.BrandId.Value, oProductCategory.ProductCategoryId.Value, PartNumber, BarCode, ProductDescription);
            oNewProduct.Commit();
            return oNewProduct;
        }

        /// <summary>
        /// Takes the owner from ffkID_Account rather than this instance's id, and passes null in
        /// the first slot of SelectAccountAndGlobalUOMs. An existing UOM is returned only when all
        /// seven values match; otherwise a new one is committed with them.
        /// </summary>
        public tblUOM CreateOrGetUOM(int? ffkID_Account, string Abbreviation, string Description, string PluralDescription, decimal ConversionFactor, string MeasurementType, int SortOrder)
        {
            // Each Verify call takes its value by ref, so the value it leaves is used both in the
            // lookup and in any new row.
            Verify.UOMAbbreviation(ref Abbreviation);
            Verify.UOMDescription(ref Description);
            Verify.UOMPluralDescription(ref PluralDescription);
            Verify.UOMMeasurementType(ref MeasurementType);
            foreach (tblUOM n in tblUOM.SelectAccountAndGlobalUOMs(null, ffkID_Account, Description, SortOrder, Abbreviation, MeasurementType, PluralDescription, ConversionFactor))
                return n;
            tblUOM oUOM = new tblUOM(ffkID_Account, Abbreviation, Description, PluralDescription, ConversionFactor, MeasurementType, SortOrder);
            oUOM.Commit();
            return oUOM;
        }

        public tblContactInformation InitializedContactInformation()
        {
            // The Initialized methods return new rows with only the creator id set; nothing is
            // committed here.
            return new tblContactInformation() { fkCreatedByAccountId = this.AccountId };
        }

        public tblCompany InitializedCompany()
        {
            return new tblCompany() { fkCreatedByAccountId = this.AccountId };
        }

        public tblVendor InitializedVendor()
        {
            return new tblVendor() { fkCreatedByAccountId = this.AccountId };
        }

        public tblVendorContact InitializedVendorContact()
        {
            return new tblVendorContact() { fkCreatedByAccountId = this.AccountId };
        }

        public tblProduct InitializedProduct()
        {
            return new tblProduct() { fkCreatedByAccountId = this.AccountId };
        }

        public tblCompanyAvailableVendors InitializedCompanyAvailableVendor()
        {
            return new tblCompanyAvailableVendors() { fkCreatedByAccountId = this.AccountId };
        }

        public tblCompanySelectedVendors InitializedCompanySelectedVendor()
        {
            return new tblCompanySelectedVendors() { fkCreatedByAccountId = this.AccountId };
        }
    }
}

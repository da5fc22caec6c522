/*
 * Runs data-store queries and builds new records on behalf of one company, whose id is given to
 * the constructor and placed into the select parameters of most methods. Each list method fills a
 * SelectParams object from the statically imported InventoryData.Manager with that id and the
 * caller's filters, converting date filters to ticks, and returns the Select result unchanged. The
 * purchase-order and audit searches run one query per requested status, merge the rows, and sort
 * them by a fixed status rank and then by creation time. GetItemAveragePrice averages recent
 * receipt costs over a requested quantity. The Initialized and Add methods build records tied to
 * the company, some reading the logged-in employee and account from Session, and the Add methods
 * commit the record at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static InventoryData.Manager;
using System.Data.SqlClient;

namespace InventoryManagement.Data
{
	public class Company
	{
		/// <summary>
		/// Set once by the constructor and then only read. The methods here use it as the company
		/// filter in queries and as the owning company on new records.
		/// </summary>
		int CompanyId;

		/// <summary>
		/// The id is stored without any check, so a Company for an id with no rows simply yields
		/// empty lists from the queries.
		/// </summary>
		public Company(int CompanyId)
		{
			this.CompanyId = CompanyId;
		}

		/// <summary>
		/// Returns the first contact row found for the company, or null when the query returns
		/// none. Any further rows are ignored.
		/// </summary>
		public tblContactInformation GetContactInformation()
		{
			glCompany_tblContactInformation.SelectParams sp = new glCompany_tblContactInformation.SelectParams();

			sp.srchCompanyId = this.CompanyId;

			// The body returns on the first pass, so this loop only takes the first element if
			// there is one.
			foreach (tblContactInformation information in glCompany_tblContactInformation.Select(sp))
				return information;

			return null;
		}

        /// <summary>
        /// The product filter goes to fkProductId and the vendor filter goes to fkDefaultVendorId.
        /// As a result, vendorless matching is on the item's default vendor and not on every vendor
        /// that supplies it. All three filters are passed through as given.
        /// </summary>
        public List<tblInventoryItem> ListOfInventoryItems(int? ffkid_Product, int? fkVendorId, string fPurchaseUnitOfMeasure)
        {
            tblInventoryItem.SelectParams sp = new tblInventoryItem.SelectParams();
            sp.fkCompanyId = this.CompanyId;
            sp.fkProductId = ffkid_Product;
            sp.fkDefaultVendorId = fkVendorId;
            sp.fPurchaseUnitOfMeasure = fPurchaseUnitOfMeasure;

            return tblInventoryItem.Select(sp);
        }

        /// <summary>
        /// SettingName defaults to null and is handed to fSettingName unchanged, together with the
        /// company id.
        /// </summary>
        public List<tblCompanySetting> ListOfSettings(string SettingName = null)
		{
			tblCompanySetting.SelectParams sp = new tblCompanySetting.SelectParams();

			sp.fkCompanyId = this.CompanyId;
			sp.fSettingName = SettingName;

			return tblCompanySetting.Select(sp);
		}

		/// <summary>
		/// Both optional filters are passed as given, alongside the company id.
		/// </summary>
		public List<tblEmployee> ListOfEmployees(string EmployeeNumber = null, string LoginName = null)
		{
			tblEmployee.SelectParams sp = new tblEmployee.SelectParams();

			sp.fkCompanyId = this.CompanyId;
			sp.fEmployeeNumber = EmployeeNumber;
			sp.fLoginName = LoginName;

			return tblEmployee.Select(sp);
		}

		/// <summary>
		/// JobStatus is matched against the status description, not a status id. Each date bound is
		/// converted to DateTime.Ticks, because created dates are stored as tick counts (see
		/// InitializedPurchaseOrder), so the bounds compare in the same unit.
		/// </summary>
		public List<tblJob> ListOfJobs
		(
			int? EmployeeId = null, 
			string JobNumber = null, 
			string JobDescription = null, 
			string JobStatus = null, 
			DateTime? FromDateCreated = null, 
			DateTime? ToDateCreated = null,
			DateTime? FromDateClosed = null, 
			DateTime? ToDateClosed = null)
		{
			glJob_tblJob.SelectParams sp = new glJob_tblJob.SelectParams();
			
			sp.fkCompanyId = this.CompanyId;
			sp.fkEmployeeId = EmployeeId;
			sp.fJobNumber = JobNumber;
			sp.fJobDescription = JobDescription;
			sp.srchJobStatusDescription = JobStatus;

			// The HasValue test keeps an absent bound as null rather than turning it into a zero
			// tick count.
			sp.DateFromClosed = FromDateClosed.HasValue ? FromDateClosed.Value.Ticks : null;
			sp.DateToClosed = ToDateClosed.HasValue ? ToDateClosed.Value.Ticks : null;

			sp.DateFromCreated = FromDateCreated.HasValue ? FromDateCreated.Value.Ticks : null;
			sp.DateToCreated = ToDateCreated.HasValue ? ToDateCreated.Value.Ticks : null;

			return glJob_tblJob.Select(sp);
		}

		/// <summary>
		/// Works like ListOfJobs. It additionally filters by vendor, and the status is matched on
		/// its description text. The created and closed bounds are passed as ticks.
		/// </summary>
		public List<tblPurchaseOrder> ListOfPurchaseOrders
		(
			int? EmployeeId = null, 
			int? VendorId = null,
			string PurchaseOrderNumber = null, 
			string PurchaseOrderStatus = null, 
			DateTime? FromDateCreated = null, 
			DateTime? ToDateCreated = null,
			DateTime? FromDateModified = null, 
			DateTime? ToDateModified = null,
			DateTime? FromDateClosed = null, 
			DateTime? ToDateClosed = null)
		{
			glPurchaseOrders_tblPurchaseOrder.SelectParams sp = new glPurchaseOrders_tblPurchaseOrder.SelectParams();
			
			sp.fkCompanyId = this.CompanyId;
			sp.fkEmployeeId = EmployeeId;
			sp.fkVendorId = VendorId;
			sp.fPurchaseOrderNumber = PurchaseOrderNumber;
			sp.srchPurchaseOrderStatusDescription = PurchaseOrderStatus;

			sp.DateFromClosed = FromDateClosed.HasValue ? FromDateClosed.Value.Ticks : null;
			sp.DateFromCreated = FromDateCreated.HasValue ? FromDateCreated.Value.Ticks : null;

			sp.DateToClosed = ToDateClosed.HasValue ? ToDateClosed.Value.Ticks : null;
			sp.DateToCreated = ToDateCreated.HasValue ? ToDateCreated.Value.Ticks : null;

			return glPurchaseOrders_tblPurchaseOrder.Select(sp);
		}

		/// <summary>
		/// Uses the srch-prefixed company field of the available-vendors query.
		/// ListOfSelectedVendors below mirrors it against the selected-vendors query.
		/// </summary>
		public List<tblVendor> ListOfAvailableVendors()
		{
			glAvailableVendors_tblVendor.SelectParams sp = new glAvailableVendors_tblVendor.SelectParams();

			sp.srchfkCompanyId = this.CompanyId;

			return glAvailableVendors_tblVendor.Select(sp);
		}

		public List<tblVendor> ListOfSelectedVendors()
		{
			glSelectedVendors_tblVendor.SelectParams sp = new glSelectedVendors_tblVendor.SelectParams();

			sp.srchfkCompanyId = this.CompanyId;

			return glSelectedVendors_tblVendor.Select(sp);
		}

		/// <summary>
		/// Returns the company's option texts of one OptionType, as given.
		/// </summary>
		public List<tblOptionText> ListOfOptions(string OptionType)
		{
			tblOptionText.SelectParams sp = new tblOptionText.SelectParams();

			sp.fkCompanyId = this.CompanyId;
			sp.fOptionType = OptionType;

			return tblOptionText.Select(sp);
		}

		/// <summary>
		/// Limits the available-contacts query to one vendor within this company. The Selected
		/// variant below uses the same two keys against the selected-contacts query.
		/// </summary>
		public List<tblContactInformation> ListOfAvailableVendorContacts(Int32 VendorId)
		{
			glAvailableVendorContacts_tblContactInformation.SelectParams sp = new glAvailableVendorContacts_tblContactInformation.SelectParams();

			sp.srchfkCompanyId = this.CompanyId;
			sp.srchfkVendorId = VendorId;

			return glAvailableVendorContacts_tblContactInformation.Select(sp);
		}

		public List<tblContactInformation> ListOfSelectedVendorContacts(Int32 VendorId)
		{
			glSelectedVendorContacts_tblContactInformation.SelectParams sp = new glSelectedVendorContacts_tblContactInformation.SelectParams();

			sp.srchfkCompanyId = this.CompanyId;
			sp.srchfkVendorId = VendorId;

			return glSelectedVendorContacts_tblContactInformation.Select(sp);
		}

		/// <summary>
		/// Same pair of company and vendor keys as the contact queries, applied to vendor product
		/// lists. The Selected variant follows the same pattern.
		/// </summary>
		public List<tblVendorProductList> ListOfAvailableVendorProductLists(Int32 VendorId)
		{
			glAvailableVendorProductLists_tblVendorProductList.SelectParams sp = new glAvailableVendorProductLists_tblVendorProductList.SelectParams();

			sp.srchfkCompanyId = this.CompanyId;
			sp.srchfkVendorId = VendorId;

			return glAvailableVendorProductLists_tblVendorProductList.Select(sp);
		}

		public List<tblVendorProductList> ListOfSelectedVendorProductLists(Int32 VendorId)
		{
			glSelectedVendorProductLists_tblVendorProductList.SelectParams sp = new glSelectedVendorProductLists_tblVendorProductList.SelectParams();

			sp.srchfkCompanyId = this.CompanyId;
			sp.srchfkVendorId = VendorId;

			return glSelectedVendorProductLists_tblVendorProductList.Select(sp);
		}

        /// <summary>
        /// Adds up every tax rate from the settings of Session.LoginCompany and divides by 100 to
        /// get a fraction. For example, rates 5 and 2.5 sum to 7.5 and give 0.075. With no rates
        /// the result is 0.
        /// </summary>
        public decimal EffectiveTaxRate
        {
            get
            {
                CompanySettings cs = new CompanySettings(Session.LoginCompany);
                decimal taxRate = 0.0M;
                foreach (decimal tr in cs.TaxRates)
                {
                    taxRate = taxRate + tr;
                }
                return (taxRate / 100.0M);
            }
        }

		/// <summary>
		/// A null or empty array runs a single query with no status filter. Otherwise one query
		/// runs per status string and the rows are appended, so a status listed twice returns its
		/// orders twice. Both paths sort with ComparePurchaseOrders before returning.
		/// </summary>
		public List<SearchPurchaseOrders> SearchPurchaseOrders(string [] fPurchaseOrderStatusDescription = null)
		{
			if (fPurchaseOrderStatusDescription == null || fPurchaseOrderStatusDescription.Length == 0)
			{
				List<SearchPurchaseOrders> results = InventoryData.Manager.SearchPurchaseOrders.Select(new SearchPurchaseOrders.SelectParams { fkCompanyId = this.CompanyId });
				// List.Sort is not stable, so orders with equal status rank and equal creation
				// ticks may come back in any order.
				results.Sort(ComparePurchaseOrders);
				return results;
			}
			else
			{
				List<SearchPurchaseOrders> results = new List<SearchPurchaseOrders>();
				foreach (string status in fPurchaseOrderStatusDescription)
				{
					results.AddRange(InventoryData.Manager.SearchPurchaseOrders.Select(new SearchPurchaseOrders.SelectParams { fkCompanyId = this.CompanyId, fPurchaseOrderStatusDescription = status }));
				}
				results.Sort(ComparePurchaseOrders);
				return results;
			}
		}

		/// <summary>
		/// Maps the status description to a rank from Draft = 0 through Cancelled = 5, with 6 for
		/// any other text, so unknown statuses sort last. The description must be non-null, because
		/// Equals is called on it.
		/// </summary>
		int GetPurchaseOrderSortState(SearchPurchaseOrders x)
		{
			if (x.fPurchaseOrderStatusDescription.Equals(GlobalStrings.PurchaseOrderStatus_Draft))
				return 0;
			if (x.fPurchaseOrderStatusDescription.Equals(GlobalStrings.PurchaseOrderStatus_Submitted))
				return 1;
			if (x.fPurchaseOrderStatusDescription.Equals(GlobalStrings.PurchaseOrderStatus_Confirmed))
				return 2;
			if (x.fPurchaseOrderStatusDescription.Equals(GlobalStrings.PurchaseOrderStatus_Backordered))
				return 3;
			if (x.fPurchaseOrderStatusDescription.Equals(GlobalStrings.PurchaseOrderStatus_Received))
				return 4;
			if (x.fPurchaseOrderStatusDescription.Equals(GlobalStrings.PurchaseOrderStatus_Cancelled))
				return 5;
			return 6;
		}

		/// <summary>
		/// Orders first by status rank, then by creation ticks ascending within a rank. For
		/// example, a Draft created later still precedes a Submitted order created earlier, because
		/// rank 0 &lt; 1.
		/// </summary>
		int ComparePurchaseOrders(SearchPurchaseOrders a, SearchPurchaseOrders b)
		{
			int xStateId = GetPurchaseOrderSortState(a);
			int yStateId = GetPurchaseOrderSortState(b);
			if (xStateId == yStateId)
			{
				if (a.fDateCreated < b.fDateCreated) return -1;
				if (a.fDateCreated > b.fDateCreated) return 1;
				return 0;
			}
			else
			{
				if (xStateId < yStateId) return -1;
				if (xStateId > yStateId) return 1;
				return 0;
			}
		}

        /// <summary>
        /// Calculates average price for a specific item based
        /// on quantity and the last N times it was purchased.
        /// </summary>
        public decimal GetItemAveragePrice(int itemId, decimal quantity)
        {
            // Holds the final price, the current line's cost and quantity, and the running
            // quantity and cost totals.
            decimal fPrice = 0m; 
            decimal fPriceEach = 0m;
            decimal fQtyEach = 0m; 
            decimal fQtySum = 0m;
            decimal fSum = 0m;

            // getting only one record (quantity of receipt) will bring back
            // the prescribed last N times received item at various prices
            var records = tblPurchaseOrderReceiptLineItem.GetReceivedPriceInventoryItem(itemId, this.CompanyId);
            // A null result skips the loop and leaves fQtySum at 0, which sends the method to the
            // item's own cost below.
            if (records != null)
            {
                // Receipt lines are consumed in the order the query returns them, until their
                // quantities cover the requested amount.
                foreach (var record in records)
                {
                    fPriceEach = record.fCostEach;
                    fQtyEach = record.fQuantityReceived;
                    fQtySum += fQtyEach;

                    // terminate the loop when sum quantity
                    // is greater than or equal to requested quantity
                    if (fQtySum >= quantity)
                    {
                        var sumDiff = fQtySum - quantity;
                        fSum = fSum + (fPriceEach * (fQtyEach - sumDiff));
                        break;
                    }

                    // Reached only while the running quantity is still short of the request, so
                    // the whole line is costed.
                    fSum = fSum + (fPriceEach * fQtyEach);
                }
            }

            // A zero total means no receipt quantity was found, so there is nothing to average.
            if (fQtySum != 0)
            {
                // Divides by the quantity actually costed: the request when receipts covered it,
                // or else the total received. In the example, 24 / 10 = 2.40. The requested
                // quantity must be above zero when receipts exist, or this becomes a division by
                // zero. decimal.Round uses banker's rounding, so 2.345 becomes 2.34.
                var denominator = (fQtySum < quantity) ? fQtySum : quantity;
                fPrice = decimal.Round((fSum / denominator), 2);
            }
            else
            {
                // Falls back to the inventory item's fMyCost, read through SelectFirst on the item
                // id.
                fPrice = tblInventoryItem.SelectFirst(itemId).fMyCost;
            }

            return fPrice;
        }

		/// <summary>
		/// Same pattern as SearchPurchaseOrders. Null or empty means one unfiltered query,
		/// otherwise one query per status with the results concatenated, and then a sort with
		/// CompareAudits.
		/// </summary>
		public List<SearchAudits> SearchAudits(string [] fAuditStatusDescription = null)
		{
			if (fAuditStatusDescription == null || fAuditStatusDescription.Length == 0)
			{
				List<SearchAudits> results = InventoryData.Manager.SearchAudits.Select(new SearchAudits.SelectParams { fkCompanyId = this.CompanyId });
				results.Sort(CompareAudits);
				return results;
			}
			else
			{
				List<SearchAudits> results = new List<SearchAudits>();
				foreach (string status in fAuditStatusDescription)
				{
					results.AddRange(InventoryData.Manager.SearchAudits.Select(new SearchAudits.SelectParams { fkCompanyId = this.CompanyId, fAuditStatusDescription = status }));
				}
				results.Sort(CompareAudits);
				return results;
			}
		}

		/// <summary>
		/// Ranks Draft, Submitted, Posted and Cancelled as 0 to 3. Any other description gets 6,
		/// which only needs to exceed 3 to sort last. The description must be non-null.
		/// </summary>
		int GetAuditSortState(SearchAudits x)
		{
			if (x.fAuditStatusDescription.Equals(GlobalStrings.AuditStatus_Draft))
				return 0;
			if (x.fAuditStatusDescription.Equals(GlobalStrings.AuditStatus_Submitted))
				return 1;
			if (x.fAuditStatusDescription.Equals(GlobalStrings.AuditStatus_Posted))
				return 2;
			if (x.fAuditStatusDescription.Equals(GlobalStrings.AuditStatus_Cancelled))
				return 3;
			return 6;
		}

		/// <summary>
		/// Compares by audit status rank, then by creation ticks ascending, mirroring
		/// ComparePurchaseOrders.
		/// </summary>
		int CompareAudits(SearchAudits a, SearchAudits b)
		{
			int xStateId = GetAuditSortState(a);
			int yStateId = GetAuditSortState(b);
			if (xStateId == yStateId)
			{
				if (a.fDateCreated < b.fDateCreated) return -1;
				if (a.fDateCreated > b.fDateCreated) return 1;
				return 0;
			}
			else
			{
				if (xStateId < yStateId) return -1;
				if (xStateId > yStateId) return 1;
				return 0;
			}
		}

		/// <summary>
		/// The two branches differ only in fDeleted. When includedeleted is true the flag is left
		/// unset, and when it is false fDeleted = false is added. The active string is matched
		/// against the item status description.
		/// </summary>
		public List<SearchInventoryItems> SearchInventoryItems(
			int? InventoryItemId = null, 
			string fPartNumber = null, 
			string fProductDescription = null, 
            string fBarcode = null,
            bool includedeleted = false,
            string active = null)
		{
            if (includedeleted)
            {
                return InventoryData.Manager.SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                {
                    fkCompanyId = this.CompanyId,
                    InventoryItemId = InventoryItemId,
                    fPartNumber = fPartNumber,
                    fProductDescription = fProductDescription,
                    fBarcode = fBarcode,
                    fInventoryItemStatusDescription = active
                }
                    );
            }
            else
            {
                return InventoryData.Manager.SearchInventoryItems.Select(new SearchInventoryItems.SelectParams
                {
                    fkCompanyId = this.CompanyId,
                    InventoryItemId = InventoryItemId,
                    fPartNumber = fPartNumber,
                    fProductDescription = fProductDescription,
                    fBarcode = fBarcode,
                    fInventoryItemStatusDescription = active,
                    fDeleted = false                    
                }
                    );
            }
		}

        /// <summary>
        /// Builds one parameter set from three choices and runs a single query. The choices are
        /// whether text was given, whether deleted items are included, and which of brand and
        /// vendor are non-empty. Rows are then collapsed to one per InventoryItemId. TextToSearch
        /// must be non-null, because its Length is read first.
        /// </summary>
        public List<SearchProductWildCard> SearchWildCardInventoryItems
            (
                string TextToSearch,
                bool IncludeDeleted,
                bool NeedBarcodeQty,
                string brandDescription,
                string vendorName
            )
        {
            // With no search text, the query is restricted to fBarcodeQty equal to this value of
            // 1.
            int qty = 1;
			List<SearchProductWildCard> results = new List<SearchProductWildCard>();
            // Records the item ids already added, so later rows for the same item are treated as
            // duplicates.
            HashSet<int> itemIDs = new HashSet<int>();

            SearchProductWildCard.SelectParams sp = null;
            // Starts at 1 and is overwritten from a matching duplicate row in the merge loop.
            decimal sBarcodeQty = 1M;

            // if we did not pass in a TextToSearch
            // then we want to return all items which
            // are not deleted (if IncludeDeleted is false)
            // or all items (which is what we want if IncludeDeleted is true)

            // if we did pass in something to search for (TextToSearch,
            // then search everything (if IncludeDeleted is true) or
            // search only non-deleted types (if IncludeDeleted is false)

            // if no search is specified and IncludeDeleted is false
            // we want to find all records with fBarcodeQty = 1 and fDeleted = false
            // otherwise, no items would be returned from the search

            if (TextToSearch.Length == 0)
            {
                // Including deleted items leaves fDeleted unset. Only the company, barcode
                // quantity, and whichever of brand and vendor were supplied are filtered.
                if (IncludeDeleted)
                {
                    if ((!string.IsNullOrEmpty(brandDescription)) && (!string.IsNullOrEmpty(vendorName)))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            fVendorName = vendorName,
                            fBarcodeQty = qty
                        };
                    }
                    else if (!string.IsNullOrEmpty(brandDescription))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            fBarcodeQty = qty
                        };
                    }
                    else if (!string.IsNullOrEmpty(vendorName))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fVendorName = vendorName,
                            fBarcodeQty = qty
                        };
                    }
                    else
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBarcodeQty = qty
                        };
                    }
                }
                else
                {
                    // Default for the non-deleted case. Every path of the brand and vendor tests
                    // below assigns sp again, with fDeleted = false kept in each.
                    sp = new SearchProductWildCard.SelectParams
                    {
                        fkCompanyId = this.CompanyId,
                        fDeleted = false,
                        fBarcodeQty = qty
                    };

                    if ((!string.IsNullOrEmpty(brandDescription)) && (!string.IsNullOrEmpty(vendorName)))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            fVendorName = vendorName,
                            fDeleted = false,
                            fBarcodeQty = qty
                        };
                    }
                    else if (!string.IsNullOrEmpty(brandDescription))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            fDeleted = false,
                            fBarcodeQty = qty
                        };
                    }
                    else if (!string.IsNullOrEmpty(vendorName))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fVendorName = vendorName,
                            fDeleted = false,
                            fBarcodeQty = qty
                        };
                    }
                    else
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fDeleted = false,
                            fBarcodeQty = qty
                        };
                    }
                }
                // With no search text there is no barcode to match in the merge loop, so the
                // barcode quantity copy is switched off.
                NeedBarcodeQty = false;
            }
            else
            {
                // With text, fBarcodeQty is not filtered. The text is wrapped in asterisks so the
                // query matches it anywhere within a field.
                if (IncludeDeleted)
                {
                    if ((!string.IsNullOrEmpty(brandDescription)) && (!string.IsNullOrEmpty(vendorName)))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            fVendorName = vendorName,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }
                    else if (!string.IsNullOrEmpty(brandDescription))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }
                    else if (!string.IsNullOrEmpty(vendorName))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fVendorName = vendorName,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }
                    else
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }
                }
                else
                {
                    // Default for searching non-deleted items. Every path of the brand and vendor
                    // tests below assigns sp again.
                    sp = new SearchProductWildCard.SelectParams
                    {
                        fkCompanyId = this.CompanyId,
                        TextToSearch = "*" + TextToSearch + "*",
                        fDeleted = false
                    };

                    // IncludeDeleted is false or deleted items will be returned from the search
                    if ((!string.IsNullOrEmpty(brandDescription)) && (!string.IsNullOrEmpty(vendorName)))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            fVendorName = vendorName,
                            fDeleted = false,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }
                    else if (!string.IsNullOrEmpty(brandDescription))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fBrandDescription = brandDescription,
                            fDeleted = false,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }
                    else if (!string.IsNullOrEmpty(vendorName))
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fVendorName = vendorName,
                            fDeleted = false,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }
                    else
                    {
                        sp = new SearchProductWildCard.SelectParams
                        {
                            fkCompanyId = this.CompanyId,
                            fDeleted = false,
                            TextToSearch = "*" + TextToSearch + "*"
                        };
                    }

                }
            }

            // Exactly one query runs, using whichever parameter set the branches above produced.
            List<SearchProductWildCard> searchresults = SearchProductWildCard.Select(sp);

            // The first row for each item is kept. Later rows for the same item are only used to
            // supply a barcode quantity.
            foreach (SearchProductWildCard swc in searchresults)
            {
				if (itemIDs.Contains(swc.InventoryItemId))
				{
                    // Only applies when the caller asked for barcode quantities and the search
                    // text was non-empty.
                    if (NeedBarcodeQty)
                    {
						//loop back and just copy the fBarcodeQty over
						//the search engine should have only returned 2 records if
						//we have a barcode quantity (e.g. 6 in 1 row so 6 barcodes in next row)
						if (TextToSearch == swc.fBarcode)
						{
                            // The copy happens only when the duplicate's barcode equals the search
                            // text exactly. A wildcard-only match does not change the kept row.
                            sBarcodeQty = swc.fBarcodeQty;
							// Find returns the first row with this item id, which is the one kept
							// earlier. Its fBarcodeQty is changed in place inside results.
							SearchProductWildCard swc2 = results.Find(x => x.InventoryItemId == swc.InventoryItemId);
							if (swc2 != null)
							{
								swc2.fBarcodeQty = sBarcodeQty;
							}
						}
                    }
                    // Duplicates are never added to results, whether or not a quantity was copied.
                    continue;
				}
				results.Add(swc);
				itemIDs.Add(swc.InventoryItemId);
			}
			return results;
		}

		/// <summary>
		/// A null EmployeeId is passed through, together with the company id.
		/// </summary>
		public List<SearchEmployees> SearchEmployees(int? EmployeeId = null)
		{
			return InventoryData.Manager.SearchEmployees.Select(new SearchEmployees.SelectParams
				{
					fkCompanyId = this.CompanyId,
					EmployeeId = EmployeeId,
				}
				);
		}

		/// <summary>
		/// Passes only the company id to the selected product lists query.
		/// </summary>
		public List<SearchSelectedProductLists> SearchSelectedProductLists()
		{
			return InventoryData.Manager.SearchSelectedProductLists.Select(new SearchSelectedProductLists.SelectParams
				{
					fkCompanyId = this.CompanyId,
				}
				);
		}

        
        /// <summary>
        /// Returns true as soon as the tracking query yields any row for the item, and false when
        /// it yields none. The query is keyed only by item id, not by company.
        /// </summary>
        public bool checkQOHTracking(int itemID)
        {
            bool status = false;
            SearchInventoryTracking.SelectParams sp = new SearchInventoryTracking.SelectParams();
            sp.fkInventoryItemId = itemID;
            foreach (SearchInventoryTracking sit in SearchInventoryTracking.Select(sp))
            {
                status = true;
                return status;
            }
            return status;
        }


		/// <summary>
		/// Builds an employee owned by this company. The remaining constructor values are zeros and
		/// empty strings.
		/// </summary>
		public tblEmployee InitializedEmployee()
		{
			return new tblEmployee(CompanyId, 0, 0, 0, "", "", "");
		}

		/// <summary>
		/// Defaults for a new item. Purchase and sell units are both Each, with one sell unit per
		/// purchase unit, and the minimum purchase quantity is 1. The maximum on hand is 1 and the
		/// reorder point is 0. Cost and price methods come from the PriceCalculation defaults.
		/// </summary>
		public tblInventoryItem InitializedInventoryItem()
		{
			return new tblInventoryItem
			{
				fkCompanyId = this.CompanyId,

				fCostCalculationMethod = PriceCalculation.DefaultOwnCostCalculationMethod,
				fPriceCalculationMethod = PriceCalculation.DefaultOwnPriceCalculationMethod,

				fPurchaseUnitOfMeasure = "Each",
				fSellUnitOfMeasure = "Each",

				fMaximumQuantityOnHandAllowed = 1.0M,
				fMinimumQuantityReorderPoint = 0.0M,
				fMinimumPurchaseQuantity = 1.0M,
                fNumberOfSellUnitsPerPurchaseUnit = 1.0M,
			};

		}

		/// <summary>
		/// Requires a logged-in employee and account and a vendor with a VendorId. Reading .Value
		/// on any null nullable id throws InvalidOperationException. The status is the account's
		/// Draft status, obtained through CreateOrGetPurchaseOrderStatus. The creation time is
		/// stored as ticks, matching the tick-based date filters above. The vendor's name is stored
		/// on the order as its vendor description.
		/// </summary>
		public tblPurchaseOrder InitializedPurchaseOrder(tblVendor Vendor)
		{
			tblPurchaseOrder po = new tblPurchaseOrder { fkCompanyId = this.CompanyId, };
			po.fkEmployeeId = Session.LoginEmployee.EmployeeId.Value;
			po.fkVendorId = Vendor.VendorId.Value;
			po.fkPurchaseOrderStatusId = new Account(Session.LoginAccount.AccountId.Value).CreateOrGetPurchaseOrderStatus(GlobalStrings.PurchaseOrderStatus_Draft).PurchaseOrderStatusId.Value;
			po.fDateCreated = DateTime.Now.Ticks;
			po.fVendorDescription = Vendor.fVendorName;
			return po;
		}

		/// <summary>
		/// Same preconditions as InitializedPurchaseOrder. The audit gets the account's Draft audit
		/// status, the logged-in employee, and the current time in ticks.
		/// </summary>
		public tblAudit InitializedAudit()
		{
			tblAudit a = new tblAudit { fkCompanyId = this.CompanyId, };
			a.fkEmployeeId = Session.LoginEmployee.EmployeeId.Value;
			a.fkAuditStatusId = new Account(Session.LoginAccount.AccountId.Value).CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Draft).AuditStatusId.Value;
			a.fDateCreated = DateTime.Now.Ticks;
			return a;
		}

		/// <summary>
		/// The arguments are positional and must follow the SearchInventoryItems constructor's
		/// parameter order exactly. Only the company id comes from this instance.
		/// </summary>
		public SearchInventoryItems InitializedSearchInventoryItem()
		{
			return new SearchInventoryItems
			(
				null,
				0,
				0,
				CompanyId,
				"",
				"",
				"",
				"",
				"",
				"",
				0.0M,
				0.0M,
				"UOC",
				"UOP",
				0.0M,
				0.0M,
				0.0M,
				0.0M,
				"Active",
				0.0M,
				0.0M,
				1.0M,
				"Each",
				1.0M,
				"Each",
				1.0M,
				false,
				false,
				false,
				0.0M,
				0.0M,
				false,
				0.0M,
				false,
				false,
				false,
				false,
				1.0M,
				"Each",
				null,
				false,
                null,
                false
			);
		}

		/// <summary>
		/// Starts from the account-level defaults in Session.AccountData, then sets this company as
		/// the owner. The selected-vendor variant below does the same.
		/// </summary>
		public tblCompanyAvailableVendors InitializedCompanyAvailableVendor()
		{
			tblCompanyAvailableVendors item = Session.AccountData.InitializedCompanyAvailableVendor();
			item.fkCompanyId = this.CompanyId;

			return item;
		}

		public tblCompanySelectedVendors InitializedCompanySelectedVendor()
		{
			tblCompanySelectedVendors item = Session.AccountData.InitializedCompanySelectedVendor();
			item.fkCompanyId = this.CompanyId;

			return item;
		}

		/// <summary>
		/// The link record is committed immediately. There is no check here for an existing link to
		/// the same vendor.
		/// </summary>
		public void AddAvailableVendor(tblVendor Vendor)
		{
			tblCompanyAvailableVendors item = InitializedCompanyAvailableVendor();
			item.fkVendor = Vendor;
			item.Commit();
		}

		public void AddSelectedVendor(tblVendor Vendor)
		{
			tblCompanySelectedVendors item = InitializedCompanySelectedVendor();
			item.fkVendor = Vendor;
			item.Commit();
		}

		/// <summary>
		/// The available-contact link also stores the logged-in account id, which
		/// Session.LoginAccount must provide. The selected-contact link below uses only the company
		/// and contact ids.
		/// </summary>
		public void AddAvailableVendorContact(tblVendorContact VendorContact )
		{
			int vendorContactId = VendorContact.VendorContactId.Value;
			int sCompanyId = CompanyId;
			int sAccountId = Session.LoginAccount.AccountId.Value;
			tblCompanyAvailableVendorContacts item = new tblCompanyAvailableVendorContacts(sAccountId, sCompanyId, vendorContactId);
			item.Commit();
		}

		public void AddSelectedVendorContact(tblVendorContact VendorContact)
		{
            int vendorContactId = VendorContact.VendorContactId.Value;
			tblCompanySelectedVendorContacts item = new tblCompanySelectedVendorContacts(CompanyId, vendorContactId);
			item.Commit();
		}

		/// <summary>
		/// Like the contact links, the available product-list link includes the logged-in account
		/// id. The selected link below takes only the company and list ids. Both commit at once.
		/// </summary>
		public void AddAvailableVendorProductList(tblVendorProductList ProductList)
		{
			int vendorProductsListId = ProductList.VendorProductListId.Value;
			int sCompanyId = CompanyId;
			int sAccountId = Session.LoginAccount.AccountId.Value;
			tblCompanyAvailableVendorProductLists item = new tblCompanyAvailableVendorProductLists(sAccountId, sCompanyId, vendorProductsListId);
			item.Commit();
		}

		public void AddSelectedVendorProductList(tblVendorProductList ProductList)
		{
            int vendorProductsListId = ProductList.VendorProductListId.Value;
			tblCompanySelectedVendorProductLists item = new tblCompanySelectedVendorProductLists(CompanyId, vendorProductsListId);
			item.Commit();
		}
	}
}

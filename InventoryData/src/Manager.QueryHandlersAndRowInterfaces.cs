/*
 * Declares the two delegate shapes through which Manager runs SQL text, and a set of nested
 * interfaces that each list one table's columns as typed properties. SQLServerLayer and
 * SQLiteServerLayer supply the actual functions by assigning them to Manager's handler fields in
 * their SetupHandlers methods, so one of those must run before any query goes out. Query results
 * come back untyped, as one object array per row in column order.
 */
using System.Collections.Generic;
using System;
using InventoryData;

namespace InventoryData
{
	public partial class Manager
	{
		/// <summary>
		/// Runs a statement that returns no rows and gives back the int result that the active
		/// layer's command reports.
		/// </summary>
		public delegate int NonQueryHandler(string query);
		/// <summary>
		/// columnTypes matters only to the SQLite layer, which converts each string field to the
		/// matching type when the array length equals the column count and otherwise returns raw
		/// strings; the SQL Server layer returns provider values as read. A database null stays
		/// null in either layer.
		/// </summary>
		public delegate List<object[]> QueryHandler(string query, Type[] columnTypes);

		/// <summary>
		/// Every property type across these interfaces (int, int?, decimal, decimal?, bool, string,
		/// DateTime?) is within the set the SQLite converter accepts, so if these types are passed
		/// as columnTypes they never reach its unknown-type exception.
		/// </summary>
		public interface ItblPurchaseOrderReceiptLineItem
		{
			int? PurchaseOrderReceiptLineItemId { get; set; }
			int fkPurchaseOrderReceiptId { get; set; }
			int fkPurchaseOrderLineItemId { get; set; }
			int fQuantityOrdered { get; set; }
			int fQuantityReceived { get; set; }
			int fQuantityBackOrdered { get; set; }
			decimal fCostEach { get; set; }
			decimal fTotalCost { get; set; }
			bool fTaxable { get; set; }
			int fSequence { get; set; }
		}

		public interface ItblPurchaseOrderStatus
		{
			int? PurchaseOrderStatusId { get; set; }
			int fkCreatedByAccountId { get; set; }
			string fPurchaseOrderStatusDescription { get; set; }
			int fSequence { get; set; }
		}

		public interface ItblSupercededProduct
		{
			int? SupercededProductId { get; set; }
			int fkCreatedByAccountId { get; set; }
			int fkOldProductId { get; set; }
			int fkNewProductId { get; set; }
		}

		public interface ItblTax
		{
			int? TaxId { get; set; }
			int fkCompanyId { get; set; }
			string fTaxPurpose { get; set; }
			decimal fTaxRate { get; set; }
			int? fkInventoryItemId { get; set; }
			decimal? fCustomTaxRate { get; set; }
			decimal? fFreight { get; set; }
			decimal? fLoss { get; set; }
			decimal? fAdditional { get; set; }
			decimal? fExtraDiscount { get; set; }
			int? fModifiedBy { get; set; }
			DateTime? fDateModified { get; set; }
		}

		public interface ItblUOM
		{
			int? UOMId { get; set; }
			int? fkCreatedByAccountId { get; set; }
			string fAbbreviation { get; set; }
			string fDescription { get; set; }
			string fPluralDescription { get; set; }
			decimal fConversionFactor { get; set; }
			string fMeasurementType { get; set; }
			int fSortOrder { get; set; }
		}

		public interface ItblVehicle
		{
			int? VehicleId { get; set; }
			string fVIN { get; set; }
			string fYear { get; set; }
			string fMake { get; set; }
			string fModel { get; set; }
			string fVehicleType { get; set; }
			string fVehicleDescription { get; set; }
			string fVehicleLicense { get; set; }
			string fVehicleLicenseState { get; set; }
			int fMileage { get; set; }
			string fColorFamily { get; set; }
			string fColorDescription { get; set; }
			string fColorCode { get; set; }
			string fVehicleNotes { get; set; }
		}

		public interface ItblVendor
		{
			int? VendorId { get; set; }
			int fkCreatedByAccountId { get; set; }
			string fVendorName { get; set; }
		}

		public interface ItblVendorContact
		{
			int? VendorContactId { get; set; }
			int fkCreatedByAccountId { get; set; }
			int fkVendorId { get; set; }
			int fkContactInformationId { get; set; }
		}

		public interface ItblVendorProductList
		{
			int? VendorProductListId { get; set; }
			int fkCreatedByAccountId { get; set; }
			int fkVendorId { get; set; }
			string fVendorProductListDescription { get; set; }
		}

		public interface ItblVendorProductListProducts
		{
			int? VendorProductListProductsId { get; set; }
			int fkVendorProductListId { get; set; }
			int fkProductId { get; set; }
			decimal fReferenceCost { get; set; }
			decimal fReferencePrice { get; set; }
			decimal fMinimumPurchaseQuantity { get; set; }
			string fPurchaseUnitOfMeasure { get; set; }
			decimal fMinimumSellQuantity { get; set; }
			string fSellUnitOfMeasure { get; set; }
			decimal fNumberOfSellUnitsPerPurchaseUnit { get; set; }
		}
	}
} // end of root namespace

/*
 * Declares the private field store and the search-criteria shape for purchase order records.
 * Properties holds one record's values plus two lists that serialization skips. ColumnTypes gives
 * one CLR type for each of those value fields, in the same order. SelectParams repeats the same
 * fields as nullable criteria.
 */
using System;

namespace InventoryData {
	public partial class Manager {
		public partial class glPurchaseOrders_tblPurchaseOrder: MVC.Model, IglPurchaseOrders_tblPurchaseOrder {
			/// <summary>
			/// Both list fields are marked NonSerialized, so a deserialized copy holds null in each
			/// and any accessor over them has to create them again; every other field travels with
			/// the object.
			/// </summary>
			[Serializable]
			private class Properties {
				[NonSerialized]
				public System.Collections.Generic.List<glPurchaseOrders_tblPurchaseOrder> Items;
				[NonSerialized]
				public Equin.ApplicationFramework.BindingListView<glPurchaseOrders_tblPurchaseOrder> BindingListItems;
				public int PurchaseOrderId;
				public int fkCompanyId;
				public int fkVendorId;
				public int fkEmployeeId;
				public int fkPurchaseOrderStatusId;
				public string fPurchaseOrderNumber = String.Empty;
				/// <summary>
				/// fDateCreated, DateFromCreated and DateToCreated are plain Int64 and read 0 when
				/// unset, while fDateClosed, DateFromClosed, DateToClosed, fDateSubmitted and
				/// fDateLastReceipt are nullable and start as null.
				/// </summary>
				public System.Int64 fDateCreated;
				public System.Nullable<System.Int64> fDateClosed = null;
				public string srchPurchaseOrderStatusDescription = String.Empty;
				public System.Int64 DateFromCreated;
				public System.Int64 DateToCreated;
				public System.Nullable<System.Int64> DateFromClosed = null;
				public System.Nullable<System.Int64> DateToClosed = null;
				public string fMessage = String.Empty;
				public decimal fTotalCost;
				public decimal fTaxRate;
				public decimal fTotalTaxes;
				public decimal fGrandTotal;
				public string fEDIMethod = String.Empty;
				public string fEDIParameter = String.Empty;
				public int fkBillToId;
				public string fVendorDescription = String.Empty;
				public System.Nullable<System.Int64> fDateSubmitted = null;
				public System.Nullable<System.Int64> fDateLastReceipt = null;
				public decimal fTotalReceived;
				public decimal fTotalBackOrdered;
				public decimal fTotalCancelled;
				public int fTotalItemCount;
				public int fTotalLineItemCount;
				/// <summary>
				/// The other string fields start as String.Empty, but fShipper and
				/// fShipperTrackingNumber start as null, so code that reads them must allow for
				/// null.
				/// </summary>
				public string fShipper = null;
				public string fShipperTrackingNumber = null;
			}
			/// <summary>
			/// Thirty-one entries, one for each value field of Properties from PurchaseOrderId to
			/// fShipperTrackingNumber in declaration order, so adding, removing or reordering a
			/// field means changing this array at the same position.
			/// </summary>
			private static System.Type[] ColumnTypes = new System.Type[] {
				typeof(System.Int32),
				typeof(System.Int32),
				typeof(System.Int32),
				typeof(System.Int32),
				typeof(System.Int32),
				typeof(string),
				typeof(System.Int64),
				typeof(System.Nullable<System.Int64>),
				typeof(string),
				typeof(System.Int64),
				typeof(System.Int64),
				typeof(System.Nullable<System.Int64>),
				typeof(System.Nullable<System.Int64>),
				typeof(string),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(string),
				typeof(string),
				typeof(int),
				typeof(string),
				typeof(System.Nullable<System.Int64>),
				typeof(System.Nullable<System.Int64>),
				typeof(decimal),
				typeof(decimal),
				typeof(decimal),
				typeof(int),
				typeof(int),
				typeof(string),
				typeof(string)
			};
			/// <summary>
			/// Every field starts as null and has a nullable or reference type, so a criterion left
			/// unset can be told apart from an explicit zero, empty string or zero amount.
			/// </summary>
			public class SelectParams {
				public System.Nullable<int> PurchaseOrderId = null;
				public System.Nullable<int> fkCompanyId = null;
				public System.Nullable<int> fkVendorId = null;
				public System.Nullable<int> fkEmployeeId = null;
				public System.Nullable<int> fkPurchaseOrderStatusId = null;
				public string fPurchaseOrderNumber = null;
				public System.Nullable<System.Int64> fDateCreated = null;
				public System.Nullable<System.Int64> fDateClosed = null;
				public string srchPurchaseOrderStatusDescription = null;
				public System.Nullable<System.Int64> DateFromCreated = null;
				public System.Nullable<System.Int64> DateToCreated = null;
				public System.Nullable<System.Int64> DateFromClosed = null;
				public System.Nullable<System.Int64> DateToClosed = null;
				public string fMessage = null;
				public System.Nullable<decimal> fTotalCost = null;
				public System.Nullable<decimal> fTaxRate = null;
				public System.Nullable<decimal> fTotalTaxes = null;
				public System.Nullable<decimal> fGrandTotal = null;
				public string fEDIMethod = null;
				public string fEDIParameter = null;
				public System.Nullable<int> fkBillToId = null;
				public string fVendorDescription = null;
				public System.Nullable<System.Int64> fDateSubmitted = null;
				public System.Nullable<System.Int64> fDateLastReceipt = null;
				public System.Nullable<decimal> fTotalReceived = null;
				public System.Nullable<decimal> fTotalBackOrdered = null;
				public System.Nullable<decimal> fTotalCancelled = null;
				public System.Nullable<int> fTotalItemCount = null;
				public System.Nullable<int> fTotalLineItemCount = null;
				public string fShipper = null;
				public string fShipperTrackingNumber = null;
			}
		}
	}
}

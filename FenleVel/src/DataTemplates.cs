/*
 * Defines record types that carry invoice line items, invoice tax rows and static account settings
 * between data readers and the rest of the program. InvoiceDetail stores every value in a private
 * field bag and exposes it through pass-through properties. It can be filled by copying same-named
 * properties from another object, or by column position from a data reader. Its nested list type
 * fills itself by column name from every remaining reader row. InvoiceTax loads one tax row and
 * builds the SQL text that writes its total back. LORRETORUserSettings holds process-wide
 * connection values and returns user credentials only when an account settings object has been
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
namespace FenleVel
{
	public class InvoiceDetail
	{
		/// <summary>
		/// Single backing store for all public properties; its string fields start as empty
		/// strings, so an unset string property reads "" rather than null.
		/// </summary>
		Properties Property = new Properties();
		public InvoiceDetail() { }

		/// <summary>
		/// Precondition: o's runtime type must expose a readable property for every public property
		/// of this class, with an assignable type. GetProperty returns null for a missing name, so
		/// the chained GetValue call throws, and SetValue throws on a type mismatch.
		/// </summary>
		public InvoiceDetail(object o)
		{
			// GetProperties returns public properties only, so the private Property field is not
			// copied; each value goes through the setters into the new backing store.
			foreach (PropertyInfo p in this.GetType().GetProperties())
			{
				p.SetValue(this, o.GetType().GetProperty(p.Name).GetValue(o, null), null);
			}
		}

		/// <summary>
		/// The IDataReader constructor pairs columns with these properties by position as
		/// GetProperties returns them, so inserting or reordering properties can change which
		/// column lands in which property.
		/// </summary>
		public int fpkID_InvoiceDetail
		{
			get { return this.Property.fpkID_InvoiceDetail; }
			set { this.Property.fpkID_InvoiceDetail = value; }
		}
		public int ffkID_InvoiceHeader
		{
			get { return this.Property.ffkID_InvoiceHeader; }
			set { this.Property.ffkID_InvoiceHeader = value; }
		}
		public int ffkID_Product
		{
			get { return this.Property.ffkID_Product; }
			set { this.Property.ffkID_Product = value; }
		}
		public string ffkID_HourType
		{
			get { return this.Property.ffkID_HourType; }
			set { this.Property.ffkID_HourType = value; }
		}
		public int ffkID_MSGMemory
		{
			get { return this.Property.ffkID_MSGMemory; }
			set { this.Property.ffkID_MSGMemory = value; }
		}
		public decimal fTotalQuantity
		{
			get { return this.Property.fTotalQuantity; }
			set { this.Property.fTotalQuantity = value; }
		}
		public decimal fOrig_Quantity
		{
			get { return this.Property.fOrig_Quantity; }
			set { this.Property.fOrig_Quantity = value; }
		}
		public decimal fUnitPrice
		{
			get { return this.Property.fUnitPrice; }
			set { this.Property.fUnitPrice = value; }
		}
		public decimal fOrig_UnitPrice
		{
			get { return this.Property.fOrig_UnitPrice; }
			set { this.Property.fOrig_UnitPrice = value; }
		}
		public decimal fAdjustmentPercentage
		{
			get { return this.Property.fAdjustmentPercentage; }
			set { this.Property.fAdjustmentPercentage = value; }
		}
		public decimal fExtendedPrice
		{
			get { return this.Property.fExtendedPrice; }
			set { this.Property.fExtendedPrice = value; }
		}
		public decimal fDefaultQuantity
		{
			get { return this.Property.fDefaultQuantity; }
			set { this.Property.fDefaultQuantity = value; }
		}
		public decimal fQuantityPerHour
		{
			get { return this.Property.fQuantityPerHour; }
			set { this.Property.fQuantityPerHour = value; }
		}
		public decimal fPrepaymentAmount
		{
			get { return this.Property.fPrepaymentAmount; }
			set { this.Property.fPrepaymentAmount = value; }
		}
		public bool fCalculateQuantity
		{
			get { return this.Property.fCalculateQuantity; }
			set { this.Property.fCalculateQuantity = value; }
		}
		public int fSortOrder
		{
			get { return this.Property.fSortOrder; }
			set { this.Property.fSortOrder = value; }
		}
		public string fProductName
		{
			get { return this.Property.fProductName; }
			set { this.Property.fProductName = value; }
		}
		public string fBrand
		{
			get { return this.Property.fBrand; }
			set { this.Property.fBrand = value; }
		}
		public string fPartNumber
		{
			get { return this.Property.fPartNumber; }
			set { this.Property.fPartNumber = value; }
		}
		public string fPackagedAs
		{
			get { return this.Property.fPackagedAs; }
			set { this.Property.fPackagedAs = value; }
		}
		public string fSupplier
		{
			get { return this.Property.fSupplier; }
			set { this.Property.fSupplier = value; }
		}
		public string fTextComment
		{
			get { return this.Property.fTextComment; }
			set { this.Property.fTextComment = value; }
		}
		public bool fShowAsHeader
		{
			get { return this.Property.fShowAsHeader; }
			set { this.Property.fShowAsHeader = value; }
		}
		public bool fIsText
		{
			get { return this.Property.fIsText; }
			set { this.Property.fIsText = value; }
		}
		public bool fUserEditedDescription
		{
			get { return this.Property.fUserEditedDescription; }
			set { this.Property.fUserEditedDescription = value; }
		}
		public bool fUserEditedPrice
		{
			get { return this.Property.fUserEditedPrice; }
			set { this.Property.fUserEditedPrice = value; }
		}
		public bool fUserEditedQuantity
		{
			get { return this.Property.fUserEditedQuantity; }
			set { this.Property.fUserEditedQuantity = value; }
		}
		public bool fIsSubstituteProduct
		{
			get { return this.Property.fIsSubstituteProduct; }
			set { this.Property.fIsSubstituteProduct = value; }
		}
		public bool fNonChargeable
		{
			get { return this.Property.fNonChargeable; }
			set { this.Property.fNonChargeable = value; }
		}
		public decimal fCost
		{
			get { return this.Property.fCost; }
			set { this.Property.fCost = value; }
		}
		public bool fIsPaintComponent
		{
			get { return this.Property.fIsPaintComponent; }
			set { this.Property.fIsPaintComponent = value; }
		}
		public bool fIsTaxable
		{
			get { return this.Property.fIsTaxable; }
			set { this.Property.fIsTaxable = value; }
		}
		public string fProductType
		{
			get { return this.Property.fProductType; }
			set { this.Property.fProductType = value; }
		}
		public decimal fMSGRatioValue
		{
			get { return this.Property.fMSGRatioValue; }
			set { this.Property.fMSGRatioValue = value; }
		}
		public bool fUseMSGRatioValue
		{
			get { return this.Property.fUseMSGRatioValue; }
			set { this.Property.fUseMSGRatioValue = value; }
		}
		public decimal fExtendedCost
		{
			get { return this.Property.fExtendedCost; }
			set { this.Property.fExtendedCost = value; }
		}
		public bool fDontShow
		{
			get { return this.Property.fDontShow; }
			set { this.Property.fDontShow = value; }
		}
		public string fOrig_ProductName
		{
			get { return this.Property.fOrig_ProductName; }
			set { this.Property.fOrig_ProductName = value; }
		}
		/// <summary>
		/// The name-based list constructor does not read this or the following property, so rows
		/// loaded that way keep 0 here.
		/// </summary>
		public decimal fProductUsageFactor
		{
			get { return this.Property.fProductUsageFactor; }
			set { this.Property.fProductUsageFactor = value; }
		}
		public decimal fOrig_QuantityPerHour
		{
			get { return this.Property.fOrig_QuantityPerHour; }
			set { this.Property.fOrig_QuantityPerHour = value; }
		}
		/// <summary>
		/// Copies the reader's current row and does not call Read, so the caller must have
		/// positioned the reader first. Column i goes into the i-th reflected property, with no
		/// name check.
		/// </summary>
		public InvoiceDetail(IDataReader dr)
		{
			PropertyInfo[] pi = this.GetType().GetProperties();
			for (int i = 0; i < dr.FieldCount; i++)
			{
				// DBNull columns are skipped and keep their defaults. Columns beyond the property
				// count are ignored, so a reader with more columns than properties does not throw.
				if (!dr.IsDBNull(i) && pi.Length > i)
				{
					// SetValue does not convert double to decimal, so floating-point columns are
					// converted first. A double 12.5 in column 5 becomes 12.5m in property 5; any
					// other type must already match the property's type.
					if (dr[i].GetType().Name.ToString() == "Double")
						pi[i].SetValue(this, Convert.ToDecimal(dr[i]), null);
					else
						pi[i].SetValue(this, dr[i], null);
				}
			}
		}


        /// <summary>
        /// Nested inside InvoiceDetail, so outside code names it InvoiceDetail.InvoiceDetailList.
        /// </summary>
        public class InvoiceDetailList : List<InvoiceDetail>
		{

			/// <summary>
			/// Consumes every remaining row of the reader and leaves it positioned past the end.
			/// Columns are looked up by name, so each named column must exist. A DBNull in a
			/// numeric or boolean column makes Convert throw, while DBNull in a string column
			/// becomes "".
			/// </summary>
			public InvoiceDetailList(IDataReader dr)
			{
				while (dr.Read())
				{
					InvoiceDetail o = new InvoiceDetail();
					o.fpkID_InvoiceDetail = (Convert.ToInt32(dr["fpkID_InvoiceDetail"]));
					o.ffkID_InvoiceHeader = (Convert.ToInt32(dr["ffkID_InvoiceHeader"]));
					o.ffkID_Product = (Convert.ToInt32(dr["ffkID_Product"]));
					o.ffkID_HourType = (dr["ffkID_HourType"].ToString());
					o.ffkID_MSGMemory = (Convert.ToInt32(dr["ffkID_MSGMemory"]));
					o.fTotalQuantity = (Convert.ToDecimal(dr["fTotalQuantity"]));
					o.fOrig_Quantity = (Convert.ToDecimal(dr["fOrig_Quantity"]));
					o.fUnitPrice = (Convert.ToDecimal(dr["fUnitPrice"]));
					o.fOrig_UnitPrice = (Convert.ToDecimal(dr["fOrig_UnitPrice"]));
					o.fAdjustmentPercentage = (Convert.ToDecimal(dr["fAdjustmentPercentage"]));
					o.fExtendedPrice = (Convert.ToDecimal(dr["fExtendedPrice"]));
					o.fDefaultQuantity = (Convert.ToDecimal(dr["fDefaultQuantity"]));
					o.fQuantityPerHour = (Convert.ToDecimal(dr["fQuantityPerHour"]));
					o.fPrepaymentAmount = (Convert.ToDecimal(dr["fPrepaymentAmount"]));
					o.fCalculateQuantity = (Convert.ToBoolean(dr["fCalculateQuantity"]));
					o.fSortOrder = (Convert.ToInt32(dr["fSortOrder"]));
					o.fProductName = (dr["fProductName"].ToString());
					o.fBrand = (dr["fBrand"].ToString());
					o.fPartNumber = (dr["fPartNumber"].ToString());
					o.fPackagedAs = (dr["fPackagedAs"].ToString());
					o.fSupplier = (dr["fSupplier"].ToString());
					o.fTextComment = (dr["fTextComment"].ToString());
					o.fShowAsHeader = (Convert.ToBoolean(dr["fShowAsHeader"]));
					o.fIsText = (Convert.ToBoolean(dr["fIsText"]));
					o.fUserEditedDescription = (Convert.ToBoolean(dr["fUserEditedDescription"]));
					o.fUserEditedPrice = (Convert.ToBoolean(dr["fUserEditedPrice"]));
					o.fUserEditedQuantity = (Convert.ToBoolean(dr["fUserEditedQuantity"]));
					o.fIsSubstituteProduct = (Convert.ToBoolean(dr["fIsSubstituteProduct"]));
					o.fNonChargeable = (Convert.ToBoolean(dr["fNonChargeable"]));
					o.fCost = (Convert.ToDecimal(dr["fCost"]));
					o.fIsPaintComponent = (Convert.ToBoolean(dr["fIsPaintComponent"]));
					o.fIsTaxable = (Convert.ToBoolean(dr["fIsTaxable"]));
					o.fProductType = (dr["fProductType"].ToString());
					o.fMSGRatioValue = (Convert.ToDecimal(dr["fMSGRatioValue"]));
					o.fUseMSGRatioValue = (Convert.ToBoolean(dr["fUseMSGRatioValue"]));
					o.fExtendedCost = (Convert.ToDecimal(dr["fExtendedCost"]));
					o.fDontShow = (Convert.ToBoolean(dr["fDontShow"]));
					o.fOrig_ProductName = (dr["fOrig_ProductName"].ToString());
					this.Add(o);
				}
			}

			/// <summary>
			/// Adds the given instances themselves, so changes made through the list are seen by
			/// the array's holders.
			/// </summary>
			public InvoiceDetailList(InvoiceDetail[] InvoiceDetails)
			{
				foreach (InvoiceDetail o in InvoiceDetails)
				{
					this.Add(o);
				}
			}

			public InvoiceDetailList() { }
			/// <summary>
			/// Each element becomes a new InvoiceDetail through the reflection copy constructor, so
			/// every element must meet that constructor's property requirements.
			/// </summary>
			public InvoiceDetailList(object[] InvoiceDetails)
			{
				foreach (object d in InvoiceDetails)
				{
					InvoiceDetail o = new InvoiceDetail(d);
					this.Add(o);
				}
			}


		}


		/// <summary>
		/// Plain value holder kept private so that values are only reachable through
		/// InvoiceDetail's properties.
		/// </summary>
		private class Properties
		{
			public int fpkID_InvoiceDetail;
			public int ffkID_InvoiceHeader;
			public int ffkID_Product;
			public string ffkID_HourType = string.Empty;
			public int ffkID_MSGMemory;
			public decimal fTotalQuantity;
			public decimal fOrig_Quantity;
			public decimal fUnitPrice;
			public decimal fOrig_UnitPrice;
			public decimal fAdjustmentPercentage;
			public decimal fExtendedPrice;
			public decimal fDefaultQuantity;
			public decimal fQuantityPerHour;
			public decimal fPrepaymentAmount;
			public bool fCalculateQuantity;
			public int fSortOrder;
			public string fProductName = string.Empty;
			public string fBrand = string.Empty;
			public string fPartNumber = string.Empty;
			public string fPackagedAs = string.Empty;
			public string fSupplier = string.Empty;
			public string fTextComment = string.Empty;
			public bool fShowAsHeader;
			public bool fIsText;
			public bool fUserEditedDescription;
			public bool fUserEditedPrice;
			public bool fUserEditedQuantity;
			public bool fIsSubstituteProduct;
			public bool fNonChargeable;
			public decimal fCost;
			public bool fIsPaintComponent;
			public bool fIsTaxable;
			public string fProductType = string.Empty;
			public decimal fMSGRatioValue;
			public bool fUseMSGRatioValue;
			public decimal fExtendedCost;
			public bool fDontShow;
			public string fOrig_ProductName = string.Empty;
			public decimal fProductUsageFactor;
			public decimal fOrig_QuantityPerHour;
		}
	}

	/// <summary>
	/// One tax line of an invoice. Only Apply, TaxRate and TaxTotal are public; the header id,
	/// purpose, code and sort order are kept for internal use by UpdateText.
	/// </summary>
	public class InvoiceTax
	{

		public bool Apply
		{
			get { return Property.Apply; }
			set { Property.Apply = value; }
		}
		

		public decimal TaxRate
		{
			get { return Property.TaxRate; }
			set { Property.TaxRate = value; }
		}
		
		public decimal TaxTotal
		{
			get { return Property.TaxTotal; }
			set { Property.TaxTotal = value; }
		}

		

		/// <summary>
		/// Backing store; its defaults give an empty code and zero totals when the parameterless
		/// constructor is used.
		/// </summary>
		Properties Property = new Properties();
		public InvoiceTax() { }

		/// <summary>
		/// Reads the reader's current row by column name without advancing it. A DBNull in any
		/// numeric or boolean column makes Convert throw.
		/// </summary>
		public InvoiceTax(IDataReader dr)
		{
			// Fields from dr
			this.Property.fkid_InvoiceHeader =
				Convert.ToInt32(dr["ffkid_InvoiceHeader"]);

			this.Property.TaxPurpose =
					dr["fTaxPurpose"].ToString();

			this.Property.EMSCode =
					dr["fEMSCode"].ToString();

			this.Property.TaxRate =
				Convert.ToDecimal(dr["fTaxRate"]);

			this.Property.SortOrder =
				Convert.ToInt32(dr["fSortOrder"]);

			this.Property.TaxTotal =
				Convert.ToDecimal(dr["fTaxTotal"]);

			this.Property.Apply =
				Convert.ToBoolean(dr["fApply"]);
		}

		/// <summary>
		/// Returns SQL text without running it, and only fTaxTotal is written, so changes to Apply
		/// or TaxRate are not carried into it. The total uses invariant culture so the decimal
		/// separator is always a dot: 12.50 stays "12.50" rather than "12,50". Single quotes in the
		/// code are doubled, so header 42 with code O'X gives fEMSCode = 'O''X' and
		/// ffkid_InvoiceHeader = 42.
		/// </summary>
		public string UpdateText()
		{
			string SQL = string.Format(
				"update tblInvoiceTax set fTaxTotal = {0} where ffkid_InvoiceHeader = {1} and fEMSCode = '{2}'",
					this.TaxTotal.ToString(System.Globalization.CultureInfo.InvariantCulture),
					this.Property.fkid_InvoiceHeader.ToString(),
					this.Property.EMSCode.Replace("'", "''"));
			return SQL;
		}


		/// <summary>
		/// Field defaults keep EMSCode non-null, so the Replace call in UpdateText works on an
		/// object made with the parameterless constructor.
		/// </summary>
		class Properties
		{
			internal int fkid_InvoiceHeader;
			internal string TaxPurpose = string.Empty;
			internal string EMSCode = string.Empty;
			internal decimal TaxRate = 0.0M;
			internal int SortOrder;
			internal decimal TaxTotal = 0.0M;
			internal bool Apply = false;
		}
	}
}

namespace FenleVel
{
	/// <summary>
	/// All members are static, so every caller in the process shares one set of values.
	/// </summary>
	public class LORRETORUserSettings
	{
		static private string m_LORRETOROnlineWebSite;
		/// <summary>
		/// Must be assigned before UserName and UserPassword return anything but null.
		/// </summary>
		public static IPMCAccountSettings Settings { get; set; }

		/// <summary>
		/// Returns null rather than throwing while Settings is unassigned.
		/// </summary>
		public static string UserName
		{
			get
			{
				if (Settings != null)
				{
					return Settings.UserName;
				}
				else
				{
					return null;
				}
			}

		}

		/// <summary>
		/// Same null rule as UserName; the value comes from the settings' PassWord property.
		/// </summary>
		public static string UserPassword
		{
			get
			{
				if (Settings != null)
				{
					return Settings.PassWord;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Plain pass-through to a static field; it is independent of Settings and starts as null.
		/// </summary>
		public static string LORRETOROnlineWebSite
		{
			get { return LORRETORUserSettings.m_LORRETOROnlineWebSite; }
			set { LORRETORUserSettings.m_LORRETOROnlineWebSite = value; }
		}

		public static string EMSUploadServer { get; set; }

		/// <summary>
		/// Starts at 0 until a value is assigned.
		/// </summary>
		public static int EMSUploadPort { get; set; }

	}
}

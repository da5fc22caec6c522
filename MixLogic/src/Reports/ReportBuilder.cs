/*
 * Builds PDF reports from job, mix and ingredient data: a per-order invoice with marked-up prices,
 * a summary of repair orders, a per-order cost and price summary, a VOC usage report and a paint
 * usage report. Each public Build method sets Account, chooses the column boundaries, creates the
 * document and its first page, and gathers the jobs into nested info or group objects. It then
 * draws rows through the WriteCell, AddText and SingleLineAdvance helpers and finally stamps a
 * printed-on date and a page count on every page. These helpers share the instance's drawing
 * state: the current page pg, the running baseline y (which moves down the page by the negative
 * lineHeight), the columns array, the needsNewPage flag and whichColumnHeader, which decides what
 * startNewPage redraws. SelectedUOM must be set before any Build call, because every amount
 * conversion reads it.
 */
namespace MixLogic.Reports
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;

	using PDF;

	using ConfigurationSettings;
	using MixLogic.Reports.ao;
	using MixLogic.ColorSearch.Data;

    using static UserData.Manager;
	using MixLogic.Reports.PaintObject;
	using System.Xml.Serialization;
	using MixLogic.Reports.UniversalObject;

	using SettingsClasses;
	using System.Linq;

	/// <summary>
	/// All helpers read and write shared instance fields, so one build must finish before another
	/// starts on the same instance. Fields that a Build method does not reassign, such as
	/// lineHeight, needsNewPage and pageNumber, carry over into the next build.
	/// </summary>
	class ReportBuilder
	{
		/// <summary>
		/// Left places text at the left edge plus the indent, and Right ends it at the right edge
		/// minus the indent. Center centres it within the cell width and ignores the indent.
		/// </summary>
		enum ReportAlign { Left, Right, Center };
		/// <summary>
		/// X coordinates of the column boundaries. Cell n of the single-column WriteCell overloads
		/// spans columns[n-1] to columns[n]. Each Build method replaces the array, so its length
		/// ranges from four to eight entries.
		/// </summary>
		int[] columns = new int[5];
		/// <summary>
		/// Current text baseline. It starts near the top of the page and falls as rows are added,
		/// because lineHeight is negative; a page break resets it to pageHeight minus Margin_Top.
		/// </summary>
		int y = 0;
		/// <summary>
		/// Incremented by startNewPage, but the footers take their numbers from the Document.Pages
		/// index instead.
		/// </summary>
		int pageNumber = 1;
		/// <summary>
		/// Negative, so adding it moves y down the page. BuildVOC_Long sets it to -15, and that
		/// value stays for any later build on this instance.
		/// </summary>
		int lineHeight = -20;
		int pageHeight = 0;
		int pageWidth = 0;

		/// <summary>
		/// Margin_Top decides where y restarts on a new page. Once y falls below Margin_Bottom, the
		/// line-advance helpers flag a page break.
		/// </summary>
		int Margin_Top = 36, Margin_Bottom = 36;
		/// <summary>
		/// These font numbers are passed straight through as the font argument of PDFPage.AddText
		/// and TextSize.
		/// </summary>
		int fontBold = 4;
		int fontRegular = 3;
		/// <summary>
		/// Set by the line-advance helpers when y drops below Margin_Bottom. The page is opened
		/// lazily by the next AddText or line advance, so a break flagged after the last row adds
		/// no page.
		/// </summary>
		bool needsNewPage = false;
		/// <summary>
		/// Chooses what ColumnHeader draws at the top of each page opened by startNewPage: 5 draws
		/// the VOC header and 6 the repair-order summary header. The other values set by the Build
		/// methods (1, 7 and 8) draw nothing.
		/// </summary>
		int whichColumnHeader = 0;
		Color cBlack = Color.Black;
		Color cSilver = Color.Silver;
		Color cNone = Color.White;


		#region Nested type: InvoiceInfo

		/// <summary>
		/// Data for one invoice, filled from a Job by BuildInvoice. TotalPrice is the sum of the
		/// marked-up Price of the mixes kept in Mixes.
		/// </summary>
		class InvoiceInfo
		{
			public DateTime CreateDate { get; set; }

			public string RepairOrderNumber { get; set; } = string.Empty;

			public string Status { get; set; } = string.Empty;

			public string Vehicle { get; set; } = string.Empty;

			public string VINColorCode { get; set; } = string.Empty;

			public string Customer { get; set; } = string.Empty;

			public string JobDescription { get; set; } = string.Empty;

			public string ColorName { get; set; } = string.Empty;

			public decimal TotalPrice { get; set; } = 0;

			public List<MixInfo> Mixes { get; set; }
		}
		#endregion

		#region Nested type: SummaryOfRepairOrdersInfo

		/// <summary>
		/// One job block of the summary report. TotalMixAmount and TotalCost are summed over every
		/// mix of the job, with amounts in SelectedUOM.
		/// </summary>
		class SummaryOfRepairOrdersInfo
		{
			public string RepairOrderNumber { get; set; } = string.Empty;

			public string Vehicle { get; set; } = string.Empty;

			public string Customer { get; set; } = string.Empty;

			public DateTime CreateDate { get; set; }

			public string Status { get; set; } = string.Empty;

			public string UOM { get; set; } = string.Empty;

			public decimal TotalMixAmount { get; set; } = 0;

			public decimal TotalCost { get; set; } = 0;

			public List<MixInfo> Mixes { get; set; }
		}
		#endregion

		#region Nested type: RepairOrderSummaryInfo

		/// <summary>
		/// Data for one page of BuildRepairOrderSummary. TotalCost and TotalPrice add up the raw
		/// mix cost and price, without markup.
		/// </summary>
		class RepairOrderSummaryInfo
		{
			public string RepairOrderNumber { get; set; } = string.Empty;

			public string Status { get; set; } = string.Empty;

			public string Vehicle { get; set; } = string.Empty;

			public string VINColorCode { get; set; } = string.Empty;

			public string Customer { get; set; } = string.Empty;

			public DateTime CreateDate { get; set; }

			public string JobDescription { get; set; } = string.Empty;

			public string ColorName { get; set; } = string.Empty;

			public decimal TotalCost { get; set; } = 0;

			public decimal TotalPrice { get; set; } = 0;
			public List<MixInfo> Mixes { get; set; }
		}
		#endregion

		#region Nested type: MixInfo

		/// <summary>
		/// One mix line as shown in the reports. FormulaNumber may be replaced by a reference color
		/// id and Product by an ingredient description. AmountApplied is the sum of the ingredient
		/// amounts converted to SelectedUOM, and Measure holds the unit abbreviation printed beside
		/// it.
		/// </summary>
		class MixInfo
		{
			public string AssignedTo { get; set; }= string.Empty;

			public string Status { get; set; } = string.Empty;

			public string Measure { get; set; } = string.Empty;

			public string FormulaNumber { get; set; }

			public string Product { get; set; } = string.Empty;

			/// <summary>
			/// A null date makes the rows print "Assigned to" instead of "Mixed by ... on".
			/// </summary>
			public DateTime? MixDate { get; set; }

			public decimal AmountApplied { get; set; } = 0;

			public decimal Cost { get; set; } = 0;

			public decimal Price { get; set; } = 0;

		}
		#endregion

		#region Nested type: reportitem

		/// <summary>
		/// One VOC row: either the A component of a mix or one sprayable ingredient. Rates and
		/// emissions are first computed in gallons and pounds, then scaled by the Formula factors
		/// before being stored here for display and totals.
		/// </summary>
		class voc_long_reportItem
		{
			#region Nested type: ReportItemComparer

			public class reportItemComparer : IComparer<voc_long_reportItem>
			{
				public int Compare(voc_long_reportItem x, voc_long_reportItem y)
				{
					return x.order - y.order;
				}
			}
			#endregion

			public int order = 0;
			public string name = string.Empty;
			public decimal amount_sprayed = 0;
			public decimal amount_sprayed_exempt = 0;
			public decimal voc_rate = 0;
			public decimal voc_exempt_rate = 0;
			public decimal voc_emissions = 0;
			public decimal voc_emissions_exempt = 0;
			public decimal material_voc = 0;
			public decimal TotalMassSolvent = 0;
			public decimal ExemptMass = 0;
		}
		#endregion

		#region Nested type: VOC_long_Group

		/// <summary>
		/// A node of the VOC tree. The root holds one subgroup per mix date string, and each of
		/// those holds one subgroup per job and paint system. field1 and field2 are the two heading
		/// lines printed for such a leaf, and items are its rows.
		/// </summary>
		class voc_long_Group
		{
			public string name = string.Empty;
			public string field1 = string.Empty;
			public string field2 = string.Empty;
			public List<voc_long_reportItem> items = new List<voc_long_reportItem>();
			public List<voc_long_Group> subGroups = new List<voc_long_Group>();

			#region Nested type: GroupComparer

			public class GroupComparer : IComparer<voc_long_Group>
			{
				public int Compare(voc_long_Group x, voc_long_Group y)
				{
					return string.Compare(x.name, y.name);
				}
			}
			#endregion

			#region Nested type: ItemComparer

			public class ItemComparer : IComparer<voc_long_reportItem>
			{
				public int Compare(voc_long_reportItem x, voc_long_reportItem y)
				{
					return string.Compare(x.name, y.name);
				}
			}
			#endregion

			/// <summary>
			/// Get-or-create by exact, case-sensitive name. A linear scan returns the first match;
			/// otherwise a new item is appended. Names therefore stay unique within items and keep
			/// first-seen order.
			/// </summary>
			public voc_long_reportItem FindItem(string name)
			{
				foreach (voc_long_reportItem reportitem in items)
				{
					if (reportitem.name == name)
					{
						return reportitem;
					}
				}
				voc_long_reportItem newItem = new voc_long_reportItem();
				newItem.name = name;
				items.Add(newItem);
				return newItem;
			}

			/// <summary>
			/// Applies the same get-or-create rule as FindItem to subGroups. An empty string is a
			/// valid name and always yields the same single unnamed subgroup.
			/// </summary>
			public voc_long_Group FindSubGroup(string name)
			{
				foreach (voc_long_Group group in subGroups)
				{
					if (group.name == name)
					{
						return group;
					}
				}
				voc_long_Group newItem = new voc_long_Group();
				newItem.name = name;
				subGroups.Add(newItem);
				return newItem;
			}
		}
		#endregion

		#region Nested type: reportItem

		/// <summary>
		/// Leaf row of the paint usage tree. PU2 fills only name, quantity and value: quantity is
		/// the summed amount in SelectedUOM and value the summed cost.
		/// </summary>
		class reportItem
		{
			#region Nested type: reportItemComparer

			public class reportItemComparer : IComparer<reportItem>
			{
				public int Compare(reportItem x, reportItem y)
				{
					return string.Compare(x.name, y.name);
				}
			}
			#endregion

			public string name = string.Empty;
			public decimal quantity = 0;
			public decimal value = 0;

			public string formula = "";
			public string additives = "";
			public string ratio = "";

			public UOM sprayed = new UOM();
			public decimal voc = 0;
			public decimal vocSprayed = 0;
			public decimal exempt = 0;
			public decimal exemptSprayed = 0;
		}
		#endregion

		#region Nested type: Group

		/// <summary>
		/// A node of the paint usage tree built by PU2. The levels are brand, painter, product
		/// category and product number, with reportItem leaves keyed by product description.
		/// </summary>
		class Group
		{
			public string name = string.Empty;
			public List<reportItem> items = new List<reportItem>();
			public List<Group> subGroups = new List<Group>();

			#region Nested type: GroupComparer

			/// <summary>
			/// Culture-aware name comparison, used to sort brands, painters, categories and
			/// products alphabetically before they are printed.
			/// </summary>
			public class GroupComparer : IComparer<Group>
			{
				public int Compare(Group x, Group y)
				{
					return string.Compare(x.name, y.name);
				}
			}
			#endregion

			#region Nested type: ItemComparer

			public class ItemComparer : IComparer<reportItem>
			{
				public int Compare(reportItem x, reportItem y)
				{
					return string.Compare(x.name, y.name);
				}
			}
			#endregion

			/// <summary>
			/// Returns the item with this exact name or appends a new one, so repeated calls for
			/// one description keep adding to the same totals.
			/// </summary>
			public reportItem FindItem(string name)
			{
				foreach (reportItem reportitem in items)
				{
					if (reportitem.name == name)
					{
						return reportitem;
					}
				}
				reportItem newItem = new reportItem();
				newItem.name = name;
				items.Add(newItem);
				return newItem;
			}

			public Group FindSubGroup(string name)
			{
				foreach (Group group in subGroups)
				{
					if (group.name == name)
					{
						return group;
					}
				}
				Group newItem = new Group();
				newItem.name = name;
				subGroups.Add(newItem);
				return newItem;
			}
		}
		#endregion

		#region Nested type: PaintUsageProductCategoryTotalHelper

		/// <summary>
		/// Running quantity and cost for one product category, summed across all painter groups of
		/// a brand. It feeds the per-category totals printed when a painter filter is in use.
		/// </summary>
		class PaintUsageProductCategoryTotalHelper
		{
			public string ProductCategoryName = string.Empty;
			public decimal curProductCategoryQuantity = 0;
			public decimal curProductCategoryValue = 0;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Set at the start of every Build call. setPageDimensions and the page headers read its
		/// Settings.
		/// </summary>
		MixLogic.Reports.ao.Account Account;
		PDF.PDFHeader Document;
		/// <summary>
		/// The page currently being drawn on; startNewPage replaces it. The footer loops declare a
		/// local of the same name and draw through that instead.
		/// </summary>
		PDF.PDFPage pg;
		/// <summary>
		/// Every mix amount is converted to this unit, and its abbreviation or plural name is
		/// printed. MixInfo.Measure and ConvertMixAmountToSelectedUOM read it, so it must be set
		/// before a Build call.
		/// </summary>
		public SettingsClasses.Measure SelectedUOM { get; set; }

		#endregion


		/// <summary>
		/// Produces one invoice per job. Jobs are filtered by repair order number, and each kept
		/// mix is priced with the markup percentage. Every invoice then gets its own header, mix
		/// rows and Total, and finally every page gets a footer.
		/// </summary>
		public PDFHeader BuildInvoice(Account acct, List<Job> lstJobs, string ronumber, long fromDateTicks, long toDateTicks, decimal markup)
		{
			this.Account = acct;
			string display = new DateTime(fromDateTicks).ToShortDateString();
			string display2 = new DateTime(toDateTicks).ToShortDateString();


			// 8 matches no case in ColumnHeader, so pages opened by startNewPage start bare.
			// InvoiceColumnHeader draws the full heading for each invoice instead.
			this.whichColumnHeader = 8;
			this.Document = new PDFHeader();
			// Must follow the Account assignment, because it reads Account.Settings.PaperSize.
			this.setPageDimensions(false);
			this.pg = new PDFPage(this.Document, this.pageWidth, this.pageHeight);

			// Cell boundaries: Mix Detail 18-255, Product 255-459, Amount Applied 459-549 and
			// Price 549-614.
			this.columns = new int[5] { 18, 255, 459, 549, 614 };

			List<InvoiceInfo> lstInvoices = new List<InvoiceInfo>();
			foreach (Job qi in lstJobs)
			{
				// An empty ronumber keeps every job. Otherwise only jobs whose repair order number
				// equals it, ignoring case, are kept.
				if (!string.IsNullOrEmpty(ronumber))
				{
					if (string.Compare(ronumber, qi.RepairOrderNumber, true) != 0)
					{
						continue;
					}
				}
				
				if (string.IsNullOrEmpty(qi.Status) && string.IsNullOrEmpty(qi.RepairOrderNumber)) //Get rid of an odd empty record. Not sure where this comes from.
				{
					continue;
				}

				InvoiceInfo info = new InvoiceInfo();
				info.RepairOrderNumber = qi.RepairOrderNumber;
				info.CreateDate = qi.CreateDate;
				info.Status = qi.Status;
				info.JobDescription = qi.JobDescription;
				info.ColorName = qi.Vehicle.ColorDescription;
				// The vehicle line is built only when make, model or year is set. Empty parts
				// leave doubled spaces, which Replace reduces: make "A", empty model and year "B"
				// give "A -  - B", which becomes "A - - B".
				if (!String.IsNullOrEmpty(qi.Vehicle.Make) || !String.IsNullOrEmpty(qi.Vehicle.Model) || !String.IsNullOrEmpty(qi.Vehicle.Year))
				{
					info.Vehicle = qi.Vehicle.Make + " - " + qi.Vehicle.Model + " - " + qi.Vehicle.Year;
					info.Vehicle = info.Vehicle.Replace("  ", " ");
				}
				// VIN and color code are joined with " - " when either is set, so an empty VIN
				// with color code "C1" gives " - C1".
				if (!string.IsNullOrEmpty(qi.Vehicle.VIN) || !String.IsNullOrEmpty(qi.Vehicle.ColorCode))
					info.VINColorCode = qi.Vehicle.VIN + " - " + qi.Vehicle.ColorCode;
				// The customer is shown as "first / last" only if at least one of the two names is
				// present.
				if (!string.IsNullOrEmpty(qi.Owner.ContactFirstName) || !string.IsNullOrEmpty(qi.Owner.ContactLastName))
					info.Customer = qi.Owner.ContactFirstName + " / " + qi.Owner.ContactLastName;

				info.Mixes = new List<MixInfo>();
				foreach (Mix mix in qi.Mixs)
				{
					// Only mixes whose status is Mixed, Color Complete or Completed, in any letter
					// case, are invoiced. Other mixes add no row and nothing to TotalPrice.
					if (string.Compare(mix.Status, "Mixed", true) != 0 && string.Compare(mix.Status, "Color Complete", true) != 0 && string.Compare(mix.Status, "Completed", true) != 0)
						continue;
					// Markup is a percentage: MixPrice 50 with markup 20 gives 50 * 1.2 = 60.
					MixInfo info2 = new MixInfo()
					{
						FormulaNumber = mix.FormulaCode,
						MixDate = mix.MixDate,
						Product = mix.PaintSystemDescription,
						AssignedTo = mix.MixedBy,
						Status = mix.Status,
						Price = mix.MixPrice * (1 + markup / 100),
						
						Measure = SelectedUOM.AbbreviationSingular
					};
					// Falls back to the job's assignee when the mix records no MixedBy.
					if (string.IsNullOrEmpty(info2.AssignedTo))
						info2.AssignedTo = qi.AssignedTo;

					// For a primer or clear, the product shown is the description of the
					// ingredient whose ProductNumber equals the formula code exactly; if none
					// matches, PaintSystemDescription stays. Other mixes show the reference color
					// id parsed from the header information instead of the formula code, but only
					// when it is positive.
					if (mix.IsPrimerClear)
					{
						foreach (MixIngredient mi in mix.MixIngredients)
						{
							if (string.Compare(info2.FormulaNumber, mi.Product.ProductNumber) == 0)
							{
								info2.Product = mi.Product.ProductDescription;
								break;
							}
						}
					}
					else
					{
						int refcolorid = Variants.ParseRefColorId(mix.HeaderInformation);

						if (refcolorid > 0)
							info2.FormulaNumber = refcolorid.ToString();
					}
					// isUsingActual is false, so an ingredient with no actual amount contributes
					// its target amount instead.
					foreach (MixIngredient mi in mix.MixIngredients)
					{
						info2.AmountApplied += ConvertMixAmountToSelectedUOM(mi, false);
					}

					info.Mixes.Add(info2);
					info.TotalPrice += info2.Price;
				}
				
				lstInvoices.Add(info);
			}

			// With an empty job list, only the footer of the first page is drawn. If jobs exist
			// but every one was filtered out, the loop below draws nothing and the footer loop
			// still runs.
			if ((lstJobs == null) || (lstJobs.Count == 0))
			{
				pg.AddText(10, 3, 18, 15, "Printed on: " + DateTime.Now.ToShortDateString());
				this.WriteCellLR(10, 3, this.pageWidth - 200, this.pageWidth - 7, 10, "Page 1 of 1", ReportAlign.Right, 1, false);
				return Document;
			}


			// Each invoice starts with InvoiceColumnHeader, which resets y to the top of the
			// current page. The forced break at the end of the previous invoice supplies that
			// fresh page.
			for (int j=0; j<lstInvoices.Count; j++)
			{
				InvoiceInfo info = lstInvoices[j];
				this.InvoiceColumnHeader(info);

				// A job with no kept mixes still gets one empty ruled row under its heading.
				if (info.Mixes.Count == 0)
					SingleLineAdvance(true);

				foreach (MixInfo mi in info.Mixes)
				{
					if (mi.MixDate == null)
						this.WriteCell(9, this.fontRegular, 1, this.y, mi.FormulaNumber + " Assigned to " + mi.AssignedTo, ReportAlign.Left, 5);
					else
					this.WriteCell(9, this.fontRegular, 1, this.y, mi.FormulaNumber + " Mixed by " + mi.AssignedTo + " on " + mi.MixDate.Value.ToShortDateString(), ReportAlign.Left, 5);

					List<string> lstProductNumberAndDescriptionItems = this.SmartSplit(mi.Product, 200, 9, this.fontRegular, 3);
					for (int i2 = 0; i2 < lstProductNumberAndDescriptionItems.Count; i2++)
					{
						this.AddText(9, this.fontRegular, 258, this.y + (i2 * this.lineHeight), lstProductNumberAndDescriptionItems[i2]);

						if (i2 < lstProductNumberAndDescriptionItems.Count)
						{
							for (int i3 = 0; i3 < this.columns.Length; i3++)
								this.DrawColumnSeperator(i3, this.y + (i2 * this.lineHeight), false);
						}
					}

					// Amount and price are written on the first line of the row, right-aligned in
					// their cells.
					this.WriteCell(9, this.fontRegular, 3, this.y, mi.AmountApplied.ToString("F2") + " " + mi.Measure, ReportAlign.Right, 5);
					this.WriteCell(9, this.fontRegular, 4, this.y, mi.Price.ToString("C2"), ReportAlign.Right, 5);

					// Moves y past the extra wrapped lines; SingleLineAdvance then draws the row
					// rule and moves one more line. A three-line product therefore takes 2 * 20 +
					// 20 = 60 units.
					this.y += ((lstProductNumberAndDescriptionItems.Count - 1) * this.lineHeight);

					this.SingleLineAdvance(true);

					// Breaks the page when y is within two line heights of the bottom (40 units at
					// lineHeight -20), leaving room for the next row.
					if (y <= (2 * Math.Abs(lineHeight)))
						startNewPage(out y);
				}

				// The same check before the Total, so the Total line is not written below the
				// margin.
				if (y <= (2 * Math.Abs(lineHeight)))
					startNewPage(out y);

				// The Total label ends at the right edge of the Amount Applied cell, and the sum
				// sits under Price.
				this.WriteCell(10, fontBold, 3, y, String.Format("{0}:", Translation.Translate.Text("Total")), ReportAlign.Right, 5);
				this.WriteCell(10, fontBold, 4, y, info.TotalPrice.ToString("C2"), ReportAlign.Right, 5);

				// Every invoice except the last forces a page break, so the next heading starts on
				// a clean page.
				if (j != lstInvoices.Count - 1)
					startNewPage(out y);

			}

            // Footers are added only after all pages exist, so the page count is final. The local
            // pg shadows the field, and WriteCellLRByPage is used because the other helpers draw
            // only on the field's page.
            for (int i = 0; i < this.Document.Pages.Count; i++)
            {
                PDFPage pg = this.Document.Pages[i];
                pg.AddText(10, 3, 18, 15, "Printed on: " + DateTime.Now.ToShortDateString());
                // Right-aligned in the box from pageWidth-220 to pageWidth-20, 15 units above the
                // page bottom.
                this.WriteCellLRByPage(10, 3, this.pageWidth - 220, this.pageWidth - 20, 15, "Page " + (i + 1).ToString() + " of " + Document.Pages.Count.ToString(), ReportAlign.Right, 1, false, pg);
            }

			return Document;
		}

		/// <summary>
		/// Draws the shop block, order number, vehicle, customer, color and job description, then
		/// the table heading. It always restarts at pageHeight - 60 on the current page, so it
		/// belongs right after a page break or at the top of the first page.
		/// </summary>
		private void InvoiceColumnHeader(InvoiceInfo info)
		{
			y = pageHeight - 60;
			// The shop name spans columns 0 to 2, and the title is centred across the whole table
			// width.
			WriteCell(14, fontBold, 0, 2, y, Account.Settings.ShopName, ReportAlign.Left);
			WriteCell(14, fontBold, 0, columns.Length - 1, y, Translation.Translate.Text("Invoice"), ReportAlign.Center);
			y += lineHeight;
			WriteCell(10, fontRegular, 0, 2, y, Account.Settings.Address, ReportAlign.Left);
			WriteCell(10, fontRegular, 0, columns.Length - 1, y, string.Format("{0}: {1}", Translation.Translate.Text("Summary Date"), DateTime.Now.ToShortDateString()), ReportAlign.Center);
			// 3 * lineHeight / 4 is -15 at lineHeight -20, a tighter step for the address lines.
			y += (3 * lineHeight / 4);
			WriteCell(10, fontRegular, 0, 2, y, Account.Settings.City + ", " + Account.Settings.State + " " + Account.Settings.PostalCode, ReportAlign.Left);
			y += (3 * lineHeight / 4);
			WriteCell(10, fontRegular, 0, 1, y, Account.Settings.PhoneNumber, ReportAlign.Left);
			// The order number sits at the fixed x of 300, outside the column grid.
			AddText(10, fontBold, 300, y, string.Format("{0} #: {1}", Translation.Translate.Text("Order"), info.RepairOrderNumber));
			y += lineHeight;
			WriteCell(10, fontBold, 0, 1, y, String.Format("{0}:", Translation.Translate.Text("Vehicle Details")), ReportAlign.Left);
			AddText(10, fontBold, 300, y, String.Format("{0}:", Translation.Translate.Text("Customer")));
			AddText(10, fontBold, 460, y, String.Format("{0}:", Translation.Translate.Text("Color Information")));
			
			y += lineHeight;
			WriteCell(10, fontRegular, 0, 1, y, info.Vehicle, ReportAlign.Left);
			AddText(10, fontRegular, 300, y, info.Customer);
			List<string> lstColorText = SmartSplit(info.ColorName,154, 10, fontRegular, 3);
			for (int i2 = 0; i2 < lstColorText.Count; i2++)
			{
				AddText(10, fontRegular, 460, y + (i2 * lineHeight), lstColorText[i2]);
			}
			y += lineHeight;
			WriteCell(10, fontRegular, 0, 1, y, info.VINColorCode, ReportAlign.Left);
			AddText(10, fontRegular, 300, y, info.JobDescription);

			// A second color line shares the VIN row, but a third one sits a row lower, so the
			// rule moves down an extra line to clear it.
			if(lstColorText.Count == 3)
				y += 2*lineHeight;
			else
				y += lineHeight;
			// Two rules one unit apart make a heavy line. After y -= 4, a third rule at y - 6
			// closes the space above the table heading.
			pg.DrawLine(columns[0], y, columns[columns.Length - 1], y, Color.Black);
			pg.DrawLine(columns[0], y - 1, columns[columns.Length - 1], y - 1, Color.Black);
			y -= 4;
			pg.DrawLine(columns[0], y - 6, columns[columns.Length - 1], y - 6, Color.Black);
			y += lineHeight;
			WriteCell(9, fontBold, 1, y, Translation.Translate.Text("Mix Detail"), ReportAlign.Left, 5);
			WriteCell(9, fontBold, 2, y, Translation.Translate.Text("Product"), ReportAlign.Left, 5);

			WriteCell(9, fontBold, 3, y, Translation.Translate.Text("Amount Applied"), ReportAlign.Right, 5);
			WriteCell(9, fontBold, 4, y, Translation.Translate.Text("Price"), ReportAlign.Right, 5);
			// Draws the separators and the rule under the heading and moves y to the first data
			// row.
			SingleLineAdvance(true);
		}

		/// <summary>
		/// Lists every matching job as a bold row with vehicle, customer, date and status, followed
		/// by one line per mix and a subtotal, then a grand total. Unlike the invoice, no mix is
		/// skipped because of its status, and only cost is shown.
		/// </summary>
		public PDFHeader BuildSummaryOfRepairOrders(Account acct, List<Job> lstJobs, string ronumber, long fromDateTicks, long toDateTicks)
		{
			this.Account = acct;
			string display = new DateTime(fromDateTicks).ToShortDateString();
			string display2 = new DateTime(toDateTicks).ToShortDateString();

			// 6 makes startNewPage redraw SummaryOfRepairOrdersColumnHeader on every later page.
			this.whichColumnHeader = 6;
			this.Document = new PDFHeader();
			this.setPageDimensions(false);
			this.pg = new PDFPage(this.Document, this.pageWidth, this.pageHeight);

			// Cell boundaries: RO # 18-53, Vehicle 53-314, Customer 314-399, Date 399-449, Status
			// 449-489, Total Mix Amount 489-554 and Total Cost 554-614.
			this.columns = new int[8] {18, 53, 314, 399, 449, 489, 554, 614 };

			List<SummaryOfRepairOrdersInfo> lstRO = new List<SummaryOfRepairOrdersInfo>();
			decimal overallTotalCost = new decimal(0);
			decimal overallTotalAmount = new decimal(0);
			foreach (Job qi in lstJobs)
			{
				if (!string.IsNullOrEmpty(ronumber))
				{
					if (string.Compare(ronumber, qi.RepairOrderNumber, true) != 0)
					{
						continue;
					}
				}

				if (string.IsNullOrEmpty(qi.Status) && string.IsNullOrEmpty(qi.RepairOrderNumber)) //Get rid of an odd empty record. Not sure where this comes from.
				{
					continue;
				}

				SummaryOfRepairOrdersInfo info = new SummaryOfRepairOrdersInfo();
				info.RepairOrderNumber = qi.RepairOrderNumber;
				// Here the customer is always "first last", so two empty names give a single
				// space.
				info.Customer = qi.Owner.ContactFirstName + " " + qi.Owner.ContactLastName;
				info.CreateDate = qi.CreateDate;
				info.Status = qi.Status;
				info.UOM = SelectedUOM.AbbreviationSingular;

				// Make, model, year and VIN are joined by spaces, with " - " and the color code
				// added when present. Replace collapses the doubled spaces left by empty parts:
				// make "A", empty model and year "B" give "A  B", which becomes "A B".
				info.Vehicle = qi.Vehicle.Make + " " + qi.Vehicle.Model + " " + qi.Vehicle.Year + " " + qi.Vehicle.VIN;
				if (!string.IsNullOrEmpty(qi.Vehicle.ColorCode))
					info.Vehicle = info.Vehicle + " - " + qi.Vehicle.ColorCode;
				info.Vehicle = info.Vehicle.Replace("  ", " ");
				info.Mixes = new List<MixInfo>();
				foreach (Mix mix in qi.Mixs)
				{
					MixInfo info2 = new MixInfo()
					{
						FormulaNumber = mix.FormulaCode,
						MixDate = mix.MixDate,
						Product = mix.PaintSystemDescription,
						AssignedTo = mix.MixedBy,
						Status = mix.Status,
						Cost = mix.MixCost,
						Measure = SelectedUOM.AbbreviationSingular
					};
					if (string.IsNullOrEmpty(info2.AssignedTo))
						info2.AssignedTo = qi.AssignedTo;
					if (mix.IsPrimerClear)
					{
						foreach (MixIngredient mi in mix.MixIngredients)
						{
							if (string.Compare(info2.FormulaNumber, mi.Product.ProductNumber) == 0)
							{
								info2.Product = mi.Product.ProductDescription;
								break;
							}
						}
					}
					else
					{
						int refcolorid = Variants.ParseRefColorId(mix.HeaderInformation);

						if (refcolorid > 0)
							info2.FormulaNumber = refcolorid.ToString();
					}
					foreach (MixIngredient mi in mix.MixIngredients)
					{						
						info2.AmountApplied += ConvertMixAmountToSelectedUOM(mi,false);						
					}

					// Amounts and costs are summed per job here and then into the report totals
					// below, all in SelectedUOM.
					info.TotalMixAmount += info2.AmountApplied;
					info.TotalCost += info2.Cost;

					info.Mixes.Add(info2);
					
				}
				
				overallTotalAmount += info.TotalMixAmount;
				overallTotalCost += info.TotalCost;
				lstRO.Add(info);

			}

			// The report heading is drawn only once, on the first page. Later pages get just the
			// column header through startNewPage.
			y = pageHeight - 60;
			WriteCell(14, fontBold, 0, 2, y, acct.Settings.ShopName, ReportAlign.Left);
			WriteCell(14, fontBold, 0, columns.Length - 1, y, Translation.Translate.Text("Summary of Repair Orders"), ReportAlign.Center);
			y += lineHeight;
			WriteCell(10, fontRegular, 0, 2, y, acct.Settings.Address, ReportAlign.Left);
			WriteCell(10, fontRegular, 0, columns.Length - 1, y, string.Format("{0}: {1} - {2}", Translation.Translate.Text("Date Range"), display, display2), ReportAlign.Center);
			y += (3 * lineHeight / 4);
			WriteCell(10, fontRegular, 0, 2, y, acct.Settings.City + ", " + acct.Settings.State + " " + acct.Settings.PostalCode, ReportAlign.Left);
			y += (3 * lineHeight / 4);
			WriteCell(10, fontRegular, 0, 2, y, acct.Settings.PhoneNumber, ReportAlign.Left);
			// Moves half a line down and draws a double rule; y -= 4 leaves a gap before the
			// column header.
			y += lineHeight /2;
			pg.DrawLine(columns[0], y, columns[columns.Length - 1], y, Color.Black);
			pg.DrawLine(columns[0], y - 1, columns[columns.Length - 1], y - 1, Color.Black);
			y -= 4;

			SummaryOfRepairOrdersColumnHeader();

			// With no jobs, the heading and column header remain, one empty row is drawn, and only
			// the first page gets a footer.
			if ((lstJobs == null) || (lstJobs.Count == 0))
			{
				SingleLineAdvance(true);
				pg.AddText(10, 3, 18, 15, "Printed on: " + DateTime.Now.ToShortDateString());
				this.WriteCellLR(10, 3, this.pageWidth - 200, this.pageWidth - 7, 10, "Page 1 of 1", ReportAlign.Right, 1, false);
				return Document;
			}

			foreach (SummaryOfRepairOrdersInfo info in lstRO)
			{
				if (y <= (2 * Math.Abs(lineHeight)))
					startNewPage(out y);

				// The RO number is right-aligned in the narrow first cell; the other job fields
				// are bold.
				WriteCell(8, fontRegular, 1, y, info.RepairOrderNumber, ReportAlign.Right, 5);
				WriteCell(8, fontBold, 2, y, info.Vehicle, ReportAlign.Left, 5, false);
				WriteCell(8, fontBold, 3, y, info.Customer, ReportAlign.Left, 5);
				WriteCell(8, fontBold, 4, y, info.CreateDate.ToShortDateString(), ReportAlign.Center, 5);
				WriteCell(8, fontBold, 5, y, info.Status, ReportAlign.Center, 5);
				// A job without mixes gets a full ruled row. Otherwise separators go in every
				// column and a rule starts at columns[1], leaving the RO # cell open so the mix
				// lines read as belonging to it. y then moves down without the full-width rule
				// that SingleLineAdvance would draw.
				if (info.Mixes.Count == 0)
					SingleLineAdvance(true);
				else
				{
					for (int i2 = 0; i2 <= columns.Length - 1; i2++)
						DrawColumnSeperator(i2, y, false);
					pg.DrawLine(columns[1], y - 6, columns[columns.Length - 1], y - 6, Color.Black);
					y += lineHeight;
				}

				foreach (MixInfo mi in info.Mixes)
				{
					if (y <= (2 * Math.Abs(lineHeight)))
						startNewPage(out y);

					if (mi.MixDate == null)
						this.WriteCell(8, fontRegular, 2, y, mi.FormulaNumber + " Assigned to " + mi.AssignedTo, ReportAlign.Left, 5);
					else
						this.WriteCell(8, fontRegular, 2, y, mi.FormulaNumber + " Mixed by " + mi.AssignedTo + " on " + mi.MixDate.Value.ToShortDateString(), ReportAlign.Left, 5);

					List<string> lstLabel = SmartSplit(mi.Product, 195, 8, fontRegular, 3);
					for (int i2 = 0; i2 < lstLabel.Count; i2++)
					{
						this.AddText(8, fontRegular, 290, y + (i2 * this.lineHeight), lstLabel[i2]);

						if (i2 < lstLabel.Count)
						{
							DrawColumnSeperator(0, y + (i2 * lineHeight), false);
							DrawColumnSeperator(1, y + (i2 * lineHeight), false);
							DrawColumnSeperator(5, y + (i2 * lineHeight), false);
							DrawColumnSeperator(6, y + (i2 * lineHeight), false);
							DrawColumnSeperator(7, y + (i2 * lineHeight), false);
						}
					}
					


					// Amount and cost are written on the first line of the mix.
					WriteCell(8, fontRegular, 6, y, mi.AmountApplied.ToString("F2") + " " + mi.Measure, ReportAlign.Right, 5);
					WriteCell(8, fontRegular, 7, y, mi.Cost.ToString("C2"), ReportAlign.Right, 5);

					DrawColumnSeperator(0, y, false);
					DrawColumnSeperator(1, y, false);
					DrawColumnSeperator(5, y, false);
					DrawColumnSeperator(6, y, false);
					DrawColumnSeperator(7, y, false);

					// Unlike the invoice, y moves by the number of product lines with no ruled
					// advance, so a one-line product moves 20 units.
					y += lstLabel.Count * lineHeight;
				}

				if (y <= (2 * Math.Abs(lineHeight)))
					startNewPage(out y);

				// lineHeight is negative, so y - 6 - lineHeight is 14 units above the baseline,
				// the top of this row. The rule closes off the mix lines above the subtotal.
				pg.DrawLine(columns[1], y - 6 - lineHeight, columns[columns.Length - 1], y - 6 - lineHeight, Color.Black);
				DrawColumnSeperator(0, y, false);
				DrawColumnSeperator(1, y, false);
				DrawColumnSeperator(5, y, false);
				DrawColumnSeperator(6, y, false);
				DrawColumnSeperator(7, y, false);
				// The subtotal row repeats the job totals in the Status, amount and cost cells.
				WriteCell(8, fontBold, 5, y, Translation.Translate.Text("Subtotal"), ReportAlign.Center, 5);
				WriteCell(8, fontBold, 6, y, info.TotalMixAmount.ToString("F2") + " " + info.UOM, ReportAlign.Right, 5);
				WriteCell(8, fontBold, 7, y, info.TotalCost.ToString("C2"), ReportAlign.Right, 5);
				pg.DrawLine(columns[0], y - 6, columns[columns.Length - 1], y - 6, Color.Black);
				y += lineHeight;
			}

			// The grand total reuses the subtotal cells, with the amount labelled by SelectedUOM's
			// abbreviation.
			WriteCell(9, fontBold, 5, y, string.Format("{0}:", Translation.Translate.Text("Total")), ReportAlign.Center, 5);
			WriteCell(9, fontBold, 6, y, overallTotalAmount.ToString("F2") + " " + SelectedUOM.AbbreviationSingular, ReportAlign.Right, 5);
			WriteCell(9, fontBold, 7, y, overallTotalCost.ToString("C2"), ReportAlign.Right, 5);

			// Stamps the same footers as BuildInvoice, with the page box ending at pageWidth - 15.
			for (int i = 0; i < this.Document.Pages.Count; i++)
			{
				PDFPage pg = this.Document.Pages[i];
				pg.AddText(10, 3, 18, 15, "Printed on: " + DateTime.Now.ToShortDateString());
				this.WriteCellLRByPage(10, 3, this.pageWidth - 220, this.pageWidth - 15, 15, "Page " + (i + 1).ToString() + " of " + Document.Pages.Count.ToString(), ReportAlign.Right, 1, false, pg);
			}

			return Document;
		}

		/// <summary>
		/// Draws the two-line table heading at the current y and leaves y two rows lower, ready for
		/// data. It runs once from BuildSummaryOfRepairOrders and, through ColumnHeader, at the top
		/// of every new page.
		/// </summary>
		private void SummaryOfRepairOrdersColumnHeader()
		{
			pg.DrawLine(columns[0], y - 6, columns[columns.Length - 1], y - 6, Color.Black);
			y += lineHeight;

			WriteCell(9, fontBold, 1, y, Translation.Translate.Text("RO #"), ReportAlign.Left, 5);
			WriteCell(9, fontBold, 2, y, Translation.Translate.Text("Vehicle"), ReportAlign.Left, 5);
			WriteCell(9, fontBold, 3, y, Translation.Translate.Text("Customer"), ReportAlign.Left, 5);
			WriteCell(9, fontBold, 4, y, Translation.Translate.Text("Date"), ReportAlign.Left, 5);
			WriteCell(9, fontBold, 5, y, Translation.Translate.Text("Status"), ReportAlign.Left, 5);

			// "Total Mix" and "Amount" stack on two lines within the same cell.
			WriteCell(9, fontBold, 6, y, Translation.Translate.Text("Total Mix"), ReportAlign.Center, 5);
			WriteCell(9, fontBold, 6, y + lineHeight, Translation.Translate.Text("Amount"), ReportAlign.Center, 5);
			WriteCell(9, fontBold, 7, y, Translation.Translate.Text("Total Cost"), ReportAlign.Center, 5);
			

			// The outer separators are dark and the inner ones silver. y then moves past the
			// "Amount" line before SingleLineAdvance rules off the heading.
			DrawColumnSeperator(0, y, true);
			for (int i1 = 1; i1 < columns.Length-1; i1++)

			{
				DrawColumnSeperator(i1, y, false);
			}
			DrawColumnSeperator(columns.Length - 1, y, true);
			y += lineHeight;
			SingleLineAdvance(true);
		}

		/// <summary>
		/// Uses the same job filter and page layout as BuildInvoice but keeps every mix whatever
		/// its status. It shows cost and unmarked price side by side, with totals of both.
		/// </summary>
		public PDFHeader BuildRepairOrderSummary(Account acct, List<Job> lstJobs, string ronumber, long fromDateTicks, long toDateTicks)
		{
			this.Account = acct;
			string display = new DateTime(fromDateTicks).ToShortDateString();
			string display2 = new DateTime(toDateTicks).ToShortDateString();

			// 7 has no ColumnHeader case. RepairOrderSummaryColumnHeader draws each order's
			// heading itself after the forced page break.
			this.whichColumnHeader = 7;
			this.Document = new PDFHeader();
			this.setPageDimensions(false);
			this.pg = new PDFPage(this.Document, this.pageWidth, this.pageHeight);

			// Cell boundaries: Mix Detail 18-218, Product 218-417, Amount Applied 417-494, Cost
			// 494-554 and Price 554-614.
			this.columns = new int[6] {18, 218, 417, 494, 554, 614 };

			List<RepairOrderSummaryInfo> lstRO = new List<RepairOrderSummaryInfo>();
			foreach (Job qi in lstJobs)
			{
				if (!string.IsNullOrEmpty(ronumber))
				{
					if (string.Compare(ronumber, qi.RepairOrderNumber, true) != 0)
					{
						continue;
					}
				}

				if (string.IsNullOrEmpty(qi.Status) && string.IsNullOrEmpty(qi.RepairOrderNumber)) //Get rid of an odd empty record. Not sure where this comes from.
				{
					continue;
				}

				RepairOrderSummaryInfo info = new RepairOrderSummaryInfo();
				info.RepairOrderNumber = qi.RepairOrderNumber;
				info.CreateDate = qi.CreateDate;
				info.Status = qi.Status;
				info.JobDescription = qi.JobDescription;
				info.ColorName = qi.Vehicle.ColorDescription;

				
				if (!String.IsNullOrEmpty(qi.Vehicle.Make) || !String.IsNullOrEmpty(qi.Vehicle.Model) || !String.IsNullOrEmpty(qi.Vehicle.Year))
				{
					info.Vehicle = qi.Vehicle.Make + " - " + qi.Vehicle.Model + " - " + qi.Vehicle.Year;
					info.Vehicle = info.Vehicle.Replace("  ", " ");
				}

				if (!string.IsNullOrEmpty(qi.Vehicle.VIN) || !String.IsNullOrEmpty(qi.Vehicle.ColorCode))
					info.VINColorCode = qi.Vehicle.VIN + " - " + qi.Vehicle.ColorCode;
				if (!string.IsNullOrEmpty(qi.Owner.ContactFirstName) || !string.IsNullOrEmpty(qi.Owner.ContactLastName))
					info.Customer = qi.Owner.ContactFirstName + " / " + qi.Owner.ContactLastName;
				
				info.Mixes = new List<MixInfo>();
				foreach (Mix mix in qi.Mixs)
				{
					MixInfo info2 = new MixInfo()
					{
						FormulaNumber = mix.FormulaCode,
						MixDate = mix.MixDate,
						Product = mix.PaintSystemDescription,
						AssignedTo = mix.MixedBy,
						Status = mix.Status,
						Cost = mix.MixCost,
						Price = mix.MixPrice,
						Measure = SelectedUOM.AbbreviationSingular,
					};
					if (string.IsNullOrEmpty(info2.AssignedTo))
						info2.AssignedTo = qi.AssignedTo;
					if (mix.IsPrimerClear)
					{
						foreach (MixIngredient mi in mix.MixIngredients)
						{
							if (string.Compare(info2.FormulaNumber, mi.Product.ProductNumber) == 0)
							{
								info2.Product = mi.Product.ProductDescription;
								break;
							}
						}
					}
					else
					{
						int refcolorid = Variants.ParseRefColorId(mix.HeaderInformation);

						if (refcolorid > 0)
							info2.FormulaNumber = refcolorid.ToString();
					}
					foreach (MixIngredient mi in mix.MixIngredients)
					{
						info2.AmountApplied += ConvertMixAmountToSelectedUOM(mi,false);
					}
					// The totals read the mix values directly; these are the same Cost and Price
					// copied into info2 above.
					info.TotalCost += mix.MixCost;
					info.TotalPrice += mix.MixPrice;
					info.Mixes.Add(info2);
					
				}

				lstRO.Add(info);
			}

			if ((lstJobs == null) || (lstJobs.Count == 0))
			{
				pg.AddText(10, 3, 18, 15, "Printed on: " + DateTime.Now.ToShortDateString());
				this.WriteCellLR(10, 3, this.pageWidth - 200, this.pageWidth - 7, 10, "Page 1 of 1", ReportAlign.Right, 1, false);
				return Document;
			}

			for (int j=0; j<lstRO.Count; j++)
			{
				RepairOrderSummaryInfo info = lstRO[j];

				this.RepairOrderSummaryColumnHeader(info);

				if (info.Mixes.Count == 0)
					SingleLineAdvance(true);

				foreach (MixInfo mi in info.Mixes)
				{

					if (mi.MixDate == null)
						this.WriteCell(9, fontRegular, 1, y, mi.FormulaNumber + " Assigned to " + mi.AssignedTo, ReportAlign.Left, 5);
					else
						this.WriteCell(9, fontRegular, 1, y, mi.FormulaNumber + " Mixed by " + mi.AssignedTo + " on " + mi.MixDate.Value.ToShortDateString(), ReportAlign.Left, 5);

					List<string> lstLabel = SmartSplit(mi.Product, 195, 9, fontRegular, 3);
					for (int i2 = 0; i2 < lstLabel.Count; i2++)
					{
						
						this.AddText(9, fontRegular, 221, y + (i2 * lineHeight), lstLabel[i2]);

						if (i2 < lstLabel.Count)
						{
							for (int i3 = 0; i3 < columns.Length; i3++)
								this.DrawColumnSeperator(i3, y + (i2 * lineHeight), false);
						}
					}

					this.WriteCell(9, fontRegular, 3, y, mi.AmountApplied.ToString("F2") + " " + mi.Measure, ReportAlign.Right, 5);
					this.WriteCell(9, fontRegular, 4, y, mi.Cost.ToString("C2"), ReportAlign.Right, 5);
					this.WriteCell(9, fontRegular, 5, y, mi.Price.ToString("C2"), ReportAlign.Right, 5);

					// Advances the same way as the invoice: the extra product lines first, then
					// one ruled line.
					this.y += ((lstLabel.Count - 1) * lineHeight);
					this.SingleLineAdvance(true);

					if (y <= (2 * Math.Abs(lineHeight)))
						startNewPage(out y);
				}

				if (y <= (2 * Math.Abs(lineHeight)))
					startNewPage(out y);

				// The Total label is centred under Amount Applied, with both sums in the cells to
				// its right.
				this.WriteCell(9, fontBold, 3, y, String.Format("{0}:", Translation.Translate.Text("Total")), ReportAlign.Center, 5);
				WriteCell(9, fontBold, 4, y, info.TotalCost.ToString("C2"), ReportAlign.Right, 5);
				WriteCell(9, fontBold, 5, y, info.TotalPrice.ToString("C2"), ReportAlign.Right, 5);

				// Each order except the last gets a page break, so the next heading starts at the
				// top.
				if (j != lstRO.Count - 1)
					startNewPage(out y);

			}

            // Stamps footers on every page once all pages exist, through the local page variable.
            for (int i = 0; i < this.Document.Pages.Count; i++)
            {
                PDFPage pg = this.Document.Pages[i];
                pg.AddText(10, 3, 18, 15, "Printed on: " + DateTime.Now.ToShortDateString());
                this.WriteCellLRByPage(10, 3, this.pageWidth - 220, this.pageWidth - 15, 15, "Page " + (i + 1).ToString() + " of " + Document.Pages.Count.ToString(), ReportAlign.Right, 1, false, pg);
            }

            return Document;
		}

		

		/// <summary>
		/// Draws the same header block as InvoiceColumnHeader, titled "Repair Order Summary" and
		/// with an extra Cost heading before Price; it also restarts y at pageHeight - 60 on the
		/// current page.
		/// </summary>
		private void RepairOrderSummaryColumnHeader(RepairOrderSummaryInfo info)
		{
			y = pageHeight - 60;
			WriteCell(14, fontBold, 0, 2, y, Account.Settings.ShopName, ReportAlign.Left);
			WriteCell(14, fontBold, 0, columns.Length - 1, y, Translation.Translate.Text("Repair Order Summary"), ReportAlign.Center);
			y += lineHeight;
			WriteCell(10, fontRegular, 0, 2, y, Account.Settings.Address, ReportAlign.Left);
			WriteCell(10, fontRegular, 0, columns.Length - 1, y, string.Format("{0}: {1}", Translation.Translate.Text("Summary Date"), DateTime.Now.ToShortDateString()), ReportAlign.Center);
			y += (3 * lineHeight / 4);
			WriteCell(10, fontRegular, 0, 2, y, Account.Settings.City + ", " + Account.Settings.State + " " + Account.Settings.PostalCode, ReportAlign.Left);
			y += (3 * lineHeight/4);
			WriteCell(10, fontRegular, 0, 1, y, Account.Settings.PhoneNumber, ReportAlign.Left);
			AddText(10, fontBold, 300, y, string.Format("{0} #: {1}", Translation.Translate.Text("Order"), info.RepairOrderNumber));
			y += lineHeight;
			WriteCell(10, fontBold, 0, 1, y, String.Format("{0}:", Translation.Translate.Text("Vehicle Details")), ReportAlign.Left);
			AddText(10, fontBold, 300, y, String.Format("{0}:", Translation.Translate.Text("Customer")));
			AddText(10, fontBold, 460, y, String.Format("{0}:", Translation.Translate.Text("Color Information")));

			y += lineHeight;
			WriteCell(10, fontRegular, 0, 1, y, info.Vehicle, ReportAlign.Left);
			AddText(10, fontRegular, 300, y, info.Customer);
			List<string> lstColorText = SmartSplit(info.ColorName, 154, 10, fontRegular, 3);
			for (int i2 = 0; i2 < lstColorText.Count; i2++)
			{
				AddText(10, fontRegular, 460, y + (i2 * lineHeight), lstColorText[i2]);
			}
			y += lineHeight;
			WriteCell(10, fontRegular, 0, 1, y, info.VINColorCode, ReportAlign.Left);
			AddText(10, fontRegular, 300, y, info.JobDescription);

			if (lstColorText.Count == 3)
				y += 2 * lineHeight;
			else
				y += lineHeight;
			pg.DrawLine(columns[0], y, columns[columns.Length - 1], y, Color.Black);
			pg.DrawLine(columns[0], y - 1, columns[columns.Length - 1], y - 1, Color.Black);
			y -= 4;
			pg.DrawLine(columns[0], y - 6, columns[columns.Length - 1], y - 6, Color.Black);
			y += lineHeight;





			WriteCell(9, fontBold, 1, y, Translation.Translate.Text("Mix Detail"), ReportAlign.Left, 5);

			WriteCell(9, fontBold, 2, y, Translation.Translate.Text("Product"), ReportAlign.Left, 5);

			WriteCell(9, fontBold, 3, y, Translation.Translate.Text("Amount Applied"), ReportAlign.Right, 5);
			WriteCell(9, fontBold, 4, y, Translation.Translate.Text("Cost"), ReportAlign.Right, 5);
			WriteCell(9, fontBold, 5, y, Translation.Translate.Text("Price"), ReportAlign.Right, 5);
			SingleLineAdvance(true);
		}




		#region CalculateColumnWidth
		/// <summary>
		/// Maps Account.Settings.PaperSize, ignoring case, to long and short page edges: legal
		/// gives 1008 by 632, letter 792 by 632, and any other value 823 by 614. In portrait the
		/// long edge is the height, and every Build method passes false. A null PaperSize throws at
		/// ToLower.
		/// </summary>
		private void setPageDimensions(bool landscape)
		{
			int nLong = 0;
			int nShort = 0;
			switch (Account.Settings.PaperSize.ToLower())
			{
				case "legal":
					nLong = 1008;
					nShort = 632;
					break;
				case "letter":
					nLong = 792;
					nShort = 632;
					break;
				default:
					nLong = 823;
					nShort = 614;
					break;
			}
			if (!landscape)
			{
				this.pageHeight = nLong;
				this.pageWidth = nShort;
			}
			else
			{
				this.pageHeight = nShort;
				this.pageWidth = nLong;
			}
		}

		/// <summary>
		/// Opens a fresh page of the same size, restarts y at pageHeight - Margin_Top, lets
		/// ColumnHeader draw the header chosen by whichColumnHeader, and hands the resulting y back
		/// through _y. When callers pass the field y, the out write simply repeats the assignment.
		/// </summary>
		private void startNewPage(out int _y)
		{
			// Cleared before ColumnHeader runs, because the WriteCell and line advances inside a
			// header check the flag and would otherwise open yet another page.
			this.needsNewPage = false;
			pg = new PDFPage(this.Document, this.pageWidth, this.pageHeight);
			pageNumber++;
			y = pageHeight - (Margin_Top);
			ColumnHeader();
			_y = y;
		}

		/// <summary>
		/// Joins the non-empty strings with ", ", skipping empty ones so no doubled separators
		/// appear. ("a", "", "b") gives "a, b", all-empty input gives "", and a null element throws
		/// at Length.
		/// </summary>
		private string GetCommaSeparatedString(params string[] arry)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			for (int i = 0; i < arry.Length; i++)
			{
				if (arry[i].Length > 0)
				{
					if (sb.Length > 0)
					{
						sb.Append(", ");
					}

					sb.Append(arry[i]);
				}
			}

			return sb.ToString();
		}

		#endregion

		#region WordWrap
		/// <summary>
		/// Greedy word wrap measured with pg.TextSize. Each line grows word by word while its width
		/// stays below lineWidth and breaks at the last space that fit; a word too wide on its own
		/// is cut at the longest prefix of width at most lineWidth. Output stops after maxLines
		/// lines, dropping the rest. With lineWidth 80, if "Red Metallic" measures 60 and "Red
		/// Metallic Base" 95, the lines are "Red Metallic" and "Base".
		/// </summary>
		protected List<string> SmartSplit(string message, int lineWidth, int fontsize, int fntNumber, int maxLines)
		{
			List<string> lines = new List<string>();
			// An empty message yields one empty line, so callers still draw one row. A null
			// message would throw at message.Length below.
			if (message == "")
				lines.Add("");
			int lineCount = 0;

			int position = 0;
			int BOL = 0;

			while (position < message.Length && lineCount < maxLines)
			{
				// Skips the spaces left at the start of the line by the previous break.
				while (position < message.Length - 1 && message[position] == ' ') //strip the space off the next line
				{
					position++;
				}
				BOL = position;
				lineCount++;

				int lastLocation = position;

				// Each pass records the last break point that still fit and jumps to the next
				// space. position becomes -1 once no space is left.
				while (position != -1 && (int)pg.TextSize(fontsize, fntNumber, message.Substring(BOL, position - BOL)).Width < lineWidth)
				{
					lastLocation = position;
					position = message.IndexOf(" ", position + 1);
				}

				// No space remains and the rest of the text fits, so the whole remainder becomes
				// the line.
				if ((position == -1) && (int)pg.TextSize(fontsize, fntNumber, message.Substring(BOL, message.Length - BOL)).Width <= lineWidth)
				{
					position = message.Length;
				}
				else if (lastLocation > BOL)
				{
					if (message[BOL] == ' ')
						BOL++;
					position = lastLocation;
				}
				else
				{
					// No space fitted, so the first word alone is too wide. The scan runs back
					// from the word's end, or the text end, one character at a time to the longest
					// prefix that fits.
					if (position == -1)
					{
						position = message.Length;
					}

					for (int i = position; i > BOL; i--)
					{
						if (!((int)pg.TextSize(fontsize, fntNumber, message.Substring(BOL, i - BOL)).Width > lineWidth))
						{
							position = i;
							break;
						}
					}
				}

				lines.Add(message.Substring(BOL, position - BOL));
			}

			return lines;
		}
		#endregion

		#region Helper

		/// <summary>
		/// Draws on the current page, first opening a new page if a line advance flagged one. In
		/// that case _y is replaced by the y left after startNewPage and its header, so the text
		/// goes to the top of the new page rather than to its old coordinate.
		/// </summary>
		private void AddText(int _fontsize, int _fntNumber, int _x, int _y, string _s)
		{
			if (this.needsNewPage)
			{
				this.startNewPage(out _y);
			}
			pg.AddText(_fontsize, _fntNumber, _x, _y, _s);
		}

		/// <summary>
		/// Like WriteCell, but takes explicit left and right coordinates instead of column indices;
		/// lines after the first go one lineHeight lower. Right alignment in 414..614 with indent 1
		/// and a text 50 units wide starts at 614 - 1 - 50 = 563.
		/// </summary>
		private void WriteCellLR(int _fontsize, int _fntNumber, int _LeftPixel, int _RightPixel, int _y, string _s, ReportAlign _Align, int indent, bool allowOverFlow)
		{
			int lineWidth = _RightPixel - _LeftPixel - 2;
			int lineCount = 0;

			foreach (string message in SmartSplit(_s, lineWidth, _fontsize, _fntNumber, allowOverFlow ? 10 : 1))
			{
				int MessageSize = (int)pg.TextSize(_fontsize, _fntNumber, message).Width;
				int XCoord = _LeftPixel + indent;
				if (_Align == ReportAlign.Right)
				{
					XCoord = _RightPixel - indent - MessageSize;
				}
				else if (_Align == ReportAlign.Center)
				{
					// Centring uses lineWidth, which is two units narrower than the box, and
					// ignores the indent.
					XCoord = _LeftPixel + ((lineWidth - MessageSize) / 2);
				}

				AddText(_fontsize, _fntNumber, XCoord, _y + lineCount, message);
				lineCount += lineHeight;
			}
		}

		/// <summary>
		/// Uses the same layout as WriteCellLR but measures and draws on the given page, without
		/// the pending-break check. This lets the footer loops write on every page of the finished
		/// document.
		/// </summary>
		private void WriteCellLRByPage(int _fontsize, int _fntNumber, int _LeftPixel, int _RightPixel, int _y, string _s, ReportAlign _Align, int indent, bool allowOverFlow, PDFPage page)
		{
			int lineWidth = _RightPixel - _LeftPixel - 2;
			int lineCount = 0;

			foreach (string message in SmartSplit(_s, lineWidth, _fontsize, _fntNumber, allowOverFlow ? 10 : 1))
			{
				int MessageSize = (int)page.TextSize(_fontsize, _fntNumber, message).Width;
				int XCoord = _LeftPixel + indent;
				if (_Align == ReportAlign.Right)
				{
					XCoord = _RightPixel - indent - MessageSize;
				}
				else if (_Align == ReportAlign.Center)
				{
					XCoord = _LeftPixel + ((lineWidth - MessageSize) / 2);
				}

				page.AddText(_fontsize, _fntNumber, XCoord, _y + lineCount, message);
				lineCount += lineHeight;
			}
		}

		/// <summary>
		/// Base overload that all other WriteCell forms call. The cell spans columns[_columnLeft]
		/// to columns[_columnRight], minus 2; in the invoice layout, columns 2 to 3 give 549 - 459
		/// - 2 = 88 units. Text wraps to up to ten lines when allowOverFlow is set and is cut to
		/// one line otherwise.
		/// </summary>
		private void WriteCell(int _fontsize, int _fntNumber, int _columnLeft, int _columnRight, int _y, string _s, ReportAlign _Align, int indent, bool allowOverFlow)
		{
			int lineWidth = columns[_columnRight] - columns[_columnLeft] - 2;
			int lineCount = 0;

			foreach (string message in SmartSplit(_s, lineWidth, _fontsize, _fntNumber, allowOverFlow ? 10 : 1))
			{
				int MessageSize = (int)pg.TextSize(_fontsize, _fntNumber, message).Width;
				int XCoord = columns[_columnLeft] + indent;
				if (_Align == ReportAlign.Right)
				{
					XCoord = columns[_columnRight] - indent - MessageSize;
				}
				else if (_Align == ReportAlign.Center)
				{
					XCoord = columns[_columnLeft] + ((lineWidth - MessageSize) / 2);
				}
				// Each wrapped line goes one lineHeight lower. The field y is left unchanged, so
				// callers move it themselves.
				AddText(_fontsize, _fntNumber, XCoord, _y + lineCount, message);
				lineCount += lineHeight;
			}
		}

		private void WriteCell(int _fontsize, int _fntNumber, int _columnLeft, int _columnRight, int _y, string _s, ReportAlign _Align, int indent)
		{
			this.WriteCell(_fontsize, _fntNumber, _columnLeft, _columnRight, _y, _s, _Align, indent, false);
		}

		private void WriteCell(int _fontsize, int _fntNumber, int _columnLeft, int _columnRight, int _y, string _s, ReportAlign _Align)
		{
			this.WriteCell(_fontsize, _fntNumber, _columnLeft, _columnRight, _y, _s, _Align, 1, false);
		}

		/// <summary>
		/// The single-column forms take a one-based column: column n draws between columns[n-1] and
		/// columns[n], so column 1 is the first cell.
		/// </summary>
		private void WriteCell(int _fontsize, int _fntNumber, int _column, int _y, string _s, ReportAlign _Align)
		{
			this.WriteCell(_fontsize, _fntNumber, _column - 1, _column, _y, _s, _Align, 1, false);
		}

		private void WriteCell(int _fontsize, int _fntNumber, int _column, int _y, string _s, ReportAlign _Align, int _indent)
		{
			this.WriteCell(_fontsize, _fntNumber, _column - 1, _column, _y, _s, _Align, _indent, false);
		}

		private void WriteCell(int _fontsize, int _fntNumber, int _column, int _y, string _s, ReportAlign _Align, int _indent, bool allowOverFlow)
		{
			this.WriteCell(_fontsize, _fntNumber, _column - 1, _column, _y, _s, _Align, _indent, allowOverFlow);
		}

		/// <summary>
		/// Draws a vertical line on a column boundary from 6 below to 14 above the baseline _y.
		/// That is 20 units, one row at lineHeight -20.
		/// </summary>
		private void DrawColumnSeperator(int column, int _y, bool dark)
		{
			pg.DrawLine(columns[column], _y - 6, columns[column], _y + 14, (dark ? Color.Black : Color.Silver));
		}

		/// <summary>
		/// Draws a horizontal rule across the whole table 6 units below the baseline, level with
		/// the bottom end of the column separators.
		/// </summary>
		private void DrawRowSeperator(int _y, bool dark)
		{
			pg.DrawLine(columns[0], _y - 6, columns[columns.Length - 1], _y - 6, (dark ? Color.Black : Color.Silver));
		}

		/// <summary>
		/// Moves down one line without drawing anything, which is why the VOC rows carry no grid.
		/// Like the other advances, it honours a pending break first and flags one once y falls
		/// below Margin_Bottom.
		/// </summary>
		private void SingleLineAdvance3()
		{
			if (this.needsNewPage)
			{
				this.startNewPage(out y);
			}
			y += lineHeight;
			if (y < Margin_Bottom)
			{
				needsNewPage = true;
			}
		}

		/// <summary>
		/// Advance that draws a separator only for boundaries whose Shades entry is not
		/// Color.White, checking no more entries than there are columns, and then a row rule.
		/// </summary>
		private void SingleLineAdvance2(bool Dark, params Color[] Shades)
		{
			if (this.needsNewPage)
			{
				this.startNewPage(out y);
			}
			for (int loop = 0; loop < Shades.Length && loop < columns.Length; loop++)
			{
				if (Shades[loop] != Color.White)
				{
					DrawColumnSeperator(loop, y, Shades[loop] != Color.Black);
				}
			}
			DrawRowSeperator(y, Dark);
			y += lineHeight;
			if (y < Margin_Bottom)
			{
				needsNewPage = true;
			}
		}

		/// <summary>
		/// Closes the current row. It opens a pending page, draws dark outer and silver inner
		/// separators and, optionally, a rule under the row, then moves y down one line. A break is
		/// flagged once y drops below Margin_Bottom (36): at y 50 the advance leaves y at 30, so
		/// the next text or advance opens a new page.
		/// </summary>
		private void SingleLineAdvance(bool Dark, bool DrawHorizontal)
		{
			if (this.needsNewPage)
			{
				this.startNewPage(out y);
			}
			DrawColumnSeperator(0, y, true);
			for (int loop = 1; loop < columns.Length - 1; loop++)
			{
				DrawColumnSeperator(loop, y, false);
			}
			DrawColumnSeperator(columns.Length - 1, y, true);
			if (DrawHorizontal)
			{
				pg.DrawLine(columns[0], y - 6, columns[columns.Length - 1], y - 6, (Dark ? Color.Black : Color.Silver));
			}
			y += lineHeight;
			if (y < Margin_Bottom)
			{
				needsNewPage = true;
			}
		}

		private void SingleLineAdvance(bool Dark)
		{
			this.SingleLineAdvance(Dark, true);
		}
		#endregion Helper

		#region Column Headers
		/// <summary>
		/// Called only from startNewPage. Values without a case draw nothing and leave y at the
		/// page top.
		/// </summary>
		private void ColumnHeader()
		{
			switch (whichColumnHeader)
			{
				case 5:
					VOC_Long_Column_Header();
					break;
				case 6:
					SummaryOfRepairOrdersColumnHeader();
					break;
			}
		}

		/// <summary>
		/// Title band for the first VOC page: a gray rectangle below the top edge, with the title
		/// and the date range written at the fixed y of 805, which does not depend on pageHeight.
		/// </summary>
		private void VOC_Long_Page_Header(string fdate, string tdate)
		{
			int[] xcoord = new int[3] { 14, 316, 600 };
			int[] ycoord = new int[2] { 805, 785 };

			pg.FillGrayRectangle(7, pageHeight - 3, 600, 40, true);
			WriteCellLR(14, 4, xcoord[0], xcoord[1], ycoord[0], Translation.Translate.Text("VOC Coating & Solvent Usage Report"), ReportAlign.Left, 1, false);
			WriteCellLR(14, 4, xcoord[1], xcoord[2], ycoord[0], Translation.Translate.Text("From ") + fdate + " through " + tdate, ReportAlign.Right, 1, false);
		}

		/// <summary>
		/// Company details plus print-name, signature and title lines at fixed positions; each line
		/// is two rules one unit apart, and permit numbers are joined by plain commas. It leaves y
		/// at 695 + 2 * lineHeight, which is 665 at the VOC line height of -15.
		/// </summary>
		private void VOC_Long_Page_SubHeader(List<string> PermitNumbers)
		{
			int[] xcoord = new int[5] { 14, 108, 254, 398, 600 };
			int[] ycoord = new int[5] { 770, 755, 725, 710, 695 };

			WriteCellLR(10, 3, xcoord[0], xcoord[1], ycoord[0], Translation.Translate.Text("Company Name:"), ReportAlign.Right, 1, false);
			WriteCellLR(10, 3, xcoord[1], xcoord[2], ycoord[0], Account.Settings.ShopName, ReportAlign.Left, 1, false);

			WriteCellLR(10, 3, xcoord[0], xcoord[1], ycoord[1], Translation.Translate.Text("Address:"), ReportAlign.Right, 1, false);
			WriteCellLR(10, 3, xcoord[1], xcoord[2], ycoord[1], Account.Settings.Address, ReportAlign.Left, 1, false);
			WriteCellLR(10, 3, xcoord[2], xcoord[3], ycoord[1], Translation.Translate.Text("Prepared By (Print Name):"), ReportAlign.Right, 1, false);
			pg.DrawLine(xcoord[3], ycoord[1] - 3, xcoord[4], ycoord[1] - 3, Color.Black);
			pg.DrawLine(xcoord[3], ycoord[1] - 4, xcoord[4], ycoord[1] - 4, Color.Black);

			WriteCellLR(10, 3, xcoord[0], xcoord[1], ycoord[2], Translation.Translate.Text("Phone Number:"), ReportAlign.Right, 1, false);
			WriteCellLR(10, 3, xcoord[1], xcoord[2], ycoord[2], Account.Settings.PhoneNumber, ReportAlign.Left, 1, false);
			WriteCellLR(10, 3, xcoord[2], xcoord[3], ycoord[2], Translation.Translate.Text("Signature:"), ReportAlign.Right, 1, false);
			pg.DrawLine(xcoord[3], ycoord[2] - 3, xcoord[4], ycoord[2] - 3, Color.Black);
			pg.DrawLine(xcoord[3], ycoord[2] - 4, xcoord[4], ycoord[2] - 4, Color.Black);

			WriteCellLR(10, 3, xcoord[0], xcoord[1], ycoord[3], Translation.Translate.Text("Permit Number:"), ReportAlign.Right, 1, false);
			WriteCellLR(10, 3, xcoord[1], xcoord[2], ycoord[3], string.Join(",", PermitNumbers.ToArray()), ReportAlign.Left, 1, false);

			WriteCellLR(10, 3, xcoord[2], xcoord[3], ycoord[4], Translation.Translate.Text("Title:"), ReportAlign.Right, 1, false);
			pg.DrawLine(xcoord[3], ycoord[4] - 3, xcoord[4], ycoord[4] - 3, Color.Black);
			pg.DrawLine(xcoord[3], ycoord[4] - 4, xcoord[4], ycoord[4] - 4, Color.Black);

			y = ycoord[4] + lineHeight * 2;
		}

		/// <summary>
		/// Three heading rows, each ending with SingleLineAdvance3. The Regulatory VOC / Less Water
		/// &amp; / Exempt Solvents heading in column 5 appears only when the account's
		/// includeRegulatoryVOCLessWaterAndExemptSolvents setting is on. It also runs at the top of
		/// every page opened while whichColumnHeader is 5.
		/// </summary>
		private void VOC_Long_Column_Header()
		{
			bool useFlashPoints = Account.Settings.includeRegulatoryVOCLessWaterAndExemptSolvents;
			if(useFlashPoints)
			{
				WriteCell(7, 4, 5, y, Translation.Translate.Text("Regulatory VOC"), ReportAlign.Center, 1, false);
			}
			WriteCell(7, 4, 6, y, Translation.Translate.Text("Volatie Organic"), ReportAlign.Center, 1, false);
			SingleLineAdvance3();
			WriteCell(7, 4, 2, y, Translation.Translate.Text("Amount"), ReportAlign.Center, 1, false);
			WriteCell(7, 4, 3, y, Translation.Translate.Text("Total VOC"), ReportAlign.Center, 1, false);
			if (useFlashPoints)
			{
				WriteCell(7, 4, 5, y, Translation.Translate.Text("Less Water &"), ReportAlign.Center, 1, false);
			}
			WriteCell(7, 4, 6, y, Translation.Translate.Text("Compound"), ReportAlign.Center, 1, false);
			SingleLineAdvance3();
			WriteCell(7, 4, 1, y, Translation.Translate.Text("Product"), ReportAlign.Left, 1, false);
			WriteCell(7, 4, 2, y, Translation.Translate.Text("Sprayed"), ReportAlign.Center, 1, false);
			WriteCell(7, 4, 3, y, Translation.Translate.Text("Incl. Exempts"), ReportAlign.Center, 1, false);
			WriteCell(7, 4, 4, y, Translation.Translate.Text("Material VOC"), ReportAlign.Center, 1, false);
			if (useFlashPoints)
			{
				WriteCell(7, 4, 5, y, Translation.Translate.Text("Exempt Solvents"), ReportAlign.Center, 1, false);
			}
			WriteCell(7, 4, 6, y, Translation.Translate.Text("Emissions"), ReportAlign.Center, 1, false);
			SingleLineAdvance3();
		}

		#endregion

		/// <summary>
		/// Sorts ascending by MixDate with undated mixes first; two undated mixes compare equal.
		/// </summary>
		private int SortQueueItemsByDate(Mix qi1, Mix qi2)
		{
			DateTime? x = qi1.MixDate;
			DateTime? y = qi2.MixDate;

			if (x == null && y == null)
				return 0;
			else if (x != null && y == null)
				return 1;
			else if (x == null && y != null)
				return -1;
			else if (x.Value < y.Value) return -1;
			else if (x.Value > y.Value) return 1;
			else return 0;
		}

		/// <summary>
		/// Sorts jobs ascending by CreateDate.
		/// </summary>
		private int SortJobsByDate(Job j1, Job j2)
		{
			DateTime x = j1.CreateDate;
			DateTime y = j2.CreateDate;

			if (x < y)
				return -1;
			else if (x > y)
				return 1;
			else
				return 0;
		}

		/// <summary>
		/// Sorts ingredients ascending by Sequence.
		/// </summary>
		private int SortMixIngredients(MixIngredient m1, MixIngredient m2)
		{
			return m1.Sequence - m2.Sequence;

		}

		

		/// <summary>
		/// Adds one ingredient to the paint usage tree, creating brand, painter, category,
		/// product-number and description nodes as needed. Ingredients with zero actual grams are
		/// skipped. value adds actual grams rounded to one decimal times CostPerGram: 12.34 g at
		/// 0.5 gives 12.3 * 0.5 = 6.15.
		/// </summary>
		private void PU2(Account acct, MixIngredient fc, string painterName, List<string> ProductCategories, Group curBrand)
		{
			if (fc.ActualGrams == 0)
				return;

			Group curPainter = curBrand.FindSubGroup(painterName);
			Group curCategory = curPainter.FindSubGroup(fc.Product.Category);
			Group curProduct = curCategory.FindSubGroup(fc.Product.ProductNumber);
			reportItem curItem = curProduct.FindItem(fc.Product.ProductDescription);
			// isUsingActual is true, so the actual amount is kept even when it is zero or
			// negative, and target amounts never count here.
			curItem.quantity += ConvertMixAmountToSelectedUOM(fc, true);
			curItem.value += (Math.Round(fc.ActualGrams, 1) * fc.CostPerGram);
		}

		/// <summary>
		/// Draws a rule and then the headings for category, product name, amount and, when
		/// ShowValue is set, cost, followed by a ruled advance.
		/// </summary>
		private void PUColumnHeader(Account acct, bool ShowValue)
		{
			pg.DrawLine(columns[0], y - 6, columns[columns.Length - 1], y - 6, Color.Black);
			y += lineHeight;
			WriteCell(10, fontBold, 1, y, Translation.Translate.Text("Product Category"), ReportAlign.Left, 5);
			WriteCell(10, fontBold, 2, y, Translation.Translate.Text("Product Name"), ReportAlign.Left, 5);
			// The amount heading is the plural name of SelectedUOM.
			WriteCell(10, fontBold, 3, y, Translation.Translate.Text(SelectedUOM.Plural), ReportAlign.Left, 5);
			if (ShowValue)
			{
				WriteCell(10, fontBold, 4, y, Translation.Translate.Text("Cost"), ReportAlign.Left, 5);
			}

			SingleLineAdvance(true);
		}



		/// <summary>
		/// Converts one ingredient's amount into SelectedUOM: volume units start from liters and
		/// every other unit from grams, then UOM.ConvertTo yields Units. Returns 0 when no Measure
		/// can be built from SelectedUOM. With isUsingActual false, an actual amount of zero or
		/// less is replaced by the target, so actual 0 g with target 120 g converts 120 g.
		/// </summary>
		private decimal ConvertMixAmountToSelectedUOM(MixIngredient mi, bool isUsingActual=false)
		{
			UOM amount = null;
			decimal amt = 0;

			MixLogic.Reports.UniversalObject.Measure selectedMeasure = MixLogic.Reports.UniversalObject.Measure.CreateMeasure(SelectedUOM);

			if (selectedMeasure == null)
				return 0;

			if (selectedMeasure.TypeOfMeasure == MixLogic.Reports.UniversalObject.Measure.MeasureType.Volume)
			{
				amt = mi.ActualLiters;
				if (!isUsingActual && mi.ActualLiters <= 0)
					amt = mi.TargetLiters;
				amount = UOM.CreateAUOM(amt, "liter", MixLogic.Reports.UniversalObject.Measure.MeasureType.Volume);
			}
			else
			{
				amt = mi.ActualGrams;
				if (!isUsingActual && mi.ActualGrams <= 0)
					amt = mi.TargetGrams;
				amount = UOM.CreateAUOM(amt, "gram", MixLogic.Reports.UniversalObject.Measure.MeasureType.Mass);
			}

			amount.ConvertTo(SelectedUOM.Singular, selectedMeasure.TypeOfMeasure);
			return amount.Units;
		}

		/// <summary>
		/// Collects every dated mix in the range into date groups and job/paint-system groups, with
		/// one row for the mix's A component and one per sprayable ingredient. It then prints each
		/// group with weighted totals, a per-date emission sum and a grand total. OnlyWaterExempt
		/// is passed to every VOC calculation and also hides the exempt-rate column.
		/// </summary>
		public PDFHeader BuildVOC_Long(string brand, long fromDateTicks, long toDateTicks, bool OnlyWaterExempt, Account account, List<Job> qil, List<SprayBooth> lstBooths)
		{
			this.Account = account;
			string display = new DateTime(fromDateTicks).ToShortDateString();
			string display2 = new DateTime(toDateTicks).ToShortDateString();

			this.whichColumnHeader = 5;
			this.Document = new PDFHeader();
			this.setPageDimensions(false);
			this.pg = new PDFPage(this.Document, this.pageWidth, this.pageHeight);

			// The VOC rows use a 15-unit step; this changes every helper that reads lineHeight.
			this.lineHeight = -15;

			if (!OnlyWaterExempt)
			{
				// Cells: Product 14-224, Amount Sprayed 224-296, Total VOC 296-368, Material VOC
				// 368-440, Regulatory VOC 440-528 and Emissions 528-600.
				this.columns = new int[] { 14, 224, 296, 368, 440, 528, 600 };
			}
			else
			{
				// Without the exempt column, Product widens to 14-296, and column 5 spans 528-528
				// with zero width.
				this.columns = new int[] { 14, 296, 368, 440, 528, 528, 600 };
			}
			voc_long_Group grp = new voc_long_Group();



			// Sorts the caller's job list in place by CreateDate. The mixes and ingredients are
			// sorted in place below as well.
			qil.Sort(new Comparison<Job>(SortJobsByDate));
			List<string> PermitNumbers = new List<string>();

			foreach (SprayBooth sb in lstBooths)
			{
				PermitNumbers.Add(sb.PermitNumber);
			}

			foreach (Job qi in qil)
			{
				qi.Mixs.Sort(new Comparison<Mix>(SortQueueItemsByDate));
				foreach (Mix m in qi.Mixs)
				{
					// Undated mixes cannot be placed in the range, so they are skipped.
					if (m.MixDate == null)
						continue;

					m.MixIngredients.Sort(new Comparison<MixIngredient>(SortMixIngredients));
					// Compares the mix's calendar day rather than its time. Both bounds are
					// inclusive, so a mix late on the last day is kept when toDateTicks is that
					// day's midnight.
					DateTime curDate = new DateTime(m.MixDate.Value.Year, m.MixDate.Value.Month, m.MixDate.Value.Day);

					if (curDate.Ticks < fromDateTicks || curDate.Ticks > toDateTicks)
					{
						continue;
					}

					// Groups are keyed by the short date string and by JobId plus paint system,
					// and they keep first-seen order. They are never sorted, so date groups follow
					// the order in which dates first appear across the date-sorted jobs.
					voc_long_Group curDateGrp = grp.FindSubGroup(m.MixDate.Value.ToShortDateString());
					voc_long_Group curQIGrp = curDateGrp.FindSubGroup(m.JobId.ToString() + m.PaintSystemDescription);
					// Every mix of a group overwrites these with the same values, because the key
					// ties the group to one job.
					curQIGrp.field1 = "RO#: " + qi.RepairOrderNumber;
					curQIGrp.field2 = "VOC Category: " + m.PaintSystemDescription;

					voc_long_reportItem voc = new voc_long_reportItem();
					// A primer or clear is named after its first ingredient's product; other mixes
					// use paint system number and formula code.
					if (!m.IsPrimerClear)
					{
						voc.name = m.PaintSystemNumber + " " + m.FormulaCode;
					}
					else
					{
						voc.name = m.MixIngredients[0].Product.ProductNumber + " " + m.MixIngredients[0].Product.ProductDescription;
					}
					// Emissions are amount times rate, computed in gallons and pounds per gallon
					// before any factor is applied; each value is then scaled by its own Formula
					// factor. For example, 0.5 gal at 3.0 lb/gal gives 1.5 lb, which is then
					// multiplied by VOCWeightFactor.
					voc.amount_sprayed = m.VOC_AComponentAmountSprayedGallons;
					voc.amount_sprayed_exempt = m.VOC_AComponentAmountSprayedLessExemptGallons(OnlyWaterExempt);
					voc.voc_rate = m.VOC_AComponentMixedRateLbsPerGallon(false, OnlyWaterExempt);
					voc.voc_exempt_rate = m.VOC_AComponentMixedRateLbsPerGallon(true, OnlyWaterExempt);
					voc.voc_emissions = voc.amount_sprayed * voc.voc_rate;
					voc.voc_emissions_exempt = voc.amount_sprayed_exempt * voc.voc_exempt_rate;
					voc.material_voc = m.VOC_GetMaterialVOCForAComponent();

					// Solvent and exempt masses are pounds times the weight factor. They feed the
					// group's material VOC total.
					voc.TotalMassSolvent += m.VOC_GetTotalMassSolventForAComponentPounds() * Formula.VOCWeightFactor;
					voc.ExemptMass += m.VOC_GetMassExemptForAComponentPounds() * Formula.VOCWeightFactor;

					voc.amount_sprayed *= Formula.VOCVolumeFactor;
					voc.amount_sprayed_exempt *= Formula.VOCVolumeFactor;
					voc.voc_emissions *= Formula.VOCWeightFactor;
					voc.material_voc *= Formula.VOCToWeightPerVolumeFactor;
					voc.voc_emissions_exempt *= Formula.VOCWeightFactor;
					voc.voc_rate *= Formula.VOCToWeightPerVolumeFactor;
					voc.voc_exempt_rate *= Formula.VOCToWeightPerVolumeFactor;
					curQIGrp.items.Add(voc);

					// Each sprayable ingredient adds its own row, using the same calculations at
					// component level.
					foreach (MixIngredient mi in m.MixIngredients)
					{
						if (!mi.IsSprayableComponent)
							continue;
						voc = new voc_long_reportItem();
						voc.name = mi.Ingredient.ProductNumber + " " + mi.Ingredient.ProductDescription;
						voc.amount_sprayed = mi.VOC_ComponentAmountSprayedGallons;
						voc.amount_sprayed_exempt = mi.VOC_ComponentAmountSprayedLessExemptGallons(OnlyWaterExempt);
						voc.voc_rate = mi.VOC_ComponentMixedRateLbsPerGallon(false, OnlyWaterExempt);
						voc.voc_exempt_rate = mi.VOC_ComponentMixedRateLbsPerGallon(true, OnlyWaterExempt);
						voc.voc_emissions = voc.amount_sprayed * voc.voc_rate;
						voc.voc_emissions_exempt = voc.amount_sprayed_exempt * voc.voc_exempt_rate;
						voc.material_voc = mi.VOC_GetMaterialVOC();

						voc.amount_sprayed *= Formula.VOCVolumeFactor;
						voc.amount_sprayed_exempt *= Formula.VOCVolumeFactor;
						voc.voc_emissions *= Formula.VOCWeightFactor;
						voc.voc_emissions_exempt *= Formula.VOCWeightFactor;
						voc.voc_rate *= Formula.VOCToWeightPerVolumeFactor;
						voc.voc_exempt_rate *= Formula.VOCToWeightPerVolumeFactor;
						voc.material_voc *= Formula.VOCToWeightPerVolumeFactor;
						voc.TotalMassSolvent += mi.VOC_GetTotalMassSolventPounds() * Formula.VOCWeightFactor;
						voc.ExemptMass += mi.VOC_GetTotalMassExemptPounds() * Formula.VOCWeightFactor;
						curQIGrp.items.Add(voc);
					}
				}
			}

			// Headers for the first page only; later pages get just the column header through
			// startNewPage.
			this.VOC_Long_Page_Header(display, display2);
			this.VOC_Long_Page_SubHeader(PermitNumbers);
			this.VOC_Long_Column_Header();
			decimal overallTotal = 0;
			// Each job/system group prints a gray band with the date and RO number, its VOC
			// category line, its rows and a total row. Exempt emissions roll up into the date sum
			// and the report total.
			foreach (voc_long_Group subSubGrp in grp.subGroups)
			{
				decimal sumOfCurrentSection = 0;
				foreach (voc_long_Group voc1 in subSubGrp.subGroups)
				{
					// The band is drawn just above the baseline across the full table width,
					// behind the date and RO text.
					this.pg.FillGrayRectangle(this.columns[0], this.y + 11, this.columns[6] - this.columns[0], 12, false);
					this.WriteCell(10, 4, 1,this.y, subSubGrp.name, ReportAlign.Left);
					this.WriteCell(10, 4, 6, this.y, voc1.field1, ReportAlign.Right);
					this.SingleLineAdvance3();
					this.pg.DrawLine(this.columns[0], this.y + 12, this.columns[6], this.y + 12, Color.Black);
					this.WriteCell(10, 4, 1, this.y, voc1.field2, ReportAlign.Left);
					this.SingleLineAdvance3();
					decimal totalSprayed = 0;
					decimal totalSprayedExempt = 0;
					decimal totalExemptEmissions = 0;
					decimal totalEmissions = 0;
					decimal totalMassSolvent = 0;
					decimal exemptMassTotal = 0;
					foreach (voc_long_reportItem voc in voc1.items)
					{
						this.WriteCell(10, 3, 1, this.y, voc.name, ReportAlign.Left, 10);
						this.WriteCell(10, 3, 2, this.y, voc.amount_sprayed.ToString("F3") + " (" + Translation.Translate.Text(Formula.VOCDisplayVolume) + ")", ReportAlign.Right);
						this.WriteCell(10, 3, 3, this.y, voc.voc_rate.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeightPerVolume) + ")", ReportAlign.Right);
						this.WriteCell(10, 3, 4, this.y, voc.material_voc.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeightPerVolume) + ")", ReportAlign.Right);
						if (OnlyWaterExempt == false)
						{
							this.WriteCell(10, 3, 5, this.y, voc.voc_exempt_rate.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeightPerVolume) + ")", ReportAlign.Right);
						}
						this.WriteCell(10, 3, 6, this.y, voc.voc_emissions_exempt.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeight) + ")", ReportAlign.Right);
						totalSprayed += voc.amount_sprayed;
						totalSprayedExempt += voc.amount_sprayed_exempt;
						totalExemptEmissions += voc.voc_emissions_exempt;
						totalEmissions += voc.voc_emissions;
						totalMassSolvent += voc.TotalMassSolvent;
						exemptMassTotal += voc.ExemptMass;
						this.SingleLineAdvance3();
					}
					this.pg.DrawLine(this.columns[0], this.y + 12, this.columns[6], this.y + 12, Color.Black);
					// Group rates are weighted by amount sprayed: rows of 1.0 and 3.0 with
					// emissions 2.0 and 6.0 give 8.0 / 4.0 = 2.0. The totals are already scaled,
					// so no further factor is applied. A zero total leaves the rate at 0 rather
					// than dividing by zero.
					decimal voc_rate = 0.0M;
					if (totalSprayed > 0.0M)
					{
						voc_rate = totalEmissions / totalSprayed;
					}
					decimal voc_exempt_rate = 0.0M;
					if (totalSprayedExempt > 0.0M)
					{
						voc_exempt_rate = totalExemptEmissions / totalSprayedExempt;
					}
					decimal material_voc = 0.0M;
					// Material VOC is solvent mass minus exempt mass over amount sprayed: (10 - 2)
					// / 4 gives 2.0.
					if (totalSprayed > 0.0M)
					{
						material_voc = (totalMassSolvent - exemptMassTotal) / totalSprayed;
					}

					this.WriteCell(10, 4, 1, this.y, "Total for RTS Combination", ReportAlign.Right, 10);
					this.WriteCell(10, 4, 2, this.y, totalSprayed.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayVolume) + ")", ReportAlign.Right);
					
					this.WriteCell(10, 4, 3, this.y, voc_rate.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeightPerVolume) + ")", ReportAlign.Right);
					this.WriteCell(10, 4, 4, this.y, material_voc.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeightPerVolume) + ")", ReportAlign.Right);
					if (OnlyWaterExempt == false)
					{
						this.WriteCell(10, 4, 5, this.y, voc_exempt_rate.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeightPerVolume) + ")", ReportAlign.Right);
					}
					this.WriteCell(10, 4, 6, this.y, totalExemptEmissions.ToString("F2") + " (" + Translation.Translate.Text(Formula.VOCDisplayWeight) + ")", ReportAlign.Right);
					this.SingleLineAdvance3();
					// The emissions column and every sum use the exempt-adjusted emissions.
					sumOfCurrentSection += totalExemptEmissions;
				}
				this.SingleLineAdvance3();
				string emissionTotal = string.Format("Total VOC Emissions for {0}: {1} ({2})", subSubGrp.name, sumOfCurrentSection.ToString("F2"), Translation.Translate.Text(Formula.VOCDisplayWeight));
				// Spans columns 0 to 5, right-aligned so the text ends where the Emissions column
				// begins.
				this.WriteCell(10, 4, 0, 5, this.y, emissionTotal, ReportAlign.Right);
				this.SingleLineAdvance3();
				overallTotal += sumOfCurrentSection;
			}
			this.SingleLineAdvance3();
			this.SingleLineAdvance3();

			string finalString = string.Format("Total VOC Emissions from {0} to {1}: {2} ({3})", display, display2, overallTotal.ToString("F2"), Translation.Translate.Text(Formula.VOCDisplayWeight));
			this.WriteCell(10, 4, 0, 5, this.y, finalString, ReportAlign.Right);
			this.SingleLineAdvance3();

			// The VOC footers sit 10 units from the bottom and left edges, lower than in the other
			// reports.
			for (int i = 0; i < this.Document.Pages.Count; i++)
			{
				PDFPage page = this.Document.Pages[i];
				page.AddText(10, 3, 10, 10, "Printed on: " + DateTime.Now.ToShortDateString());
				this.WriteCellLRByPage(10, 3, this.pageWidth - 200, this.pageWidth - 7, 10, "Page " + (i + 1).ToString() + " of " + Document.Pages.Count.ToString(), ReportAlign.Right, 1, false, page);
			}

			return Document;
		}

		/// <summary>
		/// Totals the ingredient usage of the filtered mixes by product category and product,
		/// optionally split per painter. It prints category subtotals, cross-painter category
		/// totals when painters were chosen, and report totals. Cost columns appear only when the
		/// account uses its own pricing, and fromDateTicks and toDateTicks only feed the Date Range
		/// text.
		/// </summary>
		public PDFHeader BuildPaintUsage(Account acct, List<Job> qil, string productCategories, string painters, string ronumber, string brand, long fromDateTicks, long toDateTicks, string dateDisplay, bool includeCanceled, bool includeComplete, bool includeIncomplete)
		{
			this.Account = acct;
			string display = new DateTime(fromDateTicks).ToShortDateString();
			string display2 = new DateTime(toDateTicks).ToShortDateString();
			string d2 = string.Empty;
			d2 = string.Format("{0}: {1} - {2}", Translation.Translate.Text("Date Range"), display, display2);

			// 1 has no ColumnHeader case, so continuation pages carry no heading.
			this.whichColumnHeader = 1;
			this.Document = new PDFHeader();
			this.setPageDimensions(false);
			bool ShowPrices = false;
			this.pg = new PDFPage(this.Document, this.pageWidth, this.pageHeight);
			if (acct.Settings.UseOwnPricing)
			{
				ShowPrices = true;
				// With pricing, the cells are Category 72-216, Product Name 216-432, amount
				// 432-504 and Cost 504-576.
				this.columns = new int[5] { 72, 216, 432, 504, 576 };
			}
			else
			{
				ShowPrices = false;
				// Without pricing, Product Name widens to 216-468 and the amount cell takes
				// 468-576.
				this.columns = new int[4] { 72, 216, 468, 576 };
			}

			Group grp = new Group();

			List<string> statii = new List<string>();
			if (!string.IsNullOrEmpty(ronumber))
			{
				statii.Add("Mixed");
				statii.Add("Incomplete");
				statii.Add("Cancelled");
				// When a repair order number is given, the header line shows it instead of the
				// date range, and the status checks below are not applied.
				d2 = Translation.Translate.Text(string.Format("RO Number: {0}", ronumber));
			}
			else
			{
				if (includeComplete == true)
				{
					statii.Add("Mixed");
				}
				if (includeIncomplete == true)
				{
					statii.Add("Incomplete");
				}
				if (includeCanceled == true)
				{
					statii.Add("Cancelled");
				}
			}

			List<string> painterArray = new List<string>();

			// Painter names are tab-separated, and empty entries are dropped, so an empty string
			// means no painter filter.
			foreach (string painter in painters.Split('\t'))
			{
				if (painter.Length > 0)
				{
					painterArray.Add(painter);
				}
			}

			List<string> productcatArray = new List<string>();
			foreach (string prodCat in productCategories.Split('\t'))
			{
				productcatArray.Add(prodCat);
			}

			foreach (Job qi in qil)
			{
				foreach (Mix m in qi.Mixs)
				{
					if (!m.MixDate.HasValue)
					{
						continue;
					}
					else
					{
						// Without an RO number, mixes with an empty status or with an unselected
						// Mixed, Incomplete or Cancelled status are skipped; any other status,
						// such as Color Complete, passes. With one, only the job's number matters,
						// compared ignoring case.
						if (ronumber.Length == 0)
						{
							if (m.Status == "")
								continue;
							else if (m.Status == "Mixed" && includeComplete == false)
								continue;
							else if (m.Status == "Incomplete" && includeIncomplete == false)
								continue;
							else if (m.Status == "Cancelled" && includeCanceled == false)
								continue;
							
							DateTime curDate = DateTime.Now;
						}
						else
						{
							if (string.Compare(ronumber, qi.RepairOrderNumber, true) != 0)
							{
								continue;
							}
						}

						// A painter filter keeps only mixes whose MixedBy matches a listed name,
						// ignoring case.
						if (painterArray.Count > 0)
						{
							bool painterFound = false;
							foreach (string painter in painterArray)
							{
								if (string.Compare(m.MixedBy, painter, true) == 0)
								{
									painterFound = true;
									break;
								}
							}

							if (painterFound == false)
							{
								continue;
							}
						}
						// Every mix goes under one brand node named "". Without a painter filter,
						// all painters also share the "" painter node, so their usage is pooled.
						Group curBrand = grp.FindSubGroup("");
						foreach (MixIngredient fc in m.MixIngredients)
						{
							if (painterArray.Count > 0)
							{
								this.PU2(acct, fc, m.MixedBy, productcatArray, curBrand);
							}
							else
							{
								this.PU2(acct, fc, "", productcatArray, curBrand);
							}
						}
					}
				}
			}

			y = pageHeight - (60);
			// The shop name is written in the first cell; the title and date lines are centred
			// across the whole table.
			WriteCell(14, fontBold, 1, y, acct.Settings.ShopName, ReportAlign.Left, 5, false);

			WriteCell(14, fontBold, 0, columns.Length - 1, y, Translation.Translate.Text("Paint Usage Report"), ReportAlign.Center);
			y += lineHeight;


			WriteCell(10, fontRegular, 1, y, acct.Settings.Address, ReportAlign.Left, 5, false);
			WriteCell(10, fontRegular, 0, columns.Length - 1, y, dateDisplay, ReportAlign.Center);
			y += lineHeight;
			// The second argument always contains a space, so it is never skipped as empty.
			WriteCell(10, fontRegular, 1, y, GetCommaSeparatedString(acct.Settings.City, acct.Settings.State + " " + acct.Settings.PostalCode), ReportAlign.Left, 5, false);

			WriteCell(10, fontRegular, 0, columns.Length - 1, y, d2, ReportAlign.Center);
			y += lineHeight;
			// Selecting Mixed and Canceled only, for example, gives "Mixed, Canceled Mixes", with
			// each word translated.
			string mixStatus = Translation.Translate.Text("No Mixes");
			if ((includeComplete && includeIncomplete && includeCanceled))
			{
				mixStatus = Translation.Translate.Text("All Mixes");
			}
			else if (includeComplete || includeCanceled || includeIncomplete)
			{
				mixStatus = GetCommaSeparatedString(
					includeComplete ? Translation.Translate.Text("Mixed") : "",
					includeIncomplete ? Translation.Translate.Text("Incomplete") : "",
					includeCanceled ? Translation.Translate.Text("Canceled") : "") + " " + Translation.Translate.Text("Mixes");

			}
			WriteCell(10, fontRegular, 0, columns.Length - 1, y, mixStatus, ReportAlign.Center);

			// Two rules one unit apart make a heavy line, and y -= 10 leaves room before the
			// column header.
			pg.DrawLine(columns[0], y - 6, columns[columns.Length - 1], y - 6, Color.Black);
			pg.DrawLine(columns[0], y - 5, columns[columns.Length - 1], y - 5, Color.Black);
			y -= 10;

			PUColumnHeader(acct, ShowPrices);

			decimal cTotalValue = new decimal(0);
			decimal cTotalQuantity = new decimal(0);
			// Brands, painters, categories and products are each sorted by name before printing.
			grp.subGroups.Sort(new Group.GroupComparer());
			foreach (Group curBrand in grp.subGroups)
			{
				
				WriteCell(10, fontBold, 1, y, curBrand.name, ReportAlign.Left, 5);
				SingleLineAdvance(false);

				curBrand.subGroups.Sort(new Group.GroupComparer());
				foreach (Group curPainter in curBrand.subGroups)
				{
					if(!string.IsNullOrEmpty(curPainter.name))
					{                        
						WriteCell(10, fontBold, 1, y, curPainter.name, ReportAlign.Left, 10);
						SingleLineAdvance(false);
					}

					curPainter.subGroups.Sort(new Group.GroupComparer());

					foreach (Group curCategory in curPainter.subGroups)
					{
						decimal cCategoryTotalQuantity = new decimal(0);
						decimal cCategoryTotalValue = new decimal(0);
						// The category name shares its row with the first product line, which
						// starts at x=221 in the Product Name cell.
						WriteCell(10, fontBold, 1, y, Translation.Translate.Text(curCategory.name), ReportAlign.Left, 10);
						curCategory.subGroups.Sort(new Group.GroupComparer());
						bool first = true;
						foreach (Group curProduct in curCategory.subGroups)
						{
							if (!first)
							{
								SingleLineAdvance(false);
								first = false;
							}

							
							curProduct.items.Sort(new Group.ItemComparer());

							foreach (reportItem curItem in curProduct.items)
							{
								cCategoryTotalQuantity += curItem.quantity;
								cCategoryTotalValue += curItem.value;

								// The wrap width keeps the text inside the Product Name cell: 221
								// + 209 = 430 is within 432 with pricing, and 221 + 242 = 463 is
								// within 468 without.
								List<string> lstProductNumberAndDescriptionItems = SmartSplit(curItem.name, (ShowPrices ? 209 : 242), 10, fontRegular, 3);
								for (int i2 = 0; i2 < lstProductNumberAndDescriptionItems.Count; i2++)
								{
									this.AddText(10, fontRegular, 221, y + (i2 * this.lineHeight), lstProductNumberAndDescriptionItems[i2]);

									if (i2 < lstProductNumberAndDescriptionItems.Count)
									{
										for (int i3 = 0; i3 < this.columns.Length; i3++)
											this.DrawColumnSeperator(i3, y + (i2 * this.lineHeight), false);
									}
								}

								WriteCell(10, fontRegular, 3, y, curItem.quantity.ToString("F2"), ReportAlign.Right, 5);
								if (ShowPrices)
								{
									WriteCell(10, fontRegular, 4, y, curItem.value.ToString("C2"), ReportAlign.Right, 5);
								}
								y += ((lstProductNumberAndDescriptionItems.Count - 1) * this.lineHeight);
								SingleLineAdvance(false);
							}
						}

						// The category subtotal label names the painter when there is one.
						if (curPainter.name.Length > 0)
						{
							WriteCell(10, fontBold, 2, y, curCategory.name + " for " + curPainter.name, ReportAlign.Left, 5);
						}
						else
						{
							WriteCell(10, fontBold, 2, y, curCategory.name, ReportAlign.Left, 5);
						}

						// With no painter name, an extra line is inserted and the brand subtotal
						// label goes in column 1, on the same row as the quantity and cost written
						// next.
						if (string.IsNullOrEmpty(curPainter.name))
						{
							SingleLineAdvance(false);
							WriteCell(10, fontBold, 1, y, curBrand.name + " " + Translation.Translate.Text("Subtotals"), ReportAlign.Left, 5);
						}
						WriteCell(10, fontRegular, 3, y, cCategoryTotalQuantity.ToString("F2"), ReportAlign.Right, 5);

						if (ShowPrices)
						{
							WriteCell(10, fontRegular, 4, y, cCategoryTotalValue.ToString("C2"), ReportAlign.Right, 5);
						}

						// Two advances leave a blank row between categories.
						SingleLineAdvance(false);
						
						SingleLineAdvance(false);
					}
				}
				
				// A second pass over the same tree. It adds each category's usage across painters
				// into a helper keyed by category name and adds everything to the report totals.
				Hashtable productCategoryTotals = new Hashtable();

				foreach (Group curPainter in curBrand.subGroups)
				{
					foreach (Group curCategory in curPainter.subGroups)
					{
						decimal cCategoryTotalQuantity = new decimal(0);
						decimal cCategoryTotalValue = new decimal(0);
						PaintUsageProductCategoryTotalHelper ProductCategoryHelper = null;
						if (productCategoryTotals.ContainsKey(curCategory.name))
						{
							ProductCategoryHelper = productCategoryTotals[curCategory.name] as PaintUsageProductCategoryTotalHelper;
						}
						else
						{
							ProductCategoryHelper = new PaintUsageProductCategoryTotalHelper();
							ProductCategoryHelper.ProductCategoryName = curCategory.name;
							productCategoryTotals.Add(curCategory.name, ProductCategoryHelper);
						}

						foreach (Group curProduct in curCategory.subGroups)
						{
							foreach (reportItem curItem in curProduct.items)
							{
								cCategoryTotalQuantity += curItem.quantity;
								cCategoryTotalValue += curItem.value;
								ProductCategoryHelper.curProductCategoryQuantity += curItem.quantity;
								ProductCategoryHelper.curProductCategoryValue += curItem.value;
							}
						}

						cTotalQuantity += cCategoryTotalQuantity;
						cTotalValue += cCategoryTotalValue;
					}
				}

				// Per-category totals across painters print only when a painter filter is in use.
				// Hashtable enumeration order is not defined, so these rows need not follow the
				// sorted category order.
				if (painterArray.Count > 0)
				{
					string totalText = Translation.Translate.Text("Total");
					foreach (string cat in productCategoryTotals.Keys)
					{
						PaintUsageProductCategoryTotalHelper ProductCategoryHelper = productCategoryTotals[cat] as PaintUsageProductCategoryTotalHelper;
						WriteCell(10, fontBold, 2, y, totalText + " " + ProductCategoryHelper.ProductCategoryName, ReportAlign.Left, 5);
						WriteCell(10, fontRegular, 3, y, ProductCategoryHelper.curProductCategoryQuantity.ToString("F2"), ReportAlign.Right, 5);

						if (ShowPrices)
						{
							WriteCell(10, fontRegular, 4, y, ProductCategoryHelper.curProductCategoryValue.ToString("C2"), ReportAlign.Right, 5);
						}

						SingleLineAdvance(false);
					}
				}
			}

			// A blank line separates the report totals from the last category, and a dark rule
			// closes them.
			SingleLineAdvance(false);
			WriteCell(10, fontBold, 1, y, Translation.Translate.Text("Report Totals"), ReportAlign.Left, 5);
			WriteCell(10, fontBold, 3, y, cTotalQuantity.ToString("F2"), ReportAlign.Right, 5);
			if (ShowPrices)
			{
				WriteCell(10, fontBold, 4, y, cTotalValue.ToString("C2"), ReportAlign.Right, 5);
			}
			SingleLineAdvance(true);

			return Document;
		}
	}
}

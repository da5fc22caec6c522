/*
 * Edits one inventory item in a five-tab dialog. On save it copies the controls back onto that
 * item and writes its related records: a linked dispensing item, a category and folder link, and
 * the alternate barcode rows. The SearchInventoryItems object in InventoryItem is the shared
 * working state. InitializeData loads it into the controls, PriceField_Leave writes each edited
 * field back to it, and UpdatePriceFields recomputes cost and price from its method codes and
 * pushes the figures to every price field. Prices are held per purchase unit on the item and shown
 * per sell unit by dividing by fNumberOfSellUnitsPerPurchaseUnit, which UpdatePriceFields and save
 * hold at 1 or more. OnLoad runs after the constructor and narrows editing by feature flag,
 * employee rights and audit state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using System.Threading;

using Internationalization;
using ConfigurationSettings;

using static InventoryData.Manager;

namespace InventoryManagement
{
    /// <summary>
    /// Inherits panel1 and the Back, Home and Save-or-Select buttons from frmBase. This class is
    /// not partial and declares none of them, and InitializeComponent only sizes and places them.
    /// </summary>
    public class frmAddEditProduct : frmBase
    {
        #region Private Members

        /// <summary>
        /// Barcode checks at save also scan these rows, in addition to the database lookup.
        /// </summary>
        private dsProduct.SearchInventoryItemsDataTable InvTableCache = new dsProduct.SearchInventoryItemsDataTable();
        /// <summary>
        /// This is set while UpdatePriceFields rewrites the fields, so nested calls return at once.
        /// </summary>
        private bool UpdatingPrices;
        /// <summary>
        /// This is the quantity on hand as loaded, compared at save.
        /// </summary>
        private decimal originalQOH;

        /// <summary>
        /// The working item every method shares. InitializeData creates one when it is null,
        /// PriceField_Leave and UpdatePriceFields change its cost and price fields in place, and
        /// btnSave_Click copies the controls onto it. It is a reference type (it is compared with
        /// null), so a caller's item is edited directly, and price edits reach it before any save.
        /// </summary>
        private SearchInventoryItems InventoryItem;
        /// <summary>
        /// Alternate barcodes bound to dgvBarcodes through its ProductBarcode table. btnSave_Click
        /// walks the row states to delete, insert or update rows, and accepts each row it writes.
        /// The parameterless constructor keeps the empty instance created here.
        /// </summary>
        private dsProductAlternateBarcode ProductBarcodes = new dsProductAlternateBarcode();

        /// <summary>
        /// Designer container, released in Dispose when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Public Methods and Constructors

        /// <summary>
        /// This constructor fills no lists and wires no Leave handlers, so a new item shows its
        /// defaults with empty dropdowns.
        /// </summary>
        public frmAddEditProduct()
        {
            // The controls must exist before InitializeData writes values into them.
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                // InventoryItem is still null here, so InitializeData takes its new-item branch
                // and builds the item with the UOC and UOP method codes.
                this.InitializeData();
                
                if(Configuration.VendorManagementSystem == Configuration.eVendorManagementSystem.MixLogic)
                { this.uiAllowVendorToUpdateProduct.Visible = true; }
            }
        }

        /// <summary>
        /// The lists fill the dropdowns. The barcode set and cache are used as given and checked at
        /// save.
        /// </summary>
        public frmAddEditProduct(
            SearchInventoryItems item,
            List<string> brands,
            List<string> categories,
            List<string> UOMs,
            List<string> vendorNames,
            dsProductAlternateBarcode productBarcodes,
            dsProduct.SearchInventoryItemsDataTable invTableCache)
        {
            // The item is stored before InitializeComponent so that it is in place when
            // InitializeData runs at the end of this constructor.
            this.InventoryItem = item;

            this.ProductBarcodes = productBarcodes;
            // A null cache is accepted, because btnSave_Click and checkCachedBarcode both test for
            // null before reading it.
            this.InvTableCache = invTableCache;
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                // These ten dropdowns are emptied before the fills below, so each holds only the
                // values passed in or listed here.
                this.uiProduct_Brand.Items.Clear();
                this.uiProduct_ProductCategory.Items.Clear();
                this.uiProduct_DefaultVendor.Items.Clear();
                this.uiInventory_PurchaseUOM.Items.Clear();
                this.uiPur_PurchaseUOM.Items.Clear();
                this.uiPur_TaxStatus.Items.Clear();
                this.uiSell_SellingUOM.Items.Clear();
                this.uiSell_TaxStatusOnSell.Items.Clear();
                this.uiPC_CostCalcMethod.Items.Clear();
                this.uiPC_PriceCalcMethod.Items.Clear();

                // Brands and vendor names go in as plain strings. Categories, units and the fixed
                // choices below are wrapped in DRANEBEX.TranslationItemValue.
                foreach (string b in brands)
                { this.uiProduct_Brand.Items.Add(b); }

                foreach (string c in categories)
                { this.uiProduct_ProductCategory.Items.Add(new DRANEBEX.TranslationItemValue(c)); }

                // Each unit list gets the same entries, so a unit chosen on one tab can be
                // selected on another, as uiInventory_PurchaseUOM_SelectedIndexChanged does for
                // the Purchasing tab.
                foreach (string uom in UOMs)
                {
                    this.uiInventory_PurchaseUOM.Items.Add(new DRANEBEX.TranslationItemValue(uom));
                    this.uiPur_PurchaseUOM.Items.Add(new DRANEBEX.TranslationItemValue(uom));
                    this.uiSell_SellingUOM.Items.Add(new DRANEBEX.TranslationItemValue(uom));
                    this.uiSell_DispensingUOM.Items.Add(new DRANEBEX.TranslationItemValue(uom));
                }

                foreach (string v in vendorNames)
                { this.uiProduct_DefaultVendor.Items.Add(v); }

                // These literal Yes/No texts are compared again at save, so the item texts must
                // stay exactly "Yes" and "No".
                foreach (string taxStatus in new string[] { "Yes", "No" })
                {
                    // Each of these four dropdowns gets the same Yes and No pair. Save reads them
                    // back as booleans by comparing TextValue with "Yes" or "No".
                    this.uiPur_TaxStatus.Items.Add(new DRANEBEX.TranslationItemValue(taxStatus));
                    this.uiSell_TaxStatusOnSell.Items.Add(new DRANEBEX.TranslationItemValue(taxStatus));
                    this.uiAllowVendorToUpdateProduct.Items.Add(new DRANEBEX.TranslationItemValue(taxStatus));
                    this.uiPur_AllowPurchase.Items.Add(new DRANEBEX.TranslationItemValue(taxStatus));
                }

                // The cost and price method dropdowns list the texts PriceCalculation offers.
                // PriceField_Leave and btnSave_Click turn the chosen text back into a method code
                // with GetOpCodeFromUIText.
                foreach (string method in PriceCalculation.GetUICostSelections)
                { this.uiPC_CostCalcMethod.Items.Add(new DRANEBEX.TranslationItemValue(method)); }

                foreach (string method in PriceCalculation.GetUIPriceSelections)
                { this.uiPC_PriceCalcMethod.Items.Add(new DRANEBEX.TranslationItemValue(method)); }

                // Leave handlers are wired only in this constructor. The parameterless form never
                // recalculates prices on field exit.
                this.uiPur_ReferencePrice.Leave += PriceField_Leave;
                this.uiPur_ReferenceCost.Leave += PriceField_Leave;
                this.uiPur_MyCost.Leave += PriceField_Leave;

                // The Selling tab's fields share the same handler, which tells the senders apart
                // by comparing the sender with each control in turn.
                this.uiSell_DispensingQty.Leave += PriceField_Leave;
                this.uiSell_ReferencePricePerSellUnit.Leave += PriceField_Leave;
                this.uiSell_MyPricePerSellUnit.Leave += PriceField_Leave;
                this.uiSell_MyCostPerSellUnit.Leave += PriceField_Leave;
                this.uiSell_GrossProfitMargin.Leave += PriceField_Leave;

                // The method dropdowns are also wired to SelectedIndexChanged handlers in
                // InitializeComponent, so a change can reach PriceField_Leave on selection and
                // again on leaving the control.
                this.uiPC_CostCalcMethod.Leave += PriceField_Leave;
                this.uiPC_CostFactor.Leave += PriceField_Leave;

                // The Price/Cost tab shows each figure per purchase unit and per sell unit. Both
                // versions map to the same item field, and sell-unit entries are multiplied by the
                // unit count in PriceField_Leave.
                this.uiPC_MyPurchaseCost.Leave += PriceField_Leave;
                this.uiPC_MyPurchasePrice.Leave += PriceField_Leave;
                this.uiPC_MySellCost.Leave += PriceField_Leave;
                this.uiPC_MySellPrice.Leave += PriceField_Leave;
                this.uiPC_PriceCalcMethod.Leave += PriceField_Leave;
                this.uiPC_PriceFactor.Leave += PriceField_Leave;
                this.uiPC_ReferencePurchaseCost.Leave += PriceField_Leave;
                this.uiPC_ReferencePurchasePrice.Leave += PriceField_Leave;
                this.uiPC_ReferenceSellCost.Leave += PriceField_Leave;
                this.uiPC_ReferenceSellPrice.Leave += PriceField_Leave;

                // InitializeData runs last, after every list is filled and handler wired, so its
                // selections and price pass see the full form.
                this.InitializeData();
            }
        }

        #endregion

        #region Assigned Event Handlers

        /// <summary>
        /// Runs after the constructor and InitializeData, so the Enabled and IsReadOnly settings
        /// made here are the last ones applied. base.OnLoad is called first so that frmBase's Load
        /// handling runs before these restrictions.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // With RestrictInventoryProducts on, the Product tab and the Selling and Price/Cost
            // panels are disabled. The Inventory tab loses only its purchase unit.
            if (ConfigurationSettings.Features.RestrictInventoryProducts)
            {
                this.flowLayoutPanel1.Enabled = false;
                this.uiInventory_PurchaseUOM.Enabled = false;

                // Each purchasing control is disabled one by one rather than the panel. A disabled
                // panel would also disable its children, and the minimum purchase quantity has to
                // stay editable.
                foreach (Control uiTeldeno in this.flowLayoutPanel3.Controls)
                { uiTeldeno.Enabled = false; }

                // This must follow the loop, which has just disabled this control too.
                this.uiPur_MinPurchaseQty.Enabled = true;

                // Panel 4 holds the Selling tab fields. Panels 5, 6 and 7 hold the Price/Cost
                // tab's methods, costs and prices.
                this.flowLayoutPanel4.Enabled = false;
                this.flowLayoutPanel5.Enabled = false;
                this.flowLayoutPanel6.Enabled = false;
                this.flowLayoutPanel7.Enabled = false;
            }

            // OnLoad sets visibility again for both cases, so this value wins over the
            // constructor's.
            if (Configuration.VendorManagementSystem == Configuration.eVendorManagementSystem.MixLogic)
            { this.uiAllowVendorToUpdateProduct.Visible = true; }
            else{ this.uiAllowVendorToUpdateProduct.Visible = false; }

            // The current employee's rights decide which quantity, vendor and pricing fields can
            // be edited.
            EmployeeSettings es = new EmployeeSettings(Session.LoginEmployee);
            
            //Quantity and Mins / Maxes
            this.uiInventory_QuantityOnHand.Enabled = es.CanEditQuantityOnHand;
            // Minimum and maximum quantities share one right, while the lock dropdown has its own
            // right.
            this.uiInventory_MaxQtyOnHand.Enabled = es.CanEditMinMax;
            this.uiInventory_MinQtyOnHand.Enabled = es.CanEditMinMax;
            this.uiAllowVendorToUpdateProduct.Enabled = es.CanEditMinMaxLock;

            //Default Vendor
            this.uiProduct_DefaultVendor.Enabled = es.CanModifyVendors;

            //All Pricing
            this.uiPC_MyPurchasePrice.Enabled = es.CanModifyPricing;
            this.uiPC_MySellPrice.Enabled = es.CanModifyPricing;
            this.uiPC_PctPrice.Enabled = es.CanModifyPricing;
            this.uiPC_PriceCalcMethod.Enabled = es.CanModifyPricing;
            this.uiPC_PriceFactor.Enabled = es.CanModifyPricing;
            this.uiPC_ReferencePurchasePrice.Enabled = es.CanModifyPricing;
            this.uiPC_ReferenceSellPrice.Enabled = es.CanModifyPricing;
            // These Enabled settings run after the restriction loop above. An employee with
            // pricing rights therefore gets the Purchasing tab's reference price, reference cost
            // and my cost enabled again, while controls inside the panels disabled above stay
            // unusable, since a disabled parent disables its children.
            this.uiPur_ReferencePrice.Enabled = es.CanModifyPricing;
            this.uiSell_MyPricePerSellUnit.Enabled = es.CanModifyPricing;
            this.uiSell_ReferencePricePerSellUnit.Enabled = es.CanModifyPricing;

            //All Costs
            this.uiPur_MyCost.Enabled = es.CanModifyPricing;
            this.uiPC_CostFactor.Enabled = es.CanModifyPricing;
            this.uiPC_CostCalcMethod.Enabled = es.CanModifyPricing;
            this.uiPC_MyPurchaseCost.Enabled = es.CanModifyPricing;
            this.uiPC_MySellCost.Enabled = es.CanModifyPricing;
            this.uiPC_PctCost.Enabled = es.CanModifyPricing;
            this.uiPC_ReferencePurchaseCost.Enabled = es.CanModifyPricing;
            this.uiPC_ReferenceSellCost.Enabled = es.CanModifyPricing;
            this.uiPur_ReferenceCost.Enabled = es.CanModifyPricing;
            this.uiSell_MyCostPerSellUnit.Enabled = es.CanModifyPricing;

            //Margin
            this.uiSell_GrossProfitMargin.Enabled = es.CanModifyPricing;

            //Is Audit in progress, locked the quantity on hand and costing fields
            if (Utility.IsAuditInProgress())
            {
                // IsReadOnly is set in addition to the Enabled flags above, so these fields stay
                // locked during an audit even for employees with editing rights. The list covers
                // quantity on hand, the Purchasing tab's price and costs, and the Price/Cost tab
                // fields named here.
                this.uiInventory_QuantityOnHand.IsReadOnly = true;
                this.uiPur_ReferencePrice.IsReadOnly = true;
                this.uiPur_MyCost.IsReadOnly = true;
                this.uiPur_ReferenceCost.IsReadOnly = true;
                this.uiPC_CostCalcMethod.IsReadOnly = true;
                this.uiPC_CostFactor.IsReadOnly = true;
                this.uiPC_MyPurchaseCost.IsReadOnly = true;
                this.uiPC_MyPurchasePrice.IsReadOnly = true;
                this.uiPC_MySellCost.IsReadOnly = true;
                this.uiPC_PriceCalcMethod.IsReadOnly = true;
                this.uiPC_PriceFactor.IsReadOnly = true;
                this.uiPC_ReferencePurchaseCost.IsReadOnly = true;
                this.uiPC_ReferencePurchasePrice.IsReadOnly = true;
                this.uiPC_ReferenceSellCost.IsReadOnly = true;
                this.uiPC_ReferenceSellPrice.IsReadOnly = true;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads InventoryItem into every control, locks fields for vendor-system parts, fills the
        /// audit and modified-by details, runs one UpdatePriceFields pass and binds the barcode
        /// grid. The list-filling constructor calls it last, after the dropdowns are filled and the
        /// Leave handlers are wired.
        /// </summary>
        private void InitializeData()
        {
            if (this.InventoryItem == null)
            {
                // A new item starts with the UOC and UOP method codes and unlocked min/max values.
                this.InventoryItem = CompanyData.InitializedSearchInventoryItem();
                this.InventoryItem.fCostCalculationMethod = "UOC";
                this.InventoryItem.fPriceCalculationMethod = "UOP";
                this.InventoryItem.fUserLocked = false;
            }

            // item and InventoryItem are the same object, so the unit-count change below is made
            // on the shared item.
            SearchInventoryItems item = this.InventoryItem;

            // A stored count of 0 is replaced by 1 before the per-sell-unit divisions further
            // down.
            if(item.fNumberOfSellUnitsPerPurchaseUnit == 0M)
            { item.fNumberOfSellUnitsPerPurchaseUnit = 1; }

            // MixLogic System and Item created by system lock fields
            if (Configuration.VendorManagementSystem == Configuration.eVendorManagementSystem.MixLogic
                && item.fVendorSystemPart)
            {
                // Vendor-system parts under the vendor management setting get their product,
                // barcode, purchasing, selling and listed calculation fields made read-only.
                // Quantity on hand and the min/max fields stay editable.
                this.uiProduct_Brand.IsReadOnly = true;
                this.uiProduct_ProductCategory.IsReadOnly = true;
                this.uiProduct_PartNumber.IsReadOnly = true;
                this.uiProduct_Description.IsReadOnly = true;
                this.uiProduct_DefaultVendor.IsReadOnly = true;
                // The grid is locked through the DataGridView ReadOnly property instead of
                // IsReadOnly.
                this.dgvBarcodes.ReadOnly = true;
                this.uiInventory_PurchaseUOM.IsReadOnly = true;
                this.uiInventory_Barcode.IsReadOnly = true;
                this.uiPur_MinPurchaseQty.IsReadOnly = true;
                this.uiPur_MyCost.IsReadOnly = true;
                this.uiPur_PurchaseUOM.IsReadOnly = true;
                this.uiPur_ReferenceCost.IsReadOnly = true;
                this.uiPur_ReferencePrice.IsReadOnly = true;
                this.uiPur_TaxStatus.IsReadOnly = true;
                this.uiSell_DefaultSellQuantity.IsReadOnly = true;
                this.uiSell_GrossProfitMargin.IsReadOnly = true;
                this.uiSell_MyCostPerSellUnit.IsReadOnly = true;
                this.uiSell_ReferencePricePerSellUnit.IsReadOnly = true;
                this.uiSell_SellingUOM.IsReadOnly = true;
                this.uiSell_TaxStatusOnSell.IsReadOnly = true;
                this.uiSell_DispensingQty.IsReadOnly = true;
                this.uiSell_DispensingUOM.IsReadOnly = true;
                this.uiPC_CostCalcMethod.IsReadOnly = true;
                this.uiPC_CostFactor.IsReadOnly = true;
                this.uiPC_MyPurchaseCost.IsReadOnly = true;
                this.uiPC_MyPurchasePrice.IsReadOnly = true;
                this.uiPC_MySellCost.IsReadOnly = true;
                this.uiPC_PriceCalcMethod.IsReadOnly = true;
                this.uiPC_PriceFactor.IsReadOnly = true;
                this.uiPC_ReferencePurchaseCost.IsReadOnly = true;
                this.uiPC_ReferencePurchasePrice.IsReadOnly = true;
                this.uiPC_ReferenceSellCost.IsReadOnly = true;
                this.uiPC_ReferenceSellPrice.IsReadOnly = true;
            }

            // Autocomplete is loaded from every inventory item each time the form opens.
            this.uiProduct_PartNumber.AutoCompleModeCustomSource =
                getAutoPartNumbers();
            // SelectedItem can only match entries already in the lists. With the full constructor
            // they are filled before this runs.
            this.uiProduct_Brand.SelectedItem = item.fBrandDescription;
            this.uiProduct_ProductCategory.SelectedItem = item.fProductCategoryDescription;
            this.uiProduct_PartNumber.TextValue = item.fPartNumber;
            this.uiProduct_Description.TextValue = item.fProductDescription;
            this.uiProduct_DefaultVendor.SelectedItem = item.fVendorName;
            // Both the Inventory and Purchasing tabs show fPurchaseUnitOfMeasure. Setting this one
            // can also raise uiInventory_PurchaseUOM_SelectedIndexChanged, which copies the value
            // across.
            this.uiInventory_PurchaseUOM.SelectedItem = item.fPurchaseUnitOfMeasure;
            // Both the field and originalQOH take the loaded value. btnSave_Click compares against
            // it to decide whether to stamp who changed the quantity.
            this.originalQOH =
            this.uiInventory_QuantityOnHand.DecimalValue = item.fQuantityOnHand;
            this.uiInventory_MinQtyOnHand.DecimalValue = item.fMinimumQuantityReorderPoint;
            this.uiInventory_MaxQtyOnHand.DecimalValue = item.fMaximumQuantityOnHandAllowed;
            this.uiInventory_Barcode.TextValue = item.fBarcode;
            
            this.uiPur_MinPurchaseQty.DecimalValue = item.fMinimumPurchaseQuantity;
            this.uiPur_PurchaseUOM.SelectedItem = item.fPurchaseUnitOfMeasure;
            this.uiPur_ReferencePrice.DecimalValue = item.fReferencePrice;
            this.uiPur_ReferenceCost.DecimalValue = item.fReferenceCost;
            this.uiPur_MyCost.DecimalValue = item.fMyCost;
            this.uiPur_TaxStatus.SelectedItem = item.fTaxOnBuy ? "Yes" : "No";
            // The Lock Min / Max dropdown maps Yes to fUserLocked.
            this.uiAllowVendorToUpdateProduct.SelectedItem = item.fUserLocked ? "Yes" : "No";
            // This is inverted: fDispensingItem true shows No for "Can Item be Purchased?", and
            // save turns No back into true.
            this.uiPur_AllowPurchase.SelectedItem = item.fDispensingItem ? "No" : "Yes";

            // set selling UOM from picking and dispensing UOM
            this.uiSell_DispensingUOM.SelectedItem = String.IsNullOrEmpty(item.fDispensingUnitOfMeasure) ? item.fSellUnitOfMeasure : item.fDispensingUnitOfMeasure;
            // A dispensing quantity is shown only when it is greater than 1. Otherwise the field
            // falls back to sell units per purchase unit, which is what the price fields divide
            // by.
            this.uiSell_DispensingQty.DecimalValue = item.fDispensingQuantity > 1 ? item.fDispensingQuantity : item.fNumberOfSellUnitsPerPurchaseUnit;

            // Vendor-system parts with no dispensing unit hide the dispensing fields entirely.
            if (Configuration.VendorManagementSystem == Configuration.eVendorManagementSystem.MixLogic
                && item.fVendorSystemPart
                && String.IsNullOrEmpty(item.fDispensingUnitOfMeasure))
            {
                // Hidden fields still hold values. Save reads uiSell_DispensingQty for the unit
                // count and uiSell_DispensingUOM for the dispensing unit.
                this.uiSell_DispensingQty.Visible = false;
                this.uiSell_DispensingUOM.Visible = false;
            }

            // The id of the posted audit status is needed to find this item's posted audits.
            int auditId = AccountData.CreateOrGetAuditStatus(GlobalStrings.AuditStatus_Posted).AuditStatusId.Value;

            // Only the first posted audit returned for this item is used, in whatever order
            // GetAuditFromInventoryItem returns them.
            var audit = SearchAudits.GetAuditFromInventoryItem(InventoryItem.InventoryItemId, auditId).FirstOrDefault();

            string datePosted = string.Empty;
            if (audit != null)
            {
                // Dates are stored as ticks. An un-post later than the close date is shown instead
                // of the close date. With no posted audit the field stays empty.
                if (audit.fDateUnPost != null && audit.fDateUnPost > audit.fDateClosed)
                    datePosted = new DateTime((long)audit.fDateUnPost).ToString();
                else
                    datePosted = new DateTime((long)audit.fDateClosed).ToString();
            }

            this.uiDateAudited.TextValue = datePosted;
            // The suffix is A when the last quantity change came from an audit and M when an
            // employee made it. A null or zero tick value shows nothing.
            this.uiDateModified.TextValue = item.fDateModified == null || item.fDateModified == 0
                ? string.Empty
                : string.Format("{0} - {1}", new DateTime((long)item.fDateModified).ToString(), 
                item.fModifiedByAudit ? "A" : "M");

            // The name is looked up only for a positive employee id. Otherwise uiModifiedBy keeps
            // the empty text the designer gave it.
            if (item.fModifiedById != null && item.fModifiedById > 0)
            {
                var employee = SearchEmployees.SelectFirst(null, item.fModifiedById);
                // Trim drops the separating space when either name part is empty.
                this.uiModifiedBy.TextValue = string.Format("{0} {1}", employee.fContactFirstName, employee.fContactLastName).Trim();
            }

            // The item's minimum sell quantity is shown as the default sell quantity and saved
            // back from the same field.
            this.uiSell_DefaultSellQuantity.DecimalValue = item.fMinimumSellQuantity;
            this.uiSell_SellingUOM.SelectedItem = item.fSellUnitOfMeasure;
            // The divisor cannot be 0 here, since a stored 0 was replaced by 1 above. For example,
            // a reference price of 30.00 with 12 sell units shows 2.50.
            this.uiSell_ReferencePricePerSellUnit.DecimalValue = item.fReferencePrice / item.fNumberOfSellUnitsPerPurchaseUnit;
            this.uiSell_MyPricePerSellUnit.DecimalValue = item.fMyPrice / item.fNumberOfSellUnitsPerPurchaseUnit;
            this.uiSell_MyCostPerSellUnit.DecimalValue = item.fMyCost / item.fNumberOfSellUnitsPerPurchaseUnit;

            // The margin is computed only for a positive price; a zero or negative price shows 0.
            if(item.fMyPrice > 0M)
            {
                this.uiSell_GrossProfitMargin.PercentageValue = PriceCalculation.CalculateGrossProfitMargin(item.fMyCost, item.fMyPrice);
            }
            else
            {
                this.uiSell_GrossProfitMargin.PercentageValue = 0;
            }

            this.uiSell_TaxStatusOnSell.SelectedItem = item.fTaxOnSell ? "Yes" : "No";

            // A new product has ProductId 0, and alternate barcodes are inserted against
            // ProductId, so the grid stays off until one exists.
            if (item.ProductId == 0)
            { this.dgvBarcodes.Enabled = false; }

            // This first pass recomputes cost and price from the method codes and overwrites the
            // figures just loaded onto the Purchasing and Selling tabs, so the form opens showing
            // calculated values.
            this.UpdatePriceFields();

            // Column generation is turned off before binding, so only the four designer columns
            // appear, each mapped by its DataPropertyName.
            this.dgvBarcodes.AutoGenerateColumns = false;
            this.dgvBarcodes.DataSource = this.ProductBarcodes;
            // ProductBarcode is the table inside ProductBarcodes that the grid shows and
            // btnSave_Click walks at save.
            this.dgvBarcodes.DataMember = "ProductBarcode";
        }

        /// <summary>
        /// Copies the one edited field back onto InventoryItem, converting sell-unit values to
        /// purchase units and switching the cost or price method where the entry implies one, then
        /// calls UpdatePriceFields to recompute and redisplay. Each branch compares the sender with
        /// a different control, so one event runs at most one branch.
        /// </summary>
        private void PriceField_Leave(object sender, EventArgs e)
        {
            // Fields the control reports as unchanged are ignored, so tabbing through does not
            // recalculate. A sender that is not an ITextControl, such as a dropdown passed in from
            // SelectedIndexChanged, is always processed.
            DRANEBEX.ITextControl c = sender as DRANEBEX.ITextControl;
            if (c != null && c.HasChanged == false)
            { return; }

            SearchInventoryItems item = this.InventoryItem;

            // This is a second guard on the divisor, for an item whose unit count was set to zero
            // or a negative value after loading.
            if (item.fNumberOfSellUnitsPerPurchaseUnit <= 0M)
            {
                // Both the item and the field are set, so the next UpdatePriceFields pass, which
                // reads the count from the field, sees 1 as well.
                item.fNumberOfSellUnitsPerPurchaseUnit = 1;
                this.uiSell_DispensingQty.DecimalValue = 1;
            }

            // Purchase UI field value change ... sync to item
            if (sender == this.uiPur_ReferencePrice)
            { item.fReferencePrice = this.uiPur_ReferencePrice.DecimalValue; }

            if (sender == this.uiPur_ReferenceCost)
            { item.fReferenceCost = this.uiPur_ReferenceCost.DecimalValue; }

            if (sender == this.uiPur_MyCost)
            { item.fMyCost = this.uiPur_MyCost.DecimalValue; }

            // Selling UI field value change... sync to item
            if (sender == this.uiSell_DispensingQty)
            { item.fNumberOfSellUnitsPerPurchaseUnit = this.uiSell_DispensingQty.DecimalValue; }

            // Sell-unit entries are scaled up to purchase units before storing. For example, 2.50
            // per sell unit with 12 units stores 30.00.
            if (sender == this.uiSell_ReferencePricePerSellUnit)
            { item.fReferencePrice = this.uiSell_ReferencePricePerSellUnit.DecimalValue * item.fNumberOfSellUnitsPerPurchaseUnit; }

            if (sender == this.uiSell_MyPricePerSellUnit)
            { item.fMyPrice = this.uiSell_MyPricePerSellUnit.DecimalValue * item.fNumberOfSellUnitsPerPurchaseUnit; }

            if (sender == this.uiSell_MyCostPerSellUnit)
            { item.fMyCost = this.uiSell_MyCostPerSellUnit.DecimalValue * item.fNumberOfSellUnitsPerPurchaseUnit; }

            // An edited margin becomes a GPM price method carrying that percentage. It is mirrored
            // into the price factor so the Price/Cost tab shows the same figure.
            if (sender == this.uiSell_GrossProfitMargin)
            {
                // GetFullOpCode combines the GPM code with the margin entered. Only the price
                // method changes here; UpdatePriceFields then derives the price through
                // CalculateCostAndPrice.
                item.fPriceCalculationMethod = PriceCalculation.GetFullOpCode("GPM", this.uiSell_GrossProfitMargin.PercentageValue);
                this.uiPC_PriceFactor.PercentageValue = this.uiSell_GrossProfitMargin.PercentageValue;
            }

            // Price / Cost Calculation UI field value change... sync to item
            if (sender == this.uiPC_CostCalcMethod)
            { item.fCostCalculationMethod = PriceCalculation.GetOpCodeFromUIText(this.uiPC_CostCalcMethod.Text, this.uiPC_CostFactor.PercentageValue); }
            // Editing the factor rebuilds the code exactly as a new method choice does, from the
            // dropdown text and the factor together, so both must hold current values.
            if (sender == this.uiPC_CostFactor)
            { item.fCostCalculationMethod = PriceCalculation.GetOpCodeFromUIText(this.uiPC_CostCalcMethod.Text, this.uiPC_CostFactor.PercentageValue); }
            // Typing a cost directly switches the cost method to UOC, the code a new item starts
            // with. The same rule applies to prices with UOP below.
            if (sender == this.uiPC_MyPurchaseCost)
            {
                item.fMyCost = this.uiPC_MyPurchaseCost.DecimalValue;
                item.fCostCalculationMethod = "UOC";
            }
            if (sender == this.uiPC_MyPurchasePrice)
            {
                item.fMyPrice = this.uiPC_MyPurchasePrice.DecimalValue;
                item.fPriceCalculationMethod = "UOP";
            }
            if (sender == this.uiPC_MySellCost)
            {
                // Scaled up like the Selling tab's entries. For example, 4.00 per sell unit with
                // 12 units stores 48.00.
                item.fMyCost = this.uiPC_MySellCost.DecimalValue * item.fNumberOfSellUnitsPerPurchaseUnit;
                item.fCostCalculationMethod = "UOC";
            }
            if (sender == this.uiPC_MySellPrice)
            {
                item.fMyPrice = this.uiPC_MySellPrice.DecimalValue * item.fNumberOfSellUnitsPerPurchaseUnit;
                item.fPriceCalculationMethod = "UOP";
            }
            // The price method and factor mirror the cost pair above and read the same two
            // controls whichever one changed.
            if (sender == this.uiPC_PriceCalcMethod)
            { item.fPriceCalculationMethod = PriceCalculation.GetOpCodeFromUIText(this.uiPC_PriceCalcMethod.Text, this.uiPC_PriceFactor.PercentageValue); }
            if (sender == this.uiPC_PriceFactor)
            {
                item.fPriceCalculationMethod = PriceCalculation.GetOpCodeFromUIText(this.uiPC_PriceCalcMethod.Text, this.uiPC_PriceFactor.PercentageValue);

                // Only while Gross Profit Margin is the chosen text is the new factor copied to
                // the Selling tab's margin, the reverse of the margin branch above. The default
                // string.Compare is case-sensitive, so the literal must match the dropdown text
                // exactly.
                if (string.Compare(this.uiPC_PriceCalcMethod.Text, "Gross Profit Margin") == 0)
                { this.uiSell_GrossProfitMargin.PercentageValue = this.uiPC_PriceFactor.PercentageValue; }
            }
            // Reference figures carry no method code, so editing one changes only the stored
            // reference value. UpdatePriceFields then recalculates My cost and price from it
            // according to the current methods.
            if (sender == this.uiPC_ReferencePurchaseCost)
            { item.fReferenceCost = this.uiPC_ReferencePurchaseCost.DecimalValue; }
            if (sender == this.uiPC_ReferencePurchasePrice)
            { item.fReferencePrice = this.uiPC_ReferencePurchasePrice.DecimalValue; }

            // For example, a reference sell cost of 3.00 with 10 sell units stores 30.00.
            if (sender == this.uiPC_ReferenceSellCost)
            { item.fReferenceCost = this.uiPC_ReferenceSellCost.DecimalValue * item.fNumberOfSellUnitsPerPurchaseUnit; }
            if (sender == this.uiPC_ReferenceSellPrice)
            { item.fReferencePrice = this.uiPC_ReferenceSellPrice.DecimalValue * item.fNumberOfSellUnitsPerPurchaseUnit; }

            // Sync above to items the update again
            this.UpdatePriceFields();
        }

        /// <summary>
        /// Recomputes My cost and price from the item's method codes and values, then writes the
        /// item's figures to every cost and price field on the Purchasing, Selling and Price/Cost
        /// tabs. InitializeData calls it once, and PriceField_Leave calls it after each edit.
        /// </summary>
        private void UpdatePriceFields()
        {
            // The flag stops re-entry while the fields are rewritten, since setting a dropdown
            // here can route back through PriceField_Leave and into this method. The lock guards
            // only the flag: a Monitor lock can be re-entered by the same thread, so the lock
            // alone would not stop that recursion on the UI thread.
            lock (this)
            {
                if (this.UpdatingPrices)
                {
                    return;
                }

                // The flag is claimed inside the lock, so only one pass at a time can own it.
                this.UpdatingPrices = true;
            }

            SearchInventoryItems item = this.InventoryItem;

            // The factors are loaded before the method dropdowns are set. A selection change goes
            // back through PriceField_Leave, which rebuilds the method code from the dropdown text
            // and the factor, so the factor has to hold the item's value first.
            this.uiPC_CostFactor.PercentageValue = PriceCalculation.GetCostPricePercentage(item.fCostCalculationMethod);
            this.uiPC_PriceFactor.PercentageValue = PriceCalculation.GetCostPricePercentage(item.fPriceCalculationMethod);

            // Sell units per purchase unit is the divisor for every per-sell-unit field below, so
            // it is held at 1 or more. Decimal division by zero would throw.
            if (this.uiSell_DispensingQty.DecimalValue < 1)
            { this.uiSell_DispensingQty.DecimalValue = 1; }

            // The unit count is taken from the field, not from the item, so a value typed into
            // uiSell_DispensingQty takes effect even before its Leave handler has run.
            item.fNumberOfSellUnitsPerPurchaseUnit = this.uiSell_DispensingQty.DecimalValue;
            this.uiPC_CostCalcMethod.SelectedItem = PriceCalculation.GetUIText(item.fCostCalculationMethod);
            this.uiPC_PriceCalcMethod.SelectedItem = PriceCalculation.GetUIText(item.fPriceCalculationMethod);

            // Both outputs start at 0 and are filled by reference. Whatever CalculateCostAndPrice
            // leaves in them becomes the item's cost and price.
            decimal outcost = 0, outprice = 0;
            // The arguments pass My values, then reference values, then the price method before
            // the cost method. Keep this order when editing, because the parameters are
            // positional.
            PriceCalculation.CalculateCostAndPrice(
                ref outcost, ref outprice, 
                item.fMyCost, 
                item.fMyPrice,
                item.fReferenceCost, 
                item.fReferencePrice,
                item.fPriceCalculationMethod,
                item.fCostCalculationMethod);

            // The calculated cost and price replace the stored ones, so the method codes decide
            // the final values, not the last figure typed.
            item.fMyCost = outcost;
            item.fMyPrice = outprice;

            // Sync purchasing sell units per purchase units
            this.uiPur_ReferencePrice.DecimalValue = item.fReferencePrice;
            this.uiPur_ReferenceCost.DecimalValue = item.fReferenceCost;
            this.uiPur_MyCost.DecimalValue = item.fMyCost;

            // Sync selling sell units per purchase units
            this.uiSell_ReferencePricePerSellUnit.DecimalValue = item.fReferencePrice / item.fNumberOfSellUnitsPerPurchaseUnit;
            // For example, a price of 60.00 over 24 sell units shows 2.50. The count is at least 1
            // after the clamp above.
            this.uiSell_MyPricePerSellUnit.DecimalValue = item.fMyPrice / item.fNumberOfSellUnitsPerPurchaseUnit;
            this.uiSell_MyCostPerSellUnit.DecimalValue = item.fMyCost / item.fNumberOfSellUnitsPerPurchaseUnit;
            // InitializeData shows 0 for a price of zero or less, but this pass calls
            // CalculateGrossProfitMargin for every price.
            this.uiSell_GrossProfitMargin.PercentageValue = PriceCalculation.CalculateGrossProfitMargin(item.fMyCost, item.fMyPrice);

            // Update Cost percentage label
            if (PriceCalculation.IsCalculationUsingPercentage(item.fCostCalculationMethod))
            {
                // A percentage-based cost method shows its factor box and a % label. Other methods
                // hide the box and blank the label.
                this.uiPC_CostFactor.Visible = true;
                this.uiPC_CostFactor.PercentageValue = PriceCalculation.GetCostPricePercentage(item.fCostCalculationMethod);
                this.uiPC_PctCost.Text = "%";
            }
            else
            {
                this.uiPC_CostFactor.Visible = false;
                this.uiPC_PctCost.Text = "";
            }

            // Update Price percentage label
            if (PriceCalculation.IsCalculationUsingPercentage(item.fPriceCalculationMethod))
            {
                // The same display rule applies to the price method and its factor box.
                this.uiPC_PriceFactor.PercentageValue = PriceCalculation.GetCostPricePercentage(item.fPriceCalculationMethod);
                this.uiPC_PriceFactor.Visible = true;
                this.uiPC_PctPrice.Text = "%";
            }
            else
            {
                this.uiPC_PriceFactor.Visible = false;
                this.uiPC_PctPrice.Text = "";
            }

            // Update Price/Cost Calcuation fields
            this.uiPC_ReferencePurchaseCost.DecimalValue = item.fReferenceCost;
            // Save reads the purchase-unit cost and price from these Price/Cost fields, so they
            // must hold the final figures after every pass.
            this.uiPC_MyPurchaseCost.DecimalValue = item.fMyCost;

            this.uiPC_ReferenceSellCost.DecimalValue = item.fReferenceCost / item.fNumberOfSellUnitsPerPurchaseUnit;
            this.uiPC_MySellCost.DecimalValue = item.fMyCost / item.fNumberOfSellUnitsPerPurchaseUnit;

            this.uiPC_ReferencePurchasePrice.DecimalValue = item.fReferencePrice;
            this.uiPC_MyPurchasePrice.DecimalValue = item.fMyPrice;

            this.uiPC_ReferenceSellPrice.DecimalValue = item.fReferencePrice / item.fNumberOfSellUnitsPerPurchaseUnit;
            this.uiPC_MySellPrice.DecimalValue = item.fMyPrice / item.fNumberOfSellUnitsPerPurchaseUnit;

            // The flag is cleared only here, at the normal end of a full pass.
            this.UpdatingPrices = false;
        }

        /// <summary>
        /// The dropdown itself is passed as sender so the reference comparisons in PriceField_Leave
        /// match it.
        /// </summary>
        private void uiPC_CostCalcMethod_SelectedIndexChanged(object sender, EventArgs e)
        { PriceField_Leave(this.uiPC_CostCalcMethod, e); }

        /// <summary>
        /// Does for the price method what the cost dropdown's handler does, passing the dropdown as
        /// sender.
        /// </summary>
        private void uiPC_PriceCalcMethod_SelectedIndexChanged(object sender, EventArgs e)
        { PriceField_Leave(this.uiPC_PriceCalcMethod, e); }

        /// <summary>
        /// Validates the form, rejects a duplicate new part and clashing barcodes, copies every
        /// control onto InventoryItem, then updates the linked dispensing item, the category folder
        /// link and the alternate barcode rows. A barcode warning shows at the end and holds the
        /// dialog open through DialogResult.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // When IsDataValid over panel1 fails, the method returns with nothing changed and no
            // message of its own.
            if (!this.IsDataValid(this.panel1, true))
            { return; }

            // isvalid collects the results of the barcode checks. validationMsg holds the text
            // shown at the end, and later failures overwrite it or append to it.
            bool isvalid = true;
            string validationMsg = string.Empty;

            SearchInventoryItems item = null;
            item = this.InventoryItem;

            // The decimal cast reads the value through a conversion the control type defines. A
            // value below 1 is raised before it is saved as the unit count.
            if ((decimal)this.uiSell_DispensingQty < 1)
            { this.uiSell_DispensingQty.DecimalValue = 1; }

            // The stored brand description, not the typed text, is used for the duplicate check
            // and saved on the item. This call runs before any check below.
            string brand = AccountData.CreateOrGetBrand(this.uiProduct_Brand.TextValue)[0].fBrandDescription;
            // Duplicate checks run only while the item has no part number yet, which is the case
            // for a new item.
            if (String.IsNullOrEmpty(item.fPartNumber))
            {
                string message = String.Empty;

                // check if part was added by vendor and then existing part has been prevented
                if(ConfigurationSettings.Configuration.VendorManagementSystem == ConfigurationSettings.Configuration.eVendorManagementSystem.MixLogic)
                {
                    // check if a vendor part exists
                    if(InventoryData.Manager.SearchInventoryItems.Select(new InventoryData.Manager.SearchInventoryItems.SelectParams() 
                    {
                        fPartNumber = this.uiProduct_PartNumber.TextValue,
                        fVendorSystemPart = true
                    }).Count > 0)
                    {
                        isvalid = false;
                        message = string.Format((string)(trx)"Part is a Vendor Managed Part. {0} already exists.", this.uiProduct_PartNumber.TextValue);
                    }
                }

                // check if a pre-existing part exists
                if (InventoryData.Manager.SearchInventoryItems.Select(new InventoryData.Manager.SearchInventoryItems.SelectParams()
                {
                    fPartNumber = this.uiProduct_PartNumber.TextValue,
                    fBrandDescription = brand,
                    fPurchaseUnitOfMeasure = this.uiInventory_PurchaseUOM.TextValue
            }).Count > 0)
                {
                    // If both checks match, this message replaces the vendor-part message.
                    isvalid = false;
                    message = string.Format((string)(trx)"Part already exists. {0}, {1} already exists.", this.uiProduct_PartNumber.TextValue, this.uiInventory_PurchaseUOM.TextValue);
                }

                // Only the duplicate-part path returns early. Barcode failures continue to the end
                // of the method.
                if(!string.IsNullOrEmpty(message))
                {
                    this.ShowMessage_OK_Warning
                    (this.Text,message);

                    // Setting DialogResult to None keeps a modal form open so the entry can be
                    // corrected.
                    this.DialogResult = DialogResult.None;
                    // Returning here skips the barcode checks and leaves every item field as it
                    // was before the click.
                    return;
                } 
            }

            //verify that the barcode doesn't already exist
            if (!String.IsNullOrEmpty(this.uiInventory_Barcode.TextValue))
            {
                // Each database match on a different part number sets the message, so when several
                // clash the last one is reported.
                if (BarcodeLookup.checkBarcodeExists(this.uiInventory_Barcode.TextValue).Count > 0)
                {
                    foreach (var barcode in BarcodeLookup.checkBarcodeExists(this.uiInventory_Barcode.TextValue))
                    {
                        // Matches on this same part number are not clashes, so the item's own
                        // barcode and its other units of measure pass.
                        if (barcode.fPartNumber != item.fPartNumber)
                        {
                            validationMsg = string.Format((string)(trx)"This barcode is already used for part number: {0}, UOM: {1}", barcode.fPartNumber, barcode.fPurchaseUnitOfMeasure);
                            isvalid = false;
                        }
                    }
                }

                // The cached rows are checked only when the database check found no clash.
                if (this.InvTableCache != null & isvalid)
                {
                    // The returned text replaces validationMsg, which is still empty here because
                    // isvalid is true.
                    validationMsg = this.checkCachedBarcode(this.uiInventory_Barcode.TextValue, item.fPartNumber);
                    if (!String.IsNullOrEmpty(validationMsg)) { isvalid = false; }
                }
            }


            // The item's fields are copied only when every barcode check passed. A failure leaves
            // the item as it was, apart from price edits PriceField_Leave has already made.
            if (isvalid)
            {
                item.fBarcode = this.uiInventory_Barcode.TextValue;
                item.fBrandDescription = brand;
                // Method codes are rebuilt from the dropdown text and factor at save, not taken
                // from the item, so the final selections decide what is stored.
                item.fCostCalculationMethod = PriceCalculation.GetOpCodeFromUIText(this.uiPC_CostCalcMethod.Text, this.uiPC_CostFactor.DecimalValue);
                item.fDeleted = false;
                // Every save marks the item Active and not deleted.
                item.fInventoryItemStatusDescription = "Active";
                item.fMaximumQuantityOnHandAllowed = (decimal)this.uiInventory_MaxQtyOnHand;
                item.fMinimumPurchaseQuantity = (decimal)this.uiPur_MinPurchaseQty;
                item.fMinimumQuantityReorderPoint = (decimal)this.uiInventory_MinQtyOnHand;
                item.fMinimumSellQuantity = (decimal)this.uiSell_DefaultSellQuantity;
                // Saved costs and prices are read from the Price/Cost tab, which UpdatePriceFields
                // keeps in step with the other tabs.
                item.fMyCost = (decimal)this.uiPC_MyPurchaseCost;
                item.fMyPrice = (decimal)this.uiPC_MyPurchasePrice;
                item.fNumberOfSellUnitsPerPurchaseUnit = (decimal)this.uiSell_DispensingQty;
                // The part number is written only now. Once it is set, later saves from the same
                // dialog skip the duplicate checks, which run only while fPartNumber is empty.
                item.fPartNumber = this.uiProduct_PartNumber.TextValue;
                item.fPriceCalculationMethod = PriceCalculation.GetOpCodeFromUIText(this.uiPC_PriceCalcMethod.Text, this.uiPC_PriceFactor.DecimalValue);
                // The category text is saved as typed, and FindUserCategory below adds it when it
                // is missing.
                item.fProductCategoryDescription = this.uiProduct_ProductCategory.TextValue;
                item.fProductDescription = this.uiProduct_Description.TextValue;
                // The purchase unit saved comes from the Purchasing tab. The duplicate check above
                // used the Inventory tab's field, which its SelectedIndexChanged handler copies
                // here.
                item.fPurchaseUnitOfMeasure = this.uiPur_PurchaseUOM.TextValue;
                // This saved quantity is compared with originalQOH just below.
                item.fQuantityOnHand = this.uiInventory_QuantityOnHand.DecimalValue;
                item.fReferenceCost = (decimal)this.uiPC_ReferencePurchaseCost;
                item.fReferencePrice = (decimal)this.uiPC_ReferencePurchasePrice;
                item.fSellUnitOfMeasure = this.uiSell_SellingUOM.TextValue;
                // The tax flags are true only for the exact text Yes. Anything else, including no
                // selection, saves false.
                item.fTaxOnBuy = this.uiPur_TaxStatus.TextValue == "Yes";
                item.fTaxOnSell = this.uiSell_TaxStatusOnSell.TextValue == "Yes";
                item.fVendorName = this.uiProduct_DefaultVendor.TextValue;
                item.fUserLocked = uiAllowVendorToUpdateProduct.TextValue == "Yes";
                // An empty selection saves fDispensingItem as false.
                item.fDispensingItem = uiPur_AllowPurchase.TextValue == "No";

                // if quantity is changed then track that the product was changed by employee / and was not an Audit
                if (item.fQuantityOnHand != originalQOH)
                {
                    // Ticks are stored, matching how InitializeData turns fDateModified back into
                    // a DateTime.
                    item.fDateModified = DateTime.Now.Ticks;
                    item.fModifiedById = Session.LoginEmployee.EmployeeId;
                    // false makes the Inventory tab show M after the modified date.
                    item.fModifiedByAudit = false;
                }

                // if the MixLogic system than set selling UOM (ie; sell & dispensing from the Dispensing UOM)
                if (Configuration.VendorManagementSystem == Configuration.eVendorManagementSystem.MixLogic)
                { item.fDispensingUnitOfMeasure = this.uiSell_DispensingUOM.SelectedItem; }

                // Special Check - in case of a MixLogicSystem, we need to ensure that there is an entry for each picking (dispensing) unit of measure
                if (item.fNumberOfSellUnitsPerPurchaseUnit > 1 && !String.IsNullOrEmpty(item.fSellUnitOfMeasure) && item.ProductId != 0)
                {
                    // if there is not a dispensing record for the part then ask if it should be added
                    SearchInventoryItems dispensingItem = SearchInventoryItems.SelectFirst(
                        null, null, null, null, null, null, item.fPartNumber, null, null, null,
                        null, null, null, null, null, null, null, null, null, null,
                        null, null, null, null, null, null, null, null, null, null,
                        null, null, null, null, null, null, null, null, null, null,
                        null, null, true);

                    // The positional lookup filters by this part number and the trailing true.
                    // When nothing matches, the user is offered a new dispensing item, but only
                    // for a stored product with more than one sell unit and a sell unit set.
                    if(dispensingItem == null)
                    {
                        // OK creates the child item. No, or closing the box, creates nothing, and
                        // the save carries on.
                        if(this.ShowMessageBox(this.Text, (string)(trx)"Add Selling / Dispensing Unit Of Measure Product", (string)(trx)"An inventory item does not exist for the Selling / Dispensing Unit of Measure.  Would you like to add one now?", DialogResult.OK, DialogResult.No, DialogResult.None) == DialogResult.OK)
                        {
                            string autoBarcode = string.Empty;
                            // The child barcode is the parent barcode plus the first character of
                            // the dispensing unit. For example, 0123 with EA gives 0123E. A parent
                            // without a barcode gives the child none.
                            if (!String.IsNullOrEmpty(item.fBarcode) && !String.IsNullOrEmpty(item.fDispensingUnitOfMeasure))
                            { autoBarcode = item.fBarcode + item.fDispensingUnitOfMeasure[0]; }
                            
                            // The child is priced per single unit: a parent cost of 48.00 over 12
                            // units gives 4.00. Its reference cost and price are seeded from the
                            // parent's My values, and it is marked as a dispensing item.
                            var newDispensingItem = new tblInventoryItem
                            {
                                fAverageCost = 0,
                                fBarcode = autoBarcode,
                                fCostCalculationMethod = "UOC",
                                fMaximumQuantityOnHandAllowed = 0,
                                fMinimumPurchaseQuantity = 0,
                                fMinimumQuantityReorderPoint = 0,
                                fMinimumSellQuantity = 1,
                                fMyCost = item.fMyCost / item.fNumberOfSellUnitsPerPurchaseUnit,
                                fMyPrice = item.fMyPrice / item.fNumberOfSellUnitsPerPurchaseUnit,
                                fNumberOfSellUnitsPerPurchaseUnit = 1,
                                fPriceCalculationMethod = "UOP",
                                fPurchaseUnitOfMeasure = item.fDispensingUnitOfMeasure,
                                fReferenceCost = item.fMyCost / item.fNumberOfSellUnitsPerPurchaseUnit,
                                fReferencePrice = item.fMyPrice / item.fNumberOfSellUnitsPerPurchaseUnit,
                                fSellUnitOfMeasure = item.fDispensingUnitOfMeasure,
                                fkInventoryItemStatus = tblInventoryItemStatus.SelectFirst(null, null, GlobalStrings.InventoryItemStatus_Active, null),
                                fkCompanyId = item.fkCompanyId,
                                fkDefaultVendorId = item.VendorId,
                                fkProductId = item.ProductId,
                                fTaxOnBuy = item.fTaxOnBuy,
                                fTaxOnSell = item.fTaxOnSell,
                                fDeleted = item.fDeleted,
                                fSuggestedMaxQuantityOnHand = item.fSuggestedMaxQuantityOnHand,
                                fSuggestedQuantityReorderPoint = item.fSuggestedQuantityReorderPoint,
                                fUserLocked = item.fUserLocked,
                                fDispensingItem = true
                            };

                            // Commit writes the child. Its fkProductId ties it to this product,
                            // and its fDeleted copies the false set on the parent above.
                            newDispensingItem.Commit();
                        }
                    }
                    else
                    {
                        // always update on save - update all pricing changes to the linked dispensing item
                        tblInventoryItem linkedItem = tblInventoryItem.SelectFirst(dispensingItem.InventoryItemId);
                        // Every save reprices the existing child from the parent, so prices edited
                        // on the child itself are overwritten.
                        linkedItem.fMyCost = item.fMyCost / item.fNumberOfSellUnitsPerPurchaseUnit;
                        // For example, a reference cost of 60.00 over 12 units gives the child a
                        // reference cost of 5.00.
                        linkedItem.fReferenceCost = item.fReferenceCost / item.fNumberOfSellUnitsPerPurchaseUnit;
                        linkedItem.fMyPrice = item.fMyPrice / item.fNumberOfSellUnitsPerPurchaseUnit;
                        linkedItem.fReferencePrice = item.fReferencePrice / item.fNumberOfSellUnitsPerPurchaseUnit;
                        linkedItem.Commit();
                    }
                }

                // when product category is saved - add the category if it doesn't already exist
                FindUserCategory(item.fProductCategoryDescription,(int)Session.LoginAccount.AccountId);
                // The category and its folder are created when missing, so a new category typed
                // here is filed at once.
                int productCategoryFolder = FindProductCategoryFolder(item.fProductCategoryDescription);

                // only add if there is a category that is not none
                if (productCategoryFolder != 0)
                { CreateProductCategoryFolderProduct(productCategoryFolder, item.ProductId); }

                // if item saves okay then try to save all the barcodes in the datatable
                isvalid = true;
                // isvalid is not reset inside this loop, so after one row fails, later added or
                // modified rows are not written, while deletions still are.
                foreach (var inv in this.ProductBarcodes.ProductBarcode)
                {
                    if (inv.RowState == DataRowState.Deleted)
                    {
                        // A deleted DataRow throws on access to its current values, so the id is
                        // read from the Original version.
                        dsProductAlternateBarcode.ProductBarcodeRow orginalinv = inv;
                        tblProductAlternateBarcode.Delete((int)orginalinv["Id", DataRowVersion.Original], null, null, null, null, null, null);
                        continue;
                    }
                    // A blank barcode appends its message, while duplicate messages from later
                    // rows replace the text instead.
                    if (inv.RowState == DataRowState.Added)
                    {
                        if (inv.IsBarcodeNull())
                        {
                            validationMsg += (string)(trx)"The barcode entry cannot be blank.";
                            isvalid = false;
                        }
                        else
                        {
                            // Check for preexisting barcodes only on new barcodes added and not Updates
                            if (BarcodeLookup.checkBarcodeExists(inv.Barcode).Count > 0)
                            {
                                // Every existing match counts here, whatever part it belongs to.
                                foreach (var _item in BarcodeLookup.checkBarcodeExists(inv.Barcode))
                                {
                                    validationMsg = String.Format((string)(trx)"This barcode is already used for part number: {0}, UOM: {1}", _item.fPartNumber, _item.fPurchaseUnitOfMeasure);
                                    isvalid = false;
                                }
                            }
                            if (this.InvTableCache != null)
                            {
                                string cachedMsg = this.checkCachedBarcode(inv.Barcode, item.fPartNumber);
                                if (!String.IsNullOrEmpty(cachedMsg)) { validationMsg = cachedMsg; isvalid = false; }
                            }
                            // A written row has AcceptChanges called, so the next save sees it as
                            // Unchanged and skips it.
                            if (isvalid)
                            {
                                // Added rows take their part number and description from the item,
                                // not from the row's own columns.
                                tblProductAlternateBarcode.Insert(this.InventoryItem.ProductId, inv.Barcode, item.fPartNumber, item.fProductDescription, inv.Quantity, this.InventoryItem.InventoryItemId);
                                inv.AcceptChanges();
                            }
                        }
                        continue;
                    }
                    // Modified rows get the same blank, database and cache checks as added rows.
                    if (inv.RowState == DataRowState.Modified)
                    {
                        if (inv.IsBarcodeNull())
                        {
                            validationMsg += (string)(trx)"The barcode entry cannot be blank.";
                            isvalid = false;
                        }
                        else
                        {
                            if (BarcodeLookup.checkBarcodeExists(inv.Barcode).Count > 0)
                            {
                                foreach (var _item in BarcodeLookup.checkBarcodeExists(inv.Barcode))
                                {
                                    validationMsg = String.Format((string)(trx)"This barcode is already used for part number: {0}, UOM: {1}", _item.fPartNumber, _item.fPurchaseUnitOfMeasure);
                                    isvalid = false;
                                }
                            }
                            if (this.InvTableCache != null)
                            {
                                string cachedMsg = this.checkCachedBarcode(inv.Barcode, item.fPartNumber);
                                if (!String.IsNullOrEmpty(cachedMsg)) { validationMsg = cachedMsg; isvalid = false; }
                            }
                        }
                        // This check sits outside the blank test, so a blank modified row arrives
                        // here with isvalid false and is not written.
                        if (isvalid)
                        {
                            // Update sends the row's own PartNumber and Description columns. In
                            // the grid, Description is read-only and PartNumber is hidden.
                            tblProductAlternateBarcode.Update(inv.Id, this.InventoryItem.ProductId, inv.Barcode, inv.PartNumber, inv.Description, inv.Quantity, this.InventoryItem.InventoryItemId);
                            inv.AcceptChanges();
                        }
                    }
                }

                // The grid is rebound so it reflects the accepted row states.
                dgvBarcodes.DataSource = null;
                dgvBarcodes.DataSource = this.ProductBarcodes;
                dgvBarcodes.DataMember = "ProductBarcode";
            }

            // Barcode messages are shown once here, after the rows that passed have already been
            // written.
            if (!String.IsNullOrEmpty(validationMsg))
            {
                this.ShowMessage_OK_Warning
                (this.Text,validationMsg);
                this.DialogResult = DialogResult.None;
                validationMsg = string.Empty;
            }
        }

        /// <summary>
        /// New rows start with placeholder text and quantity 1. The placeholder is not null, so the
        /// blank check at save does not flag it.
        /// </summary>
        private void dgvBarcodes_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // These are the values a new grid row shows before the user edits it. Quantity 1
            // appears as 1.00 in the N2-formatted column.
            e.Row.Cells["colBarcode"].Value = "Insert Barcode";
            e.Row.Cells["colQuantity"].Value = 1;
        }

        /// <summary>
        /// The list is sorted, with one entry per inventory item, so a part stocked in several
        /// units appears more than once.
        /// </summary>
        public static List<string> getPartNumbers()
        {
            List<string> partnumbers = new List<string>();

            // An empty SelectParams is passed, so every inventory item is read.
            foreach (SearchInventoryItems part in
                        SearchInventoryItems.Select(new SearchInventoryItems.SelectParams()))
            {
                partnumbers.Add(part.fPartNumber);
            }
            // The sort uses the default string comparer, which is culture-aware.
            partnumbers.Sort();
            return partnumbers;
        }

        /// <summary>
        /// Reads from the same source as getPartNumbers, unsorted, into the autocomplete source
        /// InitializeData gives the part-number box. Part numbers stocked in several units are
        /// added once per item.
        /// </summary>
        public static AutoCompleteStringCollection getAutoPartNumbers()
        {
            AutoCompleteStringCollection combolist = new AutoCompleteStringCollection();

            foreach (SearchInventoryItems part in
                        SearchInventoryItems.Select(new SearchInventoryItems.SelectParams()))
            {                
                combolist.Add(part.fPartNumber);
            }
            return combolist;
        }


        /// <summary>
        /// A typed part number that already exists fills in that product's brand, category,
        /// description and vendor. It also adopts its ProductId, so the new item joins the same
        /// product. The first match is used.
        /// </summary>
        private void uiProduct_PartNumber_Leave(object sender, EventArgs e)
        {
            // first check if the part number is new or is one from the autofill
            // if it is from the auto then populate all the other fields

            string searchpart = this.uiProduct_PartNumber.TextValue;

            // The first query only tests for a match. SelectFirst then loads one matching item
            // through a positional lookup on the part number.
            if (SearchInventoryItems.Select(new SearchInventoryItems.SelectParams() { fPartNumber = searchpart }).Count > 0)
            {
                SearchInventoryItems matchitem = SearchInventoryItems.SelectFirst(null, null, null, null, null, null, searchpart);

                // Only the product-level fields are taken from the match. Units, quantities and
                // prices keep their current values.
                this.uiProduct_Brand.SelectedItem = matchitem.fBrandDescription;
                this.uiProduct_ProductCategory.SelectedItem = matchitem.fProductCategoryDescription;
                this.uiProduct_Description.TextValue = matchitem.fProductDescription;
                this.uiProduct_DefaultVendor.SelectedItem = matchitem.fVendorName;
                // With ProductId set, save links the category folder and any inserted barcode rows
                // to that existing product, and the dispensing-item check can run on a first save.
                this.InventoryItem.ProductId = matchitem.ProductId;
            }
        }

        /// <summary>
        /// This keeps the Purchasing tab's unit in step, since save reads that field.
        /// </summary>
        private void uiInventory_PurchaseUOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Inventory tab's text becomes the Purchasing tab's selection, so both tabs show
            // the same unit.
            this.uiPur_PurchaseUOM.SelectedItem = this.uiInventory_PurchaseUOM.TextValue;
        }


        /// <summary>
        /// This returns the message for the last cached row whose barcode matches on another part
        /// number. It returns empty when nothing clashes or there is no cache.
        /// </summary>
        private string checkCachedBarcode(string barcode, string partNumber)
        {
            string result = string.Empty;
            if (this.InvTableCache != null)
            { 
                foreach (dsProduct.SearchInventoryItemsRow row in this.InvTableCache.Rows)
                {
                    // Comparisons are exact and case-sensitive. A row with the same part number
                    // never counts, whatever its unit.
                    if (row.fBarcode == barcode && row.fPartNumber != partNumber)
                    {
                        result = (String.Format((string)(trx)"This barcode is already used for part number: {0}, UOM: {1}", row.fPartNumber, row.fPurchaseUnitOfMeasure));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This returns the id of the category with this name, inserting it under the given account
        /// when it is missing.
        /// </summary>
        private static int FindUserCategory(string CategoryName,int AccountId)
        {
            int productCategoryId = 0;
            tblProductCategory lst;
            // The lookup is by name only. The account id is used only when a new category is
            // inserted.
            lst = tblProductCategory.SelectFirst(null, null, CategoryName);

            if (lst != null)
            {
                productCategoryId = (int)lst.ProductCategoryId;
            }
            else
            {
                // The id returned by Insert is used as the new category id.
                productCategoryId = tblProductCategory.Insert(AccountId,
                    CategoryName);
            }
           return productCategoryId;
        }

        /// <summary>
        /// This returns the folder id for the category name, inserting a folder when none exists.
        /// </summary>
        private static int FindProductCategoryFolder(string CategoryName)
        {
            int productCategoryFolder = 0;
            tblProductCategoryFolder lst;
            // Folders are also found by name. A new folder is inserted with the constants 0 and
            // "C" for its other two values.
            lst = tblProductCategoryFolder.SelectFirst(null, null, CategoryName, null);

            if (lst != null)
            {
                productCategoryFolder = (int)lst.ProductCategoryFolderId;
            }
            else
            {
                productCategoryFolder = tblProductCategoryFolder.Insert(
                    0,
                    CategoryName,
                    "C");
            }
            // The caller treats 0 as no category and skips the folder link.
            return productCategoryFolder;
        }

        /// <summary>
        /// A product keeps a single folder link here: an existing link is moved to the new folder
        /// rather than a second one added. Nothing is done when the link already exists.
        /// </summary>
        private static void CreateProductCategoryFolderProduct(int pcfId,int productId)
        {
            // The first lookup checks for the exact folder and product pair. When that pair
            // exists, nothing is written.
            if (tblProductCategoryFolderProduct.SelectFirst(null, pcfId, productId) == null)
            {
                // Find the product's existing folder link, if any
                tblProductCategoryFolderProduct pcfp =
                    tblProductCategoryFolderProduct.SelectFirst(null, null, productId);

                if (pcfp != null)
                { tblProductCategoryFolderProduct.Update(pcfp.ProductCategoryFolderProductId, pcfId, productId); }
                else
                {
                    // A new link is built with the constructor and written by Commit.
                    tblProductCategoryFolderProduct pcfpI = new tblProductCategoryFolderProduct(pcfId,productId);
                    pcfpI.Commit();
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: builds the five tabs, their flow panels and controls. It wires btnSave,
        /// the part-number Leave, the purchase-unit and method SelectedIndexChanged events, and the
        /// grid's DefaultValuesNeeded. The price Leave handlers are added by the list-filling
        /// constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new StandardButton();
            this.tpProduct = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiProduct_Brand = new TELDENO.ucDdl();
            this.uiProduct_ProductCategory = new TELDENO.ucDdl();
            this.uiProduct_PartNumber = new DRANEBEX.LabelText();
            this.uiProduct_Description = new TELDENO.ucLbl();
            this.uiProduct_DefaultVendor = new TELDENO.ucDdl();
            this.uiAllowVendorToUpdateProduct = new TELDENO.ucDdl();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvBarcodes = new System.Windows.Forms.DataGridView();
            this.colBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPartNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpInventory = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiInventory_PurchaseUOM = new TELDENO.ucDdl();
            this.uiInventory_QuantityOnHand = new TELDENO.ucLbl();
            this.uiInventory_MinQtyOnHand = new TELDENO.ucLbl();
            this.uiInventory_MaxQtyOnHand = new TELDENO.ucLbl();
            this.uiInventory_Barcode = new TELDENO.ucLbl();
            this.uiDateAudited = new TELDENO.ucLbl();
            this.uiDateModified = new TELDENO.ucLbl();
            this.uiModifiedBy = new TELDENO.ucLbl();
            this.tpPurchasing = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiPur_MinPurchaseQty = new TELDENO.ucLbl();
            this.uiPur_PurchaseUOM = new TELDENO.ucDdl();
            this.uiPur_ReferencePrice = new TELDENO.ucLbl();
            this.uiPur_ReferenceCost = new TELDENO.ucLbl();
            this.uiPur_MyCost = new TELDENO.ucLbl();
            this.uiPur_QtyPerPack = new TELDENO.ucLbl();
            this.uiPur_TaxStatus = new TELDENO.ucDdl();
            this.uiPur_AllowPurchase = new TELDENO.ucDdl();
            this.tpSelling = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiSell_DefaultSellQuantity = new TELDENO.ucLbl();
            this.uiSell_SellingUOM = new TELDENO.ucDdl();
            this.uiSell_ReferencePricePerSellUnit = new TELDENO.ucLbl();
            this.uiSell_MyPricePerSellUnit = new TELDENO.ucLbl();
            this.uiSell_MyCostPerSellUnit = new TELDENO.ucLbl();
            this.uiSell_GrossProfitMargin = new TELDENO.ucLbl();
            this.uiSell_TaxStatusOnSell = new TELDENO.ucDdl();
            this.uiSell_DispensingQty = new TELDENO.ucLbl();
            this.uiSell_DispensingUOM = new TELDENO.ucDdl();
            this.tpPriceCostCalculation = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiPC_MySellPrice = new TELDENO.ucLbl();
            this.uiPC_ReferenceSellPrice = new TELDENO.ucLbl();
            this.uiPC_MyPurchasePrice = new TELDENO.ucLbl();
            this.uiPC_ReferencePurchasePrice = new TELDENO.ucLbl();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiPC_ReferencePurchaseCost = new TELDENO.ucLbl();
            this.uiPC_MyPurchaseCost = new TELDENO.ucLbl();
            this.uiPC_ReferenceSellCost = new TELDENO.ucLbl();
            this.uiPC_MySellCost = new TELDENO.ucLbl();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.uiPC_CostCalcMethod = new TELDENO.ucDdl();
            this.uiPC_CostFactor = new TELDENO.ucLbl();
            this.uiPC_PctCost = new System.Windows.Forms.Label();
            this.uiPC_PriceCalcMethod = new TELDENO.ucDdl();
            this.uiPC_PriceFactor = new TELDENO.ucLbl();
            this.uiPC_PctPrice = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tpProduct.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcodes)).BeginInit();
            this.tc.SuspendLayout();
            this.tpInventory.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tpPurchasing.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tpSelling.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tpPriceCostCalculation.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tc);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Size = new System.Drawing.Size(522, 458);
            // 
            // TheBackButton
            // 
            this.TheBackButton.Location = new System.Drawing.Point(81, 543);
            // 
            // TheHomeButton
            // 
            this.TheHomeButton.Location = new System.Drawing.Point(331, 543);
            // 
            // TheSaveOrSelectButton
            // 
            this.TheSaveOrSelectButton.Location = new System.Drawing.Point(206, 543);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 398);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(522, 60);
            this.panel2.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(24)))));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(224, 16);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tpProduct
            // 
            this.tpProduct.BackColor = System.Drawing.SystemColors.Control;
            this.tpProduct.Controls.Add(this.flowLayoutPanel1);
            this.tpProduct.Location = new System.Drawing.Point(4, 26);
            this.tpProduct.Name = "tpProduct";
            this.tpProduct.Padding = new System.Windows.Forms.Padding(3);
            this.tpProduct.Size = new System.Drawing.Size(514, 368);
            this.tpProduct.TabIndex = 0;
            this.tpProduct.Text = "Product";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.uiProduct_Brand);
            this.flowLayoutPanel1.Controls.Add(this.uiProduct_ProductCategory);
            this.flowLayoutPanel1.Controls.Add(this.uiProduct_PartNumber);
            this.flowLayoutPanel1.Controls.Add(this.uiProduct_Description);
            this.flowLayoutPanel1.Controls.Add(this.uiProduct_DefaultVendor);
            this.flowLayoutPanel1.Controls.Add(this.uiAllowVendorToUpdateProduct);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(508, 222);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // uiProduct_Brand
            // 
            this.uiProduct_Brand.AllCaps = false;
            this.uiProduct_Brand.BackColor = System.Drawing.SystemColors.Control;
            this.uiProduct_Brand.Caption = "Brand";
            this.uiProduct_Brand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.uiProduct_Brand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiProduct_Brand.ForeColor = System.Drawing.Color.Black;
            this.uiProduct_Brand.IsReadOnly = false;
            this.uiProduct_Brand.Location = new System.Drawing.Point(0, 0);
            this.uiProduct_Brand.Margin = new System.Windows.Forms.Padding(0);
            this.uiProduct_Brand.MustBeNumeric = false;
            this.uiProduct_Brand.Name = "uiProduct_Brand";
            this.uiProduct_Brand.Padding = new System.Windows.Forms.Padding(2);
            this.uiProduct_Brand.Required = true;
            this.uiProduct_Brand.SelectedIndex = -1;
            this.uiProduct_Brand.SelectedItem = "";
            this.uiProduct_Brand.Size = new System.Drawing.Size(250, 50);
            this.uiProduct_Brand.TabIndex = 0;
            this.uiProduct_Brand.TextValue = "";
            // 
            // uiProduct_ProductCategory
            // 
            this.uiProduct_ProductCategory.AllCaps = true;
            this.uiProduct_ProductCategory.BackColor = System.Drawing.SystemColors.Control;
            this.uiProduct_ProductCategory.Caption = "Product Category";
            this.uiProduct_ProductCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.uiProduct_ProductCategory.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiProduct_ProductCategory.ForeColor = System.Drawing.Color.Black;
            this.uiProduct_ProductCategory.IsReadOnly = false;
            this.uiProduct_ProductCategory.Location = new System.Drawing.Point(250, 0);
            this.uiProduct_ProductCategory.Margin = new System.Windows.Forms.Padding(0);
            this.uiProduct_ProductCategory.MustBeNumeric = false;
            this.uiProduct_ProductCategory.Name = "uiProduct_ProductCategory";
            this.uiProduct_ProductCategory.Padding = new System.Windows.Forms.Padding(2);
            this.uiProduct_ProductCategory.Required = false;
            this.uiProduct_ProductCategory.SelectedIndex = -1;
            this.uiProduct_ProductCategory.SelectedItem = "";
            this.uiProduct_ProductCategory.Size = new System.Drawing.Size(250, 50);
            this.uiProduct_ProductCategory.TabIndex = 1;
            this.uiProduct_ProductCategory.TextValue = "";
            // 
            // uiProduct_PartNumber
            // 
            this.uiProduct_PartNumber.AllCaps = true;
            this.uiProduct_PartNumber.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uiProduct_PartNumber.AutoCompleteModeSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.uiProduct_PartNumber.Caption = "Part Number";
            this.uiProduct_PartNumber.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiProduct_PartNumber.IsReadOnly = false;
            this.uiProduct_PartNumber.Location = new System.Drawing.Point(0, 50);
            this.uiProduct_PartNumber.Margin = new System.Windows.Forms.Padding(0);
            this.uiProduct_PartNumber.MaxLength = 32767;
            this.uiProduct_PartNumber.MustBeNumeric = false;
            this.uiProduct_PartNumber.Name = "uiProduct_PartNumber";
            this.uiProduct_PartNumber.Padding = new System.Windows.Forms.Padding(2);
            this.uiProduct_PartNumber.PasswordCharacter = '\0';
            this.uiProduct_PartNumber.ReadOnly = false;
            this.uiProduct_PartNumber.Required = true;
            this.uiProduct_PartNumber.Size = new System.Drawing.Size(250, 50);
            this.uiProduct_PartNumber.TabIndex = 9;
            this.uiProduct_PartNumber.TextAlgin = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiProduct_PartNumber.TextValue = "";
            this.uiProduct_PartNumber.Leave += new System.EventHandler(this.uiProduct_PartNumber_Leave);
            // 
            // uiProduct_Description
            // 
            this.uiProduct_Description.AllCaps = false;
            this.uiProduct_Description.BackColor = System.Drawing.SystemColors.Control;
            this.uiProduct_Description.Caption = "Description";
            this.uiProduct_Description.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiProduct_Description.DecimalPlaces = 2;
            this.uiProduct_Description.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.flowLayoutPanel1.SetFlowBreak(this.uiProduct_Description, true);
            this.uiProduct_Description.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiProduct_Description.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiProduct_Description.IntegerValue = 0;
            this.uiProduct_Description.IsPhoneNumber = false;
            this.uiProduct_Description.IsReadOnly = false;
            this.uiProduct_Description.Location = new System.Drawing.Point(0, 100);
            this.uiProduct_Description.Margin = new System.Windows.Forms.Padding(0);
            this.uiProduct_Description.MustBeEmailAddress = false;
            this.uiProduct_Description.MustBeNumeric = false;
            this.uiProduct_Description.Name = "uiProduct_Description";
            this.uiProduct_Description.Padding = new System.Windows.Forms.Padding(2);
            this.uiProduct_Description.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiProduct_Description.Required = false;
            this.uiProduct_Description.Size = new System.Drawing.Size(500, 50);
            this.uiProduct_Description.TabIndex = 4;
            this.uiProduct_Description.TextValue = "";
            this.uiProduct_Description.UseSystemPasswordChar = false;
            // 
            // uiProduct_DefaultVendor
            // 
            this.uiProduct_DefaultVendor.AllCaps = false;
            this.uiProduct_DefaultVendor.BackColor = System.Drawing.SystemColors.Control;
            this.uiProduct_DefaultVendor.Caption = "Default Vendor";
            this.uiProduct_DefaultVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiProduct_DefaultVendor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiProduct_DefaultVendor.ForeColor = System.Drawing.Color.Black;
            this.uiProduct_DefaultVendor.IsReadOnly = false;
            this.uiProduct_DefaultVendor.Location = new System.Drawing.Point(0, 150);
            this.uiProduct_DefaultVendor.Margin = new System.Windows.Forms.Padding(0);
            this.uiProduct_DefaultVendor.MustBeNumeric = false;
            this.uiProduct_DefaultVendor.Name = "uiProduct_DefaultVendor";
            this.uiProduct_DefaultVendor.Padding = new System.Windows.Forms.Padding(2);
            this.uiProduct_DefaultVendor.Required = true;
            this.uiProduct_DefaultVendor.SelectedIndex = -1;
            this.uiProduct_DefaultVendor.SelectedItem = "";
            this.uiProduct_DefaultVendor.Size = new System.Drawing.Size(250, 50);
            this.uiProduct_DefaultVendor.TabIndex = 5;
            this.uiProduct_DefaultVendor.TextValue = "";
            // 
            // uiAllowVendorToUpdateProduct
            // 
            this.uiAllowVendorToUpdateProduct.AllCaps = false;
            this.uiAllowVendorToUpdateProduct.BackColor = System.Drawing.SystemColors.Control;
            this.uiAllowVendorToUpdateProduct.Caption = "Lock Min / Max Values";
            this.uiAllowVendorToUpdateProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiAllowVendorToUpdateProduct.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiAllowVendorToUpdateProduct.ForeColor = System.Drawing.Color.Black;
            this.uiAllowVendorToUpdateProduct.IsReadOnly = false;
            this.uiAllowVendorToUpdateProduct.Location = new System.Drawing.Point(250, 150);
            this.uiAllowVendorToUpdateProduct.Margin = new System.Windows.Forms.Padding(0);
            this.uiAllowVendorToUpdateProduct.MustBeNumeric = false;
            this.uiAllowVendorToUpdateProduct.Name = "uiAllowVendorToUpdateProduct";
            this.uiAllowVendorToUpdateProduct.Padding = new System.Windows.Forms.Padding(2);
            this.uiAllowVendorToUpdateProduct.Required = true;
            this.uiAllowVendorToUpdateProduct.SelectedIndex = -1;
            this.uiAllowVendorToUpdateProduct.SelectedItem = "";
            this.uiAllowVendorToUpdateProduct.Size = new System.Drawing.Size(250, 50);
            this.uiAllowVendorToUpdateProduct.TabIndex = 6;
            this.uiAllowVendorToUpdateProduct.TextValue = "";
            this.uiAllowVendorToUpdateProduct.Visible = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 230);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(493, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Multiple Unit Barcodes";
            // 
            // dgvBarcodes
            // 
            this.dgvBarcodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBarcodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBarCode,
            this.colPartNumber,
            this.colDescription,
            this.colQuantity});
            this.dgvBarcodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBarcodes.Location = new System.Drawing.Point(3, 250);
            this.dgvBarcodes.Name = "dgvBarcodes";
            this.dgvBarcodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBarcodes.Size = new System.Drawing.Size(493, 115);
            this.dgvBarcodes.TabIndex = 1;
            this.dgvBarcodes.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvBarcodes_DefaultValuesNeeded);
            // 
            // colBarCode
            // 
            this.colBarCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBarCode.DataPropertyName = "Barcode";
            this.colBarCode.HeaderText = "Barcode";
            this.colBarCode.Name = "colBarCode";
            // 
            // colPartNumber
            // 
            this.colPartNumber.DataPropertyName = "PartNumber";
            this.colPartNumber.HeaderText = "Part #";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.Visible = false;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colQuantity
            // 
            this.colQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle9;
            this.colQuantity.HeaderText = "Quantity";
            this.colQuantity.Name = "colQuantity";
            // 
            // tc
            // 
            this.tc.Controls.Add(this.tpProduct);
            this.tc.Controls.Add(this.tpInventory);
            this.tc.Controls.Add(this.tpPurchasing);
            this.tc.Controls.Add(this.tpSelling);
            this.tc.Controls.Add(this.tpPriceCostCalculation);
            this.tc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc.Location = new System.Drawing.Point(0, 0);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(522, 398);
            this.tc.TabIndex = 0;
            // 
            // tpInventory
            // 
            this.tpInventory.BackColor = System.Drawing.SystemColors.Control;
            this.tpInventory.Controls.Add(this.dgvBarcodes);
            this.tpInventory.Controls.Add(this.label1);
            this.tpInventory.Controls.Add(this.flowLayoutPanel2);
            this.tpInventory.Location = new System.Drawing.Point(4, 26);
            this.tpInventory.Name = "tpInventory";
            this.tpInventory.Padding = new System.Windows.Forms.Padding(3);
            this.tpInventory.Size = new System.Drawing.Size(499, 368);
            this.tpInventory.TabIndex = 1;
            this.tpInventory.Text = "Inventory";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.uiInventory_PurchaseUOM);
            this.flowLayoutPanel2.Controls.Add(this.uiInventory_QuantityOnHand);
            this.flowLayoutPanel2.Controls.Add(this.uiInventory_MinQtyOnHand);
            this.flowLayoutPanel2.Controls.Add(this.uiInventory_MaxQtyOnHand);
            this.flowLayoutPanel2.Controls.Add(this.uiInventory_Barcode);
            this.flowLayoutPanel2.Controls.Add(this.uiDateAudited);
            this.flowLayoutPanel2.Controls.Add(this.uiDateModified);
            this.flowLayoutPanel2.Controls.Add(this.uiModifiedBy);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(493, 227);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // uiInventory_PurchaseUOM
            // 
            this.uiInventory_PurchaseUOM.AllCaps = false;
            this.uiInventory_PurchaseUOM.BackColor = System.Drawing.SystemColors.Control;
            this.uiInventory_PurchaseUOM.Caption = "Purchase Unit of Measure";
            this.uiInventory_PurchaseUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiInventory_PurchaseUOM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiInventory_PurchaseUOM.ForeColor = System.Drawing.Color.Black;
            this.uiInventory_PurchaseUOM.IsReadOnly = false;
            this.uiInventory_PurchaseUOM.Location = new System.Drawing.Point(0, 0);
            this.uiInventory_PurchaseUOM.Margin = new System.Windows.Forms.Padding(0);
            this.uiInventory_PurchaseUOM.MustBeNumeric = false;
            this.uiInventory_PurchaseUOM.Name = "uiInventory_PurchaseUOM";
            this.uiInventory_PurchaseUOM.Padding = new System.Windows.Forms.Padding(2);
            this.uiInventory_PurchaseUOM.Required = true;
            this.uiInventory_PurchaseUOM.SelectedIndex = -1;
            this.uiInventory_PurchaseUOM.SelectedItem = "";
            this.uiInventory_PurchaseUOM.Size = new System.Drawing.Size(250, 50);
            this.uiInventory_PurchaseUOM.TabIndex = 0;
            this.uiInventory_PurchaseUOM.TextValue = "";
            this.uiInventory_PurchaseUOM.SelectedIndexChanged += new System.EventHandler(this.uiInventory_PurchaseUOM_SelectedIndexChanged);
            // 
            // uiInventory_QuantityOnHand
            // 
            this.uiInventory_QuantityOnHand.AllCaps = false;
            this.uiInventory_QuantityOnHand.BackColor = System.Drawing.SystemColors.Control;
            this.uiInventory_QuantityOnHand.Caption = "Quantity on Hand";
            this.uiInventory_QuantityOnHand.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiInventory_QuantityOnHand.DecimalPlaces = 2;
            this.uiInventory_QuantityOnHand.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiInventory_QuantityOnHand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiInventory_QuantityOnHand.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiInventory_QuantityOnHand.IntegerValue = 0;
            this.uiInventory_QuantityOnHand.IsPhoneNumber = false;
            this.uiInventory_QuantityOnHand.IsReadOnly = false;
            this.uiInventory_QuantityOnHand.Location = new System.Drawing.Point(0, 50);
            this.uiInventory_QuantityOnHand.Margin = new System.Windows.Forms.Padding(0);
            this.uiInventory_QuantityOnHand.MustBeEmailAddress = false;
            this.uiInventory_QuantityOnHand.MustBeNumeric = true;
            this.uiInventory_QuantityOnHand.Name = "uiInventory_QuantityOnHand";
            this.uiInventory_QuantityOnHand.Padding = new System.Windows.Forms.Padding(2);
            this.uiInventory_QuantityOnHand.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiInventory_QuantityOnHand.Required = true;
            this.uiInventory_QuantityOnHand.Size = new System.Drawing.Size(250, 50);
            this.uiInventory_QuantityOnHand.TabIndex = 1;
            this.uiInventory_QuantityOnHand.TextValue = "0.00";
            this.uiInventory_QuantityOnHand.UseSystemPasswordChar = false;
            // 
            // uiInventory_MinQtyOnHand
            // 
            this.uiInventory_MinQtyOnHand.AllCaps = false;
            this.uiInventory_MinQtyOnHand.BackColor = System.Drawing.SystemColors.Control;
            this.uiInventory_MinQtyOnHand.Caption = "Minimum Quantity on Hand";
            this.uiInventory_MinQtyOnHand.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiInventory_MinQtyOnHand.DecimalPlaces = 2;
            this.uiInventory_MinQtyOnHand.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiInventory_MinQtyOnHand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiInventory_MinQtyOnHand.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiInventory_MinQtyOnHand.IntegerValue = 0;
            this.uiInventory_MinQtyOnHand.IsPhoneNumber = false;
            this.uiInventory_MinQtyOnHand.IsReadOnly = false;
            this.uiInventory_MinQtyOnHand.Location = new System.Drawing.Point(0, 100);
            this.uiInventory_MinQtyOnHand.Margin = new System.Windows.Forms.Padding(0);
            this.uiInventory_MinQtyOnHand.MustBeEmailAddress = false;
            this.uiInventory_MinQtyOnHand.MustBeNumeric = true;
            this.uiInventory_MinQtyOnHand.Name = "uiInventory_MinQtyOnHand";
            this.uiInventory_MinQtyOnHand.Padding = new System.Windows.Forms.Padding(2);
            this.uiInventory_MinQtyOnHand.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiInventory_MinQtyOnHand.Required = true;
            this.uiInventory_MinQtyOnHand.Size = new System.Drawing.Size(250, 50);
            this.uiInventory_MinQtyOnHand.TabIndex = 2;
            this.uiInventory_MinQtyOnHand.TextValue = "0.00";
            this.uiInventory_MinQtyOnHand.UseSystemPasswordChar = false;
            // 
            // uiInventory_MaxQtyOnHand
            // 
            this.uiInventory_MaxQtyOnHand.AllCaps = false;
            this.uiInventory_MaxQtyOnHand.BackColor = System.Drawing.SystemColors.Control;
            this.uiInventory_MaxQtyOnHand.Caption = "Maximum Quantity on Hand";
            this.uiInventory_MaxQtyOnHand.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiInventory_MaxQtyOnHand.DecimalPlaces = 2;
            this.uiInventory_MaxQtyOnHand.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiInventory_MaxQtyOnHand.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiInventory_MaxQtyOnHand.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiInventory_MaxQtyOnHand.IntegerValue = 0;
            this.uiInventory_MaxQtyOnHand.IsPhoneNumber = false;
            this.uiInventory_MaxQtyOnHand.IsReadOnly = false;
            this.uiInventory_MaxQtyOnHand.Location = new System.Drawing.Point(0, 150);
            this.uiInventory_MaxQtyOnHand.Margin = new System.Windows.Forms.Padding(0);
            this.uiInventory_MaxQtyOnHand.MustBeEmailAddress = false;
            this.uiInventory_MaxQtyOnHand.MustBeNumeric = true;
            this.uiInventory_MaxQtyOnHand.Name = "uiInventory_MaxQtyOnHand";
            this.uiInventory_MaxQtyOnHand.Padding = new System.Windows.Forms.Padding(2);
            this.uiInventory_MaxQtyOnHand.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiInventory_MaxQtyOnHand.Required = true;
            this.uiInventory_MaxQtyOnHand.Size = new System.Drawing.Size(250, 50);
            this.uiInventory_MaxQtyOnHand.TabIndex = 3;
            this.uiInventory_MaxQtyOnHand.TextValue = "0.00";
            this.uiInventory_MaxQtyOnHand.UseSystemPasswordChar = false;
            // 
            // uiInventory_Barcode
            // 
            this.uiInventory_Barcode.AllCaps = false;
            this.uiInventory_Barcode.BackColor = System.Drawing.SystemColors.Control;
            this.uiInventory_Barcode.Caption = "Barcode";
            this.uiInventory_Barcode.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiInventory_Barcode.DecimalPlaces = 2;
            this.uiInventory_Barcode.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiInventory_Barcode.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiInventory_Barcode.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiInventory_Barcode.IntegerValue = 0;
            this.uiInventory_Barcode.IsPhoneNumber = false;
            this.uiInventory_Barcode.IsReadOnly = false;
            this.uiInventory_Barcode.Location = new System.Drawing.Point(0, 200);
            this.uiInventory_Barcode.Margin = new System.Windows.Forms.Padding(0);
            this.uiInventory_Barcode.MustBeEmailAddress = false;
            this.uiInventory_Barcode.MustBeNumeric = false;
            this.uiInventory_Barcode.Name = "uiInventory_Barcode";
            this.uiInventory_Barcode.Padding = new System.Windows.Forms.Padding(2);
            this.uiInventory_Barcode.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiInventory_Barcode.Required = false;
            this.uiInventory_Barcode.Size = new System.Drawing.Size(250, 50);
            this.uiInventory_Barcode.TabIndex = 4;
            this.uiInventory_Barcode.TextValue = "";
            this.uiInventory_Barcode.UseSystemPasswordChar = false;
            // 
            // uiDateAudited
            // 
            this.uiDateAudited.AllCaps = false;
            this.uiDateAudited.BackColor = System.Drawing.SystemColors.Control;
            this.uiDateAudited.Caption = "Last Posted Audit Date";
            this.uiDateAudited.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiDateAudited.DecimalPlaces = 2;
            this.uiDateAudited.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiDateAudited.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiDateAudited.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiDateAudited.IntegerValue = 0;
            this.uiDateAudited.IsPhoneNumber = false;
            this.uiDateAudited.IsReadOnly = true;
            this.uiDateAudited.Location = new System.Drawing.Point(0, 250);
            this.uiDateAudited.Margin = new System.Windows.Forms.Padding(0);
            this.uiDateAudited.MustBeEmailAddress = false;
            this.uiDateAudited.MustBeNumeric = false;
            this.uiDateAudited.Name = "uiDateAudited";
            this.uiDateAudited.Padding = new System.Windows.Forms.Padding(2);
            this.uiDateAudited.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiDateAudited.Required = false;
            this.uiDateAudited.Size = new System.Drawing.Size(250, 50);
            this.uiDateAudited.TabIndex = 7;
            this.uiDateAudited.TabStop = false;
            this.uiDateAudited.TextValue = "";
            this.uiDateAudited.UseSystemPasswordChar = false;
            // 
            // uiDateModified
            // 
            this.uiDateModified.AllCaps = false;
            this.uiDateModified.BackColor = System.Drawing.SystemColors.Control;
            this.uiDateModified.Caption = "QOH Date Modified";
            this.uiDateModified.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiDateModified.DecimalPlaces = 2;
            this.uiDateModified.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiDateModified.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiDateModified.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiDateModified.IntegerValue = 0;
            this.uiDateModified.IsPhoneNumber = false;
            this.uiDateModified.IsReadOnly = true;
            this.uiDateModified.Location = new System.Drawing.Point(0, 300);
            this.uiDateModified.Margin = new System.Windows.Forms.Padding(0);
            this.uiDateModified.MustBeEmailAddress = false;
            this.uiDateModified.MustBeNumeric = false;
            this.uiDateModified.Name = "uiDateModified";
            this.uiDateModified.Padding = new System.Windows.Forms.Padding(2);
            this.uiDateModified.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiDateModified.Required = false;
            this.uiDateModified.Size = new System.Drawing.Size(250, 50);
            this.uiDateModified.TabIndex = 5;
            this.uiDateModified.TabStop = false;
            this.uiDateModified.TextValue = "";
            this.uiDateModified.UseSystemPasswordChar = false;
            // 
            // uiModifiedBy
            // 
            this.uiModifiedBy.AllCaps = false;
            this.uiModifiedBy.BackColor = System.Drawing.SystemColors.Control;
            this.uiModifiedBy.Caption = "QOH Modified By";
            this.uiModifiedBy.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiModifiedBy.DecimalPlaces = 2;
            this.uiModifiedBy.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiModifiedBy.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiModifiedBy.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.uiModifiedBy.IntegerValue = 0;
            this.uiModifiedBy.IsPhoneNumber = false;
            this.uiModifiedBy.IsReadOnly = true;
            this.uiModifiedBy.Location = new System.Drawing.Point(0, 350);
            this.uiModifiedBy.Margin = new System.Windows.Forms.Padding(0);
            this.uiModifiedBy.MustBeEmailAddress = false;
            this.uiModifiedBy.MustBeNumeric = false;
            this.uiModifiedBy.Name = "uiModifiedBy";
            this.uiModifiedBy.Padding = new System.Windows.Forms.Padding(2);
            this.uiModifiedBy.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uiModifiedBy.Required = false;
            this.uiModifiedBy.Size = new System.Drawing.Size(250, 50);
            this.uiModifiedBy.TabIndex = 6;
            this.uiModifiedBy.TabStop = false;
            this.uiModifiedBy.TextValue = "";
            this.uiModifiedBy.UseSystemPasswordChar = false;
            // 
            // tpPurchasing
            // 
            this.tpPurchasing.BackColor = System.Drawing.SystemColors.Control;
            this.tpPurchasing.Controls.Add(this.flowLayoutPanel3);
            this.tpPurchasing.Location = new System.Drawing.Point(4, 26);
            this.tpPurchasing.Name = "tpPurchasing";
            this.tpPurchasing.Padding = new System.Windows.Forms.Padding(3);
            this.tpPurchasing.Size = new System.Drawing.Size(499, 368);
            this.tpPurchasing.TabIndex = 2;
            this.tpPurchasing.Text = "Purchasing";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.uiPur_MinPurchaseQty);
            this.flowLayoutPanel3.Controls.Add(this.uiPur_PurchaseUOM);
            this.flowLayoutPanel3.Controls.Add(this.uiPur_ReferencePrice);
            this.flowLayoutPanel3.Controls.Add(this.uiPur_ReferenceCost);
            this.flowLayoutPanel3.Controls.Add(this.uiPur_MyCost);
            this.flowLayoutPanel3.Controls.Add(this.uiPur_QtyPerPack);
            this.flowLayoutPanel3.Controls.Add(this.uiPur_TaxStatus);
            this.flowLayoutPanel3.Controls.Add(this.uiPur_AllowPurchase);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(493, 362);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // uiPur_MinPurchaseQty
            // 
            this.uiPur_MinPurchaseQty.AllCaps = false;
            this.uiPur_MinPurchaseQty.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_MinPurchaseQty.Caption = "Minimum Purchase Quantity";
            this.uiPur_MinPurchaseQty.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPur_MinPurchaseQty.DecimalPlaces = 2;
            this.uiPur_MinPurchaseQty.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_MinPurchaseQty.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_MinPurchaseQty.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPur_MinPurchaseQty.IntegerValue = 0;
            this.uiPur_MinPurchaseQty.IsPhoneNumber = false;
            this.uiPur_MinPurchaseQty.IsReadOnly = false;
            this.uiPur_MinPurchaseQty.Location = new System.Drawing.Point(0, 0);
            this.uiPur_MinPurchaseQty.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_MinPurchaseQty.MustBeEmailAddress = false;
            this.uiPur_MinPurchaseQty.MustBeNumeric = true;
            this.uiPur_MinPurchaseQty.Name = "uiPur_MinPurchaseQty";
            this.uiPur_MinPurchaseQty.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_MinPurchaseQty.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_MinPurchaseQty.Required = true;
            this.uiPur_MinPurchaseQty.Size = new System.Drawing.Size(250, 50);
            this.uiPur_MinPurchaseQty.TabIndex = 0;
            this.uiPur_MinPurchaseQty.TextValue = "0.00";
            this.uiPur_MinPurchaseQty.UseSystemPasswordChar = false;
            // 
            // uiPur_PurchaseUOM
            // 
            this.uiPur_PurchaseUOM.AllCaps = false;
            this.uiPur_PurchaseUOM.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_PurchaseUOM.Caption = "Purchase Unit of Measure";
            this.uiPur_PurchaseUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiPur_PurchaseUOM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_PurchaseUOM.ForeColor = System.Drawing.Color.Black;
            this.uiPur_PurchaseUOM.IsReadOnly = false;
            this.uiPur_PurchaseUOM.Location = new System.Drawing.Point(0, 50);
            this.uiPur_PurchaseUOM.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_PurchaseUOM.MustBeNumeric = false;
            this.uiPur_PurchaseUOM.Name = "uiPur_PurchaseUOM";
            this.uiPur_PurchaseUOM.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_PurchaseUOM.Required = true;
            this.uiPur_PurchaseUOM.SelectedIndex = -1;
            this.uiPur_PurchaseUOM.SelectedItem = "";
            this.uiPur_PurchaseUOM.Size = new System.Drawing.Size(250, 50);
            this.uiPur_PurchaseUOM.TabIndex = 1;
            this.uiPur_PurchaseUOM.TextValue = "";
            // 
            // uiPur_ReferencePrice
            // 
            this.uiPur_ReferencePrice.AllCaps = false;
            this.uiPur_ReferencePrice.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_ReferencePrice.Caption = "Purchase Reference Price";
            this.uiPur_ReferencePrice.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPur_ReferencePrice.DecimalPlaces = 2;
            this.uiPur_ReferencePrice.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_ReferencePrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_ReferencePrice.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPur_ReferencePrice.IntegerValue = 0;
            this.uiPur_ReferencePrice.IsPhoneNumber = false;
            this.uiPur_ReferencePrice.IsReadOnly = false;
            this.uiPur_ReferencePrice.Location = new System.Drawing.Point(250, 50);
            this.uiPur_ReferencePrice.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_ReferencePrice.MustBeEmailAddress = false;
            this.uiPur_ReferencePrice.MustBeNumeric = true;
            this.uiPur_ReferencePrice.Name = "uiPur_ReferencePrice";
            this.uiPur_ReferencePrice.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_ReferencePrice.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_ReferencePrice.Required = true;
            this.uiPur_ReferencePrice.Size = new System.Drawing.Size(166, 50);
            this.uiPur_ReferencePrice.TabIndex = 2;
            this.uiPur_ReferencePrice.TextValue = "0.00";
            this.uiPur_ReferencePrice.UseSystemPasswordChar = false;
            // 
            // uiPur_ReferenceCost
            // 
            this.uiPur_ReferenceCost.AllCaps = false;
            this.uiPur_ReferenceCost.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_ReferenceCost.Caption = "Purchase Reference Cost";
            this.uiPur_ReferenceCost.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPur_ReferenceCost.DecimalPlaces = 2;
            this.uiPur_ReferenceCost.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_ReferenceCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_ReferenceCost.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPur_ReferenceCost.IntegerValue = 0;
            this.uiPur_ReferenceCost.IsPhoneNumber = false;
            this.uiPur_ReferenceCost.IsReadOnly = false;
            this.uiPur_ReferenceCost.Location = new System.Drawing.Point(0, 100);
            this.uiPur_ReferenceCost.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_ReferenceCost.MustBeEmailAddress = false;
            this.uiPur_ReferenceCost.MustBeNumeric = true;
            this.uiPur_ReferenceCost.Name = "uiPur_ReferenceCost";
            this.uiPur_ReferenceCost.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_ReferenceCost.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_ReferenceCost.Required = true;
            this.uiPur_ReferenceCost.Size = new System.Drawing.Size(167, 50);
            this.uiPur_ReferenceCost.TabIndex = 3;
            this.uiPur_ReferenceCost.TextValue = "0.00";
            this.uiPur_ReferenceCost.UseSystemPasswordChar = false;
            // 
            // uiPur_MyCost
            // 
            this.uiPur_MyCost.AllCaps = false;
            this.uiPur_MyCost.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_MyCost.Caption = "My Purchase Cost";
            this.uiPur_MyCost.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPur_MyCost.DecimalPlaces = 2;
            this.uiPur_MyCost.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_MyCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_MyCost.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPur_MyCost.IntegerValue = 0;
            this.uiPur_MyCost.IsPhoneNumber = false;
            this.uiPur_MyCost.IsReadOnly = false;
            this.uiPur_MyCost.Location = new System.Drawing.Point(167, 100);
            this.uiPur_MyCost.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_MyCost.MustBeEmailAddress = false;
            this.uiPur_MyCost.MustBeNumeric = true;
            this.uiPur_MyCost.Name = "uiPur_MyCost";
            this.uiPur_MyCost.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_MyCost.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_MyCost.Required = true;
            this.uiPur_MyCost.Size = new System.Drawing.Size(166, 50);
            this.uiPur_MyCost.TabIndex = 4;
            this.uiPur_MyCost.TextValue = "0.00";
            this.uiPur_MyCost.UseSystemPasswordChar = false;
            // 
            // uiPur_QtyPerPack
            // 
            this.uiPur_QtyPerPack.AllCaps = false;
            this.uiPur_QtyPerPack.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_QtyPerPack.Caption = "Sell Units per Each";
            this.uiPur_QtyPerPack.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPur_QtyPerPack.DecimalPlaces = 2;
            this.uiPur_QtyPerPack.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_QtyPerPack.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_QtyPerPack.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPur_QtyPerPack.IntegerValue = 0;
            this.uiPur_QtyPerPack.IsPhoneNumber = false;
            this.uiPur_QtyPerPack.IsReadOnly = false;
            this.uiPur_QtyPerPack.Location = new System.Drawing.Point(0, 150);
            this.uiPur_QtyPerPack.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_QtyPerPack.MustBeEmailAddress = false;
            this.uiPur_QtyPerPack.MustBeNumeric = true;
            this.uiPur_QtyPerPack.Name = "uiPur_QtyPerPack";
            this.uiPur_QtyPerPack.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_QtyPerPack.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPur_QtyPerPack.Required = true;
            this.uiPur_QtyPerPack.Size = new System.Drawing.Size(250, 50);
            this.uiPur_QtyPerPack.TabIndex = 6;
            this.uiPur_QtyPerPack.TextValue = "0.00";
            this.uiPur_QtyPerPack.UseSystemPasswordChar = false;
            this.uiPur_QtyPerPack.Visible = false;
            // 
            // uiPur_TaxStatus
            // 
            this.uiPur_TaxStatus.AllCaps = false;
            this.uiPur_TaxStatus.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_TaxStatus.Caption = "Is Item Taxable on Purchase?";
            this.uiPur_TaxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiPur_TaxStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_TaxStatus.ForeColor = System.Drawing.Color.Black;
            this.uiPur_TaxStatus.IsReadOnly = false;
            this.uiPur_TaxStatus.Location = new System.Drawing.Point(0, 200);
            this.uiPur_TaxStatus.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_TaxStatus.MustBeNumeric = false;
            this.uiPur_TaxStatus.Name = "uiPur_TaxStatus";
            this.uiPur_TaxStatus.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_TaxStatus.Required = true;
            this.uiPur_TaxStatus.SelectedIndex = -1;
            this.uiPur_TaxStatus.SelectedItem = "";
            this.uiPur_TaxStatus.Size = new System.Drawing.Size(250, 50);
            this.uiPur_TaxStatus.TabIndex = 7;
            this.uiPur_TaxStatus.TextValue = "";
            // 
            // uiPur_AllowPurchase
            // 
            this.uiPur_AllowPurchase.AllCaps = false;
            this.uiPur_AllowPurchase.BackColor = System.Drawing.SystemColors.Control;
            this.uiPur_AllowPurchase.Caption = "Can Item be Purchased?";
            this.uiPur_AllowPurchase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiPur_AllowPurchase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPur_AllowPurchase.ForeColor = System.Drawing.Color.Black;
            this.uiPur_AllowPurchase.IsReadOnly = false;
            this.uiPur_AllowPurchase.Location = new System.Drawing.Point(0, 250);
            this.uiPur_AllowPurchase.Margin = new System.Windows.Forms.Padding(0);
            this.uiPur_AllowPurchase.MustBeNumeric = false;
            this.uiPur_AllowPurchase.Name = "uiPur_AllowPurchase";
            this.uiPur_AllowPurchase.Padding = new System.Windows.Forms.Padding(2);
            this.uiPur_AllowPurchase.Required = true;
            this.uiPur_AllowPurchase.SelectedIndex = -1;
            this.uiPur_AllowPurchase.SelectedItem = "";
            this.uiPur_AllowPurchase.Size = new System.Drawing.Size(250, 50);
            this.uiPur_AllowPurchase.TabIndex = 8;
            this.uiPur_AllowPurchase.TextValue = "";
            // 
            // tpSelling
            // 
            this.tpSelling.BackColor = System.Drawing.SystemColors.Control;
            this.tpSelling.Controls.Add(this.flowLayoutPanel4);
            this.tpSelling.Location = new System.Drawing.Point(4, 26);
            this.tpSelling.Name = "tpSelling";
            this.tpSelling.Padding = new System.Windows.Forms.Padding(3);
            this.tpSelling.Size = new System.Drawing.Size(514, 368);
            this.tpSelling.TabIndex = 3;
            this.tpSelling.Text = "Selling";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.uiSell_DefaultSellQuantity);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_SellingUOM);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_ReferencePricePerSellUnit);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_MyPricePerSellUnit);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_MyCostPerSellUnit);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_GrossProfitMargin);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_TaxStatusOnSell);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_DispensingQty);
            this.flowLayoutPanel4.Controls.Add(this.uiSell_DispensingUOM);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(508, 362);
            this.flowLayoutPanel4.TabIndex = 0;
            // 
            // uiSell_DefaultSellQuantity
            // 
            this.uiSell_DefaultSellQuantity.AllCaps = false;
            this.uiSell_DefaultSellQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_DefaultSellQuantity.Caption = "Default Sell Quantity";
            this.uiSell_DefaultSellQuantity.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiSell_DefaultSellQuantity.DecimalPlaces = 2;
            this.uiSell_DefaultSellQuantity.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_DefaultSellQuantity.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_DefaultSellQuantity.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiSell_DefaultSellQuantity.IntegerValue = 0;
            this.uiSell_DefaultSellQuantity.IsPhoneNumber = false;
            this.uiSell_DefaultSellQuantity.IsReadOnly = false;
            this.uiSell_DefaultSellQuantity.Location = new System.Drawing.Point(0, 0);
            this.uiSell_DefaultSellQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_DefaultSellQuantity.MustBeEmailAddress = false;
            this.uiSell_DefaultSellQuantity.MustBeNumeric = true;
            this.uiSell_DefaultSellQuantity.Name = "uiSell_DefaultSellQuantity";
            this.uiSell_DefaultSellQuantity.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_DefaultSellQuantity.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_DefaultSellQuantity.Required = true;
            this.uiSell_DefaultSellQuantity.Size = new System.Drawing.Size(250, 50);
            this.uiSell_DefaultSellQuantity.TabIndex = 0;
            this.uiSell_DefaultSellQuantity.TextValue = "0.00";
            this.uiSell_DefaultSellQuantity.UseSystemPasswordChar = false;
            // 
            // uiSell_SellingUOM
            // 
            this.uiSell_SellingUOM.AllCaps = false;
            this.uiSell_SellingUOM.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_SellingUOM.Caption = "Selling Unit of Measure";
            this.uiSell_SellingUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiSell_SellingUOM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_SellingUOM.ForeColor = System.Drawing.Color.Black;
            this.uiSell_SellingUOM.IsReadOnly = false;
            this.uiSell_SellingUOM.Location = new System.Drawing.Point(250, 0);
            this.uiSell_SellingUOM.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_SellingUOM.MustBeNumeric = false;
            this.uiSell_SellingUOM.Name = "uiSell_SellingUOM";
            this.uiSell_SellingUOM.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_SellingUOM.Required = true;
            this.uiSell_SellingUOM.SelectedIndex = -1;
            this.uiSell_SellingUOM.SelectedItem = "";
            this.uiSell_SellingUOM.Size = new System.Drawing.Size(250, 50);
            this.uiSell_SellingUOM.TabIndex = 1;
            this.uiSell_SellingUOM.TextValue = "";
            this.uiSell_SellingUOM.Visible = false;
            // 
            // uiSell_ReferencePricePerSellUnit
            // 
            this.uiSell_ReferencePricePerSellUnit.AllCaps = false;
            this.uiSell_ReferencePricePerSellUnit.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_ReferencePricePerSellUnit.Caption = "Reference Price per Sell Unit";
            this.uiSell_ReferencePricePerSellUnit.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiSell_ReferencePricePerSellUnit.DecimalPlaces = 2;
            this.uiSell_ReferencePricePerSellUnit.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_ReferencePricePerSellUnit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_ReferencePricePerSellUnit.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiSell_ReferencePricePerSellUnit.IntegerValue = 0;
            this.uiSell_ReferencePricePerSellUnit.IsPhoneNumber = false;
            this.uiSell_ReferencePricePerSellUnit.IsReadOnly = false;
            this.uiSell_ReferencePricePerSellUnit.Location = new System.Drawing.Point(0, 50);
            this.uiSell_ReferencePricePerSellUnit.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_ReferencePricePerSellUnit.MustBeEmailAddress = false;
            this.uiSell_ReferencePricePerSellUnit.MustBeNumeric = true;
            this.uiSell_ReferencePricePerSellUnit.Name = "uiSell_ReferencePricePerSellUnit";
            this.uiSell_ReferencePricePerSellUnit.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_ReferencePricePerSellUnit.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_ReferencePricePerSellUnit.Required = true;
            this.uiSell_ReferencePricePerSellUnit.Size = new System.Drawing.Size(250, 50);
            this.uiSell_ReferencePricePerSellUnit.TabIndex = 2;
            this.uiSell_ReferencePricePerSellUnit.TextValue = "0.00";
            this.uiSell_ReferencePricePerSellUnit.UseSystemPasswordChar = false;
            // 
            // uiSell_MyPricePerSellUnit
            // 
            this.uiSell_MyPricePerSellUnit.AllCaps = false;
            this.uiSell_MyPricePerSellUnit.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_MyPricePerSellUnit.Caption = "My Price per Sell Unit";
            this.uiSell_MyPricePerSellUnit.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiSell_MyPricePerSellUnit.DecimalPlaces = 2;
            this.uiSell_MyPricePerSellUnit.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_MyPricePerSellUnit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_MyPricePerSellUnit.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiSell_MyPricePerSellUnit.IntegerValue = 0;
            this.uiSell_MyPricePerSellUnit.IsPhoneNumber = false;
            this.uiSell_MyPricePerSellUnit.IsReadOnly = false;
            this.uiSell_MyPricePerSellUnit.Location = new System.Drawing.Point(250, 50);
            this.uiSell_MyPricePerSellUnit.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_MyPricePerSellUnit.MustBeEmailAddress = false;
            this.uiSell_MyPricePerSellUnit.MustBeNumeric = true;
            this.uiSell_MyPricePerSellUnit.Name = "uiSell_MyPricePerSellUnit";
            this.uiSell_MyPricePerSellUnit.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_MyPricePerSellUnit.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_MyPricePerSellUnit.Required = true;
            this.uiSell_MyPricePerSellUnit.Size = new System.Drawing.Size(250, 50);
            this.uiSell_MyPricePerSellUnit.TabIndex = 3;
            this.uiSell_MyPricePerSellUnit.TextValue = "0.00";
            this.uiSell_MyPricePerSellUnit.UseSystemPasswordChar = false;
            // 
            // uiSell_MyCostPerSellUnit
            // 
            this.uiSell_MyCostPerSellUnit.AllCaps = false;
            this.uiSell_MyCostPerSellUnit.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_MyCostPerSellUnit.Caption = "My Cost per Sell Unit";
            this.uiSell_MyCostPerSellUnit.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiSell_MyCostPerSellUnit.DecimalPlaces = 2;
            this.uiSell_MyCostPerSellUnit.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_MyCostPerSellUnit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_MyCostPerSellUnit.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiSell_MyCostPerSellUnit.IntegerValue = 0;
            this.uiSell_MyCostPerSellUnit.IsPhoneNumber = false;
            this.uiSell_MyCostPerSellUnit.IsReadOnly = false;
            this.uiSell_MyCostPerSellUnit.Location = new System.Drawing.Point(0, 100);
            this.uiSell_MyCostPerSellUnit.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_MyCostPerSellUnit.MustBeEmailAddress = false;
            this.uiSell_MyCostPerSellUnit.MustBeNumeric = true;
            this.uiSell_MyCostPerSellUnit.Name = "uiSell_MyCostPerSellUnit";
            this.uiSell_MyCostPerSellUnit.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_MyCostPerSellUnit.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_MyCostPerSellUnit.Required = true;
            this.uiSell_MyCostPerSellUnit.Size = new System.Drawing.Size(250, 50);
            this.uiSell_MyCostPerSellUnit.TabIndex = 4;
            this.uiSell_MyCostPerSellUnit.TextValue = "0.00";
            this.uiSell_MyCostPerSellUnit.UseSystemPasswordChar = false;
            // 
            // uiSell_GrossProfitMargin
            // 
            this.uiSell_GrossProfitMargin.AllCaps = false;
            this.uiSell_GrossProfitMargin.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_GrossProfitMargin.Caption = "Gross Profit Margin";
            this.uiSell_GrossProfitMargin.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiSell_GrossProfitMargin.DecimalPlaces = 2;
            this.uiSell_GrossProfitMargin.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_GrossProfitMargin.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_GrossProfitMargin.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiSell_GrossProfitMargin.IntegerValue = 0;
            this.uiSell_GrossProfitMargin.IsPhoneNumber = false;
            this.uiSell_GrossProfitMargin.IsReadOnly = false;
            this.uiSell_GrossProfitMargin.Location = new System.Drawing.Point(250, 100);
            this.uiSell_GrossProfitMargin.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_GrossProfitMargin.MustBeEmailAddress = false;
            this.uiSell_GrossProfitMargin.MustBeNumeric = true;
            this.uiSell_GrossProfitMargin.Name = "uiSell_GrossProfitMargin";
            this.uiSell_GrossProfitMargin.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_GrossProfitMargin.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_GrossProfitMargin.Required = true;
            this.uiSell_GrossProfitMargin.Size = new System.Drawing.Size(250, 50);
            this.uiSell_GrossProfitMargin.TabIndex = 5;
            this.uiSell_GrossProfitMargin.TextValue = "0.00";
            this.uiSell_GrossProfitMargin.UseSystemPasswordChar = false;
            // 
            // uiSell_TaxStatusOnSell
            // 
            this.uiSell_TaxStatusOnSell.AllCaps = false;
            this.uiSell_TaxStatusOnSell.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_TaxStatusOnSell.Caption = "Is Tax Charged when Selling?";
            this.uiSell_TaxStatusOnSell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiSell_TaxStatusOnSell.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_TaxStatusOnSell.ForeColor = System.Drawing.Color.Black;
            this.uiSell_TaxStatusOnSell.IsReadOnly = false;
            this.uiSell_TaxStatusOnSell.Location = new System.Drawing.Point(0, 150);
            this.uiSell_TaxStatusOnSell.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_TaxStatusOnSell.MustBeNumeric = false;
            this.uiSell_TaxStatusOnSell.Name = "uiSell_TaxStatusOnSell";
            this.uiSell_TaxStatusOnSell.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_TaxStatusOnSell.Required = true;
            this.uiSell_TaxStatusOnSell.SelectedIndex = -1;
            this.uiSell_TaxStatusOnSell.SelectedItem = "";
            this.uiSell_TaxStatusOnSell.Size = new System.Drawing.Size(250, 50);
            this.uiSell_TaxStatusOnSell.TabIndex = 6;
            this.uiSell_TaxStatusOnSell.TextValue = "";
            // 
            // uiSell_DispensingQty
            // 
            this.uiSell_DispensingQty.AllCaps = false;
            this.uiSell_DispensingQty.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_DispensingQty.Caption = "Eaches / Dispensing Quantity";
            this.uiSell_DispensingQty.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiSell_DispensingQty.DecimalPlaces = 2;
            this.uiSell_DispensingQty.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_DispensingQty.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_DispensingQty.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiSell_DispensingQty.IntegerValue = 0;
            this.uiSell_DispensingQty.IsPhoneNumber = false;
            this.uiSell_DispensingQty.IsReadOnly = false;
            this.uiSell_DispensingQty.Location = new System.Drawing.Point(250, 150);
            this.uiSell_DispensingQty.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_DispensingQty.MustBeEmailAddress = false;
            this.uiSell_DispensingQty.MustBeNumeric = true;
            this.uiSell_DispensingQty.Name = "uiSell_DispensingQty";
            this.uiSell_DispensingQty.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_DispensingQty.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiSell_DispensingQty.Required = true;
            this.uiSell_DispensingQty.Size = new System.Drawing.Size(250, 50);
            this.uiSell_DispensingQty.TabIndex = 8;
            this.uiSell_DispensingQty.TextValue = "0.00";
            this.uiSell_DispensingQty.UseSystemPasswordChar = false;
            // 
            // uiSell_DispensingUOM
            // 
            this.uiSell_DispensingUOM.AllCaps = false;
            this.uiSell_DispensingUOM.BackColor = System.Drawing.SystemColors.Control;
            this.uiSell_DispensingUOM.Caption = "Selling / Dispensing Unit of Measure";
            this.uiSell_DispensingUOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiSell_DispensingUOM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiSell_DispensingUOM.ForeColor = System.Drawing.Color.Black;
            this.uiSell_DispensingUOM.IsReadOnly = false;
            this.uiSell_DispensingUOM.Location = new System.Drawing.Point(0, 200);
            this.uiSell_DispensingUOM.Margin = new System.Windows.Forms.Padding(0);
            this.uiSell_DispensingUOM.MustBeNumeric = false;
            this.uiSell_DispensingUOM.Name = "uiSell_DispensingUOM";
            this.uiSell_DispensingUOM.Padding = new System.Windows.Forms.Padding(2);
            this.uiSell_DispensingUOM.Required = true;
            this.uiSell_DispensingUOM.SelectedIndex = -1;
            this.uiSell_DispensingUOM.SelectedItem = "";
            this.uiSell_DispensingUOM.Size = new System.Drawing.Size(250, 50);
            this.uiSell_DispensingUOM.TabIndex = 9;
            this.uiSell_DispensingUOM.TextValue = "";
            // 
            // tpPriceCostCalculation
            // 
            this.tpPriceCostCalculation.BackColor = System.Drawing.SystemColors.Control;
            this.tpPriceCostCalculation.Controls.Add(this.flowLayoutPanel7);
            this.tpPriceCostCalculation.Controls.Add(this.flowLayoutPanel6);
            this.tpPriceCostCalculation.Controls.Add(this.flowLayoutPanel5);
            this.tpPriceCostCalculation.Location = new System.Drawing.Point(4, 26);
            this.tpPriceCostCalculation.Name = "tpPriceCostCalculation";
            this.tpPriceCostCalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tpPriceCostCalculation.Size = new System.Drawing.Size(499, 368);
            this.tpPriceCostCalculation.TabIndex = 4;
            this.tpPriceCostCalculation.Text = "Price/Cost Calculation";
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.uiPC_MySellPrice);
            this.flowLayoutPanel7.Controls.Add(this.uiPC_ReferenceSellPrice);
            this.flowLayoutPanel7.Controls.Add(this.uiPC_MyPurchasePrice);
            this.flowLayoutPanel7.Controls.Add(this.uiPC_ReferencePurchasePrice);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(3, 243);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(493, 100);
            this.flowLayoutPanel7.TabIndex = 3;
            // 
            // uiPC_MySellPrice
            // 
            this.uiPC_MySellPrice.AllCaps = false;
            this.uiPC_MySellPrice.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_MySellPrice.Caption = "My Sell Price";
            this.uiPC_MySellPrice.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_MySellPrice.DecimalPlaces = 2;
            this.uiPC_MySellPrice.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MySellPrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_MySellPrice.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_MySellPrice.IntegerValue = 0;
            this.uiPC_MySellPrice.IsPhoneNumber = false;
            this.uiPC_MySellPrice.IsReadOnly = false;
            this.uiPC_MySellPrice.Location = new System.Drawing.Point(0, 0);
            this.uiPC_MySellPrice.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_MySellPrice.MustBeEmailAddress = false;
            this.uiPC_MySellPrice.MustBeNumeric = true;
            this.uiPC_MySellPrice.Name = "uiPC_MySellPrice";
            this.uiPC_MySellPrice.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_MySellPrice.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MySellPrice.Required = true;
            this.uiPC_MySellPrice.Size = new System.Drawing.Size(250, 50);
            this.uiPC_MySellPrice.TabIndex = 7;
            this.uiPC_MySellPrice.TextValue = "0.00";
            this.uiPC_MySellPrice.UseSystemPasswordChar = false;
            // 
            // uiPC_ReferenceSellPrice
            // 
            this.uiPC_ReferenceSellPrice.AllCaps = false;
            this.uiPC_ReferenceSellPrice.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_ReferenceSellPrice.Caption = "Reference Sell Price";
            this.uiPC_ReferenceSellPrice.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_ReferenceSellPrice.DecimalPlaces = 2;
            this.uiPC_ReferenceSellPrice.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferenceSellPrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_ReferenceSellPrice.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_ReferenceSellPrice.IntegerValue = 0;
            this.uiPC_ReferenceSellPrice.IsPhoneNumber = false;
            this.uiPC_ReferenceSellPrice.IsReadOnly = false;
            this.uiPC_ReferenceSellPrice.Location = new System.Drawing.Point(0, 50);
            this.uiPC_ReferenceSellPrice.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_ReferenceSellPrice.MustBeEmailAddress = false;
            this.uiPC_ReferenceSellPrice.MustBeNumeric = true;
            this.uiPC_ReferenceSellPrice.Name = "uiPC_ReferenceSellPrice";
            this.uiPC_ReferenceSellPrice.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_ReferenceSellPrice.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferenceSellPrice.Required = true;
            this.uiPC_ReferenceSellPrice.Size = new System.Drawing.Size(250, 50);
            this.uiPC_ReferenceSellPrice.TabIndex = 6;
            this.uiPC_ReferenceSellPrice.TextValue = "0.00";
            this.uiPC_ReferenceSellPrice.UseSystemPasswordChar = false;
            // 
            // uiPC_MyPurchasePrice
            // 
            this.uiPC_MyPurchasePrice.AllCaps = false;
            this.uiPC_MyPurchasePrice.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_MyPurchasePrice.Caption = "My Purchase Price";
            this.uiPC_MyPurchasePrice.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_MyPurchasePrice.DecimalPlaces = 2;
            this.uiPC_MyPurchasePrice.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MyPurchasePrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_MyPurchasePrice.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_MyPurchasePrice.IntegerValue = 0;
            this.uiPC_MyPurchasePrice.IsPhoneNumber = false;
            this.uiPC_MyPurchasePrice.IsReadOnly = false;
            this.uiPC_MyPurchasePrice.Location = new System.Drawing.Point(0, 100);
            this.uiPC_MyPurchasePrice.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_MyPurchasePrice.MustBeEmailAddress = false;
            this.uiPC_MyPurchasePrice.MustBeNumeric = true;
            this.uiPC_MyPurchasePrice.Name = "uiPC_MyPurchasePrice";
            this.uiPC_MyPurchasePrice.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_MyPurchasePrice.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MyPurchasePrice.Required = true;
            this.uiPC_MyPurchasePrice.Size = new System.Drawing.Size(250, 50);
            this.uiPC_MyPurchasePrice.TabIndex = 5;
            this.uiPC_MyPurchasePrice.TextValue = "0.00";
            this.uiPC_MyPurchasePrice.UseSystemPasswordChar = false;
            // 
            // uiPC_ReferencePurchasePrice
            // 
            this.uiPC_ReferencePurchasePrice.AllCaps = false;
            this.uiPC_ReferencePurchasePrice.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_ReferencePurchasePrice.Caption = "Reference Purchase Price";
            this.uiPC_ReferencePurchasePrice.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_ReferencePurchasePrice.DecimalPlaces = 2;
            this.uiPC_ReferencePurchasePrice.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferencePurchasePrice.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_ReferencePurchasePrice.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_ReferencePurchasePrice.IntegerValue = 0;
            this.uiPC_ReferencePurchasePrice.IsPhoneNumber = false;
            this.uiPC_ReferencePurchasePrice.IsReadOnly = false;
            this.uiPC_ReferencePurchasePrice.Location = new System.Drawing.Point(0, 150);
            this.uiPC_ReferencePurchasePrice.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_ReferencePurchasePrice.MustBeEmailAddress = false;
            this.uiPC_ReferencePurchasePrice.MustBeNumeric = true;
            this.uiPC_ReferencePurchasePrice.Name = "uiPC_ReferencePurchasePrice";
            this.uiPC_ReferencePurchasePrice.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_ReferencePurchasePrice.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferencePurchasePrice.Required = true;
            this.uiPC_ReferencePurchasePrice.Size = new System.Drawing.Size(250, 50);
            this.uiPC_ReferencePurchasePrice.TabIndex = 4;
            this.uiPC_ReferencePurchasePrice.TextValue = "0.00";
            this.uiPC_ReferencePurchasePrice.UseSystemPasswordChar = false;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.uiPC_ReferencePurchaseCost);
            this.flowLayoutPanel6.Controls.Add(this.uiPC_MyPurchaseCost);
            this.flowLayoutPanel6.Controls.Add(this.uiPC_ReferenceSellCost);
            this.flowLayoutPanel6.Controls.Add(this.uiPC_MySellCost);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 123);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(493, 120);
            this.flowLayoutPanel6.TabIndex = 2;
            // 
            // uiPC_ReferencePurchaseCost
            // 
            this.uiPC_ReferencePurchaseCost.AllCaps = false;
            this.uiPC_ReferencePurchaseCost.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_ReferencePurchaseCost.Caption = "Reference Purchase Cost";
            this.uiPC_ReferencePurchaseCost.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_ReferencePurchaseCost.DecimalPlaces = 2;
            this.uiPC_ReferencePurchaseCost.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferencePurchaseCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_ReferencePurchaseCost.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_ReferencePurchaseCost.IntegerValue = 0;
            this.uiPC_ReferencePurchaseCost.IsPhoneNumber = false;
            this.uiPC_ReferencePurchaseCost.IsReadOnly = false;
            this.uiPC_ReferencePurchaseCost.Location = new System.Drawing.Point(0, 0);
            this.uiPC_ReferencePurchaseCost.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_ReferencePurchaseCost.MustBeEmailAddress = false;
            this.uiPC_ReferencePurchaseCost.MustBeNumeric = true;
            this.uiPC_ReferencePurchaseCost.Name = "uiPC_ReferencePurchaseCost";
            this.uiPC_ReferencePurchaseCost.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_ReferencePurchaseCost.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferencePurchaseCost.Required = true;
            this.uiPC_ReferencePurchaseCost.Size = new System.Drawing.Size(250, 50);
            this.uiPC_ReferencePurchaseCost.TabIndex = 0;
            this.uiPC_ReferencePurchaseCost.TextValue = "0.00";
            this.uiPC_ReferencePurchaseCost.UseSystemPasswordChar = false;
            // 
            // uiPC_MyPurchaseCost
            // 
            this.uiPC_MyPurchaseCost.AllCaps = false;
            this.uiPC_MyPurchaseCost.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_MyPurchaseCost.Caption = "My Purchase Cost";
            this.uiPC_MyPurchaseCost.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_MyPurchaseCost.DecimalPlaces = 2;
            this.uiPC_MyPurchaseCost.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MyPurchaseCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_MyPurchaseCost.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_MyPurchaseCost.IntegerValue = 0;
            this.uiPC_MyPurchaseCost.IsPhoneNumber = false;
            this.uiPC_MyPurchaseCost.IsReadOnly = false;
            this.uiPC_MyPurchaseCost.Location = new System.Drawing.Point(0, 50);
            this.uiPC_MyPurchaseCost.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_MyPurchaseCost.MustBeEmailAddress = false;
            this.uiPC_MyPurchaseCost.MustBeNumeric = true;
            this.uiPC_MyPurchaseCost.Name = "uiPC_MyPurchaseCost";
            this.uiPC_MyPurchaseCost.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_MyPurchaseCost.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MyPurchaseCost.Required = true;
            this.uiPC_MyPurchaseCost.Size = new System.Drawing.Size(250, 50);
            this.uiPC_MyPurchaseCost.TabIndex = 1;
            this.uiPC_MyPurchaseCost.TextValue = "0.00";
            this.uiPC_MyPurchaseCost.UseSystemPasswordChar = false;
            // 
            // uiPC_ReferenceSellCost
            // 
            this.uiPC_ReferenceSellCost.AllCaps = false;
            this.uiPC_ReferenceSellCost.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_ReferenceSellCost.Caption = "Reference Sell Cost";
            this.uiPC_ReferenceSellCost.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_ReferenceSellCost.DecimalPlaces = 2;
            this.uiPC_ReferenceSellCost.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferenceSellCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_ReferenceSellCost.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_ReferenceSellCost.IntegerValue = 0;
            this.uiPC_ReferenceSellCost.IsPhoneNumber = false;
            this.uiPC_ReferenceSellCost.IsReadOnly = false;
            this.uiPC_ReferenceSellCost.Location = new System.Drawing.Point(0, 100);
            this.uiPC_ReferenceSellCost.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_ReferenceSellCost.MustBeEmailAddress = false;
            this.uiPC_ReferenceSellCost.MustBeNumeric = true;
            this.uiPC_ReferenceSellCost.Name = "uiPC_ReferenceSellCost";
            this.uiPC_ReferenceSellCost.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_ReferenceSellCost.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_ReferenceSellCost.Required = true;
            this.uiPC_ReferenceSellCost.Size = new System.Drawing.Size(250, 50);
            this.uiPC_ReferenceSellCost.TabIndex = 2;
            this.uiPC_ReferenceSellCost.TextValue = "0.00";
            this.uiPC_ReferenceSellCost.UseSystemPasswordChar = false;
            // 
            // uiPC_MySellCost
            // 
            this.uiPC_MySellCost.AllCaps = false;
            this.uiPC_MySellCost.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_MySellCost.Caption = "My Sell Cost";
            this.uiPC_MySellCost.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_MySellCost.DecimalPlaces = 2;
            this.uiPC_MySellCost.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MySellCost.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_MySellCost.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_MySellCost.IntegerValue = 0;
            this.uiPC_MySellCost.IsPhoneNumber = false;
            this.uiPC_MySellCost.IsReadOnly = false;
            this.uiPC_MySellCost.Location = new System.Drawing.Point(0, 150);
            this.uiPC_MySellCost.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_MySellCost.MustBeEmailAddress = false;
            this.uiPC_MySellCost.MustBeNumeric = true;
            this.uiPC_MySellCost.Name = "uiPC_MySellCost";
            this.uiPC_MySellCost.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_MySellCost.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_MySellCost.Required = true;
            this.uiPC_MySellCost.Size = new System.Drawing.Size(250, 50);
            this.uiPC_MySellCost.TabIndex = 3;
            this.uiPC_MySellCost.TextValue = "0.00";
            this.uiPC_MySellCost.UseSystemPasswordChar = false;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.uiPC_CostCalcMethod);
            this.flowLayoutPanel5.Controls.Add(this.uiPC_CostFactor);
            this.flowLayoutPanel5.Controls.Add(this.uiPC_PctCost);
            this.flowLayoutPanel5.Controls.Add(this.uiPC_PriceCalcMethod);
            this.flowLayoutPanel5.Controls.Add(this.uiPC_PriceFactor);
            this.flowLayoutPanel5.Controls.Add(this.uiPC_PctPrice);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(493, 120);
            this.flowLayoutPanel5.TabIndex = 0;
            // 
            // uiPC_CostCalcMethod
            // 
            this.uiPC_CostCalcMethod.AllCaps = false;
            this.uiPC_CostCalcMethod.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_CostCalcMethod.Caption = "My Cost is Calculated as:";
            this.uiPC_CostCalcMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiPC_CostCalcMethod.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_CostCalcMethod.ForeColor = System.Drawing.Color.Black;
            this.uiPC_CostCalcMethod.IsReadOnly = false;
            this.uiPC_CostCalcMethod.Location = new System.Drawing.Point(0, 0);
            this.uiPC_CostCalcMethod.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_CostCalcMethod.MustBeNumeric = false;
            this.uiPC_CostCalcMethod.Name = "uiPC_CostCalcMethod";
            this.uiPC_CostCalcMethod.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_CostCalcMethod.Required = true;
            this.uiPC_CostCalcMethod.SelectedIndex = -1;
            this.uiPC_CostCalcMethod.SelectedItem = "";
            this.uiPC_CostCalcMethod.Size = new System.Drawing.Size(250, 50);
            this.uiPC_CostCalcMethod.TabIndex = 0;
            this.uiPC_CostCalcMethod.TextValue = "";
            this.uiPC_CostCalcMethod.SelectedIndexChanged += new System.EventHandler(this.uiPC_CostCalcMethod_SelectedIndexChanged);
            // 
            // uiPC_CostFactor
            // 
            this.uiPC_CostFactor.AllCaps = false;
            this.uiPC_CostFactor.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_CostFactor.Caption = "";
            this.uiPC_CostFactor.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_CostFactor.DecimalPlaces = 2;
            this.uiPC_CostFactor.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_CostFactor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_CostFactor.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_CostFactor.IntegerValue = 0;
            this.uiPC_CostFactor.IsPhoneNumber = false;
            this.uiPC_CostFactor.IsReadOnly = false;
            this.uiPC_CostFactor.Location = new System.Drawing.Point(250, 0);
            this.uiPC_CostFactor.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_CostFactor.MustBeEmailAddress = false;
            this.uiPC_CostFactor.MustBeNumeric = true;
            this.uiPC_CostFactor.Name = "uiPC_CostFactor";
            this.uiPC_CostFactor.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_CostFactor.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_CostFactor.Required = true;
            this.uiPC_CostFactor.Size = new System.Drawing.Size(230, 50);
            this.uiPC_CostFactor.TabIndex = 1;
            this.uiPC_CostFactor.TextValue = "0.00";
            this.uiPC_CostFactor.UseSystemPasswordChar = false;
            // 
            // uiPC_PctCost
            // 
            this.flowLayoutPanel5.SetFlowBreak(this.uiPC_PctCost, true);
            this.uiPC_PctCost.ForeColor = System.Drawing.Color.Black;
            this.uiPC_PctCost.Location = new System.Drawing.Point(0, 50);
            this.uiPC_PctCost.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_PctCost.Name = "uiPC_PctCost";
            this.uiPC_PctCost.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.uiPC_PctCost.Size = new System.Drawing.Size(16, 50);
            this.uiPC_PctCost.TabIndex = 4;
            this.uiPC_PctCost.Text = "%";
            // 
            // uiPC_PriceCalcMethod
            // 
            this.uiPC_PriceCalcMethod.AllCaps = false;
            this.uiPC_PriceCalcMethod.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_PriceCalcMethod.Caption = "My Price is Calculated as:";
            this.uiPC_PriceCalcMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiPC_PriceCalcMethod.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_PriceCalcMethod.ForeColor = System.Drawing.Color.Black;
            this.uiPC_PriceCalcMethod.IsReadOnly = false;
            this.uiPC_PriceCalcMethod.Location = new System.Drawing.Point(0, 100);
            this.uiPC_PriceCalcMethod.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_PriceCalcMethod.MustBeNumeric = false;
            this.uiPC_PriceCalcMethod.Name = "uiPC_PriceCalcMethod";
            this.uiPC_PriceCalcMethod.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_PriceCalcMethod.Required = true;
            this.uiPC_PriceCalcMethod.SelectedIndex = -1;
            this.uiPC_PriceCalcMethod.SelectedItem = "";
            this.uiPC_PriceCalcMethod.Size = new System.Drawing.Size(250, 50);
            this.uiPC_PriceCalcMethod.TabIndex = 2;
            this.uiPC_PriceCalcMethod.TextValue = "";
            this.uiPC_PriceCalcMethod.SelectedIndexChanged += new System.EventHandler(this.uiPC_PriceCalcMethod_SelectedIndexChanged);
            // 
            // uiPC_PriceFactor
            // 
            this.uiPC_PriceFactor.AllCaps = false;
            this.uiPC_PriceFactor.BackColor = System.Drawing.SystemColors.Control;
            this.uiPC_PriceFactor.Caption = "";
            this.uiPC_PriceFactor.Casing = System.Windows.Forms.CharacterCasing.Normal;
            this.uiPC_PriceFactor.DecimalPlaces = 2;
            this.uiPC_PriceFactor.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_PriceFactor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiPC_PriceFactor.InputTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.uiPC_PriceFactor.IntegerValue = 0;
            this.uiPC_PriceFactor.IsPhoneNumber = false;
            this.uiPC_PriceFactor.IsReadOnly = false;
            this.uiPC_PriceFactor.Location = new System.Drawing.Point(250, 100);
            this.uiPC_PriceFactor.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_PriceFactor.MustBeEmailAddress = false;
            this.uiPC_PriceFactor.MustBeNumeric = true;
            this.uiPC_PriceFactor.Name = "uiPC_PriceFactor";
            this.uiPC_PriceFactor.Padding = new System.Windows.Forms.Padding(2);
            this.uiPC_PriceFactor.PercentageValue = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiPC_PriceFactor.Required = true;
            this.uiPC_PriceFactor.Size = new System.Drawing.Size(230, 50);
            this.uiPC_PriceFactor.TabIndex = 3;
            this.uiPC_PriceFactor.TextValue = "0.00";
            this.uiPC_PriceFactor.UseSystemPasswordChar = false;
            // 
            // uiPC_PctPrice
            // 
            this.flowLayoutPanel5.SetFlowBreak(this.uiPC_PctPrice, true);
            this.uiPC_PctPrice.ForeColor = System.Drawing.Color.Black;
            this.uiPC_PctPrice.Location = new System.Drawing.Point(0, 150);
            this.uiPC_PctPrice.Margin = new System.Windows.Forms.Padding(0);
            this.uiPC_PctPrice.Name = "uiPC_PctPrice";
            this.uiPC_PctPrice.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.uiPC_PctPrice.Size = new System.Drawing.Size(16, 50);
            this.uiPC_PctPrice.TabIndex = 5;
            this.uiPC_PctPrice.Text = "%";
            // 
            // frmAddEditProduct
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 578);
            this.Name = "frmAddEditProduct";
            this.Text = "ComputerLogic - Copyright © 2023";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tpProduct.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBarcodes)).EndInit();
            this.tc.ResumeLayout(false);
            this.tpInventory.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tpPurchasing.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tpSelling.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.tpPriceCostCalculation.ResumeLayout(false);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Bottom-docked strip inside the inherited panel1 that holds btnSave.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Also the form's AcceptButton, so pressing Enter runs btnSave_Click.
        /// </summary>
        private StandardButton btnSave;
        /// <summary>
        /// The tabs appear in this order: Product, Inventory, Purchasing, Selling, Price/Cost
        /// Calculation.
        /// </summary>
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpProduct;
        /// <summary>
        /// Disabled as a whole under RestrictInventoryProducts.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Uses DropDown style, so a brand not in the list can be typed. Save passes the typed text
        /// to CreateOrGetBrand.
        /// </summary>
        private TELDENO.ucDdl uiProduct_Brand;
        /// <summary>
        /// Also DropDown style with AllCaps set. A new category typed here is created at save.
        /// </summary>
        private TELDENO.ucDdl uiProduct_ProductCategory;
        private TELDENO.ucLbl uiProduct_Description;
        private System.Windows.Forms.TabPage tpInventory;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private TELDENO.ucDdl uiInventory_PurchaseUOM;
        /// <summary>
        /// Compared with originalQOH at save to decide whether to record who changed the quantity.
        /// </summary>
        private TELDENO.ucLbl uiInventory_QuantityOnHand;
        private TELDENO.ucLbl uiInventory_MinQtyOnHand;
        private TELDENO.ucLbl uiInventory_MaxQtyOnHand;
        private System.Windows.Forms.TabPage tpPurchasing;
        /// <summary>
        /// Under restriction its children are disabled one by one, so the minimum purchase quantity
        /// can stay editable.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private TELDENO.ucLbl uiPur_MinPurchaseQty;
        private TELDENO.ucDdl uiPur_PurchaseUOM;
        private TELDENO.ucLbl uiPur_ReferencePrice;
        private TELDENO.ucLbl uiPur_ReferenceCost;
        private TELDENO.ucLbl uiPur_MyCost;
        private TELDENO.ucLbl uiPur_QtyPerPack;
        private System.Windows.Forms.TabPage tpSelling;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private TELDENO.ucLbl uiSell_DefaultSellQuantity;
        /// <summary>
        /// Hidden by the designer, yet its value is still loaded and saved as fSellUnitOfMeasure,
        /// which the dispensing-item check at save requires.
        /// </summary>
        private TELDENO.ucDdl uiSell_SellingUOM;
        private TELDENO.ucLbl uiSell_ReferencePricePerSellUnit;
        private TELDENO.ucLbl uiSell_MyPricePerSellUnit;
        private TELDENO.ucLbl uiSell_MyCostPerSellUnit;
        /// <summary>
        /// Shown as a percentage. Editing it switches the price method to GPM with that figure.
        /// </summary>
        private TELDENO.ucLbl uiSell_GrossProfitMargin;
        /// <summary>
        /// DropDownList style, so only listed vendor names can be chosen. Editing it needs
        /// CanModifyVendors.
        /// </summary>
        private TELDENO.ucDdl uiProduct_DefaultVendor;
        private TELDENO.ucDdl uiPur_TaxStatus;
        private TELDENO.ucDdl uiSell_TaxStatusOnSell;
        private System.Windows.Forms.TabPage tpPriceCostCalculation;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        /// <summary>
        /// Changes reach PriceField_Leave through uiPC_CostCalcMethod_SelectedIndexChanged and
        /// through the Leave handler.
        /// </summary>
        private TELDENO.ucDdl uiPC_CostCalcMethod;
        /// <summary>
        /// Visible only for percentage-based cost methods.
        /// </summary>
        private TELDENO.ucLbl uiPC_CostFactor;
        private TELDENO.ucDdl uiPC_PriceCalcMethod;
        private TELDENO.ucLbl uiPC_PriceFactor;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private TELDENO.ucLbl uiPC_ReferencePurchaseCost;
        private TELDENO.ucLbl uiPC_MyPurchaseCost;
        private TELDENO.ucLbl uiPC_ReferenceSellCost;
        private TELDENO.ucLbl uiPC_MySellCost;
        private TELDENO.ucLbl uiPC_ReferencePurchasePrice;
        private TELDENO.ucLbl uiPC_MyPurchasePrice;
        private TELDENO.ucLbl uiPC_ReferenceSellPrice;
        private TELDENO.ucLbl uiPC_MySellPrice;
        /// <summary>
        /// Shows % beside a visible cost factor and is blanked otherwise.
        /// </summary>
        private System.Windows.Forms.Label uiPC_PctCost;
        private System.Windows.Forms.Label uiPC_PctPrice;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        /// <summary>
        /// Bound to ProductBarcodes, and disabled while the item has no ProductId.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBarcodes;
        /// <summary>
        /// Captioned Lock Min / Max Values. Its Yes maps to fUserLocked, and editing it needs
        /// CanEditMinMaxLock.
        /// </summary>
        private TELDENO.ucDdl uiAllowVendorToUpdateProduct;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds sell units per purchase unit, the divisor for every per-sell-unit field.
        /// </summary>
        private TELDENO.ucLbl uiSell_DispensingQty;
        /// <summary>
        /// Saved as fDispensingUnitOfMeasure only under the vendor management setting. Its first
        /// character is appended to the parent barcode to form the child item's barcode.
        /// </summary>
        private TELDENO.ucDdl uiSell_DispensingUOM;
        /// <summary>
        /// Checked against the database and the cached rows at save whenever it is not empty.
        /// </summary>
        private TELDENO.ucLbl uiInventory_Barcode;
        /// <summary>
        /// A DRANEBEX.LabelText with custom-source autocomplete filled from every part number.
        /// Leaving it can pull in an existing product's details and ProductId.
        /// </summary>
        private DRANEBEX.LabelText uiProduct_PartNumber;
        /// <summary>
        /// Read-only and out of the tab order. It shows the quantity change date with an A or M
        /// suffix.
        /// </summary>
        private TELDENO.ucLbl uiDateModified;
        private TELDENO.ucLbl uiModifiedBy;
        /// <summary>
        /// Read-only. It shows the later of the first posted audit's close and un-post dates.
        /// </summary>
        private TELDENO.ucLbl uiDateAudited;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPartNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        /// <summary>
        /// Yes/No list filled by the list-filling constructor and saved inverted into
        /// fDispensingItem.
        /// </summary>
        private TELDENO.ucDdl uiPur_AllowPurchase;
    }
}

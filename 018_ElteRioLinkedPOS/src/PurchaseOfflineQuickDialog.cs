/*
 * Shows a one-item purchase form for the item given through _Item, keeps its unit tax, net price
 * and totals up to date as the user edits the price, quantity or the tax-inclusive box, and on
 * Complete posts the item as an offline purchase order after taking payment. Load fills the fields
 * from the cache, the item and its last stock record, with the value-changed handlers detached. It
 * then runs ApplyChangesToPurchaseOrderItem once and attaches the handlers again. Every later edit
 * rebuilds m_PurchaseOrderItem through the same method. btnComplete_Click validates the fields,
 * copies them into that item and into a new order under the static lock, and posts the order.
 * Callers read PurchaseOrder and PurchaseOrderItem and listen to OnOKDialog and OnCancelDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public class PurchaseOfflineQuickDialog : ThemedForm
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this dialog in the process.
        /// Only btnComplete_Click takes it here, and it holds the lock through building, paying for
        /// and posting the order.
        /// </summary>
        public static readonly object SyncLocker = new object();

        #region Controls
        private IContainer components;
        private Heading3 lblHeading;
        private ButtonEx btnComplete;
        private ButtonEx btnClose;
        private PanelEx pnlLeft;
        private Separator separator8;
        private NumericField fldPricePerUnit;
        private Separator separator7;
        private Separator separator5;
        private ComboBoxInt64ValueField cboUnitOfMeasure;
        private Separator separator2;
        private TextBoxField fldItemName;
        private Separator separator1;
        private TextBoxField fldItemCode;
        private NumericField fldPriceTaxAmount;
        private Separator separator3;
        private NumericField fldPriceNetPerUnit;
        private Separator separator4;
        private NumericField fldPurchasedQuantity;
        private Separator separator6;
        private NumericField fldItemSubTotal;
        private Separator separator9;
        private NumericField fldItemTotalTax;
        private Separator separator10;
        private NumericField fldItemTotal;
        private ImageControl fldPicture;
        private PanelEx pnlSupplier;
        private NumericField fldStockInStoreroom;
        private Separator separator14;
        private NumericField fldStockInShop;
        private Separator separator13;
        private DateTimeField fldBatchExpiry;
        private Separator separator12;
        private Separator separator11;
        private BrowseField fldSupplier;
        private Separator separator15;
        private TextBoxField fldOrderNumber;
        private Separator separator16;
        private TextBoxField fldReferenceNumber;
        private Separator separator17;
        private CheckBoxEx cbPriceInclusivePurchaseTax;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblNewItem;
        private TableLayoutPanelEx tblPictureAndDescription;
        #endregion

        #region Properties
        /// <summary>
        /// Only read in Load, where a true value disables the Complete button. The other fields
        /// stay editable.
        /// </summary>
        private bool m_ReadOnly = false;

        public bool _ReadOnly
        {
            get
            {
                return m_ReadOnly;
            }
            set
            {
                m_ReadOnly = value;
            }
        }

        /// <summary>
        /// Must be set before the form loads, because Load reads its code, name, unit of measure,
        /// id and tax flags. The default is an empty VMItem, not null, so a dialog shown without an
        /// item does not fail on member access there.
        /// </summary>
        private VMItem m_Item = new VMItem();

        public VMItem _Item
        {
            get
            {
                return m_Item;
            }
            set
            {
                m_Item = value;
            }
        }

        /// <summary>
        /// Stays null until Complete is pressed. Each press replaces it, even when the payment is
        /// cancelled or posting fails, so a caller should trust it only after OnOKDialog has fired.
        /// </summary>
        private VMPurchaseOrders m_PurchaseOrder = null;

        public VMPurchaseOrders PurchaseOrder
        {
            get
            {
                return m_PurchaseOrder;
            }
        }

        /// <summary>
        /// Replaced by a new object on each recalculation with a positive unit price. A
        /// recalculation with a zero price returns early and keeps the previous object, which can
        /// still hold the old price.
        /// </summary>
        private VMPurchaseOrderItemsPurchased m_PurchaseOrderItem = null;

        public VMPurchaseOrderItemsPurchased PurchaseOrderItem
        {
            get
            {
                return m_PurchaseOrderItem;
            }
        }

        public delegate void OKDialog();
        /// <summary>
        /// Raised only after PostOfflinePurchase returns OK, just before the form closes.
        /// </summary>
        public event OKDialog OnOKDialog;

        public delegate void CancelDialog();
        /// <summary>
        /// Raised only by the Close button, not by closing the window any other way.
        /// </summary>
        public event CancelDialog OnCancelDialog;
        #endregion

        #region Constructors
        public PurchaseOfflineQuickDialog()
        {
            // Runs before InitializeComponent, so the layout set here is in place before the
            // designer creates and positions the controls.
            CLocale.SetLayout(this);

            InitializeComponent();
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Ends with exactly one subscription of each recalculating handler. InitializeComponent
        /// subscribes them once, the code below removes them, and the code at the end adds them
        /// back.
        /// </summary>
        private void PurchaseOfflineQuickDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // A read-only dialog still shows and recalculates values, but it cannot post.
            btnComplete.Enabled = !this._ReadOnly;

			// Load-function called again, do not subscript events again and again
			this.fldPricePerUnit._OnValueChanged -= this.fldPricePerUnit__OnValueChanged;
			// These removals also drop the designer's own subscriptions. Without them, each field
			// set below would recalculate with half-filled inputs, and a second Load would stack
			// duplicate handlers. The stock-in-shop handler is not detached.
			this.fldPriceTaxAmount._OnValueChanged -= this.fldPriceTaxAmount__OnValueChanged;
			this.fldPriceNetPerUnit._OnValueChanged -= this.fldPriceNetPerUnit__OnValueChanged;
            this.fldPurchasedQuantity._OnValueChanged -= this.fldPurchasedQuantity__OnValueChanged;
            this.cbPriceInclusivePurchaseTax.CheckedChanged -= this.cbPriceInclusivePurchaseTax_CheckedChanged;
            // UnitOfMeasures list
            foreach (VMCacheIntItem _UnitOfMeasure in CClientContext.Current.LinkedPOS.Cache.UnitOfMeasures)
            {
                // Each unit of measure from the client cache becomes one combo entry, with the
                // cache object kept in Tag.
                this.cboUnitOfMeasure.AddItem(new CListBoxInt32Item() { Text = _UnitOfMeasure.Txt, Value = _UnitOfMeasure.Val, Tag = _UnitOfMeasure });
            }

            this.fldItemCode._Value = m_Item.ItemCode;
            this.fldItemName._Value = m_Item.ItemName;

            // Puts the initial focus on the quantity, the field the user normally fills first.
            this.ActiveControl = this.fldPurchasedQuantity;

            // A null unit of measure leaves the combo at the designer's long.MinValue, which
            // selects nothing.
            if (m_Item.UnitOfMeasureIdFK != null)
            {
                this.cboUnitOfMeasure._SelectedValue = m_Item.UnitOfMeasureIdFK.Value;
            }

            // New PO Number
            int tmp_intNextPOOrderNo = 0;
            // The order number comes through a ref parameter and is shown read-only.
            // btnComplete_Click copies it into PurchaseOrderNumber as text.
            CClientContext.Current.LinkedPOS.GetTemporaryNextPurchaseOrderId(ref tmp_intNextPOOrderNo);
            this.fldOrderNumber._Value = tmp_intNextPOOrderNo.ToString();


            VMAccounts svMasterAccount = null;
            // Defaults the supplier to the walk-in supplier account. The field stays empty if that
            // account cannot be found or has a blank id, and Complete then asks for a supplier.
            CClientContext.Current.LinkedPOS.GetAccount(POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, ref svMasterAccount);
            if (svMasterAccount != null && !String.IsNullOrWhiteSpace(svMasterAccount.AccountIdPK))
            {
                this.fldSupplier._Value = svMasterAccount.AccountName;
                this.fldSupplier._ValueId = svMasterAccount.AccountIdPK;
            }
            // Clears the designer's fixed sample date, so the expiry starts empty unless the user
            // picks one.
            this.fldBatchExpiry._Value = null;

            VMItem tmp_objItem = null;
            // Only the default image is used from this freshly loaded copy. The name and code
            // shown above come from m_Item.
            CClientContext.Current.LinkedPOS.GetItem(m_Item.ItemIdPK, ref tmp_objItem, true);
            if (tmp_objItem != null)
            {
                if (tmp_objItem.DefaultImage != null)
                {
                    this.fldPicture._ImageData = tmp_objItem.DefaultImage;
                }
            }

            VMItemStock tmp_VMItemStock = null;
            // In the offline client modes of the complete-offline edition, the last stock record
            // is not fetched, so the costs are prefilled from a new VMItemStock.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.CompleteOffline && (CLicenseInfo.INSTANCE.ClientMode == enClientMode.Mode1_RegisteredOffline || CLicenseInfo.INSTANCE.ClientMode == enClientMode.Mode3_UnregisteredOffline || CLicenseInfo.INSTANCE.ClientMode == enClientMode.Mode2_RestrictedOnline))
            {
                tmp_VMItemStock = new VMItemStock();
            }
            else
            {
                // In other modes the last stock record supplies the starting costs. A missing
                // record falls back to a new VMItemStock, so the lines below never read a null.
                CClientContext.Current.LinkedPOS.GetLastItemStock(this._Item.ItemIdPK, ref tmp_VMItemStock);
                if (tmp_VMItemStock == null)
                {
                    tmp_VMItemStock = new VMItemStock();
                }
            }
			
            // These prefilled unit costs are only a starting point. The recalculation below
            // overwrites the tax and net fields whenever purchase tax definitions exist.
            this.fldPricePerUnit._Value = tmp_VMItemStock.CostPerUnit;
            this.fldPriceTaxAmount._Value = tmp_VMItemStock.CostTaxPerUnit;
            this.fldPriceNetPerUnit._Value = tmp_VMItemStock.CostNetPerUnit;

            // With ?. a null list makes the comparison false, so a missing list and an empty list
            // both mean that no purchase tax is defined.
            if (CClientContext.Current.LinkedPOS.Cache.ItemPurchaseTaxDefinations?.Count > 0)
            {
                // PriceInclusiveTaxes is a bit set. The box is ticked only when the Purchase bit
                // is on, whatever the other bits hold.
                this.cbPriceInclusivePurchaseTax.Checked = (m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.Purchase) == (int)enPriceInclusiveTaxes.Purchase;
                this.cbPriceInclusivePurchaseTax.Enabled = true;
            }
            else
            {
                this.cbPriceInclusivePurchaseTax.Checked = false;
                this.cbPriceInclusivePurchaseTax.Enabled = false;
            }
			
            // Runs once, with the handlers detached, so the computed fields match the prefilled
            // values before the user edits anything.
            ApplyChangesToPurchaseOrderItem();
			
			this.fldPricePerUnit._OnValueChanged += this.fldPricePerUnit__OnValueChanged;
			this.fldPriceTaxAmount._OnValueChanged += this.fldPriceTaxAmount__OnValueChanged;
			this.fldPriceNetPerUnit._OnValueChanged += this.fldPriceNetPerUnit__OnValueChanged;
            this.fldPurchasedQuantity._OnValueChanged += this.fldPurchasedQuantity__OnValueChanged;
            this.cbPriceInclusivePurchaseTax.CheckedChanged += this.cbPriceInclusivePurchaseTax_CheckedChanged;
        }

        #region Supplier browse
        /// <summary>
        /// Static, so the supplier lookup reopens with the last filters used by any instance, for
        /// as long as the process runs.
        /// </summary>
        private static List<CFilter> m_SuppliersFilters = null;
        private static CSelectedFilter m_SuppliersSelectedFilter = null;

        /// <summary>
        /// The lookup results are used only when the dialog returns OK. Cancelling keeps the
        /// current supplier and the saved filters.
        /// </summary>
        private void fldSupplier__OnBrowseClick(BrowseField _Field)
        {
            if (_Field != null)
            {
                using (AllSupplierLookupDialog dialog = new AllSupplierLookupDialog()
                {
                    _Filters = m_SuppliersFilters,
                    _SelectedFilter = m_SuppliersSelectedFilter
                })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        m_SuppliersFilters = dialog._Filters;
                        m_SuppliersSelectedFilter = dialog._SelectedFilter;

                        this.fldSupplier._Value = dialog.Account.AccountName;
                        this.fldSupplier._ValueId = dialog.Account.AccountIdPK;

                    }
                }
            }

            return;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// All four value handlers, and the checkbox handler below, run the same full
        /// recalculation, so the result depends only on the current field values and not on which
        /// field changed.
        /// </summary>
        private void fldPricePerUnit__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            this.ApplyChangesToPurchaseOrderItem();
        }

        private void fldPriceTaxAmount__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            this.ApplyChangesToPurchaseOrderItem();
        }

        private void fldPriceNetPerUnit__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            this.ApplyChangesToPurchaseOrderItem();
        }

        private void fldPurchasedQuantity__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            this.ApplyChangesToPurchaseOrderItem();
        }

        /// <summary>
        /// Keeps shop plus storeroom equal to the quantity. With quantity 10, a shop value of 4
        /// gives storeroom 6. A shop value of 12 is first cut to 10 and gives storeroom 0.
        /// </summary>
        private void fldStockInShop__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (this.fldStockInShop._Value > this.fldPurchasedQuantity._Value)
            {
                this.fldStockInShop._Value = this.fldPurchasedQuantity._Value;
            }

            decimal tmp_StockInStoreroom = this.fldPurchasedQuantity._Value - this.fldStockInShop._Value;
            if (tmp_StockInStoreroom > 0)
            {
                this.fldStockInStoreroom._Value = tmp_StockInStoreroom;
            }
            else
            {
                this.fldStockInStoreroom._Value = 0;
            }
        }

        private void cbPriceInclusivePurchaseTax_CheckedChanged(object sender, EventArgs e)
        {
            ApplyChangesToPurchaseOrderItem();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Turns the current price, tax, quantity and tax-inclusive choice into a new purchase
        /// order item and writes the derived unit tax, net price, totals and stock split back into
        /// the form. When purchase tax definitions exist, the rules in LinkedPOS compute the tax.
        /// Otherwise the unit tax typed by the user is used. Each run resets the stock split to the
        /// full quantity in the shop, so any manual split is lost.
        /// </summary>
        private void ApplyChangesToPurchaseOrderItem()
        {
            // A zero price zeroes the three totals and stops here, leaving the unit tax and net
            // fields and m_PurchaseOrderItem as they were.
            if (this.fldPricePerUnit._Value <= 0)
            {
                this.fldItemSubTotal._Value = 0.0M;
                this.fldItemTotalTax._Value = 0.0M;
                this.fldItemTotal._Value = 0.0M;
                return;
            }

            // Empty ids and serial number 1 serve only during editing. btnComplete_Click assigns
            // real GUIDs and links the item to its order.
            this.m_PurchaseOrderItem = new VMPurchaseOrderItemsPurchased()
            {
                PurchaseOrderItemIdPK = String.Empty,
                PurchaseOrderIdFK = String.Empty,

                SerialNumber = (int)1
            };

            this.m_PurchaseOrderItem.Item = this.m_Item;
            this.m_PurchaseOrderItem.ItemIdFK = this.m_Item.ItemIdPK;
            this.m_PurchaseOrderItem.ItemCode = this.m_Item.ItemCode;
            this.m_PurchaseOrderItem.ItemName = this.m_Item.ItemName;

            
            this.m_PurchaseOrderItem.PricePerUnit = this.fldPricePerUnit._Value;
            this.m_PurchaseOrderItem.PriceDiscountAmount = 0.0M;
            // No discount is applied in this dialog, so the taxable amount per unit is always the
            // entered price.
            this.m_PurchaseOrderItem.PriceTaxableAmount = this.fldPricePerUnit._Value;
            this.m_PurchaseOrderItem.PriceTaxAmount = 0.0M;
            this.m_PurchaseOrderItem.PriceNetPerUnit = 0.0M;
            this.m_PurchaseOrderItem.PurchasedQuantity = this.fldPurchasedQuantity._Value;


            this.m_PurchaseOrderItem.IsPriceInclusiveTaxes = this.cbPriceInclusivePurchaseTax.Checked;

            // Tax definitions exist, so the tax field is locked and the tax rules below supply the
            // unit tax, net price and totals.
            if (CClientContext.Current.LinkedPOS.Cache.ItemPurchaseTaxDefinations?.Count > 0)
            {
                // Purchase tax is defined and a tax rate is specified for the purchase item

                decimal svPrevPricePerUnit = this.fldPricePerUnit._Value;
                // The price includes tax. The rules run with a true last flag, and a net unit
                // price equal to the entered price counts as the expected result. If it differs,
                // the pricing fields are reset and the rules run with a false last flag. If it
                // still differs, they are reset again and the first variant runs once more, and
                // that result is kept.
                if (this.m_PurchaseOrderItem.IsPriceInclusiveTaxes)
                {
                    CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemPriceInclusiveTaxRules(m_PurchaseOrderItem, false, true);
                    if (svPrevPricePerUnit != m_PurchaseOrderItem.PriceNetPerUnit)
                    {
                        this.m_PurchaseOrderItem.PricePerUnit = this.fldPricePerUnit._Value;
                        this.m_PurchaseOrderItem.PriceDiscountAmount = 0.0M;
                        this.m_PurchaseOrderItem.PriceTaxableAmount = this.fldPricePerUnit._Value;
                        this.m_PurchaseOrderItem.PriceTaxAmount = 0.0M;
                        this.m_PurchaseOrderItem.PriceNetPerUnit = 0.0M;
                        CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemPriceInclusiveTaxRules(m_PurchaseOrderItem, false, false);
                    }

                    if (svPrevPricePerUnit != m_PurchaseOrderItem.PriceNetPerUnit)
                    {
                        this.m_PurchaseOrderItem.PricePerUnit = this.fldPricePerUnit._Value;
                        this.m_PurchaseOrderItem.PriceDiscountAmount = 0.0M;
                        this.m_PurchaseOrderItem.PriceTaxableAmount = this.fldPricePerUnit._Value;
                        this.m_PurchaseOrderItem.PriceTaxAmount = 0.0M;
                        this.m_PurchaseOrderItem.PriceNetPerUnit = 0.0M;
                        CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemPriceInclusiveTaxRules(m_PurchaseOrderItem, false, true);
                    }
                }
                else
                {
                    // manually apply purchase tax
                    CClientContext.Current.LinkedPOS.ApplyPurchaseOrderItemTaxRules(this.m_PurchaseOrderItem);
                }

                // Calculate from Purchase tax
                this.fldPriceTaxAmount.Enabled = false;
                // The rules' per-unit and item totals are shown as computed. The form does not
                // multiply by quantity on this branch.
                this.fldPriceTaxAmount._Value = this.m_PurchaseOrderItem.PriceTaxAmount;
                this.fldPriceNetPerUnit._Value = this.m_PurchaseOrderItem.PriceNetPerUnit;
                this.fldItemSubTotal._Value = this.m_PurchaseOrderItem.ItemTaxableSubTotal;
                this.fldItemTotalTax._Value = this.m_PurchaseOrderItem.ItemTotalTax;
                this.fldItemTotal._Value = this.m_PurchaseOrderItem.ItemTotal;
                // Every recalculation puts the whole quantity in the shop and none in the
                // storeroom.
                this.fldStockInShop._Value = this.fldPurchasedQuantity._Value;
                this.fldStockInStoreroom._Value = 0;
            }
            else
            {
                // No Purchase tax rate is specified

                // Calculate from Manual Input
                this.fldPriceTaxAmount.Enabled = true;
                // No tax definitions, so the tax field is editable and the typed unit tax is used
                // as it stands.
                this.m_PurchaseOrderItem.PriceDiscountAmount = 0.0M;
                this.m_PurchaseOrderItem.PriceTaxableAmount = this.fldPricePerUnit._Value;
                this.m_PurchaseOrderItem.PriceTaxAmount = this.fldPriceTaxAmount._Value;
                // Net is price plus tax. With price 10 and tax 1.5, net is 11.5.
                this.fldPriceNetPerUnit._Value = this.fldPricePerUnit._Value + this.fldPriceTaxAmount._Value;
                this.m_PurchaseOrderItem.PurchasedQuantity = this.fldPurchasedQuantity._Value;
                this.m_PurchaseOrderItem.ExpiryDate = this.fldBatchExpiry._Value;
                this.m_PurchaseOrderItem.StockInShop = this.fldStockInShop._Value;
                this.m_PurchaseOrderItem.StockInStoreroom = this.fldStockInStoreroom._Value;
                // These item totals are read from the fields before the lines below recompute
                // them, so they hold the previous values. btnComplete_Click copies the final field
                // values in again before posting.
                this.m_PurchaseOrderItem.ItemSubTotal = this.fldItemSubTotal._Value;
                this.m_PurchaseOrderItem.ItemTotalDiscount = 0.0M;
                this.m_PurchaseOrderItem.ItemTaxableSubTotal = this.fldItemSubTotal._Value;
                this.m_PurchaseOrderItem.ItemTotalTax = this.fldItemTotalTax._Value;
                this.m_PurchaseOrderItem.ItemTotal = this.fldItemTotal._Value;
                
                // Continuing the example with quantity 4: subtotal 40, total tax 6 and total 46.
                this.fldItemSubTotal._Value = this.fldPricePerUnit._Value * this.fldPurchasedQuantity._Value;
                this.fldItemTotalTax._Value = this.fldPriceTaxAmount._Value * this.fldPurchasedQuantity._Value;
                this.fldItemTotal._Value = this.fldPriceNetPerUnit._Value * this.fldPurchasedQuantity._Value;

                this.fldStockInShop._Value = this.fldPurchasedQuantity._Value;
                this.fldStockInStoreroom._Value = 0;
            }
        }

        #endregion

        #region Close form and finalize

        /// <summary>
        /// The field checks come first, then the supplier and audit checks, then the order is built
        /// and posted under the lock. Any early return leaves the dialog open so the user can
        /// correct the input.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            #region Values validation
            if (this.fldPricePerUnit._Value <= 0)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."), this.fldPricePerUnit._LabelDisplayText, CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInAmount)), null);
                this.fldPricePerUnit.Focus();
                return;
            }

            // Caps the unit price just below 2^31, in line with the fields' maximum value of
            // 2147483647.
            if (this.fldPricePerUnit._Value > 2147483647.999999M)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_LT", "Value of {0} must be less than {1}."), this.fldPricePerUnit._LabelDisplayText, CFormatHelper.FormatNumber(2147483647.99999M, CLocale.DigitsAfterDecimalInAmount)), null);
                this.fldPricePerUnit.Focus();
                return;
            }

            // A zero quantity is rejected here even though the quantity field itself accepts 0.
            if (this.fldPurchasedQuantity._Value <= 0.0M)
            {
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_GT", "Value of {0} must be greater than {1}."), this.fldPurchasedQuantity._LabelDisplayText, CFormatHelper.FormatNumber(0.0M, CLocale.DigitsAfterDecimalInQuantity)), null);
                this.fldPurchasedQuantity.Focus();
                return;
            }
            #endregion

            // Supplier value check
            if (String.IsNullOrWhiteSpace(this.fldSupplier._Value))
            {
                // Only the supplier's display text is checked, not its id.
                Msg.Err(String.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), this.fldSupplier._LabelDisplayText), null);
                return;
            }

            // Posting is refused while any audit is pending, before anything is built.
            if (CClientContext.Current.LinkedPOS.IsPendingAuditExists())
            {
                Msg.Err(CLocale.GetTextByName("ERR_PENDING_AUDIT", "Pending Audit found. Please finalize the Audit and then try again."), null);
                return;
            }

            // Lock
            lock (SyncLocker)
            {
                // Everything from here to the post runs inside the lock, including the modal
                // payment dialog. A second Complete from another instance waits until this one
                // finishes.
                try
                {
                    #region Date and Time
                    CDT.GetCurrentDateTime();
                    #endregion
                    
                    // A new order is built on each press, so a retry after a failed post never
                    // carries over state from the earlier attempt.
                    this.m_PurchaseOrder = new VMPurchaseOrders();
                    
                    this.m_PurchaseOrder.Action = enAction.Create;

                    // The order's primary key is a new GUID, and the item below gets its own GUID
                    // linked to it.
                    this.m_PurchaseOrder.PurchaseOrderIdPK = Guid.NewGuid().ToString();
                    this.m_PurchaseOrder.OrderTypeIdFK = (int)enOrderType.OFFLINE;
                    this.m_PurchaseOrder.PurchaseOrderNumber = this.fldOrderNumber._Value.ToString();
                    this.m_PurchaseOrder.ReferenceNumber = this.fldReferenceNumber._Value;
                    this.m_PurchaseOrder.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                    this.m_PurchaseOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    this.m_PurchaseOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    
                    this.m_PurchaseOrder.CreatedByUserProfileId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    this.m_PurchaseOrder.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                    // The supplier id fills both the license id and the account id. The
                    // credit-limit check below reads the license id.
                    this.m_PurchaseOrder.PurchasedFromLicenseId = this.fldSupplier._ValueId.ToString();
                    this.m_PurchaseOrder.PurchasedFromAccountIdFK = this.fldSupplier._ValueId.ToString();
                    this.m_PurchaseOrder.PurchasedFromLanguageISO = CLocale.LanguageISO;

                    // Replaces the placeholder ids from the recalculation with real ones tied to
                    // this order.
                    this.m_PurchaseOrderItem.PurchaseOrderItemIdPK = Guid.NewGuid().ToString();
                    this.m_PurchaseOrderItem.PurchaseOrderIdFK = this.m_PurchaseOrder.PurchaseOrderIdPK;
                    this.m_PurchaseOrderItem.SerialNumber = 1;

                    #region Item information

                    this.m_PurchaseOrderItem.Item = this.m_Item;
                    this.m_PurchaseOrderItem.ItemIdFK = this.m_Item.ItemIdPK;
                    this.m_PurchaseOrderItem.ItemCode = this.m_Item.ItemCode;
                    this.m_PurchaseOrderItem.ItemName = this.m_Item.ItemName;

                    // The posted values are whatever the form shows now, including the stock split
                    // the user may have changed after the last recalculation.
                    this.m_PurchaseOrderItem.PricePerUnit = this.fldPricePerUnit._Value;
                    this.m_PurchaseOrderItem.PriceDiscountAmount = 0.0M;
                    this.m_PurchaseOrderItem.PriceTaxableAmount = this.fldPricePerUnit._Value;
                    this.m_PurchaseOrderItem.PriceTaxAmount = this.fldPriceTaxAmount._Value;
                    this.m_PurchaseOrderItem.PriceNetPerUnit = this.fldPriceNetPerUnit._Value;
                    this.m_PurchaseOrderItem.PurchasedQuantity = this.fldPurchasedQuantity._Value;
                    this.m_PurchaseOrderItem.ExpiryDate = this.fldBatchExpiry._Value;
                    this.m_PurchaseOrderItem.StockInShop = this.fldStockInShop._Value;
                    this.m_PurchaseOrderItem.StockInStoreroom = this.fldStockInStoreroom._Value;
                    this.m_PurchaseOrderItem.ItemSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrderItem.ItemTotalDiscount = 0.0M;
                    this.m_PurchaseOrderItem.ItemTaxableSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrderItem.ItemTotalTax = this.fldItemTotalTax._Value;
                    this.m_PurchaseOrderItem.ItemTotal = this.fldItemTotal._Value;

                    // Adding Order Item to Order
                    this.m_PurchaseOrder.OrderItems.Add(this.m_PurchaseOrderItem);
                    #endregion

                    #region Order values update
                    // The order holds one item, so the item totals are copied unchanged into the
                    // items, order and grand levels, with zero discount and zero expenses.
                    this.m_PurchaseOrder.ItemsSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrder.ItemsDiscountAmount = 0.0M;
                    this.m_PurchaseOrder.ItemsTaxableSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrder.ItemsTaxAmount = this.fldItemTotalTax._Value;
                    this.m_PurchaseOrder.ItemsTotal = this.fldItemTotal._Value;

                    this.m_PurchaseOrder.OrderSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrder.OrderCustomerDiscountAmount =0.0M;
                    this.m_PurchaseOrder.OrderDiscountAmount =0.0M;
                    this.m_PurchaseOrder.OrderTaxableSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrder.OrderTaxAmount = this.fldItemTotalTax._Value;
                    this.m_PurchaseOrder.OrderExpensesAmount = 0.0M;
                    this.m_PurchaseOrder.OrderTotal = this.fldItemTotal._Value;

                    this.m_PurchaseOrder.GrandSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrder.GrandDiscountAmount = 0.0M;
                    this.m_PurchaseOrder.GrandTaxableSubTotal = this.fldItemSubTotal._Value;
                    this.m_PurchaseOrder.GrandTaxAmount = this.fldItemTotalTax._Value;
                    this.m_PurchaseOrder.GrandExpensesAmount = 0.0M;
                    this.m_PurchaseOrder.GrandTotal = this.fldItemTotal._Value;
                    #endregion


                    #region Posting purchase payment
                    // The payment dialog opens as a cash payment to the supplier for the full
                    // grand total. Both the amount and the mode can be changed.
                    using (PaymentReceiptDialog dialog = new PaymentReceiptDialog())
                    {
                        dialog.PaymentReceiptMode = enPaymentReceiptMode.PaymentToSupplier;
                        dialog.PaymentInfo.PaymentMode = (int)enPaymentMode.CASH;

                        dialog.PaymentInfo.PaidToOrReceiptFromId = this.fldSupplier._ValueId.ToString();
                        dialog.PaymentInfo.PaidToOrReceiptFromName = this.fldSupplier._Value;

                        dialog.PaymentInfo.DueAmount = m_PurchaseOrder.GrandTotal;
                        dialog.PaymentInfo.SettledAmount = m_PurchaseOrder.GrandTotal;

                        dialog.AllowChangingPaidAmount = true;
                        dialog.AllowChangingPaymentMode = true;

                        // Cancelling the payment leaves the dialog open with nothing posted.
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }

                        // Credit purchases are refused from the walk-in supplier. The account id
                        // is compared without regard to case, and any settled amount below the
                        // grand total counts as credit.
                        if (String.Compare(m_PurchaseOrder.PurchasedFromAccountIdFK, POSConstants.ACCOUNT_Walk_In_Supplier.AccountIdPK, true) == 0 && dialog.PaymentInfo.SettledAmount < m_PurchaseOrder.GrandTotal)
                        {
                            Msg.Err(CLocale.GetTextByName("CREDIT_PURCHASE_SUPPLIER_EMPTY", "Credit purchase should be from known supplier. Please select supplier."), null);
                            return;
                        }

                        // The payment details are attached only after both payment checks pass.
                        this.m_PurchaseOrder.PaymentInfo = dialog.PaymentInfo;
                    }
                    #endregion

                    #region Posting PriceInclusiveTaxes and stock data
                    // Brings the item's Purchase bit in line with the checkbox and sends the new
                    // value through UpdateItemPriceInclusiveTaxFlag. This happens before the
                    // credit-limit check and the post, so it is requested even if those later
                    // reject the order.
                    if (this.cbPriceInclusivePurchaseTax.Checked)
                    {
                        if (this.m_Item.PriceInclusiveTaxes == 0)
                        {
                            // Flags of 0 become just Purchase. Any other flags without Purchase
                            // get it added by OR, so a Sales-only item ends with Sales and
                            // Purchase.
                            m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.Purchase;
                            CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(m_Item.ItemIdPK, (enPriceInclusiveTaxes)m_Item.PriceInclusiveTaxes);
                        }
                        else if ((m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.Purchase) != (int)enPriceInclusiveTaxes.Purchase)
                        {
                            m_Item.PriceInclusiveTaxes = (int)(m_Item.PriceInclusiveTaxes | (int)enPriceInclusiveTaxes.Purchase);
                            CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(m_Item.ItemIdPK, (enPriceInclusiveTaxes)m_Item.PriceInclusiveTaxes);
                        }
                    }
                    else
                    {
                        if ((m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.Purchase) == (int)enPriceInclusiveTaxes.Purchase)
                        {
                            // When the box is cleared, an item with Sales keeps only the Sales
                            // value, and any other bits it had are dropped. An item without Sales
                            // goes to None.
                            if ((m_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.Sales) == (int)enPriceInclusiveTaxes.Sales)
                            {
                                // Only Purchase option will be removed
                                m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.Sales;
                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(m_Item.ItemIdPK, (enPriceInclusiveTaxes)m_Item.PriceInclusiveTaxes);
                            }
                            else
                            {
                                m_Item.PriceInclusiveTaxes = (int)enPriceInclusiveTaxes.None;
                                CClientContext.Current.LinkedPOS.UpdateItemPriceInclusiveTaxFlag(m_Item.ItemIdPK, (enPriceInclusiveTaxes)m_Item.PriceInclusiveTaxes);
                            }
                        }
                    }
                    #endregion

                    #region Customer credit limit validation
                    // Perform credit limit check
                    VMAccountStatement tmp_objAccountStmt = null;
                    // Runs only for an underpaid order and only when credit-limit validation is on
                    // in the runtime settings.
                    if (this.m_PurchaseOrder.PaidAmount < this.m_PurchaseOrder.GrandTotal && CRuntimeSettings.EnableCustomerCreditLimitValidation)
                    {
                        if (tmp_objAccountStmt == null)
                        {
                            // No statement is fetched for a blank account id or for the walk-in
                            // customer account, and the check is then skipped.
                            if (!String.IsNullOrWhiteSpace(this.m_PurchaseOrder.PurchasedFromLicenseId) && String.Compare(this.m_PurchaseOrder.PurchasedFromLicenseId, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) != 0)
                            {
                                CClientContext.Current.LinkedPOS.GetAccountStatement(new string[] { this.m_PurchaseOrder.PurchasedFromLicenseId }, ref tmp_objAccountStmt);
                            }
                        }

                        if (tmp_objAccountStmt != null)
                        {
                            // The balance is the statement's debits minus credits, minus the
                            // unpaid part of this order. With debits 500, credits 200, grand total
                            // 1000 and paid 400, the balance is 300 - 600 = -300.
                            decimal tmp_decBalance = (tmp_objAccountStmt.Debits - tmp_objAccountStmt.Credits) - (m_PurchaseOrder.GrandTotal - m_PurchaseOrder.PaidAmount);
                            VMAccounts tmp_objAccount = null;
                            CClientContext.Current.LinkedPOS.GetAccount(this.m_PurchaseOrder.PurchasedFromLicenseId, ref tmp_objAccount);
                            if (tmp_objAccount != null && tmp_objAccount.CreditLimit != null)
                            {
                                // A limit of zero or less, or a missing one, disables the check.
                                // In the example, a limit of 250 rejects the order because 300 is
                                // greater than 250.
                                if (tmp_objAccount.CreditLimit > 0 && tmp_decBalance < 0)
                                {
                                    if (Math.Abs(tmp_decBalance) > tmp_objAccount.CreditLimit)
                                    {
                                        Msg.Err(String.Format(CLocale.GetTextByName("ERR_CREDIT_LIMIT_REACHED", "Credit limit {0} reached. Transaction rejected."), CFormatHelper.FormatNumber(tmp_objAccount.CreditLimit.Value, CLocale.DigitsAfterDecimalInAmount)), null);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
 
                    // The whole order, with its item and payment info, is posted in one call. Any
                    // code other than OK shows the save error and keeps the dialog open.
                    enReturnCode ret = CClientContext.Current.LinkedPOS.PostOfflinePurchase(this.m_PurchaseOrder);
                    if (ret != enReturnCode.OK)
                    {
                        Msg.Err(String.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), this.Text), null);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from building or posting are logged and shown as the same save
                    // error, and the dialog stays open.
                    CLoggingHelper.INSTANCE.Write(ex);
                    Msg.Err(String.Format(CLocale.GetTextByName("ERR_SAVE_RECORD", "Error occurred while saving {0}."), this.Text), null);
                    return;
                }

                // This point is reached only after a successful post. Subscribers are notified
                // before the form closes, while the lock is still held.
                if (this.OnOKDialog != null)
                {
                    this.OnOKDialog();
                }
                this.Close();
            }
        }

        /// <summary>
        /// Notifies cancel subscribers and closes without building or posting anything.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.OnCancelDialog != null)
            {
                this.OnCancelDialog();
            }
            this.Close();
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's component container, which owns the table layout panels created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-column layout, with the item and pricing fields on the left and the
        /// picture, order, supplier, expiry and stock fields on the right. It also wires the value,
        /// browse and click handlers. The label and button texts are set as key-like strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.lblHeading = new Heading3();
            this.tblNewItem = new TableLayoutPanelEx(this.components);
            this.pnlLeft = new PanelEx();
            this.fldItemTotal = new NumericField();
            this.separator10 = new Separator();
            this.fldItemTotalTax = new NumericField();
            this.separator9 = new Separator();
            this.fldItemSubTotal = new NumericField();
            this.separator6 = new Separator();
            this.fldPurchasedQuantity = new NumericField();
            this.separator4 = new Separator();
            this.fldPriceNetPerUnit = new NumericField();
            this.separator3 = new Separator();
            this.fldPriceTaxAmount = new NumericField();
            this.separator7 = new Separator();
            this.cbPriceInclusivePurchaseTax = new CheckBoxEx();
            this.fldPricePerUnit = new NumericField();
            this.separator5 = new Separator();
            this.cboUnitOfMeasure = new ComboBoxInt64ValueField();
            this.separator2 = new Separator();
            this.fldItemName = new TextBoxField();
            this.separator1 = new Separator();
            this.fldItemCode = new TextBoxField();
            this.tblPictureAndDescription = new TableLayoutPanelEx(this.components);
            this.fldPicture = new ImageControl();
            this.pnlSupplier = new PanelEx();
            this.fldStockInStoreroom = new NumericField();
            this.separator15 = new Separator();
            this.fldStockInShop = new NumericField();
            this.separator14 = new Separator();
            this.fldBatchExpiry = new DateTimeField();
            this.separator13 = new Separator();
            this.fldSupplier = new BrowseField();
            this.separator12 = new Separator();
            this.fldReferenceNumber = new TextBoxField();
            this.separator17 = new Separator();
            this.fldOrderNumber = new TextBoxField();
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnComplete = new ButtonEx();
            this.btnClose = new ButtonEx();
            this.separator16 = new Separator();
            this.separator11 = new Separator();
            this.separator8 = new Separator();
            this.tblMain.SuspendLayout();
            this.tblNewItem.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.tblPictureAndDescription.SuspendLayout();
            this.pnlSupplier.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblNewItem, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblMain.Size = new Size(598, 575);
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 12.375F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(598, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "SINGLE_ITEM_PURCHASE";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tblNewItem
            // 
            this.tblNewItem.ColumnCount = 2;
            this.tblNewItem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblNewItem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblNewItem.Controls.Add(this.pnlLeft, 0, 0);
            this.tblNewItem.Controls.Add(this.tblPictureAndDescription, 1, 0);
            this.tblNewItem.Dock = DockStyle.Fill;
            this.tblNewItem.Location = new Point(3, 33);
            this.tblNewItem.Name = "tblNewItem";
            this.tblNewItem.RowCount = 1;
            this.tblNewItem.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblNewItem.Size = new Size(592, 499);
            this.tblNewItem.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.fldItemTotal);
            this.pnlLeft.Controls.Add(this.separator10);
            this.pnlLeft.Controls.Add(this.fldItemTotalTax);
            this.pnlLeft.Controls.Add(this.separator9);
            this.pnlLeft.Controls.Add(this.fldItemSubTotal);
            this.pnlLeft.Controls.Add(this.separator6);
            this.pnlLeft.Controls.Add(this.fldPurchasedQuantity);
            this.pnlLeft.Controls.Add(this.separator4);
            this.pnlLeft.Controls.Add(this.fldPriceNetPerUnit);
            this.pnlLeft.Controls.Add(this.separator3);
            this.pnlLeft.Controls.Add(this.fldPriceTaxAmount);
            this.pnlLeft.Controls.Add(this.separator7);
            this.pnlLeft.Controls.Add(this.cbPriceInclusivePurchaseTax);
            this.pnlLeft.Controls.Add(this.fldPricePerUnit);
            this.pnlLeft.Controls.Add(this.separator5);
            this.pnlLeft.Controls.Add(this.cboUnitOfMeasure);
            this.pnlLeft.Controls.Add(this.separator2);
            this.pnlLeft.Controls.Add(this.fldItemName);
            this.pnlLeft.Controls.Add(this.separator1);
            this.pnlLeft.Controls.Add(this.fldItemCode);
            this.pnlLeft.Dock = DockStyle.Fill;
            this.pnlLeft.Location = new Point(3, 3);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(290, 493);
            this.pnlLeft.TabIndex = 0;
            // 
            // fldItemTotal
            // 
            this.fldItemTotal._DecimalPlaces = 2;
            this.fldItemTotal._Increment = 0.05M;
            this.fldItemTotal._LabelText = "ITEM_TOTAL";
            this.fldItemTotal._Mandatory = false;
            this.fldItemTotal._MaximumValue = 2147483647M;
            this.fldItemTotal._MinimumValue = 0M;
            this.fldItemTotal._NumericContentType = enDecimalContentType.Amount;
            this.fldItemTotal._ReadOnly = true;
            this.fldItemTotal._Value = 0M;
            this.fldItemTotal._ValueForeColor = SystemColors.ControlText;
            this.fldItemTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldItemTotal.Dock = DockStyle.Top;
            this.fldItemTotal.Location = new Point(6, 433);
            this.fldItemTotal.Margin = new Padding(0);
            this.fldItemTotal.Name = "fldItemTotal";
            this.fldItemTotal.Size = new Size(278, 40);
            this.fldItemTotal.TabIndex = 25;
            this.fldItemTotal.TabStop = false;
            // 
            // separator10
            // 
            this.separator10._BorderStyle3D = true;
            this.separator10._LineColor = SystemColors.ControlDark;
            this.separator10._SeparatorHeight = 5;
            this.separator10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator10.Dock = DockStyle.Top;
            this.separator10.Enabled = false;
            this.separator10.Location = new Point(6, 429);
            this.separator10.Margin = new Padding(0);
            this.separator10.Name = "separator10";
            this.separator10.Padding = new Padding(0, 1, 0, 1);
            this.separator10.Size = new Size(278, 4);
            this.separator10.TabIndex = 24;
            this.separator10.TabStop = false;
            // 
            // fldItemTotalTax
            // 
            this.fldItemTotalTax._DecimalPlaces = 2;
            this.fldItemTotalTax._Increment = 0.05M;
            this.fldItemTotalTax._LabelText = "TAX_VAT_TOTAL";
            this.fldItemTotalTax._Mandatory = false;
            this.fldItemTotalTax._MaximumValue = 2147483647M;
            this.fldItemTotalTax._MinimumValue = 0M;
            this.fldItemTotalTax._NumericContentType = enDecimalContentType.Amount;
            this.fldItemTotalTax._ReadOnly = true;
            this.fldItemTotalTax._Value = 0M;
            this.fldItemTotalTax._ValueForeColor = SystemColors.ControlText;
            this.fldItemTotalTax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldItemTotalTax.Dock = DockStyle.Top;
            this.fldItemTotalTax.Location = new Point(6, 389);
            this.fldItemTotalTax.Margin = new Padding(0);
            this.fldItemTotalTax.Name = "fldItemTotalTax";
            this.fldItemTotalTax.Size = new Size(278, 40);
            this.fldItemTotalTax.TabIndex = 23;
            this.fldItemTotalTax.TabStop = false;
            // 
            // separator9
            // 
            this.separator9._BorderStyle3D = true;
            this.separator9._LineColor = SystemColors.ControlDark;
            this.separator9._SeparatorHeight = 5;
            this.separator9.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator9.Dock = DockStyle.Top;
            this.separator9.Enabled = false;
            this.separator9.Location = new Point(6, 385);
            this.separator9.Margin = new Padding(0);
            this.separator9.Name = "separator9";
            this.separator9.Padding = new Padding(0, 1, 0, 1);
            this.separator9.Size = new Size(278, 4);
            this.separator9.TabIndex = 22;
            this.separator9.TabStop = false;
            // 
            // fldItemSubTotal
            // 
            this.fldItemSubTotal._DecimalPlaces = 2;
            this.fldItemSubTotal._Increment = 0.05M;
            this.fldItemSubTotal._LabelText = "SUB_TOTAL";
            this.fldItemSubTotal._Mandatory = false;
            this.fldItemSubTotal._MaximumValue = 2147483647M;
            this.fldItemSubTotal._MinimumValue = 0M;
            this.fldItemSubTotal._NumericContentType = enDecimalContentType.Amount;
            this.fldItemSubTotal._ReadOnly = true;
            this.fldItemSubTotal._Value = 0M;
            this.fldItemSubTotal._ValueForeColor = SystemColors.ControlText;
            this.fldItemSubTotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldItemSubTotal.Dock = DockStyle.Top;
            this.fldItemSubTotal.Location = new Point(6, 345);
            this.fldItemSubTotal.Margin = new Padding(0);
            this.fldItemSubTotal.Name = "fldItemSubTotal";
            this.fldItemSubTotal.Size = new Size(278, 40);
            this.fldItemSubTotal.TabIndex = 21;
            this.fldItemSubTotal.TabStop = false;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new Point(6, 341);
            this.separator6.Margin = new Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new Padding(0, 1, 0, 1);
            this.separator6.Size = new Size(278, 4);
            this.separator6.TabIndex = 20;
            this.separator6.TabStop = false;
            // 
            // fldPurchasedQuantity
            // 
            this.fldPurchasedQuantity._Increment = 1M;
            this.fldPurchasedQuantity._LabelText = "PURCHASED_QUANTITY";
            this.fldPurchasedQuantity._Mandatory = true;
            this.fldPurchasedQuantity._MaximumValue = 2147483647M;
            this.fldPurchasedQuantity._MinimumValue = 0M;
            this.fldPurchasedQuantity._NumericContentType = enDecimalContentType.Quantity;
            this.fldPurchasedQuantity._Value = 0M;
            this.fldPurchasedQuantity._ValueForeColor = SystemColors.ControlText;
            this.fldPurchasedQuantity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPurchasedQuantity.Dock = DockStyle.Top;
            this.fldPurchasedQuantity.Location = new Point(6, 301);
            this.fldPurchasedQuantity.Margin = new Padding(0);
            this.fldPurchasedQuantity.Name = "fldPurchasedQuantity";
            this.fldPurchasedQuantity.Size = new Size(278, 40);
            this.fldPurchasedQuantity.TabIndex = 19;
            this.fldPurchasedQuantity._OnValueChanged += new NumericValueChanged(this.fldPurchasedQuantity__OnValueChanged);
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new Point(6, 297);
            this.separator4.Margin = new Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new Padding(0, 1, 0, 1);
            this.separator4.Size = new Size(278, 4);
            this.separator4.TabIndex = 18;
            this.separator4.TabStop = false;
            // 
            // fldPriceNetPerUnit
            // 
            this.fldPriceNetPerUnit._DecimalPlaces = 2;
            this.fldPriceNetPerUnit._Increment = 0.05M;
            this.fldPriceNetPerUnit._LabelText = "UNIT_NET_PRICE";
            this.fldPriceNetPerUnit._Mandatory = false;
            this.fldPriceNetPerUnit._MaximumValue = 2147483647M;
            this.fldPriceNetPerUnit._MinimumValue = 0M;
            this.fldPriceNetPerUnit._NumericContentType = enDecimalContentType.Amount;
            this.fldPriceNetPerUnit._ReadOnly = true;
            this.fldPriceNetPerUnit._Value = 0M;
            this.fldPriceNetPerUnit._ValueForeColor = SystemColors.ControlText;
            this.fldPriceNetPerUnit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPriceNetPerUnit.Dock = DockStyle.Top;
            this.fldPriceNetPerUnit.Location = new Point(6, 257);
            this.fldPriceNetPerUnit.Margin = new Padding(0);
            this.fldPriceNetPerUnit.Name = "fldPriceNetPerUnit";
            this.fldPriceNetPerUnit.Size = new Size(278, 40);
            this.fldPriceNetPerUnit.TabIndex = 17;
            this.fldPriceNetPerUnit.TabStop = false;
            this.fldPriceNetPerUnit._OnValueChanged += new NumericValueChanged(this.fldPriceNetPerUnit__OnValueChanged);
            // 
            // separator3
            // 
            this.separator3._BorderStyle3D = true;
            this.separator3._LineColor = SystemColors.ControlDark;
            this.separator3._SeparatorHeight = 5;
            this.separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator3.Dock = DockStyle.Top;
            this.separator3.Enabled = false;
            this.separator3.Location = new Point(6, 253);
            this.separator3.Margin = new Padding(0);
            this.separator3.Name = "separator3";
            this.separator3.Padding = new Padding(0, 1, 0, 1);
            this.separator3.Size = new Size(278, 4);
            this.separator3.TabIndex = 16;
            this.separator3.TabStop = false;
            // 
            // fldPriceTaxAmount
            // 
            this.fldPriceTaxAmount._DecimalPlaces = 2;
            this.fldPriceTaxAmount._Increment = 0.05M;
            this.fldPriceTaxAmount._LabelText = "UNIT_TAX";
            this.fldPriceTaxAmount._Mandatory = true;
            this.fldPriceTaxAmount._MaximumValue = 2147483647M;
            this.fldPriceTaxAmount._MinimumValue = 0M;
            this.fldPriceTaxAmount._NumericContentType = enDecimalContentType.Amount;
            this.fldPriceTaxAmount._Value = 0M;
            this.fldPriceTaxAmount._ValueForeColor = SystemColors.ControlText;
            this.fldPriceTaxAmount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPriceTaxAmount.Dock = DockStyle.Top;
            this.fldPriceTaxAmount.Location = new Point(6, 213);
            this.fldPriceTaxAmount.Margin = new Padding(0);
            this.fldPriceTaxAmount.Name = "fldPriceTaxAmount";
            this.fldPriceTaxAmount.Size = new Size(278, 40);
            this.fldPriceTaxAmount.TabIndex = 15;
            this.fldPriceTaxAmount._OnValueChanged += new NumericValueChanged(this.fldPriceTaxAmount__OnValueChanged);
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new Point(6, 209);
            this.separator7.Margin = new Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new Padding(0, 1, 0, 1);
            this.separator7.Size = new Size(278, 4);
            this.separator7.TabIndex = 14;
            this.separator7.TabStop = false;
            // 
            // cbPriceInclusivePurchaseTax
            // 
            this.cbPriceInclusivePurchaseTax.Dock = DockStyle.Top;
            this.cbPriceInclusivePurchaseTax.Location = new Point(6, 179);
            this.cbPriceInclusivePurchaseTax.Name = "cbPriceInclusivePurchaseTax";
            this.cbPriceInclusivePurchaseTax.Size = new Size(278, 30);
            this.cbPriceInclusivePurchaseTax.TabIndex = 27;
            this.cbPriceInclusivePurchaseTax.Text = "PRICE_INCLUSIVE_PURCHASE_TAX";
            this.cbPriceInclusivePurchaseTax.UseVisualStyleBackColor = true;
            this.cbPriceInclusivePurchaseTax.CheckedChanged += new EventHandler(this.cbPriceInclusivePurchaseTax_CheckedChanged);
            // 
            // fldPricePerUnit
            // 
            this.fldPricePerUnit._DecimalPlaces = 2;
            this.fldPricePerUnit._Increment = 0.05M;
            this.fldPricePerUnit._LabelText = "UNIT_PRICE";
            this.fldPricePerUnit._Mandatory = true;
            this.fldPricePerUnit._MaximumValue = 2147483647M;
            this.fldPricePerUnit._MinimumValue = 0M;
            this.fldPricePerUnit._NumericContentType = enDecimalContentType.Amount;
            this.fldPricePerUnit._Value = 0M;
            this.fldPricePerUnit._ValueForeColor = SystemColors.ControlText;
            this.fldPricePerUnit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPricePerUnit.Dock = DockStyle.Top;
            this.fldPricePerUnit.Location = new Point(6, 139);
            this.fldPricePerUnit.Margin = new Padding(0);
            this.fldPricePerUnit.Name = "fldPricePerUnit";
            this.fldPricePerUnit.Size = new Size(278, 40);
            this.fldPricePerUnit.TabIndex = 7;
            this.fldPricePerUnit._OnValueChanged += new NumericValueChanged(this.fldPricePerUnit__OnValueChanged);
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 5;
            this.separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new Point(6, 135);
            this.separator5.Margin = new Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new Padding(0, 1, 0, 1);
            this.separator5.Size = new Size(278, 4);
            this.separator5.TabIndex = 10;
            this.separator5.TabStop = false;
            // 
            // cboUnitOfMeasure
            // 
            this.cboUnitOfMeasure._AllowNewValues = false;
            this.cboUnitOfMeasure._LabelText = "UNIT_OF_MEASURE";
            this.cboUnitOfMeasure._Mandatory = false;
            this.cboUnitOfMeasure._ReadOnly = true;
            this.cboUnitOfMeasure._SelectedIndex = -1;
            this.cboUnitOfMeasure._SelectedText = "";
            this.cboUnitOfMeasure._SelectedValue = long.MinValue;
            this.cboUnitOfMeasure._Sorted = true;
            this.cboUnitOfMeasure._ValueMaxLength = 100;
            this.cboUnitOfMeasure.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.cboUnitOfMeasure.Dock = DockStyle.Top;
            this.cboUnitOfMeasure.Location = new Point(6, 94);
            this.cboUnitOfMeasure.Margin = new Padding(0);
            this.cboUnitOfMeasure.Name = "cboUnitOfMeasure";
            this.cboUnitOfMeasure.Size = new Size(278, 41);
            this.cboUnitOfMeasure.TabIndex = 2;
            this.cboUnitOfMeasure.TabStop = false;
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new Point(6, 90);
            this.separator2.Margin = new Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new Padding(0, 1, 0, 1);
            this.separator2.Size = new Size(278, 4);
            this.separator2.TabIndex = 4;
            this.separator2.TabStop = false;
            // 
            // fldItemName
            // 
            this.fldItemName._AllowedCahracters = "";
            this.fldItemName._BorderBottom = false;
            this.fldItemName._LabelText = "ITEM_NAME";
            this.fldItemName._Mandatory = true;
            this.fldItemName._NotAllowedCahracters = "";
            this.fldItemName._ReadOnly = true;
            this.fldItemName._Value = "";
            this.fldItemName._ValueForeColor = SystemColors.ControlText;
            this.fldItemName._ValueMaxLength = 100;
            this.fldItemName._ValueMinLength = 1;
            this.fldItemName._ValueType = enTextBoxContentType.Text;
            this.fldItemName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldItemName.Dock = DockStyle.Top;
            this.fldItemName.IsInputTranslateable = true;
            this.fldItemName.Location = new Point(6, 50);
            this.fldItemName.Margin = new Padding(0);
            this.fldItemName.Name = "fldItemName";
            this.fldItemName.Size = new Size(278, 40);
            this.fldItemName.TabIndex = 1;
            this.fldItemName.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new Point(6, 46);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(0, 1, 0, 1);
            this.separator1.Size = new Size(278, 4);
            this.separator1.TabIndex = 2;
            this.separator1.TabStop = false;
            // 
            // fldItemCode
            // 
            this.fldItemCode._AllowedCahracters = "";
            this.fldItemCode._BorderBottom = false;
            this.fldItemCode._LabelText = "ITEM_CODE";
            this.fldItemCode._Mandatory = false;
            this.fldItemCode._NotAllowedCahracters = "";
            this.fldItemCode._ReadOnly = true;
            this.fldItemCode._Value = "";
            this.fldItemCode._ValueForeColor = SystemColors.ControlText;
            this.fldItemCode._ValueMaxLength = 100;
            this.fldItemCode._ValueMinLength = 0;
            this.fldItemCode._ValueType = enTextBoxContentType.Text;
            this.fldItemCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldItemCode.Dock = DockStyle.Top;
            this.fldItemCode.IsInputTranslateable = true;
            this.fldItemCode.Location = new Point(6, 6);
            this.fldItemCode.Margin = new Padding(0);
            this.fldItemCode.Name = "fldItemCode";
            this.fldItemCode.Size = new Size(278, 40);
            this.fldItemCode.TabIndex = 0;
            this.fldItemCode.TabStop = false;
            // 
            // tblPictureAndDescription
            // 
            this.tblPictureAndDescription.ColumnCount = 1;
            this.tblPictureAndDescription.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblPictureAndDescription.Controls.Add(this.fldPicture, 0, 0);
            this.tblPictureAndDescription.Controls.Add(this.pnlSupplier, 0, 1);
            this.tblPictureAndDescription.Dock = DockStyle.Fill;
            this.tblPictureAndDescription.Location = new Point(296, 0);
            this.tblPictureAndDescription.Margin = new Padding(0);
            this.tblPictureAndDescription.Name = "tblPictureAndDescription";
            this.tblPictureAndDescription.RowCount = 2;
            this.tblPictureAndDescription.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
            this.tblPictureAndDescription.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblPictureAndDescription.Size = new Size(296, 499);
            this.tblPictureAndDescription.TabIndex = 1;
            // 
            // fldPicture
            // 
            this.fldPicture._EnableDownloadButton = false;
            this.fldPicture._EnableGallaryButton = false;
            this.fldPicture._EnableScanButton = false;
            this.fldPicture._EnableWebcamButton = false;
            this.fldPicture._HasImage = false;
            this.fldPicture._ImageData = null;
            this.fldPicture._ImagePath = "";
            this.fldPicture._PhotographFrameSize = new Size(150, 114);
            this.fldPicture._ShowDownloadButton = true;
            this.fldPicture._ShowGallaryButton = true;
            this.fldPicture._ShowScanButton = true;
            this.fldPicture._ShowToolbar = true;
            this.fldPicture._ShowWebcamButton = true;
            this.fldPicture.BackColor = Color.White;
            this.fldPicture.Dock = DockStyle.Fill;
            this.fldPicture.Location = new Point(0, 0);
            this.fldPicture.Margin = new Padding(0);
            this.fldPicture.MinimumSize = new Size(160, 160);
            this.fldPicture.Name = "fldPicture";
            this.fldPicture.Size = new Size(296, 180);
            this.fldPicture.TabIndex = 2;
            // 
            // pnlSupplier
            // 
            this.pnlSupplier.Controls.Add(this.fldStockInStoreroom);
            this.pnlSupplier.Controls.Add(this.separator15);
            this.pnlSupplier.Controls.Add(this.fldStockInShop);
            this.pnlSupplier.Controls.Add(this.separator14);
            this.pnlSupplier.Controls.Add(this.fldBatchExpiry);
            this.pnlSupplier.Controls.Add(this.separator13);
            this.pnlSupplier.Controls.Add(this.fldSupplier);
            this.pnlSupplier.Controls.Add(this.separator12);
            this.pnlSupplier.Controls.Add(this.fldReferenceNumber);
            this.pnlSupplier.Controls.Add(this.separator17);
            this.pnlSupplier.Controls.Add(this.fldOrderNumber);
            this.pnlSupplier.Dock = DockStyle.Fill;
            this.pnlSupplier.Location = new Point(1, 183);
            this.pnlSupplier.Margin = new Padding(1, 3, 1, 3);
            this.pnlSupplier.Name = "pnlSupplier";
            this.pnlSupplier.Size = new Size(294, 313);
            this.pnlSupplier.TabIndex = 3;
            // 
            // fldStockInStoreroom
            // 
            this.fldStockInStoreroom._Increment = 1M;
            this.fldStockInStoreroom._LabelText = "STOCK_IN_STOREROOM";
            this.fldStockInStoreroom._Mandatory = false;
            this.fldStockInStoreroom._MaximumValue = 2147483647M;
            this.fldStockInStoreroom._MinimumValue = 0M;
            this.fldStockInStoreroom._NumericContentType = enDecimalContentType.Quantity;
            this.fldStockInStoreroom._ReadOnly = true;
            this.fldStockInStoreroom._Value = 0M;
            this.fldStockInStoreroom._ValueForeColor = SystemColors.ControlText;
            this.fldStockInStoreroom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldStockInStoreroom.Dock = DockStyle.Top;
            this.fldStockInStoreroom.Location = new Point(6, 221);
            this.fldStockInStoreroom.Margin = new Padding(0);
            this.fldStockInStoreroom.Name = "fldStockInStoreroom";
            this.fldStockInStoreroom.Size = new Size(282, 40);
            this.fldStockInStoreroom.TabIndex = 11;
            this.fldStockInStoreroom.TabStop = false;
            // 
            // separator15
            // 
            this.separator15._BorderStyle3D = true;
            this.separator15._LineColor = SystemColors.ControlDark;
            this.separator15._SeparatorHeight = 3;
            this.separator15.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator15.Dock = DockStyle.Top;
            this.separator15.Enabled = false;
            this.separator15.Location = new Point(6, 218);
            this.separator15.Margin = new Padding(0);
            this.separator15.Name = "separator15";
            this.separator15.Padding = new Padding(1, 0, 1, 0);
            this.separator15.Size = new Size(282, 3);
            this.separator15.TabIndex = 12;
            this.separator15.TabStop = false;
            // 
            // fldStockInShop
            // 
            this.fldStockInShop._Increment = 1M;
            this.fldStockInShop._LabelText = "STOCK_IN_SHOP";
            this.fldStockInShop._Mandatory = false;
            this.fldStockInShop._MaximumValue = 2147483647M;
            this.fldStockInShop._MinimumValue = 0M;
            this.fldStockInShop._NumericContentType = enDecimalContentType.Quantity;
            this.fldStockInShop._Value = 0M;
            this.fldStockInShop._ValueForeColor = SystemColors.ControlText;
            this.fldStockInShop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldStockInShop.Dock = DockStyle.Top;
            this.fldStockInShop.Location = new Point(6, 178);
            this.fldStockInShop.Margin = new Padding(0);
            this.fldStockInShop.Name = "fldStockInShop";
            this.fldStockInShop.Size = new Size(282, 40);
            this.fldStockInShop.TabIndex = 9;
            this.fldStockInShop._OnValueChanged += new NumericValueChanged(this.fldStockInShop__OnValueChanged);
            // 
            // separator14
            // 
            this.separator14._BorderStyle3D = true;
            this.separator14._LineColor = SystemColors.ControlDark;
            this.separator14._SeparatorHeight = 3;
            this.separator14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator14.Dock = DockStyle.Top;
            this.separator14.Enabled = false;
            this.separator14.Location = new Point(6, 175);
            this.separator14.Margin = new Padding(0);
            this.separator14.Name = "separator14";
            this.separator14.Padding = new Padding(1, 0, 1, 0);
            this.separator14.Size = new Size(282, 3);
            this.separator14.TabIndex = 10;
            this.separator14.TabStop = false;
            // 
            // fldBatchExpiry
            // 
            this.fldBatchExpiry._AutoSetToday = true;
            this.fldBatchExpiry._CustomFormat = "dd/MM/yyyy";
            this.fldBatchExpiry._DisplayFormat = enDateTimeDisplayFormat.System;
            this.fldBatchExpiry._LabelText = "EXPIRY_DATE";
            this.fldBatchExpiry._ReadOnly = false;
            this.fldBatchExpiry._Value = new DateTime(2020, 10, 24, 0, 0, 0, 0);
            this.fldBatchExpiry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldBatchExpiry.Dock = DockStyle.Top;
            this.fldBatchExpiry.Location = new Point(6, 135);
            this.fldBatchExpiry.Margin = new Padding(0);
            this.fldBatchExpiry.Name = "fldBatchExpiry";
            this.fldBatchExpiry.Size = new Size(282, 40);
            this.fldBatchExpiry.TabIndex = 7;
            this.fldBatchExpiry.TextAfterChange = "";
            // 
            // separator13
            // 
            this.separator13._BorderStyle3D = true;
            this.separator13._LineColor = SystemColors.ControlDark;
            this.separator13._SeparatorHeight = 3;
            this.separator13.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator13.Dock = DockStyle.Top;
            this.separator13.Enabled = false;
            this.separator13.Location = new Point(6, 132);
            this.separator13.Margin = new Padding(0);
            this.separator13.Name = "separator13";
            this.separator13.Padding = new Padding(1, 0, 1, 0);
            this.separator13.Size = new Size(282, 3);
            this.separator13.TabIndex = 8;
            this.separator13.TabStop = false;
            // 
            // fldSupplier
            // 
            this.fldSupplier._LabelText = "SUPPLIER";
            this.fldSupplier._Mandatory = true;
            this.fldSupplier._ReadOnly = false;
            this.fldSupplier._Value = "";
            this.fldSupplier._ValueForeColor = SystemColors.ControlText;
            this.fldSupplier._ValueId = null;
            this.fldSupplier.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldSupplier.Dock = DockStyle.Top;
            this.fldSupplier.Location = new Point(6, 92);
            this.fldSupplier.Margin = new Padding(0);
            this.fldSupplier.Name = "fldSupplier";
            this.fldSupplier.Size = new Size(282, 40);
            this.fldSupplier.TabIndex = 4;
            this.fldSupplier._OnBrowseClick += new BrowseField.BrowseClickHandler(this.fldSupplier__OnBrowseClick);
            // 
            // separator12
            // 
            this.separator12._BorderStyle3D = true;
            this.separator12._LineColor = SystemColors.ControlDark;
            this.separator12._SeparatorHeight = 3;
            this.separator12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator12.Dock = DockStyle.Top;
            this.separator12.Enabled = false;
            this.separator12.Location = new Point(6, 89);
            this.separator12.Margin = new Padding(0);
            this.separator12.Name = "separator12";
            this.separator12.Padding = new Padding(1, 0, 1, 0);
            this.separator12.Size = new Size(282, 3);
            this.separator12.TabIndex = 6;
            this.separator12.TabStop = false;
            // 
            // fldReferenceNumber
            // 
            this.fldReferenceNumber._AllowedCahracters = "";
            this.fldReferenceNumber._BorderBottom = false;
            this.fldReferenceNumber._LabelText = "REFERENCE_NUMBER";
            this.fldReferenceNumber._Mandatory = false;
            this.fldReferenceNumber._NotAllowedCahracters = "";
            this.fldReferenceNumber._ReadOnly = false;
            this.fldReferenceNumber._Value = "";
            this.fldReferenceNumber._ValueForeColor = SystemColors.ControlText;
            this.fldReferenceNumber._ValueMaxLength = 100;
            this.fldReferenceNumber._ValueMinLength = 0;
            this.fldReferenceNumber._ValueType = enTextBoxContentType.Text;
            this.fldReferenceNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldReferenceNumber.Dock = DockStyle.Top;
            this.fldReferenceNumber.IsInputTranslateable = true;
            this.fldReferenceNumber.Location = new Point(6, 49);
            this.fldReferenceNumber.Margin = new Padding(0);
            this.fldReferenceNumber.Name = "fldReferenceNumber";
            this.fldReferenceNumber.Size = new Size(282, 40);
            this.fldReferenceNumber.TabIndex = 15;
            // 
            // separator17
            // 
            this.separator17._BorderStyle3D = true;
            this.separator17._LineColor = SystemColors.ControlDark;
            this.separator17._SeparatorHeight = 3;
            this.separator17.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator17.Dock = DockStyle.Top;
            this.separator17.Enabled = false;
            this.separator17.Location = new Point(6, 46);
            this.separator17.Margin = new Padding(0);
            this.separator17.Name = "separator17";
            this.separator17.Padding = new Padding(1, 0, 1, 0);
            this.separator17.Size = new Size(282, 3);
            this.separator17.TabIndex = 16;
            this.separator17.TabStop = false;
            // 
            // fldOrderNumber
            // 
            this.fldOrderNumber._AllowedCahracters = "";
            this.fldOrderNumber._BorderBottom = false;
            this.fldOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldOrderNumber._Mandatory = false;
            this.fldOrderNumber._NotAllowedCahracters = "";
            this.fldOrderNumber._ReadOnly = true;
            this.fldOrderNumber._Value = "";
            this.fldOrderNumber._ValueForeColor = SystemColors.ControlText;
            this.fldOrderNumber._ValueMaxLength = 100;
            this.fldOrderNumber._ValueMinLength = 0;
            this.fldOrderNumber._ValueType = enTextBoxContentType.Text;
            this.fldOrderNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldOrderNumber.Dock = DockStyle.Top;
            this.fldOrderNumber.IsInputTranslateable = true;
            this.fldOrderNumber.Location = new Point(6, 6);
            this.fldOrderNumber.Margin = new Padding(0);
            this.fldOrderNumber.Name = "fldOrderNumber";
            this.fldOrderNumber.Size = new Size(282, 40);
            this.fldOrderNumber.TabIndex = 13;
            this.fldOrderNumber.TabStop = false;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnComplete, 1, 0);
            this.tblButtons.Controls.Add(this.btnClose, 2, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 535);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(598, 40);
            this.tblButtons.TabIndex = 2;
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = Color.Transparent;
            this.btnComplete.DisplayText = "";
            this.btnComplete.Dock = DockStyle.Fill;
            this.btnComplete.Font = new Font("Tahoma", 9.5F);
            this.btnComplete.Location = new Point(177, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new Size(119, 34);
            this.btnComplete.TabIndex = 0;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = false;
            this.btnComplete.Click += new EventHandler(this.btnComplete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DisplayText = "";
            this.btnClose.Dock = DockStyle.Fill;
            this.btnClose.Font = new Font("Tahoma", 9.5F);
            this.btnClose.Location = new Point(302, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(119, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // separator16
            // 
            this.separator16._BorderStyle3D = true;
            this.separator16._LineColor = SystemColors.ControlDark;
            this.separator16._SeparatorHeight = 3;
            this.separator16.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator16.Dock = DockStyle.Top;
            this.separator16.Enabled = false;
            this.separator16.Location = new Point(6, 220);
            this.separator16.Margin = new Padding(0);
            this.separator16.Name = "separator16";
            this.separator16.Padding = new Padding(1, 0, 1, 0);
            this.separator16.Size = new Size(282, 3);
            this.separator16.TabIndex = 14;
            this.separator16.TabStop = false;
            // 
            // separator11
            // 
            this.separator11._BorderStyle3D = true;
            this.separator11._LineColor = SystemColors.ControlDark;
            this.separator11._SeparatorHeight = 3;
            this.separator11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator11.Dock = DockStyle.Top;
            this.separator11.Enabled = false;
            this.separator11.Location = new Point(6, 46);
            this.separator11.Margin = new Padding(0);
            this.separator11.Name = "separator11";
            this.separator11.Padding = new Padding(1, 0, 1, 0);
            this.separator11.Size = new Size(282, 2);
            this.separator11.TabIndex = 5;
            this.separator11.TabStop = false;
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new Point(6, 358);
            this.separator8.Margin = new Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new Padding(0, 1, 0, 1);
            this.separator8.Size = new Size(278, 4);
            this.separator8.TabIndex = 16;
            this.separator8.TabStop = false;
            // 
            // PurchaseOfflineQuickDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(600, 600);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = Properties.Resources.system_icon_16x16;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PurchaseOfflineQuickDialog";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SINGLE_ITEM_PURCHASE";
            this.Load += new EventHandler(this.PurchaseOfflineQuickDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.tblNewItem.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.tblPictureAndDescription.ResumeLayout(false);
            this.pnlSupplier.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

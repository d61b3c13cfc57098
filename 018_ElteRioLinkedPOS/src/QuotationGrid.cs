/*
 * Shows the items of one quotation in a WinForms DataGridView, one row per VMQuotationItemsQuoted,
 * which is kept in the row's Tag. Each row has a delete icon, a serial number, the item name,
 * editable price and quantity, and read-only discount, tax and line total cells. Items arrive
 * through AddItem or, in Edit mode, through LoadExistingQuotation. Key filters and the dirty-state
 * handler validate price and quantity edits and recompute the row. Adding, deleting and editing
 * rows all end in CalculateTotal, which rebuilds the quotation's item list from the row tags in
 * grid order, passes it to LinkedPOS.FinalizeQuotation and raises the total-changed events. The
 * CELL_INDEX constants must match the column order built in InitializeComponent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// User control that owns the quotation model (m_Quotation), the customer (m_Customer) and the
    /// grid. The grid rows are the working copy of the items, and the quotation's QuotedItems list
    /// is rebuilt from them whenever totals are recalculated.
    /// </summary>
    public class QuotationGrid : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds the designer layout first, so GridQuotationItems exists before the cached cell
        /// styles are assigned to it.
        /// </summary>
        public QuotationGrid()
        {
            InitializeComponent();
            // Copies the cached style objects onto the grid. The _ViewSize setter rebuilds these
            // same fields and reassigns them whenever the view size changes.
            GridQuotationItems.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
            GridQuotationItems.DefaultCellStyle = RowDefaultCellStyle;
            GridQuotationItems.AlternatingRowsDefaultCellStyle = AltRowDefaultCellStyle;
        }

        #region Public Objects and Methods

        #region Delegates

        public delegate void SaleOrderReset();

        /// <summary>
        /// Declared with an item count, like the other item delegates, but no event of this type is
        /// raised by this control.
        /// </summary>
        public delegate void PaymentGridReset(int itemCount);

        /// <summary>
        /// Receives the grid row that was added, the catalogue item behind it (null when the row's
        /// Tag is not a quoted item) and the row count after the add.
        /// </summary>
        public delegate void SaleOrderItemAdded(DataGridViewRow row, VMItem item, int itemCount);

        public delegate void SaleOrderItemRemoved(int itemCount);

        public delegate void SubTotalChanged(decimal subTotal);

        public delegate void TaxAmountChanged(decimal subTotal);

        public delegate void DiscountAmountChanged(decimal subTotal);

        public delegate void GrandTotalChanged(decimal grandTotal);

        /// <summary>
        /// Receives the quotation after FinalizeQuotation has recalculated it, so subscribers see
        /// the current totals and item list.
        /// </summary>
        public delegate void SaleOrderReady(VMQuotations saleOrder);
        
        public delegate void SaveSaleOrderControlSettings(SaleOrderGridSettings settings);

        /// <summary>
        /// Passed by ref so the subscriber can supply a settings object. The Load handler starts it
        /// as null and applies column widths only when a non-null object with widths comes back.
        /// </summary>
        public delegate void OpenSaleOrderControlSettings(ref SaleOrderGridSettings settings);

        #endregion

        #region Events

        /// <summary>
        /// Raised once from the Load handler to fetch saved column widths. The save counterpart
        /// below is raised when the parent form closes.
        /// </summary>
        public event OpenSaleOrderControlSettings _OnOpenSaleOrderControlSettings;

        public event SaveSaleOrderControlSettings _OnSaveSaleOrderControlSettings;

        /// <summary>
        /// Raised from the RowsAdded handler, so it fires for rows added by AddItem and by
        /// LoadExistingQuotation alike.
        /// </summary>
        public event SaleOrderItemAdded _OnSaleOrderItemAdded;

        public event SaleOrderItemRemoved _OnSaleOrderItemRemoved;

        public event SubTotalChanged _OnSubTotalChanged;

        public event TaxAmountChanged _OnTaxAmountChanged;

        public event DiscountAmountChanged _OnDiscountAmountChanged;

        public event GrandTotalChanged _OnGrandTotalChanged;

        public event SaleOrderReset _OnSaleOrderReset;

        public event SaleOrderReady _OnSaleOrderReady;

        #endregion
        
        #region Properties
        /// <summary>
        /// Font size of the grid. The setter rebuilds the header, row and alternating-row styles
        /// from it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.ReadOnly(false)]
        public enSize _ViewSize {
            get {
                return this.m_ViewSize;
            }
            // Each style gets a new Font whose point size is the integer value of the enum. Header
            // text is bold, rows are regular, and alternate rows use an Azure background so rows
            // can be told apart.
            set {
                this.m_ViewSize = value;
                ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", (int)m_ViewSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, byte.MinValue);
                ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                RowDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                RowDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                RowDefaultCellStyle.BackColor = System.Drawing.Color.White;
                RowDefaultCellStyle.Font = new System.Drawing.Font("Arial", (int)m_ViewSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,byte.MinValue);
                RowDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                RowDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                RowDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                RowDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                AltRowDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
                AltRowDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                AltRowDefaultCellStyle.BackColor = System.Drawing.Color.Azure;
                AltRowDefaultCellStyle.Font = new System.Drawing.Font("Arial", (int)m_ViewSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, byte.MinValue);
                AltRowDefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                AltRowDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                AltRowDefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                AltRowDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                // The setter can run from the designer before InitializeComponent has created the
                // grid. In that case the styles are only cached, and the constructor applies them
                // later.
                if (GridQuotationItems != null) {
                    GridQuotationItems.Font = new System.Drawing.Font("Arial", (int)m_ViewSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, byte.MinValue);
                    GridQuotationItems.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle;
                    GridQuotationItems.DefaultCellStyle = RowDefaultCellStyle;
                    GridQuotationItems.AlternatingRowsDefaultCellStyle = AltRowDefaultCellStyle;
                }
            }
        }

        /// <summary>
        /// Decides whether the control shows an existing quotation (Edit) or builds a new one. Edit
        /// mode turns on loading in the Quotation setter and the Load handler, and enables the
        /// OPEN-status guards in AddItem and in cell editing.
        /// </summary>
        public enObjectMode ObjectMode {
            get {
                return this.m_ObjectMode;
            }
            set {
                this.m_ObjectMode = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid because it holds runtime data rather than a design-time
        /// setting.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public VMQuotations Quotation {
            get {
                return this.m_Quotation;
            }
            set {
                this.m_Quotation = value;
                // In Edit mode, assigning a quotation rebuilds the grid rows from its QuotedItems
                // right away. The Load handler repeats this load when the control first loads.
                if (this.ObjectMode == enObjectMode.Edit) {
                    this.LoadExistingQuotation();
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(false)]
        public VMAccounts Customer {
            get {
                return this.m_Customer;
            }
            // Copies the customer's badge onto the current quotation and then recalculates.
            // CalculateTotal also writes the account and badge ids, and falls back to the walk-in
            // customer when the value is null.
            set {
                this.m_Customer = value;
                if (m_Customer != null) {
                    Quotation.BadgeIdFK = m_Customer.BadgeIdFK;
                }
                this.CalculateTotal(Quotation);
            }
        }

        /// <summary>
        /// Read-only view of the quotation's grand discount, which is 0 when no quotation is
        /// assigned. The setter ignores assigned values.
        /// </summary>
        public decimal Discount {
            get {
                if (m_Quotation == null)
                    return 0;
                return m_Quotation.GrandDiscountAmount;
            }
            set {
            }
        }

        /// <summary>
        /// Read-only view of the quotation's grand tax, which is 0 when no quotation is assigned.
        /// The setter ignores assigned values.
        /// </summary>
        public decimal Tax {
            get {
                if (m_Quotation == null)
                    return 0;
                return m_Quotation.GrandTaxAmount;
            }
            set {
            }
        }
        
        /// <summary>
        /// True only when a client context with LinkedPOS exists and its cache holds at least one
        /// item discount definition. ApplyRuntimeSettings uses it to show or hide the discount
        /// column.
        /// </summary>
        public bool ShowSaleOrderItemDiscountColumn {
            get {
                return CClientContext.Current != null && CClientContext.Current.LinkedPOS != null
                   && CClientContext.Current.LinkedPOS.Cache.ItemDiscountDefinations.Count > 0;
            }
        }

        /// <summary>
        /// Same test as the discount flag but against the sale tax definitions, and it controls the
        /// tax column.
        /// </summary>
        public bool ShowSaleOrderItemTaxColumn {
            get {
                return CClientContext.Current != null && CClientContext.Current.LinkedPOS != null
                   && CClientContext.Current.LinkedPOS.Cache.ItemSaleTaxDefinations.Count > 0;
            }
        }

        #endregion

        #region Variables

        private readonly object SyncLocker = new object();

        #endregion

        #region Member Functions

        /// <summary>
        /// Recomputes totals from the current grid rows and then hands the quotation to
        /// _OnSaleOrderReady subscribers.
        /// </summary>
        public void FinalizeQuotation()
        {
            CalculateTotal(m_Quotation);

            if (_OnSaleOrderReady != null) {
                _OnSaleOrderReady.Invoke(m_Quotation);
            }
        }

        /// <summary>
        /// Appends a catalogue item as a new row, unless the item is null, already listed, or the
        /// quotation being edited is not OPEN. The weighing-scale parameters are accepted but not
        /// read in this method.
        /// </summary>
        public void AddItem(VMItem _Item, bool _IsWeighingScaleItem = false, decimal _WeighingScaleItemQuantityOrPrice = 0)
        {
            if (_Item != null) {
                // In Edit mode only an OPEN quotation may gain items. In New mode this check is
                // skipped.
                if(this.ObjectMode == enObjectMode.Edit && this.m_Quotation.QuotationStatusIdFK != (byte)enQutationStatus.OPEN) {
                    Msg.Warn(CLocale.GetTextByName("WARN_QUOTATION_NOT_OPEN_ITEM_NOT_MODIFIED", "Item cannot be modified because Quotation is not Open."));
                    return;
                }

                // Duplicate check by ItemIdPK with a case-insensitive compare, so the ids "ab1"
                // and "AB1" count as the same item and the second add only shows a warning.
                foreach (DataGridViewRow row in GridQuotationItems.Rows) {
                    VMQuotationItemsQuoted itm = row.Tag as VMQuotationItemsQuoted;
                    if (itm != null && string.Compare(_Item.ItemIdPK, itm.Item.ItemIdPK, true) == 0) {
                        Msg.Warn(CLocale.GetTextByName("WARN_ITEM_ALREADY_ADDED", "Item already added."));
                        return;
                    }
                }

                // Builds the quoted item from the catalogue item's selling price and default
                // quantity, rounded to the locale's digits. All computed line values start at zero
                // so that the rule calls below fill them from a clean state.
                VMQuotationItemsQuoted SOIT = new VMQuotationItemsQuoted() { Item = _Item };
                SOIT.ItemIdFK = _Item.ItemIdPK;
                // AllowUserToAddRows is false, so Rows.Count is the number of real items. With
                // three rows, the new item gets serial 4.
                SOIT.SerialNumber = GridQuotationItems.Rows.Count + 1;
                SOIT.ItemCode = _Item.ItemCode;
                SOIT.ItemName = _Item.ItemName;
                SOIT.ConfiguredPricePerUnit = System.Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                SOIT.EditedPricePerUnit = SOIT.ConfiguredPricePerUnit;
                SOIT.PricePerUnit = System.Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                SOIT.PriceDiscountAmount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                SOIT.PriceTaxableAmount = System.Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                SOIT.PriceTaxAmount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                SOIT.PriceNetPerUnit = System.Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                SOIT.QuantityQuoted = System.Math.Round(_Item.DefaultSellingQuantity, CLocale.DigitsAfterDecimalInQuantity);
                SOIT.ItemSubTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                SOIT.ItemTotalDiscount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                SOIT.ItemTaxableSubTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                SOIT.ItemTotalTax = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                SOIT.ItemTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                SOIT.AppliedDiscountRuleList.Clear();
                SOIT.AppliedTaxRuleList.Clear();
                SOIT.PriceTaxAmount = 0.0m;
                SOIT.PriceDiscountAmount = 0.0m;

                // When the item's price already includes sale tax, the price-inclusive tax rules
                // are run on the fresh line first.
                if ((_Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.SaleTax) == (int)enPriceInclusiveTaxes.SaleTax) {
                    CClientContext.Current.LinkedPOS.ApplyQuotationItemPriceInclusiveTaxRules(SOIT, _IsWeigingScaleItem: false, _UseBankersRounding : true);
                }

                // The rule lists and per-price amounts are cleared again before discount rules and
                // then tax rules run. The order matters: tax is applied after the discount has
                // been worked out.
                SOIT.AppliedDiscountRuleList.Clear();
                SOIT.AppliedTaxRuleList.Clear();
                SOIT.PriceTaxAmount = 0.0m;
                SOIT.PriceDiscountAmount = 0.0m;
                CClientContext.Current.LinkedPOS.ApplyQuotationItemDiscountRules(SOIT, Quotation);
                CClientContext.Current.LinkedPOS.ApplyQuotationItemTaxRules(SOIT);

                // Cells are added in the same order as the designer columns, so each one lands at
                // its CELL_INDEX position: delete image, serial, name, price, quantity, discount,
                // tax and total.
                DataGridViewRow NewRow = new DataGridViewRow();
                DataGridViewImageCell Image = new DataGridViewImageCell();
                Image.Value = Resources.cancel_16x16;
                Image.Style.BackColor = System.Drawing.Color.Transparent;
                Image.Style.ForeColor = System.Drawing.Color.Transparent;
                Image.Style.SelectionBackColor = System.Drawing.Color.Transparent;
                Image.Style.SelectionForeColor = System.Drawing.Color.Transparent;
                NewRow.Cells.Add(Image);

                DataGridViewTextBoxCell Serial = new DataGridViewTextBoxCell();
                Serial.Value = SOIT.SerialNumber;
                NewRow.Cells.Add(Serial);

                DataGridViewTextBoxCell ItemName = new DataGridViewTextBoxCell();
                ItemName.Value = _Item.ItemName;
                // The name cell's Tag holds the catalogue item. Totals and the tooltip use the row
                // Tag instead.
                ItemName.Tag = _Item;
                NewRow.Cells.Add(ItemName);
                
                DataGridViewTextBoxCell Price = new DataGridViewTextBoxCell();
                Price.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                // The price shown is EditedPricePerUnit, which equals the configured selling price
                // when the item is added.
                Price.Value = System.Math.Round(SOIT.EditedPricePerUnit.Value, CLocale.DigitsAfterDecimalInAmount);
                NewRow.Cells.Add(Price);

                DataGridViewTextBoxCell Qty = new DataGridViewTextBoxCell();
                Qty.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                Qty.Value = System.Math.Round(_Item.DefaultSellingQuantity, CLocale.DigitsAfterDecimalInQuantity);
                NewRow.Cells.Add(Qty);

                DataGridViewTextBoxCell DiscountAmt = new DataGridViewTextBoxCell();
                DiscountAmt.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                DiscountAmt.Value = System.Math.Round(SOIT.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
                NewRow.Cells.Add(DiscountAmt);

                DataGridViewTextBoxCell TaxAmt = new DataGridViewTextBoxCell();
                TaxAmt.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                TaxAmt.Value = System.Math.Round(SOIT.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                NewRow.Cells.Add(TaxAmt);

                DataGridViewTextBoxCell ItemTotal = new DataGridViewTextBoxCell();
                ItemTotal.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                ItemTotal.Value = System.Math.Round(SOIT.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                NewRow.Cells.Add(ItemTotal);

                // The Tag must be set before Rows.Add, because adding raises RowsAdded, whose
                // handler reads the Tag to report the item to _OnSaleOrderItemAdded.
                NewRow.Tag = SOIT;

                GridQuotationItems.Rows.Add(NewRow);
                // Rebuilds QuotedItems from all rows, including the new one, and raises the total
                // events.
                CalculateTotal();
                // Moves the current cell to the new row's delete-icon column, which leaves the new
                // row current.
                GridQuotationItems.CurrentCell = NewRow.Cells[(int)CELL_INDEX_IMGE];
            }
        }

        /// <summary>
        /// Replaces all grid rows with the quotation's stored items and publishes its stored grand
        /// totals. It does nothing when the quotation is null or has no items.
        /// </summary>
        private void LoadExistingQuotation()
        {
            if (m_Quotation != null && m_Quotation.QuotedItems != null && m_Quotation.QuotedItems.Count > 0) {
                // Columns 5 and 6 are the discount and tax columns. Each is shown only if at least
                // one stored item has an applied rule of that kind.
                GridQuotationItems.Columns[5].Visible = m_Quotation.QuotedItems.Exists(itm => itm.AppliedDiscountRuleList.Count > 0);
                GridQuotationItems.Columns[6].Visible = m_Quotation.QuotedItems.Exists(itm => itm.AppliedTaxRuleList.Count > 0);
                // Clearing the rows raises RowsRemoved, so _OnSaleOrderItemRemoved subscribers see
                // a count of 0 before the rows are added again.
                GridQuotationItems.Rows.Clear();
                // The SortedList orders the rows by SerialNumber, so stored items with serials 3,
                // 1, 2 appear as rows 1, 2, 3. SortedList.Add throws ArgumentException if two
                // items share a serial number.
                var sl = new SortedList<int, VMQuotationItemsQuoted>();
                foreach (VMQuotationItemsQuoted i in m_Quotation.QuotedItems) {
                    sl.Add(i.SerialNumber, i);
                }
                foreach (int k in sl.Keys) {
                    VMQuotationItemsQuoted SOIT = sl[k];

                    DataGridViewRow NewRow = new DataGridViewRow();
                    DataGridViewImageCell Image = new DataGridViewImageCell();
                    Image.Value = Resources.cancel_16x16;
                    Image.Style.BackColor = System.Drawing.Color.Transparent;
                    Image.Style.ForeColor = System.Drawing.Color.Transparent;
                    Image.Style.SelectionBackColor = System.Drawing.Color.Transparent;
                    Image.Style.SelectionForeColor = System.Drawing.Color.Transparent;
                    NewRow.Cells.Add(Image);

                    DataGridViewTextBoxCell Serial = new DataGridViewTextBoxCell();
                    Serial.Value = SOIT.SerialNumber;
                    NewRow.Cells.Add(Serial);

                    DataGridViewTextBoxCell ItemName = new DataGridViewTextBoxCell();
                    ItemName.Value = SOIT.Item.ItemName;
                    NewRow.Cells.Add(ItemName);

                    DataGridViewTextBoxCell Price = new DataGridViewTextBoxCell();
                    Price.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    // Items without an edited price fall back to PricePerUnit. Quantity, discount,
                    // tax and total are shown as they were stored, without recalculating.
                    Price.Value = System.Math.Round(SOIT.EditedPricePerUnit == null? SOIT.PricePerUnit:SOIT.EditedPricePerUnit.Value, CLocale.DigitsAfterDecimalInAmount);  
                    NewRow.Cells.Add(Price);

                    DataGridViewTextBoxCell Qty = new DataGridViewTextBoxCell();
                    Qty.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    Qty.Value = System.Math.Round(SOIT.QuantityQuoted, CLocale.DigitsAfterDecimalInQuantity);
                    NewRow.Cells.Add(Qty);

                    DataGridViewTextBoxCell DiscountAmt = new DataGridViewTextBoxCell();
                    DiscountAmt.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    DiscountAmt.Value = System.Math.Round(SOIT.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount);
                    NewRow.Cells.Add(DiscountAmt);


                    DataGridViewTextBoxCell TaxAmt = new DataGridViewTextBoxCell();
                    TaxAmt.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    TaxAmt.Value = System.Math.Round(SOIT.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount);
                    NewRow.Cells.Add(TaxAmt);
                    
                    DataGridViewTextBoxCell ItemTotal = new DataGridViewTextBoxCell();
                    ItemTotal.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    ItemTotal.Value = System.Math.Round(SOIT.ItemTotal, CLocale.DigitsAfterDecimalInAmount);
                    NewRow.Cells.Add(ItemTotal);

                    NewRow.Tag = SOIT;

                    GridQuotationItems.Rows.Add(NewRow);
                }

                // Totals are taken straight from the stored quotation instead of going through
                // CalculateTotal, so loading does not re-run LinkedPOS.FinalizeQuotation.
                if (_OnSubTotalChanged != null) {
                    _OnSubTotalChanged(m_Quotation.GrandSubTotal);
                }
                if (_OnTaxAmountChanged != null) {
                    _OnTaxAmountChanged(m_Quotation.GrandTaxAmount);
                }
                if (_OnDiscountAmountChanged != null) {
                    _OnDiscountAmountChanged(m_Quotation.GrandDiscountAmount);
                }
                if (_OnGrandTotalChanged != null) {
                    _OnGrandTotalChanged(m_Quotation.GrandTotal);
                }
            }
        }

        /// <summary>
        /// Shows the discount and tax columns only when the cache has definitions of that kind.
        /// </summary>
        private void ApplyRuntimeSettings () {
            // The count check requires exactly eight columns, so that the last column is
            // CELL_INDEX_TOTL and indices 5 and 6 are the discount and tax columns.
            if (GridQuotationItems != null && GridQuotationItems.Columns != null && GridQuotationItems.Columns.Count - 1 == (int)CELL_INDEX_TOTL) {
                GridQuotationItems.Columns[5].Visible = ShowSaleOrderItemDiscountColumn;
                GridQuotationItems.Columns[6].Visible = ShowSaleOrderItemTaxColumn;
            }
        }

        /// <summary>
        /// Recomputes every row's line values from the price and quantity currently in its cells,
        /// then writes the formatted discount, tax and total back into the row. The double-click
        /// handler uses it after the discount dialog closes.
        /// </summary>
        private void CalculateItemsTotal()
        {
            if (GridQuotationItems == null || GridQuotationItems.Rows.Count == 0) {
                return;
            }

            foreach (DataGridViewRow row in GridQuotationItems.Rows) {
                VMQuotationItemsQuoted quotationItem = row.Tag as VMQuotationItemsQuoted;

                if (quotationItem != null && quotationItem.Item != null) {
                    // The price is parsed from the cell and rounded to the amount digits. With 2
                    // digits, Math.Round's default to-even rounding turns 12.345 into 12.34.
                    decimal price = System.Math.Round(CTypeHelper.ToDecimal(row.Cells[(int)CELL_INDEX_PRCE].Value, 0).Value, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.EditedPricePerUnit = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.PricePerUnit = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);                    
                    quotationItem.PriceDiscountAmount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.PriceTaxableAmount = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.PriceTaxAmount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.PriceNetPerUnit = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.QuantityQuoted = System.Math.Round(CTypeHelper.ToDecimal(row.Cells[(int)CELL_INDEX__QTY].Value, 0).Value, CLocale.DigitsAfterDecimalInQuantity);
                    quotationItem.ItemSubTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.ItemTotalDiscount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.ItemTaxableSubTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.ItemTotalTax = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                    quotationItem.ItemTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
                    // Rule lists are cleared only when the customized flag is not 1. A line whose
                    // rules were picked by hand keeps them through recalculation.
                    if (quotationItem.HasCustomizedDiscountRules != 1) {
                        quotationItem.AppliedDiscountRuleList.Clear();
                    }
                    // Both the general discount rules and the customer discount rules are applied
                    // here. The dirty-state handler recomputes a single row and runs only the
                    // general discount rules.
                    CClientContext.Current.LinkedPOS.ApplyQuotationItemDiscountRules(quotationItem, this.Quotation);
                    CClientContext.Current.LinkedPOS.ApplyQuotationItemCustomerDiscountRules(quotationItem, this.Quotation);
                    if (quotationItem.HasCustomizedOrderTaxRules != 1) {
                        quotationItem.AppliedTaxRuleList.Clear();
                    }
                    // Price-inclusive items get the price-inclusive tax rules instead of the
                    // normal tax rules. Exactly one of the two tax paths runs for each line.
                    if ((quotationItem.Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.SaleTax) == (int)enPriceInclusiveTaxes.SaleTax) {
                        CClientContext.Current.LinkedPOS.ApplyQuotationItemPriceInclusiveTaxRules(quotationItem, _IsWeigingScaleItem: false, _UseBankersRounding: true);
                    }
                    else {
                        CClientContext.Current.LinkedPOS.ApplyQuotationItemTaxRules(quotationItem);
                    }
                    // The cells receive the output of CFormatHelper.FormatNumber, while
                    // LoadExistingQuotation and AddItem store rounded decimals.
                    // CTypeHelper.ToDecimal is used when these values are read back.
                    row.Cells[(int)CELL_INDEX_DISC].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                    row.Cells[(int)CELL_INDEX__TAX].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                    row.Cells[(int)CELL_INDEX_TOTL].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                }
            }
        }

        /// <summary>
        /// Syncs the quotation with the grid and republishes its totals. The argument defaults to
        /// m_Quotation, and the method returns early in design mode or when there is no quotation.
        /// </summary>
        private void CalculateTotal(VMQuotations _Quotation = null)
        {
            if(this.IsDesignMode()) {
                return;
            }

            // A null argument means the control's own quotation. The Customer setter and
            // FinalizeQuotation pass m_Quotation explicitly.
            if (_Quotation == null) {
                _Quotation = m_Quotation;
            }

            if(_Quotation ==  null) {
                return;
            }

            // Without a customer, a new walk-in account is stored in m_Customer directly, which
            // avoids re-entering the Customer setter. The quotation then gets the walk-in account
            // id and badge 0.
            if(Customer == null) {
                m_Customer = new VMAccounts();
                _Quotation.AccountIdFK = Customer.AccountIdPK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK;
                _Quotation.BadgeIdFK = Customer.BadgeIdFK = 0;
            }
            else {
                // Otherwise the quotation always mirrors the current customer's account and badge
                // ids.
                _Quotation.AccountIdFK = Customer.AccountIdPK;
                _Quotation.BadgeIdFK = Customer.BadgeIdFK;
            }

            // QuotedItems is rebuilt from scratch on every call, so the grid rows are the only
            // source of items. An item that exists only in the list and has no row is dropped.
            if (_Quotation.QuotedItems == null) {
                _Quotation.QuotedItems = new List<VMQuotationItemsQuoted>();
            }
            _Quotation.QuotedItems.Clear();

            if (GridQuotationItems?.Rows?.Count > 0) {
                foreach (DataGridViewRow row in GridQuotationItems.Rows) {
                    VMQuotationItemsQuoted quotationItem = row.Tag as VMQuotationItemsQuoted;
                    if(quotationItem != null) {
                        // Each catalogue item is marked with no pending action unless it is still
                        // being created, and the Create state is kept.
                        if(quotationItem.Item.Action != enAction.Create) {
                            quotationItem.Item.Action = enAction.None;
                        }
                        _Quotation.QuotedItems.Add(quotationItem);
                    }
                }
            }

            // Only after the item list matches the grid does LinkedPOS.FinalizeQuotation run on
            // the quotation. The events below then read its Grand values.
            CClientContext.Current.LinkedPOS.FinalizeQuotation(_Quotation);

            // Each subscriber gets the quotation's value for its own figure: subtotal, tax,
            // discount and grand total, in that order.
            if (_OnSubTotalChanged != null) {
                _OnSubTotalChanged(_Quotation.GrandSubTotal);
            }

            if (_OnTaxAmountChanged != null) {
                _OnTaxAmountChanged(_Quotation.GrandTaxAmount);
            }

            if (_OnDiscountAmountChanged != null) {
                _OnDiscountAmountChanged(_Quotation.GrandDiscountAmount);
            }

            if (_OnGrandTotalChanged != null) {
                _OnGrandTotalChanged(_Quotation.GrandTotal);
            }
        }

        /// <summary>
        /// Empties the grid and the quotation's item list and raises the reset event with zero
        /// totals. The quotation object itself and its customer are kept.
        /// </summary>
        public void Reset()
        {
            // Clearing the rows raises RowsRemoved with a count of 0 before the reset event fires.
            GridQuotationItems.Rows.Clear();
            if (m_Quotation.QuotedItems != null) {
                m_Quotation.QuotedItems.Clear();
                m_Quotation.QuotedItems = null;
            }
            // The quotation always ends up with a new empty list, whether or not it had one
            // before.
            m_Quotation.QuotedItems = new List<VMQuotationItemsQuoted>();

            if (_OnSaleOrderReset != null) {
                _OnSaleOrderReset();
            }
            if (_OnSubTotalChanged != null) {
                _OnSubTotalChanged(0);
            }
            if (_OnTaxAmountChanged != null) {
                _OnTaxAmountChanged(0);
            }
            if (_OnDiscountAmountChanged != null) {
                _OnDiscountAmountChanged(0);
            }
            if (_OnGrandTotalChanged != null) {
                _OnGrandTotalChanged(0);
            }
        }

        /// <summary>
        /// Captures the current width of each column in column order, the same format that
        /// SetControlSettings and the save event use.
        /// </summary>
        public SaleOrderGridSettings GetControlSettings() {
            SaleOrderGridSettings settings = new SaleOrderGridSettings();
            for (int i = 0; i < this.GridQuotationItems.Columns.Count; i++) {
                settings.ColumnWidth.Add(this.GridQuotationItems.Columns[i].Width);
            }
            return settings;
        }

        /// <summary>
        /// Applies saved widths by position. Extra widths are ignored, and columns without a width
        /// keep their own. For example, 10 saved widths on 8 columns apply only the first 8.
        /// </summary>
        public void SetControlSettings(SaleOrderGridSettings _Settings) {
            if (_Settings != null && _Settings.ColumnWidth != null) {
                for (int i = 0; i < _Settings.ColumnWidth.Count; i++) {
                    if (i < GridQuotationItems.Columns.Count) {
                        GridQuotationItems.Columns[i].Width = _Settings.ColumnWidth[i];
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Private Objects and Methods

        #region Variables

        /// <summary>
        /// Form whose Closing event is currently hooked. The ParentChanged handler keeps it current
        /// so that only one form is subscribed at a time.
        /// </summary>
        private Form parentForm;

        /// <summary>
        /// Column positions inside each row. They must match the order of Columns.AddRange in
        /// InitializeComponent and the order in which AddItem and LoadExistingQuotation add cells.
        /// </summary>
        public const int CELL_INDEX_IMGE = 0;
        public const int CELL_INDEX_SERL = 1;
        public const int CELL_INDEX_NAME = 2;
        public const int CELL_INDEX_PRCE = 3;
        public const int CELL_INDEX__QTY = 4;
        public const int CELL_INDEX_DISC = 5;
        public const int CELL_INDEX__TAX = 6;
        public const int CELL_INDEX_TOTL = 7;

        /// <summary>
        /// Starts at Normal, and its integer value becomes the font point size in the _ViewSize
        /// setter.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enSize m_ViewSize = enSize.Normal;

        /// <summary>
        /// Style objects cached by the _ViewSize setter and assigned to the grid by the constructor
        /// and by that setter.
        /// </summary>
        private DataGridViewCellStyle ColumnHeadersDefaultCellStyle;
        private DataGridViewCellStyle RowDefaultCellStyle;
        private DataGridViewCellStyle AltRowDefaultCellStyle;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enObjectMode m_ObjectMode;

        /// <summary>
        /// Starts as an empty quotation, so AddItem, Reset and the Edit-mode checks have an object
        /// to work with until a caller assigns one.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMQuotations m_Quotation = new VMQuotations();
        /// <summary>
        /// Starts as an empty account. CalculateTotal replaces it with a walk-in account only if it
        /// becomes null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMAccounts m_Customer = new VMAccounts();

        /// <summary>
        /// A single balloon tooltip reused by the MouseMove handler. It is shown over the hovered
        /// row's name cell and hidden otherwise.
        /// </summary>
        private ToolTip m_TooltipBalloon = new ToolTip();

        #endregion

        #region Handlers
        /// <summary>
        /// Runs once when the control loads, outside the designer. It sets column visibility,
        /// restores saved widths, translates headers, and in Edit mode loads the existing
        /// quotation.
        /// </summary>
        private void QuotationGrid_Load(object sender, EventArgs e)
        {
            if(this.IsDesignMode()) {
                return;
            }

            // Column visibility is applied before and again after the headers are translated.
            ApplyRuntimeSettings();

            if (_OnOpenSaleOrderControlSettings != null) {
                SaleOrderGridSettings settings = null;
                // The subscriber may leave settings null, in which case widths stay at their
                // designer values.
                _OnOpenSaleOrderControlSettings(ref settings);
                if (settings != null && settings.ColumnWidth != null) {
                    for (int i = 0; i < settings.ColumnWidth.Count; i++) {
                        if (i < GridQuotationItems.Columns.Count) {
                            GridQuotationItems.Columns[i].Width = settings.ColumnWidth[i];
                        }
                    }
                }
            }

            // Each header's design-time text is used as the key for the locale lookup, so
            // "Item_Name" is replaced by whatever text CLocale returns for that key.
            ItemName.HeaderText = CLocale.GetTextByName(ItemName.HeaderText);
            Serial.HeaderText = CLocale.GetTextByName(Serial.HeaderText);
            Price.HeaderText = CLocale.GetTextByName(Price.HeaderText);
            Qty.HeaderText = CLocale.GetTextByName(Qty.HeaderText);
            TaxAmt.HeaderText = CLocale.GetTextByName(TaxAmt.HeaderText);
            DiscountAmt.HeaderText = CLocale.GetTextByName(DiscountAmt.HeaderText);
            ItemTotal.HeaderText = CLocale.GetTextByName(ItemTotal.HeaderText);
            ApplyRuntimeSettings();

            if (this.ObjectMode == enObjectMode.Edit) {
                this.LoadExistingQuotation();
            }
          
        }

        /// <summary>
        /// Moves the Closing subscription to the form that now contains the control. The old form
        /// is unhooked first so that a change of parent does not leave two handlers attached.
        /// </summary>
        private void QuotationGrid_ParentChanged(object sender, EventArgs e) {
            if (this.parentForm != null ) {
                this.parentForm.Closing -= this.parentForm_Closing;
            }
            this.parentForm = this.FindForm();
            if (this.parentForm != null ) {
                this.parentForm.Closing += this.parentForm_Closing;
            }
        }

        /// <summary>
        /// Unhooks itself and forgets the form before saving, so the handler runs only once per
        /// subscription. It then sends the current column widths in column order to the save
        /// subscribers.
        /// </summary>
        private void parentForm_Closing(object sender, CancelEventArgs e) {
            this.parentForm.Closing -= this.parentForm_Closing;
            this.parentForm = null;
            if (_OnSaveSaleOrderControlSettings != null) {
                SaleOrderGridSettings settings = new SaleOrderGridSettings();
                for (int i = 0; i < this.GridQuotationItems.Columns.Count; i++) {
                    settings.ColumnWidth.Add(this.GridQuotationItems.Columns[i].Width);
                }
                _OnSaveSaleOrderControlSettings(settings);
            }
        }

        /// <summary>
        /// Shows a hand cursor over the delete icon of data rows. Row index -1 is the header row,
        /// so headers get the default cursor.
        /// </summary>
        private void QuotationItems_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            if (columnIndex == (int)CELL_INDEX_IMGE && rowIndex >= 0) {
                GridQuotationItems.Cursor = Cursors.Hand;
            }
            else {
                GridQuotationItems.Cursor = Cursors.Default;
            }
        }

        private void QuotationItems_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            GridQuotationItems.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A click on a row's delete icon removes that row, renumbers the rest and recalculates
        /// totals.
        /// </summary>
        private void QuotationItems_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            // Delete Item if Delete Image Clicked
            if (columnIndex == (int)CELL_INDEX_IMGE && rowIndex >= 0) {
                try {
                    // RemoveAt raises RowsRemoved, so _OnSaleOrderItemRemoved receives the count
                    // after the removal.
                    GridQuotationItems.Rows.RemoveAt(rowIndex);

                    // Correct the Number Serial
                    for (int i = 0; i < GridQuotationItems.Rows.Count; i++) {
                        // Serial numbers are rewritten in grid order in both the model and column
                        // 1. Removing row 2 of 4 leaves serials 1, 2, 3 with no gap, which
                        // LoadExistingQuotation later relies on to order rows.
                        VMQuotationItemsQuoted quotationItem = GridQuotationItems.Rows[i].Tag as VMQuotationItemsQuoted;
                        if (quotationItem != null) {
                            quotationItem.SerialNumber = i + 1;
                        }
                        GridQuotationItems.Rows[i].Cells[1].Value = i + 1;
                    }

                    // CalculateTotal rebuilds QuotedItems from the remaining rows, so the removed
                    // item also leaves the quotation.
                    CalculateTotal();
                }
                catch (Exception ex) {
                    // Any failure while removing or renumbering is logged, and the click is
                    // otherwise ignored.
                    CLoggingHelper.INSTANCE.Write(ex);
                }
            }
        }

        /// <summary>
        /// A double-click on the price or discount cell of a data row opens the discount selection
        /// dialog for that line. It requires the administrator or the custom-discount permission.
        /// </summary>
        private void QuotationItems_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            if ((columnIndex == (int)CELL_INDEX_PRCE || columnIndex == (int)CELL_INDEX_DISC) && rowIndex >= 0) {
                // CheckAnyPermissions passes when the user holds either listed permission.
                // Otherwise an error is shown and nothing opens.
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_GRANT_CUSTOM_DISCOUNTS.PermissionIdPK }) != enReturnCode.Success) {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_USER_IS_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_USER_IS_NOT_AUTHORIZED]));
                    return;
                }

                DataGridViewRow row = GridQuotationItems.Rows[rowIndex];
                VMQuotationItemsQuoted quotationItem = row.Tag as VMQuotationItemsQuoted;

                // Rows whose Tag is not a quoted item with a catalogue item are skipped.
                if (quotationItem == null || quotationItem.Item == null) {
                    return;
                }

                // The dialog works on the quoted item object itself. On OK, every row is
                // recomputed from its cells and the quotation totals are refreshed before this
                // row's cells are rewritten.
                using(QuotationItemDiscountSelectionDialog discountPopup = new QuotationItemDiscountSelectionDialog(quotationItem)) {
                    if(discountPopup.ShowDialog() == DialogResult.OK) {
                        this.CalculateItemsTotal();
                        this.CalculateTotal();
                        row.Cells[(int)CELL_INDEX_DISC].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                        row.Cells[(int)CELL_INDEX__TAX].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                        row.Cells[(int)CELL_INDEX_TOTL].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a cell's editor appears. Price editing needs the administrator or modify-price
        /// permission, and in Edit mode a quotation that is not OPEN cannot be edited at all.
        /// </summary>
        private void QuotationItems_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewCell cell = GridQuotationItems.CurrentCell;
            if (cell == null) {
                return;
            }

            // The permission check applies only to the price column, while the not-OPEN check
            // below applies to every editable column. Both cancel the edit before any key handlers
            // are attached.
            if (cell.ColumnIndex == (int)CELL_INDEX_PRCE &&  CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { (ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_PRICE_IN_SALES_ORDER.PermissionIdPK }) != enReturnCode.Success) {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_USER_IS_NOT_AUTHORIZED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_USER_IS_NOT_AUTHORIZED]));
                GridQuotationItems.CancelEdit();
                return;
            }
            else if(this.ObjectMode == enObjectMode.Edit  && m_Quotation.QuotationStatusIdFK != (byte)enQutationStatus.OPEN) {
                Msg.Warn(CLocale.GetTextByName("WARN_QUOTATION_NOT_OPEN_ITEM_NOT_ADDED", "Item cannot be edited because Quotation is not Open."));
                GridQuotationItems.CancelEdit();
                return;
            }

            // DataGridView reuses its text box editing control, so the key handlers are removed
            // before they are added. This keeps exactly one subscription of each, however often
            // editing starts.
            DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
            if (tb != null) {
                try {
                    tb.PreviewKeyDown -= this.DataGridViewTextBoxEditingControl_PreviewKeyDown;
                }
                catch { }

                try {
                    tb.KeyPress -= this.DataGridViewTextBoxEditingControl_KeyPress;
                }
                catch { }

                try {
                    tb.PreviewKeyDown += this.DataGridViewTextBoxEditingControl_PreviewKeyDown;
                    tb.KeyPress += this.DataGridViewTextBoxEditingControl_KeyPress;
                }
                catch { }
            }
        }

        /// <summary>
        /// Enter moves the current cell from price to quantity, and from quantity to the total
        /// column, so each line can be entered from the keyboard.
        /// </summary>
        private void DataGridViewTextBoxEditingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            DataGridViewCell cell = GridQuotationItems.CurrentCell;
            if (cell == null) {
                return;
            }

            // Only text box editors trigger the move, even though the grid cell is read first.
            if (! (sender is DataGridViewTextBoxEditingControl)) {
                return;
            }

            int rowIndex = cell.RowIndex;
            int colIndex = cell.ColumnIndex;

            // Handle the Return Key to Move the Focus to Different Cells
            if (e.KeyCode == Keys.Return) {
                if (colIndex == (int)CELL_INDEX_PRCE) {
                    GridQuotationItems.CurrentCell = GridQuotationItems.Rows[rowIndex].Cells[(int)CELL_INDEX__QTY];
                }
                else if (colIndex == (int)CELL_INDEX__QTY) {
                    GridQuotationItems.CurrentCell = GridQuotationItems.Rows[rowIndex].Cells[(int)CELL_INDEX_TOTL];
                }
            }
        }

        /// <summary>
        /// Filters typed characters in numeric cells. Digits always pass; the other characters that
        /// pass are a first decimal point, backspace, and some Ctrl shortcuts.
        /// </summary>
        private void DataGridViewTextBoxEditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewCell cell = GridQuotationItems.CurrentCell;
            if (cell == null) {
                return;
            }

            DataGridViewTextBoxEditingControl tb = sender as DataGridViewTextBoxEditingControl;
            if (tb == null) {
                return;
            }

            int colIndex = cell.ColumnIndex;
            // MIN_VALUE is only read by the negative-sign test. It ends up as 0 or a positive step
            // size, so the minus sign is always rejected.
            decimal MIN_VALUE = 0.0M;
            // Holds the number of allowed decimal places. When it is zero, the decimal point is
            // rejected.
            decimal MAX_DECIMAL = (decimal)CLocale.DigitsAfterDecimalInAmount;

            // Allow Decimals or Not
            if (colIndex == (int)CELL_INDEX__QTY) {
                // The quantity column uses the quantity digits instead of the amount digits. With
                // 0 quantity digits, a '.' typed in the quantity cell is swallowed.
                MAX_DECIMAL = (decimal)CLocale.DigitsAfterDecimalInQuantity;
            }

            // Calculate Precision
            if (CLocale.DigitsAfterDecimalInQuantity == 1) {
                // The step follows the quantity digits even in amount columns. For example, 3
                // quantity digits give 0.001, and values outside 1 to 6 leave it at 0.
                MIN_VALUE = 0.1M;
            }
            else if (CLocale.DigitsAfterDecimalInQuantity == 2) {
                MIN_VALUE = 0.01M;
            }
            else if (CLocale.DigitsAfterDecimalInQuantity == 3) {
                MIN_VALUE = 0.001M;
            }
            else if (CLocale.DigitsAfterDecimalInQuantity == 4) {
                MIN_VALUE = 0.0001M;
            }
            else if (CLocale.DigitsAfterDecimalInQuantity == 5) {
                MIN_VALUE = 0.00001M;
            }
            else if (CLocale.DigitsAfterDecimalInQuantity == 6) {
                MIN_VALUE = 0.000001M;
            }

            // Allowed Keys
            char charater = e.KeyChar;
            // The nested tests let a '.' through when no '.' is present yet or when the whole text
            // is selected and will be replaced. Anything else that is not a digit, backspace or
            // one of the listed Ctrl control characters is marked handled, which drops the key.
            if (!Char.IsDigit(charater)) {
                // Decimal
                if (!(charater == '.' && MAX_DECIMAL > 0 && tb.Text.IndexOf('.') < 0)) {
                    // Decimal - Complete Selection
                    if (!(charater == '.' && MAX_DECIMAL > 0 && tb.Text.Length > 0  && tb.Text.Length == tb.SelectionLength)) {
                        // Negative Sign
                        if (!(charater == '-' && MIN_VALUE < 0 && tb.Text.IndexOf('-') < 0 && tb.SelectionStart == 0)) {
                            // Backspace Key
                            if (charater != (char)Keys.Back) {
                                // Copy Paste
                                if (Control.ModifierKeys == Keys.Control && (charater == 1 || charater == 3 || charater == 22 || charater == 24)) {
                                }
                                else {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fires as the current cell becomes dirty. It validates and commits the edit, reformats
        /// the value, then recomputes the current row's line amounts and the quotation totals.
        /// </summary>
        private void QuotationItems_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = GridQuotationItems.CurrentCell;
            if (cell == null) {
                return;
            }

            int colIndex = cell.ColumnIndex;

            // Verify Value only if its decimal value
            if (colIndex == (int)CELL_INDEX_PRCE || colIndex == (int)CELL_INDEX_DISC || colIndex == (int)CELL_INDEX__TAX || colIndex == (int)CELL_INDEX__QTY) {
                // In the price, discount, tax and quantity columns, text that does not parse as a
                // decimal cancels the edit, so the cell keeps its last committed value.
                if (!CTypeHelper.IsDecimal(cell.EditedFormattedValue)) {
                    GridQuotationItems.CancelEdit();
                    return;
                }
            }

            // Committing makes the cell clean again, so the next change raises this event again,
            // which lets totals follow each keystroke.
            GridQuotationItems.CommitEdit(DataGridViewDataErrorContexts.Commit);
            if (cell == null) {
                return;
            }

            // Only text box cells go on to be reformatted and recalculated. The image and other
            // editor types stop after the commit.
            if (cell.EditType != typeof(DataGridViewTextBoxEditingControl)) {
                return;
            }

            // Editing resumes straight after the commit so the user can keep typing in the same
            // cell.
            GridQuotationItems.BeginEdit(false);

            // The committed value is replaced with a formatted, rounded number. Price, discount
            // and tax use the amount digits, and quantity uses the quantity digits.
            if (colIndex == (int)CELL_INDEX_PRCE) {
                cell.Value = CFormatHelper.FormatNumber(System.Math.Round(CTypeHelper.ToDecimal(cell.Value, 0).Value, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            }

            if (colIndex == (int)CELL_INDEX__QTY) {
                cell.Value = CFormatHelper.FormatNumber(System.Math.Round(CTypeHelper.ToDecimal(cell.Value, 0).Value, CLocale.DigitsAfterDecimalInQuantity), CLocale.DigitsAfterDecimalInQuantity); 
            }

            if (colIndex == (int)CELL_INDEX_DISC) {
                cell.Value = CFormatHelper.FormatNumber(System.Math.Round(CTypeHelper.ToDecimal(cell.Value, 0).Value, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            }

            if (colIndex == (int)CELL_INDEX__TAX) {
                cell.Value = CFormatHelper.FormatNumber(System.Math.Round(CTypeHelper.ToDecimal(cell.Value, 0).Value, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            }

            // The recalculation needs a current row whose Tag is a quoted item with a catalogue
            // item. Otherwise it stops here.
            if (GridQuotationItems.CurrentRow == null) {
                return;
            }
            if (GridQuotationItems.CurrentRow.Tag == null) {
                return;
            }

            VMQuotationItemsQuoted quotationItem = GridQuotationItems.CurrentRow.Tag as VMQuotationItemsQuoted;
            if (quotationItem == null || quotationItem.Item == null) {
                return;
            }

            // Same reset-and-reapply steps as CalculateItemsTotal, but only for the current row,
            // and without the customer discount rules.
            decimal price = System.Math.Round(CTypeHelper.ToDecimal(GridQuotationItems.CurrentRow.Cells[(int)CELL_INDEX_PRCE].Value, 0).Value, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.EditedPricePerUnit = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.PricePerUnit = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.PriceDiscountAmount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.PriceTaxableAmount = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.PriceTaxAmount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.PriceNetPerUnit = System.Math.Round(price, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.QuantityQuoted = System.Math.Round(CTypeHelper.ToDecimal(GridQuotationItems.CurrentRow.Cells[(int)CELL_INDEX__QTY].Value, 0).Value, CLocale.DigitsAfterDecimalInQuantity);
            quotationItem.ItemSubTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.ItemTotalDiscount = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.ItemTaxableSubTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.ItemTotalTax = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            quotationItem.ItemTotal = System.Math.Round(0.0m, CLocale.DigitsAfterDecimalInAmount);
            // Hand-customized discount or tax rule lists, flagged with 1, survive the
            // recalculation. All other lines get their rules freshly applied.
            if (quotationItem.HasCustomizedDiscountRules != 1) {
                quotationItem.AppliedDiscountRuleList.Clear();
            }
            CClientContext.Current.LinkedPOS.ApplyQuotationItemDiscountRules(quotationItem, this.Quotation);
            if (quotationItem.HasCustomizedOrderTaxRules != 1) {
                quotationItem.AppliedTaxRuleList.Clear();
            }
            // Price-inclusive items go through the price-inclusive tax rules, and all others
            // through the normal tax rules.
            if ((quotationItem.Item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.SaleTax) == (int)enPriceInclusiveTaxes.SaleTax) {
                CClientContext.Current.LinkedPOS.ApplyQuotationItemPriceInclusiveTaxRules(quotationItem, _IsWeigingScaleItem: false, _UseBankersRounding: true);
            }
            else {
                CClientContext.Current.LinkedPOS.ApplyQuotationItemTaxRules(quotationItem);
            }

            // The Tag gets the same object back. The displayed discount, tax and total are then
            // refreshed from the recomputed line.
            GridQuotationItems.CurrentRow.Tag = quotationItem;
            GridQuotationItems.CurrentRow.Cells[(int)CELL_INDEX_DISC].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotalDiscount, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            GridQuotationItems.CurrentRow.Cells[(int)CELL_INDEX__TAX].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotalTax, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            GridQuotationItems.CurrentRow.Cells[(int)CELL_INDEX_TOTL].Value = CFormatHelper.FormatNumber(System.Math.Round(quotationItem.ItemTotal, CLocale.DigitsAfterDecimalInAmount), CLocale.DigitsAfterDecimalInAmount);
            // The quotation totals are recalculated from every row after the edited row has
            // changed.
            CalculateTotal();
        }

        /// <summary>
        /// Shows a balloon tooltip listing the applied discount and tax rules of the hovered row,
        /// and hides it whenever the pointer is not over such a row.
        /// </summary>
        private void QuotationItems_MouseMove (object sender, MouseEventArgs e) {
            // The tooltip is only considered when the hit test lands on a cell. Headers and empty
            // grid area fall through to Hide.
            DataGridView.HitTestInfo hitTest = GridQuotationItems.HitTest(e.X, e.Y);
            try {
                if (hitTest != null && hitTest.Type == DataGridViewHitTestType.Cell) {
                    VMQuotationItemsQuoted quotedItem = GridQuotationItems.Rows[hitTest.RowIndex].Tag as VMQuotationItemsQuoted;
                    if(quotedItem != null) {
                        StringBuilder optionSummary = new StringBuilder();
                        StringBuilder tipPopupText = new StringBuilder();

                        // The title lists the rule kinds present, such as "Discount & Tax" in the
                        // current language. The body has one line per rule: name, configured
                        // amount or percent, and the per-unit amount it produced.
                        if (quotedItem.AppliedDiscountRuleList != null && quotedItem.AppliedDiscountRuleList.Count > 0) {
                            optionSummary.Append($"{CLocale.GetTextByName("DISCOUNT", "Discount")}");
                            foreach (VMDiscountDefinitionQuoted applied in quotedItem.AppliedDiscountRuleList) {
                                // A "%" suffix appears only for percent-type discounts. A line
                                // reads like "Name, 10.00% = 2.50" when the amount digits are 2.
                                tipPopupText.AppendFormat("{0}, {1}{2} = {3}", applied.DiscountDefinition.DiscountDefinitionName, CFormatHelper.FormatNumber(applied.DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount), (applied.DiscountDefinition.DiscountTypeIdFK == (byte)enDiscountType.Percent? "%" : ""),  CFormatHelper.FormatNumber(applied.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount));
                                tipPopupText.AppendLine();
                            }
                        }
                        if (quotedItem.AppliedTaxRuleList != null && quotedItem.AppliedTaxRuleList.Count > 0) {
                            if(optionSummary.Length > 0) {
                                optionSummary.Append(" & ");
                            }
                            optionSummary.Append($"{CLocale.GetTextByName("TAX", "Tax")}");
                            // A dashed separator is added only when discount lines precede the tax
                            // lines.
                            if (tipPopupText.Length > 0) {
                                tipPopupText.AppendLine("---------------------------------------");
                            }
                            foreach (VMTaxDefinitionQuoted applied in quotedItem.AppliedTaxRuleList) {
                                tipPopupText.AppendFormat("{0}, {1}{2} = {3}", applied.TaxDefinition.TaxDefinitionName, CFormatHelper.FormatNumber(applied.TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount), (applied.TaxDefinition.TaxTypeIdFK == (byte)enTaxType.Percent? "%" : ""), CFormatHelper.FormatNumber(applied.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount));
                                tipPopupText.AppendLine();
                            }
                        }

                        // A row with no applied rules produces an empty body and falls through to
                        // Hide instead of showing an empty balloon.
                        if (tipPopupText.Length > 0) {
                            m_TooltipBalloon.ToolTipTitle = $"{optionSummary.ToString()}";
                            m_TooltipBalloon.ToolTipIcon = ToolTipIcon.Info;
                            m_TooltipBalloon.IsBalloon = true;
                            // The balloon is anchored at the centre of the row's name cell,
                            // measured from the grid's cell rectangle.
                            Rectangle currentCellRect = GridQuotationItems.GetCellDisplayRectangle((int)CELL_INDEX_NAME, hitTest.RowIndex, true);
                            m_TooltipBalloon.Show(tipPopupText.ToString(), this, new Point(currentCellRect.X + currentCellRect.Width / 2, currentCellRect.Y + currentCellRect.Height / 2));
                            return;
                        }
                    }
                }
                // Any failure while building or showing the tooltip is swallowed, so mouse
                // movement never raises an error.
                m_TooltipBalloon.Hide(this);
            }
            catch {}
        }

        /// <summary>
        /// Forwards each added row to _OnSaleOrderItemAdded with the row count after the add.
        /// </summary>
        private void QuotationItems_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (_OnSaleOrderItemAdded == null) {
                return;
            }
            int rowIndex = e.RowIndex;
            // The item is null when the row's Tag is not a quoted item. AddItem and
            // LoadExistingQuotation set the Tag before adding, so their rows report their item.
            _OnSaleOrderItemAdded(GridQuotationItems.Rows[rowIndex], (GridQuotationItems.Rows[rowIndex].Tag as VMQuotationItemsQuoted)?.Item, GridQuotationItems.Rows.Count);
        }

        /// <summary>
        /// Reports the remaining row count after any removal, including the clears done by Reset
        /// and LoadExistingQuotation.
        /// </summary>
        private void QuotationItems_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (_OnSaleOrderItemRemoved == null) {
                return;
            }
            _OnSaleOrderItemRemoved(GridQuotationItems.Rows.Count);
        }

        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer container, disposed together with the control in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewImageColumn DeleteImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Serial;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemTotal;
        /// <summary>
        /// The item grid. Its handlers are wired in InitializeComponent, and its columns define the
        /// CELL_INDEX positions.
        /// </summary>
        private System.Windows.Forms.DataGridView GridQuotationItems;

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base control
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with eight columns in CELL_INDEX order and EditOnEnter editing. User
        /// add, delete and row resizing are turned off, and the grid and control events are wired
        /// to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuotationGrid));
            this.GridQuotationItems = new System.Windows.Forms.DataGridView();
            this.DeleteImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GridQuotationItems)).BeginInit();
            this.SuspendLayout();
            // 
            // GridQuotationItems
            // 
            this.GridQuotationItems.AllowUserToAddRows = false;
            this.GridQuotationItems.AllowUserToDeleteRows = false;
            this.GridQuotationItems.AllowUserToResizeRows = false;
            this.GridQuotationItems.BackgroundColor = System.Drawing.SystemColors.Window;
            this.GridQuotationItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridQuotationItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GridQuotationItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeleteImage,
            this.Serial,
            this.ItemName,
            this.Price,
            this.Qty,
            this.DiscountAmt,
            this.TaxAmt,
            this.ItemTotal});
            this.GridQuotationItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridQuotationItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridQuotationItems.Location = new System.Drawing.Point(0, 0);
            this.GridQuotationItems.Name = "QuotationItems";
            this.GridQuotationItems.RowHeadersVisible = false;
            this.GridQuotationItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GridQuotationItems.Size = new System.Drawing.Size(689, 300);
            this.GridQuotationItems.TabIndex = 2;
            this.GridQuotationItems.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.QuotationItems_EditingControlShowing);
            this.GridQuotationItems.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.QuotationItems_CellMouseClick);
            this.GridQuotationItems.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.QuotationItems_CellMouseDoubleClick);
            this.GridQuotationItems.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.QuotationItems_CellMouseEnter);
            this.GridQuotationItems.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.QuotationItems_CellMouseLeave);
            this.GridQuotationItems.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.QuotationItems_RowsRemoved);
            this.GridQuotationItems.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.QuotationItems_RowsAdded);
            this.GridQuotationItems.CurrentCellDirtyStateChanged += new System.EventHandler(this.QuotationItems_CurrentCellDirtyStateChanged);
            this.GridQuotationItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.QuotationItems_MouseMove);
            // 
            // DeleteImage
            // 
            this.DeleteImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            this.DeleteImage.DefaultCellStyle = dataGridViewCellStyle1;
            this.DeleteImage.Frozen = true;
            this.DeleteImage.HeaderText = "";
            this.DeleteImage.Name = "DeleteImage";
            this.DeleteImage.ReadOnly = true;
            this.DeleteImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeleteImage.ToolTipText = "Remove Item";
            this.DeleteImage.Width = 18;
            // 
            // Serial
            // 
            this.Serial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Serial.Frozen = true;
            this.Serial.HeaderText = "Serial";
            this.Serial.Name = "Serial";
            this.Serial.ReadOnly = true;
            this.Serial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Serial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Serial.Width = 60;
            // 
            // ItemName
            // 
            this.ItemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ItemName.Frozen = true;
            this.ItemName.HeaderText = "Item_Name";
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemName.Width = 200;
            // 
            // Price
            // 
            this.Price.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Price.Frozen = true;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            this.Price.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Price.ToolTipText = "Price";
            this.Price.Width = 65;
            // 
            // Qty
            // 
            this.Qty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Qty.Frozen = true;
            this.Qty.HeaderText = "Quantity";
            this.Qty.Name = "Qty";
            this.Qty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Qty.ToolTipText = "Quantity";
            this.Qty.Width = 75;
            // 
            // DiscountAmt
            // 
            this.DiscountAmt.Frozen = true;
            this.DiscountAmt.HeaderText = "Discount";
            this.DiscountAmt.Name = "DiscountAmt";
            this.DiscountAmt.ReadOnly = true;
            this.DiscountAmt.ToolTipText = "Discount";
            // 
            // TaxAmt
            // 
            this.TaxAmt.Frozen = true;
            this.TaxAmt.HeaderText = "Tax";
            this.TaxAmt.Name = "TaxAmt";
            this.TaxAmt.ReadOnly = true;
            this.TaxAmt.ToolTipText = "Tax";
            this.TaxAmt.Width = 65;
            // 
            // ItemTotal
            // 
            this.ItemTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ItemTotal.Frozen = true;
            this.ItemTotal.HeaderText = "Item_Total";
            this.ItemTotal.Name = "ItemTotal";
            this.ItemTotal.ReadOnly = true;
            this.ItemTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItemTotal.ToolTipText = "Item Total";
            // 
            // QuotationGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.GridQuotationItems);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "QuotationGrid";
            this.Size = new System.Drawing.Size(689, 300);
            this.Load += new System.EventHandler(this.QuotationGrid_Load);
            this.ParentChanged += new System.EventHandler(this.QuotationGrid_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.GridQuotationItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
